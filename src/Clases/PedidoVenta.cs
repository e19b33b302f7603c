/*
 * Reads, inserts and updates one wholesale sales order row in mayoreo.pedidos over a single
 * PostgreSQL connection, and inserts or deletes that order's detail rows in
 * mayoreo.pedidosdetalle. RecuperarRegistro copies a row into the public fields and then loads the
 * matching seller, and callers edit those fields directly. Saving takes two steps in order:
 * AgregarRegistro or ModificarRegistro first sets the mode, then SalvarBaseDatos runs the INSERT
 * or UPDATE for that mode, and it throws if neither was chosen. On insert the order number comes
 * from a database function and is written back into NumeroPedido. Detail lines are handled
 * separately by order number, one row per call.
 */
using System;
using System.Linq;
using System.Text;

using Devart.Data.PostgreSql;
using static Galnelin.Core.Tools;

using Galnelin.Core;

using Herramientas;

namespace Mayoreo.Clases
{
    /// <summary>
    /// The public fields are the whole record, with no properties or validation, so whatever a
    /// caller assigns is what SalvarBaseDatos writes. osOperacionSQL is the only private state
    /// besides the connection, and it decides which statement the next save runs.
    /// </summary>
    public class PedidoVenta
    {
        //INICIALIZAR VARIABLES
        private PgSqlConnection psConnection;
        
        //ATRIBUTOS INTERNOS
        private OperacionSql osOperacionSQL = OperacionSql.SinOperacion;

        //PROPIEDADES del REGISTRO
        public string NumeroPedido;
        /// <summary>
        /// Read with GetDateTime and sent again by both the insert and the update, so whatever
        /// value the caller leaves here replaces the stored date and time.
        /// </summary>
        public DateTime FechaHora;
        public string EstadoPedido;
        public string CuentaCredito;
        public string NombreCliente;
        public string Direccion;
        /// <summary>
        /// Maps to the column telefonos, plural, in every statement below.
        /// </summary>
        public string Telefono;
        public string Fax;
        public string Email;
        public string NombreContacto;
        public string CelularContacto;
        /// <summary>
        /// Kept trimmed after a load, and used as the key for loading Vendedor_Datos.
        /// </summary>
        public string CodigoVendedor;
        public string Observaciones;
        public string EmailContacto;
        /// <summary>
        /// Only the UPDATE writes this column. The INSERT leaves it to the table, so setting it
        /// before adding an order has no effect.
        /// </summary>
        public bool PedidoGenerado;
        public Herramientas.TipoPrecio TipoPrecio;
        /// <summary>
        /// Loaded but never written by either save statement, so changing it in memory doesn't
        /// reach the database.
        /// </summary>
        public bool PedidoFacturado;
        /// <summary>
        /// Not a column. RecuperarRegistro sets it to false before querying and to true only after
        /// a row and its seller have been read.
        /// </summary>
        public bool Recuperado;
        /// <summary>
        /// Like PedidoGenerado and PedidoCerrado, written only by the UPDATE.
        /// </summary>
        public bool Nulo;
        /// <summary>
        /// Bound as PgSqlType.Int on both insert and update.
        /// </summary>
        public int DiasPlazo;
        /// <summary>
        /// Null until RecuperarRegistro succeeds. Each successful load replaces it with a new
        /// Vendedor object.
        /// </summary>
        public Galnelin.Core.Vendedor Vendedor_Datos;
        /// <summary>
        /// This default applies to an order added without a prior load. A load replaces it with the
        /// stored integer cast to the enum.
        /// </summary>
        public TiposFactura TipoFactura = Galnelin.Core.Tools.TiposFactura.FacturaB;
        /// <summary>
        /// A new order is stored with this branch value unless the caller sets another one; a load
        /// replaces it with the stored value.
        /// </summary>
        public string Sucursal = "80";
        public bool PedidoCerrado;
        /// <summary>
        /// Default for new orders. A load overwrites it with the stored integer cast to
        /// TipoPedidoVenta.
        /// </summary>
        public TipoPedidoVenta TipoPedido = TipoPedidoVenta.PedidoNormal;
        /// <summary>
        /// The empty default means a new order with no reference gets NULL in pedidoreferenciaid,
        /// through the empty check in SalvarBaseDatos.
        /// </summary>
        public string PedidoID_Referencia = "";

        //CONSTRUCTORES
        public PedidoVenta(PgSqlConnection pConnection)
        {
            // Every command the class builds runs on this one connection. The constructor only
            // stores it and neither opens nor checks it.
            psConnection = pConnection;
        }

        //METODOS PARA HACERSE CARGO DEL REGISTRO
        public bool RecuperarRegistro(string pNumeroPedido)
        {

            // The column order in this SELECT fixes the ordinal used by each reader call below.
            // Adding or moving a column means renumbering every index from that point on.
            PgSqlCommand cmdSelect = new PgSqlCommand("SELECT \r\n" +
                                                        "                              pedidoid,\r\n" +
                                                        "                              fechahora,\r\n" +
                                                        "                              estadopedido,\r\n" +
                                                        "                              cuentacredito,\r\n" +
                                                        "                              nombrecliente,\r\n" +
                                                        "                              direccion,\r\n" +
                                                        "                              telefonos,\r\n" +
                                                        "                              fax,\r\n" +
                                                        "                              email,\r\n" +
                                                        "                              nombrecontacto,\r\n" +
                                                        "                              celularcontacto,\r\n" +
                                                        "                              codigovendedor,\r\n" +
                                                        "                              observaciones,\r\n" +
                                                        "                              emailcontacto,\r\n" +
                                                        "                              pedido_generado,\r\n" +
                                                        "                              tipoprecio,\r\n" +
                                                        "                              pedido_facturado,\r\n" +
                                                        "                              nulo,\r\n" +
                                                        "                              tipofactura,\r\n" +
                                                        "                              diasplazo,\r\n" +
                                                        "                              sucursal,\r\n" +
                                                        "                              pedido_cerrado,\r\n" +
                                                        "                              tipopedido,\r\n" +
                                                        "                              pedidoreferenciaid\r\n" +
                                                        "                            FROM \r\n" +
                                                        "                              mayoreo.pedidos \r\n" +
                                                        "                            where pedidoid = :numeropedido", psConnection);

            // The order number is bound as a named parameter and not concatenated into the SQL
            // text.
            cmdSelect.Parameters.Add("numeropedido", PgSqlType.VarChar).Value = pNumeroPedido;

            // Opened before the try block, so if ExecuteReader itself throws there is no reader to
            // close and the exception goes straight to the caller.
            PgSqlDataReader myReader = cmdSelect.ExecuteReader();

            // Reset before reading, so a lookup that finds nothing reports false even if an
            // earlier call on this instance succeeded. In that case the other fields keep whatever
            // they already held.
            Recuperado = false;
            try
            {
                // Only the first row is read; any further rows are ignored. With no row the block
                // is skipped and the method returns false.
                if (myReader.Read())
                {
                    //ASIGNAN LOS VALORES
                    NumeroPedido = myReader.GetString(0);
                    FechaHora = myReader.GetDateTime(1);
                    EstadoPedido = myReader.GetString(2);
                    CuentaCredito = Convert.ToString(myReader.GetValue(3));
                    NombreCliente = myReader.GetString(4);
                    Direccion = myReader.GetString(5);
                    Telefono = myReader.GetString(6);
                    Fax = myReader.GetString(7);
                    Email = myReader.GetString(8);
                    NombreContacto = myReader.GetString(9);
                    CelularContacto = myReader.GetString(10);
                    // Trimmed, so the seller lookup below uses the code without surrounding
                    // spaces. The trimmed value is also what a later save writes back.
                    CodigoVendedor = myReader.GetString(11).Trim();
                    Observaciones = myReader.GetString(12);
                    EmailContacto = myReader.GetString(13);
                    PedidoGenerado = myReader.GetBoolean(14);
                    // Casting an int to an enum doesn't check the range. A stored number with no
                    // matching member becomes an unnamed enum value instead of an error, and the
                    // same holds for TipoFactura and TipoPedido.
                    TipoPrecio = (Herramientas.TipoPrecio)myReader.GetInt32(15);
                    PedidoFacturado = myReader.GetBoolean(16);
                    Nulo = myReader.GetBoolean(17);
                    TipoFactura = (Galnelin.Core.Tools.TiposFactura)myReader.GetInt32(18);
                    DiasPlazo = myReader.GetInt32(19);
                    Sucursal = myReader.GetString(20);
                    PedidoCerrado = myReader.GetBoolean(21);
                    TipoPedido = (TipoPedidoVenta)myReader.GetInt32(22);
                    // As with the credit account, a NULL reference reads back as "". The save
                    // methods turn that back into NULL, so loading and then saving keeps the
                    // column NULL.
                    PedidoID_Referencia = Convert.ToString(myReader.GetValue(23));

                    // The connection field is passed by ref, so an assignment to that parameter
                    // inside Vendedor would also replace this object's connection.
                    Vendedor_Datos = new Vendedor(ref psConnection);
                    // Whatever this lookup finds, Recuperado is set to true next, so an order
                    // whose seller code matches no seller still counts as recovered.
                    Vendedor_Datos.RecuperarRegistro(this.CodigoVendedor);



                    // Set last in the block, so an exception from any read or from the seller
                    // lookup leaves it false.
                    Recuperado = true;
                }
            }
            finally
            {
                // The reader is closed before returning, also when reading throws, so the shared
                // connection can run the next command.
                myReader.Close();
            }

            // False means only that no row matched. Errors from the query or the seller lookup
            // propagate as exceptions, not as false.
            return Recuperado;
        }

        /// <summary>
        /// Only sets the mode; nothing is written until SalvarBaseDatos. The mode is never reset,
        /// so a second SalvarBaseDatos call inserts again with a newly generated number.
        /// </summary>
        public void AgregarRegistro()
        {
            osOperacionSQL = OperacionSql.Agregar;
        }

        /// <summary>
        /// Only sets the mode. The UPDATE it leads to finds the row by NumeroPedido, so that field
        /// must already hold an existing order's number, for example from RecuperarRegistro.
        /// </summary>
        public void ModificarRegistro()
        {
            osOperacionSQL = OperacionSql.Modificar;
        }

        /// <summary>
        /// Returns true once either statement has run. Failures come out as exceptions from the
        /// provider, never as false.
        /// </summary>
        public bool SalvarBaseDatos()
        {
            // This first command is used on no path that executes. Each case replaces it with one
            // that carries its own SQL and connection.
            PgSqlCommand cmdSave = new PgSqlCommand();
            cmdSave.Connection = psConnection;

            // The mode starts as SinOperacion, so calling this before AgregarRegistro or
            // ModificarRegistro reaches the default branch and throws.
            switch (osOperacionSQL)
            {
                case OperacionSql.Agregar:

                    // The number is fetched by its own command before the INSERT and overwrites
                    // whatever NumeroPedido held. After the save the field therefore carries the
                    // new order's number, ready to pass to GuardarDetallePedido.
                    NumeroPedido = this.ObtenerNumeroPedido();

                    // The column list has no pedido_generado, pedido_facturado, nulo or
                    // pedido_cerrado, so a new row gets those columns from the table and the
                    // fields of the same names are ignored here.
                    cmdSave = new PgSqlCommand("INSERT INTO \r\n" +
                                              "                                          mayoreo.pedidos\r\n" +
                                              "                                        (\r\n" +
                                              "                                          pedidoid,\r\n" +
                                              "                                          fechahora,\r\n" +
                                              "                                          estadopedido,\r\n" +
                                              "                                          cuentacredito,\r\n" +
                                              "                                          nombrecliente,\r\n" +
                                              "                                          direccion,\r\n" +
                                              "                                          telefonos,\r\n" +
                                              "                                          fax,\r\n" +
                                              "                                          email,\r\n" +
                                              "                                          nombrecontacto,\r\n" +
                                              "                                          celularcontacto,\r\n" +
                                              "                                          codigovendedor,\r\n" +
                                              "                                          observaciones,\r\n" +
                                              "                                          emailcontacto,\r\n" +
                                              "                                          tipoprecio,\r\n" +
                                              "                                          tipofactura,\r\n" +
                                              "                                          diasplazo,\r\n" +
                                              "                                          sucursal,\r\n" +
                                              "                                          tipopedido,\r\n" +
                                              "                                          pedidoreferenciaid \r\n" +
                                              "                                        ) \r\n" +
                                              "                                        VALUES (\r\n" +
                                              "                                          :pedidoid,\r\n" +
                                              "                                          :fechahora,\r\n" +
                                              "                                          :estadopedido,\r\n" +
                                              "                                          :cuentacredito,\r\n" +
                                              "                                          :nombrecliente,\r\n" +
                                              "                                          :direccion,\r\n" +
                                              "                                          :telefonos,\r\n" +
                                              "                                          :fax,\r\n" +
                                              "                                          :email,\r\n" +
                                              "                                          :nombrecontacto,\r\n" +
                                              "                                          :celularcontacto,\r\n" +
                                              "                                          :codigovendedor,\r\n" +
                                              "                                          :observaciones,\r\n" +
                                              "                                          :emailcontacto,\r\n" +
                                              "                                          :tipoprecio,\r\n" +
                                              "                                          :tipofactura,\r\n" +
                                              "                                          :diasplazo,\r\n" +
                                              "                                          :sucursal,\r\n" +
                                              "                                          :tipopedido,\r\n" +
                                              "                                          :pedidoreferenciaid \r\n" +
                                              "                                        );", psConnection);



                    // Parameters are matched to the :name placeholders by name, so the Add order,
                    // with tipopedido and pedidoreferenciaid added early, need not follow the
                    // column order.
                    cmdSave.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = NumeroPedido;
                    cmdSave.Parameters.Add("fechahora", PgSqlType.VarChar).Value = FechaHora;
                    cmdSave.Parameters.Add("estadopedido", PgSqlType.VarChar).Value = EstadoPedido;
                    // An empty or null credit account is stored as SQL NULL rather than as an
                    // empty string, so a cash order has no account value in the row.
                    // RecuperarRegistro reads that NULL back as an empty string.
                    if (this.CuentaCredito != null && this.CuentaCredito != "")
                        cmdSave.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = CuentaCredito;
                    else
                        cmdSave.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = DBNull.Value;
                    cmdSave.Parameters.Add("tipopedido", PgSqlType.VarChar).Value = TipoPedido;
                    // The same empty-to-NULL rule as for the credit account, applied to the
                    // referenced order id. The field's "" default ends up as NULL through this
                    // branch.
                    if (this.PedidoID_Referencia != null && this.PedidoID_Referencia != "")
                        cmdSave.Parameters.Add("pedidoreferenciaid", PgSqlType.VarChar).Value = PedidoID_Referencia;
                    else
                        cmdSave.Parameters.Add("pedidoreferenciaid", PgSqlType.VarChar).Value = DBNull.Value;
                    cmdSave.Parameters.Add("nombrecliente", PgSqlType.VarChar).Value = NombreCliente;
                    cmdSave.Parameters.Add("direccion", PgSqlType.VarChar).Value = Direccion;
                    cmdSave.Parameters.Add("telefonos", PgSqlType.VarChar).Value = Telefono;
                    cmdSave.Parameters.Add("fax", PgSqlType.VarChar).Value = Fax;
                    cmdSave.Parameters.Add("email", PgSqlType.VarChar).Value = Email;
                    cmdSave.Parameters.Add("nombrecontacto", PgSqlType.VarChar).Value = NombreContacto;
                    cmdSave.Parameters.Add("celularcontacto", PgSqlType.VarChar).Value = CelularContacto;
                    cmdSave.Parameters.Add("codigovendedor", PgSqlType.VarChar).Value = CodigoVendedor;
                    cmdSave.Parameters.Add("observaciones", PgSqlType.VarChar).Value = Observaciones;
                    cmdSave.Parameters.Add("emailcontacto", PgSqlType.VarChar).Value = EmailContacto;
                    cmdSave.Parameters.Add("tipoprecio", PgSqlType.VarChar).Value = TipoPrecio;
                    cmdSave.Parameters.Add("tipofactura", PgSqlType.Int).Value = TipoFactura;
                    cmdSave.Parameters.Add("diasplazo", PgSqlType.Int).Value = DiasPlazo;
                    cmdSave.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
                    // The affected-row count is discarded. Any failure surfaces only as an
                    // exception from this call.
                    cmdSave.ExecuteNonQuery();
                    return true;

                case OperacionSql.Modificar:

                    // Unlike the INSERT, this UPDATE writes pedido_generado, nulo and
                    // pedido_cerrado from the fields. On an instance that wasn't loaded first,
                    // those fields are false, so saving writes false into all three. pedidoid is
                    // not in SET, so an order's number can't be changed here, and pedido_facturado
                    // is not touched.
                    cmdSave = new PgSqlCommand("UPDATE mayoreo.pedidos  \r\n"+
                                                "                                SET \r\n"+
                                                "                                  fechahora = :fechahora,\r\n"+
                                                "                                  estadopedido = :estadopedido,\r\n"+
                                                "                                  cuentacredito = :cuentacredito,\r\n"+
                                                "                                  nombrecliente = :nombrecliente,\r\n"+
                                                "                                  direccion = :direccion,\r\n"+
                                                "                                  telefonos = :telefonos,\r\n"+
                                                "                                  fax = :fax,\r\n"+
                                                "                                  email = :email,\r\n"+
                                                "                                  nombrecontacto = :nombrecontacto,\r\n"+
                                                "                                  celularcontacto = :celularcontacto,\r\n"+
                                                "                                  codigovendedor = :codigovendedor,\r\n"+
                                                "                                  observaciones = :observaciones,\r\n"+
                                                "                                  emailcontacto = :emailcontacto,\r\n"+
                                                "                                  pedido_generado = :pedido_generado,\r\n"+
                                                "                                  tipoprecio = :tipoprecio,\r\n"+
                                                "                                  nulo = :nulo,\r\n"+
                                                "                                  tipofactura = :tipofactura,\r\n"+
                                                "                                  diasplazo = :diasplazo,\r\n"+
                                                "                                  sucursal = :sucursal,     \r\n" +
                                                "                                  pedido_cerrado = :pedidocerrado,\r\n" +
                                                "                                  tipopedido = :tipopedido,\r\n" +
                                                "                                  pedidoreferenciaid = :pedidoreferenciaid\r\n" +
                                                "                                WHERE \r\n"+
                                                "                                  pedidoid = :pedidoid;", psConnection);

                    // pedidoid appears only in the WHERE clause. If no row has this number nothing
                    // changes, and the method still returns true.
                    cmdSave.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = NumeroPedido;
                    cmdSave.Parameters.Add("fechahora", PgSqlType.VarChar).Value = FechaHora;
                    cmdSave.Parameters.Add("estadopedido", PgSqlType.VarChar).Value = EstadoPedido;
                    // The same empty-to-NULL rule as in the insert, so clearing CuentaCredito and
                    // saving sets the stored column to NULL.
                    if (this.CuentaCredito != null && this.CuentaCredito != "")
                        cmdSave.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = CuentaCredito;
                    else
                        cmdSave.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = DBNull.Value;
                    cmdSave.Parameters.Add("tipopedido", PgSqlType.VarChar).Value = TipoPedido;
                    if (this.PedidoID_Referencia != null && this.PedidoID_Referencia != "")
                        cmdSave.Parameters.Add("pedidoreferenciaid", PgSqlType.VarChar).Value = PedidoID_Referencia;
                    else
                        cmdSave.Parameters.Add("pedidoreferenciaid", PgSqlType.VarChar).Value = DBNull.Value;
                    cmdSave.Parameters.Add("nombrecliente", PgSqlType.VarChar).Value = NombreCliente;
                    cmdSave.Parameters.Add("direccion", PgSqlType.VarChar).Value = Direccion;
                    cmdSave.Parameters.Add("telefonos", PgSqlType.VarChar).Value = Telefono;
                    cmdSave.Parameters.Add("fax", PgSqlType.VarChar).Value = Fax;
                    cmdSave.Parameters.Add("email", PgSqlType.VarChar).Value = Email;
                    cmdSave.Parameters.Add("nombrecontacto", PgSqlType.VarChar).Value = NombreContacto;
                    cmdSave.Parameters.Add("celularcontacto", PgSqlType.VarChar).Value = CelularContacto;
                    cmdSave.Parameters.Add("codigovendedor", PgSqlType.VarChar).Value = CodigoVendedor;
                    cmdSave.Parameters.Add("observaciones", PgSqlType.VarChar).Value = Observaciones;
                    cmdSave.Parameters.Add("emailcontacto", PgSqlType.VarChar).Value = EmailContacto;
                    cmdSave.Parameters.Add("pedido_generado", PgSqlType.VarChar).Value = PedidoGenerado;
                    cmdSave.Parameters.Add("tipoprecio", PgSqlType.VarChar).Value = TipoPrecio;
                    cmdSave.Parameters.Add("nulo", PgSqlType.Boolean).Value = Nulo;
                    cmdSave.Parameters.Add("tipofactura", PgSqlType.Int).Value = TipoFactura;
                    cmdSave.Parameters.Add("diasplazo", PgSqlType.Int).Value = DiasPlazo;
                    cmdSave.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
                    // The placeholder is :pedidocerrado without an underscore, so this parameter
                    // name follows the placeholder rather than the column name pedido_cerrado.
                    cmdSave.Parameters.Add("pedidocerrado", PgSqlType.Boolean).Value = this.PedidoCerrado;
                    // As in the insert, the row count is ignored.
                    cmdSave.ExecuteNonQuery();
                    return true;                    

                default:

                    // The message carries the mode's enum name. Saving a fresh instance, for
                    // example, throws "Operacion SinOperacion no implementada."
                    throw new Exception("Operacion " + osOperacionSQL + " no implementada.");

            }
        }

        /// <summary>
        /// Runs the numbering function and takes the first column of the first row.
        /// Convert.ToString yields "" for a null or DBNull result, so an empty result would reach
        /// the INSERT as an empty order id.
        /// </summary>
        private string ObtenerNumeroPedido()
        {
            return Convert.ToString(new PgSqlCommand("select * from  mayoreo.sp_generar_numero_pedido_mayoreo ()", psConnection).ExecuteScalar());
        }

        /// <summary>
        /// Inserts one detail line per call, under the order number it is given, not under
        /// NumeroPedido, so the caller supplies the number, such as the one SalvarBaseDatos leaves
        /// in NumeroPedido after an insert. Nothing checks for an existing line with the same
        /// product, so two calls for one product add two rows.
        /// </summary>
        internal void GuardarDetallePedido(string pNumeroPedido,
                                                string p_CodigoProducto,                                                
                                                string p_Oem, 
                                                int p_Cantidad,
                                                decimal p_PrecioVenta, 
                                                decimal p_Descuento)
        {

            PgSqlCommand cmdInsert = new PgSqlCommand("INSERT INTO \r\n" +
                                                    "                                      mayoreo.pedidosdetalle\r\n" +
                                                    "                                    (\r\n" +
                                                    "                                      pedidoid,\r\n" +
                                                    "                                      codigoproducto,\r\n" +
                                                    "                                      oem,\r\n" +
                                                    "                                      cantidad,\r\n" +
                                                    "                                      precioventa,\r\n" +
                                                    "                                      descuento\r\n" +
                                                    "                                    ) \r\n" +
                                                    "                                    VALUES (\r\n" +
                                                    "                                      :pedidoid,\r\n" +
                                                    "                                      :codigoproducto,\r\n" +
                                                    "                                      :oem,\r\n" +
                                                    "                                      :cantidad,\r\n" +
                                                    "                                      :precioventa,\r\n" +
                                                    "                                      :descuento\r\n" +
                                                    "                                    );", psConnection);



            // Bound by name to the matching placeholders, in the same way as in SalvarBaseDatos.
            cmdInsert.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = pNumeroPedido;
            cmdInsert.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value =  p_CodigoProducto;
            cmdInsert.Parameters.Add("oem", PgSqlType.VarChar).Value = p_Oem;
            cmdInsert.Parameters.Add("cantidad", PgSqlType.VarChar).Value = p_Cantidad;
            cmdInsert.Parameters.Add("precioventa", PgSqlType.VarChar).Value = p_PrecioVenta;
            cmdInsert.Parameters.Add("descuento", PgSqlType.VarChar).Value = p_Descuento;

            // A rejected row surfaces as an exception here. Lines inserted by earlier calls are
            // not undone by this class.
            cmdInsert.ExecuteNonQuery();



        }

        /// <summary>
        /// Removes every detail line of the order in one statement. Because GuardarDetallePedido
        /// only inserts, replacing an order's lines means calling this first and then adding each
        /// line again.
        /// </summary>
        internal void BorrarDetallePedido(string pNumeroPedido)
        {
            PgSqlCommand cmdDelete = new PgSqlCommand("DELETE FROM mayoreo.pedidosdetalle WHERE pedidoid = :pedidoid ;", psConnection);
            cmdDelete.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = pNumeroPedido;
            // An order number with no detail rows deletes nothing and raises no error.
            cmdDelete.ExecuteNonQuery();
        }



    }
}
