/*
 * Manages one wholesale sales order (pedido) at a time: picking it in a search dialog, showing its
 * header, detail lines and related invoices, and gating billing, saving, closing and cancelling by
 * the order's state. cmdNuevo_Click clears the form and goes through cmdAbrirPedido_Click, which
 * resets the credit-authorization flags and calls abrirPedido. On OK from the search dialog,
 * abrirPedido calls LimpiarControles and then CargarPedido, which fills the fields, loads the
 * detail grid through CargarDetallePedido, colours it and sets which buttons are enabled. A load
 * in backgroundWorker2 is always cancelled and waited for before the next one starts.
 * verificaSaldoCuentaCredito sets the credit and authorization properties that describe whether
 * the order may go on to the warehouse.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Clases.CajaDialogo;
using GrapeCity.ActiveReports;
using DevExpress.XtraBars.Docking2010.Customization;
using Galnelin.Core.Clases;
using Galnelin.Core;
using Galnelin.Bodega.V2.Compra.Componentes;
using Galnelin.Bodega.V2.Facturacion.Forms;

using Mayoreo.Controles;

namespace Mayoreo.Formulario
{
    public partial class frmAdministradorPedidos : Form
    {
        /// <summary>
        /// The form's own open connection, built in the constructor from the caller's settings.
        /// Lookups, credit checks and most child controls run on it.
        /// </summary>
        PgSqlConnection psConnection;
        /// <summary>
        /// Branch code, handed to the inventory, transit and requested-products controls and to the
        /// proforma billing form.
        /// </summary>
        string sSucursal;
        Galnelin.Bodega.frmValidarUsuario fForm;
        /// <summary>
        /// Logged-in user, passed to the transit control and to the billing and
        /// credit-authorization forms.
        /// </summary>
        Galnelin.Core.Users_Login.UsersLogin UserActual;
        string sPermisos="11100000";

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel lblestadoPedido;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreCliente;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroPedido;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaPedido;
        /// <summary>
        /// Detail grid; cmdFacturar_Click and PintarFilasSegunInventario read its cells by column
        /// key, so those keys must match the columns of DetallePedido.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;
        /// <summary>
        /// Its DetallePedido table is cleared and refilled by CargarDetallePedido, and cleared by
        /// cmdNuevo_Click.
        /// </summary>
        private Mayoreo.Datasets.dsManejadorPedidos dsManejadorPedidos1;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.Misc.UltraButton cmdNuevo;
        /// <summary>
        /// Its Enabled state gates abrirPedido, including when the open is triggered from
        /// cmdNuevo_Click.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton cmdAbrirPedido;
        private Infragistics.Win.Misc.UltraButton cmdFacturar;
        private Infragistics.Win.Misc.UltraButton cmdGuardarCambios;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbEstadoPedido;
        /// <summary>
        /// Holds the EstadosPedidos and vendedores lookup tables filled in the constructor.
        /// </summary>
        private Mayoreo.Datasets.dsConsultas dsConsultas1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtObservaciones;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbCodigoVendedor;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCuentaCredito;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Transito cConsulta_Transito1;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Requisiciones cConsulta_Requisiciones1;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Inventario cConsulta_Inventario1;
        /// <summary>
        /// When its requested-products table has rows, the save prompt warns that requisitions will
        /// be generated and will need authorization.
        /// </summary>
        private Galnelin.Bodega.AdminProductos.Componentes.cListadoProductosSolicitados cListadoProductosSolicitados1;
        private Infragistics.Win.Misc.UltraButton cmdCerrarPedido;
        private Infragistics.Win.Misc.UltraButton cmdAnularPedido;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraTilePanel ultraTilePanel1;
        private Infragistics.Win.Misc.UltraTile ultraTile1;
        private Infragistics.Win.Misc.UltraTile ultraTile2;
        private Infragistics.Win.Misc.UltraTile tileProductosEnRequisicion;
        private Infragistics.Win.Misc.UltraTile tileFacturas;
        private Mayoreo.Controles.cFacturasPedido cFacturasPedido1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opFiltrosParaGrid;
        private System.Windows.Forms.ToolTip Tips;
        /// <summary>
        /// Started by CargarPedido with a tuple of the pedido number and an array of the grid rows;
        /// abrirPedido and CargarPedido cancel it and wait for it before going on.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private Infragistics.Win.Misc.UltraButton cmdAsignarCliente;
        private Infragistics.Win.Misc.UltraButton cmdProcesarPedidoEnBodega;
        private Infragistics.Win.Misc.UltraTile tilePedidosLocales;
        private Mayoreo.Controles.cPedidosLocalesMayoreo cPedidosLocalesMayoreo1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSubTotal;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTxtDescuento;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSubTotaln;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDescuento;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtImpuesto;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkPedidosLocales;
        private System.Windows.Forms.CheckBox chkFacturas;
        private System.Windows.Forms.CheckBox chkProductosEnRequisicion;
        private System.Windows.Forms.Label lblPedidoslocales;
        private System.Windows.Forms.Label lblFacturas;
        private System.Windows.Forms.Label lblProductosenrequisición;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelContenedor;
        /// <summary>
        /// Shows the order's invoice type; enabled only when the customer's credit is enabled.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTipoFactura;
        private System.Windows.Forms.Label lblTipoFactura;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDiasCredito;
        private System.Windows.Forms.TextBox txtTipoIdentificacion;
        private System.Windows.Forms.TextBox txtRTN;
        private Infragistics.Win.Misc.UltraTile ultraTile3;
        private System.Windows.Forms.CheckBox chkListadoPedirOtrasTiendas;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox1;

        #region Propiedades
        /// <summary>
        /// First column returned by ft_proc_retorna_limite_credito_excedido in
        /// verificaSaldoCuentaCredito; reset to false each time a pedido is opened.
        /// </summary>
        public bool Pro_LimteCreditoExedido
        {
            get;
            set;
        }

        /// <summary>
        /// Second column of the same function. While it is true, verificaSaldoCuentaCredito leaves
        /// the authorization flags as they were.
        /// </summary>
        public bool Pro_CuentaEsIncobrable
        {
            get;
            set;
        }

        /// <summary>
        /// Set together with Pro_ListoParaEnviarABodega by verificaSaldoCuentaCredito: true when no
        /// authorization was needed or one was granted, false when it was declined.
        /// </summary>
        public bool Pro_YaTieneAutorizacion
        {
            get;
            set;
        }

        public bool Pro_ListoParaEnviarABodega
        {
            get;
            set;
        }
        /// <summary>
        /// Employee returned by the authorization form. It starts as the text "Null" in the
        /// constructor and becomes an empty string each time a pedido is opened.
        /// </summary>
        public string Pro_UsuarioAsignaAutorizacion
        {
            get;
            set;
        }
        /// <summary>
        /// Number of the last pedido that CargarPedido loaded successfully.
        /// </summary>
        public string Pro_NumeroPedidoMayoreo
        {
            get;
            set;
        }
        /// <summary>
        /// Result of SaldoVencido_ for the account; it is queried only when the account is not
        /// marked uncollectible.
        /// </summary>
        public bool tieneSaldosVencido
        {
            get;
            set;
        }
        #endregion
        bool v_MostarMensage = true;
        /// <summary>
        /// The connection is set up first because every later step, including the state and vendor
        /// lookups, queries through it. cPedidosLocalesMayoreo1 gets the caller's connection, while
        /// the other child controls get the form's copy.
        /// </summary>
        public frmAdministradorPedidos(PgSqlConnection pConnection,
            string pSucursal,
            Galnelin.Core.Users_Login.UsersLogin pUserActual)
        {
            InitializeComponent();

            // CheckForIllegalCrossThreadCalls is a static Control property, so this turns off the
            // cross-thread check for every control in the process, not only this form.
            CheckForIllegalCrossThreadCalls = false;
            PgSqlConnection ps = new PgSqlConnection(pConnection.ConnectionString);
            ps.Password = pConnection.Password;
            ps.Open();
            psConnection = ps;
            sSucursal = pSucursal;
            UserActual = pUserActual;
            cConsulta_Inventario1.Sucursal = pSucursal;
            cConsulta_Inventario1.Connection = psConnection;
            cConsulta_Transito1.Sucursal = pSucursal;
            cConsulta_Transito1.Connection = psConnection;
            cConsulta_Requisiciones1.Conexion = psConnection;

            cListadoProductosSolicitados1.Sucursal = sSucursal;
            cListadoProductosSolicitados1.Conexion = psConnection;
            // Runs only after Sucursal and Conexion are assigned, since the branch list is loaded
            // through that connection.
            cListadoProductosSolicitados1.CargarSucursales();
            cConsulta_Transito1.user = UserActual;

            cPedidosLocalesMayoreo1.psConnection = pConnection;
            cFacturasPedido1.psConnection = psConnection;
            
            // User-validation dialog built on the form's connection; the local fForm in
            // abrirPedido is a different, search dialog.
            fForm = new Galnelin.Bodega.frmValidarUsuario(psConnection);
            CargarEstadosPedidos();
            CargarVendedores();
            // Start with no authorization and no credit problems recorded until
            // verificaSaldoCuentaCredito runs.
            Pro_UsuarioAsignaAutorizacion = "Null";
            Pro_LimteCreditoExedido = false;
            tieneSaldosVencido = false;
            Pro_YaTieneAutorizacion = false;
            Pro_ListoParaEnviarABodega = false;
        }

        /// <summary>
        /// Reads the customer's credit record for the account in txtCuentaCredito and shows its
        /// payment term in days.
        /// </summary>
        private void recuperarEstadoDeFactura()
        {

            Galnelin.Core.ClienteCredito lClienteCredito = new Galnelin.Core.ClienteCredito(psConnection);
            lClienteCredito.RecuperarRegistro(txtCuentaCredito.Value.ToString());
            this.txtDiasCredito.Value = lClienteCredito.DiasPlazo;
            

        }
        /// <summary>
        /// Loads the order states in the table's own orden sequence. Clearing first keeps repeated
        /// calls from duplicating rows.
        /// </summary>
        private void CargarEstadosPedidos()
        {
            PgSqlDataAdapter psData = new PgSqlDataAdapter(@"select estadopedido,
	                               descripcion
                            from mayoreo.pedidos_estados est
                            order by  est.orden",psConnection);
            dsConsultas1.EstadosPedidos.Clear();
            psData.Fill(dsConsultas1.EstadosPedidos);
        }
        private void CargarVendedores()
        {
            // btrim strips surrounding spaces from the seller codes, so codes stored with padding
            // come out bare.
            PgSqlDataAdapter psData = new PgSqlDataAdapter(@"select btrim(codigovendedor) as codigovendedor,
	                               nombre
                            from public.vendedores vend
                            order by nombre", psConnection);
            dsConsultas1.vendedores.Clear();
            psData.Fill(dsConsultas1.vendedores);
        }
        private void cmdSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the header, totals, detail and every side panel, disables the action buttons, and
        /// then opens the search dialog. Cancelling that dialog leaves an empty form with those
        /// buttons off.
        /// </summary>
        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            Tips.Hide(this);
            // The grid filter option goes back to its first choice.
            this.opFiltrosParaGrid.Value = 0;


            this.txtCuentaCredito.Value = DBNull.Value;
            this.txtObservaciones.Value = DBNull.Value;
            this.cmbCodigoVendedor.Value = DBNull.Value;
            this.txtNombreCliente.Value = DBNull.Value;
            this.cmbFechaPedido.Value = DateTime.Now;
            this.txtNumeroPedido.Value = DBNull.Value;
            dsManejadorPedidos1.DetallePedido.Clear();
            txtSubTotal.Value = 0;
            this.cmdGuardarCambios.Enabled = false;
            this.cmdAnularPedido.Enabled = false;
            this.cmdFacturar.Enabled = false ;
            this.cmdCerrarPedido.Enabled = false;
            cPedidosLocalesMayoreo1.LimpiarDatos();
            

            // Removes the requested-products rows so the save prompt no longer warns about
            // requisitions.
            cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Clear();
            cConsulta_Inventario1.LoadData("");
            cConsulta_Requisiciones1.Limpiar();
            cConsulta_Transito1.LoadData("","");
            cFacturasPedido1.LimpiarDatos();
            // Reuses the open handler, which also resets the credit-authorization flags.
            this.cmdAbrirPedido_Click(sender, e);
        }

        private void cmdFacturar_Click(object sender, EventArgs e)
        {
            // The Enabled check makes this handler do nothing while the button is disabled, for
            // example after a cancelled or closed pedido.
            if (cmdFacturar.Enabled)
            {
                // Each row's listo_para_facturar value is converted to a number and added up, with
                // true counting as 1. Only whether the total is above zero matters: flags 0, 1, 0
                // give 1 and billing goes ahead, while all zeros show "nothing to bill".
                int Sum_listo_para_facturar = 0;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow linea in grdDetalle.Rows)
                {
                    Sum_listo_para_facturar = Sum_listo_para_facturar + Convert.ToInt32(linea.Cells["listo_para_facturar"].Value);
                }

                if (Sum_listo_para_facturar > 0)
                {

                    if (Galnelin.Core.Clases.CajaDialogo.CajaDialogo.Question("¿Desea facturar los productos que estan listos?") == DialogResult.Yes)
                    {
                        // Changes are saved before the proforma form opens, and that form opens
                        // only if the save returns true.
                        if (this.GuardarCambios(false,true))
                        {
                            frmFacturaProformaPedidoVenta fFormFacturar = new frmFacturaProformaPedidoVenta(psConnection,txtNumeroPedido.Text.Trim(),sSucursal,UserActual);
                            if (fFormFacturar.ShowDialog() == DialogResult.OK)
                            {
                                // After a confirmed proforma the pedido is reloaded, so billed
                                // quantities and button states are refreshed.
                                CargarPedido(txtNumeroPedido.Text.Trim());
                            }
                            
                        }
                        else
                        {
                            Galnelin.Core.Clases.CajaDialogo.CajaDialogo.Error("No se pudo guardar los cambios.");
                        }

                    }
                }
                else
                {
                    Galnelin.Core.Clases.CajaDialogo.CajaDialogo.Error("No hay nada que facturar.");
                }

            }
        }
        private void verificaSaldoCuentaCredito(string pCuentaCredito, string pNombreCliente)
        {
            try
            {
                // Reopens the shared connection if it was closed, because the credit record and
                // the function below both need it.
                if (psConnection.State != ConnectionState.Open)
                {

                    psConnection.Open();

                }
                Galnelin.Core.ClienteCredito clienteEvaluado = new Galnelin.Core.ClienteCredito(psConnection);
                clienteEvaluado.RecuperarRegistro(pCuentaCredito);

                // The function returns two booleans per row: credit limit exceeded and account
                // uncollectible. If it returns several rows, the last one wins. If it returns
                // none, both properties keep their earlier values.
                PgSqlCommand pgCommand = new PgSqlCommand("SELECT * FROM public.ft_proc_retorna_limite_credito_excedido(:p_cuenta_credito)", psConnection);

                pgCommand.Parameters.Add("p_cuenta_credito", PgSqlType.VarChar).Value = pCuentaCredito;
                PgSqlDataReader pgReader = pgCommand.ExecuteReader();
                while (pgReader.Read())
                {
                    Pro_LimteCreditoExedido = pgReader.GetBoolean(0);
                    Pro_CuentaEsIncobrable = pgReader.GetBoolean(1);
                }
                pgReader.Close();

                // For an uncollectible account the method stops here, so the authorization flags
                // stay as they were. After an open they are both false.
                if (!Pro_CuentaEsIncobrable)
                {
                    tieneSaldosVencido = clienteEvaluado.SaldoVencido_(pCuentaCredito);
                    // Either an exceeded limit or an overdue balance requires authorization. The
                    // prompt defaults to No, and declining leaves the order not authorized and not
                    // ready for the warehouse.
                    if (Pro_LimteCreditoExedido || tieneSaldosVencido)
                    {
                        if (FlyoutDialog.Show(this.FindForm(), "CONFIRMAR", "ESTE CLIENTE TIENE UN LIMITE DE CREDITO EXEDIDO O SALDOS PENDIENTES.  \nSE REQUIERE AUTORIZACION ¿DESEA AUTORIZAR?"
                          , MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // The authorization form receives the customer, the fixed code "80",
                            // the connection's user, the current subtotal, both credit flags and
                            // the logged-in user. Only OK from it sets the order as authorized and
                            // ready, and records who authorized it.
                            Galnelin.Bodega.V2.Facturacion.Forms.frmConsultaSaldosClientesCreditoParaAutorizacion lFormAutorizar =
                            new Galnelin.Bodega.V2.Facturacion.Forms.frmConsultaSaldosClientesCreditoParaAutorizacion(psConnection, 
                            clienteEvaluado, "80",
                            psConnection.UserId,(decimal)txtSubTotal.Value,tieneSaldosVencido, Pro_LimteCreditoExedido,UserActual);
                            if (lFormAutorizar.ShowDialog(this) == DialogResult.OK)
                            {
                                Pro_YaTieneAutorizacion = true;
                                Pro_ListoParaEnviarABodega = true;
                                Pro_UsuarioAsignaAutorizacion = lFormAutorizar.Pro_EmpleadoAutoriza;
                            }
                            else
                            {
                                Pro_YaTieneAutorizacion = false;
                                Pro_ListoParaEnviarABodega = false;

                            }
                        }
                        else
                        {
                            Pro_YaTieneAutorizacion = false;
                            Pro_ListoParaEnviarABodega = false;
                        }

                    }
                    else
                    {
                        // With no exceeded limit and no overdue balance, the order is authorized
                        // without asking anyone.
                        Pro_YaTieneAutorizacion = true;
                        Pro_ListoParaEnviarABodega = true;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown with the full exception text. Flags already set before the
                // failure keep their new values.
                MessageBox.Show("Ocurrió un error al momento de verificar los saldos del cliente. \n" + ex);
            }
        }
        private void abrirPedido()
        {
            if (cmdAbrirPedido.Enabled)
            {
                // The search dialog gets its own connection, which is closed after the dialog is
                // disposed.
                PgSqlConnection psCon = new PgSqlConnection(psConnection.ConnectionString);
                psCon.Password = psConnection.Password;
                psCon.Open();
                frmConsultaPedidos fForm = new frmConsultaPedidos(psCon, true);
                // Sets the dialog's option for voided pedidos and runs its filter before it is
                // shown, so the list is already filled when it opens.
                fForm.opNuloVisible.Value = 1;
                fForm.RealizarFiltrado();
                // A running background load is cancelled, and its end awaited, before the dialog
                // opens, so results for the previous pedido do not arrive after a new one is chosen.
                if (backgroundWorker2.IsBusy)
                {
                    backgroundWorker2.CancelAsync();
                }
                while (backgroundWorker2.IsBusy) Application.DoEvents();
                if (fForm.ShowDialog() == DialogResult.OK)
                {
                    // Fields are cleared before loading, so values from the previous pedido do not
                    // remain where the new one has none.
                    LimpiarControles();
                    // The chosen pedido is the one in the dialog's active row, read from its
                    // pedidoid cell.
                    this.txtNumeroPedido.Value = fForm.grdDetalle.ActiveRow.Cells["pedidoid"].Value.ToString();
                    CargarPedido(txtNumeroPedido.Text.Trim());
                }
                fForm.Dispose();
                psCon.Close();
            }
        }
        private void cmdAbrirPedido_Click(object sender, EventArgs e)
        {
            // The invoice type and all credit-authorization state are reset before opening, so an
            // authorization granted for one pedido is not carried over to the next.
            cmbTipoFactura.Text = "";
            this.Pro_LimteCreditoExedido = false;
            this.tieneSaldosVencido = false;
            Pro_UsuarioAsignaAutorizacion = "";
            Pro_YaTieneAutorizacion = false;
            Pro_ListoParaEnviarABodega = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.abrirPedido();
            }
            finally
            {
                // The cursor is put back also when opening the pedido throws.
                this.Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// Clears the header fields, RTN data and side panels. The account, credit days and detail
        /// grid are not touched here; CargarPedido overwrites them when a pedido loads.
        /// </summary>
        private void LimpiarControles()
        {
            txtNumeroPedido.Value = DBNull.Value;
            txtNombreCliente.Value = DBNull.Value;
            txtObservaciones.Value = DBNull.Value;
            cmbCodigoVendedor.Value = DBNull.Value;
            cmbEstadoPedido.Value = DBNull.Value;
            cmbFechaPedido.Value = DateTime.Now;
            cmbEstadoPedido.Value = DBNull.Value;
            
            cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Clear();
            // Runs the requested-products control's own new-entry handler after its table is
            // emptied.
            cListadoProductosSolicitados1.cmdNuevo_Click(this, EventArgs.Empty);
            cConsulta_Inventario1.LoadData("");
            cConsulta_Transito1.LoadData("","");
            cConsulta_Requisiciones1.Limpiar();
            txtRTN.Text = "";
            txtTipoIdentificacion.Text = "";
        }
        /// <summary>
        /// Reads the pedido on a separate connection and, when found, fills the form, loads the
        /// detail and side panels, starts the background load, and then enables buttons according
        /// to the voided, billed and closed states. If the pedido is not found, only an error is
        /// shown.
        /// </summary>
        private void CargarPedido(string pNumeroPedido)
        {
            PgSqlConnection psCon = new PgSqlConnection(psConnection.ConnectionString);
            psCon.Password = psConnection.Password;
            psCon.Open();
            Mayoreo.Clases.PedidoVenta lPedido = new Mayoreo.Clases.PedidoVenta(psCon);
            if (lPedido.RecuperarRegistro(pNumeroPedido))
            {
                txtCuentaCredito.Value = lPedido.CuentaCredito;
                // The customer credit record is read on the shared connection. It supplies the RTN
                // and decides whether the invoice type can be changed.
                Galnelin.Core.ClienteCredito clienteCredito = new Galnelin.Core.ClienteCredito(psConnection);
                clienteCredito.RecuperarRegistro(lPedido.CuentaCredito);
                // The RTN fields are filled only when the customer record was found. Otherwise
                // they keep what they held, which after LimpiarControles is nothing.
                if (clienteCredito.Recuperado)
                {
                    txtRTN.Text = clienteCredito.Rtn.Trim();
                    // The identification type is the numeric value of the RTN member of
                    // TipoIdentificacionCliente, stored as text.
                    txtTipoIdentificacion.Text = Convert.ToInt32(Galnelin.Core.Factura.TipoIdentificacionCliente.RTN).ToString();
                }
                    this.txtDiasCredito.Value = lPedido.DiasPlazo;
                cmbFechaPedido.Value = lPedido.FechaHora;
                txtNumeroPedido.Value = lPedido.NumeroPedido;
                txtNombreCliente.Value = lPedido.NombreCliente;
                cmbCodigoVendedor.Value = lPedido.CodigoVendedor;
                txtObservaciones.Value = lPedido.Observaciones;
                cmbEstadoPedido.Value = lPedido.EstadoPedido;
                txtObservaciones.Value = lPedido.Observaciones;
                cmbTipoFactura.Text = lPedido.TipoFactura.ToString();
                // The detail must be loaded before PintarFilasSegunInventario and before the
                // background load, because both work on the grid rows.
                CargarDetallePedido(lPedido);
                cFacturasPedido1.CargarDatos(lPedido.NumeroPedido);
                cPedidosLocalesMayoreo1.CargarDatos(lPedido.NumeroPedido);
                Pro_NumeroPedidoMayoreo = lPedido.NumeroPedido;
                PintarFilasSegunInventario();
                cmbTipoFactura.Enabled = clienteCredito.CreditoHabilitado;
                // A load that is still running gets a cancellation request, and its end is awaited,
                // before the worker is restarted.
                if (backgroundWorker2.IsBusy)
                {
                    backgroundWorker2.CancelAsync();
                }
                while (backgroundWorker2.IsBusy) Application.DoEvents();
                // The worker receives the pedido number and an array copy of the current grid row
                // references, so it iterates over a fixed set even if the grid changes afterwards.
                backgroundWorker2.RunWorkerAsync(Tuple.Create(txtNumeroPedido.Text.Trim(), System.Linq.Enumerable.ToArray(grdDetalle.Rows)));
                // A voided pedido turns off every action and the grid itself.
                if (lPedido.Nulo)
                {
                    lblestadoPedido.Text = "Pedido Anulado.";
                    cmdGuardarCambios.Enabled = cmdAnularPedido.Enabled = cmdFacturar.Enabled = false;
                    cmdCerrarPedido.Enabled = false;
                    cmdProcesarPedidoEnBodega.Enabled = false;
                    grdDetalle.Enabled = false;
                }
                else
                {
                    cmdCerrarPedido.Enabled = true;
                    cmdProcesarPedidoEnBodega.Enabled = true;
                // For a billed pedido, saving stays on but cancelling is turned off; cmdFacturar
                // is not changed in this branch.
                if (lPedido.PedidoFacturado)
                    {
                        cmdGuardarCambios.Enabled = true;
                        grdDetalle.Enabled = true;
                        cmdAnularPedido.Enabled = false;
                        lblestadoPedido.Text = "Pedido Facturado.";
                        cmdAbrirPedido.Focus();
                    }
                    else
                    {
                        
                        grdDetalle.Enabled = true;
                        cmdGuardarCambios.Enabled = true;
                        cmdAnularPedido.Enabled = true;
                        cmdFacturar.Enabled = true;
                    }

                    // This check comes after the billed branch so that closing overrides it. A
                    // pedido that is both billed and closed ends with the label "Pedido Cerrado."
                    // and all actions and the grid turned off.
                    if (lPedido.PedidoCerrado)
                    {
                        lblestadoPedido.Text = "Pedido Cerrado.";
                        grdDetalle.Enabled = false;
                        cmdGuardarCambios.Enabled = false;
                        cmdFacturar.Enabled = false;
                        cmdAnularPedido.Enabled = false;
                        cmdProcesarPedidoEnBodega.Enabled = false;
                        cmdCerrarPedido.Enabled = false;
                    }

                }
            }
            else
            {
                CajaDialogo.Error("No se pudo recuperar el Numero de Pedido");
            }
            psCon.Close();
        }
        /// <summary>
        /// Colours the detail cells by stock and quantities. Stock above zero but below the ordered
        /// quantity shades tomato (3 in stock for 5 ordered); stock at or above the order is plain
        /// white; zero or negative stock shades turquoise.
        /// </summary>
        private void PintarFilasSegunInventario()
        {
            
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow gridRow in grdDetalle.Rows)
            {
                if (Convert.ToInt32(gridRow.Cells["inventario"].Value) > 0)
                {
                    if (Convert.ToInt32(gridRow.Cells["inventario"].Value) < Convert.ToInt32(gridRow.Cells["cantidadpedido"].Value))
                    {
                        gridRow.Cells["inventario"].Appearance.BackColor = Color.White;
                        gridRow.Cells["inventario"].Appearance.BackColor2 = Color.Tomato;
                    }
                    else
                    {
                        gridRow.Cells["inventario"].Appearance.BackColor = Color.White;
                        gridRow.Cells["inventario"].Appearance.BackColor2 = Color.White;
                    }
                }
                else
                {
                    gridRow.Cells["inventario"].Appearance.BackColor = Color.White;
                    gridRow.Cells["inventario"].Appearance.BackColor2 = Color.Turquoise;

                }
                // These three checks unbox with (int), so cantidadfacturado, backorder and
                // cantidadasignado must hold Int32 values; a DBNull or another numeric type throws
                // InvalidCastException. Their colours are applied only when the value is above
                // zero.
                if ((int)gridRow.Cells["cantidadfacturado"].Value > 0)
                {
                    gridRow.Cells["cantidadfacturado"].Appearance.ForeColor = Color.Blue;
                }
                if ((int)gridRow.Cells["backorder"].Value > 0)
                {
                    gridRow.Cells["backorder"].Appearance.BackColor = Color.White;
                    gridRow.Cells["backorder"].Appearance.BackColor2 = Color.MistyRose;
                    gridRow.Cells["backorder"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                }
                if ((int)gridRow.Cells["cantidadasignado"].Value > 0)
                {
                    gridRow.Cells["cantidadasignado"].Appearance.BackColor = Color.White;
                    gridRow.Cells["cantidadasignado"].Appearance.BackColor2 = Color.LightGreen;
                }

            }
        }
        /// <summary>
        /// Fills DetallePedido from the detail function for the given pedido and then recomputes
        /// the totals from the refreshed rows.
        /// </summary>
        private void CargarDetallePedido(Mayoreo.Clases.PedidoVenta pedido)
        {
            // subtotallinea is computed in the query as assigned quantity times authorized price
            // less authorized discount, for example 4 × (100 − 10) = 360, so it counts only
            // assigned units.
            PgSqlCommand psCommand = new PgSqlCommand(@"select codigoproducto ,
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
                                  cantidad_enviado_a_bodega,
                                  cantidadasignado * (precioventa_autorizado - descuento_autorizado) as subtotallinea
                            from mayoreo.sp_consulta_detalle_pedido_administracion (  :pedidoid )", psConnection);
            psCommand.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = pedido.NumeroPedido;
            PgSqlDataAdapter psData = new PgSqlDataAdapter(psCommand);
            // Clearing before filling replaces the previous pedido's lines instead of adding to
            // them.
            dsManejadorPedidos1.DetallePedido.Clear();
            psData.Fill(dsManejadorPedidos1.DetallePedido);
            CalcularSubTotal();
        }
        private void cmdGuardarCambios_Click(object sender, EventArgs e)
        {
            if (cmdGuardarCambios.Enabled)
            {
                DialogResult DigResulta;
                // When the requested-products list has rows, the prompt warns that requisitions
                // will be generated and will need authorization. The save itself is called the
                // same way in both cases, and its result is not checked here.
                if (cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Count > 0)
                {
                    DigResulta = CajaDialogo.Question("¿Desea guardar los cambios realizados al pedido y generar las requisiciones?.\nNota: Se requerirá autorización.");
                }
                else
                {
                    DigResulta = CajaDialogo.Question("¿Desea guardar los cambios realizados al pedido?");
                }
                if (DigResulta == DialogResult.Yes)
                {
                    GuardarCambios(true, true);
                }
            }
        }
    }
}
