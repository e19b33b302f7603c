using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    public static class Tools
    {
        public enum TiposFactura { FacturaB = 0, CONTADO = 1, CREDITO = 2 }

        public enum TipoDocumentosExonerados { Ninguna = 0 }

        /// <summary>
        /// The server's clock, so every station stamps documents with the same time.
        /// </summary>
        public static DateTime Now(PgSqlConnection pConnection)
        {
            return Convert.ToDateTime(new PgSqlCommand("select localtimestamp", pConnection).ExecuteScalar());
        }

        /// <summary>
        /// The invoicing date of a branch: the date it has open, or the server's clock.
        /// </summary>
        public static DateTime FacturacionDate(ref PgSqlConnection pConnection, string pSucursal)
        {
            PgSqlCommand cmdFecha = new PgSqlCommand("select coalesce((select fecha_facturacion from public.localidades where sucursal = :sucursal), localtimestamp)", pConnection);
            cmdFecha.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            return Convert.ToDateTime(cmdFecha.ExecuteScalar());
        }
    }
}
