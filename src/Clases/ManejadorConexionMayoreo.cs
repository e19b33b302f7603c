/*
 * Manages the offline data of the wholesale app. It builds fixed paths for four data files and
 * four matching key files under a working folder inside the user's Personal folder, and reads the
 * seller code, the offline flag and the branch from the application settings.
 * Es_la_configuracion_valida checks the offline flag, the seller code and the data files, and
 * CrearArchivosDeSistema creates the folder and the data files. Each LlenarTabla method reads its
 * key file, decrypts its data file line by line, skips header lines, splits each remaining line
 * into fields and adds one row per line to a table of the dsBDLocalMayoreo dataset. All methods
 * share the path and separator fields set in the constructor.
 */
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Mayoreo.Datasets;
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;

namespace Mayoreo.Clases
{
    public class ManejadorConexionMayoreo
    {
        public string BaseDir;
        public string WorkingDir;
        public string Nombre_Archivo_Sucursales;
        public string Nombre_Archivo_Clientes;
        public string Nombre_Archivo_Productos;
        public string Nombre_Archivo_Vendedores;

        

        /// <summary>
        /// Full paths built in the constructor as WorkingDir + "\\" + file name, so they use a
        /// Windows-style separator.
        /// </summary>
        public string Archivo_Vendedores;
        public string Archivo_Productos;
        public string Archivo_Clientes;
        public string Archivo_Sucursales;

        /// <summary>
        /// Each key file must start with 24 bytes of TripleDES key followed by 8 bytes of IV; the
        /// loaders read nothing beyond those 32 bytes.
        /// </summary>
        public string Archivo_Vendedores_key;
        public string Archivo_Productos_key;
        public string Archivo_Clientes_key;
        public string Archivo_Sucursales_key;

        /// <summary>
        /// Every loader skips a decrypted line that begins with this character, so it marks header
        /// lines rather than data.
        /// </summary>
        public char Caracter_Inicio_Tabla = '#';
        /// <summary>
        /// Field separator within a data line; fields are located by position, and each is trimmed
        /// after splitting.
        /// </summary>
        public char Caracter_Especial = '|';


        public string Nombre_Archivo_Sucursales_Key;
        public string Nombre_Archivo_Clientes_Key;
        public string Nombre_Archivo_Productos_Key;
        public string Nombre_Archivo_Vendedores_Key;

        public PgSqlConnection psConnection;
        /// <summary>
        /// True only when the setting parses as a boolean true; a failed parse leaves it false.
        /// </summary>
        public bool SistemaHabilitadoParaTrabajarSinConexion;
        public string CodigoVendedor;

        public string SucursalAsignada;
        /// <summary>
        /// All paths are computed here from fixed names, so they depend only on the current user's
        /// Personal folder.
        /// </summary>
        public ManejadorConexionMayoreo()
        {

            this.BaseDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            this.WorkingDir = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Mayoreo_GALNELIN";
            this.Nombre_Archivo_Vendedores = "Vendedores.galnelin";
            this.Nombre_Archivo_Sucursales = "Sucursales.galnelin";

            this.Nombre_Archivo_Productos = "Productos.galnelin";
            this.Nombre_Archivo_Clientes = "Clientes.galnelin";


            this.Archivo_Vendedores = WorkingDir + "\\"+Nombre_Archivo_Vendedores;
            this.Archivo_Productos = WorkingDir + "\\" + Nombre_Archivo_Productos;
            this.Archivo_Clientes = WorkingDir + "\\" + Nombre_Archivo_Clientes;
            this.Archivo_Sucursales = WorkingDir + "\\" + Nombre_Archivo_Sucursales;



            this.Nombre_Archivo_Sucursales_Key = "Sucursales.key";
            this.Nombre_Archivo_Vendedores_Key ="Vendedores.key";
            this.Nombre_Archivo_Clientes_Key = "Clientes.key";
            this.Nombre_Archivo_Productos_Key = "Productos.key";


            this.Archivo_Sucursales_key = WorkingDir + "\\" + Nombre_Archivo_Sucursales_Key;
            this.Archivo_Vendedores_key = WorkingDir + "\\" + Nombre_Archivo_Vendedores_Key;
            this.Archivo_Productos_key = WorkingDir + "\\" + Nombre_Archivo_Productos_Key;
            this.Archivo_Clientes_key = WorkingDir + "\\" + Nombre_Archivo_Clientes_Key;


            try
            {                
                // The AppSettings indexer returns null for a missing key instead of throwing, so a
                // missing key leaves CodigoVendedor null with no dialog; the catch runs only if
                // reading the configuration itself fails.
                this.CodigoVendedor = ConfigurationManager.AppSettings["CodigoVendedor"];
            }
            catch (Exception exc)
            {
                this.CodigoVendedor = "";
                CajaDialogo.Error("No se encontro configurada la llave 'CodigoVendedor' en esta computadora'. Sin esta llave el sistema no puede trabajar sin conexión.\n" + exc.Message);
            }
            try
            {                
                // Convert.ToBoolean(null) returns false, so a missing key quietly disables offline
                // work; text other than "true" or "false" (any case) throws FormatException and
                // shows the dialog.
                this.SistemaHabilitadoParaTrabajarSinConexion = Convert.ToBoolean(ConfigurationManager.AppSettings["SistemaHabilitadoParaTrabajarSinConexion"]);
            }
            catch (Exception exc)
            {
                this.SistemaHabilitadoParaTrabajarSinConexion = false;
                CajaDialogo.Error("No se encontro configurada la llave 'SistemaHabilitadoParaTrabajarSinConexion' en esta computadora'. Sin esta llave el sistema no puede trabajar sin conexión.\n" + exc.Message);
            }
            // No error handling here; a missing "sucursal" key leaves SucursalAsignada null.
            this.SucursalAsignada = ConfigurationManager.AppSettings["sucursal"];
        } 
        /// <summary>
        /// Checks run in a fixed order: flag, seller code, then the seller, product, client and
        /// branch files. It stops at the first failure, shows one dialog naming it and returns
        /// false. Key files are not checked. Example: flag true, code "V01", product file missing
        /// gives the product dialog and false.
        /// </summary>
        public bool Es_la_configuracion_valida()
        {
            if (this.SistemaHabilitadoParaTrabajarSinConexion)
            {                
                if (!string.IsNullOrEmpty(CodigoVendedor))
                {
                    if (File.Exists(Archivo_Vendedores))
                    {
                        if (File.Exists(Archivo_Productos))
                        {
                            if (File.Exists(Archivo_Clientes))
                            {
                                if (File.Exists(Archivo_Sucursales))
                                {
                                    return true;                                    
                                }
                                else
                                {
                                    CajaDialogo.Error("Esta computadora no esta configurada para trabajar sin conexión, No se encontro archivo de Sucursales");
                                }
                            }
                            else
                            {
                                CajaDialogo.Error("Esta computadora no esta configurada para trabajar sin conexión, No se encontro archivo de Clientes");
                            }
                        }
                        else
                        {
                            CajaDialogo.Error("Esta computadora no esta configurada para trabajar sin conexión, No se encontro archivo de Productos");
                        }
                    }
                    else
                    {
                        CajaDialogo.Error("Esta computadora no esta configurada para trabajar sin conexión, No se encontro archivo de Vendedor");
                    }
                   
                }
                else
                {
                    CajaDialogo.Error("Esta computadora no tiene configurador el Vendedor Mayorista.");
                }
            }
            else
            {
                CajaDialogo.Error("Esta computadora no esta configurada para trabajar sin conexión.");
            }
            return false;
        }
        /// <summary>
        /// Creates WorkingDir if needed, then creates the four data files. File.Create replaces any
        /// existing file with an empty one, so calling this on a configured machine empties its
        /// data. Key files are not created. If one creation fails, the files created before it
        /// remain.
        /// </summary>
        public bool CrearArchivosDeSistema()
        {
            if (!Directory.Exists(WorkingDir))
            {
                Directory.CreateDirectory(WorkingDir);
            }
                        
            
            try
            {
                // Close releases each handle at once so the files can be opened again later.
                File.Create(Archivo_Sucursales).Close();
                File.Create(Archivo_Clientes).Close();
                File.Create(Archivo_Productos).Close();
                File.Create(Archivo_Vendedores).Close();
                return true;
            }            

            catch (System.Exception excepcion)
            {
                CajaDialogo.Error("No se pudo crear el archivo de sucursales.\n" + excepcion.Message);
                return false;
            }


        }
        /// <summary>
        /// Clearing first means repeated calls replace the table contents instead of adding
        /// duplicates. Failures such as a missing file, a short key file or a short line surface as
        /// exceptions; the method never returns false.
        /// </summary>
        public bool LlenarTablaVendedores(ref dsBDLocalMayoreo dsBDLocalMayoreo1)
        {
            dsBDLocalMayoreo1.Vendedores.Clear();

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            BinaryReader binRdr1 = new BinaryReader(System.IO.File.OpenRead(Archivo_Vendedores_key));
            // If the key file holds fewer than 24 bytes, ReadBytes returns a shorter array and the
            // assignment to Key throws.
            tdes.Key = binRdr1.ReadBytes(24);
            tdes.IV = binRdr1.ReadBytes(8);
            binRdr1.Close();
            string s;

            // The file is decrypted as it is read; StreamReader decodes the plaintext with its
            // default UTF-8 detection.
            StreamReader reader1 = new StreamReader(new CryptoStream(File.OpenRead(Archivo_Vendedores), tdes.CreateDecryptor(), CryptoStreamMode.Read));

            while (!reader1.EndOfStream)
            {
                s = reader1.ReadLine();
                // Empty lines are not skipped, so an empty line reaches the split and fails on the
                // missing second field.
                if (!(s.StartsWith(Caracter_Inicio_Tabla.ToString())))
                {
                    // Each line needs at least four fields; fewer throws IndexOutOfRangeException
                    // and extra fields are ignored. Example: "K1 | 015 | user | 2" adds the row
                    // ("K1", "015", "user", "2").
                    string key1 = s.Split(Caracter_Especial)[0].Trim();
                    string codigo1 = s.Split(Caracter_Especial)[1].Trim();
                    string login1 = s.Split(Caracter_Especial)[2].Trim();
                    string Sucursal1 = s.Split(Caracter_Especial)[3].Trim();
                    dsBDLocalMayoreo1.Vendedores.AddVendedoresRow(key1, codigo1, login1, Sucursal1);
                }

            }
            reader1.Close();

            return true;
        }
        /// <summary>
        /// Same decrypt-and-split steps as the seller loader, with the client key and data files.
        /// </summary>
        public bool LlenarTablaClientesCredito(ref dsBDLocalMayoreo dsBDLocalMayoreo1)
        {
            dsBDLocalMayoreo1.ClientesCredito.Clear();

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            BinaryReader binRdr1 = new BinaryReader(System.IO.File.OpenRead(Archivo_Clientes_key));
            tdes.Key = binRdr1.ReadBytes(24);
            tdes.IV = binRdr1.ReadBytes(8);
            binRdr1.Close();
            string s;

            StreamReader reader1 = new StreamReader(new CryptoStream(File.OpenRead(Archivo_Clientes), tdes.CreateDecryptor(), CryptoStreamMode.Read));

            while (!reader1.EndOfStream)
            {
                s = reader1.ReadLine();
                if (!(s.StartsWith(Caracter_Inicio_Tabla.ToString())))
                {
                    // Needs at least nine fields; all are stored as text, including the credit
                    // limit, activation date and active flag, so no number or date parsing happens
                    // here.
                    string key = s.Split(Caracter_Especial)[0].Trim();
                    string codigo = s.Split(Caracter_Especial)[1].Trim();
                    string nombre = s.Split(Caracter_Especial)[2].Trim();
                    string RFC = s.Split(Caracter_Especial)[3].Trim();
                    string Domicilio = s.Split(Caracter_Especial)[4].Trim();
                    string Telefonos = s.Split(Caracter_Especial)[5].Trim();
                    string LimiteDeCredito = s.Split(Caracter_Especial)[6].Trim();
                    string FechaActivacion= s.Split(Caracter_Especial)[7].Trim();
                    string Activo= s.Split(Caracter_Especial)[8].Trim();

                    dsBDLocalMayoreo1.ClientesCredito.AddClientesCreditoRow(key, codigo, nombre, RFC, Domicilio, Telefonos, LimiteDeCredito, FechaActivacion, Activo);
                }

            }
            reader1.Close();
            return true;
        }
        /// <summary>
        /// Same decrypt-and-split steps as the seller loader, with the branch key and data files.
        /// </summary>
        public bool LlenarTablaSucursales(ref dsBDLocalMayoreo dsBDLocalMayoreo1)
        {
            dsBDLocalMayoreo1.Sucursales.Clear();

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            BinaryReader binRdr1 = new BinaryReader(System.IO.File.OpenRead(Archivo_Sucursales_key));
            tdes.Key = binRdr1.ReadBytes(24);
            tdes.IV = binRdr1.ReadBytes(8);
            binRdr1.Close();
            string s;

            StreamReader reader1 = new StreamReader(new CryptoStream(File.OpenRead(Archivo_Sucursales), tdes.CreateDecryptor(), CryptoStreamMode.Read));

            while (!reader1.EndOfStream)
            {
                s = reader1.ReadLine();
                if (!(s.StartsWith(Caracter_Inicio_Tabla.ToString())))
                {
                    // Needs at least seven fields: key, server, user, password, database name,
                    // phones and abbreviation, all stored as trimmed text.
                    string key = s.Split(Caracter_Especial)[0].Trim();
                    string servidor = s.Split(Caracter_Especial)[1].Trim();
                    string usuario = s.Split(Caracter_Especial)[2].Trim();
                    string Contrasena = s.Split(Caracter_Especial)[3].Trim();
                    string NombreBD = s.Split(Caracter_Especial)[4].Trim();
                    string Telefonos = s.Split(Caracter_Especial)[5].Trim();
                    string Abrevicion = s.Split(Caracter_Especial)[6].Trim();
                    dsBDLocalMayoreo1.Sucursales.AddSucursalesRow(key, servidor, usuario, Contrasena, NombreBD, Telefonos, Abrevicion);
                }

            }
            reader1.Close();
            return true;
        }
        /// <summary>
        /// Same decrypt-and-split steps as the other loaders, but numeric fields are converted, so
        /// a badly formatted number stops the whole load with an exception after the table has been
        /// cleared.
        /// </summary>
        public bool LlenarTablaProductos(ref dsBDLocalMayoreo dsBDLocalMayoreo1)
        {
            dsBDLocalMayoreo1.Productos.Clear();

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            BinaryReader binRdr1 = new BinaryReader(System.IO.File.OpenRead(Archivo_Productos_key));
            tdes.Key = binRdr1.ReadBytes(24);
            tdes.IV = binRdr1.ReadBytes(8);
            binRdr1.Close();
            string s;

            StreamReader reader1 = new StreamReader(new CryptoStream(File.OpenRead(Archivo_Productos), tdes.CreateDecryptor(), CryptoStreamMode.Read));

            while (!reader1.EndOfStream)
            {
                s = reader1.ReadLine();
                if (!(s.StartsWith(Caracter_Inicio_Tabla.ToString())))
                {

                    // A line needs at least twelve fields, indexes 0 to 11.
                    string Key = s.Split(Caracter_Especial)[0].Trim();
                    string Codigo = s.Split(Caracter_Especial)[1].Trim();//codigo
                    string Descripción = s.Split(Caracter_Especial)[2].Trim();//descripcion
                    // Field 3, the brand, has no column here.
                    decimal Costo = Convert.ToDecimal(s.Split(Caracter_Especial)[4].Trim());//costo
                    // Convert.ToDecimal uses the current culture, so the decimal separator in the
                    // file must match the machine's culture; "12.50" reads as 12.50 under en-US.
                    decimal Precio1 = Convert.ToDecimal(s.Split(Caracter_Especial)[5].Trim());//precio
                    decimal Precio2 = Convert.ToDecimal(s.Split(Caracter_Especial)[6].Trim());//precio2
                    // Convert.ToInt32 accepts only whole numbers here; text such as "5.0" throws
                    // FormatException.
                    int Mayoreo1 = Convert.ToInt32(s.Split(Caracter_Especial)[7].Trim());//Cantidad de Mayoreo 1
                    int Mayoreo2 = Convert.ToInt32(s.Split(Caracter_Especial)[8].Trim());
                    int Mayoreo3 = Convert.ToInt32(s.Split(Caracter_Especial)[9].Trim());
                    int Mayoreo4 = Convert.ToInt32(s.Split(Caracter_Especial)[10].Trim());
                    int Existencias = Convert.ToInt32(s.Split(Caracter_Especial)[11].Trim());


                    // Field order in the row differs from the file order because index 3 is not
                    // passed on.
                    dsBDLocalMayoreo1.Productos.AddProductosRow(Key, Codigo, Descripción, Costo, Precio1, Precio2, Mayoreo1, Mayoreo2, Mayoreo3, Mayoreo4, Existencias);
                }

            }
            reader1.Close();
            return true;
        }

    }
}
