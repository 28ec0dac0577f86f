/*
 * Sets up a checkout form on load and keeps a print preference in XML files under the
 * application's startup folder. Loading applies the receivable-edit permission and fills the sale
 * summary. It then reads an XML node to decide whether printing starts checked, focuses the paid
 * box and announces the checkout. Clicking the print box writes its new state back.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Data.SqlServerCe;
using ComponentFactory.Krypton.Toolkit;
using SkenuoBlocs;
using FastReport;
namespace TelbeVio
{
	public partial class Frm销售结账 : KryptonForm
	{
		private void HandleFormLoad(object sender, EventArgs e)
		{
			// The receivable amount stays editable only for a user allowed to change it at checkout.
			if (!this.checkoutState().结帐修改应收款)
			{
				this.receivableBox.ReadOnly = true;
			}
			else
			{
				this.receivableBox.ReadOnly = false;
			}
			this.LoadSaleSummary();
			this.configDocument.Load(Application.StartupPath + Localization.StringTable.P04V6YILE29(87398));
			// Only a true value changes the checkbox; otherwise it keeps its designer default.
			// Text that isn't a boolean string makes Convert.ToBoolean throw.
			if (Convert.ToBoolean(this.configDocument.SelectSingleNode(Localization.StringTable.P04V6YILE29(87442)).InnerText))
			{
				this.printCheckBox.Checked = true;
			}
			this.paidBox.Focus();
			this.AnnounceCheckout();
		}

		private void HandlePrintCheckBoxClick(object sender, EventArgs e)
		{
			XmlDocument document = new XmlDocument();
			document.Load(Application.StartupPath + Localization.StringTable.P04V6YILE29(87066));
			// The choice is saved only when this node has text. Otherwise the box is cleared, so
			// it never shows an unsaved setting.
			bool hasValue = document.SelectSingleNode(Localization.StringTable.P04V6YILE29(87110)).InnerText != string.Empty;
			if (hasValue)
			{
				document.SelectSingleNode(Localization.StringTable.P04V6YILE29(87260)).InnerText = this.printCheckBox.Checked.ToString();
				document.Save(Application.StartupPath + Localization.StringTable.P04V6YILE29(87354));
			}
			else
			{
				MessageBox.Show(Localization.StringTable.P04V6YILE29(87194), Localization.StringTable.P04V6YILE29(87250), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				this.printCheckBox.Checked = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Designer-created components are disposed only on an explicit dispose, not from a
			// finalizer.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
