/*
 * Lists suspended sale records in a read-only grid and lets the user retrieve or delete one of
 * them. On Load the repository's suspended records are bound to the grid through the binding
 * source. Retrieving, by button, double-click or Return, raises OrderSelected with the row's order
 * number, then deletes that order through the transactions object and closes the form only if the
 * delete succeeds. Deleting, by button or the Delete key, asks for confirmation and re-queries on
 * success. A handler should be attached to OrderSelected before retrieval can run, since the event
 * is invoked directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using SkenuoBlocs;
using SaleModels;

namespace TelbeVio
{
    ///挂单管理
    /// <summary>
    /// 挂单管理
    /// </summary>
    public partial class Frm挂单管理 : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// 挂单
        /// </summary>
        Retail.Sales.SalesRecordRepository 挂单 = new Retail.Sales.SalesRecordRepository();

        /// <summary>
        /// 交易
        /// </summary>
        Importing.StoreTransactions 交易 = new Importing.StoreTransactions();

        /// <summary>
        /// 表格辅助
        /// </summary>
        SkDataGridView skDataGridView = new SkDataGridView();

        /// <summary>
        /// 构造函数
        /// </summary>
        public Frm挂单管理()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 数据查询

        /// <summary>
        /// 查询代码
        /// </summary>
        private void 查询()
        {
            List<SaleRecord> pOs = new List<SaleRecord>();

            // Kept off so rebinding shows only the eight designer columns, which map SaleRecord
            // properties by DataPropertyName, instead of adding a column per property.
            this.dGV挂单列表.AutoGenerateColumns = false;

            pOs = this.挂单.GetSuspendedRecords(true);

            // Assigning a new collection replaces the grid's rows wholesale, so calling this again
            // after a delete drops the removed order from the list.
            this.bindingSource挂单.DataSource = new BindingCollection<SaleRecord>(pOs);
        }

        #endregion

        #region 取出挂单

        /// <summary>
        /// 取出挂单
        /// </summary>
        private void 取出挂单()
        {
            string 取出单号;

            // The grid uses full-row selection, so any selection is a whole row; only the first
            // selected row is ever used.
            if (this.dGV挂单列表.SelectedRows.Count == 0)
            {
                KryptonMessageBox.Show(Localization.StringTable.P04V6YILE29(69038), Localization.StringTable.P04V6YILE29(69068), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Reads the order number from the order number column, the one the delete path reads
            // as Cells[1]. Appending "" turns a null cell value into an empty string.
            取出单号 = this.dGV挂单列表.SelectedRows[0].Cells[Localization.StringTable.P04V6YILE29(69542)].Value + "";
            // Subscribers get the number before the order is deleted; if the delete then fails,
            // the form stays open although the number was already passed on.
            this.OrderSelected(取出单号);

            // Closing only on a successful delete means a failed delete leaves the list open for
            // another attempt.
            if (this.交易.DeleteSalesOrder(取出单号))
            {
                this.Close();
            }
        }
        #endregion

        #region 删除挂单

        /// <summary>
        /// 删除挂单
        /// </summary>
        private void 删除挂单()
        {
            bool isNull = false;

            if (this.dGV挂单列表.SelectedRows.Count == 0)
            {
                KryptonMessageBox.Show(Localization.StringTable.P04V6YILE29(69086), Localization.StringTable.P04V6YILE29(69116), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Nothing is deleted unless the user answers Yes; No or closing the box leaves the
            // list unchanged.
            if (KryptonMessageBox.Show(Localization.StringTable.P04V6YILE29(69126), Localization.StringTable.P04V6YILE29(69150), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
            {
                // True when DeleteSalesOrder succeeds, which triggers the success message and a
                // fresh query.
                isNull = this.交易.DeleteSalesOrder(this.dGV挂单列表.SelectedRows[0].Cells[1].Value + "");
                if (isNull)
                {
                    KryptonMessageBox.Show(Localization.StringTable.P04V6YILE29(69160), Localization.StringTable.P04V6YILE29(69174), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    查询();
                }
                else
                {
                    KryptonMessageBox.Show(Localization.StringTable.P04V6YILE29(69184), Localization.StringTable.P04V6YILE29(69198), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        #endregion

        #region 快捷键代码
        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="消息"></param>
        /// <param name="键代码"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message 消息, Keys 键代码)
        {
            Keys key = 键代码;

            // Returning true for Delete and Return marks the key as handled, so the grid does not
            // also process it, for example by moving to the next row on Return.
            switch (key)
            {
                case Keys.Delete:
                    删除挂单();
                    return true;
                case Keys.Escape:
                    this.Close();
                    break;
                case Keys.Return:
                    取出挂单();
                    return true;
                default:
                    break;
            }

            // The base is still called after Escape, so it also keeps its default processing after
            // the custom action runs; Delete and Return are handled.
            return base.ProcessCmdKey(ref 消息, 键代码);
        }
        #endregion

        private void btn取出_Click(object sender, EventArgs e)
        {
            取出挂单();
        }

        private void btn删除_Click(object sender, EventArgs e)
        {
            删除挂单();
        }

        private void dGV挂单列表_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            取出挂单();
        }

        private void Frm挂单管理_Load(object sender, EventArgs e)
        {
            // The list is filled once here; after that it is refreshed only by a successful
            // delete.
            this.查询();
        }

        #region 核心代码
        /// <summary>
        /// 取出挂单时传递单号
        /// </summary>
        /// <param name="单号"></param>
        internal delegate void OrderSelectedHandler(string 单号);
        /// <summary>
        /// 取出挂单时传递单号
        /// </summary>
        internal event OrderSelectedHandler OrderSelected;

        /// <summary>
        /// 绘制行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 绘制行号(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Runs after each row is painted, so row numbers are redrawn whenever rows are
            // repainted, such as after scrolling or rebinding.
            this.skDataGridView.绘制行号(this.dGV挂单列表, e);
        }

        #endregion
    }
}
