using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Categories;
using ComponentFactory.Krypton.Toolkit;
using ImportConfig;
using Localization;
using SkenuoBlocs;

namespace ProductManagement
{
	/// <summary>
	/// The batch entry grid's layout, which was lost: a tool bar that fills the chosen category into the
	/// selected cells and saves the rows, and the grid of new products, one row each, with a column for
	/// each row's check messages.
	/// </summary>
	internal partial class DataGridForm : KryptonForm
	{
		private ToolStripComboBox categoryBox;
		private ToolStripButton toggleControl;
		private DataGridViewColumn codeValue;
		private DataGridViewColumn typeValue;
		private DataGridViewColumn nameValue;
		private DataGridViewColumn remarkValue;
		private DataGridViewColumn priceValue;
		private DataGridViewColumn unitValue;
		private DataGridViewColumn statusValue;
		private DataGridViewColumn categoryValue;
		private DataGridViewColumn retailPriceValue;

		private delegate bool RowEventHandler(int 递增值, int 最大值, string 提示信息);

		private void InitializeComponent()
		{
			ToolStrip toolStrip = new ToolStrip();
			categoryBox = new ToolStripComboBox();
			toggleControl = new ToolStripButton("确认选择");
			grid = new KryptonDataGridView();

			categoryBox.DropDownStyle = ComboBoxStyle.DropDownList;
			toggleControl.Enabled = false;
			toggleControl.Click += delegate { UpdateCells(); };
			toolStrip.Items.AddRange(new ToolStripItem[] {
				categoryBox,
				toggleControl,
				new ToolStripSeparator(),
				new ToolStripButton("保存", null, delegate { ValidateGridRows(); })});

			// Each column is named by the text the import reads it with.
			codeValue = new DataGridViewTextBoxColumn { HeaderText = "编码", Name = StringTable.P04V6YILE29(79836) };
			nameValue = new DataGridViewTextBoxColumn { HeaderText = "名称", Name = StringTable.P04V6YILE29(79844) };
			categoryValue = new KryptonDataGridViewComboBoxColumn { HeaderText = "类别", Name = StringTable.P04V6YILE29(79852) };
			remarkValue = new DataGridViewTextBoxColumn { HeaderText = "规格型号", Name = StringTable.P04V6YILE29(79860) };
			typeValue = new DataGridViewTextBoxColumn { HeaderText = "颜色", Name = StringTable.P04V6YILE29(79872) };
			priceValue = new DataGridViewTextBoxColumn { HeaderText = "进货价", Name = StringTable.P04V6YILE29(79880) };
			retailPriceValue = new DataGridViewTextBoxColumn { HeaderText = "零售价", Name = StringTable.P04V6YILE29(79890) };
			unitValue = new DataGridViewTextBoxColumn { HeaderText = "单位", Name = StringTable.P04V6YILE29(79900) };
			DataGridViewColumn brandValue = new DataGridViewTextBoxColumn { HeaderText = "品牌", Name = StringTable.P04V6YILE29(79908) };
			statusValue = new DataGridViewTextBoxColumn { HeaderText = "状态", Name = StringTable.P04V6YILE29(80016), ReadOnly = true };
			grid.Columns.AddRange(new DataGridViewColumn[] { codeValue, nameValue, categoryValue, remarkValue, typeValue, priceValue, retailPriceValue, unitValue, brandValue, statusValue });
			grid.Dock = DockStyle.Fill;
			grid.CellValueChanged += DataGridView_CellChanged;
			grid.SelectionChanged += delegate { LoadCategoryChoices(); };
			grid.RowPostPaint += DataGridView_RowPostPaint;

			Controls.Add(grid);
			Controls.Add(toolStrip);
			ClientSize = new Size(900, 560);
			StartPosition = FormStartPosition.CenterParent;
			Load += DataGridForm_Load;
			FormClosed += DataGridForm_FormClosed;
		}

		/// <summary>Reads back the column widths that SaveColumnWidths writes when the form closes.</summary>
		private void LoadColumnWidths()
		{
			XmlDocument document = new XmlDocument();
			LoadXmlDocument(document, ConcatStrings(GetStartupPath(), StringTable.P04V6YILE29(78926)));
			XmlNode node = (XmlNode)SelectXmlNode(document, StringTable.P04V6YILE29(78970));
			DataGridViewColumn[] columns = { codeValue, typeValue, nameValue, remarkValue, priceValue, unitValue, statusValue, categoryValue, retailPriceValue };
			int[] names = { 79076, 79096, 79114, 79126, 79158, 79172, 79184, 79214, 79226 };
			for (int i = 0; i < columns.Length; i++)
			{
				columns[i].Width = vRi8dxcrUYE99eouF7i(((XmlNode)SelectXmlNode(node, StringTable.P04V6YILE29(names[i]))).InnerText);
			}
		}

		internal static void PaintRowHeader(object helper, object grid, object args)
		{
			((SkDataGridView)helper).绘制行号((DataGridView)grid, (DataGridViewRowPostPaintEventArgs)args);
		}

		internal static void ClearCategoryList(object list) => ((List<CategoryItem>)list).Clear();
		internal static int AddComboBoxItem(object items, object item) => ((DataGridViewComboBoxCell.ObjectCollection)items).Add(item);
		internal static object GetComboBoxColumnItems(object column) => ((DataGridViewComboBoxColumn)column).Items;
		internal static object GetColumnByName(object columns, object name) => ((DataGridViewColumnCollection)columns)[(string)name];
		internal static object GetGridColumns(object grid) => ((DataGridView)grid).Columns;
		internal static object GetCategoryName(object item) => ((CategoryItem)item).类别名;
		internal static void SetFormSize(object form, Size size) => ((Form)form).Size = size;
		internal static void LoadXmlDocument(object document, object path)
		{
			((XmlDocument)document).XmlResolver = null;
			((XmlDocument)document).Load((string)path);
		}
		internal static object ConcatStrings(object first, object second) => (string)first + (string)second;
		internal static object GetStartupPath() => Application.StartupPath;
		internal static object SelectXmlNode(object node, object xpath) => ((XmlNode)node).SelectSingleNode((string)xpath);
		internal static void SetNodeText(object node, object text) => ((XmlNode)node).InnerText = (string)text;
		internal static int GetColumnWidth(object column) => ((DataGridViewColumn)column).Width;
		internal static void SaveXmlDocument(object document, object path) => ((XmlDocument)document).Save((string)path);
		internal static int NKRL0KcvIq4CjhbRuP4(object list) => ((List<Inventory6.Product>)list).Count;
		internal static int vRi8dxcrUYE99eouF7i(object text) => Convert.ToInt32((string)text);
		internal static string pMgt8QckNx6OataCgYC(object security, object text) => ((SkSecurity)security).DES解密字符串((string)text);
		internal static bool EndGridEdit(object grid) => ((DataGridView)grid).EndEdit();
		internal static int GetRowCount(object rows) => ((DataGridViewRowCollection)rows).Count;
		internal static object GetGridRows(object grid) => ((DataGridView)grid).Rows;
		internal static int GetColumnCount(object columns) => ((DataGridViewColumnCollection)columns).Count;
		internal static object GetRowAt(object rows, int index) => ((DataGridViewRowCollection)rows)[index];
		internal static object GetRowCells(object row) => ((DataGridViewRow)row).Cells;
		internal static object GetCellAt(object cells, int index) => ((DataGridViewCellCollection)cells)[index];
		internal static object GetCellByName(object cells, object name) => ((DataGridViewCellCollection)cells)[(string)name];
		internal static object GetCellFormattedValue(object cell) => ((DataGridViewCell)cell).FormattedValue;
		internal static bool AreStringsEqual(object left, object right) => (string)left == (string)right;
		internal static object GetCellValue(object cell) => ((DataGridViewCell)cell).Value;
		internal static void SetCellValue(object cell, object value) => ((DataGridViewCell)cell).Value = value;
		internal static object ValueToString(object value) => value.ToString();
		internal static object TrimText(object text) => ((string)text).Trim();
		internal static float ToFloat(object value) => Convert.ToSingle(value);
		internal static object GetProductByCode(object repository, object code) => ((ProductRepository)repository).GetProductByCode((string)code);
		internal static void InsertProduct(object repository, object product) => ((ProductRepository)repository).InsertProduct((Inventory6.Product)product);
		internal static void StartThread(object thread) => ((Thread)thread).Start();
		internal static object InvokeOnControl(object control, object method) => ((Control)control).Invoke((Delegate)method);
		internal static object InvokeOnControlWithArgs(object control, object method, object args) => ((Control)control).Invoke((Delegate)method, (object[])args);
		internal static object GetRowEnumerator(object rows) => ((IEnumerable)rows).GetEnumerator();
		internal static bool MoveToNext(object enumerator) => ((IEnumerator)enumerator).MoveNext();
		internal static object GetCurrent(object enumerator) => ((IEnumerator)enumerator).Current;
		internal static bool IsNewRow(object row) => ((DataGridViewRow)row).IsNewRow;
		internal static void DisposeObject(object disposable) => ((IDisposable)disposable).Dispose();
		internal static void SetProductCode(object product, object value) => ((Inventory6.Product)product).编码 = (string)value;
		internal static void SetProductName(object product, object value) => ((Inventory6.Product)product).名称 = (string)value;
		internal static void SetProductCategory(object product, object value) => ((Inventory6.Product)product).类别 = (string)value;
		internal static void SetProductSpecification(object product, object value) => ((Inventory6.Product)product).规格型号 = (string)value;
		internal static void SetProductColor(object product, object value) => ((Inventory6.Product)product).颜色 = (string)value;
		internal static void SetProductPurchasePrice(object product, float value) => ((Inventory6.Product)product).进货价 = value;
		internal static void SetProductRetailPrice(object product, float value) => ((Inventory6.Product)product).零售价 = value;
		internal static void SetProductUnit(object product, object value) => ((Inventory6.Product)product).单位 = (string)value;
		internal static void SetProductBrand(object product, object value) => ((Inventory6.Product)product).品牌 = (string)value;
	}
}
