/*
 * Drives a sales summary view. Period buttons set the start and end date pickers from dateHelper
 * and then call LoadSalesReport. LoadSalesReport turns the pickers into a whole-day range through
 * QueryRange, fetches per-category summaries and binds them to the grid. It also redraws the chart
 * and the count and amount labels. The chartMode field picks a grouping text that goes to the
 * query and is reused as grid header, chart title suffix and X-axis title. ParseSalesXml
 * separately fills the grid column headers from an XML file under the application's startup
 * folder, reading each header through ReadNodeText.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using SalesReport;
using SkenuoBlocs;
using Summaries;
using StringTable = Localization.StringTable;

namespace TelbeVio
{

    public partial class Uc销售统计: UserControl
    {
        //---------------------------方法细节（以下）--------
        private void OnYearPeriodSelected(Object e,EventArgs o)
        {
            // Each period handler sets both pickers from dateHelper and then reloads.
            // LoadSalesReport reads the pickers only through QueryRange, so the reload has to come
            // after both assignments.
            this.startPicker.Value =this.dateHelper.取本年第一天();
            this.endDatePicker.Value =this.dateHelper.取本年最后一天();
            LoadSalesReport();
        }
        private void OnMonthPeriodSelected(Object e,EventArgs o)//当月
        {
            this.startPicker.Value =this.dateHelper.取本月第一天();
            this.endDatePicker.Value =this.dateHelper.取本月最后一天();
            LoadSalesReport();
        }
        private void OnTodayPeriodSelected(Object e,EventArgs o)//当日
        {
            // Today's value is fetched once and given to both pickers, so QueryRange stretches
            // that single day to run from its 00:00:00 to its 23:59:59.
            DateTime today =this.dateHelper.取今天();
            this.endDatePicker.Value =today;
            this.startPicker.Value =today;
            LoadSalesReport();
        }
        private void OnDayBeforeYesterdayPeriodSelected(Object e,EventArgs o)
        {
            // Both pickers get the day before yesterday.
            DateTime lastMonth =this.dateHelper.取前天();
            this.endDatePicker.Value =lastMonth;
            this.startPicker.Value =lastMonth;
            LoadSalesReport();
        }
        private void OnYesterdayPeriodSelected(Object e,EventArgs o)
        {
            // Both pickers get yesterday.
            DateTime lastYear =this.dateHelper.取昨天();
            this.endDatePicker.Value =lastYear;
            this.startPicker.Value =lastYear;
            LoadSalesReport();
        }
        private void OnLastWeekPeriodSelected(Object e,EventArgs o)
        {
            this.startPicker.Value =this.dateHelper.取上周第一天();
            this.endDatePicker.Value =this.dateHelper.取上周最后一天();
            LoadSalesReport();
        }
        private void OnWeekPeriodSelected(Object e,EventArgs o)
        {
            this.startPicker.Value =this.dateHelper.取本周第一天();
            this.endDatePicker.Value =this.dateHelper.取本周最后一天();
            LoadSalesReport();
        }
        private void OnLastMonthPeriodSelected(Object e,EventArgs o)
        {
            this.startPicker.Value =this.dateHelper.取上月第一天();
            this.endDatePicker.Value =this.dateHelper.取上月最后一天();
            LoadSalesReport();
        }
        private void OnQuarterPeriodSelected(Object e,EventArgs o)
        {
            this.startPicker.Value =this.dateHelper.取本季度第一天();
            this.endDatePicker.Value =this.dateHelper.取本季度最后一天();
            LoadSalesReport();
        }
        private void LoadSalesReport()
        {
            string periodText;
            SalesQuery query;
            List<ItemSummary> summaries;
            int count;
            float amount;
            // Returns without touching the grid, chart or labels when StringTable.EKBV6bsmKGk(120)
            // is false.
            if(!StringTable.EKBV6bsmKGk(120))
            {
                return;
            }
            // If chartMode matches none of the four cases, periodText stays empty, and that empty
            // string goes on to the query, the grid header and the chart titles.
            periodText=string.Empty;
            switch(this.chartMode)
            {
                case Uc销售统计.ChartMode.本日:
                    periodText=StringTable.P04V6YILE29(19972);
                    break;
                case Uc销售统计.ChartMode.本月:
                    periodText=StringTable.P04V6YILE29(19980);
                    break;
                case Uc销售统计.ChartMode.本月年:
                    periodText=StringTable.P04V6YILE29(19988);
                    break;
                case Uc销售统计.ChartMode.全部:
                    periodText=StringTable.P04V6YILE29(19996);
                    break;
            }
            // groupColumn keeps the grouping text chosen for this load.
            this.groupColumn=periodText;
            query = new SalesQuery();
            summaries=new List<ItemSummary>();
            // The query covers the pickers' range, from 00:00:00 of the start day to 23:59:59 of the
            // end day; one second is subtracted so the next midnight is excluded.
            DateTime[] range=QueryRange();
            DateTime startDate=range[0];
            DateTime endDate=range[1];
            summaries=query.GetCategorySummaries(startDate,endDate,periodText);
            this.reportGrid.Columns[StringTable.P04V6YILE29(20004)].HeaderText=periodText;
            // Setting DataSource to a new collection rebinds the grid to the whole summary list on
            // every load.
            this.reportBindingSource.DataSource=new BindingCollection<ItemSummary>(summaries);
            count=0;
            amount=0f;
            this.salesChart.Titles[StringTable.P04V6YILE29(20014)].Text=StringTable.P04V6YILE29(20030)+periodText;
            // Points are cleared before the loop so that repeated loads don't pile points from
            // earlier ranges onto the series.
            this.salesChart.Series[StringTable.P04V6YILE29(20036)].Points.Clear();
            this.salesChart.ChartAreas[StringTable.P04V6YILE29(20054)].AxisX.Title=periodText;
            this.salesChart.ChartAreas[StringTable.P04V6YILE29(20078)].AxisY.Title=StringTable.P04V6YILE29(20102);
            // Each summary adds one chart point, with X set to its 类型名 and Y set to its 金额合计. The
            // count sums 数量 as an int, and the amount sums 金额合计 as a float. An empty list leaves
            // the chart empty and both labels showing 0.
            foreach(ItemSummary item in summaries)
            {
                this.salesChart.Series[StringTable.P04V6YILE29(20110)].Points.AddXY(item.类型名,item.金额合计);
                count+=item.数量;
                amount+=item.金额合计;
            }
            this.countLabel.Text=count.ToString();
            // The total is formatted with a format string taken from StringTable.
            this.totalAmountLabel.Text=amount.ToString(StringTable.P04V6YILE29(20128));
        }
        private DateTime[] QueryRange()
        {
            // Times of day are dropped from both pickers. A start of 14:30 on day D becomes D
            // 00:00:00. An end on day E becomes E+1 00:00:00 minus one second, which is E
            // 23:59:59.
            return new DateTime[] { this.startPicker.Value.Date, this.endDatePicker.Value.Date.AddDays(1d).AddSeconds(-1d) };
        }
        private void ParseSalesXml()
        {
            XmlDocument document;
            XmlNode root;
            // Leaves every column header unchanged when StringTable.EKBV6bsmKGk(124) is false.
            if(!StringTable.EKBV6bsmKGk(124))
            {
                return;
            }
            document=new XmlDocument();
            // With XmlResolver null, the document resolves no external resources while loading.
            document.XmlResolver=null;
            document.Load(Application.StartupPath+StringTable.P04V6YILE29(20140));
            // Headers are set one after another. A lookup that throws part way leaves the earlier
            // headers changed and the later ones as they were.
            root=document.SelectSingleNode(StringTable.P04V6YILE29(20184));
            this.amountColumn.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20286));
            this.salesmanColumn.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20310));
            this.customerNameColumn.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20330));
            this.discountColumn.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20348));
            this.regionColumn.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20360));
            this.customerColumn.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20392));
            this.idColumn.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20406));
            this.discountColumn2.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20422));
            this.categoryColumn.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20434));
            this.categoryColumn2.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20464));
            this.amountColumn2.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20484));
            this.totalColumn.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20510));
            this.productCodeColumn.HeaderText=ReadNodeText(root,StringTable.P04V6YILE29(20530));
        }
        private static string ReadNodeText(XmlNode parent,string path)
        {
            // SelectSingleNode returns null when nothing matches path, and reading InnerText on
            // that null throws NullReferenceException. A null parent throws the same way.
            // Surrounding whitespace is trimmed from the text.
            return parent.SelectSingleNode(path).InnerText.Trim();
        }

    }


}
