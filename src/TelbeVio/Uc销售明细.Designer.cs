using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GemBox.Spreadsheet;
namespace TelbeVio
{
    public partial class Uc销售明细 : UserControl
    {
        /// <summary>
        /// The screen's layout, which was lost: a period bar (pickers, the nine period links, the
        /// order-number box and its button, the header-panel box), the sale lines above the clicked
        /// sale's header, the grid's menu and the count and amount in the status bar.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DetailBindingSource = new BindingSource(components);
            ItemBindingSource = new BindingSource(components);
            DetailBindingSource.DataSource = typeof(Sales2.SalesRecord);
            ItemBindingSource.DataSource = typeof(SaleModels.SaleRecord);
            HelpToolTip = new ToolTip(components);
            FilterGroupBox = new KryptonGroupBox();
            StartDateLabel = new KryptonLabel();
            StartDatePicker = new KryptonDateTimePicker();
            EndDateLabel = new KryptonLabel();
            EndDatePicker = new KryptonDateTimePicker();
            SearchTextBox = new KryptonTextBox();
            SearchButton = new KryptonButton();
            ShowDetailCheckBox = new KryptonCheckBox();
            LinkLabelOne = new KryptonLinkLabel();
            LinkLabelTwo = new KryptonLinkLabel();
            LinkLabelThree = new KryptonLinkLabel();
            LinkLabelFour = new KryptonLinkLabel();
            LinkLabelFive = new KryptonLinkLabel();
            LinkLabelSix = new KryptonLinkLabel();
            LinkLabelSeven = new KryptonLinkLabel();
            LinkLabelEight = new KryptonLinkLabel();
            LinkLabelNine = new KryptonLinkLabel();
            DetailSplitContainer = new KryptonSplitContainer();
            DetailGrid = new KryptonDataGridView();
            SummaryGrid = new KryptonDataGridView();
            GridContextMenu = new ContextMenuStrip(components);
            MenuItem1 = new ToolStripMenuItem();
            MenuItem7 = new ToolStripMenuItem();
            MenuItem8 = new ToolStripMenuItem();
            MenuItem9 = new ToolStripMenuItem();
            Separator1 = new ToolStripSeparator();
            Separator2 = new ToolStripSeparator();
            MainStatusStrip = new StatusStrip();
            StatusCountLabel = new ToolStripStatusLabel();
            StatusAmountLabel = new ToolStripStatusLabel();

            // The period bar: the range, the order number to find, and whether the header panel shows.
            StartDateLabel.Text = "按日期查询：";
            StartDateLabel.Location = new System.Drawing.Point(8, 10);
            StartDatePicker.Format = DateTimePickerFormat.Short;
            StartDatePicker.Location = new System.Drawing.Point(92, 6);
            StartDatePicker.Size = new System.Drawing.Size(120, 21);
            EndDateLabel.Text = "-";
            EndDateLabel.Location = new System.Drawing.Point(216, 10);
            EndDatePicker.Format = DateTimePickerFormat.Short;
            EndDatePicker.Location = new System.Drawing.Point(232, 6);
            EndDatePicker.Size = new System.Drawing.Size(120, 21);
            SearchTextBox.Location = new System.Drawing.Point(372, 6);
            SearchTextBox.Size = new System.Drawing.Size(150, 21);
            SearchTextBox.KeyPress += OnSearchKeyPress;
            SearchButton.Text = "查询";
            SearchButton.Location = new System.Drawing.Point(528, 5);
            SearchButton.Size = new System.Drawing.Size(70, 24);
            SearchButton.Click += OnSearchClick;
            ShowDetailCheckBox.Location = new System.Drawing.Point(616, 8);
            ShowDetailCheckBox.Checked = true;
            ShowDetailCheckBox.CheckedChanged += OnShowDetailChanged;

            // The nine period links, in the order of the other report screens' links (captions as
            // Uc经营利润统计 gives them at the same places): today, yesterday, the day before, last week,
            // this week, last month, this month, this quarter, this year.
            FlowLayoutPanel links = new FlowLayoutPanel { Location = new System.Drawing.Point(8, 34), Size = new System.Drawing.Size(760, 24) };
            KryptonLinkLabel[] linkLabels = { LinkLabelOne, LinkLabelTwo, LinkLabelThree, LinkLabelFour, LinkLabelFive, LinkLabelSix, LinkLabelSeven, LinkLabelEight, LinkLabelNine };
            int[] captions = { 156060, 155880, 155902, 155924, 155946, 156038, 156016, 155992, 155968 };
            for (int i = 0; i < linkLabels.Length; i++)
            {
                linkLabels[i].LinkBehavior = KryptonLinkBehavior.HoverUnderline;
                linkLabels[i].Values.Text = Localization.StringTable.Get(captions[i]);
                links.Controls.Add(linkLabels[i]);
            }
            LinkLabelOne.LinkClicked += OnTodayRangeSelected;
            LinkLabelTwo.LinkClicked += OnYesterdayRangeSelected;
            LinkLabelThree.LinkClicked += OnDayBeforeYesterdayRangeSelected;
            LinkLabelFour.LinkClicked += OnLastWeekRangeSelected;
            LinkLabelFive.LinkClicked += OnThisWeekRangeSelected;
            LinkLabelSix.LinkClicked += OnLastMonthRangeSelected;
            LinkLabelSeven.LinkClicked += OnThisMonthRangeSelected;
            LinkLabelEight.LinkClicked += OnThisQuarterRangeSelected;
            LinkLabelNine.LinkClicked += OnThisYearRangeSelected;

            FilterGroupBox.Dock = DockStyle.Top;
            FilterGroupBox.Height = 80;
            FilterGroupBox.Panel.Controls.AddRange(new Control[] { StartDateLabel, StartDatePicker, EndDateLabel, EndDatePicker, SearchTextBox, SearchButton, ShowDetailCheckBox, links });

            // The sale lines: column 0 is the order number, which a click looks the sale up by and
            // whose equal cells are drawn merged. Column15 and Column22 are the two optional columns.
            Column18 = Column("单号");
            Column02 = Column("日期");
            Column23 = Column("营业员");
            Column19 = Column("商品编码");
            Column17 = Column("名称");
            Column15 = Column("规格型号");
            Column22 = Column("颜色");
            Column21 = Column("数量");
            Column14 = Column("单位");
            Column24 = Column("原价");
            Column25 = Column("折扣");
            Column20 = Column("售价");
            Column16 = Column("金额");
            Column01 = Column("备注");
            Grid(DetailGrid, DetailBindingSource, new DataGridViewColumn[] { Column18, Column02, Column23, Column19, Column17, Column15, Column22, Column21, Column14, Column24, Column25, Column20, Column16, Column01 });
            DetailGrid.ContextMenuStrip = GridContextMenu;
            DetailGrid.CellClick += OnDetailCellClick;
            DetailGrid.CellPainting += OnMasterCellPainting;
            DetailGrid.RowPostPaint += OnDetailRowPostPaint;

            // The clicked sale's header.
            Column03 = Column("单号");
            Column04 = Column("日期");
            Column05 = Column("营业员");
            Column06 = Column("数量");
            Column07 = Column("原价");
            Column08 = Column("折扣额");
            Column09 = Column("售价");
            Column10 = Column("付款方式");
            Column11 = Column("现金");
            Column12 = Column("刷卡");
            Column13 = Column("会员卡号");
            Grid(SummaryGrid, ItemBindingSource, new DataGridViewColumn[] { Column03, Column04, Column05, Column06, Column07, Column08, Column09, Column10, Column11, Column12, Column13 });

            DetailSplitContainer.Dock = DockStyle.Fill;
            DetailSplitContainer.Orientation = Orientation.Horizontal;
            DetailSplitContainer.Size = new System.Drawing.Size(900, 500);
            DetailSplitContainer.SplitterDistance = 390;
            DetailSplitContainer.FixedPanel = FixedPanel.Panel2;
            DetailSplitContainer.Panel1.Controls.Add(DetailGrid);
            DetailSplitContainer.Panel2.Controls.Add(SummaryGrid);

            // The grid's menu: reprint the selected sale, hide or show the two optional columns,
            // and the option kept in MenuItem9.
            MenuItem1.Text = "销售单票据打印";
            MenuItem1.Click += OnPrintClick;
            MenuItem7.Click += OnHideColumnsClick;
            MenuItem8.Click += OnShowColumnsClick;
            MenuItem9.Click += OnApplySettings;
            GridContextMenu.Items.AddRange(new ToolStripItem[] { MenuItem1, Separator1, MenuItem7, MenuItem8, Separator2, MenuItem9 });

            MainStatusStrip.Items.AddRange(new ToolStripItem[] { StatusCountLabel, StatusAmountLabel });

            Controls.Add(DetailSplitContainer);
            Controls.Add(FilterGroupBox);
            Controls.Add(MainStatusStrip);
            Size = new System.Drawing.Size(900, 600);
            Load += UpdateInputTooltip;
        }

        private static DataGridViewTextBoxColumn Column(string 属性)
        {
            return new DataGridViewTextBoxColumn { DataPropertyName = 属性, HeaderText = 属性 };
        }

        private static void Grid(KryptonDataGridView 表格, BindingSource 数据源, DataGridViewColumn[] 列)
        {
            表格.AutoGenerateColumns = false;
            表格.AllowUserToAddRows = false;
            表格.AllowUserToDeleteRows = false;
            表格.ReadOnly = true;
            表格.MultiSelect = false;
            表格.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            表格.Dock = DockStyle.Fill;
            表格.Columns.AddRange(列);
            表格.DataSource = 数据源;
        }
    }
}
