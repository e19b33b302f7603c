/*
 * Loads one credit account and asks the server whether it has an overdue balance, using the
 * connection the caller passes in and keeps open.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// One credit account of public.clientescredito, with its balances from
    /// public.movimientosclientes, over the caller's open connection.
    /// </summary>
    public class ClienteCredito
    {
        private PgSqlConnection psConnection;

        /// <summary>
        /// Set by every RecuperarRegistro call; Factura.AgregarRegistro reads it to decide whether
        /// the invoice carries this account.
        /// </summary>
        public bool Recuperado;
        public string CuentaCredito;
        public string CodigoCliente;
        public string Nombre;
        public string Rtn;
        public string Direccion;
        public string Telefono1;
        public string Fax;
        public int DiasPlazo;
        public decimal LimiteCredito;
        public bool CreditoHabilitado;
        public bool Es_Incobrable;

        public ClienteCredito(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        /// <summary>
        /// Reads the first matching row into the public fields and sets Recuperado to whether a row
        /// was found. When none is found, the fields keep whatever an earlier call left in them.
        /// </summary>
        public bool RecuperarRegistro(string pCuentaCredito)
        {
            PgSqlCommand cmdSelect = new PgSqlCommand(@"select cuentacredito, codigocliente, nombre, rtn, direccion, telefono1, fax, diasplazo,
                       limitecredito, creditohabilitado, es_incobrable
                from public.clientescredito where cuentacredito = :cuentacredito", psConnection);
            cmdSelect.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = pCuentaCredito;
            PgSqlDataReader myReader = cmdSelect.ExecuteReader();
            Recuperado = myReader.Read();
            if (Recuperado)
            {
                CuentaCredito = myReader.GetString(0);
                CodigoCliente = myReader.GetString(1);
                Nombre = myReader.GetString(2);
                Rtn = myReader.GetString(3);
                Direccion = myReader.GetString(4);
                Telefono1 = myReader.GetString(5);
                Fax = myReader.GetString(6);
                DiasPlazo = myReader.GetInt32(7);
                LimiteCredito = myReader.GetDecimal(8);
                CreditoHabilitado = myReader.GetBoolean(9);
                Es_Incobrable = myReader.GetBoolean(10);
            }
            // The reader is closed before returning, so the same connection can run its next
            // command.
            myReader.Close();
            return Recuperado;
        }

        /// <summary>
        /// Whether the account owes documents past their due date.
        /// </summary>
        public bool SaldoVencido_(string pCuentaCredito)
        {
            // The server function computes the overdue amount. For example, a result of 0 gives
            // false and 150.00 gives true.
            PgSqlCommand cmdSaldo = new PgSqlCommand("select public.ft_saldo_vencido(:cuentacredito)", psConnection);
            cmdSaldo.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = pCuentaCredito;
            return Convert.ToDecimal(cmdSaldo.ExecuteScalar()) > 0;
        }
    }
}
