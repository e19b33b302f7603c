// Plain stand-in for DevExpress' FlyoutDialog (a commercial control suite, served by no
// registry): the question is asked in a standard message box and its answer returned.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking2010.Customization
{
    public static class FlyoutDialog
    {
        public static DialogResult Show(Form duenio, string titulo, string texto, MessageBoxButtons botones, MessageBoxDefaultButton botonPredeterminado)
        {
            return MessageBox.Show(duenio, texto, titulo, botones, MessageBoxIcon.Question, botonPredeterminado);
        }
    }
}
