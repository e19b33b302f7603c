/*
 * Lets the user pick one of the printers installed on this machine and prints the sales order
 * report for the given order number on it, then closes with OK. The constructor keeps the
 * connection and the order number only so the report can be built when Imprimir is clicked.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.Misc;
using Mayoreo.Reporte;

namespace Mayoreo.Formulario
{
    /// <summary>
    /// Chooses the printer and prints the order on it.
    /// </summary>
    public class frmSeleccionarImpresora : Form
    {
        private PgSqlConnection psConnection;
        private string sNumeroPedido;
        private ComboBox cmbImpresora;
        private UltraButton cmdImprimir;
        private UltraButton cmdCancelar;

        public frmSeleccionarImpresora(PgSqlConnection pConnection, string pNumeroPedido)
        {
            InitializeComponent();
            psConnection = pConnection;
            sNumeroPedido = pNumeroPedido;
            // With no printers installed nothing is selected and the combo text stays empty.
            foreach (string impresora in PrinterSettings.InstalledPrinters) cmbImpresora.Items.Add(impresora);
            if (cmbImpresora.Items.Count > 0) cmbImpresora.SelectedIndex = 0;
        }

        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            rptPedidoVenta rptPedido = new rptPedidoVenta(psConnection, sNumeroPedido);
            // The combo text is used, so a printer name typed by hand is taken as well.
            rptPedido.Document.Printer.PrinterName = cmbImpresora.Text.Trim();
            rptPedido.Document.Name = "Pedido " + sNumeroPedido;
            // The report is run before printing because its Document is only filled by Run.
            rptPedido.Run();
            GrapeCity.ActiveReports.PrintExtension.Print(rptPedido.Document, false, false);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            ClientSize = new Size(384, 90);
            Label lblImpresora = new Label { Text = "Impresora:", Location = new Point(12, 16), AutoSize = true };
            cmbImpresora = new ComboBox { Name = "cmbImpresora", Location = new Point(90, 12), Size = new Size(280, 21) };
            cmdImprimir = new UltraButton { Name = "cmdImprimir", Text = "Imprimir", Location = new Point(174, 48), Size = new Size(95, 30) };
            cmdCancelar = new UltraButton { Name = "cmdCancelar", Text = "Cancelar", Location = new Point(275, 48), Size = new Size(95, 30), DialogResult = DialogResult.Cancel };
            cmdImprimir.Click += cmdImprimir_Click;
            Controls.AddRange(new Control[] { lblImpresora, cmbImpresora, cmdImprimir, cmdCancelar });
            CancelButton = cmdCancelar;
            Name = "frmSeleccionarImpresora";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Imprimir Pedido";
        }
    }
}
