using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Localization;

namespace App.Records
{
    /// <summary>
    /// The stocktake page's layout, which was lost: a tool bar (reload the draft, pick products, save the draft,
    /// delete rows, post the differences, export, find), a bar to enter a product by code (by scan, one each, while
    /// the box is checked; else with the count beside it), and the grid of stocktake lines, one a product.
    /// </summary>
    internal partial class ControlAccessors : UserControl
    {
        private KryptonTextBox productCodeBox;

        /// <summary>The page's parts: the tool bar, the entry bar, the tooltips and the save dialog, wired to the bodies
        /// that do each job (many handlers are named for another job than the one they do).</summary>
        private static void InitializeControl(ControlAccessors page)
        {
            page.ownedResources = new Container();
            page.headerCache = new ToolTip((IContainer)page.ownedResources);
            page.filePath = new SaveFileDialog();

            ToolStripTextBox find = new ToolStripTextBox();
            find.TextBox.MinimumSize = new Size(120, 0);
            find.KeyPress += page.HandleEnterKeyPress;
            page.filterText = find;
            ToolStripSplitButton delete = new ToolStripSplitButton("删除", null, page.HandleDeleteRequested);
            delete.DropDownItems.Add("全部", null, page.HandleDeleteAllRequested);
            ToolStrip tools = new ToolStrip();
            tools.Items.AddRange(new ToolStripItem[] {
                new ToolStripButton("重新加载", null, page.HandleReloadRequested),
                new ToolStripButton("添加", null, page.HandleAddRequested),
                new ToolStripButton("保存", null, page.HandleSaveRequested),
                delete,
                new ToolStripSeparator(),
                new ToolStripButton("盘点", null, page.HandlePostRequested),
                new ToolStripButton("导出Excel", null, page.HandleExportRequested),
                new ToolStripSeparator(),
                find,
                new ToolStripButton("查询", null, page.HandleFindRequested)});

            KryptonCheckBox scan = new KryptonCheckBox { Text = "商品编码", Checked = true, Location = new Point(8, 9) };
            page.scanCheckBox = scan;
            page.productCodeBox = new KryptonTextBox { Location = new Point(96, 6), Width = 200 };
            ButtonSpecAny enter = new ButtonSpecAny();
            enter.Click += page.HandleCommitRequested;
            page.productCodeBox.ButtonSpecs.AddRange(new[] { enter });
            page.productCodeBox.KeyPress += page.ValidateKeyPressInput;
            KryptonLabel countLabel = new KryptonLabel { Text = "数量", Location = new Point(312, 9) };
            KryptonNumericUpDown count = new KryptonNumericUpDown { Location = new Point(352, 6), Width = 80, Maximum = 1000000 };
            count.Enter += page.UpdateSummaryText;
            count.KeyPress += page.HandleEnterKeyPress2;
            page.countBox = count;
            KryptonButton apply = new KryptonButton { Text = "确定(&O)", Location = new Point(444, 5), Width = 80 };
            apply.Click += page.HandleApplyRequested;
            KryptonPanel entry = new KryptonPanel { Dock = DockStyle.Top, Height = 36 };
            entry.Controls.AddRange(new Control[] { scan, page.productCodeBox, countLabel, count, apply });

            page.Controls.Add(entry);
            page.Controls.Add(tools);
            page.Load += page.ApplyToolTips;
        }

        /// <summary>The grid, after the parts above: 11 columns in the order the load fills them (the draft's ID, hidden, then code to remark),
        /// each named as the selection for posting reads it (the remark as the draft's save reads it); the counted
        /// column and the remark are typed in.</summary>
        private void BuildLayout()
        {
            DataGridViewColumn id = Column("ID", 109366);
            codeColumn = Column("商品编码", 109374);
            nameColumn = Column("名称", 109386);
            specColumn = Column("规格型号", 109394);
            colorColumn = Column("颜色", 109406);
            retailPriceColumn = Column("零售价", 109414);
            stockColumn = Column("库存数", 109424);
            countedColumn = Column("实盘数", 109434);
            differenceColumn = Column("差异数", 109444);
            statusColumn = Column("状态", 109454);
            remarkColumn = Column("备注", 108680);
            id.Visible = false;
            foreach (object typed in new[] { countedColumn, remarkColumn })
            {
                ((DataGridViewColumn)typed).ReadOnly = false;
                ((DataGridViewColumn)typed).DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 192);
                ((DataGridViewColumn)typed).DefaultCellStyle.SelectionForeColor = Color.Black;
            }

            KryptonDataGridView grid = new KryptonDataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Columns.AddRange(new DataGridViewColumn[] { id, (DataGridViewColumn)codeColumn, (DataGridViewColumn)nameColumn,
                (DataGridViewColumn)specColumn, (DataGridViewColumn)colorColumn, (DataGridViewColumn)retailPriceColumn, (DataGridViewColumn)stockColumn,
                (DataGridViewColumn)countedColumn, (DataGridViewColumn)differenceColumn, (DataGridViewColumn)statusColumn, (DataGridViewColumn)remarkColumn });
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("删除", null, HandleDeleteMenuRequested);
            menu.Items.Add("盘点", null, HandlePostMenuRequested);
            menu.Items.Add("导出Excel", null, HandleExportMenuRequested);
            grid.ContextMenuStrip = menu;
            grid.CellFormatting += HandleCellFormatting;
            grid.CellPainting += HandleCellPainting;
            // A typed count recomputes its row's difference and status when its edit ends (Mono raises CellValueChanged
            // for every value set, equal or not, so that body, which sets values, would call itself without end).
            grid.CellEndEdit += HandleCellClick;
            grid.RowPostPaint += HandleRowPostPaint;
            gridView = grid;
            Controls.Add(grid);
            // Docked last, so it fills what the tool bar and the entry bar leave.
            grid.BringToFront();
        }

        private static DataGridViewColumn Column(string header, int name)
        {
            return new DataGridViewTextBoxColumn { HeaderText = header, Name = StringTable.P04V6YILE29(name), ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable };
        }
    }
}
