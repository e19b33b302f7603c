/*
 * Covers how the order administrator sends an order to the warehouse (bodega), plus its keyboard
 * shortcuts, discount entry and panel toggles. backgroundWorker2 takes an order number and a
 * snapshot of grid rows, queries each product's invoices on its own connection, and passes every
 * control change back to the UI thread through BeginInvoke. Function keys from several controls go
 * through TeclaFuncionEspecial to the form's command handlers. The send-to-bodega click checks
 * subtotal, billing type, discounts, fiscal data and, for credit sales, the account balance, then
 * saves the order, runs a stored procedure inside a transaction and reloads the order.
 */
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Mayoreo.Clases;
using System.Data.SqlClient;
using Mayoreo.Formulario;
using Galnelin.Core;
using Mayoreo.Datasets;
using System.Drawing;
using Galnelin;

namespace Mayoreo.Formulario
{
    public partial class frmAdministradorPedidos : Form
    {
        /// <summary>
        /// Runs off the UI thread on its own connection. For each grid line it asks the database
        /// which invoices already hold that product in this order, and puts that text into the
        /// line's textotooltip cell. The order number and the lines come as its argument, taken on
        /// the form's thread; what it changes on the controls is handed to that thread too.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            // Item1 is the order number and Item2 the grid rows. Both are captured on the UI
            // thread before the worker starts, so this code never reads the grid's live row
            // collection.
            var argumento = (Tuple<string, UltraGridRow[]>)e.Argument;
            // Controls may only be touched on the thread that created them. Every UI change in
            // this method is therefore queued with BeginInvoke instead of being set directly.
            BeginInvoke((MethodInvoker)delegate { Cursor = System.Windows.Forms.Cursors.AppStarting; });
            // Uses a separate connection so these queries do not share psConnection with the UI
            // thread. The password is copied as its own property alongside the connection string.
            var connection = new PgSqlConnection(psConnection.ConnectionString);
            connection.Password = psConnection.Password;
            connection.Open();
            var pedido = new Mayoreo.Clases.PedidoVenta(connection);
            // Loads the order only to read PedidoCerrado. Closed orders skip the per-line lookup,
            // but the cursor is still restored and the connection still closed below.
            pedido.RecuperarRegistro(argumento.Item1);

            if (!pedido.PedidoCerrado)
            {
                try
                {

                    // Cancellation is checked once before the loop and again before each row.
                    // After CancelAsync from FormClosing, the worker stops at the next row
                    // boundary rather than in the middle of a query.
                    if (!backgroundWorker2.CancellationPending)
                    {
                        foreach (UltraGridRow row in argumento.Item2)
                        {
                            if (backgroundWorker2.CancellationPending)
                                break;

                            //Busca si el producto esta en la factura y obtiene el nombre de la factura
                            var cmd = new PgSqlCommand("select * from mayoreo.sp_devuelve_producto_en_facturas" + "(" +
                                                                                                       ":pedidoid" + ", " +
                                                                                                       ":codigoproducto" + ")", connection);

                            // Order number and product code are bound as parameters, and the
                            // product code is trimmed of padding first.
                            cmd.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = argumento.Item1;
                            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = row.Cells["codigoproducto"].Value.ToString().Trim();

                            // The function's scalar result is turned into text. An empty string
                            // means no invoice holds the product yet, and that row's tooltip cell
                            // is left as it was.
                            string productoenfactura = cmd.ExecuteScalar().ToString();

                            if (productoenfactura != "")
                            {
                                try
                                {
                                    // Both row and productoenfactura are declared inside the loop
                                    // body. Each queued delegate therefore writes its own row's
                                    // text, even though it runs later on the UI thread.
                                    BeginInvoke((MethodInvoker)delegate { row.Cells["textotooltip"].Value = productoenfactura; });
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }


            // The cursor reset and grid focus are queued after any pending tooltip writes, so the
            // UI thread runs them in that order. The connection closes here whether or not the
            // order was closed.
            BeginInvoke((MethodInvoker)delegate { Cursor = System.Windows.Forms.Cursors.Default; });
            connection.Close();
            BeginInvoke((MethodInvoker)delegate { this.grdDetalle.Focus(); });

        }
        //Guardar Cambios -> + && ExpandableRow = False
        private void cmdGuardarCambios_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards this button's keys to the shared function-key map, so the shortcuts still
            // work while the save button has focus.
            TeclaFuncionEspecial(e);
        }

        /// <summary>
        /// Maps F2 to save, F3 to open, F6 and F12 both to close the order, F7 to annul and F8 to
        /// start a new order; any other key does nothing. The form passes itself as sender and the
        /// key args as the event args.
        /// </summary>
        private void TeclaFuncionEspecial(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.cmdGuardarCambios_Click(this, e);
                    break;
                case Keys.F3:
                    this.cmdAbrirPedido_Click(this, e);
                    break;
                case Keys.F6:
                    this.cmdCerrarPedido_Click(this, e);
                    break;
                case Keys.F7:
                    this.cmdAnularPedido_Click(this, e);
                    break;
                case Keys.F8:
                    this.cmdNuevo_Click(this, e);
                    break;
                case Keys.F12:
                    this.cmdCerrarPedido_Click(this, e);
                    break;

            }
        }

        /// <summary>
        /// Enter moves focus to the first enabled button among save, invoice and open order, so a
        /// following Enter presses that button. Every other key goes to the function-key map.
        /// </summary>
        private void txtObservaciones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.cmdGuardarCambios.Enabled == true)
                    this.cmdGuardarCambios.Focus();
                else if (this.cmdFacturar.Enabled == true)
                    this.cmdFacturar.Focus();
                else
                    this.cmdAbrirPedido.Focus();
            }
            else
                TeclaFuncionEspecial(e);
        }


        /// <summary>
        /// Same Enter handling and function-key forwarding as the observations box, so any control
        /// can use it as its KeyDown handler.
        /// </summary>
        private void GenericoKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (this.cmdGuardarCambios.Enabled == true)
                    this.cmdGuardarCambios.Focus();
                else if (this.cmdFacturar.Enabled == true)
                    this.cmdFacturar.Focus();
                else
                    this.cmdAbrirPedido.Focus();
            }
            else
                TeclaFuncionEspecial(e);
        }

        /// <summary>
        /// Closing needs a Yes answer. Yes only raises the cancel flag on both workers and lets the
        /// close continue; No sets e.Cancel and keeps the form open.
        /// </summary>
        private void frmAdministradorPedidos_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CajaDialogo.Question("¿Esta seguro que desea cerrar el administrador de pedidos?" + "\n" +
                "Nota: ") == DialogResult.Yes)
            {

                this.backgroundWorker1.CancelAsync();
                this.backgroundWorker2.CancelAsync();
            }
            else
                e.Cancel = true;
        }


        private void grdDetalle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.grdDetalle.ActiveCell != null)
            {
                // Only the descuento_autorizado column reacts. There, typing % turns the number
                // already in the cell into an amount taken from the row's precioventa_autorizado.
                if (this.grdDetalle.ActiveCell.Column.Key == "descuento_autorizado")
                    if ((e.KeyChar == '%'))
                    {
                        // Marking the key handled keeps the % sign out of the cell text.
                        e.Handled = true;
                        decimal cantidad = 0;
                        try
                        {
                            // If the text is not a number, the error is shown and cantidad stays
                            // 0, so the line below writes a discount of 0.
                            cantidad = System.Convert.ToDecimal(this.grdDetalle.ActiveCell.Text);
                        }
                        catch (System.FormatException)
                        {
                            CajaDialogo.Error("El dato ingresado antes del porcentaje debe ser un numero.");
                        }

                        // For example, price 200 with 15 typed before % gives 200 × (15 / 100) =
                        // 30 in the cell.
                        this.grdDetalle.ActiveCell.Value = System.Convert.ToDecimal(this.grdDetalle.ActiveRow.Cells["precioventa_autorizado"].Value) * (cantidad / 100);
                        // Leaving edit mode commits the computed value to the cell.
                        this.grdDetalle.PerformAction(UltraGridAction.ExitEditMode);
                    }
            }
        }

        private void grdDetalle_BeforeCellListDropDown(object sender, CancelableCellEventArgs e)
        {
        }

        private void cmdAsignarCliente_Click(object sender, EventArgs e)
        {
            // Every click opens a fresh client lookup.
            frmConsultaClientes VarFormConsultaClientes = new frmConsultaClientes(psConnection);

            if (VarFormConsultaClientes.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The account number comes from the row that is active in the lookup grid when it
                // closes with OK. A ClienteCredito record is then loaded only to show the client's
                // name.
                var clientecreditoid = VarFormConsultaClientes.grdDetalle.ActiveRow.Cells["cuentacredito"].Value.ToString();
                var cliente = new Galnelin.Core.ClienteCredito(this.psConnection);
                cliente.RecuperarRegistro(clientecreditoid);
                this.txtCuentaCredito.Value = clientecreditoid;
                this.txtNombreCliente.Value = cliente.Nombre;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its grid has been read.
            VarFormConsultaClientes.Dispose();


        }

        #region FACTURAR PEDIIDO
        private void cmdProcesarPedidoEnBodega_Click(object sender, EventArgs e)
        {
            try
            {
                // A zero or negative subtotal means nothing is priced to send, so the process
                // stops before any other check.
                if (System.Convert.ToDecimal(txtSubTotal.Value) <= 0)
                {
                    CajaDialogo.Error("No hay nada que enviar a bodega.");
                }
                else
                {
                    if (string.IsNullOrEmpty(cmbTipoFactura.Text))
                    {
                        CajaDialogo.Error("Debe seleccionar el tipo de facturación.");
                    }
                    else
                    {
                        // Counts dataset lines that have an assigned quantity but no authorized
                        // discount, so the user can be warned before discounts become locked.
                        int contador = 0;
                        foreach (Mayoreo.Datasets.dsManejadorPedidos.DetallePedidoRow fila in this.dsManejadorPedidos1.DetallePedido)
                        {
                            if (((fila.cantidadasignado > 0) && (fila.descuento_autorizado == 0)))
                            {
                                contador++;
                            }
                        }

                        if (contador > 0)
                        {
                            // Yes marks those lines' discount cells yellow and returns so the
                            // discounts can be entered. No continues with the lines as they are.
                            if (DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(FindForm(),
                                           "CONFIRMAR", "Se encontró " + contador + " producto(s)  sin descuento asignado. " + "\n" +
                                           "¿Desea agregar descuentos a estos productos?\n" +
                                           " NOTA: No se podrá asignar descuentos posteriormente.", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                foreach (UltraGridRow row in grdDetalle.Rows)
                                {
                                    if (System.Convert.ToUInt32(row.Cells["cantidadasignado"].Value) > 0 &&
                                        System.Convert.ToDecimal(row.Cells["descuento_autorizado"].Value) == 0)
                                    {
                                        row.Cells["descuento_autorizado"].Appearance.BackColor = Color.Yellow;
                                    }
                                }
                                return;
                            }
                        }
                        else
                            if (System.Convert.ToUInt32(txtDescuento.Value) == 0 &&
                           DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(FindForm(),
                                                             "CONFIRMAR", "No hay descuentos aplicados en esta factura. ¿Desea agregar descuentos a la factura? \n" +
                                                             " NOTA: No se podrá asignar descuentos posteriormente.", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            foreach (UltraGridRow row in grdDetalle.Rows)
                            {
                                row.Cells["descuento_autorizado"].Appearance.BackColor = Color.Yellow;
                            }
                            return;
                        }



                        bool listoEnviar = false;

                        Factura f_Clase = new Factura(ref psConnection);

                        // The fiscal check receives subtotal, RTN, identification type and client
                        // name. A failure returns at once, and the same Factura instance later
                        // supplies the fiscal fields sent to the procedure.
                        if (!f_Clase.ValidarRequisitosDEI(System.Convert.ToDecimal(txtSubTotal.Value), txtRTN.Text.Trim(), this.txtTipoIdentificacion.Text, txtNombreCliente.Text.Trim())) { return; }

                        // A credit sale runs the balance check only when no authorization is
                        // already held. Pro_ListoParaEnviarABodega then decides whether it may go.
                        // Any other billing type is ready straight away.
                        if (cmbTipoFactura.Text == "CREDITO")
                        {
                            if (!Pro_YaTieneAutorizacion)
                            {

                                Mayoreo.Clases.PedidoVenta clase_pedido = new Mayoreo.Clases.PedidoVenta(psConnection);
                                clase_pedido.RecuperarRegistro(txtNumeroPedido.Text);

                                verificaSaldoCuentaCredito(clase_pedido.CuentaCredito, clase_pedido.NombreCliente);
                            }
                            if (Pro_ListoParaEnviarABodega)
                            {
                                listoEnviar = true;
                            }
                        }
                        else
                        {
                            listoEnviar = true;
                        }

                        if (listoEnviar == true)
                        {
                            if (cmdProcesarPedidoEnBodega.Enabled == true)
                            {
                                // The loop stops at the first row with an assigned quantity, so
                                // this count is only ever 0 or 1. It answers the question of
                                // whether anything is assigned at all.
                                int productos_validos = 0;
                                foreach (UltraGridRow row in grdDetalle.Rows)
                                {
                                    if ((int)row.Cells["cantidadasignado"].Value > 0)
                                    {
                                        productos_validos = productos_validos + 1;
                                        break;
                                    }
                                }

                                if (productos_validos > 0)
                                {
                                    if (CajaDialogo.Question("¿Desea enviar los productos asignados a bodega para que los procesen y los empaquen?") ==
                                        DialogResult.Yes)
                                    {
                                        // The order is saved first. If the save fails, the
                                        // procedure is not run, but the order is still reloaded
                                        // below.
                                        if (GuardarCambios(false, true) == true)
                                        {
                                            // The transaction on psConnection covers only the
                                            // stored procedure call. It is committed once the
                                            // local order number comes back and rolled back on any
                                            // exception.
                                            var transaccion = psConnection.BeginTransaction();
                                            try
                                            {
                                                var cmd = new PgSqlCommand("select * from mayoreo.sp_generar_pedido_local_para_facturar_en_mayoreo_v2" + "(" +
                                                                                                       ":pedidoid" + ", " +
                                                                                                       ":p_limite_exedido" + ", " +
                                                                                                       ":p_saldo_vencido" + ", " +
                                                                                                       ":p_usuario_autoriza" + ", " +
                                                                                                       ":p_destino_factura" + ", " +
                                                                                                       ":p_df_identificacion" + ", " +
                                                                                                       ":p_df_nombrecliente" + ", " +
	                                                                                                    ":p_tipo_documento" + ", " +
	                                                                                                    ":p_sistema_nuevo" + ")", psConnection);

                                                cmd.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = txtNumeroPedido.Text.Trim();
                                                // Credit limit, overdue balance and authorizing user
                                                // are read from the form state left by the credit
                                                // check. The fiscal destination, override identity,
                                                // name and document type come from the Factura
                                                // instance.
                                                cmd.Parameters.Add("p_limite_exedido", PgSqlType.Boolean).Value = this.Pro_LimteCreditoExedido;
                                                cmd.Parameters.Add("p_saldo_vencido", PgSqlType.Boolean).Value = this.tieneSaldosVencido;
                                                cmd.Parameters.Add("p_usuario_autoriza", PgSqlType.VarChar).Value = this.Pro_UsuarioAsignaAutorizacion;
                                                cmd.Parameters.Add("p_destino_factura", PgSqlType.Int).Value = (int)f_Clase.DestinoFiscal;
                                                cmd.Parameters.Add("p_df_identificacion", PgSqlType.VarChar).Value = f_Clase.CambiosFiscales_NumeroIdentificacionCliente;
                                                cmd.Parameters.Add("p_df_nombrecliente", PgSqlType.VarChar).Value = f_Clase.CambiosFiscales_NombreyApellidoCliente;
                                                cmd.Parameters.Add("p_tipo_documento", PgSqlType.Int).Value = (int)f_Clase.Tipo_Documento;
                                                cmd.Parameters.Add("p_sistema_nuevo", PgSqlType.Boolean).Value = true;
                                             
                                                // The procedure's scalar result is the number of the
                                                // new local order, which is shown to the user after
                                                // the commit.
                                                var pedidocentral = Convert.ToInt32(cmd.ExecuteScalar());

                                                transaccion.Commit();

                                                CajaDialogo.Information("Se ha generado el pedido local No. " + pedidocentral + " para la sucursal de mayoreo.");
                                            }
                                            catch (Exception ex)
                                            {
                                                transaccion.Rollback();
                                                CajaDialogo.Error("Error al generar el pedido para bodega..." + "\n" + ex.Message);
                                            }
                                        }

                                        //Cargar el pdido de nuevo
                                        var pedido = new Mayoreo.Clases.PedidoVenta(psConnection);
                                        pedido.RecuperarRegistro(this.txtNumeroPedido.Text.Trim());
                                        CargarDetallePedido(pedido);
                                        this.grdDetalle.Focus();
                                    }
                                }
                                else
                                {
                                    CajaDialogo.Warning("No hay ningun producto asignado para enviarlo a bodega en orden de empaque..");
                                }

                            }
                        }

                        #region MENSAJE FINAL
                        // Checked after all the steps above, whatever the billing type. The notice
                        // tells the user the order was not sent and must be sent again.
                        if (Pro_ListoParaEnviarABodega == false)
                        {
                            DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(FindForm(),
                                                                         "AVISO",
                                                                         "NO SE ENVIO EL PEDIDO, FALTA CONFIRMACION DE DATOS." + "\n" +
                                                                         "INTENTE VOLVER A ENVIAR EL PEDIDO.",
                                                                         MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                        }
                        #endregion
                    }

                }
            }
            catch (Exception ex)
            {

                // Any unexpected exception in the flow ends here, and the whole exception text is
                // added to the message.
                MessageBox.Show("Ocurrió un error al momento de generar el pedido." + ex);
            }
        }
        #endregion

        private void frmAdministradorPedidos_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void uTxtDescuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            //validacion de solo numeros
            if (Char.IsNumber(e.KeyChar) || (e.KeyChar == (char)Keys.Back))//si se presiona la tecla para borrar
            {
                // Digits and Backspace pass through to the box.
                e.Handled = false;
            }
            else
            {
                // Enter applies the discount only when the box is not empty. Any other non-digit
                // key is rejected, so only whole percentages can be typed, with no decimal point
                // or sign.
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // An empty box makes Enter do nothing.
                    if (!string.IsNullOrEmpty(uTxtDescuento.Text.Trim()))
                    {
                        // The flag is cleared while the discount is recalculated. cargarDescuento
                        // sets it back to true once every row is done.
                        v_MostarMensage = false;
                        cargarDescuento();
                    }
                }
                else//sino los bloeamos
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the box's whole percentage to every grid row. Example: price 50 at 10% gives a
        /// discount of 5, and with 3 units assigned the line subtotal becomes (50 − 5) × 3 = 135.
        /// </summary>
        private void cargarDescuento()
        {
            double val = 0;
            foreach (UltraGridRow row in grdDetalle.Rows)
            {
                //Calcular el descuento
                val = System.Convert.ToDouble(row.Cells["precioventa_autorizado"].Value) * (System.Convert.ToDouble(uTxtDescuento.Text)/100);
                row.Cells["descuento_autorizado"].Value = val;

                //Calcular el subtotal
                row.Cells["subtotallinea"].Value = (((System.Convert.ToDecimal(row.Cells["precioventa_autorizado"].Value)) - (System.Convert.ToDecimal(row.Cells["descuento_autorizado"].Value))) * (System.Convert.ToInt32(row.Cells["cantidadasignado"].Value)));
            }
            v_MostarMensage = true;
            // Line subtotals are written first, then CalcularSubTotal recomputes the order totals
            // from them.
            CalcularSubTotal();
        }

        private void chkProductosEmRequisicion_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkFacturas_CheckedChanged(object sender, EventArgs e)
        {
            tileFacturas.Visible = chkFacturas.Checked;
        }

        private void chkPedidosLocales_CheckedChanged(object sender, EventArgs e)
        {
            tilePedidosLocales.Visible = chkPedidosLocales.Checked;
        }

        private void chkProductosEnRequisicion_CheckedChanged(object sender, EventArgs e)
        {
            // One checkbox shows or hides both the requisitions tile and the requisition query
            // control.
            tileProductosEnRequisicion.Visible = cConsulta_Requisiciones1.Visible = chkProductosEnRequisicion.Checked;
        }

        private void cmbTipoFactura_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only CONTADO hides the credit-days label and box. Any other text, including CREDITO
            // or an empty value, shows them.
            if (cmbTipoFactura.Text == "CONTADO")
            {
                label4.Visible = false;
                txtDiasCredito.Visible = false;
            }
            else
            {
                label4.Visible = true;
                txtDiasCredito.Visible = true;
            }
        }

        private void chkListadoPedirOtrasTiendas_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox shows or hides ultraTile3.
            ultraTile3.Visible = chkListadoPedirOtrasTiendas.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when disposing is requested, then lets
            // the base Form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
