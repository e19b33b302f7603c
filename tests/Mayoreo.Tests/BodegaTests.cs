/*
 * Tests open the warehouse-only order view for a generated order that has one partly billed line
 * and stock in two branches. The test first answers the start-up lookup with that order. It then
 * checks the client name, the per-line stock and the invoice tooltip, which fills in later. Next
 * it checks that both filter options leave only BG-1, and that activating a line fills the
 * inventory component with stock per branch.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Bodega.V2.Compra.Componentes;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Mayoreo.Formulario;
using Xunit;

namespace Mayoreo.Tests
{
    public class BodegaTests
    {
        [Fact]
        public void AbrirUnPedidoMuestraLineasFiltrosFacturasYExistencias()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            string pedido = Convert.ToString(BaseDatos.Valor(conexion, "select mayoreo.sp_generar_numero_pedido_mayoreo()"));
            // BG-1 has 5 ordered, 2 billed and 3 in backorder, with stock 6 in branch '01' and 9
            // in '80'. BG-2 has nothing billed. One invoice carries BG-1's 2 units.
            BaseDatos.Valor(conexion, @"insert into public.producto (codigoproducto, oem, descripcion, precio_mayorista, precio_flota) values
                    ('BG-1', 'O-BG1', 'FAJA BG', 10, 11), ('BG-2', 'O-BG2', 'POLEA BG', 20, 22) on conflict do nothing;
                update public.inventario set cantidad = case sucursal when '01' then 6 when '80' then 9 else 0 end where codigoproducto = 'BG-1';
                insert into mayoreo.pedidos (pedidoid, nombrecliente, tipoprecio, estadopedido, pedido_generado) values (:p, 'TALLER BG', 3, '2', true);
                insert into mayoreo.pedidosdetalle (pedidoid, codigoproducto, oem, cantidad, precioventa, cantidad_facturada, backorder) values
                    (:p, 'BG-1', 'O-BG1', 5, 10, 2, 3), (:p, 'BG-2', 'O-BG2', 4, 20, 0, 0);
                insert into public.facturas (numerofactura, sucursal, pedidoid) values ('FBG-' || :p, '80', :p);
                insert into public.facturasdetalle (numerofactura, codigoproducto, cantidad, precio) values ('FBG-' || :p, 'BG-1', 2, 10);", pedido);

            Dialogos.Iniciar(DialogResult.OK, dialogo =>
            {
                if (dialogo is frmConsultaPedidos)
                {
                    ((frmConsultaPedidos)dialogo).grdDetalle.Rows.Single(f => (string)f.Cells["pedidoid"].Value == pedido).Activate();
                    dialogo.DialogResult = DialogResult.OK;
                }
            });
            // The form is built with branch '80', and the inventory column checked below shows
            // that branch's 9.
            ConsultaPedidoMayoreoSoloParaBodega bodega = new ConsultaPedidoMayoreoSoloParaBodega(conexion, "80", new Galnelin.Core.Users_Login.UsersLogin());
            bodega.Show();
            UltraGrid lineas = (UltraGrid)bodega.Controls.Find("grdDetalle", true)[0];
            Assert.True(Dialogos.Esperar(() => lineas.Rows.Count == 2));
            Assert.Equal("TALLER BG", ((TextBox)bodega.Controls.Find("txtNombreCliente", true)[0]).Text);
            UltraGridRow faja = lineas.Rows.Single(f => (string)f.Cells["codigoproducto"].Value == "BG-1");
            Assert.Equal(9, faja.Cells["inventario"].Value);

            // The tooltip text fills in after the rows appear, so it is polled before its content
            // is checked.
            Assert.True(Dialogos.Esperar(() => faja.Cells["textotooltip"].Value.ToString() != ""));
            // The tooltip names the invoice inserted above for this order.
            Assert.Contains("FBG-" + pedido, faja.Cells["textotooltip"].Value.ToString());

            UltraOptionSet filtros = (UltraOptionSet)bodega.Controls.Find("opFiltrosParaGrid", true)[0];
            filtros.Value = 1;
            // Option 1, and option 2 below, each leave only BG-1, the one line with billed units
            // and backorder.
            Assert.Equal(new[] { "BG-1" }, lineas.Rows.Where(f => !f.IsFilteredOut).Select(f => (string)f.Cells["codigoproducto"].Value).ToArray());
            filtros.Value = 2;
            Assert.Equal(new[] { "BG-1" }, lineas.Rows.Where(f => !f.IsFilteredOut).Select(f => (string)f.Cells["codigoproducto"].Value).ToArray());
            filtros.Value = 0;
            // Option 0 removes the filtering and both lines show again.
            Assert.Equal(2, lineas.Rows.VisibleRowCount);

            cConsulta_Inventario existencias = (cConsulta_Inventario)bodega.Controls.Find("cConsulta_Inventario1", true)[0];
            faja.Activate();
            // Activating the row loads the inventory component asynchronously. The wait holds
            // until exactly one row for branch '01' appears.
            Assert.True(Dialogos.Esperar(() => existencias.dtDatos.Rows.Count > 0 && existencias.dtDatos.Select("Sucursal = '01'").Length == 1));
            Assert.Equal(6, existencias.dtDatos.Select("Sucursal = '01'")[0]["Existencia"]);
            bodega.Dispose();
            conexion.Close();
        }
    }
}
