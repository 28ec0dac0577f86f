namespace TelbeVio
{
    partial class Frm员工及供应商
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm员工及供应商));
            this.detailPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.mainTabControl = new SkenuoBlocs.TabControlEx();
            this.staffTab = new System.Windows.Forms.TabPage();
            this.staffRemarkTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.staffDutyTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.staffCodeTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.staffAddressTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.staffPhoneTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.staffNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.bankLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.accountLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.codeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.searchLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.phoneLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.contactLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.listGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.remarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bankColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.employeeNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updatedColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resignedColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.supplierToolStrip = new System.Windows.Forms.ToolStrip();
            this.personAddButton = new System.Windows.Forms.ToolStripButton();
            this.personSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.personDeleteButton = new System.Windows.Forms.ToolStripButton();
            this.personSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.supplierEditButton = new System.Windows.Forms.ToolStripButton();
            this.supplierTab = new System.Windows.Forms.TabPage();
            this.supplierContactTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.supplierRemarkTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.supplierAddressTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.supplierNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.supplierPhoneTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.nameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.addressLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.hireDateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.remarkLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numberLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.mainGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.emailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contactColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recordBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.personToolStrip = new System.Windows.Forms.ToolStrip();
            this.addButton = new System.Windows.Forms.ToolStripButton();
            this.supplierSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.personEditButton = new System.Windows.Forms.ToolStripButton();
            this.supplierSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.supplierAddButton = new System.Windows.Forms.ToolStripButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.detailPanel)).BeginInit();
            this.detailPanel.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.staffTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.supplierToolStrip.SuspendLayout();
            this.supplierTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordBindingSource)).BeginInit();
            this.personToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // detailPanel
            // 
            this.detailPanel.Controls.Add(this.mainTabControl);
            this.detailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailPanel.Location = new System.Drawing.Point(0, 0);
            this.detailPanel.Name = "detailPanel";
            this.detailPanel.Size = new System.Drawing.Size(766, 443);
            this.detailPanel.TabIndex = 7;
            // 
            // mainTabControl
            // 
            this.mainTabControl.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.mainTabControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.mainTabControl.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(235)))), ((int)(((byte)(247)))));
            this.mainTabControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(170)))), ((int)(((byte)(188)))));
            this.mainTabControl.Controls.Add(this.staffTab);
            this.mainTabControl.Controls.Add(this.supplierTab);
            this.mainTabControl.ItemSize = new System.Drawing.Size(54, 30);
            this.mainTabControl.Location = new System.Drawing.Point(3, 3);
            this.mainTabControl.Multiline = true;
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(760, 437);
            this.mainTabControl.TabIndex = 1;
            // 
            // staffTab
            // 
            this.staffTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.staffTab.Controls.Add(this.staffRemarkTextBox);
            this.staffTab.Controls.Add(this.staffDutyTextBox);
            this.staffTab.Controls.Add(this.staffCodeTextBox);
            this.staffTab.Controls.Add(this.staffAddressTextBox);
            this.staffTab.Controls.Add(this.staffPhoneTextBox);
            this.staffTab.Controls.Add(this.staffNameTextBox);
            this.staffTab.Controls.Add(this.bankLabel);
            this.staffTab.Controls.Add(this.accountLabel);
            this.staffTab.Controls.Add(this.codeLabel);
            this.staffTab.Controls.Add(this.searchLabel);
            this.staffTab.Controls.Add(this.phoneLabel);
            this.staffTab.Controls.Add(this.contactLabel);
            this.staffTab.Controls.Add(this.listGrid);
            this.staffTab.Controls.Add(this.supplierToolStrip);
            this.staffTab.Location = new System.Drawing.Point(4, 34);
            this.staffTab.Name = "staffTab";
            this.staffTab.Padding = new System.Windows.Forms.Padding(3);
            this.staffTab.Size = new System.Drawing.Size(752, 399);
            this.staffTab.TabIndex = 5;
            this.staffTab.Text = "员工信息";
            // 
            // staffRemarkTextBox
            // 
            this.staffRemarkTextBox.Location = new System.Drawing.Point(67, 121);
            this.staffRemarkTextBox.Name = "staffRemarkTextBox";
            this.staffRemarkTextBox.Size = new System.Drawing.Size(420, 21);
            this.staffRemarkTextBox.TabIndex = 5;
            // 
            // staffDutyTextBox
            // 
            this.staffDutyTextBox.Location = new System.Drawing.Point(325, 67);
            this.staffDutyTextBox.Name = "staffDutyTextBox";
            this.staffDutyTextBox.Size = new System.Drawing.Size(162, 21);
            this.staffDutyTextBox.TabIndex = 3;
            // 
            // staffCodeTextBox
            // 
            this.staffCodeTextBox.Location = new System.Drawing.Point(325, 40);
            this.staffCodeTextBox.Name = "staffCodeTextBox";
            this.staffCodeTextBox.Size = new System.Drawing.Size(97, 21);
            this.staffCodeTextBox.TabIndex = 1;
            // 
            // staffAddressTextBox
            // 
            this.staffAddressTextBox.Location = new System.Drawing.Point(67, 94);
            this.staffAddressTextBox.Name = "staffAddressTextBox";
            this.staffAddressTextBox.Size = new System.Drawing.Size(355, 21);
            this.staffAddressTextBox.TabIndex = 4;
            // 
            // staffPhoneTextBox
            // 
            this.staffPhoneTextBox.Location = new System.Drawing.Point(67, 69);
            this.staffPhoneTextBox.Name = "staffPhoneTextBox";
            this.staffPhoneTextBox.Size = new System.Drawing.Size(182, 21);
            this.staffPhoneTextBox.TabIndex = 2;
            // 
            // staffNameTextBox
            // 
            this.staffNameTextBox.Location = new System.Drawing.Point(67, 40);
            this.staffNameTextBox.Name = "staffNameTextBox";
            this.staffNameTextBox.Size = new System.Drawing.Size(182, 21);
            this.staffNameTextBox.TabIndex = 0;
            // 
            // bankLabel
            // 
            this.bankLabel.Location = new System.Drawing.Point(281, 67);
            this.bankLabel.Name = "bankLabel";
            this.bankLabel.Size = new System.Drawing.Size(51, 18);
            this.bankLabel.TabIndex = 91;
            this.bankLabel.Values.Text = "性别:";
            // 
            // accountLabel
            // 
            this.accountLabel.Location = new System.Drawing.Point(281, 40);
            this.accountLabel.Name = "accountLabel";
            this.accountLabel.Size = new System.Drawing.Size(51, 18);
            this.accountLabel.TabIndex = 90;
            this.accountLabel.Values.Text = "性   别:";
            // 
            // codeLabel
            // 
            this.codeLabel.Location = new System.Drawing.Point(17, 121);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Size = new System.Drawing.Size(51, 18);
            this.codeLabel.TabIndex = 89;
            this.codeLabel.Values.Text = "联系方式:";
            // 
            // searchLabel
            // 
            this.searchLabel.Location = new System.Drawing.Point(17, 94);
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.Size = new System.Drawing.Size(51, 18);
            this.searchLabel.TabIndex = 88;
            this.searchLabel.Values.Text = "身份证:";
            // 
            // phoneLabel
            // 
            this.phoneLabel.Location = new System.Drawing.Point(17, 70);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(51, 18);
            this.phoneLabel.TabIndex = 86;
            this.phoneLabel.Values.Text = "员工姓名:";
            // 
            // contactLabel
            // 
            this.contactLabel.Location = new System.Drawing.Point(17, 40);
            this.contactLabel.Name = "contactLabel";
            this.contactLabel.Size = new System.Drawing.Size(51, 18);
            this.contactLabel.TabIndex = 84;
            this.contactLabel.Values.Text = "场   次:";
            // 
            // listGrid
            // 
            this.listGrid.AllowUserToAddRows = false;
            this.listGrid.AllowUserToDeleteRows = false;
            this.listGrid.AutoGenerateColumns = false;
            this.listGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.listGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.remarkColumn,
            this.bankColumn,
            this.employeeNameColumn,
            this.statusColumn,
            this.accountColumn,
            this.updatedColumn,
            this.resignedColumn});
            // The record type is set before the grid binds: Mono's grid maps its columns to the properties only then.
            this.bindingSource.DataSource = typeof(Contacts.ContactRecord);
            this.listGrid.DataSource = this.bindingSource;
            this.listGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.listGrid.GridStyles.StyleBackground = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)26;
            this.listGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.listGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.listGrid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.listGrid.Location = new System.Drawing.Point(6, 148);
            this.listGrid.Name = "listGrid";
            this.listGrid.ReadOnly = true;
            this.listGrid.RowTemplate.Height = 23;
            this.listGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.listGrid.Size = new System.Drawing.Size(743, 245);
            this.listGrid.TabIndex = 6;
            this.listGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnPersonGridCellMouseDown);
            this.listGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnPersonGridRowPostPaint);
            // 
            // remarkColumn
            // 
            this.remarkColumn.DataPropertyName = "Id";
            this.remarkColumn.HeaderText = "Id";
            this.remarkColumn.Name = Localization.StringTable.GetString(17720);
            this.remarkColumn.ReadOnly = true;
            this.remarkColumn.Visible = false;
            // 
            // bankColumn
            // 
            this.bankColumn.DataPropertyName = "编号";
            this.bankColumn.HeaderText = "编号";
            this.bankColumn.Name = Localization.StringTable.GetString(17732);
            this.bankColumn.ReadOnly = true;
            // 
            // employeeNameColumn
            // 
            this.employeeNameColumn.DataPropertyName = "姓名";
            this.employeeNameColumn.HeaderText = "姓名";
            this.employeeNameColumn.Name = Localization.StringTable.GetString(17744);
            this.employeeNameColumn.ReadOnly = true;
            // 
            // statusColumn
            // 
            this.statusColumn.DataPropertyName = "电话";
            this.statusColumn.HeaderText = "电话";
            this.statusColumn.Name = Localization.StringTable.GetString(17756);
            this.statusColumn.ReadOnly = true;
            // 
            // accountColumn
            // 
            this.accountColumn.DataPropertyName = "地址";
            this.accountColumn.HeaderText = "地址";
            this.accountColumn.Name = Localization.StringTable.GetString(17768);
            this.accountColumn.ReadOnly = true;
            // 
            // updatedColumn
            // 
            this.updatedColumn.DataPropertyName = "职务";
            this.updatedColumn.HeaderText = "职务";
            this.updatedColumn.Name = Localization.StringTable.GetString(17780);
            this.updatedColumn.ReadOnly = true;
            // 
            // resignedColumn
            // 
            this.resignedColumn.DataPropertyName = "备注";
            this.resignedColumn.HeaderText = "备注";
            this.resignedColumn.Name = Localization.StringTable.GetString(17792);
            this.resignedColumn.ReadOnly = true;
            // 
            // supplierToolStrip
            // 
            this.supplierToolStrip.Font = new System.Drawing.Font("宋体", 9F);
            this.supplierToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.personAddButton,
            this.personSeparator1,
            this.personDeleteButton,
            this.personSeparator2,
            this.supplierEditButton});
            this.supplierToolStrip.Location = new System.Drawing.Point(3, 3);
            this.supplierToolStrip.Name = "supplierToolStrip";
            this.supplierToolStrip.Size = new System.Drawing.Size(746, 25);
            this.supplierToolStrip.TabIndex = 74;
            // 
            // personAddButton
            // 
            this.personAddButton.Image = ((System.Drawing.Image)(resources.GetObject("WLEsScQdo7.Image")));
            this.personAddButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.personAddButton.Name = "personAddButton";
            this.personAddButton.Size = new System.Drawing.Size(75, 22);
            this.personAddButton.Text = "添加";
            this.personAddButton.Click += new System.EventHandler(this.OnRefreshClicked);
            // 
            // personSeparator1
            // 
            this.personSeparator1.Name = "personSeparator1";
            this.personSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // personDeleteButton
            // 
            this.personDeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("E2RsEGUakb.Image")));
            this.personDeleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.personDeleteButton.Name = "personDeleteButton";
            this.personDeleteButton.Size = new System.Drawing.Size(75, 22);
            this.personDeleteButton.Text = "修改";
            this.personDeleteButton.Click += new System.EventHandler(this.OnSaveClicked);
            // 
            // personSeparator2
            // 
            this.personSeparator2.Name = "personSeparator2";
            this.personSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // supplierEditButton
            // 
            this.supplierEditButton.Image = ((System.Drawing.Image)(resources.GetObject("nlvsvKF7gv.Image")));
            this.supplierEditButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.supplierEditButton.Name = "supplierEditButton";
            this.supplierEditButton.Size = new System.Drawing.Size(75, 22);
            this.supplierEditButton.Text = "删除";
            this.supplierEditButton.Click += new System.EventHandler(this.OnDeleteClicked);
            // 
            // supplierTab
            // 
            this.supplierTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.supplierTab.Controls.Add(this.supplierContactTextBox);
            this.supplierTab.Controls.Add(this.supplierRemarkTextBox);
            this.supplierTab.Controls.Add(this.supplierAddressTextBox);
            this.supplierTab.Controls.Add(this.supplierNameTextBox);
            this.supplierTab.Controls.Add(this.supplierPhoneTextBox);
            this.supplierTab.Controls.Add(this.nameLabel);
            this.supplierTab.Controls.Add(this.addressLabel);
            this.supplierTab.Controls.Add(this.hireDateLabel);
            this.supplierTab.Controls.Add(this.remarkLabel);
            this.supplierTab.Controls.Add(this.numberLabel);
            this.supplierTab.Controls.Add(this.mainGrid);
            this.supplierTab.Controls.Add(this.personToolStrip);
            this.supplierTab.Location = new System.Drawing.Point(4, 34);
            this.supplierTab.Name = "supplierTab";
            this.supplierTab.Padding = new System.Windows.Forms.Padding(3);
            this.supplierTab.Size = new System.Drawing.Size(752, 399);
            this.supplierTab.TabIndex = 6;
            this.supplierTab.Text = "供应商信息";
            // 
            // supplierContactTextBox
            // 
            this.supplierContactTextBox.Location = new System.Drawing.Point(351, 39);
            this.supplierContactTextBox.Name = "supplierContactTextBox";
            this.supplierContactTextBox.Size = new System.Drawing.Size(131, 21);
            this.supplierContactTextBox.TabIndex = 1;
            // 
            // supplierRemarkTextBox
            // 
            this.supplierRemarkTextBox.Location = new System.Drawing.Point(64, 97);
            this.supplierRemarkTextBox.Name = "supplierRemarkTextBox";
            this.supplierRemarkTextBox.Size = new System.Drawing.Size(416, 21);
            this.supplierRemarkTextBox.TabIndex = 4;
            // 
            // supplierAddressTextBox
            // 
            this.supplierAddressTextBox.Location = new System.Drawing.Point(351, 70);
            this.supplierAddressTextBox.Name = "supplierAddressTextBox";
            this.supplierAddressTextBox.Size = new System.Drawing.Size(318, 21);
            this.supplierAddressTextBox.TabIndex = 3;
            // 
            // supplierNameTextBox
            // 
            this.supplierNameTextBox.Location = new System.Drawing.Point(64, 39);
            this.supplierNameTextBox.Name = "supplierNameTextBox";
            this.supplierNameTextBox.Size = new System.Drawing.Size(198, 21);
            this.supplierNameTextBox.TabIndex = 0;
            // 
            // supplierPhoneTextBox
            // 
            this.supplierPhoneTextBox.Location = new System.Drawing.Point(64, 68);
            this.supplierPhoneTextBox.Name = "supplierPhoneTextBox";
            this.supplierPhoneTextBox.Size = new System.Drawing.Size(198, 21);
            this.supplierPhoneTextBox.TabIndex = 2;
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(20, 40);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(51, 18);
            this.nameLabel.TabIndex = 49;
            this.nameLabel.Values.Text = "职   务:";
            // 
            // addressLabel
            // 
            this.addressLabel.Location = new System.Drawing.Point(20, 98);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(51, 18);
            this.addressLabel.TabIndex = 52;
            this.addressLabel.Values.Text = "地  址:";
            // 
            // hireDateLabel
            // 
            this.hireDateLabel.Location = new System.Drawing.Point(293, 40);
            this.hireDateLabel.Name = "hireDateLabel";
            this.hireDateLabel.Size = new System.Drawing.Size(65, 18);
            this.hireDateLabel.TabIndex = 53;
            this.hireDateLabel.Values.Text = "入职时间:";
            // 
            // remarkLabel
            // 
            this.remarkLabel.Location = new System.Drawing.Point(307, 71);
            this.remarkLabel.Name = "remarkLabel";
            this.remarkLabel.Size = new System.Drawing.Size(51, 18);
            this.remarkLabel.TabIndex = 51;
            this.remarkLabel.Values.Text = "是否离职:";
            // 
            // numberLabel
            // 
            this.numberLabel.Location = new System.Drawing.Point(20, 69);
            this.numberLabel.Name = "numberLabel";
            this.numberLabel.Size = new System.Drawing.Size(51, 18);
            this.numberLabel.TabIndex = 50;
            this.numberLabel.Values.Text = "编   号:";
            // 
            // mainGrid
            // 
            this.mainGrid.AllowUserToAddRows = false;
            this.mainGrid.AllowUserToDeleteRows = false;
            this.mainGrid.AutoGenerateColumns = false;
            this.mainGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.mainGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.emailColumn,
            this.codeColumn,
            this.addressColumn,
            this.contactColumn,
            this.phoneColumn,
            this.nameColumn});
            // The record type is set before the grid binds: Mono's grid maps its columns to the properties only then.
            this.recordBindingSource.DataSource = typeof(SupplierModels.Supplier);
            this.mainGrid.DataSource = this.recordBindingSource;
            this.mainGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.mainGrid.GridStyles.StyleBackground = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)26;
            this.mainGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.mainGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.mainGrid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.mainGrid.Location = new System.Drawing.Point(3, 124);
            this.mainGrid.Name = "mainGrid";
            this.mainGrid.ReadOnly = true;
            this.mainGrid.RowTemplate.Height = 23;
            this.mainGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mainGrid.Size = new System.Drawing.Size(743, 269);
            this.mainGrid.TabIndex = 5;
            this.mainGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnSupplierGridCellMouseDown);
            this.mainGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.OnSupplierGridRowPostPaint);
            // 
            // emailColumn
            // 
            this.emailColumn.DataPropertyName = "名称";
            this.emailColumn.HeaderText = "名称";
            this.emailColumn.Name = Localization.StringTable.GetString(18028);
            this.emailColumn.ReadOnly = true;
            // 
            // codeColumn
            // 
            this.codeColumn.DataPropertyName = "ID";
            this.codeColumn.HeaderText = "ID";
            this.codeColumn.Name = Localization.StringTable.GetString(18014);
            this.codeColumn.ReadOnly = true;
            this.codeColumn.Visible = false;
            // 
            // addressColumn
            // 
            this.addressColumn.DataPropertyName = "联系人";
            this.addressColumn.HeaderText = "联系人";
            this.addressColumn.Name = Localization.StringTable.GetString(18042);
            this.addressColumn.ReadOnly = true;
            // 
            // contactColumn
            // 
            this.contactColumn.DataPropertyName = "电话";
            this.contactColumn.HeaderText = "电话";
            this.contactColumn.Name = Localization.StringTable.GetString(18058);
            this.contactColumn.ReadOnly = true;
            // 
            // phoneColumn
            // 
            this.phoneColumn.DataPropertyName = "地址";
            this.phoneColumn.HeaderText = "地址";
            this.phoneColumn.Name = Localization.StringTable.GetString(18072);
            this.phoneColumn.ReadOnly = true;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "备注";
            this.nameColumn.HeaderText = "备注";
            this.nameColumn.Name = Localization.StringTable.GetString(18086);
            this.nameColumn.ReadOnly = true;
            // 
            // personToolStrip
            // 
            this.personToolStrip.Font = new System.Drawing.Font("宋体", 9F);
            this.personToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addButton,
            this.supplierSeparator1,
            this.personEditButton,
            this.supplierSeparator2,
            this.supplierAddButton});
            this.personToolStrip.Location = new System.Drawing.Point(3, 3);
            this.personToolStrip.Name = "personToolStrip";
            this.personToolStrip.Size = new System.Drawing.Size(746, 25);
            this.personToolStrip.TabIndex = 1;
            // 
            // addButton
            // 
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("ults3JA0sK.Image")));
            this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(87, 22);
            this.addButton.Text = "添加";
            this.addButton.Click += new System.EventHandler(this.OnEditClicked);
            // 
            // supplierSeparator1
            // 
            this.supplierSeparator1.Name = "supplierSeparator1";
            this.supplierSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // personEditButton
            // 
            this.personEditButton.Image = ((System.Drawing.Image)(resources.GetObject("RNLsjSrYxV.Image")));
            this.personEditButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.personEditButton.Name = "personEditButton";
            this.personEditButton.Size = new System.Drawing.Size(87, 22);
            this.personEditButton.Text = "修改";
            this.personEditButton.Click += new System.EventHandler(this.OnSearchClicked);
            // 
            // supplierSeparator2
            // 
            this.supplierSeparator2.Name = "supplierSeparator2";
            this.supplierSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // supplierAddButton
            // 
            this.supplierAddButton.Image = ((System.Drawing.Image)(resources.GetObject("P8FsnxudQT.Image")));
            this.supplierAddButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.supplierAddButton.Name = "supplierAddButton";
            this.supplierAddButton.Size = new System.Drawing.Size(87, 22);
            this.supplierAddButton.Text = "删除";
            this.supplierAddButton.Click += new System.EventHandler(this.OnAddClicked);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // The form's resources are lost: without its icon the provider keeps its own, which SetError needs.
            this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("kvXFaVDFRf.Icon"))) ?? this.errorProvider.Icon;
            // 
            // Frm员工及供应商
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 443);
            this.Controls.Add(this.detailPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm员工及供应商";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "员工供应商";
            this.Load += new System.EventHandler(this.OnFormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.detailPanel)).EndInit();
            this.detailPanel.ResumeLayout(false);
            this.mainTabControl.ResumeLayout(false);
            this.staffTab.ResumeLayout(false);
            this.staffTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.supplierToolStrip.ResumeLayout(false);
            this.supplierToolStrip.PerformLayout();
            this.supplierTab.ResumeLayout(false);
            this.supplierTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordBindingSource)).EndInit();
            this.personToolStrip.ResumeLayout(false);
            this.personToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
