/*
 * Defines a dataset with one typed table of product quantities keyed by origin branch, destination
 * branch and product code, plus typed row accessors. The base TablaTipada receives the table name
 * followed by column names paired with their types. The composite key allows only one row per
 * product for each origin and destination pair.
 */
using System.Data;
using Mayoreo.Datasets;

namespace Galnelin.Bodega.AdminProductos
{
    /// <summary>
    /// The quantities of products asked from other branches, before they become requisitions.
    /// </summary>
    public class dsConsultaProductoCAAP : DataSet
    {
        public tablaOrigenDestinoDetalleProductosDataTable tablaOrigenDestinoDetalleProductos = new tablaOrigenDestinoDetalleProductosDataTable();

        public dsConsultaProductoCAAP()
        {
            DataSetName = "dsConsultaProductoCAAP";
            Tables.Add(tablaOrigenDestinoDetalleProductos);
        }

        public class tablaOrigenDestinoDetalleProductosDataTable : TablaTipada<tablaOrigenDestinoDetalleProductosRow>
        {
            public tablaOrigenDestinoDetalleProductosDataTable() : base("tablaOrigenDestinoDetalleProductos", "sucursalorigen", typeof(string),
                "sucursaldestino", typeof(string), "codigoproducto", typeof(string), "cantidad", typeof(int))
            {
                // With this key, adding the same product again for the same pair throws a
                // ConstraintException, so a repeated request has to update the existing row's
                // cantidad instead.
                PrimaryKey = new[] { Columns["sucursalorigen"], Columns["sucursaldestino"], Columns["codigoproducto"] };
            }

            public tablaOrigenDestinoDetalleProductosRow FindBysucursalorigensucursaldestinocodigoproducto(string sucursalorigen, string sucursaldestino, string codigoproducto)
            {
                // Rows.Find returns null when no row has that key, and the cast passes the null
                // through to the caller.
                return (tablaOrigenDestinoDetalleProductosRow)Rows.Find(new object[] { sucursalorigen, sucursaldestino, codigoproducto });
            }
        }

        public class tablaOrigenDestinoDetalleProductosRow : DataRow
        {
            internal tablaOrigenDestinoDetalleProductosRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// These getters cast directly, so reading a column that holds DBNull throws instead of
            /// returning null.
            /// </summary>
            public string sucursalorigen { get { return (string)this["sucursalorigen"]; } set { this["sucursalorigen"] = value; } }
            public string sucursaldestino { get { return (string)this["sucursaldestino"]; } set { this["sucursaldestino"] = value; } }
            public int cantidad { get { return (int)this["cantidad"]; } set { this["cantidad"] = value; } }
        }
    }
}
