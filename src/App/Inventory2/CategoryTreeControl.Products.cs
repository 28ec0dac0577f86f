using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Categories;
using ImportConfig;
using Inventory6;
using Localization;
using ProductManagement;
using TelbeVio;

namespace App.Inventory2
{
	internal partial class CategoryTreeControl : UserControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleAddClick(object e, EventArgs o)
		{
			// Opens a DataGridForm through ShowFormDialog; nothing here reloads the grid
			// afterwards.
			ShowFormDialog(new DataGridForm());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleCellDoubleClick(object e, DataGridViewCellEventArgs o)
		{
			// A double-click takes the same path as the edit command, including the warning when
			// no row is selected.
			this.EditSelectedProduct();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<Product> GetSelectedProducts()
		{
			// Builds one Product per selected row by looking up cells by the column names from
			// StringTable, in the order of the grid's SelectedRows collection. A cell value that
			// Convert cannot turn into the target type throws.
			List<Product> list = new List<Product>();
			foreach (object obj in productGrid.SelectedRows)
			{
				DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
				list.Add(new Product
				{
					ID = Convert.ToInt32(dataGridViewRow.Cells[StringTable.GetString(24164)].Value),
					编码 = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(24172)].Value),
					名称 = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(24180)].Value),
					类别 = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(24188)].Value),
					规格型号 = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(24196)].Value),
					颜色 = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(24208)].Value),
					品牌 = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(24216)].Value),
					进货价 = Convert.ToSingle(dataGridViewRow.Cells[StringTable.GetString(24224)].Value),
					单位 = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(24234)].Value),
					零售价 = Convert.ToSingle(dataGridViewRow.Cells[StringTable.GetString(24242)].Value),
					数量 = Convert.ToInt32(dataGridViewRow.Cells[StringTable.GetString(24252)].Value),
					下限 = Convert.ToInt32(dataGridViewRow.Cells[StringTable.GetString(24260)].Value)
				});
			}
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void LoadProducts()
		{
			// Only the grid's predefined columns are shown. The count label gets the sum of
			// GetQuantity over all products; for example, quantities 2, 0 and 5 give "7".
			SetAutoGenerateColumns(this.productGrid, false);
			List<Product> list = new List<Product>(dataProvider.LoadAllProducts());
			SetDataSource(this.productSource, list);
			int num = 0;
			foreach (Product product in list)
			{
				num += GetQuantity(product);
			}
			SetText(this.countLabel2, num.ToString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadAllProducts()
		{
			SetAutoGenerateColumns(this.productGrid, false);
			// Binds LoadProductSummaries instead of LoadAllProducts and leaves countLabel2
			// unchanged.
			List<Product> list = new List<Product>(dataProvider.LoadProductSummaries());
			SetDataSource(this.productSource, list);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SearchProducts()
		{
			SetAutoGenerateColumns(this.productGrid, false);
			// The search term is the search box text with TrimText applied.
			List<Product> list = new List<Product>(dataProvider.SearchProductsByTerm((string)TrimText(GetItemText(this.searchBox))));
			SetDataSource(this.productSource, list);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenProductEditor()
		{
			// With nothing selected, the first root node is selected so the editor receives its
			// category name; with no category at all the editor opens with none.
			if (GetSelectedNode(this.treeView) == null && this.treeView.Nodes.Count != 0)
			{
				SetSelectedNode(this.treeView, GetNodeAt(GetTreeNodes(this.treeView), 0));
			}
			// Passes the trimmed text of the selected node, or an empty string when the tree has
			// no nodes.
			Frm商品添修 frm商品添修 = new Frm商品添修(GetSelectedNode(this.treeView) == null ? string.Empty : (string)TrimText(GetNodeText(GetSelectedNode(this.treeView))));
			frm商品添修.Refreshed += new Frm商品添修.UpdateHandler(this.HandleEditorSaved);
			ShowModalDialog(frm商品添修);
			// BeginInvoke queues NotifyOwner behind the current message, so the owner is told only
			// after the modal dialog has closed.
			BeginInvokeOn(this, new MethodInvoker(this.NotifyOwner));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EditSelectedProduct()
		{
			// With several rows selected, only the first product from GetSelectedProducts is
			// edited.
			if (GetCount(GetSelectedRows(this.productGrid)) == 0)
			{
				ShowMessageBox(StringTable.GetString(24268), StringTable.GetString(24302), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			Frm商品添修 frm商品添修 = new Frm商品添修(this.GetSelectedProducts()[0]);
			frm商品添修.Refreshed += new Frm商品添修.UpdateHandler(this.HandleEditorSaved);
			ShowModalDialog(frm商品添修);
			BeginInvokeOn(this, new MethodInvoker(this.NotifyOwner));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleEditorSaved()
		{
			// With no category selected, every product is reloaded; otherwise only the selected
			// category's view is rebuilt.
			if (GetSelectedNode(this.treeView) == null)
			{
				this.LoadProducts();
				return;
			}
			this.LoadCategoryTree((string)TrimText(GetNodeText(GetSelectedNode(this.treeView))));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DeleteSelectedProducts()
		{
			if (GetCount(GetSelectedRows(this.productGrid)) == 0)
			{
				ShowMessageBox(StringTable.GetString(24312), StringTable.GetString(24346), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Any answer other than Yes cancels. The deletion then runs on a separate thread so
			// the UI thread is not blocked.
			if (ShowMessageBox(StringTable.GetString(24356), StringTable.GetString(24388), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
			{
				return;
			}
			StartThread(new Thread(new ThreadStart(this.DeleteProductsWorker)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DeleteProductsWorker()
		{
			// The progress dialog is shown on the UI thread, and the selection read there, before the loop
			// below invokes the handler.
			this.Invoke(new MethodInvoker(this.BindExportHandler));
			// The selection is read through Invoke because the grid belongs to the UI thread.
			List<Product> list = (List<Product>)this.Invoke(new Func<List<Product>>(this.GetSelectedProducts));
			foreach (Product product in list)
			{
				// Each product is deleted by the value GetCode returns, not by its ID.
				DeleteProductByCode(this.dataProvider, GetCode(product));
				// The handler gets 1, the total count and a StringTable text, and its bool result
				// decides whether a refresh and owner notification are queued.
				if (!(bool)InvokeWithArgs(this, this.exportHandler, new object[] { 1, GetListCount(list), StringTable.GetString(24398) }))
				{
					BeginInvokeOn(this, new MethodInvoker(this.RefreshAfterDelete));
					BeginInvokeOn(this, new MethodInvoker(this.NotifyOwner));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RefreshAfterDelete()
		{
			// Same reload rule as after an editor save.
			if (GetSelectedNode(this.treeView) == null)
			{
				this.LoadProducts();
				return;
			}
			this.LoadCategoryTree((string)TrimText(GetNodeText(GetSelectedNode(this.treeView))));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildCategoryTree(List<CategoryItem> 商品树型框集, int T, TreeNode ParentNode)
		{
			// Each item GetChildren yields for T becomes a node, and recursion then adds that
			// item's own children under it. The recursion goes as deep as the category nesting.
			foreach (CategoryItem categoryItem in GetChildren(商品树型框集, T))
			{
				if (ParentNode == null)
				{
					TreeNode treeNode = treeView.Nodes.Add(categoryItem.类别名);
					// The node's Name holds 序号 as text, so 序号 12 becomes "12".
					treeNode.Name = categoryItem.序号.ToString();
					this.BuildCategoryTree(商品树型框集, categoryItem.序号, treeNode);
				}
				else
				{
					TreeNode treeNode = ParentNode.Nodes.Add(categoryItem.类别名);
					treeNode.Name = categoryItem.序号.ToString();
					this.BuildCategoryTree(商品树型框集, categoryItem.序号, treeNode);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NotifyOwner()
		{
			// PageChanged is only invoked when a callback is set.
			if (this.PageChanged != null)
			{
				InvokeCallback(this.PageChanged);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowProductDialog()
		{
			// Shows a DataGridForm with this control as its owner.
			ShowDialogForOwner(new DataGridForm(), this);
		}
	}
}
