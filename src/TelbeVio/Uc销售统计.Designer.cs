namespace TelbeVio
{
    partial class Uc销售统计
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Uc销售统计));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.recordCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.countLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.statusMessageLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.totalAmountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.contentSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.yesterdayLinkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.dayBeforeYesterdayLinkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lastWeekLinkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.weekLinkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.yearLinkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.quarterLinkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.monthLinkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lastMonthLinkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.todayLinkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.titleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.searchButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.endDatePicker = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.startPicker = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.endDateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.startDateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gridSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.filterSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dayRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.monthRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.weekRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.yearRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.mainSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.reportGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.quantityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.filterGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.salesChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.detailGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.amountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesmanColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recordsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.statusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contentSplitContainer)).BeginInit();
            this.contentSplitContainer.Panel1.SuspendLayout();
            this.contentSplitContainer.Panel2.SuspendLayout();
            this.contentSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSplitContainer)).BeginInit();
            this.gridSplitContainer.Panel1.SuspendLayout();
            this.gridSplitContainer.Panel2.SuspendLayout();
            this.gridSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterSplitContainer)).BeginInit();
            this.filterSplitContainer.Panel1.SuspendLayout();
            this.filterSplitContainer.Panel2.SuspendLayout();
            this.filterSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterGroupBox)).BeginInit();
            this.filterGroupBox.Panel.SuspendLayout();
            this.filterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.salesChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(18158), 9F);
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recordCountLabel,
            this.countLabel,
            this.statusSeparator,
            this.statusMessageLabel,
            this.totalAmountLabel});
            this.statusBar.Location = new System.Drawing.Point(0, 440);
            this.statusBar.Name = "statusBar";
            this.statusBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusBar.Size = new System.Drawing.Size(874, 23);
            this.statusBar.SizingGrip = false;
            this.statusBar.TabIndex = 200;
            this.statusBar.Text = Localization.StringTable.P04V6YILE29(18230);
            // 
            // recordCountLabel
            // 
            this.recordCountLabel.Name = "recordCountLabel";
            this.recordCountLabel.Size = new System.Drawing.Size(55, 18);
            this.recordCountLabel.Text = Localization.StringTable.P04V6YILE29(18304);
            // 
            // countLabel
            // 
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(28, 18);
            this.countLabel.Text = Localization.StringTable.P04V6YILE29(18338);
            // 
            // statusSeparator
            // 
            this.statusSeparator.Name = "statusSeparator";
            this.statusSeparator.Size = new System.Drawing.Size(6, 23);
            // 
            // statusMessageLabel
            // 
            this.statusMessageLabel.Name = "statusMessageLabel";
            this.statusMessageLabel.Size = new System.Drawing.Size(55, 18);
            this.statusMessageLabel.Text = Localization.StringTable.P04V6YILE29(18436);
            // 
            // totalAmountLabel
            // 
            this.totalAmountLabel.Name = "totalAmountLabel";
            this.totalAmountLabel.Size = new System.Drawing.Size(28, 18);
            this.totalAmountLabel.Text = Localization.StringTable.P04V6YILE29(18470);
            // 
            // contentSplitContainer
            // 
            this.contentSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.contentSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.contentSplitContainer.IsSplitterFixed = true;
            this.contentSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.contentSplitContainer.Name = "contentSplitContainer";
            this.contentSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // contentSplitContainer.Panel1
            // 
            this.contentSplitContainer.Panel1.Controls.Add(this.yesterdayLinkLabel);
            this.contentSplitContainer.Panel1.Controls.Add(this.dayBeforeYesterdayLinkLabel);
            this.contentSplitContainer.Panel1.Controls.Add(this.lastWeekLinkLabel);
            this.contentSplitContainer.Panel1.Controls.Add(this.weekLinkLabel);
            this.contentSplitContainer.Panel1.Controls.Add(this.yearLinkLabel);
            this.contentSplitContainer.Panel1.Controls.Add(this.quarterLinkLabel);
            this.contentSplitContainer.Panel1.Controls.Add(this.monthLinkLabel);
            this.contentSplitContainer.Panel1.Controls.Add(this.lastMonthLinkLabel);
            this.contentSplitContainer.Panel1.Controls.Add(this.todayLinkLabel);
            this.contentSplitContainer.Panel1.Controls.Add(this.titleLabel);
            this.contentSplitContainer.Panel1.Controls.Add(this.searchButton);
            this.contentSplitContainer.Panel1.Controls.Add(this.endDatePicker);
            this.contentSplitContainer.Panel1.Controls.Add(this.startPicker);
            this.contentSplitContainer.Panel1.Controls.Add(this.endDateLabel);
            this.contentSplitContainer.Panel1.Controls.Add(this.startDateLabel);
            // 
            // contentSplitContainer.Panel2
            // 
            this.contentSplitContainer.Panel2.Controls.Add(this.gridSplitContainer);
            this.contentSplitContainer.Size = new System.Drawing.Size(874, 440);
            this.contentSplitContainer.SplitterDistance = 61;
            this.contentSplitContainer.SplitterWidth = 3;
            this.contentSplitContainer.TabIndex = 0;
            // 
            // yesterdayLinkLabel
            // 
            this.yesterdayLinkLabel.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.yesterdayLinkLabel.Location = new System.Drawing.Point(143, 37);
            this.yesterdayLinkLabel.Name = "exportLinkLabel";
            this.yesterdayLinkLabel.Size = new System.Drawing.Size(38, 18);
            this.yesterdayLinkLabel.TabIndex = 4;
            this.yesterdayLinkLabel.Values.Text = "商品";
            this.yesterdayLinkLabel.Click += new System.EventHandler(this.OnYesterdayPeriodSelected);
            // 
            // dayBeforeYesterdayLinkLabel
            // 
            this.dayBeforeYesterdayLinkLabel.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.dayBeforeYesterdayLinkLabel.Location = new System.Drawing.Point(184, 37);
            this.dayBeforeYesterdayLinkLabel.Name = "lastMonthLinkLabel";
            this.dayBeforeYesterdayLinkLabel.Size = new System.Drawing.Size(38, 18);
            this.dayBeforeYesterdayLinkLabel.TabIndex = 5;
            this.dayBeforeYesterdayLinkLabel.Values.Text = "提成";
            this.dayBeforeYesterdayLinkLabel.Click += new System.EventHandler(this.OnDayBeforeYesterdayPeriodSelected);
            // 
            // lastWeekLinkLabel
            // 
            this.lastWeekLinkLabel.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lastWeekLinkLabel.Location = new System.Drawing.Point(225, 37);
            this.lastWeekLinkLabel.Name = "clearLinkLabel";
            this.lastWeekLinkLabel.Size = new System.Drawing.Size(38, 18);
            this.lastWeekLinkLabel.TabIndex = 6;
            this.lastWeekLinkLabel.Values.Text = "销售";
            this.lastWeekLinkLabel.Click += new System.EventHandler(this.OnLastWeekPeriodSelected);
            // 
            // weekLinkLabel
            // 
            this.weekLinkLabel.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.weekLinkLabel.Location = new System.Drawing.Point(266, 37);
            this.weekLinkLabel.Name = "monthLinkLabel";
            this.weekLinkLabel.Size = new System.Drawing.Size(38, 18);
            this.weekLinkLabel.TabIndex = 7;
            this.weekLinkLabel.Values.Text = "分析";
            this.weekLinkLabel.Click += new System.EventHandler(this.OnWeekPeriodSelected);
            // 
            // yearLinkLabel
            // 
            this.yearLinkLabel.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.yearLinkLabel.Location = new System.Drawing.Point(443, 37);
            this.yearLinkLabel.Name = "todayLinkLabel";
            this.yearLinkLabel.Size = new System.Drawing.Size(38, 18);
            this.yearLinkLabel.TabIndex = 11;
            this.yearLinkLabel.Values.Text = "统计";
            this.yearLinkLabel.Click += new System.EventHandler(this.OnYearPeriodSelected);
            // 
            // quarterLinkLabel
            // 
            this.quarterLinkLabel.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.quarterLinkLabel.Location = new System.Drawing.Point(389, 37);
            this.quarterLinkLabel.Name = "helpLinkLabel";
            this.quarterLinkLabel.Size = new System.Drawing.Size(51, 18);
            this.quarterLinkLabel.TabIndex = 10;
            this.quarterLinkLabel.Values.Text = "销售明细";
            this.quarterLinkLabel.Click += new System.EventHandler(this.OnQuarterPeriodSelected);
            // 
            // monthLinkLabel
            // 
            this.monthLinkLabel.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.monthLinkLabel.Location = new System.Drawing.Point(348, 37);
            this.monthLinkLabel.Name = "weekLinkLabel";
            this.monthLinkLabel.Size = new System.Drawing.Size(38, 18);
            this.monthLinkLabel.TabIndex = 9;
            this.monthLinkLabel.Values.Text = Localization.StringTable.P04V6YILE29(18678);
            this.monthLinkLabel.Click += new System.EventHandler(this.OnMonthPeriodSelected);
            // 
            // lastMonthLinkLabel
            // 
            this.lastMonthLinkLabel.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lastMonthLinkLabel.Location = new System.Drawing.Point(307, 37);
            this.lastMonthLinkLabel.Name = "lastYearLinkLabel";
            this.lastMonthLinkLabel.Size = new System.Drawing.Size(38, 18);
            this.lastMonthLinkLabel.TabIndex = 8;
            this.lastMonthLinkLabel.Values.Text = "员工";
            this.lastMonthLinkLabel.Click += new System.EventHandler(this.OnLastMonthPeriodSelected);
            // 
            // todayLinkLabel
            // 
            this.todayLinkLabel.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.todayLinkLabel.Location = new System.Drawing.Point(102, 37);
            this.todayLinkLabel.Name = "yearLinkLabel";
            this.todayLinkLabel.Size = new System.Drawing.Size(38, 18);
            this.todayLinkLabel.TabIndex = 3;
            this.todayLinkLabel.Values.Text = "日账";
            this.todayLinkLabel.Click += new System.EventHandler(this.OnTodayPeriodSelected);
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(9, 37);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(106, 18);
            this.titleLabel.TabIndex = 201;
            this.titleLabel.Values.Text = "商家月营业额";
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(485, 3);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(90, 25);
            this.searchButton.TabIndex = 2;
            this.searchButton.Values.Image = ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.P04V6YILE29(18792))));
            this.searchButton.Values.Text = "有效显示记录：";
            this.searchButton.Click += new System.EventHandler(this.WarnCommissionReportUnfinished);
            // 
            // endDatePicker
            // 
            this.endDatePicker.Location = new System.Drawing.Point(327, 8);
            this.endDatePicker.Name = "endDatePicker";
            this.endDatePicker.Size = new System.Drawing.Size(152, 20);
            this.endDatePicker.TabIndex = 1;
            // 
            // startPicker
            // 
            this.startPicker.Location = new System.Drawing.Point(85, 8);
            this.startPicker.Name = "startPicker";
            this.startPicker.Size = new System.Drawing.Size(152, 20);
            this.startPicker.TabIndex = 0;
            // 
            // endDateLabel
            // 
            this.endDateLabel.Location = new System.Drawing.Point(243, 10);
            this.endDateLabel.Name = "endDateLabel";
            this.endDateLabel.Size = new System.Drawing.Size(78, 18);
            this.endDateLabel.TabIndex = 197;
            this.endDateLabel.Values.Text = "-";
            // 
            // startDateLabel
            // 
            this.startDateLabel.Location = new System.Drawing.Point(9, 10);
            this.startDateLabel.Name = "startDateLabel";
            this.startDateLabel.Size = new System.Drawing.Size(78, 18);
            this.startDateLabel.TabIndex = 196;
            this.startDateLabel.Values.Text = "收入排行榜";
            // 
            // gridSplitContainer
            // 
            this.gridSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.gridSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.gridSplitContainer.Name = "gridSplitContainer";
            this.gridSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // gridSplitContainer.Panel1
            // 
            this.gridSplitContainer.Panel1.Controls.Add(this.filterSplitContainer);
            // 
            // gridSplitContainer.Panel2
            // 
            this.gridSplitContainer.Panel2.Controls.Add(this.detailGrid);
            this.gridSplitContainer.Size = new System.Drawing.Size(874, 376);
            this.gridSplitContainer.SplitterDistance = 224;
            this.gridSplitContainer.SplitterWidth = 3;
            this.gridSplitContainer.TabIndex = 0;
            // 
            // filterSplitContainer
            // 
            this.filterSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.filterSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.filterSplitContainer.IsSplitterFixed = true;
            this.filterSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.filterSplitContainer.Name = "filterSplitContainer";
            this.filterSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // filterSplitContainer.Panel1
            // 
            this.filterSplitContainer.Panel1.Controls.Add(this.dayRadioButton);
            this.filterSplitContainer.Panel1.Controls.Add(this.monthRadioButton);
            this.filterSplitContainer.Panel1.Controls.Add(this.weekRadioButton);
            this.filterSplitContainer.Panel1.Controls.Add(this.yearRadioButton);
            // 
            // filterSplitContainer.Panel2
            // 
            this.filterSplitContainer.Panel2.Controls.Add(this.mainSplitContainer);
            this.filterSplitContainer.Size = new System.Drawing.Size(874, 224);
            this.filterSplitContainer.SplitterDistance = 25;
            this.filterSplitContainer.SplitterWidth = 3;
            this.filterSplitContainer.TabIndex = 95;
            // 
            // dayRadioButton
            // 
            this.dayRadioButton.Location = new System.Drawing.Point(3, 4);
            this.dayRadioButton.Name = "dayRadioButton";
            this.dayRadioButton.Size = new System.Drawing.Size(63, 18);
            this.dayRadioButton.TabIndex = 0;
            this.dayRadioButton.Values.Text = "日期查询";
            this.dayRadioButton.CheckedChanged += new System.EventHandler(this.OnDayRadioCheckedChanged);
            // 
            // monthRadioButton
            // 
            this.monthRadioButton.Location = new System.Drawing.Point(221, 4);
            this.monthRadioButton.Name = "monthRadioButton";
            this.monthRadioButton.Size = new System.Drawing.Size(63, 18);
            this.monthRadioButton.TabIndex = 5;
            this.monthRadioButton.Values.Text = "近一周";
            this.monthRadioButton.CheckedChanged += new System.EventHandler(this.OnMonthRadioCheckedChanged);
            // 
            // weekRadioButton
            // 
            this.weekRadioButton.Location = new System.Drawing.Point(72, 4);
            this.weekRadioButton.Name = "weekRadioButton";
            this.weekRadioButton.Size = new System.Drawing.Size(63, 18);
            this.weekRadioButton.TabIndex = 2;
            this.weekRadioButton.Values.Text = "近一个月";
            this.weekRadioButton.CheckedChanged += new System.EventHandler(this.OnWeekRadioCheckedChanged);
            // 
            // yearRadioButton
            // 
            this.yearRadioButton.Location = new System.Drawing.Point(141, 4);
            this.yearRadioButton.Name = "yearRadioButton";
            this.yearRadioButton.Size = new System.Drawing.Size(63, 18);
            this.yearRadioButton.TabIndex = 3;
            this.yearRadioButton.Values.Text = "从此日至今";
            this.yearRadioButton.CheckedChanged += new System.EventHandler(this.OnYearRadioCheckedChanged);
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.reportGrid);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.filterGroupBox);
            this.mainSplitContainer.Size = new System.Drawing.Size(874, 196);
            this.mainSplitContainer.SplitterDistance = 554;
            this.mainSplitContainer.SplitterWidth = 3;
            this.mainSplitContainer.TabIndex = 96;
            // 
            // reportGrid
            // 
            this.reportGrid.AllowUserToAddRows = false;
            this.reportGrid.AllowUserToDeleteRows = false;
            this.reportGrid.AllowUserToResizeRows = false;
            this.reportGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.reportGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.quantityColumn,
            this.profitColumn,
            this.codeColumn});
            this.reportGrid.DataSource = this.reportBindingSource;
            this.reportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.reportGrid.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonCommand;
            this.reportGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.reportGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.reportGrid.GridStyles.StyleRowHeaders = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.reportGrid.Location = new System.Drawing.Point(0, 0);
            this.reportGrid.Name = "reportGrid";
            this.reportGrid.ReadOnly = true;
            this.reportGrid.RowTemplate.Height = 23;
            this.reportGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.reportGrid.Size = new System.Drawing.Size(554, 196);
            this.reportGrid.TabIndex = 212;
            this.reportGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.HandleGridCellClick);
            this.reportGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.HandleSalesGridRowPostPaint);
            // 
            // quantityColumn
            // 
            this.quantityColumn.DataPropertyName = "数量";
            this.quantityColumn.HeaderText = "销售数量";
            this.quantityColumn.Name = "nameColumn";
            this.quantityColumn.ReadOnly = true;
            // 
            // profitColumn
            // 
            this.profitColumn.DataPropertyName = "单位";
            this.profitColumn.HeaderText = "单位";
            this.profitColumn.Name = "profitColumn";
            this.profitColumn.ReadOnly = true;
            // 
            // codeColumn
            // 
            this.codeColumn.DataPropertyName = Localization.StringTable.P04V6YILE29(19282);
            this.codeColumn.HeaderText = "价格";
            this.codeColumn.Name = "codeColumn";
            this.codeColumn.ReadOnly = true;
            // 
            // filterGroupBox
            // 
            this.filterGroupBox.CaptionOverlap = 0D;
            this.filterGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterGroupBox.Location = new System.Drawing.Point(0, 0);
            this.filterGroupBox.Name = "filterGroupBox";
            // 
            // filterGroupBox.Panel
            // 
            this.filterGroupBox.Panel.Controls.Add(this.salesChart);
            this.filterGroupBox.Size = new System.Drawing.Size(317, 196);
            this.filterGroupBox.TabIndex = 0;
            this.filterGroupBox.Text = Localization.StringTable.P04V6YILE29(19354);
            this.filterGroupBox.Values.Heading = Localization.StringTable.P04V6YILE29(19362);
            // 
            // salesChart
            // 
            this.salesChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.salesChart.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisY.LineColor = System.Drawing.Color.Silver;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            chartArea1.Name = "ChartArea1";
            this.salesChart.ChartAreas.Add(chartArea1);
            this.salesChart.Location = new System.Drawing.Point(3, 3);
            this.salesChart.Name = "salesChart";
            series2.ChartArea = "ChartArea1";
            series2.IsValueShownAsLabel = true;
            series2.Label = Localization.StringTable.P04V6YILE29(19434);
            series2.Name = "Series1";
            series2.ShadowColor = System.Drawing.Color.Silver;
            series2.ShadowOffset = 1;
            this.salesChart.Series.Add(series2);
            this.salesChart.Size = new System.Drawing.Size(307, 168);
            this.salesChart.TabIndex = 213;
            this.salesChart.Text = "产品";
            title4.Name = "Title1";
            this.salesChart.Titles.Add(title4);
            // 
            // detailGrid
            // 
            this.detailGrid.AllowUserToAddRows = false;
            this.detailGrid.AllowUserToDeleteRows = false;
            this.detailGrid.AllowUserToResizeRows = false;
            this.detailGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.amountColumn,
            this.salesmanColumn,
            this.customerNameColumn,
            this.discountColumn,
            this.regionColumn,
            this.customerColumn,
            this.idColumn,
            this.discountColumn2,
            this.categoryColumn,
            this.categoryColumn2,
            this.amountColumn2,
            this.totalColumn,
            this.productCodeColumn});
            this.detailGrid.DataSource = this.recordsBindingSource;
            this.detailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.detailGrid.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonCommand;
            this.detailGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.detailGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.detailGrid.GridStyles.StyleRowHeaders = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.detailGrid.Location = new System.Drawing.Point(0, 0);
            this.detailGrid.Name = "detailGrid";
            this.detailGrid.ReadOnly = true;
            this.detailGrid.RowTemplate.Height = 23;
            this.detailGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.detailGrid.Size = new System.Drawing.Size(874, 149);
            this.detailGrid.TabIndex = 95;
            this.detailGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.HandleDetailGridCellPainting);
            this.detailGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.HandleDetailGridRowPostPaint);
            // 
            // amountColumn
            // 
            this.amountColumn.DataPropertyName = "业务员";
            this.amountColumn.HeaderText = "业务员";
            this.amountColumn.Name = "amountColumn";
            this.amountColumn.ReadOnly = true;
            this.amountColumn.Width = 64;
            // 
            // salesmanColumn
            // 
            this.salesmanColumn.DataPropertyName = "连单";
            this.salesmanColumn.HeaderText = "连单";
            this.salesmanColumn.Name = "salesmanColumn";
            this.salesmanColumn.ReadOnly = true;
            this.salesmanColumn.Width = 64;
            // 
            // customerNameColumn
            // 
            this.customerNameColumn.DataPropertyName = "成本";
            this.customerNameColumn.HeaderText = "成本";
            this.customerNameColumn.Name = "customerNameColumn";
            this.customerNameColumn.ReadOnly = true;
            this.customerNameColumn.Width = 64;
            // 
            // discountColumn
            // 
            this.discountColumn.DataPropertyName = "会员";
            this.discountColumn.HeaderText = "会员";
            this.discountColumn.Name = "discountColumn";
            this.discountColumn.ReadOnly = true;
            this.discountColumn.Width = 64;
            // 
            // regionColumn
            // 
            this.regionColumn.DataPropertyName = "不打折金额";
            this.regionColumn.HeaderText = "不打折金额";
            this.regionColumn.Name = "regionColumn";
            this.regionColumn.ReadOnly = true;
            this.regionColumn.Width = 65;
            // 
            // customerColumn
            // 
            this.customerColumn.DataPropertyName = "挂单号";
            this.customerColumn.HeaderText = "挂单号";
            this.customerColumn.Name = "customerColumn";
            this.customerColumn.ReadOnly = true;
            this.customerColumn.Width = 64;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "名称";
            this.idColumn.HeaderText = "商品";
            this.idColumn.Name = "idColumn";
            this.idColumn.ReadOnly = true;
            this.idColumn.Width = 64;
            // 
            // discountColumn2
            // 
            this.discountColumn2.DataPropertyName = Localization.StringTable.P04V6YILE29(19744);
            this.discountColumn2.HeaderText = Localization.StringTable.P04V6YILE29(19752);
            this.discountColumn2.Name = "discountColumn2";
            this.discountColumn2.ReadOnly = true;
            this.discountColumn2.Width = 64;
            // 
            // categoryColumn
            // 
            this.categoryColumn.DataPropertyName = "单号";
            dataGridViewCellStyle1.Format = Localization.StringTable.P04V6YILE29(19782);
            dataGridViewCellStyle1.NullValue = null;
            this.categoryColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.categoryColumn.HeaderText = "订单号";
            this.categoryColumn.Name = "categoryColumn";
            this.categoryColumn.ReadOnly = true;
            // 
            // categoryColumn2
            // 
            this.categoryColumn2.DataPropertyName = "会员简称";
            dataGridViewCellStyle2.Format = Localization.StringTable.P04V6YILE29(19820);
            dataGridViewCellStyle2.NullValue = null;
            this.categoryColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.categoryColumn2.HeaderText = "会员";
            this.categoryColumn2.Name = "categoryColumn2";
            this.categoryColumn2.ReadOnly = true;
            // 
            // amountColumn2
            // 
            this.amountColumn2.DataPropertyName = "规格型号";
            dataGridViewCellStyle3.Format = Localization.StringTable.P04V6YILE29(19858);
            dataGridViewCellStyle3.NullValue = null;
            this.amountColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.amountColumn2.HeaderText = "规格";
            this.amountColumn2.Name = "amountColumn2";
            this.amountColumn2.ReadOnly = true;
            this.amountColumn2.Width = 64;
            // 
            // totalColumn
            // 
            this.totalColumn.DataPropertyName = Localization.StringTable.P04V6YILE29(19888);
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.totalColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.totalColumn.HeaderText = "进价";
            this.totalColumn.Name = "totalColumn";
            this.totalColumn.ReadOnly = true;
            this.totalColumn.Width = 65;
            // 
            // productCodeColumn
            // 
            this.productCodeColumn.DataPropertyName = "数";
            this.productCodeColumn.HeaderText = "仓位";
            this.productCodeColumn.Name = "productCodeColumn";
            this.productCodeColumn.ReadOnly = true;
            this.productCodeColumn.Width = 64;
            // 
            // Uc销售统计
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentSplitContainer);
            this.Controls.Add(this.statusBar);
            this.Name = "Uc销售统计";
            this.Size = new System.Drawing.Size(874, 463);
            this.Load += new System.EventHandler(this.OnControlLoad);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.contentSplitContainer.Panel1.ResumeLayout(false);
            this.contentSplitContainer.Panel1.PerformLayout();
            this.contentSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contentSplitContainer)).EndInit();
            this.contentSplitContainer.ResumeLayout(false);
            this.gridSplitContainer.Panel1.ResumeLayout(false);
            this.gridSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSplitContainer)).EndInit();
            this.gridSplitContainer.ResumeLayout(false);
            this.filterSplitContainer.Panel1.ResumeLayout(false);
            this.filterSplitContainer.Panel1.PerformLayout();
            this.filterSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterSplitContainer)).EndInit();
            this.filterSplitContainer.ResumeLayout(false);
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingSource)).EndInit();
            this.filterGroupBox.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterGroupBox)).EndInit();
            this.filterGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.salesChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStripStatusLabel recordCountLabel;
        private System.Windows.Forms.ToolStripStatusLabel countLabel;
        private System.Windows.Forms.ToolStripSeparator statusSeparator;
        private System.Windows.Forms.ToolStripStatusLabel statusMessageLabel;
        private System.Windows.Forms.ToolStripStatusLabel totalAmountLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer contentSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer mainSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer filterSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer gridSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker endDatePicker;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker startPicker;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton weekRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton dayRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton yearRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton monthRadioButton;
        private System.Windows.Forms.BindingSource recordsBindingSource;
        private System.Windows.Forms.BindingSource reportBindingSource;
        private System.Windows.Forms.DataVisualization.Charting.Chart salesChart;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView reportGrid;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView detailGrid;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel startDateLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel titleLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel endDateLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel quarterLinkLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel todayLinkLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel yesterdayLinkLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lastMonthLinkLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel dayBeforeYesterdayLinkLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lastWeekLinkLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel yearLinkLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel weekLinkLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel monthLinkLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox filterGroupBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton searchButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn profitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesmanColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn customerNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn regionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn customerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn productCodeColumn;
    }
}
