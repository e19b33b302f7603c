/*
 * Handles the detail side of the wholesale order screen: editing assigned quantity, authorized
 * price and authorized discount per line in grdDetalle, and saving, closing or voiding the order
 * in PostgreSQL. Cell edits are checked in BeforeCellUpdate, which asks for a permission check or
 * a supervisor login on low prices and on discounts. AfterCellUpdate then recomputes the line and
 * order totals. GuardarCambios writes every grid line and advances the order state inside one
 * transaction, and can also generate pending stock requisitions. Row activation starts
 * backgroundWorker1, which loads inventory, in-transit and requisition panels for the active
 * product.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Galnelin;
using Galnelin.Bodega;
using Galnelin.Bodega.AdminProductos;
using Galnelin.Core;
using Core.Clases.CajaDialogo;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

using Devart.Data.PostgreSql;
using Mayoreo.Clases;

namespace Mayoreo.Formulario
{
    public partial class frmAdministradorPedidos : Form
    {
        #region MetodosPersonales

        /// <summary>
        /// Returns true only when the transaction committed. When ValidarEnvioRequisiciones is set
        /// and requisition lines are pending, the authorization dialog must return OK first.
        /// Otherwise it returns false before any database work. pMostrarMensajes only controls the
        /// success message; a failure is always reported.
        /// </summary>
        private bool GuardarCambios(bool pMostrarMensajes, bool ValidarEnvioRequisiciones)
        {
            bool Requisicion = false;
            if (ValidarEnvioRequisiciones)
            {
                // With no pending requisition lines, no authorization is asked for, and
                // Requisicion stays false.
                if (cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Count > 0)
                {
                    if (cListadoProductosSolicitados1.ObtenerResultaDialogoAutorizaicon() == DialogResult.OK)
                    {
                        Requisicion = true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // The requisition control gets the same connection so that GenerarRequisiciones_Silent
            // below runs on the connection that holds this transaction.
            cListadoProductosSolicitados1.Conexion = psConnection;
            PgSqlTransaction Transaccion = psConnection.BeginTransaction();
            try
            {
                // Every grid line is written, edited or not. A line is matched by order number
                // plus product code, so a product with no stored row updates nothing, and the
                // affected-row count is not checked.
                foreach (UltraGridRow Fila in grdDetalle.Rows)
                {
                    PgSqlCommand Comando = new PgSqlCommand(" UPDATE " +
                                                              "mayoreo.pedidosdetalle  " +
                                                            "SET" +
                                                              "                                                                            " +
                                                              "cantidad_asignada = :cantidad_asignada," +
                                                              "precioventa_autorizado = :precioventa_autorizado," +
                                                              "descuento_autorizado = :descuento_autorizado" +
                                                              "                                                " +
                                                            "WHERE " +
                                                              "pedidoid = :pedidoid and codigoproducto = :codigoproducto;", psConnection);

                    Comando.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = txtNumeroPedido.Value.ToString().Trim();
                    Comando.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = Fila.Cells["codigoproducto"].Value;
                    // The assigned quantity is sent as VarChar, while the price and discount are
                    // sent as Numeric.
                    Comando.Parameters.Add("cantidad_asignada", PgSqlType.VarChar).Value = Fila.Cells["cantidadasignado"].Value;
                    Comando.Parameters.Add("precioventa_autorizado", PgSqlType.Numeric).Value = Fila.Cells["precioventa_autorizado"].Value;
                    Comando.Parameters.Add("descuento_autorizado", PgSqlType.Numeric).Value = Fila.Cells["descuento_autorizado"].Value;
                    Comando.ExecuteNonQuery();
                }

                PedidoVenta PedidoVenta = new PedidoVenta(psConnection);
                PedidoVenta.RecuperarRegistro(txtNumeroPedido.Value.ToString());
                PedidoVenta.ModificarRegistro();
                // Only an order in state "2" is moved to "3". That move also stores the credit
                // account and customer name from the header and logs the change through
                // sp_registrar_cambio_estado_en_pedido. Orders in other states keep their state
                // and header values.
                if (PedidoVenta.EstadoPedido == "2")
                {
                    PedidoVenta.CuentaCredito = txtCuentaCredito.Text.Trim();
                    PedidoVenta.NombreCliente = txtNombreCliente.Text.Trim();
                    PedidoVenta.EstadoPedido = "3";
                    PedidoVenta.SalvarBaseDatos();

                    
                    PgSqlCommand ComandoRegistrarCambioEstadoPedido = new PgSqlCommand("SELECT * from mayoreo.sp_registrar_cambio_estado_en_pedido(:pedidoid, :estado)", psConnection);
                    ComandoRegistrarCambioEstadoPedido.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = txtNumeroPedido.Value.ToString().Trim();
                    ComandoRegistrarCambioEstadoPedido.Parameters.Add("estado", PgSqlType.VarChar).Value = "3";
                    ComandoRegistrarCambioEstadoPedido.ExecuteNonQuery();
                    
                    lblestadoPedido.Text = "Asignando Inventario";
                }
                // Names a savepoint after the line and state changes, before any requisition work.
                Transaccion.Save("MODIFICACIONES_HECHAS_EN_PEDIDO_MAYOREO");

                if (Requisicion)
                {
                    
                    // The scalar this function returns becomes the requisition reference passed to
                    // GenerarRequisiciones_Silent, together with Pro_NumeroPedidoMayoreo.
                    PgSqlCommand ComandoVerificarQUeMotivoRazonDeRequisicionEs = new PgSqlCommand("select * from mayoreo.sp_devuelve_texto_motivo_razon_requisicion ( :numeropedido, :cuentacredito, :nombrecliente)", psConnection);
                    ComandoVerificarQUeMotivoRazonDeRequisicionEs.Parameters.Add("numeropedido", PgSqlType.VarChar).Value = txtNumeroPedido.Text.Trim();
                    ComandoVerificarQUeMotivoRazonDeRequisicionEs.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = txtCuentaCredito.Text.Trim();
                    ComandoVerificarQUeMotivoRazonDeRequisicionEs.Parameters.Add("nombrecliente", PgSqlType.VarChar).Value = txtNombreCliente.Text.Trim();
                    string NumeroPedidoRequisicionMayoreo = ComandoVerificarQUeMotivoRazonDeRequisicionEs.ExecuteScalar().ToString();

                    cListadoProductosSolicitados1.GenerarRequisiciones_Silent(NumeroPedidoRequisicionMayoreo, Pro_NumeroPedidoMayoreo);
                }

                Transaccion.Commit();

                
                
                // Pending requisition lines are cleared and the listing reset only after the
                // commit. If a save fails, the requests stay in place and can be sent again.
                cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Clear();
                cListadoProductosSolicitados1.cmdNuevo_Click(this, EventArgs.Empty);

                if (pMostrarMensajes)
                {
                    CajaDialogo.Information("Se guardaron los cambios con exito.");
                }
                return true;
            }
            catch (Exception e)
            {
                // Any failure, including from the requisition step, rolls back the line updates
                // and the state change together.
                Transaccion.Rollback();
                CajaDialogo.Error("No se pudieron guardar los cambios.\n" + e.Message);
                return false;
            }
        }

        #endregion

        #region ControlesEventos

        /// <summary>
        /// Mirrors the combo's display text into the status label; a null or DBNull value blanks
        /// the label.
        /// </summary>
        private void cmbEstadoPedido_ValueChanged(object sender, EventArgs e)
        {
            if(cmbEstadoPedido.Value == DBNull.Value || cmbEstadoPedido.Value == null )
            {
                lblestadoPedido.Text = "";
            }
            else
            {
                lblestadoPedido.Text = cmbEstadoPedido.Text;
            }
        }

        /// <summary>
        /// Runs each time the pointer enters a grid element. It resets every row to a white
        /// background, then gives the row under the cursor a white-to-yellow vertical gradient.
        /// Over a "cantidadfacturado" cell it also shows that row's "textotooltip" text.
        /// </summary>
        private void grdDetalle_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // The element is looked up from the current cursor position in grid coordinates, not
            // from e.Element itself.
            UIElement Fila = e.Element.ElementFromPoint(grdDetalle.PointToClient(Cursor.Position));

            foreach (UltraGridRow FilasGrid in grdDetalle.Rows) {
                FilasGrid.Appearance.BackColor = Color.White;
                FilasGrid.Appearance.BackColor2 = Color.White;
            }

            try
            {
                UltraGridRow FilaRow = (UltraGridRow)Fila.GetContext(typeof(UltraGridRow), true);
                UltraGridCell FilaCell = (UltraGridCell)Fila.GetContext(typeof(UltraGridCell), true);


                if (FilaRow != null)
                {
                    FilaRow.Appearance.BackColor = Color.White;
                    FilaRow.Appearance.BackColor2 = Color.Yellow;
                    FilaRow.Appearance.BackGradientStyle = GradientStyle.Vertical;
                    
                }

                // The tooltip is hidden first, so it disappears as soon as the pointer leaves an
                // invoiced-quantity cell. No tooltip is shown while the order number box is empty.
                Tips.Hide(this);                            
                if (FilaCell != null && FilaCell.Column.Key == "cantidadfacturado" && txtNumeroPedido.Text != "") {
                    string texto_de_tooltip = FilaCell.Row.Cells["textotooltip"].Value.ToString().Trim();

                    if (texto_de_tooltip != null && texto_de_tooltip != "")
                    {
                        // The tooltip is placed 45 pixels right and 125 pixels below the cursor
                        // position, converted to grid client coordinates.
                        Tips.Show(texto_de_tooltip, this, grdDetalle.PointToClient(new Point(Cursor.Position.X + 45, Cursor.Position.Y + 125)));
                    }
                }

            } catch (Exception) { }

            // Called on every element enter, after the white reset and the hover highlight.
            PintarFilasSegunInventario();
        }
        
        private void grdDetalle_AfterRowActivate(object sender, EventArgs e)
        {
            // With no active row, no lookup is started. An exception from starting the worker is
            // swallowed.
            if (grdDetalle.ActiveRow != null)
            {
                try
                {
                    // A previous lookup still running is awaited first, so that fast row changes
                    // still refresh the side panels for the row now active.
                    while (backgroundWorker1.IsBusy) Application.DoEvents();
                    backgroundWorker1.RunWorkerAsync();
                }
                catch(Exception) {}
            }            
        }
                
        /// <summary>
        /// Receives a requested transfer from the inventory panel. fila holds origin branch,
        /// destination branch, product code and quantity, in that order, matching the lookup key
        /// and the fila[3] increment. A new key is simply added. For an existing key the user
        /// chooses to replace, add to, or keep the earlier quantity.
        /// </summary>
        private void cConsulta_Inventario1_OnCantidadSolicitadaCorrectamente(object[] fila)
        {
            dsConsultaProductoCAAP.tablaOrigenDestinoDetalleProductosRow FilaEncontrada = cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.FindBysucursalorigensucursaldestinocodigoproducto(fila[0].ToString(), fila[1].ToString(), fila[2].ToString());

            if (FilaEncontrada == null)
            {
                try
                {
                    // A failed insert, for example from a row that does not fit the table, is
                    // silently dropped.
                    cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Add(fila);
                }
                catch (Exception) { }
            }
            else
            {
                switch (MessageBox.Show("Previamente se solicitó " + FilaEncontrada.cantidad + " unidad(es) de este producto con origen " + FilaEncontrada.sucursalorigen + " y con destino " + FilaEncontrada.sucursaldestino + "...\n¿Desea sobreescribir la cantidad anteriormente solicitada por la cantidad actual?\n\nSi Responde 'SI', se sobreescribirá la cantidad solicitada.\nSi Responde 'NO' se acumulará a la cantidad solicitada.\nSi Responde 'Cancelar' no se efectuara ninguna acción.","GALNELIN",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {
                    // Yes removes the old row and inserts the new one, so 5 units requested before
                    // and 3 now gives 3.
                    case DialogResult.Yes:

                        cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Remove(FilaEncontrada);
                        cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Add(fila);


                        break;
                    // No keeps the old row and adds fila[3] to it, so 5 plus 3 gives 8. Cancel
                    // matches neither case and leaves the row unchanged.
                    case DialogResult.No:
                        FilaEncontrada.cantidad = FilaEncontrada.cantidad + Convert.ToInt32(fila[3]);
                        break;
                }
            }

            // The listing is reloaded and the grid refocused whatever the answer was.
            cListadoProductosSolicitados1.CargarPisoDetalleProducto();
            grdDetalle.Focus();
        }
        
        #endregion

        #region ControlesForm

        /// <summary>
        /// Runs on the worker thread started by grdDetalle_AfterRowActivate. It reads the active
        /// row's product code and OEM and hands them to the inventory, in-transit and requisition
        /// panels.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            /* background worker para traerme y mostrar los demas datos que necesita el encargado inventario
             */
            if (grdDetalle.ActiveRow != null)
            {
                string CodigoProducto = grdDetalle.ActiveRow.Cells["codigoproducto"].Value.ToString().Trim();
                string Oem = grdDetalle.ActiveRow.Cells["oem"].Value.ToString().Trim();

                cConsulta_Inventario1.LoadData(CodigoProducto);
                cConsulta_Transito1.LoadData(CodigoProducto, Oem);
                cConsulta_Requisiciones1.CargarDatos(CodigoProducto);
            }
            else
            {
                cFacturasPedido1.LimpiarDatos();
                cConsulta_Inventario1.LoadData("");                
                cConsulta_Transito1.LoadData("","");
            }
        }
        
        /// <summary>
        /// Opening the form runs the same path as the open-order button.
        /// </summary>
        private void frmAdministradorPedidos_Load(object sender, EventArgs e)
        {
            cmdAbrirPedido_Click(sender, e);
        } 

        /// <summary>
        /// Entering the grid always starts editing "cantidadasignado", on the active row or else on
        /// the first row. An empty grid is left as is.
        /// </summary>
        private void grdDetalle_Enter(object sender, System.EventArgs e)
        {
            if (grdDetalle.ActiveRow != null)
            {
                grdDetalle.ActiveRow.Activate();
                grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                grdDetalle.PerformAction(UltraGridAction.EnterEditMode, false, false);
            }
            else
            {
                if (grdDetalle.Rows.Count > 0)
                {
                    grdDetalle.ActiveRow = grdDetalle.Rows[0];
                    grdDetalle.ActiveRow.Activate();
                    grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                    grdDetalle.PerformAction(UltraGridAction.EnterEditMode, false, false);

                }
            }
        }

        /// <summary>
        /// Keeps keyboard editing inside a three-cell cycle per line: "cantidadasignado", then
        /// "precioventa_autorizado", then "descuento_autorizado", then the next line's
        /// "cantidadasignado". Shift+Tab walks the cycle backwards, and plain Tab falls through to
        /// the grid's own handling. Ctrl+Enter jumps to the save button. Any other key goes to
        /// TeclaFuncionEspecial.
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
                                // Shift+Tab from a line's first editable cell goes to the discount
                                // cell of the previous line.
                                grdDetalle.PerformAction(UltraGridAction.PrevRow);
                                grdDetalle.ActiveRow.Activate();
                                grdDetalle.ActiveRow.Cells["descuento_autorizado"].Activate();
                                grdDetalle.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                break;
                            case "precioventa_autorizado":
                                // After the generic step back, the target cell is set explicitly.
                                // From price this always lands on the assigned quantity, whatever
                                // PrevCellByTab chose.
                                grdDetalle.PerformAction(UltraGridAction.PrevCellByTab);
                                grdDetalle.ActiveRow.Activate();
                                grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                                grdDetalle.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                break;
                            case "descuento_autorizado":
                                grdDetalle.PerformAction(UltraGridAction.PrevCellByTab);
                                grdDetalle.ActiveRow.Activate();
                                grdDetalle.ActiveRow.Cells["precioventa_autorizado"].Activate();
                                grdDetalle.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                break;
                            default:
                                grdDetalle.ActiveRow.Activate();
                                grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                                grdDetalle.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                break;
                        }

                        // Suppressing the key press stops the grid from applying its own Shift+Tab
                        // move on top of the one done here.
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Return:
                    if (!e.Control)
                    {
                        if (grdDetalle.ActiveRow != null)
                        {
                            switch (grdDetalle.ActiveCell != null ? grdDetalle.ActiveCell.Column.Key : "")
                            {
                                case "cantidadasignado":
                                case "precioventa_autorizado":
                                    // Enter on quantity or price moves one cell to the right.
                                    grdDetalle.PerformAction(UltraGridAction.NextCellByTab);
                                    break;
                                case "descuento_autorizado":
                                    // Enter on the discount, the last editable cell, wraps to the
                                    // next line's quantity.
                                    grdDetalle.PerformAction(UltraGridAction.NextRow);
                                    grdDetalle.ActiveRow.Activate();
                                    grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                                    grdDetalle.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                    break;
                                default:
                                    grdDetalle.ActiveRow.Activate();
                                    grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                                    grdDetalle.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                    break;
                            }
                        }
                        else
                        {
                            // With no active row, Enter starts at the first line. An empty grid
                            // ignores the key.
                            if (grdDetalle.Rows.Count > 0)
                            {
                                grdDetalle.PerformAction(UltraGridAction.FirstRowInGrid);
                                grdDetalle.ActiveRow.Activate();
                                grdDetalle.ActiveRow.Cells["cantidadasignado"].Activate();
                                grdDetalle.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            }
                        }

                    }
                    else if(cmdGuardarCambios.Enabled)
                    {
                        cmdGuardarCambios.Focus();
                    }
                    break;
                default:

                    TeclaFuncionEspecial(e);
                    break;
            }
        }

        /// <summary>
        /// Each time the form is activated, focus returns to the grid so the keyboard cycle is
        /// ready.
        /// </summary>
        private void frmAdministradorPedidos_Activated(object sender, EventArgs e)
        {
            grdDetalle.Focus();
        }

        /// <summary>
        /// Setting e.Cancel keeps the old cell value. Quantity rejects null and DBNull silently,
        /// and rejects anything above pedido minus (facturado plus listo_para_facturar). For
        /// example 10 ordered, 4 invoiced and 3 ready gives a maximum of 3, so 4 is refused.
        /// </summary>
        private void grdDetalle_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "cantidadasignado")
            {
                if (e.NewValue != null && e.NewValue != DBNull.Value)
                {
                    // The new value is unboxed straight to int, so the editor must deliver a boxed
                    // int here.
                    if ((int)e.NewValue > (Convert.ToInt32(e.Cell.Row.Cells["cantidadpedido"].Value) - (Convert.ToInt32(e.Cell.Row.Cells["cantidadfacturado"].Value) + Convert.ToInt32(e.Cell.Row.Cells["listo_para_facturar"].Value))))
                    {
                        CajaDialogo.Error("No se permite asignar mas inventario a este producto. Causas: Ya no existe producto pendiente de facturar.");
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (e.Cell.Column.Key == "precioventa_autorizado")
            {
                // Price rules, in order: a negative price is refused; a price below the current
                // discount is refused; a price under "precioventa_original" needs ValidarPrecio.
                // For example price 80, discount 5, original 100 gives 75, which is not negative,
                // and 80 is under 100, so permission is checked.
                if (Convert.ToDecimal(e.NewValue) >= 0)
                {
                    if(Convert.ToDecimal(e.NewValue) - Convert.ToDecimal(e.Cell.Row.Cells["descuento_autorizado"].Value) >= 0 )
                    {
                        if (Convert.ToDecimal(e.NewValue) < Convert.ToDecimal(e.Cell.Row.Cells["precioventa_original"].Value))
                        {
                            if (!ValidarPrecio(e))
                            {
                                e.Cancel = true;
                                return;
                            }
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
            }
            else if (e.Cell.Column.Key == "descuento_autorizado")
            {
                // Only a positive discount is checked. Zero and negative values pass with no
                // check. Every positive discount that leaves price minus discount at zero or more
                // goes through ValidarDescuento.
                if (Convert.ToDecimal(e.NewValue) > 0)
                {
                    if (Convert.ToDecimal(e.Cell.Row.Cells["precioventa_autorizado"].Value) - Convert.ToDecimal(e.NewValue) >= 0)
                    {
                        if (!ValidarDescuento(e))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        CajaDialogo.Error("Operación Invalida, El resultado final es un precio negativo.");
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Treats a GalnelinException from ValidarPermisos as the current user lacking sPermisos.
        /// It then offers the login dialog fForm and checks its User. Declining, cancelling the
        /// dialog or a failed second check returns false. The warning is shown only when
        /// v_MostarMensage is set.
        /// </summary>
        bool  ValidarDescuento(BeforeCellUpdateEventArgs e)
        {
            bool ValorRetorno = false;
            try
            {
                try
                {
                    if (v_MostarMensage)
                    {
                        CajaDialogo.Warning("El Descuento que desea ingresar es mayor al permitido por la gerencia.");
                    }

                    ValidacionFormulario.ValidarPermisos(psConnection, psConnection.UserId, sPermisos);
                    ValorRetorno = true;
                }
                catch (GalnelinException)
                {
                    if (CajaDialogo.Question("Usted no tiene permisos para dar este descuento. ¿Desea ingresar clave?") == DialogResult.Yes)
                    {
                        if (fForm.ShowDialog() == DialogResult.OK)
                        {

                            try
                            {
                                ValidacionFormulario.ValidarPermisos(psConnection, fForm.User, sPermisos);

                                ValorRetorno = true;
                            }
                            catch (GalnelinException)
                            {

                                ValorRetorno = false;
                            }

                        }
                        else
                        {
                            ValorRetorno = false;
                        }
                    }
                    else
                    {
                        ValorRetorno = false;
                    }
                }
            }
            catch(GalnelinException a)
            {
                AlertasSistema.Error(a.Message);
                ValorRetorno = false;
            }

            return ValorRetorno;
        }

        /// <summary>
        /// Same flow as ValidarDescuento, but for a price under the original. The warning is shown
        /// each time, before the permission check.
        /// </summary>
        private bool ValidarPrecio(BeforeCellUpdateEventArgs e)
        {
            bool ValorRetorno = false;
            try
            {
                try
                {
                    CajaDialogo.Warning("El Precio que desea ingresar es menor al permitido por la gerencia.");

                    ValidacionFormulario.ValidarPermisos(psConnection, psConnection.UserId, sPermisos);
                    ValorRetorno = true;
                }
                catch (GalnelinException)
                {
                    if (CajaDialogo.Question("Usted no tiene permisos para dar ese precio.¿Desea ingresar clave?") == DialogResult.Yes)
                    {
                        if (fForm.ShowDialog() == DialogResult.OK)
                        {

                            try
                            {
                                ValidacionFormulario.ValidarPermisos(psConnection, fForm.User, sPermisos);
                                ValorRetorno = true;
                            }
                            catch (GalnelinException)
                            {
                                ValorRetorno = false;
                            }
                        }
                        else
                        {
                            ValorRetorno = false;
                        }
                    }
                    else
                    {
                        ValorRetorno = false;
                    }
                }
            }
            catch (GalnelinException a)
            {
                AlertasSistema.Error(a.Message);
                ValorRetorno = false;
            }

            return ValorRetorno;
        }
        
        private void cmdAnularPedido_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After a committed edit, recomputes the line and then the order totals. "backorder" is
        /// ordered minus invoiced and does not depend on the assigned quantity. "subtotallinea" is
        /// (price − discount) × assigned quantity. For example (100 − 10) × 3 gives 270.
        /// </summary>
        private void grdDetalle_AfterCellUpdate(object sender, CellEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "cantidadasignado":
                    e.Cell.Row.Cells["backorder"].Value = Convert.ToInt32(e.Cell.Row.Cells["cantidadpedido"].Value) - Convert.ToInt32(e.Cell.Row.Cells["cantidadfacturado"].Value);
                    // The unboxing casts need the cells to hold decimal and int values; a DBNull
                    // cell would throw here.
                    e.Cell.Row.Cells["subtotallinea"].Value = (((Decimal)e.Cell.Row.Cells["precioventa_autorizado"].Value - (Decimal)e.Cell.Row.Cells["descuento_autorizado"].Value) * (int)e.Cell.Row.Cells["cantidadasignado"].Value) ;
                    CalcularSubTotal();
                    break;
                case "descuento_autorizado":
                case "precioventa_autorizado":
                    e.Cell.Row.Cells["subtotallinea"].Value = (((Decimal)e.Cell.Row.Cells["precioventa_autorizado"].Value - (Decimal)e.Cell.Row.Cells["descuento_autorizado"].Value) * (int)e.Cell.Row.Cells["cantidadasignado"].Value);
                    CalcularSubTotal();
                    CalcularSubTotal();
                    break;
            }
        }

        void CalcularSubTotal()
        {
            Decimal SubTotal = 0;
            Decimal Descuento = 0;
            Decimal Impuestos = 0;

            // The branch record is read again on each recalculation, so the tax rate comes from
            // the database rather than from a cached value.
            Sucursal sucursal = new Sucursal(psConnection);
            sucursal.RecuperarRegistro(sSucursal);

            Decimal PorcentajeImpuesto = (sucursal.Impuesto / 100);

            foreach (UltraGridRow Fila in grdDetalle.Rows)
            {
                SubTotal = SubTotal + ((Decimal)Fila.Cells["precioventa_autorizado"].Value * (int)Fila.Cells["cantidadasignado"].Value);
                Descuento = Descuento + ((Decimal)Fila.Cells["descuento_autorizado"].Value * (int)Fila.Cells["cantidadasignado"].Value);
            }
            
            // The format pattern forces two decimals with group separators, so 250 is shown as
            // 250.00 in the current culture.
            txtSubTotaln.Value = string.Format("{0:#,##0.#0}",SubTotal);
            txtDescuento.Value =  string.Format("{0:#,##0.#0}",Descuento);

            Impuestos = (SubTotal - Descuento) * PorcentajeImpuesto;

            txtImpuesto.Value =  string.Format("{0:#,##0.#0}",Impuestos);
            txtSubTotal.Value =  string.Format("{0:#,##0.#0}",( SubTotal - Descuento + Impuestos ));
        }

        /// <summary>
        /// Closing runs only after the user confirms. The stored function closes the order and
        /// returns a back-order number. An empty result means no back-order order was created. The
        /// order is reloaded afterwards so the header shows its new state.
        /// </summary>
        private void cmdCerrarPedido_Click(object sender, EventArgs e)
        {
            if (CajaDialogo.Question("Esta acción cerrará definitivamente este pedido y los productos que queden pendientes quedarán en back-order.\n¿Desea cerrar este pedido?") == DialogResult.Yes ) {
                try
                {
                    // Closing goes ahead only when the lines were saved; a failed save has already
                    // told why. Requisitions are not generated here.
                    if (!GuardarCambios(false,false)) return;
                    PgSqlCommand ComandoCerrarPedido = new PgSqlCommand("select * from mayoreo.sp_cerrar_pedido_venta ( :numeropedido )", psConnection);
                    ComandoCerrarPedido.Parameters.Add("numeropedido", PgSqlType.VarChar).Value = txtNumeroPedido.Text.Trim();
                    // ExecuteScalar's result is turned into text, and that text alone decides
                    // which message is shown.
                    string rNumeroBackOrder = ComandoCerrarPedido.ExecuteScalar().ToString();

                    if (rNumeroBackOrder == "")
                    {
                        CajaDialogo.Information("Este pedido ha sido cerrado.");
                    }
                    else
                    {
                        CajaDialogo.Information("Este pedido ha sido cerrado. Se creo el pedido de backorder No." + rNumeroBackOrder);
                    }

                    CargarPedido(txtNumeroPedido.Text.Trim());
                }
                catch (Exception x)
                {
                    CajaDialogo.Error("Error al cerrar el pedido.\n" + x.Message);
                }
            }
        }
        
        /// <summary>
        /// Voiding is refused for invoiced or closed orders. Otherwise, after confirmation, the
        /// order is marked Nulo with state "8" in its own transaction. The success message, label
        /// and reload run only after the commit.
        /// </summary>
        private void cmdAnularPedido_Nuevo_Click(object sender, EventArgs e)
        {
            PedidoVenta rPedido = new PedidoVenta(psConnection);
            rPedido.RecuperarRegistro(txtNumeroPedido.Value.ToString());

            if (rPedido.PedidoFacturado)
            {
                CajaDialogo.Error("El pedido no se puede anular, ya que este ha sido facturado");
            }
            else if (rPedido.PedidoCerrado)
            {
                CajaDialogo.Error("El pedido no se puede anular, ya que este ha sido cerrado.");
            }
            else
            {
                if (CajaDialogo.Question("¿Desea anular este pedido?") == DialogResult.Yes)
                {
                    // ModificarRegistro is called before the transaction starts, on the record
                    // already loaded above.
                    rPedido.ModificarRegistro();
                    PgSqlTransaction Transaccion = psConnection.BeginTransaction();

                    bool Exitoso = false;
                    try
                    {
                        rPedido.Nulo = true;
                        rPedido.EstadoPedido = "8";
                        rPedido.SalvarBaseDatos();

                        Transaccion.Commit();
                        Exitoso = true;

                    }
                    catch (Exception x)
                    {
                        Transaccion.Rollback();
                        CajaDialogo.Error("No se puedo anular el pedido.\n" + x.Message);
                    }

                    // The reload runs outside the try block, so an error while reloading is not
                    // reported as a failed void.
                    if (Exitoso)
                    {
                        CajaDialogo.Information("Pedido Anulado");
                        lblestadoPedido.Text = "Pedido Anulado";
                        CargarPedido(rPedido.NumeroPedido);
                        cmdAbrirPedido.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Existing filters are always cleared first, so the options replace each other rather than
        /// stacking. Value 2 shows only lines with an invoiced quantity above zero. Any other value
        /// leaves all lines visible.
        /// </summary>
        private void opFiltrosParaGrid_ValueChanged(object sender, EventArgs e)
        {
            grdDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();

            // The option value is unboxed to int, so the option set must hold int values.
            switch((int)opFiltrosParaGrid.Value)
            {
                case 1: //Solo BackOrder
                    grdDetalle.DisplayLayout.Bands[0].ColumnFilters["backorder"].FilterConditions.Add(FilterComparisionOperator.GreaterThan, 0);
                    break;
                case 2:
                    grdDetalle.DisplayLayout.Bands[0].ColumnFilters["cantidadfacturado"].FilterConditions.Add(FilterComparisionOperator.GreaterThan, 0);
                    break;

            }
        }

        #endregion
    }
}
