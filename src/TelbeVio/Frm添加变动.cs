/*
 * Records one stock adjustment for a product. On load, the form fills the type list from the
 * reason repository and the second list from contacts. The user picks a product by typing a code
 * and pressing Enter, or through the single-select picker dialog. The continue button validates
 * the input and fetches the product again. It then builds a change record whose quantity sign
 * follows the chosen type's nature, adds that quantity to the product's stock, and saves both
 * through one store transaction, raising Changed on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using QueryModes;  
namespace TelbeVio  
{
	/// <summary>
	/// Dialog for recording one stock adjustment for a product and updating that product's stock to
	/// match.
	/// </summary>
	public class Frm添加变动 : KryptonForm
	{
		private ComponentFactory.Krypton.Toolkit.KryptonButton closeButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton continueButton;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecAny pickProductButtonSpec;
		private ComponentFactory.Krypton.Toolkit.ButtonSpecAny editReasonsButtonSpec;
		/// <summary>
		/// The repositories are created once per dialog and reused for every lookup and save. The
		/// product and change repositories are also handed to the save transaction.
		/// </summary>
		private ReasonData.ReasonRepository reasonRepository = new ReasonData.ReasonRepository();
		private ImportConfig.ProductRepository productRepository = new ImportConfig.ProductRepository();
		private ImportSheets.InventoryChangeRepository inventoryChangeRepository = new ImportSheets.InventoryChangeRepository();
		private ContactDataAccess.ContactRepository contactRepository = new ContactDataAccess.ContactRepository();
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox schemeComboBox;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox operatorComboBox;
		private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker datePicker;
		private System.ComponentModel.IContainer components = null;
		private SkenuoBlocs.SkValidate validator = new SkenuoBlocs.SkValidate();
		private ComponentFactory.Krypton.Toolkit.KryptonGroupBox changeGroupBox;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel dateLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel codeLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel goodNameLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel schemeLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel numberLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel reasonLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel noteLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel mainPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel goodNameValueLabel;
		private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numberUpDown;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox noteTextBox;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox codeTextBox;

		internal delegate void ChangedHandler ();
		/// <summary>
		/// SaveChange raises this once for each record it saves successfully; it carries no data,
		/// so a listener must reload what it needs.
		/// </summary>
		internal event ChangedHandler Changed;
		/// <summary>
		/// Constructor
		/// </summary>
		public Frm添加变动()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true; base cleanup runs in
			// both cases.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void CloseButtonClick(object e, EventArgs o)
		{
			this.Close();
		}
		private void ContinueButtonClick(object e, EventArgs o)
		{
			SaveChange();
		}
		private void PickProductButtonSpecClick(object e, EventArgs o)
		{
			ShowProductPicker();
		}
		private void EditReasonsButtonSpecClick(object e, EventArgs o)
		{
			// ShowDialog blocks until the reasons editor closes, and its result is ignored.
			new Frm变动原因().ShowDialog();
			// The types are reloaded after the reasons editor closes so edits appear in the list
			// at once.
			LoadChangeTypes();
		}
		private void FormLoad(object e, EventArgs o)
		{
			// Both lists are bound on load, so SaveChange can read their text without extra
			// loading.
			LoadOperators();
			LoadChangeTypes();
		}
		/// <summary>
		/// This sets the quantity box range to 1 to 10000, which SaveChange relies on for sign
		/// handling. The tab order runs date, code, type, quantity, second list, note, then the
		/// buttons.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm添加变动));
			this.continueButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.closeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.dateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.codeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.goodNameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.schemeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.numberLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.reasonLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.noteLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.mainPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.changeGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
			this.goodNameValueLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.datePicker = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
			this.operatorComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.schemeComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.numberUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.noteTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.codeTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.pickProductButtonSpec = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
			this.editReasonsButtonSpec = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
			((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
			this.mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.changeGroupBox)).BeginInit();
			this.changeGroupBox.Panel.SuspendLayout();
			this.changeGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.schemeComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.operatorComboBox)).BeginInit();
			this.SuspendLayout();
			this.continueButton.Location = new System.Drawing.Point(112, 203);
			this.continueButton.Name = "biContinue";
			this.continueButton.Size = new System.Drawing.Size(90, 25);
			this.continueButton.TabIndex = 6;
			this.continueButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("biContinue.Values.Image")));
			this.continueButton.Values.Text = "确定并继续";
			this.continueButton.Click += new System.EventHandler(this.ContinueButtonClick);
			this.closeButton.Location = new System.Drawing.Point(367, 203);
			this.closeButton.Name = "btnCancel";
			this.closeButton.Size = new System.Drawing.Size(90, 25);
			this.closeButton.TabIndex = 7;
			this.closeButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Values.Image")));
			this.closeButton.Values.Text = "关闭";
			this.closeButton.Click += new System.EventHandler(this.CloseButtonClick);
			this.dateLabel.Location = new System.Drawing.Point(374, 15);
			this.dateLabel.Name = "lbDate";
			this.dateLabel.Size = new System.Drawing.Size(51, 18);
			this.dateLabel.TabIndex = 0;
			this.dateLabel.Values.Text = "日  期：";
			this.codeLabel.Location = new System.Drawing.Point(18, 39);
			this.codeLabel.Name = "lbCode";
			this.codeLabel.Size = new System.Drawing.Size(78, 18);
			this.codeLabel.TabIndex = 5;
			this.codeLabel.Values.Text = "商 品 编 码：";
			this.goodNameLabel.Location = new System.Drawing.Point(278, 39);
			this.goodNameLabel.Name = "lbGoodName";
			this.goodNameLabel.Size = new System.Drawing.Size(78, 18);
			this.goodNameLabel.TabIndex = 15;
			this.goodNameLabel.Values.Text = "商 品 名 称：";
			this.schemeLabel.Location = new System.Drawing.Point(18, 71);
			this.schemeLabel.Name = "lbScheme";
			this.schemeLabel.Size = new System.Drawing.Size(78, 18);
			this.schemeLabel.TabIndex = 7;
			this.schemeLabel.Values.Text = "数量调整方式：";
			this.numberLabel.Location = new System.Drawing.Point(18, 103);
			this.numberLabel.Name = "lbNumber";
			this.numberLabel.Size = new System.Drawing.Size(78, 18);
			this.numberLabel.TabIndex = 8;
			this.numberLabel.Values.Text = "数       量：";
			this.reasonLabel.Location = new System.Drawing.Point(31, 135);
			this.reasonLabel.Name = "lbReason";
			this.reasonLabel.Size = new System.Drawing.Size(65, 18);
			this.reasonLabel.TabIndex = 9;
			this.reasonLabel.Values.Text = "变动原因：";
			this.noteLabel.Location = new System.Drawing.Point(45, 167);
			this.noteLabel.Name = "lbNote";
			this.noteLabel.Size = new System.Drawing.Size(51, 18);
			this.noteLabel.TabIndex = 10;
			this.noteLabel.Values.Text = "备        注：";
			this.mainPanel.Controls.Add(this.changeGroupBox);
			this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainPanel.Location = new System.Drawing.Point(0, 0);
			this.mainPanel.Name = "kryptonPanel1";
			this.mainPanel.Size = new System.Drawing.Size(623, 290);
			this.mainPanel.TabIndex = 141;
			this.changeGroupBox.Location = new System.Drawing.Point(11, 12);
			this.changeGroupBox.Name = "kryptonGroupBox1";
			this.changeGroupBox.Panel.Controls.Add(this.numberUpDown);
			this.changeGroupBox.Panel.Controls.Add(this.codeLabel);
			this.changeGroupBox.Panel.Controls.Add(this.datePicker);
			this.changeGroupBox.Panel.Controls.Add(this.dateLabel);
			this.changeGroupBox.Panel.Controls.Add(this.goodNameLabel);
			this.changeGroupBox.Panel.Controls.Add(this.codeTextBox);
			this.changeGroupBox.Panel.Controls.Add(this.closeButton);
			this.changeGroupBox.Panel.Controls.Add(this.schemeComboBox);
			this.changeGroupBox.Panel.Controls.Add(this.operatorComboBox);
			this.changeGroupBox.Panel.Controls.Add(this.continueButton);
			this.changeGroupBox.Panel.Controls.Add(this.noteTextBox);
			this.changeGroupBox.Panel.Controls.Add(this.goodNameValueLabel);
			this.changeGroupBox.Panel.Controls.Add(this.schemeLabel);
			this.changeGroupBox.Panel.Controls.Add(this.noteLabel);
			this.changeGroupBox.Panel.Controls.Add(this.numberLabel);
			this.changeGroupBox.Panel.Controls.Add(this.reasonLabel);
			this.changeGroupBox.Size = new System.Drawing.Size(601, 266);
			this.changeGroupBox.TabIndex = 16;
			this.changeGroupBox.Text = "变动信息";
			this.changeGroupBox.Values.Heading = "变动信息";
			this.goodNameValueLabel.Location = new System.Drawing.Point(362, 39);
			this.goodNameValueLabel.Name = "m_goodName";
			this.goodNameValueLabel.Size = new System.Drawing.Size(31, 18);
			this.goodNameValueLabel.TabIndex = 6;
			this.goodNameValueLabel.Values.Text = "KEY:";
			this.datePicker.Location = new System.Drawing.Point(431, 13);
			this.datePicker.Name = "dtpDate";
			this.datePicker.Size = new System.Drawing.Size(152, 20);
			this.datePicker.TabIndex = 0;
			this.schemeComboBox.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
			            this.editReasonsButtonSpec});
			this.schemeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.schemeComboBox.DropDownWidth = 124;
			this.schemeComboBox.Location = new System.Drawing.Point(102, 68);
			this.schemeComboBox.Name = "m_scheme";
			this.schemeComboBox.Size = new System.Drawing.Size(135, 21);
			this.schemeComboBox.TabIndex = 2;
			this.editReasonsButtonSpec.Image = ((System.Drawing.Image)(resources.GetObject("m_scheme.ButtonSpecs.Images")));
			this.editReasonsButtonSpec.UniqueName = "7A3E2C91D4B64F0E9B1A5C8D2E6F4037";
			this.editReasonsButtonSpec.Click += new System.EventHandler(this.EditReasonsButtonSpecClick);
			this.operatorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.operatorComboBox.DropDownWidth = 121;
			this.operatorComboBox.Location = new System.Drawing.Point(102, 132);
			this.operatorComboBox.Name = "m_reason";
			this.operatorComboBox.Size = new System.Drawing.Size(152, 21);
			this.operatorComboBox.TabIndex = 4;
			this.numberUpDown.Location = new System.Drawing.Point(102, 101);
			this.numberUpDown.Maximum = new decimal(new int[] {
			            10000,
			            0,
			            0,
			            0});
			this.numberUpDown.Minimum = new decimal(new int[] {
			            1,
			            0,
			            0,
			            0});
			this.numberUpDown.Name = "m_number";
			this.numberUpDown.Size = new System.Drawing.Size(71, 20);
			this.numberUpDown.TabIndex = 3;
			this.numberUpDown.Value = new decimal(new int[] {
			            1,
			            0,
			            0,
			            0});
			this.noteTextBox.Location = new System.Drawing.Point(102, 163);
			this.noteTextBox.Name = "tbNote";
			this.noteTextBox.Size = new System.Drawing.Size(481, 21);
			this.noteTextBox.TabIndex = 5;
			this.codeTextBox.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
			            this.pickProductButtonSpec});
			this.codeTextBox.Location = new System.Drawing.Point(102, 33);
			this.codeTextBox.Name = "code";
			this.codeTextBox.Size = new System.Drawing.Size(152, 24);
			this.codeTextBox.TabIndex = 1;
			this.codeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CodeTextBoxKeyPress);
			this.pickProductButtonSpec.Image = ((System.Drawing.Image)(resources.GetObject("kryptonTextBox1.ButtonSpecs.Images")));
			this.pickProductButtonSpec.UniqueName = "05103CD18BD34141AEEAD3FA3C2512AF";
			this.pickProductButtonSpec.Click += new System.EventHandler(this.PickProductButtonSpecClick);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(623, 290);
			this.Controls.Add(this.mainPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAdjust";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "添加变动";
			this.Load += new System.EventHandler(this.FormLoad);
			((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
			this.mainPanel.ResumeLayout(false);
			this.changeGroupBox.Panel.ResumeLayout(false);
			this.changeGroupBox.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.changeGroupBox)).EndInit();
			this.changeGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.schemeComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.operatorComboBox)).EndInit();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// The picker runs in single-select mode, so only the first item is used.
		/// </summary>
		private void OnProductsSelected(List<Inventory6.Product> 选定商品集)
		{
			// This assumes at least one product; an empty list would throw at index 0.
			codeTextBox.Text = 选定商品集[0].编码;
			goodNameValueLabel.Text = 选定商品集[0].名称;
		}
		internal void LoadChangeTypes()
		{
			// The displayed 原因名称 becomes the box text, which SaveChange passes back to
			// FindReasonByName; the ID value member is not read by the save.
			schemeComboBox.DataSource = reasonRepository.GetReasons();
			schemeComboBox.DisplayMember = "原因名称";
			schemeComboBox.ValueMember = "ID";
		}
		internal void LoadOperators()
		{
			// Display and value are both the contact's 姓名, so the box text is the name itself.
			operatorComboBox.DataSource = contactRepository.LoadContacts();
			operatorComboBox.DisplayMember = "姓名";
			operatorComboBox.ValueMember = "姓名";
		}
		private void ShowProductPicker()
		{
			Catalog.CatalogEntry catalogEntry = new Catalog.CatalogEntry();
			// Setting 类型 to 单选查询 makes the picker single-select, which OnProductsSelected depends
			// on.
			catalogEntry.类型 = ItemKind.单选查询;
			Callbacks.ProductPickerForm productPickerForm = new Callbacks.ProductPickerForm(catalogEntry);
			productPickerForm.ProductsSelected += (OnProductsSelected);
			// The picker is modal with this form as owner; the chosen product arrives through
			// ProductsSelected before ShowDialog returns.
			productPickerForm.ShowDialog(this);
		}
		private void CodeTextBoxKeyPress(object e, KeyPressEventArgs o)
		{
			LookUpProductName(o);
		}
		private void LookUpProductName(KeyPressEventArgs e)
		{
			// Only the Enter key (character 13) triggers a lookup; other keys pass through
			// untouched.
			if (e.KeyChar != Convert.ToChar(13))
			{
				return;
			}
			// The code is trimmed before lookup, matching how SaveChange reads it.
			Inventory6.Product e2 = productRepository.GetProductByCode(codeTextBox.Text.Trim());
			if (e2 == null)
			{
				// An unknown code clears the name so a stale name from an earlier product is not
				// shown.
				goodNameValueLabel.Text = "";
			}
			else
			{
				goodNameValueLabel.Text = e2.名称;
			}
		}
		private void SaveChange()
		{
			// Checks run in order: code, type, then the second list. The first failure shows a
			// message, moves focus to that control and saves nothing.
			if ((codeTextBox.Text.Trim().Length == 0))
			{
				KryptonMessageBox.Show("商品编号不能为空！", "出现错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				codeTextBox.SelectAll();
				codeTextBox.Focus();
				return;
			}
			if ((schemeComboBox.Text.Length == 0))
			{
				KryptonMessageBox.Show("数量调整方式不能为空！", "出现错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				schemeComboBox.Focus();
				return;
			}
			if ((operatorComboBox.Text.Length == 0))
			{
				KryptonMessageBox.Show("变动原因不能为空！", "出现错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				operatorComboBox.Focus();
				return;
			}
			// The product is fetched again by code rather than trusting the name label, since the
			// code can be typed without pressing Enter.
			Inventory6.Product e = productRepository.GetProductByCode(codeTextBox.Text.Trim());
			if ((e == null))
			{
				KryptonMessageBox.Show("这种商品不存在！", "出现错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			Values.FieldEntry fieldEntry = new Values.FieldEntry();
			fieldEntry.变动原因 = schemeComboBox.Text.Trim();
			fieldEntry.商品编码 = codeTextBox.Text.Trim();
			fieldEntry.名称 = e.名称;
			// The reason is looked up by its untrimmed display text, while 变动原因 stores the trimmed
			// text.
			fieldEntry.性质 = reasonRepository.FindReasonByName(schemeComboBox.Text).性质;
			// The adjustment nature is looked up from the chosen type's name; the reasons editor
			// offers "增加" (stock up) and "减少" (stock down).
			if (Convert.ToString(fieldEntry.性质).Equals("增加"))
			{
				// An increase keeps the value positive, so 4 adds 4 to stock.
				fieldEntry.数量 = Convert.ToInt32(numberUpDown.Value);
			}
			else if (Convert.ToString(fieldEntry.性质).Equals("减少"))
			{
				// A loss may not take stock below zero: with 5 on hand, 5 is accepted and 6 is
				// refused.
				if (Convert.ToInt32(numberUpDown.Value) > e.数量)
				{
					KryptonMessageBox.Show("数量调整方式为“盘亏”时，数量不能大于该商品的实际库存量！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				// The picker's minimum of 1 keeps this a negative whole number; for a value of 3
				// the text "-3" parses to -3, so the stock update below subtracts it.
				fieldEntry.数量 = Convert.ToInt32("-" + numberUpDown.Value);
			}
			// Only the date part is stored, and the picker's time of day is dropped.
			fieldEntry.日期 = datePicker.Value.Date;
			// The operator field is filled from the reason box's text.
			fieldEntry.操作员 = operatorComboBox.Text.Trim();
			fieldEntry.备注 = noteTextBox.Text.Trim();
			// The product's stock is changed in memory before saving, so the record and the new
			// stock are passed to the transaction together.
			e.数量 = e.数量 + fieldEntry.数量;
			// Because the product is fetched again on each save, a failed save leaves nothing
			// behind. No message is shown, Changed is not raised, and the locally raised stock is
			// simply discarded.
			Importing.StoreTransactions storeTransactions = new Importing.StoreTransactions();
			if (storeTransactions.SaveOrderWithInventory(inventoryChangeRepository, productRepository, fieldEntry, e))
			{
				// Changed is raised only after a successful save; it is called without a null
				// check, so a subscriber must be attached before saving.
				Changed();
				// The fields are not cleared after saving, so the next entry starts from the same
				// code, type and quantity.
				KryptonMessageBox.Show("保存成功！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			// The dialog stays open for the next change ("确定并继续"); 关闭 closes it.
		}
	}
}
