/*
 * Thin static wrappers that each take their target as a plain object, cast it to a concrete
 * WinForms, Krypton, XML or inventory type, and forward exactly one property read or write, event
 * subscription or method call. Several chain into paths: a grid's Columns or Rows collection is
 * fetched and then filled, a row is indexed and its Cells searched by column name, and an
 * enumerator is stepped and read. Every cast is unchecked, so an argument of the wrong type throws
 * InvalidCastException and a null target throws NullReferenceException. The class holds no state,
 * so results flow only through return values and the mutated objects.
 */
using Catalog;
using Callbacks;
using ComponentFactory.Krypton.Toolkit;
using ImportConfig;
using Inventory6;
using Models7;
using QueryModes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Records
{
	internal partial class ControlAccessors : UserControl
	{
		/// <summary>
		/// Subscribes the delegate to the control's KeyPress event; a delegate that is not a
		/// KeyPressEventHandler fails the cast before anything is attached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddKeyPressHandler(object e, object o)
		{
			((Control)e).KeyPress += (KeyPressEventHandler)o;
		}

		/// <summary>
		/// Returns the text box's ButtonSpecs collection; AddButtonSpecs casts that result to
		/// ButtonSpecCollection&lt;ButtonSpecAny&gt; and appends to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetButtonSpecs(object e)
		{
			return ((KryptonTextBox)e).ButtonSpecs;
		}

		/// <summary>
		/// Appends the whole array in one AddRange call, keeping the array's order; the argument
		/// must really be a ButtonSpecAny[].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddButtonSpecs(object e, object o)
		{
			((ButtonSpecCollection<ButtonSpecAny>)e).AddRange((ButtonSpecAny[])o);
		}

		/// <summary>
		/// StateCommon, then GetContent, then SetContentStatesFont form one chain: each step casts
		/// the previous result to the next palette type, so the steps must be used in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStateCommon(object e)
		{
			return ((KryptonTextBox)e).StateCommon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetContent(object e)
		{
			return ((PaletteInputControlTripleRedirect)e).Content;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContentStatesFont(object e, object o)
		{
			((PaletteInputControlContentStates)e).Font = (Font)o;
		}

		/// <summary>
		/// A null image is accepted by the cast and passed through unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonSpecImage(object e, object o)
		{
			((ButtonSpec)e).Image = (System.Drawing.Image)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonSpecUniqueName(object e, object o)
		{
			((ButtonSpec)e).UniqueName = (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddButtonSpecClickHandler(object e, object o)
		{
			((ButtonSpec)e).Click += (EventHandler)o;
		}

		/// <summary>
		/// Returns the label's Values object, which SetLabelValuesText then casts to LabelValues to
		/// set its Text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLabelValues(object e)
		{
			return ((KryptonLabel)e).Values;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelValuesText(object e, object o)
		{
			((LabelValues)e).Text = (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxLabelStyle(object e, ComponentFactory.Krypton.Toolkit.LabelStyle o)
		{
			((KryptonCheckBox)e).LabelStyle = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCheckBoxValues(object e)
		{
			return ((KryptonCheckBox)e).Values;
		}

		/// <summary>
		/// Writes AllowUserToAddRows directly; SetAllowUserToDeleteRows and
		/// SetAllowUserToOrderColumns below follow the same pattern for their flags.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToAddRows(object e, bool o)
		{
			((DataGridView)e).AllowUserToAddRows = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToDeleteRows(object e, bool o)
		{
			((DataGridView)e).AllowUserToDeleteRows = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowUserToOrderColumns(object e, bool o)
		{
			((DataGridView)e).AllowUserToOrderColumns = o;
		}

		/// <summary>
		/// Builds an opaque color from red, green and blue; each part must lie from 0 to 255,
		/// otherwise Color.FromArgb throws ArgumentException. For example 240, 240, 240 gives a
		/// light gray with alpha 255.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color CreateColor(int e, int o, int p)
		{
			return System.Drawing.Color.FromArgb(e, o, p);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellStyleBackColor(object e, System.Drawing.Color o)
		{
			((DataGridViewCellStyle)e).BackColor = o;
		}

		/// <summary>
		/// Replaces the grid's alternating-row style with the given DataGridViewCellStyle object,
		/// typically one whose BackColor was set through SetCellStyleBackColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAlternatingRowsDefaultCellStyle(object e, object o)
		{
			((DataGridView)e).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSizeColumnsMode(object e, DataGridViewAutoSizeColumnsMode o)
		{
			((DataGridView)e).AutoSizeColumnsMode = o;
		}

		/// <summary>
		/// Returns the grid's column collection; AddGridColumns casts it back and appends an array
		/// of columns, which must be present before rows are added by column position.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridColumns(object e)
		{
			return ((DataGridView)e).Columns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddGridColumns(object e, object o)
		{
			((DataGridViewColumnCollection)e).AddRange((DataGridViewColumn[])o);
		}

		/// <summary>
		/// Attaches the given ContextMenuStrip to any control; passing null removes the current
		/// menu.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContextMenuStrip(object e, object o)
		{
			((Control)e).ContextMenuStrip = (ContextMenuStrip)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridEditMode(object e, DataGridViewEditMode o)
		{
			((DataGridView)e).EditMode = o;
		}

		/// <summary>
		/// Returns the Krypton grid's GridStyles object, the target that the Style,
		/// StyleBackground, StyleColumn, StyleDataCells and StyleRow setters below cast back to
		/// DataGridViewStyles.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridStyles(object e)
		{
			return ((KryptonDataGridView)e).GridStyles;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridStyle(object e, ComponentFactory.Krypton.Toolkit.DataGridViewStyle o)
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

		/// <summary>
		/// Returns the grid's RowTemplate; a height set on it through SetRowHeight applies to rows
		/// created afterwards, not to rows already in the grid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowTemplate(object e)
		{
			return ((DataGridView)e).RowTemplate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeight(object e, int o)
		{
			((DataGridViewRow)e).Height = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectionMode(object e, DataGridViewSelectionMode o)
		{
			((DataGridView)e).SelectionMode = o;
		}

		/// <summary>
		/// The four Add…Handler methods that follow only subscribe delegates to grid events; they
		/// never remove one, so calling one twice with the same handler makes it run twice per
		/// event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCellFormattingHandler(object e, object o)
		{
			((DataGridView)e).CellFormatting += (DataGridViewCellFormattingEventHandler)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCellPaintingHandler(object e, object o)
		{
			((DataGridView)e).CellPainting += (DataGridViewCellPaintingEventHandler)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCellValueChangedHandler(object e, object o)
		{
			((DataGridView)e).CellValueChanged += (DataGridViewCellEventHandler)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRowPostPaintHandler(object e, object o)
		{
			((DataGridView)e).RowPostPaint += (DataGridViewRowPostPaintEventHandler)o;
		}

		/// <summary>
		/// The name set here is the key GetCellByName later uses to find a cell in a row, so the
		/// two strings must match exactly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderText(object e, object o)
		{
			((DataGridViewColumn)e).HeaderText = (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnName(object e, object o)
		{
			((DataGridViewColumn)e).Name = (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandReadOnly(object e, bool o)
		{
			((DataGridViewBand)e).ReadOnly = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandVisible(object e, bool o)
		{
			((DataGridViewBand)e).Visible = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellStyleFormat(object e, object o)
		{
			((DataGridViewCellStyle)e).Format = (string)o;
		}

		/// <summary>
		/// Sets the value a cell shows when its own value is null or DBNull.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellStyleNullValue(object e, object o)
		{
			((DataGridViewCellStyle)e).NullValue = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandDefaultCellStyle(object e, object o)
		{
			((DataGridViewBand)e).DefaultCellStyle = (DataGridViewCellStyle)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandResizable(object e, DataGridViewTriState o)
		{
			((DataGridViewBand)e).Resizable = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnSortMode(object e, DataGridViewColumnSortMode o)
		{
			((DataGridViewColumn)e).SortMode = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnWidth(object e, int o)
		{
			((DataGridViewColumn)e).Width = o;
		}

		/// <summary>
		/// AutoScaleDimensions and AutoScaleMode together define how a container rescales its
		/// children when the screen DPI or font differs from the design size.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object e, System.Drawing.SizeF o)
		{
			((ContainerControl)e).AutoScaleDimensions = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object e, AutoScaleMode o)
		{
			((ContainerControl)e).AutoScaleMode = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object e)
		{
			return ((Control)e).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object e, object o)
		{
			((Control)e).Name = (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize2(object e, System.Drawing.Size o)
		{
			((Control)e).Size = o;
		}

		/// <summary>
		/// Subscribes to the UserControl's Load event, which runs once before the control is first
		/// shown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object e, object o)
		{
			((UserControl)e).Load += (EventHandler)o;
		}

		/// <summary>
		/// ResumeLayout with true lays out pending changes at once; with false it only resumes
		/// layout, so PerformControlLayout is then needed to apply them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object e, bool o)
		{
			((Control)e).ResumeLayout(o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object e)
		{
			((Control)e).PerformLayout();
		}

		/// <summary>
		/// The three EndInit wrappers finish an initialization begun with BeginInit on a Krypton
		/// visual control, any ISupportInitialize component, or a Krypton panel respectively.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndVisualControlInit(object e)
		{
			((VisualControl)e).EndInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndSupportInit(object e)
		{
			((System.ComponentModel.ISupportInitialize)e).EndInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndVisualPanelInit(object e)
		{
			((VisualPanel)e).EndInit();
		}

		/// <summary>
		/// Makes the same ResumeLayout call as ResumeControlLayout, and RefreshControlLayout makes
		/// the same PerformLayout call as PerformControlLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutOnce(object e, bool o)
		{
			((Control)e).ResumeLayout(o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshControlLayout(object e)
		{
			((Control)e).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetKeyPressChar(object e)
		{
			return ((KeyPressEventArgs)e).KeyChar;
		}

		/// <summary>
		/// Application.StartupPath returns the executable's folder without a trailing separator, so
		/// a path joined with ConcatStrings needs its own leading separator in the second part.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		/// <summary>
		/// Concatenates two strings; a null side counts as empty, so null plus "a" gives "a".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object e, object o)
		{
			return (string)e + (string)o;
		}

		/// <summary>
		/// Loads XML from a file path; a missing file or malformed XML makes XmlDocument.Load
		/// throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadXmlDocument(object e, object o)
		{
			((System.Xml.XmlDocument)e).Load((string)o);
		}

		/// <summary>
		/// Returns the first node matching the XPath, or null when none matches; passing that null
		/// on to GetXmlNodeText throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectXmlNode(object e, object o)
		{
			return ((System.Xml.XmlNode)e).SelectSingleNode((string)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetXmlNodeText(object e)
		{
			return ((System.Xml.XmlNode)e).InnerText;
		}

		/// <summary>
		/// Converts a string to float using the current culture, so "1.5" may fail or be read
		/// differently where the comma is the decimal separator; a null string gives 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ParseSingle(object e)
		{
			return Convert.ToSingle((string)e);
		}

		/// <summary>
		/// FillWeight sets the share of spare width a column gets in fill mode; columns with
		/// weights 100 and 50 split extra width two to one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnFillWeight(object e, float o)
		{
			((DataGridViewColumn)e).FillWeight = o;
		}

		/// <summary>
		/// Shows a Krypton message box with text first and caption second, then returns the
		/// DialogResult of the button pressed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBox(object e, object o, MessageBoxButtons p, MessageBoxIcon ad)
		{
			return KryptonMessageBox.Show((string)e, (string)o, p, ad);
		}

		/// <summary>
		/// Returns the grid's row collection, the target of ClearGridRows, AddGridRow and
		/// GetGridRowAt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows(object e)
		{
			return ((DataGridView)e).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearGridRows(object e)
		{
			((DataGridViewRowCollection)e).Clear();
		}

		/// <summary>
		/// The product readers below each cast to Inventory6.Product and return one field as it
		/// stands: ID, 编码, 名称, 规格型号, 颜色, 零售价 or 数量.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProductId(object e)
		{
			return ((Inventory6.Product)e).ID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProductCode(object e)
		{
			return ((Inventory6.Product)e).编码;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProductName2(object e)
		{
			return ((Inventory6.Product)e).名称;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProductSpec(object e)
		{
			return ((Inventory6.Product)e).规格型号;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProductColor2(object e)
		{
			return ((Inventory6.Product)e).颜色;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float GetProductRetailPrice(object e)
		{
			return ((Inventory6.Product)e).零售价;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProductQuantity(object e)
		{
			return ((Inventory6.Product)e).数量;
		}

		/// <summary>
		/// Converts an int to its decimal string, for example 42 to "42".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatInt(int e)
		{
			return Convert.ToString(e);
		}

		/// <summary>
		/// Adds one row whose cell values come from the array in column order and returns the new
		/// row's index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddGridRow(object e, object o)
		{
			return ((DataGridViewRowCollection)e).Add((object[])o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRowAt(object e, int o)
		{
			return ((DataGridViewRowCollection)e)[o];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowCells(object e)
		{
			return ((DataGridViewRow)e).Cells;
		}

		/// <summary>
		/// Looks up a cell by column name; a name with no matching column makes the indexer throw
		/// ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellByName(object e, object o)
		{
			return ((DataGridViewCellCollection)e)[(string)o];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellValue(object e)
		{
			return ((DataGridViewCell)e).Value;
		}

		/// <summary>
		/// Converts a cell value to int; null gives 0, a numeric string is parsed, and text that is
		/// not a number throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt32(object e)
		{
			return Convert.ToInt32(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellValue(object e, object o)
		{
			((DataGridViewCell)e).Value = o;
		}

		/// <summary>
		/// Converts a float to text in the current culture, so 12.5 may become "12.5" or "12,5".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatSingle(float e)
		{
			return Convert.ToString(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object e)
		{
			return ((Control)e).Text;
		}

		/// <summary>
		/// Trims leading and trailing whitespace; a null string throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object e)
		{
			return ((string)e).Trim();
		}

		/// <summary>
		/// Asks the repository for the product matching a code string, typically text read with
		/// GetControlText and trimmed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupProduct(object e, object o)
		{
			return ((ProductRepository)e).GetProductByCode((string)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProductKind(object e, ItemKind o)
		{
			((CatalogEntry)e).类型 = o;
		}

		/// <summary>
		/// The picker's ProductsSelected and ExcludedProductsRequested handlers must be attached
		/// before ShowFormDialog, because ShowDialog blocks until the form closes and events raised
		/// while it is open reach only handlers already attached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddInputDeviceHandler(object e, object o)
		{
			((ProductPickerForm)e).ProductsSelected += (ProductPickerForm.ProductsSelectedHandler)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddInputChangeHandler(object e, object o)
		{
			((ProductPickerForm)e).ExcludedProductsRequested += (ProductPickerForm.ExcludedProductsProvider)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog(object e)
		{
			return ((System.Windows.Forms.Form)e).ShowDialog();
		}

		/// <summary>
		/// Compares two strings by value with the == operator, which treats two nulls as equal and
		/// never throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object e, object o)
		{
			return (string)e == (string)o;
		}

		/// <summary>
		/// GetEnumerator3, MoveNextItem and GetCurrentItem make a manual loop: MoveNextItem must
		/// return true before GetCurrentItem is read, and a false result ends the loop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumerator3(object e)
		{
			return ((System.Collections.IEnumerable)e).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentItem(object e)
		{
			return ((System.Collections.IEnumerator)e).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToStringValue(object e)
		{
			return Convert.ToString(e);
		}

		/// <summary>
		/// Instance Equals, unlike AreStringsEqual, throws when the first string is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object e, object o)
		{
			return ((string)e).Equals((string)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNextItem(object e)
		{
			return ((System.Collections.IEnumerator)e).MoveNext();
		}

		/// <summary>
		/// Reads the numeric box's decimal value; ToInt32Value then rounds it half to even, so 2.5
		/// becomes 2 and 3.5 becomes 4, and values beyond the int range throw OverflowException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetNumericValue(object e)
		{
			return ((KryptonNumericUpDown)e).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt32Value(decimal e)
		{
			return Convert.ToInt32(e);
		}

		/// <summary>
		/// These two setters write strings into the ProductDraft fields 规格型号 and 商品编码.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDraftSpec(object e, object o)
		{
			((ProductDraft)e).规格型号 = (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDraftCode(object e, object o)
		{
			((ProductDraft)e).商品编码 = (string)o;
		}
	}
}
