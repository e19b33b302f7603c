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
    }
}
