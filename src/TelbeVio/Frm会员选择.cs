/*
 * A member-picking dialog: on load it fills the grid with every record from the repository,
 * restores column widths from an XML file beside the executable, and focuses the search box.
 * Pressing Enter in the box or clicking the search button rebinds the grid to the repository's
 * search results. Confirm, double-click, or Enter in the grid all go through SelectCurrentMember,
 * which looks up the record by card number, raises MemberSelected when one is found, and closes
 * the form. Closing for any reason, including Escape, writes the current column widths back to the
 * same XML file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Membership;
using SkenuoBlocs;

namespace TelbeVio
{
    public partial class Frm会员选择 : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Subscribers receive the record fetched again by card number, not the bound grid row
        /// object.
        /// </summary>
        internal delegate void MemberSelectedHandler(MemberRecord 会员);
        internal event MemberSelectedHandler MemberSelected;
        public Frm会员选择()
        {
            InitializeComponent();
            memberRepository = new Data.MemberRepository();
            rowNumberPainter = new SkDataGridView();
        }
        private void SearchButton_Click(object sender, EventArgs e)
        {
            SearchMembers(searchTextBox.Text.Trim());
        }
        private void SelectCurrentMember(bool fromEnterKey)
        {
            int rowIndex;
            if (memberGrid.CurrentRow == null)
            {
                return;
            }
            // By the time KeyPress sees Enter, the grid has already moved the current row down
            // one, except on the last row. One is subtracted to recover the row the user was on:
            // on row 2 of 5, Enter moves to row 3, and rowIndex becomes 2.
            if (fromEnterKey && memberGrid.Rows.Count > 1 && memberGrid.CurrentRow.Index != memberGrid.Rows.Count - 1)
            {
                rowIndex = memberGrid.CurrentRow.Index - 1;
            }
            else
            {
                rowIndex = memberGrid.CurrentRow.Index;
            }
            // The lookup key is the text of the member-number cell; if no record matches, no event
            // is raised but the form still closes.
            MemberRecord member = memberRepository.GetMemberByCardNo(Convert.ToString(memberGrid.Rows[rowIndex].Cells["memberNoColumn"].Value));
            if (member != null)
            {
                MemberSelected(member);
            }
            // Closing triggers FormClosing, so the column widths are saved after every selection
            // as well.
            Close();
        }
        private void LoadColumnWidths()
        {
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            // Leaving the resolver null stops the document from fetching any external resources it
            // references.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(Application.StartupPath + "\\Skenuo销售数据.xml");
            // Every element read below must exist and hold an integer, because each node is
            // dereferenced and converted without a check.
            System.Xml.XmlNode xmlNode = xmlDocument.SelectSingleNode("SKENUOSALESDATADOCUMENT/会员选择列宽");
            memberNoColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("会员编号列宽").InnerText);
            phoneColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("手机号列宽").InnerText);
            wechatNicknameColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("微信昵称列宽").InnerText);
            wechatRemarkColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("微信备注列宽").InnerText);
            qqNicknameColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("QQ昵称列宽").InnerText);
            qqNumberColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("QQ号列宽").InnerText);
            birthdayColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("生日列宽").InnerText);
            levelColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("会员等级列宽").InnerText);
            categoryColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("分类列宽").InnerText);
            customerRemarkColumn.Width = Convert.ToInt32(xmlNode.SelectSingleNode("客户备注列宽").InnerText);
        }
        /// <summary>
        /// The whole settings file is reloaded and saved again, so other sections of it are kept;
        /// only these ten width elements are overwritten.
        /// </summary>
        private void SaveColumnWidths()
        {
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(Application.StartupPath + "\\Skenuo销售数据.xml");
            System.Xml.XmlNode xmlNode = xmlDocument.SelectSingleNode("SKENUOSALESDATADOCUMENT/会员选择列宽");
            xmlNode.SelectSingleNode("会员编号列宽").InnerText = memberNoColumn.Width.ToString();
            xmlNode.SelectSingleNode("手机号列宽").InnerText = phoneColumn.Width.ToString();
            xmlNode.SelectSingleNode("微信昵称列宽").InnerText = wechatNicknameColumn.Width.ToString();
            xmlNode.SelectSingleNode("微信备注列宽").InnerText = wechatRemarkColumn.Width.ToString();
            xmlNode.SelectSingleNode("QQ昵称列宽").InnerText = qqNicknameColumn.Width.ToString();
            xmlNode.SelectSingleNode("QQ号列宽").InnerText = qqNumberColumn.Width.ToString();
            xmlNode.SelectSingleNode("生日列宽").InnerText = birthdayColumn.Width.ToString();
            xmlNode.SelectSingleNode("会员等级列宽").InnerText = levelColumn.Width.ToString();
            xmlNode.SelectSingleNode("分类列宽").InnerText = categoryColumn.Width.ToString();
            xmlNode.SelectSingleNode("客户备注列宽").InnerText = customerRemarkColumn.Width.ToString();
            xmlDocument.Save(Application.StartupPath + "\\Skenuo销售数据.xml");
        }
        private void Frm会员选择_Load(object sender, EventArgs e)
        {
            // Rows are bound before the widths are applied, and the search box gets focus so the
            // user can type immediately.
            LoadMembers();
            LoadColumnWidths();
            searchTextBox.TextBox.Select();

        }
        private void LoadMembers()
        {
            List<MemberRecord> list = memberRepository.GetAllMembers();
            memberGrid.AutoGenerateColumns = false;
            // Assigning a new collection replaces every row in the grid; nothing is merged with
            // the previous list.
            memberBindingSource.DataSource = new BindingCollection<MemberRecord>(list);
        }
        private void SearchMembers(string keyword)
        {
            List<MemberRecord> list = memberRepository.SearchMembers(keyword);
            memberBindingSource.DataSource = new BindingCollection<MemberRecord>(list);
            // Selecting the text lets the next keyword overwrite the last one without clearing it
            // first.
            searchTextBox.SelectAll();
            memberGrid.AutoGenerateColumns = false;
        }
        protected override bool ProcessCmdKey(ref Message 消息, Keys 键代码)
        {
            // Escape closes the form before the key is passed on to the base handling.
            if (键代码 == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref 消息, 键代码);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void ConfirmButton_Click(object sender, EventArgs e)
        {
            SelectCurrentMember(false);
        }

        private void MemberGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SelectCurrentMember(false);
        }

        private void SearchTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return produced by Enter.
            if (e.KeyChar == 13)
            {
                SearchMembers(searchTextBox.Text.Trim());
                return;
            }
        }

        private void MemberGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SelectCurrentMember(true);
            }
        }

        private void MemberGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers are drawn on each row after it is painted.
            rowNumberPainter.绘制行号(memberGrid, e);
        }

        private void Frm会员选择_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path: Escape, selection, or the window's close box.
            SaveColumnWidths();
        }
    }
}
