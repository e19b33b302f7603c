using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Mayoreo.Controles
{
    /// <summary>
    /// Base of the side panels: a read-only list filled from one query.
    /// </summary>
    public class cPanelConsulta : UserControl
    {
        public DataTable dtDatos = new DataTable("Datos");
        protected DataGridView grdDatos = new DataGridView { Name = "grdDatos", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };

        public cPanelConsulta()
        {
            grdDatos.DataSource = dtDatos;
            Controls.Add(grdDatos);
        }

        /// <summary>
        /// Fills the list with the rows of the query; parametros holds pairs of name and value.
        /// </summary>
        protected void Cargar(PgSqlConnection pConnection, string sql, params object[] parametros)
        {
            PgSqlCommand cmdSelect = new PgSqlCommand(sql, pConnection);
            for (int i = 0; i < parametros.Length; i += 2)
                cmdSelect.Parameters.Add((string)parametros[i], PgSqlType.VarChar).Value = parametros[i + 1];
            DataTable datos = new DataTable("Datos");
            new PgSqlDataAdapter(cmdSelect).Fill(datos);
            // A worker hands the rows to the panel's thread and does not wait for it: a panel
            // closed before it shows them would otherwise hold the worker for good.
            if (InvokeRequired) BeginInvoke((MethodInvoker)delegate { Mostrar(datos); }); else Mostrar(datos);
        }

        private void Mostrar(DataTable datos)
        {
            dtDatos = datos;
            grdDatos.DataSource = datos;
        }

        public void LimpiarDatos()
        {
            dtDatos.Clear();
        }
    }
}
