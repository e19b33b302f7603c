/*
 * Wraps MessageBox.Show with a fixed Spanish caption and icon for each kind of message, each with
 * a single OK button except Question.
 */
using System.Windows.Forms;

namespace Core.Clases.CajaDialogo
{
    /// <summary>
    /// The program's message boxes.
    /// </summary>
    public static class CajaDialogo
    {
        public static void Error(string texto)
        {
            MessageBox.Show(texto, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Warning(string texto)
        {
            MessageBox.Show(texto, "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Information(string texto)
        {
            MessageBox.Show(texto, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Offers Yes and No buttons and returns the user's choice, DialogResult.Yes or
        /// DialogResult.No.
        /// </summary>
        public static DialogResult Question(string texto)
        {
            return MessageBox.Show(texto, "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
