/*
 * Holds the single DetallePedido table, which the administrator form's detail grid shows by
 * binding to it by name.
 */
using System.Data;

namespace Mayoreo.Datasets
{
    /// <summary>
    /// The lines of an order as the administrator and the warehouse see them.
    /// </summary>
    public class dsManejadorPedidos : DataSet
    {
        public DetallePedidoDataTable DetallePedido = new DetallePedidoDataTable();

        public dsManejadorPedidos()
        {
            DataSetName = "dsManejadorPedidos";
            Tables.Add(DetallePedido);
        }

        public class DetallePedidoDataTable : TablaTipada<DetallePedidoRow>
        {
            /// <summary>
            /// These column names match the column keys of grdDetalle's DetallePedido band, which
            /// places them under the Producto, Pedido and Facturación groups.
            /// </summary>
            public DetallePedidoDataTable() : base("DetallePedido", "codigoproducto", typeof(string), "oem", typeof(string), "descripcion", typeof(string),
                "cantidadpedido", typeof(int), "inventario", typeof(int), "cantidadasignado", typeof(int), "backorder", typeof(int),
                "cantidadfacturado", typeof(int), "textotooltip", typeof(string), "precioventa_original", typeof(decimal),
                "precioventa_autorizado", typeof(decimal), "descuento_autorizado", typeof(decimal), "listo_para_facturar", typeof(int),
                "cantidad_enviado_a_bodega", typeof(int), "subtotallinea", typeof(decimal))
            {
            }
        }

        /// <summary>
        /// Exposes only cantidadasignado and descuento_autorizado, two of the columns that grid
        /// leaves editable; each getter throws InvalidCastException on a DBNull cell.
        /// </summary>
        public class DetallePedidoRow : DataRow
        {
            internal DetallePedidoRow(DataRowBuilder rb) : base(rb) { }

            public int cantidadasignado { get { return (int)this["cantidadasignado"]; } set { this["cantidadasignado"] = value; } }
            public decimal descuento_autorizado { get { return (decimal)this["descuento_autorizado"]; } set { this["descuento_autorizado"] = value; } }
        }
    }
}
