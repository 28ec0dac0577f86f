/*
 * Lists every purchase receipt in a read-only grid and lets the user pick one. The grid is bound
 * through receiptList, a BindingSource typed to PurchaseRecord, so the columns exist before any
 * data does. The receipts are fetched only when the form loads. A double-click and the confirm
 * button both go through Choose, which reads the current row and raises OrderNumberSelected before
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DocumentModel;
using Purchasing.Receipts;

namespace Purchasing.Reports
{
    /// <summary>
    /// The purchase receipts (采购汇总), opened from the receipt page: a receipt double-clicked, or chosen with
    /// 确定, hands its number to OrderNumberSelected and the window closes.
    /// </summary>
    internal class PurchaseSummaryForm : KryptonForm
    {
        internal delegate void OrderNumberHandler(string 单号);

        internal event OrderNumberHandler OrderNumberSelected;

        private ReceiptRepository receipts = new ReceiptRepository();
        private BindingSource receiptList = new BindingSource { DataSource = typeof(PurchaseRecord) };
        private KryptonDataGridView grid = new KryptonDataGridView();

        internal PurchaseSummaryForm()
        {
            // Each name serves as the column's header and as the PurchaseRecord property it shows,
            // so every name here must match a property exactly.
            foreach (string member in new[] { "单号", "日期", "供应商", "操作员", "数量", "本单金额", "审核" })
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = member, HeaderText = member, Name = member });
            }
            // With this off, binding adds no column for the other PurchaseRecord properties; only
            // the seven columns above are shown.
            grid.AutoGenerateColumns = false;
            grid.DataSource = receiptList;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // A double-click on the header row gives a RowIndex of -1, so it is ignored.
            grid.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) Choose(); };

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            KryptonButton close = new KryptonButton { Text = "关闭" };
            KryptonButton confirm = new KryptonButton { Text = "确定(&O)" };
            close.Click += delegate { Close(); };
            confirm.Click += delegate { Choose(); };
            // With right-to-left flow, 关闭 sits at the far right and 确定 to its left.
            buttons.Controls.AddRange(new Control[] { close, confirm });

            Controls.Add(grid);
            Controls.Add(buttons);
            Text = "采购汇总";
            ClientSize = new Size(760, 480);
            StartPosition = FormStartPosition.CenterParent;
            Load += delegate { receiptList.DataSource = receipts.GetAllReceipts(); };
        }

        /// <summary>Hands the chosen receipt's number on and closes; with none chosen nothing happens.</summary>
        private void Choose()
        {
            // Current is the row under the grid's selection. It is null while the list is empty,
            // for example before Load has filled it.
            PurchaseRecord receipt = receiptList.Current as PurchaseRecord;
            if (receipt == null)
            {
                return;
            }
            OrderNumberSelected?.Invoke(receipt.单号);
            Close();
        }
    }
}
