/*
 * Partial Krypton form around a grid, memberGrid, whose selected cells can be filled with the
 * level chosen in levelComboBox. Each event handler only forwards to one helper: load calls
 * LoadLayout, a selection change calls OfferLevelNames, an edited cell calls MarkInvalidCells, a
 * row repaint calls DrawRowNumber, and closing calls ExportXml. Dispose releases the component
 * container and then the base form.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using SkenuoBlocs;
using Customers;
using Discounts;

namespace MemberLevelUi
{
    internal partial class MemberLevelForm : KryptonForm
    {
        private object cachedTheme;
        /// <summary>
        /// Field initializers like this run before the constructor body, so the repository, list,
        /// helper grid and validator exist before InitializeComponent.
        /// </summary>
        private CustomerRepository dataSource2 = new CustomerRepository();
        private object saveQueue;
        private KryptonDataGridView memberGrid;
        /// <summary>
        /// Component container. Dispose frees it only when managed cleanup is requested and it is
        /// not null.
        /// </summary>
        private IContainer sharedResource = null;
        private object gridLayout;
        private object sortOrder;
        private object filterText;
        private List<DiscountRecord> itemList = new List<DiscountRecord>();
        private object progressHandler = null;
        /// <summary>
        /// Passed with memberGrid on every row repaint, so it must stay non-null while the grid
        /// paints.
        /// </summary>
        private SkDataGridView dataGrid = new SkDataGridView();
        private SkValidate validator = new SkValidate();
        private object headerCache;
        private object footerCache;
        private object displayState;
        private object printMargin;
        private object exportPath;
        private ToolStripButton applyLevelButton;
        private object retryCount;
        private object pageNumber;
        private object pageSize;
        private object searchTerm;
        private object columnWidths;
        private object rowHeights;
        private object selectionMode;
        private object tooltipText;
        private object colorScheme;
        private object fontFamily;
        private object editState;
        private object undoStack;
        private object redoStack;
        private object clipboardData;
        private object statusMessage;
        private object userName;
        private object lockToken;
        private object timerHandle;
        private object loadCount;
        private object saveCount;
        private object cellCache;
        private ToolStripComboBox levelComboBox;
        private DataGridViewColumn remarkColumn;
        private object viewState;
        private DataGridViewColumn phoneColumn;
        private object pendingValue;
        private DataGridViewColumn cardNoColumn;
        private DataGridViewColumn birthdayColumn;
        private DataGridViewColumn spendingColumn;
        private DataGridViewColumn nameColumn;

        internal MemberLevelForm()
        {
            // memberGrid, levelComboBox and the columns have no initializer here, so they stay
            // null until this call.
            InitializeComponent();
        }

        /// <summary>
        /// A new cell selection offers the level names when it starts in the level column.
        /// </summary>
        private void HandleSelectionChanged(object e, System.EventArgs o) => OfferLevelNames();

        private void HandleCellValueChanged(object e, DataGridViewCellEventArgs o) => MarkInvalidCells();

        /// <summary>
        /// Runs once per painted row; the arguments carry the row index and bounds that
        /// DrawRowNumber receives.
        /// </summary>
        private void HandleRowPostPaint(object e, DataGridViewRowPostPaintEventArgs o) => DrawRowNumber(dataGrid, memberGrid, o);

        protected override void Dispose(bool e)
        {
            // e is the disposing flag: true for an explicit Dispose, false from the finalizer,
            // where the container is left alone.
            if (e && sharedResource != null)
            {
                sharedResource.Dispose();
            }
            base.Dispose(e);
        }

        /// <summary>
        /// Runs only after the form has closed.
        /// </summary>
        private void HandleFormClosed(object e, FormClosedEventArgs o) => ExportXml();

        private void HandleFormLoad(object e, System.EventArgs o) => LoadLayout();

        /// <summary>
        /// Copies the level chosen in levelComboBox into every selected cell. With no selection
        /// nothing changes.
        /// </summary>
        private void FillSelectedCells()
        {
            // Cells from any column can be selected, so with three selected cells, all three
            // receive the same text.
            foreach (DataGridViewCell cell in memberGrid.SelectedCells)
            {
                // Setting Value raises CellValueChanged, so MarkInvalidCells runs once per filled
                // cell.
                cell.Value = levelComboBox.Text;
            }
        }
    }
}
