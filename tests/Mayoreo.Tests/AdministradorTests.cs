/*
 * Tests drive the wholesale order administrator form against the local database. Each test opens a
 * freshly generated order through Abrir, edits grid cells or presses a button, and then checks
 * both the messages Dialogos recorded and the rows left in the mayoreo tables. Abrir inserts the
 * order under a new number, answers the order lookup that the form raises on start, and waits for
 * both lines to load. Lineas, Linea and Pulsar find controls by name, and Pulsar arms Dialogos
 * before each click. Every test opens its own connection and closes it together with the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using Mayoreo.Clases;
using Mayoreo.Formulario;
using Xunit;

namespace Mayoreo.Tests
{
    public class AdministradorTests
    {
        // A generated order of 5 and 4 units, opened in the administrator as the start makes it.
        static frmAdministradorPedidos Abrir(PgSqlConnection conexion, out string pedido)
        {
            // The number goes into a local as well as the out parameter because a lambda cannot
            // capture an out parameter, and the lookup callback below needs it.
            string numero = pedido = Convert.ToString(BaseDatos.Valor(conexion, "select mayoreo.sp_generar_numero_pedido_mayoreo()"));
            // The salesperson and products use on conflict do nothing, so reruns reuse them. The
            // order and its two lines are always new under the generated number, starting in state
            // '2' with pedido_generado set.
            BaseDatos.Valor(conexion, @"insert into public.vendedores (codigovendedor, nombre) values ('AV1', 'VENDEDOR AD') on conflict do nothing;
                insert into public.producto (codigoproducto, oem, descripcion, precio_mayorista, precio_flota) values
                    ('AD-1', 'O-AD1', 'CLUTCH AD', 100, 110), ('AD-2', 'O-AD2', 'DISCO AD', 200, 220) on conflict do nothing;
                insert into mayoreo.pedidos (pedidoid, nombrecliente, codigovendedor, tipoprecio, estadopedido, pedido_generado, tipofactura)
                    values (:p, 'TALLER AD', 'AV1', 3, '2', true, 1);
                insert into mayoreo.pedidosdetalle (pedidoid, codigoproducto, oem, cantidad, precioventa) values
                    (:p, 'AD-1', 'O-AD1', 5, 100), (:p, 'AD-2', 'O-AD2', 4, 200);", pedido);
            // Dialogos is armed before the form is built. The callback picks this order's row in
            // the frmConsultaPedidos lookup and closes it with OK, so the administrator loads it.
            Dialogos.Iniciar(DialogResult.OK, dialogo =>
            {
                if (dialogo is frmConsultaPedidos)
                {
                    ((frmConsultaPedidos)dialogo).grdDetalle.Rows.Single(f => (string)f.Cells["pedidoid"].Value == numero).Activate();
                    dialogo.DialogResult = DialogResult.OK;
                }
            });
            // The same constructor arguments are used by ShiftTabYEnterSinCeldaActivaNoFallan,
            // which builds the form without loading an order.
            frmAdministradorPedidos administrador = new frmAdministradorPedidos(conexion, "80", new Galnelin.Core.Users_Login.UsersLogin());
            administrador.Show();
            // Lines arrive after Show returns, so the test polls until both rows are present. A
            // false result from Esperar fails here instead of later on a missing row.
            Assert.True(Dialogos.Esperar(() => Lineas(administrador).Rows.Count == 2));
            return administrador;
        }

        static UltraGrid Lineas(Form administrador)
        {
            // Find searches nested containers, and the first control with that name is taken.
            return (UltraGrid)administrador.Controls.Find("grdDetalle", true)[0];
        }

        static UltraGridRow Linea(Form administrador, string codigo)
        {
            // Single throws if the code is missing or appears twice, so it also guards against
            // duplicate lines.
            return Lineas(administrador).Rows.Single(f => (string)f.Cells["codigoproducto"].Value == codigo);
        }

        static void Pulsar(Form administrador, string boton, DialogResult respuesta, Func<string, DialogResult> segunTexto = null)
        {
            // The answer is armed before the click because the buttons raise confirmations.
            // segunTexto lets a test answer differently depending on the message text.
            Dialogos.Iniciar(respuesta, null, segunTexto);
            ((Button)administrador.Controls.Find(boton, true)[0]).PerformClick();
        }

        [Fact]
        public void GuardarUnPedidoGeneradoLoPasaAEstado3ConSusLineas()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            string pedido;
            frmAdministradorPedidos administrador = Abrir(conexion, out pedido);
            Linea(administrador, "AD-1").Cells["cantidadasignado"].Value = 3;
            Linea(administrador, "AD-2").Cells["precioventa_autorizado"].Value = 250m;
            // 3 assigned units at a price of 100 give a line subtotal of 300.
            Assert.Equal(300m, Linea(administrador, "AD-1").Cells["subtotallinea"].Value);
            Pulsar(administrador, "cmdGuardarCambios", DialogResult.Yes);
            Assert.Contains("Se guardaron los cambios con exito.", Dialogos.Vistos);

            Assert.Equal("3", BaseDatos.Valor(conexion, "select estadopedido from mayoreo.pedidos where pedidoid = :p", pedido));
            // AD-2 keeps its assigned quantity of 0 because only its authorised price was edited,
            // so the saved lines read 3 at 100.00 and 0 at 250.00.
            Assert.Equal("AD-1:3:100.00,AD-2:0:250.00", BaseDatos.Valor(conexion, @"select string_agg(codigoproducto || ':' || cantidad_asignada || ':' || precioventa_autorizado, ','
                order by codigoproducto) from mayoreo.pedidosdetalle where pedidoid = :p", pedido));
            // Exactly one state-change row for state '3' shows the save recorded the transition
            // once.
            Assert.Equal(1L, BaseDatos.Valor(conexion, "select count(*) from mayoreo.pedidos_cambios_estado where pedidoid = :p and estadopedido = '3'", pedido));
            administrador.Dispose();
            conexion.Close();
        }

        [Fact]
        public void UnPrecioMenorAlOriginalSinPermisoSeRechaza()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            // Removing the current user's permission row makes the lowered price below arrive
            // without that permission.
            BaseDatos.Valor(conexion, "delete from public.usuarios_permisos where usuario = current_user");
            string pedido;
            frmAdministradorPedidos administrador = Abrir(conexion, out pedido);
            Dialogos.Iniciar(DialogResult.No);
            Linea(administrador, "AD-1").Cells["precioventa_autorizado"].Value = 80m;
            Assert.Contains(Dialogos.Vistos, v => v.Contains("permiso"));
            // The rejected edit puts the cell back to the original 100.
            Assert.Equal(100m, Linea(administrador, "AD-1").Cells["precioventa_autorizado"].Value);

            // With a permission row present, the same lowering to 80 is kept.
            BaseDatos.Valor(conexion, "insert into public.usuarios_permisos values (current_user, '11100000')");
            Dialogos.Iniciar(DialogResult.No);
            Linea(administrador, "AD-1").Cells["precioventa_autorizado"].Value = 80m;
            Assert.Equal(80m, Linea(administrador, "AD-1").Cells["precioventa_autorizado"].Value);
            // The permission row is removed again so other tests start from the same state.
            BaseDatos.Valor(conexion, "delete from public.usuarios_permisos where usuario = current_user");
            administrador.Dispose();
            conexion.Close();
        }

        [Fact]
        public void CerrarElPedidoCreaElBackorderDeLoPendiente()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            string pedido;
            frmAdministradorPedidos administrador = Abrir(conexion, out pedido);
            // AD-2 is marked fully billed, 4 of 4, directly in the table after the form has
            // loaded. Only AD-1's 5 units stay pending.
            BaseDatos.Valor(conexion, "update mayoreo.pedidosdetalle set cantidad_facturada = 4 where pedidoid = :p and codigoproducto = 'AD-2'", pedido);
            Pulsar(administrador, "cmdCerrarPedido", DialogResult.Yes);
            string backorder = Convert.ToString(BaseDatos.Valor(conexion, "select pedidoid from mayoreo.pedidos where pedidoreferenciaid = :p", pedido));
            // The backorder is found by its reference to the closed order, and the last message
            // must name it.
            Assert.Contains("Se creo el pedido de backorder No." + backorder, Dialogos.Vistos.Last());
            // AD-2 is absent because nothing of it remained pending. AD-1 carries all 5 units.
            Assert.Equal("AD-1:5", BaseDatos.Valor(conexion, "select string_agg(codigoproducto || ':' || cantidad, ',') from mayoreo.pedidosdetalle where pedidoid = :p", backorder));
            // The order is reloaded from the database rather than read from the form.
            Assert.True(new PedidoVentaCerrado(conexion, pedido).PedidoCerrado);
            administrador.Dispose();
            conexion.Close();
        }

        [Fact]
        public void AnularMarcaElPedidoNuloEnEstado8()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            string pedido;
            frmAdministradorPedidos administrador = Abrir(conexion, out pedido);
            Pulsar(administrador, "cmdAnularPedido", DialogResult.Yes);
            Assert.Contains("Pedido Anulado", Dialogos.Vistos);
            PedidoVenta anulado = new PedidoVentaCerrado(conexion, pedido);
            Assert.True(anulado.Nulo);
            Assert.Equal("8", anulado.EstadoPedido);
            administrador.Dispose();
            conexion.Close();
        }

        [Fact]
        public void EnviarABodegaDevuelveElNumeroDelPedidoLocal()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            string pedido;
            frmAdministradorPedidos administrador = Abrir(conexion, out pedido);
            Linea(administrador, "AD-1").Cells["cantidadasignado"].Value = 2;
            // The discount question is answered No and every other confirmation Yes.
            Pulsar(administrador, "cmdProcesarPedidoEnBodega", DialogResult.Yes, texto => texto.Contains("descuento") ? DialogResult.No : DialogResult.Yes);
            // max picks the newest local order for this order.
            object local = BaseDatos.Valor(conexion, "select max(pedidolocalid) from mayoreo.pedidos_locales where pedidoid = :p", pedido);
            Assert.Contains("Se ha generado el pedido local No. " + local + " para la sucursal de mayoreo.", Dialogos.Vistos);
            // The 2 units assigned to AD-1 become its quantity ready for billing.
            Assert.Equal(2, BaseDatos.Valor(conexion, "select listo_para_facturar from mayoreo.pedidosdetalle where pedidoid = :p and codigoproducto = 'AD-1'", pedido));
            administrador.Dispose();
            conexion.Close();
        }

        [Fact]
        public void UnDescuentoEnPorcentajeSeConvierteEnMontoPorUnidad()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            // An upsert is used because a permission row may already exist for the user.
            BaseDatos.Valor(conexion, "insert into public.usuarios_permisos values (current_user, '11100000') on conflict (usuario) do update set permisos = excluded.permisos");
            string pedido;
            frmAdministradorPedidos administrador = Abrir(conexion, out pedido);
            UltraGrid lineas = Lineas(administrador);
            Linea(administrador, "AD-2").Cells["descuento_autorizado"].Activate();
            lineas.PerformAction(UltraGridAction.EnterEditMode);
            // In edit mode the grid hosts a visible TextBox editor, and the typed value goes into
            // it.
            TextBox editor = lineas.Controls.OfType<TextBox>().Single(t => t.Visible);
            editor.Text = "10";
            Dialogos.Iniciar(DialogResult.OK);
            // OnKeyPress is protected, so reflection raises the '%' key on the editor. The form
            // then reads the 10 as a percentage of AD-2's price of 200 and stores 20 per unit.
            typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(editor, new object[] { new KeyPressEventArgs('%') });
            Assert.Equal(20m, Linea(administrador, "AD-2").Cells["descuento_autorizado"].Value);
            BaseDatos.Valor(conexion, "delete from public.usuarios_permisos where usuario = current_user");
            administrador.Dispose();
            conexion.Close();
        }

        [Fact]
        public void ShiftTabYEnterSinCeldaActivaNoFallan()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            // Cancel closes the start-up lookup without choosing an order, so Shift+Tab runs on an
            // empty grid and must not throw.
            Dialogos.Iniciar(DialogResult.Cancel);
            frmAdministradorPedidos vacio = new frmAdministradorPedidos(conexion, "80", new Galnelin.Core.Users_Login.UsersLogin());
            vacio.Show();
            Dialogos.Pulsar(Lineas(vacio), Keys.Tab | Keys.Shift);
            vacio.Dispose();

            string pedido;
            frmAdministradorPedidos administrador = Abrir(conexion, out pedido);
            UltraGrid lineas = Lineas(administrador);
            foreach (Keys tecla in new[] { Keys.Tab | Keys.Shift, Keys.Enter })
            {
                // Clearing the active cell while a row is active is the case under test. Both keys
                // must land on the row's cantidadasignado cell.
                lineas.ActiveCell = null;
                lineas.ActiveRow = Linea(administrador, "AD-2");
                Dialogos.Pulsar(lineas, tecla);
                Assert.Equal("cantidadasignado", lineas.ActiveCell.Column.Key);
            }
            administrador.Dispose();
            conexion.Close();
        }

        // The order as saved.
        class PedidoVentaCerrado : PedidoVenta
        {
            /// <summary>
            /// The base object is built on the connection and then loads the saved order by number,
            /// independent of the form.
            /// </summary>
            public PedidoVentaCerrado(PgSqlConnection conexion, string numero) : base(conexion) { RecuperarRegistro(numero); }
        }
    }
}
