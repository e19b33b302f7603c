/*
 * Turns a stored sales order into an invoice. The constructor loads the branch, the active sellers
 * and the order, then fills the form with the order's customer, terms and the lines that have an
 * assigned quantity, computing the totals from those lines. The accept handler (the button or F2)
 * checks payment and invoice type, credit status and identification data. Inside one database
 * transaction it then marks the order as invoiced, saves the invoice and its commissions, adds the
 * invoiced quantities to the order lines and calls a stored function that closes the order and may
 * open a backorder. The totals shown in the read-only editors are the figures passed into the
 * invoice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Core.Clases.CajaDialogo;
using Infragistics.Win.UltraWinGrid;
using System.Configuration;
using Galnelin.Bodega.V2.Facturacion.Forms;
using Mayoreo.Clases;

namespace Mayoreo.Formulario
{
  /// <summary>
  /// Invoicing dialog for one order. It expects an open connection and a valid order number, and it
  /// reads and writes through that one connection for its whole life.
  /// </summary>
  public class frmFacturaProformaPedidoVenta : System.Windows.Forms.Form
  {
    /// <summary>
    /// Shared connection used by every query, entity object and the invoicing transaction in this
    /// form.
    /// </summary>
    private PgSqlConnection psConnection;
    /// <summary>
    /// Order number given to the constructor; the accept handler reloads the order by this value
    /// instead of reusing the object built at load time.
    /// </summary>
    private string sNumeroPedido ;
    /// <summary>
    /// Branch loaded from the constructor argument; its number is used for the billing date and the
    /// invoice branch, while the lines, tax rate and commissions use the branch code "80".
    /// </summary>
    private Sucursal sSucursal;
    /// <summary>
    /// Logged-in user, passed on to the credit authorization dialog when an account is overdue or
    /// over its limit.
    /// </summary>
    private Galnelin.Core.Users_Login.UsersLogin UserActual;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// The sucursal argument is a branch code looked up through Sucursal.RecuperarRegistro;
    /// pUserActual is kept only for the credit authorization dialog.
    /// </summary>
    public frmFacturaProformaPedidoVenta(PgSqlConnection pConnection, string pNumeroPedido, string sucursal, Galnelin.Core.Users_Login.UsersLogin pUserActual)
    {          
      //
      // Required for Windows Form Designer support
      //
      this.InitializeComponent();
      // Stored before anything else runs, because every later step in the constructor queries
      // through it.
      psConnection = pConnection;
      this.UserActual = pUserActual ;
      this.sNumeroPedido = pNumeroPedido;
      this.lblNumeroPedido.Text = "Pedido No." + pNumeroPedido;
      this.sSucursal = new Sucursal(this.psConnection);
      this.sSucursal.RecuperarRegistro(sucursal);      
      // Sellers are loaded before the order so that the seller combo already has rows when
      // CargarPedido sets its value to the order's seller code.
      this.CargarVendedores();
      CargarPedido();
    }

    /// <summary>
    /// Fills the header from the order and its credit customer, sets defaults for date and payment
    /// method, then loads the lines and totals.
    /// </summary>
    private void CargarPedido()
    {
      // Identification document types not marked as void, ordered by id, become the items of the
      // identification combo, with id as the value.
      PgSqlDataAdapter TiposDocumentos = new PgSqlDataAdapter(new Devart.Data.PostgreSql.PgSqlCommand(
        @"SELECT 
                              x.tipo_documento_id as id,
                              x.descripcion
                            FROM 
                              public.tipo_documento_cliente x
                            where not x.nulo 
                            order by x.tipo_documento_id",this.psConnection));

      System.Data.DataTable DtTiposDocumentos = new System.Data.DataTable("dt1");
            TiposDocumentos.Fill(DtTiposDocumentos);

            this.cmbIdentificacion.DataSource = DtTiposDocumentos;
            this.cmbIdentificacion.ValueMember = "id";
            this.cmbIdentificacion.DisplayMember = "descripcion";

            // The order is read once here for display; cmdAceptar_Click reads it again before
            // writing.
            PedidoVenta Pedido = new PedidoVenta(this.psConnection);
      Pedido.RecuperarRegistro(this.sNumeroPedido);

            this.txtCuentaCredito.Value = Pedido.CuentaCredito;
      this.txtNombreCliente.Value = Pedido.NombreCliente;

            // If the order's credit account exists, its RTN is shown and the identification type
            // is set to RTN; otherwise both keep whatever they had.
            ClienteCredito objCredito = new ClienteCredito(this.psConnection);
            objCredito.RecuperarRegistro(Pedido.CuentaCredito);

            if (objCredito.Recuperado) { 
                this.rtnCliente.Text = objCredito.Rtn;
                this.cmbIdentificacion.Value = Convert.ToInt32(Factura.TipoIdentificacionCliente.RTN);
            }

            this.txtDireccion.Value = Pedido.Direccion;            
      this.cmbFechaFacturaciones.Value = DateTime.Now;
                        
      // Setting the invoice type fires cmbTipoFactura_ValueChanged, which may change the days
      // field or show messages.
      this.cmbTipoFactura.Value = (int)Pedido.TipoFactura;      
      // Written after the invoice type, so the order's own days value replaces whatever the
      // ValueChanged handler just set.
      this.txtDiasPlazo.Value = Pedido.DiasPlazo;
       // Payment method defaults to 1, which the designer lists as cash.
       cmbFormaPago.Value= 1;

      this.cmbCodigoVendedor.Value =  Pedido.CodigoVendedor;

      this.CargarDetallePedido(Pedido);
    }

    /// <summary>
    /// Reloads the sellers dataset with active sellers, codes trimmed with btrim so they match the
    /// value the order holds.
    /// </summary>
    private void CargarVendedores()
    {
      PgSqlDataAdapter Vendedores = new PgSqlDataAdapter(new Devart.Data.PostgreSql.PgSqlCommand(
        @"select btrim(codigovendedor) as codigovendedor,
	                               nombre
                            from public.vendedores vend
                            where vend.activo
                            order by Nombre",this.psConnection));
      // The table is cleared first so that repeated loads do not stack duplicate rows.
      this.dsConsultas1.vendedores.Clear();
      Vendedores.Fill(this.dsConsultas1.vendedores);
    }

    /// <summary>
    /// Reads the order lines from a stored function, keeps the ones with an assigned quantity in
    /// the grid dataset, and derives the totals shown at the bottom of the form.
    /// </summary>
    private void CargarDetallePedido(PedidoVenta pedido)
    {

            PgSqlCommand command = new PgSqlCommand(@"select codigoproducto ,
                                  oem ,
                                  descripcion ,
                                  inventario ,
                                  cantidadasignada ,
                                  cantidadbackorder ,
                                  precio,
                                  descuento,
                                  subtotal 
                            from mayoreo.sp_consulta_detalle_factura_backorder (  :pedidoid )" ,
                                                  this.psConnection);

      // The stored function takes the order number as its only argument.
      command.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = pedido.NumeroPedido;



      PgSqlDataReader dr = command.ExecuteReader();
      // Clears the whole dataset so that the grid shows only this call's lines.
      this.dsFacturacionPedido1.Clear();

      decimal SubTotalSinDescuentos;
      SubTotalSinDescuentos = 0;
      decimal TotalDescontado;
      TotalDescontado= 0;
      decimal TotalSubTotalDescontado;
      TotalSubTotalDescontado = 0;
      decimal TotalImpuesto;
      TotalImpuesto = 0;
      decimal TotalAPagar;
      TotalAPagar = 0;

      while (dr.Read())
      {
        // Column 4 is the assigned quantity; lines with zero or less are not shown and do not
        // count toward the totals, and the backorder quantity in column 5 is never read.
        if (dr.GetInt32(4) > 0)
        {
          // Discount is per unit, so the line subtotal is quantity × (price − discount). Example:
          // 3 units at 100 with a discount of 10 give 270.
          this.dsFacturacionPedido1.facturadetalle.AddfacturadetalleRow(dr.GetString(0),
                                                                        dr.GetString(1),
                                                                        dr.GetString(2),
                                                                        dr.GetInt32(3),
                                                                        dr.GetInt32(4),
                                                                        dr.GetDecimal(6),
                                                                        dr.GetDecimal(7),
                                                                        dr.GetInt32(4) * (dr.GetDecimal(6) - dr.GetDecimal(7)));

          // Gross subtotal and total discount are summed apart; with the example above they grow
          // by 300 and 30.
          SubTotalSinDescuentos += dr.GetInt32(4) * dr.GetDecimal(6);
          TotalDescontado += dr.GetInt32(4) * dr.GetDecimal(7);
        }
      }
      // Closed before the branch lookup below, which runs another query on the same connection.
      dr.Close();
      Galnelin.Core.Sucursal sucursal = new Galnelin.Core.Sucursal(this.psConnection);
      // The tax rate comes from branch "80" and not from the branch given to the constructor. If
      // that branch can't be read, the form closes and the totals are never set.
      if (!sucursal.RecuperarRegistro("80"))
      {
        Core.Clases.CajaDialogo.CajaDialogo.Error("No se puedo recuperar la sucursal de Mayoreo");
        this.Close();
        return;
      }
      // Only the gross subtotal and the tax are rounded to two decimals; the discount sum is used
      // as summed.
      SubTotalSinDescuentos = Math.Round(SubTotalSinDescuentos, 2);
      TotalSubTotalDescontado = SubTotalSinDescuentos - TotalDescontado;
      // Example: subtotal 300 and discount 30 give 270; with a branch tax of 15 the tax is 40.50
      // and the total 310.50.
      TotalImpuesto = Math.Round((TotalSubTotalDescontado * (sucursal.Impuesto / 100)), 2);
      TotalAPagar = TotalSubTotalDescontado + TotalImpuesto;
      
     
      
      // These editors are read-only and become the source of the amounts that BuildFactura writes
      // into the invoice.
      this.txtSubtotalFactura.Value = SubTotalSinDescuentos;
      this.txtDescuentos.Value = TotalDescontado;
      this.txtSubTotalConDescuentos.Value = TotalSubTotalDescontado;
      this.txtImpuestoFactura.Value = TotalImpuesto;
      this.txtTotalPagar.Value = TotalAPagar;
    }

    /// <summary>
    /// Closes without writing anything; Escape reaches it through TeclasFuncionEspecial.
    /// </summary>
    private void cmdCancelar_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Validates the form, then creates the invoice and everything tied to it in one transaction.
    /// Nothing is written when the total is 0 or below.
    /// </summary>
    private void cmdAceptar_Click(object sender, System.EventArgs e)
    {

      // The whole handler does nothing when the computed total is not positive, for example when
      // no line had an assigned quantity.
      if ((decimal)txtTotalPagar.Value > 0)
      {
        // Each failed check shows a message, moves focus to the field at fault and returns before
        // any database write.
        if (cmbFormaPago.Value == System.DBNull.Value || cmbFormaPago.Value == null)
        {
          CajaDialogo.Error("Debe seleccionar la forma de pago.");
          cmbFormaPago.Focus();
          return;
        }

        if (cmbTipoFactura.Value == System.DBNull.Value || cmbTipoFactura.Value == null)
        {
          CajaDialogo.Error("Debe seleccionar el Tipo de Facturación.");
          cmbTipoFactura.Focus();
          return;
        }

        //Si la factura en credito se va a hacer a un cliente de credito verificar que no tenga deudas vencidas y que no exceda el limite de credito
        if (txtCuentaCredito.Text != "" && txtCuentaCredito.Text != null)
        {
          Galnelin.Core.ClienteCredito ClienteCredito = new Galnelin.Core.ClienteCredito(this.psConnection);
          ClienteCredito.RecuperarRegistro(txtCuentaCredito.Text.Trim());
          // Value "2" is the credit item in the invoice type combo. Only credit invoices go
          // through the overdue and limit check; cash invoices to a credit customer skip it.
          if (this.cmbTipoFactura.Value.ToString() == "2")
          {
            // A false result means the account is uncollectable or the authorization dialog was
            // not accepted, so invoicing stops here.
            if (ValidarCuentaCredito(ClienteCredito) == false)
            {
              //Se necesita autorización por saldos vencidos o por exceso de limite de credito
              return;
            }
          }
        }

          // Invoicing starts only after the user confirms the question.
          if (Core.Clases.CajaDialogo.CajaDialogo.Question("¿Desea facturar?") == DialogResult.Yes)
          {
              Galnelin.Core.Factura objCliente = new Galnelin.Core.Factura(ref this.psConnection);

              Galnelin.Core.Factura Factura = null;

              if (txtCuentaCredito.Text.Trim() == "")
              {
                  // objCliente is used only to validate the customer's identification data here;
                  // its fiscal fields are copied onto the real invoice further down. A failed
                  // check returns before the transaction opens.
                  if (!objCliente.ValidarRequisitosDEI(Convert.ToDecimal(txtSubtotalFactura.Value), rtnCliente.Text.Trim(), cmbIdentificacion.Value, txtNombreCliente.Text.Trim())) { return; }
              }
          else
          {
              if (!objCliente.ValidarRequisitosDEI(Convert.ToDecimal(txtSubtotalFactura.Value), rtnCliente.Text.Trim(), cmbIdentificacion.Value, txtNombreCliente.Text.Trim())) { return; }
          }

              // From here until Commit, any exception goes to the catch below, which rolls back
              // and shows the cause.
              PgSqlTransaction Transaction = psConnection.BeginTransaction();
              try
              {
                  // The order is read again inside the transaction. It is marked as invoiced with
                  // state "4" only if it is not invoiced yet, so a second run does not change it
                  // again.
                  PedidoVenta objPedido = new PedidoVenta(psConnection);
                  objPedido.RecuperarRegistro(sNumeroPedido);
                  if (!objPedido.PedidoFacturado)
                  {
                      objPedido.ModificarRegistro();
                      objPedido.PedidoFacturado = true;
                      objPedido.EstadoPedido = "4";
                      objPedido.SalvarBaseDatos();
                  }
                  // Builds the invoice in memory from the order and the form's current values; it
                  // is saved further down.
                  Factura = this.BuildFactura (objPedido);

                  // The seller chosen in the combo replaces the one BuildFactura used.
                  if (cmbCodigoVendedor.Value != null)
                  {
                      Factura.CodigoVendedor = cmbCodigoVendedor.Value.ToString();
                  }
                  // Currency exchange object built with the arguments 2 and 1 and handed to
                  // SalvarBaseDatos.
                  Galnelin.Core.MonedaCambio monedacambio = new Galnelin.Core.MonedaCambio(psConnection, 2, 1);
                  if (Factura != null)
                  {
                      // Links the invoice to its order, marks its origin as wholesale orders and
                      // copies the fiscal data held by the validation object before saving.
                      Factura.NumeroPedidoVentaID = objPedido.NumeroPedido;
                      Factura.Origen_Facturacion = Factura.ORIGEN_FACTURACION.PEDIDOS_MAYOREO;
                      Factura.NombreCliente = objCliente.NombreCliente;
                      Factura.RTN_Cliente = objCliente.RTN_Cliente;
                      Factura.CambiosFiscales_NombreyApellidoCliente = objCliente.CambiosFiscales_NombreyApellidoCliente;
                      Factura.CambiosFiscales_NumeroIdentificacionCliente = objCliente.CambiosFiscales_NumeroIdentificacionCliente;
                      Factura.CambiosFiscales_TipoDocumentoCliente = objCliente.CambiosFiscales_TipoDocumentoCliente;
                      Factura.DestinoFiscal = objCliente.DestinoFiscal;
                      Factura.SalvarBaseDatos(monedacambio);

                      bool EsCredito = false;
                      // Billing date for the form's branch. For a credit invoice it is moved 1000
                      // years ahead before it reaches the seller commission record; cash invoices
                      // keep the real date.
                      DateTime FechaFacturacion = Tools.FacturacionDate(ref psConnection, sSucursal.NumSucursal);
                      if (Factura.TipoFactura == (int)Tools.TiposFactura.CREDITO)
                      {
                          EsCredito = true;
                          FechaFacturacion = FechaFacturacion.AddYears(1000);
                      }

                      Galnelin.Core.Utilitarios Utilitarios = new Galnelin.Core.Utilitarios(this.psConnection);
                      Utilitarios.RecuperarRegistro();
                      decimal ImpuestoVentas = Utilitarios.ImpuestoSobreVentas;
                      decimal ImpuestoComisiones = Utilitarios.ImpuestoSobreComisiones;
                      decimal ComisionTransaccion = Utilitarios.ComisionTarjetasCredito;
                      decimal ComisionEnTransaccion;
                      // Payment method 3 is the credit card item in the designer, and only then
                      // does the card commission rate enter the commission calculation; any other
                      // method uses 0.
                      if (Factura.FormaPago == 3)
                      { ComisionEnTransaccion = ComisionTransaccion; }
                      else { ComisionEnTransaccion = 0; }

                      Galnelin.Core.ComisionMecanico Comision = new Galnelin.Core.ComisionMecanico(ref this.psConnection);
                      Galnelin.Core.ComisionVendedor ComisionVendedor = new Galnelin.Core.ComisionVendedor(ref this.psConnection);
                      // Seller commission computed over the invoice lines for branch "80" and the
                      // order's price type, using the commission tax rate and the card commission
                      // chosen above.
                      decimal Comision_Factura = Factura.Detalle.CalcularComisionVendedor(sucursal:"80", tipofacturacion:objPedido.TipoPrecio, impuestoventas:ImpuestoComisiones, comisiontarjetas:ComisionEnTransaccion, tipoCredito:Factura.TipoFactura);
                      // The commission record is created with an empty invoice number; the number
                      // is filled in below once the invoice has one.
                      ComisionVendedor.AgregarRegistro("", objPedido.CodigoVendedor, Comision_Factura, FechaFacturacion, EsCredito);

                      // Runs the stored commission function inside the transaction, passing the
                      // invoice number as both of the first two arguments.
                      PgSqlCommand comando = new PgSqlCommand("SELECT * FROM funciones.generar_comisiones(:numerofactura, :numerofactura, :sucursal);",psConnection, Transaction);
                      comando.Parameters.Add("numerofactura", PgSqlType.Char).Value = Factura.NumeroFactura;
                      comando.Parameters.Add("sucursal", PgSqlType.Char).Value = Factura.Sucursal;
                      decimal Comisiones = Convert.ToDecimal(comando.ExecuteScalar())    ;    


                      ComisionVendedor.NumeroFactura = Factura.NumeroFactura;
                      // The mechanic commission is saved only after the seller commission saves. A
                      // false from either throws, which rolls back the whole invoice.
                      if (ComisionVendedor.SalvarBaseDatos())
                      {                         
                          Comision.NumeroFactura = Factura.NumeroFactura;
                          if(!Comision.SalvarBaseDatos())
                            throw new Exception("Ocurrio un error al generar la Comision del Mecanico");                        
                      }
                      else
                      {
                          throw new Exception("Ocurrio un error al generar la Comision de Vendedor");
                      }
                  }
                  else
                  {
                      throw new Exception("Ocurrio un error al generar la factura");
                  }


                  // Adds each grid line's quantity to the order line's invoiced quantity and
                  // resets its ready-to-invoice flag. Lines are matched by trimmed product code
                  // and order number.
                  foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grdDetalleFactura.Rows)
                  {
                      PgSqlCommand command = new PgSqlCommand(@"UPDATE 
                                                      mayoreo.pedidosdetalle  
                                                    SET 
                                                        cantidad_facturada = cantidad_facturada + :cantidad_facturada,
                                                        listo_para_facturar = 0
                                                    WHERE 
                                                        btrim(codigoproducto) = :codigoproducto and
                                                        btrim(pedidoid) = :pedidoid",
                           this.psConnection);

                      command.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = row.Cells["codigoproducto"].Value.ToString().Trim();
                      // The grid column "cantidad" holds the assigned quantity loaded by
                      // CargarDetallePedido.
                      command.Parameters.Add("cantidad_facturada", PgSqlType.Int).Value = row.Cells["cantidad"].Value;
                      command.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = objPedido.NumeroPedido.Trim();
                      command.ExecuteNonQuery();            
                  }

                  //Generar Backorder
                  PgSqlCommand command1 = new PgSqlCommand(@"select * from mayoreo.sp_llamar_funcion_cerrar_pedido_y_enviar_a_backorder(:numeropedido) ", this.psConnection);
                  // The stored function closes the order and returns a backorder number, or an
                  // empty string when it creates none; the result picks the message shown after
                  // commit.
                  command1.Parameters.Add("numeropedido", PgSqlType.VarChar).Value = objPedido.NumeroPedido.Trim();
                  string noorden = command1.ExecuteScalar().ToString();       

                  // Commit comes after every write, so an error at any earlier step leaves neither
                  // the invoice nor the order changes in place.
                  Transaction.Commit();

                  if (noorden == "") { 
                    Core.Clases.CajaDialogo.CajaDialogo.Information("Se ha creado la Factura No. " + Factura.NumeroFactura + ", Este pedido ha sido cerrado.");
                  
                  } else
                  {
                    Core.Clases.CajaDialogo.CajaDialogo.Information("Se ha creado la Factura No. " + Factura.NumeroFactura + "Este pedido ha sido cerrado. Se creo el pedido de backorder No." + noorden);

                  }

                  // Printing runs after commit inside its own try, so a print failure only shows a
                  // warning and never undoes the invoice.
                  try {
                    Galnelin.Reportes.rptListaAplicacionProductosSegunFactura rptLista = new Galnelin.Reportes.rptListaAplicacionProductosSegunFactura(this.psConnection, Factura.NumeroFactura, "80");
                    // The printer name comes from the "laser_printer1" application setting.
                    rptLista.Document.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["laser_printer1"];
                    Galnelin.Reportes.frmReporteador frmTipoReporte = new Galnelin.Reportes.frmReporteador(rptLista);
                    frmTipoReporte.Show();


                    } catch(Exception ex) { Core.Clases.CajaDialogo.CajaDialogo.Warning("Ocurrio un error al imprimir la lista de aplicaciones de Producto segun factura."); }
                  // Setting DialogResult to OK tells the caller that invoicing finished.
                  this.DialogResult = DialogResult.OK;
              }
              catch (Exception ex)
              {
                  // Reached for any exception thrown before commit, including the ones thrown on
                  // purpose above.
                  Transaction.Rollback();
                  Core.Clases.CajaDialogo.CajaDialogo.Error("No se pudo facturar. Causa: " + ex.Message);
              }
          }
      }

    }

    /// <summary>
    /// Prints an original and a copy of the extended credit invoice for the given invoice on the
    /// form's branch.
    /// </summary>
    private void ImprimirFacturaMayoreo(Galnelin.Core.Factura fFactura)
    {
      string impresora = "";
      // Uses the "impresora_inyeccion_caja" setting; if reading it throws, for instance because
      // the key is missing and ToString runs on null, it falls back to "laser_printer1".
      try
      {
        impresora = System.Configuration.ConfigurationSettings.AppSettings["impresora_inyeccion_caja"].ToString();
      }
      catch(Exception ex)
      {
        impresora = System.Configuration.ConfigurationSettings.AppSettings["laser_printer1"].ToString();
      }
      Galnelin.Reportes.rptFacturaCreditoExtendidaCF rptfactura = new Galnelin.Reportes.rptFacturaCreditoExtendidaCF (this.psConnection,
                                                                                                                fFactura.NumeroFactura,
                                                                                                                sSucursal.NumSucursal,
                                                                                                                Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Original);
      Galnelin.Reportes.rptFacturaCreditoExtendidaCF rptfactura1 = new Galnelin.Reportes.rptFacturaCreditoExtendidaCF (this.psConnection,
                                                                                                                fFactura.NumeroFactura,
                                                                                                                sSucursal.NumSucursal,
                                                                                                                Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Copia);


      // The reports are run with an empty printer name; only after that is the real printer set
      // and each document named after the invoice number.
      rptfactura.Document.Printer.PrinterName = "";
      rptfactura1.Document.Printer.PrinterName = "";
      rptfactura.Run();
      rptfactura1.Run();
      rptfactura.Document.Printer.PrinterName = impresora;
      rptfactura1.Document.Printer.PrinterName = impresora;
      rptfactura.Document.Name = fFactura.NumeroFactura;
      rptfactura1.Document.Name = fFactura.NumeroFactura;
      GrapeCity.ActiveReports.PrintExtension.Print(rptfactura.Document, false, false);
      // A two-second pause separates the original from the copy.
      System.Threading.Thread.Sleep(2000);
      GrapeCity.ActiveReports.PrintExtension.Print(rptfactura1.Document, false, false);
    }

    /// <summary>
    /// Returns true when a credit invoice may go ahead: the account is neither overdue nor over its
    /// limit, or a supervisor accepted the authorization dialog. Uncollectable accounts are refused
    /// without the dialog.
    /// </summary>
    private bool ValidarCuentaCredito(ClienteCredito pclientecredito)
    {
      // An uncollectable account with a non-empty account number is refused outright; no override
      // is offered for this case.
      if (pclientecredito.CuentaCredito != "" && pclientecredito.Es_Incobrable)
      {
        MessageBox.Show("Esta es una cuenta incobrable y como tiene saldos vencidos no se le puede facturar\nPara mayor informacion consulte a Cuentas x Cobrar!!!", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return false;
      }
      //Si la factura es a credito verificar si la cuenta tiene facturas vencidas
      PgSqlCommand command = new PgSqlCommand(
        @"select cuentacredito from public.clientescredito where codigocliente = :codigocliente", psConnection);
      command.Parameters.Add("codigocliente", PgSqlType.VarChar).Value = pclientecredito.CodigoCliente;
      PgSqlDataReader dr = command.ExecuteReader();
      string cuentac = "";
      System.Data.DataTable dtexcedido = new System.Data.DataTable("dt");
      dtexcedido.Rows.Clear();
      dtexcedido.Columns.Clear();
      dtexcedido.Columns.Add("cuentacredito");
      int contador = 0;
      object[] valores = new object[1];
      valores[0] = "";
      while (dr.Read())
      {
        cuentac = dr.GetString(0);           
          // Each account that SaldoVencido_ reports as overdue raises the counter and is added to
          // the local table.
          if(pclientecredito.SaldoVencido_(cuentac ))
          {   
            contador++;
            valores[0]= cuentac;
            dtexcedido.Rows.Add(valores);
          }          
      }
      dr.Close();
      //contador = 0 las cuentas de credito no tienen vencidas
      //contador = 1 solo tenia una cuenta de credito y esta tiene vencidas
      //contador > 1 una o mas cuentas estan vencidas

      //Si cuenta alguna sucursal que tiene vencida la cuenta retorna falso que quiere decir que no va a facturar ya que necesita autorizacion
      bool esvencida = false;
      bool excedido = false;
      if (contador > 0)
        esvencida = true ;     

      // The limit is checked against the form's total to pay, computed in CargarDetallePedido.
      excedido = ExcedioLimiteCredito(pclientecredito, Convert.ToDecimal(this.txtTotalPagar.Value));

      // Either condition opens the authorization dialog, with flags saying which one applies; only
      // an OK result lets invoicing continue.
      if (esvencida|excedido ) //si la cuenta esta vencida o excede el limite de credito
      {
        Galnelin.Bodega.V2.Facturacion.Forms.frmConsultaSaldosClientesCreditoParaAutorizacion ModificarSaldos = new Galnelin.Bodega.V2.Facturacion.Forms.frmConsultaSaldosClientesCreditoParaAutorizacion(this.psConnection, pclientecredito, "80", this.psConnection.UserId, Convert.ToDecimal(this.txtTotalPagar.Value), esvencida, excedido, this.UserActual);
        if (ModificarSaldos.ShowDialog(this) == DialogResult.OK)
        {
          return true;          
        }
        else
        {          
          return false;
        }
      }

      // Reached when the account is neither overdue nor over its limit.
      return true;
    }

    /// <summary>
    /// Runs the same per-customer overdue check as ValidarCuentaCredito but returns a warning
    /// naming the customer, or an empty string when no account is overdue.
    /// </summary>
    private string VerificaSaldosVencidosCuentaCredito(ClienteCredito pclientecredito)
    {
      //Si la factura es a credito verificar si la cuenta tiene facturas vencidas
      PgSqlCommand command = new PgSqlCommand(
          @"select cuentacredito from public.clientescredito where codigocliente = :codigocliente", psConnection);
      command.Parameters.Add("codigocliente", PgSqlType.VarChar).Value = pclientecredito.CodigoCliente;
      PgSqlDataReader dr = command.ExecuteReader();
      string cuentac = "";
      System.Data.DataTable dtexcedido = new System.Data.DataTable("dt");
      dtexcedido.Rows.Clear();
      dtexcedido.Columns.Clear();
      dtexcedido.Columns.Add("cuentacredito");
      int contador = 0;
      object[] valores = new object[1];
      valores[0] = "";
      while (dr.Read())
      {
        cuentac = dr.GetString(0);
        if (pclientecredito.SaldoVencido_(cuentac))
        {
          contador++;
          valores[0] = cuentac;
          dtexcedido.Rows.Add(valores);
        }
      }
      dr.Close();
      //contador = 0 las cuentas de credito no tienen vencidas
      //contador = 1 solo tenia una cuenta de credito y esta tiene vencidas
      //contador > 1 una o mas cuentas estan vencidas

      if (contador>0)
        return "El cliente " + pclientecredito.Nombre + " tiene Saldos Vencidos!";
      else
        return "";
    }

    /// <summary>
    /// Returns true only when the current balance plus this invoice exceeds the limit. A limit of 0
    /// means no limit. Example: a limit of 10,000, a balance of 8,500 and an invoice of 2,000 give
    /// 10,500, which exceeds it. An account with no movements has a balance of 0. Any exception
    /// during the query or the conversion returns false.
    /// </summary>
    private bool ExcedioLimiteCredito(Galnelin.Core.ClienteCredito cuentacredito, decimal totalfactura)
    {
      // Balance is all charges minus all credits on the account; with no rows the sum is NULL,
      // which the code below treats as 0.
      PgSqlCommand command = new PgSqlCommand(
        @"select sum(movcli.cargo)- sum(movcli.credito) as saldo from public.movimientosclientes movcli where movcli.cuentacredito = :cuentacredito ",
        psConnection);
      command.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = cuentacredito.CuentaCredito;
      try
      {
        // Checked before the query runs, so an account without a limit never queries its balance.
        if (cuentacredito.LimiteCredito == 0) { return false; }
        object saldo = command.ExecuteScalar();
        if ((saldo == DBNull.Value ? 0 : Convert.ToDecimal(saldo)) + totalfactura > cuentacredito.LimiteCredito)
          //El saldo total excede al límite de crédito
        {
          return true;
        }
      }
      catch (Exception ex)
      {
        return false;
      }
      return false;
    }

    /// <summary>
    /// Builds an unsaved invoice from the order and the form: amounts come from the read-only total
    /// editors, type, days, payment method and remarks from the editors, and contact data from the
    /// order.
    /// </summary>
    private Factura BuildFactura(PedidoVenta pPedido)
    {            
      string CAI = "";      
      DateTime SystemDate = Galnelin.Core.Tools.FacturacionDate(ref this.psConnection, this.sSucursal.NumSucursal);
      Galnelin.Core.Factura mFactura = new Galnelin.Core.Factura(ref psConnection);
      Cliente Vendedor = new Cliente(this.psConnection);
      //Se declara un objeto de vendedor asumiendo que la factura es de contado entonces el vendedor será 99X-99
      Vendedor.RecuperarRegistro("99X-99");
      ClienteCredito objCuentaCredito = new ClienteCredito(this.psConnection);      
      //los CodCliente Y CcuentasCredito van a llenarse depende que factura es si es de crédito o de contado.      
      if (pPedido.CuentaCredito != null && pPedido.CuentaCredito != "")
      {// se le crea a nombre de cliente credito
        objCuentaCredito.RecuperarRegistro(pPedido.CuentaCredito);
      }
      try
      {
        // The CAI and several text fields are passed empty, with no exoneration. The lines come
        // from BuildCotizacionDetalle, turned into invoice lines dated with the billing date.
        mFactura.AgregarRegistro(CAI,
                                  this.sSucursal.NumSucursal,
                                  Vendedor,
                                  objCuentaCredito,
                                  pPedido.NombreCliente,
                                  Convert.ToInt32(this.cmbTipoFactura.Value),
                                  "",
                                  "",
                                  "",
                                  Galnelin.Core.Tools.TipoDocumentosExonerados.Ninguna,                                 
                                  SystemDate,
                                  (int)this.txtDiasPlazo.Value,                                
                                  (decimal)this.txtSubtotalFactura.Value,
                                  (decimal)this.txtDescuentos.Value,
                                  (decimal)this.txtImpuestoFactura.Value,
                                  (decimal)this.txtTotalPagar.Value,                                 
                                  "",
                                  this.txtObservaciones.Text.Trim(),
                                  false,
                                  pPedido.NombreContacto,
                                  Convert.ToInt32(this.cmbFormaPago.Value),
                                  pPedido.Telefono,
                                  "",
                                  pPedido.Fax,
                                  pPedido.CelularContacto,
                                  pPedido.Email,                                  
                                  BuildCotizacionDetalle(pPedido).CrearFacturaDetalleCollection(SystemDate, ref this.psConnection));
      }
      catch (NullReferenceException ex)
      {
        throw ex;  
      }

      // The price type is set after AgregarRegistro, as a string of the order's price type.
      mFactura.TipoFacturacion = pPedido.TipoPrecio.ToString();

      return mFactura;
    }

    /// <summary>
    /// Turns each line in the grid dataset into a quote line for branch "80": the product is loaded
    /// by its code, and the quantity, discount, price and the order's price type are copied over.
    /// </summary>
    private CotizacionDetalleCollection BuildCotizacionDetalle(PedidoVenta pPedido)
    {
      CotizacionDetalleCollection objDetalle = new CotizacionDetalleCollection(psConnection);

      CotizacionDetalle objCotizacionDetalle;
      Producto productoTemp;

      foreach (Mayoreo.Datasets.dsFacturacionPedido.facturadetalleRow Row in this.dsFacturacionPedido1.facturadetalle.Rows)
      {
        objCotizacionDetalle = new CotizacionDetalle(psConnection);

        productoTemp = new Producto(this.psConnection);

        productoTemp.RecuperarRegistro(Row.codigoproducto);

        // Argument order here is quantity, then discount, then price.
        objCotizacionDetalle.AgregarRegistro("",
                                             "80",
                                             productoTemp,
                                             Row.cantidad,
                                             Row.descuento,
                                             Row.precio,
                                             "",
                                             (int)pPedido.TipoPrecio,
                                             0);

        objDetalle.Add(objCotizacionDetalle);
      }

      return objDetalle;
    }


    
    /// <summary>
    /// Enter moves to the customer name; any other key goes to the shared Escape/F2 handler.
    /// </summary>
    private void txtCuentaCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case System.Windows.Forms.Keys.Return:
          this.txtNombreCliente.Focus();
          break;
        default:
          TeclasFuncionEspecial(sender, e);
          break;
      }
    }

    /// <summary>
    /// Shared shortcut handler for the input fields: Escape cancels and F2 runs invoicing, the same
    /// as clicking the buttons.
    /// </summary>
    private void TeclasFuncionEspecial(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Escape:
          this.cmdCancelar_Click(sender, e);
          break;
        case Keys.F2:
          this.cmdAceptar_Click(sender, e);
          break;
      }
    }

    /// <summary>
    /// Enter moves on to the address.
    /// </summary>
    private void txtNombreCliente_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case System.Windows.Forms.Keys.Return:
          this.txtDireccion.Focus();
          break;
        default:
          TeclasFuncionEspecial(sender, e);
          break;
      }
    }

    /// <summary>
    /// Enter moves on to the billing date.
    /// </summary>
    private void txtDireccion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case System.Windows.Forms.Keys.Return:
          cmbFechaFacturaciones.Focus();
          break;
        default:
          TeclasFuncionEspecial(sender, e);
          break;
      }
    }
    
    /// <summary>
    /// Enter moves on to the invoice type.
    /// </summary>
    private void cmbFechaFacturaciones_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Return:
          this.cmbTipoFactura.Focus();
          break;
        default:
          TeclasFuncionEspecial(sender, e);
          break;
      }
    }

    /// <summary>
    /// Enter moves on to the payment days.
    /// </summary>
    private void cmbTipoFactura_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case System.Windows.Forms.Keys.Return:
          this.txtDiasPlazo.Focus();
          break;
        default:
          TeclasFuncionEspecial(sender, e);
          break;
      }
    }

    /// <summary>
    /// Enter moves on to the payment method.
    /// </summary>
    private void txtDiasPlazo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case System.Windows.Forms.Keys.Return:
          this.cmbFormaPago.Focus();
          break;
        default:
          TeclasFuncionEspecial(sender, e);
          break;
      }
    }

    /// <summary>
    /// Enter moves on to the lines grid.
    /// </summary>
    private void cmbFormaPago_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Return:
          this.grdDetalleFactura.Focus();
          break;
        default:
          TeclasFuncionEspecial(sender, e);
          break;
      }
    }

    /// <summary>
    /// In the grid only Ctrl+Enter moves on to the remarks; plain Enter stops here and does not
    /// reach the Escape/F2 handler.
    /// </summary>
    private void grdDetalleFactura_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Return:
          if (e.Control)
          {
            this.txtObservaciones.Focus();
          }
          break;
      default:
          TeclasFuncionEspecial(sender, e);
          break;
      }
    }

    /// <summary>
    /// Enter moves focus to the invoice button; it does not run invoicing, which F2 does.
    /// </summary>
    private void txtObservaciones_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      switch (e.KeyCode)
      {
        case Keys.Return:
          this.cmdAceptar.Focus();
          break;
        default:
          TeclasFuncionEspecial(sender, e);
          break;
      }
    }

    /// <summary>
    /// Keeps the payment days in step with the invoice type: cash sets 0, and credit takes the
    /// customer's days from the credit account on the form.
    /// </summary>
    private void cmbTipoFactura_ValueChanged(object sender, EventArgs e)
    {
      if ((int)cmbTipoFactura.Value == (int)Tools.TiposFactura.CONTADO)
      {
        txtDiasPlazo.Value = 0;
      }
      else
      {
        if (txtCuentaCredito.Text.Trim() != "")
        {
          Galnelin.Core.ClienteCredito clientecredito = new Galnelin.Core.ClienteCredito(this.psConnection);
          // The account is read again from the form text, and the days are copied from it whether
          // or not it is overdue; being overdue only adds a warning.
          clientecredito.RecuperarRegistro(txtCuentaCredito.Text.Trim());
          if (clientecredito.SaldoVencido_(txtCuentaCredito.Text.Trim()))
          {
            txtDiasPlazo.Value = clientecredito.DiasPlazo;
            CajaDialogo.Warning("El cliente tiene saldos vencidos.");
          }
          else
          {
            txtDiasPlazo.Value = clientecredito.DiasPlazo;
          }
        }
        else
        {
          // Credit without an account is refused and the type goes back to cash. The new value
          // fires this handler again, which sets the days to 0.
          CajaDialogo.Error("Esta factura no tiene asociado un Cliente de Credito.");
          cmbTipoFactura.Value = (int)Tools.TiposFactura.CONTADO;
        }
      }

    }

    /// <summary>
    /// The days editor is read-only, so this is the only manual way to change the days: a user
    /// check, then a dialog seeded with the current value, whose result is written back only on OK.
    /// </summary>
    private void cmdEditDiasCredito_Click(object sender, EventArgs e)
    {
      Galnelin.Bodega.frmValidarUsuario Usuario = new Galnelin.Bodega.frmValidarUsuario(this.psConnection);
      if (Usuario.ShowDialog() == DialogResult.OK)
      {
        // The change dialog needs a current number to start from; with an empty field the click
        // does nothing after the user check.
        if (this.txtDiasPlazo.Value != null && this.txtDiasPlazo.Value != System.DBNull.Value)
        {
          frmCambiarDiasCreditoMayoreo ModificarDiasCredito = new frmCambiarDiasCreditoMayoreo(Convert.ToInt32(txtDiasPlazo.Value));
          if (ModificarDiasCredito.ShowDialog() == DialogResult.OK)
          {
            this.txtDiasPlazo.Value = ModificarDiasCredito.DiasCreditoIngresado;
          }
        }
      }

    }

    #region Windows Form Designer generated code
    private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
    private Infragistics.Win.Misc.UltraLabel lblNumeroPedido;
    private Infragistics.Win.Misc.UltraPanel ultraPanel1;
    private Infragistics.Win.Misc.UltraPanel ultraPanel2;
    private Infragistics.Win.Misc.UltraButton cmdCancelar;
    private Infragistics.Win.Misc.UltraButton cmdAceptar;
    private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalleFactura;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDireccion;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreCliente;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCuentaCredito;
    private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.Misc.UltraLabel ultraLabel8;
    private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaFacturaciones;
    /// <summary>
    /// Read-only in the designer; changed only by the invoice type handler, CargarPedido and the
    /// days edit button.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDiasPlazo;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTipoFactura;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbFormaPago;
    private Infragistics.Win.Misc.UltraLabel ultraLabel9;
    private Infragistics.Win.Misc.UltraLabel ultraLabel11;
    private Infragistics.Win.Misc.UltraLabel ultraLabel10;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
    /// <summary>
    /// Read-only total to pay; the accept handler's positive-total check and the credit limit check
    /// both read it.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotalPagar;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtImpuestoFactura;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSubtotalFactura;
    private Infragistics.Win.Misc.UltraLabel ultraLabel12;
    /// <summary>
    /// Grid dataset; its facturadetalle table holds the lines filled by CargarDetallePedido and
    /// read back by BuildCotizacionDetalle.
    /// </summary>
    private Mayoreo.Datasets.dsFacturacionPedido dsFacturacionPedido1;
    private System.Windows.Forms.ErrorProvider Error;
    private Infragistics.Win.Misc.UltraLabel ultraLabel16;
    private Infragistics.Win.Misc.UltraLabel ultraLabel17;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor txtObservaciones;
    private Infragistics.Win.UltraWinGrid.UltraCombo cmbCodigoVendedor;
    /// <summary>
    /// Dataset behind the seller combo; its vendedores table is filled by CargarVendedores.
    /// </summary>
    private Mayoreo.Datasets.dsConsultas dsConsultas1;
    private Infragistics.Win.Misc.UltraButton cmdEditDiasCredito;
    /// <summary>
    /// Public, along with rtnCliente, so code outside the form can reach the identification
    /// controls.
    /// </summary>
    public Infragistics.Win.UltraWinEditors.UltraComboEditor cmbIdentificacion;
    public Infragistics.Win.UltraWinEditors.UltraTextEditor rtnCliente;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSubTotalConDescuentos;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDescuentos;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only designer components held in components are released here; the connection passed in is
      // not disposed by this method.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

        #region Microsoft Code 
    
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFacturaProformaPedidoVenta));
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("vendedores", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigovendedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("facturadetalle", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("oem");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("inventario");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cantidad");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("precio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("subtotal");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblNumeroPedido = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cmbCodigoVendedor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsConsultas1 = new Mayoreo.Datasets.dsConsultas();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtTotalPagar = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtImpuestoFactura = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSubtotalFactura = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.grdDetalleFactura = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsFacturacionPedido1 = new Mayoreo.Datasets.dsFacturacionPedido();
            this.txtObservaciones = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.cmdAceptar = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cmbIdentificacion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.rtnCliente = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdEditDiasCredito = new Infragistics.Win.Misc.UltraButton();
            this.cmbFormaPago = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFechaFacturaciones = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.txtDiasPlazo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cmbTipoFactura = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDireccion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNombreCliente = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCuentaCredito = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.Error = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescuentos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSubTotalConDescuentos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoVendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultas1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPagar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpuestoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalleFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFacturacionPedido1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIdentificacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtnCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaFacturaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasPlazo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescuentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalConDescuentos)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPictureBox1
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Left;
            this.ultraPictureBox1.Appearance = appearance13;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(3, 3);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(141, 30);
            this.ultraPictureBox1.TabIndex = 55;
            // 
            // lblNumeroPedido
            // 
            this.lblNumeroPedido.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance53.BackColor = System.Drawing.Color.White;
            appearance53.BackColor2 = System.Drawing.Color.LightCoral;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance53.TextHAlignAsString = "Right";
            appearance53.TextVAlignAsString = "Middle";
            this.lblNumeroPedido.Appearance = appearance53;
            this.lblNumeroPedido.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroPedido.Location = new System.Drawing.Point(133, 3);
            this.lblNumeroPedido.Name = "lblNumeroPedido";
            this.lblNumeroPedido.Size = new System.Drawing.Size(591, 30);
            this.lblNumeroPedido.TabIndex = 56;
            this.lblNumeroPedido.Text = "Pedido No. P-0015";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraPanel2);
            this.ultraPanel1.Location = new System.Drawing.Point(3, 150);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(721, 371);
            this.ultraPanel1.TabIndex = 57;
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cmbCodigoVendedor);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel17);
            this.ultraPanel2.ClientArea.Controls.Add(this.grdDetalleFactura);
            this.ultraPanel2.ClientArea.Controls.Add(this.txtObservaciones);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel16);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(721, 371);
            this.ultraPanel2.TabIndex = 0;
            // 
            // cmbCodigoVendedor
            // 
            this.cmbCodigoVendedor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCodigoVendedor.CheckedListSettings.CheckStateMember = "";
            this.cmbCodigoVendedor.DataMember = "vendedores";
            this.cmbCodigoVendedor.DataSource = this.dsConsultas1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Nombre de Vendedor";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(444, 0);
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.cmbCodigoVendedor.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbCodigoVendedor.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.cmbCodigoVendedor.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCodigoVendedor.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCodigoVendedor.DisplayMember = "nombre";
            this.cmbCodigoVendedor.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbCodigoVendedor.Location = new System.Drawing.Point(93, 344);
            this.cmbCodigoVendedor.Name = "cmbCodigoVendedor";
            this.cmbCodigoVendedor.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbCodigoVendedor.ReadOnly = true;
            this.cmbCodigoVendedor.Size = new System.Drawing.Size(404, 22);
            this.cmbCodigoVendedor.TabIndex = 2;
            this.cmbCodigoVendedor.ValueMember = "codigovendedor";
            // 
            // dsConsultas1
            // 
            this.dsConsultas1.DataSetName = "dsConsultas";
            this.dsConsultas1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Controls.Add(this.txtSubTotalConDescuentos);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Controls.Add(this.txtDescuentos);
            this.ultraGroupBox2.Controls.Add(this.txtTotalPagar);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox2.Controls.Add(this.txtImpuestoFactura);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox2.Controls.Add(this.txtSubtotalFactura);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox2.Location = new System.Drawing.Point(502, 230);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(213, 137);
            this.ultraGroupBox2.TabIndex = 65;
            // 
            // txtTotalPagar
            // 
            this.txtTotalPagar.Location = new System.Drawing.Point(91, 113);
            this.txtTotalPagar.MinValue = 0;
            this.txtTotalPagar.Name = "txtTotalPagar";
            this.txtTotalPagar.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtTotalPagar.ReadOnly = true;
            this.txtTotalPagar.Size = new System.Drawing.Size(109, 21);
            this.txtTotalPagar.TabIndex = 2;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(13, 23);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(49, 14);
            this.ultraLabel10.TabIndex = 59;
            this.ultraLabel10.Text = "Subtotal:";
            // 
            // txtImpuestoFactura
            // 
            this.txtImpuestoFactura.Location = new System.Drawing.Point(91, 90);
            this.txtImpuestoFactura.MinValue = 0;
            this.txtImpuestoFactura.Name = "txtImpuestoFactura";
            this.txtImpuestoFactura.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtImpuestoFactura.ReadOnly = true;
            this.txtImpuestoFactura.Size = new System.Drawing.Size(109, 21);
            this.txtImpuestoFactura.TabIndex = 1;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(13, 94);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(26, 14);
            this.ultraLabel11.TabIndex = 60;
            this.ultraLabel11.Text = "ISV:";
            // 
            // txtSubtotalFactura
            // 
            this.txtSubtotalFactura.Location = new System.Drawing.Point(91, 19);
            this.txtSubtotalFactura.MinValue = 0;
            this.txtSubtotalFactura.Name = "txtSubtotalFactura";
            this.txtSubtotalFactura.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtSubtotalFactura.ReadOnly = true;
            this.txtSubtotalFactura.Size = new System.Drawing.Size(109, 21);
            this.txtSubtotalFactura.TabIndex = 0;
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(13, 117);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(75, 14);
            this.ultraLabel12.TabIndex = 61;
            this.ultraLabel12.Text = "Total a Pagar:";
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Location = new System.Drawing.Point(4, 344);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel17.TabIndex = 66;
            this.ultraLabel17.Text = "Vendedor:";
            // 
            // grdDetalleFactura
            // 
            this.grdDetalleFactura.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetalleFactura.DataMember = "facturadetalle";
            this.grdDetalleFactura.DataSource = this.dsFacturacionPedido1;
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalleFactura.DisplayLayout.Appearance = appearance3;
            this.grdDetalleFactura.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn4.Header.Caption = "Codigo Producto";
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Width = 108;
            ultraGridColumn5.Header.Caption = "OEM";
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.Width = 105;
            ultraGridColumn7.Header.Caption = "Descripcion";
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Width = 102;
            ultraGridColumn8.Header.Caption = "Inv.";
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.Width = 66;
            ultraGridColumn10.Header.Caption = "Cant.";
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.Width = 60;
            ultraGridColumn11.Header.Caption = "Precio";
            ultraGridColumn11.Header.VisiblePosition = 5;
            ultraGridColumn11.Width = 83;
            ultraGridColumn12.Header.Caption = "Desc.";
            ultraGridColumn12.Header.VisiblePosition = 6;
            ultraGridColumn12.Width = 83;
            ultraGridColumn13.Header.Caption = "Subtotal";
            ultraGridColumn13.Header.VisiblePosition = 7;
            ultraGridColumn13.Width = 83;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdDetalleFactura.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdDetalleFactura.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDetalleFactura.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalleFactura.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalleFactura.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdDetalleFactura.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDetalleFactura.Location = new System.Drawing.Point(5, 4);
            this.grdDetalleFactura.Name = "grdDetalleFactura";
            this.grdDetalleFactura.Size = new System.Drawing.Size(711, 220);
            this.grdDetalleFactura.TabIndex = 0;
            this.grdDetalleFactura.Text = "Detalle de Factura";
            this.grdDetalleFactura.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetalleFactura_KeyDown);
            // 
            // dsFacturacionPedido1
            // 
            this.dsFacturacionPedido1.DataSetName = "dsFacturacionPedido";
            this.dsFacturacionPedido1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtObservaciones.Location = new System.Drawing.Point(93, 296);
            this.txtObservaciones.Multiline = true;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Size = new System.Drawing.Size(404, 45);
            this.txtObservaciones.TabIndex = 1;
            this.txtObservaciones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObservaciones_KeyDown);
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.Location = new System.Drawing.Point(4, 299);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel16.TabIndex = 64;
            this.ultraLabel16.Text = "Observaciones:";
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance35.Image = global::Mayoreo.Properties.Resources.cancel;
            this.cmdCancelar.Appearance = appearance35;
            this.cmdCancelar.Location = new System.Drawing.Point(607, 527);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(117, 45);
            this.cmdCancelar.TabIndex = 2;
            this.cmdCancelar.Text = "Cancelar [ ESC ]";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.Image = global::Mayoreo.Properties.Resources.accept;
            this.cmdAceptar.Appearance = appearance23;
            this.cmdAceptar.Location = new System.Drawing.Point(474, 527);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(130, 45);
            this.cmdAceptar.TabIndex = 1;
            this.cmdAceptar.Text = "Facturar [ F2 ]";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.cmbIdentificacion);
            this.ultraGroupBox1.Controls.Add(this.rtnCliente);
            this.ultraGroupBox1.Controls.Add(this.cmdEditDiasCredito);
            this.ultraGroupBox1.Controls.Add(this.cmbFormaPago);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox1.Controls.Add(this.cmbFechaFacturaciones);
            this.ultraGroupBox1.Controls.Add(this.txtDiasPlazo);
            this.ultraGroupBox1.Controls.Add(this.cmbTipoFactura);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.txtDireccion);
            this.ultraGroupBox1.Controls.Add(this.txtNombreCliente);
            this.ultraGroupBox1.Controls.Add(this.txtCuentaCredito);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Location = new System.Drawing.Point(3, 33);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(721, 117);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Cliente";
            // 
            // cmbIdentificacion
            // 
            this.cmbIdentificacion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbIdentificacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbIdentificacion.Location = new System.Drawing.Point(358, 17);
            this.cmbIdentificacion.Name = "cmbIdentificacion";
            this.cmbIdentificacion.Size = new System.Drawing.Size(98, 21);
            this.cmbIdentificacion.TabIndex = 16;
            // 
            // rtnCliente
            // 
            this.rtnCliente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.rtnCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.rtnCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.rtnCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtnCliente.Location = new System.Drawing.Point(221, 17);
            this.rtnCliente.MaxLength = 25;
            this.rtnCliente.Name = "rtnCliente";
            this.rtnCliente.Size = new System.Drawing.Size(135, 21);
            this.rtnCliente.TabIndex = 14;
            // 
            // cmdEditDiasCredito
            // 
            this.cmdEditDiasCredito.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance103.Image = global::Mayoreo.Properties.Resources.key;
            appearance103.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance103.ImageVAlign = Infragistics.Win.VAlign.Bottom;
            this.cmdEditDiasCredito.Appearance = appearance103;
            this.cmdEditDiasCredito.Location = new System.Drawing.Point(692, 62);
            this.cmdEditDiasCredito.Name = "cmdEditDiasCredito";
            this.cmdEditDiasCredito.Size = new System.Drawing.Size(29, 25);
            this.cmdEditDiasCredito.TabIndex = 13;
            this.cmdEditDiasCredito.Click += new System.EventHandler(this.cmdEditDiasCredito_Click);
            // 
            // cmbFormaPago
            // 
            this.cmbFormaPago.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFormaPago.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "Efectivo";
            valueListItem2.DataValue = 2;
            valueListItem2.DisplayText = "Cheque";
            valueListItem3.DataValue = 3;
            valueListItem3.DisplayText = "Tarjeta de Crédito";
            this.cmbFormaPago.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cmbFormaPago.Location = new System.Drawing.Point(583, 87);
            this.cmbFormaPago.Name = "cmbFormaPago";
            this.cmbFormaPago.Size = new System.Drawing.Size(109, 21);
            this.cmbFormaPago.TabIndex = 6;
            this.cmbFormaPago.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFormaPago_KeyDown);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(464, 92);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel9.TabIndex = 12;
            this.ultraLabel9.Text = "Forma de Pago:";
            // 
            // cmbFechaFacturaciones
            // 
            this.cmbFechaFacturaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance24.TextHAlignAsString = "Center";
            this.cmbFechaFacturaciones.Appearance = appearance24;
            this.cmbFechaFacturaciones.DateButtons.Add(dateButton1);
            this.cmbFechaFacturaciones.Location = new System.Drawing.Point(583, 21);
            this.cmbFechaFacturaciones.Name = "cmbFechaFacturaciones";
            this.cmbFechaFacturaciones.NonAutoSizeHeight = 21;
            this.cmbFechaFacturaciones.Size = new System.Drawing.Size(109, 21);
            this.cmbFechaFacturaciones.TabIndex = 3;
            this.cmbFechaFacturaciones.Value = new System.DateTime(2018, 5, 22, 0, 0, 0, 0);
            this.cmbFechaFacturaciones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaFacturaciones_KeyDown);
            // 
            // txtDiasPlazo
            // 
            this.txtDiasPlazo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiasPlazo.Location = new System.Drawing.Point(583, 65);
            this.txtDiasPlazo.Name = "txtDiasPlazo";
            this.txtDiasPlazo.ReadOnly = true;
            this.txtDiasPlazo.Size = new System.Drawing.Size(109, 21);
            this.txtDiasPlazo.TabIndex = 5;
            this.txtDiasPlazo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDiasPlazo_KeyDown);
            // 
            // cmbTipoFactura
            // 
            this.cmbTipoFactura.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTipoFactura.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem4.DataValue = 1;
            valueListItem4.DisplayText = "Contado";
            valueListItem5.DataValue = 2;
            valueListItem5.DisplayText = "Crédito";
            this.cmbTipoFactura.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.cmbTipoFactura.Location = new System.Drawing.Point(583, 43);
            this.cmbTipoFactura.Name = "cmbTipoFactura";
            this.cmbTipoFactura.Size = new System.Drawing.Size(109, 21);
            this.cmbTipoFactura.TabIndex = 4;
            this.cmbTipoFactura.ValueChanged += new System.EventHandler(this.cmbTipoFactura_ValueChanged);
            this.cmbTipoFactura.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTipoFactura_KeyDown);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(464, 69);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(120, 14);
            this.ultraLabel8.TabIndex = 8;
            this.ultraLabel8.Text = "Plazo de Pago ( Dias ):";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(464, 46);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(86, 14);
            this.ultraLabel7.TabIndex = 7;
            this.ultraLabel7.Text = "Tipo de Factura:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(464, 24);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(117, 14);
            this.ultraLabel6.TabIndex = 6;
            this.ultraLabel6.Text = "Fecha de Facturación:";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDireccion.Location = new System.Drawing.Point(109, 63);
            this.txtDireccion.Multiline = true;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(349, 45);
            this.txtDireccion.TabIndex = 2;
            this.txtDireccion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDireccion_KeyDown);
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNombreCliente.Location = new System.Drawing.Point(109, 41);
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.Size = new System.Drawing.Size(349, 21);
            this.txtNombreCliente.TabIndex = 1;
            this.txtNombreCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombreCliente_KeyDown);
            // 
            // txtCuentaCredito
            // 
            this.txtCuentaCredito.Location = new System.Drawing.Point(109, 19);
            this.txtCuentaCredito.Name = "txtCuentaCredito";
            this.txtCuentaCredito.ReadOnly = true;
            this.txtCuentaCredito.Size = new System.Drawing.Size(87, 21);
            this.txtCuentaCredito.TabIndex = 0;
            this.txtCuentaCredito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCuentaCredito_KeyDown);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(27, 67);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(76, 29);
            this.ultraLabel5.TabIndex = 2;
            this.ultraLabel5.Text = "Dirección de Envio:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(27, 44);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel4.TabIndex = 1;
            this.ultraLabel4.Text = "Cliente:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(27, 21);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Cuenta Crédito:";
            // 
            // Error
            // 
            this.Error.ContainerControl = this;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(13, 46);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel1.TabIndex = 63;
            this.ultraLabel1.Text = "Descuento:";
            // 
            // txtDescuentos
            // 
            this.txtDescuentos.Location = new System.Drawing.Point(91, 42);
            this.txtDescuentos.MinValue = 0;
            this.txtDescuentos.Name = "txtDescuentos";
            this.txtDescuentos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtDescuentos.ReadOnly = true;
            this.txtDescuentos.Size = new System.Drawing.Size(109, 21);
            this.txtDescuentos.TabIndex = 62;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(13, 70);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(65, 14);
            this.ultraLabel2.TabIndex = 65;
            this.ultraLabel2.Text = "Sub c/Desc:";
            // 
            // txtSubTotalConDescuentos
            // 
            this.txtSubTotalConDescuentos.Location = new System.Drawing.Point(91, 66);
            this.txtSubTotalConDescuentos.MinValue = 0;
            this.txtSubTotalConDescuentos.Name = "txtSubTotalConDescuentos";
            this.txtSubTotalConDescuentos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtSubTotalConDescuentos.ReadOnly = true;
            this.txtSubTotalConDescuentos.Size = new System.Drawing.Size(109, 21);
            this.txtSubTotalConDescuentos.TabIndex = 64;
            // 
            // frmFacturaProformaPedidoVenta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 575);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.lblNumeroPedido);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "frmFacturaProformaPedidoVenta";
            this.Text = "Factura Proforma de Pedido de Venta";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoVendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultas1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalPagar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpuestoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubtotalFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalleFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFacturacionPedido1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIdentificacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtnCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaFacturaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasPlazo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Error)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescuentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotalConDescuentos)).EndInit();
            this.ResumeLayout(false);

    }
    #endregion
        #endregion

    }
}
