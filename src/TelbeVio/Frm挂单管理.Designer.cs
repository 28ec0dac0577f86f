namespace TelbeVio
{
    partial class Frm挂单管理
    {
        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器代码
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm挂单管理));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bindingSource挂单 = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn取出 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn删除 = new System.Windows.Forms.ToolStripButton();
            this.dGV挂单列表 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource挂单)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV挂单列表)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource挂单
            // 
            this.bindingSource挂单.DataSource = typeof(SaleModels.SaleRecord);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font(Localization.StringTable.P04V6YILE29(69208), 9F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn取出,
            this.toolStripSeparator1,
            this.btn删除});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = Localization.StringTable.P04V6YILE29(69252);
            this.toolStrip1.Size = new System.Drawing.Size(820, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = Localization.StringTable.P04V6YILE29(69276);
            // 
            // btn取出
            // 
            this.btn取出.Image = ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.P04V6YILE29(69300))));
            this.btn取出.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn取出.Name = Localization.StringTable.P04V6YILE29(69330);
            this.btn取出.Size = new System.Drawing.Size(88, 22);
            this.btn取出.Text = Localization.StringTable.P04V6YILE29(69348);
            this.btn取出.Click += new System.EventHandler(this.btn取出_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = Localization.StringTable.P04V6YILE29(69370);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btn删除
            // 
            this.btn删除.Image = ((System.Drawing.Image)(resources.GetObject(Localization.StringTable.P04V6YILE29(69412))));
            this.btn删除.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn删除.Name = Localization.StringTable.P04V6YILE29(69442);
            this.btn删除.Size = new System.Drawing.Size(95, 22);
            this.btn删除.Text = Localization.StringTable.P04V6YILE29(69460);
            this.btn删除.Click += new System.EventHandler(this.btn删除_Click);
            // 
            // dGV挂单列表
            // 
            this.dGV挂单列表.AllowUserToAddRows = false;
            this.dGV挂单列表.AutoGenerateColumns = false;
            this.dGV挂单列表.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGV挂单列表.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column1,
            this.column2,
            this.column3,
            this.column4,
            this.column5,
            this.column6,
            this.column7,
            this.column8});
            this.dGV挂单列表.DataSource = this.bindingSource挂单;
            this.dGV挂单列表.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGV挂单列表.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dGV挂单列表.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dGV挂单列表.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dGV挂单列表.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dGV挂单列表.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dGV挂单列表.Location = new System.Drawing.Point(0, 25);
            this.dGV挂单列表.Name = Localization.StringTable.P04V6YILE29(69484);
            this.dGV挂单列表.ReadOnly = true;
            this.dGV挂单列表.RowTemplate.Height = 23;
            this.dGV挂单列表.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGV挂单列表.Size = new System.Drawing.Size(820, 411);
            this.dGV挂单列表.TabIndex = 51;
            this.dGV挂单列表.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV挂单列表_CellDoubleClick);
            this.dGV挂单列表.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.绘制行号);
            // 
            // column1
            // 
            this.column1.DataPropertyName = Localization.StringTable.P04V6YILE29(69502);
            this.column1.FillWeight = 140F;
            this.column1.HeaderText = Localization.StringTable.P04V6YILE29(69510);
            this.column1.Name = Localization.StringTable.P04V6YILE29(69518);
            this.column1.ReadOnly = true;
            // 
            // column2
            // 
            this.column2.DataPropertyName = Localization.StringTable.P04V6YILE29(69526);
            this.column2.FillWeight = 130F;
            this.column2.HeaderText = Localization.StringTable.P04V6YILE29(69534);
            this.column2.Name = Localization.StringTable.P04V6YILE29(69542);
            this.column2.ReadOnly = true;
            // 
            // column3
            // 
            this.column3.DataPropertyName = Localization.StringTable.P04V6YILE29(69550);
            this.column3.FillWeight = 90F;
            this.column3.HeaderText = Localization.StringTable.P04V6YILE29(69560);
            this.column3.Name = Localization.StringTable.P04V6YILE29(69570);
            this.column3.ReadOnly = true;
            // 
            // column4
            // 
            this.column4.DataPropertyName = Localization.StringTable.P04V6YILE29(69580);
            this.column4.FillWeight = 120F;
            this.column4.HeaderText = Localization.StringTable.P04V6YILE29(69592);
            this.column4.Name = Localization.StringTable.P04V6YILE29(69604);
            this.column4.ReadOnly = true;
            // 
            // column5
            // 
            this.column5.DataPropertyName = Localization.StringTable.P04V6YILE29(69616);
            this.column5.FillWeight = 70F;
            this.column5.HeaderText = Localization.StringTable.P04V6YILE29(69624);
            this.column5.Name = Localization.StringTable.P04V6YILE29(69632);
            this.column5.ReadOnly = true;
            // 
            // column6
            // 
            this.column6.DataPropertyName = Localization.StringTable.P04V6YILE29(69640);
            dataGridViewCellStyle1.Format = Localization.StringTable.P04V6YILE29(69648);
            dataGridViewCellStyle1.NullValue = null;
            this.column6.DefaultCellStyle = dataGridViewCellStyle1;
            this.column6.FillWeight = 80F;
            this.column6.HeaderText = Localization.StringTable.P04V6YILE29(69656);
            this.column6.Name = Localization.StringTable.P04V6YILE29(69664);
            this.column6.ReadOnly = true;
            // 
            // column7
            // 
            this.column7.DataPropertyName = Localization.StringTable.P04V6YILE29(69672);
            dataGridViewCellStyle2.Format = Localization.StringTable.P04V6YILE29(69680);
            dataGridViewCellStyle2.NullValue = null;
            this.column7.DefaultCellStyle = dataGridViewCellStyle2;
            this.column7.FillWeight = 80F;
            this.column7.HeaderText = Localization.StringTable.P04V6YILE29(69688);
            this.column7.Name = Localization.StringTable.P04V6YILE29(69696);
            this.column7.ReadOnly = true;
            // 
            // column8
            // 
            this.column8.DataPropertyName = Localization.StringTable.P04V6YILE29(69704);
            dataGridViewCellStyle3.Format = Localization.StringTable.P04V6YILE29(69714);
            dataGridViewCellStyle3.NullValue = null;
            this.column8.DefaultCellStyle = dataGridViewCellStyle3;
            this.column8.FillWeight = 80F;
            this.column8.HeaderText = Localization.StringTable.P04V6YILE29(69722);
            this.column8.Name = Localization.StringTable.P04V6YILE29(69732);
            this.column8.ReadOnly = true;
            // 
            // Frm挂单管理
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 436);
            this.Controls.Add(this.dGV挂单列表);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Localization.StringTable.P04V6YILE29(69742);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Localization.StringTable.P04V6YILE29(69760);
            this.Load += new System.EventHandler(this.Frm挂单管理_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource挂单)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV挂单列表)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource bindingSource挂单;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dGV挂单列表;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn取出;
        private System.Windows.Forms.ToolStripButton btn删除;
        private System.Windows.Forms.DataGridViewTextBoxColumn column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn column8;
    }
}
