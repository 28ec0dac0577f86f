/*
 * Handles editing of the category tree: adding, renaming and deleting category nodes, plus the
 * button, menu and key handlers that pass on to the control's other actions. Each edit writes
 * through itemProvider, cast to CategoryCatalog, and then reloads the items cache with GetAll, so
 * later lookups by code match the store. Tree nodes carry the category code in Name, which
 * AddCategory sets and the rename and delete paths parse back. A rename runs ValidateNodeLabel,
 * then UpdateItemLabels, then LoadCategoryTree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Categories;
using CategoryData;
using ImportConfig;
using Localization;
using TelbeVio;
namespace App.Inventory2
{
    internal partial class CategoryTreeControl : UserControl
    {
        /// <summary>
        /// 增加商品分类
        /// </summary>
        private void AddCategory()
        {
            if (treeView.SelectedNode != null)
            {
                // The new code is one above the maximum that GetMaxValue returns, so a maximum of
                // 41 gives 42. The parent code is taken from the selected node.
                int Code = ((CategoryCatalog)itemProvider).GetMaxValue(StringTable.Str(25530), StringTable.Str(25544), "") + 1;
                int parentCode = Convert.ToInt32(treeView.SelectedNode.Name);

                CategoryItem im = new CategoryItem();
                im.序号 = Code;
                im.父编号 = parentCode;
                im.类别名 = StringTable.Str(25552);
                ((CategoryCatalog)itemProvider).Insert(im);
                // The cache is replaced from the store after the insert so that the rename path
                // can find the new row by its code.
                items.Clear();
                items = ((CategoryCatalog)itemProvider).GetAll();

                TreeNode tw = new TreeNode();
                // Node names hold the category code as a string, and the other handlers read it
                // back with Convert.ToInt32.
                tw.Name = Code.ToString();
                tw.Text = StringTable.Str(25566);
                treeView.SelectedNode.Nodes.Add(tw);
                treeView.SelectedNode.Expand();
                treeView.SelectedNode = tw;
                // BeginEdit opens label editing on the new node. When editing ends,
                // OnAfterLabelEdit stores the typed name against this code.
                treeView.SelectedNode.BeginEdit();
            }
            else
            {
                MessageBox.Show(StringTable.Str(25488), StringTable.Str(25520), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 重命名商品分类
        /// </summary>
        private void ValidateNodeLabel(NodeLabelEditEventArgs e)
        {
            // A null label means the edit ended without a new text, so nothing is checked or
            // stored.
            if (e.Label == null) return;
            if (string.IsNullOrEmpty(e.Label.Trim()))
            {
                MessageBox.Show(StringTable.Str(25580), StringTable.Str(25600), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Cancelling keeps the old text on the node. It also makes OnAfterLabelEdit skip
                // the product and tree updates.
                e.CancelEdit = true;
                return;
            }
            // The node's name is matched to the cached category by code. If no row is found, the
            // rename is dropped without a message.
            CategoryItem i = items.Find(delegate(CategoryItem m) { return m.序号 == Convert.ToInt32(e.Node.Name); });
            if (i == null) return;
            i.类别名 = e.Label.Trim();
            ((CategoryCatalog)itemProvider).Update(i.序号, i);
            items.Clear();
            items = ((CategoryCatalog)itemProvider).GetAll();
        }

        /// <summary>
        /// 删除商品分类
        /// </summary>
        private void DeleteCategory()
        {
            if (treeView.SelectedNode == null)
            {
                MessageBox.Show(StringTable.Str(25610), StringTable.Str(25636), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int 选中节点 = Convert.ToInt32(treeView.SelectedNode.Name);
            // The query text is the table string followed by the selected code. A positive integer
            // in the first column of the returned row blocks the delete.
            object[] row = ((CategoryCatalog)itemProvider).QueryRow(StringTable.Str(25646) + 选中节点);
            if (row != null && (int)row[0] > 0)
            {
                MessageBox.Show(StringTable.Str(25718), StringTable.Str(25786), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The category with code 1 is never deleted.
            if (选中节点 == 1)
            {
                MessageBox.Show(StringTable.Str(25796), StringTable.Str(25820), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Products are matched by the node's displayed text, not by its code.
            if (dataProvider.GetProductsByKeyword(treeView.SelectedNode.Text).Count != 0)
            {
                MessageBox.Show(StringTable.Str(25828), StringTable.Str(25892), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            CategoryItem m1 = items.Find(delegate(CategoryItem m) { return m.序号 == 选中节点; });
            if (m1 == null) return;

            // Confirmation is asked only after every blocking check has passed.
            DialogResult result = MessageBox.Show(StringTable.Str(25902), StringTable.Str(25932), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result != DialogResult.Yes) return;

            ((CategoryCatalog)itemProvider).Delete(m1.序号);
            items.Clear();
            items = ((CategoryCatalog)itemProvider).GetAll();

            // The node is removed only after the store delete and the cache reload, so the tree
            // and the cache stay in step.
            treeView.SelectedNode.Remove(); //删除当前节点
        }

        private void UpdateItemLabels(NodeLabelEditEventArgs e)
        {
            if (e.Label == null) return;
            // During AfterLabelEdit the node's Text still holds the old name. The products found
            // by that name are moved to the new trimmed name, and each one is saved separately by
            // its ID.
            foreach (var product in dataProvider.GetProductsByKeyword(e.Node.Text))
            {
                product.类别 = e.Label.Trim();
                dataProvider.UpdateProduct(product.ID, product);
            }
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void ShowInfoMessage(object sender, EventArgs e)
        {
            MessageBox.Show(StringTable.Str(25940), StringTable.Str(25966), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void OnExportClick(object sender, EventArgs e)
        {
            ExportToExcel();
        }

        private void OnSearchClick(object sender, EventArgs e)
        {
            SearchProducts();
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            WriteXmlFields();
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            DeleteCategory();
        }

        private void OnRefreshMenuClick(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void OnAddCategoryClick(object sender, EventArgs e)
        {
            AddCategory();
        }

        private void OnResetClick(object sender, EventArgs e)
        {
            LoadProducts();
        }

        private void OnOpenLowStockForm(object sender, EventArgs e)
        {
            Frm统一库存下限 form = new Frm统一库存下限();
            // RefreshView runs when the dialog raises Completed. ShowDialog blocks until the
            // dialog closes.
            form.Completed += new Frm统一库存下限.InvokeAction(RefreshView);
            form.ShowDialog(this);
        }

        private void OnRenameNodeClick(object sender, EventArgs e)
        {
            if (treeView.SelectedNode != null)
                treeView.SelectedNode.BeginEdit();
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            Hide();
        }

        private void OnExportExcelClick(object sender, EventArgs e)
        {
            ExportToExcel();
        }

        private void OnReloadClick(object sender, EventArgs e)
        {
            LoadProducts();
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            Hide();
        }

        private void OnEnterKeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return, so pressing Enter runs the search.
            if (e.KeyChar == (char)13)
            {
                SearchProducts();
            }
        }

        private void OnAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            ValidateNodeLabel(e);
            // A refused name renames nothing.
            if (e.CancelEdit) return;
            // Products are relabelled only after the category row itself has been stored.
            UpdateItemLabels(e);
            if (e.Label == null) return;
            // The trimmed new name is passed to LoadCategoryTree once the store and the products
            // have been updated.
            LoadCategoryTree(e.Label.Trim());
        }
    }
}
