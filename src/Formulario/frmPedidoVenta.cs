/*
 * A Windows Forms screen for creating, opening, editing, generating and printing sales orders in
 * PostgreSQL. The header and client fields sit in editors, and the order lines sit in
 * dsPedidoDetalle1 and are shown in grdDetalle. Products are chosen in one shared frmListaPrecio,
 * whose quantities are copied into the lines when it closes with OK. When an order is opened, the
 * flow runs the other way: the saved lines are copied back into that list. RecalcularTotales
 * rebuilds the footer from the grid after any change to the lines. Saving writes the header and
 * all lines in one transaction, generating marks a saved order as final and locks the form, and
 * every control's KeyDown ends in one shortcut handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mayoreo.Datasets;
using Mayoreo.Clases;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Mayoreo.Reporte;
using Infragistics.Win.UltraWinGrid;
using Core.Clases.CajaDialogo;

namespace Mayoreo.Formulario
{
    public partial class frmPedidoVenta : Form
    {
        /// <summary>
        /// Connection shared by every query, both order transactions and the PedidoVenta and
        /// ClienteCredito objects. CargarPedido and the background worker each open a separate
        /// connection built from its ConnectionString and Password.
        /// </summary>
        private PgSqlConnection psConnection;
        /// <summary>
        /// Branch code. It is passed to every frmListaPrecio built here and stored on new orders as
        /// pedido.Sucursal.
        /// </summary>
        string sSucursal;
        
        /// <summary>
        /// Client search dialog. AsignacionClienteExistente creates it on first use, and later
        /// calls show the same instance again.
        /// </summary>
        frmConsultaClientes frmCliente;
        /// <summary>
        /// Price list form whose ListaPrecio and ListaPrecioEquivalentes tables hold the quantities
        /// being ordered. Whichever runs first sets it: the worker started in Load, CargarPedido,
        /// cmdNuevoPedido_Click or cmdMostrarLIstaPrecio_Click. After that it is reused, with
        /// LimpiarCantidades between orders.
        /// </summary>
        frmListaPrecio frmListaPrecio_;

        /// <summary>
        /// Sets only the branch code. No connection is stored and no vendor, status or tax data is
        /// loaded, unlike the two-argument constructor.
        /// </summary>
        public frmPedidoVenta(string pSucursal)
        {
            InitializeComponent();
            sSucursal = pSucursal;
        }


        public frmPedidoVenta(PgSqlConnection pConnection, string pSucursal)
        {
            InitializeComponent();

            // The order date starts at the value Tools.Now returns for this connection, and
            // LimpiarControles resets it the same way.
            cmbFechaPedido.Value = Galnelin.Core.Tools.Now(pConnection);

            // backgroundWorker1_DoWork builds the price list form, controls and all, on the worker
            // thread. With this check off, using them does not throw InvalidOperationException.
            CheckForIllegalCrossThreadCalls = false;
            psConnection = pConnection;
            sSucursal = pSucursal;

            //Obtener el impuesto por la sucursal
            Galnelin.Core.Sucursal oSucursal = new Galnelin.Core.Sucursal(psConnection);
            // The branch's tax rate goes into the hidden txtValorImpuestoISV. RecalcularTotales
            // divides it by 100, so a stored 15 gives a 15% ISV.
            oSucursal.RecuperarRegistro(pSucursal);
            txtValorImpuestoISV.Value = oSucursal.Impuesto;                      
            //------------------------------------------------

            CargarVendedores();
            // Both lookups must be filled here before cmbCodigoVendedor and cmbEstadoPedido, which
            // are bound to dsConsultas1, can show vendor names or status descriptions.
            CargarEstadosPedidos();

            // opTipoPrecio starts on its first item (CheckedIndex 0, data value 3), so this paints
            // the status label gradient and the precioventa cells in the colour for that price
            // type. A value other than Flota or Mayorista leaves the colours as
            // InitializeComponent set them.
            switch ((Clases.Herramientas.TipoPrecio)opTipoPrecio.Value)
            {
                case Clases.Herramientas.TipoPrecio.Flota:
                    lblestadoPedido.Appearance.BackColor2 = ColorPrecioFlota.Color;
                    grdDetalle.DisplayLayout.Bands[0].Columns["precioventa"].CellAppearance.BackColor = ColorPrecioFlota.Color;
                    break;
                case Clases.Herramientas.TipoPrecio.Mayorista:
                    lblestadoPedido.Appearance.BackColor2 = ColorPrecioMayorista.Color;
                    grdDetalle.DisplayLayout.Bands[0].Columns["precioventa"].CellAppearance.BackColor = ColorPrecioMayorista.Color;
                    break;
            }

        }

        /// <summary>
        /// Reloads the order status lookup behind cmbEstadoPedido, whose value is estadopedido and
        /// whose text is descripcion, in the table's orden sequence.
        /// </summary>
        private void CargarEstadosPedidos()
        {

            String sql = "select estadopedido,\r\n\t                               descripcion\r\n                            from mayoreo.pedidos_estados est\r\n                            order by  est.orden";

            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter(new PgSqlCommand(sql, psConnection));

            // Clearing first makes the table hold exactly the rows this query returns.
            dsConsultas1.EstadosPedidos.Clear();

            psDataAdapter.Fill(dsConsultas1.EstadosPedidos);

        }

        /// <summary>
        /// Loads only active vendors flagged es_mayorista, sorted by name, into the table behind
        /// cmbCodigoVendedor. Its hidden codigovendedor column is the value saved on the order.
        /// </summary>
        private void CargarVendedores()
        {
            String sql = "select codigovendedor,\r\n\t                               nombre\r\n                            from public.vendedores vend\r\n                            where vend.activo and\r\n\t                              vend.es_mayorista\r\n                            order by Nombre";

            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter(new PgSqlCommand(sql, psConnection));

            dsConsultas1.vendedores.Clear();

            psDataAdapter.Fill(dsConsultas1.vendedores);

        }

        /// <summary>
        /// opTipoPrecio is disabled in InitializeComponent, so this fires when code assigns the
        /// value, as CargarPedido and cmdNuevoPedido_Click do. It repeats the colouring the
        /// constructor does.
        /// </summary>
        private void opTipoPrecio_ValueChanged(object sender, EventArgs e)
        {

            switch ((Clases.Herramientas.TipoPrecio)opTipoPrecio.Value)
            {

                case Clases.Herramientas.TipoPrecio.Flota:
                    lblestadoPedido.Appearance.BackColor2 = ColorPrecioFlota.Color;
                    grdDetalle.DisplayLayout.Bands[0].Columns["precioventa"].CellAppearance.BackColor = ColorPrecioFlota.Color;
                    break;
                case Clases.Herramientas.TipoPrecio.Mayorista:
                    lblestadoPedido.Appearance.BackColor2 = ColorPrecioMayorista.Color;
                    grdDetalle.DisplayLayout.Bands[0].Columns["precioventa"].CellAppearance.BackColor = ColorPrecioMayorista.Color;
                    break;

            }

        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The Enabled test matters because F3 reaches this handler through
        /// Teclas_de_Funcion_Especial, which ignores the button's state.
        /// </summary>
        private void cmdBuscarPedido_Click(object sender, EventArgs e)
        {
            if (cmdBuscarPedido.Enabled)
            {
                frmConsultaPedidos frmConsultaPedido = new frmConsultaPedidos(psConnection);

                if (frmConsultaPedido.ShowDialog() == DialogResult.OK)
                {

                    // Clearing first empties the detail table and the list form's quantities, so
                    // nothing from the previous order carries over into the one being loaded.
                    LimpiarControles();

                    //Cargar Encabezado y detalle del pedido
                    txtNumeroPedido.Value = frmConsultaPedido.grdDetalle.ActiveRow.Cells["pedidoid"].Value.ToString();

                    // The number is read back from the editor's Text and trimmed, the same way the
                    // save and generate handlers read it.
                    CargarPedido(txtNumeroPedido.Text.Trim());


                }

            }

        }

        /// <summary>
        /// cmdCargarPedido is hidden in InitializeComponent. When shown, it reloads whatever number
        /// the editor holds, without clearing the form first.
        /// </summary>
        private void cmdCargarPedido_Click(object sender, EventArgs e)
        {
            CargarPedido(txtNumeroPedido.Text.Trim());
        }

        /// <summary>
        /// Loads order pNumeroPedido into the form in this order: header fields, the saved lines,
        /// then each line's quantity and price copied into the price list form so that reopening
        /// the list shows them. A product not yet in the list is fetched from the database once, by
        /// its code. Totals, button state and locking are then set from the order's generated and
        /// void flags.
        /// </summary>
        private void CargarPedido(string pNumeroPedido)
        {
            PedidoVenta oPedido = new PedidoVenta(psConnection);

            // A false result skips all of the loading below and goes straight to the error message
            // at the end.
            if (oPedido.RecuperarRegistro(pNumeroPedido))
            {

                cmbFechaPedido.Value = oPedido.FechaHora;
                txtNumeroPedido.Value = oPedido.NumeroPedido;
                txtNombreCliente.Value = oPedido.NombreCliente;
                txtDireccionCompleta.Value = oPedido.Direccion;
                txtTelefono.Value = oPedido.Telefono;
                txtFax.Value = oPedido.Fax;
                txtEmail.Value = oPedido.Email;
                txtNombreContacto.Value = oPedido.NombreContacto;
                txtCelularContacto.Value = oPedido.CelularContacto;
                cmbCodigoVendedor.Value = oPedido.CodigoVendedor;
                txtEmailContacto.Value = oPedido.EmailContacto;
    
                
                // Setting the price type raises opTipoPrecio_ValueChanged, which recolours the
                // label and the price column.
                opTipoPrecio.Value = (int)oPedido.TipoPrecio;
                txtObservaciones.Value = oPedido.Observaciones;
                // Setting the status raises cmbEstadoPedido_ValueChanged, which copies the status
                // description into lblestadoPedido.
                cmbEstadoPedido.Value = oPedido.EstadoPedido;
                txtCuentaCredito.Value = oPedido.CuentaCredito;
                txtDiasPlazo.Value = oPedido.DiasPlazo;
                // When this changes the value, opTipoFactura_ValueChanged runs with
                // txtCuentaCredito already filled. For a credit order it then replaces the stored
                // DiasPlazo with the client's current one; for cash it sets 0.
                opTipoFactura.Value = (int)oPedido.TipoFactura;

                // A new list form is built with the order's own price type. An existing one is
                // switched to that type and has its quantities reset before the lines are copied
                // in.
                if (frmListaPrecio_ == null)
                {
                    frmListaPrecio_ = new frmListaPrecio(psConnection, oPedido.TipoPrecio ,sSucursal);
                }
                else
                {
                    frmListaPrecio_.opTipoPrecio.Value = opTipoPrecio.Value;
                    frmListaPrecio_.LimpiarCantidades();
                }

                //Cargar detalle de pedido
                CargarDetallePedido(oPedido);

                // Set once any line has to be fetched from the database, so the list form's
                // colouring worker runs once after the loop instead of once per line.
                bool bCargarLineasNoEncontradas = false;

                foreach (dsPedidoDetalle.PedidoDetalleRow DetalleRow in dsPedidoDetalle1.PedidoDetalle.Rows)
                {

                    bool bEncontradoEnLista = false;
                    bool bBuscadoEnBaseDatos = false;


                    // Each detail row makes at most two passes. The first looks in the list and,
                    // if the product is absent, fetches it. The second either finds the fetched
                    // row or, because bBuscadoEnBaseDatos is already true, leaves the loop with
                    // the line unmatched.
                    while (!bEncontradoEnLista)
                    {
                        /*Si existe en la lista de precios entonces cargar datos para llenar la lista.*/
                        dsConsultas.ListaPrecioRow moFila = frmListaPrecio_.dsConsultas1.ListaPrecio.FindBycodigoproducto(DetalleRow.codigoproducto);

                        if (moFila != null)
                        {
                            bEncontradoEnLista = true;
                            moFila.cantidadpedido = DetalleRow.cantidad;
                            moFila.precioventa = DetalleRow.precioventa;
                            // The line subtotal is the quantity times the discounted unit price,
                            // the same formula CargarDetallePedido uses in SQL. For example, 3
                            // units at 100.00 with a 10.00 discount give 3 × 90.00 = 270.00.
                            moFila.subtotal = DetalleRow.cantidad * (DetalleRow.precioventa - DetalleRow.descuento);
                        }
                        else
                        {
                            // Equivalents are matched by comparing trimmed codes in a linear scan,
                            // and only the first matching equivalent row receives the quantity.
                            foreach (Datasets.dsConsultas.ListaPrecioEquivalentesRow dr in frmListaPrecio_.dsConsultas1.ListaPrecioEquivalentes.Rows)
                            {
                                if (DetalleRow.codigoproducto.Trim() == dr.codigoproducto_equivalente.Trim())
                                {
                                    bEncontradoEnLista = true;
                                    dr.cantidadpedido = DetalleRow.cantidad;
                                    dr.precioventa = DetalleRow.precioventa;
                                    dr.subtotal = DetalleRow.cantidad * (DetalleRow.precioventa - DetalleRow.descuento);
                                    break;
                                }
                            }


                        }

                        if (!bEncontradoEnLista)
                        {
                            if (bBuscadoEnBaseDatos)
                            {
                                break;
                            }
                            bBuscadoEnBaseDatos = true;

                            // A separate connection is opened from the shared one's connection
                            // string and password, and it is closed after the query.
                            PgSqlConnection pSqlConnection = new PgSqlConnection(psConnection.ConnectionString);
                            pSqlConnection.Password = psConnection.Password;
                            pSqlConnection.Open();

                            try
                            {


                                PgSqlCommand pSqlCommand = new PgSqlCommand("select  btrim(codigoproducto) as codigoproducto,\r\n\t                               oem,\r\n\t                               descripcion,\t   \r\n\t                               inventario,\t  \r\n\t\t                           precioflota,\r\n                                   preciomayorista,\r\n\t\t                           precioventa,\r\n\t\t                           cantidadpedido,\r\n  \t                               marca,\r\n                                   subtotal,\r\n                                   facturable,\r\n                                   texto,\r\n                                   tiene_equivalentes,\r\n                                   oemsecundarios from mayoreo.sp_devuelve_lista_precio_para_pedidos_de_venta_busqueda_rapida ( :tipoprecio , :filtro1 , :filtro2)", pSqlConnection);
                                // The stored function is called with the form's current price type
                                // and the line's product code.
                                pSqlCommand.Parameters.Add("tipoprecio", PgSqlType.Int).Value = opTipoPrecio.Value;
                                pSqlCommand.Parameters.Add("filtro1", PgSqlType.VarChar).Value = DetalleRow.codigoproducto;
                                pSqlCommand.Parameters.Add("filtro2", PgSqlType.VarChar).Value = "";
                                PgSqlDataAdapter pSqlDataAdapter = new PgSqlDataAdapter(pSqlCommand);
                                // This is set before Fill, so the colouring worker still runs
                                // after the loop even if this query fails.
                                bCargarLineasNoEncontradas = true;

                                // The rows land in the list form's ListaPrecio, where the next
                                // pass of the while loop looks for the code again.
                                pSqlDataAdapter.Fill(frmListaPrecio_.dsConsultas1.ListaPrecio);


                            }
                            catch (Exception exc)
                            {
                                // A failed fetch is reported but not rethrown. The loop then ends
                                // on its second pass, and the remaining lines are still processed.
                                CajaDialogo.Error("No se pudo cargar el producto " + DetalleRow.codigoproducto + " en la lista de precios.\n" + exc.Message);
                            }
                            pSqlConnection.Close();
                        }

                    }//Fin While


                }

                if (bCargarLineasNoEncontradas)
                {
                    // The worker is started only when idle, because calling RunWorkerAsync on a
                    // busy BackgroundWorker throws InvalidOperationException.
                    if(frmListaPrecio_ != null && !frmListaPrecio_.bkgwColorearPrimeraLineaProductos.IsBusy)
                    {
                        frmListaPrecio_.bkgwColorearPrimeraLineaProductos.RunWorkerAsync();
                    }
                    
                }

                // The list form's totals are recomputed from the quantities just copied in, then
                // this form's totals are recomputed from grdDetalle.
                frmListaPrecio_.RecalcularTotales();
                RecalcularTotales();
                cmdImprimir.Enabled = true;

                // A generated order is shown read-only with save and generate disabled; otherwise
                // both are enabled. Printing is allowed in either case.
                if (oPedido.PedidoGenerado)
                {

                    BloquearControlesEditables(true);
                    cmdGuardarCambios.Enabled = cmdGenerarPedido.Enabled = false;

                }
                else
                {

                    BloquearControlesEditables(false);
                    cmdGuardarCambios.Enabled = cmdGenerarPedido.Enabled = true;
                }

                // This runs after the generated test, so a void order ends up locked whatever its
                // generated flag is. Its label text replaces the status description set earlier.
                if (oPedido.Nulo)
                {
                    BloquearControlesEditables(true);
                    cmdGuardarCambios.Enabled = cmdGenerarPedido.Enabled = false;
                    lblestadoPedido.Text = "Pedido Anulado...";
                }

                txtNombreCliente.Focus();
            }
            else
            {

                // A number that cannot be recovered leaves the form as it is. When called from
                // cmdBuscarPedido_Click, the form has already been cleared.
                CajaDialogo.Error("No se pudo recuperar el Numero de Pedido");

            }

        }

        /// <summary>
        /// Bloquea todos los controles que permiten editar el pedido
        /// </summary>
        private void BloquearControlesEditables(bool pBloquear)
        {
         
            //Datos del cliente
            txtNombreCliente.ReadOnly = pBloquear;
            txtNombreContacto.ReadOnly = pBloquear;
            txtObservaciones.ReadOnly = pBloquear;
            cmbCodigoVendedor.ReadOnly = pBloquear;
            txtDireccionCompleta.ReadOnly = pBloquear;
            txtTelefono.ReadOnly = pBloquear;
            txtFax.ReadOnly = pBloquear;
            txtEmail.ReadOnly = pBloquear;
            cmbFechaPedido.ReadOnly = pBloquear;
            txtEmailContacto.ReadOnly = pBloquear;
            txtCelularContacto.ReadOnly = pBloquear;
            txtCuentaCredito.ReadOnly = pBloquear;
            cmbEstadoPedido.ReadOnly = pBloquear;


            // Locking also disables the buttons that change the client or the lines, and the whole
            // detail grid. opTipoPrecio, opTipoFactura and txtDiasPlazo are not touched here.
            cmdMostrarLIstaPrecio.Enabled = !pBloquear;
            cmdAsignarCliente.Enabled = !pBloquear;
            grdDetalle.Enabled = !pBloquear;


        }

        /// <summary>
        /// Replaces the detail table with the order's saved lines, each joined to public.producto
        /// for its description and sorted by product code. The query computes the subtotal column
        /// as cantidad * (precioventa - descuento); it is not read from storage.
        /// </summary>
        private void CargarDetallePedido(PedidoVenta pedido)
        {

            PgSqlCommand psCommand = new PgSqlCommand("SELECT \r\n                                  det.detalleid,\r\n                                  det.codigoproducto,\r\n                                  det.oem,\r\n                                  pro.descripcion,\r\n                                  det.cantidad,\r\n                                  det.precioventa,\r\n                                  det.descuento,\r\n                                  det.cantidad * ( det.precioventa - det.descuento)  as subtotal\r\n                                FROM \r\n                                  mayoreo.pedidosdetalle det join\r\n                                  public.producto pro on det.codigoproducto = pro.codigoproducto\r\n                            \r\n                        where pedidoid = :pedidoid order by codigoproducto", psConnection);
            
            psCommand.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = pedido.NumeroPedido;


            PgSqlDataAdapter psDataAdapter = new PgSqlDataAdapter(psCommand);

            dsPedidoDetalle1.PedidoDetalle.Clear();
            psDataAdapter.Fill(dsPedidoDetalle1.PedidoDetalle);


        }

        /// <summary>
        /// Starts a blank order: clears and unlocks the form, then runs the creation wizard. On OK,
        /// the wizard's price type is applied, the shared list form is created or reset, and the
        /// client step runs as option 0 (an existing credit client) or option 1 (a cash order with
        /// empty client data).
        /// </summary>
        private void cmdNuevoPedido_Click(object sender, EventArgs e)
        {
            LimpiarControles();
            cmdImprimir.Enabled = false;
            
            BloquearControlesEditables(false);

            frmAsistenteCreacionPedido frmAsistente = new frmAsistenteCreacionPedido();

            if (frmAsistente.ShowDialog() == DialogResult.OK)
            {
                opTipoPrecio.Value = frmAsistente.opTipoPrecio.Value;

                if (frmListaPrecio_ == null)
                {
                    frmListaPrecio_ = new frmListaPrecio(psConnection, (Clases.Herramientas.TipoPrecio)opTipoPrecio.Value, sSucursal);

                }
                else
                {
                    frmListaPrecio_.opTipoPrecio.Value = opTipoPrecio.Value;
                    frmListaPrecio_.LimpiarCantidades();
                }

                // The wizard's opSeleccionCliente value selects the client step; any value other
                // than 0 or 1 skips it.
                switch ((int)frmAsistente.opSeleccionCliente.Value)
                {
                    case 0:
                        AsignacionClienteExistente(sender, e);
                        break;
                    case 1:
                        opTipoFactura.Value = (int)Tools.TiposFactura.CONTADO;
                        txtCuentaCredito.Value = DBNull.Value;
                        txtNombreCliente.Value = DBNull.Value;
                        txtDireccionCompleta.Value = DBNull.Value;
                        txtTelefono.Value = DBNull.Value;
                        txtFax.Value = DBNull.Value;
                        txtEmail.Value = DBNull.Value;
                        txtNombreContacto.Value = DBNull.Value;
                        txtCelularContacto.Value = DBNull.Value;
                        txtEmailContacto.Value = DBNull.Value;
                        break;
                }

                // The price type is applied a second time, after the client step, which may have
                // opened the price list.
                opTipoPrecio.Value = frmAsistente.opTipoPrecio.Value;
            }

            // Runs whether or not the wizard was accepted. Status "1" is the value new orders are
            // saved with, and assigning it shows that status's description through
            // cmbEstadoPedido_ValueChanged.
            cmbEstadoPedido.Value = "1";

            txtNombreCliente.Focus();



        }

        /// <summary>
        /// Shows the cached client search. On OK, the chosen row's account is used to load a
        /// ClienteCredito and fill name, address, phone, fax and payment days, and the order is
        /// marked as credit. Ignore turns it into a cash order with empty client fields. Any other
        /// result changes nothing.
        /// </summary>
        private void AsignacionClienteExistente(object sender, EventArgs e)
        {
            //Ventana de Busqueda de Clientes
            if (frmCliente == null) { frmCliente = new frmConsultaClientes(psConnection); }

            DialogResult resCliente = frmCliente.ShowDialog();

            if (resCliente == DialogResult.OK)
            {
                //Recuperar datos del cliente

                String pCuentaCredito;

                // An OK result needs an active row in the dialog's grid; its cuentacredito cell
                // becomes the account key.
                pCuentaCredito = frmCliente.grdDetalle.ActiveRow.Cells["cuentacredito"].Value.ToString();

                ClienteCredito ocliente = new ClienteCredito(psConnection);
                ocliente.RecuperarRegistro(pCuentaCredito);
                // The account is stored before the invoice type changes, because
                // opTipoFactura_ValueChanged falls back to cash when txtCuentaCredito is empty.
                txtCuentaCredito.Value = pCuentaCredito;
                txtNombreCliente.Value = ocliente.Nombre;
                txtDireccionCompleta.Value = ocliente.Direccion;
                txtTelefono.Value = ocliente.Telefono1;
                txtFax.Value = ocliente.Fax;
                // The e-mail field is cleared, while the contact fields keep whatever they held.
                txtEmail.Value = DBNull.Value;
                opTipoFactura.Value = (int)Tools.TiposFactura.CREDITO;
                // Set directly as well, because the ValueChanged handler runs only if the invoice
                // type actually changed.
                txtDiasPlazo.Value = ocliente.DiasPlazo;


                // With no lines yet, the price list opens straight away, so picking a client leads
                // into choosing products.
                if (grdDetalle.Rows.Count == 0)
                {
                    cmdMostrarLIstaPrecio_Click(sender, e);
                }

            }
            else if (resCliente == DialogResult.Ignore)
            {

                opTipoFactura.Value = (int)Tools.TiposFactura.CONTADO;
                txtCuentaCredito.Value = DBNull.Value;
                txtNombreCliente.Value = DBNull.Value;
                txtDireccionCompleta.Value = DBNull.Value;
                txtTelefono.Value = DBNull.Value;
                txtFax.Value = DBNull.Value;
                txtEmail.Value = DBNull.Value;
                txtNombreContacto.Value = DBNull.Value;
                txtCelularContacto.Value = DBNull.Value;
                txtEmailContacto.Value = DBNull.Value;

            }


        }

        /// <summary>
        /// Resets the form for another order. Error icons, number, client and contact fields,
        /// vendor, status, lines and the list form's quantities are cleared, totals drop to zero,
        /// and save, generate and print are disabled. Price type, invoice type and payment days
        /// keep their values.
        /// </summary>
        private void LimpiarControles()
        {

            Error.Clear();

            //Datos de Encabezado de Pedido
            txtNumeroPedido.Value = DBNull.Value;

            
            //Datos del cliente
            txtNombreCliente.Value = DBNull.Value;
            txtNombreContacto.Value = DBNull.Value;
            txtObservaciones.Value = DBNull.Value;
            cmbCodigoVendedor.Value = DBNull.Value;
            txtDireccionCompleta.Value = DBNull.Value;
            txtTelefono.Value = DBNull.Value;
            txtFax.Value = DBNull.Value;
            txtEmail.Value = DBNull.Value;
            txtEmailContacto.Value = DBNull.Value;
            txtCelularContacto.Value = DBNull.Value;
            dsPedidoDetalle1.PedidoDetalle.Clear();
            txtCuentaCredito.Value = DBNull.Value;
            cmbEstadoPedido.Value = DBNull.Value;
            // The date goes back to Tools.Now for the shared connection.
            cmbFechaPedido.Value = Galnelin.Core.Tools.Now(psConnection);


            // Runs after the detail table is cleared, so every total and count becomes zero.
            RecalcularTotales();

            if (frmListaPrecio_ != null)
            {
                frmListaPrecio_.LimpiarCantidades();
            }

            cmdGuardarCambios.Enabled = false;
            cmdGenerarPedido.Enabled = false;
            cmdImprimir.Enabled = false;

            cmbEstadoPedido.Value = DBNull.Value;


        }

        private void cmdAsignarCliente_Click(object sender, EventArgs e)
        {
            AsignacionClienteExistente(sender, e);
            txtNombreCliente.Focus();
        }

        /// <summary>
        /// Shows the loading image, disables the list button and sets a wait cursor, then builds
        /// the price list on backgroundWorker1. frmListaPrecio__TermineCargaProductos undoes all
        /// three.
        /// </summary>
        private void frmPedidoVenta_Load(object sender, EventArgs e)
        {
            imgLoading.Visible = true;
            cmdMostrarLIstaPrecio.Enabled = false;
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Maps explorer item keys to the matching button handlers; any other key is ignored.
        /// </summary>
        private void utExplorer_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            switch (e.Item.Key)
            {
                case ("Nuevo Pedido"):
                    cmdNuevoPedido_Click(sender, e);
                    return;

                case ("Abrir Pedido"):
                    cmdBuscarPedido_Click(sender, e);
                    return;

                case ("Asociar Cliente"):
                    cmdAsignarCliente_Click(sender, e);
                    return;

                case ("Lista de Precios"):
                    cmdMostrarLIstaPrecio_Click(sender, e);
                    return;
                default:
                    return;

            }

        }



        /// <summary>
        /// Opens the shared price list and, on OK, rebuilds the order lines from every list row
        /// with a positive cantidadpedido, then merges the positive equivalent rows. The Enabled
        /// test covers the Alt+L path.
        /// </summary>
        private void cmdMostrarLIstaPrecio_Click(object sender, EventArgs e)
        {
            if (cmdMostrarLIstaPrecio.Enabled)
            {

                //Si se esta modificando un pedido, revisar que el pedido no este generado
                if (txtNumeroPedido.Text != "")
                {

                    // When editing an existing order, it is reloaded from the database, and a
                    // generated or closed order is refused before the list opens.
                    PedidoVenta oPedido = new PedidoVenta(psConnection);

                    oPedido.RecuperarRegistro(txtNumeroPedido.Text.Trim());

                    if (oPedido.PedidoGenerado || oPedido.PedidoCerrado)
                    {

                        Core.Clases.CajaDialogo.CajaDialogo.Warning("Este pedido ya fue generado o esta cerrado.");
                        return;
                    }

                }
                


                if (frmListaPrecio_ == null)
                {
                    frmListaPrecio_ = new frmListaPrecio(psConnection, (Clases.Herramientas.TipoPrecio)opTipoPrecio.Value, sSucursal);
                }

                if (frmListaPrecio_.ShowDialog() == DialogResult.OK)
                {
                    // dsPedidoDetalle1.Clear empties the whole dataset, so the lines are rebuilt
                    // from the list's quantities rather than merged with the old ones.
                    dsPedidoDetalle1.Clear();

                    foreach (Datasets.dsConsultas.ListaPrecioRow dr in frmListaPrecio_.dsConsultas1.ListaPrecio)
                    {

                        if (dr.cantidadpedido > 0)
                        {

                                // Lines from the main list start with a zero discount and keep the
                                // list's subtotal.
                                dsPedidoDetalle1.PedidoDetalle.AddPedidoDetalleRow(dr.codigoproducto, dr.descripcion,
                                dr.cantidadpedido, dr.precioventa, 0, dr.subtotal,dr.oem);  

                        }

                    }


                    foreach (Datasets.dsConsultas.ListaPrecioEquivalentesRow dr in frmListaPrecio_.dsConsultas1.ListaPrecioEquivalentes)
                    {
                        if (dr.cantidadpedido > 0)
                        {

                            // The equivalent's code is looked up in this form's
                            // dsConsultas1.ListaPrecio, not in frmListaPrecio_.dsConsultas1.
                            Datasets.dsConsultas.ListaPrecioRow moFila = dsConsultas1.ListaPrecio.FindBycodigoproducto(dr.codigoproducto_equivalente);
                            //Verificar si se encuentra el codigo dentro de la lista de precios principal... si se encuentra unificar las cantiades..
                            if (moFila == null)
                            {
                                Datasets.dsPedidoDetalle.PedidoDetalleRow moDetalleFila = dsPedidoDetalle1.PedidoDetalle.FindBycodigoproducto(dr.codigoproducto_equivalente);
                                if (moDetalleFila == null)
                                {
                                    dsPedidoDetalle1.PedidoDetalle.AddPedidoDetalleRow(dr.codigoproducto_equivalente, dr.descripcion,
                                    dr.cantidadpedido, dr.precioventa, 0, dr.subtotal,dr.oem);
                                }
                                else
                                {
                                    // Merging adds the quantities and prices the line at the
                                    // equivalent's price, without a discount. For example, 2 units
                                    // already on the line plus 3 at 50.00 give 5 units and a
                                    // subtotal of 250.00.
                                    moDetalleFila.cantidad += dr.cantidadpedido;
                                    moDetalleFila.precioventa = dr.precioventa;
                                    moDetalleFila.subtotal = (dr.precioventa * moDetalleFila.cantidad);
                                }                              
                            }
                            else
                            {
                                // When found, the row in this form's ListaPrecio is updated
                                // instead of the order lines.
                                moFila.precioventa = dr.precioventa;
                                moFila.cantidadpedido += dr.cantidadpedido;
                                moFila.subtotal = dr.precioventa * moFila.cantidadpedido;

                            }


                        }

                    }



                    // AcceptChanges marks the rebuilt rows as unchanged; the save loop reads every
                    // row regardless of its state.
                    dsPedidoDetalle1.AcceptChanges();
                    grdDetalle.Refresh();

                    RecalcularTotales();


                }

                // Save becomes available whenever the grid has lines, even if the dialog was
                // cancelled. Generate is not touched here.
                if (grdDetalle.Rows.Count > 0)
                {
                    cmdGuardarCambios.Enabled = true;
                }
                else
                {
                    cmdGuardarCambios.Enabled = false;
                }

                txtObservaciones.Focus();


            }

        }




        /// <summary>
        /// Rebuilds the footer totals from what grdDetalle displays. Each row's subtotal and
        /// quantity are read from the formatted cell text, so padding and thousands separators are
        /// stripped first: "1,234.50" becomes 1234.50. Rows with a positive subtotal count as one
        /// product and add their quantity to the item count.
        /// </summary>
        private void RecalcularTotales()
        {

            decimal SubTotal, ISV, Total;
            SubTotal = 0;
            ISV = 0;
            Total = 0;

            int CantidadProductos;

            int CantidadItems;
            CantidadProductos = 0;
            CantidadItems = 0;


            foreach (UltraGridRow dr in grdDetalle.Rows)
            {

                // Trim removes '_', 'L', spaces and commas only at the ends of the text; Replace
                // then drops the commas inside it.
                string sSubTotal = dr.Cells["subtotal"].Text.Trim(new Char[] { '_', 'L', ' ', ',' }).Replace(",", "");
                string sCantidad = dr.Cells["cantidad"].Text.Trim(new Char[] { '_', ' ', ',' }).Replace(",", "");
                decimal SubTotalTemp = Convert.ToDecimal(sSubTotal.Trim());
                int iCantidad = 0;

                if (sCantidad != "")
                {
                    iCantidad = Convert.ToInt32(sCantidad);
                }
                else { iCantidad = 0; }

                SubTotal += SubTotalTemp;

                // A zero or negative subtotal still adds to SubTotal but not to either count.
                if (SubTotalTemp > 0)
                {
                    CantidadProductos += 1;
                    CantidadItems += iCantidad;
                }
            }

            // ISV treats the branch rate as a percentage and uses Decimal.Round, which rounds
            // halves to even. A subtotal of 1000.00 at 15 gives 150.00 and a total of 1150.00, and
            // an ISV of 0.125 would round to 0.12.
            ISV = Decimal.Round(SubTotal * (Convert.ToDecimal(txtValorImpuestoISV.Value) / 100), 2);
            Total = SubTotal + ISV;


            txtSubTotal.Value = SubTotal;
            txtISV.Value = ISV;
            txtTotal.Value = Total;

            txtCantidadItems.Value = CantidadItems;
            txtCantidadProductos.Value = CantidadProductos;

        }


        /// <summary>
        /// Mirrors the status description into lblestadoPedido; null or DBNull clears the label.
        /// For void orders, CargarPedido writes its own text after this runs, so that text wins.
        /// </summary>
        private void cmbEstadoPedido_ValueChanged(object sender, EventArgs e)
        {
            if (cmbEstadoPedido.Value == DBNull.Value || cmbEstadoPedido.Value == null)
            {
                lblestadoPedido.Text = "";
                return;
            }

            lblestadoPedido.Text = cmbEstadoPedido.Text;

            
                
        }

        #region Guardar los cambios generales


        /// <summary>
        /// Validates and saves the order. Checks run in a fixed order (client name, address, phone,
        /// contact name, vendor, at least one line), and the first failure sets an error icon on
        /// that control, focuses it and stops. After confirmation, an empty order number means
        /// insert and any other means update, each inside one transaction on psConnection.
        /// </summary>
        private void cmdGuardarCambios_Click(object sender, EventArgs e)
        {
            // Clearing first removes the icons left by an earlier failed attempt.
            Error.Clear();

            // The Enabled test blocks F2 while saving is disabled.
            if (cmdGuardarCambios.Enabled)
            {

             
                    if (txtNombreCliente.Value != null && txtNombreCliente.Value != DBNull.Value)
                    {
                        if (txtDireccionCompleta.Value != null && txtDireccionCompleta.Value != DBNull.Value)
                        {
                            if (txtTelefono.Value != null && txtTelefono.Value != DBNull.Value)
                            {
                                if (txtNombreContacto.Value != null && txtNombreContacto.Value != DBNull.Value)
                                {
                                    if (cmbCodigoVendedor.Value != null && cmbCodigoVendedor.Value != DBNull.Value)
                                    {





                                        if (grdDetalle.Rows.Count > 0)
                                        {
                                        

                                            if ((CajaDialogo.Question("¿Desea registrar los cambios en este pedido?") == DialogResult.Yes))
                                            {

                                                if (txtNumeroPedido.Text == null || txtNumeroPedido.Text.Trim() == "")
                                                {
                                                

                                                    // The header and every line are written under this
                                                    // transaction; an exception anywhere rolls all of
                                                    // them back.
                                                    PgSqlTransaction psTransaction = psConnection.BeginTransaction();

                                                        try
                                                        {

                                                        //Registrar los encabezados
                                                        PedidoVenta pedido = new PedidoVenta(psConnection);

                                                        pedido.AgregarRegistro();
                                                        pedido.NombreCliente = txtNombreCliente.Text.Trim();
                                                        pedido.Direccion = txtDireccionCompleta.Text.Trim();
                                                        pedido.Telefono = txtTelefono.Value.ToString();
                                                        pedido.Fax = txtFax.Value.ToString();
                                                        pedido.Email = txtEmail.Value.ToString();
                                                        pedido.NombreContacto = txtNombreContacto.Text.Trim();
                                                        pedido.CelularContacto = txtCelularContacto.Value.ToString();
                                                        pedido.EmailContacto = txtEmailContacto.Text.Trim();
                                                        pedido.TipoPrecio = (Clases.Herramientas.TipoPrecio)opTipoPrecio.Value;
                                                        pedido.Observaciones = txtObservaciones.Text.Trim();
                                                        pedido.CodigoVendedor = cmbCodigoVendedor.Value.ToString();
                                                        // New orders always start with status "1" and the
                                                        // form's branch.
                                                        pedido.EstadoPedido = "1";
                                                        // These unboxing casts throw if the editor holds
                                                        // null or another type; the catch below then rolls
                                                        // back and shows the message.
                                                        pedido.FechaHora = (DateTime)cmbFechaPedido.Value;
                                                        pedido.CuentaCredito = txtCuentaCredito.Text.Trim();
                                                        pedido.TipoFactura = (Tools.TiposFactura)opTipoFactura.Value;
                                                        pedido.DiasPlazo = (int)txtDiasPlazo.Value;
                                                        pedido.Sucursal = sSucursal;
                                                        // After this call, pedido.NumeroPedido is used as
                                                        // the key for each detail line and in the
                                                        // confirmation message.
                                                        pedido.SalvarBaseDatos();


                                                        foreach (dsPedidoDetalle.PedidoDetalleRow dr in dsPedidoDetalle1.PedidoDetalle.Rows)
                                                        {
                                                            // Each grid line is saved with its code, OEM,
                                                            // quantity, price and discount; the subtotal is not
                                                            // passed.
                                                            pedido.GuardarDetallePedido(pedido.NumeroPedido, dr.codigoproducto, dr.oem,
                                                            dr.cantidad, dr.precioventa, dr.descuento);
                                                            
                                                        }

                                                        psTransaction.Commit();

                                                        CajaDialogo.Information("Se ha registrado el Pedido No." + pedido.NumeroPedido);
                                                        // A successful insert clears the form for the next
                                                        // order.
                                                        LimpiarControles();
                                                        BloquearControlesEditables(false);
                                                        cmdImprimir.Enabled = false;

                                                        txtNombreCliente.Focus();



                                                    }
                                                        catch (Exception err)
                                                        {
                                                            psTransaction.Rollback();
                                                            CajaDialogo.Error("Error al registrar este pedido.\n" + err.Message);
                                                        }

                                                }
                                                else
                                                {
                                                    //Es una modificacion del pedido


                                                    PgSqlTransaction psTransaction = psConnection.BeginTransaction();

                                                        try
                                                        {
                                                            //Registrar los encabezados
                                                            PedidoVenta pedido = new PedidoVenta(psConnection);

                                                            // The stored order is loaded first, so its status
                                                            // and branch keep their saved values, and only the
                                                            // fields assigned below are overwritten.
                                                            pedido.RecuperarRegistro(txtNumeroPedido.Text.Trim());
                                                            pedido.ModificarRegistro();
                                                         
                                                            pedido.NombreCliente = txtNombreCliente.Text.Trim();
                                                            pedido.Direccion = txtDireccionCompleta.Text.Trim();
                                                            pedido.Telefono = txtTelefono.Value.ToString();
                                                            pedido.Fax = txtFax.Value.ToString();
                                                            pedido.Email = txtEmail.Value.ToString();
                                                            pedido.NombreContacto = txtNombreContacto.Text.Trim();
                                                            pedido.CelularContacto = txtCelularContacto.Value.ToString();
                                                            pedido.EmailContacto = txtEmailContacto.Text.Trim();
                                                            pedido.TipoPrecio = (Clases.Herramientas.TipoPrecio)opTipoPrecio.Value;
                                                            pedido.Observaciones = txtObservaciones.Text.Trim();
                                                            pedido.CodigoVendedor = cmbCodigoVendedor.Value.ToString();

                                                            pedido.FechaHora = (DateTime)cmbFechaPedido.Value;
                                                            pedido.CuentaCredito = txtCuentaCredito.Text.Trim();
                                                            pedido.DiasPlazo = (int)txtDiasPlazo.Value;

                                                            pedido.TipoFactura = (Tools.TiposFactura)opTipoFactura.Value;
                                                            pedido.SalvarBaseDatos();

                                                            // Lines are replaced as a whole: every saved line is
                                                            // deleted, then every current row is inserted again.
                                                            pedido.BorrarDetallePedido(pedido.NumeroPedido);

                                                            

                                                            foreach (dsPedidoDetalle.PedidoDetalleRow dr in dsPedidoDetalle1.PedidoDetalle.Rows)
                                                            {
                                                                pedido.GuardarDetallePedido(pedido.NumeroPedido, dr.codigoproducto, dr.oem,
                                                                dr.cantidad, dr.precioventa, dr.descuento);

                                                            }

                                                            psTransaction.Commit();

                                                            CajaDialogo.Information("Se ha modificado el Pedido No." + pedido.NumeroPedido);
                                                            


                                                            LimpiarControles();
                                                            BloquearControlesEditables(false);
                                                            cmdImprimir.Enabled = true;

                                                            txtNombreCliente.Focus();


                                                        }
                                                        catch (Exception err)
                                                        {
                                                            psTransaction.Rollback();
                                                            CajaDialogo.Error("Error al registrar este pedido.\n" + err.Message);
                                                        }

                                                }

                                            }

                                        }
                                        else
                                        {
                                            // With no lines, the error icon goes on the grid
                                            // itself.
                                            Error.SetError(grdDetalle, "NO hay detalle de productos en este pedido.");
                                            grdDetalle.Focus();
                                            return;
                                            
                                        }


                                    }
                                    else
                                    {
                                        Error.SetError(cmbCodigoVendedor, "Debe seleccionar el vendedor asociado con este pedido");
                                        cmbCodigoVendedor.Focus();
                                        return;
                                    }

                                }
                                else
                                {
                                    Error.SetError(txtNombreContacto, "Debe ingresar el nombre de la persona de contacto");
                                    txtNombreContacto.Focus();
                                    return;
                                }


                            }
                            else
                            {
                                Error.SetError(txtTelefono, "Debe ingresar un telefono, para poder establecer comunicación con el cliente.");
                                txtTelefono.Focus();
                                return;
                            }


                        }
                        else
                        {
                            Error.SetError(txtDireccionCompleta, "No puede dejar el campo 'Dirección del Cliente' en blanco.");
                            txtDireccionCompleta.Focus();
                            return;
 
                        }
                    

                    }
                    else
                    {
                        Error.SetError(txtNombreCliente, "No puede dejar el campo 'Nombre de Cliente' en blanco.");
                        txtNombreCliente.Focus();
                    }
                

            }

        }




        #endregion
       

        #region  Funciones teclado

        /// <summary>
        /// Shortcut handler that every KeyDown handler forwards to: F2 save, F3 open, F5 generate,
        /// F8 new, F12 exit, Alt+L price list, Ctrl+P print. The save, open, generate, price list
        /// and print handlers each test their button's Enabled, so those shortcuts do nothing while
        /// the button is disabled; F8 and F12 always act.
        /// </summary>
        private void Teclas_de_Funcion_Especial(object sender, KeyEventArgs e)
        {

            switch (e.KeyCode)
            {
                case Keys.F2:

                    cmdGuardarCambios_Click(sender, e);

                    break;


                case Keys.F3:

                    cmdBuscarPedido_Click(sender, e);

                    break;

                case Keys.F5:

                    cmdGenerarPedido_Click(sender, e);

                    break;

                case Keys.F8:

                    cmdNuevoPedido_Click(sender, e);
                    break;

                case Keys.F12:

                    cmdSalir_Click(sender, e);

                    break;

                case Keys.L:

                    if (e.Alt)
                    {
                        cmdMostrarLIstaPrecio_Click(sender, e);

                    }

                    break;

                case Keys.P:

                    if (e.Control)
                    {
                        cmdImprimir_Click(sender, e);

                    }

                    break;

            }


        }


        /// <summary>
        /// Enter moves focus along a fixed chain: date or number to client name, then address,
        /// phone, fax, e-mail, contact, mobile, contact e-mail, price list button, observations,
        /// vendor and save. Any other key goes to the shortcut handler.
        /// </summary>
        private void cmbFechaPedido_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {


                txtNombreCliente.Focus();

            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }

        }

        private void txtNumeroPedido_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                txtNombreCliente.Focus();

            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }


        }

        private void txtNombreCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                txtDireccionCompleta.Focus();


            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }

        }

        private void txtDireccionCompleta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                txtTelefono.Focus();


            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }

        }

        private void txtTelefono_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                txtFax.Focus();


            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }

        }

        private void txtFax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                txtEmail.Focus();


            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }

        }

        private void txtEmail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                txtNombreContacto.Focus();


            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }

        }

        private void txtNombreContacto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                txtCelularContacto.Focus();


            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }

        }

        private void txtCelularContacto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                txtEmailContacto.Focus();


            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }

        }

        private void txtEmailContacto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                cmdMostrarLIstaPrecio.Focus();


            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }

        }

        /// <summary>
        /// On the list button, a plain Enter does nothing in this handler; only Ctrl+Enter moves on
        /// to observations.
        /// </summary>
        private void cmdMostrarLIstaPrecio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (e.Control)
                {
                    txtObservaciones.Focus();
                }
            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }
        }

        private void txtObservaciones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbCodigoVendedor.Focus();

            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }
        }

        /// <summary>
        /// Enter moves to the save button only when it is enabled; otherwise focus stays on the
        /// vendor combo.
        /// </summary>
        private void cmbCodigoVendedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {


                if (cmdGuardarCambios.Enabled)
                {

                    cmdGuardarCambios.Focus();

                }

            }
            else
            {

                Teclas_de_Funcion_Especial(sender, e);

            }
        }

        /// <summary>
        /// Shared by the read-only totals, the count editors and the grid: every key, Enter
        /// included, goes to the shortcut handler.
        /// </summary>
        private void txtTotal_KeyDown(object sender, KeyEventArgs e)
        {

            Teclas_de_Funcion_Especial(sender, e);

        }

        /// <summary>
        /// Shared by the bottom buttons, which likewise send every key to the shortcut handler.
        /// </summary>
        private void cmdSalir_KeyDown(object sender, KeyEventArgs e)
        {

            Teclas_de_Funcion_Especial(sender, e);
        }
        #endregion

        private void grdDetalle_FilterRow(object sender, Infragistics.Win.UltraWinGrid.FilterRowEventArgs e)
        {



        }


        /// <summary>
        /// Marks a saved, editable order as generated. In this form only CargarPedido enables the
        /// button, and only for an order that is neither generated nor void, so txtNumeroPedido
        /// holds that loaded order.
        /// </summary>
        private void cmdGenerarPedido_Click(object sender, EventArgs e)
        {

            if (cmdGenerarPedido.Enabled)
            {



                if ((CajaDialogo.Question("¿Desea generar este pedido?" +
                                     "\n\nNota: Una vez generado el pedido, ya no podra modificarse.") == DialogResult.Yes))
                {

                    PedidoVenta pedido = new PedidoVenta(psConnection);

                    
                        // The order is reloaded and switched to edit mode. The generated flag and
                        // status "2" are set in memory before the transaction begins, and only
                        // SalvarBaseDatos writes them.
                        if (pedido.RecuperarRegistro(txtNumeroPedido.Text.Trim()))
                        {
                            pedido.ModificarRegistro();
                            pedido.PedidoGenerado = true;
                            pedido.EstadoPedido = "2";
                            PgSqlTransaction psTransaction = psConnection.BeginTransaction();

                                try
                                {

                                    pedido.SalvarBaseDatos();
                                    psTransaction.Commit();
                                    CajaDialogo.Information("El pedido ha sido generado con exito.");
                                    // After the commit, the form is locked as CargarPedido locks a
                                    // generated order, and the status combo is set to match, which
                                    // updates the label.
                                    BloquearControlesEditables(true);
                                    cmdGenerarPedido.Enabled = false;
                                    cmdGuardarCambios.Enabled = false;

                                    cmbEstadoPedido.Value = "2";//Generado

                                    

                                    cmdNuevoPedido.Focus();

                                }
                                catch (Exception oExe)
                                {

                                    // On failure the transaction is rolled back, the in-memory
                                    // changes are lost with the local pedido, and the form stays
                                    // editable.
                                    psTransaction.Rollback();
                                    CajaDialogo.Error("Ocurrio un error al generar el pedido." + oExe.Message);
                                }

                        }
                        else
                        {
                            CajaDialogo.Error("No se pudo recuperar el pedido.");

                        }
                    }
            }

        }

        /// <summary>
        /// Runs on the worker thread. It builds the shared price list form with its own connection
        /// and always with the Mayorista price type. The connection is closed once the constructor
        /// returns. An order opened or created meanwhile has already made its own list form, with
        /// its quantities and price type; that one is kept.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

            PgSqlConnection pSqlConnection = new PgSqlConnection(psConnection.ConnectionString);
            pSqlConnection.Password = psConnection.Password;
            pSqlConnection.Open();
                
            frmListaPrecio lista = new frmListaPrecio(pSqlConnection, Clases.Herramientas.TipoPrecio.Mayorista, sSucursal);
            System.Threading.Interlocked.CompareExchange(ref frmListaPrecio_, lista, null);

            // The handler is attached to lista whether or not it was stored, so the loading image
            // and wait cursor are cleared when this background list finishes loading.
            lista.TermineCargaProductos += new EventHandler(frmListaPrecio__TermineCargaProductos);

            

            pSqlConnection.Close();            



        }

        /// <summary>
        /// Undoes the cursor, button and loading image settings made in frmPedidoVenta_Load.
        /// </summary>
        private void frmListaPrecio__TermineCargaProductos(object ob, EventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.Default;
            cmdMostrarLIstaPrecio.Enabled = true;
            imgLoading.Visible = false;

        }

        private void ultraGroupBox3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Enabled test covers Ctrl+P. With an order number present, the printer selection
        /// dialog is opened for that number.
        /// </summary>
        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            if (cmdImprimir.Enabled)
            {

                if (txtNumeroPedido.Value != null && txtNumeroPedido.Text != "")
                {
                    frmSeleccionarImpresora frmImpresora = new frmSeleccionarImpresora(psConnection, txtNumeroPedido.Text.Trim());
                    frmImpresora.ShowDialog();
                }
            }

        }

        /// <summary>
        /// Keeps txtDiasPlazo in step with the invoice type, and cash sets 0 days. Credit needs an
        /// account in txtCuentaCredito: with one, the client is loaded and its DiasPlazo is used
        /// whichever way SaldoVencido_ answers. Without one, the type is set back to cash, which
        /// raises this handler again and sets 0.
        /// </summary>
        private void opTipoFactura_ValueChanged(object sender, EventArgs e)
        {
            if ((int)opTipoFactura.Value == (int)Tools.TiposFactura.CONTADO)
            {
                txtDiasPlazo.Value = 0;
            }
            else
            {
                if (txtCuentaCredito.Text.Trim() != "")
                {
                    Galnelin.Core.ClienteCredito Cliente = new Galnelin.Core.ClienteCredito(psConnection);
                    Cliente.RecuperarRegistro(txtCuentaCredito.Text.Trim());
                    if (Cliente.SaldoVencido_(txtCuentaCredito.Text.Trim()))
                    {
                        txtDiasPlazo.Value = Cliente.DiasPlazo;
                    }
                    else
                    {
                        txtDiasPlazo.Value = Cliente.DiasPlazo;
                    }
                }
                else
                {
                    opTipoFactura.Value = (int)Tools.TiposFactura.CONTADO;
                }
            }

        }

        private void frmPedidoVenta_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DoWork does not read CancellationPending, so this only raises the flag; a list form
            // already being built runs to completion.
            backgroundWorker1.CancelAsync();
        }
    }
}
