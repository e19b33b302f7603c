using System;
using System.Configuration;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Mayoreo
{
    static class Program
    {
        /// <summary>
        /// Opens the connection of App.config and runs the screen the first argument names.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            string pantalla = args.Length > 0 ? args[0] : "";
            string sucursal = ConfigurationManager.AppSettings["sucursal"];

            PgSqlConnection conexion = new PgSqlConnection(ConfigurationManager.ConnectionStrings["Mayoreo"].ConnectionString);
            conexion.Open();
            UsersLogin usuario = new UsersLogin();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            switch (pantalla)
            {
                default:
                    Console.WriteLine("Conectado a " + conexion.ConnectionString.Split(';')[0] + ".");
                    Console.WriteLine("Uso: Mayoreo.exe PANTALLA");
                    Console.WriteLine("Pantallas: (ninguna todavía)");
                    conexion.Close();
                    return pantalla == "" ? 0 : 1;
            }
        }
    }
}
