using System.Configuration;
using Devart.Data.PostgreSql;

namespace Mayoreo.Tests
{
    /// <summary>
    /// The local database of db/crear_base.sh, reached through the program's own App.config.
    /// </summary>
    static class BaseDatos
    {
        // The forms' workers build forms on pool threads. Without a Windows Forms context on them,
        // a worker started there reports its end on the pool instead of to a thread that never
        // pumps messages, so its IsBusy turns false.
        static BaseDatos()
        {
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public static PgSqlConnection Abrir()
        {
            PgSqlConnection conexion = new PgSqlConnection(ConfigurationManager.ConnectionStrings["Mayoreo"].ConnectionString);
            conexion.Open();
            return conexion;
        }

        public static object Valor(PgSqlConnection conexion, string sql, string parametro = null)
        {
            PgSqlCommand comando = new PgSqlCommand(sql, conexion);
            if (parametro != null) comando.Parameters.Add("p", PgSqlType.VarChar).Value = parametro;
            return comando.ExecuteScalar();
        }
    }
}
