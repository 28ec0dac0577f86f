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
        private CustomerRepository dataSource2 = new CustomerRepository();
        private object saveQueue;
        private KryptonDataGridView dataSource;
        private IContainer sharedResource = null;
        private object gridLayout;
        private object sortOrder;
        private object filterText;
        private List<DiscountRecord> itemList = new List<DiscountRecord>();
        private object gridHandler = null;
        private SkDataGridView dataGrid = new SkDataGridView();
        private SkValidate validator = new SkValidate();
        private object headerCache;
        private object footerCache;
        private object displayState;
        private object printMargin;
        private object exportPath;
        private ToolStripButton lastError;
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
        private ToolStripComboBox cellSource;
        private DataGridViewColumn keyBuffer;
        private object viewState;
        private DataGridViewColumn dateValue;
        private object pendingValue;
        private DataGridViewColumn scrollOffset;
        private DataGridViewColumn fileValue;
        private DataGridViewColumn gridTheme;
        private DataGridViewColumn menuItems;

        internal MemberLevelForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new cell selection offers the level names when it starts in the level column.
        /// </summary>
        private void HandleSelectionChanged(object e, System.EventArgs o) => SaveItems();

        private void HandleCellContentClick(object e, DataGridViewCellEventArgs o) => ProcessCellClick();

        private void HandleRowPostPaint(object e, DataGridViewRowPostPaintEventArgs o) => DrawRowNumber(dataGrid, dataSource, o);

        /// <summary>
        /// The container is released only when e is true, meaning disposal was requested
        /// explicitly; the base call must run either way.
        /// </summary>
        protected override void Dispose(bool e)
        {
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
        /// Copies the level chosen in cellSource into every selected cell. With no selection
        /// nothing changes.
        /// </summary>
        private void RefreshCells()
        {
            foreach (DataGridViewCell cell in dataSource.SelectedCells)
            {
                cell.Value = cellSource.Text;
            }
        }
    }
}
