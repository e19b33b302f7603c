using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega.V2.Busqueda
{
    /// <summary>
    /// The extra information of a product: its data, its notes and its stock in the branch.
    /// </summary>
    public class frmPantallaInformacionAdicionalProducto : Form
    {
        public frmPantallaInformacionAdicionalProducto(PgSqlConnection pConnection, string pCodigoProducto, string pSucursal)
        {
            PgSqlCommand cmdSelect = new PgSqlCommand(@"select pro.codigoproducto, pro.descripcion, pro.marca, pro.oem, pro.informacion_adicional,
                       coalesce((select inv.cantidad from public.inventario inv where inv.codigoproducto = pro.codigoproducto and inv.sucursal = :sucursal), 0)
                from public.producto pro where pro.codigoproducto = :codigoproducto", pConnection);
            cmdSelect.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = pCodigoProducto;
            cmdSelect.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            PgSqlDataReader myReader = cmdSelect.ExecuteReader();
            string texto = "";
            if (myReader.Read())
                texto = myReader.GetString(0) + " - " + myReader.GetString(1) + "\r\nMarca: " + myReader.GetString(2) + "   OEM: " + myReader.GetString(3)
                    + "\r\nExistencia en sucursal " + pSucursal + ": " + myReader.GetString(5) + "\r\n\r\n" + myReader.GetString(4);
            myReader.Close();

            Text = "Información Adicional del Producto " + pCodigoProducto;
            Name = "frmPantallaInformacionAdicionalProducto";
            ClientSize = new System.Drawing.Size(480, 300);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new TextBox { Name = "txtInformacion", Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, Text = texto });
        }
    }
}
