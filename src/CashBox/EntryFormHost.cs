using System;
using System.Drawing;
using System.Windows.Forms;
using Accounting;
using App.Ledger;
using ComponentFactory.Krypton.Toolkit;

namespace CashBox
{
    /// <summary>
    /// The cash box's deposit and withdraw dialog, opened by Frm钱箱金额管理: mode "取钱管理" takes money out, any other
    /// mode (the caller passes "搜索完成") puts money in. The amount is written as a ledger entry and into the balance,
    /// through the repositories that StoreTransactions.CompleteSale uses for the balance.
    /// </summary>
    internal class EntryFormHost : KryptonForm
    {
        private readonly bool 取钱;
        private KryptonLabel amountLabel;
        private KryptonTextBox amountTextBox;
        private KryptonLabel remarkLabel;
        private KryptonTextBox remarkTextBox;
        private KryptonButton okButton;
        private KryptonButton cancelButton;

        internal EntryFormHost(string mode)
        {
            this.取钱 = mode == "取钱管理";
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.amountLabel = new KryptonLabel { Location = new Point(12, 15), Name = "amountLabel", Size = new Size(70, 18) };
            this.amountLabel.Values.Text = "操作金额";
            this.amountTextBox = new KryptonTextBox { Location = new Point(90, 12), Name = "amountTextBox", Size = new Size(180, 23), TabIndex = 0 };
            this.remarkLabel = new KryptonLabel { Location = new Point(12, 48), Name = "remarkLabel", Size = new Size(70, 18) };
            this.remarkLabel.Values.Text = "备注";
            this.remarkTextBox = new KryptonTextBox { Location = new Point(90, 45), Name = "remarkTextBox", Size = new Size(180, 23), TabIndex = 1 };
            this.okButton = new KryptonButton { Location = new Point(90, 90), Name = "okButton", Size = new Size(80, 25), TabIndex = 2 };
            this.okButton.Values.Text = "确定(&O)";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton = new KryptonButton { DialogResult = DialogResult.Cancel, Location = new Point(190, 90), Name = "cancelButton", Size = new Size(80, 25), TabIndex = 3 };
            this.cancelButton.Values.Text = "取消(&P)";
            this.Controls.AddRange(new Control[] { this.amountLabel, this.amountTextBox, this.remarkLabel, this.remarkTextBox, this.okButton, this.cancelButton });
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(290, 130);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EntryFormHost";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = this.取钱 ? "取钱" : "存入";
        }

        /// <summary>An amount above zero is booked; anything else leaves the dialog open with the amount selected.</summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            float 金额;
            if (!float.TryParse(this.amountTextBox.Text.Trim(), out 金额) || 金额 <= 0f)
            {
                this.amountTextBox.Focus();
                this.amountTextBox.SelectAll();
                return;
            }
            LedgerData.LedgerRepository 进帐业务 = new LedgerData.LedgerRepository();
            AccountBalance 进帐单 = 进帐业务.LoadRecord();
            AccountBalance 余额 = 进帐单 ?? new AccountBalance();
            new Ledger.LedgerRepository().InsertEntry(Book(余额, 金额, this.取钱, this.remarkTextBox.Text));
            // As in CompleteSale: the balance record is updated, or made when there is none.
            if (进帐单 != null)
            {
                进帐业务.UpdateRecord(进帐单.ID, 余额);
            }
            else
            {
                进帐业务.InsertRecord(余额);
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Books the amount in the balance: a deposit adds it to the reserve; a withdrawal moves it from the reserve to
        /// the amount taken. The entry holds the balance after it, its remainder the total the cash box window shows
        /// (reserve plus income).
        /// </summary>
        internal static LedgerEntry Book(AccountBalance 余额, float 金额, bool 取钱, string 备注)
        {
            余额.预留金额 += 取钱 ? -金额 : 金额;
            if (取钱)
            {
                余额.取走金额 += 金额;
            }
            return new LedgerEntry
            {
                日期 = DateTime.Now,
                类型 = 取钱 ? "取钱" : "存入",
                操作金额 = 金额,
                预留金额 = 余额.预留金额,
                进账金额 = 余额.进帐金额,
                剩余金额 = 余额.预留金额 + 余额.进帐金额,
                备注 = 备注
            };
        }
    }
}
