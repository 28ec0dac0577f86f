using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using DocumentModel;
using Inventory6;
using Localization;
using ProductModels;
using Purchasing.Reports;
using SearchEngines;
namespace App.ProductSelection
{
    internal partial class ProductEditor : UserControl
    {
        #region 打开采购汇总
        /// <summary>
        /// The dialog is modal, so ReloadProducts runs only after the summary window closes. Any
        /// order the user picks is loaded through the event while the window is still open.
        /// </summary>
        private void InitializeSession()
        {
            PurchaseSummaryForm summaryForm = new PurchaseSummaryForm();
            summaryForm.OrderNumberSelected += new PurchaseSummaryForm.OrderNumberHandler(LoadPurchaseRecord);
            summaryForm.ShowDialog();
            ReloadProducts();
        }
        #endregion
        #region 读取XML配置
        /// <summary>
        /// Each node must exist in the settings file. A missing one makes SelectSingleNode return
        /// null, and reading its text then throws.
        /// </summary>
        private void LoadXmlSettings()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, the settings file cannot pull in external DTDs or entities while
            // it loads.
            doc.XmlResolver = null;
            doc.Load(System.Windows.Forms.Application.StartupPath.ToString() +
              StringTable.P04V6YILE29(54406));
            var node = doc.SelectSingleNode(StringTable.P04V6YILE29(54450));
            nameInput.Text = node.SelectSingleNode(StringTable.P04V6YILE29(54552)).InnerText.Trim();

            sizeInput.Text = node.SelectSingleNode(StringTable.P04V6YILE29(54584)).InnerText.Trim();

            ownerInput.Text = node.SelectSingleNode(StringTable.P04V6YILE29(54602)).InnerText.Trim();

            XAteaa9OcU.Text = node.SelectSingleNode(StringTable.P04V6YILE29(54614)).InnerText.Trim();

            widthInput.Text = node.SelectSingleNode(StringTable.P04V6YILE29(54628)).InnerText.Trim();

            sourceInput.Text = node.SelectSingleNode(StringTable.P04V6YILE29(54640)).InnerText.Trim();

            E7Ge20SSEX.Text = node.SelectSingleNode(StringTable.P04V6YILE29(54652)).InnerText.Trim();

            ArueKTuJxY.Text = node.SelectSingleNode(StringTable.P04V6YILE29(54668)).InnerText.Trim();

            dateInput.Text = node.SelectSingleNode(StringTable.P04V6YILE29(54688)).InnerText.Trim();
        }
        #endregion
        #region 写入XML配置
        /// <summary>
        /// Loads the current file and changes only the known nodes, so any other content in the
        /// file is kept when it is saved.
        /// </summary>
        internal void SaveXmlSettings()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(System.Windows.Forms.Application.StartupPath.ToString() +
                StringTable.P04V6YILE29(54718));
            var node = doc.SelectSingleNode(StringTable.P04V6YILE29(54762));
            node.SelectSingleNode(StringTable.P04V6YILE29(54864)).InnerText = nameInput.Text.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54896)).InnerText = sizeInput.Text.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54914)).InnerText = ownerInput.Text.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54926)).InnerText = XAteaa9OcU.Text.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54940)).InnerText = widthInput.Text.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54952)).InnerText = sourceInput.Text.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54964)).InnerText = E7Ge20SSEX.Text.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54980)).InnerText = ArueKTuJxY.Text.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(55000)).InnerText = dateInput.Text.ToString();

            //保存xml文件
            doc.Save(System.Windows.Forms.Application.StartupPath.ToString() +
                StringTable.P04V6YILE29(55030));
        }
        #endregion
        #region 加载采购单
        /// <summary>
        /// An audited order is shown read-only and any other order is left editable. The item grid
        /// is cleared first so items from an earlier order never mix with this one.
        /// </summary>
        private void LoadPurchaseRecord(string orderNumber)
        {
            PurchaseRecord record = dataSource.GetReceiptByNumber(orderNumber);
            bool editable = !record.IsAudited;
            if (editable)
            {
                SetEditable(true);
                ToeenQh6Z4.Text = StringTable.P04V6YILE29(55084);
            }
            else
            {
                SetEditable(false);
                ToeenQh6Z4.Text = StringTable.P04V6YILE29(55074);
            }
            Ruxel0aQTW.Text = record.Supplier;
            nodeField.Text = record.Warehouse;
            nameField.Text = record.EmployeeId.ToString();
            countField.Text = record.TotalQuantity.ToString();
            dateField.Value = record.PurchaseDate;
            keyField.Text = record.OrderNumber;
            remarkField.Text = record.Remark;
            List<ProductItem> products = new List<ProductItem>();
            products = filterEngine.FindProducts(orderNumber);
            itemsSource.Rows.Clear();
            foreach (ProductItem product in products)
            {
                itemsSource.Rows.Add(new object[] { product.Id, product.Code, product.Name,
                    product.Specification, product.Unit, product.Origin, product.Price,
                    product.Quantity, product.Amount, product.Cost, product.Supplier, product.Remark });
            }
        }
        #endregion
        #region 添加明细行
        /// <summary>
        /// When useQuantity is false the row starts with a quantity of 1. The amount column is
        /// filled from the price alone, which equals price times quantity only for that case.
        /// </summary>
        private void AddEntryRow(Inventory6.Product entry, bool useQuantity)
        {
            int quantity;
            if (useQuantity)
            {
                quantity = entry.Quantity;
            }
            else
            {
                quantity = 1;
            }
            string[] row = new string[12];
            row[0] = entry.Id.ToString();
            row[1] = entry.Code;
            row[2] = entry.Name;
            row[3] = entry.Specification;
            row[4] = entry.Unit;
            row[5] = entry.Origin;
            row[6] = entry.Price.ToString(StringTable.P04V6YILE29(55094));
            row[7] = quantity.ToString();
            row[8] = entry.Price.ToString(StringTable.P04V6YILE29(55106));
            row[9] = entry.Cost.ToString(StringTable.P04V6YILE29(55118));
            row[10] = entry.Supplier;
            row[11] = entry.Remark;
            itemsSource.Rows.Add(row);
        }

        /// <summary>
        /// Adds the entry only when no row already holds its code, so an item is never listed
        /// twice. An empty grid gets the row at once, because the loop below would not run and
        /// nothing would be added.
        /// </summary>
        private void ExportRows(Inventory6.Product entry, bool useQuantity)
        {
            if (itemsSource.Rows.Count == 0)
            {
                AddEntryRow(entry, useQuantity);
                return;
            }
            for (int i = 0; i < itemsSource.Rows.Count; i++)
            {
                if (itemsSource.Rows[i].Cells[StringTable.P04V6YILE29(55130)].Value.ToString() == entry.Code)
                {
                    return;
                }
                // The row is appended only after the last row has been compared without a match.
                // Returning inside the loop stops it from checking the row it just added.
                if (i == itemsSource.Rows.Count - 1)
                {
                    AddEntryRow(entry, useQuantity);
                    return;
                }
            }
        }
        #endregion
        #region 计算金额
        private void OnGridCellClick(DataGridViewCellEventArgs e)
        {
            // A click on the column header gives row index -1, which is not a data row.
            if (e.RowIndex < 0)
            {
                return;
            }
            itemsSource.Rows[e.RowIndex].Cells[StringTable.P04V6YILE29(55138)].Value = (Convert.ToDouble(itemsSource.Rows[e.RowIndex].Cells[StringTable.P04V6YILE29(55146)].Value) * Convert.ToDouble(itemsSource.Rows[e.RowIndex].Cells[StringTable.P04V6YILE29(55156)].Value)).ToString(StringTable.P04V6YILE29(55164));
        }
        #endregion

    }
}
