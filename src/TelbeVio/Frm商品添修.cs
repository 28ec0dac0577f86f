/*
 * A dialog that adds a new product or edits an existing one, with combo boxes filled from the
 * unit, brand and color repositories and a category picker built as a tree. The constructor chosen
 * sets the mode: the Product constructor pre-fills every field and makes the save an update, while
 * the other two leave currentProduct null so the save inserts. SaveProduct validates the fields,
 * rejects product codes already in use, writes through productRepository and then raises
 * SelectionChanged or Refreshed for the caller. The close-after-save checkbox is read from and
 * written back to an XML file under the application's startup folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using App.Partners;
using Catalog;
using Categories;
using Inventory6;
using ItemData;
using Localization;
using Models2;
using QueryModes;
using Storage;

namespace TelbeVio
{
  /// <summary>
  /// 商品添加修改
  /// </summary>
  public partial class Frm商品添修 : KryptonForm
  {
    private KryptonButton btnSave;
    private KryptonButton btnClose;
    private ButtonSpecAny btnSpecCategory;
    /// <summary>
    /// Its state is loaded from the XML settings file when the form loads and written back each
    /// time it changes; SaveProduct closes the form after a save when it is checked.
    /// </summary>
    private KryptonCheckBox chkCloseAfterSave;
    /// <summary>
    /// 商品单位表操作类
    /// </summary>
    private SqlEntryRepository entryRepository = new SqlEntryRepository();
    /// <summary>
    /// 商品品牌表操作类
    /// </summary>
    private Inventory.Data.ProductRepository brandRepository = new Inventory.Data.ProductRepository();
    /// <summary>
    /// 商品颜色表操作类
    /// </summary>
    private ItemRepository colorRepository = new ItemRepository();
    /// <summary>
    /// 商品类别操作类
    /// </summary>
    private CategoryData.CategoryCatalog categoryCatalog = new CategoryData.CategoryCatalog();
    /// <summary>
    /// 商品
    /// </summary>
    private Product currentProduct;
    /// <summary>
    /// 主窗体传来的用于判断商品编辑类型的需求者对象
    /// </summary>
    private CatalogEntry requester = new CatalogEntry();
    /// <summary>
    /// 商品表操作类
    /// </summary>
    private ImportConfig.ProductRepository productRepository = new ImportConfig.ProductRepository();
    private KryptonComboBox unitComboBox;
    private KryptonComboBox brandComboBox;
    /// <summary>
    /// Holds a fixed list of string-table items, but free text is also accepted; only the edit path
    /// of SaveProduct parses it as an integer minimum stock.
    /// </summary>
    private KryptonComboBox minStockComboBox;
    private KryptonComboBox colorComboBox;
    /// <summary>
    /// Shows per-field validation messages; passing an empty string to SetError removes the message
    /// from that control.
    /// </summary>
    private ErrorProvider errorProvider;
    private IContainer components = null;
    private KryptonLabel lblRetailPrice;
    private KryptonLabel lblBrand;
    private KryptonLabel lblSpec;
    private KryptonLabel lblColor;
    private KryptonLabel lblCategory;
    private KryptonLabel lblCode;
    private KryptonLabel lblMinStock;
    private KryptonLabel lblUnit;
    private KryptonLabel lblPurchasePrice;
    private KryptonPanel mainPanel;
    /// <summary>
    /// 商品类别集
    /// </summary>
    private List<CategoryItem> categories = new List<CategoryItem>();
    /// <summary>
    /// 源商品列表
    /// </summary>
    private List<Product> sourceProducts;
    private KryptonLinkLabel lnkAttributes;
    /// <summary>
    /// Both price boxes have two decimal places and a maximum of 1000000; SaveProduct stores their
    /// decimal values as float.
    /// </summary>
    private KryptonNumericUpDown purchasePriceUpDown;
    private KryptonNumericUpDown retailPriceUpDown;
    private SkenuoBlocs.SkDataGridView dataGridView = new SkenuoBlocs.SkDataGridView();
    /// <summary>
    /// SaveProduct uses this to decrypt both the product-count threshold and the warning text it
    /// shows.
    /// </summary>
    private SkenuoBlocs.SkSecurity security = new SkenuoBlocs.SkSecurity();
    private ToolStripMenuItem toolStripMenuItem4;
    private ToolStripMenuItem toolStripMenuItem2;
    private ToolStripMenuItem toolStripMenuItem1;
    private ToolStripMenuItem toolStripMenuItem7;
    private ToolStripMenuItem toolStripMenuItem6;
    private ToolStripMenuItem toolStripMenuItem8;
    private ToolStripMenuItem toolStripMenuItem3;
    private ToolStripMenuItem toolStripMenuItem9;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem toolStripMenuItem5;
    private ToolStripComboBox toolStripComboBox1;
    private ToolStripComboBox toolStripComboBox2;
    private ToolStripMenuItem toolStripMenuItem11;
    private ToolStripMenuItem toolStripMenuItem10;
    /// <summary>
    /// Hidden until the category button is clicked; ToggleCategoryTree rebuilds its nodes every
    /// time it is shown.
    /// </summary>
    private TreeView categoryTree;
    private KryptonTextBox codeTextBox;
    private KryptonTextBox specTextBox;
    private KryptonTextBox categoryTextBox;
    private KryptonTextBox nameTextBox;
    private ToolStripSeparator toolStripSeparator1;
    private KryptonLabel lblName;

    /// <summary>
    /// 商品更新事件
    /// </summary>
    internal event Frm商品添修.UpdateHandler Refreshed;
    /// <summary>
    /// 选定商品事件
    /// </summary>
    internal event Frm商品添修.SelectionHandler SelectionChanged;

    /// <summary>
    /// 修改动作
    /// </summary>
    /// <param name="商品">商品</param>
    internal Frm商品添修(Product 商品)
    {
      this.InitializeComponent();
      this.Text = StringTable.GetString(39542);
      // The product must be stored before the lines below, because each one reads it back through
      // GetCurrentProduct; a non-null product is also what makes SaveProduct update instead of
      // insert.
      this.SetCurrentProduct(商品);
      // The combos are bound before their Text is assigned below, so the product's stored values
      // are what end up shown.
      this.BindColors();
      this.BindUnits();
      this.BindBrands();
      //源商品信息
      this.categoryTextBox.Text = this.GetCurrentProduct().类别;
      this.nameTextBox.Text = this.GetCurrentProduct().名称;
      this.codeTextBox.Text = this.GetCurrentProduct().编码;
      this.specTextBox.Text = this.GetCurrentProduct().规格型号;
      // The stored float prices go into NumericUpDown boxes whose maximum is 1000000, so a price
      // above that cannot be shown in this form.
      this.purchasePriceUpDown.Value = Convert.ToDecimal(this.GetCurrentProduct().进货价);
      this.retailPriceUpDown.Value = Convert.ToDecimal(this.GetCurrentProduct().零售价);
      this.unitComboBox.Text = this.GetCurrentProduct().单位;
      this.brandComboBox.Text = this.GetCurrentProduct().品牌;
      this.colorComboBox.Text = this.GetCurrentProduct().颜色;
      this.minStockComboBox.Text = this.GetCurrentProduct().下限.ToString();
    }

    /// <summary>
    /// 添加动作
    /// </summary>
    /// <param name="需求者">需求者对象</param>
    internal Frm商品添修(CatalogEntry 需求者)
    {
      this.InitializeComponent();
      this.Text = StringTable.GetString(39550);
      // Only this constructor replaces requester; the other two keep the default instance from the
      // field initializer, and its 类型 then decides the Pick checks in SaveProduct.
      this.requester = 需求者;
      this.BindColors();
      this.BindUnits();
      this.BindBrands();
      // Binding a data source selects its first item, so these resets leave the four combos empty
      // for a new product.
      this.colorComboBox.SelectedIndex = -1;
      this.unitComboBox.SelectedIndex = -1;
      this.minStockComboBox.SelectedIndex = -1;
      this.brandComboBox.SelectedIndex = -1;
    }

    /// <summary>
    /// 添加时操作员扫描条码后获取信息
    /// </summary>
    /// <param name="类别名">所属类别</param>
    internal Frm商品添修(string 类别名)
    {
      this.InitializeComponent();
      this.Text = StringTable.GetString(39558);
      // The category is preset from the argument, but currentProduct stays null, so saving still
      // inserts a new product.
      this.categoryTextBox.Text = 类别名;
      this.BindColors();
      this.BindUnits();
      this.BindBrands();
      this.colorComboBox.SelectedIndex = -1;
      this.unitComboBox.SelectedIndex = -1;
      this.minStockComboBox.SelectedIndex = -1;
      this.brandComboBox.SelectedIndex = -1;
    }

    /// <summary>
    /// 保存按钮事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    private void btnSave_Click(object sender, EventArgs e)
    {
      this.SaveProduct();
    }
    /// <summary>
    /// 退出按钮事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }
    /// <summary>
    /// 显示或隐藏类别树型菜单事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    private void btnSpecCategory_Click(object sender, EventArgs e)
    {
      this.ToggleCategoryTree();
    }
    /// <summary>
    /// 保存后关闭复选框改变事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    private void chkCloseAfterSave_CheckedChanged(object sender, EventArgs e)
    {
      this.SaveCloseAfterSaveSetting();
    }
    /// <summary>
    /// 释放资源
    /// </summary>
    /// <param name="disposing">是否正在释放</param>
    protected override void Dispose(bool disposing)
    {
      // components only holds the error provider here; the controls themselves are disposed
      // through the base class.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
    /// <summary>
    /// 窗体加载事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    private void Frm商品添修_Load(object sender, EventArgs e)
    {
      // Assigning Checked raises CheckedChanged when the stored value differs from the default,
      // which writes the same value straight back to the file.
      this.LoadCloseAfterSaveSetting();
    }
    /// <summary>
    /// 界面部件设置
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof (Frm商品添修));
      this.lblCategory = new KryptonLabel();
      this.lblMinStock = new KryptonLabel();
      this.unitComboBox = new KryptonComboBox();
      this.categoryTextBox = new KryptonTextBox();
      this.btnSpecCategory = new ButtonSpecAny();
      this.minStockComboBox = new KryptonComboBox();
      this.nameTextBox = new KryptonTextBox();
      this.lblBrand = new KryptonLabel();
      this.lblSpec = new KryptonLabel();
      this.lblName = new KryptonLabel();
      this.lblUnit = new KryptonLabel();
      this.lblRetailPrice = new KryptonLabel();
      this.lblPurchasePrice = new KryptonLabel();
      this.specTextBox = new KryptonTextBox();
      this.lnkAttributes = new KryptonLinkLabel();
      this.brandComboBox = new KryptonComboBox();
      this.chkCloseAfterSave = new KryptonCheckBox();
      this.btnSave = new KryptonButton();
      this.btnClose = new KryptonButton();
      this.toolStripMenuItem1 = new ToolStripMenuItem();
      this.toolStripMenuItem2 = new ToolStripMenuItem();
      this.toolStripMenuItem3 = new ToolStripMenuItem();
      this.toolStripSeparator1 = new ToolStripSeparator();
      this.toolStripMenuItem4 = new ToolStripMenuItem();
      this.toolStripMenuItem5 = new ToolStripMenuItem();
      this.toolStripComboBox1 = new ToolStripComboBox();
      this.toolStripMenuItem6 = new ToolStripMenuItem();
      this.toolStripMenuItem7 = new ToolStripMenuItem();
      this.toolStripSeparator2 = new ToolStripSeparator();
      this.toolStripMenuItem8 = new ToolStripMenuItem();
      this.toolStripComboBox2 = new ToolStripComboBox();
      this.toolStripMenuItem9 = new ToolStripMenuItem();
      this.toolStripMenuItem10 = new ToolStripMenuItem();
      this.toolStripMenuItem11 = new ToolStripMenuItem();
      this.errorProvider = new ErrorProvider(this.components);
      this.mainPanel = new KryptonPanel();
      this.categoryTree = new TreeView();
      this.colorComboBox = new KryptonComboBox();
      this.codeTextBox = new KryptonTextBox();
      this.lblCode = new KryptonLabel();
      this.lblColor = new KryptonLabel();
      this.purchasePriceUpDown = new KryptonNumericUpDown();
      this.retailPriceUpDown = new KryptonNumericUpDown();
      this.unitComboBox.BeginInit();
      this.minStockComboBox.BeginInit();
      this.brandComboBox.BeginInit();
      ((ISupportInitialize) this.errorProvider).BeginInit();
      this.mainPanel.BeginInit();
      this.mainPanel.SuspendLayout();
      this.colorComboBox.BeginInit();
      this.SuspendLayout();
      this.lblCategory.Location = new Point(41, 14);
      this.lblCategory.Name = StringTable.GetString(39566);
      this.lblCategory.Size = new Size(51, 18);
      this.lblCategory.TabIndex = 3;
      this.lblCategory.Values.Text = StringTable.GetString(39596);
      this.lblMinStock.Location = new Point(249, 170);
      this.lblMinStock.Name = StringTable.GetString(39606);
      this.lblMinStock.Size = new Size(51, 18);
      this.lblMinStock.TabIndex = 133;
      this.lblMinStock.Values.Text = StringTable.GetString(39636);
      this.unitComboBox.DropDownWidth = 87;
      this.unitComboBox.Location = new Point(91, 170);
      this.unitComboBox.Name = StringTable.GetString(39646);
      this.unitComboBox.Size = new Size(67, 21);
      this.unitComboBox.TabIndex = 7;
      this.categoryTextBox.ButtonSpecs.AddRange(new ButtonSpecAny[1]
      {
        this.btnSpecCategory
      });
      this.categoryTextBox.Location = new Point(91, 12);
      this.categoryTextBox.Name = StringTable.GetString(39660);
      this.categoryTextBox.ReadOnly = true;
      this.categoryTextBox.Size = new Size(197, 21);
      this.categoryTextBox.TabIndex = 0;
      this.btnSpecCategory.Type = PaletteButtonSpecStyle.ArrowDown;
      this.btnSpecCategory.UniqueName = StringTable.GetString(39674);
      this.btnSpecCategory.Click += new EventHandler(this.btnSpecCategory_Click);
      this.minStockComboBox.DropDownWidth = 121;
      this.minStockComboBox.Items.AddRange(new object[7]
      {
        StringTable.GetString(39742),
        StringTable.GetString(39748),
        StringTable.GetString(39754),
        StringTable.GetString(39760),
        StringTable.GetString(39768),
        StringTable.GetString(39776),
        StringTable.GetString(39784)
      });
      this.minStockComboBox.Location = new Point(294, 170);
      this.minStockComboBox.Name = StringTable.GetString(39794);
      this.minStockComboBox.Size = new Size(90, 21);
      this.minStockComboBox.TabIndex = 8;
      this.nameTextBox.Location = new Point(91, 50);
      this.nameTextBox.Name = StringTable.GetString(39808);
      this.nameTextBox.Size = new Size(256, 21);
      this.nameTextBox.TabIndex = 1;
      this.nameTextBox.TextChanged += new EventHandler(this.nameTextBox_TextChanged);
      this.lblBrand.Location = new Point(433, 170);
      this.lblBrand.Name = StringTable.GetString(39826);
      this.lblBrand.Size = new Size(51, 18);
      this.lblBrand.TabIndex = 12;
      this.lblBrand.Values.Text = StringTable.GetString(39856);
      this.lblSpec.Location = new Point(14, 146);
      this.lblSpec.Name = StringTable.GetString(39866);
      this.lblSpec.Size = new Size(78, 18);
      this.lblSpec.TabIndex = 131;
      this.lblSpec.Values.Text = StringTable.GetString(39896);
      this.lblName.Location = new Point(14, 51);
      this.lblName.Name = StringTable.GetString(39910);
      this.lblName.Size = new Size(78, 18);
      this.lblName.TabIndex = 129;
      this.lblName.Values.Text = StringTable.GetString(39940);
      this.lblUnit.Location = new Point(41, 170);
      this.lblUnit.Name = StringTable.GetString(39954);
      this.lblUnit.Size = new Size(51, 18);
      this.lblUnit.TabIndex = 134;
      this.lblUnit.Values.Text = StringTable.GetString(39984);
      this.lblRetailPrice.Location = new Point(27, 104);
      this.lblRetailPrice.Name = StringTable.GetString(39994);
      this.lblRetailPrice.Size = new Size(65, 18);
      this.lblRetailPrice.TabIndex = 136;
      this.lblRetailPrice.Values.Text = StringTable.GetString(40026);
      this.lblPurchasePrice.Location = new Point(235, 104);
      this.lblPurchasePrice.Name = StringTable.GetString(40038);
      this.lblPurchasePrice.Size = new Size(65, 18);
      this.lblPurchasePrice.TabIndex = 135;
      this.lblPurchasePrice.Values.Text = StringTable.GetString(40068);
      this.specTextBox.Location = new Point(91, 143);
      this.specTextBox.Name = StringTable.GetString(40080);
      this.specTextBox.Size = new Size(92, 21);
      this.specTextBox.TabIndex = 5;
      this.lnkAttributes.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.lnkAttributes.Location = new Point(473, 12);
      this.lnkAttributes.Name = StringTable.GetString(40098);
      this.lnkAttributes.Size = new Size(92, 18);
      this.lnkAttributes.TabIndex = 145;
      this.lnkAttributes.TabStop = false;
      this.lnkAttributes.Values.Text = StringTable.GetString(40120);
      this.lnkAttributes.LinkClicked += new EventHandler(this.lnkAttributes_LinkClicked);
      this.brandComboBox.DropDownWidth = 98;
      this.brandComboBox.Location = new Point(481, 170);
      this.brandComboBox.Name = StringTable.GetString(40136);
      this.brandComboBox.Size = new Size(106, 21);
      this.brandComboBox.TabIndex = 9;
      this.chkCloseAfterSave.LabelStyle = LabelStyle.NormalControl;
      this.chkCloseAfterSave.Location = new Point(455, 243);
      this.chkCloseAfterSave.Name = StringTable.GetString(40150);
      this.chkCloseAfterSave.Size = new Size(132, 18);
      this.chkCloseAfterSave.TabIndex = 109;
      this.chkCloseAfterSave.TabStop = false;
      this.chkCloseAfterSave.Text = StringTable.GetString(40176);
      this.chkCloseAfterSave.Values.Text = StringTable.GetString(40196);
      this.chkCloseAfterSave.CheckedChanged += new EventHandler(this.chkCloseAfterSave_CheckedChanged);
      this.btnSave.Location = new Point(108, 223);
      this.btnSave.Name = StringTable.GetString(40216);
      this.btnSave.Size = new Size(90, 25);
      this.btnSave.TabIndex = 10;
      this.btnSave.Values.Image = (Image) resources.GetObject(StringTable.GetString(40230));
      this.btnSave.Values.Text = StringTable.GetString(40270);
      this.btnSave.Click += new EventHandler(this.btnSave_Click);
      this.btnClose.Location = new Point(330, 223);
      this.btnClose.Name = StringTable.GetString(40278);
      this.btnClose.Size = new Size(90, 25);
      this.btnClose.TabIndex = 11;
      this.btnClose.Values.Image = (Image) resources.GetObject(StringTable.GetString(40292));
      this.btnClose.Values.Text = StringTable.GetString(40332);
      this.btnClose.Click += new EventHandler(this.btnClose_Click);
      this.toolStripMenuItem1.Name = StringTable.GetString(40340);
      this.toolStripMenuItem1.Size = new Size(32, 19);
      this.toolStripMenuItem2.Name = StringTable.GetString(40356);
      this.toolStripMenuItem2.Size = new Size(32, 19);
      this.toolStripMenuItem3.Name = StringTable.GetString(40372);
      this.toolStripMenuItem3.Size = new Size(32, 19);
      this.toolStripSeparator1.Name = StringTable.GetString(40388);
      this.toolStripSeparator1.Size = new Size(6, 6);
      this.toolStripMenuItem4.Name = StringTable.GetString(40428);
      this.toolStripMenuItem4.Size = new Size(32, 19);
      this.toolStripMenuItem5.Name = StringTable.GetString(40446);
      this.toolStripMenuItem5.Size = new Size(32, 19);
      this.toolStripComboBox1.Name = StringTable.GetString(40486);
      this.toolStripComboBox1.Size = new Size(121, 20);
      this.toolStripMenuItem6.Name = StringTable.GetString(40508);
      this.toolStripMenuItem6.Size = new Size(32, 19);
      this.toolStripMenuItem7.Name = StringTable.GetString(40526);
      this.toolStripMenuItem7.Size = new Size(32, 19);
      this.toolStripSeparator2.Name = StringTable.GetString(40546);
      this.toolStripSeparator2.Size = new Size(6, 6);
      this.toolStripMenuItem8.Name = StringTable.GetString(40586);
      this.toolStripMenuItem8.Size = new Size(32, 19);
      this.toolStripComboBox2.Name = StringTable.GetString(40606);
      this.toolStripComboBox2.Size = new Size(121, 20);
      this.toolStripMenuItem9.Name = StringTable.GetString(40628);
      this.toolStripMenuItem9.Size = new Size(32, 19);
      this.toolStripMenuItem10.Name = StringTable.GetString(40648);
      this.toolStripMenuItem10.Size = new Size(32, 19);
      this.toolStripMenuItem11.Name = StringTable.GetString(40664);
      this.toolStripMenuItem11.Size = new Size(32, 19);
      this.errorProvider.ContainerControl = this;
      this.errorProvider.Icon = (Icon) resources.GetObject(StringTable.GetString(40684));
      this.mainPanel.Controls.Add(categoryTree);
      this.mainPanel.Controls.Add(colorComboBox);
      this.mainPanel.Controls.Add(codeTextBox);
      this.mainPanel.Controls.Add(lblCode);
      this.mainPanel.Controls.Add(lblColor);
      this.mainPanel.Controls.Add(purchasePriceUpDown);
      this.mainPanel.Controls.Add(lblCategory);
      this.mainPanel.Controls.Add(chkCloseAfterSave);
      this.mainPanel.Controls.Add(lblSpec);
      this.mainPanel.Controls.Add(btnSave);
      this.mainPanel.Controls.Add(btnClose);
      this.mainPanel.Controls.Add(brandComboBox);
      this.mainPanel.Controls.Add(minStockComboBox);
      this.mainPanel.Controls.Add(specTextBox);
      this.mainPanel.Controls.Add(lblPurchasePrice);
      this.mainPanel.Controls.Add(nameTextBox);
      this.mainPanel.Controls.Add(lblName);
      this.mainPanel.Controls.Add(categoryTextBox);
      this.mainPanel.Controls.Add(lblBrand);
      this.mainPanel.Controls.Add(unitComboBox);
      this.mainPanel.Controls.Add(lblUnit);
      this.mainPanel.Controls.Add(lblRetailPrice);
      this.mainPanel.Controls.Add(lblMinStock);
      this.mainPanel.Controls.Add(lnkAttributes);
      this.mainPanel.Controls.Add(retailPriceUpDown);
      this.mainPanel.Dock = DockStyle.Fill;
      this.mainPanel.Location = new Point(0, 0);
      this.mainPanel.Name = StringTable.GetString(40704);
      this.mainPanel.Size = new Size(600, 273);
      this.mainPanel.TabIndex = 146;
      this.categoryTree.Location = new Point(294, 13);
      this.categoryTree.Name = StringTable.GetString(40734);
      this.categoryTree.Size = new Size(26, 20);
      this.categoryTree.TabIndex = 146;
      this.categoryTree.Visible = false;
      this.categoryTree.AfterSelect += new TreeViewEventHandler(this.categoryTree_AfterSelect);
      this.colorComboBox.DropDownWidth = 121;
      this.colorComboBox.Location = new Point(294, 144);
      this.colorComboBox.Name = StringTable.GetString(40752);
      this.colorComboBox.Size = new Size(90, 21);
      this.colorComboBox.TabIndex = 6;
      this.codeTextBox.Location = new Point(91, 77);
      this.codeTextBox.Name = StringTable.GetString(40766);
      this.codeTextBox.Size = new Size(174, 21);
      this.codeTextBox.TabIndex = 2;
      this.lblCode.Location = new Point(41, 80);
      this.lblCode.Name = StringTable.GetString(40780);
      this.lblCode.Size = new Size(51, 18);
      this.lblCode.TabIndex = 150;
      this.lblCode.Values.Text = StringTable.GetString(40810);
      this.lblColor.Location = new Point(249, 146);
      this.lblColor.Name = StringTable.GetString(40820);
      this.lblColor.Size = new Size(51, 18);
      this.lblColor.TabIndex = 148;
      this.lblColor.Values.Text = StringTable.GetString(40850);
      this.purchasePriceUpDown.DecimalPlaces = 2;
      this.purchasePriceUpDown.Location = new Point(294, 104);
      this.purchasePriceUpDown.Maximum = new Decimal(new int[4]
      {
        1000000,
        0,
        0,
        0
      });
      this.purchasePriceUpDown.Name = StringTable.GetString(40860);
      this.purchasePriceUpDown.Size = new Size(90, 20);
      this.purchasePriceUpDown.TabIndex = 4;
      this.purchasePriceUpDown.Enter += new EventHandler(this.purchasePriceUpDown_Enter);
      this.retailPriceUpDown.DecimalPlaces = 2;
      this.retailPriceUpDown.Location = new Point(91, 104);
      this.retailPriceUpDown.Maximum = new Decimal(new int[4]
      {
        1000000,
        0,
        0,
        0
      });
      this.retailPriceUpDown.Name = StringTable.GetString(40876);
      this.retailPriceUpDown.Size = new Size(92, 20);
      this.retailPriceUpDown.TabIndex = 3;
      this.retailPriceUpDown.Enter += new EventHandler(this.retailPriceUpDown_Enter);
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(600, 273);
      this.Controls.Add(mainPanel);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = StringTable.GetString(40892);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Load += new EventHandler(this.Frm商品添修_Load);
      this.unitComboBox.EndInit();
      this.minStockComboBox.EndInit();
      this.brandComboBox.EndInit();
      ((ISupportInitialize) this.errorProvider).EndInit();
      this.mainPanel.EndInit();
      this.mainPanel.ResumeLayout(false);
      this.mainPanel.PerformLayout();
      this.colorComboBox.EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// 商品属性链接单击事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    private void lnkAttributes_LinkClicked(object sender, EventArgs e)
    {
      new Frm商品属性().ShowDialog();
      // Rebinding after the modal dialog closes lets units, brands and colors added there show up
      // in the combos.
      this.BindUnits();
      this.BindBrands();
      this.BindColors();
    }

    /// <summary>
    /// 获取当前要修改的商品
    /// </summary>
    /// <returns></returns>
    private Product GetCurrentProduct()
    {
      // A null result means the form is in add mode.
      return this.currentProduct;
    }

    /// <summary>
    /// 设置当前要修改的商品
    /// </summary>
    /// <param name="product"></param>
    private void SetCurrentProduct(Product product)
    {
      this.currentProduct = product;
    }

    /// <summary>
    /// 生成商品类别树型列表
    /// </summary>
    /// <param name="商品树型框集">商品类别集</param>
    /// <param name="parentId">父类别编号</param>
    /// <param name="parentNode">父节点</param>
    private void BuildCategoryTree(List<CategoryItem> 商品树型框集, int parentId, TreeNode parentNode)
    {
      TreeNode treeNode;
      // Recursion walks the flat list one level at a time; for example with A (序号 1, 父编号 0) and B
      // (序号 2, 父编号 1), a call with 0 adds A as a root, then recurses with 1 to add B under A.
      foreach (CategoryItem category in this.GetChildCategories(商品树型框集, parentId))
      {
        if (parentNode == null)
        {
          treeNode = this.categoryTree.Nodes.Add(category.类别名);
          // The node name carries the category number as text, while only the node's Text is read
          // when a category is chosen.
          treeNode.Name = category.序号.ToString();
          this.BuildCategoryTree(商品树型框集, category.序号, treeNode);
        }
        else
        {
          treeNode = parentNode.Nodes.Add(category.类别名);
          treeNode.Name = category.序号.ToString();
          this.BuildCategoryTree(商品树型框集, category.序号, treeNode);
        }
      }
    }

    /// <summary>
    /// 查找父编号为指定值的子类别
    /// </summary>
    /// <param name="商品树型框集">商品类别列表</param>
    /// <param name="parentId">父类别编号</param>
    /// <returns></returns>
    private List<CategoryItem> GetChildCategories(List<CategoryItem> 商品树型框集, int parentId)
    {
      // Scans the whole list on each call and keeps the input order, so siblings appear in the
      // tree in the order the catalog returned them.
      List<CategoryItem> children = new List<CategoryItem>();
      foreach (CategoryItem category in 商品树型框集)
      {
        if (category.父编号.Equals(parentId))
          children.Add(category);
      }
      return children;
    }

    /// <summary>
    /// 读取保存后关闭设置
    /// </summary>
    private void LoadCloseAfterSaveSetting()
    {
      XmlDocument xmlDocument = new XmlDocument();
      // With no resolver set, external entities and DTDs referenced by the file are not fetched
      // while it loads.
      xmlDocument.XmlResolver = null;
      xmlDocument.Load(Application.StartupPath + StringTable.GetString(40910));
      // Convert.ToBoolean accepts True or False in any letter case and throws FormatException on
      // other text.
      this.chkCloseAfterSave.Checked = Convert.ToBoolean(xmlDocument.SelectSingleNode(StringTable.GetString(40954)).InnerText);
    }

    /// <summary>
    /// 保存保存后关闭设置
    /// </summary>
    private void SaveCloseAfterSaveSetting()
    {
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.XmlResolver = null;
      xmlDocument.Load(Application.StartupPath + StringTable.GetString(41060));
      // Writes the checkbox state as True or False, which is the form LoadCloseAfterSaveSetting
      // parses back.
      xmlDocument.SelectSingleNode(StringTable.GetString(41104)).InnerText = this.chkCloseAfterSave.Checked.ToString();
      xmlDocument.Save(Application.StartupPath + StringTable.GetString(41210));
    }

    /// <summary>
    /// 获取源商品集
    /// </summary>
    /// <returns></returns>
    private List<Product> GetSourceProducts()
    {
      return this.sourceProducts;
    }

    /// <summary>
    /// 设置源商品集
    /// </summary>
    /// <param name="value">源商品集</param>
    private void SetSourceProducts(List<Product> value)
    {
      this.sourceProducts = value;
    }

    /// <summary>
    /// 清除错误提示信息事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    private void specTextBox_TextChanged(object sender, EventArgs e)
    {
      this.errorProvider.SetError(specTextBox, string.Empty);
    }

    /// <summary>
    /// 保存商品
    /// </summary>
    private void SaveProduct()
    {
      // The save stops with a warning when the stored product count exceeds the number decrypted
      // from the string table; this check runs before any field is validated.
      if (this.productRepository.LoadAllProducts().Count > Convert.ToInt32(this.security.DES解密字符串(StringTable.GetString(41254))))
      {
        KryptonMessageBox.Show(this.security.DES解密字符串(StringTable.GetString(41298)), StringTable.GetString(41558), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      //选择类别
      this.errorProvider.SetError(categoryTextBox, "");
      if (this.categoryTextBox.Text.Trim() == string.Empty)
      {
        this.errorProvider.SetError(categoryTextBox, StringTable.GetString(41568));
        this.categoryTextBox.Focus();
        this.categoryTextBox.SelectAll();
        return;
      }
      if (this.nameTextBox.Text.Trim() == string.Empty)
      {
        this.errorProvider.SetError(nameTextBox, StringTable.GetString(41586));
        this.nameTextBox.Focus();
        this.nameTextBox.SelectAll();
        return;
      }
      //添加商品
      if (this.GetCurrentProduct() == null)
      {
        // Only used for a Pick requester, which receives the new product as a one-item list
        // through SelectionChanged.
        List<Product> productList = new List<Product>();
        // Duplicate codes are rejected. The message differs for a Pick requester, and no product is
        // created.
        if (this.productRepository.GetProductByCode(this.codeTextBox.Text.Trim()) != null)
        {
          if (this.requester.类型 == ItemKind.Pick)
            this.errorProvider.SetError(codeTextBox, StringTable.GetString(41608));
          else
            this.errorProvider.SetError(codeTextBox, StringTable.GetString(41658));
          return;
        }
        // A new product starts with zero quantity and zero minimum stock; the minimum-stock box is
        // not read on this path.
        Product product = new Product();
        product.类别 = this.categoryTextBox.Text;
        product.名称 = this.nameTextBox.Text.Trim();
        product.编码 = this.codeTextBox.Text.Trim();
        product.规格型号 = this.specTextBox.Text.Trim();
        product.颜色 = this.colorComboBox.Text.Trim();
        product.单位 = this.unitComboBox.Text.Trim();
        product.品牌 = this.brandComboBox.Text.Trim();
        // Decimal to float may lose precision on large values with cents, since float keeps about
        // seven significant digits.
        product.进货价 = Convert.ToSingle(this.purchasePriceUpDown.Value);
        product.零售价 = Convert.ToSingle(this.retailPriceUpDown.Value);
        product.数量 = 0;
        product.下限 = 0;
        this.productRepository.InsertProduct(product);
        if (this.requester.类型 == ItemKind.Pick)
        {
          productList.Add(product);
          this.SelectionChanged(productList);
        }
      }
      //商品修改
      else
      {
        Product product = new Product();
        // Reloads the stored record by its original code, so the ID and any fields the form does
        // not edit come from the database rather than from the object passed in; when no record
        // has that code, nothing is updated.
        product = this.productRepository.GetProductByCode(this.GetCurrentProduct().编码);
        if (product != null)
        {
          Product sameCode = this.productRepository.GetProductByCode(this.codeTextBox.Text.Trim());
          // A code match counts as a clash only when it belongs to another record: editing ID 5
          // and keeping code A01 finds ID 5 itself and passes, while switching to a code held by
          // ID 7 shows the error and stops.
          if (sameCode != null && !sameCode.ID.Equals(product.ID))
          {
            if (this.requester.类型 == ItemKind.Pick)
              this.errorProvider.SetError(codeTextBox, StringTable.GetString(41608));
            else
              this.errorProvider.SetError(codeTextBox, StringTable.GetString(41658));
            return;
          }
          product.类别 = this.categoryTextBox.Text;
          product.编码 = this.codeTextBox.Text.Trim();
          product.名称 = this.nameTextBox.Text.Trim();
          product.单位 = this.unitComboBox.Text.Trim();
          product.品牌 = this.brandComboBox.Text.Trim();
          product.规格型号 = this.specTextBox.Text.Trim();
          // A blank color is stored as an empty string rather than keeping the old value.
          product.颜色 = string.Empty;
          string color = this.colorComboBox.Text.Trim();
          if (color != null && color.Trim() != string.Empty)
            product.颜色 = color.Trim();
          product.进货价 = Convert.ToSingle(this.purchasePriceUpDown.Value);
          product.零售价 = Convert.ToSingle(this.retailPriceUpDown.Value);
          // Minimum stock falls back to 0 when the box is blank. Non-numeric text stops the save
          // and returns focus to the box.
          product.下限 = 0;
          string minStock = this.minStockComboBox.Text.Trim();
          if (minStock != null && minStock.Trim() != string.Empty)
          {
            int minStockValue;
            // For example "10" stores 10, while "abc" puts the focus back on the box and returns
            // without any update or error message.
            if (!int.TryParse(minStock.Trim(), out minStockValue))
            {
              this.minStockComboBox.Focus();
              this.minStockComboBox.SelectAll();
              return;
            }
            product.下限 = minStockValue;
          }
          // The update is keyed by the ID of the reloaded record, so a changed code is written
          // onto the same row.
          this.productRepository.UpdateProduct(product.ID, product);
        }
      }
      // Runs after both the insert and the update paths; a Pick requester is told through
      // SelectionChanged instead of Refreshed.
      if (this.requester.类型 != ItemKind.Pick)
        this.Refreshed();
      if (this.chkCloseAfterSave.Checked)
        this.Close();
    }

    /// <summary>
    /// 绑定单位下拉框
    /// </summary>
    private void BindUnits()
    {
      List<EntryRecord> units = new List<EntryRecord>();
      units = this.entryRepository.LoadEntries();
      // Data binding looks up the DisplayMember and ValueMember names as properties, so the
      // string-table values must match property names of EntryRecord.
      this.unitComboBox.DataSource = units;
      this.unitComboBox.DisplayMember = StringTable.GetString(41692);
      this.unitComboBox.ValueMember = StringTable.GetString(41700);
    }

    /// <summary>
    /// 绑定品牌下拉框
    /// </summary>
    private void BindBrands()
    {
      List<Inventory.Item> brands = new List<Inventory.Item>();
      // The brand list comes from the repository's full list and is bound the same way as units,
      // using its own pair of member names.
      brands = this.brandRepository.GetAll();
      this.brandComboBox.DataSource = brands;
      this.brandComboBox.DisplayMember = StringTable.GetString(41708);
      this.brandComboBox.ValueMember = StringTable.GetString(41716);
    }

    /// <summary>
    /// 绑定颜色下拉框
    /// </summary>
    private void BindColors()
    {
      List<Partner> colors = new List<Partner>();
      // Colors are bound from the items returned by colorRepository, again with member names taken
      // from the string table.
      colors = this.colorRepository.GetAllItems();
      this.colorComboBox.DataSource = colors;
      this.colorComboBox.DisplayMember = StringTable.GetString(41724);
      this.colorComboBox.ValueMember = StringTable.GetString(41732);
    }

    /// <summary>
    /// 显示或隐藏类别树型菜单，显示时重新加载类别
    /// </summary>
    private void ToggleCategoryTree()
    {
      this.categoryTree.Visible = !this.categoryTree.Visible;
      if (!this.categoryTree.Visible)
        return;
      // Places the tree directly under the category box, overlapping its bottom edge by 2 pixels,
      // with the same width and a fixed height of 300.
      this.categoryTree.Location = new Point(this.categoryTextBox.Location.X, this.categoryTextBox.Location.Y + this.categoryTextBox.Size.Height - 2);
      this.categoryTree.Size = new Size(this.categoryTextBox.Size.Width, 300);
      // Reloading on every show picks up categories added since the last time; clearing the nodes
      // first keeps old nodes from being listed twice.
      this.categories = this.categoryCatalog.GetAll();
      this.categoryTree.Nodes.Clear();
      // Root categories are the ones whose 父编号 is 0.
      this.BuildCategoryTree(this.categories, 0, null);
      this.categoryTree.ExpandAll();
    }

    /// <summary>
    /// 进货价框进入时全选
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    private void purchasePriceUpDown_Enter(object sender, EventArgs e)
    {
      // Selects from the start as many characters as Value.ToString() produces, so typing replaces
      // the selected text.
      this.purchasePriceUpDown.Select(0, this.purchasePriceUpDown.Value.ToString().Length);
    }

    /// <summary>
    /// 零售价框进入时全选
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    private void retailPriceUpDown_Enter(object sender, EventArgs e)
    {
      this.retailPriceUpDown.Select(0, this.retailPriceUpDown.Value.ToString().Length);
    }

    /// <summary>
    /// 回车键保存商品
    /// </summary>
    /// <param name="消息">消息</param>
    /// <param name="键代码">键代码</param>
    /// <returns></returns>
    protected override bool ProcessCmdKey(ref Message 消息, Keys 键代码)
    {
      // Return saves from any focused control, and the key is then treated as handled.
      if (键代码 == Keys.Return)
      {
        // Goes through the same limit check and validation as the Save button.
        this.SaveProduct();
        return true;
      }
      return base.ProcessCmdKey(ref 消息, 键代码);
    }

    /// <summary>
    /// 选中类别节点事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    private void categoryTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // Only the node's trimmed text is copied into the box, and the product stores the category
      // by that name.
      this.categoryTextBox.Text = this.categoryTree.SelectedNode.Text.Trim();
      // Hiding the tree here means the next button click shows it again and reloads it.
      this.categoryTree.Visible = false;
    }

    /// <summary>
    /// 清除名称错误提示信息事件
    /// </summary>
    /// <param name="sender">事件源</param>
    /// <param name="e">事件参数</param>
    private void nameTextBox_TextChanged(object sender, EventArgs e)
    {
      this.errorProvider.SetError(nameTextBox, string.Empty);
    }

    /// <summary>
    /// Carries the products picked for the caller; SaveProduct raises it with a one-item list after
    /// adding a product for a Pick requester.
    /// </summary>
    internal delegate void SelectionHandler(List<Product> 选定商品集);

    /// <summary>
    /// Raised with no arguments after a save whenever the requester's kind is not Pick, so the
    /// caller can reload its own list.
    /// </summary>
    internal delegate void UpdateHandler();
  }
}
