/*
 * Lists the local orders tied to one order, with the units summed over each one's detail lines.
 */
using Devart.Data.PostgreSql;

namespace Mayoreo.Controles
{
    /// <summary>
    /// The local orders that sent an order's lines to the warehouse.
    /// </summary>
    public class cPedidosLocalesMayoreo : cPanelConsulta
    {
        /// <summary>
        /// Must be set before CargarDatos, which builds its command on it.
        /// </summary>
        public PgSqlConnection psConnection;

        public void CargarDatos(string pNumeroPedido)
        {
            // A local order with no detail lines shows an empty Unidades, since SQL sum over no
            // rows is null.
            Cargar(psConnection, @"select loc.pedidolocalid as ""Pedido Local"", to_char(loc.fecha, 'DD/MM/YYYY HH24:MI') as ""Fecha"",
                       (select sum(det.cantidad) from mayoreo.pedidos_locales_detalle det where det.pedidolocalid = loc.pedidolocalid) as ""Unidades""
                from mayoreo.pedidos_locales loc where loc.pedidoid = :pedidoid order by loc.pedidolocalid", "pedidoid", pNumeroPedido);
        }
    }
}
