/*
 * Holds the sales-entry control's widgets, grid columns, helper objects and three custom events,
 * and routes each UI event to a worker method, for example load to LoadColumnWidths and cell
 * clicks to OnSalesGridCellClick. The three events share one add/remove pattern: a
 * compare-exchange retry loop over a private delegate field, so concurrent subscribers are not
 * lost. The constructor builds the helper objects before InitializeComponent runs. OpenSaleEditor
 * requires at least one selected grid row before it opens the edit dialog, and refreshes the
 * totals once that dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SkenuoBlocs;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Contacts;
using Data.Connections;

namespace TelbeVio
{
    public partial class Uc商品销售 : UserControl
    {
        private KryptonButton checkoutButton;
        private ButtonSpecAny searchButtonSpec;
        private ButtonSpecAny editButtonSpec;
        private ButtonSpecAny deleteButtonSpec;
        /// <summary>
        /// Database helper created in the constructor, so it is never null once construction
        /// finishes.
        /// </summary>
        private SqlCeDatabaseManager salesModel;
        private KryptonComboBox salespersonComboBox;
        private ContextMenuStrip gridContextMenu;
        private KryptonDataGridView salesGrid;
        internal KryptonDateTimePicker DatePicker;
        private KryptonTextBox memberCardTextBox;
        private System.ComponentModel.IContainer components;
        private KryptonLabel clockLabel;
        private KryptonLabel dateLabel;
        private KryptonLabel categoryLabel;
        private KryptonLabel keywordLabel;
        private KryptonLabel quantityLabel;
        private KryptonLabel priceLabel;
        private KryptonLabel discountCaptionLabel;
        private KryptonLabel customerLabel;
        private KryptonLabel changeLabel;
        private KryptonLabel discountAmountLabel;
        private KryptonLabel amountLabel;
        private KryptonLabel memberLevelCaptionLabel;
        private KryptonPanel headerPanel;
        private KryptonPanel filterPanel;
        private KryptonPanel footerPanel;
        private KryptonLabel billNoLabel;
        private KryptonLabel MemberLevelLabel;
        private KryptonLabel memberPointsLabel;
        private KryptonLabel memberNameLabel;
        private KryptonLabel TotalAmountLabel;
        private KryptonLabel TotalCountLabel;
        private KryptonLabel TotalPriceLabel;
        /// <summary>
        /// Starts empty in the constructor; OnRefreshClick calls InitializeSalespeople again on
        /// demand.
        /// </summary>
        private List<ContactRecord> salespeople;
        private DataGridViewTextBoxColumn columnCategory;
        private SkenuoBlocs.SkConvert converter;
        /// <summary>
        /// Row-painting helper that OnRowPostPaint passes, together with salesGrid, to
        /// PaintRowNumbers.
        /// </summary>
        private SkenuoBlocs.SkDataGridView gridHelper;
        private SkenuoBlocs.SkSecurity security;
        private System.Windows.Forms.Timer clockTimer;
        private ToolStripSeparator separator1;
        private ToolStripSeparator separator2;
        private ToolStripSeparator separator3;
        private ToolStripSeparator separator4;
        private ToolStripSeparator separator5;
        private ToolStripSeparator separator6;
        private ToolStripSeparator separator7;
        private ToolStripButton holdButton;
        private ToolStripButton addItemButton;
        private ToolStripButton deleteItemButton;
        private ToolStripButton editItemButton;
        private ToolStripMenuItem memberDiscountMenu;
        private ToolStripMenuItem editMenu;
        private ToolStripMenuItem productDiscountMenu;
        private ToolStripMenuItem zeroDiscountMenu;
        private ToolStripMenuItem copyCellMenu;
        private ToolStripMenuItem clearSaleMenu;
        private ToolStripMenuItem deleteLineMenu;
        private ToolStripMenuItem closeMenu;
        private ToolStrip mainToolStrip;
        private KryptonTextBox barcodeTextBox;
        private ToolStripButton heldOrdersButton;
        private DataGridViewTextBoxColumn codeColumn;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnSpec;
        private DataGridViewTextBoxColumn columnUnit;
        private DataGridViewTextBoxColumn columnBrand;
        private DataGridViewTextBoxColumn columnOriginalPrice;
        private DataGridViewTextBoxColumn columnPurchasePrice;
        private DataGridViewTextBoxColumn amountColumn;
        private KryptonDataGridViewNumericUpDownColumn quantityColumn;
        private KryptonDataGridViewNumericUpDownColumn discountColumn;
        private DataGridViewTextBoxColumn columnColor;
        private DataGridViewTextBoxColumn columnRemark;
        private KryptonDataGridViewNumericUpDownColumn priceColumn;
        /// <summary>
        /// Backing delegate for ProductSelected; it is only replaced through
        /// Interlocked.CompareExchange in the accessors below.
        /// </summary>
        private ItemProvider productSelected;
        /// <summary>
        /// Backing delegate for SaleChanged, updated by the same compare-exchange loop.
        /// </summary>
        private SaleChangedHandler saleChanged;
        /// <summary>
        /// Backing delegate for TotalChanged, updated by the same compare-exchange loop.
        /// </summary>
        private NotifyCallback totalChanged;

        internal event ItemProvider ProductSelected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                // Snapshot of the current subscriber list; each retry starts from the value
                // CompareExchange last returned.
                ItemProvider current = productSelected;
                ItemProvider previous;
                do
                {
                    previous = current;
                    // Builds a new delegate from the snapshot and the new handler, leaving the
                    // shared field untouched until the swap below.
                    ItemProvider combined = (ItemProvider)CombineHandlers(previous, value);
                    // Stores the combined delegate only if the field still equals the snapshot,
                    // and returns what the field held. If another thread subscribed in between,
                    // that newer value is returned and the loop tries again, so neither handler is
                    // dropped.
                    current = Interlocked.CompareExchange(ref productSelected, combined, previous);
                }
                while (current != (object)previous);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                ItemProvider current = productSelected;
                ItemProvider previous;
                do
                {
                    previous = current;
                    // Builds the delegate left after removing the handler from the snapshot; it is
                    // published only if no other change raced in.
                    ItemProvider remaining = (ItemProvider)RemoveHandler(previous, value);
                    // Same retry rule as add: a concurrent change makes CompareExchange return a
                    // different reference, and the removal is recomputed from that value.
                    current = Interlocked.CompareExchange(ref productSelected, remaining, previous);
                }
                while (current != (object)previous);
            }
        }

        internal event SaleChangedHandler SaleChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                SaleChangedHandler current = saleChanged;
                SaleChangedHandler previous;
                do
                {
                    previous = current;
                    // Same pattern as ProductSelected.add: combine from the snapshot, then publish
                    // only if the field is unchanged.
                    SaleChangedHandler combined = (SaleChangedHandler)CombineHandlers(previous, value);
                    current = Interlocked.CompareExchange(ref saleChanged, combined, previous);
                }
                while (current != (object)previous);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                SaleChangedHandler current = saleChanged;
                SaleChangedHandler previous;
                do
                {
                    previous = current;
                    // Same pattern as ProductSelected.remove, applied to the SaleChanged field.
                    SaleChangedHandler remaining = (SaleChangedHandler)RemoveHandler(previous, value);
                    current = Interlocked.CompareExchange(ref saleChanged, remaining, previous);
                }
                while (current != (object)previous);
            }
        }

        internal event NotifyCallback TotalChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                NotifyCallback current = totalChanged;
                NotifyCallback previous;
                do
                {
                    previous = current;
                    // Same pattern as ProductSelected.add, applied to the TotalChanged field.
                    NotifyCallback combined = (NotifyCallback)CombineHandlers(previous, value);
                    current = Interlocked.CompareExchange(ref totalChanged, combined, previous);
                }
                while (current != (object)previous);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                NotifyCallback current = totalChanged;
                NotifyCallback previous;
                do
                {
                    previous = current;
                    // Same pattern as ProductSelected.remove, applied to the TotalChanged field.
                    NotifyCallback remaining = (NotifyCallback)RemoveHandler(previous, value);
                    current = Interlocked.CompareExchange(ref totalChanged, remaining, previous);
                }
                while (current != (object)previous);
            }
        }

        #region BH事件

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Uc商品销售()
        {
            // The model, salesperson list and helpers are assigned before InitializeComponent, so
            // they are already non-null while it runs.
            salesModel = new SqlCeDatabaseManager();

            salespeople = new List<ContactRecord>();

            gridHelper = new SkenuoBlocs.SkDataGridView();
            converter = new SkenuoBlocs.SkConvert();

            security = new SkenuoBlocs.SkSecurity();

            // Starts null; Dispose below only releases it if it has been assigned by the time the
            // control is disposed.
            components = null;

            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, when disposing is true
            // and components is set; the finalizer path skips them.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            // Always runs, in both paths, so the base control releases its own resources.
            base.Dispose(disposing);
        }
        #endregion
        #region 按钮操作
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFormLoad(object e, EventArgs o)
        {
            // The only load-time work is restoring the grid's column widths.
            LoadColumnWidths();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSelectMemberClick(object e, EventArgs o)
        {
            ShowMemberSelectForm();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAddItemClick(object e, EventArgs o)
        {
            ShowItemSelector();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDeleteClick(object e, EventArgs o)
        {
            DeleteSelectedItem();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRefreshClick(object e, EventArgs o)
        {
            // Refresh reloads only the salesperson data through InitializeSalespeople; the sale
            // lines in the grid are left alone.
            InitializeSalespeople();
        }
        #endregion
        #region DataGridView

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCellFormatting(object e, DataGridViewCellFormattingEventArgs o)
        {
            // Every cell-formatting request goes to FormatGridCell along with its event args,
            // which the handler can change before the cell is drawn.
            FormatGridCell(o);
        }
        #endregion
        #region 鼠标双击事件
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCellClick(object e, DataGridViewCellEventArgs o)
        {
            OnSalesGridCellClick(o);
        }
        #endregion
        #region 加行头

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRowPostPaint(object e, DataGridViewRowPostPaintEventArgs o)
        {
            // Draws row numbers after each row paints, using the shared gridHelper on salesGrid.
            PaintRowNumbers(gridHelper, salesGrid, o);
        }
        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnKeyPress(object e, KeyPressEventArgs o)
        {
            // Keystrokes are passed on with their KeyPressEventArgs, so HandleKeyPress can inspect
            // or mark them as handled.
            HandleKeyPress(o);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenSaleEditor()
        {
            // Ends any cell edit in progress first, so the selection count below reflects the grid
            // after that edit.
            EndGridEdit(salesGrid);
            // With no rows selected, the user gets an exclamation message box and no dialog opens.
            if (GetCount(GetSelectedRows(salesGrid)) == 0)
            {
                ShowMessage(Localization.StringTable.P04V6YILE29(110944), Localization.StringTable.P04V6YILE29(110974), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                Frm销售修改 e = new Frm销售修改();
                // Subscribed before the dialog is shown, so ConvertSaleItem can answer item
                // requests while the modal dialog is open.
                e.ItemRequested += new Frm销售修改.ItemRequestHandler(ConvertSaleItem);
                // Blocks until the user closes the modal dialog, which has this control as its
                // owner.
                ShowDialogOn(e, this);
                // Runs after the dialog closes, so the totals pick up whatever the dialog changed.
                RefreshTotals();
            }
        }
    }
}
