// Stand-in for SkenuoBlocs.SkMoneyTextBox, a money box of the maker's absent helper library: a text box
// that takes only an amount's characters (digits and one decimal point).
using System.Windows.Forms;

namespace SkenuoBlocs
{
    public class SkMoneyTextBox : TextBox
    {
        public ComponentFactory.Krypton.Toolkit.PaletteState StateCommon { get; } = new ComponentFactory.Krypton.Toolkit.PaletteState();

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.' || Text.Replace(SelectedText, "").Contains(".")))
            {
                e.Handled = true;
            }
        }
    }
}
