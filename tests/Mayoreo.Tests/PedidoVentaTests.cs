/*
 * Integration tests that drive PedidoVenta against a live PostgreSQL connection from
 * BaseDatos.Abrir and check the results with direct SQL through BaseDatos.Valor. The first test
 * creates an order with detail lines, reads it back, changes it and replaces its lines. The others
 * check that saving with no operation chosen throws and writes nothing, and that an unknown number
 * is not recovered. AgregarRegistro or ModificarRegistro must be called before SalvarBaseDatos.
 */
using System;
using Devart.Data.PostgreSql;
using Mayoreo.Clases;
using Xunit;

namespace Mayoreo.Tests
{
    public class PedidoVentaTests
    {
        [Fact]
        public void UnPedidoNuevoSeGuardaConSusLineasSeLeeYSeModifica()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            // Seeds vendor PV1 so that the order's CodigoVendedor can be matched to a name when
            // the order is read back; "on conflict do nothing" lets the test run again on the same
            // database.
            BaseDatos.Valor(conexion, "insert into public.vendedores (codigovendedor, nombre) values ('PV1', 'Vendedor Prueba') on conflict do nothing");

            PedidoVenta pedido = new PedidoVenta(conexion);
            pedido.FechaHora = new DateTime(2026, 3, 4, 10, 30, 0);
            pedido.EstadoPedido = "1";
            pedido.NombreCliente = "Taller Prueba";
            pedido.CodigoVendedor = "PV1";
            pedido.TipoPrecio = Clases.Herramientas.TipoPrecio.Flota;
            pedido.TipoFactura = Galnelin.Core.Tools.TiposFactura.CONTADO;
            // Chooses the insert operation; without it SalvarBaseDatos throws, as the second test
            // shows.
            pedido.AgregarRegistro();
            Assert.True(pedido.SalvarBaseDatos());
            // The number is only known after saving, and detail lines are keyed by it, so they can
            // only be written at this point.
            Assert.False(string.IsNullOrEmpty(pedido.NumeroPedido));
            pedido.GuardarDetallePedido(pedido.NumeroPedido, "P-1", "OEM1", 3, 12.50m, 0m);
            pedido.GuardarDetallePedido(pedido.NumeroPedido, "P-2", "OEM2", 1, 100m, 5m);

            PedidoVenta leido = new PedidoVenta(conexion);
            Assert.True(leido.RecuperarRegistro(pedido.NumeroPedido));
            Assert.Equal(new DateTime(2026, 3, 4, 10, 30, 0), leido.FechaHora);
            Assert.Equal("Taller Prueba", leido.NombreCliente);
            Assert.Equal(Clases.Herramientas.TipoPrecio.Flota, leido.TipoPrecio);
            Assert.Equal(Galnelin.Core.Tools.TiposFactura.CONTADO, leido.TipoFactura);
            // No credit account was set, so it is expected to read back as an empty string rather
            // than null.
            Assert.Equal("", leido.CuentaCredito);
            Assert.Equal("Vendedor Prueba", leido.Vendedor_Datos.Nombre);
            // count(*) comes back as a 64-bit integer, so the expected value is 2L rather than 2.
            Assert.Equal(2L, BaseDatos.Valor(conexion, "select count(*) from mayoreo.pedidosdetalle where pedidoid = :p", pedido.NumeroPedido));

            leido.EstadoPedido = "2";
            leido.PedidoGenerado = true;
            leido.CuentaCredito = "C-9";
            leido.DiasPlazo = 30;
            // Chooses the update operation; the detail lines are then deleted and written again
            // rather than edited in place.
            leido.ModificarRegistro();
            leido.SalvarBaseDatos();
            leido.BorrarDetallePedido(leido.NumeroPedido);
            leido.GuardarDetallePedido(leido.NumeroPedido, "P-3", "OEM3", 7, 8m, 0m);

            PedidoVenta modificado = new PedidoVenta(conexion);
            modificado.RecuperarRegistro(pedido.NumeroPedido);
            Assert.Equal("2", modificado.EstadoPedido);
            Assert.True(modificado.PedidoGenerado);
            Assert.Equal("C-9", modificado.CuentaCredito);
            Assert.Equal(30, modificado.DiasPlazo);
            // After the replacement only P-3 is left, so string_agg returns the single code with
            // no comma.
            Assert.Equal("P-3", BaseDatos.Valor(conexion, "select string_agg(codigoproducto, ',') from mayoreo.pedidosdetalle where pedidoid = :p", pedido.NumeroPedido));
            conexion.Close();
        }

        [Fact]
        public void GuardarSinOperacionElegidaFallaSinEscribir()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            object antes = BaseDatos.Valor(conexion, "select count(*) from mayoreo.pedidos");
            PedidoVenta pedido = new PedidoVenta(conexion);
            // Assert.Throws matches the exact type Exception, so a derived exception type would
            // fail this test.
            Exception error = Assert.Throws<Exception>(() => pedido.SalvarBaseDatos());
            Assert.Contains("SinOperacion", error.Message);
            // An unchanged row count shows that the failed save wrote no row.
            Assert.Equal(antes, BaseDatos.Valor(conexion, "select count(*) from mayoreo.pedidos"));
            conexion.Close();
        }

        [Fact]
        public void UnNumeroInexistenteNoSeRecupera()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            Assert.False(new PedidoVenta(conexion).RecuperarRegistro("NO-EXISTE"));
            conexion.Close();
        }
    }
}
