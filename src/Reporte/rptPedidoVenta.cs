/*
 * Defines the printed order as one parameterized query, handed to the base report with its column
 * names and the order number that fills :pedidoid.
 */
using Devart.Data.PostgreSql;
using Galnelin.Reportes;

namespace Mayoreo.Reporte
{
    /// <summary>
    /// The printed order: its header with each of its lines.
    /// </summary>
    public class rptPedidoVenta : rptConsulta
    {
        /// <summary>
        /// Gives one row per order line, sorted by product code, and each row repeats the header
        /// fields. The subtotal takes the discount from the unit price before multiplying, e.g. 3 ×
        /// (10.00 − 1.50) = 25.50. The left join keeps an order whose seller code matches no
        /// seller, with vendedor null. An order with no lines gives no rows.
        /// </summary>
        public rptPedidoVenta(PgSqlConnection pConnection, string pNumeroPedido)
            : base(pConnection, @"select ped.pedidoid, to_char(ped.fechahora, 'DD/MM/YYYY HH24:MI') as fechahora, ped.nombrecliente, ped.direccion,
                       vend.nombre as vendedor, det.codigoproducto, pro.descripcion, det.cantidad, det.precioventa,
                       det.cantidad * (det.precioventa - det.descuento) as subtotal
                from mayoreo.pedidos ped
                join mayoreo.pedidosdetalle det on det.pedidoid = ped.pedidoid
                join public.producto pro on pro.codigoproducto = det.codigoproducto
                left join public.vendedores vend on vend.codigovendedor = ped.codigovendedor
                where ped.pedidoid = :pedidoid
                order by det.codigoproducto",
                new[] { "pedidoid", "fechahora", "nombrecliente", "direccion", "vendedor", "codigoproducto", "descripcion", "cantidad", "precioventa", "subtotal" },
                "pedidoid", pNumeroPedido)
        {
        }
    }
}
