/*
 * Builds a dialog with two option sets, each preselected to its first item: a price type whose
 * items carry the values 3 and 2, and a customer kind whose items carry 0 and 1. Aceptar closes
 * the dialog with OK and Cancelar closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Mayoreo.Formulario
{
    /// <summary>
    /// The new-order assistant: the price type of the order, and whether it goes to an existing
    /// credit customer (0) or to a walk-in buyer (1).
    /// </summary>
    public class frmAsistenteCreacionPedido : Form
    {
        public UltraOptionSet opTipoPrecio;
        public UltraOptionSet opSeleccionCliente;
        private UltraButton cmdAceptar;
        private UltraButton cmdCancelar;

        public frmAsistenteCreacionPedido()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ClientSize = new Size(384, 192);
            UltraGroupBox grpTipoPrecio = new UltraGroupBox { Text = "Tipo de Precio", Location = new Point(12, 12), Size = new Size(360, 60) };
            opTipoPrecio = new UltraOptionSet { Name = "opTipoPrecio", Location = new Point(10, 20), Size = new Size(340, 30) };
            opTipoPrecio.Items.AddRange(new[] { new ValueListItem(3, "Precio de Mayorista"), new ValueListItem(2, "Precio de Flota") });
            opTipoPrecio.CheckedIndex = 0;
            grpTipoPrecio.Controls.Add(opTipoPrecio);
            UltraGroupBox grpCliente = new UltraGroupBox { Text = "Cliente", Location = new Point(12, 80), Size = new Size(360, 60) };
            opSeleccionCliente = new UltraOptionSet { Name = "opSeleccionCliente", Location = new Point(10, 20), Size = new Size(340, 30) };
            opSeleccionCliente.Items.AddRange(new[] { new ValueListItem(0, "Cliente de Crédito"), new ValueListItem(1, "Cliente de Contado") });
            opSeleccionCliente.CheckedIndex = 0;
            grpCliente.Controls.Add(opSeleccionCliente);
            cmdAceptar = new UltraButton { Name = "cmdAceptar", Text = "Aceptar", Location = new Point(176, 150), Size = new Size(95, 30), DialogResult = DialogResult.OK };
            cmdCancelar = new UltraButton { Name = "cmdCancelar", Text = "Cancelar", Location = new Point(277, 150), Size = new Size(95, 30), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { grpTipoPrecio, grpCliente, cmdAceptar, cmdCancelar });
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
            Name = "frmAsistenteCreacionPedido";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Nuevo Pedido";
        }
    }
}
