// Stand-in for ComponentFactory.Krypton.Toolkit, an outside control library that can't be had here. Each
// type derives from its Windows Forms match; style and palette members are plain properties.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form { }

    public class VisualPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonPanel : VisualPanel
    {
        public PaletteColors StateCommon { get; } = new PaletteColors();
    }

    public class VisualControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonSplitContainer : SplitContainer { }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new LabelValues(this); AutoSize = true; }
        public ContentValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// In this stub the control is itself the NumericUpDown, unlike Krypton, where this
        /// property returns the inner NumericUpDown the control hosts.
        /// </summary>
        public NumericUpDown NumericUpDown { get { return this; } }
    }

    public class KryptonDataGridView : DataGridView
    {
        public DataGridViewStyles GridStyles { get; } = new DataGridViewStyles();

        // Mono's grid loses its columns' binding (their cells stay empty) when the BindingSource it shows is given
        // another list; the grid is bound to the BindingSource again then.
        BindingSource bound;

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (bound != null) bound.DataSourceChanged -= Rebind;
            bound = DataSource as BindingSource;
            if (bound != null) bound.DataSourceChanged += Rebind;
        }

        void Rebind(object sender, EventArgs e)
        {
            BindingSource source = bound;
            foreach (DataGridViewColumn column in Columns)
            {
                if (column.DataPropertyName.Length > 0 && !column.IsDataBound)
                {
                    DataSource = null;
                    DataSource = source;
                    return;
                }
            }
        }
    }

    public class KryptonDataGridViewComboBoxColumn : DataGridViewComboBoxColumn { }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn { }

    public class KryptonDataGridViewNumericUpDownColumn : DataGridViewTextBoxColumn
    {
        public KryptonDataGridViewNumericUpDownColumn() { CellTemplate = new KryptonDataGridViewNumericUpDownCell(); }
        public int DecimalPlaces { get; set; }
        public decimal Increment { get; set; } = 1m;
        public decimal Maximum { get; set; } = 100m;
        public decimal Minimum { get; set; }
    }

    // A cell takes only a number, held within its column's Minimum..Maximum and rounded to its DecimalPlaces; other
    // text leaves the value as it was.
    public class KryptonDataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            KryptonDataGridViewNumericUpDownColumn column = (KryptonDataGridViewNumericUpDownColumn)OwningColumn;
            decimal number;
            if (!decimal.TryParse(Convert.ToString(formattedValue), NumberStyles.Number, cellStyle.FormatProvider, out number))
            {
                return Value;
            }
            return Math.Round(Math.Min(Math.Max(number, column.Minimum), column.Maximum), column.DecimalPlaces);
        }
    }

    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
        public GridStyle StyleRowHeaders { get; set; }
    }

    public enum DataGridViewStyle { List, Sheet, Custom1, Mixed }

    public enum GridStyle { List, Sheet, Custom1 }

    public enum PaletteBackStyle { ButtonCommand, ControlClient, GridBackgroundSheet }

    public enum LabelStyle { NormalControl, TitleControl, NormalPanel, TitlePanel }

    public enum PaletteButtonSpecStyle { Generic, Close, ArrowLeft, ArrowRight, ArrowUp, ArrowDown }

    /// <summary>A button a text box shows at its right edge; clicking it raises Click.</summary>
    public class ButtonSpecAny : ButtonSpec
    {
        public PaletteButtonSpecStyle Type { get; set; }
    }

    public class ButtonSpec : Component
    {
        public string UniqueName { get; set; }
        public Image Image { get; set; }
        public string Text { get; set; }
        public event EventHandler Click;
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonSpecCollection
    {
        readonly Control owner;
        public ButtonSpecCollection(Control owner) { this.owner = owner; }

        /// <summary>
        /// Each spec becomes a plain button docked at the owner's right edge that always shows "▼",
        /// ignoring the spec's Type, Text and Image, unlike Krypton, which draws each spec from
        /// those values; a click on it reaches the spec's Click through PerformClick.
        /// </summary>
        public void AddRange(ButtonSpecAny[] specs)
        {
            foreach (ButtonSpecAny spec in specs)
            {
                Button button = new Button { Dock = DockStyle.Right, Width = 18, Text = "▼", Cursor = Cursors.Default };
                button.Click += delegate { spec.PerformClick(); };
                owner.Controls.Add(button);
            }
        }
    }

    public class ButtonSpecCollection<T> : ButtonSpecCollection where T : ButtonSpec
    {
        public ButtonSpecCollection(Control owner) : base(owner) { }
    }

    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new ButtonValues(this); }
        public ContentValues Values { get; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel() { Values = new LabelValues(this); AutoSize = true; }
        public ContentValues Values { get; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    public class KryptonLinkLabel : LinkLabel
    {
        public KryptonLinkLabel() { Values = new ContentValues(this); AutoSize = true; }
        public ContentValues Values { get; }
        public new KryptonLinkBehavior LinkBehavior { get; set; }
        public new event EventHandler LinkClicked;
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e) { base.OnLinkClicked(e); LinkClicked?.Invoke(this, e); }
    }

    public enum KryptonLinkBehavior { AlwaysUnderline, HoverUnderline, NeverUnderline }

    public class KryptonDateTimePicker : DateTimePicker { }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton() { Values = new ContentValues(this); AutoSize = true; }
        public ContentValues Values { get; }
    }

    /// <summary>A group box whose contents sit in its Panel.</summary>
    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox() { Panel = new KryptonPanel { Dock = DockStyle.Fill }; Controls.Add(Panel); Values = new HeaderValuesBase(this); }
        public KryptonPanel Panel { get; }
        public HeaderValuesBase Values { get; }
        public double CaptionOverlap { get; set; }
        // The Panel takes the box's new size at once, layout suspended or not, as its contents are placed against it.
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Panel.Bounds = DisplayRectangle; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox() { ButtonSpecs = new ButtonSpecCollection<ButtonSpecAny>(this); }
        public ButtonSpecCollection<ButtonSpecAny> ButtonSpecs { get; }
        public PaletteInputControlTripleRedirect StateCommon { get; } = new PaletteInputControlTripleRedirect();
        /// <summary>
        /// In this stub the control is itself the TextBox, unlike Krypton, where this property
        /// returns the inner TextBox the control hosts.
        /// </summary>
        public TextBox TextBox { get { return this; } }
        public PaletteState StateActive { get; } = new PaletteState();
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public KryptonComboBox() { ButtonSpecs = new ButtonSpecCollection(this); }
        public ButtonSpecCollection ButtonSpecs { get; }
        /// <summary>
        /// In this stub the control is itself the ComboBox, unlike Krypton, where this property
        /// returns the inner ComboBox the control hosts.
        /// </summary>
        public ComboBox ComboBox { get { return this; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public static class KryptonMessageBox
    {
        /// <summary>
        /// All three overloads show the plain Windows Forms message box, unlike Krypton, which
        /// shows its own themed dialog.
        /// </summary>
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
    }

    /// <summary>The text and image a control shows; the text is the control's own.</summary>
    public class ContentValues
    {
        readonly Control owner;
        public ContentValues(Control owner) { this.owner = owner; }
        public string Text { get { return owner.Text; } set { owner.Text = value; } }
        public Image Image { get; set; }
    }

    public class LabelValues : ContentValues
    {
        public LabelValues(Control owner) : base(owner) { }
    }

    public class ButtonValues : ContentValues
    {
        public ButtonValues(Control owner) : base(owner) { }
    }

    /// <summary>A group box's caption; the heading is the box's own text.</summary>
    public class HeaderValuesBase
    {
        readonly Control owner;
        public HeaderValuesBase(Control owner) { this.owner = owner; }
        public string Heading { get { return owner.Text; } set { owner.Text = value; } }
    }

    public class PaletteState
    {
        public PaletteColors ShortText { get; } = new PaletteColors();
        public PaletteColors Back { get; } = new PaletteColors();
        public PaletteContent Content { get; } = new PaletteContent();
    }

    public class PaletteInputControlTripleRedirect
    {
        public PaletteInputControlContentStates Content { get; } = new PaletteInputControlContentStates();
    }

    public class PaletteInputControlContentStates : PaletteColors { }

    public class PaletteColors
    {
        public Color Color1 { get; set; }
        public Font Font { get; set; }
    }

    public class PaletteContent : PaletteColors
    {
        public PaletteColors ShortText { get; } = new PaletteColors();
    }
}
