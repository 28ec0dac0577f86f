/*
 * Hosts a stock-take grid control: the constructor sets up resources, two repositories and the
 * result grid, then lays the control out. Grid events are routed to helpers: cell painting merges
 * cells in column 1 vertically, row post-paint draws row numbers, and cell clicks go to a
 * single-argument overload. The post and add requests forward to PostDifferences and
 * SelectProducts. Dispose releases ownedResources, when it is set, before the base teardown.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace App.Records
{
    internal partial class ControlAccessors : UserControl
    {
        private object primaryCache;

        private object secondaryCache;

        private object scanCheckBox;

        private object dataProvider;

        private object columnState;

        private object rowState;

        private object gridView;

        private object productRepository;

        /// <summary>
        /// The only field Dispose releases itself; it starts as null, so that step is skipped until
        /// something assigns it.
        /// </summary>
        private object ownedResources;

        private object sortState;

        private object filterState;

        private object pageState;

        private object selectionState;

        private object editState;

        private object countBox;

        private object loadState;

        private object filePath;

        /// <summary>
        /// Created in the constructor and passed with gridView to both the cell-merge and
        /// row-number painting helpers.
        /// </summary>
        private object resultGrid;

        private object menuState;

        private object contextState;

        private object colorState;

        private object fontState;

        private object borderState;

        private object scrollState;

        private object zoomState;

        private object exportState;

        private object importState;

        private object printState;

        private object previewState;

        private object groupState;

        private object summaryState;

        private object totalState;

        private object headerCache;

        private object footerCache;

        private object dataCache;

        private object rowCache;

        private object cellCache;

        private object imageCache;

        private object iconCache;

        private object tooltipState;

        private object validationState;

        private object errorState;

        private object warningState;

        private object busyState;

        private object timerState;

        private object filterText;

        private object reserveState;

        private object remarkColumn;

        private object differenceColumn;

        private object codeColumn;

        private object stockColumn;

        private object retailPriceColumn;

        private object specColumn;

        private object nameColumn;

        private object countedColumn;

        private object colorColumn;

        private object statusColumn;

        internal ControlAccessors()
        {
            InitializeResources();
            dataProvider = new ProductData.StockTakeRepository();
            productRepository = new ImportConfig.ProductRepository();
            ownedResources = null;
            // Created before InitializeControl and BuildLayout run, so any use of resultGrid in
            // those calls finds an instance rather than null.
            resultGrid = new SkenuoBlocs.SkDataGridView();
            InitializeControl(this);
            BuildLayout();
        }

        private void HandlePostRequested(object e, EventArgs o)
        {
            PostDifferences();
        }

        private void HandleAddRequested(object e, EventArgs o)
        {
            SelectProducts();
        }

        /// <summary>
        /// Runs the same PostDifferences path as HandlePostRequested, so both triggers behave
        /// identically.
        /// </summary>
        private void HandlePostMenuRequested(object e, EventArgs o)
        {
            PostDifferences();
        }

        private void HandleCellFormatting(object e, DataGridViewCellFormattingEventArgs o)
        {
            // Only columns 7 and 10 are changed; cells in every other column keep their default
            // selection colors.
            if (GetColumnIndex(o) == 7 || GetColumnIndex(o) == 10)
            {
                // Copies the style's back color into its selection back color, so a selected cell
                // in those columns shows its normal background.
                SetSelectionBackColor(GetCellStyle(o), GetBackColor(GetCellStyle(o)));
            }
        }

        private void HandleCellPainting(object e, DataGridViewCellPaintingEventArgs o)
        {
            MergeCellsVertically(resultGrid, 1, gridView, o);
        }

        private void HandleCellClick(object e, DataGridViewCellEventArgs o)
        {
            // Discards the sender and passes only the event args to the overload.
            HandleCellClick(o);
        }

        private void HandleRowPostPaint(object e, DataGridViewRowPostPaintEventArgs o)
        {
            DrawRowNumbers(resultGrid, gridView, o);
        }

        protected override void Dispose(bool e)
        {
            // Only managed disposal (true) releases ownedResources; a finalizer-path call (false)
            // goes straight to the base.
            if (e && ownedResources != null)
            {
                DisposeObject(ownedResources);
            }
            // Runs in both cases so the base control and its components are always torn down: the
            // base's own Dispose, as DisposeContainer's virtual call would come back here without end.
            base.Dispose(e);
        }
    }
}
