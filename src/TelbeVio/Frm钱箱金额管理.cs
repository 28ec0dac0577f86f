/*
 * A modal Krypton window lists cash ledger entries in a read-only grid and shows balance figures
 * in a fixed panel below it. RefreshSummary reads one balance record into four labels.
 * LoadAllEntries and QueryByRange bind ledger entries to the grid through a fresh binding
 * collection. Two toolbar buttons open an entry dialog in different modes, and the figures and
 * grid reload after it closes. The withdraw button, once confirmed, records the current totals as
 * a ledger entry, deletes the balance data and refreshes both views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Accounting;
using App.Ledger;
using ComponentFactory.Krypton.Toolkit;
using SkenuoBlocs;

namespace TelbeVio
{
    public class Frm钱箱金额管理 : KryptonForm
    {
        /// <summary>
        /// Grid data source; each load or query swaps in a new collection instead of editing the
        /// current one.
        /// </summary>
        private BindingSource entryBindingSource;

        /// <summary>
        /// Ledger store used to list all entries, list entries by date range and insert the
        /// withdrawal entry.
        /// </summary>
        private global::Ledger.LedgerRepository ledgerRepository = new global::Ledger.LedgerRepository();

        /// <summary>
        /// Balance store read by RefreshSummary; WithdrawAll loads and deletes balance data through
        /// a separate instance of its own.
        /// </summary>
        private global::LedgerData.LedgerRepository balanceRepository = new global::LedgerData.LedgerRepository();

        private ToolStripComboBox rangeComboBox;

        private KryptonDataGridView entryGrid;

        private KryptonLabel incomeCaptionLabel;

        private ErrorProvider errorProvider;

        private IContainer components = null;

        private KryptonGroupBox summaryGroupBox;

        private KryptonLabel reservedCaptionLabel;

        private KryptonLabel totalCaptionLabel;

        private KryptonLabel takenCaptionLabel;

        private KryptonSplitContainer splitContainer;

        private KryptonLabel incomeValueLabel;

        private KryptonLabel totalValueLabel;

        private KryptonLabel takenValueLabel;

        private KryptonLabel reservedValueLabel;

        private SkDataGridView skDataGridView = new SkDataGridView();

        /// <summary>
        /// Supplies the start and end days that QueryByRange picks by combo index.
        /// </summary>
        private SkDateTime dateHelper = new SkDateTime();

        /// <summary>
        /// Checks the days box text before QueryByRange converts it, so Convert.ToInt32 only sees a
        /// positive whole number.
        /// </summary>
        private SkValidate validator = new SkValidate();

        private ToolStrip toolStrip;

        private ToolStripLabel rangeLabel;

        private ToolStripLabel daysLabel;

        private ToolStripSeparator separator1;

        private ToolStripSeparator separator2;

        private ToolStripSeparator separator3;

        private ToolStripButton withdrawButton;

        private ToolStripButton depositButton;

        private ToolStripButton takeOutButton;

        private ToolStripTextBox daysTextBox;

        private ToolStripButton filterButton;

        private DataGridViewTextBoxColumn remarkColumn;

        private DataGridViewTextBoxColumn dateColumn;

        private DataGridViewTextBoxColumn typeColumn;

        private DataGridViewTextBoxColumn orderColumn;

        private DataGridViewTextBoxColumn balanceColumn;

        private DataGridViewTextBoxColumn amountColumn;

        private DataGridViewTextBoxColumn reservedColumn;

        private DataGridViewTextBoxColumn depositColumn;

        /// <summary>
        /// Only builds the controls; no repository is read until the Load event.
        /// </summary>
        internal Frm钱箱金额管理()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The components container owns the error provider and binding source created with it, so
        /// disposing it releases them along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the toolbar, split panels, grid columns and labels are set,
        /// then resumed once at the end. Grid columns bind to LedgerEntry properties through
        /// DataPropertyName with AutoGenerateColumns off, so only the listed columns appear, one of
        /// them hidden. The bottom split panel is fixed and the splitter locked, which keeps the
        /// summary area at its height.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm钱箱金额管理));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.errorProvider = new ErrorProvider(this.components);
            this.entryBindingSource = new BindingSource(this.components);
            this.toolStrip = new ToolStrip();
            this.takeOutButton = new ToolStripButton();
            this.separator1 = new ToolStripSeparator();
            this.depositButton = new ToolStripButton();
            this.separator2 = new ToolStripSeparator();
            this.rangeLabel = new ToolStripLabel();
            this.rangeComboBox = new ToolStripComboBox();
            this.daysLabel = new ToolStripLabel();
            this.daysTextBox = new ToolStripTextBox();
            this.filterButton = new ToolStripButton();
            this.separator3 = new ToolStripSeparator();
            this.withdrawButton = new ToolStripButton();
            this.splitContainer = new KryptonSplitContainer();
            this.entryGrid = new KryptonDataGridView();
            this.depositColumn = new DataGridViewTextBoxColumn();
            this.amountColumn = new DataGridViewTextBoxColumn();
            this.reservedColumn = new DataGridViewTextBoxColumn();
            this.typeColumn = new DataGridViewTextBoxColumn();
            this.orderColumn = new DataGridViewTextBoxColumn();
            this.dateColumn = new DataGridViewTextBoxColumn();
            this.balanceColumn = new DataGridViewTextBoxColumn();
            this.remarkColumn = new DataGridViewTextBoxColumn();
            this.summaryGroupBox = new KryptonGroupBox();
            this.takenValueLabel = new KryptonLabel();
            this.takenCaptionLabel = new KryptonLabel();
            this.totalValueLabel = new KryptonLabel();
            this.incomeValueLabel = new KryptonLabel();
            this.reservedValueLabel = new KryptonLabel();
            this.totalCaptionLabel = new KryptonLabel();
            this.incomeCaptionLabel = new KryptonLabel();
            this.reservedCaptionLabel = new KryptonLabel();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            ((ISupportInitialize)(this.entryBindingSource)).BeginInit();
            this.toolStrip.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)(this.entryGrid)).BeginInit();
            ((ISupportInitialize)(this.summaryGroupBox)).BeginInit();
            this.summaryGroupBox.Panel.SuspendLayout();
            this.summaryGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = ((Icon)resources.GetObject("z0oVVylR2Ay.Icon"));
            this.toolStrip.Font = new Font("宋体", 9f);
            this.toolStrip.Items.AddRange(new ToolStripItem[]
            {
                this.takeOutButton,
                this.separator1,
                this.depositButton,
                this.separator2,
                this.rangeLabel,
                this.rangeComboBox,
                this.daysLabel,
                this.daysTextBox,
                this.filterButton,
                this.separator3,
                this.withdrawButton
            });
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(796, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            this.takeOutButton.Image = ((Image)resources.GetObject("vJTVV7GxPYf.Image"));
            this.takeOutButton.ImageTransparentColor = Color.Magenta;
            this.takeOutButton.Name = "reloadButton";
            this.takeOutButton.Size = new Size(51, 22);
            this.takeOutButton.Text = "重新加载";
            this.takeOutButton.Click += new EventHandler(this.takeOutButton_Click);
            this.separator1.Name = "separator1";
            this.separator1.Size = new Size(6, 25);
            this.depositButton.Image = ((Image)resources.GetObject("Ff1VVt8NROt.Image"));
            this.depositButton.ImageTransparentColor = Color.Magenta;
            this.depositButton.Name = "queryButton";
            this.depositButton.Size = new Size(51, 22);
            this.depositButton.Text = "查询";
            this.depositButton.Click += new EventHandler(this.depositButton_Click);
            this.separator2.Name = "separator2";
            this.separator2.Size = new Size(6, 25);
            this.rangeLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.rangeLabel.Image = ((Image)resources.GetObject("yNnVVIZBJ7S.Image"));
            this.rangeLabel.ImageTransparentColor = Color.Magenta;
            this.rangeLabel.Name = "rangeLabel";
            this.rangeLabel.Size = new Size(43, 22);
            this.rangeLabel.Text = "取钱：";
            this.rangeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rangeComboBox.Items.AddRange(new object[]
            {
                "全部类型",
                "存入(加预留)",
                "提取(加预留)",
                "清空金额(加预留)",
                "线上消费(加预留)",
                "预留(取走)",
                "线上退款(取走)",
                "车次额度存入零钱",
                "自定义天数"
            });
            this.rangeComboBox.Name = "rangeComboBox";
            this.rangeComboBox.Size = new Size(100, 25);
            this.daysLabel.Name = "daysLabel";
            this.daysLabel.Size = new Size(91, 22);
            this.daysLabel.Text = "操作类型查询：";
            this.daysTextBox.Name = "daysTextBox";
            this.daysTextBox.Size = new Size(60, 25);
            this.daysTextBox.ToolTipText = "1,2,3,4,5";
            this.daysTextBox.KeyPress += new KeyPressEventHandler(this.daysTextBox_KeyPress);
            this.filterButton.Image = ((Image)resources.GetObject("t4QVVASwNbq.Image"));
            this.filterButton.ImageTransparentColor = Color.Magenta;
            this.filterButton.Name = "filterButton";
            this.filterButton.Size = new Size(51, 22);
            this.filterButton.Text = "说明1";
            this.filterButton.Click += new EventHandler(this.filterButton_Click);
            this.separator3.Name = "separator3";
            this.separator3.Size = new Size(6, 25);
            this.withdrawButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.withdrawButton.Image = ((Image)resources.GetObject("RnJVVa6QxVX.Image"));
            this.withdrawButton.ImageTransparentColor = Color.Magenta;
            this.withdrawButton.Name = "withdrawButton";
            this.withdrawButton.Size = new Size(59, 22);
            this.withdrawButton.Text = "编辑错误";
            this.withdrawButton.Click += new EventHandler(this.withdrawButton_Click);
            this.splitContainer.Cursor = Cursors.Default;
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel2;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new Point(0, 25);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.entryGrid);
            this.splitContainer.Panel2.Controls.Add(this.summaryGroupBox);
            this.splitContainer.Size = new Size(796, 441);
            this.splitContainer.SplitterDistance = 324;
            this.splitContainer.TabIndex = 1;
            this.entryGrid.AllowUserToAddRows = false;
            this.entryGrid.AllowUserToDeleteRows = false;
            this.entryGrid.AutoGenerateColumns = false;
            this.entryGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.entryGrid.Columns.AddRange(new DataGridViewColumn[]
            {
                this.depositColumn,
                this.amountColumn,
                this.reservedColumn,
                this.typeColumn,
                this.orderColumn,
                this.dateColumn,
                this.balanceColumn,
                this.remarkColumn
            });
            // The record type is set before the grid binds: Mono's grid maps its columns to the properties only then.
            this.entryBindingSource.DataSource = typeof(LedgerEntry);
            this.entryGrid.DataSource = this.entryBindingSource;
            this.entryGrid.Dock = DockStyle.Fill;
            this.entryGrid.GridStyles.Style = DataGridViewStyle.Mixed;
            this.entryGrid.GridStyles.StyleBackground = PaletteBackStyle.ControlClient;
            this.entryGrid.GridStyles.StyleColumn = GridStyle.Sheet;
            this.entryGrid.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.entryGrid.GridStyles.StyleRow = GridStyle.Sheet;
            this.entryGrid.Location = new Point(0, 0);
            this.entryGrid.Name = "entryGrid";
            this.entryGrid.ReadOnly = true;
            this.entryGrid.RowTemplate.Height = 23;
            this.entryGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.entryGrid.Size = new Size(796, 324);
            this.entryGrid.TabIndex = 76;
            this.depositColumn.DataPropertyName = "进账金额";
            this.depositColumn.HeaderText = "存入";
            this.depositColumn.Name = "depositColumn";
            this.depositColumn.ReadOnly = true;
            this.depositColumn.Visible = false;
            this.amountColumn.DataPropertyName = "操作金额";
            this.amountColumn.HeaderText = "操作金额";
            this.amountColumn.Name = "amountColumn";
            this.amountColumn.ReadOnly = true;
            this.reservedColumn.DataPropertyName = "预留金额";
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.reservedColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.reservedColumn.FillWeight = 90f;
            this.reservedColumn.HeaderText = "预留";
            this.reservedColumn.Name = "reservedColumn";
            this.reservedColumn.ReadOnly = true;
            this.typeColumn.DataPropertyName = "类型";
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.typeColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.typeColumn.FillWeight = 90f;
            this.typeColumn.HeaderText = "类型";
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.ReadOnly = true;
            this.orderColumn.DataPropertyName = "ID";
            this.orderColumn.FillWeight = 60f;
            this.orderColumn.HeaderText = "序号";
            this.orderColumn.Name = "orderColumn";
            this.orderColumn.ReadOnly = true;
            this.dateColumn.DataPropertyName = "日期";
            dataGridViewCellStyle3.NullValue = null;
            this.dateColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.dateColumn.FillWeight = 90f;
            this.dateColumn.HeaderText = "取钱";
            this.dateColumn.Name = "withdrawColumn";
            this.dateColumn.ReadOnly = true;
            this.balanceColumn.DataPropertyName = "剩余金额";
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.balanceColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.balanceColumn.FillWeight = 90f;
            this.balanceColumn.HeaderText = "剩余金额";
            this.balanceColumn.Name = "balanceColumn";
            this.balanceColumn.ReadOnly = true;
            this.remarkColumn.DataPropertyName = "备注";
            this.remarkColumn.FillWeight = 140f;
            this.remarkColumn.HeaderText = "备注";
            this.remarkColumn.Name = "remarkColumn";
            this.remarkColumn.ReadOnly = true;
            this.summaryGroupBox.Dock = DockStyle.Fill;
            this.summaryGroupBox.Location = new Point(0, 0);
            this.summaryGroupBox.Name = "summaryGroupBox";
            this.summaryGroupBox.Panel.Controls.Add(this.takenValueLabel);
            this.summaryGroupBox.Panel.Controls.Add(this.takenCaptionLabel);
            this.summaryGroupBox.Panel.Controls.Add(this.totalValueLabel);
            this.summaryGroupBox.Panel.Controls.Add(this.incomeValueLabel);
            this.summaryGroupBox.Panel.Controls.Add(this.reservedValueLabel);
            this.summaryGroupBox.Panel.Controls.Add(this.totalCaptionLabel);
            this.summaryGroupBox.Panel.Controls.Add(this.incomeCaptionLabel);
            this.summaryGroupBox.Panel.Controls.Add(this.reservedCaptionLabel);
            this.summaryGroupBox.Size = new Size(796, 112);
            this.summaryGroupBox.TabIndex = 0;
            this.summaryGroupBox.Text = "统计(预留加取走-实际应该有多少钱)";
            this.summaryGroupBox.Values.Heading = "统计(预留加取走-实际应该有多少钱)";
            this.takenValueLabel.Location = new Point(502, 45);
            this.takenValueLabel.Name = "takenValueLabel";
            this.takenValueLabel.Size = new Size(43, 24);
            this.takenValueLabel.StateCommon.ShortText.Color1 = Color.FromArgb(192, 0, 0);
            this.takenValueLabel.StateCommon.ShortText.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.takenValueLabel.TabIndex = 7;
            this.takenValueLabel.Values.Text = "0";
            this.takenCaptionLabel.Location = new Point(399, 48);
            this.takenCaptionLabel.Name = "takenCaptionLabel";
            this.takenCaptionLabel.Size = new Size(116, 28);
            this.takenCaptionLabel.StateCommon.ShortText.Font = new Font("宋体", 15f);
            this.takenCaptionLabel.TabIndex = 6;
            this.takenCaptionLabel.Values.Text = "已取走：";
            this.totalValueLabel.Location = new Point(200, 52);
            this.totalValueLabel.Name = "totalValueLabel";
            this.totalValueLabel.Size = new Size(43, 24);
            this.totalValueLabel.StateCommon.ShortText.Color1 = Color.FromArgb(192, 64, 0);
            this.totalValueLabel.StateCommon.ShortText.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.totalValueLabel.TabIndex = 5;
            this.totalValueLabel.Values.Text = "0";
            this.incomeValueLabel.Location = new Point(502, 15);
            this.incomeValueLabel.Name = "incomeValueLabel";
            this.incomeValueLabel.Size = new Size(43, 24);
            this.incomeValueLabel.StateCommon.ShortText.Color1 = Color.DarkGreen;
            this.incomeValueLabel.StateCommon.ShortText.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.incomeValueLabel.TabIndex = 4;
            this.incomeValueLabel.Values.Text = "0";
            this.reservedValueLabel.Location = new Point(200, 15);
            this.reservedValueLabel.Name = "reservedValueLabel";
            this.reservedValueLabel.Size = new Size(43, 24);
            this.reservedValueLabel.StateCommon.ShortText.Color1 = Color.Black;
            this.reservedValueLabel.StateCommon.ShortText.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.reservedValueLabel.TabIndex = 3;
            this.reservedValueLabel.Values.Text = "0";
            this.totalCaptionLabel.Location = new Point(97, 49);
            this.totalCaptionLabel.Name = "totalCaptionLabel";
            this.totalCaptionLabel.Size = new Size(116, 28);
            this.totalCaptionLabel.StateCommon.ShortText.Font = new Font("宋体", 15f);
            this.totalCaptionLabel.TabIndex = 2;
            this.totalCaptionLabel.Values.Text = "合计金额：";
            this.incomeCaptionLabel.Location = new Point(399, 15);
            this.incomeCaptionLabel.Name = "incomeCaptionLabel";
            this.incomeCaptionLabel.Size = new Size(116, 28);
            this.incomeCaptionLabel.StateCommon.ShortText.Font = new Font("宋体", 15f);
            this.incomeCaptionLabel.TabIndex = 1;
            this.incomeCaptionLabel.Values.Text = "取走金额";
            this.reservedCaptionLabel.Location = new Point(97, 15);
            this.reservedCaptionLabel.Name = "reservedCaptionLabel";
            this.reservedCaptionLabel.Size = new Size(116, 28);
            this.reservedCaptionLabel.StateCommon.ShortText.Font = new Font("宋体", 15f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.reservedCaptionLabel.TabIndex = 0;
            this.reservedCaptionLabel.Values.Text = "预留金额：";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(796, 466);
            base.Controls.Add(this.splitContainer);
            base.Controls.Add(this.toolStrip);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Frm钱箱金额管理";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "金额管理(预留为已存入但暂时不能出租，取走为已取走)";
            base.Load += new EventHandler(this.Frm钱箱金额管理_Load);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            ((ISupportInitialize)(this.entryBindingSource)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.entryGrid)).EndInit();
            this.summaryGroupBox.Panel.ResumeLayout(false);
            this.summaryGroupBox.Panel.PerformLayout();
            ((ISupportInitialize)(this.summaryGroupBox)).EndInit();
            this.summaryGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs when the form first shows, before the user can touch the toolbar.
        /// </summary>
        private void Frm钱箱金额管理_Load(object sender, EventArgs e)
        {
            // Selecting index 0 first means a filter run straight after load lists every entry.
            this.rangeComboBox.SelectedIndex = 0;
            // Figures are read before the ledger is listed; both read straight from the
            // repositories.
            this.RefreshSummary();
            this.LoadAllEntries();
        }

        /// <summary>
        /// Sets all four labels in 0.00 form, and WithdrawAll later parses the total label, so this
        /// label text also serves as data.
        /// </summary>
        private void RefreshSummary()
        {
            AccountBalance balance = this.balanceRepository.LoadRecord();
            // With no balance record every figure shows as 0 instead of failing.
            if (balance == null)
            {
                this.reservedValueLabel.Text = "0";
                this.incomeValueLabel.Text = "0";
                this.takenValueLabel.Text = "0";
                this.totalValueLabel.Text = "0";
            }
            else
            {
                this.reservedValueLabel.Text = balance.预留金额.ToString("0.00");
                this.incomeValueLabel.Text = balance.进帐金额.ToString("0.00");
                this.takenValueLabel.Text = balance.取走金额.ToString("0.00");
                // The total is reserved plus income; the taken amount is shown but not added. For
                // example, reserved 10.00 and income 5.50 show a total of 15.50.
                this.totalValueLabel.Text = (balance.预留金额 + balance.进帐金额).ToString("0.00");
            }
        }

        /// <summary>
        /// Binds every ledger entry whatever the combo box shows; used after load, after the dialog
        /// closes and after a withdrawal.
        /// </summary>
        private void LoadAllEntries()
        {
            List<LedgerEntry> entries = this.ledgerRepository.GetAllEntries();
            // A new binding collection replaces the grid's data on every load, so no earlier
            // filter stays in effect.
            this.entryBindingSource.DataSource = new BindingCollection<LedgerEntry>(entries);
        }

        /// <summary>
        /// The mode string is passed unchanged to the dialog host; the two toolbar buttons that
        /// call this each pass a different one.
        /// </summary>
        private void OpenEntryForm(string mode)
        {
            new CashBox.EntryFormHost(mode).ShowDialog(this);
            // The dialog is modal, so the figures and ledger reload only after it closes and show
            // any changes it made.
            this.RefreshSummary();
            this.LoadAllEntries();
        }

        /// <summary>
        /// Turns the combo index into an inclusive start and end day and binds the matching
        /// entries; each path either returns early or replaces the grid data.
        /// </summary>
        private void QueryByRange()
        {
            DateTime startDate = default(DateTime);
            DateTime endDate = default(DateTime);
            TimeSpan timeSpan = default(TimeSpan);
            int selectedIndex = this.rangeComboBox.SelectedIndex;
            switch (selectedIndex)
            {
                case 0:
                    // Index 0 lists all entries with no date bounds and skips the range query.
                    this.LoadAllEntries();
                    return;
                // Indexes 1 to 3 use one helper day for both bounds, so the query covers that
                // single day.
                case 1:
                    startDate = this.dateHelper.取今天();
                    endDate = startDate;
                    break;
                case 2:
                    startDate = this.dateHelper.取昨天();
                    endDate = startDate;
                    break;
                case 3:
                    startDate = this.dateHelper.取前天();
                    endDate = startDate;
                    break;
                // Indexes 4 to 7 take both bounds from a matching pair of helper calls, giving a
                // span of several days.
                case 4:
                    startDate = this.dateHelper.取本周第一天();
                    endDate = this.dateHelper.取本周最后一天();
                    break;
                case 5:
                    startDate = this.dateHelper.取上周第一天();
                    endDate = this.dateHelper.取上周最后一天();
                    break;
                case 6:
                    startDate = this.dateHelper.取本月第一天();
                    endDate = this.dateHelper.取本月最后一天();
                    break;
                case 7:
                    startDate = this.dateHelper.取上月第一天();
                    endDate = this.dateHelper.取上月最后一天();
                    break;
                case 8:
                    // Index 8 needs a positive whole number in the days box; anything else shows a
                    // prompt and leaves the grid unchanged.
                    if (!this.validator.匹配正整数(this.daysTextBox.Text.Trim()))
                    {
                        Frm钱箱金额管理.ShowMessage("请输入正确的天数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // The day count moves the start date back from today, so the range is the
                    // days before today plus today.
                    timeSpan = new TimeSpan(Convert.ToInt32(this.daysTextBox.Text.Trim()), 0, 0, 0);
                    startDate = this.dateHelper.取今天().Subtract(timeSpan);
                    endDate = this.dateHelper.取今天();
                    break;
                default:
                    break;
            }
            // The end bound is the last second of endDate's day, so a single-day range covers
            // 00:00:00 to 23:59:59; for index 8 with 3 days typed, 00:00:00 three days ago runs to
            // the end of today. An index outside the switch leaves both dates at
            // DateTime's default and queries that one day.
            List<LedgerEntry> entries = new List<LedgerEntry>(this.ledgerRepository.GetEntriesBetween(startDate.Date, endDate.Date.AddDays(1.0).AddSeconds(-1.0)));
            // Wrapping the result the same way LoadAllEntries does keeps the grid bound to a fresh
            // collection after a query too.
            this.entryBindingSource.DataSource = new BindingCollection<LedgerEntry>(entries);
        }

        /// <summary>
        /// Only a Yes answer continues; No leaves the ledger and balance untouched.
        /// </summary>
        private void WithdrawAll()
        {
            if (Frm钱箱金额管理.ShowMessage("是否要提取零钱？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
            {
                return;
            }
            // A new repository instance, not the balanceRepository field, performs both the load
            // and the later delete.
            global::LedgerData.LedgerRepository repository = new global::LedgerData.LedgerRepository();
            AccountBalance balance = repository.LoadRecord();
            // With no balance record there is nothing to clear, so neither a ledger entry nor a
            // delete happens.
            if (balance == null)
            {
                return;
            }
            LedgerEntry entry = new LedgerEntry();
            entry.日期 = DateTime.Now;
            entry.预留金额 = balance.预留金额;
            // The amount comes from the total label as last shown by RefreshSummary, not from the
            // record just loaded, so it equals reserved plus income only if nothing changed the
            // balance since the last refresh.
            entry.操作金额 = Convert.ToSingle(this.totalValueLabel.Text);
            entry.类型 = "线下提取零钱";
            entry.进账金额 = balance.进帐金额;
            // Remaining is set to 0 because the balance data is deleted right after this entry is
            // saved.
            entry.剩余金额 = 0f;
            entry.备注 = "提取零钱";
            // The ledger entry is written before the balance record is deleted, so the withdrawal
            // is recorded with the amounts it cleared; swapping the two calls would record a zero
            // balance.
            this.ledgerRepository.InsertEntry(entry);
            repository.DeleteAll();
            // Refreshing after the delete shows the cleared figures and puts the new withdrawal
            // entry in the grid.
            this.RefreshSummary();
            this.LoadAllEntries();
        }

        /// <summary>
        /// Starts the confirmed withdrawal of all reserved and income amounts.
        /// </summary>
        private void withdrawButton_Click(object sender, EventArgs e)
        {
            this.WithdrawAll();
        }

        /// <summary>
        /// Opens the entry dialog in one mode; the figures and grid reload when it closes.
        /// </summary>
        private void depositButton_Click(object sender, EventArgs e)
        {
            this.OpenEntryForm("搜索完成");
        }

        /// <summary>
        /// Opens the same dialog as depositButton_Click, only with the other mode string.
        /// </summary>
        private void takeOutButton_Click(object sender, EventArgs e)
        {
            this.OpenEntryForm("取钱管理");
        }

        /// <summary>
        /// Runs the range query for the current combo selection.
        /// </summary>
        private void filterButton_Click(object sender, EventArgs e)
        {
            this.QueryByRange();
        }

        /// <summary>
        /// e.Handled is never set, so every key, Enter included, still reaches the text box.
        /// </summary>
        private void daysTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the days box runs the same range query as the filter button.
            if (e.KeyChar == '\r')
            {
                this.QueryByRange();
            }
        }

        /// <summary>
        /// Every prompt on this screen goes through here so they all use the Krypton message box.
        /// </summary>
        internal static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return KryptonMessageBox.Show(text, caption, buttons, icon);
        }
    }
}
