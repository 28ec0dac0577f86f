/*
 * Exports the product grid to a spreadsheet, saves and restores the splitter position and column
 * widths through an XML file under the startup folder, and fills the grid with products for the
 * selected category. LoadCategoryTree rebuilds xmlTargetPath from the given code plus the names of
 * every node below the selected tree node, asks dataProvider to join them, then binds the matching
 * products and shows their total quantity. LoadLayout and WriteXmlFields look up the same kind of
 * node structure, so values written by one are the ones read back by the other.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using GemBox.Spreadsheet;
using Categories;
using ImportConfig;
using ProgressDialogs;

namespace App.Inventory2
{
internal partial class CategoryTreeControl : System.Windows.Forms.UserControl
{
internal void ExportToExcel()
{
// With no rows there is nothing to export, so the user is warned before any file dialog appears.
if (productGrid.Rows.Count == 0)
{
MessageBox.Show(Localization.StringTable.Get(24428), Localization.StringTable.Get(24456), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
return;
}
filePath.Filter = Localization.StringTable.Get(24466);
filePath.Title = Localization.StringTable.Get(24496);
// Clearing the name first means an empty name after the dialog closes is taken as a cancel.
filePath.FileName = "";
filePath.ShowDialog();
if (filePath.FileName == "")
{
return;
}
ExcelFile excel = new ExcelFile();
ExcelWorksheet sheet = excel.Worksheets.Add(Localization.StringTable.Get(24540));
int columnCount = productGrid.Columns.Count;
int rowCount = productGrid.Rows.Count;
// Sheet row 0 holds the column header texts.
for (int col = 0; col < columnCount; col++)
{
sheet.Cells[0, col].Value = productGrid.Columns[col].HeaderText;
}
// Data starts one row lower than in the grid because of the header, so grid row 0 goes to sheet
// row 1. Convert.ToString turns a null cell into an empty string before Trim.
for (int row = 1; row <= rowCount; row++)
{
for (int col = 0; col < columnCount; col++)
{
sheet.Cells[row, col].Value = Convert.ToString(productGrid[col, row - 1].Value).Trim();
}
}
excel.Save(filePath.FileName);
MessageBox.Show(Localization.StringTable.Get(24556), Localization.StringTable.Get(24574), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
}

private void RefreshView()
{
RefreshAfterDelete();
}

private void BindExportHandler()
{
// Invoking exportHandler calls the new form's AdvanceProgress, and the form is shown with this
// control as owner.
ProgressForm progressForm = new ProgressForm();
exportHandler = new CategoryTreeControl.ExportCommandHandler(progressForm.AdvanceProgress);
progressForm.Show(this);
}

private void LoadLayout()
{
XmlDocument document = new XmlDocument();
// With no resolver, loading does not fetch external DTDs or entities.
document.XmlResolver = null;
document.Load(Application.StartupPath + Localization.StringTable.Get(24584));
// The splitter distance is read first, then each column width from a child of the shared fields
// node.
titleNode.SplitterDistance = ParseInt(document.SelectSingleNode(Localization.StringTable.Get(24628)).InnerText);
XmlNode fields = document.SelectSingleNode(Localization.StringTable.Get(24720));
codeColumn.Width = ParseInt(fields.SelectSingleNode(Localization.StringTable.Get(24824)).InnerText);
nameColumn.Width = ParseInt(fields.SelectSingleNode(Localization.StringTable.Get(24856)).InnerText);
categoryColumn.Width = ParseInt(fields.SelectSingleNode(Localization.StringTable.Get(24874)).InnerText);
specColumn.Width = ParseInt(fields.SelectSingleNode(Localization.StringTable.Get(24886)).InnerText);
colorColumn.Width = ParseInt(fields.SelectSingleNode(Localization.StringTable.Get(24900)).InnerText);
brandColumn.Width = ParseInt(fields.SelectSingleNode(Localization.StringTable.Get(24916)).InnerText);
purchasePriceColumn.Width = ParseInt(fields.SelectSingleNode(Localization.StringTable.Get(24928)).InnerText);
unitColumn.Width = ParseInt(fields.SelectSingleNode(Localization.StringTable.Get(24958)).InnerText);
retailPriceColumn.Width = ParseInt(fields.SelectSingleNode(Localization.StringTable.Get(24970)).InnerText);
quantityColumn.Width = ParseInt(fields.SelectSingleNode(Localization.StringTable.Get(25000)).InnerText);
}

internal void WriteXmlFields()
{
XmlDocument document = new XmlDocument();
document.XmlResolver = null;
document.Load(Application.StartupPath + Localization.StringTable.Get(25014));
// Current sizes are written into the same node structure, and the document is then saved back to a
// startup-folder path.
document.SelectSingleNode(Localization.StringTable.Get(25058)).InnerText = titleNode.SplitterDistance.ToString();
XmlNode fields = document.SelectSingleNode(Localization.StringTable.Get(25150));
fields.SelectSingleNode(Localization.StringTable.Get(25254)).InnerText = codeColumn.Width.ToString();
fields.SelectSingleNode(Localization.StringTable.Get(25286)).InnerText = nameColumn.Width.ToString();
fields.SelectSingleNode(Localization.StringTable.Get(25304)).InnerText = categoryColumn.Width.ToString();
fields.SelectSingleNode(Localization.StringTable.Get(25316)).InnerText = specColumn.Width.ToString();
fields.SelectSingleNode(Localization.StringTable.Get(25330)).InnerText = colorColumn.Width.ToString();
fields.SelectSingleNode(Localization.StringTable.Get(25346)).InnerText = brandColumn.Width.ToString();
fields.SelectSingleNode(Localization.StringTable.Get(25358)).InnerText = purchasePriceColumn.Width.ToString();
fields.SelectSingleNode(Localization.StringTable.Get(25388)).InnerText = unitColumn.Width.ToString();
fields.SelectSingleNode(Localization.StringTable.Get(25400)).InnerText = retailPriceColumn.Width.ToString();
fields.SelectSingleNode(Localization.StringTable.Get(25430)).InnerText = quantityColumn.Width.ToString();
document.Save(Application.StartupPath + Localization.StringTable.Get(25444));
}

/// <summary>
/// Scans the list in order and keeps items whose 父编号 equals parentId; the result is empty when none
/// match.
/// </summary>
private List<CategoryItem> GetChildren(List<CategoryItem> 商品树型框集, int parentId)
{
List<CategoryItem> children = new List<CategoryItem>();
foreach (CategoryItem item in 商品树型框集)
{
if (item.父编号.Equals(parentId))
{
children.Add(item);
}
}
return children;
}

private void LoadCategoryTree(string code)
{
// Clearing stops names from an earlier selection piling up, and the code always comes first.
xmlTargetPath.Clear();
xmlTargetPath.Add(code);
CollectTreeNodes(treeView.SelectedNode);
string prefix = dataProvider.JoinNames(xmlTargetPath);
productGrid.AutoGenerateColumns = false;
List<Inventory6.Product> products = new List<Inventory6.Product>(((ProductRepository)dataProvider).GetProductsByPrefix(prefix));
productSource.DataSource = products;
int total = 0;
// The label shows the sum of 数量 over the bound products; quantities 3 and 5 give 8.
foreach (Inventory6.Product product in products)
{
total += product.数量;
}
countLabel.Text = total.ToString();
}

private void CollectTreeNodes(TreeNode node)
{
// With no selected node, the path holds only the code.
if (node == null)
{
return;
}
foreach (TreeNode child in node.Nodes)
{
// Depth-first, each child is added before its own children: a selected node with children B (which
// has C) and D adds B, C, D.
xmlTargetPath.Add(child.Text);
CollectTreeNodes(child);
}
}
}
}
