namespace App.Inventory2
{
    internal partial class CategoryTreeControl : global::System.Windows.Forms.UserControl
    {
        internal static void SetDefaultCellStyle(object band, object style)
        {
            ((global::System.Windows.Forms.DataGridViewBand)band).DefaultCellStyle = (global::System.Windows.Forms.DataGridViewCellStyle)style;
        }

        internal static void SetAlignment(object style, global::System.Windows.Forms.DataGridViewContentAlignment alignment)
        {
            ((global::System.Windows.Forms.DataGridViewCellStyle)style).Alignment = alignment;
        }

        internal static void SetFalseValue(object column, object value)
        {
            ((global::ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn)column).FalseValue = value;
        }

        internal static void SetIndeterminateValue(object column, object value)
        {
            ((global::ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn)column).IndeterminateValue = value;
        }

        internal static void SetResizable(object band, global::System.Windows.Forms.DataGridViewTriState resizable)
        {
            ((global::System.Windows.Forms.DataGridViewBand)band).Resizable = resizable;
        }

        internal static void SetSortMode(object column, global::System.Windows.Forms.DataGridViewColumnSortMode sortMode)
        {
            ((global::System.Windows.Forms.DataGridViewColumn)column).SortMode = sortMode;
        }

        internal static void SetTrueValue(object column, object value)
        {
            ((global::ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn)column).TrueValue = value;
        }

        internal static void SetAutoScaleDimensions(object control, global::System.Drawing.SizeF dimensions)
        {
            ((global::System.Windows.Forms.ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object control, global::System.Windows.Forms.AutoScaleMode mode)
        {
            ((global::System.Windows.Forms.ContainerControl)control).AutoScaleMode = mode;
        }

        internal static object GetControls(object control)
        {
            return ((global::System.Windows.Forms.Control)control).Controls;
        }

        internal static void SetControlName(object control, object name)
        {
            ((global::System.Windows.Forms.Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, global::System.Drawing.Size size)
        {
            ((global::System.Windows.Forms.Control)control).Size = size;
        }

        internal static void AddLoadHandler(object control, object handler)
        {
            ((global::System.Windows.Forms.UserControl)control).Load += (global::System.EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((global::System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((global::System.Windows.Forms.Control)control).PerformLayout();
        }
    }
}
namespace App.Inventory2
{
    partial class CategoryTreeControl
    {
        internal static void EndVisualControlInit(object control)
        {
            ((global::ComponentFactory.Krypton.Toolkit.VisualControl)control).EndInit();
        }

        internal static void EndInitialization(object component)
        {
            ((global::System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        internal static void ResumeControlLayoutRetry(object control, bool performLayout)
        {
            ((global::System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayoutRetry(object control)
        {
            ((global::System.Windows.Forms.Control)control).PerformLayout();
        }
    }
}
namespace App.Inventory2
{
    partial class CategoryTreeControl
    {
        internal static global::System.Windows.Forms.DialogResult ShowFormDialog(object form)
        {
            return ((global::System.Windows.Forms.Form)form).ShowDialog();
        }

        internal static void SetDataSource(object bindingSource, object dataSource)
        {
            ((global::System.Windows.Forms.BindingSource)bindingSource).DataSource = dataSource;
        }

        internal static int GetQuantity(object product)
        {
            return ((global::Inventory6.Product)product).数量;
        }

        internal static object GetItemText(object item)
        {
            return ((global::System.Windows.Forms.ToolStripItem)item).Text;
        }

        internal static object TrimText(object text)
        {
            return ((global::System.String)text).Trim();
        }

        internal static object GetTreeNodes(object treeView)
        {
            return ((global::System.Windows.Forms.TreeView)treeView).Nodes;
        }

        internal static object GetNodeAt(object nodes, int index)
        {
            return ((global::System.Windows.Forms.TreeNodeCollection)nodes)[index];
        }

        internal static void SetSelectedNode(object treeView, object node)
        {
            ((global::System.Windows.Forms.TreeView)treeView).SelectedNode = (global::System.Windows.Forms.TreeNode)node;
        }
    }
}
namespace App.Inventory2
{
    partial class CategoryTreeControl
    {
        internal static object GetNodeText(object node)
        {
            return ((global::System.Windows.Forms.TreeNode)node).Text;
        }

        internal static global::System.Windows.Forms.DialogResult ShowModalDialog(object form)
        {
            return ((global::System.Windows.Forms.Form)form).ShowDialog();
        }

        internal static object BeginInvokeOn(object control, object method)
        {
            return ((global::System.Windows.Forms.Control)control).BeginInvoke((global::System.Delegate)method);
        }

        internal static object GetSelectedRows(object grid)
        {
            return ((global::System.Windows.Forms.DataGridView)grid).SelectedRows;
        }

        internal static int GetCount(object collection)
        {
            return ((global::System.Windows.Forms.BaseCollection)collection).Count;
        }

        internal static global::System.Windows.Forms.DialogResult ShowMessageBox(object text, object caption, global::System.Windows.Forms.MessageBoxButtons buttons, global::System.Windows.Forms.MessageBoxIcon icon)
        {
            return global::ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static void StartThread(object thread)
        {
            ((global::System.Threading.Thread)thread).Start();
        }

        internal static object GetCode(object product)
        {
            return ((global::Inventory6.Product)product).编码;
        }

        internal static void DeleteProductByCode(object repository, object code)
        {
            ((global::ImportConfig.ProductRepository)repository).DeleteProductByCode((global::System.String)code);
        }

        internal static int GetListCount(object list)
        {
            return ((global::System.Collections.Generic.List<global::Inventory6.Product>)list).Count;
        }

        internal static object InvokeWithArgs(object control, object method, object args)
        {
            return ((global::System.Windows.Forms.Control)control).Invoke((global::System.Delegate)method, (global::System.Object[])args);
        }
    }
}
namespace App.Inventory2
{
    partial class CategoryTreeControl
    {
        internal static void InvokeCallback(object callback)
        {
            ((global::App.Inventory2.CategoryTreeControl.RefreshHandler)callback).Invoke();
        }

        internal static global::System.Windows.Forms.DialogResult ShowDialogForOwner(object form, object owner)
        {
            return ((global::System.Windows.Forms.Form)form).ShowDialog((global::System.Windows.Forms.IWin32Window)owner);
        }

        internal static object GetRows(object grid)
        {
            return ((global::System.Windows.Forms.DataGridView)grid).Rows;
        }

        internal static int GetRowCount(object rows)
        {
            return ((global::System.Windows.Forms.DataGridViewRowCollection)rows).Count;
        }

        internal static void SetDialogTitle(object dialog, object title)
        {
            ((global::System.Windows.Forms.FileDialog)dialog).Title = (string)title;
        }

        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((global::System.Windows.Forms.FileDialog)dialog).Filter = (string)filter;
        }

        internal static global::System.Windows.Forms.DialogResult ShowCommonDialog(object dialog)
        {
            return ((global::System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        }

        internal static object GetFileName(object dialog)
        {
            return ((global::System.Windows.Forms.FileDialog)dialog).FileName;
        }

        internal static bool IsTextDifferent(object left, object right)
        {
            return (global::System.String)left != (global::System.String)right;
        }

        internal static object GetWorksheets(object workbook)
        {
            return ((global::GemBox.Spreadsheet.ExcelFile)workbook).Worksheets;
        }

        internal static object AddWorksheet(object worksheets, object name)
        {
            return ((global::GemBox.Spreadsheet.ExcelWorksheetCollection)worksheets).Add((global::System.String)name);
        }

        internal static object GetCells(object worksheet)
        {
            return ((global::GemBox.Spreadsheet.ExcelWorksheet)worksheet).Cells;
        }

        internal static object GetCellRangeAt(object cells, int row, int column)
        {
            return ((global::GemBox.Spreadsheet.CellRange)cells)[row, column];
        }

        internal static object GetColumnAt(object columns, int index)
        {
            return ((global::System.Windows.Forms.DataGridViewColumnCollection)columns)[index];
        }

        internal static object GetHeaderText(object column)
        {
            return ((global::System.Windows.Forms.DataGridViewColumn)column).HeaderText;
        }

        internal static void SetRangeValue(object range, object value)
        {
            ((global::GemBox.Spreadsheet.AbstractRange)range).Value = value;
        }

        internal static object GetGridCell(object grid, int columnIndex, int rowIndex)
        {
            return ((global::System.Windows.Forms.DataGridView)grid)[columnIndex, rowIndex];
        }

        internal static object GetCellValue(object cell)
        {
            return ((global::System.Windows.Forms.DataGridViewCell)cell).Value;
        }

        internal static void SaveAsXls(object workbook, object path)
        {
            ((global::GemBox.Spreadsheet.ExcelFile)workbook).SaveXls((global::System.String)path);
        }

        internal static global::System.Windows.Forms.DialogResult ShowOwnedDialog(object form, object owner)
        {
            return ((global::System.Windows.Forms.Form)form).ShowDialog((global::System.Windows.Forms.IWin32Window)owner);
        }

        internal static object GetStartupPath()
        {
            return global::System.Windows.Forms.Application.StartupPath;
        }

        internal static object ConcatStrings(object first, object second)
        {
            return (global::System.String)first + (global::System.String)second;
        }

        internal static void LoadXmlFile(object document, object path)
        {
            ((global::System.Xml.XmlDocument)document).XmlResolver = null;
            ((global::System.Xml.XmlDocument)document).Load((global::System.String)path);
        }

        internal static object SelectXmlNode(object node, object xpath)
        {
            return ((global::System.Xml.XmlNode)node).SelectSingleNode((global::System.String)xpath);
        }

        internal static object GetInnerText(object node)
        {
            return ((global::System.Xml.XmlNode)node).InnerText;
        }

        internal static int ParseInt(object text)
        {
            return global::System.Convert.ToInt32((global::System.String)text);
        }

        internal static int GetSplitterDistance(object splitContainer)
        {
            return ((global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)splitContainer).SplitterDistance;
        }

        internal static void SetInnerText(object node, object text)
        {
            ((global::System.Xml.XmlNode)node).InnerText = (global::System.String)text;
        }

        internal static int GetColumnWidth(object column)
        {
            return ((global::System.Windows.Forms.DataGridViewColumn)column).Width;
        }

        internal static void SaveXmlFile(object document, object path)
        {
            ((global::System.Xml.XmlDocument)document).Save((global::System.String)path);
        }

        internal static void ClearList(object list)
        {
            ((global::System.Collections.ArrayList)list).Clear();
        }

        internal static int AddToList(object list, object item)
        {
            return ((global::System.Collections.ArrayList)list).Add(item);
        }

        internal static object ProcessItems(object repository, object names)
        {
            return ((global::ImportConfig.ProductRepository)repository).JoinNames((global::System.Collections.ArrayList)names);
        }

        internal static object GetChildNodes(object node)
        {
            return ((global::System.Windows.Forms.TreeNode)node).Nodes;
        }

        internal static object GetNodeEnumerator(object nodes)
        {
            return ((global::System.Windows.Forms.TreeNodeCollection)nodes).GetEnumerator();
        }

        internal static object GetCurrentItem(object enumerator)
        {
            return ((global::System.Collections.IEnumerator)enumerator).Current;
        }

        internal static bool MoveToNext(object enumerator)
        {
            return ((global::System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static int FindIndex(object catalog, object first, object second, object third)
        {
            return ((global::CategoryData.CategoryCatalog)catalog).GetMaxValue((global::System.String)first, (global::System.String)second, (global::System.String)third);
        }

        internal static object GetNodeName(object node)
        {
            return ((global::System.Windows.Forms.TreeNode)node).Name;
        }

        internal static void SetSequenceNumber(object category, int number)
        {
            ((global::Categories.CategoryItem)category).序号 = number;
        }

        internal static void SetParentNumber(object category, int parentNumber)
        {
            ((global::Categories.CategoryItem)category).父编号 = parentNumber;
        }

        internal static void SetCategoryName(object category, object name)
        {
            ((global::Categories.CategoryItem)category).类别名 = (global::System.String)name;
        }

        internal static void AddItem(object catalog, object category)
        {
            ((global::CategoryData.CategoryCatalog)catalog).Insert((global::Categories.CategoryItem)category);
        }

        internal static void ClearItems(object list)
        {
            ((global::System.Collections.Generic.List<global::Categories.CategoryItem>)list).Clear();
        }

        internal static object IntToString(int value)
        {
            return global::System.Convert.ToString(value);
        }

        internal static void SetNodeName(object node, object name)
        {
            ((global::System.Windows.Forms.TreeNode)node).Name = (global::System.String)name;
        }

        internal static void SetNodeText(object node, object text)
        {
            ((global::System.Windows.Forms.TreeNode)node).Text = (global::System.String)text;
        }

        internal static int AddNode(object nodes, object node)
        {
            return ((global::System.Windows.Forms.TreeNodeCollection)nodes).Add((global::System.Windows.Forms.TreeNode)node);
        }

        internal static void ExpandNode(object node)
        {
            ((global::System.Windows.Forms.TreeNode)node).Expand();
        }

        internal static object GetEditedLabel(object args)
        {
            return ((global::System.Windows.Forms.NodeLabelEditEventArgs)args).Label;
        }

        internal static bool IsEmptyText(object text)
        {
            return global::System.String.IsNullOrEmpty((global::System.String)text);
        }

        internal static int GetSequenceNumber(object category)
        {
            return ((global::Categories.CategoryItem)category).序号;
        }

        internal static void InsertItem(object catalog, int index, object category)
        {
            ((global::CategoryData.CategoryCatalog)catalog).Update(index, (global::Categories.CategoryItem)category);
        }

        internal static object FormatText(object format, object argument)
        {
            return global::System.String.Format((global::System.String)format, argument);
        }

        internal static object FindItemByKey(object catalog, object name)
        {
            return ((global::CategoryData.CategoryCatalog)catalog).FindByName((global::System.String)name);
        }

        internal static void RemoveItemAt(object catalog, int index)
        {
            ((global::CategoryData.CategoryCatalog)catalog).Delete(index);
        }

        internal static void RemoveNode(object node)
        {
            ((global::System.Windows.Forms.TreeNode)node).Remove();
        }

        internal static object GetEditedNode(object args)
        {
            return ((global::System.Windows.Forms.NodeLabelEditEventArgs)args).Node;
        }

        internal static void SetCategory(object product, object category)
        {
            ((global::Inventory6.Product)product).类别 = (global::System.String)category;
        }

        internal static int GetRecordId(object product)
        {
            return ((global::Inventory6.Product)product).ID;
        }

        internal static void InsertRecord(object repository, int id, object product)
        {
            ((global::ImportConfig.ProductRepository)repository).UpdateProduct(id, (global::Inventory6.Product)product);
        }

        internal static char GetKeyChar(object args)
        {
            return ((global::System.Windows.Forms.KeyPressEventArgs)args).KeyChar;
        }

        internal static char IntToChar(int value)
        {
            return global::System.Convert.ToChar(value);
        }

        internal static void ApplySpreadsheetLicense(object key)
        {
            global::GemBox.Spreadsheet.SpreadsheetInfo.SetLicense((global::System.String)key);
        }

        internal static void ClearNodes(object nodes)
        {
            ((global::System.Windows.Forms.TreeNodeCollection)nodes).Clear();
        }

        internal static void ExpandAllNodes(object treeView)
        {
            ((global::System.Windows.Forms.TreeView)treeView).ExpandAll();
        }
    }
}
namespace App.Inventory2
{
    partial class CategoryTreeControl
    {
        private sealed partial class LabelEditContext
        {
            public global::System.Windows.Forms.NodeLabelEditEventArgs EditArgs;

            public bool Matches(global::Categories.CategoryItem category)
            {
                return AreStringsEqual(GetCategoryName(category), TrimText(GetEditedLabel(EditArgs)));
            }
        }
    }
}
