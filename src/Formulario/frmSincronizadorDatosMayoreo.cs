/*
 * Downloads reference data from a PostgreSQL connection into four encrypted local files (branches,
 * customers, sellers, products), each with a matching key file, while showing progress on the
 * form. The Iniciar button starts a BackgroundWorker whose DoWork runs the four download methods
 * in turn on a worker thread, and Interrumpir asks it to stop between files. Each download method
 * counts its rows, reads them in order, and writes one header line and one line per row through a
 * TripleDES CryptoStream. It then writes that run's key and IV to a separate file. The methods
 * share the connection and the connection handler, which supplies file paths, separator characters
 * and the setup of the system files. Every label and progress-bar change from the worker thread is
 * passed to the UI thread with Invoke.
 */
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Mayoreo.Clases;

namespace Mayoreo.Formulario
{
    public partial class frmSincronizadorDatosMayoreo : Form
    {
        /// <summary>
        /// Connection used by every count query and reader in the download methods; the methods run
        /// one after another, and each closes its reader before returning.
        /// </summary>
        PgSqlConnection psConnection;

        /// <summary>
        /// Supplies the output and key file paths, the table-start and field-separator characters,
        /// and the setup call made before any file is written.
        /// </summary>
        ManejadorConexionMayoreo manejador = new ManejadorConexionMayoreo();
        
        /// <summary>
        /// The same connection reference is given to the handler, so both work against one
        /// connection.
        /// </summary>
        public frmSincronizadorDatosMayoreo(PgSqlConnection pConnection)
        {
            InitializeComponent();
            psConnection = pConnection;
            manejador.psConnection = pConnection;
            // The cross-thread check is off, as in the other screens. DoWork, which runs on a
            // worker thread, hands each change of the labels, progress bars and buttons to the
            // form's thread through Invoke.
            CheckForIllegalCrossThreadCalls = false;
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The buttons are switched before the run starts; RunWorkerCompleted switches them back
        /// when the run ends, whether it succeeded, was interrupted or failed.
        /// </summary>
        private void cmdIniciar_Click(object sender, EventArgs e)
        {
            cmdIniciar.Enabled = false;
            cmdInterrumpir.Enabled = true;
            // RunWorkerAsync throws InvalidOperationException if the worker is already busy.
            // Disabling Iniciar first prevents a second start, and a run that was interrupted is
            // awaited until it stops.
            while (Trabajador.IsBusy) Application.DoEvents();
            // DoWork runs on a thread-pool thread; this call returns at once and the UI stays
            // responsive.
            Trabajador.RunWorkerAsync();
        }

        /// <summary>
        /// Asks the worker to stop; it does so before the next file.
        /// </summary>
        private void cmdInterrumpir_Click(object sender, EventArgs e)
        {
            cmdIniciar.Enabled = true;
            cmdInterrumpir.Enabled = false;
            // Only sets CancellationPending. A file that is already being written runs to the end,
            // key file included, before DoWork checks the flag.
            Trabajador.CancelAsync();
        }

        /// <summary>
        /// Downloads the four files in a fixed order: branches, customers, sellers, products. It
        /// updates the file counter before each step and the file bar after it. An interruption
        /// ends it before the next file, as cancelled.
        /// </summary>
        private void Trabajador_DoWork(object sender, DoWorkEventArgs e)
        {
            // Resets both bars and the labels from any earlier run, because the same form can run
            // several times.
            Invoke((MethodInvoker)delegate { BarraProgresoArchivo.Value = barraProgresoRegistro.Value = 0; });
            Invoke((MethodInvoker)delegate { lblContadorArchivo.Text = "0/0"; });
            Invoke((MethodInvoker)delegate { lblContadorRegistro.Text = "0/0"; });
            Invoke((MethodInvoker)delegate { lblArchivoActual.Text = ""; });
            Invoke((MethodInvoker)delegate { lblRegistroActual.Text = ""; });

            int NumeroArchivo = 1;
            // Must match the number of download calls below; it is the denominator of both the
            // file counter and the file bar.
            int TotalArchivos =  4;

            // When setup reports failure nothing is downloaded; marking the run cancelled makes
            // RunWorkerCompleted show no message.
            if (!manejador.CrearArchivosDeSistema())
            {
                e.Cancel = true;
                Invoke((MethodInvoker)delegate { cmdInterrumpir.Enabled = false; });
                Invoke((MethodInvoker)delegate { cmdIniciar.Enabled = true; });
                return;
            }

            // Cancel set without an exception makes RunWorkerCompleted see Cancelled, so neither
            // the success nor the error message appears.
            if (Trabajador.CancellationPending) { e.Cancel = true; return; }
            Invoke((MethodInvoker)delegate { lblContadorArchivo.Text = NumeroArchivo + "/" + TotalArchivos; });
            Invoke((MethodInvoker)delegate { lblArchivoActual.Text = "Descargando Archivo de Sucursales"; });
            DescargarArchivoSucursales();
            // Percent of files finished: after the first file 1/4*100 = 25, after the second 50,
            // and after the fourth 100. The decimal cast keeps the division from truncating to 0
            // as integer division would.
            Invoke((MethodInvoker)delegate { BarraProgresoArchivo.Value = Convert.ToInt32((decimal)NumeroArchivo / (decimal)TotalArchivos * 100); });
            NumeroArchivo++;

            if (Trabajador.CancellationPending) { e.Cancel = true; return; }
            Invoke((MethodInvoker)delegate { lblContadorArchivo.Text = NumeroArchivo + "/" + TotalArchivos; });
            Invoke((MethodInvoker)delegate { lblArchivoActual.Text = "Descargando Archivo de Clientes"; });
            DescargarArchivoClientes();
            Invoke((MethodInvoker)delegate { BarraProgresoArchivo.Value = Convert.ToInt32((decimal)NumeroArchivo / (decimal)TotalArchivos * 100); });
            NumeroArchivo++;

            if (Trabajador.CancellationPending) { e.Cancel = true; return; }
            Invoke((MethodInvoker)delegate { lblContadorArchivo.Text = NumeroArchivo + "/" + TotalArchivos; });
            Invoke((MethodInvoker)delegate { lblArchivoActual.Text = "Descargando Archivo de Vendedores"; });
            DescargarArchivoVendedores();
            Invoke((MethodInvoker)delegate { BarraProgresoArchivo.Value = Convert.ToInt32((decimal)NumeroArchivo / (decimal)TotalArchivos * 100); });
            NumeroArchivo++;

            if (Trabajador.CancellationPending) { e.Cancel = true; return; }
            Invoke((MethodInvoker)delegate { lblContadorArchivo.Text = NumeroArchivo + "/" + TotalArchivos; });
            Invoke((MethodInvoker)delegate { lblArchivoActual.Text = "Descargando Archivo de Productos"; });
            DescargarArchivoProductos();
            Invoke((MethodInvoker)delegate { BarraProgresoArchivo.Value = Convert.ToInt32((decimal)NumeroArchivo / (decimal)TotalArchivos * 100); });
        }

        /// <summary>
        /// Writes active wholesale sellers ordered by code. It returns true when it finishes; any
        /// exception ends DoWork and reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private bool DescargarArchivoVendedores()
        {
            FileStream fs = File.Create(manejador.Archivo_Vendedores);
            // A new provider gets its own random key and IV, so each run encrypts every file with
            // a different key, and a data file can only be read with the key file written in the
            // same run.
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            // File.Create overwrites any earlier file. Text goes writer, then encryptor, then
            // file, so nothing reaches the disk unencrypted.
            StreamWriter sw = new StreamWriter(new CryptoStream(fs, des.CreateEncryptor(), CryptoStreamMode.Write));

            // The count uses the same filter as the reader below, so the counter's total matches
            // the rows written.
            int TotalRegistros = Convert.ToInt32(new PgSqlCommand(" select count(*) " +
                                                                  " from public.vendedores vend " +
                                                                  " where vend.activo and vend.es_mayorista", psConnection).ExecuteScalar());

            // Columns are read by position (0 code, 1 name, 2 key, 3 branch), so their order must
            // stay in step with the header line and the WriteLine below.
            PgSqlDataReader reader = new PgSqlCommand(@" select vend.codigovendedor," +
                                                       @"	                               vend.nombre," +
                                                       @"                                   vend.clave," +
                                                       @"                                   vend.sucursal"+
                                                       @"                            from public.vendedores vend" +
                                                       @"                            where vend.activo and vend.es_mayorista" +
                                                       @"                            order by vend.codigovendedor", psConnection).ExecuteReader();

            
            // The header starts with the handler's table-start character and names the columns in
            // the order the data lines use, joined by the field separator.
            sw.WriteLine(manejador.Caracter_Inicio_Tabla + "codigovendedor" + manejador.Caracter_Especial + "nombre" + manejador.Caracter_Especial + "clave" + manejador.Caracter_Especial + "sucursal");

            int NumeroRegistro = 0;
            // Clears what the previous file left on the record label and counter before the first
            // row of this file.
            Invoke((MethodInvoker)delegate { lblRegistroActual.Text = ""; });
            Invoke((MethodInvoker)delegate { lblContadorRegistro.Text = "0/0"; });

            // When there are no rows the loop never runs; the counter stays at 0/0 and the record
            // bar keeps its last value.
            while (reader.Read())
            {
                NumeroRegistro++;
                // Invoke waits until the UI thread has run the delegate, so the captured counter
                // and the reader still point at the current row when the label is set.
                Invoke((MethodInvoker)delegate { lblContadorRegistro.Text = NumeroRegistro.ToString() + "/" + TotalRegistros; });
                Invoke((MethodInvoker)delegate { lblRegistroActual.Text = reader.GetString(1); });
                // One line per row: the four values joined by the separator character, in header
                // order.
                sw.WriteLine(reader.GetString(0) + manejador.Caracter_Especial + reader.GetString(1) + manejador.Caracter_Especial + reader.GetString(2) + manejador.Caracter_Especial + reader.GetString(3));
                // Record bar as a percent: with 3 rows, row 1 gives 33.33, which rounds to 33, and
                // row 2 gives 66.67, which rounds to 67.
                Invoke((MethodInvoker)delegate { barraProgresoRegistro.Value = Convert.ToInt32((decimal)NumeroRegistro / (decimal)TotalRegistros * 100); });
            }
            // Closing the reader frees the connection for the commands of the next download
            // method.
            reader.Close();

            sw.Flush();
            // Closing the writer also closes the CryptoStream, which writes the final padded
            // block, and then the file stream. The data file is therefore complete before its key
            // is saved.
            sw.Close();

            // The key file holds the raw key bytes followed by the raw IV bytes.
            // BinaryWriter.Write(byte[]) adds no length prefix, so a reader must know both sizes:
            // 24 and 8 bytes with the provider's default 192-bit key and 64-bit block.
            BinaryWriter bw = new BinaryWriter(File.Create(manejador.Archivo_Vendedores_key));
            bw.Write(des.Key);
            bw.Write(des.IV);
            bw.Flush();
            bw.Close();

            return true;
        }

        /// <summary>
        /// Writes enabled, wholesale, non-special products ordered by code, with three computed
        /// prices and five per-branch stock sums.
        /// </summary>
        private bool DescargarArchivoProductos()
        {
            FileStream fs = File.Create(manejador.Archivo_Productos);
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            StreamWriter sw = new StreamWriter(new CryptoStream(fs, des.CreateEncryptor(), CryptoStreamMode.Write));

            // Same filter as the reader's where clause, so the total shown in the counter matches
            // the rows read.
            int TotalRegistros = Convert.ToInt32(new PgSqlCommand(" select count(*) " +
                                                                  " from public.producto pro " +
                                                                  " where not pro.inhabilitado and pro.es_mayoreable and not pro.especial", psConnection).ExecuteScalar());

            // Columns 0–3 come from the product; 4–6 are the first price returned by each price
            // function for the product; 7–11 are stock sums for five branch codes, in the same
            // order as the header.
            PgSqlDataReader reader = new PgSqlCommand(@" select pro.codigoproducto," +
                                                       @"	                               pro.oem," +
                                                       @"                                   pro.descripcion," +
                                                       @"                                   pro.marca," +
                                                       @"                                   (" +
                                                       @"                                   select precio from autorizaciones_precio.producto_calcular_precio_mayorista (pro.codigoproducto, '80',0,2) as preciomayorista limit 1       " +
                                                       @"                                   ) as preciomayorista," +
                                                       @"                                   (" +
                                                       @"                                   select precio from autorizaciones_precio.producto_calcular_precio_flota (pro.codigoproducto, '80',0,2) as preciomayorista limit 1       " +
                                                       @"                                   ) as precioflota," +
                                                       @"                                          (" +
                                                       @"                                   select precio from autorizaciones_precio.producto_calcular_precio_detalle (pro.codigoproducto, '80',0,2) as preciomayorista limit 1       " +
                                                       @"                                   ) as preciodetalle," +
                                                       @"                                   " +
                                                       @"                                   (select sum(inv.cantidad)" +
                                                       @"                                   from public.inventario inv" +
                                                       @"                                   where inv.sucursal = '00' and" +
                                                       @"    	                                 inv.codigoproducto = pro.codigoproducto) as inventariobodega," +
                                                       @"" +
                                                       @"                                   (select sum(inv.cantidad)" +
                                                       @"                                   from public.inventario inv" +
                                                       @"                                   where inv.sucursal = '01' and" +
                                                       @"    	                                 inv.codigoproducto = pro.codigoproducto) as inventariocba," +
                                                       @"                                " +
                                                       @"                                   (select sum(inv.cantidad)" +
                                                       @"                                   from public.inventario inv" +
                                                       @"                                   where inv.sucursal = '04' and" +
                                                       @"    	                                 inv.codigoproducto = pro.codigoproducto) as inventariosps," +
                                                       @"" +
                                                       @"                                   (select sum(inv.cantidad)" +
                                                       @"                                   from public.inventario inv" +
                                                       @"                                   where inv.sucursal = '05' and" +
                                                       @"    	                                 inv.codigoproducto = pro.codigoproducto) as inventarioteg," +
                                                       @"" +
                                                       @"                                   (select sum(inv.cantidad)" +
                                                       @"                                   from public.inventario inv" +
                                                       @"                                   where inv.sucursal = '80' and" +
                                                       @"    	                                 inv.codigoproducto = pro.codigoproducto) as inventariomayoreo" +
                                                       @"" +
                                                       @"                            from public.producto pro" +
                                                       @"                            where not pro.inhabilitado and" +
                                                       @" 	                              pro.es_mayoreable and not pro.especial" +
                                                       @"                            order by pro.codigoproducto", psConnection).ExecuteReader();

            
            // Twelve column names; their order must match positions 0–11 in the WriteLine inside
            // the loop.
            sw.WriteLine(manejador.Caracter_Inicio_Tabla + "codigoproducto" + manejador.Caracter_Especial + "oem" + manejador.Caracter_Especial + "descripcion" + manejador.Caracter_Especial + "marca" + manejador.Caracter_Especial+"preciomayorista" + manejador.Caracter_Especial + "precioflota" + manejador.Caracter_Especial + "preciodetalle" + manejador.Caracter_Especial + "inventariobodega" + manejador.Caracter_Especial + "inventariocba" + manejador.Caracter_Especial + "inventariosps" + manejador.Caracter_Especial + "inventarioteg" + manejador.Caracter_Especial + "inventariomayoreo");

            int NumeroRegistro = 0;
            Invoke((MethodInvoker)delegate { lblRegistroActual.Text = ""; });
            Invoke((MethodInvoker)delegate { lblContadorRegistro.Text = "0/0"; });

            while (reader.Read())
            {
                NumeroRegistro++;
                Invoke((MethodInvoker)delegate { lblContadorRegistro.Text = NumeroRegistro.ToString() + "/" + TotalRegistros; });
                Invoke((MethodInvoker)delegate { lblRegistroActual.Text = reader.GetString(2); });
                // The three price columns are written as read, while the five stock columns go
                // through Existencia, because a branch with no inventory rows gives a NULL sum.
                sw.WriteLine(reader.GetString(0) + manejador.Caracter_Especial + reader.GetString(1) + manejador.Caracter_Especial + reader.GetString(2) + manejador.Caracter_Especial + reader.GetString(3) + manejador.Caracter_Especial + reader.GetString(4) + manejador.Caracter_Especial + reader.GetString(5) + manejador.Caracter_Especial + reader.GetString(6) + manejador.Caracter_Especial + Existencia(reader, 7) + manejador.Caracter_Especial + Existencia(reader, 8) + manejador.Caracter_Especial + Existencia(reader, 9) + manejador.Caracter_Especial + Existencia(reader, 10) + manejador.Caracter_Especial + Existencia(reader, 11));
                Invoke((MethodInvoker)delegate { barraProgresoRegistro.Value = Convert.ToInt32((decimal)NumeroRegistro / (decimal)TotalRegistros * 100); });
            }
            reader.Close();

            sw.Flush();
            sw.Close();

            BinaryWriter bw = new BinaryWriter(File.Create(manejador.Archivo_Productos_key));
            bw.Write(des.Key);
            bw.Write(des.IV);
            bw.Flush();
            bw.Close();

            return true;
        }

        /// <summary>
        /// The stock of a branch as written to the products file: a product without stock rows for
        /// the branch sums to NULL, which is no stock.
        /// </summary>
        private static string Existencia(PgSqlDataReader reader, int columna)
        {
            // Example: a product with no rows for branch '04' gets a NULL sum in column 9, which
            // is written as "0"; a sum of 12 is written as the text of that value.
            return reader.GetValue(columna) == DBNull.Value ? "0" : reader.GetString(columna);
        }

        /// <summary>
        /// Writes credit customers. The rows come from a database function, and the total comes
        /// from a separate count query on the customer table.
        /// </summary>
        private bool DescargarArchivoClientes()
        {
            FileStream fs = File.Create(manejador.Archivo_Clientes);
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            StreamWriter sw = new StreamWriter(new CryptoStream(fs, des.CreateEncryptor(), CryptoStreamMode.Write));

            // This filter sets only the denominator shown in the counter and used by the record
            // bar. The rows written are whatever the function below returns.
            int TotalRegistros = Convert.ToInt32(new PgSqlCommand(" select count(*)" +
                                                                  " from public.clientescredito cl" +
                                                                  " where cl.activo and not cl.es_incobrable ", psConnection).ExecuteScalar());

            // The function's output is read by position 0–8, so its column order must match the
            // nine names in the header.
            PgSqlDataReader reader = new PgSqlCommand(@" select * from public.ft_get_registros_clientescredito_v2();", psConnection).ExecuteReader();


            // Nine columns, from credit account through seller, in the order the loop writes them.
            sw.WriteLine(manejador.Caracter_Inicio_Tabla + "cuentacredito" + manejador.Caracter_Especial + "codigocliente" + manejador.Caracter_Especial + "nombre" + manejador.Caracter_Especial + "rtn" + manejador.Caracter_Especial+ "telefono1" + manejador.Caracter_Especial+ "telefono2" + manejador.Caracter_Especial+ "direccion" + manejador.Caracter_Especial+ "diasplazo" + manejador.Caracter_Especial + "vendedor");

            int NumeroRegistro = 0;
            Invoke((MethodInvoker)delegate { lblRegistroActual.Text = ""; });
            Invoke((MethodInvoker)delegate { lblContadorRegistro.Text = "0/0"; });

            while (reader.Read())
            {
                NumeroRegistro++;
                Invoke((MethodInvoker)delegate { lblContadorRegistro.Text = NumeroRegistro.ToString() + "/" + TotalRegistros; });
                Invoke((MethodInvoker)delegate { lblRegistroActual.Text = reader.GetString(2); });
                // Each of the nine values is read as a string and joined with the separator in
                // header order.
                sw.WriteLine(reader.GetString(0) + manejador.Caracter_Especial + reader.GetString(1) + manejador.Caracter_Especial + reader.GetString(2) + manejador.Caracter_Especial + reader.GetString(3) + manejador.Caracter_Especial + reader.GetString(4) + manejador.Caracter_Especial + reader.GetString(5) + manejador.Caracter_Especial + reader.GetString(6) + manejador.Caracter_Especial + reader.GetString(7) + manejador.Caracter_Especial + reader.GetString(8));
                Invoke((MethodInvoker)delegate { barraProgresoRegistro.Value = Convert.ToInt32((decimal)NumeroRegistro / (decimal)TotalRegistros * 100); });
            }
            reader.Close();

            sw.Flush();
            sw.Close();

            BinaryWriter bw = new BinaryWriter(File.Create(manejador.Archivo_Clientes_key));
            bw.Write(des.Key);
            bw.Write(des.IV);
            bw.Flush();
            bw.Close();

            return true;
        }

        /// <summary>
        /// Runs first in DoWork and writes active branches ordered by branch code.
        /// </summary>
        private bool DescargarArchivoSucursales()
        {
            FileStream fs = File.Create(manejador.Archivo_Sucursales);
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            StreamWriter sw = new StreamWriter(new CryptoStream(fs, des.CreateEncryptor(), CryptoStreamMode.Write));

            // Counts active branches with the same condition the reader uses.
            int TotalRegistros = Convert.ToInt32(new PgSqlCommand(" select count(*)" +
                                                                  " from localidades loc" +
                                                                  " where loc.activa ", psConnection).ExecuteScalar());

            // The first five columns are not qualified, and the two mail columns are qualified
            // with the table alias. All seven are written by position 0–6.
            PgSqlDataReader reader = new PgSqlCommand(@"select sucursal," +
                                                       @"	                               descripcion," +
                                                       @"                                   direccion," +
                                                       @"                                   telefono," +
                                                       @"                                   fax," +
                                                       @"                                   loc.correo_ventas," +
                                                       @"                                   loc.correo_sucursal" +
                                                       @"                            from localidades loc" +
                                                       @"                            where loc.activa" +
                                                       @"                            order by loc.sucursal", psConnection).ExecuteReader();


            sw.WriteLine(manejador.Caracter_Inicio_Tabla + "sucursal" + manejador.Caracter_Especial + "descripcion" + manejador.Caracter_Especial + "direccion" + manejador.Caracter_Especial + "telefono" + manejador.Caracter_Especial + "fax" + manejador.Caracter_Especial + "correo_ventas" + manejador.Caracter_Especial + "correo_sucursal");

            int NumeroRegistro = 0;
            Invoke((MethodInvoker)delegate { lblRegistroActual.Text = ""; });
            Invoke((MethodInvoker)delegate { lblContadorRegistro.Text = "0/0"; });

            while (reader.Read())
            {
                NumeroRegistro++;
                Invoke((MethodInvoker)delegate { lblContadorRegistro.Text = NumeroRegistro.ToString() + "/" + TotalRegistros; });
                Invoke((MethodInvoker)delegate { lblRegistroActual.Text = reader.GetString(1); });
                // Seven values per line, matching the seven header names above.
                sw.WriteLine(reader.GetString(0) + manejador.Caracter_Especial + reader.GetString(1) + manejador.Caracter_Especial + reader.GetString(2) + manejador.Caracter_Especial + reader.GetString(3) + manejador.Caracter_Especial + reader.GetString(4) + manejador.Caracter_Especial + reader.GetString(5) + manejador.Caracter_Especial + reader.GetString(6));
                Invoke((MethodInvoker)delegate { barraProgresoRegistro.Value = Convert.ToInt32((decimal)NumeroRegistro / (decimal)TotalRegistros * 100); });
            }
            reader.Close();

            sw.Flush();
            sw.Close();

            // Same layout as the other key files: key bytes, then IV bytes, from this method's own
            // provider.
            BinaryWriter bw = new BinaryWriter(File.Create(manejador.Archivo_Sucursales_key));
            bw.Write(des.Key);
            bw.Write(des.IV);
            bw.Flush();
            bw.Close();

            return true;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. It restores the buttons and hides the blinking
        /// "Encriptando" label so that it does not stay on screen. Success is told only when every
        /// file was written; a failed download tells its error, an interrupted one nothing.
        /// </summary>
        private void Trabajador_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Buttons are restored here on the UI thread for every outcome, including the early
            // return when setup fails.
            cmdIniciar.Enabled = true;
            cmdInterrumpir.Enabled = false;
            lblEncriptando.Visible = false;
            // An exception thrown in DoWork, such as a failed query or file write, arrives here as
            // e.Error instead of being raised on the worker thread.
            if (e.Error != null)
                CajaDialogo.Error("No se pudo terminar la descarga de archivos.\n" + e.Error.Message);
            else if (!e.Cancelled)
                CajaDialogo.Information("Descarga de archivos terminada con exito, ahora puede trabajar en el sistema sin conexión.");
        }

        /// <summary>
        /// Each tick of the Windows Forms timer inverts the label's visibility, making the warning
        /// blink. The designer leaves Interval at its default of 100 ms.
        /// </summary>
        private void Temporizador_Tick(object sender, EventArgs e)
        {
            lblEncriptando.Visible = !lblEncriptando.Visible;
        }
    }
}
