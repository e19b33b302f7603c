/*
 * Lists purchases in transit that match a product code or an OEM number, earliest arrival first.
 * LoadData keeps both values in properties and fills the grid through the inherited Cargar.
 */
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;
using Mayoreo.Controles;

namespace Galnelin.Bodega.V2.Compra.Componentes
{
    /// <summary>
    /// The purchases of a product that are on their way, by its code or its OEM number.
    /// </summary>
    public class cConsulta_Transito : cPanelConsulta
    {
        public string Sucursal { get; set; }
        public PgSqlConnection Connection { get; set; }
        public UsersLogin user { get; set; }
        public string CodigoProducto { get; set; }
        public string Oem { get; set; }
        public string numero_pedido_event { get; set; }
        public string proveedor_event { get; set; }

        public void LoadData(string pCodigoProducto, string pOem)
        {
            CodigoProducto = pCodigoProducto;
            Oem = pOem;
            // An empty OEM switches the OEM match off, so only the code counts; with an OEM given,
            // rows matching either the code or the OEM appear.
            Cargar(Connection, @"select tra.numero_pedido as ""Pedido"", tra.proveedor as ""Proveedor"", tra.cantidad as ""Cantidad"",
                       to_char(tra.fecha_llegada, 'DD/MM/YYYY') as ""Llegada""
                from public.compras_transito tra
                where tra.codigoproducto = :codigoproducto or (:oem <> '' and tra.oem = :oem) order by tra.fecha_llegada",
                "codigoproducto", pCodigoProducto, "oem", pOem);
        }
    }
}
