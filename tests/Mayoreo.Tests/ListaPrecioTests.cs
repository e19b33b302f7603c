/*
 * Exercises the price list form over six seeded LP products. The tests cover loading per price
 * type with equivalents as child rows, the product information window, quantity and price edits,
 * keyboard moves around rows that are not facturable, and search on the server. Preparar deletes
 * and reinserts every LP row, so each test starts from the same catalogue. Abrir then shows the
 * form and pumps messages until its three background workers are idle and the grid has rows, since
 * the grid fills asynchronously. The static avisos counter is reset by Abrir and read by the test
 * that opened the list.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Mayoreo.Clases.Herramientas;
using Mayoreo.Formulario;
using Xunit;

namespace Mayoreo.Tests
{
    public class ListaPrecioTests
    {
        static PgSqlConnection Preparar()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            // Equivalences and inventory rows are removed before the products they name. LP-1 has
            // LP-2 as an equivalent and LP-2 has LP-5. LP-9 and LP-5 are not facturable, and LP-3
            // and LP-5 have es_mayoreable false.
            BaseDatos.Valor(conexion, @"delete from public.producto_equivalente where codigoproducto_base like 'LP-%';
                delete from public.inventario where codigoproducto like 'LP-%'; delete from public.producto where codigoproducto like 'LP-%';
                insert into public.producto (codigoproducto, oem, descripcion, marca, precio_mayorista, precio_flota, facturable, es_mayoreable) values
                    ('LP-1', 'O-LP1', 'AMORTIGUADOR LP', 'KYB', 100, 120, true, true),
                    ('LP-2', 'O-LP2', 'BALINERA LP', 'SKF', 40, 45, true, true),
                    ('LP-3', 'O-LP3', 'CATALOGO LP', 'SKF', 10, 11, true, false),
                    ('LP-9', 'O-LP9', 'ZZZ NO FACTURABLE LP', 'SKF', 5, 6, false, true),
                    ('LP-0', 'O-LP0', 'BALINERA LP DELANTERA', 'SKF', 30, 35, true, true),
                    ('LP-5', 'O-LP5', 'BALINERA LP NO FACTURABLE', 'SKF', 5, 6, false, false);
                update public.producto set informacion_adicional = 'USAR CON BASE LP' where codigoproducto = 'LP-1';
                insert into public.producto_equivalente values ('LP-1', 'LP-2'), ('LP-2', 'LP-5');");
            return conexion;
        }

        // How many times the last list opened told its listeners that it had loaded.
        static int avisos;

        static frmListaPrecio Abrir(PgSqlConnection conexion, TipoPrecio tipo, bool comoElPedido = false)
        {
            frmListaPrecio lista = new frmListaPrecio(conexion, tipo, "80");
            avisos = 0;
            // The increment is atomic, so a raise from a worker thread is still counted once.
            lista.TermineCargaProductos += delegate { System.Threading.Interlocked.Increment(ref avisos); };
            // frmPedidoVenta closes the list's connection right after making it.
            if (comoElPedido) conexion.Close();
            lista.Show();
            // Esperar runs the message loop for up to its default 20 seconds. The test fails here
            // if the workers are still busy or the grid is still empty.
            Assert.True(Dialogos.Esperar(() => !lista.bkgwCargarListaProductos.IsBusy && !lista.bkgwColorearPrimeraLineaProductos.IsBusy
                && !lista.bkgwCargarListaProductosEquivalentes.IsBusy && lista.grdDetalle.Rows.Count > 0));
            return lista;
        }

        static UltraGridRow Fila(frmListaPrecio lista, string codigo)
        {
            // Only top-level rows are searched, so equivalents in child bands are never matched.
            // Single throws unless the code appears exactly once.
            return lista.grdDetalle.Rows.Single(f => (string)f.Cells["codigoproducto"].Value == codigo);
        }

        static decimal Total(frmListaPrecio lista, string nombre)
        {
            // Reads a numeric editor found by name anywhere in the form and converts its Value to
            // decimal.
            return System.Convert.ToDecimal(((UltraNumericEditor)lista.Controls.Find(nombre, true)[0]).Value);
        }

        [Fact]
        public void CadaTipoDePrecioMuestraSusPreciosConLosEquivalentes()
        {
            PgSqlConnection conexion = Preparar();
            frmListaPrecio mayorista = Abrir(conexion, TipoPrecio.Mayorista);
            // Waits one second for a second load notice, which must not come: loading raises
            // TermineCargaProductos exactly once.
            Dialogos.Esperar(() => avisos > 1, 1);
            Assert.Equal(1, avisos);
            // Mayorista shows precio_mayorista, 100 for LP-1. Its single child row is LP-2, and
            // LP-3, seeded with es_mayoreable false, is not listed.
            Assert.Equal(100m, Fila(mayorista, "LP-1").Cells["precioventa"].Value);
            Assert.Equal("LP-2", Fila(mayorista, "LP-1").ChildBands[0].Rows.Single().Cells["codigoproducto_equivalente"].Value);
            Assert.DoesNotContain(mayorista.grdDetalle.Rows, f => (string)f.Cells["codigoproducto"].Value == "LP-3");
            mayorista.Dispose();

            frmListaPrecio flota = Abrir(conexion, TipoPrecio.Flota);
            // Flota uses precio_flota for rows and equivalents alike: 120 for LP-1 and 45, not 40,
            // for its equivalent LP-2.
            Assert.Equal(120m, Fila(flota, "LP-1").Cells["precioventa"].Value);
            Assert.Equal(45m, Fila(flota, "LP-1").ChildBands[0].Rows.Single().Cells["precioventa"].Value);
            flota.Dispose();
            conexion.Close();
        }

        [Fact]
        public void LaInformacionDeUnProductoSeAbreConLaConexionDeLaListaCerrada()
        {
            // The connection from Preparar is closed inside Abrir and never reopened, so
            // everything below runs with the list's connection closed.
            frmListaPrecio lista = Abrir(Preparar(), TipoPrecio.Mayorista, true);
            DataGridView vista = lista.grdDetalle;
            // Double-clicking LP-1's iti cell is raised through the protected OnCellDoubleClick.
            // The window it opens is then found among the open forms by name.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(vista,
                new object[] { new DataGridViewCellEventArgs(vista.Columns["iti"].Index, Fila(lista, "LP-1").VisibleIndex) });
            Form ventana = Application.OpenForms.Cast<Form>().Single(f => f.Name == "frmPantallaInformacionAdicionalProducto");
            // The title names the product, and the text holds both the description and the
            // informacion_adicional seeded for LP-1.
            Assert.Equal("Información Adicional del Producto LP-1", ventana.Text);
            Assert.Contains("AMORTIGUADOR LP", ventana.Controls["txtInformacion"].Text);
            Assert.Contains("USAR CON BASE LP", ventana.Controls["txtInformacion"].Text);
            ventana.Dispose();
            lista.Dispose();
        }

        [Fact]
        public void CantidadesPreciosYLimpiezaDelPedido()
        {
            PgSqlConnection conexion = Preparar();
            frmListaPrecio lista = Abrir(conexion, TipoPrecio.Mayorista);
            UltraGridRow fila = Fila(lista, "LP-1");
            fila.Cells["cantidadpedido"].Value = 3;
            fila.Cells["precioventa"].Value = 110m;
            // 3 units at 110 give a row subtotal of 330. The form totals and the item count follow
            // at once.
            Assert.Equal(330m, fila.Cells["subtotal"].Value);
            Assert.Equal(330m, Total(lista, "txtSubTotal"));
            Assert.Equal(3, System.Convert.ToInt32(((UltraNumericEditor)lista.Controls.Find("txtCantidadItems", true)[0]).Value));

            // Vistos is cleared, so Single below sees only the warning about the lowered price.
            Dialogos.Iniciar();
            // 90 is below LP-1's mayorista price of 100, so a warning is shown and the cell
            // returns to 110.
            fila.Cells["precioventa"].Value = 90m;
            Assert.Contains("precio menor", Assert.Single(Dialogos.Vistos));
            Assert.Equal(110m, fila.Cells["precioventa"].Value);
            // A negative quantity is refused and 3 stays. LP-9 is not facturable, so its quantity
            // stays 0.
            fila.Cells["cantidadpedido"].Value = -1;
            Assert.Equal(3, fila.Cells["cantidadpedido"].Value);
            Fila(lista, "LP-9").Cells["cantidadpedido"].Value = 2;
            Assert.Equal(0, Fila(lista, "LP-9").Cells["cantidadpedido"].Value);

            // F8 on the grid clears the order: quantity back to 0, the price back to the list's
            // 100 and the total to 0.
            Dialogos.Pulsar(lista.grdDetalle, Keys.F8);
            Assert.Equal(0, fila.Cells["cantidadpedido"].Value);
            Assert.Equal(100m, fila.Cells["precioventa"].Value);
            Assert.Equal(0m, Total(lista, "txtTotal"));
            lista.Dispose();
            conexion.Close();
        }

        [Fact]
        public void EnterEnLaUltimaFilaNoFacturableSeDetiene()
        {
            PgSqlConnection conexion = Preparar();
            frmListaPrecio lista = Abrir(conexion, TipoPrecio.Mayorista);
            TextBox filtro = (TextBox)lista.Controls.Find("txtFiltro", true)[0];
            filtro.Text = "LP";
            UltraGridRow ultima = lista.grdDetalle.Rows.Last(f => !f.IsFilteredOut);
            // With the filter "LP", the last row still visible is LP-9, the one that is not
            // facturable.
            Assert.Equal("LP-9", ultima.Cells["codigoproducto"].Value);
            ultima.Cells["precioventa"].Activate();
            // Enter on that last row leaves it active; there is no row to move on to.
            Dialogos.Pulsar(lista.grdDetalle, Keys.Enter);
            Assert.Same(ultima, lista.grdDetalle.ActiveRow);

            // Shift+Tab on the not facturable row, which holds no active cell, goes to the
            // previous row's price.
            lista.grdDetalle.ActiveCell = null;
            Dialogos.Pulsar(lista.grdDetalle, Keys.Tab | Keys.Shift);
            // The move lands on the price cell of a different row.
            Assert.Equal("precioventa", lista.grdDetalle.ActiveCell.Column.Key);
            Assert.NotSame(ultima, lista.grdDetalle.ActiveRow);

            // An equivalent that is not facturable, as the last row shown, ends the walk too.
            filtro.Text = "BALINERA LP";
            // LP-2 is expanded so that its only equivalent, LP-5, which is not facturable, shows
            // as a child row.
            UltraGridRow balinera = Fila(lista, "LP-2");
            balinera.ExpandAll();
            balinera.Cells["cantidadpedido"].Activate();
            Dialogos.Pulsar(lista.grdDetalle, Keys.Enter);
            // Enter moves into the child row and stops there.
            Assert.Same(balinera.ChildBands[0].Rows.Single(), lista.grdDetalle.ActiveRow);
            lista.Dispose();
            conexion.Close();
        }

        [Fact]
        public void LaBusquedaEnElServidorAgregaUnProductoQueLaListaNoMostraba()
        {
            PgSqlConnection conexion = Preparar();
            frmListaPrecio lista = Abrir(conexion, TipoPrecio.Mayorista);
            // LP-1 is ordered at a raised price of 115 before the search, so the recolouring
            // afterwards can be checked.
            Fila(lista, "LP-1").Cells["cantidadpedido"].Value = 2;
            Fila(lista, "LP-1").Cells["precioventa"].Value = 115m;
            TextBox filtro = (TextBox)lista.Controls.Find("txtFiltro", true)[0];
            filtro.Text = "CATALOGO LP";
            // LP-3 was never loaded, so the filter leaves no visible row.
            Assert.Equal(0, lista.grdDetalle.Rows.VisibleRowCount);
            Dialogos.Iniciar(DialogResult.Yes);
            // Enter on the filter with nothing visible asks whether to search everything. Yes
            // fetches LP-3 from the server and adds it visible, at its mayorista price of 10.
            Dialogos.Pulsar(filtro, Keys.Enter);
            Assert.Contains("buscar en todos", Assert.Single(Dialogos.Vistos));
            Assert.Equal(10m, Fila(lista, "LP-3").Cells["precioventa"].Value);
            Assert.False(Fila(lista, "LP-3").IsFilteredOut);
            // The recolouring that follows keeps the price raised on an ordered row.
            Assert.True(Dialogos.Esperar(() => !lista.bkgwColorearPrimeraLineaProductos.IsBusy));
            Assert.Equal(115m, Fila(lista, "LP-1").Cells["precioventa"].Value);
            lista.Dispose();
            conexion.Close();
        }
    }
}
