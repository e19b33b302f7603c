// Replacement of Infragistics' Windows Forms control suite (commercial, served by no registry):
// the appearance objects the designers set, applied to the standard Windows Forms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Circular, Rectangular, GlassTop37, GlassTop50 }

    public enum UIElementBorderStyle { Default, None, Solid, Dashed, Dotted, Inset, Raised, InsetSoft, RaisedSoft, Etched, Rounded1, Rounded4 }

    public class FontData
    {
        public string BoldAsString = "Default";
        public string ItalicAsString = "Default";
        public string UnderlineAsString = "Default";
        public string Name;
        public float SizeInPoints;
    }

    public class Appearance
    {
        public Color BackColor;
        public Color BackColor2;
        public Color ForeColor;
        public Color BorderColor;
        public GradientStyle BackGradientStyle;
        public string TextHAlignAsString;
        public string TextVAlignAsString;
        public FontData FontData = new FontData();
        public object Image;

        public Appearance() { }

        public Appearance(string key) { }

        /// <summary>
        /// Gives a control the colours, font and alignment this appearance sets.
        /// </summary>
        public void Aplicar(Control control)
        {
            if (!BackColor.IsEmpty) control.BackColor = BackColor;
            if (!ForeColor.IsEmpty) control.ForeColor = ForeColor;
            FontStyle estilo = control.Font.Style;
            if (FontData.BoldAsString == "True") estilo |= FontStyle.Bold;
            if (FontData.ItalicAsString == "True") estilo |= FontStyle.Italic;
            if (FontData.UnderlineAsString == "True") estilo |= FontStyle.Underline;
            control.Font = new Font(FontData.Name ?? control.Font.FontFamily.Name, FontData.SizeInPoints > 0 ? FontData.SizeInPoints : control.Font.SizeInPoints, estilo);
            Label etiqueta = control as Label;
            if (etiqueta != null && TextHAlignAsString != null)
                etiqueta.TextAlign = TextHAlignAsString == "Right" ? ContentAlignment.MiddleRight
                    : TextHAlignAsString == "Center" ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            if (Image is Image && control is ButtonBase) ((ButtonBase)control).Image = (Image)Image;
        }
    }
}
