using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace TelbeVio
{
    public partial class Frm数据维护 : KryptonForm
    {
        /// <summary>
        /// Builds the fixed-size three-tab maintenance dialog; handlers live in the other part of
        /// the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.Components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm数据维护));
            this.FolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.ImportFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.contentPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.mainTabs = new SkenuoBlocs.TabControlEx();
            this.exportTab = new System.Windows.Forms.TabPage();
            this.importGroup = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.infoLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.FilePathTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.calendarButtonSpec = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.rangeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.restoreButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.exportGroup = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.pathLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.includeSalesCheck = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.targetLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.backupButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.PathTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.browseButtonSpec = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.importTab = new System.Windows.Forms.TabPage();
            this.dateRangeGroup = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.endDateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.purgeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.rangeComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.periodComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.tableLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.statusLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.backupGroup = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.startDateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.clearDataButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.BackupCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.ReplaceDataCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.ClearExistingCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.IncludeOrdersCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.ExportCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.backupTab = new System.Windows.Forms.TabPage();
            this.optionsGroup = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.ValidateCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.CompactCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.hintLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.OutputTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.extraButtonSpec = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.sourceLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.repairButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.imageList = new System.Windows.Forms.ImageList(this.Components);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.mainTabs.SuspendLayout();
            this.exportTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.importGroup)).BeginInit();
            this.importGroup.Panel.SuspendLayout();
            this.importGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportGroup)).BeginInit();
            this.exportGroup.Panel.SuspendLayout();
            this.exportGroup.SuspendLayout();
            this.importTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateRangeGroup)).BeginInit();
            this.dateRangeGroup.Panel.SuspendLayout();
            this.dateRangeGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rangeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupGroup)).BeginInit();
            this.backupGroup.Panel.SuspendLayout();
            this.backupGroup.SuspendLayout();
            this.backupTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroup)).BeginInit();
            this.optionsGroup.Panel.SuspendLayout();
            this.optionsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.mainTabs);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = Localization.StringTable.P04V6YILE29(4374);
            this.contentPanel.Size = new System.Drawing.Size(595, 421);
            this.contentPanel.TabIndex = 1;
            // 
            // mainTabs
            // 
            this.mainTabs.ArrowColor = System.Drawing.Color.FromArgb(0, 79, 125);
            this.mainTabs.BackColor = System.Drawing.Color.FromArgb(187, 206, 230);
            this.mainTabs.BaseColor = System.Drawing.Color.FromArgb(223, 235, 247);
            this.mainTabs.BorderColor = System.Drawing.Color.FromArgb(152, 170, 188);
            this.mainTabs.Controls.Add(this.exportTab);
            this.mainTabs.Controls.Add(this.importTab);
            this.mainTabs.Controls.Add(this.backupTab);
            this.mainTabs.ImageList = this.imageList;
            this.mainTabs.Location = new System.Drawing.Point(12, 12);
            this.mainTabs.Name = Localization.StringTable.P04V6YILE29(4404);
            this.mainTabs.SelectedIndex = 0;
            this.mainTabs.Size = new System.Drawing.Size(571, 395);
            this.mainTabs.TabIndex = 1;
            this.mainTabs.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnMainTabsSelecting);
            // 
            // exportTab
            // 
            this.exportTab.Controls.Add(this.importGroup);
            this.exportTab.Controls.Add(this.exportGroup);
            this.exportTab.ImageIndex = 1;
            this.exportTab.Location = new System.Drawing.Point(4, 25);
            this.exportTab.Name = Localization.StringTable.P04V6YILE29(4434);
            this.exportTab.Padding = new System.Windows.Forms.Padding(3);
            this.exportTab.Size = new System.Drawing.Size(563, 366);
            this.exportTab.TabIndex = 0;
            this.exportTab.Text = Localization.StringTable.P04V6YILE29(4454);
            // 
            // importGroup
            // 
            this.importGroup.Location = new System.Drawing.Point(6, 184);
            this.importGroup.Name = Localization.StringTable.P04V6YILE29(4472);
            this.importGroup.Panel.Controls.Add(this.infoLabel);
            this.importGroup.Panel.Controls.Add(this.FilePathTextBox);
            this.importGroup.Panel.Controls.Add(this.rangeLabel);
            this.importGroup.Panel.Controls.Add(this.restoreButton);
            this.importGroup.Size = new System.Drawing.Size(551, 176);
            this.importGroup.TabIndex = 25;
            this.importGroup.Text = Localization.StringTable.P04V6YILE29(4508);
            this.importGroup.Values.Heading = Localization.StringTable.P04V6YILE29(4518);
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(9, 15);
            this.infoLabel.Name = Localization.StringTable.P04V6YILE29(4528);
            this.infoLabel.Size = new System.Drawing.Size(517, 31);
            this.infoLabel.TabIndex = 15;
            this.infoLabel.Values.Text = Localization.StringTable.P04V6YILE29(4558);
            // 
            // FilePathTextBox
            // 
            this.FilePathTextBox.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.calendarButtonSpec});
            this.FilePathTextBox.Location = new System.Drawing.Point(14, 85);
            this.FilePathTextBox.Name = Localization.StringTable.P04V6YILE29(4672);
            this.FilePathTextBox.Size = new System.Drawing.Size(512, 23);
            this.FilePathTextBox.TabIndex = 0;
            // 
            // calendarButtonSpec
            // 
            this.calendarButtonSpec.Image = ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.P04V6YILE29(4690))));
            this.calendarButtonSpec.UniqueName = Localization.StringTable.P04V6YILE29(4726);
            this.calendarButtonSpec.Click += new System.EventHandler(this.OnOpenFileClick);
            // 
            // rangeLabel
            // 
            this.rangeLabel.Location = new System.Drawing.Point(14, 62);
            this.rangeLabel.Name = Localization.StringTable.P04V6YILE29(4794);
            this.rangeLabel.Size = new System.Drawing.Size(146, 18);
            this.rangeLabel.TabIndex = 21;
            this.rangeLabel.Values.Text = Localization.StringTable.P04V6YILE29(4824);
            // 
            // restoreButton
            // 
            this.restoreButton.Location = new System.Drawing.Point(436, 114);
            this.restoreButton.Name = Localization.StringTable.P04V6YILE29(4848);
            this.restoreButton.Size = new System.Drawing.Size(90, 25);
            this.restoreButton.TabIndex = 1;
            this.restoreButton.Values.Text = Localization.StringTable.P04V6YILE29(4866);
            this.restoreButton.Click += new System.EventHandler(this.OnRestoreClick);
            // 
            // exportGroup
            // 
            this.exportGroup.Location = new System.Drawing.Point(6, 6);
            this.exportGroup.Name = Localization.StringTable.P04V6YILE29(4878);
            this.exportGroup.Panel.Controls.Add(this.pathLabel);
            this.exportGroup.Panel.Controls.Add(this.includeSalesCheck);
            this.exportGroup.Panel.Controls.Add(this.targetLabel);
            this.exportGroup.Panel.Controls.Add(this.backupButton);
            this.exportGroup.Panel.Controls.Add(this.PathTextBox);
            this.exportGroup.Size = new System.Drawing.Size(551, 172);
            this.exportGroup.TabIndex = 13;
            this.exportGroup.Text = Localization.StringTable.P04V6YILE29(4914);
            this.exportGroup.Values.Heading = Localization.StringTable.P04V6YILE29(4924);
            // 
            // pathLabel
            // 
            this.pathLabel.Location = new System.Drawing.Point(9, 15);
            this.pathLabel.Name = Localization.StringTable.P04V6YILE29(4934);
            this.pathLabel.Size = new System.Drawing.Size(521, 31);
            this.pathLabel.TabIndex = 7;
            this.pathLabel.Values.Text = Localization.StringTable.P04V6YILE29(4964);
            // 
            // includeSalesCheck
            // 
            this.includeSalesCheck.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.includeSalesCheck.Location = new System.Drawing.Point(17, 123);
            this.includeSalesCheck.Name = Localization.StringTable.P04V6YILE29(5114);
            this.includeSalesCheck.Size = new System.Drawing.Size(105, 18);
            this.includeSalesCheck.TabIndex = 12;
            this.includeSalesCheck.Text = Localization.StringTable.P04V6YILE29(5136);
            this.includeSalesCheck.Values.Text = Localization.StringTable.P04V6YILE29(5152);
            // 
            // targetLabel
            // 
            this.targetLabel.Location = new System.Drawing.Point(17, 60);
            this.targetLabel.Name = Localization.StringTable.P04V6YILE29(5168);
            this.targetLabel.Size = new System.Drawing.Size(78, 18);
            this.targetLabel.TabIndex = 8;
            this.targetLabel.Values.Text = Localization.StringTable.P04V6YILE29(5198);
            // 
            // backupButton
            // 
            this.backupButton.Location = new System.Drawing.Point(436, 116);
            this.backupButton.Name = Localization.StringTable.P04V6YILE29(5212);
            this.backupButton.Size = new System.Drawing.Size(90, 25);
            this.backupButton.TabIndex = 1;
            this.backupButton.Values.Text = Localization.StringTable.P04V6YILE29(5230);
            this.backupButton.Click += new System.EventHandler(this.OnBackupClick);
            // 
            // PathTextBox
            // 
            this.PathTextBox.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.browseButtonSpec});
            this.PathTextBox.Location = new System.Drawing.Point(17, 84);
            this.PathTextBox.Name = Localization.StringTable.P04V6YILE29(5242);
            this.PathTextBox.Size = new System.Drawing.Size(509, 23);
            this.PathTextBox.TabIndex = 0;
            // 
            // browseButtonSpec
            // 
            this.browseButtonSpec.Image = ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.P04V6YILE29(5260))));
            this.browseButtonSpec.Type = (ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle)22;
            this.browseButtonSpec.UniqueName = Localization.StringTable.P04V6YILE29(5298);
            this.browseButtonSpec.Click += new System.EventHandler(this.OnBrowseFolderClick);
            // 
            // importTab
            // 
            this.importTab.Controls.Add(this.dateRangeGroup);
            this.importTab.Controls.Add(this.backupGroup);
            this.importTab.ImageIndex = 2;
            this.importTab.Location = new System.Drawing.Point(4, 25);
            this.importTab.Name = Localization.StringTable.P04V6YILE29(5366);
            this.importTab.Padding = new System.Windows.Forms.Padding(3);
            this.importTab.Size = new System.Drawing.Size(563, 366);
            this.importTab.TabIndex = 2;
            this.importTab.Text = Localization.StringTable.P04V6YILE29(5386);
            // 
            // dateRangeGroup
            // 
            this.dateRangeGroup.Location = new System.Drawing.Point(6, 194);
            this.dateRangeGroup.Name = Localization.StringTable.P04V6YILE29(5406);
            this.dateRangeGroup.Panel.Controls.Add(this.endDateLabel);
            this.dateRangeGroup.Panel.Controls.Add(this.purgeButton);
            this.dateRangeGroup.Panel.Controls.Add(this.rangeComboBox);
            this.dateRangeGroup.Panel.Controls.Add(this.periodComboBox);
            this.dateRangeGroup.Panel.Controls.Add(this.tableLabel);
            this.dateRangeGroup.Panel.Controls.Add(this.statusLabel);
            this.dateRangeGroup.Size = new System.Drawing.Size(551, 161);
            this.dateRangeGroup.TabIndex = 24;
            this.dateRangeGroup.Text = Localization.StringTable.P04V6YILE29(5442);
            this.dateRangeGroup.Values.Heading = Localization.StringTable.P04V6YILE29(5452);
            // 
            // endDateLabel
            // 
            this.endDateLabel.Location = new System.Drawing.Point(15, 12);
            this.endDateLabel.Name = Localization.StringTable.P04V6YILE29(5462);
            this.endDateLabel.Size = new System.Drawing.Size(527, 31);
            this.endDateLabel.TabIndex = 16;
            this.endDateLabel.Values.Text = Localization.StringTable.P04V6YILE29(5492);
            // 
            // purgeButton
            // 
            this.purgeButton.Location = new System.Drawing.Point(428, 98);
            this.purgeButton.Name = Localization.StringTable.P04V6YILE29(5620);
            this.purgeButton.Size = new System.Drawing.Size(90, 25);
            this.purgeButton.TabIndex = 2;
            this.purgeButton.Values.Text = Localization.StringTable.P04V6YILE29(5638);
            this.purgeButton.Click += new System.EventHandler(this.OnPurgeClick);
            // 
            // rangeComboBox
            // 
            this.rangeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rangeComboBox.DropDownWidth = 121;
            this.rangeComboBox.Items.AddRange(new object[] {
            Localization.StringTable.P04V6YILE29(5650),
            Localization.StringTable.P04V6YILE29(5662),
            Localization.StringTable.P04V6YILE29(5674),
            Localization.StringTable.P04V6YILE29(5684),
            Localization.StringTable.P04V6YILE29(5694),
            Localization.StringTable.P04V6YILE29(5704)});
            this.rangeComboBox.Location = new System.Drawing.Point(322, 61);
            this.rangeComboBox.Name = Localization.StringTable.P04V6YILE29(5714);
            this.rangeComboBox.Size = new System.Drawing.Size(121, 21);
            this.rangeComboBox.TabIndex = 1;
            // 
            // periodComboBox
            // 
            this.periodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.periodComboBox.DropDownWidth = 121;
            this.periodComboBox.Items.AddRange(new object[] {
            Localization.StringTable.P04V6YILE29(5734),
            Localization.StringTable.P04V6YILE29(5746),
            Localization.StringTable.P04V6YILE29(5758),
            Localization.StringTable.P04V6YILE29(5778),
            Localization.StringTable.P04V6YILE29(5794),
            Localization.StringTable.P04V6YILE29(5810)});
            this.periodComboBox.Location = new System.Drawing.Point(81, 61);
            this.periodComboBox.Name = Localization.StringTable.P04V6YILE29(5822);
            this.periodComboBox.Size = new System.Drawing.Size(121, 21);
            this.periodComboBox.TabIndex = 0;
            // 
            // tableLabel
            // 
            this.tableLabel.Location = new System.Drawing.Point(15, 62);
            this.tableLabel.Name = Localization.StringTable.P04V6YILE29(5840);
            this.tableLabel.Size = new System.Drawing.Size(78, 18);
            this.tableLabel.TabIndex = 17;
            this.tableLabel.Values.Text = Localization.StringTable.P04V6YILE29(5870);
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(231, 62);
            this.statusLabel.Name = Localization.StringTable.P04V6YILE29(5884);
            this.statusLabel.Size = new System.Drawing.Size(92, 18);
            this.statusLabel.TabIndex = 1;
            this.statusLabel.Values.Text = Localization.StringTable.P04V6YILE29(5914);
            // 
            // backupGroup
            // 
            this.backupGroup.Location = new System.Drawing.Point(6, 6);
            this.backupGroup.Name = Localization.StringTable.P04V6YILE29(5930);
            this.backupGroup.Panel.Controls.Add(this.startDateLabel);
            this.backupGroup.Panel.Controls.Add(this.clearDataButton);
            this.backupGroup.Panel.Controls.Add(this.BackupCheckBox);
            this.backupGroup.Panel.Controls.Add(this.ReplaceDataCheckBox);
            this.backupGroup.Panel.Controls.Add(this.ClearExistingCheckBox);
            this.backupGroup.Panel.Controls.Add(this.IncludeOrdersCheckBox);
            this.backupGroup.Panel.Controls.Add(this.ExportCheckBox);
            this.backupGroup.Size = new System.Drawing.Size(551, 182);
            this.backupGroup.TabIndex = 21;
            this.backupGroup.Text = Localization.StringTable.P04V6YILE29(5966);
            this.backupGroup.Values.Heading = Localization.StringTable.P04V6YILE29(5978);
            // 
            // startDateLabel
            // 
            this.startDateLabel.Location = new System.Drawing.Point(15, 13);
            this.startDateLabel.Name = Localization.StringTable.P04V6YILE29(5990);
            this.startDateLabel.Size = new System.Drawing.Size(486, 18);
            this.startDateLabel.TabIndex = 11;
            this.startDateLabel.Values.Text = Localization.StringTable.P04V6YILE29(6020);
            // 
            // clearDataButton
            // 
            this.clearDataButton.Location = new System.Drawing.Point(428, 119);
            this.clearDataButton.Name = Localization.StringTable.P04V6YILE29(6094);
            this.clearDataButton.Size = new System.Drawing.Size(90, 25);
            this.clearDataButton.TabIndex = 7;
            this.clearDataButton.Values.Text = Localization.StringTable.P04V6YILE29(6114);
            this.clearDataButton.Click += new System.EventHandler(this.OnClearDataClick);
            // 
            // BackupCheckBox
            // 
            this.BackupCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.BackupCheckBox.Location = new System.Drawing.Point(282, 75);
            this.BackupCheckBox.Name = Localization.StringTable.P04V6YILE29(6128);
            this.BackupCheckBox.Size = new System.Drawing.Size(105, 18);
            this.BackupCheckBox.TabIndex = 0;
            this.BackupCheckBox.Text = Localization.StringTable.P04V6YILE29(6150);
            this.BackupCheckBox.Values.Text = Localization.StringTable.P04V6YILE29(6166);
            // 
            // ReplaceDataCheckBox
            // 
            this.ReplaceDataCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.ReplaceDataCheckBox.Location = new System.Drawing.Point(15, 51);
            this.ReplaceDataCheckBox.Name = Localization.StringTable.P04V6YILE29(6182);
            this.ReplaceDataCheckBox.Size = new System.Drawing.Size(105, 18);
            this.ReplaceDataCheckBox.TabIndex = 5;
            this.ReplaceDataCheckBox.Text = Localization.StringTable.P04V6YILE29(6204);
            this.ReplaceDataCheckBox.Values.Text = Localization.StringTable.P04V6YILE29(6220);
            // 
            // ClearExistingCheckBox
            // 
            this.ClearExistingCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.ClearExistingCheckBox.Location = new System.Drawing.Point(15, 75);
            this.ClearExistingCheckBox.Name = Localization.StringTable.P04V6YILE29(6236);
            this.ClearExistingCheckBox.Size = new System.Drawing.Size(105, 18);
            this.ClearExistingCheckBox.TabIndex = 1;
            this.ClearExistingCheckBox.Text = Localization.StringTable.P04V6YILE29(6258);
            this.ClearExistingCheckBox.Values.Text = Localization.StringTable.P04V6YILE29(6274);
            // 
            // IncludeOrdersCheckBox
            // 
            this.IncludeOrdersCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.IncludeOrdersCheckBox.Location = new System.Drawing.Point(149, 51);
            this.IncludeOrdersCheckBox.Name = Localization.StringTable.P04V6YILE29(6290);
            this.IncludeOrdersCheckBox.Size = new System.Drawing.Size(105, 18);
            this.IncludeOrdersCheckBox.TabIndex = 6;
            this.IncludeOrdersCheckBox.Text = Localization.StringTable.P04V6YILE29(6312);
            this.IncludeOrdersCheckBox.Values.Text = Localization.StringTable.P04V6YILE29(6328);
            // 
            // ExportCheckBox
            // 
            this.ExportCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.ExportCheckBox.Location = new System.Drawing.Point(149, 75);
            this.ExportCheckBox.Name = Localization.StringTable.P04V6YILE29(6344);
            this.ExportCheckBox.Size = new System.Drawing.Size(105, 18);
            this.ExportCheckBox.TabIndex = 3;
            this.ExportCheckBox.Text = Localization.StringTable.P04V6YILE29(6366);
            this.ExportCheckBox.Values.Text = Localization.StringTable.P04V6YILE29(6382);
            // 
            // backupTab
            // 
            this.backupTab.Controls.Add(this.optionsGroup);
            this.backupTab.ImageIndex = 0;
            this.backupTab.Location = new System.Drawing.Point(4, 25);
            this.backupTab.Name = Localization.StringTable.P04V6YILE29(6398);
            this.backupTab.Padding = new System.Windows.Forms.Padding(3);
            this.backupTab.Size = new System.Drawing.Size(563, 366);
            this.backupTab.TabIndex = 3;
            this.backupTab.Text = Localization.StringTable.P04V6YILE29(6418);
            // 
            // optionsGroup
            // 
            this.optionsGroup.Location = new System.Drawing.Point(6, 6);
            this.optionsGroup.Name = Localization.StringTable.P04V6YILE29(6438);
            this.optionsGroup.Panel.Controls.Add(this.ValidateCheckBox);
            this.optionsGroup.Panel.Controls.Add(this.CompactCheckBox);
            this.optionsGroup.Panel.Controls.Add(this.hintLabel);
            this.optionsGroup.Panel.Controls.Add(this.OutputTextBox);
            this.optionsGroup.Panel.Controls.Add(this.sourceLabel);
            this.optionsGroup.Panel.Controls.Add(this.repairButton);
            this.optionsGroup.Size = new System.Drawing.Size(551, 354);
            this.optionsGroup.TabIndex = 0;
            this.optionsGroup.Text = Localization.StringTable.P04V6YILE29(6474);
            this.optionsGroup.Values.Heading = Localization.StringTable.P04V6YILE29(6484);
            // 
            // ValidateCheckBox
            // 
            this.ValidateCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.ValidateCheckBox.Location = new System.Drawing.Point(47, 147);
            this.ValidateCheckBox.Name = Localization.StringTable.P04V6YILE29(6494);
            this.ValidateCheckBox.Size = new System.Drawing.Size(51, 18);
            this.ValidateCheckBox.TabIndex = 1;
            this.ValidateCheckBox.Text = Localization.StringTable.P04V6YILE29(6508);
            this.ValidateCheckBox.Values.Text = Localization.StringTable.P04V6YILE29(6516);
            // 
            // CompactCheckBox
            // 
            this.CompactCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.CompactCheckBox.Location = new System.Drawing.Point(124, 147);
            this.CompactCheckBox.Name = Localization.StringTable.P04V6YILE29(6524);
            this.CompactCheckBox.Size = new System.Drawing.Size(51, 18);
            this.CompactCheckBox.TabIndex = 25;
            this.CompactCheckBox.Text = Localization.StringTable.P04V6YILE29(6538);
            this.CompactCheckBox.Values.Text = Localization.StringTable.P04V6YILE29(6546);
            // 
            // hintLabel
            // 
            this.hintLabel.Location = new System.Drawing.Point(17, 21);
            this.hintLabel.Name = Localization.StringTable.P04V6YILE29(6554);
            this.hintLabel.Size = new System.Drawing.Size(513, 31);
            this.hintLabel.TabIndex = 15;
            this.hintLabel.Values.Text = Localization.StringTable.P04V6YILE29(6584);
            // 
            // OutputTextBox
            // 
            this.OutputTextBox.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.extraButtonSpec});
            this.OutputTextBox.Location = new System.Drawing.Point(17, 102);
            this.OutputTextBox.Name = Localization.StringTable.P04V6YILE29(6736);
            this.OutputTextBox.Size = new System.Drawing.Size(404, 23);
            this.OutputTextBox.TabIndex = 0;
            // 
            // extraButtonSpec
            // 
            this.extraButtonSpec.Image = ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.P04V6YILE29(6756))));
            this.extraButtonSpec.UniqueName = Localization.StringTable.P04V6YILE29(6792);
            this.extraButtonSpec.Click += new System.EventHandler(this.OnSaveFileClick);
            // 
            // sourceLabel
            // 
            this.sourceLabel.Location = new System.Drawing.Point(17, 79);
            this.sourceLabel.Name = Localization.StringTable.P04V6YILE29(6860);
            this.sourceLabel.Size = new System.Drawing.Size(119, 18);
            this.sourceLabel.TabIndex = 21;
            this.sourceLabel.Values.Text = Localization.StringTable.P04V6YILE29(6892);
            // 
            // repairButton
            // 
            this.repairButton.Location = new System.Drawing.Point(440, 174);
            this.repairButton.Name = Localization.StringTable.P04V6YILE29(6912);
            this.repairButton.Size = new System.Drawing.Size(90, 25);
            this.repairButton.TabIndex = 2;
            this.repairButton.Values.Text = Localization.StringTable.P04V6YILE29(6930);
            this.repairButton.Click += new System.EventHandler(this.OnRepairClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(Localization.StringTable.P04V6YILE29(6942))));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // The form's resources are lost: without the images there are no keys to name.
            if (this.imageList.Images.Count == 3)
            {
                this.imageList.Images.SetKeyName(0, Localization.StringTable.P04V6YILE29(6990));
                this.imageList.Images.SetKeyName(1, Localization.StringTable.P04V6YILE29(7016));
                this.imageList.Images.SetKeyName(2, Localization.StringTable.P04V6YILE29(7042));
            }
            // 
            // Frm数据维护
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 421);
            this.Controls.Add(this.contentPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Localization.StringTable.P04V6YILE29(7070);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Localization.StringTable.P04V6YILE29(7088);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SaveSettingsOnFormClosed);
            this.Load += new System.EventHandler(this.LoadSettingsForm);
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.mainTabs.ResumeLayout(false);
            this.exportTab.ResumeLayout(false);
            this.importGroup.Panel.ResumeLayout(false);
            this.importGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.importGroup)).EndInit();
            this.importGroup.ResumeLayout(false);
            this.exportGroup.Panel.ResumeLayout(false);
            this.exportGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportGroup)).EndInit();
            this.exportGroup.ResumeLayout(false);
            this.importTab.ResumeLayout(false);
            this.dateRangeGroup.Panel.ResumeLayout(false);
            this.dateRangeGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateRangeGroup)).EndInit();
            this.dateRangeGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rangeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodComboBox)).EndInit();
            this.backupGroup.Panel.ResumeLayout(false);
            this.backupGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backupGroup)).EndInit();
            this.backupGroup.ResumeLayout(false);
            this.backupTab.ResumeLayout(false);
            this.optionsGroup.Panel.ResumeLayout(false);
            this.optionsGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroup)).EndInit();
            this.optionsGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
