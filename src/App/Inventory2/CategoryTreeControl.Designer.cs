using System;
using System.Drawing;
using System.Windows.Forms;
using Categories;
using CategoryData;
using ComponentFactory.Krypton.Toolkit;
using Localization;
using SkenuoBlocs;

namespace App.Inventory2
{
	/// <summary>
	/// The product page's layout, which was lost: the category tree on the left with its menu (add, rename,
	/// delete), the product grid on the right under a tool bar, and the totals below it.
	/// </summary>
	internal partial class CategoryTreeControl : UserControl
	{
		private void InitializeComponent()
		{
			titleNode = new KryptonSplitContainer();
			treeView = new TreeView();
			ContextMenuStrip treeMenu = new ContextMenuStrip();
			ToolStrip toolStrip = new ToolStrip();
			ToolStripSplitButton addButton = new ToolStripSplitButton("添加");
			searchBox = new ToolStripTextBox();
			productGrid = new KryptonDataGridView();
			productSource = new BindingSource();
			StatusStrip statusStrip = new StatusStrip();
			countLabel2 = new ToolStripStatusLabel();
			countLabel = new ToolStripStatusLabel();
			filePath = new SaveFileDialog();

			treeMenu.Items.Add("添加", null, OnAddNodeClick);
			treeMenu.Items.Add("修改", null, OnRenameNodeClick);
			treeMenu.Items.Add("删除", null, OnDeleteClick);
			treeView.Dock = DockStyle.Fill;
			treeView.HideSelection = false;
			treeView.LabelEdit = true;
			treeView.ContextMenuStrip = treeMenu;
			treeView.AfterSelect += OnRowSelected;
			treeView.AfterLabelEdit += OnAfterLabelEdit;

			addButton.ButtonClick += delegate { OpenProductEditor(); };
			addButton.DropDownItems.Add("批次", null, HandleAddClick);
			searchBox.TextBox.MinimumSize = new Size(120, 0);
			searchBox.KeyPress += OnEnterKeyPress;
			toolStrip.Items.AddRange(new ToolStripItem[] {
				addButton,
				new ToolStripButton("修改", null, delegate { EditSelectedProduct(); }),
				new ToolStripButton("删除", null, delegate { DeleteSelectedProducts(); }),
				new ToolStripButton("导出Excel", null, OnExportClick),
				new ToolStripButton("统一饱和下限", null, OnOpenLowStockForm),
				new ToolStripButton("刷新(&F5)", null, OnRefreshClick),
				new ToolStripSeparator(),
				searchBox,
				new ToolStripButton("查询", null, OnSearchClick),
				new ToolStripButton("全部", null, OnResetClick)});

			// Each column is named by the text its readers look it up with; ID stays hidden.
			DataGridViewColumn[] columns = new DataGridViewColumn[12];
			string[] members = { "ID", "编码", "名称", "类别", "规格型号", "颜色", "品牌", "进货价", "单位", "零售价", "数量", "下限" };
			int[] names = { 24164, 24172, 24180, 24188, 24196, 24208, 24216, 24224, 24234, 24242, 24252, 24260 };
			for (int i = 0; i < columns.Length; i++)
			{
				columns[i] = new DataGridViewTextBoxColumn { DataPropertyName = members[i], HeaderText = members[i], Name = StringTable.GetString(names[i]) };
			}
			columns[0].Visible = false;
			codeColumn = columns[1];
			nameColumn = columns[2];
			categoryColumn = columns[3];
			specColumn = columns[4];
			colorColumn = columns[5];
			brandColumn = columns[6];
			purchasePriceColumn = columns[7];
			unitColumn = columns[8];
			retailPriceColumn = columns[9];
			quantityColumn = columns[10];
			productGrid.AutoGenerateColumns = false;
			productGrid.Columns.AddRange(columns);
			productGrid.DataSource = productSource;
			productGrid.Dock = DockStyle.Fill;
			productGrid.ReadOnly = true;
			productGrid.AllowUserToAddRows = false;
			productGrid.AllowUserToDeleteRows = false;
			productGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			productGrid.CellDoubleClick += HandleCellDoubleClick;
			productGrid.RowPostPaint += OnRowPostPaint;

			statusStrip.Items.AddRange(new ToolStripItem[] { countLabel2, countLabel });

			titleNode.Dock = DockStyle.Fill;
			titleNode.FixedPanel = FixedPanel.Panel1;
			titleNode.Size = new Size(900, 600);
			titleNode.Panel1.Controls.Add(treeView);
			titleNode.Panel2.Controls.Add(productGrid);
			titleNode.Panel2.Controls.Add(toolStrip);
			titleNode.Panel2.Controls.Add(statusStrip);
			titleNode.SplitterDistance = 180;

			Controls.Add(titleNode);
			Size = new Size(900, 600);
			Load += CategoryTreeControl_Load;
		}

		private void CategoryTreeControl_Load(object sender, EventArgs e)
		{
			RefreshData();
			LoadLayout();
		}

		/// <summary>Loads the categories into the tree, roots first, and lists every product.</summary>
		private void RefreshData()
		{
			ClearNodes(GetTreeNodes(treeView));
			items = ((CategoryCatalog)itemProvider).GetAll();
			BuildCategoryTree(items, 0, null);
			ExpandAllNodes(treeView);
			LoadProducts();
		}

		internal static object GetSelectedNode(object treeView)
		{
			return ((TreeView)treeView).SelectedNode;
		}

		internal static void SetAutoGenerateColumns(object grid, bool value)
		{
			((DataGridView)grid).AutoGenerateColumns = value;
		}

		internal static void SetText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		internal static void PaintRowHeader(object helper, object grid, object args)
		{
			((SkDataGridView)helper).绘制行号((DataGridView)grid, (DataGridViewRowPostPaintEventArgs)args);
		}
	}
}
