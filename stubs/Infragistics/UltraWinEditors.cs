// Replacement of Infragistics' Windows Forms control suite (commercial, served by no registry):
// the editors, over the standard Windows Forms controls.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraPictureBox : PictureBox
    {
        private Appearance apariencia = new Appearance();

        public Appearance Appearance { get { return apariencia; } set { apariencia = value; value.Aplicar(this); } }

        public Color BorderShadowColor;

        public new UIElementBorderStyle BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid; }
            set { base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public new object Image { get { return base.Image; } set { base.Image = value as Image; } }
    }
}

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar
    {
    }
}
