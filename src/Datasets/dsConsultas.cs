/*
 * Builds the screens' lookup tables on TablaTipada, which takes its columns as alternating name
 * and Type arguments. Both price tables use the columns of ColumnasProducto and ColumnasFinales,
 * joined by Unir, so LineaPrecioRow reads the same members from a price line or from one of its
 * equivalents. A relation ties each price line to its equivalents by product code without adding
 * constraints.
 */
using System;
using System.Data;

namespace Mayoreo.Datasets
{
    /// <summary>
    /// The lookup tables of the screens.
    /// </summary>
    public class dsConsultas : DataSet
    {
        /// <summary>
        /// With DataRow as row type, TablaTipada reaches DataRow's non-public constructor through
        /// its binding flags, so these tables hold plain rows.
        /// </summary>
        public DataTable ClienteCredito = new TablaTipada<DataRow>("ClienteCredito", "cuentacredito", typeof(string), "nombre", typeof(string));
        public ListaPrecioDataTable ListaPrecio = new ListaPrecioDataTable();
        public ListaPrecioEquivalentesDataTable ListaPrecioEquivalentes = new ListaPrecioEquivalentesDataTable();
        public DataTable querys_definidos = new TablaTipada<DataRow>("querys_definidos", "query", typeof(string), "descripcionquery", typeof(string));
        /// <summary>
        /// Typed so that its rows are built as querys_detalleRow and can be read through that
        /// class's accessors.
        /// </summary>
        public TablaTipada<querys_detalleRow> querys_detalle = new TablaTipada<querys_detalleRow>("querys_detalle", "query", typeof(string),
            "codigoproducto_like", typeof(string), "marca_like", typeof(string), "descripcion_like", typeof(string), "oem_like", typeof(string));

        public DataTable EstadosPedidos = new TablaTipada<DataRow>("EstadosPedidos", "estadopedido", typeof(string), "descripcion", typeof(string));
        public DataTable vendedores = new TablaTipada<DataRow>("vendedores", "codigovendedor", typeof(string), "nombre", typeof(string));

        public dsConsultas()
        {
            DataSetName = "dsConsultas";
            Tables.AddRange(new DataTable[] { ClienteCredito, ListaPrecio, ListaPrecioEquivalentes, querys_definidos, querys_detalle, EstadosPedidos, vendedores });
            // The false argument creates no unique or foreign-key constraint, so an equivalent may
            // name a base code absent from ListaPrecio; GetChildRows on a price row over this
            // relation returns its equivalents.
            Relations.Add(new DataRelation("FK_ListaPrecio_ListaPrecioEquivalentes", ListaPrecio.Columns["codigoproducto"], ListaPrecioEquivalentes.Columns["codigoproducto_base"], false));
        }

        // The columns of a product line of the price list, after the key columns.
        private static readonly object[] ColumnasProducto = { "oem", typeof(string), "descripcion", typeof(string), "inventario", typeof(int),
            "precioflota", typeof(decimal), "preciomayorista", typeof(decimal), "precioventa", typeof(decimal), "cantidadpedido", typeof(int),
            "marca", typeof(string), "subtotal", typeof(decimal), "facturable", typeof(bool), "texto", typeof(string) };

        /// <summary>
        /// Trailing columns of both price tables; ListaPrecio puts tiene_equivalentes just before
        /// them.
        /// </summary>
        private static readonly object[] ColumnasFinales = { "oemsecundarios", typeof(string), "ti", typeof(bool), "iti", typeof(string) };

        /// <summary>
        /// Concatenates the arrays in order, growing the result once per part; for ListaPrecio 2 +
        /// 22 + 2 + 6 elements give 32, that is 16 name and type pairs. With no parts it returns an
        /// empty array.
        /// </summary>
        private static object[] Unir(params object[][] partes)
        {
            object[] todas = new object[0];
            foreach (object[] parte in partes)
            {
                int inicio = todas.Length;
                Array.Resize(ref todas, inicio + parte.Length);
                parte.CopyTo(todas, inicio);
            }
            return todas;
        }

        public class ListaPrecioDataTable : TablaTipada<ListaPrecioRow>
        {
            public ListaPrecioDataTable() : base("ListaPrecio", Unir(new object[] { "codigoproducto", typeof(string) }, ColumnasProducto,
                new object[] { "tiene_equivalentes", typeof(bool) }, ColumnasFinales))
            {
                // The key lets Rows.Find work and makes a second row with the same code throw
                // ConstraintException.
                PrimaryKey = new[] { Columns["codigoproducto"] };
            }

            /// <summary>
            /// Returns null when no row has that code.
            /// </summary>
            public ListaPrecioRow FindBycodigoproducto(string codigoproducto) { return (ListaPrecioRow)Rows.Find(codigoproducto); }
        }

        public class ListaPrecioEquivalentesDataTable : TablaTipada<ListaPrecioEquivalentesRow>
        {
            public ListaPrecioEquivalentesDataTable() : base("ListaPrecioEquivalentes", Unir(new object[] { "codigoproducto_base", typeof(string),
                "codigoproducto_equivalente", typeof(string) }, ColumnasProducto, ColumnasFinales))
            {
                // Keyed on the pair, so one equivalent code may appear under several base codes
                // and a base may list several equivalents.
                PrimaryKey = new[] { Columns["codigoproducto_equivalente"], Columns["codigoproducto_base"] };
            }

            public ListaPrecioEquivalentesRow FindBycodigoproducto_equivalentecodigoproducto_base(string codigoproducto_equivalente, string codigoproducto_base)
            {
                // The values must follow the key order, equivalent first and then base; swapped
                // arguments find nothing.
                return (ListaPrecioEquivalentesRow)Rows.Find(new object[] { codigoproducto_equivalente, codigoproducto_base });
            }
        }

        /// <summary>
        /// A product line of the price list; its equivalents share these members.
        /// </summary>
        public class LineaPrecioRow : DataRow
        {
            /// <summary>
            /// Internal; TablaTipada reaches it through its non-public binding flags.
            /// </summary>
            internal LineaPrecioRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Each getter casts the stored value, so a DBNull cell throws InvalidCastException;
            /// each setter writes straight to its column.
            /// </summary>
            public string oem { get { return (string)this["oem"]; } set { this["oem"] = value; } }
            public string descripcion { get { return (string)this["descripcion"]; } set { this["descripcion"] = value; } }
            public int cantidadpedido { get { return (int)this["cantidadpedido"]; } set { this["cantidadpedido"] = value; } }
            public decimal precioventa { get { return (decimal)this["precioventa"]; } set { this["precioventa"] = value; } }
            public decimal subtotal { get { return (decimal)this["subtotal"]; } set { this["subtotal"] = value; } }
            public bool facturable { get { return (bool)this["facturable"]; } set { this["facturable"] = value; } }
        }

        /// <summary>
        /// Adds the members only ListaPrecio has; the equivalents table has no tiene_equivalentes
        /// column.
        /// </summary>
        public class ListaPrecioRow : LineaPrecioRow
        {
            internal ListaPrecioRow(DataRowBuilder rb) : base(rb) { }

            public string codigoproducto { get { return (string)this["codigoproducto"]; } set { this["codigoproducto"] = value; } }
            public bool tiene_equivalentes { get { return (bool)this["tiene_equivalentes"]; } set { this["tiene_equivalentes"] = value; } }
        }

        public class ListaPrecioEquivalentesRow : LineaPrecioRow
        {
            internal ListaPrecioEquivalentesRow(DataRowBuilder rb) : base(rb) { }

            public string codigoproducto_equivalente { get { return (string)this["codigoproducto_equivalente"]; } set { this["codigoproducto_equivalente"] = value; } }
        }

        public class querys_detalleRow : DataRow
        {
            internal querys_detalleRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Read-only accessors; casting a DBNull cell throws InvalidCastException.
            /// </summary>
            public string query { get { return (string)this["query"]; } }
            public string codigoproducto_like { get { return (string)this["codigoproducto_like"]; } }
            public string marca_like { get { return (string)this["marca_like"]; } }
            public string descripcion_like { get { return (string)this["descripcion_like"]; } }
            public string oem_like { get { return (string)this["oem_like"]; } }
        }
    }
}
