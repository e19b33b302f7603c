/*
 * Lists the stock of one product in each active branch and lets the user request a quantity from
 * the selected branch. LoadData must run first: it stores the product code that the Solicitar
 * click needs and fills the grid through the inherited Cargar. A request that passes the checks
 * raises OnCantidadSolicitadaCorrectamente with origin, this branch, product code and quantity, in
 * that order.
 */
using System;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Mayoreo.Controles;

namespace Galnelin.Bodega.V2.Compra.Componentes
{
    /// <summary>
    /// The stock of a product in every branch. A quantity asked from another branch is handed
    /// on as { origin branch, this branch, product, quantity }.
    /// </summary>
    public class cConsulta_Inventario : cPanelConsulta
    {
        public delegate void delegado(object[] fila);

        public event delegado OnCantidadSolicitadaCorrectamente;

        public string Sucursal { get; set; }
        public PgSqlConnection Connection { get; set; }
        private string sCodigoProducto = "";
        private NumericUpDown txtCantidad = new NumericUpDown { Name = "txtCantidad", Dock = DockStyle.Right, Width = 60, Maximum = 100000 };
        private Button cmdSolicitar = new Button { Name = "cmdSolicitar", Text = "Solicitar", Dock = DockStyle.Right, Width = 70 };

        public cConsulta_Inventario()
        {
            Panel pnlSolicitud = new Panel { Dock = DockStyle.Bottom, Height = 24 };
            pnlSolicitud.Controls.AddRange(new Control[] { txtCantidad, cmdSolicitar });
            Controls.Add(pnlSolicitud);
            cmdSolicitar.Click += cmdSolicitar_Click;
        }

        public void LoadData(string pCodigoProducto)
        {
            sCodigoProducto = pCodigoProducto;
            Cargar(Connection, @"select loc.sucursal as ""Sucursal"", loc.descripcion as ""Descripción"", inv.cantidad as ""Existencia""
                from public.inventario inv join public.localidades loc on loc.sucursal = inv.sucursal
                where inv.codigoproducto = :codigoproducto and loc.activa order by loc.sucursal", "codigoproducto", pCodigoProducto);
        }

        private void cmdSolicitar_Click(object sender, EventArgs e)
        {
            // Without a selected row or a loaded product there is nothing to request, so the click
            // does nothing.
            if (grdDatos.CurrentRow == null || sCodigoProducto == "") return;
            // Cells 0 and 2 are the Sucursal and Existencia columns, following the select order in
            // LoadData.
            string sOrigen = grdDatos.CurrentRow.Cells[0].Value.ToString();
            int iCantidad = (int)txtCantidad.Value;
            // Rejects requesting from this same branch, a zero quantity, and more than the origin
            // holds; for example, with 5 in stock a request for 6 is refused and 5 is accepted.
            if (sOrigen == Sucursal || iCantidad <= 0 || iCantidad > Convert.ToInt32(grdDatos.CurrentRow.Cells[2].Value))
            {
                CajaDialogo.Error("Debe elegir otra sucursal y una cantidad que tenga en existencia.");
                return;
            }
            // Raised only when a handler is attached; otherwise a valid request has no effect.
            if (OnCantidadSolicitadaCorrectamente != null)
                OnCantidadSolicitadaCorrectamente(new object[] { sOrigen, Sucursal, sCodigoProducto, iCantidad });
        }
    }
}
