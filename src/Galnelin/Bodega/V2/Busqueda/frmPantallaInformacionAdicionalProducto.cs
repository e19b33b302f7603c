/*
 * Reads one product together with its stock in the given branch in a single query and shows the
 * result as read-only text. The stock comes from a subquery wrapped in coalesce, so a product with
 * no inventory row in that branch shows 0. An unknown product code returns no row and leaves the
 * text empty.
 */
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
            // The adapter opens a closed connection for the read and closes it again.
            DataTable datos = new DataTable();
            new PgSqlDataAdapter(cmdSelect).Fill(datos);
            string texto = "";
            if (datos.Rows.Count > 0)
            {
                DataRow fila = datos.Rows[0];
                // Columns are read by position in select order: code, description, brand, OEM,
                // extra information, stock. The extra information is placed last, after a blank
                // line. For example, a stock of 4 in branch S produces the line "Existencia en
                // sucursal S: 4".
                texto = fila[0] + " - " + fila[1] + "\r\nMarca: " + fila[2] + "   OEM: " + fila[3]
                    + "\r\nExistencia en sucursal " + pSucursal + ": " + fila[5] + "\r\n\r\n" + fila[4];
            }

            // The title carries the code, so the product asked for is visible even when nothing
            // was found.
            Text = "Información Adicional del Producto " + pCodigoProducto;
            Name = "frmPantallaInformacionAdicionalProducto";
            ClientSize = new System.Drawing.Size(480, 300);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new TextBox { Name = "txtInformacion", Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, Text = texto });
        }
    }
}
