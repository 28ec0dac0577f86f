/*
 * Drives a sales report user control: each date-range handler gets a start and end day from
 * baseDate through SkDateTime, writes them into the two date pickers and reloads the daily sales
 * grid for that span. The query runs from midnight of the start day to one second before midnight
 * after the end day, so the whole end day is included. Data comes from SalesReportRepository and
 * is bound through BindingCollection wrappers. A separate path fills a monthly grid and its total
 * labels, and detail column widths can be restored from an XML file under the startup folder. The
 * static wrappers cast object arguments, so passing another type throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace TelbeVio
{
    #region Using

    using SkenuoBlocs;

    #endregion
    public partial class Uc经营利润统计 : System.Windows.Forms.UserControl
    {
        #region 控件事件
        private void ApplyDayBeforeYesterdayRange(object e, System.EventArgs o)
        {
            // baseDate is passed as object and cast to SkDateTime inside the wrapper, so every
            // range handler here relies on it holding that type.
            DateTime day = GetDayBeforeYesterday(baseDate);
            endDatePicker.Value = day;
            startDatePicker.Value = day;
            DateTime dt1 = Convert.ToDateTime(startDatePicker.Value.Date);
            // Adding a day here and taking one second off in the call below makes the end
            // inclusive: an end day D at 00:00:00 becomes D at 23:59:59, so records stamped
            // anywhere on D still match.
            DateTime dt2 = Convert.ToDateTime(endDatePicker.Value.Date).AddDays(1);
            // Only the daily grid is reloaded; no range handler touches the monthly grid or the
            // total labels.
            LoadSummaryData(dt1, dt2.AddSeconds(-1));
        }

        private void ResetToToday(object e, System.EventArgs o)
        {
            // The range applied next is the month containing baseDate, not a single day. Null
            // sender and args are fine because ApplyMonthRange reads neither.
            dailyRadio.Checked = true;
            ApplyMonthRange(null, null);
            // Does nothing unless string-table flag 1216 is enabled.
            LoadColumnWidths();
        }

        private void ApplyPresetRange(object e, System.EventArgs o)
        {
            // The quarter's first and last days come from SkDateTime, and the load then spans the
            // whole last day like the other handlers.
            startDatePicker.Value = GetQuarterStart(baseDate);
            endDatePicker.Value = GetQuarterEnd(baseDate);
            DateTime dt1 = Convert.ToDateTime(startDatePicker.Value.Date);
            DateTime dt2 = Convert.ToDateTime(endDatePicker.Value.Date).AddDays(1);
            LoadSummaryData(dt1, dt2.AddSeconds(-1));
        }

        private void ApplyYearRange(object e, System.EventArgs o)
        {
            // Year bounds are taken from baseDate, not from the pickers' current values.
            startDatePicker.Value = GetYearStart(baseDate);
            endDatePicker.Value = GetYearEnd(baseDate);
            DateTime dt1 = Convert.ToDateTime(startDatePicker.Value.Date);
            DateTime dt2 = Convert.ToDateTime(endDatePicker.Value.Date).AddDays(1);
            LoadSummaryData(dt1, dt2.AddSeconds(-1));
        }

        private void ApplyMonthRange(object e, System.EventArgs o)
        {
            startDatePicker.Value = GetMonthStart(baseDate);
            endDatePicker.Value = GetMonthEnd(baseDate);
            DateTime dt1 = Convert.ToDateTime(startDatePicker.Value.Date);
            DateTime dt2 = Convert.ToDateTime(endDatePicker.Value.Date).AddDays(1);
            LoadSummaryData(dt1, dt2.AddSeconds(-1));
        }

        private void ApplyWeekRange(object e, System.EventArgs o)
        {
            // Which weekday opens the week is decided inside SkDateTime, not here.
            startDatePicker.Value = GetWeekStart(baseDate);
            endDatePicker.Value = GetWeekEnd(baseDate);
            DateTime dt1 = Convert.ToDateTime(startDatePicker.Value.Date);
            DateTime dt2 = Convert.ToDateTime(endDatePicker.Value.Date).AddDays(1);
            LoadSummaryData(dt1, dt2.AddSeconds(-1));
        }

        private void ApplyTodayRange(object e, System.EventArgs o)
        {
            DateTime day = GetToday(baseDate);
            // The end picker is set before the start picker. Both end up equal, giving a one-day
            // query.
            endDatePicker.Value = day;
            startDatePicker.Value = day;
            DateTime dt1 = Convert.ToDateTime(startDatePicker.Value.Date);
            DateTime dt2 = Convert.ToDateTime(endDatePicker.Value.Date).AddDays(1);
            LoadSummaryData(dt1, dt2.AddSeconds(-1));
        }

        private void ApplyLastMonthRange(object e, System.EventArgs o)
        {
            // The previous month is counted from baseDate, so repeated clicks keep selecting the
            // same month.
            startDatePicker.Value = GetPreviousMonthStart(baseDate);
            endDatePicker.Value = GetPreviousMonthEnd(baseDate);
            DateTime dt1 = Convert.ToDateTime(startDatePicker.Value.Date);
            DateTime dt2 = Convert.ToDateTime(endDatePicker.Value.Date).AddDays(1);
            LoadSummaryData(dt1, dt2.AddSeconds(-1));
        }

        private void ApplyLastWeekRange(object e, System.EventArgs o)
        {
            // Like the month case, the previous week is relative to baseDate and does not step
            // back further on each call.
            startDatePicker.Value = GetPreviousWeekStart(baseDate);
            endDatePicker.Value = GetPreviousWeekEnd(baseDate);
            DateTime dt1 = Convert.ToDateTime(startDatePicker.Value.Date);
            DateTime dt2 = Convert.ToDateTime(endDatePicker.Value.Date).AddDays(1);
            LoadSummaryData(dt1, dt2.AddSeconds(-1));
        }

        private void ApplyYesterdayRange(object e, System.EventArgs o)
        {
            DateTime day = GetYesterday(baseDate);
            endDatePicker.Value = day;
            startDatePicker.Value = day;
            DateTime dt1 = Convert.ToDateTime(startDatePicker.Value.Date);
            DateTime dt2 = Convert.ToDateTime(endDatePicker.Value.Date).AddDays(1);
            LoadSummaryData(dt1, dt2.AddSeconds(-1));
        }
        #endregion

        #region 内部调用
        private void LoadProfitData(DateTime dt1, DateTime dt2)
        {
            // Returns early when string-table flag 1212 is enabled. Otherwise it shows a modal
            // box, and the query runs only after that box is dismissed, because MessageBox.Show
            // blocks.
            if (Localization.StringTable.IsEnabled(1212))
            {
                return;
            }

            Sales.Data.SalesReportRepository clsDa = new Sales.Data.SalesReportRepository();//连接

            List<MonthlySales.MonthlySalesRecord> lmx = new List<MonthlySales.MonthlySalesRecord>();
            System.Windows.Forms.MessageBox.Show(Localization.StringTable.GetString(157624), Localization.StringTable.GetString(157652), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // The empty list above is replaced by the repository result. If that result is empty,
            // the loop is skipped and all four labels show zero.
            lmx = clsDa.GetMonthlySales(dt1, dt2);
            monthlyBindingSource.DataSource = new BindingCollection<MonthlySales.MonthlySalesRecord>(lmx);

            int quantity = 0;
            // Money totals accumulate in float, so large sums keep only about seven significant
            // digits, while the quantity stays an int.
            float salesAmount = 0;
            float costTotal = 0;
            float profitTotal = 0;
            foreach (MonthlySales.MonthlySalesRecord p in lmx)
            {
                quantity += GetQuantity(p);
                salesAmount += GetSalesAmount(p);
                costTotal += GetCostTotal(p);
                profitTotal += GetProfitTotal(p);
            }
            countLabel.Text = quantity.ToString();
            // Each label's numeric format string comes from the string table, so the formats are
            // changed there rather than here.
            salesAmountLabel.Text = salesAmount.ToString(Localization.StringTable.GetString(157662));
            profitLabel.Text = profitTotal.ToString(Localization.StringTable.GetString(157674));
            costLabel.Text = costTotal.ToString(Localization.StringTable.GetString(157686));
        }

        private void LoadSummaryData(DateTime dt1, DateTime dt2)
        {
            // There is no flag check, message box or totals here. Each call only rebinds the daily
            // grid to a fresh BindingCollection.
            Sales.Data.SalesReportRepository clsDa = new Sales.Data.SalesReportRepository();//连接
            List<Sales.Daily.SalesRecord> lzb = new List<Sales.Daily.SalesRecord>();

            //查询基础数据
            lzb = clsDa.GetDailySales(dt1, dt2);

            dailyBindingSource.DataSource = new BindingCollection<Sales.Daily.SalesRecord>(lzb);
        }

        private void LoadColumnWidths()
        {
            if (!Localization.StringTable.IsEnabled(1216))
            {
                return;
            }

            XmlDocument doc = new XmlDocument();
            // With XmlResolver null, DTDs or external entities that the file refers to are not
            // fetched during Load.
            doc.XmlResolver = null;
            // The file name is appended straight to the startup path, so any separator must be
            // part of the string-table value. A missing or malformed file makes Load throw.
            doc.Load(GetStartupPath() + Localization.StringTable.GetString(157698));
            // SelectSingleNode returns null when nothing matches, and the first member access on n
            // below would then throw NullReferenceException.
            XmlNode n = doc.SelectSingleNode(Localization.StringTable.GetString(157742));

            // Each column reads one child node's text through ParseInt. A missing child or
            // non-numeric text throws partway through, leaving the earlier columns already
            // resized. Each line pairs a column with its own key, so the order does not need to
            // follow the column numbers.
            this.DetailColumn04.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(157846)).InnerText);
            this.DetailColumn09.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(157870)).InnerText);
            this.DetailColumn06.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(157890)).InnerText);
            this.DetailColumn02.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(157922)).InnerText);
            this.DetailColumn08.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(157940)).InnerText);
            this.DetailColumn12.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(157952)).InnerText);
            this.DetailColumn13.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(157966)).InnerText);
            this.DetailColumn11.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(157996)).InnerText);
            this.DetailColumn14.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(158012)).InnerText);
            this.DetailColumn10.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(158032)).InnerText);
            this.DetailColumn07.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(158058)).InnerText);
            this.DetailColumn03.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(158078)).InnerText);
            this.DetailColumn05.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(158090)).InnerText);
            this.DetailColumn01.Width = ParseInt(n.SelectSingleNode(Localization.StringTable.GetString(158102)).InnerText);
        }
        #endregion

        #region 包装
        /// <summary>
        /// These date wrappers cast their object argument to SkDateTime and throw
        /// InvalidCastException for any other runtime type.
        /// </summary>
        internal static DateTime GetToday(object date) => ((SkDateTime)date).取今天();

        internal static DateTime GetYesterday(object date) => ((SkDateTime)date).取昨天();

        internal static DateTime GetDayBeforeYesterday(object date) => ((SkDateTime)date).取前天();

        internal static DateTime GetWeekStart(object date) => ((SkDateTime)date).取本周第一天();

        internal static DateTime GetWeekEnd(object date) => ((SkDateTime)date).取本周最后一天();

        internal static DateTime GetPreviousWeekStart(object date) => ((SkDateTime)date).取上周第一天();

        internal static DateTime GetPreviousWeekEnd(object date) => ((SkDateTime)date).取上周最后一天();

        internal static DateTime GetMonthStart(object date) => ((SkDateTime)date).取本月第一天();

        internal static DateTime GetMonthEnd(object date) => ((SkDateTime)date).取本月最后一天();

        internal static DateTime GetPreviousMonthStart(object date) => ((SkDateTime)date).取上月第一天();

        internal static DateTime GetPreviousMonthEnd(object date) => ((SkDateTime)date).取上月最后一天();

        internal static DateTime GetQuarterStart(object date) => ((SkDateTime)date).取本季度第一天();

        internal static DateTime GetQuarterEnd(object date) => ((SkDateTime)date).取本季度最后一天();

        internal static DateTime GetYearStart(object date) => ((SkDateTime)date).取本年第一天();

        internal static DateTime GetYearEnd(object date) => ((SkDateTime)date).取本年最后一天();

        /// <summary>
        /// Returned as object, so the caller joins it to the file name by string concatenation.
        /// </summary>
        internal static object GetStartupPath() => System.Windows.Forms.Application.StartupPath;

        /// <summary>
        /// The argument must be a string or null. Convert.ToInt32 returns 0 for null, throws
        /// FormatException for non-numeric text and throws OverflowException outside the int range.
        /// </summary>
        internal static int ParseInt(object text) => System.Convert.ToInt32((string)text);

        /// <summary>
        /// Each accessor reads one field of a monthly record and feeds the totals loop in
        /// LoadProfitData; a non-record argument throws InvalidCastException.
        /// </summary>
        internal static int GetQuantity(object record) => ((MonthlySales.MonthlySalesRecord)record).数量;

        internal static float GetSalesAmount(object record) => ((MonthlySales.MonthlySalesRecord)record).销售金额;

        internal static float GetCostTotal(object record) => ((MonthlySales.MonthlySalesRecord)record).成本合计;

        internal static float GetProfitTotal(object record) => ((MonthlySales.MonthlySalesRecord)record).利润合计;
        #endregion
    }
}
