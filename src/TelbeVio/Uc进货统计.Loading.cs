/*
 * Date-range handlers each set the start and end pickers to a preset span from DateSelector, such
 * as this quarter, year, month or week, last month or week, or a single day, and then rebuild the
 * purchase statistics. RefreshPurchaseStatistics reads the pickers and chartMode, records the
 * chosen grouping in groupColumn, fetches per-category summaries from InventoryRepository, and
 * feeds them to the grid, the chart and two total labels. The pickers must be set before the
 * refresh, because the refresh reads its range from them. LoadDetailColumnWidths separately sizes
 * the detail grid's columns from an XML file under the startup path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Localization;
using PurchaseData;
using SkenuoBlocs;
using CostRecords;

namespace TelbeVio
{
    public partial class Uc进货统计 : UserControl
    {

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnQuickRangeChanged(object e, EventArgs o)
        {
            // Quarter preset: the first and last day of the current quarter, as DateSelector
            // computes them.
            StartDatePicker.Value = DateSelector.取本季度第一天();
            EndDatePicker.Value = DateSelector.取本季度最后一天();
            RefreshPurchaseStatistics();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnYearRangeChanged(object e, EventArgs o)
        {
            // Year preset: the current year's first and last day.
            StartDatePicker.Value = DateSelector.取本年第一天();
            EndDatePicker.Value = DateSelector.取本年最后一天();
            RefreshPurchaseStatistics();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMonthRangeChanged(object e, EventArgs o)
        {
            StartDatePicker.Value = DateSelector.取本月第一天();
            EndDatePicker.Value = DateSelector.取本月最后一天();
            RefreshPurchaseStatistics();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnWeekRangeChanged(object e, EventArgs o)
        {
            StartDatePicker.Value = DateSelector.取本周第一天();
            EndDatePicker.Value = DateSelector.取本周最后一天();
            RefreshPurchaseStatistics();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyTodayToPickers(object e, EventArgs o)
        {
            // Only one value is read, so start and end are the same day and the refresh covers
            // that whole day.
            DateTime date = DateSelector.取今天();
            EndDatePicker.Value = date;
            StartDatePicker.Value = date;
            RefreshPurchaseStatistics();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyDayBeforeYesterdayToPickers(object e, EventArgs o)
        {
            // As with the today handler, both pickers receive one shared value rather than a start
            // and an end.
            DateTime date = DateSelector.取前天();
            EndDatePicker.Value = date;
            StartDatePicker.Value = date;
            RefreshPurchaseStatistics();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFilterChangedA(object e, EventArgs o)
        {
            // Last-month preset: the previous month's first and last day.
            StartDatePicker.Value = DateSelector.取上月第一天();
            EndDatePicker.Value = DateSelector.取上月最后一天();
            RefreshPurchaseStatistics();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFilterChangedB(object e, EventArgs o)
        {
            // Last-week preset: the previous week's first and last day, by DateSelector's own week
            // start.
            StartDatePicker.Value = DateSelector.取上周第一天();
            EndDatePicker.Value = DateSelector.取上周最后一天();
            RefreshPurchaseStatistics();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyYesterdayToPickers(object e, EventArgs o)
        {
            // Both pickers receive the one day, giving an equal start and end.
            DateTime date = DateSelector.取昨天();
            EndDatePicker.Value = date;
            StartDatePicker.Value = date;
            RefreshPurchaseStatistics();
        }


        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshPurchaseStatistics()
        {
            // If chartMode matches none of the four cases, caption stays empty, and that empty
            // value still goes to groupColumn, the repository call, the column header and the axis
            // title.
            string caption = string.Empty;
            switch (chartMode)
            {
                case Uc进货统计.PurchaseChartMode.利润:
                    caption = StringTable.GetString(71568);
                    break;
                case Uc进货统计.PurchaseChartMode.成本:
                    caption = StringTable.GetString(71576);
                    break;
                case Uc进货统计.PurchaseChartMode.数量:
                    caption = StringTable.GetString(71584);
                    break;
                case Uc进货统计.PurchaseChartMode.新品类:
                    caption = StringTable.GetString(71592);
                    break;
            }
            // The drill-down filters the stock moves by the column the totals are grouped by.
            groupColumn = caption;
            // The empty list created next is replaced straight away by the repository's result.
            InventoryRepository repository = new InventoryRepository();
            List<CategorySummary> summaries = new List<CategorySummary>();
            // The range runs from the start picker's midnight to one second before the midnight after
            // the end picker's day. For example, 3 to 5 March covers 3 March 00:00:00 through 5 March 23:59:59.
            summaries = repository.SummarizeByCategory(StartDatePicker.Value.Date, EndDatePicker.Value.Date.AddDays(1).AddSeconds(-1), caption);
            // The grid's grouping column takes the caption as its header, so it names the current
            // mode.
            PurchaseGrid.Columns[StringTable.GetString(71600)].HeaderText = caption;

            // Binding a new collection on each refresh replaces the rows from the previous range
            // or mode.
            SummaryBindingSource.DataSource = new BindingCollection<CategorySummary>(summaries);
            // Both totals restart at zero on each refresh, so they reflect only the current
            // summaries.
            int totalQuantity = 0;
            float totalAmount = 0f;
            TrendChart.Titles[StringTable.GetString(71610)].Text = StringTable.GetString(71626) + caption;
            // Old points are cleared before the loop adds new ones, so repeated refreshes don't
            // pile up points on the chart.
            TrendChart.Series[StringTable.GetString(71632)].Points.Clear();
            TrendChart.ChartAreas[StringTable.GetString(71650)].AxisY.Title = caption;
            TrendChart.ChartAreas[StringTable.GetString(71674)].AxisX.Title = StringTable.GetString(71698);
            foreach (CategorySummary summary in summaries)
            {
                // Each category becomes one bar point, with the category name on X and its
                // quantity on Y, whatever the mode. The caption only changes the titles.
                TrendChart.Series[StringTable.GetString(71706)].Points.AddXY(summary.类型名, new object[] { summary.数量 });
                totalQuantity += summary.数量;
                // Quantity and cost are summed over the same rows the chart plots. For example,
                // rows of 3 and 5 units give 8 in the quantity label.
                totalAmount += summary.成本合计;
            }

            // With no summaries, the quantity label shows 0 and the amount label shows zero in the
            // configured format.
            TotalQuantityLabel.Text = totalQuantity.ToString();
            TotalAmountLabel.Text = totalAmount.ToString(StringTable.GetString(71724));
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadDetailColumnWidths()
        {
            // Reading stops at the first failure. A missing file throws on Load, a missing parent
            // node throws a null reference on the first width line, and text that isn't an integer
            // throws a FormatException. Any widths already set stay in place.
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            // With no resolver, the document loads without fetching any external references it may
            // contain.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(Application.StartupPath + StringTable.GetString(71736));
            System.Xml.XmlNode element = xmlDocument.SelectSingleNode(StringTable.GetString(71780));
            // Each width comes from its own child node under the one parent element, and the
            // columns are set one by one in the order written here.
            DataColumn4.Width = Convert.ToInt32(element.SelectSingleNode(StringTable.GetString(71886)).InnerText);
            DataColumn11.Width = Convert.ToInt32(element.SelectSingleNode(StringTable.GetString(71910)).InnerText);
            DataColumn3.Width = Convert.ToInt32(element.SelectSingleNode(StringTable.GetString(71930)).InnerText);
            DataColumn10.Width = Convert.ToInt32(element.SelectSingleNode(StringTable.GetString(71948)).InnerText);
            DataColumn6.Width = Convert.ToInt32(element.SelectSingleNode(StringTable.GetString(71960)).InnerText);
            DataColumn7.Width = Convert.ToInt32(element.SelectSingleNode(StringTable.GetString(71992)).InnerText);
            DataColumn8.Width = Convert.ToInt32(element.SelectSingleNode(StringTable.GetString(72006)).InnerText);
            DataColumn5.Width = Convert.ToInt32(element.SelectSingleNode(StringTable.GetString(72018)).InnerText);
            DataColumn12.Width = Convert.ToInt32(element.SelectSingleNode(StringTable.GetString(72030)).InnerText);
            DataColumn13.Width = Convert.ToInt32(element.SelectSingleNode(StringTable.GetString(72046)).InnerText);
            DataColumn9.Width = Convert.ToInt32(element.SelectSingleNode(StringTable.GetString(72066)).InnerText);
        }

    }
}
