/*
 * A dialog that maintains a list of change reasons, each with a name and a nature of 增加 or 减少. The
 * list is held by ReasonRepository and shown in a read-only grid through bindingSource. Clicking a
 * row copies its name and nature into the edit boxes. The toolbar buttons insert a new record,
 * update the first selected row, or delete every selected row, and each one reloads the grid
 * through LoadReasons afterwards. The grid, the edit boxes and the repository are shared by all of
 * these steps. Edit and delete rebuild records from grid cells through GetSelectedReasons rather
 * than taking them from the bound list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Refunds;
using ReasonData;
using SkenuoBlocs;

namespace TelbeVio
{
    /// <summary>
    /// 变动原因维护
    /// </summary>
    public class Frm变动原因 : KryptonForm
    {
        private BindingSource bindingSource;
        /// <summary>
        /// Created with the form, so every read and write in this dialog goes through this one
        /// repository instance.
        /// </summary>
        private ReasonRepository _repository = new ReasonRepository();
        /// <summary>
        /// Written only by UpdateSelectedReason, and holds a record rebuilt from grid cells rather
        /// than one from the bound list.
        /// </summary>
        private RefundRecord _currentReason;
        private KryptonComboBox cmbNature;
        private KryptonDataGridView dgvReasons;
        private IContainer components = null;
        private DataGridViewTextBoxColumn colId;
        private KryptonSplitContainer splitContainer;
        private KryptonLabel lblReasonName;
        private KryptonLabel lblNature;
        /// <summary>
        /// Used only in the RowPostPaint handler, once for each row that is repainted.
        /// </summary>
        private SkDataGridView rowNumberPainter = new SkDataGridView();
        private ToolStripSeparator separator1;
        private ToolStripSeparator separator2;
        private ToolStripButton btnDelete;
        private ToolStripButton btnSave;
        private ToolStripButton btnModify;
        private ToolStrip toolStrip;
        private KryptonTextBox txtReasonName;
        private DataGridViewTextBoxColumn colNature;
        private DataGridViewTextBoxColumn colReasonName;

        public Frm变动原因()
        {
            // Only builds the controls and wires the handlers; the grid stays empty until the Load
            // event calls LoadReasons.
            InitializeComponent();
        }

        private void dgvReasons_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The event arguments are ignored, so the edit boxes follow the first entry in
            // SelectedRows, which FullRowSelect sets from the clicked cell.
            ShowSelectedReason();
        }

        private void dgvReasons_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Runs after every row paint, so the work here is repeated on each scroll or resize.
            rowNumberPainter.绘制行号(dgvReasons, e);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns bindingSource, which was created with it; the base call disposes the
            // child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Frm变动原因_Load(object sender, EventArgs e)
        {
            // Runs once before the dialog is first shown.
            LoadReasons();
        }

        /// <summary>
        /// The grid's Name values ID, ReasonName and Nature are the keys the code uses to read
        /// cells, while DataPropertyName maps each column to the record's ID, 原因名称 and 性质
        /// properties. Renaming either set breaks editing or binding. The nature box is fixed to
        /// two items and is DropDownList, so the user cannot type other values.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm变动原因));
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            toolStrip = new ToolStrip();
            btnSave = new ToolStripButton();
            separator1 = new ToolStripSeparator();
            btnModify = new ToolStripButton();
            separator2 = new ToolStripSeparator();
            btnDelete = new ToolStripButton();
            bindingSource = new BindingSource(components);
            splitContainer = new KryptonSplitContainer();
            cmbNature = new KryptonComboBox();
            txtReasonName = new KryptonTextBox();
            lblNature = new KryptonLabel();
            lblReasonName = new KryptonLabel();
            dgvReasons = new KryptonDataGridView();
            colId = new DataGridViewTextBoxColumn();
            colReasonName = new DataGridViewTextBoxColumn();
            colNature = new DataGridViewTextBoxColumn();
            toolStrip.SuspendLayout();
            ((ISupportInitialize)bindingSource).BeginInit();
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            ((ISupportInitialize)cmbNature).BeginInit();
            ((ISupportInitialize)dgvReasons).BeginInit();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Font = new Font("Microsoft Sans Serif", 9F);
            toolStrip.Items.AddRange(new ToolStripItem[] { btnSave, separator1, btnModify, separator2, btnDelete });
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new Size(520, 25);
            toolStrip.TabIndex = 61;
            // 
            // btnSave
            // 
            btnSave.Image = (Image)resources.GetObject("btnSave.Image");
            btnSave.ImageTransparentColor = Color.Magenta;
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 22);
            btnSave.Text = "保存";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // separator1
            // 
            separator1.Name = "separator1";
            separator1.Size = new Size(6, 25);
            // 
            // btnModify
            // 
            btnModify.Image = (Image)resources.GetObject("btnModify.Image");
            btnModify.ImageTransparentColor = Color.Magenta;
            btnModify.Name = "btnModify";
            btnModify.Size = new Size(75, 22);
            btnModify.Text = "修改";
            btnModify.Click += new EventHandler(btnModify_Click);
            // 
            // separator2
            // 
            separator2.Name = "separator2";
            separator2.Size = new Size(6, 25);
            // 
            // btnDelete
            // 
            btnDelete.Image = (Image)resources.GetObject("btnDelete.Image");
            btnDelete.ImageTransparentColor = Color.Magenta;
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(75, 22);
            btnDelete.Text = "删除";
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // splitContainer
            // 
            splitContainer.Cursor = Cursors.Default;
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Location = new Point(0, 25);
            splitContainer.Name = "splitContainer";
            splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer.Panel1.Controls.Add(cmbNature);
            splitContainer.Panel1.Controls.Add(txtReasonName);
            splitContainer.Panel1.Controls.Add(lblNature);
            splitContainer.Panel1.Controls.Add(lblReasonName);
            splitContainer.Panel2.Controls.Add(dgvReasons);
            splitContainer.Size = new Size(520, 281);
            splitContainer.SplitterDistance = 53;
            splitContainer.TabIndex = 77;
            // 
            // cmbNature
            // 
            cmbNature.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbNature.DropDownWidth = 121;
            cmbNature.Items.AddRange(new object[] { "增加", "减少" });
            cmbNature.Location = new Point(333, 15);
            cmbNature.Name = "cmbNature";
            cmbNature.Size = new Size(121, 21);
            cmbNature.TabIndex = 1;
            // 
            // txtReasonName
            // 
            txtReasonName.Location = new Point(96, 15);
            txtReasonName.Name = "txtReasonName";
            txtReasonName.Size = new Size(100, 21);
            txtReasonName.TabIndex = 0;
            // 
            // lblNature
            // 
            lblNature.Location = new Point(249, 18);
            lblNature.Name = "lblNature";
            lblNature.Size = new Size(78, 18);
            lblNature.TabIndex = 78;
            lblNature.Values.Text = "性质:";
            // 
            // lblReasonName
            // 
            lblReasonName.Location = new Point(12, 18);
            lblReasonName.Name = "lblReasonName";
            lblReasonName.Size = new Size(78, 18);
            lblReasonName.TabIndex = 77;
            lblReasonName.Values.Text = "原因名称:";
            // 
            // dgvReasons
            // 
            dgvReasons.AllowUserToAddRows = false;
            dgvReasons.AllowUserToDeleteRows = false;
            alternatingCellStyle.BackColor = Color.FromArgb(247, 247, 252);
            dgvReasons.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            dgvReasons.AutoGenerateColumns = false;
            dgvReasons.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvReasons.Columns.AddRange(new DataGridViewColumn[] { colId, colReasonName, colNature });
            dgvReasons.DataSource = bindingSource;
            dgvReasons.Dock = DockStyle.Fill;
            dgvReasons.GridStyles.Style = DataGridViewStyle.Mixed;
            dgvReasons.GridStyles.StyleBackground = PaletteBackStyle.ControlClient;
            dgvReasons.GridStyles.StyleColumn = GridStyle.Sheet;
            dgvReasons.GridStyles.StyleDataCells = GridStyle.Sheet;
            dgvReasons.GridStyles.StyleRow = GridStyle.Sheet;
            dgvReasons.Location = new Point(0, 0);
            dgvReasons.Name = "dgvReasons";
            dgvReasons.ReadOnly = true;
            dgvReasons.RowTemplate.Height = 23;
            dgvReasons.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvReasons.Size = new Size(520, 223);
            dgvReasons.TabIndex = 0;
            dgvReasons.CellClick += new DataGridViewCellEventHandler(dgvReasons_CellClick);
            dgvReasons.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dgvReasons_RowPostPaint);
            // 
            // colId
            // 
            colId.DataPropertyName = "ID";
            colId.HeaderText = "ID";
            colId.Name = "ID";
            colId.ReadOnly = true;
            colId.Visible = false;
            // 
            // colReasonName
            // 
            colReasonName.DataPropertyName = "原因名称";
            colReasonName.HeaderText = "原因名称";
            colReasonName.Name = "ReasonName";
            colReasonName.ReadOnly = true;
            // 
            // colNature
            // 
            colNature.DataPropertyName = "性质";
            colNature.HeaderText = "性质";
            colNature.Name = "Nature";
            colNature.ReadOnly = true;
            // 
            // Frm变动原因
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(520, 306);
            Controls.Add(splitContainer);
            Controls.Add(toolStrip);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Frm变动原因";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "变动原因";
            Load += new EventHandler(Frm变动原因_Load);
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ((ISupportInitialize)bindingSource).EndInit();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel1.PerformLayout();
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ((ISupportInitialize)cmbNature).EndInit();
            ((ISupportInitialize)dgvReasons).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Accessor pair for the reason being edited; UpdateSelectedReason sets it from the first selected
        /// grid row before updating.
        /// </summary>
        RefundRecord GetCurrentReason()
        {
            return _currentReason;
        }

        /// <summary>
        /// Plain assignment with no check; null is stored as given.
        /// </summary>
        void SetCurrentReason(RefundRecord reason)
        {
            _currentReason = reason;
        }

        /// <summary>
        /// 加载变动原因列表
        /// </summary>
        internal void LoadReasons()
        {
            List<RefundRecord> reasons;

            // Fetched again on every call, so the grid always shows the repository's current list,
            // not a locally edited copy.
            reasons = _repository.GetReasons();
            // The grid shows only its three declared columns, bound by DataPropertyName.
            dgvReasons.AutoGenerateColumns = false;
            // Assigning a new list replaces the old binding, and the grid rebuilds its rows from
            // it.
            bindingSource.DataSource = reasons;
            // With an empty list the nature box keeps whatever it held; otherwise it is reset to
            // the first item after every reload, including after a save or edit.
            switch (reasons.Count == 0)
            {
                case true:
                    return;
                default:
                    cmbNature.SelectedIndex = 0;
                    break;
            }
        }

        internal void SaveReason()//保存
        {
            RefundRecord reason;

            // A name of only spaces, such as "   ", trims to length 0 and is rejected like an
            // empty box.
            if (txtReasonName.Text.Trim().Length == 0)
            {
                KryptonMessageBox.Show("请输入/选择名称", "电脑提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtReasonName.SelectAll();
                return;
            }
            // Names are trimmed before the duplicate check and before storing, so "A" and " A "
            // count as the same name.
            if (_repository.FindReasonByName(txtReasonName.Text.Trim()) != null)
            {
                KryptonMessageBox.Show("同名的变动原因已存在，请重新输入.", "电脑提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtReasonName.SelectAll();
                return;
            }
            reason = new RefundRecord();
            reason.原因名称 = txtReasonName.Text.Trim();
            // The combo box is DropDownList, so its text is one of its two items or empty when
            // nothing is selected.
            reason.性质 = cmbNature.Text;
            // The edit boxes are not cleared after inserting; only the grid and the nature box
            // change through LoadReasons.
            _repository.InsertReason(reason);//1、保存
            LoadReasons();//2、显示
        }

        internal void UpdateSelectedReason()//修改
        {
            List<RefundRecord> selected;

            // The name is checked before the selection, so with an empty box and no selected row
            // the user sees the name prompt.
            switch (txtReasonName.Text.Trim().Length == 0)
            {
                case true:
                    KryptonMessageBox.Show("请输入/选择名称", "电脑提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                default:
                    selected = GetSelectedReasons();
                    // With no selected row the method returns silently, without the message that
                    // delete shows in the same case.
                    if (selected.Count == 0)
                    {
                        return;
                    }
                    // Only the first selected row is edited, even when several rows are selected.
                    SetCurrentReason(selected[0]);
                    // The duplicate check passes the current ID along with the new name, so
                    // keeping the record's own unchanged name is not reported as a clash.
                    switch (_repository.LoadReason(GetCurrentReason().ID, txtReasonName.Text.Trim()) != null)
                    {
                        case true:
                            KryptonMessageBox.Show("同名的变动原因已存在，请重新输入.", "电脑提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtReasonName.SelectAll();
                            return;
                        default:
                            // This object is a copy built from the grid cells by
                            // GetSelectedReasons, so changing it has no effect until UpdateReason
                            // writes it back.
                            GetCurrentReason().原因名称 = txtReasonName.Text.Trim();
                            GetCurrentReason().性质 = cmbNature.Text;
                            // The record's ID comes from the hidden ID column and is passed
                            // separately as the key for the update.
                            _repository.UpdateReason(GetCurrentReason().ID, GetCurrentReason());
                            // Reloading resets the nature box to its first item even though the
                            // edited record may hold the other value.
                            LoadReasons();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 删除变动原因
        /// </summary>
        internal void DeleteSelectedReasons()
        {
            // With FullRowSelect, clicking any cell selects its whole row, so a single click is
            // enough to enable delete.
            switch (dgvReasons.SelectedRows.Count == 0)
            {
                case true:
                    KryptonMessageBox.Show("请选择要删除的变动原因.", "电脑提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                default:
                    // Anything but Yes, including closing the dialog, cancels the delete.
                    switch (KryptonMessageBox.Show("确定要删除已选项吗?", "变动原因", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                    {
                        case true:
                            return;
                        default:
                            // Rows are deleted one by one and the grid is reloaded only after the
                            // loop; if one delete throws, the earlier deletes stay and the grid is
                            // not refreshed.
                            foreach (RefundRecord reason in GetSelectedReasons())
                            {
                                // Each ID comes from the hidden column through GetSelectedReasons,
                                // so every selected row is deleted, not only the first.
                                _repository.DeleteReason(reason.ID);
                            }
                            LoadReasons();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 将选中行的内容显示到编辑框
        /// </summary>
        private void ShowSelectedReason()
        {
            DataGridViewRow row;

            if (dgvReasons.SelectedRows.Count == 0)
            {
                return;
            }
            // Only one row is shown in the edit boxes even when several rows are selected.
            row = dgvReasons.SelectedRows[0];
            // Cells are read by column name; Convert.ToString turns a null cell value into an
            // empty string.
            txtReasonName.Text = Convert.ToString(row.Cells["ReasonName"].Value);
            // The nature text is written straight from the cell into the DropDownList box.
            cmbNature.Text = Convert.ToString(row.Cells["Nature"].Value);
        }

        List<RefundRecord> GetSelectedReasons()
        {
            // Returns an empty list when nothing is selected, so update stops at its Count check
            // and delete's loop runs zero times.
            List<RefundRecord> selected = new List<RefundRecord>();
            // One new record is built per selected row from the cell values, not taken from the
            // bound list, so the cell names ID, ReasonName and Nature must match the column names.
            foreach (DataGridViewRow row in dgvReasons.SelectedRows)
            {
                RefundRecord item = new RefundRecord();
                // The hidden ID column is read here, so it must stay in the grid even though it is
                // invisible; removing it would break edit and delete.
                item.ID = Convert.ToInt32(row.Cells["ID"].Value);
                item.原因名称 = Convert.ToString(row.Cells["ReasonName"].Value);
                // A null cell gives an empty string here, the same as in ShowSelectedReason.
                item.性质 = Convert.ToString(row.Cells["Nature"].Value);
                selected.Add(item);
            }
            return selected;
        }

        /// <summary>
        /// 删除变动原因,按钮被点击时发生
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The selection check and the confirmation both live in DeleteSelectedReasons.
            DeleteSelectedReasons();//删除变动原因
        }

        /// <summary>
        /// 保存变动原因,按钮被点击时发生
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validation, the duplicate check and the reload all happen inside SaveReason.
            SaveReason();//保存变动原因
        }

        /// <summary>
        /// 修改变动原因,按钮被点击时发生
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            // The edited values come from the edit boxes, not from the grid row, so the user must
            // change the boxes before clicking.
            UpdateSelectedReason();//修改变动原因
        }
    }
}
