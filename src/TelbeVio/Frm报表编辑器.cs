using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using FastReport;
using FastReport.Design.StandardDesigner;

namespace TelbeVio
{
	/// <summary>
	/// The receipt template editor that Frm基本设置's link opens: as it loads it asks ReportRequested for the report (the
	/// chosen template with the receipt's data sources enabled) and shows it in the report designer.
	/// </summary>
	internal class Frm报表编辑器 : KryptonForm
	{
		internal delegate Report ReportProvider();

		internal event ReportProvider ReportRequested;

		private readonly DesignerControl designerControl = new DesignerControl();

		internal Frm报表编辑器()
		{
			designerControl.Dock = DockStyle.Fill;
			Controls.Add(designerControl);
			ClientSize = new Size(800, 600);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += delegate { designerControl.Report = ReportRequested(); };
		}
	}
}
