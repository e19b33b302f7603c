// Replacement of Infragistics' Windows Forms control suite (commercial, served by no registry):
// labels, buttons and group boxes over the standard Windows Forms controls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraLabel : Label
    {
        private Appearance apariencia = new Appearance();

        public override string Text { get { return base.Text; } set { Hilos.EnControl(this, delegate { base.Text = value; }); } }

        public Appearance Appearance { get { return apariencia; } set { apariencia = value; value.Aplicar(this); } }
    }

    public class UltraButton : Button
    {
        private Appearance apariencia = new Appearance();

        public System.Drawing.Size ImageSize;

        public new bool Enabled { get { return base.Enabled; } set { Hilos.EnControl(this, delegate { base.Enabled = value; }); } }

        public Appearance Appearance { get { return apariencia; } set { apariencia = value; value.Aplicar(this); } }
    }

    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }
}
