/*
 * Gathers static one-call helpers for the BirthdayMemberView control. Each helper takes its target
 * as a plain object, casts it to a concrete WinForms, Krypton, GemBox, XML or data-layer type, and
 * then does a single property access or method call. The helpers hold no state, so the caller
 * supplies every object and decides the order they run in. They cover designer setup (columns,
 * styles, layout), member records and their levels, copying grid contents into a spreadsheet,
 * reading and writing an XML document, and showing dialogs. An object of the wrong type throws
 * InvalidCastException at the cast, before any work is done.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;

namespace App.GridView
{
    internal partial class BirthdayMemberView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Works on any DataGridViewBand, so it serves a column or a row alike. Every helper here
        /// is marked NoInlining, which keeps it a separate call that the JIT does not fold into its
        /// caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object e, bool o)
        {
            ((System.Windows.Forms.DataGridViewBand)e).ReadOnly = o;
        }

        /// <summary>
        /// A hidden column still keeps its cells and values, so code that reads cells by column
        /// name keeps working after this.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object e, bool o)
        {
            ((System.Windows.Forms.DataGridViewBand)e).Visible = o;
        }

        /// <summary>
        /// FillWeight only matters for columns whose AutoSizeMode is Fill, and it is relative:
        /// weights 100 and 300 split the fill space 1:3. WinForms rejects a weight of zero or less
        /// with ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFillWeight(object e, float o)
        {
            ((System.Windows.Forms.DataGridViewColumn)e).FillWeight = o;
        }

        /// <summary>
        /// Width is in pixels. WinForms throws ArgumentOutOfRangeException when the value is below
        /// the column's MinimumWidth.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object e, int o)
        {
            ((System.Windows.Forms.DataGridViewColumn)e).Width = o;
        }

        /// <summary>
        /// Format is a .NET format string applied when the value is displayed, e.g. "yyyy-MM-dd"
        /// for dates. o must be a string or null, or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFormat(object e, object o)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)e).Format = (string)o;
        }

        /// <summary>
        /// NullValue is what the cell shows when its value is null or DBNull. It is assigned
        /// without a cast, so any object is accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleNullValue(object e, object o)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)e).NullValue = o;
        }

        /// <summary>
        /// Replaces the band's whole DefaultCellStyle with the given DataGridViewCellStyle. A null
        /// o passes the cast and is handed to WinForms as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandDefaultCellStyle(object e, object o)
        {
            ((System.Windows.Forms.DataGridViewBand)e).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)o;
        }

        /// <summary>
        /// AnchorStyles is a flags enum, so Top | Right keeps the control at a fixed distance from
        /// its parent's top and right edges when the parent resizes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object e, global::System.Windows.Forms.AnchorStyles o)
        {
            ((System.Windows.Forms.Control)e).Anchor = o;
        }

        /// <summary>
        /// When AutoSize is on, a control that honours it sizes itself to its content, which can
        /// override a size set through SetControlSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object e, bool o)
        {
            ((System.Windows.Forms.Control)e).AutoSize = o;
        }

        /// <summary>
        /// True draws the button with the system theme background instead of its BackColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonVisualStyleBackColor(object e, bool o)
        {
            ((System.Windows.Forms.ButtonBase)e).UseVisualStyleBackColor = o;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name. Casting that null
        /// in SetToolStripItemImage leaves the item with no image rather than throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object e, object o)
        {
            return ((global::System.Resources.ResourceManager)e).GetObject((string)o);
        }

        /// <summary>
        /// o must be a System.Drawing.Image or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object e, object o)
        {
            ((System.Windows.Forms.ToolStripItem)e).Image = (System.Drawing.Image)o;
        }

        /// <summary>
        /// Returns the drop-down's live item collection, so items added to the returned object
        /// appear in its menu.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object e)
        {
            return ((System.Windows.Forms.ToolStripDropDownItem)e).DropDownItems;
        }

        /// <summary>
        /// Supplies Magenta as the key for SetToolStripItemTransparentColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetTransparencyKeyColor()
        {
            return global::System.Drawing.Color.Magenta;
        }

        /// <summary>
        /// Pixels in the item's image that exactly match this color are drawn transparent. The
        /// default, Color.Empty, leaves every pixel drawn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTransparentColor(object e, global::System.Drawing.Color o)
        {
            ((System.Windows.Forms.ToolStripItem)e).ImageTransparentColor = o;
        }

        /// <summary>
        /// Sets visibility on a single tool strip item. The item still stays in its owner's
        /// collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemVisible(object e, bool o)
        {
            ((System.Windows.Forms.ToolStripItem)e).Visible = o;
        }

        /// <summary>
        /// AutoScaleDimensions records the size the layout was designed at. WinForms compares it
        /// with the current value and scales child bounds by the ratio, e.g. designed at 6x12 and
        /// run at 7x14 multiplies widths by 7/6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object e, System.Drawing.SizeF o)
        {
            ((System.Windows.Forms.ContainerControl)e).AutoScaleDimensions = o;
        }

        /// <summary>
        /// Chooses what the scaling compares (Font or Dpi). None turns off the scaling described
        /// for SetAutoScaleDimensions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object e, global::System.Windows.Forms.AutoScaleMode o)
        {
            ((System.Windows.Forms.ContainerControl)e).AutoScaleMode = o;
        }

        /// <summary>
        /// Returns the live child ControlCollection. Adding a control to it reparents that control,
        /// removing it from any previous parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlChildren(object e)
        {
            return ((System.Windows.Forms.Control)e).Controls;
        }

        /// <summary>
        /// Name is the key used by Controls.Find and by the collection's string indexer. It is not
        /// the text the user sees.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlNameText(object e, object o)
        {
            ((System.Windows.Forms.Control)e).Name = (string)o;
        }

        /// <summary>
        /// Size in pixels. Layout may change it again through AutoSize, Anchor or auto-scaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object e, System.Drawing.Size o)
        {
            ((System.Windows.Forms.Control)e).Size = o;
        }

        /// <summary>
        /// Load fires before the control first becomes visible. o must be an EventHandler exactly,
        /// so a delegate of another type throws at the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object e, object o)
        {
            ((System.Windows.Forms.UserControl)e).Load += (System.EventHandler)o;
        }

        /// <summary>
        /// Undoes one SuspendLayout on the control. With true, pending layout runs immediately;
        /// with false, layout is only re-enabled and pending requests wait.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object e, bool o)
        {
            ((System.Windows.Forms.Control)e).ResumeLayout(o);
        }

        /// <summary>
        /// Forces a layout pass now, which applies anchors and sizes even after a
        /// ResumeLayout(false).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object e)
        {
            ((System.Windows.Forms.Control)e).PerformLayout();
        }

        /// <summary>
        /// Closes a BeginInit on a Krypton VisualPanel, letting the panel apply the property
        /// changes it batched meanwhile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndPanelInit(object e)
        {
            ((global::ComponentFactory.Krypton.Toolkit.VisualPanel)e).EndInit();
        }

        /// <summary>
        /// Works for any component implementing ISupportInitialize, such as a DataGridView or
        /// BindingSource.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object e)
        {
            ((System.ComponentModel.ISupportInitialize)e).EndInit();
        }

        /// <summary>
        /// Same call as ResumeControlLayout; the bool again decides whether pending layout runs
        /// immediately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutNow(object e, bool o)
        {
            ((System.Windows.Forms.Control)e).ResumeLayout(o);
        }

        /// <summary>
        /// Same call as PerformControlLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshControlLayout(object e)
        {
            ((System.Windows.Forms.Control)e).PerformLayout();
        }

        /// <summary>
        /// Passes the string key to GemBox's SpreadsheetInfo.SetLicense. GemBox requires this
        /// before any ExcelFile is used, so it has to precede the export helpers below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplySpreadsheetLicense(object e)
        {
            global::GemBox.Spreadsheet.SpreadsheetInfo.SetLicense((string)e);
        }

        /// <summary>
        /// Private delegate taking two ints and a string and returning bool, so only
        /// BirthdayMemberView can create or accept it.
        /// </summary>
        private delegate bool ProgressHandler(int 递增值, int 最大值, string 提示信息);
        /// <summary>
        /// e must be exactly a CurrentUserHandler, so an equivalent Func is rejected by the cast. A
        /// null e passes the cast but throws NullReferenceException at Invoke.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeUserProvider(object e)
        {
            return ((App.GridView.BirthdayMemberView.CurrentUserHandler)e).Invoke();
        }

        /// <summary>
        /// Reads the bool 会员升级 from a CheckoutRecord, such as the one InvokeUserProvider returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasUpgradeRight(object e)
        {
            return ((global::PosSystem.CheckoutRecord)e).会员升级;
        }

        /// <summary>
        /// Parameterless delegate producing a PosSystem.CheckoutRecord; InvokeUserProvider is the
        /// helper that calls it.
        /// </summary>
        internal delegate global::PosSystem.CheckoutRecord CurrentUserHandler();
        /// <summary>
        /// e is the body text and o the caption, in that order. The returned DialogResult names the
        /// button pressed among those p allows, e.g. YesNo yields Yes or No.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowMessageBox(object e, object o, global::System.Windows.Forms.MessageBoxButtons p, global::System.Windows.Forms.MessageBoxIcon ad)
        {
            return global::ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show((string)e, (string)o, p, ad);
        }

        /// <summary>
        /// Returns the grid's live selection. Count it with GetCollectionCount and index it with
        /// GetSelectedRowAt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object e)
        {
            return ((System.Windows.Forms.DataGridView)e).SelectedRows;
        }

        /// <summary>
        /// DataGridViewSelectedRowCollection derives from BaseCollection, which is why the result
        /// of GetSelectedRows can be counted here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object e)
        {
            return ((System.Windows.Forms.BaseCollection)e).Count;
        }

        /// <summary>
        /// A Thread can be started only once; starting it again throws ThreadStateException. Code
        /// on that thread reaches controls through BeginControlInvoke or InvokeControlWithArgs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object e)
        {
            ((global::System.Threading.Thread)e).Start();
        }

        /// <summary>
        /// Queues the delegate onto the control's UI thread and returns at once with an
        /// IAsyncResult. Throws InvalidOperationException if the control's handle does not exist
        /// yet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginControlInvoke(object e, object o)
        {
            return ((System.Windows.Forms.Control)e).BeginInvoke((System.Delegate)o);
        }

        /// <summary>
        /// Reads the float 消费金额 of a member. DiscountRecord has a float with the same name, read by
        /// GetLevelThreshold, so the two can be compared directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetMemberSpending(object e)
        {
            return ((global::Membership.MemberRecord)e).消费金额;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetLevelThreshold(object e)
        {
            return ((global::Discounts.DiscountRecord)e).消费金额;
        }

        /// <summary>
        /// Returns 名称 as object; SetMemberLevel casts such a value back to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevelName(object e)
        {
            return ((global::Discounts.DiscountRecord)e).名称;
        }

        /// <summary>
        /// Changes 等级 on the in-memory record only. UpdateMemberRecord is the helper that hands a
        /// record to the repository.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMemberLevel(object e, object o)
        {
            ((global::Membership.MemberRecord)e).等级 = (string)o;
        }

        /// <summary>
        /// Supplies the id that UpdateMemberRecord and DeleteMemberById take as their int argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMemberId(object e)
        {
            return ((global::Membership.MemberRecord)e).MemberId;
        }

        /// <summary>
        /// Calls MemberRepository.UpdateMember with the id first and the record second.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateMemberRecord(object e, int o, object p)
        {
            ((global::Data.MemberRepository)e).UpdateMember(o, (global::Membership.MemberRecord)p);
        }

        /// <summary>
        /// The cast requires exactly List&lt;MemberRecord&gt;; other collection types throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMemberListCount(object e)
        {
            return ((System.Collections.Generic.List<global::Membership.MemberRecord>)e).Count;
        }

        /// <summary>
        /// Runs the delegate on the UI thread and blocks until it returns. p's elements must match
        /// the delegate's parameters, e.g. an (int, string) delegate needs new object[] { 3, "x" }.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeControlWithArgs(object e, object o, object p)
        {
            return ((System.Windows.Forms.Control)e).Invoke((System.Delegate)o, (object[])p);
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object e)
        {
            return ((System.Windows.Forms.DataGridView)e).Rows;
        }

        /// <summary>
        /// Rows.Count includes the blank new row while AllowUserToAddRows is true, so a grid with 5
        /// data rows reports 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGridRowCount(object e)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)e).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileDialogTitle(object e, object o)
        {
            ((global::System.Windows.Forms.FileDialog)e).Title = (string)o;
        }

        /// <summary>
        /// Filter pairs a description and a pattern separated by '|', e.g. "Excel|*.xls".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileDialogFilter(object e, object o)
        {
            ((global::System.Windows.Forms.FileDialog)e).Filter = (string)o;
        }

        /// <summary>
        /// Blocks until the dialog closes. FileName is meaningful only when the result is OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowCommonDialog(object e)
        {
            return ((global::System.Windows.Forms.CommonDialog)e).ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileDialogFileName(object e)
        {
            return ((global::System.Windows.Forms.FileDialog)e).FileName;
        }

        /// <summary>
        /// String != compares by value, ordinally, not by reference. Two nulls count as equal, and
        /// null differs from any non-null string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsStringDifferent(object e, object o)
        {
            return (string)e != (string)o;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExcelWorksheets(object e)
        {
            return ((global::GemBox.Spreadsheet.ExcelFile)e).Worksheets;
        }

        /// <summary>
        /// Creates a new sheet named o in the collection and returns it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddExcelWorksheet(object e, object o)
        {
            return ((global::GemBox.Spreadsheet.ExcelWorksheetCollection)e).Add((string)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorksheetCells(object e)
        {
            return ((global::GemBox.Spreadsheet.ExcelWorksheet)e).Cells;
        }

        /// <summary>
        /// GemBox's CellRange indexer is [row, column], both zero-based, so [0, 0] is A1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object e, int o, int p)
        {
            return ((global::GemBox.Spreadsheet.CellRange)e)[o, p];
        }

        /// <summary>
        /// Zero-based column index; an index outside the collection throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumnAt(object e, int o)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)e)[o];
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnHeaderText(object e)
        {
            return ((System.Windows.Forms.DataGridViewColumn)e).HeaderText;
        }

        /// <summary>
        /// Accepts any object, including null, as the range's value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRangeValue(object e, object o)
        {
            ((global::GemBox.Spreadsheet.AbstractRange)e).Value = o;
        }

        /// <summary>
        /// DataGridView's indexer is [columnIndex, rowIndex], the reverse of GetCellAt. Copying
        /// grid column 2 of row 4 to a sheet with a header row pairs GetGridCellAt(grid, 2, 4) with
        /// GetCellAt(cells, 5, 2).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridCellAt(object e, int o, int p)
        {
            return ((System.Windows.Forms.DataGridView)e)[o, p];
        }

        /// <summary>
        /// Empty cells may hold null or DBNull.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object e)
        {
            return ((System.Windows.Forms.DataGridViewCell)e).Value;
        }

        /// <summary>
        /// Convert.ToString(object) formats with the current culture and turns null or DBNull into
        /// String.Empty, so TrimText can follow it without throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertToText(object e)
        {
            return global::System.Convert.ToString(e);
        }

        /// <summary>
        /// Removes leading and trailing whitespace; a null e throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object e)
        {
            return ((string)e).Trim();
        }

        /// <summary>
        /// SaveXls writes the .xls format whatever extension o has.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveExcelAsXls(object e, object o)
        {
            ((global::GemBox.Spreadsheet.ExcelFile)e).SaveXls((string)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object e)
        {
            return ((System.Exception)e).Message;
        }

        /// <summary>
        /// Convert.ToString(string) returns its argument unchanged, null included, so only the
        /// static type changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NormalizeText(object e)
        {
            return System.Convert.ToString((string)e);
        }

        /// <summary>
        /// Single-argument form: no caption, with an OK button only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowMessage(object e)
        {
            return global::ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show((string)e);
        }

        /// <summary>
        /// Shows the form modally with o as owner, so it stays above that window until closed.
        /// ShowOwnedFormDialog makes the same call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowFormDialogWithOwner(object e, object o)
        {
            return ((System.Windows.Forms.Form)e).ShowDialog((System.Windows.Forms.IWin32Window)o);
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemText(object e)
        {
            return ((System.Windows.Forms.ToolStripItem)e).Text;
        }

        /// <summary>
        /// Setting DataSource rebinds anything bound to this BindingSource, such as a grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBindingDataSource(object e, object o)
        {
            ((global::System.Windows.Forms.BindingSource)e).DataSource = o;
        }

        /// <summary>
        /// Returns the TextBox hosted inside the tool strip item, which exposes members such as
        /// SelectAll.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripTextBox(object e)
        {
            return ((System.Windows.Forms.ToolStripTextBox)e).TextBox;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectAllText(object e)
        {
            ((global::System.Windows.Forms.TextBoxBase)e).SelectAll();
        }

        /// <summary>
        /// KeyChar is the typed character, e.g. '\r' when Enter is pressed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetPressedKeyChar(object e)
        {
            return ((System.Windows.Forms.KeyPressEventArgs)e).KeyChar;
        }

        /// <summary>
        /// Local time, not UTC.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.DateTime GetCurrentTime()
        {
            return global::System.DateTime.Now;
        }

        /// <summary>
        /// Concat converts each element with ToString and treats null elements as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object e)
        {
            return global::System.String.Concat((object[])e);
        }

        /// <summary>
        /// Returns the member's 生日 boxed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemberBirthday(object e)
        {
            return ((global::Membership.MemberRecord)e).生日;
        }

        /// <summary>
        /// Ordinal instance Equals: a null o gives false, a null e throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object e, object o)
        {
            return ((string)e).Equals((string)o);
        }

        /// <summary>
        /// ArrayList.Add returns the index the item was stored at, e.g. 0 for the first item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToArrayList(object e, object o)
        {
            return ((System.Collections.ArrayList)e).Add(o);
        }

        /// <summary>
        /// Debug.WriteLine is conditional on DEBUG, so nothing is written unless this assembly is
        /// compiled with DEBUG defined.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteDebugLine(object e)
        {
            global::System.Diagnostics.Debug.WriteLine((string)e);
        }

        /// <summary>
        /// An index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetArrayListItem(object e, int o)
        {
            return ((System.Collections.ArrayList)e)[o];
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetArrayListCount(object e)
        {
            return ((System.Collections.ArrayList)e).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowOwnedFormDialog(object e, object o)
        {
            return ((System.Windows.Forms.Form)e).ShowDialog((System.Windows.Forms.IWin32Window)o);
        }

        /// <summary>
        /// Calls MemberRepository.GetTotalAmount and returns its float.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetRecordValue(object e)
        {
            return ((global::Data.MemberRepository)e).GetTotalAmount();
        }

        /// <summary>
        /// The directory of the running executable, without a trailing separator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return global::System.Windows.Forms.Application.StartupPath;
        }

        /// <summary>
        /// No separator is inserted: "dir" + "name.xml" gives "dirname.xml".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object e, object o)
        {
            return global::System.String.Concat((string)e, (string)o);
        }

        /// <summary>
        /// Loads and parses the file at path o; a malformed file throws XmlException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadXmlDocument(object e, object o)
        {
            ((global::System.Xml.XmlDocument)e).Load((string)o);
        }

        /// <summary>
        /// Evaluates an XPath and returns the first match, or null when nothing matches; passing
        /// that null to GetXmlNodeText then throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectXmlNode(object e, object o)
        {
            return ((System.Xml.XmlNode)e).SelectSingleNode((string)o);
        }

        /// <summary>
        /// InnerText concatenates the text of all descendant nodes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmlNodeText(object e)
        {
            return ((System.Xml.XmlNode)e).InnerText;
        }

        /// <summary>
        /// Convert.ToInt32(string) maps "42" to 42 and null to 0. It throws FormatException for
        /// "4.2" and OverflowException outside the int range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInteger(object e)
        {
            return global::System.Convert.ToInt32((string)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnWidth(object e)
        {
            return ((System.Windows.Forms.DataGridViewColumn)e).Width;
        }

        /// <summary>
        /// Setting InnerText replaces all of the node's children with one text node.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetXmlNodeText(object e, object o)
        {
            ((System.Xml.XmlNode)e).InnerText = (string)o;
        }

        /// <summary>
        /// Writes the document to path o, overwriting any existing file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveXmlDocument(object e, object o)
        {
            ((global::System.Xml.XmlDocument)e).Save((string)o);
        }

        /// <summary>
        /// Modal form with no explicit owner.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static global::System.Windows.Forms.DialogResult ShowFormDialog(object e)
        {
            return ((System.Windows.Forms.Form)e).ShowDialog();
        }

        /// <summary>
        /// Calls MemberRepository.DeleteMember with the id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteMemberById(object e, int o)
        {
            ((global::Data.MemberRepository)e).DeleteMember(o);
        }

        /// <summary>
        /// Zero-based index into the selection from GetSelectedRows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAt(object e, int o)
        {
            return ((System.Windows.Forms.DataGridViewSelectedRowCollection)e)[o];
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object e)
        {
            return ((System.Windows.Forms.DataGridViewRow)e).Cells;
        }

        /// <summary>
        /// Looks up the cell by column Name, not header text; an unknown name throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object e, object o)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)e)[(string)o];
        }

        /// <summary>
        /// Calls MemberRepository.GetMemberByCardNo with o as the string key and returns its result
        /// untyped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindRecordByKey(object e, object o)
        {
            return ((global::Data.MemberRepository)e).GetMemberByCardNo((string)o);
        }

        /// <summary>
        /// Reads the bool 会员等级管理 from a CheckoutRecord.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsMembershipLevelManaged(object e)
        {
            return ((global::PosSystem.CheckoutRecord)e).会员等级管理;
        }

        /// <summary>
        /// Select activates the control, moving keyboard focus to it when it can take focus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectControl(object e)
        {
            ((System.Windows.Forms.Control)e).Select();
        }
    }
}

#pragma warning restore 1591
