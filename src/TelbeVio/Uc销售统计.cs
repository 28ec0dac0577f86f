using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using SkenuoBlocs;
using System.Windows.Forms.DataVisualization.Charting;
using ComponentFactory.Krypton.Toolkit;
using Localization;
using Sales.Models;
using SalesReport;
namespace TelbeVio
{
	public partial class Uc销售统计 : UserControl
	{
		/// <summary>The column the totals are grouped by, one per radio; LoadSalesReport names its hidden column.</summary>
		internal enum ChartMode
		{
			本日,
			本月,
			本月年,
			全部
		}
		private ChartMode chartMode;
		// The group column the totals were last loaded with; a group's drill-down looks up its sales by it.
		private string groupColumn;
		private SkDataGridView paintGrid;
		private SkDateTime dateHelper;
		/// <summary>
		/// The paint and date helpers are created before InitializeComponent because handlers wired
		/// there may use them.
		/// </summary>
		public Uc销售统计()
		{
			paintGrid = new SkDataGridView();
			dateHelper = new SkDateTime();
			InitializeComponent();
		}
		/// <summary>
		/// Shown when the commission summary report is chosen.
		/// </summary>
		private void WarnCommissionReportUnfinished(object sender, EventArgs e)
		{
			// The commission summary report is not finished; the user is told so and the ordinary
			// sales report is loaded instead.
			MessageBox.Show("佣金统计汇总报表开发中!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			LoadSalesReport();
		}
		private void HandleGridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			SalesQuery query;
			List<SalesRecord> records;
			// A click on the column header row reports RowIndex -1, which has no summary row to
			// look up, so it is ignored.
			if (e.RowIndex == -1)
			{
				return;
			}
			query = new SalesQuery();
			records = new List<SalesRecord>();
			// The start of the range is read from startPicker, and its time part is dropped so the
			// range begins at midnight.
			DateTime startValue = startPicker.Value;
			DateTime startDate = startValue.Date;
			// The end bound is the last second of the chosen end day: an end date of 5 March gives
			// 5 March 23:59:59, so records from the whole final day are included.
			DateTime endDate = endDatePicker.Value.Date.AddDays(1.0).AddSeconds(-1.0);
			// The group column is the one the shown totals were loaded with.
			string code = this.groupColumn;
			string value = reportGrid.Rows[e.RowIndex].Cells[StringTable.P04V6YILE29(18148)].Value.ToString();
			records = query.GetSalesRecords(startDate, endDate, code, value);
			// Replacing the data source swaps the whole detail list, so rows from a previous click
			// are never mixed with the new ones.
			recordsBindingSource.DataSource = new BindingCollection<SalesRecord>(records);
		}
		private void HandleSalesGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			paintGrid.绘制行号(reportGrid, e);
		}
		private void HandleDetailGridCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			paintGrid.纵向合并同内容单元格(0, detailGrid, e);
		}
		private void HandleDetailGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			paintGrid.绘制行号(detailGrid, e);
		}
		private void OnControlLoad(object sender, EventArgs e)
		{
			ParseSalesXml();
		}
		private void OnDayRadioCheckedChanged(object sender, EventArgs e)
		{
			if (dayRadioButton.Checked)
			{
				chartMode = ChartMode.本日;
			}
		}
		private void OnMonthRadioCheckedChanged(object sender, EventArgs e)
		{
			if (monthRadioButton.Checked)
			{
				chartMode = ChartMode.本月;
			}
		}
		private void OnYearRadioCheckedChanged(object sender, EventArgs e)
		{
			if (yearRadioButton.Checked)
			{
				chartMode = ChartMode.本月年;
			}
		}
		private void OnWeekRadioCheckedChanged(object sender, EventArgs e)
		{
			if (weekRadioButton.Checked)
			{
				chartMode = ChartMode.全部;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
