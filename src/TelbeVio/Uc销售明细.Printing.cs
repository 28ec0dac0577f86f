/*
 * Handles receipt printing and grid layout persistence for the sales detail control. Printing
 * looks up the sale for the selected DetailGrid row and loads its products. It fills a receipt
 * DataSet with them and the Receipt settings in ConfigDocument, then prints it through a
 * FastReport template without prompts. PrintSalesReport reads ConfigDocument without reloading it,
 * so it relies on an earlier load. LoadColumnSettings and SaveXmlValues each reload config.xml
 * into that shared document first, then read or write the same fourteen column width attributes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Inventory2;
using Inventory3;
using Retail.Sales;
using SalesReceipts;
using SaleModels;

namespace TelbeVio
{

    public partial class Uc销售明细:UserControl
    {

        /// <summary>
        /// Prints the receipt for the sale of the selected grid row, using the shop details, template,
        /// printer and copy count under the Receipt node of ConfigDocument.
        /// </summary>
        private void PrintSalesReport()
        {
            SaleRecord 销售记录;
            ReceiptData 小票资料;
            List<Product> 商品列表;
            ReceiptBuilder 小票生成;
            DataSet 小票模板数据;
            DataSet 打印数据;
            string 模板名;
            string 打印机名;
            int 查找页面最大值;
            FastReport.Report 报表文件;

            // Stops before asking for confirmation when nothing is selected in DetailGrid.
            if(GetCount(GetSelectedRows(DetailGrid))==0)
            {
                MessageBox.Show("没有要打印的小票","提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if(MessageBox.Show("确定要打印销售小票吗？","提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)==DialogResult.No)
            {
                return;
            }

            // The order number comes from the first cell of the selected row.
            销售记录=new SalesRecordRepository().GetRecordByOrderNo(GetCellValue(GetCellAt(GetCells(GetSelectedRow(GetSelectedRows(DetailGrid),0)),0)).ToString());
            // If no record matches the order number, the method ends without any message.
            if(销售记录==null)
            {
                return;
            }

            // Header and footer text come from the Receipt settings, and the record's amounts are
            // converted to strings.
            小票资料=new ReceiptData();
            小票资料.标题=((XmlNode)SelectXmlNode(ConfigDocument,"Receipt/ShopName")).InnerText;
            小票资料.应收款=销售记录.售价.ToString();
            小票资料.实收款=销售记录.实收款.ToString();
            小票资料.找零=销售记录.找零.ToString();
            小票资料.票尾一=((XmlNode)SelectXmlNode(ConfigDocument,"Receipt/Address")).InnerText;
            小票资料.票尾二=((XmlNode)SelectXmlNode(ConfigDocument,"Receipt/Phone")).InnerText;

            // Products are fetched by the record's order number. ReceiptBuilder creates the
            // template DataSet, and AppendSale combines it with the receipt data, record and
            // products to produce the DataSet the report binds to.
            商品列表=new ProductRepository().GetProductsByKey(销售记录.单号);
            小票生成=new ReceiptBuilder();
            小票模板数据=小票生成.BuildReceiptDataSet();
            打印数据=小票生成.AppendSale(小票模板数据,小票资料,销售记录,商品列表);

            // The path is the startup folder, then goodsma, then the configured template name plus
            // .frx. For example, a Template value of A gives StartupPath\goodsma\A.frx.
            模板名=string.Concat(Application.StartupPath,@"\goodsma\",((XmlNode)SelectXmlNode(ConfigDocument,"Receipt/Template")).InnerText,".frx");
            打印机名=((XmlNode)SelectXmlNode(ConfigDocument,"Receipt/Printer")).InnerText;
            // Copies must be an integer string, and this conversion runs before the try block.
            查找页面最大值=Convert.ToInt32(((XmlNode)SelectXmlNode(ConfigDocument,"Receipt/Copies")).InnerText);

            try
            {
                报表文件=new FastReport.Report();
                // The password is set before Load so that the template can be opened.
                报表文件.Password=SecurityChecker.DES解密字符串("ReportPassword");
                //设定报表文件的基本信息
                报表文件.Load(模板名);
                // The filled DataSet is registered as the report's data source.
                报表文件.AutoFillDataSet=true;
                报表文件.RegisterData(打印数据);
                报表文件.PrintSettings.Printer=打印机名;
                报表文件.PrintSettings.Copies=查找页面最大值;
                // With the print dialog off and progress hidden, output goes straight to the named
                // printer. The progress setting is global FastReport configuration, so it also
                // applies to later reports.
                报表文件.PrintSettings.ShowDialog=false;
                FastReport.Utils.Config.ReportSettings.ShowProgress=false;
                // Prepare builds the pages first, and PrintPrepared prints those built pages.
                报表文件.Prepare();
                报表文件.PrintPrepared();
            }
            catch(Exception)
            {
                // Any failure while loading, preparing or printing ends in this one generic
                // message, and the exception detail is not shown.
                MessageBox.Show("打印出错","警告信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Reloads config.xml, then applies column visibility and the detail panel state. Saved
        /// widths are applied only in Column display mode.
        /// </summary>
        private void LoadColumnSettings()
        {
            XmlNode 销售;
            XmlNode 养分;

            LoadXmlDocument(ConfigDocument,ConcatStrings(Application.StartupPath,@"\config.xml"));
            销售=(XmlNode)SelectXmlNode(ConfigDocument,"Config/SalesDetail");
            // A ColumnVisibility value of false restores the layout, and true applies the
            // visibility settings.
            if(!Convert.ToBoolean(((XmlNode)SelectXmlNode(销售,"ColumnVisibility")).InnerText))
            {
                RestoreColumnLayout();
            }
            else
            {
                ApplyColumnVisibility();
            }
            ShowDetailCheckBox.Checked=Convert.ToBoolean(((XmlNode)SelectXmlNode(销售,"ShowDetail")).InnerText);
            // Panel2 is collapsed whenever the checkbox is unchecked, so the panel follows the
            // saved ShowDetail value.
            SetPanel2Collapsed(DetailSplitContainer,!GetCheckedState(ShowDetailCheckBox));

            // Any DisplayMode other than Column checks MenuItem9 and returns, so the grid keeps
            // its current widths.
            if(((XmlNode)SelectXmlNode(销售,"DisplayMode")).InnerText!="Column")
            {
                MenuItem9.Checked=true;
                return;
            }

            养分=(XmlNode)SelectXmlNode(销售,"Columns");
            // Each width comes from an attribute of the Columns node. A non-integer value makes
            // Convert.ToInt32 throw, and the columns after it keep their widths.
            Column18.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column18")).InnerText);
            Column02.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column02")).InnerText);
            Column23.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column23")).InnerText);
            Column19.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column19")).InnerText);
            Column17.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column17")).InnerText);
            Column15.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column15")).InnerText);
            Column22.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column22")).InnerText);
            Column21.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column21")).InnerText);
            Column14.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column14")).InnerText);
            Column24.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column24")).InnerText);
            Column25.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column25")).InnerText);
            Column20.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column20")).InnerText);
            Column16.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column16")).InnerText);
            Column01.Width=Convert.ToInt32(((XmlNode)SelectXmlNode(养分,"@Column01")).InnerText);
        }

        /// <summary>
        /// Reloads the file before writing, so only the width attributes change and all other
        /// settings stay as they are on disk. It saves back to the same path, using the same
        /// attribute names that LoadColumnSettings reads.
        /// </summary>
        internal void SaveXmlValues()
        {
                    XmlNode 进销存列表;
                    LoadXmlDocument(ConfigDocument,ConcatStrings(Application.StartupPath,@"\config.xml"));
                    进销存列表=(XmlNode)SelectXmlNode(ConfigDocument,"Config/SalesDetail/Columns");
                    SetNodeText(SelectXmlNode(进销存列表,"@Column18"),Column18.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column02"),Column02.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column23"),Column23.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column19"),Column19.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column17"),Column17.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column15"),Column15.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column22"),Column22.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column21"),Column21.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column14"),Column14.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column24"),Column24.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column25"),Column25.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column20"),Column20.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column16"),Column16.Width.ToString());
                    SetNodeText(SelectXmlNode(进销存列表,"@Column01"),Column01.Width.ToString());
            SaveXmlDocument(ConfigDocument,ConcatStrings(Application.StartupPath,@"\config.xml"));
        }

        private void OnSearchClick(object sender, EventArgs e)
        {
            string 零售文本;
            零售文本=SearchTextBox.Text.Trim();
            // A blank or whitespace-only entry shows a warning instead of filtering.
            if(零售文本==String.Empty)
             {
                MessageBox.Show("找不到要查找的商品！","提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
             }
            // The text is trimmed again here, which gives the same value that was checked above.
            FilterByBillNo(SearchTextBox.Text.Trim());
        }

            private void OnPrintClick(object sender, EventArgs e)  
            { PrintSalesReport(); }

        /// <summary>
        /// The hide-columns menu action applies the same visibility routine that LoadColumnSettings
        /// uses.
        /// </summary>
        private void OnHideColumnsClick(object sender, EventArgs e)  { ApplyColumnVisibility(); }
    }
}
