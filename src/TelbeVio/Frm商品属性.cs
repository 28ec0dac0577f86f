/*
 * Maintains three lists in one tabbed window: records with a code and a name held by
 * itemRepository, categories held by entryRepository, and attribute values held by
 * productRepository. Each tab pairs text boxes and toolbar buttons with a read-only grid. A button
 * click or the Enter key runs an add, update or delete method that checks the trimmed text, calls
 * that tab's repository, and then reloads the whole list into the tab's BindingSource. Selected
 * rows are turned back into model objects by reading grid cells by column name, so the names used
 * in the Get... helpers must be among the column names given in InitializeComponent. The
 * constructor colours the tab control from Config.xml once the controls exist, and the Load
 * handler fills all three grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using SkenuoBlocs;
using App.Partners;
using Inventory;
using Inventory.Data;
using ItemData;
using Localization;
using Models2;
using Storage;

namespace TelbeVio
{
    /// <summary>
    /// Three-tab maintenance window. Each tab binds a read-only, full-row-select grid to its own
    /// BindingSource and repository, and reloads the whole list after every insert, update or
    /// delete.
    /// </summary>
    public class Frm商品属性 : KryptonForm
    {
        /// <summary>
        /// Bound to recordGrid. ReloadRecords replaces its DataSource with a fresh list each time,
        /// so the grid shows only what itemRepository last returned.
        /// </summary>
        private BindingSource recordBindingSource;
        /// <summary>
        /// Bound to entryGrid and refilled by ReloadItems after every category insert or delete.
        /// </summary>
        private BindingSource entryBindingSource;
        private BindingSource spareBindingSource;
        /// <summary>
        /// Bound to valueGrid and refilled by ReloadValues after every attribute value insert or
        /// delete.
        /// </summary>
        private BindingSource valueBindingSource;
        /// <summary>
        /// Each repository is created once with the form and used by one tab only: entryRepository
        /// by the category methods, productRepository by the value methods, and itemRepository by
        /// the record methods.
        /// </summary>
        private SqlEntryRepository entryRepository = new SqlEntryRepository();
        private ProductRepository productRepository = new ProductRepository();
        private ItemRepository itemRepository = new ItemRepository();
        /// <summary>
        /// Set only in UpdateRecord from the first selected row. It holds an object rebuilt from
        /// grid cells, not the instance in the bound list, and it keeps that value after the
        /// update.
        /// </summary>
        private Partner currentRecord;
        private KryptonDataGridView entryGrid;
        private KryptonDataGridView valueGrid;
        private KryptonDataGridView recordGrid;
        private ErrorProvider errorProvider;
        private IContainer components = null;
        private KryptonLabel recordCodeLabel;
        private KryptonLabel recordNameLabel;
        private KryptonLabel entryNameLabel;
        private KryptonLabel valueNameLabel;
        private KryptonPanel mainPanel;
        private ToolStrip extraToolStrip;
        private SkDataGridView gridHelper;
        private TabControlEx tabControl;
        private TabPage recordTabPage;
        private TabPage entryTabPage;
        private TabPage valueTabPage;
        private ToolStrip recordToolStrip;
        private ToolStrip entryToolStrip;
        private ToolStrip valueToolStrip;
        private ToolStripSeparator recordSeparator1;
        private ToolStripSeparator recordSeparator2;
        private ToolStripSeparator entrySeparator;
        private ToolStripSeparator valueSeparator;
        private ToolStripButton valueDeleteButton;
        private ToolStripButton entryDeleteButton;
        private ToolStripButton recordDeleteButton;
        private ToolStripButton entrySaveButton;
        private ToolStripButton valueAddButton;
        private ToolStripButton recordAddButton;
        private ToolStripButton recordModifyButton;
        private KryptonTextBox entryNameTextBox;
        private KryptonTextBox valueNameTextBox;
        private KryptonTextBox recordCodeTextBox;
        private KryptonTextBox recordNameTextBox;
        private DataGridViewTextBoxColumn entryIdColumn;
        private DataGridViewTextBoxColumn entryNameColumn;
        private DataGridViewTextBoxColumn valueIdColumn;
        private DataGridViewTextBoxColumn valueNameColumn;
        private DataGridViewTextBoxColumn recordIdColumn;
        private DataGridViewTextBoxColumn recordCodeColumn;
        private DataGridViewTextBoxColumn recordNameColumn;

        #region 构造函数
        /// <summary>
        /// Internal, so the window can only be created from inside this assembly. Creating it reads
        /// Config.xml, so a failing read stops construction.
        /// </summary>
        internal Frm商品属性()
        {
             // Created before InitializeComponent; the row-number handlers call it once painting
             // starts.
             gridHelper = new SkDataGridView();
             InitializeComponent();
             // This runs after InitializeComponent so that tabControl exists and the configured
             // colour replaces the BackColor set by the designer.
             ApplyTabColor();
        }
        #endregion

        /// <summary>
        /// A plain wrapper with no checks. UpdateRecord assigns it before reading it, so a stale
        /// value from an earlier update is never used.
        /// </summary>
        private Partner CurrentRecord
        {
            get { return currentRecord; }
            set { currentRecord = value; }
        }

        /// <summary>
        /// components owns the binding sources and the error provider, so disposing it releases
        /// them with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true. The base call runs in
            // both cases, so the form's own resources and child controls are still released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs, their toolbars, text boxes and grids, and wires every Click,
        /// KeyPress, Enter and RowPostPaint handler. Layout is suspended while properties are set
        /// and resumed at the end. Control names and display texts come from StringTable by number.
        /// All three grids are read-only, full-row-select and refuse user add or delete, and
        /// AutoGenerateColumns is false. As a result, every data change goes through the toolbar
        /// buttons or the Enter key. Each ID column is hidden but stays available for the Get...
        /// helpers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm商品属性));
            mainPanel = new KryptonPanel();
            tabControl = new TabControlEx();
            recordTabPage = new TabPage();
            recordToolStrip = new ToolStrip();
            recordAddButton = new ToolStripButton();
            recordSeparator1 = new ToolStripSeparator();
            recordModifyButton = new ToolStripButton();
            recordSeparator2 = new ToolStripSeparator();
            recordDeleteButton = new ToolStripButton();
            recordGrid = new KryptonDataGridView();
            recordIdColumn = new DataGridViewTextBoxColumn();
            recordCodeColumn = new DataGridViewTextBoxColumn();
            recordNameColumn = new DataGridViewTextBoxColumn();
            recordBindingSource = new BindingSource(components);
            recordCodeTextBox = new KryptonTextBox();
            recordCodeLabel = new KryptonLabel();
            recordNameTextBox = new KryptonTextBox();
            recordNameLabel = new KryptonLabel();
            entryTabPage = new TabPage();
            entryToolStrip = new ToolStrip();
            entrySaveButton = new ToolStripButton();
            entrySeparator = new ToolStripSeparator();
            entryDeleteButton = new ToolStripButton();
            entryNameTextBox = new KryptonTextBox();
            entryNameLabel = new KryptonLabel();
            entryGrid = new KryptonDataGridView();
            entryNameColumn = new DataGridViewTextBoxColumn();
            entryIdColumn = new DataGridViewTextBoxColumn();
            entryBindingSource = new BindingSource(components);
            valueTabPage = new TabPage();
            valueToolStrip = new ToolStrip();
            valueAddButton = new ToolStripButton();
            valueSeparator = new ToolStripSeparator();
            valueDeleteButton = new ToolStripButton();
            valueNameTextBox = new KryptonTextBox();
            valueNameLabel = new KryptonLabel();
            valueGrid = new KryptonDataGridView();
            valueNameColumn = new DataGridViewTextBoxColumn();
            valueIdColumn = new DataGridViewTextBoxColumn();
            valueBindingSource = new BindingSource(components);
            spareBindingSource = new BindingSource(components);
            errorProvider = new ErrorProvider(components);
            extraToolStrip = new ToolStrip();
            mainPanel.BeginInit();
            mainPanel.SuspendLayout();
            tabControl.SuspendLayout();
            recordTabPage.SuspendLayout();
            recordToolStrip.SuspendLayout();
            ((ISupportInitialize)recordGrid).BeginInit();
            ((ISupportInitialize)recordBindingSource).BeginInit();
            entryTabPage.SuspendLayout();
            entryToolStrip.SuspendLayout();
            ((ISupportInitialize)entryGrid).BeginInit();
            ((ISupportInitialize)entryBindingSource).BeginInit();
            valueTabPage.SuspendLayout();
            valueToolStrip.SuspendLayout();
            ((ISupportInitialize)valueGrid).BeginInit();
            ((ISupportInitialize)valueBindingSource).BeginInit();
            ((ISupportInitialize)spareBindingSource).BeginInit();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();

            mainPanel.Controls.Add(tabControl);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = StringTable.P04V6YILE29(121776);
            mainPanel.Size = new Size(580, 377);
            mainPanel.TabIndex = 7;

            tabControl.ArrowColor = Color.FromArgb(0, 79, 125);
            tabControl.BackColor = Color.FromArgb(187, 206, 230);
            tabControl.BaseColor = Color.FromArgb(223, 235, 247);
            tabControl.BorderColor = Color.FromArgb(152, 170, 188);
            tabControl.Controls.Add(recordTabPage);
            tabControl.Controls.Add(entryTabPage);
            tabControl.Controls.Add(valueTabPage);
            tabControl.ItemSize = new Size(54, 30);
            tabControl.Location = new Point(3, 3);
            tabControl.Multiline = true;
            tabControl.Name = StringTable.P04V6YILE29(121806);
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(573, 368);
            tabControl.TabIndex = 1;

            recordTabPage.Controls.Add(recordToolStrip);
            recordTabPage.Controls.Add(recordGrid);
            recordTabPage.Controls.Add(recordCodeTextBox);
            recordTabPage.Controls.Add(recordCodeLabel);
            recordTabPage.Controls.Add(recordNameTextBox);
            recordTabPage.Controls.Add(recordNameLabel);
            recordTabPage.Location = new Point(4, 34);
            recordTabPage.Name = StringTable.P04V6YILE29(121836);
            recordTabPage.Padding = new Padding(3);
            recordTabPage.Size = new Size(565, 330);
            recordTabPage.TabIndex = 0;
            recordTabPage.Text = StringTable.P04V6YILE29(121856);

            recordToolStrip.Font = new Font(StringTable.P04V6YILE29(121864), 9f);
            recordToolStrip.Items.AddRange(new ToolStripItem[] {
                recordAddButton,
                recordSeparator1,
                recordModifyButton,
                recordSeparator2,
                recordDeleteButton});
            recordToolStrip.Location = new Point(3, 3);
            recordToolStrip.Name = StringTable.P04V6YILE29(121908);
            recordToolStrip.Size = new Size(559, 25);
            recordToolStrip.TabIndex = 97;
            recordToolStrip.Text = StringTable.P04V6YILE29(121932);

            recordAddButton.Image = (Image)resources.GetObject(StringTable.P04V6YILE29(121956));
            recordAddButton.ImageTransparentColor = Color.Magenta;
            recordAddButton.Name = StringTable.P04V6YILE29(121990);
            recordAddButton.Size = new Size(75, 22);
            recordAddButton.Text = StringTable.P04V6YILE29(122012);
            recordAddButton.Click += new EventHandler(JbAddBTN_Click);

            recordSeparator1.Name = StringTable.P04V6YILE29(122024);
            recordSeparator1.Size = new Size(6, 25);

            recordModifyButton.Image = (Image)resources.GetObject(StringTable.P04V6YILE29(122066));
            recordModifyButton.ImageTransparentColor = Color.Magenta;
            recordModifyButton.Name = StringTable.P04V6YILE29(122100);
            recordModifyButton.Size = new Size(75, 22);
            recordModifyButton.Text = StringTable.P04V6YILE29(122122);
            recordModifyButton.Click += new EventHandler(JbModifyBTN_Click);

            recordSeparator2.Name = StringTable.P04V6YILE29(122134);
            recordSeparator2.Size = new Size(6, 25);

            recordDeleteButton.Image = (Image)resources.GetObject(StringTable.P04V6YILE29(122176));
            recordDeleteButton.ImageTransparentColor = Color.Magenta;
            recordDeleteButton.Name = StringTable.P04V6YILE29(122210);
            recordDeleteButton.Size = new Size(75, 22);
            recordDeleteButton.Text = StringTable.P04V6YILE29(122232);
            recordDeleteButton.Click += new EventHandler(JbDelBTN_Click);

            recordGrid.AllowUserToAddRows = false;
            recordGrid.AllowUserToDeleteRows = false;
            recordGrid.AutoGenerateColumns = false;
            recordGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            recordGrid.Columns.AddRange(new DataGridViewColumn[] {
                recordIdColumn,
                recordCodeColumn,
                recordNameColumn});
            recordGrid.DataSource = recordBindingSource;
            recordGrid.GridStyles.Style = DataGridViewStyle.Mixed;
            recordGrid.GridStyles.StyleBackground = (PaletteBackStyle)26;
            recordGrid.GridStyles.StyleColumn = GridStyle.Sheet;
            recordGrid.GridStyles.StyleDataCells = GridStyle.Sheet;
            recordGrid.GridStyles.StyleRow = GridStyle.Sheet;
            recordGrid.Location = new Point(6, 94);
            recordGrid.Name = StringTable.P04V6YILE29(122244);
            recordGrid.ReadOnly = true;
            recordGrid.RowTemplate.Height = 23;
            recordGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            recordGrid.Size = new Size(556, 233);
            recordGrid.TabIndex = 88;
            recordGrid.TabStop = false;
            recordGrid.CellMouseClick += new DataGridViewCellMouseEventHandler(DataGridView1_CellMouseClick);
            recordGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(GridView2_RowPostPaint1);

            recordIdColumn.DataPropertyName = StringTable.P04V6YILE29(122262);
            recordIdColumn.HeaderText = StringTable.P04V6YILE29(122270);
            recordIdColumn.Name = StringTable.P04V6YILE29(122278);
            recordIdColumn.ReadOnly = true;
            recordIdColumn.Visible = false;

            recordCodeColumn.DataPropertyName = StringTable.P04V6YILE29(122290);
            recordCodeColumn.HeaderText = StringTable.P04V6YILE29(122298);
            recordCodeColumn.Name = StringTable.P04V6YILE29(122310);
            recordCodeColumn.ReadOnly = true;

            recordNameColumn.DataPropertyName = StringTable.P04V6YILE29(122322);
            recordNameColumn.HeaderText = StringTable.P04V6YILE29(122330);
            recordNameColumn.Name = StringTable.P04V6YILE29(122342);
            recordNameColumn.ReadOnly = true;

            recordCodeTextBox.Location = new Point(79, 40);
            recordCodeTextBox.Name = StringTable.P04V6YILE29(122354);
            recordCodeTextBox.Size = new Size(88, 21);
            recordCodeTextBox.TabIndex = 0;
            recordCodeTextBox.Enter += new EventHandler(recordCodeTextBox_Enter);

            recordCodeLabel.Location = new Point(15, 40);
            recordCodeLabel.Name = StringTable.P04V6YILE29(122372);
            recordCodeLabel.Size = new Size(78, 18);
            recordCodeLabel.TabIndex = 89;
            recordCodeLabel.Values.Text = StringTable.P04V6YILE29(122402);

            recordNameTextBox.Location = new Point(79, 67);
            recordNameTextBox.Name = StringTable.P04V6YILE29(122416);
            recordNameTextBox.Size = new Size(88, 21);
            recordNameTextBox.TabIndex = 1;
            recordNameTextBox.Enter += new EventHandler(recordNameTextBox_Enter);
            recordNameTextBox.KeyPress += new KeyPressEventHandler(txtDetail_KeyPress);

            recordNameLabel.Location = new Point(15, 67);
            recordNameLabel.Name = StringTable.P04V6YILE29(122434);
            recordNameLabel.Size = new Size(78, 18);
            recordNameLabel.TabIndex = 90;
            recordNameLabel.Values.Text = StringTable.P04V6YILE29(122464);

            entryTabPage.Controls.Add(entryToolStrip);
            entryTabPage.Controls.Add(entryNameTextBox);
            entryTabPage.Controls.Add(entryNameLabel);
            entryTabPage.Controls.Add(entryGrid);
            entryTabPage.Location = new Point(4, 34);
            entryTabPage.Name = StringTable.P04V6YILE29(122478);
            entryTabPage.Padding = new Padding(3);
            entryTabPage.Size = new Size(565, 330);
            entryTabPage.TabIndex = 2;
            entryTabPage.Text = StringTable.P04V6YILE29(122498);

            entryToolStrip.Font = new Font(StringTable.P04V6YILE29(122506), 9f);
            entryToolStrip.Items.AddRange(new ToolStripItem[] {
                entrySaveButton,
                entrySeparator,
                entryDeleteButton});
            entryToolStrip.Location = new Point(3, 3);
            entryToolStrip.Name = StringTable.P04V6YILE29(122550);
            entryToolStrip.Size = new Size(559, 25);
            entryToolStrip.TabIndex = 108;
            entryToolStrip.Text = StringTable.P04V6YILE29(122574);

            entrySaveButton.Image = (Image)resources.GetObject(StringTable.P04V6YILE29(122598));
            entrySaveButton.ImageTransparentColor = Color.Magenta;
            entrySaveButton.Name = StringTable.P04V6YILE29(122632);
            entrySaveButton.Size = new Size(75, 22);
            entrySaveButton.Text = StringTable.P04V6YILE29(122654);
            entrySaveButton.Click += new EventHandler(JbModifyBTN1_Click);

            entrySeparator.Name = StringTable.P04V6YILE29(122666);
            entrySeparator.Size = new Size(6, 25);

            entryDeleteButton.Image = (Image)resources.GetObject(StringTable.P04V6YILE29(122708));
            entryDeleteButton.ImageTransparentColor = Color.Magenta;
            entryDeleteButton.Name = StringTable.P04V6YILE29(122742);
            entryDeleteButton.Size = new Size(75, 22);
            entryDeleteButton.Text = StringTable.P04V6YILE29(122764);
            entryDeleteButton.Click += new EventHandler(JbDelBTN1_Click);

            entryNameTextBox.Location = new Point(78, 57);
            entryNameTextBox.Name = StringTable.P04V6YILE29(122776);
            entryNameTextBox.Size = new Size(88, 21);
            entryNameTextBox.TabIndex = 104;
            entryNameTextBox.KeyPress += new KeyPressEventHandler(txtEnter_KeyPress);

            entryNameLabel.Location = new Point(14, 58);
            entryNameLabel.Name = StringTable.P04V6YILE29(122794);
            entryNameLabel.Size = new Size(78, 18);
            entryNameLabel.TabIndex = 102;
            entryNameLabel.Values.Text = StringTable.P04V6YILE29(122824);

            entryGrid.AllowUserToAddRows = false;
            entryGrid.AllowUserToDeleteRows = false;
            entryGrid.AutoGenerateColumns = false;
            entryGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            entryGrid.Columns.AddRange(new DataGridViewColumn[] {
                entryNameColumn,
                entryIdColumn});
            entryGrid.DataSource = entryBindingSource;
            entryGrid.GridStyles.Style = DataGridViewStyle.Mixed;
            entryGrid.GridStyles.StyleBackground = (PaletteBackStyle)26;
            entryGrid.GridStyles.StyleColumn = GridStyle.Sheet;
            entryGrid.GridStyles.StyleDataCells = GridStyle.Sheet;
            entryGrid.GridStyles.StyleRow = GridStyle.Sheet;
            entryGrid.Location = new Point(3, 84);
            entryGrid.Name = StringTable.P04V6YILE29(122838);
            entryGrid.ReadOnly = true;
            entryGrid.RowTemplate.Height = 23;
            entryGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            entryGrid.Size = new Size(556, 240);
            entryGrid.TabIndex = 90;
            entryGrid.TabStop = false;
            entryGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(GridView1_RowPostPaint);

            entryNameColumn.DataPropertyName = StringTable.P04V6YILE29(122856);
            entryNameColumn.HeaderText = StringTable.P04V6YILE29(122864);
            entryNameColumn.Name = StringTable.P04V6YILE29(122876);
            entryNameColumn.ReadOnly = true;

            entryIdColumn.DataPropertyName = StringTable.P04V6YILE29(122888);
            entryIdColumn.HeaderText = StringTable.P04V6YILE29(122896);
            entryIdColumn.Name = StringTable.P04V6YILE29(122904);
            entryIdColumn.ReadOnly = true;
            entryIdColumn.Visible = false;

            valueTabPage.Controls.Add(valueToolStrip);
            valueTabPage.Controls.Add(valueNameTextBox);
            valueTabPage.Controls.Add(valueNameLabel);
            valueTabPage.Controls.Add(valueGrid);
            valueTabPage.Location = new Point(4, 34);
            valueTabPage.Name = StringTable.P04V6YILE29(122916);
            valueTabPage.Padding = new Padding(3);
            valueTabPage.Size = new Size(565, 330);
            valueTabPage.TabIndex = 3;
            valueTabPage.Text = StringTable.P04V6YILE29(122936);

            valueToolStrip.Font = new Font(StringTable.P04V6YILE29(122944), 9f);
            valueToolStrip.Items.AddRange(new ToolStripItem[] {
                valueAddButton,
                valueSeparator,
                valueDeleteButton});
            valueToolStrip.Location = new Point(3, 3);
            valueToolStrip.Name = StringTable.P04V6YILE29(122988);
            valueToolStrip.Size = new Size(559, 25);
            valueToolStrip.TabIndex = 112;
            valueToolStrip.Text = StringTable.P04V6YILE29(123012);

            valueAddButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            valueAddButton.Image = (Image)resources.GetObject(StringTable.P04V6YILE29(123036));
            valueAddButton.ImageTransparentColor = Color.Magenta;
            valueAddButton.Name = StringTable.P04V6YILE29(123070);
            valueAddButton.Size = new Size(59, 22);
            valueAddButton.Text = StringTable.P04V6YILE29(123092);
            valueAddButton.Click += new EventHandler(JbAddBTN1_Click);

            valueSeparator.Name = StringTable.P04V6YILE29(123104);
            valueSeparator.Size = new Size(6, 25);

            valueDeleteButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            valueDeleteButton.Image = (Image)resources.GetObject(StringTable.P04V6YILE29(123146));
            valueDeleteButton.ImageTransparentColor = Color.Magenta;
            valueDeleteButton.Name = StringTable.P04V6YILE29(123176);
            valueDeleteButton.Size = new Size(59, 22);
            valueDeleteButton.Text = StringTable.P04V6YILE29(123194);
            valueDeleteButton.Click += new EventHandler(ToolTSBtnDel_Click);

            valueNameTextBox.Location = new Point(79, 51);
            valueNameTextBox.Name = StringTable.P04V6YILE29(123206);
            valueNameTextBox.Size = new Size(88, 21);
            valueNameTextBox.TabIndex = 109;
            valueNameTextBox.KeyPress += new KeyPressEventHandler(tetEnterJcy_KeyPress);

            valueNameLabel.Location = new Point(15, 52);
            valueNameLabel.Name = StringTable.P04V6YILE29(123224);
            valueNameLabel.Size = new Size(78, 18);
            valueNameLabel.TabIndex = 108;
            valueNameLabel.Values.Text = StringTable.P04V6YILE29(123254);

            valueGrid.AllowUserToAddRows = false;
            valueGrid.AllowUserToDeleteRows = false;
            valueGrid.AutoGenerateColumns = false;
            valueGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            valueGrid.Columns.AddRange(new DataGridViewColumn[] {
                valueNameColumn,
                valueIdColumn});
            valueGrid.DataSource = valueBindingSource;
            valueGrid.GridStyles.Style = DataGridViewStyle.Mixed;
            valueGrid.GridStyles.StyleBackground = (PaletteBackStyle)26;
            valueGrid.GridStyles.StyleColumn = GridStyle.Sheet;
            valueGrid.GridStyles.StyleDataCells = GridStyle.Sheet;
            valueGrid.GridStyles.StyleRow = GridStyle.Sheet;
            valueGrid.Location = new Point(6, 78);
            valueGrid.Name = StringTable.P04V6YILE29(123268);
            valueGrid.ReadOnly = true;
            valueGrid.RowTemplate.Height = 23;
            valueGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            valueGrid.Size = new Size(556, 249);
            valueGrid.TabIndex = 90;
            valueGrid.TabStop = false;
            valueGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(GridView2_RowPostPaint);

            valueNameColumn.DataPropertyName = StringTable.P04V6YILE29(123286);
            valueNameColumn.HeaderText = StringTable.P04V6YILE29(123294);
            valueNameColumn.Name = StringTable.P04V6YILE29(123306);
            valueNameColumn.ReadOnly = true;

            valueIdColumn.DataPropertyName = StringTable.P04V6YILE29(123318);
            valueIdColumn.HeaderText = StringTable.P04V6YILE29(123326);
            valueIdColumn.Name = StringTable.P04V6YILE29(123334);
            valueIdColumn.ReadOnly = true;
            valueIdColumn.Visible = false;

            errorProvider.ContainerControl = this;
            errorProvider.Icon = (Icon)resources.GetObject(StringTable.P04V6YILE29(123346));

            extraToolStrip.AutoSize = false;
            extraToolStrip.CanOverflow = false;
            extraToolStrip.Dock = DockStyle.None;
            extraToolStrip.Font = new Font(StringTable.P04V6YILE29(123366), 9f);
            extraToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            extraToolStrip.Location = new Point(133, 3);
            extraToolStrip.Name = StringTable.P04V6YILE29(123410);
            extraToolStrip.Size = new Size(559, 25);
            extraToolStrip.TabIndex = 116;

            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(580, 377);
            Controls.Add(mainPanel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.P04V6YILE29(123440);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = StringTable.P04V6YILE29(123458);
            Load += new EventHandler(Frm商品属性_Load);
            mainPanel.EndInit();
            mainPanel.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            recordTabPage.ResumeLayout(false);
            recordTabPage.PerformLayout();
            recordToolStrip.ResumeLayout(false);
            recordToolStrip.PerformLayout();
            ((ISupportInitialize)recordGrid).EndInit();
            ((ISupportInitialize)recordBindingSource).EndInit();
            entryTabPage.ResumeLayout(false);
            entryTabPage.PerformLayout();
            entryToolStrip.ResumeLayout(false);
            entryToolStrip.PerformLayout();
            ((ISupportInitialize)entryGrid).EndInit();
            ((ISupportInitialize)entryBindingSource).EndInit();
            valueTabPage.ResumeLayout(false);
            valueTabPage.PerformLayout();
            valueToolStrip.ResumeLayout(false);
            valueToolStrip.PerformLayout();
            ((ISupportInitialize)valueGrid).EndInit();
            ((ISupportInitialize)valueBindingSource).EndInit();
            ((ISupportInitialize)spareBindingSource).EndInit();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
        }

        #region 窗体加载

        /// <summary>
        /// GridView1设置行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Passes entryGrid and the paint arguments to gridHelper.绘制行号 after each row is
            // painted.
            gridHelper.绘制行号(entryGrid, e);
        }
        /// <summary>
        /// GridView2设置行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView2_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Does the same for valueGrid, even though the handler name differs from the grid it
            // serves.
            gridHelper.绘制行号(valueGrid, e);
        }

       #endregion

                
                /// <summary>
        /// GridView3行点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on a header or empty area can leave no row selected; returning keeps the
            // text boxes unchanged.
            if (recordGrid.SelectedRows.Count == 0)
            {
                return;
            }

            // Cells are looked up by column Name; a name that no column in recordGrid carries
            // throws ArgumentException, and an empty cell value throws on ToString.
            recordCodeTextBox.Text = recordGrid.SelectedRows[0].Cells["XlhZdBm"].Value.ToString();
            // These two boxes are what UpdateRecord reads, so clicking a row, editing the text and
            // pressing Modify changes that row.
            recordNameTextBox.Text = recordGrid.SelectedRows[0].Cells["XlhZdMc"].Value.ToString();

        }


        /// <summary>
        /// GridView3设置行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView2_RowPostPaint1(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            gridHelper.绘制行号(recordGrid, e);
        }

        /// <summary>
        /// Runs after the constructor, so the grids stay empty until the form is first shown.
        /// </summary>
        private void Frm商品属性_Load(object sender, EventArgs e)
        {
            // Each grid is loaded from its own repository; the order among the three calls carries
            // no dependency.
            ReloadRecords();
            ReloadItems();
            ReloadValues();
        }

        #region 类别模块_快捷键
        /// <summary>
        /// The record tab's Add button inserts a new record from the code and name boxes.
        /// </summary>
        private void JbAddBTN_Click(object sender, EventArgs e)
        {
            AddNewRecord();
        }

        /// <summary>
        /// The Modify button runs UpdateRecord, which updates the selected record from the two text
        /// boxes.
        /// </summary>
        private void JbModifyBTN_Click(object sender, EventArgs e)
        {
            UpdateRecord();
        }

        /// <summary>
        /// The Delete button runs DeleteSelectedRecords, which asks for confirmation and deletes every
        /// selected record.
        /// </summary>
        private void JbDelBTN_Click(object sender, EventArgs e)
        {
            DeleteSelectedRecords();
        }

        #endregion
                /// <summary>
        /// 属性值添加
        /// </summary>
        internal void AddAttribute()
        {
            // Trim makes a whitespace-only entry count as empty, and the trimmed text is the value
            // checked and stored.
            if (valueNameTextBox.Text.Trim().Length == 0)
            {
                // A blank name shows a warning and returns before any repository call.
                KryptonMessageBox.Show("类编号不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The duplicate check uses the same trimmed text that is stored as the name. A match
            // stops the insert and selects the text for retyping.
            if (productRepository.GetById(valueNameTextBox.Text.Trim()) != null)
            {
                // The trimmed name string is passed to GetById. Any non-null result counts as a
                // duplicate.
                KryptonMessageBox.Show(StringTable.P04V6YILE29(123610), "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                valueNameTextBox.SelectAll();
                return;
            }

            // Only 名称 is set before the insert; the other Item fields keep their defaults.
            Item newItem = new Item();

            newItem.名称 = valueNameTextBox.Text.Trim();
            // Insert gets an Item whose only assigned field is 名称.
            productRepository.Insert(newItem);

            // The grid is refilled from the repository rather than having newItem appended, so it
            // shows the list as stored.
            ReloadValues();

        }

        /// <summary>
        /// 读取所有记录并显示至Gridview3
        /// </summary>
        internal void ReloadRecords()
        {
            // This empty list is discarded as soon as GetAllItems returns. The grid binds to the
            // repository's list.
            List<Partner> records = new List<Partner>();
            records = itemRepository.GetAllItems();
            // Kept false before binding so that only the designer columns show and the cell names
            // used elsewhere still resolve.
            recordGrid.AutoGenerateColumns = false;
            // Replacing DataSource resets the grid's rows, so rows selected before the reload are
            // not kept.
            recordBindingSource.DataSource = records;
        }

        internal void DeleteSelectedRecords()
        {
            // This placeholder is replaced by the copied selection once the user confirms.
            List<Partner> selectedRecords = new List<Partner>();

            // With no row selected, the user is told and nothing is asked or deleted.
            if (recordGrid.SelectedRows.Count == 0)
            {
                KryptonMessageBox.Show(StringTable.P04V6YILE29(124206), "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Any answer other than Yes, including closing the box, leaves the data unchanged.
            if ((KryptonMessageBox.Show("确定要修改该记录吗?", StringTable.P04V6YILE29(124282), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.Yes))
            {
                return;
            }
            // The selection is copied into a list before anything is deleted. ReloadRecords runs
            // only after the loop, so the grid is not rebound while the loop runs.
            selectedRecords = new List<Partner>(GetSelectedRecords());

            foreach (Partner record in selectedRecords)
            {
                // Each Partner passed here carries only the ID, 编号 and 名称 read from its row. One
                // call runs per selected row, and an exception stops the remaining rows and skips
                // the reload.
                itemRepository.DeleteItem(record);
            }

            // A single reload after the loop refreshes the grid once, however many rows were
            // removed.
            ReloadRecords();
        }

        /// <summary>
        /// 多个助怔符删除
        /// </summary>
        internal void RemoveSelectedValues()
        {
            // Replaced by the copied selection after confirmation.
            List<Item> selectedItems = new List<Item>();

            // With no row selected, the user is told and nothing is asked or deleted.
            if (valueGrid.SelectedRows.Count == 0)
            {
                KryptonMessageBox.Show(StringTable.P04V6YILE29(123640), "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Only a Yes answer continues to the deletion.
            if ((KryptonMessageBox.Show("确定要删除该记录?", StringTable.P04V6YILE29(123716), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.Yes))
            {
                return;
            }
            selectedItems = new List<Item>(GetSelectedItems());

            foreach (Item item in selectedItems)
            {
                // One Delete call runs per selected row. With three rows selected, three calls
                // run, followed by one reload.
                productRepository.Delete(item);
            }

            // Refills valueGrid so the deleted values disappear.
            ReloadValues();
        }

        /// <summary>
        /// 批量删除类别
        /// </summary>
        internal void DeleteSelectedEntries()
        {
            // With no row selected, the user is told and nothing is asked or deleted.
            if (entryGrid.SelectedRows.Count == 0)
            {
                // Both the message and the caption come from StringTable.
                KryptonMessageBox.Show(StringTable.P04V6YILE29(123470), StringTable.P04V6YILE29(123504), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Only a Yes answer continues. Anything else returns with no change.
            if (KryptonMessageBox.Show(StringTable.P04V6YILE29(123514), StringTable.P04V6YILE29(123546), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // Deletion runs row by row with no transaction, so an exception part way leaves the
            // earlier rows deleted and the grid not reloaded.
            List<EntryRecord> selectedEntries = new List<EntryRecord>(GetSelectedEntries());

            foreach (EntryRecord entry in selectedEntries)
            {
                // Each EntryRecord carries only ID and 名称 from its row.
                entryRepository.RemoveEntry(entry);
            }

            // ReloadItems is the loader for entryGrid.
            ReloadItems();
        }

        /// <summary>
        /// 记录添加
        /// </summary>
        internal void AddNewRecord()
        {
            // Both code and name are required. The code must not already be in use according to
            // FindItemByCode.
            if (recordCodeTextBox.Text.Trim().Length == 0 || recordNameTextBox.Text.Trim().Length == 0)
            {
                // A blank code or a blank name stops the insert before any repository call.
                KryptonMessageBox.Show(StringTable.P04V6YILE29(124060), StringTable.P04V6YILE29(124092), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Only the code is checked for reuse, so two records may share a name.
            if (itemRepository.FindItemByCode(recordCodeTextBox.Text.Trim()) != null)
            {
                KryptonMessageBox.Show(StringTable.P04V6YILE29(124102), StringTable.P04V6YILE29(124126), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                recordCodeTextBox.SelectAll();
                return;
            }

            // The new Partner gets only 编号 and 名称. Other fields keep their defaults when
            // InsertItem receives it.
            Partner newRecord = new Partner();
            newRecord.编号 = recordCodeTextBox.Text.Trim();
            newRecord.名称 = recordNameTextBox.Text.Trim();
            itemRepository.InsertItem(newRecord);

            // Refills recordGrid so the new record appears as the repository returns it.
            ReloadRecords();
        }

        /// <summary>
        /// 记录修改
        /// </summary>
        internal void UpdateRecord()
        {
            // This check runs before the selection is read, so blank boxes give a warning even
            // when no row is selected.
            if (recordCodeTextBox.Text.Trim().Length == 0 || recordNameTextBox.Text.Trim().Length == 0)
            {
                KryptonMessageBox.Show(StringTable.P04V6YILE29(124136), StringTable.P04V6YILE29(124168), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The rows are rebuilt from cells, so an edit only reaches the repository through the
            // object passed to UpdateItem.
            List<Partner> selectedRecords = new List<Partner>(GetSelectedRecords());
            // No selected row means there is no record to update, so the method returns silently.
            if (selectedRecords.Count == 0)
            {
                return;
            }
            // When several rows are selected, only the first row in SelectedRows is updated.
            CurrentRecord = selectedRecords[0];

            // The check is given the record's own ID together with the new code.
            if (itemRepository.IsCodeInUse(CurrentRecord.ID, recordCodeTextBox.Text.Trim()))
            {
                KryptonMessageBox.Show(StringTable.P04V6YILE29(124178), StringTable.P04V6YILE29(124196), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                recordCodeTextBox.SelectAll();
                return;
            }

            // The new values are written into the rebuilt object, not into the bound list. The
            // grid shows them only after the reload below.
            CurrentRecord.编号 = recordCodeTextBox.Text.Trim();
            CurrentRecord.名称 = recordNameTextBox.Text.Trim();
            // UpdateItem receives an object holding only the ID, 编号 and 名称 taken from the grid.
            itemRepository.UpdateItem(CurrentRecord);

            // Refreshes the grid, which also clears the selection used for this update.
            ReloadRecords();
        }

        #region 方法

        /// <summary>
        /// 读取所有CLS记录至并显示至Gridview1
        /// </summary>
        internal void ReloadItems()
        {
            // This empty list is replaced by the result of LoadEntries.
            List<EntryRecord> entries = new List<EntryRecord>();
            // Kept false so that binding does not add columns beside the designer ones.
            entryGrid.AutoGenerateColumns = false;
            entries = entryRepository.LoadEntries();
            // Rebinding resets entryGrid's rows and selection.
            entryBindingSource.DataSource = entries;

        }

        /// <summary>
        /// 类别添加
        /// </summary>
        internal void AddEntry()
        {
            // The entry is created only after both checks pass, so a refused add builds nothing.
            EntryRecord newEntry = null;

            // A whitespace-only name counts as blank once it is trimmed.
            if (entryNameTextBox.Text.Trim().Length == 0)
            {
                KryptonMessageBox.Show("类名称不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // A name already found by FindEntry blocks the insert.
            if (entryRepository.FindEntry(entryNameTextBox.Text.Trim()) != null)
            {
                KryptonMessageBox.Show("类别值不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                entryNameTextBox.SelectAll();
                return;
            }

            // Only 名称 is set, from the same trimmed text that FindEntry checked.
            newEntry = new EntryRecord();
            newEntry.名称 = entryNameTextBox.Text.Trim();
            entryRepository.InsertEntry(newEntry);

            // Refills entryGrid so the inserted category appears.
            ReloadItems();
        }

        /// <summary>
        /// The value tab's delete button removes every selected attribute value after confirmation.
        /// </summary>
        private void ToolTSBtnDel_Click(object sender, EventArgs e)
        {
            RemoveSelectedValues();
        }

        /// <summary>
        /// 多行选择
        /// </summary>
        /// <returns></returns>
        private List<EntryRecord> GetSelectedEntries()
        {
            // Rows are read in SelectedRows order, which need not match their display order.
            List<EntryRecord> selectedEntries = new List<EntryRecord>();

            foreach (DataGridViewRow row in entryGrid.SelectedRows)
            {
                EntryRecord entry = new EntryRecord();
                // Each entry is rebuilt from the row's cells rather than taken from the bound
                // list, so only ID and 名称 are set. A null ID cell converts to 0.
                entry.ID = Convert.ToInt32(row.Cells["ID"].Value);
                // Convert.ToString turns a null cell value into an empty string rather than
                // throwing.
                entry.名称 = Convert.ToString(row.Cells["JbMc"].Value);
                selectedEntries.Add(entry);
            }

            return selectedEntries;
        }
        /// <summary>
        /// 多行选择
        /// </summary>
        /// <returns></returns>
        private List<Item> GetSelectedItems()
        {
            // One Item is built per selected row, in SelectedRows order.
            List<Item> selectedItems = new List<Item>();

            foreach (DataGridViewRow row in valueGrid.SelectedRows)
            {
                Item item = new Item();
                // Only ID and 名称 are filled from the cells; any other Item field keeps its default
                // before it reaches productRepository.Delete.
                item.ID = Convert.ToInt32(row.Cells["XlhBmDm"].Value);
                item.名称 = Convert.ToString(row.Cells["XlhMc"].Value);
                selectedItems.Add(item);
            }

            // An empty list is never returned to RemoveSelectedValues, because that method returns
            // first when nothing is selected.
            return selectedItems;
        }
        /// <summary>
        /// 多行选择
        /// </summary>
        /// <returns></returns>
        private List<Partner> GetSelectedRecords()
        {
            // UpdateRecord uses element 0 of this list, so with several rows selected, which
            // record gets updated depends on SelectedRows order.
            List<Partner> selectedRecords = new List<Partner>();

            foreach (DataGridViewRow row in recordGrid.SelectedRows)
            {
                Partner record = new Partner();
                // Only ID, 编号 and 名称 are copied from the row. UpdateRecord updates this rebuilt
                // object, so fields not shown in the grid reach UpdateItem with default values.
                record.ID = Convert.ToInt32(row.Cells["XlhZdBmDm"].Value);
                record.编号 = Convert.ToString(row.Cells["XlhZdBm"].Value);
                record.名称 = Convert.ToString(row.Cells["XlhZdMc"].Value);
                selectedRecords.Add(record);
            }

            return selectedRecords;
        }

        /// <summary>
        /// 读取所有CLS记录至并显示至Gridview2
        /// </summary>
        internal void ReloadValues()
        {
            // This empty list is replaced by the result of GetAll.
            List<Item> items = new List<Item>();
            // Kept false so that binding does not add columns beside the designer ones.
            valueGrid.AutoGenerateColumns = false;
            items = productRepository.GetAll();
            // Rebinding resets valueGrid's rows and selection.
            valueBindingSource.DataSource = items;
        }

        /// <summary>
        /// 读取XML值
        /// </summary>
        private void ApplyTabColor()
        {
            // The file is read each time a form is created. Nothing is cached between windows.
            XmlDocument configDocument = new XmlDocument();
            // With a null resolver, external DTDs and entities in the config file are not fetched.
            configDocument.XmlResolver = null;
            // A missing file throws here. This runs from the constructor, so the form cannot be
            // created without Config.xml.
            configDocument.Load(System.Windows.Forms.Application.StartupPath + "\\Config\\Config.xml");


            // A missing CLSColor node makes SelectSingleNode return null, and InnerText then
            // throws. The value "Default" sends the lookup to a second node.
            if (configDocument.SelectSingleNode("//CLSColor").InnerText.Equals("Default"))
            {
                // Color.FromName does not throw on an unknown name; it returns a colour that is
                // not a known colour, with all ARGB components zero.
                tabControl.BackColor = System.Drawing.Color.FromName(configDocument.SelectSingleNode(StringTable.P04V6YILE29(123856)).InnerText);
            }
            else
            {
                // The node text is used directly as a colour name. For example, "LightBlue" gives
                // Color.LightBlue.
                tabControl.BackColor = System.Drawing.Color.FromName(configDocument.SelectSingleNode("//CLSColor").InnerText);
            }
        }
        #endregion


        #region 助记符模块_快捷键



        /// <summary>
        /// The value tab's Add button inserts the trimmed value name after the blank and duplicate
        /// checks.
        /// </summary>
        private void JbAddBTN1_Click(object sender, EventArgs e)
        {
            AddAttribute();
        }

        /// <summary>
        /// The save button on the category tab runs AddEntry, which inserts a new category.
        /// </summary>
        private void JbModifyBTN1_Click(object sender, EventArgs e)
        {
            AddEntry();
        }



        /// <summary>
        /// The delete button on the category tab runs DeleteSelectedEntries, which deletes the
        /// selected categories.
        /// </summary>
        private void JbDelBTN1_Click(object sender, EventArgs e)
        {
            DeleteSelectedEntries();
        }
        #endregion

        /// <summary>
        /// 类别回车事件
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void txtEnter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key. The text is selected after the save so that the next typing
            // replaces it, whether or not the save was refused.
            if (e.KeyChar == '\r')
            {
                // Any warning shown by AddEntry appears before the text is selected.
                AddEntry();
                entryNameTextBox.TextBox.SelectAll();
            }
        }

        /// <summary>
        /// 属性值回车事件
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void tetEnterJcy_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter adds the value, then selects the text so that the next entry overwrites it.
            if (e.KeyChar == '\r')
            {
                AddAttribute();
                valueNameTextBox.TextBox.SelectAll();
            }
        }

        /// <summary>
        /// Selecting all on focus lets a new code overwrite the one copied in from a clicked row.
        /// </summary>
        private void recordCodeTextBox_Enter(object sender, EventArgs e)
        {
            recordCodeTextBox.TextBox.SelectAll();
        }

        /// <summary>
        /// Selecting all on focus means a new name replaces the one copied in from a clicked row.
        /// </summary>
        private void recordNameTextBox_Enter(object sender, EventArgs e)
        {
            recordNameTextBox.TextBox.SelectAll();
        }

        /// <summary>
        /// Only the name box has this handler, so pressing Enter in the code box does nothing.
        /// </summary>
        private void txtDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the name box adds a new record. It does not modify the selected one.
            if (e.KeyChar == '\r')
            {
                AddNewRecord();
            }
        }

    }
}
