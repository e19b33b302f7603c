/*
 * Builds and saves a sale over a connection the caller passes in. Quoted lines become invoice
 * lines, each with quantity times unit price less unit discount. An invoice is filled by
 * AgregarRegistro and checked by ValidarRequisitosDEI, which sets its fiscal fields.
 * SalvarBaseDatos then takes a number from the server and writes the header and lines. The
 * commission classes work from that number: the seller's rate is computed over the invoice lines,
 * and the mechanic's row is read back from the saved invoice, so it runs only after the save. The
 * lookup classes read at most one row each and close their reader before returning.
 */
using System;
using System.Collections.Generic;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// An invoice of public.facturas with its lines, over the caller's open connection and
    /// transaction.
    /// </summary>
    public class Factura
    {
        /// <summary>
        /// The origin is written as the invoice's origen column by SalvarBaseDatos.
        /// </summary>
        public enum ORIGEN_FACTURACION { CAJA = 1, PEDIDOS_MAYOREO = 2 }

        public enum TipoIdentificacionCliente { RTN = 1, IDENTIDAD = 2, PASAPORTE = 3 }

        private PgSqlConnection psConnection;

        public string NumeroFactura;
        public string Sucursal;
        public string CodigoCliente;
        public string CuentaCredito;
        public string NombreCliente;
        public string RTN_Cliente;
        public int TipoFactura;
        public int FormaPago;
        public DateTime Fecha;
        public int DiasPlazo;
        public decimal SubTotal;
        public decimal Descuento;
        public decimal Impuesto;
        public decimal Total;
        public string Observaciones;
        public string CodigoVendedor;
        public string NumeroPedidoVentaID;
        public ORIGEN_FACTURACION Origen_Facturacion;
        public string TipoFacturacion;
        public string CambiosFiscales_NombreyApellidoCliente;
        public string CambiosFiscales_NumeroIdentificacionCliente;
        /// <summary>
        /// Holds the same boxed integer as Tipo_Documento once ValidarRequisitosDEI succeeds; 0
        /// means no document type was given.
        /// </summary>
        public object CambiosFiscales_TipoDocumentoCliente;
        public int DestinoFiscal;
        public object Tipo_Documento;
        public FacturaDetalleCollection Detalle;

        /// <summary>
        /// The connection reference is copied into the field, so later reassignment of the caller's
        /// variable does not affect this object.
        /// </summary>
        public Factura(ref PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        /// <summary>
        /// Copies the branch, customer, date, terms, totals and lines into the fields. Fields such
        /// as CodigoVendedor, NumeroPedidoVentaID, Origen_Facturacion and TipoFacturacion keep what
        /// the caller assigns directly, and the fiscal fields are set by ValidarRequisitosDEI.
        /// </summary>
        public void AgregarRegistro(string pCAI, string pSucursal, Cliente pCliente, ClienteCredito pClienteCredito, string pNombreCliente,
                                    int pTipoFactura, string pExoneracion1, string pExoneracion2, string pExoneracion3,
                                    Tools.TipoDocumentosExonerados pTipoExonerado, DateTime pFecha, int pDiasPlazo, decimal pSubTotal,
                                    decimal pDescuento, decimal pImpuesto, decimal pTotal, string pReferencia, string pObservaciones,
                                    bool pExonerada, string pNombreContacto, int pFormaPago, string pTelefono, string pDireccion,
                                    string pFax, string pCelular, string pEmail, FacturaDetalleCollection pDetalle)
        {
            Sucursal = pSucursal;
            CodigoCliente = pCliente.CodigoCliente;
            // An account that was not found leaves CuentaCredito null, and the saved invoice then
            // has no cuentacredito value.
            CuentaCredito = pClienteCredito.Recuperado ? pClienteCredito.CuentaCredito : null;
            NombreCliente = pNombreCliente;
            TipoFactura = pTipoFactura;
            Fecha = pFecha;
            DiasPlazo = pDiasPlazo;
            SubTotal = pSubTotal;
            Descuento = pDescuento;
            Impuesto = pImpuesto;
            Total = pTotal;
            Observaciones = pObservaciones;
            FormaPago = pFormaPago;
            Detalle = pDetalle;
        }

        /// <summary>
        /// The buyer's fiscal data: a name always, and an identification from the amount that the
        /// global parameters set. It fills the fiscal fields of this invoice.
        /// </summary>
        public bool ValidarRequisitosDEI(decimal pMonto, string pRtn, object pTipoIdentificacion, string pNombre)
        {
            // The name is required at any amount.
            if (pNombre == "")
            {
                CajaDialogo.Error("Debe ingresar el nombre del cliente.");
                return false;
            }
            // The threshold comes from the first row of public.parametros on every call, so a
            // change to that table takes effect on the next validation.
            decimal dMontoIdentificacion = Convert.ToDecimal(new PgSqlCommand("select monto_requiere_identificacion from public.parametros", psConnection).ExecuteScalar());
            // A null, DBNull or empty type counts as 0, meaning no identification type was chosen;
            // any other value must convert to an integer.
            int iTipoDocumento = pTipoIdentificacion == null || pTipoIdentificacion == DBNull.Value || pTipoIdentificacion.ToString() == "" ? 0 : Convert.ToInt32(pTipoIdentificacion);
            // Only at or above the threshold are a number and a type both required. With a
            // threshold of 10000, an amount of 12500 and an empty RTN is refused, while 9999.99
            // passes without identification.
            if (pMonto >= dMontoIdentificacion && (pRtn == "" || iTipoDocumento == 0))
            {
                // The amount is shown with thousands separators and two decimals, for example "L
                // 10,000.00".
                CajaDialogo.Error("Para facturar L " + dMontoIdentificacion.ToString("#,##0.00") + " o más debe ingresar la identificación del cliente y su tipo.");
                return false;
            }
            // The chained assignments keep the plain fields used by SalvarBaseDatos equal to the
            // fiscal copies.
            NombreCliente = CambiosFiscales_NombreyApellidoCliente = pNombre;
            RTN_Cliente = CambiosFiscales_NumeroIdentificacionCliente = pRtn;
            CambiosFiscales_TipoDocumentoCliente = Tipo_Documento = iTipoDocumento;
            DestinoFiscal = 0;
            return true;
        }

        /// <summary>
        /// Numbers the invoice in its branch and writes it with its lines.
        /// </summary>
        public bool SalvarBaseDatos(MonedaCambio pMoneda)
        {
            // The number is fetched first, so the header and every line below are written under
            // the same number.
            PgSqlCommand cmdNumero = new PgSqlCommand("select public.sp_generar_numero_factura(:sucursal)", psConnection);
            cmdNumero.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            // NumeroFactura keeps this value after the call, so commission objects can be given
            // it.
            NumeroFactura = Convert.ToString(cmdNumero.ExecuteScalar());
            PgSqlCommand cmdInsert = new PgSqlCommand(@"insert into public.facturas (numerofactura, sucursal, fecha, pedidoid, cuentacredito, codigocliente,
                    nombrecliente, rtn, tipo_documento, tipofactura, formapago, diasplazo, codigovendedor, subtotal, descuento, impuesto, total,
                    observaciones, tasacambio, origen, tipofacturacion)
                values (:numerofactura, :sucursal, :fecha, :pedidoid, :cuentacredito, :codigocliente, :nombrecliente, :rtn, :tipo_documento,
                    :tipofactura, :formapago, :diasplazo, :codigovendedor, :subtotal, :descuento, :impuesto, :total, :observaciones,
                    :tasacambio, :origen, :tipofacturacion)", psConnection);
            // Names and values alternate in one flat array, so the array length must stay even and
            // each name must match a placeholder in the insert.
            object[] valores = { "numerofactura", NumeroFactura, "sucursal", Sucursal, "fecha", Fecha, "pedidoid", NumeroPedidoVentaID,
                "cuentacredito", CuentaCredito, "codigocliente", CodigoCliente, "nombrecliente", NombreCliente, "rtn", RTN_Cliente,
                "tipo_documento", Tipo_Documento, "tipofactura", TipoFactura, "formapago", FormaPago, "diasplazo", DiasPlazo,
                "codigovendedor", CodigoVendedor, "subtotal", SubTotal, "descuento", Descuento, "impuesto", Impuesto, "total", Total,
                "observaciones", Observaciones, "tasacambio", pMoneda.Tasa, "origen", Origen_Facturacion, "tipofacturacion", TipoFacturacion };
            // The loop steps by two. At i = 0 it binds "numerofactura" to NumeroFactura, at i = 2
            // it binds "sucursal" to Sucursal, and so on. Each value is bound with the VarChar
            // type.
            for (int i = 0; i < valores.Length; i += 2)
                cmdInsert.Parameters.Add((string)valores[i], PgSqlType.VarChar).Value = valores[i + 1];
            cmdInsert.ExecuteNonQuery();
            // Detail must have been assigned by AgregarRegistro; each line gets its own command
            // and insert under the invoice number.
            foreach (FacturaDetalle linea in Detalle)
            {
                PgSqlCommand cmdDetalle = new PgSqlCommand(@"insert into public.facturasdetalle (numerofactura, codigoproducto, descripcion, cantidad, precio, descuento, subtotal)
                    values (:numerofactura, :codigoproducto, :descripcion, :cantidad, :precio, :descuento, :subtotal)", psConnection);
                cmdDetalle.Parameters.Add("numerofactura", PgSqlType.VarChar).Value = NumeroFactura;
                cmdDetalle.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = linea.CodigoProducto;
                cmdDetalle.Parameters.Add("descripcion", PgSqlType.VarChar).Value = linea.Descripcion;
                cmdDetalle.Parameters.Add("cantidad", PgSqlType.Int).Value = linea.Cantidad;
                cmdDetalle.Parameters.Add("precio", PgSqlType.Numeric).Value = linea.Precio;
                cmdDetalle.Parameters.Add("descuento", PgSqlType.Numeric).Value = linea.Descuento;
                cmdDetalle.Parameters.Add("subtotal", PgSqlType.Numeric).Value = linea.SubTotal;
                cmdDetalle.ExecuteNonQuery();
            }
            // The method either returns true or throws from a failed command, so callers detect
            // failure by exception.
            return true;
        }
    }

    public class FacturaDetalle
    {
        public string CodigoProducto;
        public string Descripcion;
        public int Cantidad;
        public decimal Precio;
        public decimal Descuento;
        public decimal SubTotal;
    }

    /// <summary>
    /// Inherits list storage and adds a connection that is used only to look up the commission
    /// rate.
    /// </summary>
    public class FacturaDetalleCollection : List<FacturaDetalle>
    {
        private PgSqlConnection psConnection;

        public FacturaDetalleCollection(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        /// <summary>
        /// The seller's commission on these lines: their subtotal, less the card commission, at the
        /// rate of public.comisiones_vendedor for the price type and the invoice type, less the
        /// commission tax.
        /// </summary>
        public decimal CalcularComisionVendedor(string sucursal, object tipofacturacion, decimal impuestoventas, decimal comisiontarjetas, int tipoCredito)
        {
            // The coalesce returns 0 when no rate row matches the branch, price type and invoice
            // type, so the commission is then 0.
            PgSqlCommand cmdTasa = new PgSqlCommand(@"select coalesce((select porcentaje from public.comisiones_vendedor
                where sucursal = :sucursal and tipoprecio = :tipoprecio and tipofactura = :tipofactura), 0)", psConnection);
            cmdTasa.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            // The price type arrives as an object and must convert to an integer.
            cmdTasa.Parameters.Add("tipoprecio", PgSqlType.Int).Value = Convert.ToInt32(tipofacturacion);
            cmdTasa.Parameters.Add("tipofactura", PgSqlType.Int).Value = tipoCredito;
            decimal dPorcentaje = Convert.ToDecimal(cmdTasa.ExecuteScalar());
            decimal dBase = 0;
            // The base is the sum of the line subtotals. An empty collection gives a base and a
            // commission of 0.
            foreach (FacturaDetalle linea in this) dBase += linea.SubTotal;
            dBase = dBase * (1 - comisiontarjetas / 100);
            // Worked example: subtotals of 1000 with a 3 percent card commission give a base of
            // 970. A 5 percent rate gives 48.50, and a 12 percent tax leaves 42.68, rounded to two
            // decimals.
            return Math.Round(dBase * dPorcentaje / 100 * (1 - impuestoventas / 100), 2);
        }
    }

    /// <summary>
    /// A customer of public.clientes; "99X-99" is the walk-in customer.
    /// </summary>
    public class Cliente
    {
        private PgSqlConnection psConnection;
        public string CodigoCliente;
        public string Nombre;

        public Cliente(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        /// <summary>
        /// Reads the first matching customer into the fields and returns whether one was found; on
        /// a miss the fields are unchanged.
        /// </summary>
        public bool RecuperarRegistro(string pCodigoCliente)
        {
            PgSqlCommand cmdSelect = new PgSqlCommand("select codigocliente, nombre from public.clientes where codigocliente = :codigocliente", psConnection);
            cmdSelect.Parameters.Add("codigocliente", PgSqlType.VarChar).Value = pCodigoCliente;
            PgSqlDataReader myReader = cmdSelect.ExecuteReader();
            bool Recuperado = myReader.Read();
            if (Recuperado)
            {
                CodigoCliente = myReader.GetString(0);
                Nombre = myReader.GetString(1);
            }
            myReader.Close();
            return Recuperado;
        }
    }

    public class Producto
    {
        private PgSqlConnection psConnection;
        public string CodigoProducto;
        public string Descripcion;

        public Producto(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        /// <summary>
        /// Reads the first matching product into the fields and returns whether one was found; on a
        /// miss the fields are unchanged.
        /// </summary>
        public bool RecuperarRegistro(string pCodigoProducto)
        {
            PgSqlCommand cmdSelect = new PgSqlCommand("select codigoproducto, descripcion from public.producto where codigoproducto = :codigoproducto", psConnection);
            cmdSelect.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = pCodigoProducto;
            PgSqlDataReader myReader = cmdSelect.ExecuteReader();
            bool Recuperado = myReader.Read();
            if (Recuperado)
            {
                CodigoProducto = myReader.GetString(0);
                Descripcion = myReader.GetString(1);
            }
            myReader.Close();
            return Recuperado;
        }
    }

    /// <summary>
    /// A quoted line: a product, its quantity, price and unit discount.
    /// </summary>
    public class CotizacionDetalle
    {
        public Producto Producto;
        public int Cantidad;
        public decimal Descuento;
        public decimal Precio;

        public CotizacionDetalle(PgSqlConnection pConnection)
        {
        }

        /// <summary>
        /// Only the product, quantity, discount and price are kept; they are all that
        /// CrearFacturaDetalleCollection reads.
        /// </summary>
        public void AgregarRegistro(string pNumeroCotizacion, string pSucursal, Producto pProducto, int pCantidad, decimal pDescuento,
                                    decimal pPrecio, string pObservacion, int pTipoPrecio, int pLinea)
        {
            Producto = pProducto;
            Cantidad = pCantidad;
            Descuento = pDescuento;
            Precio = pPrecio;
        }
    }

    public class CotizacionDetalleCollection : List<CotizacionDetalle>
    {
        public CotizacionDetalleCollection(PgSqlConnection pConnection)
        {
        }

        /// <summary>
        /// The invoice lines of these quoted lines.
        /// </summary>
        public FacturaDetalleCollection CrearFacturaDetalleCollection(DateTime pFecha, ref PgSqlConnection pConnection)
        {
            // The new collection gets the connection passed here, which is later used for the
            // commission rate lookup.
            FacturaDetalleCollection lineas = new FacturaDetalleCollection(pConnection);
            foreach (CotizacionDetalle cotizada in this)
                lineas.Add(new FacturaDetalle { CodigoProducto = cotizada.Producto.CodigoProducto, Descripcion = cotizada.Producto.Descripcion,
                    Cantidad = cotizada.Cantidad, Precio = cotizada.Precio, Descuento = cotizada.Descuento,
                    SubTotal = cotizada.Cantidad * (cotizada.Precio - cotizada.Descuento) });
            return lineas;
        }
    }

    /// <summary>
    /// The exchange rate between two currencies of public.monedas_cambio.
    /// </summary>
    public class MonedaCambio
    {
        public decimal Tasa;

        public MonedaCambio(PgSqlConnection pConnection, int pMonedaOrigen, int pMonedaDestino)
        {
            // The coalesce gives a rate of 1 when the currency pair has no row, so amounts are
            // then not converted.
            PgSqlCommand cmdTasa = new PgSqlCommand("select coalesce((select tasa from public.monedas_cambio where monedaorigen = :origen and monedadestino = :destino), 1)", pConnection);
            cmdTasa.Parameters.Add("origen", PgSqlType.Int).Value = pMonedaOrigen;
            cmdTasa.Parameters.Add("destino", PgSqlType.Int).Value = pMonedaDestino;
            Tasa = Convert.ToDecimal(cmdTasa.ExecuteScalar());
        }
    }

    /// <summary>
    /// The global parameters of public.parametros.
    /// </summary>
    public class Utilitarios
    {
        private PgSqlConnection psConnection;
        public decimal ImpuestoSobreVentas;
        public decimal ImpuestoSobreComisiones;
        public decimal ComisionTarjetasCredito;

        public Utilitarios(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public bool RecuperarRegistro()
        {
            // Only the first row of public.parametros is read. If the table is empty, the fields
            // stay 0 and false is returned.
            PgSqlDataReader myReader = new PgSqlCommand("select impuesto_ventas, impuesto_comisiones, comision_tarjetas from public.parametros", psConnection).ExecuteReader();
            bool Recuperado = myReader.Read();
            if (Recuperado)
            {
                ImpuestoSobreVentas = myReader.GetDecimal(0);
                ImpuestoSobreComisiones = myReader.GetDecimal(1);
                ComisionTarjetasCredito = myReader.GetDecimal(2);
            }
            myReader.Close();
            return Recuperado;
        }
    }

    /// <summary>
    /// The seller's commission on an invoice.
    /// </summary>
    public class ComisionVendedor
    {
        private PgSqlConnection psConnection;
        public string NumeroFactura;
        public string CodigoVendedor;
        public decimal Comision;
        public DateTime Fecha;
        public bool EsCredito;

        public ComisionVendedor(ref PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public void AgregarRegistro(string pNumeroFactura, string pCodigoVendedor, decimal pComision, DateTime pFecha, bool pEsCredito)
        {
            NumeroFactura = pNumeroFactura;
            CodigoVendedor = pCodigoVendedor;
            Comision = pComision;
            Fecha = pFecha;
            EsCredito = pEsCredito;
        }

        public bool SalvarBaseDatos()
        {
            PgSqlCommand cmdInsert = new PgSqlCommand(@"insert into public.comisiones_vendedores (numerofactura, codigovendedor, comision, fecha, escredito)
                values (:numerofactura, :codigovendedor, :comision, :fecha, :escredito)", psConnection);
            cmdInsert.Parameters.Add("numerofactura", PgSqlType.VarChar).Value = NumeroFactura;
            cmdInsert.Parameters.Add("codigovendedor", PgSqlType.VarChar).Value = CodigoVendedor;
            cmdInsert.Parameters.Add("comision", PgSqlType.Numeric).Value = Comision;
            cmdInsert.Parameters.Add("fecha", PgSqlType.VarChar).Value = Fecha;
            cmdInsert.Parameters.Add("escredito", PgSqlType.Boolean).Value = EsCredito;
            // Returns true only when exactly one row was inserted.
            return cmdInsert.ExecuteNonQuery() == 1;
        }
    }

    /// <summary>
    /// The mechanic's commission on an invoice: the rate of the global parameters on its
    /// subtotal, for the mechanic of its credit account.
    /// </summary>
    public class ComisionMecanico
    {
        private PgSqlConnection psConnection;
        public string NumeroFactura;

        public ComisionMecanico(ref PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public bool SalvarBaseDatos()
        {
            // Copies from the saved invoice, so that invoice must already exist. The left join
            // keeps invoices without a credit account and stores an empty mechanic for them. The
            // cross join yields one row for each parametros row. For example, a subtotal of 2000
            // at a rate of 2.5 gives 50.00.
            PgSqlCommand cmdInsert = new PgSqlCommand(@"insert into public.comisiones_mecanicos (numerofactura, mecanico, comision)
                select fac.numerofactura, coalesce(cli.mecanico, ''), round(fac.subtotal * par.comision_mecanico / 100, 2)
                from public.facturas fac cross join public.parametros par
                left join public.clientescredito cli on cli.cuentacredito = fac.cuentacredito
                where fac.numerofactura = :numerofactura", psConnection);
            cmdInsert.Parameters.Add("numerofactura", PgSqlType.VarChar).Value = NumeroFactura;
            // An invoice that is not found inserts nothing and returns false, and so does any
            // count other than one.
            return cmdInsert.ExecuteNonQuery() == 1;
        }
    }
}
