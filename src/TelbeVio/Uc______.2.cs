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
        /// <summary>
        /// Fills the stock figure, then the purchase, sale and inventory-change lists for the code
        /// in the search box and the picked dates. Each list's quantity total comes only from the
        /// rows that were shown.
        /// </summary>
        private void RefreshReport()
        {
            string code = this.SearchBox.Text.Trim();
            if (code == string.Empty)
            {
                MessageBox.Show("请输入商品条码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Inventory6.Product stockItem = new ImportConfig.ProductRepository().GetProductByCode(code);
            // If the code is unknown, nothing is cleared, and the grids and labels keep the
            // previous search.
            if (stockItem == null)
            {
                return;
            }
            // The stock is shown before the date range is applied, so it is the current stock and
            // not a figure for the chosen period.
            this.TotalCountLabel.Text = stockItem.Stock.ToString();

            // All three grids are unbound first. If a later fetch returns null, the method stops
            // early, and the remaining grids stay empty rather than showing an earlier search.
            this.GoodsBindingSource.DataSource = null;
            this.DetailBindingSource.DataSource = null;
            this.SmigK21P7v.DataSource = null;
            this.GoodsGrid.AutoGenerateColumns = false;
            this.TransferGrid.AutoGenerateColumns = false;
            this.DetailGrid.AutoGenerateColumns = false;

            DateTime startTime = this.StartDatePicker.Value.Date;
            // The end of the range is the last second of the end day, so every record from that
            // day is counted. For example, an end date of 3 March gives 3 March 23:59:59.
            DateTime endTime = this.EndDatePicker.Value.Date.AddDays(1.0).AddSeconds(-1.0);

            List<DocumentModel.PurchaseRecord> receipts = new ReceiptRepository().GetReceiptsBetween(startTime, endTime);
            // A null list ends the whole refresh. The sale and change lists after this point are
            // then left unbound, and their totals keep their old text.
            if (receipts == null)
            {
                return;
            }
            List<PurchaseRecords.PurchaseRecord> purchases = new List<PurchaseRecords.PurchaseRecord>();
            SearchEngines.ProductRepository productSearch = new SearchEngines.ProductRepository();
            foreach (DocumentModel.PurchaseRecord receipt in receipts)
            {
                // One purchase row is added for each product that the lookup returns. If it
                // returns two products, the receipt quantity is counted twice in the total. If it
                // returns none, the receipt is dropped.
                foreach (ProductModels.ProductItem item in productSearch.FindProducts(receipt.ProductCode))
                {
                    PurchaseRecords.PurchaseRecord purchase = new PurchaseRecords.PurchaseRecord();
                    purchase.ReceiptNo = receipt.ReceiptNo;
                    purchase.ProductCode = receipt.ProductCode;
                    purchase.ProductName = item.ProductName;
                    purchase.Specifications = item.Specifications;
                    purchase.Unit = item.Unit;
                    purchase.Cost = item.Cost;
                    purchase.SellPrice = item.SellPrice;
                    purchase.Capacity = item.Capacity;
                    purchase.Quantity = receipt.Quantity;
                    purchases.Add(purchase);
                }
            }
            // Only the searched code is kept. Receipts for other products are still looked up
            // above and then thrown away here.
            List<PurchaseRecords.PurchaseRecord> matchedPurchases = purchases.FindAll(this.MatchesGoodsKeyword);
            int purchaseTotal = 0;
            foreach (PurchaseRecords.PurchaseRecord purchase in matchedPurchases)
            {
                purchaseTotal += purchase.Quantity;
            }
            this.OngMJJfacP.Text = purchaseTotal.ToString();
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
                // This works the same way as the purchases: each product that matches the sale's
                // code adds its own row and its own copy of the quantity.
                foreach (Inventory2.Product product in productRepository.GetProductsByKey(saleRecord.ProductCode))
                {
                    SaleItem saleItem = new SaleItem();
                    saleItem.SaleNo = saleRecord.SaleNo;
                    saleItem.ProductCode = saleRecord.ProductCode;
                    saleItem.ProductName = product.ProductName;
                    saleItem.Brand = product.Brand;
                    saleItem.Specifications = product.Specifications;
                    saleItem.Unit = product.Unit;
                    saleItem.Capacity = product.Capacity;
                    saleItem.Cost = product.Cost;
                    saleItem.SellPrice = product.SellPrice;
                    saleItem.Supplier = product.Supplier;
                    saleItem.Quantity = saleRecord.Quantity;
                    saleItem.Remark = product.Remark;
                    saleItems.Add(saleItem);
                }
            }
            List<SaleItem> matchedSales = saleItems.FindAll(this.MatchesSaleKeyword);
            int saleTotal = 0;
            foreach (SaleItem saleItem in matchedSales)
            {
                saleTotal += saleItem.Quantity;
            }
            this.TransferTotalLabel.Text = saleTotal.ToString();
            this.DetailBindingSource.DataSource = matchedSales;

            List<FieldEntry> changes = new InventoryChangeRepository().GetChangesByDateRange(startTime, endTime);
            if (changes == null)
            {
                return;
            }
            List<FieldEntry> matchedChanges = changes.FindAll(this.MatchesTransferKeyword);
            int changeTotal = 0;
            foreach (FieldEntry change in matchedChanges)
            {
                changeTotal += change.Quantity;
            }
            this.DetailTotalLabel.Text = changeTotal.ToString();
            this.SmigK21P7v.DataSource = matchedChanges;
        }

        private bool MatchesGoodsKeyword(PurchaseRecords.PurchaseRecord e)
        {
            // The box is read again at filter time, so these filters compare against its current
            // trimmed text. The match is exact and case-sensitive.
            return e.ProductCode == this.SearchBox.Text.Trim();
        }

        private bool MatchesSaleKeyword(SaleItem e)
        {
            return e.ProductCode == this.SearchBox.Text.Trim();
        }

        private bool MatchesTransferKeyword(FieldEntry e)
        {
            return e.ProductCode == this.SearchBox.Text.Trim();
        }
    }
}
