/*
 * Loads a chosen purchase order into the item grid, keeps the grid's column widths in an XML file
 * under the application's startup folder, adds product rows without duplicating a code, and
 * recomputes a row value when a cell is clicked. OpenPurchaseSummary shows the summary window
 * modally, and its OrderNumberSelected event drives LoadPurchaseRecord, which rewrites the header
 * fields and replaces every grid row. LoadXmlSettings and SaveXmlSettings each touch the same nine
 * column FillWeight values. AddProductRow checks for an existing code before it hands off to
 * AddEntryRow.
 */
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
        /// The dialog is modal, so ComputeTotals runs only after the summary window closes. Any
        /// order the user picks is loaded through the event while the window is still open.
        /// </summary>
        private void OpenPurchaseSummary()
        {
            PurchaseSummaryForm summaryForm = new PurchaseSummaryForm();
            // The handler has to be attached before ShowDialog, because ShowDialog blocks until
            // the window closes and a later subscription would miss every selection.
            summaryForm.OrderNumberSelected += new PurchaseSummaryForm.OrderNumberHandler(LoadPurchaseRecord);
            summaryForm.ShowDialog();
            ComputeTotals();
        }
        #endregion
        #region 读取XML配置
        /// <summary>
        /// Requires the file, the settings node and all nine child nodes to exist; SelectSingleNode
        /// returns null for a missing node and the InnerText access then throws.
        /// </summary>
        private void LoadXmlSettings()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as a DTD or
            // external entities referenced by the file.
            doc.XmlResolver = null;
            doc.Load(System.Windows.Forms.Application.StartupPath.ToString() +
              StringTable.P04V6YILE29(54406));
            var node = doc.SelectSingleNode(StringTable.P04V6YILE29(54450));
            // Fill weights only matter relative to each other for columns sized in fill mode:
            // weights of 100 and 50 give those columns a 2:1 share of the spare width.
            codeColumn.FillWeight = ParseFloat(node.SelectSingleNode(StringTable.P04V6YILE29(54552)).InnerText.Trim());

            nameColumn.FillWeight = ParseFloat(node.SelectSingleNode(StringTable.P04V6YILE29(54584)).InnerText.Trim());

            specColumn.FillWeight = ParseFloat(node.SelectSingleNode(StringTable.P04V6YILE29(54602)).InnerText.Trim());

            colorColumn.FillWeight = ParseFloat(node.SelectSingleNode(StringTable.P04V6YILE29(54614)).InnerText.Trim());

            unitColumn.FillWeight = ParseFloat(node.SelectSingleNode(StringTable.P04V6YILE29(54628)).InnerText.Trim());

            purchasePriceColumn.FillWeight = ParseFloat(node.SelectSingleNode(StringTable.P04V6YILE29(54640)).InnerText.Trim());

            quantityColumn.FillWeight = ParseFloat(node.SelectSingleNode(StringTable.P04V6YILE29(54652)).InnerText.Trim());

            amountColumn.FillWeight = ParseFloat(node.SelectSingleNode(StringTable.P04V6YILE29(54668)).InnerText.Trim());

            retailPriceColumn.FillWeight = ParseFloat(node.SelectSingleNode(StringTable.P04V6YILE29(54688)).InnerText.Trim());
        }
        #endregion
        #region 写入XML配置
        /// <summary>
        /// Loads the existing document and overwrites only the nine weight texts, so the rest of
        /// the file's content is written back unchanged.
        /// </summary>
        internal void SaveXmlSettings()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(System.Windows.Forms.Application.StartupPath.ToString() +
                StringTable.P04V6YILE29(54718));
            var node = doc.SelectSingleNode(StringTable.P04V6YILE29(54762));
            // ToString uses the current culture, so a weight such as 100.5 may be written with a
            // comma as the decimal separator.
            node.SelectSingleNode(StringTable.P04V6YILE29(54864)).InnerText = codeColumn.FillWeight.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54896)).InnerText = nameColumn.FillWeight.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54914)).InnerText = specColumn.FillWeight.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54926)).InnerText = colorColumn.FillWeight.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54940)).InnerText = unitColumn.FillWeight.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54952)).InnerText = purchasePriceColumn.FillWeight.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54964)).InnerText = quantityColumn.FillWeight.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(54980)).InnerText = amountColumn.FillWeight.ToString();
            node.SelectSingleNode(StringTable.P04V6YILE29(55000)).InnerText = retailPriceColumn.FillWeight.ToString();

            //保存xml文件
            doc.Save(System.Windows.Forms.Application.StartupPath.ToString() +
                StringTable.P04V6YILE29(55030));
        }
        #endregion
        #region 加载采购单
        /// <summary>
        /// Fetches the record by number, locks or unlocks the controls from its audit flag, copies
        /// its header values into the fields, then fills the grid with the products filterEngine
        /// finds for the same number.
        /// </summary>
        private void LoadPurchaseRecord(string orderNumber)
        {
            PurchaseRecord record = dataSource.GetReceiptByNumber(orderNumber);
            // An audited record (审核 true) is shown read-only by disabling the controls.
            bool editable = !record.审核;
            if (editable)
            {
                SetControlsEnabled(true);
                auditStatusLabel.Text = StringTable.P04V6YILE29(55084);
            }
            else
            {
                SetControlsEnabled(false);
                auditStatusLabel.Text = StringTable.P04V6YILE29(55074);
            }
            orderNumberField.Text = record.单号;
            remarkField.Text = record.备注;
            quantityTotalLabel.Text = record.数量.ToString();
            amountTotalLabel.Text = record.本单金额.ToString();
            dateField.Value = record.日期;
            keyField.Text = record.操作员;
            supplierField.Text = record.供应商;
            List<ProductItem> products = new List<ProductItem>();
            products = filterEngine.FindProducts(orderNumber);
            // Clearing first keeps rows from a previously loaded order out of the grid.
            itemsSource.Rows.Clear();
            foreach (ProductItem product in products)
            {
                // The twelve values must follow the grid's column order, the same order
                // AddEntryRow uses.
                itemsSource.Rows.Add(new object[] { product.ID, product.编码, product.名称,
                    product.规格型号, product.颜色, product.单位, product.进货价,
                    product.数量, product.金额, product.零售价, product.类别, product.品牌 });
            }
        }
        #endregion
        #region 添加明细行
        /// <summary>
        /// Builds one twelve-cell row of strings; the quantity is the entry's 数量 when useQuantity
        /// is true and 1 otherwise.
        /// </summary>
        private void AddEntryRow(Inventory6.Product entry, bool useQuantity)
        {
            int quantity;
            if (useQuantity)
            {
                quantity = entry.数量;
            }
            else
            {
                quantity = 1;
            }
            string[] row = new string[12];
            row[0] = entry.ID.ToString();
            row[1] = entry.编码;
            row[2] = entry.名称;
            row[3] = entry.规格型号;
            row[4] = entry.颜色;
            row[5] = entry.单位;
            row[6] = entry.进货价.ToString(StringTable.P04V6YILE29(55094));
            row[7] = quantity.ToString();
            row[8] = entry.进货价.ToString(StringTable.P04V6YILE29(55106));
            row[9] = entry.零售价.ToString(StringTable.P04V6YILE29(55118));
            row[10] = entry.类别;
            row[11] = entry.品牌;
            itemsSource.Rows.Add(row);
        }

        /// <summary>
        /// Appends the entry only when no row's code cell equals entry.编码. With rows A and B, entry
        /// C fails both checks and is added at i = 1; entry A matches at i = 0 and nothing is
        /// added.
        /// </summary>
        private void AddProductRow(Inventory6.Product entry, bool useQuantity)
        {
            // An empty grid never enters the loop, so this branch is the only way the first row
            // gets added.
            if (itemsSource.Rows.Count == 0)
            {
                AddEntryRow(entry, useQuantity);
                return;
            }
            for (int i = 0; i < itemsSource.Rows.Count; i++)
            {
                if (itemsSource.Rows[i].Cells[StringTable.P04V6YILE29(55130)].Value.ToString() == entry.编码)
                {
                    return;
                }
                // The add happens only after the last row has been compared, so a match anywhere
                // earlier stops it.
                if (i == itemsSource.Rows.Count - 1)
                {
                    AddEntryRow(entry, useQuantity);
                    return;
                }
            }
        }
        #endregion
        #region 计算金额
        /// <summary>
        /// Sets one cell of the clicked row to the product of two other cells, formatted; for
        /// example 2.5 and 4 give 10 before formatting. A null cell converts to 0, and non-numeric
        /// text throws FormatException.
        /// </summary>
        private void OnGridCellClick(DataGridViewCellEventArgs e)
        {
            // Header clicks report RowIndex -1, which is not a valid row index.
            if (e.RowIndex < 0)
            {
                return;
            }
            itemsSource.Rows[e.RowIndex].Cells[StringTable.P04V6YILE29(55138)].Value = (Convert.ToDouble(itemsSource.Rows[e.RowIndex].Cells[StringTable.P04V6YILE29(55146)].Value) * Convert.ToDouble(itemsSource.Rows[e.RowIndex].Cells[StringTable.P04V6YILE29(55156)].Value)).ToString(StringTable.P04V6YILE29(55164));
        }
        #endregion

    }
}
