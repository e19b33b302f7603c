/*
 * Holds four plain-row tables whose columns AgregarColumnas adds in a fixed order, each with an
 * Add method that takes its values in that same order. The constructor adds the tables to the
 * set's Tables under their names. None has a primary key, so rows with a repeated key are kept
 * side by side.
 */
using System;
using System.Data;

namespace Mayoreo.Datasets
{
    /// <summary>
    /// The offline data, read back from the files of the offline-data download.
    /// </summary>
    public class dsBDLocalMayoreo : DataSet
    {
        public VendedoresDataTable Vendedores = new VendedoresDataTable();
        public ClientesCreditoDataTable ClientesCredito = new ClientesCreditoDataTable();
        public SucursalesDataTable Sucursales = new SucursalesDataTable();
        public ProductosDataTable Productos = new ProductosDataTable();

        public dsBDLocalMayoreo()
        {
            DataSetName = "dsBDLocalMayoreo";
            Tables.AddRange(new DataTable[] { Vendedores, ClientesCredito, Sucursales, Productos });
        }

        /// <summary>
        /// Adds one column per name, all of the given type; a name repeated within one table throws
        /// DuplicateNameException.
        /// </summary>
        private static void AgregarColumnas(DataTable tabla, Type tipo, params string[] nombres)
        {
            foreach (string nombre in nombres) tabla.Columns.Add(nombre, tipo);
        }

        public class VendedoresDataTable : DataTable
        {
            public VendedoresDataTable() : base("Vendedores")
            {
                AgregarColumnas(this, typeof(string), "key", "codigo", "login", "Sucursal");
            }

            /// <summary>
            /// Rows.Add maps the arguments by position, so their order must match the column order
            /// set in the constructor.
            /// </summary>
            public DataRow AddVendedoresRow(string key, string codigo, string login, string Sucursal)
            {
                return Rows.Add(key, codigo, login, Sucursal);
            }
        }

        public class ClientesCreditoDataTable : DataTable
        {
            public ClientesCreditoDataTable() : base("ClientesCredito")
            {
                // Every column is a string, including the credit limit, activation date and active
                // flag, which stay unparsed text here.
                AgregarColumnas(this, typeof(string), "key", "codigo", "nombre", "RFC", "Domicilio", "Telefonos", "LimiteDeCredito", "FechaActivacion", "Activo");
            }

            public DataRow AddClientesCreditoRow(string key, string codigo, string nombre, string RFC, string Domicilio, string Telefonos, string LimiteDeCredito, string FechaActivacion, string Activo)
            {
                return Rows.Add(key, codigo, nombre, RFC, Domicilio, Telefonos, LimiteDeCredito, FechaActivacion, Activo);
            }
        }

        public class SucursalesDataTable : DataTable
        {
            public SucursalesDataTable() : base("Sucursales")
            {
                AgregarColumnas(this, typeof(string), "key", "servidor", "usuario", "Contrasena", "NombreBD", "Telefonos", "Abrevicion");
            }

            public DataRow AddSucursalesRow(string key, string servidor, string usuario, string Contrasena, string NombreBD, string Telefonos, string Abrevicion)
            {
                return Rows.Add(key, servidor, usuario, Contrasena, NombreBD, Telefonos, Abrevicion);
            }
        }

        public class ProductosDataTable : DataTable
        {
            public ProductosDataTable() : base("Productos")
            {
                // These three calls fix the column order as three strings, three decimals, then
                // five ints, the same order in which AddProductosRow passes its values.
                AgregarColumnas(this, typeof(string), "Key", "Codigo", "Descripcion");
                AgregarColumnas(this, typeof(decimal), "Costo", "Precio1", "Precio2");
                AgregarColumnas(this, typeof(int), "Mayoreo1", "Mayoreo2", "Mayoreo3", "Mayoreo4", "Existencias");
            }

            /// <summary>
            /// The values arrive already typed as decimal and int, matching the typed columns, so
            /// reading them back needs only a cast.
            /// </summary>
            public DataRow AddProductosRow(string Key, string Codigo, string Descripcion, decimal Costo, decimal Precio1, decimal Precio2, int Mayoreo1, int Mayoreo2, int Mayoreo3, int Mayoreo4, int Existencias)
            {
                return Rows.Add(Key, Codigo, Descripcion, Costo, Precio1, Precio2, Mayoreo1, Mayoreo2, Mayoreo3, Mayoreo4, Existencias);
            }
        }
    }
}
