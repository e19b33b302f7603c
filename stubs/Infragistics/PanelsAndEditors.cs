// Replacement of Infragistics' Windows Forms control suite (commercial, served by no registry):
// panels, splitter, tiles, masked edit, calendar combo and explorer-bar arguments, over the
// standard Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum TileState { Normal, Large, Minimized, Maximized }
    public enum TileOrientation { Horizontal, Vertical }
    public enum LargeTilePosition { Top, Bottom, Left, Right }

    public class UltraPanel : Panel
    {
        /// <summary>
        /// ClientArea is the panel itself here, so controls added to it go straight into the panel;
        /// Infragistics' UltraPanel has a separate inner client-area control that holds them.
        /// </summary>
        public UltraPanel() { ClientArea = this; }

        public Panel ClientArea { get; private set; }

        private Appearance apariencia = new Appearance();

        public Appearance Appearance { get { return apariencia; } set { apariencia = value; value.Aplicar(this); } }
    }

    public class UltraSplitter : Splitter
    {
        public int RestoreExtent;
    }

    /// <summary>
    /// A titled box that shows one control.
    /// </summary>
    public class UltraTile : GroupBox, ISupportInitialize
    {
        private Control control;
        public Point PositionInNormalMode;
        public int IndexInLargeTileCollection;
        public TileState State;

        public void BeginInit() { }

        public void EndInit() { }

        public string Caption { get { return Text; } set { Text = value; } }

        public Control Control
        {
            get { return control; }
            set { control = value; if (value != null) { value.Dock = DockStyle.Fill; if (!Controls.Contains(value)) Controls.Add(value); } }
        }
    }

    public class TileSettings
    {
        public Appearance HeaderAppearance = new Appearance();
    }

    /// <summary>
    /// The tiles stacked one above the other.
    /// </summary>
    public class UltraTilePanel : FlowLayoutPanel, ISupportInitialize
    {
        public TileSettings TileSettings = new TileSettings();
        public Size NormalModeDimensions;
        public int MinimumRows, MinimumColumns, MaximumVisibleLargeTiles, MaximumColumns;
        public LargeTilePosition LargeTilePosition;
        public TileOrientation LargeTileOrientation;
        public List<UltraTile> Tiles = new List<UltraTile>();

        public UltraTilePanel()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
        }

        public void BeginInit() { }

        public void EndInit()
        {
            // Every tile gets a fixed 200-pixel height, one under another; NormalModeDimensions,
            // LargeTilePosition and the tiles' State are not read, though Infragistics lays tiles
            // out by them.
            foreach (UltraTile tile in Tiles)
                if (!Controls.Contains(tile)) { tile.Width = Width - 25; tile.Height = 200; Controls.Add(tile); }
        }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum EditAsType { UseSpecifiedMask, String, Integer, Double, Currency, Date, Time, DateTime }

    /// <summary>
    /// A text box with an input mask whose '9's take one digit each; the mask's leading literal
    /// text is kept. Value is the masked text, or DBNull while no digit is entered.
    /// </summary>
    public class UltraMaskedEdit : TextBox
    {
        public EditAsType EditAs;
        public string InputMask;
        public char PromptChar = '_';
        public event EventHandler ValueChanged;

        private string Enmascarar(string texto)
        {
            if (string.IsNullOrEmpty(InputMask)) return texto;
            // Only '9' takes input in this stub; other Infragistics placeholders, such as '#', 'a'
            // and '&', are copied into the text as literals.
            int inicio = InputMask.IndexOf('9');
            string prefijo = inicio < 0 ? InputMask : InputMask.Substring(0, inicio);
            if (texto.StartsWith(prefijo)) texto = texto.Substring(prefijo.Length);
            if (texto.Any(char.IsLetter)) return "";
            string digitos = new string(texto.Where(char.IsDigit).ToArray());
            int espacios = InputMask.Count(c => c == '9');
            if (digitos.Length == 0) return "";
            if (digitos.Length > espacios) digitos = digitos.Substring(digitos.Length - espacios);
            System.Text.StringBuilder resultado = new System.Text.StringBuilder();
            int siguiente = 0;
            foreach (char c in InputMask) resultado.Append(c != '9' ? c : siguiente < digitos.Length ? digitos[siguiente++] : PromptChar);
            return resultado.ToString();
        }

        public override string Text { get { return base.Text; } set { base.Text = Enmascarar(value ?? ""); } }

        public object Value
        {
            get { string texto = Enmascarar(base.Text); return texto == "" ? (object)DBNull.Value : texto; }
            set { Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value); }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.Text = Enmascarar(base.Text);
            base.OnLeave(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (ValueChanged != null) ValueChanged(this, e);
        }
    }
}

namespace Infragistics.Win.UltraWinSchedule
{
    public class DateButtonsCollection : List<CalendarCombo.DateButton> { }

    /// <summary>
    /// A date picker; Value is the chosen date.
    /// </summary>
    public class UltraCalendarCombo : DateTimePicker, ISupportInitialize
    {
        public DateButtonsCollection DateButtons = new DateButtonsCollection();
        public int NonAutoSizeHeight;
        public bool ReadOnly { get { return !Enabled; } set { Enabled = !value; } }
        public Appearance Appearance = new Appearance();

        public void BeginInit() { }

        public void EndInit() { }

        public new object Value
        {
            get { return base.Value; }
            // A null or DBNull value keeps the old date here, while Infragistics' calendar combo
            // can hold no date at all.
            set { if (value != null && value != DBNull.Value) base.Value = Convert.ToDateTime(value, CultureInfo.CurrentCulture); }
        }

        public DateTime DateTime { get { return base.Value; } set { base.Value = value; } }
    }
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    public enum DateButtonType { Today, None, Custom }

    public class DateButton
    {
        public DateButtonType Type;
        public string Caption;
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarItem
    {
        public string Key;
        public string Text;
    }

    public class ItemEventArgs : EventArgs
    {
        public UltraExplorerBarItem Item;

        public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
    }
}
