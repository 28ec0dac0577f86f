using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using Data;
using Discounts;
using Localization;
using Membership;
using SkenuoBlocs;

namespace MemberLevelUi
{
    /// <summary>
    /// The batch member entry's layout, which was lost: a tool bar that fills the chosen level into the
    /// selected cells and saves the rows, and the grid of new members, one row each; a cell whose value
    /// does not pass the checks carries an error mark.
    /// </summary>
    internal partial class MemberLevelForm : KryptonForm
    {
        private DataGridViewColumn levelColumn;
        private DataGridViewColumn pointsColumn;

        private delegate bool ProgressHandler(int 递增值, int 最大值, string 提示信息);

        private void InitializeComponent()
        {
            ToolStrip toolStrip = new ToolStrip();
            levelComboBox = new ToolStripComboBox();
            applyLevelButton = new ToolStripButton("确认选择");
            memberGrid = new KryptonDataGridView();

            levelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            applyLevelButton.Enabled = false;
            applyLevelButton.Click += delegate { FillSelectedCells(); };
            toolStrip.Items.AddRange(new ToolStripItem[] {
                levelComboBox,
                applyLevelButton,
                new ToolStripSeparator(),
                new ToolStripButton("保存", null, delegate { ValidateEntries(); })});

            // The card column is named by the text the save checks read it with, the level column by the
            // text the selection handler compares.
            cardNoColumn = new DataGridViewTextBoxColumn { HeaderText = "卡号", Name = StringTable.P04V6YILE29(118864) };
            nameColumn = new DataGridViewTextBoxColumn { HeaderText = "姓名" };
            levelColumn = new KryptonDataGridViewComboBoxColumn { HeaderText = "等级", Name = StringTable.P04V6YILE29(118386) };
            spendingColumn = new DataGridViewTextBoxColumn { HeaderText = "消费金额" };
            pointsColumn = new DataGridViewTextBoxColumn { HeaderText = "积分" };
            phoneColumn = new DataGridViewTextBoxColumn { HeaderText = "电话" };
            birthdayColumn = new DataGridViewTextBoxColumn { HeaderText = "生日" };
            remarkColumn = new DataGridViewTextBoxColumn { HeaderText = "备注" };
            memberGrid.Columns.AddRange(new DataGridViewColumn[] { cardNoColumn, nameColumn, levelColumn, spendingColumn, pointsColumn, phoneColumn, birthdayColumn, remarkColumn });
            memberGrid.Dock = DockStyle.Fill;
            memberGrid.CellValueChanged += HandleCellValueChanged;
            memberGrid.SelectionChanged += HandleSelectionChanged;
            memberGrid.RowPostPaint += HandleRowPostPaint;

            Controls.Add(memberGrid);
            Controls.Add(toolStrip);
            ClientSize = new Size(900, 560);
            StartPosition = FormStartPosition.CenterParent;
            Load += HandleFormLoad;
            FormClosed += HandleFormClosed;
        }

        /// <summary>
        /// Marks each row's cells as typed: card number and name must be filled, the level must be one of
        /// the loaded levels, spending and points must be numbers when given; a card number that two rows
        /// share is marked in both.
        /// </summary>
        private void MarkInvalidCells()
        {
            ArrayList validRows = new ArrayList();
            // The last grid row is the new-row placeholder and is never checked.
            for (int rowIndex = 0; rowIndex < memberGrid.Rows.Count - 1; rowIndex++)
            {
                DataGridViewRow row = memberGrid.Rows[rowIndex];
                if (Filled(row.Cells[cardNoColumn.Index]))
                {
                    validRows.Add(rowIndex);
                }
                Filled(row.Cells[nameColumn.Index]);

                DataGridViewCell level = row.Cells[levelColumn.Index];
                Mark(level, level.Value != null && ContainsLevelName(level.Value.ToString().Trim(), itemList));

                foreach (DataGridViewColumn number in new[] { spendingColumn, pointsColumn })
                {
                    DataGridViewCell cell = row.Cells[number.Index];
                    Mark(cell, cell.Value == null || validator.Contains(cell.Value.ToString().Trim()));
                }
            }

            foreach (int rowIndex in validRows)
            {
                foreach (int otherIndex in validRows)
                {
                    if (rowIndex != otherIndex && memberGrid.Rows[rowIndex].Cells[cardNoColumn.Index].Value.ToString().Trim() == memberGrid.Rows[otherIndex].Cells[cardNoColumn.Index].Value.ToString().Trim())
                    {
                        Mark(memberGrid.Rows[rowIndex].Cells[cardNoColumn.Index], false);
                    }
                }
            }
        }

        private static bool Filled(DataGridViewCell cell)
        {
            bool filled = cell.Value != null && cell.Value.ToString().Trim().Length != 0;
            Mark(cell, filled);
            return filled;
        }

        /// <summary>A cell that fails its check carries its column's caption as the error mark; the save checks these marks.</summary>
        private static void Mark(DataGridViewCell cell, bool passed)
        {
            cell.ErrorText = passed ? "" : cell.OwningColumn.HeaderText;
        }

        /// <summary>Adds the checked rows as members, the progress dialog advancing by one for each.</summary>
        private void SaveRowsInBackground()
        {
            Invoke(new MethodInvoker(ShowProgressForm));
            MemberRepository repository = new MemberRepository();
            // The grid is read on the UI thread; only the adding runs here.
            List<MemberRecord> members = (List<MemberRecord>)Invoke(new Func<List<MemberRecord>>(ReadRowMembers));
            foreach (MemberRecord member in members)
            {
                repository.AddMember(member);
                Invoke((Delegate)progressHandler, 1, members.Count, member.卡号);
            }
        }

        private List<MemberRecord> ReadRowMembers()
        {
            List<MemberRecord> members = new List<MemberRecord>();
            foreach (DataGridViewRow row in memberGrid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                members.Add(new MemberRecord
                {
                    卡号 = CellText(row, cardNoColumn),
                    姓名 = CellText(row, nameColumn),
                    等级 = CellText(row, levelColumn),
                    消费金额 = Convert.ToSingle(row.Cells[spendingColumn.Index].Value),
                    积分 = Convert.ToInt32(row.Cells[pointsColumn.Index].Value),
                    电话 = CellText(row, phoneColumn),
                    生日 = CellText(row, birthdayColumn),
                    备注 = CellText(row, remarkColumn)
                });
            }
            return members;
        }

        private static string CellText(DataGridViewRow row, DataGridViewColumn column)
        {
            return Convert.ToString(row.Cells[column.Index].Value).Trim();
        }

        /// <summary>Reads back the column widths that ExportXml writes when the form closes.</summary>
        private void LoadColumnWidths()
        {
            XmlDocument doc = new XmlDocument();
            LoadXml(doc, ConcatText(GetStartupPath(), StringTable.P04V6YILE29(118394)));
            XmlNode node = (XmlNode)SelectXmlNode(doc, StringTable.P04V6YILE29(118438));
            DataGridViewColumn[] columns = { cardNoColumn, nameColumn, levelColumn, spendingColumn, pointsColumn, phoneColumn, birthdayColumn, remarkColumn };
            int[] names = { 118546, 118570, 118582, 118596, 118626, 118666, 118680, 118700 };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Width = Convert.ToInt32(((XmlNode)SelectXmlNode(node, StringTable.P04V6YILE29(names[i]))).InnerText);
            }
        }

        internal static void DrawRowNumber(object helper, object grid, object args) => ((SkDataGridView)helper).绘制行号((DataGridView)grid, (DataGridViewRowPostPaintEventArgs)args);
        internal static object GetSelectedCells(object grid) => ((DataGridView)grid).SelectedCells;
        internal static int GetCount(object collection) => ((ICollection)collection).Count;
        internal static object GetSelectedCellAt(object cells, int index) => ((DataGridViewSelectedCellCollection)cells)[index];
        internal static int GetColumnIndex(object cell) => ((DataGridViewCell)cell).ColumnIndex;
        internal static object GetColumns(object grid) => ((DataGridView)grid).Columns;
        internal static object GetColumnAt(object columns, int index) => ((DataGridViewColumnCollection)columns)[index];
        internal static object GetColumnName(object column) => ((DataGridViewColumn)column).Name;
        internal static bool TextEquals(object left, object right) => (string)left == (string)right;
        internal static void SetItemEnabled(object item, bool value) => ((ToolStripItem)item).Enabled = value;
        internal static object GetComboItems(object combo) => ((ToolStripComboBox)combo).Items;
        internal static void ClearComboItems(object items) => ((ComboBox.ObjectCollection)items).Clear();
        internal static int AddComboItem(object items, object item) => ((ComboBox.ObjectCollection)items).Add(item);
        internal static object GetLevelName(object level) => ((DiscountRecord)level).名称;
        internal static int GetLevelCount(object list) => ((List<DiscountRecord>)list).Count;
        internal static void SetComboSelectedIndex(object combo, int index) => ((ToolStripComboBox)combo).SelectedIndex = index;
        internal static bool EndGridEdit(object grid) => ((DataGridView)grid).EndEdit();
        internal static object GetRows(object grid) => ((DataGridView)grid).Rows;
        internal static int GetRowCount(object rows) => ((DataGridViewRowCollection)rows).Count;
        internal static object GetRowAt(object rows, int index) => ((DataGridViewRowCollection)rows)[index];
        internal static object GetRowCells(object row) => ((DataGridViewRow)row).Cells;
        internal static object GetCellAt(object cells, int index) => ((DataGridViewCellCollection)cells)[index];
        internal static object GetErrorText(object cell) => ((DataGridViewCell)cell).ErrorText;
        internal static bool TextDiffers(object left, object right) => (string)left != (string)right;
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show((string)text, (string)caption, buttons, icon);
        internal static object GetCellByName(object cells, object name) => ((DataGridViewCellCollection)cells)[(string)name];
        internal static object GetCellValue(object cell) => ((DataGridViewCell)cell).Value;
        internal static object ToTrimmedString(object value) => Convert.ToString(value).Trim();
        internal static object FindMemberByCardNo(object repository, object cardNo) => ((MemberRepository)repository).GetMemberByCardNo((string)cardNo);
        internal static void SetErrorText(object cell, object text) => ((DataGridViewCell)cell).ErrorText = (string)text;
        internal static void StartThread(object thread) => ((Thread)thread).Start();
        internal static void LoadXml(object document, object path) => ((XmlDocument)document).Load((string)path);
        internal static object ConcatText(object first, object second) => (string)first + (string)second;
        internal static object GetStartupPath() => Application.StartupPath;
        internal static object SelectXmlNode(object node, object xpath) => ((XmlNode)node).SelectSingleNode((string)xpath);
        internal static void SetInnerText(object node, object text) => ((XmlNode)node).InnerText = (string)text;
        internal static int GetColumnWidth(object column) => ((DataGridViewColumn)column).Width;
        internal static void SaveXml(object document, object path) => ((XmlDocument)document).Save((string)path);
        internal static void ShowForm(object form, object owner) => ((Form)form).Show((IWin32Window)owner);
        internal static void ClearLevels(object list) => ((List<DiscountRecord>)list).Clear();
        internal static object GetColumnByName(object columns, object name) => ((DataGridViewColumnCollection)columns)[(string)name];
        internal static object GetComboColumnItems(object column) => ((DataGridViewComboBoxColumn)column).Items;
        internal static int AddComboColumnItem(object items, object item) => ((DataGridViewComboBoxCell.ObjectCollection)items).Add(item);
        internal static void SetFormSize(object form, Size size) => ((Form)form).Size = size;
    }
}
