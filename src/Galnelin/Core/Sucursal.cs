/*
 * Loads a branch's code and tax rate by its code, using a connection the caller passes in and
 * keeps open.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// One branch of public.localidades, over the caller's open connection.
    /// </summary>
    public class Sucursal
    {
        private PgSqlConnection psConnection;

        public string NumSucursal;
        public decimal Impuesto;

        public Sucursal(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        /// <summary>
        /// Reads the first matching row and returns whether one was found. On a miss, NumSucursal
        /// and Impuesto keep their earlier values.
        /// </summary>
        public bool RecuperarRegistro(string pSucursal)
        {
            PgSqlCommand cmdSelect = new PgSqlCommand("select sucursal, impuesto from public.localidades where sucursal = :sucursal", psConnection);
            cmdSelect.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            PgSqlDataReader myReader = cmdSelect.ExecuteReader();
            bool Recuperado = myReader.Read();
            if (Recuperado)
            {
                NumSucursal = myReader.GetString(0);
                Impuesto = myReader.GetDecimal(1);
            }
            // Closing the reader frees the connection for the caller's next command.
            myReader.Close();
            return Recuperado;
        }
    }
}
