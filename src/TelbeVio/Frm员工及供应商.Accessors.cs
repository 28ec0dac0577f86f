/*
 * Holds the save path for a staff record, the click handlers, a reader that turns selected grid
 * rows into Supplier objects, and a long set of static helpers that each take object arguments,
 * cast them to a WinForms, Krypton or repository type and forward one call. SaveRecord reads the
 * staff text boxes through these helpers, checks the selection, the required fields and code
 * uniqueness against the dataSourceProvider repository, then copies the fields onto the current
 * ContactRecord and updates it by id. RefreshGrid reloads recordBindingSource from dataService,
 * while GetSelectedSuppliers copies mainGrid's selected rows into new Supplier objects. Most
 * helpers cast without checking, so an argument of the wrong type throws InvalidCastException at
 * the call.
 */
using ComponentFactory.Krypton.Toolkit;
using Contacts;
using Localization;
using SkenuoBlocs;
using SupplierModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelbeVio
{
	public partial class Frm员工及供应商 : KryptonForm
	{
		/// <summary>
		/// Validates and saves the staff record under edit, and each failed check shows a message
		/// or returns with nothing written. The checks run in this order: StringTable.Check(108),
		/// at least one selected row in listGrid, a non-empty name and code, then the
		/// code-uniqueness lookup. Only after all of them pass are the six fields copied onto the
		/// current ContactRecord, sent to UpdateRecord and followed by RefreshBindingList.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SaveRecord()
		{
			// Returns silently, with no message shown, when StringTable.Check(108) is false.
			if (!StringTable.Check(108))
			{
				return;
			}
			// CountItems reads the Count of listGrid's SelectedRows, so a grid with nothing
			// selected stops here before any text box is read.
			if (CountItems(GetSelectedRows(this.listGrid)) == 0)
			{
				ShowMessage(StringTable.GetString(17890), StringTable.GetString(17924), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Both values go through NormalizeText first, so a field holding only spaces, such as
			// "   ", trims to "" and is rejected like an empty one.
			if (TextEquals(NormalizeText(GetControlText(this.staffNameTextBox)), string.Empty) || TextEquals(NormalizeText(GetControlText(this.staffCodeTextBox)), string.Empty))
			{
				ShowMessage(StringTable.GetString(17934), StringTable.GetString(17962), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// The results of ReadSelectedStaff are copied into a new list, and its first element
			// becomes the current staff record that every later setter and the update act on.
			List<ContactRecord> list = new List<ContactRecord>(ReadSelectedStaff());
			SetCurrentStaff(list[0]);
			// A null result means no other record already uses this code under a different id, so
			// saving is allowed. The current record's id is passed in, so keeping its own
			// unchanged code does not count as a duplicate.
			if (FindOtherWithCode(this.dataSourceProvider, GetEntityId(GetCurrentStaff()), NormalizeText(GetControlText(this.staffCodeTextBox))) == null)
			{
				// Each field is read and trimmed again from its own text box, so stored values
				// carry no leading or trailing spaces. Phone, address, duty and remark are not
				// checked and may be stored empty.
				SetStaffCode(GetCurrentStaff(), NormalizeText(GetControlText(this.staffCodeTextBox)));
				SetStaffName(GetCurrentStaff(), NormalizeText(GetControlText(this.staffNameTextBox)));
				SetStaffPhone(GetCurrentStaff(), NormalizeText(GetControlText(this.staffPhoneTextBox)));
				SetStaffAddress(GetCurrentStaff(), NormalizeText(GetControlText(this.staffAddressTextBox)));
				SetStaffDuty(GetCurrentStaff(), NormalizeText(GetControlText(this.staffDutyTextBox)));
				SetStaffRemark(GetCurrentStaff(), NormalizeText(GetControlText(this.staffRemarkTextBox)));
				// The id given to UpdateRecord is the current record's own Id, the same value used
				// in the duplicate lookup above.
				UpdateRecord(this.dataSourceProvider, GetEntityId(GetCurrentStaff()), GetCurrentStaff());
				// Runs only after UpdateRecord returns, so if the update throws, the list is not
				// refreshed.
				RefreshBindingList();
			}
			else
			{
				// On a duplicate code nothing is written. The warning is shown, the error provider
				// marks the code box with a message and focus moves to that box so the user can
				// change the code.
				ShowWarning(StringTable.GetString(17972), StringTable.GetString(17990));
				SetError(this.errorProvider, this.staffCodeTextBox, StringTable.GetString(18000));
				FocusControl(this.staffCodeTextBox);
			}
		}

		/// <summary>
		/// Turns off column generation on mainGrid before replacing recordBindingSource's data with
		/// the result of dataService.GetAll().
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void RefreshGrid()
		{
			this.mainGrid.AutoGenerateColumns = false;
			this.recordBindingSource.DataSource = this.dataService.GetAll();
		}

		/// <summary>
		/// Builds a new Supplier for each entry of mainGrid.SelectedRows, in the collection's
		/// order, reading six cells by column names taken from StringTable; an empty selection
		/// gives an empty list. Convert.ToInt32 turns a null cell into 0 and throws FormatException
		/// on non-numeric text, and Convert.ToString turns null into "". The objects are fresh
		/// copies, so changing them leaves the grid untouched.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private List<Supplier> GetSelectedSuppliers()
		{
			List<Supplier> list = new List<Supplier>();
			foreach (DataGridViewRow dataGridViewRow in mainGrid.SelectedRows)
			{
				Supplier supplier = new Supplier();
				supplier.ID = Convert.ToInt32(dataGridViewRow.Cells[StringTable.GetString(18014)].Value);
				supplier.名称 = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(18028)].Value);
				supplier.联系人 = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(18042)].Value);
				supplier.电话 = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(18058)].Value);
				supplier.地址 = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(18072)].Value);
				supplier.备注 = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(18086)].Value);
				list.Add(supplier);
			}
			return list;
		}

		/// <summary>
		/// Forwards to DeleteSelectedEntries and ignores the sender and event arguments.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnAddClicked(object e, EventArgs o)
		{
			this.DeleteSelectedEntries();
		}

		/// <summary>
		/// Forwards to DeleteSelectedRecords with no checks of its own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnDeleteClicked(object e, EventArgs o)
		{
			this.DeleteSelectedRecords();
		}

		/// <summary>
		/// Forwards to SaveStaff.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnEditClicked(object e, EventArgs o)
		{
			this.SaveStaff();
		}

		/// <summary>
		/// Forwards to SubmitStaffForm.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnRefreshClicked(object e, EventArgs o)
		{
			this.SubmitStaffForm();
		}

		/// <summary>
		/// Forwards to SearchEntries.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnSearchClicked(object e, EventArgs o)
		{
			this.SearchEntries();
		}

		/// <summary>
		/// Forwards to SaveRecord, which runs every validation step itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnSaveClicked(object e, EventArgs o)
		{
			this.SaveRecord();
		}

		/// <summary>
		/// Casts to BaseCollection, which DataGridViewSelectedRowCollection derives from, so it can
		/// count the collection returned by GetSelectedRows.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int CountItems(object object_0)
		{
			return ((BaseCollection)object_0).Count;
		}

		/// <summary>
		/// Returns the grid's SelectedRows collection as object, for CountItems and
		/// GetSelectedRowAt.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedRows(object object_0)
		{
			return ((DataGridView)object_0).SelectedRows;
		}

		/// <summary>
		/// The index must be from 0 to Count - 1, or the collection's indexer throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedRowAt(object object_0, int int_1)
		{
			return ((DataGridViewSelectedRowCollection)object_0)[int_1];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCells(object object_0)
		{
			return ((DataGridViewRow)object_0).Cells;
		}

		/// <summary>
		/// Looks up a cell by column Name, not by header text. GetCells, GetCellByName and
		/// GetCellValue chain together to get from a row to one cell's raw value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCellByName(object object_0, object object_1)
		{
			return ((DataGridViewCellCollection)object_0)[(string)object_1];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCellValue(object object_0)
		{
			return ((DataGridViewCell)object_0).Value;
		}

		/// <summary>
		/// Convert.ToString turns a null input into an empty string, so the result is never null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ToStringValue(object object_0)
		{
			return Convert.ToString(object_0);
		}

		/// <summary>
		/// The second argument must be a string or null, and any other type throws
		/// InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetText(object object_0, object object_1)
		{
			((Control)object_0).Text = (string)object_1;
		}

		/// <summary>
		/// Forwards a RowPostPaint event to SkDataGridView's 绘制行号, with the grid and the event
		/// arguments cast to their real types.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DrawRowNumbers(object object_0, object object_1, object object_2)
		{
			((SkDataGridView)object_0).绘制行号((DataGridView)object_1, (DataGridViewRowPostPaintEventArgs)object_2);
		}

		/// <summary>
		/// Disposes whatever IDisposable is passed in.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object object_0)
		{
			((IDisposable)object_0).Dispose();
		}

		/// <summary>
		/// Reaches the form's base disposal through DisposeBase, taking a form instance and the
		/// disposing flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeForm(object object_0, bool bool_1)
		{
			((Frm员工及供应商)object_0).DisposeBase(bool_1);
		}

		/// <summary>
		/// base.Dispose is a non-virtual call, so it runs KryptonForm's Dispose(bool) even if this
		/// form declares its own override.
		/// </summary>
		private void DisposeBase(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Passes the text and then the caption to KryptonMessageBox.Show and returns the button
		/// pressed; the callers in this file ignore that result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object object_0, object object_1, MessageBoxButtons messageBoxButtons_2, MessageBoxIcon messageBoxIcon_3)
		{
			return KryptonMessageBox.Show((string)object_0, (string)object_1, messageBoxButtons_2, messageBoxIcon_3);
		}

		/// <summary>
		/// Ordinal, case-sensitive comparison in which two nulls are equal but null does not equal
		/// "".
		/// </summary>
		internal static bool TextEquals(object object_0, object object_1) => (string)object_0 == (string)object_1;
		/// <summary>
		/// Converts any value to a string and trims whitespace at both ends. Null becomes "", so
		/// Trim is never called on null.
		/// </summary>
		internal static object NormalizeText(object object_0) => Convert.ToString(object_0).Trim();
		/// <summary>
		/// Reads a control's Text unchanged; SaveRecord always passes the result through
		/// NormalizeText.
		/// </summary>
		internal static object GetControlText(object object_0) => ((Control)object_0).Text;
		/// <summary>
		/// Returns the repository's result as object, so SaveRecord can only test it against null.
		/// </summary>
		internal static object FindOtherWithCode(object object_0, int int_1, object object_2) => ((ContactDataAccess.ContactRepository)object_0).FindByIdAndNumber(int_1, (string)object_2);
		/// <summary>
		/// Each of the six setters here casts the record to ContactRecord and assigns one field,
		/// and the value must already be a string.
		/// </summary>
		internal static void SetStaffCode(object object_0, object object_1) => ((ContactRecord)object_0).编号 = (string)object_1;
		internal static void SetStaffName(object object_0, object object_1) => ((ContactRecord)object_0).姓名 = (string)object_1;
		internal static void SetStaffPhone(object object_0, object object_1) => ((ContactRecord)object_0).电话 = (string)object_1;
		internal static void SetStaffAddress(object object_0, object object_1) => ((ContactRecord)object_0).地址 = (string)object_1;
		internal static void SetStaffDuty(object object_0, object object_1) => ((ContactRecord)object_0).职务 = (string)object_1;
		internal static void SetStaffRemark(object object_0, object object_1) => ((ContactRecord)object_0).备注 = (string)object_1;
		/// <summary>
		/// Calls the repository update with the id given separately from the record.
		/// </summary>
		internal static void UpdateRecord(object object_0, int int_1, object object_2) => ((ContactDataAccess.ContactRepository)object_0).UpdateContact(int_1, (ContactRecord)object_2);
		/// <summary>
		/// Fixes the buttons to OK and the icon to Warning.
		/// </summary>
		internal static DialogResult ShowWarning(object object_0, object object_1) => ShowMessage(object_0, object_1, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		/// <summary>
		/// A non-empty message shows the error icon beside the control, and an empty string clears
		/// it.
		/// </summary>
		internal static void SetError(object object_0, object object_1, object object_2) => ((ErrorProvider)object_0).SetError((Control)object_1, (string)object_2);
		/// <summary>
		/// Returns false when the control cannot take focus, for example when it is hidden or
		/// disabled; SaveRecord ignores this result.
		/// </summary>
		internal static bool FocusControl(object object_0) => ((Control)object_0).Focus();

		/// <summary>A failed save or delete is logged and shown; the list is left as it was.</summary>
		private void ReleaseHandle(Exception exception)
		{
			// Logs the exception before opening the modal box, so the error is recorded even while
			// the box stays open.
			Logging.ErrorLogger.Log(exception);
			ShowMessage(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Reads ContactRecord.Id, which is used both for the duplicate lookup and as the update
		/// key.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetEntityId(object object_0)
		{
			return ((ContactRecord)object_0).Id;
		}

		/// <summary>
		/// Deletes the contact with the given id through the repository's DeleteContact and changes
		/// no page or view state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCurrentPage(object object_0, int int_1)
		{
			((ContactDataAccess.ContactRepository)object_0).DeleteContact(int_1);
		}

		/// <summary>
		/// BeginInit must be matched by a later EndInit on the same panel.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BeginInitPanel(object object_0)
		{
			((VisualPanel)object_0).BeginInit();
		}

		/// <summary>
		/// SuspendLayout defers layout until a matching ResumeLayout call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendPanelLayout(object object_0)
		{
			((Control)object_0).SuspendLayout();
		}

		/// <summary>
		/// Works for any ISupportInitialize component, such as a grid, and must be paired with
		/// EndInit.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BeginInitComponent(object object_0)
		{
			((ISupportInitialize)object_0).BeginInit();
		}

		/// <summary>
		/// Does the same as SuspendPanelLayout, calling SuspendLayout on any Control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object object_0)
		{
			((Control)object_0).SuspendLayout();
		}

		/// <summary>
		/// Returns the child collection that AddControl expects as its first argument.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControls(object object_0)
		{
			return ((Control)object_0).Controls;
		}

		/// <summary>
		/// Adding a control makes the collection's owner its parent, which moves a control that
		/// already had another parent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControl(object object_0, object object_1)
		{
			((Control.ControlCollection)object_0).Add((Control)object_1);
		}

		/// <summary>
		/// The docking order among siblings follows their order in the parent's Controls
		/// collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDock(object object_0, DockStyle dockStyle_1)
		{
			((Control)object_0).Dock = dockStyle_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLocation(object object_0, Point point_1)
		{
			((Control)object_0).Location = point_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetName(object object_0, object object_1)
		{
			((Control)object_0).Name = (string)object_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSize(object object_0, Size size_1)
		{
			((Control)object_0).Size = size_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object object_0, int int_1)
		{
			((Control)object_0).TabIndex = int_1;
		}

		/// <summary>
		/// Alpha is fixed at 255, and each component must be from 0 to 255 or Color.FromArgb throws
		/// ArgumentException; for example, FromRgb(255, 0, 0) gives opaque red.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color FromRgb(int int_0, int int_1, int int_2)
		{
			return Color.FromArgb(int_0, int_1, int_2);
		}

		/// <summary>
		/// Applies only to TabControlEx, and the cast fails for a plain TabControl.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetArrowColor(object object_0, Color color_1)
		{
			((TabControlEx)object_0).ArrowColor = color_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object object_0, Color color_1)
		{
			((Control)object_0).BackColor = color_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBaseColor(object object_0, Color color_1)
		{
			((TabControlEx)object_0).BaseColor = color_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBorderColor(object object_0, Color color_1)
		{
			((TabControlEx)object_0).BorderColor = color_1;
		}

		/// <summary>
		/// Sets the width and height of the tab headers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabItemSize(object object_0, Size size_1)
		{
			((TabControl)object_0).ItemSize = size_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabMultiline(object object_0, bool bool_1)
		{
			((TabControl)object_0).Multiline = bool_1;
		}

		/// <summary>
		/// The index must be a valid tab index, or the TabControl throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabSelectedIndex(object object_0, int int_1)
		{
			((TabControl)object_0).SelectedIndex = int_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object object_0, Point point_1)
		{
			((TabPage)object_0).Location = point_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPadding(object object_0, Padding padding_1)
		{
			((Control)object_0).Padding = padding_1;
		}

		/// <summary>
		/// Sets the tab page's place in the keyboard tab order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabPageIndex(object object_0, int int_1)
		{
			((TabPage)object_0).TabIndex = int_1;
		}

		/// <summary>
		/// Krypton labels keep their text in Values, so label text is set through GetLabelValues
		/// and then SetLabelText rather than Control.Text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLabelValues(object object_0)
		{
			return ((KryptonLabel)object_0).Values;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelText(object object_0, object object_1)
		{
			((LabelValues)object_0).Text = (string)object_1;
		}

		/// <summary>
		/// A value of true adds an empty new-row line at the end of the grid.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToAddRows(object object_0, bool bool_1)
		{
			((DataGridView)object_0).AllowUserToAddRows = bool_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToDeleteRows(object object_0, bool bool_1)
		{
			((DataGridView)object_0).AllowUserToDeleteRows = bool_1;
		}

		/// <summary>
		/// Should be false before a data source is assigned, as RefreshGrid does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoGenerateColumns(object object_0, bool bool_1)
		{
			((DataGridView)object_0).AutoGenerateColumns = bool_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoSizeColumnsMode(object object_0, DataGridViewAutoSizeColumnsMode dataGridViewAutoSizeColumnsMode_1)
		{
			((DataGridView)object_0).AutoSizeColumnsMode = dataGridViewAutoSizeColumnsMode_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColumns(object object_0)
		{
			return ((DataGridView)object_0).Columns;
		}

		/// <summary>
		/// The second argument must be a DataGridViewColumn[] array, and any other array type
		/// throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddColumnRange(object object_0, object object_1)
		{
			((DataGridViewColumnCollection)object_0).AddRange((DataGridViewColumn[])object_1);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDataSource(object object_0, object object_1)
		{
			((DataGridView)object_0).DataSource = object_1;
		}

		/// <summary>
		/// Returns the Krypton grid's style object that the SetStyle helpers below write to.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetGridStyles(object object_0)
		{
			return ((KryptonDataGridView)object_0).GridStyles;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGridStyle(object object_0, DataGridViewStyle dataGridViewStyle_1)
		{
			((DataGridViewStyles)object_0).Style = dataGridViewStyle_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleBackground(object object_0, PaletteBackStyle paletteBackStyle_1)
		{
			((DataGridViewStyles)object_0).StyleBackground = paletteBackStyle_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleColumn(object object_0, GridStyle gridStyle_1)
		{
			((DataGridViewStyles)object_0).StyleColumn = gridStyle_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleDataCells(object object_0, GridStyle gridStyle_1)
		{
			((DataGridViewStyles)object_0).StyleDataCells = gridStyle_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleRow(object object_0, GridStyle gridStyle_1)
		{
			((DataGridViewStyles)object_0).StyleRow = gridStyle_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetGridReadOnly(object object_0, bool bool_1)
		{
			((DataGridView)object_0).ReadOnly = bool_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRowTemplate(object object_0)
		{
			return ((DataGridView)object_0).RowTemplate;
		}

		/// <summary>
		/// Applied to the RowTemplate, this height is used for rows added afterwards, while
		/// existing rows keep their height.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRowHeight(object object_0, int int_1)
		{
			((DataGridViewRow)object_0).Height = int_1;
		}

		/// <summary>
		/// SelectedRows, which SaveRecord and GetSelectedSuppliers read, lists only whole selected
		/// rows, so in a cell-select mode clicking a single cell leaves it empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSelectionMode(object object_0, DataGridViewSelectionMode dataGridViewSelectionMode_1)
		{
			((DataGridView)object_0).SelectionMode = dataGridViewSelectionMode_1;
		}

		/// <summary>
		/// Subscribing with +=, so calling this twice with the same handler makes it run twice per
		/// click.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddCellMouseClickHandler(object object_0, object object_1)
		{
			((DataGridView)object_0).CellMouseClick += (DataGridViewCellMouseEventHandler)object_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddRowPostPaintHandler(object object_0, object object_1)
		{
			((DataGridView)object_0).RowPostPaint += (DataGridViewRowPostPaintEventHandler)object_1;
		}

		/// <summary>
		/// Ties the column to a property of the bound item, which is how the column gets data when
		/// AutoGenerateColumns is off.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDataPropertyName(object object_0, object object_1)
		{
			((DataGridViewColumn)object_0).DataPropertyName = (string)object_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHeaderText(object object_0, object object_1)
		{
			((DataGridViewColumn)object_0).HeaderText = (string)object_1;
		}

		/// <summary>
		/// The column Name is the key that GetSelectedSuppliers and GetCellByName use to look up
		/// cells.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColumnName(object object_0, object object_1)
		{
			((DataGridViewColumn)object_0).Name = (string)object_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBandReadOnly(object object_0, bool bool_1)
		{
			((DataGridViewBand)object_0).ReadOnly = bool_1;
		}

		/// <summary>
		/// A hidden column stays in Columns, so name lookups on its cells still work.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBandVisible(object object_0, bool bool_1)
		{
			((DataGridViewBand)object_0).Visible = bool_1;
		}

		/// <summary>
		/// The second argument must be a Font.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFont(object object_0, object object_1)
		{
			((Control)object_0).Font = (Font)object_1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetItems(object object_0)
		{
			return ((ToolStrip)object_0).Items;
		}

		/// <summary>
		/// The second argument must be a ToolStripItem[] array, and the items are added in array
		/// order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddItemRange(object object_0, object object_1)
		{
			((ToolStripItemCollection)object_0).AddRange((ToolStripItem[])object_1);
		}
	}
}
