/*
 * Integration tests for the synchronizer form and ManejadorConexionMayoreo, which share local
 * files at the manager's paths. The download test seeds vendors, credit clients and a product,
 * clicks the start button, and waits on the dialog messages collected in Dialogos.Vistos. It then
 * reads the files back into dsBDLocalMayoreo. The other tests cover a file path that cannot be
 * written and a missing file. Each test calls Dialogos.Iniciar before the step whose messages it
 * checks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Mayoreo.Clases;
using Mayoreo.Datasets;
using Mayoreo.Formulario;
using Xunit;

namespace Mayoreo.Tests
{
    public class SincronizadorTests
    {
        /// <summary>
        /// Find searches child controls recursively; indexing [0] throws if no control has that
        /// name.
        /// </summary>
        static T Control<T>(Form formulario, string nombre) where T : Control
        {
            return (T)formulario.Controls.Find(nombre, true)[0];
        }

        [Fact]
        public void LaDescargaEscribeLosArchivosYSeLeenDeVuelta()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            // Deletes run first so that reruns start clean. The vendor upsert makes SV1 active and
            // wholesale again, and C-101 is marked uncollectible so that it should not be
            // exported. array_position sets each existing PS-1 stock row to its branch's 1-based
            // position (00→1, 01→2, 04→3, 05→4, 80→5), and then the 04 row is removed.
            BaseDatos.Valor(conexion, @"delete from public.inventario where codigoproducto = 'PS-1'; delete from public.producto where codigoproducto = 'PS-1';
                delete from public.clientescredito where cuentacredito in ('C-100', 'C-101');
                insert into public.vendedores (codigovendedor, nombre, clave, sucursal) values ('SV1', 'Ana Sync', 'k1', '80') on conflict (codigovendedor) do update set activo = true, es_mayorista = true;
                insert into public.clientescredito (cuentacredito, codigocliente, nombre, rtn, telefono1, telefono2, direccion, diasplazo, vendedor)
                    values ('C-100', 'CL100', 'Taller Sync', '0801', '2233', '4455', 'Col. Centro', 45, 'SV1');
                insert into public.clientescredito (cuentacredito, codigocliente, nombre, es_incobrable) values ('C-101', 'CL101', 'Incobrable', true);
                insert into public.producto (codigoproducto, oem, descripcion, marca, precio_mayorista, precio_flota, precio_detalle)
                    values ('PS-1', 'OEM-S1', 'Filtro Sync', 'MarcaX', 80.50, 90.25, 120.00);
                update public.inventario set cantidad = array_position(array['00', '01', '04', '05', '80'], sucursal) where codigoproducto = 'PS-1';
                delete from public.inventario where codigoproducto = 'PS-1' and sucursal = '04';");

            frmSincronizadorDatosMayoreo formulario = new frmSincronizadorDatosMayoreo(conexion);
            formulario.Show();
            // Starts dialog capture right before the click, so the success message is the only one
            // expected.
            Dialogos.Iniciar();
            Control<Button>(formulario, "cmdIniciar").PerformClick();
            Assert.True(Dialogos.Esperar(() => Dialogos.Vistos.Count > 0));
            Assert.Contains("terminada con exito", Dialogos.Vistos[0]);
            // Four files are expected, matching the four Llenar calls below.
            Assert.Equal("4/4", Control<Label>(formulario, "lblContadorArchivo").Text);
            Assert.Equal(100, Control<ProgressBar>(formulario, "BarraProgresoArchivo").Value);
            formulario.Close();

            ManejadorConexionMayoreo manejador = new ManejadorConexionMayoreo();
            Assert.True(manejador.Es_la_configuracion_valida());
            dsBDLocalMayoreo datos = new dsBDLocalMayoreo();
            manejador.LlenarTablaVendedores(ref datos);
            manejador.LlenarTablaClientesCredito(ref datos);
            manejador.LlenarTablaSucursales(ref datos);
            manejador.LlenarTablaProductos(ref datos);

            // ItemArray compares every column in order, so a change in column order or type breaks
            // this.
            Assert.Equal(new object[] { "SV1", "Ana Sync", "k1", "80" }, datos.Vendedores.Select("key = 'SV1'")[0].ItemArray);
            // diasplazo was inserted as 45 but is expected as the string "45".
            Assert.Equal(new object[] { "C-100", "CL100", "Taller Sync", "0801", "2233", "4455", "Col. Centro", "45", "SV1" }, datos.ClientesCredito.Select("key = 'C-100'")[0].ItemArray);
            // The uncollectible client must be left out of the file.
            Assert.Empty(datos.ClientesCredito.Select("key = 'C-101'"));
            // Five branches are expected; the product row below lists stock in this branch order,
            // giving 1, 2, 0, 4, 5, with 0 for the deleted 04 row.
            Assert.Equal(5, datos.Sucursales.Rows.Count);
            Assert.Equal("MAYOREO", datos.Sucursales.Select("key = '80'")[0]["servidor"]);
            // The product has no stock row for branch 04.
            Assert.Equal(new object[] { "PS-1", "OEM-S1", "Filtro Sync", 80.50m, 90.25m, 120.00m, 1, 2, 0, 4, 5 }, datos.Productos.Select("Key = 'PS-1'")[0].ItemArray);
            conexion.Close();
        }

        [Fact]
        public void SiNoSePuedenCrearLosArchivosNoSeDiceQueTermino()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            ManejadorConexionMayoreo manejador = new ManejadorConexionMayoreo();
            // Creates the files, then puts a directory at the branches file path so that writing
            // that file fails.
            manejador.CrearArchivosDeSistema();
            File.Delete(manejador.Archivo_Sucursales);
            Directory.CreateDirectory(manejador.Archivo_Sucursales);
            try
            {
                frmSincronizadorDatosMayoreo formulario = new frmSincronizadorDatosMayoreo(conexion);
                formulario.Show();
                Dialogos.Iniciar();
                Control<Button>(formulario, "cmdIniciar").PerformClick();
                // The button is expected to be enabled again once the run has ended.
                Assert.True(Dialogos.Esperar(() => Control<Button>(formulario, "cmdIniciar").Enabled));
                // A short wait gives a second dialog time to appear; the result is ignored and
                // Assert.Single then rejects any success message that follows the failure.
                Dialogos.Esperar(() => Dialogos.Vistos.Count > 1, 1);
                Assert.Contains("No se pudo crear", Assert.Single(Dialogos.Vistos));
                formulario.Close();
            }
            finally
            {
                // Removes the directory so that later runs can create the branches file again.
                Directory.Delete(manejador.Archivo_Sucursales);
                conexion.Close();
            }
        }

        [Fact]
        public void LaConfiguracionNoEsValidaSinUnArchivo()
        {
            ManejadorConexionMayoreo manejador = new ManejadorConexionMayoreo();
            manejador.CrearArchivosDeSistema();
            // With the clients file gone, validation should fail and show exactly one message
            // naming it.
            File.Delete(manejador.Archivo_Clientes);
            Dialogos.Iniciar();
            Assert.False(manejador.Es_la_configuracion_valida());
            Assert.Contains("No se encontro archivo de Clientes", Assert.Single(Dialogos.Vistos));
        }
    }
}
