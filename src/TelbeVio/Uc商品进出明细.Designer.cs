namespace TelbeVio
{
    public partial class Uc商品进出明细 : System.Windows.Forms.UserControl
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Uc商品进出明细));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.reportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fourthSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.userStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.purchaseTotalLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.thirdSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dateStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.TransferTotalLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.recordCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.DetailTotalLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.TotalCountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.stockLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.SearchBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.productPickerButtonSpec = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.totalAmountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.yesterdayLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.dayBeforeYesterdayLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lastWeekLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.weekLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.yearLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.quarterLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.monthLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lastMonthLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.todayLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.totalQuantityLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.queryButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.EndDatePicker = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.StartDatePicker = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.productCodeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateRangeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gridSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.criteriaGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.GoodsGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GoodsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.detailSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.resultGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.SalesGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.summaryGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.DetailGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.column01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stockChangesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSplitContainer)).BeginInit();
            this.gridSplitContainer.Panel1.SuspendLayout();
            this.gridSplitContainer.Panel2.SuspendLayout();
            this.gridSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.criteriaGroupBox)).BeginInit();
            this.criteriaGroupBox.Panel.SuspendLayout();
            this.criteriaGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GoodsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GoodsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailSplitContainer)).BeginInit();
            this.detailSplitContainer.Panel1.SuspendLayout();
            this.detailSplitContainer.Panel2.SuspendLayout();
            this.detailSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultGroupBox)).BeginInit();
            this.resultGroupBox.Panel.SuspendLayout();
            this.resultGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SalesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SalesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.summaryGroupBox)).BeginInit();
            this.summaryGroupBox.Panel.SuspendLayout();
            this.summaryGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stockChangesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportMenuItem
            // 
            this.reportMenuItem.Name = "reportMenuItem";
            this.reportMenuItem.Size = new System.Drawing.Size(142, 22);
            this.reportMenuItem.Text = "";
            // 
            // fourthSeparator
            // 
            this.fourthSeparator.Name = "fourthSeparator";
            this.fourthSeparator.Size = new System.Drawing.Size(139, 6);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Size = new System.Drawing.Size(142, 22);
            this.helpMenuItem.Text = "";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(142, 22);
            this.fileMenuItem.Text = "";
            // 
            // firstSeparator
            // 
            this.firstSeparator.Name = "firstSeparator";
            this.firstSeparator.Size = new System.Drawing.Size(139, 6);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Name = "editMenuItem";
            this.editMenuItem.Size = new System.Drawing.Size(142, 22);
            this.editMenuItem.Text = "";
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("宋体", 9F);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userStatusLabel,
            this.purchaseTotalLabel,
            this.thirdSeparator,
            this.dateStatusLabel,
            this.TransferTotalLabel,
            this.secondSeparator,
            this.recordCountLabel,
            this.DetailTotalLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 467);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(843, 23);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "商品进出明细";
            // 
            // userStatusLabel
            // 
            this.userStatusLabel.Name = "userStatusLabel";
            this.userStatusLabel.Size = new System.Drawing.Size(67, 18);
            this.userStatusLabel.Text = "";
            // 
            // purchaseTotalLabel
            // 
            this.purchaseTotalLabel.Name = "operatorStatusLabel";
            this.purchaseTotalLabel.Size = new System.Drawing.Size(28, 18);
            this.purchaseTotalLabel.Text = "";
            // 
            // thirdSeparator
            // 
            this.thirdSeparator.Name = "thirdSeparator";
            this.thirdSeparator.Size = new System.Drawing.Size(6, 23);
            // 
            // dateStatusLabel
            // 
            this.dateStatusLabel.Name = "dateStatusLabel";
            this.dateStatusLabel.Size = new System.Drawing.Size(67, 18);
            this.dateStatusLabel.Text = "";
            // 
            // TransferTotalLabel
            // 
            this.TransferTotalLabel.Name = "TransferTotalLabel";
            this.TransferTotalLabel.Size = new System.Drawing.Size(28, 18);
            this.TransferTotalLabel.Text = "服务:";
            // 
            // secondSeparator
            // 
            this.secondSeparator.Name = "secondSeparator";
            this.secondSeparator.Size = new System.Drawing.Size(6, 23);
            // 
            // recordCountLabel
            // 
            this.recordCountLabel.Name = "recordCountLabel";
            this.recordCountLabel.Size = new System.Drawing.Size(67, 18);
            this.recordCountLabel.Text = "";
            // 
            // DetailTotalLabel
            // 
            this.DetailTotalLabel.Name = "DetailTotalLabel";
            this.DetailTotalLabel.Size = new System.Drawing.Size(28, 18);
            this.DetailTotalLabel.Text = "";
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mainSplitContainer.IsSplitterFixed = true;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = "mainSplitContainer";
            this.mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.TotalCountLabel);
            this.mainSplitContainer.Panel1.Controls.Add(this.stockLabel);
            this.mainSplitContainer.Panel1.Controls.Add(this.SearchBox);
            this.mainSplitContainer.Panel1.Controls.Add(this.totalAmountLabel);
            this.mainSplitContainer.Panel1.Controls.Add(this.yesterdayLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.dayBeforeYesterdayLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.lastWeekLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.weekLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.yearLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.quarterLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.monthLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.lastMonthLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.todayLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.totalQuantityLabel);
            this.mainSplitContainer.Panel1.Controls.Add(this.queryButton);
            this.mainSplitContainer.Panel1.Controls.Add(this.EndDatePicker);
            this.mainSplitContainer.Panel1.Controls.Add(this.StartDatePicker);
            this.mainSplitContainer.Panel1.Controls.Add(this.productCodeLabel);
            this.mainSplitContainer.Panel1.Controls.Add(this.dateRangeLabel);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.gridSplitContainer);
            this.mainSplitContainer.Size = new System.Drawing.Size(843, 467);
            this.mainSplitContainer.SplitterDistance = 56;
            this.mainSplitContainer.SplitterWidth = 3;
            this.mainSplitContainer.TabIndex = 197;
            // 
            // TotalCountLabel
            // 
            this.TotalCountLabel.Location = new System.Drawing.Point(576, 36);
            this.TotalCountLabel.Name = "TotalCountLabel";
            this.TotalCountLabel.Size = new System.Drawing.Size(10, 18);
            this.TotalCountLabel.StateCommon.ShortText.Color1 = System.Drawing.Color.Green;
            this.TotalCountLabel.TabIndex = 35;
            this.TotalCountLabel.Values.Text = "进出单抬头为橙色背景";
            // 
            // stockLabel
            // 
            this.stockLabel.Location = new System.Drawing.Point(501, 36);
            this.stockLabel.Name = "stockLabel";
            this.stockLabel.Size = new System.Drawing.Size(78, 18);
            this.stockLabel.TabIndex = 34;
            this.stockLabel.Values.Text = "单据空白区";
            // 
            // SearchBox
            // 
            this.SearchBox.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.productPickerButtonSpec});
            this.SearchBox.Location = new System.Drawing.Point(592, 6);
            this.SearchBox.Name = "SearchBox";
            this.SearchBox.Size = new System.Drawing.Size(124, 21);
            this.SearchBox.TabIndex = 2;
            this.SearchBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnSearchBoxKeyPress);
            // 
            // productPickerButtonSpec
            // 
            this.productPickerButtonSpec.Image = ((System.Drawing.Image)(resources.GetObject("queryButtonSpec.Image")));
            this.productPickerButtonSpec.UniqueName = "";
            this.productPickerButtonSpec.Click += new System.EventHandler(this.OnSelectProductsClick);
            // 
            // totalAmountLabel
            // 
            this.totalAmountLabel.Location = new System.Drawing.Point(508, 9);
            this.totalAmountLabel.Name = "totalAmountLabel";
            this.totalAmountLabel.Size = new System.Drawing.Size(78, 18);
            this.totalAmountLabel.TabIndex = 33;
            this.totalAmountLabel.Values.Text = "商 品 条 码";
            // 
            // yesterdayLink
            // 
            this.yesterdayLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.yesterdayLink.Location = new System.Drawing.Point(146, 36);
            this.yesterdayLink.Name = "helpLink";
            this.yesterdayLink.Size = new System.Drawing.Size(38, 18);
            this.yesterdayLink.TabIndex = 5;
            this.yesterdayLink.Values.Text = "条件";
            this.yesterdayLink.Click += new System.EventHandler(this.OnPeriodPresetNine);
            // 
            // dayBeforeYesterdayLink
            // 
            this.dayBeforeYesterdayLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.dayBeforeYesterdayLink.Location = new System.Drawing.Point(187, 36);
            this.dayBeforeYesterdayLink.Name = "addLink";
            this.dayBeforeYesterdayLink.Size = new System.Drawing.Size(38, 18);
            this.dayBeforeYesterdayLink.TabIndex = 6;
            this.dayBeforeYesterdayLink.Values.Text = "条件";
            this.dayBeforeYesterdayLink.Click += new System.EventHandler(this.OnPeriodPresetSix);
            // 
            // lastWeekLink
            // 
            this.lastWeekLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lastWeekLink.Location = new System.Drawing.Point(228, 36);
            this.lastWeekLink.Name = "editLink";
            this.lastWeekLink.Size = new System.Drawing.Size(38, 18);
            this.lastWeekLink.TabIndex = 7;
            this.lastWeekLink.Values.Text = "导出Excel";
            this.lastWeekLink.Click += new System.EventHandler(this.OnPeriodPresetEight);
            // 
            // weekLink
            // 
            this.weekLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.weekLink.Location = new System.Drawing.Point(269, 36);
            this.weekLink.Name = "closeLink";
            this.weekLink.Size = new System.Drawing.Size(38, 18);
            this.weekLink.TabIndex = 8;
            this.weekLink.Values.Text = "货位";
            this.weekLink.Click += new System.EventHandler(this.OnPeriodPresetFour);
            // 
            // yearLink
            // 
            this.yearLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.yearLink.Location = new System.Drawing.Point(446, 36);
            this.yearLink.Name = "exportLink";
            this.yearLink.Size = new System.Drawing.Size(38, 18);
            this.yearLink.TabIndex = 12;
            this.yearLink.Values.Text = "供应商";
            this.yearLink.Click += new System.EventHandler(this.OnPeriodPresetTwo);
            // 
            // quarterLink
            // 
            this.quarterLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.quarterLink.Location = new System.Drawing.Point(392, 36);
            this.quarterLink.Name = "printLink";
            this.quarterLink.Size = new System.Drawing.Size(51, 18);
            this.quarterLink.TabIndex = 11;
            this.quarterLink.Values.Text = "批次";
            this.quarterLink.Click += new System.EventHandler(this.OnPeriodPresetOne);
            // 
            // monthLink
            // 
            this.monthLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.monthLink.Location = new System.Drawing.Point(351, 36);
            this.monthLink.Name = "refreshLink";
            this.monthLink.Size = new System.Drawing.Size(38, 18);
            this.monthLink.TabIndex = 10;
            this.monthLink.Values.Text = "查询";
            this.monthLink.Click += new System.EventHandler(this.OnPeriodPresetThree);
            // 
            // lastMonthLink
            // 
            this.lastMonthLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lastMonthLink.Location = new System.Drawing.Point(310, 36);
            this.lastMonthLink.Name = "deleteLink";
            this.lastMonthLink.Size = new System.Drawing.Size(38, 18);
            this.lastMonthLink.TabIndex = 9;
            this.lastMonthLink.Values.Text = "仓库汇总";
            this.lastMonthLink.Click += new System.EventHandler(this.OnPeriodPresetSeven);
            // 
            // todayLink
            // 
            this.todayLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.todayLink.Location = new System.Drawing.Point(105, 36);
            this.todayLink.Name = "clearLink";
            this.todayLink.Size = new System.Drawing.Size(38, 18);
            this.todayLink.TabIndex = 4;
            this.todayLink.Values.Text = "品牌";
            this.todayLink.Click += new System.EventHandler(this.OnPeriodPresetFive);
            // 
            // totalQuantityLabel
            // 
            this.totalQuantityLabel.Location = new System.Drawing.Point(12, 36);
            this.totalQuantityLabel.Name = "totalQuantityLabel";
            this.totalQuantityLabel.Size = new System.Drawing.Size(106, 18);
            this.totalQuantityLabel.TabIndex = 23;
            this.totalQuantityLabel.Values.Text = "单据往来单位名称";
            // 
            // queryButton
            // 
            this.queryButton.Location = new System.Drawing.Point(722, 2);
            this.queryButton.Name = "queryButton";
            this.queryButton.Size = new System.Drawing.Size(90, 25);
            this.queryButton.TabIndex = 22;
            this.queryButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("queryButton.Values.Image")));
            this.queryButton.Values.Text = "刷新(&F5)";
            this.queryButton.Click += new System.EventHandler(this.OnRefreshClick);
            // 
            // EndDatePicker
            // 
            this.EndDatePicker.Location = new System.Drawing.Point(350, 7);
            this.EndDatePicker.Name = "EndDatePicker";
            this.EndDatePicker.Size = new System.Drawing.Size(152, 20);
            this.EndDatePicker.TabIndex = 1;
            // 
            // StartDatePicker
            // 
            this.StartDatePicker.Location = new System.Drawing.Point(96, 7);
            this.StartDatePicker.Name = "StartDatePicker";
            this.StartDatePicker.Size = new System.Drawing.Size(152, 20);
            this.StartDatePicker.TabIndex = 0;
            // 
            // productCodeLabel
            // 
            this.productCodeLabel.Location = new System.Drawing.Point(266, 9);
            this.productCodeLabel.Name = "productCodeLabel";
            this.productCodeLabel.Size = new System.Drawing.Size(78, 18);
            this.productCodeLabel.TabIndex = 19;
            this.productCodeLabel.Values.Text = "单据业务日期";
            // 
            // dateRangeLabel
            // 
            this.dateRangeLabel.Location = new System.Drawing.Point(12, 9);
            this.dateRangeLabel.Name = "dateRangeLabel";
            this.dateRangeLabel.Size = new System.Drawing.Size(78, 18);
            this.dateRangeLabel.TabIndex = 18;
            this.dateRangeLabel.Values.Text = "月平均单价";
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
            this.gridSplitContainer.Panel1.Controls.Add(this.criteriaGroupBox);
            // 
            // gridSplitContainer.Panel2
            // 
            this.gridSplitContainer.Panel2.Controls.Add(this.detailSplitContainer);
            this.gridSplitContainer.Size = new System.Drawing.Size(843, 408);
            this.gridSplitContainer.SplitterDistance = 108;
            this.gridSplitContainer.TabIndex = 97;
            // 
            // criteriaGroupBox
            // 
            this.criteriaGroupBox.CaptionOverlap = 0D;
            this.criteriaGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.criteriaGroupBox.Location = new System.Drawing.Point(0, 0);
            this.criteriaGroupBox.Name = "criteriaGroupBox";
            // 
            // criteriaGroupBox.Panel
            // 
            this.criteriaGroupBox.Panel.Controls.Add(this.GoodsGrid);
            this.criteriaGroupBox.Size = new System.Drawing.Size(843, 108);
            this.criteriaGroupBox.TabIndex = 1;
            this.criteriaGroupBox.Text = "";
            this.criteriaGroupBox.Values.Heading = "";
            // 
            // GoodsGrid
            // 
            this.GoodsGrid.AllowUserToAddRows = false;
            this.GoodsGrid.AllowUserToDeleteRows = false;
            this.GoodsGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.GoodsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GoodsGrid.AutoGenerateColumns = false;
            this.GoodsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GoodsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column16,
            this.column11,
            this.column09,
            this.column15,
            this.column12,
            this.column14,
            this.column17,
            this.column13,
            this.column10});
            this.GoodsGrid.DataSource = this.GoodsBindingSource;
            this.GoodsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GoodsGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.GoodsGrid.GridStyles.StyleBackground = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(26));
            this.GoodsGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.GoodsGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.GoodsGrid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.GoodsGrid.Location = new System.Drawing.Point(0, 0);
            this.GoodsGrid.Name = "GoodsGrid";
            this.GoodsGrid.ReadOnly = true;
            this.GoodsGrid.RowTemplate.Height = 23;
            this.GoodsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GoodsGrid.Size = new System.Drawing.Size(839, 86);
            this.GoodsGrid.TabIndex = 95;
            this.GoodsGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnSecondaryGridRowPostPaint);
            // 
            // column16
            // 
            this.column16.DataPropertyName = "lbmc";
            this.column16.FillWeight = 90F;
            this.column16.HeaderText = "类别";
            this.column16.Name = "column16";
            this.column16.ReadOnly = true;
            // 
            // column11
            // 
            this.column11.DataPropertyName = "名称";
            this.column11.FillWeight = 110F;
            this.column11.HeaderText = "物料名称";
            this.column11.Name = "column11";
            this.column11.ReadOnly = true;
            // 
            // column09
            // 
            this.column09.DataPropertyName = "gg";
            this.column09.HeaderText = "规格";
            this.column09.Name = "column09";
            this.column09.ReadOnly = true;
            // 
            // column15
            // 
            this.column15.DataPropertyName = "tzmc";
            this.column15.FillWeight = 130F;
            this.column15.HeaderText = "特征";
            this.column15.Name = "column15";
            this.column15.ReadOnly = true;
            // 
            // column12
            // 
            this.column12.DataPropertyName = "数量";
            this.column12.FillWeight = 65F;
            this.column12.HeaderText = "数量";
            this.column12.Name = "column12";
            this.column12.ReadOnly = true;
            // 
            // column14
            // 
            this.column14.DataPropertyName = "txcb";
            dataGridViewCellStyle2.Format = "";
            dataGridViewCellStyle2.NullValue = null;
            this.column14.DefaultCellStyle = dataGridViewCellStyle2;
            this.column14.FillWeight = 70F;
            this.column14.HeaderText = "成本";
            this.column14.Name = "column14";
            this.column14.ReadOnly = true;
            // 
            // column17
            // 
            this.column17.DataPropertyName = "金额";
            this.column17.FillWeight = 65F;
            this.column17.HeaderText = "金额";
            this.column17.Name = "column17";
            this.column17.ReadOnly = true;
            // 
            // column13
            // 
            this.column13.DataPropertyName = "商品编码";
            dataGridViewCellStyle3.Format = "";
            dataGridViewCellStyle3.NullValue = null;
            this.column13.DefaultCellStyle = dataGridViewCellStyle3;
            this.column13.FillWeight = 80F;
            this.column13.HeaderText = "物料代码";
            this.column13.Name = "column13";
            this.column13.ReadOnly = true;
            // 
            // column10
            // 
            this.column10.DataPropertyName = "rdpc";
            this.column10.FillWeight = 90F;
            this.column10.HeaderText = "批次";
            this.column10.Name = "column10";
            this.column10.ReadOnly = true;
            // 
            // detailSplitContainer
            // 
            this.detailSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.detailSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.detailSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.detailSplitContainer.Name = "detailSplitContainer";
            this.detailSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // detailSplitContainer.Panel1
            // 
            this.detailSplitContainer.Panel1.Controls.Add(this.resultGroupBox);
            // 
            // detailSplitContainer.Panel2
            // 
            this.detailSplitContainer.Panel2.Controls.Add(this.summaryGroupBox);
            this.detailSplitContainer.Size = new System.Drawing.Size(843, 295);
            this.detailSplitContainer.SplitterDistance = 205;
            this.detailSplitContainer.TabIndex = 98;
            // 
            // resultGroupBox
            // 
            this.resultGroupBox.CaptionOverlap = 0D;
            this.resultGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resultGroupBox.Location = new System.Drawing.Point(0, 0);
            this.resultGroupBox.Name = "resultGroupBox";
            // 
            // resultGroupBox.Panel
            // 
            this.resultGroupBox.Panel.Controls.Add(this.SalesGrid);
            this.resultGroupBox.Size = new System.Drawing.Size(843, 205);
            this.resultGroupBox.TabIndex = 1;
            this.resultGroupBox.Text = "";
            this.resultGroupBox.Values.Heading = "";
            // 
            // SalesGrid
            // 
            this.SalesGrid.AllowUserToAddRows = false;
            this.SalesGrid.AllowUserToDeleteRows = false;
            this.SalesGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.SalesGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.SalesGrid.AutoGenerateColumns = false;
            this.SalesGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.SalesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column24,
            this.column20,
            this.column19,
            this.column23,
            this.column21,
            this.column28,
            this.column29,
            this.column25,
            this.column26,
            this.column22,
            this.column27,
            this.column18});
            this.SalesGrid.DataSource = this.SalesBindingSource;
            this.SalesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SalesGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.SalesGrid.GridStyles.StyleBackground = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(26));
            this.SalesGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.SalesGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.SalesGrid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.SalesGrid.Location = new System.Drawing.Point(0, 0);
            this.SalesGrid.Name = "TransferGrid";
            this.SalesGrid.ReadOnly = true;
            this.SalesGrid.RowTemplate.Height = 23;
            this.SalesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SalesGrid.Size = new System.Drawing.Size(839, 183);
            this.SalesGrid.TabIndex = 96;
            this.SalesGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnTertiaryGridRowPostPaint);
            // 
            // column24
            // 
            this.column24.DataPropertyName = "商品编码";
            this.column24.FillWeight = 85F;
            this.column24.HeaderText = "物料代码";
            this.column24.Name = "column24";
            this.column24.ReadOnly = true;
            this.column24.Width = 60;
            // 
            // column20
            // 
            this.column20.DataPropertyName = "djlx";
            this.column20.HeaderText = "单据类型";
            this.column20.Name = "column20";
            this.column20.ReadOnly = true;
            this.column20.Width = 60;
            // 
            // column19
            // 
            this.column19.DataPropertyName = "单号";
            this.column19.HeaderText = "单据号";
            this.column19.Name = "column19";
            this.column19.ReadOnly = true;
            this.column19.Width = 60;
            // 
            // column23
            // 
            this.column23.DataPropertyName = "zdr";
            this.column23.FillWeight = 120F;
            this.column23.HeaderText = "制单人";
            this.column23.Name = "column23";
            this.column23.ReadOnly = true;
            this.column23.Width = 60;
            // 
            // column21
            // 
            this.column21.DataPropertyName = "rdpc";
            this.column21.FillWeight = 65F;
            this.column21.HeaderText = "批次";
            this.column21.Name = "column21";
            this.column21.ReadOnly = true;
            this.column21.Width = 60;
            // 
            // column28
            // 
            this.column28.DataPropertyName = "dwmc";
            dataGridViewCellStyle5.Format = "";
            dataGridViewCellStyle5.NullValue = null;
            this.column28.DefaultCellStyle = dataGridViewCellStyle5;
            this.column28.FillWeight = 80F;
            this.column28.HeaderText = "往来单位";
            this.column28.Name = "column28";
            this.column28.ReadOnly = true;
            this.column28.Width = 60;
            // 
            // column29
            // 
            this.column29.DataPropertyName = "日期";
            dataGridViewCellStyle6.Format = "";
            dataGridViewCellStyle6.NullValue = null;
            this.column29.DefaultCellStyle = dataGridViewCellStyle6;
            this.column29.FillWeight = 70F;
            this.column29.HeaderText = "日期";
            this.column29.Name = "column29";
            this.column29.ReadOnly = true;
            this.column29.Width = 60;
            // 
            // column25
            // 
            this.column25.DataPropertyName = "数量";
            dataGridViewCellStyle7.Format = "";
            dataGridViewCellStyle7.NullValue = null;
            this.column25.DefaultCellStyle = dataGridViewCellStyle7;
            this.column25.FillWeight = 80F;
            this.column25.HeaderText = "数量";
            this.column25.Name = "column25";
            this.column25.ReadOnly = true;
            this.column25.Width = 60;
            // 
            // column26
            // 
            this.column26.DataPropertyName = "备注";
            this.column26.FillWeight = 70F;
            this.column26.HeaderText = "备注";
            this.column26.Name = "column26";
            this.column26.ReadOnly = true;
            this.column26.Width = 60;
            // 
            // column22
            // 
            this.column22.DataPropertyName = "rdly";
            dataGridViewCellStyle8.Format = "";
            dataGridViewCellStyle8.NullValue = null;
            this.column22.DefaultCellStyle = dataGridViewCellStyle8;
            this.column22.FillWeight = 80F;
            this.column22.HeaderText = "原单据";
            this.column22.Name = "column22";
            this.column22.ReadOnly = true;
            this.column22.Width = 60;
            // 
            // column27
            // 
            this.column27.DataPropertyName = "txcb";
            this.column27.HeaderText = "成本 /成本单价";
            this.column27.Name = "column27";
            this.column27.ReadOnly = true;
            this.column27.Width = 72;
            // 
            // column18
            // 
            this.column18.DataPropertyName = "jsfsmc";
            this.column18.HeaderText = "结算方式";
            this.column18.Name = "column18";
            this.column18.ReadOnly = true;
            this.column18.Width = 60;
            // 
            // summaryGroupBox
            // 
            this.summaryGroupBox.CaptionOverlap = 0D;
            this.summaryGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryGroupBox.Location = new System.Drawing.Point(0, 0);
            this.summaryGroupBox.Name = "summaryGroupBox";
            // 
            // summaryGroupBox.Panel
            // 
            this.summaryGroupBox.Panel.Controls.Add(this.DetailGrid);
            this.summaryGroupBox.Size = new System.Drawing.Size(843, 85);
            this.summaryGroupBox.TabIndex = 2;
            this.summaryGroupBox.Text = "";
            this.summaryGroupBox.Values.Heading = "";
            // 
            // DetailGrid
            // 
            this.DetailGrid.AllowUserToAddRows = false;
            this.DetailGrid.AllowUserToDeleteRows = false;
            this.DetailGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(252)))));
            this.DetailGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.DetailGrid.AutoGenerateColumns = false;
            this.DetailGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DetailGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column01,
            this.column02,
            this.column05,
            this.column07,
            this.column03,
            this.column08,
            this.column04,
            this.column06});
            this.DetailGrid.DataSource = this.stockChangesBindingSource;
            this.DetailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.DetailGrid.GridStyles.StyleBackground = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(26));
            this.DetailGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.DetailGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.DetailGrid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.DetailGrid.Location = new System.Drawing.Point(0, 0);
            this.DetailGrid.Name = "DetailGrid";
            this.DetailGrid.ReadOnly = true;
            this.DetailGrid.RowTemplate.Height = 23;
            this.DetailGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DetailGrid.Size = new System.Drawing.Size(839, 63);
            this.DetailGrid.TabIndex = 95;
            this.DetailGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnPrimaryGridRowPostPaint);
            // 
            // column01
            // 
            this.column01.DataPropertyName = "";
            this.column01.FillWeight = 80F;
            this.column01.HeaderText = "";
            this.column01.Name = "column01";
            this.column01.ReadOnly = true;
            // 
            // column02
            // 
            this.column02.DataPropertyName = "";
            this.column02.HeaderText = "";
            this.column02.Name = "column02";
            this.column02.ReadOnly = true;
            // 
            // column05
            // 
            this.column05.DataPropertyName = "";
            this.column05.FillWeight = 130F;
            this.column05.HeaderText = "";
            this.column05.Name = "column05";
            this.column05.ReadOnly = true;
            // 
            // column07
            // 
            this.column07.DataPropertyName = "";
            this.column07.FillWeight = 70F;
            this.column07.HeaderText = "";
            this.column07.Name = "column07";
            this.column07.ReadOnly = true;
            // 
            // column03
            // 
            this.column03.DataPropertyName = "";
            this.column03.FillWeight = 70F;
            this.column03.HeaderText = "";
            this.column03.Name = "column03";
            this.column03.ReadOnly = true;
            // 
            // column08
            // 
            this.column08.DataPropertyName = "";
            this.column08.FillWeight = 80F;
            this.column08.HeaderText = "";
            this.column08.Name = "column08";
            this.column08.ReadOnly = true;
            // 
            // column04
            // 
            this.column04.DataPropertyName = "";
            this.column04.HeaderText = "";
            this.column04.Name = "column04";
            this.column04.ReadOnly = true;
            // 
            // column06
            // 
            this.column06.DataPropertyName = "txmc";
            this.column06.HeaderText = "仓库";
            this.column06.Name = "column06";
            this.column06.ReadOnly = true;
            // 
            // Uc商品进出明细
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.statusStrip);
            this.Name = "Uc商品进出明细";
            this.Size = new System.Drawing.Size(843, 490);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel1.PerformLayout();
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.gridSplitContainer.Panel1.ResumeLayout(false);
            this.gridSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSplitContainer)).EndInit();
            this.gridSplitContainer.ResumeLayout(false);
            this.criteriaGroupBox.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.criteriaGroupBox)).EndInit();
            this.criteriaGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GoodsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GoodsBindingSource)).EndInit();
            this.detailSplitContainer.Panel1.ResumeLayout(false);
            this.detailSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailSplitContainer)).EndInit();
            this.detailSplitContainer.ResumeLayout(false);
            this.resultGroupBox.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resultGroupBox)).EndInit();
            this.resultGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SalesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SalesBindingSource)).EndInit();
            this.summaryGroupBox.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.summaryGroupBox)).EndInit();
            this.summaryGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stockChangesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.ToolStripMenuItem reportMenuItem;
        internal System.Windows.Forms.ToolStripSeparator fourthSeparator;
        internal System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        internal System.Windows.Forms.ToolStripSeparator firstSeparator;
        internal System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel userStatusLabel;
        internal System.Windows.Forms.ToolStripStatusLabel purchaseTotalLabel;
        internal System.Windows.Forms.ToolStripSeparator thirdSeparator;
        internal System.Windows.Forms.ToolStripStatusLabel dateStatusLabel;
        internal System.Windows.Forms.ToolStripStatusLabel TransferTotalLabel;
        internal System.Windows.Forms.ToolStripSeparator secondSeparator;
        internal System.Windows.Forms.ToolStripStatusLabel recordCountLabel;
        internal System.Windows.Forms.ToolStripStatusLabel DetailTotalLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer mainSplitContainer;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel TotalCountLabel;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel stockLabel;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox SearchBox;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny productPickerButtonSpec;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel totalAmountLabel;
        internal ComponentFactory.Krypton.Toolkit.KryptonLinkLabel yesterdayLink;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel dayBeforeYesterdayLink;
        internal ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lastWeekLink;
        internal ComponentFactory.Krypton.Toolkit.KryptonLinkLabel weekLink;
        internal ComponentFactory.Krypton.Toolkit.KryptonLinkLabel yearLink;
        internal ComponentFactory.Krypton.Toolkit.KryptonLinkLabel quarterLink;
        internal ComponentFactory.Krypton.Toolkit.KryptonLinkLabel monthLink;
        internal ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lastMonthLink;
        internal ComponentFactory.Krypton.Toolkit.KryptonLinkLabel todayLink;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel totalQuantityLabel;
        internal ComponentFactory.Krypton.Toolkit.KryptonButton queryButton;
        internal ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker EndDatePicker;
        internal ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker StartDatePicker;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel productCodeLabel;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel dateRangeLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer gridSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox criteriaGroupBox;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView GoodsGrid;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column16;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column11;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column09;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column15;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column12;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column14;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column17;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column13;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column10;
        internal System.Windows.Forms.BindingSource GoodsBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer detailSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox resultGroupBox;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView SalesGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn column24;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column20;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column19;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column23;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column21;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column28;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column29;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column25;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column26;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column22;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column27;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column18;
        internal System.Windows.Forms.BindingSource SalesBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox summaryGroupBox;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView DetailGrid;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column01;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column02;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column05;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column07;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column03;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column08;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column04;
        internal System.Windows.Forms.DataGridViewTextBoxColumn column06;
        private System.Windows.Forms.BindingSource stockChangesBindingSource;
    }
}
