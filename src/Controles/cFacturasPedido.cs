/*
 * Shows the non-annulled invoices of one order, read through the base panel's query loader.
 */
using Devart.Data.PostgreSql;

namespace Mayoreo.Controles
{
    /// <summary>
    /// The invoices made from an order.
    /// </summary>
    public class cFacturasPedido : cPanelConsulta
    {
        /// <summary>
        /// Must be set before CargarDatos, which builds its command on it.
        /// </summary>
        public PgSqlConnection psConnection;

        public void CargarDatos(string pNumeroPedido)
        {
            // Tipofactura 2 shows as CREDITO and any other value as CONTADO; invoices flagged nula
            // are left out.
            Cargar(psConnection, @"select fac.numerofactura as ""Factura"", to_char(fac.fecha, 'DD/MM/YYYY') as ""Fecha"",
                       case fac.tipofactura when 2 then 'CREDITO' else 'CONTADO' end as ""Tipo"", fac.total as ""Total""
                from public.facturas fac where fac.pedidoid = :pedidoid and not fac.nula order by fac.numerofactura", "pedidoid", pNumeroPedido);
        }
    }
}
