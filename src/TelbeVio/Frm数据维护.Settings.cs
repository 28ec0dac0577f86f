using System;
using System.Windows.Forms;
using System.Xml;

namespace TelbeVio
{
    public partial class Frm数据维护 : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveSettingsOnFormClosed(object e, FormClosedEventArgs o)
        {
            XmlDocument p = new XmlDocument();
            p.Load(Application.StartupPath + Localization.StringTable.P04V6YILE29(3874));
            p.SelectSingleNode(Localization.StringTable.P04V6YILE29(3918)).InnerText = PathTextBox.Text;
            p.SelectSingleNode(Localization.StringTable.P04V6YILE29(4006)).InnerText = includeSalesCheck.Checked.ToString();
            p.Save(Application.StartupPath + Localization.StringTable.P04V6YILE29(4102));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadSettingsForm(object e, EventArgs o)
        {
            XmlDocument p = new XmlDocument();
            p.Load(Application.StartupPath + Localization.StringTable.P04V6YILE29(4146));
            PathTextBox.Text = p.SelectSingleNode(Localization.StringTable.P04V6YILE29(4190)).InnerText;
            includeSalesCheck.Checked = Convert.ToBoolean(p.SelectSingleNode(Localization.StringTable.P04V6YILE29(4278)).InnerText);
        }
    }
}
