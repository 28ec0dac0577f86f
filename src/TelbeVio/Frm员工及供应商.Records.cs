/*
 * Adds, edits and deletes supplier and staff records from a Krypton form's text boxes and grids,
 * and sets the tab control colour from an XML file. Each write first validates input and checks
 * for a duplicate through dataService (suppliers) or dataSourceProvider (staff), then saves
 * through the same service and rebinds the grid. Supplier edits and deletes work on mainGrid's
 * selection via GetSelectedSuppliers, while staff rows are rebuilt from listGrid cells. The
 * currentStaff and currentEntry fields are reached through the accessor pairs, and every message
 * text is looked up in StringTable by numeric key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using Contacts;
using SupplierModels;
using Localization;

namespace TelbeVio
{
    public partial class Frm员工及供应商 : KryptonForm
    {
        #region 代码助手
        /// <summary>
        /// Accessors for the currentStaff field; the supplier pair below does the same for
        /// currentEntry, which SearchEntries sets before editing.
        /// </summary>
        private ContactRecord GetCurrentStaff()
        {
            return currentStaff;
        }
        private void SetCurrentStaff(ContactRecord e)
        {
            currentStaff = e;
        }
        private Supplier GetCurrentEntry()
        {
            return currentEntry;
        }
        private void SetCurrentEntry(Supplier e)
        {
            currentEntry = e;
        }
        #endregion

        #region 供应商
        /// <summary>
        /// Inserts a new supplier built from the supplier text boxes. An empty name stops with a
        /// warning, an error marker and focus on the name box, and a name that GetByName already
        /// finds is refused, so inserts never repeat a name.
        /// </summary>
        internal void SaveStaff()      //增加记录
        {
            if (string.IsNullOrEmpty(Convert.ToString(this.supplierNameTextBox.Text)))
            {
                MessageBox.Show(StringTable.GetString(17100), StringTable.GetString(17124), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.errorProvider.SetError(this.supplierNameTextBox, StringTable.GetString(17134));
                this.supplierNameTextBox.Focus();
                return;
            }

            // A null result means no stored supplier has this name, so the insert may go ahead.
            if (this.dataService.GetByName(Convert.ToString(this.supplierNameTextBox.Text)) == null)
            {
                Supplier entry = new Supplier
                {
                    名称 = Convert.ToString(this.supplierNameTextBox.Text),
                    联系人 = Convert.ToString(this.supplierContactTextBox.Text),
                    电话 = Convert.ToString(this.supplierPhoneTextBox.Text),
                    地址 = Convert.ToString(this.supplierAddressTextBox.Text),
                    备注 = Convert.ToString(this.supplierRemarkTextBox.Text)
                };
                this.dataService.Save(entry);
                // Rebinds the grid so the new row shows up.
                this.RefreshGrid();
            }
            else
            {
                MessageBox.Show(StringTable.GetString(17152), StringTable.GetString(17178), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.errorProvider.SetError(this.supplierNameTextBox, StringTable.GetString(17188));
                this.supplierNameTextBox.SelectAll();
            }
        }
        /// <summary>
        /// Overwrites one selected supplier with the text box values. It needs a selected row and a
        /// non-empty name.
        /// </summary>
        internal void SearchEntries()      //编辑记录
        {
            if (this.mainGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show(StringTable.GetString(17206), StringTable.GetString(17242), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (Convert.ToString(this.supplierNameTextBox.Text) == string.Empty)
            {
                MessageBox.Show(StringTable.GetString(17252), StringTable.GetString(17276), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The selection is copied into a list and only the first supplier is edited, even when
            // several rows are selected.
            List<Supplier> arrList = new List<Supplier>(this.GetSelectedSuppliers());
            this.SetCurrentEntry(arrList[0]);
            // The update runs only when FindByIdAndName, given this entry's ID and the new name,
            // returns null; otherwise the name box is flagged and its text selected so it can be
            // retyped.
            if (this.dataService.FindByIdAndName(this.GetCurrentEntry().ID, Convert.ToString(this.supplierNameTextBox.Text)) == null)
            {
                // The fields are written onto the current entry object itself, which is then
                // passed to Update under its own ID.
                this.GetCurrentEntry().名称 = Convert.ToString(this.supplierNameTextBox.Text);
                this.GetCurrentEntry().联系人 = Convert.ToString(this.supplierContactTextBox.Text);
                this.GetCurrentEntry().电话 = Convert.ToString(this.supplierPhoneTextBox.Text);
                this.GetCurrentEntry().地址 = Convert.ToString(this.supplierAddressTextBox.Text);
                this.GetCurrentEntry().备注 = Convert.ToString(this.supplierRemarkTextBox.Text);
                this.dataService.Update(this.GetCurrentEntry().ID, this.GetCurrentEntry());
                this.RefreshGrid();
            }
            else
            {
                MessageBox.Show(StringTable.GetString(17286), StringTable.GetString(17306), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.errorProvider.SetError(this.supplierNameTextBox, StringTable.GetString(17316));
                this.supplierNameTextBox.SelectAll();
            }
        }
        /// <summary>
        /// Deletes every selected supplier by ID, but only after the user answers Yes to the
        /// confirmation box.
        /// </summary>
        internal void DeleteSelectedEntries()      //删除记录
        {
            if (this.mainGrid.SelectedRows.Count == 0)
            {
                MessageBox.Show(StringTable.GetString(17330), StringTable.GetString(17366), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show(StringTable.GetString(17376), StringTable.GetString(17410), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
            {
                return;
            }

            // If any Delete throws, the loop stops, suppliers removed before it stay removed,
            // RefreshGrid is skipped and the exception goes to ReleaseHandle.
            try
            {
                List<Supplier> arrList = new List<Supplier>(this.GetSelectedSuppliers());
                foreach (Supplier data in arrList)
                {
                    this.dataService.Delete(data.ID);
                }
                this.RefreshGrid();
            }
            catch (Exception ex)
            {
                this.ReleaseHandle(ex);
            }
        }
        #endregion

        #region 初始化
        /// <summary>
        /// Reads an XML file from the application folder and sets mainTabControl's background from
        /// one of two nodes, chosen by comparing a third node's text with a fixed string.
        /// </summary>
        private void LoadXmlConfig() //读取xml中的配置文件
        {
            XmlDocument xd = new XmlDocument();
            // With no resolver, external resources named in the file are not fetched while
            // loading.
            xd.XmlResolver = null;
            xd.Load(Path.Combine(Application.StartupPath, StringTable.GetString(17420)));

            if (xd.SelectSingleNode(StringTable.GetString(17464)).InnerText != StringTable.GetString(17546))
            {
                // The node text must be a decimal integer; Color.FromArgb reads it as packed ARGB,
                // so -16777216 (0xFF000000) gives opaque black. A missing node makes
                // SelectSingleNode return null and the InnerText access throw.
                this.mainTabControl.BackColor = Color.FromArgb(Convert.ToInt32(xd.SelectSingleNode(StringTable.GetString(17638)).InnerText));
            }
            else
            {
                this.mainTabControl.BackColor = Color.FromArgb(Convert.ToInt32(xd.SelectSingleNode(StringTable.GetString(17552)).InnerText));
            }
        }
        #endregion

        #region 员工
        /// <summary>
        /// Turning off AutoGenerateColumns keeps only the columns set up on listGrid, and assigning
        /// a fresh list from LoadContacts reloads all staff.
        /// </summary>
        internal void RefreshBindingList() //绑定数据
        {
            this.listGrid.AutoGenerateColumns = false;
            this.bindingSource.DataSource = this.dataSourceProvider.LoadContacts();
        }
        /// <summary>
        /// Builds a new ContactRecord for each selected listGrid row from cells looked up by column
        /// name. Empty cells become empty strings, and an empty Id cell becomes 0.
        /// </summary>
        private List<ContactRecord> ReadSelectedStaff() //读取选中的员工资料
        {
            List<ContactRecord> arrList = new List<ContactRecord>();
            foreach (DataGridViewRow row in this.listGrid.SelectedRows)
            {
                ContactRecord data = new ContactRecord();
                data.Id = Convert.ToInt32(row.Cells[StringTable.GetString(17720)].Value);
                data.编号 = Convert.ToString(row.Cells[StringTable.GetString(17732)].Value);
                data.姓名 = Convert.ToString(row.Cells[StringTable.GetString(17744)].Value);
                data.电话 = Convert.ToString(row.Cells[StringTable.GetString(17756)].Value);
                data.地址 = Convert.ToString(row.Cells[StringTable.GetString(17768)].Value);
                data.职务 = Convert.ToString(row.Cells[StringTable.GetString(17780)].Value);
                data.备注 = Convert.ToString(row.Cells[StringTable.GetString(17792)].Value);
                arrList.Add(data);
            }
            return arrList;
        }
        /// <summary>
        /// Inserts a new staff record. Both code and name are required, and a code that
        /// FindByNumber already finds is refused, so staff codes stay unique on insert.
        /// </summary>
        internal void SubmitStaffForm()      //增加记录
        {
            if (string.IsNullOrEmpty(Convert.ToString(this.staffCodeTextBox.Text)) || string.IsNullOrEmpty(Convert.ToString(this.staffNameTextBox.Text)))
            {
                // Focus goes to the name box even when only the code is empty.
                MessageBox.Show(StringTable.GetString(17804), StringTable.GetString(17832));
                this.staffNameTextBox.Focus();
                return;
            }

            if (this.dataSourceProvider.FindByNumber(Convert.ToString(this.staffCodeTextBox.Text)) == null)
            {
                ContactRecord data = new ContactRecord
                {
                    编号 = Convert.ToString(this.staffCodeTextBox.Text),
                    姓名 = Convert.ToString(this.staffNameTextBox.Text),
                    电话 = Convert.ToString(this.staffPhoneTextBox.Text),
                    地址 = Convert.ToString(this.staffAddressTextBox.Text),
                    职务 = Convert.ToString(this.staffDutyTextBox.Text),
                    备注 = Convert.ToString(this.staffRemarkTextBox.Text)
                };
                this.dataSourceProvider.InsertContact(data);
                // Reloads the binding list so the grid shows the new staff record.
                this.RefreshBindingList();
            }
            else
            {
                MessageBox.Show(StringTable.GetString(17842), StringTable.GetString(17862));
                this.errorProvider.SetError(this.staffCodeTextBox, StringTable.GetString(17872));
                this.staffCodeTextBox.SelectAll();
            }
        }
        #endregion
    }
}
