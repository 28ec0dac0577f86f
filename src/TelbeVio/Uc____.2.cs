using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GemBox.Spreadsheet;
namespace TelbeVio
{
    public partial class Uc销售明细 : UserControl
    {
        
    }
}
