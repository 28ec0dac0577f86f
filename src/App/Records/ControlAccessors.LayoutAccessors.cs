using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using SkenuoBlocs;

namespace App.Records
{
    internal partial class ControlAccessors : global::System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Adds a scanned product to the grid or updates its existing row. It returns at once when
        /// StringTable.EKBV6bsmKGk(820) is true. An empty grid gets a new row from BuildProductRow.
        /// Otherwise it walks the rows in order, matching a named cell against the trimmed text of
        /// productCodeBox, not against the Product argument. The first match has its count and
        /// derived cells updated in place. A new row is built only when the last row is reached
        /// without a match.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddScannedProduct(global::Inventory6.Product e)
        {
            if (global::Localization.StringTable.EKBV6bsmKGk(820))
            {
                return;
            }
            // With no rows the loop below would never reach its last-row check and so would never
            // add anything. The empty grid is therefore handled here.
            if (GetRowCount(GetGridRows(gridView)) == 0)
            {
                BuildProductRow(e);
                return;
            }
            // Rows are walked through a plain IEnumerator, so each step needs an explicit
            // MoveNextItem and GetCurrentItem pair and a cast of the current item to
            // DataGridViewRow.
            global::System.Collections.IEnumerator o = (global::System.Collections.IEnumerator)GetEnumerator3(GetGridRows(gridView));
            while (MoveNextItem(o))
            {
                global::System.Windows.Forms.DataGridViewRow p = (global::System.Windows.Forms.DataGridViewRow)GetCurrentItem(o);
                // The match is tested before the last-row check, so a match on the final row
                // updates that row instead of appending a duplicate.
                if (StringEquals(ToStringValue(GetCellValue(GetCellByName(GetRowCells(p), global::Localization.StringTable.P04V6YILE29(109716)))), TrimText(GetControlText(productCodeBox))))
                {
                    // Writes one plus the integer parsed from another named cell, so a cell
                    // holding 4 produces 5.
                    SetCellValue(GetCellByName(GetRowCells(p), global::Localization.StringTable.P04V6YILE29(109728)), ParseInt32(GetCellValue(GetCellByName(GetRowCells(p), global::Localization.StringTable.P04V6YILE29(109738)))) + 1);
                    // Stores the difference of two parsed cells. For example, 10 and 7 give 3. It
                    // runs after the increment above, so it sees the updated value if either
                    // source is the cell just written.
                    SetCellValue(GetCellByName(GetRowCells(p), global::Localization.StringTable.P04V6YILE29(109748)), ParseInt32(GetCellValue(GetCellByName(GetRowCells(p), global::Localization.StringTable.P04V6YILE29(109758)))) - ParseInt32(GetCellValue(GetCellByName(GetRowCells(p), global::Localization.StringTable.P04V6YILE29(109768)))));
                    // The status cell is computed from a parsed cell value together with the row's
                    // position, so it is refreshed after the count and difference have been
                    // written.
                    SetCellValue(GetCellByName(GetRowCells(p), global::Localization.StringTable.P04V6YILE29(109778)), UpdateRowStatus(ParseInt32(GetCellValue(GetCellByName(GetRowCells(p), global::Localization.StringTable.P04V6YILE29(109786)))), GetBandIndex(p)));
                    return;
                }
                // This is reached only for a row that did not match. With 3 rows the positions are
                // 0, 1 and 2, so the product is appended at position 2, after every row has been
                // checked.
                if (GetBandIndex(p) == GetRowCount(GetGridRows(gridView)) - 1)
                {
                    BuildProductRow(e);
                    return;
                }
            }
        }

        /// <summary>
        /// Selects the whole displayed number in countBox, from 0 to the length of its text form. A
        /// value of 125 becomes "125", so characters 0 to 3 are selected and the next typed digits
        /// replace the whole number instead of being inserted into it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateSummaryText(object e, global::System.EventArgs o)
        {
            SelectNumericRange(countBox, 0, GetTextLength(GetNumericValue(countBox).ToString()));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleEnterKeyPress2(object e, global::System.Windows.Forms.KeyPressEventArgs o)
        {
            // A KeyPress reports Enter as the carriage-return character '\r'. Every other key is
            // ignored here and keeps its normal editing behaviour.
            if (GetKeyPressChar(o) != '\r')
            {
                return;
            }
            // Pressing Enter in this box does the same as the toolbar handlers that call
            // AddProductWithCount.
            AddProductWithCount();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleExportRequested(object e, global::System.EventArgs o)
        {
            // This handler and HandleExportMenuRequested both call ExportToExcel, so changing that
            // method affects both buttons.
            ExportToExcel();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleSaveRequested(object e, global::System.EventArgs o)
        {
            // The table is reset before SaveDraftRows runs, so the grid is rebuilt from a fresh table
            // rather than added onto the old rows.
            ResetTable(dataProvider);
            SaveDraftRows();
        }

        /// <summary>
        /// Starts the row selection by filter. All of the work is in SelectRowsByFilter.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleFindRequested(object e, global::System.EventArgs o)
        {
            SelectRowsByFilter();
        }

        /// <summary>
        /// Reload goes through ConfirmReloadDraft rather than reloading directly, so any
        /// confirmation step lives in that method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleReloadRequested(object e, global::System.EventArgs o)
        {
            ConfirmReloadDraft();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleDeleteRequested(object e, global::System.EventArgs o)
        {
            // Shares DeleteSelectedRows with HandleDeleteMenuRequested.
            DeleteSelectedRows();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleApplyRequested(object e, global::System.EventArgs o)
        {
            // HandleApplyRequested, HandleCommitRequested and the Enter key in
            // HandleEnterKeyPress2 all lead to AddProductWithCount.
            AddProductWithCount();
        }

        /// <summary>
        /// Clearing every row goes through ConfirmClearRows, unlike single deletion, which calls
        /// DeleteSelectedRows directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleDeleteAllRequested(object e, global::System.EventArgs o)
        {
            ConfirmClearRows();
        }

        /// <summary>
        /// This is the menu counterpart of HandleExportRequested and runs the same ExportToExcel
        /// call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleExportMenuRequested(object e, global::System.EventArgs o)
        {
            ExportToExcel();
        }

        /// <summary>
        /// This is the menu counterpart of HandleDeleteRequested and deletes only the selected
        /// rows.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleDeleteMenuRequested(object e, global::System.EventArgs o)
        {
            DeleteSelectedRows();
        }

        /// <summary>
        /// This is one of the three entry points that run AddProductWithCount.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleCommitRequested(object e, global::System.EventArgs o)
        {
            AddProductWithCount();
        }

        /// <summary>
        /// Handles Enter in the scan entry. Unlike HandleEnterKeyPress2, it adds by code through
        /// AddProductByCode instead of AddProductWithCount.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ValidateKeyPressInput(object e, global::System.Windows.Forms.KeyPressEventArgs o)
        {
            // Only Enter triggers processing, so ordinary typing of a product code passes through
            // untouched.
            if (GetKeyPressChar(o) != '\r')
            {
                return;
            }
            // The entry goes ahead only while scanCheckBox is checked. Otherwise the user sees a
            // warning and nothing is processed.
            if (IsChecked(scanCheckBox))
            {
                AddProductByCode();
            }
            else
            {
                // The warning uses OK-only buttons and an exclamation icon. Its caption and text
                // both come from the string table.
                ShowMessageBox(global::Localization.StringTable.P04V6YILE29(109796), global::Localization.StringTable.P04V6YILE29(109830), global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Does the start-up work despite its name. It sets the license, loads saved draft rows,
        /// loads labels, and then attaches tooltips. The tooltips go on the controls returned by
        /// GetTextBoxControl and GetNumericUpDownControl rather than on the outer boxes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyToolTips(object e, global::System.EventArgs o)
        {
            // The spreadsheet library expects its license key to be set before any workbook work.
            // This call must stay ahead of LoadDraftRows and anything else that builds sheets.
            ApplySpreadsheetLicense(global::Localization.StringTable.P04V6YILE29(109840));
            // Draft rows are loaded after the license call and before the labels and tooltips.
            LoadDraftRows();
            LoadXmlLabels();
            // headerCache is the ToolTip instance that both tooltips are registered with through
            // SetControlToolTip.
            SetControlToolTip(headerCache, GetTextBoxControl(productCodeBox), global::Localization.StringTable.P04V6YILE29(109882));
            SetControlToolTip(headerCache, GetNumericUpDownControl(countBox), global::Localization.StringTable.P04V6YILE29(109930));
        }

        internal static void InitializeResources()
        {
            global::Startup2.StartupHelper.t5eYH85z25HFt();
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Each of these static helpers casts its object argument to one concrete type and performs
        /// a single member access. Passing another type throws InvalidCastException, and passing
        /// null throws NullReferenceException at the member access.
        /// </summary>
        internal static int GetColumnIndex(object e)
        {
            return ((global::System.Windows.Forms.DataGridViewCellFormattingEventArgs)e).ColumnIndex;
        }

        /// <summary>
        /// Returns the style object of the cell being formatted. Changing its properties, as
        /// SetSelectionBackColor does, affects how that cell is drawn.
        /// </summary>
        internal static object GetCellStyle(object e)
        {
            return ((global::System.Windows.Forms.DataGridViewCellFormattingEventArgs)e).CellStyle;
        }

        internal static Color GetBackColor(object e)
        {
            return ((global::System.Windows.Forms.DataGridViewCellStyle)e).BackColor;
        }

        /// <summary>
        /// Sets the background used while a cell is selected. Pairing this with GetBackColor lets a
        /// caller keep the normal colour when the cell is selected.
        /// </summary>
        internal static void SetSelectionBackColor(object e, Color o)
        {
            ((global::System.Windows.Forms.DataGridViewCellStyle)e).SelectionBackColor = o;
        }

        /// <summary>
        /// e must be an SkDataGridView, p a DataGridView and ad the painting arguments of a
        /// CellPainting event. o is passed through unchanged as an int.
        /// </summary>
        internal static void MergeCellsVertically(object e, int o, object p, object ad)
        {
            ((SkenuoBlocs.SkDataGridView)e).纵向合并同内容单元格(o, (global::System.Windows.Forms.DataGridView)p, (DataGridViewCellPaintingEventArgs)ad);
        }

        /// <summary>
        /// Expects the arguments of a RowPostPaint event, so it belongs in that event rather than
        /// in cell painting.
        /// </summary>
        internal static void DrawRowNumbers(object e, object o, object p)
        {
            ((SkenuoBlocs.SkDataGridView)e).绘制行号((global::System.Windows.Forms.DataGridView)o, (DataGridViewRowPostPaintEventArgs)p);
        }

        internal static void DisposeObject(object e)
        {
            ((global::System.IDisposable)e).Dispose();
        }

        /// <summary>
        /// Calls Dispose(bool) on a ControlAccessors instance. Under the standard dispose pattern,
        /// true also releases managed components and false releases only unmanaged state.
        /// </summary>
        internal static void DisposeContainer(object e, bool o)
        {
            ((global::App.Records.ControlAccessors)e).Dispose(o);
        }

        internal static global::System.RuntimeTypeHandle GetRuntimeTypeHandle(int token)
        {
            return global::h97Vwon3AmixSPldKxt.HandleResolver.W6RYH8Xqk2XLF(token);
        }

        /// <summary>
        /// Together with GetRuntimeTypeHandle, this turns an int token into a Type in two steps:
        /// handle first, then Type.
        /// </summary>
        internal static global::System.Type GetTypeFromHandle(System.RuntimeTypeHandle e)
        {
            return System.Type.GetTypeFromHandle(e);
        }

        /// <summary>
        /// SuspendControlLayout and SuspendLayoutForControl do the same thing. Layout stays
        /// suspended until ResumeLayout is called on the same control.
        /// </summary>
        internal static void SuspendControlLayout(object e)
        {
            ((global::System.Windows.Forms.Control)e).SuspendLayout();
        }

        /// <summary>
        /// BeginInit defers the control's initialization logic until the matching EndInit. The
        /// properties set in between are applied as one batch.
        /// </summary>
        internal static void BeginInitVisualControl(object e)
        {
            ((global::ComponentFactory.Krypton.Toolkit.VisualControl)e).BeginInit();
        }

        internal static object GetSplitPanel1(object e)
        {
            return ((global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)e).Panel1;
        }

        internal static object GetSplitPanel2(object e)
        {
            return ((global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)e).Panel2;
        }

        /// <summary>
        /// Works on any component that implements ISupportInitialize, unlike the two
        /// Krypton-specific BeginInit helpers.
        /// </summary>
        internal static void BeginInitialize(object e)
        {
            ((global::System.ComponentModel.ISupportInitialize)e).BeginInit();
        }

        internal static void BeginInitVisualPanel(object e)
        {
            ((global::ComponentFactory.Krypton.Toolkit.VisualPanel)e).BeginInit();
        }

        internal static void SuspendLayoutForControl(object e)
        {
            ((global::System.Windows.Forms.Control)e).SuspendLayout();
        }

        internal static void SetControlFont(object e, object o)
        {
            ((global::System.Windows.Forms.Control)e).Font = (System.Drawing.Font)o;
        }

        internal static object GetToolStripItems(object e)
        {
            return ((global::System.Windows.Forms.ToolStrip)e).Items;
        }

        /// <summary>
        /// o must be a ToolStripItem array. The items are added in array order, which becomes their
        /// order on the strip.
        /// </summary>
        internal static void AddToolStripItems(object e, object o)
        {
            ((global::System.Windows.Forms.ToolStripItemCollection)e).AddRange((global::System.Windows.Forms.ToolStripItem[])o);
        }

        internal static void SetControlName2(object e, object o)
        {
            ((global::System.Windows.Forms.Control)e).Name = (string)o;
        }

        internal static void SetControlSize(object e, Size o)
        {
            ((global::System.Windows.Forms.Control)e).Size = o;
        }

        internal static void SetToolStripItemName(object e, object o)
        {
            ((global::System.Windows.Forms.ToolStripItem)e).Name = (string)o;
        }

        internal static void SetToolStripItemSize(object e, Size o)
        {
            ((global::System.Windows.Forms.ToolStripItem)e).Size = o;
        }

        internal static void SetToolStripItemText(object e, object o)
        {
            ((global::System.Windows.Forms.ToolStripItem)e).Text = (string)o;
        }

        /// <summary>
        /// Uses +=, so calling this twice with the same handler makes that handler run twice per
        /// click.
        /// </summary>
        internal static void AddToolStripItemClick(object e, object o)
        {
            ((global::System.Windows.Forms.ToolStripItem)e).Click += (global::System.EventHandler)o;
        }

        internal static void SetControlLocation(object e, Point o)
        {
            ((global::System.Windows.Forms.Control)e).Location = o;
        }

        internal static void SetRenderMode(object e, global::System.Windows.Forms.ToolStripRenderMode o)
        {
            ((global::System.Windows.Forms.ToolStrip)e).RenderMode = o;
        }

        internal static void SetTabIndex(object e, int o)
        {
            ((global::System.Windows.Forms.Control)e).TabIndex = o;
        }

        internal static void SetControlText(object e, object o)
        {
            ((global::System.Windows.Forms.Control)e).Text = (string)o;
        }

        internal static object GetDefaultCursor()
        {
            return System.Windows.Forms.Cursors.Default;
        }

        internal static void SetControlCursor(object e, object o)
        {
            ((global::System.Windows.Forms.Control)e).Cursor = (global::System.Windows.Forms.Cursor)o;
        }

        internal static void SetControlDock(object e, global::System.Windows.Forms.DockStyle o)
        {
            ((global::System.Windows.Forms.Control)e).Dock = o;
        }

        internal static void SetSplitFixedPanel(object e, global::System.Windows.Forms.FixedPanel o)
        {
            ((global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)e).FixedPanel = o;
        }

        internal static void SetSplitContainerName(object e, object o)
        {
            ((global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)e).Name = (string)o;
        }

        internal static void SetSplitOrientation(object e, global::System.Windows.Forms.Orientation o)
        {
            ((global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)e).Orientation = o;
        }

        internal static object GetControls2(object e)
        {
            return ((global::System.Windows.Forms.Control)e).Controls;
        }

        /// <summary>
        /// The control is added to the collection passed in, which comes from GetControls2, so the
        /// parent is whichever control that collection belongs to.
        /// </summary>
        internal static void AddControl(object e, object o)
        {
            ((global::System.Windows.Forms.Control.ControlCollection)e).Add((global::System.Windows.Forms.Control)o);
        }

        /// <summary>
        /// SplitterDistance is measured from the left or top edge depending on Orientation, so
        /// setting the orientation first decides which axis this value applies to.
        /// </summary>
        internal static void SetSplitterDistance(object e, int o)
        {
            ((global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)e).SplitterDistance = o;
        }

        internal static void SetSplitterWidth(object e, int o)
        {
            ((global::ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)e).SplitterWidth = o;
        }

        internal static void SetControlAnchor(object e, global::System.Windows.Forms.AnchorStyles o)
        {
            ((global::System.Windows.Forms.Control)e).Anchor = o;
        }

        internal static object GetButtonValues(object e)
        {
            return ((global::ComponentFactory.Krypton.Toolkit.KryptonButton)e).Values;
        }

        /// <summary>
        /// Returns null when the resource manager has no object under that name. The SetButtonImage
        /// and SetToolStripItemImage casts then pass null through as no image.
        /// </summary>
        internal static object GetResourceObject(object e, object o)
        {
            return ((global::System.Resources.ResourceManager)e).GetObject((string)o);
        }

        internal static void SetButtonImage(object e, object o)
        {
            ((global::ComponentFactory.Krypton.Toolkit.ButtonValues)e).Image = (Image)o;
        }

        internal static void SetButtonText(object e, object o)
        {
            ((global::ComponentFactory.Krypton.Toolkit.ButtonValues)e).Text = (string)o;
        }

        internal static void AddControlClick(object e, object o)
        {
            ((global::System.Windows.Forms.Control)e).Click += (global::System.EventHandler)o;
        }

        internal static void SetToolStripItemImage(object e, object o)
        {
            ((global::System.Windows.Forms.ToolStripItem)e).Image = (global::System.Drawing.Image)o;
        }

        /// <summary>
        /// Magenta is the colour usually paired with SetImageTransparentColor. Pixels of that
        /// colour in a toolbar image are drawn as transparent.
        /// </summary>
        internal static Color GetMagentaColor()
        {
            return System.Drawing.Color.Magenta;
        }

        internal static void SetImageTransparentColor(object e, System.Drawing.Color o)
        {
            ((global::System.Windows.Forms.ToolStripItem)e).ImageTransparentColor = o;
        }

        internal static void SetToolStripItemToolTip(object e, object o)
        {
            ((global::System.Windows.Forms.ToolStripItem)e).ToolTipText = (string)o;
        }

        internal static void SetToolStripItemDisplayStyle(object e, global::System.Windows.Forms.ToolStripItemDisplayStyle o)
        {
            ((global::System.Windows.Forms.ToolStripItem)e).DisplayStyle = o;
        }

        /// <summary>
        /// Attaches a KeyPress handler to a control hosted in a ToolStrip. Handlers with the
        /// KeyPressEventArgs signature, such as ValidateKeyPressInput, fit here.
        /// </summary>
        internal static void AddHostKeyPressHandler(object e, object o)
        {
            ((global::System.Windows.Forms.ToolStripControlHost)e).KeyPress += (global::System.Windows.Forms.KeyPressEventHandler)o;
        }

        /// <summary>
        /// Both limits are decimals. The value stays within Minimum and Maximum, so the order in
        /// which the two are set matters if a new minimum is above the old maximum.
        /// </summary>
        internal static void SetNumericMaximum(object e, decimal o)
        {
            ((global::ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown)e).Maximum = o;
        }

        internal static void SetNumericMinimum(object e, decimal o)
        {
            ((global::ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown)e).Minimum = o;
        }

        /// <summary>
        /// e is the ToolTip, o is the control it attaches to and p is the text. Setting a new text
        /// for the same control replaces the earlier one.
        /// </summary>
        internal static void SetControlToolTip(object e, object o, object p)
        {
            ((global::System.Windows.Forms.ToolTip)e).SetToolTip((global::System.Windows.Forms.Control)o, (string)p);
        }

        /// <summary>
        /// Enter fires when the control becomes active, which suits handlers with an EventHandler
        /// signature such as UpdateSummaryText.
        /// </summary>
        internal static void AddControlEnterHandler(object e, object o)
        {
            ((global::System.Windows.Forms.Control)e).Enter += (global::System.EventHandler)o;
        }
    }
}
