using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Mayoreo.Reporte
{
    /// <summary>
    /// The printed order: its header with each of its lines.
    /// </summary>
    public class rptPedidoVenta : SectionReport
    {
        private PgSqlConnection psConnection;
        private string sNumeroPedido;

        public rptPedidoVenta(PgSqlConnection pConnection, string pNumeroPedido)
        {
            psConnection = pConnection;
            sNumeroPedido = pNumeroPedido;
            Detail detail = new Detail { Name = "detail" };
            foreach (string campo in new[] { "pedidoid", "fechahora", "nombrecliente", "direccion", "vendedor", "codigoproducto", "descripcion", "cantidad", "precioventa", "subtotal" })
                detail.Controls.Add(new TextBox { Name = "txt" + campo, DataField = campo });
            Sections.Add(detail);
            ReportStart += rptPedidoVenta_ReportStart;
        }

        private void rptPedidoVenta_ReportStart(object sender, EventArgs e)
        {
            PgSqlCommand cmdMostrarRpt = new PgSqlCommand(@"select ped.pedidoid, to_char(ped.fechahora, 'DD/MM/YYYY HH24:MI') as fechahora, ped.nombrecliente, ped.direccion,
                       vend.nombre as vendedor, det.codigoproducto, pro.descripcion, det.cantidad, det.precioventa,
                       det.cantidad * (det.precioventa - det.descuento) as subtotal
                from mayoreo.pedidos ped
                join mayoreo.pedidosdetalle det on det.pedidoid = ped.pedidoid
                join public.producto pro on pro.codigoproducto = det.codigoproducto
                left join public.vendedores vend on vend.codigovendedor = ped.codigovendedor
                where ped.pedidoid = :pedidoid
                order by det.codigoproducto", psConnection);
            cmdMostrarRpt.Parameters.Add("pedidoid", PgSqlType.VarChar).Value = sNumeroPedido;
            DataTable dtMostrar = new DataTable("dt1");
            new PgSqlDataAdapter(cmdMostrarRpt).Fill(dtMostrar);
            DataSource = dtMostrar;
        }
    }
}
