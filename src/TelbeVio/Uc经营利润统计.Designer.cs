namespace TelbeVio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;

    /// <summary>
    /// Defines the <see cref="Uc经营利润统计" />
    /// </summary>
    public partial class Uc经营利润统计 : UserControl
    {
        /// <summary>
        /// Layout stays suspended while controls are added and sized, then resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Uc经营利润统计));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusHintLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.countLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.firstStatusSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.statusTextLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.salesAmountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.secondStatusSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.statusTimeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.profitLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.thirdStatusSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.statusCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.costLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.yesterdayLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.dayBeforeYesterdayLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lastWeekLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.weekLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.yearLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.quarterLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.monthLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lastMonthLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.todayLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.titleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.queryButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.endDatePicker = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.startDatePicker = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.endLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.startLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.leftSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.rightSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dailyRadio = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.yearlyRadio = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.monthlyRadio = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.customRadio = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.bottomSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.periodGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.detailGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monthlyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.firstGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dailyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderLinesGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.orderLinesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DetailColumn04 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn09 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn06 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn07 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn03 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn08 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn05 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DetailColumn01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftSplitContainer)).BeginInit();
            this.leftSplitContainer.Panel1.SuspendLayout();
            this.leftSplitContainer.Panel2.SuspendLayout();
            this.leftSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightSplitContainer)).BeginInit();
            this.rightSplitContainer.Panel1.SuspendLayout();
            this.rightSplitContainer.Panel2.SuspendLayout();
            this.rightSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomSplitContainer)).BeginInit();
            this.bottomSplitContainer.Panel1.SuspendLayout();
            this.bottomSplitContainer.Panel2.SuspendLayout();
            this.bottomSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.periodGroupBox)).BeginInit();
            this.periodGroupBox.Panel.SuspendLayout();
            this.periodGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupBox)).BeginInit();
            this.gridGroupBox.Panel.SuspendLayout();
            this.gridGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.firstGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dailyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderLinesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderLinesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font(Localization.StringTable.Get(155224), 9F);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.statusHintLabel,
                this.countLabel,
                this.firstStatusSeparator,
                this.statusTextLabel,
                this.salesAmountLabel,
                this.secondStatusSeparator,
                this.statusTimeLabel,
                this.profitLabel,
                this.thirdStatusSeparator,
                this.statusCountLabel,
                this.costLabel });
            this.statusStrip.Location = new System.Drawing.Point(0, 440);
            this.statusStrip.Name = Localization.StringTable.Get(155268);
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(874, 23);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.TabIndex = 200;
            this.statusStrip.Text = Localization.StringTable.Get(155296);
            // 
            // statusHintLabel
            // 
            this.statusHintLabel.Name = Localization.StringTable.Get(155324);
            this.statusHintLabel.Size = new System.Drawing.Size(55, 18);
            this.statusHintLabel.Text = Localization.StringTable.Get(155370);
            // 
            // countLabel
            // 
            this.countLabel.Name = Localization.StringTable.Get(155382);
            this.countLabel.Size = new System.Drawing.Size(28, 18);
            this.countLabel.Text = Localization.StringTable.Get(155404);
            // 
            // firstStatusSeparator
            // 
            this.firstStatusSeparator.Name = Localization.StringTable.Get(155414);
            this.firstStatusSeparator.Size = new System.Drawing.Size(6, 23);
            // 
            // statusTextLabel
            // 
            this.statusTextLabel.Name = Localization.StringTable.Get(155456);
            this.statusTextLabel.Size = new System.Drawing.Size(79, 18);
            this.statusTextLabel.Text = Localization.StringTable.Get(155502);
            // 
            // salesAmountLabel
            // 
            this.salesAmountLabel.Name = Localization.StringTable.Get(155518);
            this.salesAmountLabel.Size = new System.Drawing.Size(28, 18);
            this.salesAmountLabel.Text = Localization.StringTable.Get(155544);
            // 
            // secondStatusSeparator
            // 
            this.secondStatusSeparator.Name = Localization.StringTable.Get(155554);
            this.secondStatusSeparator.Size = new System.Drawing.Size(6, 23);
            // 
            // statusTimeLabel
            // 
            this.statusTimeLabel.Name = Localization.StringTable.Get(155596);
            this.statusTimeLabel.Size = new System.Drawing.Size(55, 18);
            this.statusTimeLabel.Text = Localization.StringTable.Get(155642);
            // 
            // profitLabel
            // 
            this.profitLabel.Name = Localization.StringTable.Get(155654);
            this.profitLabel.Size = new System.Drawing.Size(28, 18);
            this.profitLabel.Text = Localization.StringTable.Get(155676);
            // 
            // thirdStatusSeparator
            // 
            this.thirdStatusSeparator.Name = Localization.StringTable.Get(155686);
            this.thirdStatusSeparator.Size = new System.Drawing.Size(6, 23);
            // 
            // statusCountLabel
            // 
            this.statusCountLabel.Name = Localization.StringTable.Get(155728);
            this.statusCountLabel.Size = new System.Drawing.Size(55, 18);
            this.statusCountLabel.Text = Localization.StringTable.Get(155774);
            // 
            // costLabel
            // 
            this.costLabel.Name = Localization.StringTable.Get(155786);
            this.costLabel.Size = new System.Drawing.Size(28, 18);
            this.costLabel.Text = Localization.StringTable.Get(155808);
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mainSplitContainer.IsSplitterFixed = true;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = Localization.StringTable.Get(155818);
            this.mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.yesterdayLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.dayBeforeYesterdayLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.lastWeekLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.weekLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.yearLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.quarterLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.monthLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.lastMonthLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.todayLink);
            this.mainSplitContainer.Panel1.Controls.Add(this.titleLabel);
            this.mainSplitContainer.Panel1.Controls.Add(this.queryButton);
            this.mainSplitContainer.Panel1.Controls.Add(this.endDatePicker);
            this.mainSplitContainer.Panel1.Controls.Add(this.startDatePicker);
            this.mainSplitContainer.Panel1.Controls.Add(this.endLabel);
            this.mainSplitContainer.Panel1.Controls.Add(this.startLabel);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.leftSplitContainer);
            this.mainSplitContainer.Size = new System.Drawing.Size(874, 440);
            this.mainSplitContainer.SplitterDistance = 61;
            this.mainSplitContainer.SplitterWidth = 3;
            this.mainSplitContainer.TabIndex = 201;
            // 
            // yesterdayLink
            // 
            this.yesterdayLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.yesterdayLink.Location = new System.Drawing.Point(143, 37);
            this.yesterdayLink.Name = Localization.StringTable.Get(155866);
            this.yesterdayLink.Size = new System.Drawing.Size(38, 18);
            this.yesterdayLink.TabIndex = 4;
            this.yesterdayLink.Values.Text = Localization.StringTable.Get(155880);
            this.yesterdayLink.LinkClicked += new System.EventHandler(this.ApplyYesterdayRange);
            // 
            // dayBeforeYesterdayLink
            // 
            this.dayBeforeYesterdayLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.dayBeforeYesterdayLink.Location = new System.Drawing.Point(184, 37);
            this.dayBeforeYesterdayLink.Name = Localization.StringTable.Get(155888);
            this.dayBeforeYesterdayLink.Size = new System.Drawing.Size(38, 18);
            this.dayBeforeYesterdayLink.TabIndex = 5;
            this.dayBeforeYesterdayLink.Values.Text = Localization.StringTable.Get(155902);
            this.dayBeforeYesterdayLink.LinkClicked += new System.EventHandler(this.ApplyDayBeforeYesterdayRange);
            // 
            // lastWeekLink
            // 
            this.lastWeekLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lastWeekLink.Location = new System.Drawing.Point(225, 37);
            this.lastWeekLink.Name = Localization.StringTable.Get(155910);
            this.lastWeekLink.Size = new System.Drawing.Size(38, 18);
            this.lastWeekLink.TabIndex = 6;
            this.lastWeekLink.Values.Text = Localization.StringTable.Get(155924);
            this.lastWeekLink.LinkClicked += new System.EventHandler(this.ApplyLastWeekRange);
            // 
            // weekLink
            // 
            this.weekLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.weekLink.Location = new System.Drawing.Point(266, 37);
            this.weekLink.Name = Localization.StringTable.Get(155932);
            this.weekLink.Size = new System.Drawing.Size(38, 18);
            this.weekLink.TabIndex = 7;
            this.weekLink.Values.Text = Localization.StringTable.Get(155946);
            this.weekLink.LinkClicked += new System.EventHandler(this.ApplyWeekRange);
            // 
            // yearLink
            // 
            this.yearLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.yearLink.Location = new System.Drawing.Point(443, 37);
            this.yearLink.Name = Localization.StringTable.Get(155954);
            this.yearLink.Size = new System.Drawing.Size(38, 18);
            this.yearLink.TabIndex = 12;
            this.yearLink.Values.Text = Localization.StringTable.Get(155968);
            this.yearLink.LinkClicked += new System.EventHandler(this.ApplyYearRange);
            // 
            // quarterLink
            // 
            this.quarterLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.quarterLink.Location = new System.Drawing.Point(389, 37);
            this.quarterLink.Name = Localization.StringTable.Get(155976);
            this.quarterLink.Size = new System.Drawing.Size(51, 18);
            this.quarterLink.TabIndex = 11;
            this.quarterLink.Values.Text = Localization.StringTable.Get(155992);
            this.quarterLink.LinkClicked += new System.EventHandler(this.ApplyPresetRange);
            // 
            // monthLink
            // 
            this.monthLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.monthLink.Location = new System.Drawing.Point(348, 37);
            this.monthLink.Name = Localization.StringTable.Get(156002);
            this.monthLink.Size = new System.Drawing.Size(38, 18);
            this.monthLink.TabIndex = 10;
            this.monthLink.Values.Text = Localization.StringTable.Get(156016);
            this.monthLink.LinkClicked += new System.EventHandler(this.ApplyMonthRange);
            // 
            // lastMonthLink
            // 
            this.lastMonthLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lastMonthLink.Location = new System.Drawing.Point(307, 37);
            this.lastMonthLink.Name = Localization.StringTable.Get(156024);
            this.lastMonthLink.Size = new System.Drawing.Size(38, 18);
            this.lastMonthLink.TabIndex = 9;
            this.lastMonthLink.Values.Text = Localization.StringTable.Get(156038);
            this.lastMonthLink.LinkClicked += new System.EventHandler(this.ApplyLastMonthRange);
            // 
            // todayLink
            // 
            this.todayLink.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.todayLink.Location = new System.Drawing.Point(102, 37);
            this.todayLink.Name = Localization.StringTable.Get(156046);
            this.todayLink.Size = new System.Drawing.Size(38, 18);
            this.todayLink.TabIndex = 3;
            this.todayLink.Values.Text = Localization.StringTable.Get(156060);
            this.todayLink.LinkClicked += new System.EventHandler(this.ApplyTodayRange);
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(9, 37);
            this.titleLabel.Name = Localization.StringTable.Get(156068);
            this.titleLabel.Size = new System.Drawing.Size(106, 18);
            this.titleLabel.TabIndex = 201;
            this.titleLabel.Values.Text = Localization.StringTable.Get(156098);
            // 
            // queryButton
            // 
            this.queryButton.Location = new System.Drawing.Point(510, 6);
            this.queryButton.Name = Localization.StringTable.Get(156116);
            this.queryButton.Size = new System.Drawing.Size(90, 25);
            this.queryButton.TabIndex = 2;
            this.queryButton.Values.Image = ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.Get(156130))));
            this.queryButton.Values.Text = Localization.StringTable.Get(156170);
            this.queryButton.Click += new System.EventHandler(this.OnSearchClick);
            // 
            // endDatePicker
            // 
            this.endDatePicker.Location = new System.Drawing.Point(329, 11);
            this.endDatePicker.Name = Localization.StringTable.Get(156178);
            this.endDatePicker.Size = new System.Drawing.Size(152, 20);
            this.endDatePicker.TabIndex = 1;
            // 
            // startDatePicker
            // 
            this.startDatePicker.Location = new System.Drawing.Point(93, 11);
            this.startDatePicker.Name = Localization.StringTable.Get(156196);
            this.startDatePicker.Size = new System.Drawing.Size(152, 20);
            this.startDatePicker.TabIndex = 0;
            // 
            // endLabel
            // 
            this.endLabel.Location = new System.Drawing.Point(251, 13);
            this.endLabel.Name = Localization.StringTable.Get(156214);
            this.endLabel.Size = new System.Drawing.Size(78, 18);
            this.endLabel.TabIndex = 197;
            this.endLabel.Values.Text = Localization.StringTable.Get(156244);
            // 
            // startLabel
            // 
            this.startLabel.Location = new System.Drawing.Point(9, 13);
            this.startLabel.Name = Localization.StringTable.Get(156258);
            this.startLabel.Size = new System.Drawing.Size(78, 18);
            this.startLabel.TabIndex = 196;
            this.startLabel.Values.Text = Localization.StringTable.Get(156288);
            // 
            // leftSplitContainer
            // 
            this.leftSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.leftSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.leftSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.leftSplitContainer.Name = Localization.StringTable.Get(156302);
            this.leftSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // leftSplitContainer.Panel1
            // 
            this.leftSplitContainer.Panel1.Controls.Add(this.rightSplitContainer);
            // 
            // leftSplitContainer.Panel2
            // 
            this.leftSplitContainer.Panel2.Controls.Add(this.orderLinesGrid);
            this.leftSplitContainer.Size = new System.Drawing.Size(874, 376);
            this.leftSplitContainer.SplitterDistance = 224;
            this.leftSplitContainer.TabIndex = 0;
            // 
            // rightSplitContainer
            // 
            this.rightSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.rightSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.rightSplitContainer.IsSplitterFixed = true;
            this.rightSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.rightSplitContainer.Name = Localization.StringTable.Get(156350);
            this.rightSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // rightSplitContainer.Panel1
            // 
            this.rightSplitContainer.Panel1.Controls.Add(this.dailyRadio);
            this.rightSplitContainer.Panel1.Controls.Add(this.yearlyRadio);
            this.rightSplitContainer.Panel1.Controls.Add(this.monthlyRadio);
            this.rightSplitContainer.Panel1.Controls.Add(this.customRadio);
            // 
            // rightSplitContainer.Panel2
            // 
            this.rightSplitContainer.Panel2.Controls.Add(this.bottomSplitContainer);
            this.rightSplitContainer.Size = new System.Drawing.Size(874, 224);
            this.rightSplitContainer.SplitterDistance = 25;
            this.rightSplitContainer.SplitterWidth = 3;
            this.rightSplitContainer.TabIndex = 0;
            // 
            // dailyRadio
            // 
            this.dailyRadio.Location = new System.Drawing.Point(3, 4);
            this.dailyRadio.Name = Localization.StringTable.Get(156398);
            this.dailyRadio.Size = new System.Drawing.Size(50, 18);
            this.dailyRadio.TabIndex = 0;
            this.dailyRadio.Values.Text = Localization.StringTable.Get(156412);
            this.dailyRadio.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnRangeMouseClick);
            // 
            // yearlyRadio
            // 
            this.yearlyRadio.Location = new System.Drawing.Point(72, 4);
            this.yearlyRadio.Name = Localization.StringTable.Get(156420);
            this.yearlyRadio.Size = new System.Drawing.Size(50, 18);
            this.yearlyRadio.TabIndex = 1;
            this.yearlyRadio.Values.Text = Localization.StringTable.Get(156434);
            this.yearlyRadio.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnYearlyRadioMouseUp);
            // 
            // monthlyRadio
            // 
            this.monthlyRadio.Location = new System.Drawing.Point(141, 4);
            this.monthlyRadio.Name = Localization.StringTable.Get(156442);
            this.monthlyRadio.Size = new System.Drawing.Size(50, 18);
            this.monthlyRadio.TabIndex = 2;
            this.monthlyRadio.Values.Text = Localization.StringTable.Get(156456);
            this.monthlyRadio.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMonthlyRadioMouseUp);
            // 
            // customRadio
            // 
            this.customRadio.Location = new System.Drawing.Point(210, 4);
            this.customRadio.Name = Localization.StringTable.Get(156464);
            this.customRadio.Size = new System.Drawing.Size(50, 18);
            this.customRadio.TabIndex = 3;
            this.customRadio.Values.Text = Localization.StringTable.Get(156478);
            this.customRadio.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnCustomRadioMouseUp);
            // 
            // bottomSplitContainer
            // 
            this.bottomSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.bottomSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.bottomSplitContainer.Name = Localization.StringTable.Get(156486);
            // 
            // bottomSplitContainer.Panel1
            // 
            this.bottomSplitContainer.Panel1.Controls.Add(this.periodGroupBox);
            // 
            // bottomSplitContainer.Panel2
            // 
            this.bottomSplitContainer.Panel2.Controls.Add(this.gridGroupBox);
            this.bottomSplitContainer.Size = new System.Drawing.Size(874, 196);
            this.bottomSplitContainer.SplitterDistance = 410;
            this.bottomSplitContainer.TabIndex = 96;
            // 
            // periodGroupBox
            // 
            this.periodGroupBox.CaptionOverlap = 0D;
            this.periodGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.periodGroupBox.Location = new System.Drawing.Point(0, 0);
            this.periodGroupBox.Name = Localization.StringTable.Get(156534);
            // 
            // periodGroupBox.Panel
            // 
            this.periodGroupBox.Panel.Controls.Add(this.detailGrid);
            this.periodGroupBox.Size = new System.Drawing.Size(410, 196);
            this.periodGroupBox.TabIndex = 0;
            this.periodGroupBox.Text = Localization.StringTable.Get(156570);
            this.periodGroupBox.Values.Heading = Localization.StringTable.Get(156578);
            // 
            // detailGrid
            // 
            this.detailGrid.AllowUserToAddRows = false;
            this.detailGrid.AllowUserToDeleteRows = false;
            this.detailGrid.AutoGenerateColumns = false;
            this.detailGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.detailGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dataColumn25,
                this.dataColumn23,
                this.dataColumn24,
                this.dataColumn21,
                this.dataColumn22 });
            this.detailGrid.DataSource = this.monthlyBindingSource;
            this.detailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.detailGrid.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
            this.detailGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.detailGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.detailGrid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.detailGrid.Location = new System.Drawing.Point(0, 0);
            this.detailGrid.Name = Localization.StringTable.Get(156586);
            this.detailGrid.ReadOnly = true;
            this.detailGrid.RowTemplate.Height = 23;
            this.detailGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.detailGrid.Size = new System.Drawing.Size(406, 174);
            this.detailGrid.TabIndex = 213;
            this.detailGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDetailCellClick);
            this.detailGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnDetailGridRowPostPaint);
            // 
            // dataColumn25
            // 
            this.dataColumn25.DataPropertyName = Localization.StringTable.Get(156602);
            this.dataColumn25.FillWeight = 90F;
            this.dataColumn25.HeaderText = Localization.StringTable.Get(156610);
            this.dataColumn25.Name = Localization.StringTable.Get(156618);
            this.dataColumn25.ReadOnly = true;
            // 
            // dataColumn23
            // 
            this.dataColumn23.DataPropertyName = Localization.StringTable.Get(156630);
            this.dataColumn23.FillWeight = 90F;
            this.dataColumn23.HeaderText = Localization.StringTable.Get(156638);
            this.dataColumn23.Name = Localization.StringTable.Get(156646);
            this.dataColumn23.ReadOnly = true;
            // 
            // dataColumn24
            // 
            this.dataColumn24.DataPropertyName = Localization.StringTable.Get(156658);
            dataGridViewCellStyle1.Format = Localization.StringTable.Get(156670);
            dataGridViewCellStyle1.NullValue = null;
            this.dataColumn24.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataColumn24.HeaderText = Localization.StringTable.Get(156678);
            this.dataColumn24.Name = Localization.StringTable.Get(156690);
            this.dataColumn24.ReadOnly = true;
            // 
            // dataColumn21
            // 
            this.dataColumn21.DataPropertyName = Localization.StringTable.Get(156706);
            dataGridViewCellStyle2.Format = Localization.StringTable.Get(156718);
            dataGridViewCellStyle2.NullValue = null;
            this.dataColumn21.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataColumn21.HeaderText = Localization.StringTable.Get(156726);
            this.dataColumn21.Name = Localization.StringTable.Get(156738);
            this.dataColumn21.ReadOnly = true;
            // 
            // dataColumn22
            // 
            this.dataColumn22.DataPropertyName = Localization.StringTable.Get(156754);
            dataGridViewCellStyle3.Format = Localization.StringTable.Get(156766);
            dataGridViewCellStyle3.NullValue = null;
            this.dataColumn22.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataColumn22.HeaderText = Localization.StringTable.Get(156774);
            this.dataColumn22.Name = Localization.StringTable.Get(156786);
            this.dataColumn22.ReadOnly = true;
            // 
            // gridGroupBox
            // 
            this.gridGroupBox.CaptionOverlap = 0D;
            this.gridGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGroupBox.Location = new System.Drawing.Point(0, 0);
            this.gridGroupBox.Name = Localization.StringTable.Get(156802);
            // 
            // gridGroupBox.Panel
            // 
            this.gridGroupBox.Panel.Controls.Add(this.firstGrid);
            this.gridGroupBox.Size = new System.Drawing.Size(459, 196);
            this.gridGroupBox.TabIndex = 0;
            this.gridGroupBox.Text = Localization.StringTable.Get(156838);
            this.gridGroupBox.Values.Heading = Localization.StringTable.Get(156846);
            // 
            // firstGrid
            // 
            this.firstGrid.AllowUserToAddRows = false;
            this.firstGrid.AllowUserToDeleteRows = false;
            this.firstGrid.AutoGenerateColumns = false;
            this.firstGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.firstGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.dataColumn18,
                this.dataColumn19,
                this.dataColumn20,
                this.dataColumn16,
                this.dataColumn17 });
            this.firstGrid.DataSource = this.dailyBindingSource;
            this.firstGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.firstGrid.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
            this.firstGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.firstGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.firstGrid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.firstGrid.Location = new System.Drawing.Point(0, 0);
            this.firstGrid.Name = Localization.StringTable.Get(156854);
            this.firstGrid.ReadOnly = true;
            this.firstGrid.RowTemplate.Height = 23;
            this.firstGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.firstGrid.Size = new System.Drawing.Size(455, 174);
            this.firstGrid.TabIndex = 214;
            this.firstGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnFirstGridCellClick);
            this.firstGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnFirstGridRowPostPaint);
            // 
            // dataColumn18
            // 
            this.dataColumn18.DataPropertyName = Localization.StringTable.Get(156870);
            this.dataColumn18.FillWeight = 90F;
            this.dataColumn18.HeaderText = Localization.StringTable.Get(156878);
            this.dataColumn18.Name = Localization.StringTable.Get(156886);
            this.dataColumn18.ReadOnly = true;
            // 
            // dataColumn19
            // 
            this.dataColumn19.DataPropertyName = Localization.StringTable.Get(156898);
            this.dataColumn19.FillWeight = 90F;
            this.dataColumn19.HeaderText = Localization.StringTable.Get(156906);
            this.dataColumn19.Name = Localization.StringTable.Get(156914);
            this.dataColumn19.ReadOnly = true;
            // 
            // dataColumn20
            // 
            this.dataColumn20.DataPropertyName = Localization.StringTable.Get(156926);
            dataGridViewCellStyle4.Format = Localization.StringTable.Get(156938);
            dataGridViewCellStyle4.NullValue = null;
            this.dataColumn20.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataColumn20.HeaderText = Localization.StringTable.Get(156946);
            this.dataColumn20.Name = Localization.StringTable.Get(156958);
            this.dataColumn20.ReadOnly = true;
            // 
            // dataColumn16
            // 
            this.dataColumn16.DataPropertyName = Localization.StringTable.Get(156974);
            dataGridViewCellStyle5.Format = Localization.StringTable.Get(156986);
            dataGridViewCellStyle5.NullValue = null;
            this.dataColumn16.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataColumn16.HeaderText = Localization.StringTable.Get(156994);
            this.dataColumn16.Name = Localization.StringTable.Get(157006);
            this.dataColumn16.ReadOnly = true;
            // 
            // dataColumn17
            // 
            this.dataColumn17.DataPropertyName = Localization.StringTable.Get(157022);
            dataGridViewCellStyle6.Format = Localization.StringTable.Get(157034);
            dataGridViewCellStyle6.NullValue = null;
            this.dataColumn17.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataColumn17.HeaderText = Localization.StringTable.Get(157042);
            this.dataColumn17.Name = Localization.StringTable.Get(157054);
            this.dataColumn17.ReadOnly = true;
            // 
            // orderLinesGrid
            // 
            this.orderLinesGrid.AllowUserToAddRows = false;
            this.orderLinesGrid.AllowUserToDeleteRows = false;
            this.orderLinesGrid.AutoGenerateColumns = false;
            this.orderLinesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.DetailColumn04,
                this.DetailColumn09,
                this.DetailColumn06,
                this.DetailColumn02,
                this.DetailColumn08,
                this.DetailColumn12,
                this.DetailColumn13,
                this.DetailColumn11,
                this.DetailColumn14,
                this.DetailColumn10,
                this.DetailColumn07,
                this.DetailColumn03,
                this.dataColumn08,
                this.DetailColumn05,
                this.DetailColumn01 });
            this.orderLinesGrid.DataSource = this.orderLinesBindingSource;
            this.orderLinesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderLinesGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.orderLinesGrid.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
            this.orderLinesGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.orderLinesGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.orderLinesGrid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.orderLinesGrid.Location = new System.Drawing.Point(0, 0);
            this.orderLinesGrid.Name = Localization.StringTable.Get(157070);
            this.orderLinesGrid.ReadOnly = true;
            this.orderLinesGrid.RowTemplate.Height = 23;
            this.orderLinesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.orderLinesGrid.Size = new System.Drawing.Size(874, 147);
            this.orderLinesGrid.TabIndex = 95;
            this.orderLinesGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnSummaryCellPainting);
            this.orderLinesGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnSummaryRowPostPaint);
            // 
            // DetailColumn04
            // 
            this.DetailColumn04.DataPropertyName = Localization.StringTable.Get(157090);
            this.DetailColumn04.HeaderText = Localization.StringTable.Get(157098);
            this.DetailColumn04.Name = Localization.StringTable.Get(157106);
            this.DetailColumn04.ReadOnly = true;
            this.DetailColumn04.Width = 64;
            // 
            // DetailColumn09
            // 
            this.DetailColumn09.DataPropertyName = Localization.StringTable.Get(157120);
            this.DetailColumn09.HeaderText = Localization.StringTable.Get(157128);
            this.DetailColumn09.Name = Localization.StringTable.Get(157136);
            this.DetailColumn09.ReadOnly = true;
            this.DetailColumn09.Width = 64;
            // 
            // DetailColumn06
            // 
            this.DetailColumn06.DataPropertyName = Localization.StringTable.Get(157150);
            this.DetailColumn06.HeaderText = Localization.StringTable.Get(157162);
            this.DetailColumn06.Name = Localization.StringTable.Get(157174);
            this.DetailColumn06.ReadOnly = true;
            this.DetailColumn06.Width = 65;
            // 
            // DetailColumn02
            // 
            this.DetailColumn02.DataPropertyName = Localization.StringTable.Get(157192);
            this.DetailColumn02.HeaderText = Localization.StringTable.Get(157204);
            this.DetailColumn02.Name = Localization.StringTable.Get(157212);
            this.DetailColumn02.ReadOnly = true;
            this.DetailColumn02.Width = 64;
            // 
            // DetailColumn08
            // 
            this.DetailColumn08.DataPropertyName = Localization.StringTable.Get(157226);
            this.DetailColumn08.HeaderText = Localization.StringTable.Get(157234);
            this.DetailColumn08.Name = Localization.StringTable.Get(157242);
            this.DetailColumn08.ReadOnly = true;
            this.DetailColumn08.Width = 64;
            // 
            // DetailColumn12
            // 
            this.DetailColumn12.DataPropertyName = Localization.StringTable.Get(157256);
            this.DetailColumn12.HeaderText = Localization.StringTable.Get(157264);
            this.DetailColumn12.Name = Localization.StringTable.Get(157272);
            this.DetailColumn12.ReadOnly = true;
            this.DetailColumn12.Width = 64;
            // 
            // DetailColumn13
            // 
            this.DetailColumn13.DataPropertyName = Localization.StringTable.Get(157286);
            dataGridViewCellStyle7.Format = Localization.StringTable.Get(157294);
            dataGridViewCellStyle7.NullValue = null;
            this.DetailColumn13.DefaultCellStyle = dataGridViewCellStyle7;
            this.DetailColumn13.HeaderText = Localization.StringTable.Get(157302);
            this.DetailColumn13.Name = Localization.StringTable.Get(157310);
            this.DetailColumn13.ReadOnly = true;
            // 
            // DetailColumn11
            // 
            this.DetailColumn11.DataPropertyName = Localization.StringTable.Get(157324);
            this.DetailColumn11.HeaderText = Localization.StringTable.Get(157332);
            this.DetailColumn11.Name = Localization.StringTable.Get(157340);
            this.DetailColumn11.ReadOnly = true;
            this.DetailColumn11.Width = 64;
            // 
            // DetailColumn14
            // 
            this.DetailColumn14.DataPropertyName = Localization.StringTable.Get(157354);
            dataGridViewCellStyle8.Format = Localization.StringTable.Get(157362);
            dataGridViewCellStyle8.NullValue = null;
            this.DetailColumn14.DefaultCellStyle = dataGridViewCellStyle8;
            this.DetailColumn14.HeaderText = Localization.StringTable.Get(157370);
            this.DetailColumn14.Name = Localization.StringTable.Get(157378);
            this.DetailColumn14.ReadOnly = true;
            // 
            // DetailColumn10
            // 
            this.DetailColumn10.DataPropertyName = Localization.StringTable.Get(157392);
            dataGridViewCellStyle9.Format = Localization.StringTable.Get(157400);
            dataGridViewCellStyle9.NullValue = null;
            this.DetailColumn10.DefaultCellStyle = dataGridViewCellStyle9;
            this.DetailColumn10.HeaderText = Localization.StringTable.Get(157408);
            this.DetailColumn10.Name = Localization.StringTable.Get(157416);
            this.DetailColumn10.ReadOnly = true;
            this.DetailColumn10.Width = 64;
            // 
            // DetailColumn07
            // 
            this.DetailColumn07.DataPropertyName = Localization.StringTable.Get(157430);
            dataGridViewCellStyle10.Format = Localization.StringTable.Get(157438);
            dataGridViewCellStyle10.NullValue = null;
            this.DetailColumn07.DefaultCellStyle = dataGridViewCellStyle10;
            this.DetailColumn07.HeaderText = Localization.StringTable.Get(157446);
            this.DetailColumn07.Name = Localization.StringTable.Get(157454);
            this.DetailColumn07.ReadOnly = true;
            this.DetailColumn07.Width = 65;
            // 
            // DetailColumn03
            // 
            this.DetailColumn03.DataPropertyName = Localization.StringTable.Get(157468);
            dataGridViewCellStyle11.Format = Localization.StringTable.Get(157476);
            dataGridViewCellStyle11.NullValue = null;
            this.DetailColumn03.DefaultCellStyle = dataGridViewCellStyle11;
            this.DetailColumn03.HeaderText = Localization.StringTable.Get(157484);
            this.DetailColumn03.Name = Localization.StringTable.Get(157492);
            this.DetailColumn03.ReadOnly = true;
            // 
            // dataColumn08
            // 
            this.dataColumn08.DataPropertyName = Localization.StringTable.Get(157506);
            dataGridViewCellStyle12.Format = Localization.StringTable.Get(157514);
            dataGridViewCellStyle12.NullValue = null;
            this.dataColumn08.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataColumn08.HeaderText = Localization.StringTable.Get(157522);
            this.dataColumn08.Name = Localization.StringTable.Get(157530);
            this.dataColumn08.ReadOnly = true;
            // 
            // DetailColumn05
            // 
            this.DetailColumn05.DataPropertyName = Localization.StringTable.Get(157544);
            this.DetailColumn05.HeaderText = Localization.StringTable.Get(157552);
            this.DetailColumn05.Name = Localization.StringTable.Get(157560);
            this.DetailColumn05.ReadOnly = true;
            this.DetailColumn05.Width = 64;
            // 
            // DetailColumn01
            // 
            this.DetailColumn01.DataPropertyName = Localization.StringTable.Get(157574);
            this.DetailColumn01.HeaderText = Localization.StringTable.Get(157582);
            this.DetailColumn01.Name = Localization.StringTable.Get(157590);
            this.DetailColumn01.ReadOnly = true;
            this.DetailColumn01.Width = 64;
            // 
            // Uc经营利润统计
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.statusStrip);
            this.Name = Localization.StringTable.Get(157604);
            this.Size = new System.Drawing.Size(874, 463);
            this.Load += new System.EventHandler(this.ResetToToday);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel1.PerformLayout();
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.leftSplitContainer.Panel1.ResumeLayout(false);
            this.leftSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.leftSplitContainer)).EndInit();
            this.leftSplitContainer.ResumeLayout(false);
            this.rightSplitContainer.Panel1.ResumeLayout(false);
            this.rightSplitContainer.Panel1.PerformLayout();
            this.rightSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rightSplitContainer)).EndInit();
            this.rightSplitContainer.ResumeLayout(false);
            this.bottomSplitContainer.Panel1.ResumeLayout(false);
            this.bottomSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomSplitContainer)).EndInit();
            this.bottomSplitContainer.ResumeLayout(false);
            this.periodGroupBox.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.periodGroupBox)).EndInit();
            this.periodGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyBindingSource)).EndInit();
            this.gridGroupBox.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupBox)).EndInit();
            this.gridGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.firstGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dailyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderLinesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderLinesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
