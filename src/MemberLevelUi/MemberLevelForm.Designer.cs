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
        private DataGridViewColumn avmNexsPIH;
        private DataGridViewColumn ap2NggbuSj;

        private delegate bool RowEventHandler(int 递增值, int 最大值, string 提示信息);

        private void InitializeComponent()
        {
            ToolStrip toolStrip = new ToolStrip();
            cellSource = new ToolStripComboBox();
            lastError = new ToolStripButton("确认选择");
            dataSource = new KryptonDataGridView();

            cellSource.DropDownStyle = ComboBoxStyle.DropDownList;
            lastError.Enabled = false;
            lastError.Click += delegate { RefreshCells(); };
            toolStrip.Items.AddRange(new ToolStripItem[] {
                cellSource,
                lastError,
                new ToolStripSeparator(),
                new ToolStripButton("保存", null, delegate { ValidateEntries(); })});

            // The card column is named by the text the save checks read it with, the level column by the
            // text the selection handler compares.
            scrollOffset = new DataGridViewTextBoxColumn { HeaderText = "卡号", Name = StringTable.P04V6YILE29(118864) };
            menuItems = new DataGridViewTextBoxColumn { HeaderText = "姓名" };
            avmNexsPIH = new KryptonDataGridViewComboBoxColumn { HeaderText = "等级", Name = StringTable.P04V6YILE29(118386) };
            gridTheme = new DataGridViewTextBoxColumn { HeaderText = "消费金额" };
            ap2NggbuSj = new DataGridViewTextBoxColumn { HeaderText = "积分" };
            dateValue = new DataGridViewTextBoxColumn { HeaderText = "电话" };
            fileValue = new DataGridViewTextBoxColumn { HeaderText = "生日" };
            keyBuffer = new DataGridViewTextBoxColumn { HeaderText = "备注" };
            dataSource.Columns.AddRange(new DataGridViewColumn[] { scrollOffset, menuItems, avmNexsPIH, gridTheme, ap2NggbuSj, dateValue, fileValue, keyBuffer });
            dataSource.Dock = DockStyle.Fill;
            dataSource.CellValueChanged += HandleCellContentClick;
            dataSource.SelectionChanged += HandleSelectionChanged;
            dataSource.RowPostPaint += HandleRowPostPaint;

            Controls.Add(dataSource);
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
        private void ProcessCellClick()
        {
            ArrayList validRows = new ArrayList();
            // The last grid row is the new-row placeholder and is never checked.
            for (int rowIndex = 0; rowIndex < dataSource.Rows.Count - 1; rowIndex++)
            {
                DataGridViewRow row = dataSource.Rows[rowIndex];
                if (Filled(row.Cells[scrollOffset.Index]))
                {
                    validRows.Add(rowIndex);
                }
                Filled(row.Cells[menuItems.Index]);

                DataGridViewCell level = row.Cells[avmNexsPIH.Index];
                Mark(level, level.Value != null && ContainsLevelName(level.Value.ToString().Trim(), itemList));

                foreach (DataGridViewColumn number in new[] { gridTheme, ap2NggbuSj })
                {
                    DataGridViewCell cell = row.Cells[number.Index];
                    Mark(cell, cell.Value == null || validator.Contains(cell.Value.ToString().Trim()));
                }
            }

            foreach (int rowIndex in validRows)
            {
                foreach (int otherIndex in validRows)
                {
                    if (rowIndex != otherIndex && dataSource.Rows[rowIndex].Cells[scrollOffset.Index].Value.ToString().Trim() == dataSource.Rows[otherIndex].Cells[scrollOffset.Index].Value.ToString().Trim())
                    {
                        Mark(dataSource.Rows[rowIndex].Cells[scrollOffset.Index], false);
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
        private void LoadMemberLevels()
        {
            Invoke(new MethodInvoker(OpenHelp));
            MemberRepository repository = new MemberRepository();
            // The grid is read on the UI thread; only the adding runs here.
            List<MemberRecord> members = (List<MemberRecord>)Invoke(new Func<List<MemberRecord>>(ReadRowMembers));
            foreach (MemberRecord member in members)
            {
                repository.AddMember(member);
                Invoke((Delegate)gridHandler, 1, members.Count, member.卡号);
            }
        }

        private List<MemberRecord> ReadRowMembers()
        {
            List<MemberRecord> members = new List<MemberRecord>();
            foreach (DataGridViewRow row in dataSource.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                members.Add(new MemberRecord
                {
                    卡号 = CellText(row, scrollOffset),
                    姓名 = CellText(row, menuItems),
                    等级 = CellText(row, avmNexsPIH),
                    消费金额 = Convert.ToSingle(row.Cells[gridTheme.Index].Value),
                    积分 = Convert.ToInt32(row.Cells[ap2NggbuSj.Index].Value),
                    电话 = CellText(row, dateValue),
                    生日 = CellText(row, fileValue),
                    备注 = CellText(row, keyBuffer)
                });
            }
            return members;
        }

        private static string CellText(DataGridViewRow row, DataGridViewColumn column)
        {
            return Convert.ToString(row.Cells[column.Index].Value).Trim();
        }

        /// <summary>Reads back the column widths that ExportXml writes when the form closes.</summary>
        private void sVVIJkZawf()
        {
            XmlDocument doc = new XmlDocument();
            odHV6usQh6KCJ6iQ8ity(doc, GpRBrrsQsF2ag5bnFOEt(TXoCk5sQwFLh9NQvWLLe(), StringTable.P04V6YILE29(118394)));
            XmlNode node = (XmlNode)xPRgN0sQLnSYNuSDYjZj(doc, StringTable.P04V6YILE29(118438));
            DataGridViewColumn[] columns = { scrollOffset, menuItems, avmNexsPIH, gridTheme, ap2NggbuSj, dateValue, fileValue, keyBuffer };
            int[] names = { 118546, 118570, 118582, 118596, 118626, 118666, 118680, 118700 };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Width = Convert.ToInt32(((XmlNode)xPRgN0sQLnSYNuSDYjZj(node, StringTable.P04V6YILE29(names[i]))).InnerText);
            }
        }

        internal static void DrawRowNumber(object helper, object grid, object args) => ((SkDataGridView)helper).绘制行号((DataGridView)grid, (DataGridViewRowPostPaintEventArgs)args);
        internal static object Lp3oSFs3niVRvCHAPZcS(object grid) => ((DataGridView)grid).SelectedCells;
        internal static int q84qUEsachkXy3jESqZn(object collection) => ((ICollection)collection).Count;
        internal static object gPgadjsa6YnAXPTs5r1G(object cells, int index) => ((DataGridViewSelectedCellCollection)cells)[index];
        internal static int XETdkysa74a7mxDJCt1G(object cell) => ((DataGridViewCell)cell).ColumnIndex;
        internal static object BylrnusaCL5VaWwDL2D1(object grid) => ((DataGridView)grid).Columns;
        internal static object Egh2yksaJSCmZDVnyItp(object columns, int index) => ((DataGridViewColumnCollection)columns)[index];
        internal static object CPE1QXsabxr9nXaYNbaa(object column) => ((DataGridViewColumn)column).Name;
        internal static bool TvAJTrsaqJKaGTgd7PNK(object left, object right) => (string)left == (string)right;
        internal static void kHcjnvs3Ox67OYMl5OI7(object item, bool value) => ((ToolStripItem)item).Enabled = value;
        internal static object FA2mTdsa12douMJTTso8(object combo) => ((ToolStripComboBox)combo).Items;
        internal static void s26vk4sa5rBplHo3XXX4(object items) => ((ComboBox.ObjectCollection)items).Clear();
        internal static int rls0E2saEqTRFFlkxr6B(object items, object item) => ((ComboBox.ObjectCollection)items).Add(item);
        internal static object ovm52ysaxg0QdnxcXt9c(object level) => ((DiscountRecord)level).名称;
        internal static int PZ5MrGsagy0nQt8OXPTB(object list) => ((List<DiscountRecord>)list).Count;
        internal static void kqTiYosazmBs4EIdVvWe(object combo, int index) => ((ToolStripComboBox)combo).SelectedIndex = index;
        internal static bool X7PGLAsQu3T361gEsat1(object grid) => ((DataGridView)grid).EndEdit();
        internal static object IaWdkbsQlcLEJfqKvBuW(object grid) => ((DataGridView)grid).Rows;
        internal static int k7gv6WsQIUH04XYYFx08(object rows) => ((DataGridViewRowCollection)rows).Count;
        internal static object a19OmcsQCfj1Mf9CTTQ9(object rows, int index) => ((DataGridViewRowCollection)rows)[index];
        internal static object faWDmDsQYl4vMkZqtR2v(object row) => ((DataGridViewRow)row).Cells;
        internal static object TAa9PcsQn4frv0RwhRby(object cells, int index) => ((DataGridViewCellCollection)cells)[index];
        internal static object nGVsmFsQoylUZY6oNTSh(object cell) => ((DataGridViewCell)cell).ErrorText;
        internal static bool mfw64LsQVb8edHBN1c7O(object left, object right) => (string)left != (string)right;
        internal static DialogResult dM3ttlsQ8celNyk3hQHY(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show((string)text, (string)caption, buttons, icon);
        internal static object v72o6osQFR7Ked9kup9t(object cells, object name) => ((DataGridViewCellCollection)cells)[(string)name];
        internal static object pFvj52sQKvhJgsNUNOR2(object cell) => ((DataGridViewCell)cell).Value;
        internal static object qmaEjBsQ3W9STPjKuxKZ(object value) => Convert.ToString(value).Trim();
        internal static object OKUbbQsQaLvM6eDc8WFP(object repository, object cardNo) => ((MemberRepository)repository).GetMemberByCardNo((string)cardNo);
        internal static void oLZ68lsQQjA26ZMEfZvc(object cell, object text) => ((DataGridViewCell)cell).ErrorText = (string)text;
        internal static void c81PPwsQ0JwihpPTQELa(object thread) => ((Thread)thread).Start();
        internal static void odHV6usQh6KCJ6iQ8ity(object document, object path) => ((XmlDocument)document).Load((string)path);
        internal static object GpRBrrsQsF2ag5bnFOEt(object first, object second) => (string)first + (string)second;
        internal static object TXoCk5sQwFLh9NQvWLLe() => Application.StartupPath;
        internal static object xPRgN0sQLnSYNuSDYjZj(object node, object xpath) => ((XmlNode)node).SelectSingleNode((string)xpath);
        internal static void kyf3g0sQUg9aCfPmkLUe(object node, object text) => ((XmlNode)node).InnerText = (string)text;
        internal static int Ik0coXsQDtfOS1RC1obd(object column) => ((DataGridViewColumn)column).Width;
        internal static void SA3x0asQ48yZCmZkxI90(object document, object path) => ((XmlDocument)document).Save((string)path);
        internal static void NcXMo2sQfI9usHdjb3YY(object form, object owner) => ((Form)form).Show((IWin32Window)owner);
        internal static void KAxG5WsQGcbxlIdcsn9m(object list) => ((List<DiscountRecord>)list).Clear();
        internal static object Husf7DsQR4JM1dXsQ1HI(object columns, object name) => ((DataGridViewColumnCollection)columns)[(string)name];
        internal static object CJHktNsQeb24hLlsIThr(object column) => ((DataGridViewComboBoxColumn)column).Items;
        internal static int vk4BmPsQT2EAfCwCf4va(object items, object item) => ((DataGridViewComboBoxCell.ObjectCollection)items).Add(item);
        internal static void sfs7ZGsQjvMpHXN4lP6t(object form, Size size) => ((Form)form).Size = size;
    }
}
