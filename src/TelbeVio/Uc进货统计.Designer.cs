namespace TelbeVio
{
    public partial class Uc进货统计 : System.Windows.Forms.UserControl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Uc进货统计));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.RecordCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.TotalQuantityLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.StatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.TotalAmountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.MainSplitter = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.QuickLink9 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.QuickLink6 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.QuickLink8 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.QuickLink4 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.QuickLink2 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.QuickLink1 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.QuickLink3 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.QuickLink7 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.QuickLink5 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.StatusLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.SearchButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.EndDatePicker = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.StartDatePicker = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.SubtitleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.TitleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.LeftSplitter = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.RightSplitter = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.RadioOption1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.RadioOption3 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.RadioOption2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.RadioOption4 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.BottomSplitter = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.PurchaseGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.DataColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SummaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ChartGroup = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.TrendChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.DetailGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.DataColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.StatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitter)).BeginInit();
            this.MainSplitter.Panel1.SuspendLayout();
            this.MainSplitter.Panel2.SuspendLayout();
            this.MainSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeftSplitter)).BeginInit();
            this.LeftSplitter.Panel1.SuspendLayout();
            this.LeftSplitter.Panel2.SuspendLayout();
            this.LeftSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RightSplitter)).BeginInit();
            this.RightSplitter.Panel1.SuspendLayout();
            this.RightSplitter.Panel2.SuspendLayout();
            this.RightSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BottomSplitter)).BeginInit();
            this.BottomSplitter.Panel1.SuspendLayout();
            this.BottomSplitter.Panel2.SuspendLayout();
            this.BottomSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PurchaseGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartGroup)).BeginInit();
            this.ChartGroup.Panel.SuspendLayout();
            this.ChartGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrendChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecordsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // StatusBar
            // 
            this.StatusBar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RecordCountLabel,
            this.TotalQuantityLabel,
            this.StatusSeparator,
            this.StatusMessage,
            this.TotalAmountLabel});
            this.StatusBar.Location = new System.Drawing.Point(0, 440);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.StatusBar.Size = new System.Drawing.Size(874, 23);
            this.StatusBar.SizingGrip = false;
            this.StatusBar.TabIndex = 200;
            this.StatusBar.Text = "statusStrip1";
            // 
            // RecordCountLabel
            // 
            this.RecordCountLabel.Name = "RecordCountLabel";
            this.RecordCountLabel.Size = new System.Drawing.Size(55, 18);
            this.RecordCountLabel.Text = "记录总数";
            // 
            // TotalQuantityLabel
            // 
            this.TotalQuantityLabel.Name = "UserLabel";
            this.TotalQuantityLabel.Size = new System.Drawing.Size(28, 18);
            this.TotalQuantityLabel.Text = "总数";
            // 
            // StatusSeparator
            // 
            this.StatusSeparator.Name = "StatusSeparator";
            this.StatusSeparator.Size = new System.Drawing.Size(6, 23);
            // 
            // StatusMessage
            // 
            this.StatusMessage.Name = "StatusMessage";
            this.StatusMessage.Size = new System.Drawing.Size(55, 18);
            this.StatusMessage.Text = "记录总数";
            // 
            // TotalAmountLabel
            // 
            this.TotalAmountLabel.Name = "TimeLabel";
            this.TotalAmountLabel.Size = new System.Drawing.Size(28, 18);
            this.TotalAmountLabel.Text = "总数";
            // 
            // MainSplitter
            // 
            this.MainSplitter.Cursor = System.Windows.Forms.Cursors.Default;
            this.MainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainSplitter.IsSplitterFixed = true;
            this.MainSplitter.Location = new System.Drawing.Point(0, 0);
            this.MainSplitter.Name = "MainSplitter";
            this.MainSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainSplitter.Panel1
            // 
            this.MainSplitter.Panel1.Controls.Add(this.QuickLink9);
            this.MainSplitter.Panel1.Controls.Add(this.QuickLink6);
            this.MainSplitter.Panel1.Controls.Add(this.QuickLink8);
            this.MainSplitter.Panel1.Controls.Add(this.QuickLink4);
            this.MainSplitter.Panel1.Controls.Add(this.QuickLink2);
            this.MainSplitter.Panel1.Controls.Add(this.QuickLink1);
            this.MainSplitter.Panel1.Controls.Add(this.QuickLink3);
            this.MainSplitter.Panel1.Controls.Add(this.QuickLink7);
            this.MainSplitter.Panel1.Controls.Add(this.QuickLink5);
            this.MainSplitter.Panel1.Controls.Add(this.StatusLabel);
            this.MainSplitter.Panel1.Controls.Add(this.SearchButton);
            this.MainSplitter.Panel1.Controls.Add(this.EndDatePicker);
            this.MainSplitter.Panel1.Controls.Add(this.StartDatePicker);
            this.MainSplitter.Panel1.Controls.Add(this.SubtitleLabel);
            this.MainSplitter.Panel1.Controls.Add(this.TitleLabel);
            // 
            // MainSplitter.Panel2
            // 
            this.MainSplitter.Panel2.Controls.Add(this.LeftSplitter);
            this.MainSplitter.Size = new System.Drawing.Size(874, 440);
            this.MainSplitter.SplitterDistance = 61;
            this.MainSplitter.SplitterWidth = 3;
            this.MainSplitter.TabIndex = 201;
            // 
            // QuickLink9
            // 
            this.QuickLink9.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.QuickLink9.Location = new System.Drawing.Point(143, 37);
            this.QuickLink9.Name = "QuickLink9";
            this.QuickLink9.Size = new System.Drawing.Size(38, 18);
            this.QuickLink9.TabIndex = 4;
            this.QuickLink9.Values.Text = "本月";
            this.QuickLink9.Click += new System.EventHandler(this.ApplyYesterdayToPickers);
            // 
            // QuickLink6
            // 
            this.QuickLink6.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.QuickLink6.Location = new System.Drawing.Point(184, 37);
            this.QuickLink6.Name = "QuickLink6";
            this.QuickLink6.Size = new System.Drawing.Size(38, 18);
            this.QuickLink6.TabIndex = 5;
            this.QuickLink6.Values.Text = "一周";
            this.QuickLink6.Click += new System.EventHandler(this.ApplyDayBeforeYesterdayToPickers);
            // 
            // QuickLink8
            // 
            this.QuickLink8.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.QuickLink8.Location = new System.Drawing.Point(225, 37);
            this.QuickLink8.Name = "QuickLink8";
            this.QuickLink8.Size = new System.Drawing.Size(38, 18);
            this.QuickLink8.TabIndex = 6;
            this.QuickLink8.Values.Text = "近半";
            this.QuickLink8.Click += new System.EventHandler(this.OnFilterChangedB);
            // 
            // QuickLink4
            // 
            this.QuickLink4.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.QuickLink4.Location = new System.Drawing.Point(266, 37);
            this.QuickLink4.Name = "QuickLink4";
            this.QuickLink4.Size = new System.Drawing.Size(38, 18);
            this.QuickLink4.TabIndex = 7;
            this.QuickLink4.Values.Text = "月度";
            this.QuickLink4.Click += new System.EventHandler(this.OnWeekRangeChanged);
            // 
            // QuickLink2
            // 
            this.QuickLink2.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.QuickLink2.Location = new System.Drawing.Point(443, 37);
            this.QuickLink2.Name = "QuickLink2";
            this.QuickLink2.Size = new System.Drawing.Size(38, 18);
            this.QuickLink2.TabIndex = 11;
            this.QuickLink2.Values.Text = "全部";
            this.QuickLink2.Click += new System.EventHandler(this.OnYearRangeChanged);
            // 
            // QuickLink1
            // 
            this.QuickLink1.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.QuickLink1.Location = new System.Drawing.Point(389, 37);
            this.QuickLink1.Name = "QuickLink1";
            this.QuickLink1.Size = new System.Drawing.Size(51, 18);
            this.QuickLink1.TabIndex = 10;
            this.QuickLink1.Values.Text = "自定义";
            this.QuickLink1.Click += new System.EventHandler(this.OnQuickRangeChanged);
            // 
            // QuickLink3
            // 
            this.QuickLink3.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.QuickLink3.Location = new System.Drawing.Point(348, 37);
            this.QuickLink3.Name = "QuickLink3";
            this.QuickLink3.Size = new System.Drawing.Size(38, 18);
            this.QuickLink3.TabIndex = 9;
            this.QuickLink3.Values.Text = "今年";
            this.QuickLink3.Click += new System.EventHandler(this.OnMonthRangeChanged);
            // 
            // QuickLink7
            // 
            this.QuickLink7.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.QuickLink7.Location = new System.Drawing.Point(307, 37);
            this.QuickLink7.Name = "QuickLink7";
            this.QuickLink7.Size = new System.Drawing.Size(38, 18);
            this.QuickLink7.TabIndex = 8;
            this.QuickLink7.Values.Text = "今周";
            this.QuickLink7.Click += new System.EventHandler(this.OnFilterChangedA);
            // 
            // QuickLink5
            // 
            this.QuickLink5.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.QuickLink5.Location = new System.Drawing.Point(102, 37);
            this.QuickLink5.Name = "QuickLink5";
            this.QuickLink5.Size = new System.Drawing.Size(38, 18);
            this.QuickLink5.TabIndex = 3;
            this.QuickLink5.Values.Text = "今天";
            this.QuickLink5.Click += new System.EventHandler(this.ApplyTodayToPickers);
            // 
            // StatusLabel
            // 
            this.StatusLabel.Location = new System.Drawing.Point(9, 37);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(106, 18);
            this.StatusLabel.TabIndex = 201;
            this.StatusLabel.Values.Text = "按日期查询：";
            // 
            // SearchButton
            // 
            this.SearchButton.Location = new System.Drawing.Point(479, 3);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(90, 25);
            this.SearchButton.TabIndex = 2;
            this.SearchButton.Values.Image = ((System.Drawing.Image)(componentResourceManager.GetObject("SearchButton.Values.Image")));
            this.SearchButton.Values.Text = "重載";
            this.SearchButton.Click += new System.EventHandler(this.ShowEmptyWarning);
            // 
            // EndDatePicker
            // 
            this.EndDatePicker.Location = new System.Drawing.Point(307, 7);
            this.EndDatePicker.Name = "EndDatePicker";
            this.EndDatePicker.Size = new System.Drawing.Size(152, 20);
            this.EndDatePicker.TabIndex = 1;
            // 
            // StartDatePicker
            // 
            this.StartDatePicker.Location = new System.Drawing.Point(73, 7);
            this.StartDatePicker.Name = "StartDatePicker";
            this.StartDatePicker.Size = new System.Drawing.Size(152, 20);
            this.StartDatePicker.TabIndex = 0;
            // 
            // SubtitleLabel
            // 
            this.SubtitleLabel.Location = new System.Drawing.Point(231, 9);
            this.SubtitleLabel.Name = "SubtitleLabel";
            this.SubtitleLabel.Size = new System.Drawing.Size(78, 18);
            this.SubtitleLabel.TabIndex = 197;
            this.SubtitleLabel.Values.Text = "开单日期：";
            // 
            // TitleLabel
            // 
            this.TitleLabel.Location = new System.Drawing.Point(9, 8);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(78, 18);
            this.TitleLabel.TabIndex = 196;
            // 
            // LeftSplitter
            // 
            this.LeftSplitter.Cursor = System.Windows.Forms.Cursors.Default;
            this.LeftSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.LeftSplitter.Location = new System.Drawing.Point(0, 0);
            this.LeftSplitter.Name = "LeftSplitter";
            this.LeftSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // LeftSplitter.Panel1
            // 
            this.LeftSplitter.Panel1.Controls.Add(this.RightSplitter);
            // 
            // LeftSplitter.Panel2
            // 
            this.LeftSplitter.Panel2.Controls.Add(this.DetailGrid);
            this.LeftSplitter.Size = new System.Drawing.Size(874, 376);
            this.LeftSplitter.SplitterDistance = 224;
            this.LeftSplitter.TabIndex = 0;
            // 
            // RightSplitter
            // 
            this.RightSplitter.Cursor = System.Windows.Forms.Cursors.Default;
            this.RightSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.RightSplitter.IsSplitterFixed = true;
            this.RightSplitter.Location = new System.Drawing.Point(0, 0);
            this.RightSplitter.Name = "RightSplitter";
            this.RightSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // RightSplitter.Panel1
            // 
            this.RightSplitter.Panel1.Controls.Add(this.RadioOption1);
            this.RightSplitter.Panel1.Controls.Add(this.RadioOption3);
            this.RightSplitter.Panel1.Controls.Add(this.RadioOption2);
            this.RightSplitter.Panel1.Controls.Add(this.RadioOption4);
            // 
            // RightSplitter.Panel2
            // 
            this.RightSplitter.Panel2.Controls.Add(this.BottomSplitter);
            this.RightSplitter.Size = new System.Drawing.Size(874, 224);
            this.RightSplitter.SplitterDistance = 25;
            this.RightSplitter.SplitterWidth = 3;
            this.RightSplitter.TabIndex = 95;
            // 
            // RadioOption1
            // 
            this.RadioOption1.Location = new System.Drawing.Point(3, 4);
            this.RadioOption1.Name = "RadioOption1";
            this.RadioOption1.Size = new System.Drawing.Size(63, 18);
            this.RadioOption1.TabIndex = 0;
            this.RadioOption1.Values.Text = "全部";
            this.RadioOption1.CheckedChanged += new System.EventHandler(this.OnRadioOption1CheckedChanged);
            // 
            // RadioOption3
            // 
            this.RadioOption3.Location = new System.Drawing.Point(214, 4);
            this.RadioOption3.Name = "RadioOption3";
            this.RadioOption3.Size = new System.Drawing.Size(63, 18);
            this.RadioOption3.TabIndex = 5;
            this.RadioOption3.Values.Text = "未完成";
            this.RadioOption3.CheckedChanged += new System.EventHandler(this.OnRadioOption3CheckedChanged);
            // 
            // RadioOption2
            // 
            this.RadioOption2.Location = new System.Drawing.Point(73, 4);
            this.RadioOption2.Name = "RadioOption2";
            this.RadioOption2.Size = new System.Drawing.Size(63, 18);
            this.RadioOption2.TabIndex = 2;
            this.RadioOption2.Values.Text = "已完成";
            this.RadioOption2.CheckedChanged += new System.EventHandler(this.OnRadioOption2CheckedChanged);
            // 
            // RadioOption4
            // 
            this.RadioOption4.Location = new System.Drawing.Point(142, 4);
            this.RadioOption4.Name = "RadioOption4";
            this.RadioOption4.Size = new System.Drawing.Size(63, 18);
            this.RadioOption4.TabIndex = 3;
            this.RadioOption4.CheckedChanged += new System.EventHandler(this.OnRadioOption4CheckedChanged);
            // 
            // BottomSplitter
            // 
            this.BottomSplitter.Cursor = System.Windows.Forms.Cursors.Default;
            this.BottomSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.BottomSplitter.Location = new System.Drawing.Point(0, 0);
            this.BottomSplitter.Name = "BottomSplitter";
            // 
            // BottomSplitter.Panel1
            // 
            this.BottomSplitter.Panel1.Controls.Add(this.PurchaseGrid);
            // 
            // BottomSplitter.Panel2
            // 
            this.BottomSplitter.Panel2.Controls.Add(this.ChartGroup);
            this.BottomSplitter.Size = new System.Drawing.Size(874, 196);
            this.BottomSplitter.SplitterDistance = 552;
            this.BottomSplitter.SplitterWidth = 3;
            this.BottomSplitter.TabIndex = 96;
            // 
            // PurchaseGrid
            // 
            this.PurchaseGrid.AllowUserToAddRows = false;
            this.PurchaseGrid.AllowUserToDeleteRows = false;
            this.PurchaseGrid.AllowUserToResizeRows = false;
            this.PurchaseGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PurchaseGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataColumn2,
            this.DataColumn14,
            this.DataColumn1});
            // The record type is set before the grid binds: Mono's grid maps its columns to the properties only then.
            this.SummaryBindingSource.DataSource = typeof(CostRecords.CategorySummary);
            this.PurchaseGrid.DataSource = this.SummaryBindingSource;
            this.PurchaseGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PurchaseGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.PurchaseGrid.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.PurchaseGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.PurchaseGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.PurchaseGrid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.PurchaseGrid.Location = new System.Drawing.Point(0, 0);
            this.PurchaseGrid.Name = "PurchaseGrid";
            this.PurchaseGrid.ReadOnly = true;
            this.PurchaseGrid.RowTemplate.Height = 23;
            this.PurchaseGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PurchaseGrid.Size = new System.Drawing.Size(552, 196);
            this.PurchaseGrid.TabIndex = 212;
            this.PurchaseGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LoadRecords);
            this.PurchaseGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnSummaryRowPostPaint);
            // 
            // DataColumn2
            // 
            this.DataColumn2.DataPropertyName = "类型名";
            this.DataColumn2.HeaderText = "订单编号";
            this.DataColumn2.Name = Localization.StringTable.GetString(69824);
            this.DataColumn2.ReadOnly = true;
            // 
            // DataColumn14
            // 
            this.DataColumn14.DataPropertyName = "数量";
            this.DataColumn14.HeaderText = "订单状态";
            this.DataColumn14.Name = "DataColumn14";
            this.DataColumn14.ReadOnly = true;
            // 
            // DataColumn1
            // 
            this.DataColumn1.DataPropertyName = "成本合计";
            this.DataColumn1.HeaderText = "供应状态";
            this.DataColumn1.Name = "DataColumn1";
            this.DataColumn1.ReadOnly = true;
            // 
            // ChartGroup
            // 
            this.ChartGroup.CaptionOverlap = 0D;
            this.ChartGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartGroup.Location = new System.Drawing.Point(0, 0);
            this.ChartGroup.Name = "FilterGroup";
            // 
            // ChartGroup.Panel
            // 
            this.ChartGroup.Panel.Controls.Add(this.TrendChart);
            this.ChartGroup.Size = new System.Drawing.Size(319, 196);
            this.ChartGroup.TabIndex = 0;
            // 
            // TrendChart
            // 
            this.TrendChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TrendChart.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisY.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.Name = "ChartArea1";
            this.TrendChart.ChartAreas.Add(chartArea1);
            this.TrendChart.Location = new System.Drawing.Point(3, 3);
            this.TrendChart.Name = "TrendChart";
            series1.ChartArea = "ChartArea1";
            series1.IsValueShownAsLabel = true;
            series1.Name = "Series1";
            series1.ShadowColor = System.Drawing.Color.Gainsboro;
            series1.ShadowOffset = 1;
            this.TrendChart.Series.Add(series1);
            this.TrendChart.Size = new System.Drawing.Size(309, 168);
            this.TrendChart.TabIndex = 213;
            this.TrendChart.Text = "chart1";
            title1.Name = "Title1";
            this.TrendChart.Titles.Add(title1);
            // 
            // DetailGrid
            // 
            this.DetailGrid.AllowUserToAddRows = false;
            this.DetailGrid.AllowUserToDeleteRows = false;
            this.DetailGrid.AllowUserToResizeRows = false;
            this.DetailGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataColumn4,
            this.DataColumn11,
            this.DataColumn3,
            this.DataColumn10,
            this.DataColumn6,
            this.DataColumn7,
            this.DataColumn8,
            this.DataColumn5,
            this.DataColumn12,
            this.DataColumn13,
            this.DataColumn9});
            // The record type is set before the grid binds: Mono's grid maps its columns to the properties only then.
            this.RecordsBindingSource.DataSource = typeof(App.Inventory.Product);
            this.DetailGrid.DataSource = this.RecordsBindingSource;
            this.DetailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.DetailGrid.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.DetailGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.DetailGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.DetailGrid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.DetailGrid.Location = new System.Drawing.Point(0, 0);
            this.DetailGrid.Name = "DetailGrid";
            this.DetailGrid.ReadOnly = true;
            this.DetailGrid.RowTemplate.Height = 23;
            this.DetailGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DetailGrid.Size = new System.Drawing.Size(874, 147);
            this.DetailGrid.TabIndex = 95;
            this.DetailGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnDetailCellPainting);
            this.DetailGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnDetailRowPostPaint);
            // 
            // DataColumn4
            // 
            this.DataColumn4.DataPropertyName = "StockID";
            this.DataColumn4.HeaderText = "ID";
            this.DataColumn4.Name = "DataColumn4";
            this.DataColumn4.ReadOnly = true;
            this.DataColumn4.Width = 64;
            // 
            // DataColumn11
            // 
            this.DataColumn11.DataPropertyName = "StockNO";
            this.DataColumn11.HeaderText = "单据编号";
            this.DataColumn11.Name = "DataColumn11";
            this.DataColumn11.ReadOnly = true;
            this.DataColumn11.Width = 64;
            // 
            // DataColumn3
            // 
            this.DataColumn3.DataPropertyName = "StockType";
            this.DataColumn3.HeaderText = "单据类型";
            this.DataColumn3.Name = "DataColumn3";
            this.DataColumn3.ReadOnly = true;
            this.DataColumn3.Width = 64;
            // 
            // DataColumn10
            // 
            this.DataColumn10.DataPropertyName = "StockDate";
            this.DataColumn10.HeaderText = "单据日期";
            this.DataColumn10.Name = "DataColumn10";
            this.DataColumn10.ReadOnly = true;
            this.DataColumn10.Width = 64;
            // 
            // DataColumn6
            // 
            this.DataColumn6.DataPropertyName = "StockState";
            this.DataColumn6.HeaderText = "单据状态";
            this.DataColumn6.Name = "DataColumn6";
            this.DataColumn6.ReadOnly = true;
            this.DataColumn6.Width = 65;
            // 
            // DataColumn7
            // 
            this.DataColumn7.DataPropertyName = "StockTime";
            this.DataColumn7.HeaderText = "开单时间";
            this.DataColumn7.Name = "DataColumn7";
            this.DataColumn7.ReadOnly = true;
            this.DataColumn7.Width = 64;
            // 
            // DataColumn8
            // 
            this.DataColumn8.DataPropertyName = "SupplierName";
            dataGridViewCellStyle1.NullValue = null;
            this.DataColumn8.DefaultCellStyle = dataGridViewCellStyle1;
            this.DataColumn8.HeaderText = "供应商";
            this.DataColumn8.Name = "DataColumn8";
            this.DataColumn8.ReadOnly = true;
            this.DataColumn8.Width = 64;
            // 
            // DataColumn5
            // 
            this.DataColumn5.DataPropertyName = "StockTotal";
            this.DataColumn5.HeaderText = "总金额";
            this.DataColumn5.Name = "DataColumn5";
            this.DataColumn5.ReadOnly = true;
            this.DataColumn5.Width = 64;
            // 
            // DataColumn12
            // 
            this.DataColumn12.DataPropertyName = "StockPayWay";
            this.DataColumn12.HeaderText = "付款方式";
            this.DataColumn12.Name = "DataColumn12";
            this.DataColumn12.ReadOnly = true;
            this.DataColumn12.Width = 64;
            // 
            // DataColumn13
            // 
            this.DataColumn13.DataPropertyName = "StockPayed";
            dataGridViewCellStyle2.NullValue = null;
            this.DataColumn13.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataColumn13.HeaderText = "已付金额";
            this.DataColumn13.Name = "DataColumn13";
            this.DataColumn13.ReadOnly = true;
            this.DataColumn13.Width = 65;
            // 
            // DataColumn9
            // 
            this.DataColumn9.DataPropertyName = "StockNote";
            this.DataColumn9.HeaderText = "备注";
            this.DataColumn9.Name = "DataColumn9";
            this.DataColumn9.ReadOnly = true;
            this.DataColumn9.Width = 64;
            // 
            // Uc进货统计
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainSplitter);
            this.Controls.Add(this.StatusBar);
            this.Name = "Uc进货统计";
            this.Size = new System.Drawing.Size(874, 463);
            this.Load += new System.EventHandler(this.Uc进货统计_Load);
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.MainSplitter.Panel1.ResumeLayout(false);
            this.MainSplitter.Panel1.PerformLayout();
            this.MainSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitter)).EndInit();
            this.MainSplitter.ResumeLayout(false);
            this.LeftSplitter.Panel1.ResumeLayout(false);
            this.LeftSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LeftSplitter)).EndInit();
            this.LeftSplitter.ResumeLayout(false);
            this.RightSplitter.Panel1.ResumeLayout(false);
            this.RightSplitter.Panel1.PerformLayout();
            this.RightSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RightSplitter)).EndInit();
            this.RightSplitter.ResumeLayout(false);
            this.BottomSplitter.Panel1.ResumeLayout(false);
            this.BottomSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BottomSplitter)).EndInit();
            this.BottomSplitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PurchaseGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryBindingSource)).EndInit();
            this.ChartGroup.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartGroup)).EndInit();
            this.ChartGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TrendChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecordsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
