// Replacement of Infragistics' Windows Forms control suite (commercial, served by no registry):
// the editors, over the standard Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    /// <summary>
    /// A text box whose Value is its text, or DBNull when empty.
    /// </summary>
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        /// <summary>
        /// NullText is never shown in this stub; Infragistics' text editor draws it while the value
        /// is empty.
        /// </summary>
        public string NullText;
        public Appearance NullTextAppearance = new Appearance();
        public EmbeddableElementDisplayStyle DisplayStyle;
        public event EventHandler ValueChanged;

        private Appearance apariencia = new Appearance();

        public Appearance Appearance { get { return apariencia; } set { apariencia = value; value.Aplicar(this); } }

        public void BeginInit() { }

        public void EndInit() { }

        public object Value
        {
            get { return Text == "" ? (object)DBNull.Value : Text; }
            set { Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (ValueChanged != null) ValueChanged(this, e);
        }
    }

    /// <summary>
    /// A number box: Value holds the number of its NumericType, or DBNull when empty.
    /// </summary>
    public class UltraNumericEditor : TextBox, ISupportInitialize
    {
        public NumericType NumericType = NumericType.Integer;
        /// <summary>
        /// MinValue and MaxValue are not enforced, and FormatString and MaskInput are not read, in
        /// this stub; Infragistics' numeric editor keeps the value within the range and formats and
        /// masks it by them.
        /// </summary>
        public object MinValue;
        public object MaxValue;
        public string FormatString;
        public string MaskInput;
        public event EventHandler ValueChanged;

        private Appearance apariencia = new Appearance();

        public override string Text { get { return base.Text; } set { Hilos.EnControl(this, delegate { base.Text = value; }); } }

        public UltraNumericEditor()
        {
            TextAlign = HorizontalAlignment.Right;
            Text = "0";
        }

        public Appearance Appearance { get { return apariencia; } set { apariencia = value; value.Aplicar(this); } }

        public void BeginInit() { }

        public void EndInit() { }

        public object Value
        {
            get
            {
                decimal numero;
                if (!decimal.TryParse(Text, NumberStyles.Any, CultureInfo.CurrentCulture, out numero)) return DBNull.Value;
                return NumericType == NumericType.Integer ? (object)Convert.ToInt32(numero) : NumericType == NumericType.Double ? (object)Convert.ToDouble(numero) : numero;
            }
            set
            {
                Text = value == null || value == DBNull.Value ? "" : Convert.ToDecimal(value).ToString(NumericType == NumericType.Integer ? "0" : "0.00##", CultureInfo.CurrentCulture);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (ValueChanged != null) ValueChanged(this, e);
        }
    }

    /// <summary>
    /// A drop-down of value-list items or of a bound table; Value is the chosen item's value.
    /// </summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        public ValueListItemsCollection Items = new ValueListItemsCollection();
        public string NullText;
        public event EventHandler ValueChanged;

        private Appearance apariencia = new Appearance();

        public UltraComboEditor()
        {
            base.DropDownStyle = ComboBoxStyle.DropDownList;
            Items.Cambiada += delegate { base.DataSource = null; base.Items.Clear(); base.Items.AddRange(Items.ToArray()); };
        }

        public Appearance Appearance { get { return apariencia; } set { apariencia = value; value.Aplicar(this); } }

        public void BeginInit() { }

        public void EndInit() { }

        public new DropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown; }
            set { base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDown ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }

        public object Value
        {
            get
            {
                if (SelectedIndex < 0) return null;
                ValueListItem item = SelectedItem as ValueListItem;
                return item != null ? item.DataValue : SelectedValue;
            }
            set
            {
                if (value == null || value == DBNull.Value) { SelectedIndex = -1; return; }
                if (base.DataSource != null) { SelectedValue = value; return; }
                SelectedItem = Items.FirstOrDefault(i => Equals(i.DataValue, value) || Convert.ToString(i.DataValue) == Convert.ToString(value));
            }
        }

        // Binding a list chooses no item, as with value-list items.
        public new object DataSource
        {
            get { return base.DataSource; }
            set { base.DataSource = value; SelectedIndex = -1; }
        }

        public new string ValueMember { get { return base.ValueMember; } set { base.ValueMember = value; SelectedIndex = -1; } }

        public new string DisplayMember { get { return base.DisplayMember; } set { base.DisplayMember = value; SelectedIndex = -1; } }

        public ValueListItem SelectedValueListItem { get { return SelectedItem as ValueListItem; } }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (ValueChanged != null) ValueChanged(this, e);
        }
    }

    /// <summary>
    /// A set of option buttons, one for each value-list item; Value is the checked item's value.
    /// </summary>
    public class UltraOptionSet : FlowLayoutPanel, ISupportInitialize
    {
        public ValueListItemsCollection Items = new ValueListItemsCollection();
        public event EventHandler ValueChanged;
        private int marcado = -1;

        private Appearance apariencia = new Appearance();

        public UltraOptionSet()
        {
            WrapContents = false;
            Items.Cambiada += delegate { Armar(); };
        }

        public Appearance Appearance { get { return apariencia; } set { apariencia = value; value.Aplicar(this); } }

        public Appearance ItemAppearance = new Appearance();

        /// <summary>
        /// This border style is stored but not applied in this stub, while Infragistics draws the
        /// option set's border by it.
        /// </summary>
        public new UIElementBorderStyle BorderStyle;

        public void BeginInit() { }

        public void EndInit() { }

        private void Armar()
        {
            Controls.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                int indice = i;
                RadioButton boton = new RadioButton { Text = Items[i].DisplayText, AutoSize = true, Margin = Padding.Empty, Checked = i == marcado };
                boton.CheckedChanged += delegate { if (boton.Checked) CheckedIndex = indice; };
                Controls.Add(boton);
            }
        }

        public int CheckedIndex
        {
            get { return marcado; }
            set
            {
                if (value == marcado) return;
                marcado = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        public ValueListItem CheckedItem
        {
            get { return marcado >= 0 && marcado < Items.Count ? Items[marcado] : null; }
            set { CheckedIndex = Items.IndexOf(value); }
        }

        public object Value
        {
            get { return CheckedItem != null ? CheckedItem.DataValue : null; }
            set { CheckedIndex = Items.FindIndex(i => Equals(i.DataValue, value) || value != null && Convert.ToString(i.DataValue) == Convert.ToString(value)); }
        }
    }

    /// <summary>
    /// A colour swatch holding a colour.
    /// </summary>
    public class UltraColorPicker : Panel, ISupportInitialize
    {
        /// <summary>
        /// ReadOnly is not read, and the swatch has no drop-down for choosing a colour;
        /// Infragistics' colour picker is an editor with a colour drop-down that ReadOnly locks.
        /// </summary>
        public bool ReadOnly;

        public void BeginInit() { }

        public void EndInit() { }

        public Color Color { get { return BackColor; } set { BackColor = value; } }

        public object Value { get { return Color; } set { if (value is Color) Color = (Color)value; } }
    }

    public class UltraPictureBox : PictureBox
    {
        private Appearance apariencia = new Appearance();

        public Appearance Appearance { get { return apariencia; } set { apariencia = value; value.Aplicar(this); } }

        /// <summary>
        /// Stored but never drawn here, while Infragistics draws the picture box's border shadow in
        /// this colour.
        /// </summary>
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
        public new int Value { get { return base.Value; } set { Hilos.EnControl(this, delegate { base.Value = value; }); } }
    }
}
