// Stand-in for ComponentFactory.Krypton.Toolkit, an outside control library that can't be had here. Each
// type derives from its Windows Forms match; style and palette members are plain properties.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form { }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new ContentValues(this); }
        public ContentValues Values { get; }
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel() { Values = new ContentValues(this); AutoSize = true; }
        public ContentValues Values { get; }
        public PaletteState StateCommon { get; } = new PaletteState();
    }

    public class KryptonLinkLabel : LinkLabel
    {
        public KryptonLinkLabel() { Values = new ContentValues(this); AutoSize = true; }
        public ContentValues Values { get; }
    }

    public class KryptonTextBox : TextBox
    {
        public TextBox TextBox { get { return this; } }
        public PaletteState StateActive { get; } = new PaletteState();
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public ComboBox ComboBox { get { return this; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
    }

    /// <summary>The text and image a control shows; the text is the control's own.</summary>
    public class ContentValues
    {
        readonly Control owner;
        public ContentValues(Control owner) { this.owner = owner; }
        public string Text { get { return owner.Text; } set { owner.Text = value; } }
        public Image Image { get; set; }
    }

    public class PaletteState
    {
        public PaletteColors ShortText { get; } = new PaletteColors();
        public PaletteColors Back { get; } = new PaletteColors();
    }

    public class PaletteColors
    {
        public Color Color1 { get; set; }
    }
}
