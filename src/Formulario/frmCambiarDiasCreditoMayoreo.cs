/*
 * Asks for a number of credit days between 0 and 365, starting from the current value clamped into
 * that range. Aceptar copies the entered number into DiasCreditoIngresado and closes with OK,
 * while Cancelar closes with Cancel and leaves that field untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mayoreo.Formulario
{
    /// <summary>
    /// Asks for the new credit days of an invoice.
    /// </summary>
    public class frmCambiarDiasCreditoMayoreo : Form
    {
        private NumericUpDown txtDias;
        /// <summary>
        /// Stays 0 unless Aceptar was clicked, so it is meaningful only when the dialog returned
        /// OK.
        /// </summary>
        public int DiasCreditoIngresado;

        public frmCambiarDiasCreditoMayoreo(int pDiasActuales)
        {
            ClientSize = new Size(260, 80);
            // The clamp keeps Value inside the control's 0 to 365 range, which NumericUpDown
            // requires; for example 400 current days shows 365 and -5 shows 0.
            txtDias = new NumericUpDown { Name = "txtDias", Location = new Point(120, 12), Size = new Size(128, 21), Maximum = 365, Value = Math.Max(0, Math.Min(365, pDiasActuales)) };
            Button cmdAceptar = new Button { Name = "cmdAceptar", Text = "Aceptar", Location = new Point(72, 44), Size = new Size(85, 28) };
            Button cmdCancelar = new Button { Name = "cmdCancelar", Text = "Cancelar", Location = new Point(163, 44), Size = new Size(85, 28), DialogResult = DialogResult.Cancel };
            // Setting the form's DialogResult closes the modal dialog, so the value is copied
            // first and is ready when ShowDialog returns.
            cmdAceptar.Click += delegate { DiasCreditoIngresado = (int)txtDias.Value; DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { new Label { Text = "Días de crédito:", Location = new Point(12, 15), AutoSize = true }, txtDias, cmdAceptar, cmdCancelar });
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
            Name = "frmCambiarDiasCreditoMayoreo";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Días de Crédito";
        }
    }
}
