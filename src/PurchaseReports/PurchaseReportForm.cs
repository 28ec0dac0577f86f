using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TelbeVio;

namespace PurchaseReports
{
    /// <summary>The purchase statistics window that the receipt page opens: the purchase statistics control, filling it.</summary>
    internal class PurchaseReportForm : KryptonForm
    {
        internal PurchaseReportForm()
        {
            Controls.Add(new Uc进货统计 { Dock = DockStyle.Fill });
            Text = "进货统计";
            ClientSize = new Size(1000, 640);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
