/*
 * Holds one table of invoice lines, filled through AddfacturadetalleRow and read through the
 * read-only members of facturadetalleRow.
 */
using System.Data;

namespace Mayoreo.Datasets
{
    /// <summary>
    /// The lines of an order being invoiced.
    /// </summary>
    public class dsFacturacionPedido : DataSet
    {
        public facturadetalleDataTable facturadetalle = new facturadetalleDataTable();

        public dsFacturacionPedido()
        {
            DataSetName = "dsFacturacionPedido";
            Tables.Add(facturadetalle);
        }

        public class facturadetalleDataTable : TablaTipada<facturadetalleRow>
        {
            /// <summary>
            /// Eight columns in the order AddfacturadetalleRow passes its values; with no primary
            /// key, the same product may be added more than once.
            /// </summary>
            public facturadetalleDataTable() : base("facturadetalle", "codigoproducto", typeof(string), "oem", typeof(string), "descripcion", typeof(string),
                "inventario", typeof(int), "cantidad", typeof(int), "precio", typeof(decimal), "descuento", typeof(decimal), "subtotal", typeof(decimal))
            {
            }

            public facturadetalleRow AddfacturadetalleRow(string codigoproducto, string oem, string descripcion, int inventario, int cantidad, decimal precio, decimal descuento, decimal subtotal)
            {
                // Rows.Add maps the values by position; the cast holds because TablaTipada builds
                // every row as a facturadetalleRow.
                return (facturadetalleRow)Rows.Add(codigoproducto, oem, descripcion, inventario, cantidad, precio, descuento, subtotal);
            }
        }

        public class facturadetalleRow : DataRow
        {
            internal facturadetalleRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Only four of the eight columns are exposed, and a DBNull cell makes its getter throw
            /// InvalidCastException.
            /// </summary>
            public string codigoproducto { get { return (string)this["codigoproducto"]; } }
            public int cantidad { get { return (int)this["cantidad"]; } }
            public decimal precio { get { return (decimal)this["precio"]; } }
            public decimal descuento { get { return (decimal)this["descuento"]; } }
        }
    }
}
