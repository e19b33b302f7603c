/*
 * Loads a seller's code and name by the seller's code, using a connection the caller passes in and
 * keeps open.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// One row of public.vendedores, over the caller's open connection.
    /// </summary>
    public class Vendedor
    {
        private PgSqlConnection psConnection;

        public string CodigoVendedor;
        public string Nombre;

        public Vendedor(ref PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        /// <summary>
        /// Returns whether a row was found. On a miss, the fields keep their earlier values.
        /// </summary>
        public bool RecuperarRegistro(string pCodigoVendedor)
        {
            PgSqlCommand cmdSelect = new PgSqlCommand("select codigovendedor, nombre from public.vendedores where codigovendedor = :codigovendedor", psConnection);
            cmdSelect.Parameters.Add("codigovendedor", PgSqlType.VarChar).Value = pCodigoVendedor;
            PgSqlDataReader myReader = cmdSelect.ExecuteReader();
            bool Recuperado = myReader.Read();
            if (Recuperado)
            {
                // Only the code is trimmed, so padding stored in the column does not reach what
                // CodigoVendedor is later compared or saved with.
                CodigoVendedor = myReader.GetString(0).Trim();
                Nombre = myReader.GetString(1);
            }
            myReader.Close();
            return Recuperado;
        }
    }
}
