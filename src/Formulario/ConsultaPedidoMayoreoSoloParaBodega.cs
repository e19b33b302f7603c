/*
 * Shows one wholesale order for the warehouse and the stock facts around each of its lines. The
 * constructor hands the shared connection and branch to the child panels and fills the state and
 * seller lookups. Load opens the order picker (cmdAbrirPedido_Click), and the chosen id goes to
 * CargarPedido. CargarPedido fills the header, the detail grid, the invoice and local-order
 * panels, colours the cells and starts backgroundWorker2 to fill each line's invoice tooltip.
 * Activating a grid row starts backgroundWorker1, which reloads the inventory, transit and
 * requisition panels for that product. Edits to quantity, price and discount pass
 * BeforeCellUpdate, which can call ValidarPrecio or ValidarDescuento for a permission check.
 */
using Galnelin.Bodega;
using Galnelin.Bodega.AdminProductos;
using Galnelin.Bodega.AdminProductos.Componentes;
using Galnelin.Bodega.V2.Compra.Componentes;
using Galnelin.Core;
using Galnelin.Core.Users_Login;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Mayoreo.Clases;
using Mayoreo.Datasets;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Mayoreo.Formulario
{
    public partial class ConsultaPedidoMayoreoSoloParaBodega : Form
    {
        /// <summary>
        /// Connection given by the caller and shared by this form, the lookups and every child
        /// panel. CargarPedido opens it if it is not open; only backgroundWorker2 uses a connection
        /// of its own.
        /// </summary>
        PgSqlConnection psConnection;
        /// <summary>
        /// Branch code kept for cListadoProductosSolicitados1; the other panels get the same value
        /// straight from the constructor argument.
        /// </summary>
        string sSucursal;
        /// <summary>
        /// Permission mask passed unchanged to ValidacionFormulario.ValidarPermisos by both
        /// ValidarPrecio and ValidarDescuento.
        /// </summary>
        string sPermisos = "11100000";
        /// <summary>
        /// Logged-in user from the caller; it is only passed on to cConsulta_Transito1.
        /// </summary>
        UsersLogin user;
        /// <summary>
        /// Password prompt built once in the constructor and reused by both validations; its User
        /// is read after each OK.
        /// </summary>
        Galnelin.Bodega.frmValidarUsuario fForm;
        /// <summary>
        /// InitializeComponent has to run first, because it creates the panels and datasets that
        /// the rest of the constructor configures and fills.
        /// </summary>
        public ConsultaPedidoMayoreoSoloParaBodega(PgSqlConnection pConnection, string pSucursal, Galnelin.Core.Users_Login.UsersLogin user)
        {
            InitializeComponent();
            // backgroundWorker1 reads the grid and fills the panels from its worker thread. With
            // this off, WinForms does not throw on those cross-thread calls.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.user = user;
            psConnection = pConnection;
            sSucursal = pSucursal;

            // Each panel gets its branch and connection here, before anything asks it to load
            // data.
            cConsulta_Inventario1.Sucursal = pSucursal;
            cConsulta_Inventario1.Connection = psConnection;

            cConsulta_Transito1.Sucursal = pSucursal;
            cConsulta_Transito1.Connection = psConnection;
            
            cConsulta_Requisiciones1.Conexion = psConnection;

            cListadoProductosSolicitados1.Sucursal = sSucursal;
            cListadoProductosSolicitados1.Conexion = psConnection;
            // CargarSucursales is called only after Sucursal and Conexion are set, since it needs
            // both.
            cListadoProductosSolicitados1.CargarSucursales();

            cPedidosLocalesMayoreo1.psConnection = pConnection;

            //Asignar Variable USER que se Ocupará en Programar y Devolver Pedidos...
            cConsulta_Transito1.user = this.user;

            
            //facturas generadas por pedido
            cFacturasPedido1.psConnection = psConnection;

            // One prompt instance serves every later price or discount authorisation on this form.
            fForm = new Galnelin.Bodega.frmValidarUsuario(psConnection);
            // The state list must be filled before any order is loaded, so that cmbEstadoPedido
            // can show a description for the state CargarPedido assigns.
            CargarEstadosPedidos();
            CargarVendedores();

        }
        /// <summary>
        /// Reads every order state in the table's orden sequence into dsConsultas1.EstadosPedidos,
        /// the source of cmbEstadoPedido. Clear comes first so a second call does not duplicate
        /// rows.
        /// </summary>
        private void CargarEstadosPedidos()
        {
            PgSqlCommand psCommandEncabezado = new PgSqlCommand(@"select estadopedido,
	                               descripcion
                            from mayoreo.pedidos_estados est
                            order by  est.orden", psConnection);
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter(psCommandEncabezado);
            dsConsultas1.EstadosPedidos.Clear();
            psDataAdapter.Fill(dsConsultas1.EstadosPedidos);
        }
        /// <summary>
        /// Loads only sellers flagged both active and wholesale, sorted by name, into
        /// dsConsultas1.vendedores for cmbCodigoVendedor. The table is cleared first so that rows
        /// are replaced, not added.
        /// </summary>
        private void CargarVendedores()
        {
            PgSqlCommand psCommandEncabezado = new PgSqlCommand(@"select codigovendedor,
	                               nombre
                            from public.vendedores vend
                            where vend.activo and
	                              vend.es_mayorista
                            order by Nombre", psConnection);
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter(psCommandEncabezado);
            dsConsultas1.vendedores.Clear();
            psDataAdapter.Fill(dsConsultas1.vendedores);
        }
        /// <summary>
        /// Closing goes through FormClosing, which asks both workers to cancel.
        /// </summary>
        private void cmdSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets the header, the filter and every panel, then reopens the picker, so clearing
        /// leads straight into choosing the next order.
        /// </summary>
        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            // The grid tooltip may be showing from grdDetalle_MouseEnterElement, so it is hidden
            // before the data behind it is cleared.
            Tips.Hide(this);

            // Setting 0 raises opFiltrosParaGrid_ValueChanged, which clears every column filter
            // and adds none.
            opFiltrosParaGrid.Value = 0;
            txtCuentaCredito.Value = DBNull.Value;
            txtObservaciones.Value = DBNull.Value;
            cmbCodigoVendedor.Value = DBNull.Value;
            txtNombreCliente.Value = DBNull.Value;

            // The date is reset to the current time, not emptied.
            cmbFechaPedido.Value = DateTime.Now;
            txtNumeroPedido.Value = DBNull.Value;

            ///.. limpiar la grilla de detalle
            dsManejadorPedidos1.DetallePedido.Clear();
            // The local-orders panel is cleared here; LimpiarControles does not clear it.
            cPedidosLocalesMayoreo1.LimpiarDatos();
            //listado productos para cambiar de sucursal
            cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Clear();

            //limpiar controles
            cConsulta_Inventario1.LoadData("");
            this.cConsulta_Requisiciones1.Limpiar();
            cConsulta_Transito1.LoadData("", "");
            this.cFacturasPedido1.LimpiarDatos();
            

            // The picker call checks cmdAbrirPedido.Enabled itself, so the reopen does nothing
            // when that button is disabled.
            cmdAbrirPedido_Click(sender, e);
        }

        /// <summary>
        /// Lets the user pick an order and loads it. The method is called from the button, from
        /// Load, from cmdNuevo_Click and from F3 through TeclaFuncionEspecial, so every path
        /// respects the Enabled check.
        /// </summary>
        private void cmdAbrirPedido_Click(object sender, EventArgs e)
        {
            if (cmdAbrirPedido.Enabled)
            {
                // The true argument and opNuloVisible = 1 set the picker's filter before
                // RealizarFiltrado runs, so the list is already filtered when it appears.
                frmConsultaPedidos f = new frmConsultaPedidos(psConnection, true);
                f.opNuloVisible.Value = 1;
                f.RealizarFiltrado();
                // The tooltip worker is told to stop before the picker opens, and its end is
                // awaited. CancelAsync only sets CancellationPending, which backgroundWorker2_DoWork
                // checks before each row.
                if (backgroundWorker2.IsBusy)
                {
                    backgroundWorker2.CancelAsync();
                }
                while (backgroundWorker2.IsBusy) Application.DoEvents();

                // Only OK loads an order; any other result leaves the current order on screen
                // untouched.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    LimpiarControles();
                    // The id comes from the picker grid's active row, so an OK result relies on
                    // the picker having one; the trimmed text is what CargarPedido receives.
                    txtNumeroPedido.Value = f.grdDetalle.ActiveRow.Cells["pedidoid"].Value.ToString();
                    CargarPedido(txtNumeroPedido.Text.Trim());
                }
                // The picker is disposed whether or not an order was chosen.
                f.Dispose();
            }
        }
        /// <summary>
        /// Clears the header, the product-request list and the stock panels before a new order
        /// loads. DetallePedido, txtCuentaCredito and the invoice panel are left as they are;
        /// CargarPedido replaces them once the order is found.
        /// </summary>
        private void LimpiarControles()
        {
            txtNumeroPedido.Value = DBNull.Value;
            txtNombreCliente.Value = DBNull.Value;
            txtObservaciones.Value = DBNull.Value;
            cmbCodigoVendedor.Value = DBNull.Value;
            // A DBNull state raises cmbEstadoPedido_ValueChanged, which empties lblestadoPedido.
            cmbEstadoPedido.Value = DBNull.Value;
            cmbFechaPedido.Value = DateTime.Now;
            cmbEstadoPedido.Value = DBNull.Value;

            //listado productos para cambiar de sucursal
            cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Clear();
            // Calls the request list's own reset handler directly, with this form as the sender.
            cListadoProductosSolicitados1.cmdNuevo_Click(this, EventArgs.Empty);
            //limpiar controles
            cConsulta_Inventario1.LoadData("");
            cConsulta_Transito1.LoadData("", "");
            cConsulta_Requisiciones1.Limpiar();


        }
        /// <summary>
        /// Loads one order by number through PedidoVenta. On success it fills the header, then the
        /// detail lines and side panels. It colours the cells, restarts the tooltip worker and sets
        /// the banner and grid state from the order's flags. If RecuperarRegistro returns false,
        /// only an error is shown, and the controls stay as LimpiarControles left them.
        /// </summary>
        private void CargarPedido(string pNumeroPedido)
        {
            // The connection is opened on demand, because PedidoVenta and the adapters below use
            // it directly.
            if (psConnection.State != ConnectionState.Open)
            {
                psConnection.Open();
            }
            PedidoVenta psPedido = new PedidoVenta(psConnection);

            if (psPedido.RecuperarRegistro(pNumeroPedido))
            {
                txtCuentaCredito.Value = psPedido.CuentaCredito;
                cmbFechaPedido.Value = psPedido.FechaHora;
                txtNumeroPedido.Value = psPedido.NumeroPedido;
                txtNombreCliente.Value = psPedido.NombreCliente;
                cmbCodigoVendedor.Value = psPedido.CodigoVendedor;
                txtObservaciones.Value = psPedido.Observaciones;
                // Setting the state writes its description into lblestadoPedido through
                // ValueChanged. The status checks further down may then overwrite that text.
                cmbEstadoPedido.Value = psPedido.EstadoPedido;
                txtObservaciones.Value = psPedido.Observaciones;
                // The detail has to be loaded before PintarFilasSegunInventario and before the
                // worker start, because both read grdDetalle.Rows.
                CargarDetallePedido(psPedido);
                //cargar las facturas generadas del pedido
                cFacturasPedido1.CargarDatos(psPedido.NumeroPedido);
                cPedidosLocalesMayoreo1.CargarDatos(psPedido.NumeroPedido);

                // Colours are reapplied after every reload, because the new rows carry no cell
                // appearance.
                PintarFilasSegunInventario();
                // The same stop-and-wait as in the picker, so that two tooltip runs never overlap.
                if (backgroundWorker2.IsBusy)
                {
                    backgroundWorker2.CancelAsync();
                }
                while (backgroundWorker2.IsBusy) Application.DoEvents();
                // Starts filling textotooltip for the new order, with txtNumeroPedido, which is
                // already set above, and the lines just loaded.
                backgroundWorker2.RunWorkerAsync(Tuple.Create(txtNumeroPedido.Text.Trim(), System.Linq.Enumerable.ToArray(grdDetalle.Rows)));

                // Branch order matters. An annulled order disables the grid. Otherwise an invoiced
                // order keeps it enabled and moves focus to the open button, and then a closed
                // order disables it. So a closed, invoiced order ends disabled, showing "Pedido
                // Cerrado.".
                if (psPedido.Nulo)
                {
                    lblestadoPedido.Text = "Pedido Anulado.";
                    grdDetalle.Enabled = false;
                }
                else
                {
                    if (psPedido.PedidoFacturado)
                    {
                        lblestadoPedido.Text = "Pedido Facturado.";
                        grdDetalle.Enabled = true;
                        cmdAbrirPedido.Focus();
                    }
                    else
                    {
                        grdDetalle.Enabled = true;
                    }
                    if (psPedido.PedidoCerrado)
                    {
                        lblestadoPedido.Text = "Pedido Cerrado.";
                        grdDetalle.Enabled = false;
                    }
                }
            }
            else
            {
                // Nothing else changes on failure, so the fields cleared by LimpiarControles stay
                // empty.
                CajaDialogo.Error("No se pudo recuperar el Numero de Pedido");
            }
        }
        /// <summary>
        /// Colours cells by quantity. Inventario that is positive but below the ordered amount gets
        /// a tomato gradient (3 in stock against 5 ordered), positive and enough stays white, and
        /// zero or less turns turquoise. Positive invoiced, pending and assigned counts get blue
        /// text, bold misty-rose and light green. Those three are only set when positive; this
        /// method does not clear them.
        /// </summary>
        private void PintarFilasSegunInventario()
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow fila in grdDetalle.Rows)
            {
                // Convert.ToInt32 turns a DBNull stock value into an error rather than zero, so
                // the function must return a number for every line.
                if (Convert.ToInt32(fila.Cells["inventario"].Value) > 0)
                {
                    if (Convert.ToInt32(fila.Cells["inventario"].Value) < Convert.ToInt32(fila.Cells["cantidadpedido"].Value))
                    {
                        fila.Cells["inventario"].Appearance.BackColor = Color.White;
                        fila.Cells["inventario"].Appearance.BackColor2 = Color.Tomato;
                    }
                    else
                    {
                        fila.Cells["inventario"].Appearance.BackColor = Color.White;
                        fila.Cells["inventario"].Appearance.BackColor2 = Color.White;
                    }
                }
                else
                {
                    fila.Cells["inventario"].Appearance.BackColor = Color.White;
                    fila.Cells["inventario"].Appearance.BackColor2 = Color.Turquoise;
                }

                // The direct (int) unbox needs the cell to hold a boxed Int32, not DBNull or
                // another numeric type, or it throws InvalidCastException.
                if ((int)fila.Cells["cantidadfacturado"].Value > 0)
                {
                    fila.Cells["cantidadfacturado"].Appearance.ForeColor = Color.Blue;
                }
                if ((int)fila.Cells["backorder"].Value > 0)
                {
                    fila.Cells["backorder"].Appearance.BackColor = Color.White;
                    fila.Cells["backorder"].Appearance.BackColor2 = Color.MistyRose;
                    fila.Cells["backorder"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                }
                if ((int)fila.Cells["cantidadasignado"].Value > 0)
                {
                    fila.Cells["cantidadasignado"].Appearance.BackColor = Color.White;
                    fila.Cells["cantidadasignado"].Appearance.BackColor2 = Color.LightGreen;
                }
            }
        }
        /// <summary>
        /// Fills DetallePedido from the stored function for the order number, passed as a VarChar
        /// parameter. The selected column names must match the dataset table, since the adapter
        /// maps by name. The table is cleared first so that lines from the previous order do not
        /// remain.
        /// </summary>
        private void CargarDetallePedido(PedidoVenta pedido)
        {
            PgSqlCommand comandoSQL = new PgSqlCommand(@"select codigoproducto ,
                                  oem ,
                                  descripcion ,
                                  cantidadpedido ,
                                  inventario ,
                                  cantidadasignado ,
                                  backorder,    
                                  cantidadfacturado,
                                  textotooltip,
                                  precioventa_original,
                                  precioventa_autorizado,
                                  descuento_autorizado,
                                  listo_para_facturar,
                                  cantidad_enviado_a_bodega
                            from mayoreo.sp_consulta_detalle_pedido_administracion (  :pedidoid )", psConnection);
            comandoSQL.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = pedido.NumeroPedido;
            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter(comandoSQL);
            dsManejadorPedidos1.DetallePedido.Clear();
            psDataAdapter.Fill(dsManejadorPedidos1.DetallePedido);
        }
        /// <summary>
        /// Mirrors the chosen state's displayed description into the banner label; a null or DBNull
        /// value empties it.
        /// </summary>
        private void cmbEstadoPedido_ValueChanged(object sender, EventArgs e)
        {
            if (cmbEstadoPedido.Value == DBNull.Value || cmbEstadoPedido.Value == null)
            {
                lblestadoPedido.Text = "";
            }
            else
            {
                lblestadoPedido.Text = cmbEstadoPedido.Text;
            }
        }
        /// <summary>
        /// Runs for every grid element the mouse enters. It resets all rows to white, finds the row
        /// and cell under the pointer, and gives that row a yellow gradient. Over the invoiced
        /// column of a loaded order, it shows that line's tooltip text offset from the pointer. Any
        /// exception in the lookup or tooltip is swallowed, so the repaint at the end still runs.
        /// </summary>
        private void grdDetalle_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            Infragistics.Win.UIElement insideMouseElement = e.Element.ElementFromPoint(this.grdDetalle.PointToClient(Control.MousePosition));
            // Row appearance and the cell appearances set by PintarFilasSegunInventario are
            // separate, so clearing the rows here leaves the cell colours alone.
            foreach(Infragistics.Win.UltraWinGrid.UltraGridRow fila in grdDetalle.Rows)
            {
                fila.Appearance.BackColor = Color.White;
                fila.Appearance.BackColor2 = Color.White;
            }
            try
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow umRow = insideMouseElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow), true) as Infragistics.Win.UltraWinGrid.UltraGridRow;                
                Infragistics.Win.UltraWinGrid.UltraGridCell umCell = insideMouseElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell), true) as Infragistics.Win.UltraWinGrid.UltraGridCell;

                if (umRow != null)
                {
                    umRow.Appearance.BackColor = Color.White;
                    umRow.Appearance.BackColor2 = Color.Yellow;
                    umRow.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
                }

                // Any previous tooltip is hidden before a new one may appear, so only one is shown
                // at a time.
                Tips.Hide(this);
                if (umCell != null)
                {
                    if (umCell.Column.Key == "cantidadfacturado" && this.txtNumeroPedido.Text != "")
                    {
                        // textotooltip comes first from the stored function and is later
                        // overwritten by backgroundWorker2. After ToString it is never null, so
                        // only an empty string suppresses the tooltip.
                        string sTexto = umCell.Row.Cells["textotooltip"].Value.ToString().Trim();
                        if (sTexto != null && sTexto != "")
                        {
                            Tips.Show(sTexto, this, grdDetalle.PointToClient(new Point(Control.MousePosition.X + 45, Control.MousePosition.Y + 125)));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reapplies the cell colours on every mouse move over the grid.
            PintarFilasSegunInventario();
        }
        /// <summary>
        /// Refreshes the side panels for the newly active line through backgroundWorker1. An
        /// exception from starting the worker is swallowed.
        /// </summary>
        private void grdDetalle_AfterRowActivate(object sender, EventArgs e)
        {
            if (grdDetalle.ActiveRow != null)
            {
                // If backgroundWorker1 is still busy, its end is awaited first, so the panels show
                // the product of the row now active.
                try
                {
                    while (backgroundWorker1.IsBusy) Application.DoEvents();
                    backgroundWorker1.RunWorkerAsync();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Handles a quantity requested from another branch in cConsulta_Inventario1. The array is
        /// read as origin, destination, product and quantity, and Rows.Add uses it in the table's
        /// column order. A new key is added; an existing one prompts Yes to replace, No to add (4
        /// earlier plus 3 now gives 7), or Cancel to leave it.
        /// </summary>
        private void cConsulta_Inventario1_OnCantidadSolicitadaCorrectamente(object[] fila)
        {
            dsConsultaProductoCAAP.tablaOrigenDestinoDetalleProductosRow fila1 = cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.FindBysucursalorigensucursaldestinocodigoproducto(fila[0].ToString(), fila[1].ToString(), fila[2].ToString());
            if (fila1 == null)
            {
                try
                {
                    // A failed add, for example one the table's constraints reject, is ignored,
                    // and the list is still redrawn below.
                    cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Add(fila);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                switch (MessageBox.Show("Previamente se solicitó " + fila1.cantidad + " unidad(es) de este producto con origen " + fila1.sucursalorigen + " y con destino " + fila1.sucursaldestino + "...\n" +
                    "¿Desea sobreescribir la cantidad anteriormente solicitada por la cantidad actual?\n\n" +
                    "Si Responde 'SI', se sobreescribirá la cantidad solicitada.\n" +
                    "Si Responde 'NO' se acumulará a la cantidad solicitada.\n" +
                    "Si Responde 'Cancelar' no se efectuara ninguna acción.",
                    "GALNELIN", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case System.Windows.Forms.DialogResult.Yes:
                        //eliminar...
                        cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Remove(fila1);
                        cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Add(fila);
                        break;
                    case System.Windows.Forms.DialogResult.No:
                        //agregar el anterior mas el actual
                        fila1.cantidad += Convert.ToInt32(fila[3]);
                        break;
                }
            }
            // Redrawn after every outcome, Cancel included, and focus returns to the grid for the
            // next line.
            cListadoProductosSolicitados1.CargarPisoDetalleProducto();
            grdDetalle.Focus();
        }

        /// <summary>
        /// Runs on the worker thread and reads grdDetalle.ActiveRow directly. With a row it loads
        /// inventory, transit and requisitions for its product code and OEM. Without one it clears
        /// the invoice, inventory and transit panels; requisitions are left as they are.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (grdDetalle.ActiveRow != null)
            {
                string codigoProducto = grdDetalle.ActiveRow.Cells["codigoproducto"].Value.ToString().Trim();
                string sOem = grdDetalle.ActiveRow.Cells["oem"].Value.ToString().Trim();

                cConsulta_Inventario1.LoadData(codigoProducto);
                cConsulta_Transito1.LoadData(codigoProducto, sOem);
                cConsulta_Requisiciones1.CargarDatos(codigoProducto);
            }
            else
            {
                cFacturasPedido1.LimpiarDatos();
                cConsulta_Inventario1.LoadData("");
                cConsulta_Transito1.LoadData("", "");
            }
        }

        /// <summary>
        /// The picker opens as soon as the form loads, so an order is chosen before the grid is
        /// used.
        /// </summary>
        private void ConsultaPedidoMayoreoSoloParaBodega_Load(object sender, EventArgs e)
        {
            cmdAbrirPedido_Click(sender, e);
        }

        /// <summary>
        /// Entering the grid puts the assigned-quantity cell of the active row, or of the first row
        /// if none is active, into edit mode. An empty grid is left alone.
        /// </summary>
        private void grdDetalle_Enter(object sender, EventArgs e)
        {
            if (grdDetalle.ActiveRow != null)
            {
                grdDetalle.ActiveRow.Activate();
                grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }
            else
            {
                if (grdDetalle.Rows.Count > 0)
                {
                    grdDetalle.ActiveRow = grdDetalle.Rows[0];
                    grdDetalle.ActiveRow.Activate();
                    grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                    grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
            }
        }

        /// <summary>
        /// Keyboard routing within the grid. Shift+Tab moves backwards from assigned quantity to
        /// discount, from discount to price, and from price back to assigned quantity; any other
        /// column jumps to assigned quantity. A plain Tab is not handled here.
        /// </summary>
        private void grdDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Tab:
                    if (e.Shift && grdDetalle.ActiveRow != null)
                    {
                        switch (grdDetalle.ActiveCell != null ? grdDetalle.ActiveCell.Column.Key : "")
                        {
                            case "cantidadasignado":
                                grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevCell);
                                grdDetalle.ActiveRow.Activate();
                                grdDetalle.ActiveRow.Cells["descuento_autorizado"].Activate();
                                grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                break;
                            case "precioventa_autorizado":
                                grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                                grdDetalle.ActiveRow.Activate();
                                grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                                grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                break;
                            case "descuento_autorizado":
                                grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                                grdDetalle.ActiveRow.Activate();
                                grdDetalle.ActiveRow.Cells["precioventa_autorizado"].Activate();
                                grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                break;
                            default:
                                {
                                    grdDetalle.ActiveRow.Activate();
                                    grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                                    grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                    break;
                                }
                        }
                        // The key press is suppressed only when Shift+Tab was handled, so the grid
                        // does not also move on its own.
                        e.SuppressKeyPress = true;
                    }
                    break;
                // Return without Ctrl moves down in the quantity and price columns. From discount
                // it goes to that row's assigned quantity, and from other columns too. With no
                // active row it starts at the first row. Ctrl+Return does nothing.
                case Keys.Return:
                    // un corto para saber si esta oprimida tambien la tecla control en forma simultanea
                    if (!e.Control)
                    {
                        if (grdDetalle.ActiveRow != null)
                        {
                            switch (grdDetalle.ActiveCell != null ? grdDetalle.ActiveCell.Column.Key : "")
                            {
                                case "cantidadasignado":
                                case "precioventa_autorizado":
                                    grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell);
                                    break;
                                case "descuento_autorizado":
                                    //el descuento va despues del preicio
                                    grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCell);
                                    //en caso de que el descuento sea mayor al precio que es un caso posible
                                    //salir de la celda y entrar al a cantidad...
                                    grdDetalle.ActiveRow.Activate();
                                    grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                                    grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                    break;
                                default:
                                    {
                                        grdDetalle.ActiveRow.Activate();
                                        grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                                        grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            if (grdDetalle.Rows.Count > 0)
                            {
                                grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.FirstRowInGrid);
                                grdDetalle.ActiveRow.Activate();
                                grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                                grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    break;
                // Every other key, F3 included, goes to the shared function-key handler.
                default:
                    TeclaFuncionEspecial(e);
                    break;
            }
        }

        /// <summary>
        /// Each time the form is activated the grid gets focus, which raises grdDetalle_Enter and
        /// puts a quantity cell into edit mode.
        /// </summary>
        private void ConsultaPedidoMayoreoSoloParaBodega_Activated(object sender, EventArgs e)
        {
            grdDetalle.Focus();
        }

        /// <summary>
        /// Checks edits before they reach the row. An assigned quantity must be non-null and no
        /// more than ordered minus (invoiced plus ready to invoice): with 10, 4 and 2 the limit is
        /// 4, so 5 is refused. Prices must be non-negative and not below the discount, and a price
        /// under the original needs ValidarPrecio. A positive discount must not exceed the price
        /// and always needs ValidarDescuento; zero or below skips every check.
        /// </summary>
        private void grdDetalle_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "cantidadasignado")
            {
                if (e.NewValue != null && e.NewValue != DBNull.Value)
                {
                    // The (int) unbox of NewValue needs an Int32, which the IntegerWithSpin column
                    // style supplies.
                    if ((int)e.NewValue > Convert.ToInt32(e.Cell.Row.Cells["cantidadpedido"].Value) -
                                            (Convert.ToInt32(e.Cell.Row.Cells["cantidadfacturado"].Value) + Convert.ToInt32(e.Cell.Row.Cells["listo_para_facturar"].Value)))
                    {
                        CajaDialogo.Error("No se permite asignar mas inventario a este producto. Causas: Ya no existe producto pendiente de facturar.");
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // An emptied quantity is refused silently, with no message.
                    e.Cancel = true;
                    return;
                }
            }
            else if (e.Cell.Column.Key == "precioventa_autorizado")
            {
                if (Convert.ToDecimal(e.NewValue) >= decimal.Zero)
                {
                    if(Convert.ToDecimal(e.NewValue) - Convert.ToDecimal(e.Cell.Row.Cells["descuento_autorizado"].Value) >= decimal.Zero)
                    {
                        // Example: original 100, discount 10, new price 90. Then 90 − 10 = 80 is
                        // allowed, but 90 < 100, so authorisation is asked.
                        if (Convert.ToDecimal(e.NewValue) < Convert.ToDecimal(e.Cell.Row.Cells["precioventa_original"].Value))
                        {
                            if(!ValidarPrecio(e)){ e.Cancel = true; return; }                            
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        CajaDialogo.Error("Operación Invalida, El resultado final es un precio negativo.");
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                    CajaDialogo.Error("No se permite precios negativos.");
                    return;
                }
            } else if (e.Cell.Column.Key == "descuento_autorizado")
            {
                if(Convert.ToDecimal(e.NewValue) > decimal.Zero)
                {
                    // Example: price 50 and discount 60 give −10, so the edit is cancelled with an
                    // error before any permission check.
                    if(Convert.ToDecimal(e.Cell.Row.Cells["precioventa_autorizado"].Value) - Convert.ToDecimal(e.NewValue) >= decimal.Zero)
                    {
                        if(!ValidarDescuento(e))
                        {
                            e.Cancel = true; return;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        CajaDialogo.Error("Operación Invalida, El resultado final es un precio negativo.");
                    }
                }
            }
        }
        /// <summary>
        /// The warning is shown first, even to users who pass. Then the connection's own user is
        /// checked against sPermisos. Only if that throws GalnelinException is a password prompt
        /// offered, and fForm.User is checked with the same mask. The result is true only when one
        /// of the two checks passes. Declining, cancelling the prompt or failing the second check
        /// all return false.
        /// </summary>
        private bool ValidarDescuento(Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            bool bRespuesta = false;
            try
            {
                try
                {
                    CajaDialogo.Warning("El Descuento que desea ingresar es mayor al permitido por la gerencia.");
                    ValidacionFormulario.ValidarPermisos(psConnection, psConnection.UserId, sPermisos);
                    bRespuesta = true;
                }
                catch (GalnelinException)
                {
                    if (CajaDialogo.Question("Usted no tiene permisos para dar este descuento. ¿Desea ingresar clave?") == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (fForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            try
                            {
                                ValidacionFormulario.ValidarPermisos(psConnection, fForm.User, sPermisos);
                                bRespuesta = true;
                            }
                            catch (GalnelinException)
                            {
                                bRespuesta = false;
                            }
                        }
                        else
                        {
                            bRespuesta = false;
                        }
                    }
                    else
                    {
                        bRespuesta = false;
                    }
                }
            }
            catch (GalnelinException erre)
            {
                // A GalnelinException raised while showing the prompts themselves is reported and
                // counts as a refusal.
                AlertasSistema.Error(erre.Message);
                bRespuesta = false;
            }

            return bRespuesta;            
        }
        /// <summary>
        /// Follows the same flow as ValidarDescuento, with the price wording: a warning, a check of
        /// the connection's user against sPermisos, and an optional password prompt whose user is
        /// checked with the same mask. It returns true only when one of the two checks passes.
        /// </summary>
        private bool ValidarPrecio(Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            bool bRespuesta = false;
            try
            {
                try
                {
                    CajaDialogo.Warning("El Precio que desea ingresar es menor al permitido por la gerencia.");
                    ValidacionFormulario.ValidarPermisos(psConnection, psConnection.UserId, sPermisos);
                    bRespuesta = true;
                }
                catch (GalnelinException)
                {
                    if (CajaDialogo.Question("Usted no tiene permisos para dar ese precio.¿Desea ingresar clave?") == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (fForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            try
                            {
                                ValidacionFormulario.ValidarPermisos(psConnection, fForm.User, sPermisos);
                                bRespuesta = true;
                            }
                            catch (GalnelinException)
                            {
                                bRespuesta = false;
                            }
                        }
                        else
                        {
                            bRespuesta = false;
                        }
                    }
                    else
                    {
                        bRespuesta = false;
                    }
                }
            }
            catch (GalnelinException erre)
            {
                AlertasSistema.Error(erre.Message);
                bRespuesta = false;
            }
            return bRespuesta;            
        }

        private void cmdAnularPedido_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Once an assigned quantity is accepted, backorder is recomputed as ordered minus
        /// invoiced; the assigned amount does not enter the sum (10 − 4 = 6). The new value feeds
        /// the "pending" filter and the colouring.
        /// </summary>
        private void grdDetalle_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "cantidadasignado":
                    {
                        e.Cell.Row.Cells["backorder"].Value = (Convert.ToInt32(e.Cell.Row.Cells["cantidadpedido"].Value) - Convert.ToInt32(e.Cell.Row.Cells["cantidadfacturado"].Value));
                        break;
                    }
            }
        }

        /// <summary>
        /// Applies the filter chosen in opFiltrosParaGrid. 0 only clears the filters, 1 keeps lines
        /// whose backorder is not zero, and 2 keeps lines with a non-zero invoiced quantity. The
        /// (int) cast relies on the integer DataValues set on the option items.
        /// </summary>
        private void opFiltrosParaGrid_ValueChanged(object sender, EventArgs e)
        {
            grdDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            switch((int)opFiltrosParaGrid.Value)
            {
                case 1:
                    grdDetalle.DisplayLayout.Bands[0].ColumnFilters["backorder"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.NotEquals, 0);
                    break;
                case 2:
                    grdDetalle.DisplayLayout.Bands[0].ColumnFilters["cantidadfacturado"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.NotEquals, 0);
                    break;
            }            
        }

        /// <summary>
        /// Uses its own connection, copying the password as well as the connection string. A closed
        /// order skips the loop entirely. The order number and the lines come as its argument, taken
        /// on the form's thread; what it changes on the controls is handed to that thread too.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            var argumento = (Tuple<string, Infragistics.Win.UltraWinGrid.UltraGridRow[]>)e.Argument;
            // UI changes are posted to the form's thread with BeginInvoke; this method itself
            // never touches the cursor from the worker thread.
            BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.AppStarting; });
            PgSqlConnection cn = new PgSqlConnection(psConnection.ConnectionString);
            cn.Password = psConnection.Password;
            cn.Open();//Se abre la conexión para no afectar la del ManejadorPedidosMayoreo

            PedidoVenta psPedido = new PedidoVenta(cn);
            // The order's flags are read again on this connection; the true or false result is not
            // checked before PedidoCerrado is read.
            psPedido.RecuperarRegistro(argumento.Item1);
            if (psPedido.PedidoCerrado == false)
            {
                try
                {
                    if (!backgroundWorker2.CancellationPending)
                    {
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in argumento.Item2)
                        {
                            if (backgroundWorker2.CancellationPending)
                            {
                                break;
                            }
                            // One query per line, keyed by order and product, returns the invoice
                            // text for that product.
                            PgSqlCommand cmd = new PgSqlCommand("select * from mayoreo.sp_devuelve_producto_en_facturas ( :pedidoid, :codigoproducto )", cn);
                            cmd.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = argumento.Item1;
                            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = row.Cells["codigoproducto"].Value.ToString().Trim();
                            // An exception anywhere in the loop, such as a null scalar, is caught
                            // by the outer handler and ends the remaining lines.
                            string detalle = cmd.ExecuteScalar().ToString();
                            if (detalle != "")
                            {
                                try
                                {
                                    // Each posted delegate captures its own row and its own
                                    // detalle, so later iterations do not change what an earlier
                                    // update writes.
                                    BeginInvoke((MethodInvoker)delegate { row.Cells["textotooltip"].Value = detalle; });
                                }
                                catch (Exception)
                                {                                    
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {                    
                }
            }
            // Cleanup runs after a finished, cancelled or failed loop: the cursor is reset, the
            // private connection closed and focus returned to the grid.
            BeginInvoke((MethodInvoker)delegate { this.Cursor = Cursors.Default; });
            cn.Close();//Para cerrar la conexion, de la cual abri en el proceso...
            BeginInvoke((MethodInvoker)delegate { grdDetalle.Focus(); });
        }

        /// <summary>
        /// Key handler of the three bottom buttons. F12 is taken and does nothing here; any other
        /// key goes to TeclaFuncionEspecial.
        /// </summary>
        private void cmdGuardarCambios_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    break;
                default:
                    TeclaFuncionEspecial(e);
                    break;
            }
        }
        /// <summary>
        /// Only F3 is acted on, and it reopens the picker; cmdAbrirPedido_Click still checks the
        /// button's Enabled state.
        /// </summary>
        private void TeclaFuncionEspecial(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F3:
                    cmdAbrirPedido_Click(this, e);
                    break;
            }
        }

        /// <summary>
        /// Return in the notes box moves focus to the open button instead of adding a new line.
        /// </summary>
        private void txtObservaciones_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    cmdAbrirPedido.Focus();
                    break;
                default:
                    TeclaFuncionEspecial(e);
                    break;
            }
        }

        /// <summary>
        /// Shared by the header fields and the side panels: Return moves focus to the open button,
        /// and other keys go to the function-key handler.
        /// </summary>
        private void GenericoKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    cmdAbrirPedido.Focus();
                    break;
                default:
                    TeclaFuncionEspecial(e);
                    break;
            }
        }

        /// <summary>
        /// Asks both workers to stop without waiting for them. Only backgroundWorker2_DoWork checks
        /// CancellationPending.
        /// </summary>
        private void ConsultaPedidoMayoreoSoloParaBodega_FormClosing(object sender, FormClosingEventArgs e)
        {
            backgroundWorker1.CancelAsync();
            backgroundWorker2.CancelAsync();
        }

        /// <summary>
        /// Typing '%' in the discount cell turns the number typed so far into that percentage of
        /// the authorised price: 15 on a price of 200 gives 30. The key itself is swallowed, and
        /// the cursor moves down a row afterwards.
        /// </summary>
        private void grdDetalle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (grdDetalle.ActiveCell != null && grdDetalle.ActiveCell.Column.Key == "descuento_autorizado" && e.KeyChar == '%')
            {
                e.Handled = true;
                decimal valor=0;
                try
                {
                    // Text that is not a number shows an error, and valor stays 0, so the discount
                    // is set to zero.
                    valor = Convert.ToDecimal(grdDetalle.ActiveCell.Text);
                }catch(FormatException)
                {
                    CajaDialogo.Error("El dato ingresado antes del porcentaje debe ser un numero.");
                }
                grdDetalle.ActiveCell.Value = Convert.ToDecimal(grdDetalle.ActiveRow.Cells["precioventa_autorizado"].Value) * (valor / 100.0M); 
                grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell, false, false);
            }
        }

        private void grdDetalle_BeforeCellListDropDown(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {

        }

        /// <summary>
        /// Lets the user choose another credit client and shows its account and name in the header.
        /// The lookup's result is not checked, and this method only changes the two text boxes.
        /// </summary>
        private void cmdAsignarCliente_Click(object sender, EventArgs e)
        {
            frmConsultaClientes fConsulta = new frmConsultaClientes(this.psConnection);
            if (fConsulta.ShowDialog() == DialogResult.OK)
            {
                // The account number comes from the active row of the client picker, so an OK
                // result relies on that picker having one.
                string _numeroCuentaCredito = fConsulta.grdDetalle.ActiveRow.Cells["cuentacredito"].Value.ToString();
                ClienteCredito psCliente = new ClienteCredito(psConnection);
                psCliente.RecuperarRegistro(_numeroCuentaCredito);
                txtCuentaCredito.Value = _numeroCuentaCredito;
                txtNombreCliente.Value = psCliente.Nombre;
            }
        }
    }
}
