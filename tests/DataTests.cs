/*
 * Checks that ReceiptBuilder fills its receipt DataSet: BuildReceiptDataSet gives the tables, and
 * AppendSale adds one header row from the receipt, one row for the sale and one row for each line,
 * with the sale's numbers stored as text.
 */
using System.Collections.Generic;
using System.Data;
using SaleModels;
using SalesReceipts;
using Xunit;

namespace Tests
{
    public class DataTests
    {
        [Fact]
        public void ReceiptDataSetHoldsTheReceiptTheSaleAndOneRowALine()
        {
            ReceiptBuilder builder = new ReceiptBuilder();
            ReceiptData receipt = new ReceiptData { 标题 = "title", 应收款 = "9.50", 实收款 = "10.00", 找零 = "0.50", 票尾一 = "one", 票尾二 = "two" };
            SaleRecord sale = new SaleRecord { 单号 = "S1", 营业员 = "ann", 数量 = 3 };
            List<Inventory2.Product> lines = new List<Inventory2.Product>
            {
                new Inventory2.Product { 商品编码 = "P1", 数量 = 1, 金额 = 2.5f },
                new Inventory2.Product { 商品编码 = "P2", 数量 = 2, 金额 = 7f },
            };

            DataSet set = builder.AppendSale(builder.BuildReceiptDataSet(), receipt, sale, lines);

            DataRow head = set.Tables["销售单票据打印"].Rows[0];
            Assert.Equal(new object[] { "title", "9.50", "10.00", "0.50", "one", "two" }, head.ItemArray);
            DataTable sales = set.Tables["销售单"];
            Assert.Single(sales.Rows);
            Assert.Equal("S1", sales.Rows[0]["单号"]);
            Assert.Equal("ann", sales.Rows[0]["营业员"]);
            // The sale's count 3 is stored as the string "3".
            Assert.Equal("3", sales.Rows[0]["数量"]);
            DataTable items = set.Tables["销售单物品集"];
            Assert.Equal(2, items.Rows.Count);
            Assert.Equal("P2", items.Rows[1]["商品编码"]);
            Assert.Equal("2", items.Rows[1]["数量"]);
            // A line amount of 7f becomes "7", without a decimal part.
            Assert.Equal("7", items.Rows[1]["金额"]);
        }
    }
}
