/*
 * Builds a movement report for the product whose code is typed in SearchBox, covering purchases,
 * sales and stock changes between the two date pickers. RefreshReport loads each source for the
 * date range and flattens receipts and sales into per-line rows. It keeps only rows whose 商品编码
 * equals the trimmed search text, using the three Matches predicates, then sums their 数量 into a
 * label and binds them to a grid. The three sections run in a fixed order, and a null result from
 * any source ends the method, so that section and every later one keep their cleared data sources.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ImportSheets;
using Purchasing.Receipts;
using Retail.Sales;
using SaleRecords;
using Values;

namespace TelbeVio
{
    public partial class Uc商品进出明细 : UserControl
    {
        private void RefreshReport()
        {
            string code = this.SearchBox.Text.Trim();
            // The check is made after trimming, so input of only spaces also gets the warning and
            // nothing is reloaded.
            if (code == string.Empty)
            {
                MessageBox.Show("请输入商品条码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Inventory6.Product stockItem = new ImportConfig.ProductRepository().GetProductByCode(code);
            // An unknown code returns silently before anything is cleared, so the grids and labels
            // keep the previous report.
            if (stockItem == null)
            {
                return;
            }
            // This label shows the product's stored 数量 from the repository, not a figure derived
            // from the date range.
            this.TotalCountLabel.Text = stockItem.数量.ToString();

            // All three sources are cleared up front, so an early return below leaves the
            // remaining grids empty. Their total labels are not reset here and keep whatever text
            // they held.
            this.GoodsBindingSource.DataSource = null;
            this.SalesBindingSource.DataSource = null;
            this.stockChangesBindingSource.DataSource = null;
            // With generation off, each grid shows only the columns already defined on it, bound
            // by property name to the row types.
            this.GoodsGrid.AutoGenerateColumns = false;
            this.SalesGrid.AutoGenerateColumns = false;
            this.DetailGrid.AutoGenerateColumns = false;

            DateTime startTime = this.StartDatePicker.Value.Date;
            // The range spans whole days: start at 00:00:00 of the start date, end at 23:59:59 of
            // the end date. For example, an end date of the 5th gives the 5th at 23:59:59.
            DateTime endTime = this.EndDatePicker.Value.Date.AddDays(1.0).AddSeconds(-1.0);

            List<DocumentModel.PurchaseRecord> receipts = new ReceiptRepository().GetReceiptsBetween(startTime, endTime);
            if (receipts == null)
            {
                return;
            }
            List<PurchaseRecords.PurchaseRecord> purchases = new List<PurchaseRecords.PurchaseRecord>();
            SearchEngines.ProductRepository productSearch = new SearchEngines.ProductRepository();
            foreach (DocumentModel.PurchaseRecord receipt in receipts)
            {
                // One purchase row is added for each line of the receipt, looked up by its 单号,
                // with the line's own quantity.
                foreach (ProductModels.ProductItem item in productSearch.FindProducts(receipt.单号))
                {
                    PurchaseRecords.PurchaseRecord purchase = new PurchaseRecords.PurchaseRecord();
                    purchase.日期 = receipt.日期;
                    purchase.单号 = receipt.单号;
                    purchase.商品编码 = item.编码;
                    purchase.名称 = item.名称;
                    purchase.单位 = item.单位;
                    purchase.进货价 = item.进货价;
                    purchase.数量 = item.数量;
                    purchase.金额 = item.金额;
                    purchase.操作员 = receipt.操作员;
                    purchases.Add(purchase);
                }
            }
            // Filtering happens only after every line of every receipt in the range has been
            // fetched and copied.
            List<PurchaseRecords.PurchaseRecord> matchedPurchases = purchases.FindAll(this.MatchesGoodsKeyword);
            // Example: two matching lines with 数量 3 and 5 give a total of 8.
            int purchaseTotal = 0;
            foreach (PurchaseRecords.PurchaseRecord purchase in matchedPurchases)
            {
                purchaseTotal += purchase.数量;
            }
            this.purchaseTotalLabel.Text = purchaseTotal.ToString();
            this.GoodsBindingSource.DataSource = matchedPurchases;

            List<SaleModels.SaleRecord> saleRecords = new SalesRecordRepository().GetRecordsByDateRange(startTime, endTime);
            if (saleRecords == null)
            {
                return;
            }
            List<SaleItem> saleItems = new List<SaleItem>();
            Inventory3.ProductRepository productRepository = new Inventory3.ProductRepository();
            foreach (SaleModels.SaleRecord saleRecord in saleRecords)
            {
                // This works the same way as the purchases: each line of the sale, looked up by
                // its 单号, adds its own row with its own quantity.
                foreach (Inventory2.Product product in productRepository.GetProductsByKey(saleRecord.单号))
                {
                    SaleItem saleItem = new SaleItem();
                    saleItem.日期 = saleRecord.日期;
                    saleItem.单号 = saleRecord.单号;
                    saleItem.商品编码 = product.商品编码;
                    saleItem.名称 = product.名称;
                    saleItem.单位 = product.单位;
                    saleItem.原价 = product.原价;
                    saleItem.折扣 = product.折扣;
                    saleItem.售价 = product.售价;
                    saleItem.数量 = product.数量;
                    saleItem.金额 = product.金额;
                    saleItem.营业员 = saleRecord.营业员;
                    saleItem.备注 = product.备注;
                    saleItems.Add(saleItem);
                }
            }
            List<SaleItem> matchedSales = saleItems.FindAll(this.MatchesSaleKeyword);
            int saleTotal = 0;
            foreach (SaleItem saleItem in matchedSales)
            {
                saleTotal += saleItem.数量;
            }
            this.TransferTotalLabel.Text = saleTotal.ToString();
            this.SalesBindingSource.DataSource = matchedSales;

            // Stock changes need no expansion, because each FieldEntry already carries its own
            // 商品编码 and 数量.
            List<FieldEntry> changes = new InventoryChangeRepository().GetChangesByDateRange(startTime, endTime);
            if (changes == null)
            {
                return;
            }
            List<FieldEntry> matchedChanges = changes.FindAll(this.MatchesTransferKeyword);
            int changeTotal = 0;
            foreach (FieldEntry change in matchedChanges)
            {
                changeTotal += change.数量;
            }
            this.DetailTotalLabel.Text = changeTotal.ToString();
            this.stockChangesBindingSource.DataSource = matchedChanges;
        }

        /// <summary>
        /// Each predicate re-reads and trims SearchBox on every call and uses exact string
        /// equality, so a partial code matches no rows.
        /// </summary>
        private bool MatchesGoodsKeyword(PurchaseRecords.PurchaseRecord e)
        {
            return e.商品编码 == this.SearchBox.Text.Trim();
        }

        private bool MatchesSaleKeyword(SaleItem e)
        {
            return e.商品编码 == this.SearchBox.Text.Trim();
        }

        private bool MatchesTransferKeyword(FieldEntry e)
        {
            return e.商品编码 == this.SearchBox.Text.Trim();
        }
    }
}
