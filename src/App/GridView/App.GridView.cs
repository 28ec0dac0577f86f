/*
 * Shows member records in a grid. It can narrow the grid to members whose birthday text matches
 * today or the next three days, or to a list sent back by a date-range dialog. Column widths are
 * read from and written back to 配置.xml in the application's startup folder, using the same ten
 * element names in both directions. Modal dialogs add or edit a member, and the grid is rebuilt
 * after each one closes. The level upgrade is confirmed first and then started on a separate
 * thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using System.Threading;
using System.Xml;
using Data;
using Membership;
using Membership2;
using ProgressDialogs;

namespace App.GridView
{
    internal partial class BirthdayMemberView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Builds month-day strings for offsets 0 through 3, so four days in all, then keeps each
        /// member whose 生日 text equals one of them exactly. For example, Dec 30 yields "12月30日",
        /// "12月31日", "1月1日" and "1月2日", because AddDays rolls over into the next year.
        /// </summary>
        private void LoadBirthdayMembers()
        {
            var generics = new ArrayList();
            for (int index1 = 0; index1 <= 3; ++index1)
            {
                DateTime now = DateTime.Now;

                DateTime dateTime = now.AddDays(index1);
                generics.Add(dateTime.Month.ToString() + "月" + dateTime.Day.ToString() + "日");
            }
            List<MemberRecord> appList = dataSource.GetAllMembers();
            List<MemberRecord> birthdayMembers = new List<MemberRecord>();
            foreach (MemberRecord member in appList)
            {
                // A member with no birthday is skipped before any comparison is made.
                if (member.生日 == null)
                    continue;
                for (int index2 = 0; index2 < generics.Count; ++index2)
                {
                    // The four day strings are always distinct, so a member can match at most one
                    // of them and is added at most once even without a break.
                    if (member.生日 == generics[index2].ToString())
                        birthdayMembers.Add(member);
                }
            }
            // Replaces the grid's source with only the matches. If no one matches, the grid is
            // empty.
            this.memberBindingSource.DataSource = new SkenuoBlocs.BindingCollection<MemberRecord>(birthdayMembers);
        }

        private void ShowProgressForm()
        {
            ProgressForm progressForm = new ProgressForm();
            // Stores the form's AdvanceProgress in the progressHandler field, so any code that
            // reports through that delegate moves this form. Show is not modal, so the calling
            // code carries on running.
            this.progressHandler = new ProgressHandler(progressForm.AdvanceProgress);
            progressForm.Show(this);
        }

        private void ShowBirthdayRangeDialog()
        {
            TelbeVio.Frm生日指定范围 rangeForm = new TelbeVio.Frm生日指定范围();
            // The dialog sends the members it finds back through this event, and
            // BindBirthdayMembers rebinds the grid to that list.
            rangeForm.BirthdayMembersFound += new TelbeVio.Frm生日指定范围.BirthdayMembersHandler(this.BindBirthdayMembers);
            rangeForm.ShowDialog(this);
        }

        internal void RefreshBindings()
        {
            // With auto-generation off, the grid keeps its designer-defined columns, whose widths
            // the settings methods load and save.
            this.memberGrid.AutoGenerateColumns = false;
            // Copies the repository list into a new list before binding, then shows its count and the
            // members' total spending.
            List<MemberRecord> appList = new List<MemberRecord>(dataSource.GetAllMembers());
            this.memberBindingSource.DataSource = new SkenuoBlocs.BindingCollection<MemberRecord>(appList);
            this.recordCountLabel.Text = appList.Count.ToString();
            // The total comes from the data source in a separate call, not from the copied list.
            this.totalAmountLabel.Text = this.dataSource.GetTotalAmount().ToString();
        }

        private void BindBirthdayMembers(List<MemberRecord> 生日会员列表)
        {
            this.memberBindingSource.DataSource = new SkenuoBlocs.BindingCollection<MemberRecord>(生日会员列表);
        }

        private void OnLoadNoOp()
        {
        }

        /// <summary>
        /// Each width is read from a fixed child element under one node. A missing node throws a
        /// NullReferenceException, and non-numeric text makes Convert.ToInt32 throw. Keep these
        /// names in step with SaveSettingsToXml.
        /// </summary>
        private void LoadSettingsFromXml()
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, external resources such as DTDs are not fetched while the file
            // loads.
            document.XmlResolver = null;
            document.Load(Application.StartupPath + "\\配置.xml");
            XmlNode xmlNode = document.SelectSingleNode("/UOAoV80uFCRhdSQGmWg/enumBorrowType");
            this.cardNoColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("wvHIRhrMNR").InnerText);
            this.nameColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("agaWWBNSrX").InnerText);
            this.levelColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("GZMr4KhiSB").InnerText);
            this.spendingColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("HyMJO8Q7JC").InnerText);
            this.pointsColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("snyS76QrPI").InnerText);
            this.phoneColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("gxttoiioiBF").InnerText);
            this.birthdayColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("pCIB50Bvj0").InnerText);
            this.cardIssueDateColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("YTlU0jPPT2").InnerText);
            this.lastPurchaseDateColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("E4ZV0dPoRu").InnerText);
            this.remarkColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("UrJvoekx8r").InnerText);
        }

        /// <summary>
        /// Loads the existing file first, so the rest of 配置.xml is kept. Only the ten width
        /// elements are overwritten, and the file is saved back to the same path. The file and
        /// every element must already exist.
        /// </summary>
        internal void SaveSettingsToXml()
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(Application.StartupPath + "\\配置.xml");
            XmlNode xmlNode = document.SelectSingleNode("/UOAoV80uFCRhdSQGmWg/enumBorrowType");
            xmlNode.SelectSingleNode("wvHIRhrMNR").InnerText = this.cardNoColumn.Width.ToString();
            xmlNode.SelectSingleNode("agaWWBNSrX").InnerText = this.nameColumn.Width.ToString();
            xmlNode.SelectSingleNode("GZMr4KhiSB").InnerText = this.levelColumn.Width.ToString();
            xmlNode.SelectSingleNode("HyMJO8Q7JC").InnerText = this.spendingColumn.Width.ToString();
            xmlNode.SelectSingleNode("snyS76QrPI").InnerText = this.pointsColumn.Width.ToString();
            xmlNode.SelectSingleNode("gxttoiioiBF").InnerText = this.phoneColumn.Width.ToString();
            xmlNode.SelectSingleNode("pCIB50Bvj0").InnerText = this.birthdayColumn.Width.ToString();
            xmlNode.SelectSingleNode("YTlU0jPPT2").InnerText = this.cardIssueDateColumn.Width.ToString();
            xmlNode.SelectSingleNode("E4ZV0dPoRu").InnerText = this.lastPurchaseDateColumn.Width.ToString();
            xmlNode.SelectSingleNode("UrJvoekx8r").InnerText = this.remarkColumn.Width.ToString();
            document.Save(Application.StartupPath + "\\配置.xml");
        }

        private void OpenMembershipDialog()
        {
            new MemberCardForm().ShowDialog(this);
            // Rebinding after the modal dialog closes makes added or changed members appear.
            this.RefreshBindings();
        }

        private void EditSelectedMember()
        {
            // Only the first selected member is opened, even when several rows are selected.
            if (this.memberGrid.SelectedRows.Count != 0)
            {
                new MemberCardForm(this.GetSelectedMembers()[0]).ShowDialog();
                this.RefreshBindings();
                return;
            }
            MessageBox.Show("请先选择会员", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void ConfirmAndStartUpgrade()
        {
            // The selection is only checked for being non-empty here. Answering anything but Yes
            // cancels the upgrade.
            if (this.memberGrid.SelectedRows.Count != 0)
            {
                if (MessageBox.Show("是否确定重新生成", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                    return;
                // The upgrade runs off the UI thread, and this method returns at once without
                // waiting for it to finish.
                new Thread(new ThreadStart(this.UpgradeLevelsInBackground)).Start();
                return;
            }
            MessageBox.Show("请先选择会员", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
