/*
 * Static pass-through helpers for the ProductEditor control. Each takes its arguments as object,
 * casts them to one concrete type (WinForms or Krypton controls, grid rows and cells, XML nodes,
 * DocumentModel.PurchaseRecord, ProductModels.ProductItem, Inventory6.Product or a repository) and
 * does a single member read, write or call on it. An argument of the wrong type throws
 * InvalidCastException. A null argument whose member is used throws NullReferenceException. The
 * methods share no state, so the only required call order is the enumerator one: OpenEnumerator or
 * OpenEnumerable, then AdvanceEnumerator until it returns false, calling ReadCurrent only after a
 * true result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Data.SqlServerCe;


namespace App.ProductSelection
{
	internal partial class ProductEditor: UserControl
	{

		    /// <summary>
		    /// Casts the first two arguments to string, used as the text and the caption. The
		    /// result is the button the user pressed; the call blocks until the message box closes.
		    /// </summary>
		    internal static DialogResult ShowMessage(object e, object o, MessageBoxButtons p, MessageBoxIcon ad)
            {
              return KryptonMessageBox.Show((string)e, (string)o, p, ad);
            }

			
			/// <summary>
			/// The argument must be a BaseCollection, such as a control collection. The returned
			/// enumerator starts before the first item.
			/// </summary>
			internal static object OpenEnumerator(object e)
						{
							return ((BaseCollection)e).GetEnumerator();
						}
			
			/// <summary>
			/// Valid only after AdvanceEnumerator has returned true on the same enumerator.
			/// </summary>
			internal static object ReadCurrent(object e)
						{
							return ((System.Collections.IEnumerator)e).Current;
						}
			
			internal static object GetRows(object e)
						{
							return ((DataGridView)e).Rows;
						}
			
			/// <summary>
			/// Removes the given row object from the collection. The row must belong to that grid's
			/// collection.
			/// </summary>
			internal static void RemoveRow(object e, object o)
						{
							((DataGridViewRowCollection)e).Remove((DataGridViewRow)o);
						}
			
			/// <summary>
			/// Returns false once the items run out. Loops stop on that result, and ReadCurrent
			/// must not be called after it.
			/// </summary>
			internal static bool AdvanceEnumerator(object e)
						{
							return ((System.Collections.IEnumerator)e).MoveNext();
						}
			
			internal static object GetText(object e)
						{
							return ((Control)e).Text;
						}
			
			/// <summary>
			/// Passes the text through a string cast, so a null number reaches GetReceiptByNumber
			/// as null.
			/// </summary>
			internal static object LookupRecord(object p, object o)
						{
							return ((Purchasing.Receipts.ReceiptRepository)p).GetReceiptByNumber((string)o);
						}
			
			internal static bool IsAudited(object e)
						{
							return ((DocumentModel.PurchaseRecord)e).审核;
						}
			
			/// <summary>
			/// Despite its name, the call this wrapper makes is SavePurchaseRecord on the
			/// StoreTransactions object. The three further arguments are cast, in order, to
			/// ReceiptRepository, PurchaseRecord and SearchEngines.ProductRepository. Its bool
			/// result is returned unchanged.
			/// </summary>
			internal static bool DeleteReceiptRecord(object e, object o, object p, object ad)
						{
							return ((Importing.StoreTransactions)e).SavePurchaseRecord((Purchasing.Receipts.ReceiptRepository)o, (DocumentModel.PurchaseRecord)p, (SearchEngines.ProductRepository)ad);
						}
			
			/// <summary>
			/// An index below zero or at least the row count throws ArgumentOutOfRangeException.
			/// With 3 rows, only 0 to 2 are valid.
			/// </summary>
			internal static object GetRowAt(object e, int o)
						{
							return ((DataGridViewRowCollection)e)[o];
						}
			
			internal static object GetCells(object e)
						{
							return ((DataGridViewRow)e).Cells;
						}
			
			/// <summary>
			/// Looks a cell up by column name. A name that matches no column throws
			/// ArgumentException.
			/// </summary>
			internal static object GetCellByName(object e, object o)
						{
							return ((DataGridViewCellCollection)e)[(string)o];
						}
			
			internal static object GetCellValue(object e)
						{
							return ((DataGridViewCell)e).Value;
						}
			
			internal static double ConvertToDouble(object e)
						{
							return Convert.ToDouble(e);
						}
			
			/// <summary>
			/// Convert.ToInt32 rounds fractional numbers to the nearest even integer, so 2.5 gives
			/// 2 and 3.5 gives 4. Null gives 0, and values beyond the Int32 range throw
			/// OverflowException.
			/// </summary>
			internal static int ConvertToInt(object e)
						{
							return Convert.ToInt32(e);
						}
			
			internal static int GetRowCount(object e)
						{
							return ((DataGridViewRowCollection)e).Count;
						}
			
			internal static void SetControlEnabled(object e, bool o)
						{
							((Control)e).Enabled = o;
						}
			
			internal static void SetItemEnabled(object e, bool o)
						{
							((ToolStripItem)e).Enabled = o;
						}
			
			/// <summary>
			/// Despite its name, the call this wrapper makes is BuildBackupName on the
			/// SqlCeDatabaseManager, passing the number format through.
			/// </summary>
			internal static object SearchItems(object e, 
						Codes.NumberFormat o)
						{
							return ((Data.Connections.SqlCeDatabaseManager)e).BuildBackupName(o);
						}
			
			/// <summary>
			/// Returns false when the text box cannot take focus, for example while it is hidden or
			/// disabled.
			/// </summary>
			internal static bool FocusTextBox(object e)
						{
							return ((KryptonTextBox)e).Focus();
						}
			
			/// <summary>
			/// -1 clears the selection. Any other value outside the item range throws
			/// ArgumentOutOfRangeException.
			/// </summary>
			internal static void SetComboIndex(object e, int o)
						{
							((KryptonComboBox)e).SelectedIndex = o;
						}
			
			internal static void ClearRows(object e)
						{
							((DataGridViewRowCollection)e).Clear();
						}
			
			/// <summary>
			/// Local time, not UTC.
			/// </summary>
			internal static DateTime GetNow()
						{
							return DateTime.Now;
						}
			
			internal static void SetPickerDate(object e, DateTime o)
						{
							((KryptonDateTimePicker)e).Value = o;
						}
			
			internal static char GetKeyChar(object e)
						{
							return ((KeyPressEventArgs)e).KeyChar;
						}
			
			/// <summary>
			/// A null string throws NullReferenceException here rather than returning null.
			/// </summary>
			internal static object TrimText(object e)
						{
							return ((string)e).Trim();
						}
			
			internal static object ResolveName(object p, object o)
						{
							return ((ImportConfig.ProductRepository)p).GetProductByCode((string)o);
						}
			
			/// <summary>
			/// Opens the form modally, owned by the second argument. The call returns only after
			/// the form closes, with the result the form set.
			/// </summary>
			internal static DialogResult ShowOwnedDialog(object e, object o)
						{
							return ((Form)e).ShowDialog((IWin32Window)o);
						}
			
			/// <summary>
			/// Subscribes with +=. Calling it twice with the same handler makes the handler run
			/// twice per event.
			/// </summary>
			internal static void AddSelectionHandler(object p, object o)
						{
							((Purchasing.Reports.PurchaseSummaryForm)p).OrderNumberSelected += (Purchasing.Reports.PurchaseSummaryForm.OrderNumberHandler)o;
						}
			
			internal static object GetStartupPath()
						{
							return Application.StartupPath;
						}
			
			/// <summary>
			/// String concatenation treats a null operand as empty, so only the other part is
			/// returned.
			/// </summary>
			internal static object JoinStrings(object e, object o)
						{
							return (string)e + (string)o;
						}
			
			/// <summary>
			/// Loads from a file path. A malformed file throws XmlException, and a missing file
			/// throws an IO exception.
			/// </summary>
			internal static void LoadXmlFile(object e, object o)
						{
							((System.Xml.XmlDocument)e).Load((string)o);
						}
			
			/// <summary>
			/// The second argument is an XPath expression. The result is null when nothing matches,
			/// and GetXmlText would then throw on it.
			/// </summary>
			internal static object SelectXmlNode(object e, object o)
						{
							return ((System.Xml.XmlNode)e).SelectSingleNode((string)o);
						}
			
			internal static object GetXmlText(object e)
						{
							return ((System.Xml.XmlNode)e).InnerText;
						}
			
			/// <summary>
			/// Parses with the current culture, so whether "1.5" or "1,5" is accepted depends on
			/// the machine settings. A null string gives 0.
			/// </summary>
			internal static float ParseFloat(object e)
						{
							return Convert.ToSingle((string)e);
						}
			
			/// <summary>
			/// A fill weight of zero or less throws ArgumentOutOfRangeException.
			/// </summary>
			internal static void SetColumnFillWeight(object e, float o)
						{
							((DataGridViewColumn)e).FillWeight = o;
						}
			
			internal static float GetColumnFillWeight(object e)
						{
							return ((DataGridViewColumn)e).FillWeight;
						}
			
			internal static void SetXmlText(object e, object o)
						{
							((System.Xml.XmlNode)e).InnerText = (string)o;
						}
			
			/// <summary>
			/// Writes the whole document to the path, replacing any existing file.
			/// </summary>
			internal static void SaveXmlFile(object v, object Path)
			          {
			            ((System.Xml.XmlDocument)v).Save((string)Path);
			          }
			
			internal static object GetOrderNumber(object e)
						{
							return ((DocumentModel.PurchaseRecord)e).单号;
						}
			
			internal static object GetRemark(object e)
						{
							return ((DocumentModel.PurchaseRecord)e).备注;
						}
			
			/// <summary>
			/// The remaining getters each return one property of a PurchaseRecord or ProductItem
			/// under its own name. They cast without converting, so the argument must already be
			/// that exact type.
			/// </summary>
			internal static int GetQuantity(object e)
						{
							return ((DocumentModel.PurchaseRecord)e).数量;
						}
			
			/// <summary>
			/// Formats with the current culture.
			/// </summary>
			internal static object IntToText(int e)
						{
							return Convert.ToString(e);
						}
			
			internal static float GetOrderAmount(object e)
						{
							return ((DocumentModel.PurchaseRecord)e).本单金额;
						}
			
			/// <summary>
			/// Formats with the current culture, so the decimal separator varies by machine.
			/// </summary>
			internal static object FloatToText(float e)
						{
							return Convert.ToString(e);
						}
			
			internal static DateTime GetOrderDate(object e)
						{
							return ((DocumentModel.PurchaseRecord)e).日期;
						}
			
			internal static object GetOperator(object e)
						{
							return ((DocumentModel.PurchaseRecord)e).操作员;
						}
			
			internal static object GetSupplier(object e)
						{
							return ((DocumentModel.PurchaseRecord)e).供应商;
						}
			
			internal static int GetProductId(object e)
						{
							return ((ProductModels.ProductItem)e).ID;
						}
			
			internal static object GetProductCode(object e)
						{
							return ((ProductModels.ProductItem)e).编码;
						}
			
			internal static object GetProductName(object e)
						{
							return ((ProductModels.ProductItem)e).名称;
						}
			
			internal static object GetProductSpec(object e)
						{
							return ((ProductModels.ProductItem)e).规格型号;
						}
			
			internal static object GetProductColor(object e)
						{
							return ((ProductModels.ProductItem)e).颜色;
						}
			
			internal static object GetProductUnit(object e)
						{
							return ((ProductModels.ProductItem)e).单位;
						}
			
			internal static float GetPurchasePrice(object e)
						{
							return ((ProductModels.ProductItem)e).进货价;
						}
			
			internal static int GetProductQuantity(object e)
						{
							return ((ProductModels.ProductItem)e).数量;
						}
			
			internal static float GetProductAmount(object e)
						{
							return ((ProductModels.ProductItem)e).金额;
						}
			
			internal static float GetRetailPrice(object e)
						{
							return ((ProductModels.ProductItem)e).零售价;
						}
			
			internal static object GetProductCategory(object e)
						{
							return ((ProductModels.ProductItem)e).类别;
						}
			
			internal static object GetProductBrand(object e)
						{
							return ((ProductModels.ProductItem)e).品牌;
						}
			
			/// <summary>
			/// Each array element fills the next column in display order, and the new row's index
			/// is returned. A longer array than the column count throws.
			/// </summary>
			internal static int AddRowValues(object e, object o)
						{
							return ((DataGridViewRowCollection)e).Add((object[])o);
						}
			
			/// <summary>
			/// These getters read the same set of fields as the ProductItem ones, but from an
			/// Inventory6.Product. Passing a ProductItem here fails the cast.
			/// </summary>
			internal static int GetItemQuantity(object e)
						{
							return ((Inventory6.Product)e).数量;
						}
			
			internal static int GetItemId(object e)
						{
							return ((Inventory6.Product)e).ID;
						}
			
			internal static object GetItemCode(object e)
						{
							return ((Inventory6.Product)e).编码;
						}
			
			internal static object GetItemName(object e)
						{
							return ((Inventory6.Product)e).名称;
						}
			
			internal static object GetItemSpec(object e)
						{
							return ((Inventory6.Product)e).规格型号;
						}
			
			internal static object GetItemColor(object e)
						{
							return ((Inventory6.Product)e).颜色;
						}
			
			internal static object GetItemUnit(object e)
						{
							return ((Inventory6.Product)e).单位;
						}
			
			internal static float GetItemPurchasePrice(object e)
						{
							return ((Inventory6.Product)e).进货价;
						}
			
			internal static float GetItemRetailPrice(object e)
						{
							return ((Inventory6.Product)e).零售价;
						}
			
			internal static object GetItemCategory(object e)
						{
							return ((Inventory6.Product)e).类别;
						}
			
			internal static object GetItemBrand(object e)
						{
							return ((Inventory6.Product)e).品牌;
						}
			
			/// <summary>
			/// Convert.ToString returns an empty string for null instead of throwing.
			/// </summary>
			internal static object ObjectToText(object e)
						{
							return Convert.ToString(e);
						}
			
			/// <summary>
			/// Ordinal, case-sensitive comparison. A null first argument throws, while a null
			/// second argument just gives false.
			/// </summary>
			internal static bool TextEquals(object e, object o)
						{
							return ((string)e).Equals((string)o);
						}
			
			/// <summary>
			/// -1 means the event came from the column header row, not a data row.
			/// </summary>
			internal static int GetEventRowIndex(object e)
						{
							return ((DataGridViewCellEventArgs)e).RowIndex;
						}
			
			/// <summary>
			/// Same rules as ConvertToDouble, but with single precision, so a value such as 0.1
			/// picks up a small rounding error.
			/// </summary>
			internal static float ConvertToFloat(object e)
						{
							return Convert.ToSingle(e);
						}
			
			/// <summary>
			/// Assigns the object as is. The grid formats it for display through the column's cell
			/// style.
			/// </summary>
			internal static void SetCellValue(object e, object o)
						{
							((DataGridViewCell)e).Value = o;
						}
			
			/// <summary>
			/// -1 means the row header column.
			/// </summary>
			internal static int GetFormatColumnIndex(object e)
						{
							return ((DataGridViewCellFormattingEventArgs)e).ColumnIndex;
						}
			
			/// <summary>
			/// Changes to the returned style affect only the cell being formatted in the current
			/// paint pass.
			/// </summary>
			internal static object GetFormatCellStyle(object e)
						{
							return ((DataGridViewCellFormattingEventArgs)e).CellStyle;
						}
			
			internal static Color GetCellBackColor(object e)
						{
							return ((DataGridViewCellStyle)e).BackColor;
						}
			
			internal static void SetSelectionBackColor(object e, Color o)
						{
							((DataGridViewCellStyle)e).SelectionBackColor = o;
						}
			
			/// <summary>
			/// The value being converted by a binding, before or after a Format or Parse handler
			/// changes it.
			/// </summary>
			internal static object GetConvertedValue(object e)
						{
							return ((ConvertEventArgs)e).Value;
						}
			
			internal static Color GetRedColor()
						{
							return Color.Red;
						}
			
			internal static void SetCellForeColor(object e, Color o)
						{
							((DataGridViewCellStyle)e).ForeColor = o;
						}
			
			/// <summary>
			/// Subscribes to ProductsSelected with +=. As with AddSelectionHandler, repeated calls
			/// add repeated subscriptions.
			/// </summary>
			internal static void AddValueChangedHandler(object p, object o)
						{
							((Callbacks.ProductPickerForm)p).ProductsSelected += (Callbacks.ProductPickerForm.ProductsSelectedHandler)o;
						}
			
			/// <summary>
			/// -1 when nothing is selected.
			/// </summary>
			internal static int GetComboIndex(object e)
						{
							return ((KryptonComboBox)e).SelectedIndex;
						}
			
			internal static bool FocusComboBox(object e)
						{
							return ((KryptonComboBox)e).Focus();
						}
			
			/// <summary>
			/// The setters from here on write one property each. The value is cast to the
			/// property's type, so a string property accepts null but rejects a non-string object.
			/// </summary>
			internal static void SetOrderNumber(object v, object Value)
			          {
			            ((DocumentModel.PurchaseRecord)v).单号 = (string)Value;
			          }
			
			internal static void SetRemark(object v, object Value)
			          {
			            ((DocumentModel.PurchaseRecord)v).备注 = (string)Value;
			          }
			
			internal static object GetItemText(object e)
						{
							return ((ToolStripItem)e).Text;
						}
			
			internal static void SetOrderAmount(object v, float Value)
			          {
			            ((DocumentModel.PurchaseRecord)v).本单金额 = Value;
			          }
			
			internal static void SetOperator(object v, object Value)
			          {
			            ((DocumentModel.PurchaseRecord)v).操作员 = (string)Value;
			          }
			
			internal static void SetSupplier(object v, object Value)
			          {
			            ((DocumentModel.PurchaseRecord)v).供应商 = (string)Value;
			          }
			
			/// <summary>
			/// Returns the picker's current value, time of day included.
			/// </summary>
			internal static DateTime GetPickerDate(object e)
						{
							return ((KryptonDateTimePicker)e).Value;
						}
			
			internal static void SetOrderDate(object v, DateTime Value)
			          {
			            ((DocumentModel.PurchaseRecord)v).日期 = Value;
			          }
			
			internal static void SetAudited(object v, bool Value)
			          {
			            ((DocumentModel.PurchaseRecord)v).审核 = Value;
			          }
			
			/// <summary>
			/// Parses the string as a whole number. Text such as "2.5" or "" throws
			/// FormatException, and null gives 0.
			/// </summary>
			internal static int ParseInt(object e)
						{
							return Convert.ToInt32((string)e);
						}
			
			internal static void SetQuantity2(object v, int Value)
			          {
			            ((DocumentModel.PurchaseRecord)v).数量 = Value;
			          }
			
			/// <summary>
			/// Works on any IEnumerable, for example a list of products returned by a repository.
			/// The enumeration rules above apply.
			/// </summary>
			internal static object OpenEnumerable(object e)
						{
							return ((System.Collections.IEnumerable)e).GetEnumerator();
						}
			
			/// <summary>
			/// Sets 单号 on a ProductItem, the same property name that SetOrderNumber sets on a
			/// PurchaseRecord.
			/// </summary>
			internal static void SetProductOrderNumber(object v, object Value)
			          {
			            ((ProductModels.ProductItem)v).单号 = (string)Value;
			          }
			
			internal static void SetProductCode(object v, object Value)
			          {
			            ((ProductModels.ProductItem)v).编码 = (string)Value;
			          }
			
			internal static void SetProductName(object v, object Value)
			          {
			            ((ProductModels.ProductItem)v).名称 = (string)Value;
			          }
			
			internal static void SetProductSpec(object v, object Value)
			          {
			            ((ProductModels.ProductItem)v).规格型号 = (string)Value;
			          }
			
			internal static void SetProductColor(object v, object Value)
			          {
			            ((ProductModels.ProductItem)v).颜色 = (string)Value;
			          }
	}
}
