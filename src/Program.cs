/*
 * Starts the program from the command line: it opens one PostgreSQL connection, reads the branch
 * from the appSettings key sucursal, and hands both to the window the first argument names, or
 * prints the box labels of one request. That connection serves the whole run and is closed only
 * after Application.Run returns, so every screen shares it with its own work.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;
using Mayoreo.Formulario;
using MC9090PrinterServer.Reportes;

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

            // The connection opens before any screen is chosen, so even the usage text needs a
            // reachable database and a failing Open throws out of Main. Without a connection
            // string named Mayoreo in App.config the indexer gives null and this line throws.
            PgSqlConnection conexion = new PgSqlConnection(ConfigurationManager.ConnectionStrings["Mayoreo"].ConnectionString);
            conexion.Open();
            UsersLogin usuario = new UsersLogin();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            switch (pantalla)
            {
                case "pedido":
                    Application.Run(new frmPedidoVenta(conexion, sucursal));
                    break;
                case "administrador":
                    Application.Run(new frmAdministradorPedidos(conexion, sucursal, usuario));
                    break;
                case "bodega":
                    Application.Run(new ConsultaPedidoMayoreoSoloParaBodega(conexion, sucursal, usuario));
                    break;
                case "sincronizar":
                    Application.Run(new frmSincronizadorDatosMayoreo(conexion));
                    break;
                case "etiquetas":
                    // Needs a second argument with the request number: with none, args[1] throws
                    // IndexOutOfRangeException, and text that is not a whole number makes
                    // Convert.ToInt32 throw FormatException.
                    rptEmpaqueEtiquetasParaCajasNuevo etiquetas = new rptEmpaqueEtiquetasParaCajasNuevo(conexion, Convert.ToInt32(args[1]));
                    etiquetas.Run();
                    GrapeCity.ActiveReports.PrintExtension.Print(etiquetas.Document, false, false);
                    break;
                default:
                    // Shows only the part of the connection string before its first semicolon, the
                    // first key=value pair as the connection reports it.
                    Console.WriteLine("Conectado a " + conexion.ConnectionString.Split(';')[0] + ".");
                    Console.WriteLine("Uso: Mayoreo.exe PANTALLA");
                    Console.WriteLine("Pantallas:");
                    Console.WriteLine("  pedido        ingreso de pedidos");
                    Console.WriteLine("  administrador administración de pedidos");
                    Console.WriteLine("  bodega        consulta de pedidos para bodega");
                    Console.WriteLine("  sincronizar   descarga de los archivos para trabajar sin conexión");
                    Console.WriteLine("  etiquetas N   imprime las etiquetas de las cajas de la solicitud N");
                    conexion.Close();
                    // Running with no argument counts as asking for the usage text and returns 0.
                    // A name that matches no screen returns 1.
                    return pantalla == "" ? 0 : 1;
            }
            conexion.Close();
            return 0;
        }
    }
}
