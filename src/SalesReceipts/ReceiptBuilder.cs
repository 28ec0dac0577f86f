/*
 * Builds an in-memory DataSet that holds one sale's receipt data. BuildReceiptDataSet creates an
 * empty schema of three tables whose columns are all strings. AppendSale then fills it: one
 * receipt row, one sale row, and one row per product. AppendSale finds the tables by name, so it
 * needs a DataSet made by BuildReceiptDataSet, and it returns that same instance. No relations
 * link the tables, so only the call that added them ties item rows to their sale row.
 */
using System.Collections.Generic;
using System.Data;
using Inventory2;
using ImportConfig;
using SalesReceipts;
using SaleModels;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace SalesReceipts
{ 
    class ReceiptBuilder
    {
        public ReceiptBuilder()
        {
            productRepository = new ProductRepository();
        }

        private object productRepository;

        /// <summary>
        /// Returns a new, empty DataSet on each call. Every column is typed as string, so amounts
        /// and dates are stored as text. The column order in each table is what the positional
        /// Rows.Add calls in AppendSale depend on.
        /// </summary>
        internal System.Data.DataSet BuildReceiptDataSet()
        {

            DataSet dataSet = new DataSet();

            DataTable printTable = new DataTable();
            {
                var withBlock2 = printTable;
                withBlock2.TableName = "销售单票据打印";
                withBlock2.Columns.Add("标题", typeof(string));
                withBlock2.Columns.Add("应收款", typeof(string));
                withBlock2.Columns.Add("实收款", typeof(string));
                withBlock2.Columns.Add("找零", typeof(string));
                withBlock2.Columns.Add("表尾一", typeof(string));
                withBlock2.Columns.Add("表尾二", typeof(string));
            }

            DataTable saleTable = new DataTable();
            {
                var withBlock1 = saleTable;
                withBlock1.TableName = "销售单";
                withBlock1.Columns.Add("单号", typeof(string));
                withBlock1.Columns.Add("营业员", typeof(string));
                withBlock1.Columns.Add("营业员编号", typeof(string));
                withBlock1.Columns.Add("会员卡号", typeof(string));
                withBlock1.Columns.Add("会员积分", typeof(string));
                withBlock1.Columns.Add("本次积分", typeof(string));
                withBlock1.Columns.Add("数量", typeof(string));
                withBlock1.Columns.Add("原价", typeof(string));
                withBlock1.Columns.Add("售价", typeof(string));
                withBlock1.Columns.Add("折扣额", typeof(string));
                withBlock1.Columns.Add("付款方式", typeof(string));
                withBlock1.Columns.Add("现金", typeof(string));
                withBlock1.Columns.Add("刷卡", typeof(string));
                withBlock1.Columns.Add("日期", typeof(string));
            }

            DataTable itemsTable = new DataTable();
            {
                var withBlock = itemsTable;
                withBlock.TableName = "销售单物品集";
                withBlock.Columns.Add("商品编码", typeof(string));
                withBlock.Columns.Add("名称", typeof(string));
                withBlock.Columns.Add("规格型号", typeof(string));
                withBlock.Columns.Add("颜色", typeof(string));
                withBlock.Columns.Add("原价", typeof(string));
                withBlock.Columns.Add("折扣", typeof(string));
                withBlock.Columns.Add("售价", typeof(string));
                withBlock.Columns.Add("数量", typeof(string));
                withBlock.Columns.Add("单位", typeof(string));
                withBlock.Columns.Add("金额", typeof(string));
                withBlock.Columns.Add("备注", typeof(string));
            }

            // These table names are the keys AppendSale uses to look each table up, so renaming
            // one here needs the same change there.
            dataSet.Tables.Add(printTable);
            dataSet.Tables.Add(saleTable);
            dataSet.Tables.Add(itemsTable);

            return dataSet;
        }

        /// <summary>
        /// Adds rows to the given DataSet and returns that same object. If the DataSet lacks one of
        /// the three named tables, the lookup yields null and the Rows.Add call on it throws.
        /// </summary>
        internal System.Data.DataSet AppendSale(DataSet dataSet, ReceiptData receipt, SaleRecord sale, List<Product> 销售单物品集)
        {
            // Values are matched to columns by position, not by name. Argument order must
            // therefore follow the column order set in BuildReceiptDataSet.
            dataSet.Tables["销售单票据打印"].Rows.Add(receipt.标题, receipt.应收款, receipt.实收款, receipt.找零, receipt.票尾一, receipt.票尾二);


            dataSet.Tables["销售单"].Rows.Add(sale.单号, sale.营业员, sale.营业员编号, sale.会员卡号, sale.会员积分, sale.本次积分, sale.数量, sale.原价, sale.售价, sale.折扣额, sale.付款方式, sale.现金, sale.刷卡, sale.日期);

            // An empty list adds no item rows, leaving only the print row and the sale row. Each
            // call appends rather than replaces, so a DataSet reused for a second sale keeps both.
            foreach (Product item in 销售单物品集)
            {


                dataSet.Tables["销售单物品集"].Rows.Add(item.商品编码, item.名称, item.规格型号, item.颜色, item.原价, item.折扣, item.售价, item.数量, item.单位, item.金额, item.备注);

            }


            return dataSet;


        }

    }
}
