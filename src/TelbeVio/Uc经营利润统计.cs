/*
 * Hosts a profit-statistics screen built from Krypton controls, with three grids, date pickers,
 * quick-range links and period radio buttons. Each radio handler, the search button and a click on
 * the detail grid turn a choice into a start and end DateTime and pass it to LoadSummaryData or
 * LoadProfitData. A click on a row of the first grid loads that day's order lines into
 * orderLinesGrid through orderLinesBindingSource. The shared helpers rowPainter and baseDate are
 * used by the paint and date handlers.
 */
using System.Data;
using System.Windows.Forms;
using SkenuoBlocs;
using FastReport;
using GemBox.Spreadsheet;
using ComponentFactory.Krypton.Toolkit;
using System.Data.SqlServerCe;
using System;
using System.ComponentModel;

#pragma warning disable 1591

namespace TelbeVio
{
    public partial class Uc经营利润统计 : UserControl
    {
        private BindingSource monthlyBindingSource;
        private BindingSource dailyBindingSource;
        /// <summary>
        /// Its DataSource is replaced with a new collection on each click of a first-grid row.
        /// </summary>
        private BindingSource orderLinesBindingSource;
        private KryptonButton queryButton;
        private KryptonDataGridView firstGrid;
        private KryptonDataGridView orderLinesGrid;
        private KryptonDataGridView detailGrid;
        private KryptonDateTimePicker endDatePicker;
        private KryptonDateTimePicker startDatePicker;
        private IContainer components;
        private KryptonGroupBox periodGroupBox;
        private KryptonGroupBox gridGroupBox;
        private KryptonLabel startLabel;
        private KryptonLabel endLabel;
        private KryptonLabel titleLabel;
        private KryptonSplitContainer mainSplitContainer;
        private KryptonSplitContainer leftSplitContainer;
        private KryptonSplitContainer rightSplitContainer;
        private KryptonSplitContainer bottomSplitContainer;
        private KryptonLinkLabel quarterLink;
        private KryptonLinkLabel yearLink;
        private KryptonLinkLabel monthLink;
        private KryptonLinkLabel weekLink;
        private KryptonLinkLabel todayLink;
        private KryptonLinkLabel dayBeforeYesterdayLink;
        private KryptonLinkLabel lastMonthLink;
        private KryptonLinkLabel lastWeekLink;
        private KryptonLinkLabel yesterdayLink;
        private KryptonRadioButton dailyRadio;
        private KryptonRadioButton monthlyRadio;
        private KryptonRadioButton yearlyRadio;
        private KryptonRadioButton customRadio;
        private SkDataGridView rowPainter;
        private SkenuoBlocs.SkDateTime baseDate;
        private StatusStrip statusStrip;
        private ToolStripSeparator firstStatusSeparator;
        private ToolStripSeparator secondStatusSeparator;
        private ToolStripSeparator thirdStatusSeparator;
        private ToolStripStatusLabel statusTextLabel;
        private ToolStripStatusLabel statusTimeLabel;
        private ToolStripStatusLabel statusCountLabel;
        private ToolStripStatusLabel profitLabel;
        private ToolStripStatusLabel costLabel;
        private ToolStripStatusLabel countLabel;
        private ToolStripStatusLabel salesAmountLabel;
        private ToolStripStatusLabel statusHintLabel;
        private DataGridViewTextBoxColumn DetailColumn01;
        private DataGridViewTextBoxColumn DetailColumn02;
        private DataGridViewTextBoxColumn DetailColumn03;
        private DataGridViewTextBoxColumn DetailColumn04;
        private DataGridViewTextBoxColumn DetailColumn05;
        private DataGridViewTextBoxColumn DetailColumn06;
        private DataGridViewTextBoxColumn DetailColumn07;
        private DataGridViewTextBoxColumn dataColumn08;
        private DataGridViewTextBoxColumn DetailColumn08;
        private DataGridViewTextBoxColumn DetailColumn09;
        private DataGridViewTextBoxColumn DetailColumn10;
        private DataGridViewTextBoxColumn DetailColumn11;
        private DataGridViewTextBoxColumn DetailColumn12;
        private DataGridViewTextBoxColumn DetailColumn13;
        private DataGridViewTextBoxColumn DetailColumn14;
        private DataGridViewTextBoxColumn dataColumn16;
        private DataGridViewTextBoxColumn dataColumn17;
        private DataGridViewTextBoxColumn dataColumn18;
        private DataGridViewTextBoxColumn dataColumn19;
        private DataGridViewTextBoxColumn dataColumn20;
        private DataGridViewTextBoxColumn dataColumn21;
        private DataGridViewTextBoxColumn dataColumn22;
        private DataGridViewTextBoxColumn dataColumn23;
        private DataGridViewTextBoxColumn dataColumn24;
        private DataGridViewTextBoxColumn dataColumn25;

        public Uc经营利润统计()
        {
            // Both helpers are created before InitializeComponent, so they already exist when it
            // runs.
            rowPainter = new SkDataGridView();
            baseDate = new SkenuoBlocs.SkDateTime();
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // components can be null when no designer component needed a container, so it is
            // checked before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void OnSearchClick(object sender, EventArgs e)
        {
            // The dialog is modal, so the query below waits until the user closes it.
            MessageBox.Show("统计经营利润[收银系统]",
                "统计经营利润[收银系统]",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);

            var start = startDatePicker.Value.Date;
            // Moving to the next midnight and stepping back one second makes the range end at
            // 23:59:59 of the chosen end day, whatever time the picker holds.
            var end = endDatePicker.Value.Date.AddDays(1).AddSeconds(-1);
            this.LoadSummaryData(start, end);
        }
        void OnFirstGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            rowPainter.绘制行号(firstGrid, e);
        }
        void OnSummaryCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The first argument passed to 纵向合并同内容单元格 is 0.
            rowPainter.纵向合并同内容单元格(0, orderLinesGrid, e);
        }
        void OnSummaryRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            rowPainter.绘制行号(orderLinesGrid, e);
        }
        void OnDetailCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the header row was clicked, which carries no date.
            if (e.RowIndex < 0)
            {
                return;
            }
            // The cell is found by a column name taken from the string table and is parsed through
            // its string form; a null value or text that isn't a date throws here.
            DateTime date = Convert.ToDateTime(detailGrid.Rows[e.RowIndex].Cells[Localization.StringTable.GetString(155212)].Value.ToString());
            DateTime start = baseDate.取本月第一天(date);
            // .Date strips any time part before the range end is built. For example, any time on a
            // returned day becomes 00:00, then 00:00 on the next day, then 23:59:59 on the
            // returned day once the second is taken off below.
            DateTime end = baseDate.取本月最后一天(date).Date;
            end = end.AddDays(1);
            this.LoadSummaryData(start, end.AddSeconds(-1));
        }
        void OnRangeMouseClick(object sender, MouseEventArgs e)
        {
            // MouseUp also fires when the button is released on something already chosen, or when
            // dailyRadio is not the one checked, so the load only runs while that radio is
            // checked.
            if (!dailyRadio.Checked)
            {
                return;
            }
            var start = baseDate.取今天().Date;
            var end = baseDate.取今天().Date.AddDays(1).AddSeconds(-1);
            this.LoadProfitData(start, end);
        }
        void OnYearlyRadioMouseUp(object sender, MouseEventArgs e)
        {
            if (!yearlyRadio.Checked)
            {
                return;
            }
            // Unlike the detail-grid handler, the returned end value is not cut to .Date first, so
            // any time part it holds is carried into the end of the range.
            this.LoadProfitData(baseDate.取本年第一天(), baseDate.取本年最后一天().AddDays(1).AddSeconds(-1));
        }
        void OnMonthlyRadioMouseUp(object sender, MouseEventArgs e)
        {
            if (!monthlyRadio.Checked)
            {
                return;
            }
            this.LoadProfitData(baseDate.取本月第一天(), baseDate.取本月最后一天().AddDays(1).AddSeconds(-1));
        }
        void OnCustomRadioMouseUp(object sender, MouseEventArgs e)
        {
            if (!customRadio.Checked)
            {
                return;
            }
            // The same 23:59:59 end rule as the search button applies here, with the start cut to
            // midnight.
            this.LoadProfitData(startDatePicker.Value.Date, endDatePicker.Value.Date.AddDays(1).AddSeconds(-1));
        }
        void OnDetailGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            rowPainter.绘制行号(detailGrid, e);
        }
        void OnFirstGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A day of the daily figures shows that day's order lines, from 00:00:00 to 23:59:59.
            if (e.RowIndex < 0)
            {
                return;
            }
            // The cast assumes firstGrid is bound to Sales.Daily.SalesRecord items; any other
            // bound type throws InvalidCastException.
            DateTime day = ((Sales.Daily.SalesRecord)firstGrid.Rows[e.RowIndex].DataBoundItem).日期.Date;
            Sales.Data.SalesReportRepository clsDa = new Sales.Data.SalesReportRepository();
            // A new repository is created for each click, and its result is wrapped in a
            // BindingCollection so the grid can bind to it.
            orderLinesBindingSource.DataSource = new BindingCollection<Sales.Orders.SaleRecord>(clsDa.GetOrderLines(day, day.AddDays(1).AddSeconds(-1)));
        }
    }
}
