using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using SkenuoBlocs;

namespace TelbeVio
{
	partial class Frm会员选择
	{
        private BindingSource memberBindingSource;
        private ToolStripButton searchButton;
        private Data.MemberRepository memberRepository;
        private DataGridViewTextBoxColumn statusColumn;
        private KryptonDataGridView memberGrid;
        private IContainer components;
        private SkDataGridView rowNumberPainter;
        private ToolStrip toolStrip;
        private ToolStripLabel phoneLabel;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton confirmButton;
        private ToolStripTextBox searchTextBox;
        private DataGridViewTextBoxColumn levelColumn;
        private DataGridViewTextBoxColumn categoryColumn;
        private DataGridViewTextBoxColumn qqNicknameColumn;
        private DataGridViewTextBoxColumn wechatRemarkColumn;
        private DataGridViewTextBoxColumn wechatNicknameColumn;
        private DataGridViewTextBoxColumn phoneColumn;
        private DataGridViewTextBoxColumn birthdayColumn;
        private DataGridViewTextBoxColumn customerRemarkColumn;
        private DataGridViewTextBoxColumn memberNoColumn;
        private DataGridViewTextBoxColumn qqNumberColumn;
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm会员选择));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.memberBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.phoneLabel = new System.Windows.Forms.ToolStripLabel();
            this.searchTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.searchButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.confirmButton = new System.Windows.Forms.ToolStripButton();
            this.memberGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memberNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qqNicknameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerRemarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wechatNicknameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wechatRemarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.birthdayColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.levelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qqNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.memberBindingSource)).BeginInit();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memberGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // memberBindingSource
            // 
            this.memberBindingSource.DataSource = typeof(Membership.MemberRecord);
            // 
            // toolStrip
            // 
            this.toolStrip.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.phoneLabel,
            this.searchTextBox,
            this.searchButton,
            this.toolStripSeparator,
            this.confirmButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(843, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip";
            // 
            // phoneLabel
            // 
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(67, 22);
            this.phoneLabel.Text = "手机后4位;";
            // 
            // searchTextBox
            // 
            this.searchTextBox.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(150, 25);
            this.searchTextBox.TextBox.MinimumSize = new System.Drawing.Size(150, 0);
            this.searchTextBox.ToolTipText = "输入客户手机后四位数，回车即可";
            this.searchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SearchTextBox_KeyPress);
            // 
            // searchButton
            // 
            this.searchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject("QvB3cqY0Vm6aRAs8v4t.Image")));
            this.searchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(23, 22);
            this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // confirmButton
            // 
            this.confirmButton.Image = ((System.Drawing.Image)(resources.GetObject("qjA2iD9gQXa.Image")));
            this.confirmButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.confirmButton.Name = "confirmButton";
            this.confirmButton.Size = new System.Drawing.Size(75, 22);
            this.confirmButton.Text = "确认选择";
            this.confirmButton.Click += new System.EventHandler(this.ConfirmButton_Click);
            // 
            // memberGrid
            // 
            this.memberGrid.AllowUserToAddRows = false;
            this.memberGrid.AllowUserToDeleteRows = false;
            this.memberGrid.AllowUserToOrderColumns = true;
            this.memberGrid.AutoGenerateColumns = false;
            this.memberGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.statusColumn,
            this.phoneColumn,
            this.memberNoColumn,
            this.qqNicknameColumn,
            this.customerRemarkColumn,
            this.wechatNicknameColumn,
            this.wechatRemarkColumn,
            this.birthdayColumn,
            this.levelColumn,
            this.qqNumberColumn,
            this.categoryColumn});
            this.memberGrid.DataSource = this.memberBindingSource;
            this.memberGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memberGrid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.memberGrid.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.memberGrid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.memberGrid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.memberGrid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.memberGrid.Location = new System.Drawing.Point(0, 25);
            this.memberGrid.Name = "memberGrid";
            this.memberGrid.ReadOnly = true;
            this.memberGrid.RowTemplate.Height = 23;
            this.memberGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.memberGrid.Size = new System.Drawing.Size(843, 441);
            this.memberGrid.TabIndex = 1;
            this.memberGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MemberGrid_CellDoubleClick);
            this.memberGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.MemberGrid_RowPostPaint);
            this.memberGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MemberGrid_KeyPress);
            // 
            // statusColumn
            // 
            this.statusColumn.DataPropertyName = "状态";
            this.statusColumn.HeaderText = "状态";
            this.statusColumn.Name = "statusColumn";
            this.statusColumn.ReadOnly = true;
            this.statusColumn.Visible = false;
            // 
            // phoneColumn
            // 
            this.phoneColumn.DataPropertyName = "电话";
            this.phoneColumn.HeaderText = "手机号";
            this.phoneColumn.Name = "phoneColumn";
            this.phoneColumn.ReadOnly = true;
            // 
            // memberNoColumn
            // 
            this.memberNoColumn.DataPropertyName = "卡号";
            this.memberNoColumn.HeaderText = "会员编号";
            this.memberNoColumn.Name = "memberNoColumn";
            this.memberNoColumn.ReadOnly = true;
            // 
            // qqNicknameColumn
            // 
            this.qqNicknameColumn.DataPropertyName = "QQ昵称";
            this.qqNicknameColumn.HeaderText = "QQ昵称";
            this.qqNicknameColumn.Name = "qqNicknameColumn";
            this.qqNicknameColumn.ReadOnly = true;
            // 
            // customerRemarkColumn
            // 
            this.customerRemarkColumn.DataPropertyName = "备注";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.customerRemarkColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.customerRemarkColumn.HeaderText = "客户备注";
            this.customerRemarkColumn.Name = "customerRemarkColumn";
            this.customerRemarkColumn.ReadOnly = true;
            // 
            // wechatNicknameColumn
            // 
            this.wechatNicknameColumn.DataPropertyName = "微信昵称";
            this.wechatNicknameColumn.HeaderText = "微信昵称";
            this.wechatNicknameColumn.Name = "wechatNicknameColumn";
            this.wechatNicknameColumn.ReadOnly = true;
            // 
            // wechatRemarkColumn
            // 
            this.wechatRemarkColumn.DataPropertyName = "微信备注";
            this.wechatRemarkColumn.HeaderText = "微信备注";
            this.wechatRemarkColumn.Name = "wechatRemarkColumn";
            this.wechatRemarkColumn.ReadOnly = true;
            // 
            // birthdayColumn
            // 
            this.birthdayColumn.DataPropertyName = "生日";
            this.birthdayColumn.HeaderText = "生日";
            this.birthdayColumn.Name = "birthdayColumn";
            this.birthdayColumn.ReadOnly = true;
            // 
            // levelColumn
            // 
            this.levelColumn.DataPropertyName = "等级";
            this.levelColumn.HeaderText = "会员等级";
            this.levelColumn.Name = "levelColumn";
            this.levelColumn.ReadOnly = true;
            // 
            // qqNumberColumn
            // 
            this.qqNumberColumn.DataPropertyName = "QQ号";
            this.qqNumberColumn.HeaderText = "QQ号";
            this.qqNumberColumn.Name = "qqNumberColumn";
            this.qqNumberColumn.ReadOnly = true;
            // 
            // categoryColumn
            // 
            this.categoryColumn.DataPropertyName = "分类";
            this.categoryColumn.HeaderText = "分类";
            this.categoryColumn.Name = "categoryColumn";
            this.categoryColumn.ReadOnly = true;
            // 
            // Frm会员选择
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 466);
            this.Controls.Add(this.memberGrid);
            this.Controls.Add(this.toolStrip);
            this.MinimizeBox = false;
            this.Name = "Frm会员选择";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "会员选择";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm会员选择_FormClosing);
            this.Load += new System.EventHandler(this.Frm会员选择_Load);
            ((System.ComponentModel.ISupportInitialize)(this.memberBindingSource)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memberGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
