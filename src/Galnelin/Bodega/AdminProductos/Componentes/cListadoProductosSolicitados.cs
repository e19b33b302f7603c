/*
 * Keeps, in a typed table, the quantities of products asked from other branches and shows them in
 * a grid bound to that table. CargarSucursales loads the active branches and needs Conexion to be
 * set first. GenerarRequisiciones_Silent groups the rows by origin and destination pair. For each
 * pair it inserts one requisition header, takes the id the database returns, and inserts every
 * product of that pair as a detail line under it. Once every insert has run it empties the table;
 * cmdNuevo_Click empties it as well.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega.AdminProductos.Componentes
{
    /// <summary>
    /// The products asked from other branches for an order; each origin and destination pair
    /// becomes one requisition.
    /// </summary>
    public class cListadoProductosSolicitados : UserControl
    {
        public string Sucursal { get; set; }
        public PgSqlConnection Conexion { get; set; }
        public dsConsultaProductoCAAP dsConsultaProductoCAAP1 = new dsConsultaProductoCAAP();
        private DataTable dtSucursales = new DataTable("Sucursales");
        private DataGridView grdProductos = new DataGridView { Name = "grdProductos", Dock = DockStyle.Fill, AllowUserToAddRows = false,
            RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public cListadoProductosSolicitados()
        {
            // Because the grid is bound to the table, rows added to it or cleared from it show up
            // in the grid without any reload.
            grdProductos.DataSource = dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos;
            Controls.Add(grdProductos);
        }

        public void CargarSucursales()
        {
            // Cleared first, so a second call replaces the list instead of appending duplicates.
            dtSucursales.Clear();
            new PgSqlDataAdapter("select sucursal, descripcion from public.localidades where activa order by sucursal", Conexion).Fill(dtSucursales);
        }

        public void cmdNuevo_Click(object sender, EventArgs e)
        {
            dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Clear();
            CargarPisoDetalleProducto();
        }

        /// <summary>
        /// Shows the products asked so far.
        /// </summary>
        public void CargarPisoDetalleProducto()
        {
            grdProductos.Refresh();
        }

        /// <summary>
        /// Asks whether the requisitions for the products asked are to be made.
        /// </summary>
        public DialogResult ObtenerResultaDialogoAutorizaicon()
        {
            // The count is of product rows, one per origin, destination and product, so it is not
            // the number of requisitions. A Yes answer maps to OK and any other answer maps to
            // Cancel.
            return CajaDialogo.Question("Se generarán " + dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Count
                + " solicitud(es) de producto a otras sucursales. ¿Desea continuar?") == DialogResult.Yes ? DialogResult.OK : DialogResult.Cancel;
        }

        /// <summary>
        /// Writes one requisition for each origin and destination pair, with its products, and
        /// clears the list.
        /// </summary>
        public void GenerarRequisiciones_Silent(string pReferencia, string pNumeroPedido)
        {
            // ToTable(true, ...) yields the distinct origin and destination pairs. For example,
            // rows A→B p1, A→B p2 and C→B p1 give two pairs, and so two requisitions.
            foreach (DataRow par in dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.DefaultView.ToTable(true, "sucursalorigen", "sucursaldestino").Rows)
            {
                PgSqlCommand cmdRequisicion = new PgSqlCommand(@"insert into mayoreo.requisiciones (referencia, pedidoid, sucursalorigen, sucursaldestino)
                    values (:referencia, :pedidoid, :sucursalorigen, :sucursaldestino) returning requisicionid", Conexion);
                cmdRequisicion.Parameters.Add("referencia", PgSqlType.VarChar).Value = pReferencia;
                cmdRequisicion.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = pNumeroPedido;
                cmdRequisicion.Parameters.Add("sucursalorigen", PgSqlType.VarChar).Value = par["sucursalorigen"];
                cmdRequisicion.Parameters.Add("sucursaldestino", PgSqlType.VarChar).Value = par["sucursaldestino"];
                // The insert returns the new requisition id, which becomes the foreign key of this
                // pair's detail lines.
                int iRequisicion = Convert.ToInt32(cmdRequisicion.ExecuteScalar());
                // Every row is scanned for each pair and rows of other pairs are skipped, so each
                // row is written exactly once, under its own pair.
                foreach (dsConsultaProductoCAAP.tablaOrigenDestinoDetalleProductosRow fila in dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos)
                {
                    if (fila.sucursalorigen != (string)par["sucursalorigen"] || fila.sucursaldestino != (string)par["sucursaldestino"]) continue;
                    PgSqlCommand cmdDetalle = new PgSqlCommand(@"insert into mayoreo.requisiciones_detalle (requisicionid, codigoproducto, cantidad)
                        values (:requisicionid, :codigoproducto, :cantidad)", Conexion);
                    cmdDetalle.Parameters.Add("requisicionid", PgSqlType.Int).Value = iRequisicion;
                    cmdDetalle.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = fila["codigoproducto"];
                    cmdDetalle.Parameters.Add("cantidad", PgSqlType.Int).Value = fila.cantidad;
                    cmdDetalle.ExecuteNonQuery();
                }
            }
            // The table is cleared only after all inserts ran; if one throws, the rows stay and
            // the inserts made before it are already written.
            dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Clear();
        }
    }
}
