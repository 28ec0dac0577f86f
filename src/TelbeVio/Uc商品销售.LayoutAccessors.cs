/*
 * Provides the sale control's event handlers and a set of static helpers that it uses to build and
 * drive its form. The instance handlers take the sender and event arguments, drop them, and
 * forward to sale routines elsewhere in the class; only the discount handler has logic of its own,
 * which checks the grid selection before it edits the first selected row. Each static helper takes
 * untyped object arguments and casts them to a WinForms, Krypton or data type. It then makes one
 * property assignment, event subscription or call, such as a layout, grid, tool strip, button,
 * timer or dialog operation. Passing the wrong kind of object raises InvalidCastException at the
 * cast instead of a compile-time error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Localization;
using SkenuoBlocs;

namespace TelbeVio
{
	public partial class Uc商品销售 : UserControl
	{
		/// <summary>
		/// Runs before a save: writes two cells of the first selected grid row, then recomputes the
		/// totals so the saved sale reflects the change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnZeroDiscountClick(object e, EventArgs o)
		{
			// SelectedRows holds rows only when whole rows are selected, for example with
			// FullRowSelect set through SetSelectionMode. In CellSelect mode it stays empty and
			// the handler returns here without writing anything. This check also ensures that the
			// index 0 lookups below always have a row to read.
			if (GetCount(GetSelectedRows(salesGrid)) == 0)
			{
				return;
			}
			// The selected-rows collection is fetched again for each write instead of being
			// cached. The target column is found by the name stored in StringTable entry 116110,
			// and the value written is the double 0, not an integer.
			SetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(salesGrid), 0)), StringTable.GetString(116110)), 0d);
			// A second column, named by entry 116118, receives the string from entry 116126. Both
			// writes go to the same first selected row.
			SetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(salesGrid), 0)), StringTable.GetString(116118)), StringTable.GetString(116126));
			// This runs only after both cell writes, so the totals are computed from the updated
			// values rather than the old ones.
			RefreshTotals();
		}

		/// <summary>
		/// Ignores the sender and event arguments; the click only opens the sale editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenEditorClick(object e, EventArgs o)
		{
			OpenSaleEditor();
		}

		/// <summary>
		/// This handler opens the item picker through ShowItemSelector; nothing else is refreshed
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenItemPickerClick(object e, EventArgs o)
		{
			ShowItemSelector();
		}

		/// <summary>
		/// Only the KeyPressEventArgs is passed on, so OnBarcodeKeyPress can set Handled on the
		/// same object the control will inspect; the sender is discarded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleKeyPress(object e, KeyPressEventArgs o)
		{
			OnBarcodeKeyPress(o);
		}

		/// <summary>
		/// Resets the sale form whenever this load handler fires, discarding any state the form
		/// held before.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleGridLoad(object e, EventArgs o)
		{
			ResetSaleForm();
		}

		/// <summary>
		/// Save click handler; OnZeroDiscountClick is a separate handler, and nothing here
		/// calls it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleSaveClick(object e, EventArgs o)
		{
			SaveSale();
		}

		/// <summary>
		/// Delegate.Combine returns the other operand when one is null and null when both are. It
		/// throws ArgumentException when the two delegate types differ. For example, combining
		/// handler A with handler B yields a delegate that invokes A and then B.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombineHandlers(object e, object o)
		{
			return Delegate.Combine((Delegate)e, (Delegate)o);
		}

		/// <summary>
		/// Delegate.Remove removes the last occurrence of the second delegate's invocation list
		/// from the first. If that list is not found, the first delegate comes back unchanged. If
		/// nothing remains after removal, the result is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveHandler(object e, object o)
		{
			return Delegate.Remove((Delegate)e, (Delegate)o);
		}

		/// <summary>
		/// The parameters match a RowPostPaint handler's sender and event arguments, and the call
		/// passes them on to 绘制行号 on the given SkDataGridView.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PaintRowNumbers(object e, object o, object p)
		{
			((SkDataGridView)e).绘制行号((DataGridView)o, (DataGridViewRowPostPaintEventArgs)p);
		}

		/// <summary>
		/// A null argument throws NullReferenceException at the Dispose call, and an object that
		/// does not implement IDisposable throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object e)
		{
			((IDisposable)e).Dispose();
		}

		/// <summary>
		/// Returns false when the pending cell edit could not be committed, so a caller can tell
		/// whether the grid still holds uncommitted input.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndGridEdit(object e)
		{
			return ((DataGridView)e).EndEdit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedRows(object e)
		{
			return ((DataGridView)e).SelectedRows;
		}

		/// <summary>
		/// Accepts any collection derived from BaseCollection, including the selected-row
		/// collection from GetSelectedRows. A zero result is what makes the discount handler return
		/// early.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object e)
		{
			return ((BaseCollection)e).Count;
		}

		/// <summary>
		/// The first string is the message text and the second is the caption. The returned
		/// DialogResult reports which button the user pressed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object e, object o, MessageBoxButtons p, MessageBoxIcon ad)
		{
			return KryptonMessageBox.Show((string)e, (string)o, p, ad);
		}

		/// <summary>
		/// Shows the form modally with the second argument as its owner window and blocks until the
		/// form closes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogOn(object e, object o)
		{
			return ((Form)e).ShowDialog((IWin32Window)o);
		}

		/// <summary>
		/// SuspendLayout calls are counted, so each one needs a matching ResumeLayout before layout
		/// logic runs again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object e)
		{
			((Control)e).SuspendLayout();
		}

		/// <summary>
		/// BeginInit defers initialization until a matching EndInit call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginVisualPanelInit(object e)
		{
			((VisualPanel)e).BeginInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object e)
		{
			((System.ComponentModel.ISupportInitialize)e).BeginInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginComboBoxInit(object e)
		{
			((KryptonComboBox)e).BeginInit();
		}

		/// <summary>
		/// Performs the same SuspendLayout call as SuspendControlLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayoutNow(object e)
		{
			((Control)e).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object e, AnchorStyles o)
		{
			((Control)e).Anchor = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object e, DockStyle o)
		{
			((Control)e).Dock = o;
		}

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

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object e, object o)
		{
			((ToolStripItemCollection)e).AddRange((ToolStripItem[])o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object e, Point o)
		{
			((Control)e).Location = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object e, object o)
		{
			((Control)e).Name = (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object e, Size o)
		{
			((Control)e).Size = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object e, int o)
		{
			((Control)e).TabIndex = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object e, object o)
		{
			return ((ResourceManager)e).GetObject((string)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImage(object e, object o)
		{
			((ToolStripItem)e).Image = (Image)o;
		}

		/// <summary>
		/// Used as a transparency key, so pixels of this exact color in an item image are drawn
		/// transparent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color MagentaColor()
		{
			return Color.Magenta;
		}

		/// <summary>
		/// When the item draws its image, every pixel matching this color is left transparent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageTransparentColor(object e, Color o)
		{
			((ToolStripItem)e).ImageTransparentColor = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemName(object e, object o)
		{
			((ToolStripItem)e).Name = (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemSize(object e, Size o)
		{
			((ToolStripItem)e).Size = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemText(object e, object o)
		{
			((ToolStripItem)e).Text = (string)o;
		}

		/// <summary>
		/// The handler is added with +=, so calling this twice with the same handler makes each
		/// click run it twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItemClick(object e, object o)
		{
			((ToolStripItem)e).Click += (EventHandler)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRightToLeftAutoMirrorImage(object e, bool o)
		{
			((ToolStripItem)e).RightToLeftAutoMirrorImage = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShortcutKeys(object e, Keys o)
		{
			((ToolStripMenuItem)e).ShortcutKeys = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTimerEnabled(object e, bool o)
		{
			((Timer)e).Enabled = o;
		}

		/// <summary>
		/// The value is in milliseconds. WinForms Timer rejects values below 1 with
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTimerInterval(object e, int o)
		{
			((Timer)e).Interval = o;
		}

		/// <summary>
		/// WinForms Timer ticks are raised on the UI thread, so the handler can touch controls
		/// directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTimerTick(object e, object o)
		{
			((Timer)e).Tick += (EventHandler)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object e)
		{
			return ((Control)e).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object e, object o)
		{
			((Control.ControlCollection)e).Add((Control)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLabelStateCommon(object e)
		{
			return ((KryptonLabel)e).StateCommon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetShortText(object e)
		{
			return ((PaletteContent)e).ShortText;
		}

		/// <summary>
		/// Builds an opaque color from red, green and blue values, each in the range 0 to 255. For
		/// example, (255, 0, 0) gives opaque red, and a value outside that range throws
		/// ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color CreateColorFromArgb(int e, int o, int p)
		{
			return Color.FromArgb(e, o, p);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextColor(object e, Color o)
		{
			((PaletteContentText)e).Color1 = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLabelValues(object e)
		{
			return ((KryptonLabel)e).Values;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelText(object e, object o)
		{
			((LabelValues)e).Text = (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelStateCommon(object e)
		{
			return ((KryptonPanel)e).StateCommon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object e, Color o)
		{
			((PaletteBack)e).Color1 = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color WhiteColor()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextFont(object e, object o)
		{
			((PaletteContentText)e).Font = (Font)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color YellowColor()
		{
			return Color.Yellow;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetButtonSpecs(object e)
		{
			return ((KryptonTextBox)e).ButtonSpecs;
		}

		/// <summary>
		/// AddRange appends the button specs in array order, after any specs already on the text
		/// box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddButtonSpecs(object e, object o)
		{
			((ButtonSpecCollection<ButtonSpecAny>)e).AddRange((ButtonSpecAny[])o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStateActive(object e)
		{
			return ((KryptonTextBox)e).StateActive;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTripleStateContent(object e)
		{
			return ((PaletteInputControlTripleStates)e).Content;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContentStatesFont(object e, object o)
		{
			((PaletteInputControlContentStates)e).Font = (Font)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddKeyPress(object e, object o)
		{
			((Control)e).KeyPress += (KeyPressEventHandler)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object e, object o)
		{
			((ButtonSpec)e).Image = (Image)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonText(object e, object o)
		{
			((ButtonSpec)e).Text = (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonType(object e, PaletteButtonSpecStyle o)
		{
			((ButtonSpecAny)e).Type = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonUniqueName(object e, object o)
		{
			((ButtonSpec)e).UniqueName = (string)o;
		}

		/// <summary>
		/// Like the other event helpers, this subscribes with += and never removes a handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddButtonClick(object e, object o)
		{
			((ButtonSpec)e).Click += (EventHandler)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContentStatesColor(object e, Color o)
		{
			((PaletteInputControlContentStates)e).Color1 = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetButtonValues(object e)
		{
			return ((KryptonButton)e).Values;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetValuesImage(object e, object o)
		{
			((ButtonValues)e).Image = (Image)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetValuesText(object e, object o)
		{
			((ButtonValues)e).Text = (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlClick(object e, object o)
		{
			((Control)e).Click += (EventHandler)o;
		}

		/// <summary>
		/// When true, the grid shows an empty new-record row at the bottom.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToAddRows(object e, bool o)
		{
			((DataGridView)e).AllowUserToAddRows = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellStyleBackColor(object e, Color o)
		{
			((DataGridViewCellStyle)e).BackColor = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAlternatingRowsStyle(object e, object o)
		{
			((DataGridView)e).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSizeColumnsMode(object e, DataGridViewAutoSizeColumnsMode o)
		{
			((DataGridView)e).AutoSizeColumnsMode = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumns(object e)
		{
			return ((DataGridView)e).Columns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddColumns(object e, object o)
		{
			((DataGridViewColumnCollection)e).AddRange((DataGridViewColumn[])o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContextMenuStrip(object e, object o)
		{
			((Control)e).ContextMenuStrip = (ContextMenuStrip)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEditMode(object e, DataGridViewEditMode o)
		{
			((DataGridView)e).EditMode = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridStyles(object e)
		{
			return ((KryptonDataGridView)e).GridStyles;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyle(object e, DataGridViewStyle o)
		{
			((DataGridViewStyles)e).Style = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBackground(object e, PaletteBackStyle o)
		{
			((DataGridViewStyles)e).StyleBackground = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleColumn(object e, GridStyle o)
		{
			((DataGridViewStyles)e).StyleColumn = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleDataCells(object e, GridStyle o)
		{
			((DataGridViewStyles)e).StyleDataCells = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleRow(object e, GridStyle o)
		{
			((DataGridViewStyles)e).StyleRow = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowTemplate(object e)
		{
			return ((DataGridView)e).RowTemplate;
		}

		/// <summary>
		/// Applied to the grid's RowTemplate, this sets the height that rows created afterwards
		/// copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeight(object e, int o)
		{
			((DataGridViewRow)e).Height = o;
		}

		/// <summary>
		/// This setting decides whether GetSelectedRows can return anything. Only row-level
		/// selection, as with FullRowSelect, fills SelectedRows; cell selection leaves it empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectionMode(object e, DataGridViewSelectionMode o)
		{
			((DataGridView)e).SelectionMode = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCellFormatting(object e, object o)
		{
			((DataGridView)e).CellFormatting += (DataGridViewCellFormattingEventHandler)o;
		}

		/// <summary>
		/// CellValueChanged fires after a cell's value is committed, including values set from
		/// code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCellValueChanged(object e, object o)
		{
			((DataGridView)e).CellValueChanged += (DataGridViewCellEventHandler)o;
		}

		/// <summary>
		/// A handler with the same argument shape as PaintRowNumbers can be attached here, so it
		/// runs after each row is painted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRowPostPaint(object e, object o)
		{
			((DataGridView)e).RowPostPaint += (DataGridViewRowPostPaintEventHandler)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDropDownStyle(object e, ComboBoxStyle o)
		{
			((KryptonComboBox)e).DropDownStyle = o;
		}
	}
}
