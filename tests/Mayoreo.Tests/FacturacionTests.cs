/*
 * Drives the proforma invoice form over an order seeded directly in the database, then checks what
 * invoicing leaves in the tables. Each test seeds an order with Pedido, opens the form, and starts
 * Dialogos before pressing F2, so the confirmations and messages raised during invoicing are
 * answered and their texts kept in order. The assertions then query invoices, their lines,
 * commissions, the order's state and any backorder. Dialogos.Vistos is read by index, so it
 * depends on the order in which the dialogs appear.
 */
using System;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Bodega.V2.Facturacion.Forms;
using Infragistics.Win.UltraWinEditors;
using Mayoreo.Clases;
using Mayoreo.Formulario;
using Xunit;

namespace Mayoreo.Tests
{
    public class FacturacionTests
    {
        // An order generated and saved by the administrator: 5 and 4 units ordered, 3 and 4 assigned.
        static string Pedido(PgSqlConnection conexion, string cuenta, int tipoFactura)
        {
            string pedido = Convert.ToString(BaseDatos.Valor(conexion, "select mayoreo.sp_generar_numero_pedido_mayoreo()"));
            // Shared rows use on conflict do nothing, so they survive earlier runs. The order is
            // inserted already generated, in state '3'. An empty cuenta becomes null through
            // nullif, which gives an order with no credit account.
            BaseDatos.Valor(conexion, @"insert into public.vendedores (codigovendedor, nombre) values ('FV1', 'VENDEDOR FV') on conflict do nothing;
                insert into public.producto (codigoproducto, oem, descripcion, precio_mayorista, precio_flota) values
                    ('FC-1', 'O-FC1', 'BOMBA FC', 100, 110), ('FC-2', 'O-FC2', 'SELLO FC', 200, 220) on conflict do nothing;
                insert into public.clientescredito (cuentacredito, codigocliente, nombre, limitecredito, diasplazo)
                    values ('FC-C', 'FCK', 'TALLER FC', 1000, 30), ('FC-N', 'FCN', 'TALLER FN', 1000, 30) on conflict do nothing;
                insert into public.movimientosclientes (cuentacredito, cargo) values ('FC-C', 500);
                insert into mayoreo.pedidos (pedidoid, nombrecliente, codigovendedor, tipoprecio, estadopedido, pedido_generado, cuentacredito, tipofactura)
                    values (:p, 'TALLER FC', 'FV1', 3, '3', true, nullif('" + cuenta + "', ''), " + tipoFactura + @");
                insert into mayoreo.pedidosdetalle (pedidoid, codigoproducto, oem, cantidad, precioventa, cantidad_asignada) values
                    (:p, 'FC-1', 'O-FC1', 5, 100, 3), (:p, 'FC-2', 'O-FC2', 4, 200, 4);", pedido);
            return pedido;
        }

        static frmFacturaProformaPedidoVenta Abrir(PgSqlConnection conexion, string pedido)
        {
            // The form is shown modelessly, so the test keeps control and can send it keys.
            frmFacturaProformaPedidoVenta factura = new frmFacturaProformaPedidoVenta(conexion, pedido, "80", new Galnelin.Core.Users_Login.UsersLogin());
            factura.Show();
            return factura;
        }

        static void Facturar(frmFacturaProformaPedidoVenta factura)
        {
            // Invoicing starts with F2 on the customer name box. Dialogos.Pulsar calls the
            // protected OnKeyDown directly, so the keystroke runs its handler at once, with no
            // window message.
            Dialogos.Pulsar(factura.Controls.Find("txtNombreCliente", true)[0], Keys.F2);
        }

        [Fact]
        public void FacturaDeContadoDejaFacturaComisionesPedidoFacturadoYBackorder()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            string pedido = Pedido(conexion, "", 1);
            // Yes answers every confirmation and message raised while invoicing.
            Dialogos.Iniciar(DialogResult.Yes);
            frmFacturaProformaPedidoVenta factura = Abrir(conexion, pedido);
            Facturar(factura);
            Assert.Equal(DialogResult.OK, factura.DialogResult);

            string numero = Convert.ToString(BaseDatos.Valor(conexion, "select numerofactura from public.facturas where pedidoid = :p", pedido));
            Assert.StartsWith("80-", numero);
            // Only the assigned quantities are invoiced: 3 × 100 + 4 × 200 = 1100, and 1265 is
            // 1100 raised by 15 percent.
            Assert.Equal(1265.00m, BaseDatos.Valor(conexion, "select total from public.facturas where pedidoid = :p", pedido));
            Assert.Equal("FC-1:3,FC-2:4", BaseDatos.Valor(conexion, "select string_agg(codigoproducto || ':' || cantidad, ',' order by codigoproducto) from public.facturasdetalle where numerofactura = :p", numero));
            Assert.Equal(28.88m, BaseDatos.Valor(conexion, "select comision from public.comisiones_vendedores where numerofactura = :p", numero));
            Assert.Equal(22.00m, BaseDatos.Valor(conexion, "select comision from public.comisiones_mecanicos where numerofactura = :p", numero));

            PedidoVenta facturado = new PedidoVenta(conexion);
            facturado.RecuperarRegistro(pedido);
            Assert.Equal("4", facturado.EstadoPedido);
            Assert.True(facturado.PedidoFacturado);
            Assert.True(facturado.PedidoCerrado);
            string backorder = Convert.ToString(BaseDatos.Valor(conexion, "select pedidoid from mayoreo.pedidos where pedidoreferenciaid = :p", pedido));
            // The second dialog answered names the backorder created for the order.
            Assert.Contains("backorder No." + backorder, Dialogos.Vistos[1]);
            // The backorder holds what was not assigned. FC-1 was ordered 5 and assigned 3,
            // leaving 2. FC-2 was fully assigned, so it is absent.
            Assert.Equal("FC-1:2", BaseDatos.Valor(conexion, "select string_agg(codigoproducto || ':' || cantidad, ',') from mayoreo.pedidosdetalle where pedidoid = :p", backorder));
            factura.Dispose();
            conexion.Close();
        }

        // FC-C owes 500 and FC-N has no movements yet; both go over 1000 with this invoice.
        [Fact]
        public void CreditoSobreElLimiteSeDetieneSiNoSeAutoriza()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            foreach (string cuenta in new[] { "FC-C", "FC-N" })
            {
                // Each account gets its own order with invoice type 2, so one failed loop pass
                // does not leave state for the next.
                string pedido = Pedido(conexion, cuenta, 2);
                bool autorizacionPedida = false;
                // Yes answers every other dialog; only the authorization lookup is intercepted.
                Dialogos.Iniciar(DialogResult.Yes, dialogo =>
                {
                    // Setting Cancel here makes Dialogos skip its default answer and not record
                    // this dialog's text.
                    if (dialogo is frmConsultaSaldosClientesCreditoParaAutorizacion) { autorizacionPedida = true; dialogo.DialogResult = DialogResult.Cancel; }
                });
                frmFacturaProformaPedidoVenta factura = Abrir(conexion, pedido);
                Facturar(factura);
                Assert.True(autorizacionPedida);
                // count(*) comes back as a long, hence 0L. The order stays in state '3', as
                // seeded, because invoicing stopped.
                Assert.Equal(0L, BaseDatos.Valor(conexion, "select count(*) from public.facturas where pedidoid = :p", pedido));
                Assert.Equal("3", BaseDatos.Valor(conexion, "select estadopedido from mayoreo.pedidos where pedidoid = :p", pedido));
                factura.Dispose();
            }
            conexion.Close();
        }

        [Fact]
        public void SinFormaDePagoNoSeFactura()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            string pedido = Pedido(conexion, "", 1);
            frmFacturaProformaPedidoVenta factura = Abrir(conexion, pedido);
            ((UltraComboEditor)factura.Controls.Find("cmbFormaPago", true)[0]).Value = null;
            // Iniciar clears Vistos, so only dialogs raised by the F2 below are counted.
            Dialogos.Iniciar(DialogResult.Yes);
            Facturar(factura);
            // Assert.Single proves that the payment-method message was the only dialog and that it
            // was raised before anything was saved.
            Assert.Equal("Debe seleccionar la forma de pago.", Assert.Single(Dialogos.Vistos));
            Assert.Equal(0L, BaseDatos.Valor(conexion, "select count(*) from public.facturas where pedidoid = :p", pedido));
            factura.Dispose();
            conexion.Close();
        }
    }
}
