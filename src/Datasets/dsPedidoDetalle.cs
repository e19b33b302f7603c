/*
 * Holds the order lines of the entry screen in one table keyed by product code, so each product
 * takes a single line that FindBycodigoproducto can look up.
 */
using System.Data;

namespace Mayoreo.Datasets
{
    /// <summary>
    /// The lines of the order on the order entry screen.
    /// </summary>
    public class dsPedidoDetalle : DataSet
    {
        public PedidoDetalleDataTable PedidoDetalle = new PedidoDetalleDataTable();

        public dsPedidoDetalle()
        {
            DataSetName = "dsPedidoDetalle";
            Tables.Add(PedidoDetalle);
        }

        public class PedidoDetalleDataTable : TablaTipada<PedidoDetalleRow>
        {
            public PedidoDetalleDataTable() : base("PedidoDetalle", "codigoproducto", typeof(string), "descripcion", typeof(string),
                "cantidad", typeof(int), "precioventa", typeof(decimal), "descuento", typeof(decimal), "subtotal", typeof(decimal),
                "oem", typeof(string), "detalleid", typeof(int))
            {
                // The key makes codigoproducto required and unique: adding a code already present
                // throws ConstraintException.
                PrimaryKey = new[] { Columns["codigoproducto"] };
            }

            /// <summary>
            /// Passes seven values for eight columns, so detalleid stays DBNull on rows added here.
            /// </summary>
            public PedidoDetalleRow AddPedidoDetalleRow(string codigoproducto, string descripcion, int cantidad, decimal precioventa, decimal descuento, decimal subtotal, string oem)
            {
                return (PedidoDetalleRow)Rows.Add(codigoproducto, descripcion, cantidad, precioventa, descuento, subtotal, oem);
            }

            /// <summary>
            /// Returns null when the product is not in the order.
            /// </summary>
            public PedidoDetalleRow FindBycodigoproducto(string codigoproducto) { return (PedidoDetalleRow)Rows.Find(codigoproducto); }
        }

        public class PedidoDetalleRow : DataRow
        {
            internal PedidoDetalleRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Setting a code already held by another line throws ConstraintException through the
            /// key; each getter throws InvalidCastException on a DBNull cell.
            /// </summary>
            public string codigoproducto { get { return (string)this["codigoproducto"]; } set { this["codigoproducto"] = value; } }
            public string oem { get { return (string)this["oem"]; } set { this["oem"] = value; } }
            public int cantidad { get { return (int)this["cantidad"]; } set { this["cantidad"] = value; } }
            public decimal precioventa { get { return (decimal)this["precioventa"]; } set { this["precioventa"] = value; } }
            public decimal descuento { get { return (decimal)this["descuento"]; } set { this["descuento"] = value; } }
            /// <summary>
            /// Stored as given; setting cantidad or precioventa leaves subtotal unchanged.
            /// </summary>
            public decimal subtotal { get { return (decimal)this["subtotal"]; } set { this["subtotal"] = value; } }
        }
    }
}
