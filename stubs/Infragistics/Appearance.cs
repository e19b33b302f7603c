// Replacement of Infragistics' Windows Forms control suite (commercial, served by no registry):
// the appearance objects the designers set, applied to the standard Windows Forms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Circular, Rectangular, GlassTop37, GlassTop50 }

    public enum UIElementBorderStyle { Default, None, Solid, Dashed, Dotted, Inset, Raised, InsetSoft, RaisedSoft, Etched, Rounded1, Rounded4 }

    public enum DefaultableBoolean { Default, True, False }

    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }

    public enum HAlign { Default, Left, Center, Right }

    public enum VAlign { Default, Top, Middle, Bottom }

    public enum DropDownStyle { Default, DropDown, DropDownList }

    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, WindowsVista, ScenicRibbon, Office2010, Office2013 }

    public class FontData
    {
        public DefaultableBoolean Bold;
        public DefaultableBoolean Italic;
        public DefaultableBoolean Underline;
        public string Name;
        public float SizeInPoints;

        public string BoldAsString { get { return Bold.ToString(); } set { Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); } }

        public string ItalicAsString { get { return Italic.ToString(); } set { Italic = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); } }

        public string UnderlineAsString { get { return Underline.ToString(); } set { Underline = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); } }
    }

    /// <summary>
    /// One entry of a value list, an option set or a combo: the value and the text shown.
    /// </summary>
    public class ValueListItem
    {
        public object DataValue;
        public string DisplayText;
        public object Tag;

        public ValueListItem() { }

        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }

        public override string ToString() { return DisplayText ?? Convert.ToString(DataValue); }
    }

    public class ValueListItemsCollection : System.Collections.Generic.List<ValueListItem>
    {
        public event EventHandler Cambiada;

        public new void AddRange(System.Collections.Generic.IEnumerable<ValueListItem> items) { base.AddRange(items); if (Cambiada != null) Cambiada(this, EventArgs.Empty); }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            base.Add(item);
            if (Cambiada != null) Cambiada(this, EventArgs.Empty);
            return item;
        }
    }

    /// <summary>
    /// A piece of a control under the mouse: its rectangle and what it shows (a grid's row, cell
    /// or column).
    /// </summary>
    public class UIElement
    {
        private readonly Func<Point, UIElement> buscar;
        private readonly object[] contextos;
        public Rectangle Rect;

        public UIElement(Rectangle rect, Func<Point, UIElement> buscarEnPunto, params object[] contexto)
        {
            Rect = rect; buscar = buscarEnPunto; contextos = contexto;
        }

        public UIElement ElementFromPoint(Point punto) { return buscar != null ? buscar(punto) : null; }

        public object GetContext(Type tipo, bool buscarEnPadres)
        {
            // The second argument is ignored and only this element's own contexts are searched.
            // Infragistics also looks through the parent elements when that argument is true.
            foreach (object contexto in contextos) if (contexto != null && tipo.IsInstanceOfType(contexto)) return contexto;
            return null;
        }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElement Element;

        public UIElementEventArgs(UIElement elemento) { Element = elemento; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    /// <summary>
    /// The forms' workers change controls from their own threads: such a change reaches the
    /// control on the thread that owns its window.
    /// </summary>
    internal static class Hilos
    {
        public static void EnControl(Control control, MethodInvoker accion)
        {
            if (control.IsHandleCreated && control.InvokeRequired) control.BeginInvoke(accion);
            else accion();
        }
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
        public Alpha BorderAlpha;
        public Alpha BackColorAlpha;
        public HAlign TextHAlign;
        public HAlign ImageHAlign;
        public VAlign ImageVAlign;
        public VAlign TextVAlign;
        public System.Windows.Forms.Cursor Cursor;

        public Appearance() { }

        /// <summary>
        /// The key is dropped in this stub, while Infragistics keeps it as the appearance's Key.
        /// </summary>
        public Appearance(string key) { }

        /// <summary>
        /// Gives a control the colours, font and alignment this appearance sets.
        /// </summary>
        public void Aplicar(Control control)
        {
            // Only the back colour, fore colour, font, label alignment and button image are
            // applied. BackColor2, the gradient, the border and the alpha settings are never
            // applied, so no gradient or border is drawn, unlike the Infragistics controls.
            if (!BackColor.IsEmpty) control.BackColor = BackColor;
            if (!ForeColor.IsEmpty) control.ForeColor = ForeColor;
            // The style starts from the control's current font, and a value of False never clears
            // a style. Infragistics turns bold, italic or underline off when it is set to False.
            FontStyle estilo = control.Font.Style;
            if (FontData.Bold == DefaultableBoolean.True) estilo |= FontStyle.Bold;
            if (FontData.Italic == DefaultableBoolean.True) estilo |= FontStyle.Italic;
            if (FontData.Underline == DefaultableBoolean.True) estilo |= FontStyle.Underline;
            control.Font = new Font(FontData.Name ?? control.Font.FontFamily.Name, FontData.SizeInPoints > 0 ? FontData.SizeInPoints : control.Font.SizeInPoints, estilo);
            Label etiqueta = control as Label;
            if (etiqueta != null && (TextHAlignAsString != null || TextHAlign != HAlign.Default))
                etiqueta.TextAlign = TextHAlignAsString == "Right" || TextHAlign == HAlign.Right ? ContentAlignment.MiddleRight
                    : TextHAlignAsString == "Center" || TextHAlign == HAlign.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            if (Image is Image && control is ButtonBase)
            {
                ((ButtonBase)control).Image = (Image)Image;
                ((ButtonBase)control).TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }
}
