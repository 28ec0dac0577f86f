/*
 * Displays sales records in a user control with a summary grid, a detail grid and filter inputs.
 * Toggling ShowDetailCheckBox hides or shows the second panel of DetailSplitContainer and writes
 * the checked state into an XML file under the application's startup path. Clicking a DetailGrid
 * row looks up a SaleRecord by that row's first cell and binds it to ItemBindingSource.
 * GridPainter does the custom painting of DetailGrid. The components container owns
 * designer-created parts until Dispose.
 */
using ComponentFactory.Krypton.Toolkit;
using Retail.Sales;
using SaleModels;
using SkenuoBlocs;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace TelbeVio
{
	public partial class Uc销售明细 : UserControl
	{
		private BindingSource DetailBindingSource;

		/// <summary>
		/// Receives the SaleRecord looked up when a DetailGrid row is clicked.
		/// </summary>
		private BindingSource ItemBindingSource;

		private KryptonCheckBox ShowDetailCheckBox;

		private IContainer components = null;

		private KryptonDataGridView SummaryGrid;

		private KryptonDataGridView DetailGrid;

		private KryptonDateTimePicker StartDatePicker;

		private KryptonDateTimePicker EndDatePicker;

		private KryptonGroupBox FilterGroupBox;

		private KryptonLabel StartDateLabel;

		private KryptonLabel EndDateLabel;

		private KryptonLabel CustomerLabel;

		private KryptonLabel ProductLabel;

		private KryptonSplitContainer MainSplitContainer;

		private ContextMenuStrip GridContextMenu;

		private ContextMenuStrip HeaderContextMenu;

		private ToolStripStatusLabel StatusAmountLabel;

		private ToolStripStatusLabel StatusCountLabel;

		private KryptonLinkLabel LinkLabelOne;

		private KryptonLinkLabel LinkLabelTwo;

		private KryptonLinkLabel LinkLabelThree;

		private KryptonLinkLabel LinkLabelFour;

		private KryptonLinkLabel LinkLabelFive;

		private KryptonLinkLabel LinkLabelSix;

		private KryptonLinkLabel LinkLabelSeven;

		private KryptonLinkLabel LinkLabelEight;

		private KryptonLinkLabel LinkLabelNine;

		private KryptonTextBox SearchTextBox;

		private KryptonButton SearchButton;

		/// <summary>
		/// One instance serves both the cell-painting and the row-post-paint handler.
		/// </summary>
		private SkDataGridView GridPainter;

		private SkDateTime DateHelper;

		private SkSecurity SecurityChecker;

		private KryptonSplitContainer DetailSplitContainer;

		private StatusStrip MainStatusStrip;

		private ToolStrip MainToolStrip;

		private ToolStripMenuItem MenuItem1;

		private ToolStripMenuItem MenuItem2;

		private ToolStripMenuItem MenuItem3;

		private ToolStripMenuItem MenuItem4;

		private ToolStripMenuItem MenuItem5;

		private ToolStripMenuItem MenuItem6;

		private ToolStripSeparator Separator1;

		private ToolStripSeparator Separator2;

		private ToolStripStatusLabel StatusLabelLeft;

		private ToolStripStatusLabel StatusLabelRight;

		private ToolTip HelpToolTip;

		private ToolStripButton RefreshToolButton;

		private ToolStripMenuItem MenuItem7;

		private ToolStripMenuItem MenuItem8;

		private ToolStripMenuItem MenuItem9;

		/// <summary>
		/// Reloaded on every toggle before one node's text is changed and the document is saved.
		/// </summary>
		private System.Xml.XmlDocument ConfigDocument;

		private DataGridViewTextBoxColumn Column01;

		private DataGridViewTextBoxColumn Column02;

		private DataGridViewTextBoxColumn Column03;

		private DataGridViewTextBoxColumn Column04;

		private DataGridViewTextBoxColumn Column05;

		private DataGridViewTextBoxColumn Column06;

		private DataGridViewTextBoxColumn Column07;

		private DataGridViewTextBoxColumn Column08;

		private DataGridViewTextBoxColumn Column09;

		private DataGridViewTextBoxColumn Column10;

		private DataGridViewTextBoxColumn Column11;

		private DataGridViewTextBoxColumn Column12;

		private DataGridViewTextBoxColumn Column13;

		private ToolStripMenuItem MenuItem10;

		private DataGridViewTextBoxColumn Column14;

		private DataGridViewTextBoxColumn Column15;

		private DataGridViewTextBoxColumn Column16;

		private DataGridViewTextBoxColumn Column17;

		private ToolStripSeparator Separator3;

		private DataGridViewTextBoxColumn Column18;

		private DataGridViewTextBoxColumn Column19;

		private DataGridViewTextBoxColumn Column20;

		private ToolStripMenuItem MenuItem11;

		private DataGridViewTextBoxColumn Column21;

		private ToolStripMenuItem MenuItem12;

		private DataGridViewTextBoxColumn Column22;

		private DataGridViewTextBoxColumn Column23;

		private DataGridViewTextBoxColumn Column24;

		private DataGridViewTextBoxColumn Column25;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Uc销售明细()
		{
			// The helpers and the XML document are created before InitializeComponent, so they
			// already exist when the designer code runs.
			GridPainter = new SkDataGridView();
			DateHelper = new SkDateTime();
			SecurityChecker = new SkSecurity();
			ConfigDocument = new System.Xml.XmlDocument();
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnShowDetailChanged(object e, EventArgs o)
		{
			// Checked means show: the panel is collapsed only when the box is unchecked.
			SetPanel2Collapsed(DetailSplitContainer, !GetCheckedState(ShowDetailCheckBox));
			LoadXmlDocument(ConfigDocument, ConcatStrings(GetStartupPath(), Localization.StringTable.GetString(9372)));
			// The state is stored as the text of bool.ToString, that is True or False, so reading
			// it back needs a parse that accepts that form.
			SetNodeText(SelectXmlNode(ConfigDocument, Localization.StringTable.GetString(9416)), GetCheckedState(ShowDetailCheckBox).ToString());
			SaveXmlDocument(ConfigDocument, ConcatStrings(GetStartupPath(), Localization.StringTable.GetString(9526)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDetailCellClick(object e, DataGridViewCellEventArgs o)
		{
			SaleRecord record = default(SaleRecord);
			// A click on the column header row reports a row index of -1, and returning here keeps
			// that value from being used to index the Rows collection.
			if (GetRowIndex(o) == -1)
			{
				return;
			}
			SalesRecordRepository repository = new SalesRecordRepository();
			record = new SaleRecord();
			// The first cell, index 0, of the clicked row holds the key. Its value is turned into
			// a string and passed to the repository lookup, and the result is cast to SaleRecord.
			record = (SaleRecord)LookupByKey(repository, GetCellValue(GetCellAt(GetCells(GetRowAt(GetRows(DetailGrid), GetRowIndex(o))), 0)).ToString());
			// Setting a single object as DataSource makes the binding source expose that one
			// record as its current item.
			SetBindingDataSource(ItemBindingSource, record);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMasterCellPainting(object e, DataGridViewCellPaintingEventArgs o)
		{
			// Painting is handed to GridPainter with 0, DetailGrid and the paint arguments, so
			// this handler keeps no state of its own between cells.
			MergeSameCellsVertically(GridPainter, 0, DetailGrid, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDetailRowPostPaint(object e, DataGridViewRowPostPaintEventArgs o)
		{
			// Runs after each row has been painted, letting GridPainter draw over the finished
			// row.
			DrawRowNumbers(GridPainter, DetailGrid, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The null check covers a control whose designer code put nothing into components.
			// base.Dispose runs either way, so the control's own resources are still released.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}
	}
}
