/*
 * Shows the requisitions between branches whose detail lines carry a given product, one row per
 * detail line, newest requisition first, with the date as day/month/year text. CargarDatos
 * remembers the code and loads through the inherited Cargar, while Limpiar forgets the code and
 * empties the shown data.
 */
using Devart.Data.PostgreSql;
using Mayoreo.Controles;

namespace Galnelin.Bodega.V2.Compra.Componentes
{
    /// <summary>
    /// The requisitions between branches that carry a product.
    /// </summary>
    public class cConsulta_Requisiciones : cPanelConsulta
    {
        public PgSqlConnection Conexion { get; set; }
        public string CodigoProducto { get; set; }

        public void Limpiar()
        {
            CodigoProducto = null;
            LimpiarDatos();
        }

        public void CargarDatos(string pCodigoProducto)
        {
            CodigoProducto = pCodigoProducto;
            Cargar(Conexion, @"select req.requisicionid as ""Requisición"", req.sucursalorigen as ""Origen"", req.sucursaldestino as ""Destino"",
                       det.cantidad as ""Cantidad"", req.pedidoid as ""Pedido"", to_char(req.fecha, 'DD/MM/YYYY') as ""Fecha""
                from mayoreo.requisiciones req join mayoreo.requisiciones_detalle det on det.requisicionid = req.requisicionid
                where det.codigoproducto = :codigoproducto order by req.requisicionid desc", "codigoproducto", pCodigoProducto);
        }
    }
}
