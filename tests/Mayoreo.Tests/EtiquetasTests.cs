/*
 * Checks the box-label report against rows the test inserts itself: each test seeds an order and a
 * packing request with numbered boxes, runs the report on that connection, and reads the rendered
 * pages as "field: value" entries. Solicitud must run first, because the report is built from the
 * request id it returns.
 */
using System;
using Devart.Data.PostgreSql;
using MC9090PrinterServer.Reportes;
using Xunit;

namespace Mayoreo.Tests
{
    public class EtiquetasTests
    {
        /// <summary>
        /// Inserts an order for the given customer, a packing request for it with invoice F-77, and
        /// boxes numbered 1 to cajas, then returns the request id. With cajas 0 the loop never
        /// runs, so the request has no boxes.
        /// </summary>
        static int Solicitud(PgSqlConnection conexion, string nombre, int cajas)
        {
            // The order number comes from the database function and is passed as the value of :p
            // in the next two statements.
            string pedido = Convert.ToString(BaseDatos.Valor(conexion, "select mayoreo.sp_generar_numero_pedido_mayoreo()"));
            BaseDatos.Valor(conexion, "insert into mayoreo.pedidos (pedidoid, nombrecliente, direccion, tipoprecio) values (:p, '" + nombre + "', 'Barrio Abajo', 3)", pedido);
            // The returning clause hands back the generated request id, and the box inserts below
            // write it into solicitudid.
            int solicitud = Convert.ToInt32(BaseDatos.Valor(conexion, "insert into pocketpc.solicitudes_empaque (pedidoid, numerofactura) values (:p, 'F-77') returning solicitudid", pedido));
            for (int caja = 1; caja <= cajas; caja++)
                BaseDatos.Valor(conexion, "insert into pocketpc.cajas (solicitudid, numero_caja) values (" + solicitud + ", " + caja + ")");
            return solicitud;
        }

        [Fact]
        public void CadaCajaDeLaSolicitudEsUnaEtiqueta()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            rptEmpaqueEtiquetasParaCajasNuevo reporte = new rptEmpaqueEtiquetasParaCajasNuevo(conexion, Solicitud(conexion, "Repuestos Norte", 2));
            reporte.Run();
            // Two boxes give two pages, one label per box, in box order. The second page still
            // carries the customer, invoice and address seeded by Solicitud.
            Assert.Equal(2, reporte.Document.Pages.Count);
            Assert.Contains("textBox1: CAJA-1", reporte.Document.Pages[0]);
            Assert.Contains("textBox1: CAJA-2", reporte.Document.Pages[1]);
            Assert.Contains("textBox3: Repuestos Norte", reporte.Document.Pages[1]);
            Assert.Contains("textBox2: F-77", reporte.Document.Pages[1]);
            Assert.Contains("textBox5: Barrio Abajo", reporte.Document.Pages[1]);
            conexion.Close();
        }

        [Fact]
        public void UnaSolicitudSinCajasNoImprimeNada()
        {
            PgSqlConnection conexion = BaseDatos.Abrir();
            rptEmpaqueEtiquetasParaCajasNuevo reporte = new rptEmpaqueEtiquetasParaCajasNuevo(conexion, Solicitud(conexion, "Sin Cajas", 0));
            reporte.Run();
            // A request with no boxes gives a report with zero pages.
            Assert.Empty(reporte.Document.Pages);
            conexion.Close();
        }
    }
}
