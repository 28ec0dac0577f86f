/*
 * A user control that shows purchase statistics in a summary grid, a detail grid and a trend
 * chart, filtered by a start and end date. Clicking a summary row reads one cell from that row and
 * loads the matching stock transactions for the chosen dates into the records binding source. The
 * radio buttons set a chart mode held in a shared field. Paint events from both grids go to one
 * shared SkDataGridView helper, which draws row numbers and merges cells in the detail grid's
 * first column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ComponentFactory.Krypton.Toolkit;
using SkenuoBlocs;
using App.Inventory;
using PurchaseData;
using Localization;

namespace TelbeVio
{
	public partial class Uc进货统计 : UserControl
	{
		private BindingSource SummaryBindingSource;
		private BindingSource RecordsBindingSource;
		private KryptonButton SearchButton;
		private Chart TrendChart;
		private KryptonDataGridView PurchaseGrid;
		private KryptonDataGridView DetailGrid;
		private KryptonDateTimePicker EndDatePicker;
		private KryptonDateTimePicker StartDatePicker;
		/// <summary>
		/// Starts as 利润, the enum's first value and the field's zero default, until a radio button
		/// is checked.
		/// </summary>
		private PurchaseChartMode chartMode;
		/// <summary>
		/// Passed to the transaction query in LoadRecords together with the clicked row's cell
		/// value.
		/// </summary>
		private string groupColumn;
		private IContainer components;
		private KryptonGroupBox ChartGroup;
		private KryptonLabel TitleLabel;
		private KryptonLabel SubtitleLabel;
		private KryptonLabel StatusLabel;
		private KryptonSplitContainer MainSplitter;
		private KryptonSplitContainer LeftSplitter;
		private KryptonSplitContainer RightSplitter;
		private KryptonSplitContainer BottomSplitter;
		private KryptonLinkLabel QuickLink1;
		private KryptonLinkLabel QuickLink2;
		private KryptonLinkLabel QuickLink3;
		private KryptonLinkLabel QuickLink4;
		private KryptonLinkLabel QuickLink5;
		private KryptonLinkLabel QuickLink6;
		private KryptonLinkLabel QuickLink7;
		private KryptonLinkLabel QuickLink8;
		private KryptonLinkLabel QuickLink9;
		private KryptonRadioButton RadioOption1;
		private KryptonRadioButton RadioOption2;
		private KryptonRadioButton RadioOption3;
		private KryptonRadioButton RadioOption4;
		/// <summary>
		/// One helper serves the paint handlers of both grids.
		/// </summary>
		private SkDataGridView RowPainter;
		private SkDateTime DateSelector;
		private StatusStrip StatusBar;
		private ToolStripSeparator StatusSeparator;
		private ToolStripStatusLabel StatusMessage;
		private ToolStripStatusLabel RecordCountLabel;
		private ToolStripStatusLabel TotalAmountLabel;
		private ToolStripStatusLabel TotalQuantityLabel;
		private DataGridViewTextBoxColumn DataColumn1;
		private DataGridViewTextBoxColumn DataColumn2;
		private DataGridViewTextBoxColumn DataColumn3;
		private DataGridViewTextBoxColumn DataColumn4;
		private DataGridViewTextBoxColumn DataColumn5;
		private DataGridViewTextBoxColumn DataColumn6;
		private DataGridViewTextBoxColumn DataColumn7;
		private DataGridViewTextBoxColumn DataColumn8;
		private DataGridViewTextBoxColumn DataColumn9;
		private DataGridViewTextBoxColumn DataColumn10;
		private DataGridViewTextBoxColumn DataColumn11;
		private DataGridViewTextBoxColumn DataColumn12;
		private DataGridViewTextBoxColumn DataColumn13;
		private DataGridViewTextBoxColumn DataColumn14;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Uc进货统计()
		{
			this.components = null;
			// Both helpers are created before InitializeComponent, so they already exist when the
			// designer code runs.
			this.RowPainter = new SkDataGridView();
			this.DateSelector = new SkDateTime();
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowEmptyWarning(object sender, EventArgs e)
		{
			// The message box is modal, so the statistics reload only after the user closes it.
			MessageBox.Show(StringTable.Get(69776), StringTable.Get(69804), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.RefreshPurchaseStatistics();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadRecords(object sender, DataGridViewCellEventArgs e)
		{
			// A RowIndex of -1 means the column header row, so clicking a header loads nothing.
			if (e.RowIndex == -1)
			{
				return;
			}
			InventoryRepository repository = new InventoryRepository();
			DateTime startDate = this.StartDatePicker.Value.Date;
			// Moves the end to the last second of the chosen day so that whole day is included.
			// For example, an end of 5 March becomes 5 March 00:00, plus one day, minus one
			// second, giving 5 March 23:59:59.
			DateTime endDate = this.EndDatePicker.Value.Date.AddDays(1d).AddSeconds(-1d);
			// The last argument is the clicked row's value in the column whose name comes from the
			// string table. The cast throws if that cell holds a non-string value.
			List<Product> records = repository.QueryStockTransactions(
				startDate,
				endDate,
				this.groupColumn,
				(string)this.PurchaseGrid.Rows[e.RowIndex].Cells[StringTable.Get(69824)].Value);
			// Assigning a new DataSource replaces the previous result set instead of adding to it.
			this.RecordsBindingSource.DataSource = new BindingCollection<Product>(records);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Uc进货统计_Load(object sender, EventArgs e)
		{
			this.LoadDetailColumnWidths();
		}

		// Each radio picks the column the totals are grouped by, in the order the radios stand.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRadioOption1CheckedChanged(object sender, EventArgs e)
		{
			// Each handler acts only for the radio being checked, so the event raised by the radio
			// being unchecked leaves chartMode unchanged.
			if (this.RadioOption1.Checked)
			{
				this.chartMode = PurchaseChartMode.利润;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRadioOption2CheckedChanged(object sender, EventArgs e)
		{
			if (this.RadioOption2.Checked)
			{
				this.chartMode = PurchaseChartMode.成本;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRadioOption4CheckedChanged(object sender, EventArgs e)
		{
			if (this.RadioOption4.Checked)
			{
				this.chartMode = PurchaseChartMode.数量;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRadioOption3CheckedChanged(object sender, EventArgs e)
		{
			// Option 3 sets 新品类 and option 4 sets 数量, so the radio numbering does not follow the
			// enum order.
			if (this.RadioOption3.Checked)
			{
				this.chartMode = PurchaseChartMode.新品类;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSummaryRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			this.SyncRowPostPaint(this.RowPainter, this.PurchaseGrid, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDetailCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Column 0 is the only detail column passed to the cell-merging routine.
			this.SyncCellPainting(this.RowPainter, 0, this.DetailGrid, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDetailRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			this.SyncRowPostPaint(this.RowPainter, this.DetailGrid, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The parameters are typed as object and cast inside, so passing anything other than
		/// SkDataGridView, DataGridView and the matching event args throws InvalidCastException.
		/// </summary>
		internal void SyncRowPostPaint(object e, object o, object p)
		{
			((SkDataGridView)e).绘制行号((DataGridView)o, (DataGridViewRowPostPaintEventArgs)p);
		}

		internal void SyncCellPainting(object e, int column, object o, object p)
		{
			((SkDataGridView)e).纵向合并同内容单元格(column, (DataGridView)o, (DataGridViewCellPaintingEventArgs)p);
		}

		/// <summary>
		/// Declaration order gives these the values 0 to 3.
		/// </summary>
		internal enum PurchaseChartMode
		{
			利润,
			成本,
			数量,
			新品类
		}
	}
}
