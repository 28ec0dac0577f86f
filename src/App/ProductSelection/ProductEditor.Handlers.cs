/*
 * Connects the receipt editor's toolbar, menu, grid and load events to receipt actions, and
 * colours negative values in the item grid. Most click handlers forward to a single method; Save
 * and Audit share SaveReceipt and differ only in its flag. Picking products opens a picker whose
 * chosen products become grid rows through AddProductRow. SaveReceipt checks the form, asks for
 * confirmation, then builds a PurchaseRecord from the header fields and one ProductItem per grid
 * row and hands them to gridControl.ReceivePurchaseStock. The static helpers below cast their
 * object arguments and call one framework member each.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Callbacks;
using Catalog;
using ComponentFactory.Krypton.Toolkit;
using DocumentModel;
using h97Vwon3AmixSPldKxt;
using Importing;
using Inventory6;
using Localization;
using ProductModels;
using Purchasing.Receipts;
using QueryModes;
using SearchEngines;
using Startup2;

namespace App.ProductSelection
{
    internal partial class ProductEditor : UserControl
    {
        /// <summary>
        /// Runs for each cell the grid formats. It changes only the style in the event arguments
        /// and never the value, so the colours follow the data each time the grid repaints.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormatCellValue(DataGridViewCellFormattingEventArgs e)
        {
            if (StringTable.IsBlocked(412))
            {
                return;
            }
            // Columns 6 and 7 keep their normal background when selected, so a warning colour
            // stays visible on the highlighted row.
            if (GetFormatColumnIndex(e) == 6 || GetFormatColumnIndex(e) == 7)
            {
                SetSelectionBackColor(GetFormatCellStyle(e), GetCellBackColor(GetFormatCellStyle(e)));
            }
            int number;
            // Column 7 counts as negative only when its text parses as a whole number: "-3" turns
            // red, but "-3.5" fails int.TryParse and keeps its colour.
            if (GetFormatColumnIndex(e) == 7 && int.TryParse(GetConvertedValue(e).ToString(), out number) && number < 0)
            {
                SetCellForeColor(GetFormatCellStyle(e), GetRedColor());
            }
            // Column 8 goes through ConvertToFloat instead, so a fractional value such as -0.5
            // also turns red.
            if (GetFormatColumnIndex(e) == 8 && ConvertToFloat(GetConvertedValue(e)) < 0f)
            {
                SetCellForeColor(GetFormatCellStyle(e), GetRedColor());
            }
        }

        /// <summary>
        /// Builds a Product-kind catalog entry for the picker. ApplySelectionToItems is attached
        /// before the picker is shown, so products chosen while it is open reach the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RunSelectionFlow()
        {
            CatalogEntry entry = new CatalogEntry();
            SetEntryKind(entry, ItemKind.Product);
            ProductPickerForm picker = new ProductPickerForm(entry);
            AddValueChangedHandler(picker, new ProductPickerForm.ProductsSelectedHandler(ApplySelectionToItems));
            ShowForm(picker);
        }

        /// <summary>
        /// Adds one grid row per chosen product, in list order; an empty list adds nothing. Every
        /// call passes false as AddProductRow's second argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplySelectionToItems(List<Inventory6.Product> 选中商品集)
        {
            foreach (Inventory6.Product e in 选中商品集)
            {
                AddProductRow(e, false);
            }
        }

        /// <summary>
        /// A plain save: it passes false, so the record is stored as not audited and the form keeps
        /// its entries after success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSaveClicked(object sender, EventArgs e)
        {
            SaveReceipt(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOpenClicked(object sender, EventArgs e)
        {
            OpenPurchaseSummary();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNewClicked(object sender, EventArgs e)
        {
            ConfirmNewReceipt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeleteReceiptClicked(object sender, EventArgs e)
        {
            DeleteReceipt();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeleteClicked(object sender, EventArgs e)
        {
            DeleteSelectedRows();
        }

        /// <summary>
        /// The same save path with true: the record is marked audited, and a successful save clears
        /// the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAuditClicked(object sender, EventArgs e)
        {
            SaveReceipt(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnStatisticsClicked(object sender, EventArgs e)
        {
            OpenPurchaseReport();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddClicked(object sender, EventArgs e)
        {
            OpenProductEditor();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeleteMenuClicked(object sender, EventArgs e)
        {
            // The grid's menu deletes the selected lines just like the tool bar's button.
            DeleteSelectedRows();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectClicked(object sender, EventArgs e)
        {
            RunSelectionFlow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnKeyPressed(object sender, KeyPressEventArgs e)
        {
            HandleKeyPress(e);
        }

        /// <summary>
        /// The inputs are cleared first and the stored settings are loaded after that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLoadCompleted(object sender, EventArgs e)
        {
            ClearInputs();
            LoadXmlSettings();
        }

        /// <summary>
        /// refreshAll is stored on the record as its audited state and also decides whether the
        /// form is reset after a successful save. Three checks run in order before anything is
        /// built: the grid has rows, an operator is chosen and the user confirms. Each failed check
        /// returns without touching stock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveReceipt(bool refreshAll)
        {
            if (StringTable.IsBlocked(416))
            {
                return;
            }
            if (GetRowCount(GetRows(itemsSource)) == 0)
            {
                ShowMessage(StringTable.Get(55176), StringTable.Get(55202), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // An index of -1 means nothing is chosen in the combo box. Focus moves there so the
            // user can pick a value at once.
            if (GetComboIndex(keyField) == -1)
            {
                ShowMessage(StringTable.Get(55210), StringTable.Get(55230), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                FocusComboBox(keyField);
                return;
            }
            if (ShowMessage(StringTable.Get(55238), StringTable.Get(55256), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
            {
                return;
            }
            // The header's amount and quantity are parsed from the total labels' text. They are
            // not recomputed from the rows here, so they hold whatever those labels show when the
            // user saves.
            PurchaseRecord record = new PurchaseRecord();
            SetOrderNumber(record, GetText(orderNumberField));
            SetRemark(record, GetText(remarkField));
            SetOrderAmount(record, ConvertToFloat(GetItemText(amountTotalLabel)));
            SetOperator(record, GetText(keyField));
            SetSupplier(record, GetText(supplierField));
            DateTime date = GetPickerDate(dateField);
            // Only the calendar date is kept; the time of day from the picker is dropped.
            SetOrderDate(record, date.Date);
            SetAudited(record, refreshAll);
            SetQuantity2(record, ParseInt(GetItemText(quantityTotalLabel)));
            List<ProductItem> items = new List<ProductItem>();
            // This is the enumerate-then-dispose pattern that foreach expands to. The finally
            // block disposes the enumerator only if it implements IDisposable.
            IEnumerator enumerator = (IEnumerator)OpenEnumerable(GetRows(itemsSource));
            try
            {
                while (AdvanceEnumerator(enumerator))
                {
                    DataGridViewRow row = (DataGridViewRow)ReadCurrent(enumerator);
                    ProductItem item = new ProductItem();
                    // Each item gets the header's order number, which ties every line to its
                    // receipt.
                    SetProductOrderNumber(item, GetText(orderNumberField));
                    // Cells are looked up by column name, not position, so reordering the grid's
                    // columns does not change which value lands in which field.
                    SetProductCode(item, ObjectToText(GetCellValue(GetCellByName(GetCells(row), StringTable.Get(55266)))));
                    SetProductName(item, ObjectToText(GetCellValue(GetCellByName(GetCells(row), StringTable.Get(55274)))));
                    SetProductSpec(item, ObjectToText(GetCellValue(GetCellByName(GetCells(row), StringTable.Get(55282)))));
                    SetProductColor(item, ObjectToText(GetCellValue(GetCellByName(GetCells(row), StringTable.Get(55294)))));
                    SetPurchasePrice(item, ConvertToFloat(GetCellValue(GetCellByName(GetCells(row), StringTable.Get(55302)))));
                    SetUnit(item, ObjectToText(GetCellValue(GetCellByName(GetCells(row), StringTable.Get(55312)))));
                    SetQuantity(item, ConvertToInt(GetCellValue(GetCellByName(GetCells(row), StringTable.Get(55320)))));
                    SetAmount(item, ConvertToFloat(GetCellValue(GetCellByName(GetCells(row), StringTable.Get(55328)))));
                    SetRetailPrice(item, ConvertToFloat(GetCellValue(GetCellByName(GetCells(row), StringTable.Get(55336)))));
                    SetCategory(item, ObjectToText(GetCellValue(GetCellByName(GetCells(row), StringTable.Get(55346)))));
                    SetBrand(item, ObjectToText(GetCellValue(GetCellByName(GetCells(row), StringTable.Get(55354)))));
                    items.Add(item);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            // Books the receipt and its items into stock, in place of a stored receipt of this
            // number. On failure the user is warned, the stored receipt is kept and the form keeps
            // its entries, so the save can be retried. The success path continues below.
            if (!gridControl.ReceivePurchaseStock(dataSource, record, filterEngine, items))
            {
                ShowMessage(StringTable.Get(55384), StringTable.Get(55398), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            ShowMessage(StringTable.Get(55362), StringTable.Get(55376), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Only an audited save clears the form and invokes the listField callback. A plain
            // save leaves the lines in place for further editing.
            if (refreshAll)
            {
                ClearInputs();
                InvokeCallback(listField);
            }
        }

        /// <summary>
        /// Delegate.Combine returns the other delegate when one side is null. It casts both
        /// arguments, so a non-delegate argument throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineHandlers(object e, object o)
        {
            Delegate other = (Delegate)o;
            return Delegate.Combine((Delegate)e, other);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Delegate.Remove takes out the last occurrence of the given delegate's invocation list.
        /// It returns null when nothing remains, and returns the first argument unchanged when
        /// there is no match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveHandler(object e, object o)
        {
            Delegate value = (Delegate)o;
            return Delegate.Remove((Delegate)e, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetStaticCache()
        {
            StartupHelper.ResetCache();
        }

        /// <summary>
        /// Casts its three arguments and forwards the grid and post-paint arguments to the
        /// SkDataGridView's 绘制行号 method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DrawRowNumber(object e, object o, object p)
        {
            ((SkenuoBlocs.SkDataGridView)e).绘制行号((DataGridView)o, (DataGridViewRowPostPaintEventArgs)p);
        }

        /// <summary>
        /// Called from SaveReceipt's finally block to dispose the row enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object e)
        {
            ((IDisposable)e).Dispose();
        }

        /// <summary>
        /// Forwards the flag to the control's Dispose(bool). Under the standard dispose pattern,
        /// true also releases managed resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeContainer(object e, bool o)
        {
            ((ProductEditor)e).Dispose(o);
        }

        /// <summary>
        /// Resolution of the token is left entirely to HandleResolver; this method only returns its
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            return HandleResolver.ResolveTypeHandle(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
        {
            return Type.GetTypeFromHandle(e);
        }

        /// <summary>
        /// Layout stays suspended until ResumeLayout is called on the same control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object e)
        {
            ((Control)e).SuspendLayout();
        }

        /// <summary>
        /// Like every BeginInit helper here, this must be matched by an EndInit once the control's
        /// properties are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComboBox(object e)
        {
            ((KryptonComboBox)e).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitVisualControl(object e)
        {
            ((VisualControl)e).BeginInit();
        }

        /// <summary>
        /// Returns the first panel of the split container as an object, for callers that add child
        /// controls to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSplitPanel1(object e)
        {
            return ((KryptonSplitContainer)e).Panel1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSplitPanel2(object e)
        {
            return ((KryptonSplitContainer)e).Panel2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitObject(object e)
        {
            ((ISupportInitialize)e).BeginInit();
        }

        /// <summary>
        /// Has the same effect as SuspendControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutOfControl(object e)
        {
            ((Control)e).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object e, DockStyle o)
        {
            ((Control)e).Dock = o;
        }

        /// <summary>
        /// Throws InvalidCastException unless the second argument is a Font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object e, object o)
        {
            ((Control)e).Font = (Font)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object e)
        {
            return ((ToolStrip)e).Items;
        }

        /// <summary>
        /// AddRange appends the items after any already on the strip, keeping their array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object e, object o)
        {
            ((ToolStripItemCollection)e).AddRange((ToolStripItem[])o);
        }
    }
}
