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
		private DataGridViewTextBoxColumn idColumn;
		private BindingSource reportBindingSource;
		private BindingSource recordsBindingSource;
		private KryptonButton searchButton;
		private Chart salesChart;
		private KryptonDataGridView reportGrid;
		private KryptonDataGridView detailGrid;
		private KryptonDateTimePicker endDatePicker;
		private KryptonDateTimePicker endPicker;
		private ChartMode chartMode;
		private IContainer components;
		private KryptonSplitContainer mainSplitContainer;
		private KryptonGroupBox filterGroupBox;
		private KryptonLabel startDateLabel;
		private KryptonLabel endDateLabel;
		private KryptonLabel titleLabel;
		private KryptonSplitContainer chartSplitContainer;
		private KryptonSplitContainer gridSplitContainer;
		private KryptonSplitContainer filterSplitContainer;
		private KryptonLinkLabel todayLinkLabel;
		private KryptonLinkLabel weekLinkLabel;
		private KryptonLinkLabel monthLinkLabel;
		private KryptonLinkLabel yearLinkLabel;
		private KryptonLinkLabel lastMonthLinkLabel;
		private KryptonLinkLabel lastYearLinkLabel;
		private KryptonLinkLabel clearLinkLabel;
		private KryptonLinkLabel exportLinkLabel;
		private KryptonRadioButton dayRadioButton;
		private KryptonRadioButton weekRadioButton;
		private KryptonRadioButton monthRadioButton;
		private KryptonRadioButton yearRadioButton;
		private SkDataGridView paintGrid;
		private SkDateTime dateHelper;
		private StatusStrip statusBar;
		private KryptonLinkLabel helpLinkLabel;
		private ToolStripSeparator statusSeparator;
		private ToolStripStatusLabel statusMessageLabel;
		private ToolStripStatusLabel recordCountLabel;
		private ToolStripStatusLabel totalAmountLabel;
		private ToolStripStatusLabel countLabel;
		private DataGridViewTextBoxColumn codeColumn;
		private DataGridViewTextBoxColumn nameColumn;
		private DataGridViewTextBoxColumn productCodeColumn;
		private DataGridViewTextBoxColumn customerNameColumn;
		private DataGridViewTextBoxColumn amountColumn;
		private DataGridViewTextBoxColumn discountColumn2;
		private DataGridViewTextBoxColumn regionColumn;
		private DataGridViewTextBoxColumn totalColumn;
		private DataGridViewTextBoxColumn discountColumn;
		private DataGridViewTextBoxColumn salesmanColumn;
		private DataGridViewTextBoxColumn amountColumn2;
		private DataGridViewTextBoxColumn customerColumn;
		private DataGridViewTextBoxColumn categoryColumn;
		private DataGridViewTextBoxColumn categoryColumn2;
		private DataGridViewTextBoxColumn profitColumn;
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
		private void WarnNoDataSelected(object sender, EventArgs e)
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
			// The start of the range is read from endPicker, and its time part is dropped so the
			// range begins at midnight.
			DateTime startValue = endPicker.Value;
			DateTime startDate = startValue.Date;
			// The end bound is the last second of the chosen end day: an end date of 5 March gives
			// 5 March 23:59:59, so records from the whole final day are included.
			DateTime endDate = endDatePicker.Value.Date.AddDays(1.0).AddSeconds(-1.0);
			// The grouping code comes from the Tag of the 编号 column of the report grid, so the
			// detail lookup follows whatever code that column was set up with.
			string code = (string)reportGrid.Columns["编号"].Tag;
			string value = (string)reportGrid.Rows[e.RowIndex].Cells[StringTable.P04V6YILE29(18148)].Value.ToString();
			records = query.GetSalesRecords(startDate, endDate, code, value);
			// Replacing the data source swaps the whole detail list, so rows from a previous click
			// are never mixed with the new ones.
			recordsBindingSource.DataSource = new BindingCollection<SalesRecord>(records);
		}
		private void HandleSalesGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			paintGrid.PaintRowNumber(reportGrid, e);
		}
		private void HandleDetailGridCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			paintGrid.PaintCell(0, detailGrid, e);
		}
		private void HandleDetailGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			paintGrid.PaintRowNumber(detailGrid, e);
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
