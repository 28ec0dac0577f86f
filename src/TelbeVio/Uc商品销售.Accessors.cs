/*
 * Gives the sales control's other code one-line static helpers for WinForms, Krypton, XML and
 * product, member and customer objects, so it can pass every argument as object. Each helper casts
 * its argument to the expected type and then reads a property, sets one, adds a handler or
 * forwards one call. The helpers keep no state, so calls are independent and can come in any
 * order. A wrong argument type throws InvalidCastException. A null target passes the cast but
 * throws NullReferenceException at the member access. Product data is read from Inventory6.Product
 * and written to Product, which the alias at the top maps to Inventory2.Product.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using Customers;
using Data.Connections;
using Discounts;
using Codes;
using Inventory2;
using Inventory6;
using Membership;
using Sales;
using PosSystem;
using Product = Inventory2.Product;

namespace TelbeVio
{
	public partial class Uc商品销售 : UserControl
	{
		/// <summary>
		/// DropDownWidth sets the width of the opened list in pixels, separately from the width of
		/// the combo box itself.
		/// </summary>
		internal static void SetComboDropDownWidth(object e, int o)
		{
			((KryptonComboBox)e).DropDownWidth = o;
		}

		/// <summary>
		/// The handler is added, not swapped in, so registering the same delegate twice makes it
		/// run twice on each Enter event.
		/// </summary>
		internal static void AddEnterHandler(object e, object o)
		{
			((Control)e).Enter += (EventHandler)o;
		}

		/// <summary>
		/// FillWeight only matters for columns that size in Fill mode, where free space is shared
		/// in proportion: weights 100 and 50 give the first column two thirds.
		/// </summary>
		internal static void SetColumnFillWeight(object e, float o)
		{
			((DataGridViewColumn)e).FillWeight = o;
		}

		internal static void SetColumnHeaderText(object e, object o)
		{
			((DataGridViewColumn)e).HeaderText = (string)o;
		}

		internal static void SetColumnName(object e, object o)
		{
			((DataGridViewColumn)e).Name = (string)o;
		}

		internal static void SetBandReadOnly(object e, bool o)
		{
			((DataGridViewBand)e).ReadOnly = o;
		}

		internal static void SetStyleFormat(object e, object o)
		{
			((DataGridViewCellStyle)e).Format = (string)o;
		}

		/// <summary>
		/// NullValue is what the cell shows for a null or DBNull value. It is stored as given, with
		/// no string cast, so any object is accepted.
		/// </summary>
		internal static void SetStyleNullValue(object e, object o)
		{
			((DataGridViewCellStyle)e).NullValue = o;
		}

		internal static void SetBandDefaultCellStyle(object e, object o)
		{
			((DataGridViewBand)e).DefaultCellStyle = (DataGridViewCellStyle)o;
		}

		internal static void SetNumericDecimalPlaces(object e, int o)
		{
			((KryptonDataGridViewNumericUpDownColumn)e).DecimalPlaces = o;
		}

		/// <summary>
		/// Increment is the step applied by the up and down arrows of each numeric cell.
		/// </summary>
		internal static void SetNumericIncrement(object e, decimal o)
		{
			((KryptonDataGridViewNumericUpDownColumn)e).Increment = o;
		}

		internal static void SetNumericMaximum(object e, decimal o)
		{
			((KryptonDataGridViewNumericUpDownColumn)e).Maximum = o;
		}

		internal static void SetNumericMinimum(object e, decimal o)
		{
			((KryptonDataGridViewNumericUpDownColumn)e).Minimum = o;
		}

		internal static void SetBandResizable(object e, DataGridViewTriState o)
		{
			((DataGridViewBand)e).Resizable = o;
		}

		internal static void SetColumnSortMode(object e, DataGridViewColumnSortMode o)
		{
			((DataGridViewColumn)e).SortMode = o;
		}

		internal static void SetColumnWidth(object e, int o)
		{
			((DataGridViewColumn)e).Width = o;
		}

		/// <summary>
		/// DataPropertyName only takes effect once the grid is bound to a data source, where it
		/// names the property this column shows.
		/// </summary>
		internal static void SetColumnDataPropertyName(object e, object o)
		{
			((DataGridViewColumn)e).DataPropertyName = (string)o;
		}

		internal static void SetBandVisible(object e, bool o)
		{
			((DataGridViewBand)e).Visible = o;
		}

		internal static void SetAutoScaleDimensions(object e, SizeF o)
		{
			((ContainerControl)e).AutoScaleDimensions = o;
		}

		/// <summary>
		/// AutoScaleMode works together with AutoScaleDimensions to decide how the container
		/// rescales its children when the font or DPI differs.
		/// </summary>
		internal static void SetAutoScaleMode(object e, AutoScaleMode o)
		{
			((ContainerControl)e).AutoScaleMode = o;
		}

		internal static object GetControls2(object e)
		{
			// Returns the collection untyped, so callers cast it back before adding controls.
			return ((Control)e).Controls;
		}

		internal static void SetControlName2(object e, object o)
		{
			((Control)e).Name = (string)o;
		}

		internal static void SetControlSize(object e, Size o)
		{
			((Control)e).Size = o;
		}

		internal static void AddLoadHandler(object e, object o)
		{
			((UserControl)e).Load += (EventHandler)o;
		}

		/// <summary>
		/// ResumeLayout(true) applies pending layout at once; false only lifts the suspension.
		/// ResumeControlLayout below makes the same call.
		/// </summary>
		internal static void ResumeContainerLayout(object e, bool o)
		{
			((Control)e).ResumeLayout(o);
		}

		internal static void PerformControlLayout(object e)
		{
			((Control)e).PerformLayout();
		}

		internal static void EndPanelInit(object e)
		{
			((VisualPanel)e).EndInit();
		}

		/// <summary>
		/// EndInit ends a batch of property changes that began with BeginInit, and the deferred
		/// settings are applied at that point.
		/// </summary>
		internal static void EndInitialization(object e)
		{
			((ISupportInitialize)e).EndInit();
		}

		internal static void EndComboInit(object e)
		{
			((KryptonComboBox)e).EndInit();
		}

		internal static void ResumeControlLayout(object e, bool o)
		{
			((Control)e).ResumeLayout(o);
		}

		internal static object GetGridRows(object e)
		{
			return ((DataGridView)e).Rows;
		}

		internal static int GetRowCount(object e)
		{
			// Count includes the blank new-row placeholder when the grid lets users add rows, so
			// it can be one more than the number of real rows.
			return ((DataGridViewRowCollection)e).Count;
		}

		internal static object GetRowAt(object e, int o)
		{
			// Valid indexes run from 0 to Count - 1; anything outside throws
			// ArgumentOutOfRangeException.
			return ((DataGridViewRowCollection)e)[o];
		}

		internal static object GetRowCells(object e)
		{
			return ((DataGridViewRow)e).Cells;
		}

		internal static object GetCellByName(object e, object o)
		{
			// Looks the cell up by column name. A name that matches no column throws
			// ArgumentException.
			return ((DataGridViewCellCollection)e)[(string)o];
		}

		internal static object GetCellValue(object e)
		{
			return ((DataGridViewCell)e).Value;
		}

		internal static float ToFloat(object e)
		{
			// Convert.ToSingle turns null into 0 and parses strings with the current culture. A
			// non-numeric string throws FormatException.
			return Convert.ToSingle(e);
		}

		internal static double RoundValue(double e, int o)
		{
			// Math.Round with digits rounds halves to even, so RoundValue(0.125, 2) gives 0.12,
			// not 0.13.
			return Math.Round(e, o);
		}

		internal static float ToFloatFromDouble(double e)
		{
			// Narrowing to float keeps only about seven significant digits.
			return Convert.ToSingle(e);
		}

		internal static void SetCellValue(object e, object o)
		{
			((DataGridViewCell)e).Value = o;
		}

		internal static object ExecuteQuery(object e, NumberFormat o)
		{
			// Passes the NumberFormat to BuildBackupName and returns its result untyped.
			return ((SqlCeDatabaseManager)e).BuildBackupName(o);
		}

		internal static void SetControlText(object e, object o)
		{
			((Control)e).Text = (string)o;
		}

		internal static object InvokeHandler(object e)
		{
			// Invokes the ItemProvider delegate with no arguments and returns whatever it
			// produces.
			return ((ItemProvider)e)();
		}

		internal static bool IsSalesDateSelected(object e)
		{
			return ((CheckoutRecord)e).选择销售日期;
		}

		internal static void SetControlEnabled(object e, bool o)
		{
			((Control)e).Enabled = o;
		}

		internal static bool FocusTextBox(object e)
		{
			return ((KryptonTextBox)e).Focus();
		}

		/// <summary>
		/// An index of -1 clears the selection. An index past the item count throws.
		/// </summary>
		internal static void SetComboSelectedIndex(object e, int o)
		{
			((KryptonComboBox)e).SelectedIndex = o;
		}

		internal static float GetRetailPrice(object e)
		{
			// Every getter for product fields reads Inventory6.Product. The setters further down
			// write the other Product type.
			return ((Inventory6.Product)e).零售价;
		}

		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		internal static object ConcatStrings(object e, object o)
		{
			// A null operand acts as an empty string in concatenation, so "a" + null gives "a".
			return (string)e + (string)o;
		}

		internal static void LoadXmlDocument(object e, object o)
		{
			((XmlDocument)e).Load((string)o);
		}

		internal static object SelectXmlNode(object e, object o)
		{
			// Returns null when no node matches the XPath, and passing that null to
			// GetXmlInnerText throws.
			return ((XmlNode)e).SelectSingleNode((string)o);
		}

		internal static object GetXmlInnerText(object e)
		{
			return ((XmlNode)e).InnerText;
		}

		internal static bool ParseBool(object e)
		{
			// Accepts "true" or "false" in any case, with surrounding whitespace. Null gives
			// false, and any other text throws FormatException.
			return Convert.ToBoolean((string)e);
		}

		internal static int GetQuantity(object e)
		{
			return ((Inventory6.Product)e).数量;
		}

		internal static object GetProductCode(object e)
		{
			return ((Inventory6.Product)e).编码;
		}

		internal static object GetProductName(object e)
		{
			return ((Inventory6.Product)e).名称;
		}

		internal static object GetSpecification(object e)
		{
			return ((Inventory6.Product)e).规格型号;
		}

		internal static object GetColor(object e)
		{
			return ((Inventory6.Product)e).颜色;
		}

		internal static object GetUnit(object e)
		{
			return ((Inventory6.Product)e).单位;
		}

		internal static object GetCategory(object e)
		{
			return ((Inventory6.Product)e).类别;
		}

		internal static object GetBrand(object e)
		{
			return ((Inventory6.Product)e).品牌;
		}

		internal static float GetPurchasePrice(object e)
		{
			return ((Inventory6.Product)e).进货价;
		}

		internal static int AddRow(object e, object o)
		{
			// The values fill the cells left to right in column order. The return value is the
			// index of the new row.
			return ((DataGridViewRowCollection)e).Add((object[])o);
		}

		internal static char GetKeyChar(object e)
		{
			return ((KeyPressEventArgs)e).KeyChar;
		}

		internal static object GetControlText(object e)
		{
			return ((Control)e).Text;
		}

		internal static object TrimString(object e)
		{
			// A null text makes Trim throw NullReferenceException.
			return ((string)e).Trim();
		}

		internal static int GetFormattingColumnIndex(object e)
		{
			return ((DataGridViewCellFormattingEventArgs)e).ColumnIndex;
		}

		internal static object GetFormattingCellStyle(object e)
		{
			return ((DataGridViewCellFormattingEventArgs)e).CellStyle;
		}

		internal static Color GetStyleBackColor(object e)
		{
			return ((DataGridViewCellStyle)e).BackColor;
		}

		internal static void SetStyleSelectionBackColor(object e, Color o)
		{
			((DataGridViewCellStyle)e).SelectionBackColor = o;
		}

		internal static object GetConvertValue(object e)
		{
			// Value holds the object moving through a Binding's Format or Parse event.
			return ((ConvertEventArgs)e).Value;
		}

		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		internal static void SetStyleForeColor(object e, Color o)
		{
			((DataGridViewCellStyle)e).ForeColor = o;
		}

		internal static object GetCardNumber(object e)
		{
			return ((MemberRecord)e).卡号;
		}

		internal static object GetMemberName(object e)
		{
			return ((MemberRecord)e).姓名;
		}

		internal static object GetMemberLevel(object e)
		{
			return ((MemberRecord)e).等级;
		}

		internal static int GetPoints(object e)
		{
			return ((MemberRecord)e).积分;
		}

		internal static int GetEventRowIndex(object e)
		{
			// RowIndex is -1 when the event comes from a column header and not from a data cell.
			return ((DataGridViewCellEventArgs)e).RowIndex;
		}

		internal static int GetEventColumnIndex(object e)
		{
			return ((DataGridViewCellEventArgs)e).ColumnIndex;
		}

		internal static int ToInt(object e)
		{
			return Convert.ToInt32(e);
		}

		internal static object GetCellAt(object e, int o)
		{
			// Gets the cell by column position rather than by name, so it depends on the column
			// order.
			return ((DataGridViewCellCollection)e)[o];
		}

		internal static object GetCellStyle(object e)
		{
			return ((DataGridViewCell)e).Style;
		}

		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		internal static Color GetGreenColor()
		{
			return Color.Green;
		}

		internal static bool IsGift(object e)
		{
			return ((Inventory6.Product)e).赠品;
		}

		internal static bool AreStringsEqual(object e, object o)
		{
			// String == compares characters ordinally, case-sensitive, and two nulls count as
			// equal.
			return (string)e == (string)o;
		}

		internal static bool GetMemberDiscount(object e)
		{
			return ((Inventory6.Product)e).会员折扣;
		}

		internal static float GetDiscount(object e)
		{
			return ((Inventory6.Product)e).折扣;
		}

		internal static object FindProduct(object e, object o)
		{
			// Calls GetCustomer on the repository with the given string and returns the result
			// untyped.
			return ((CustomerRepository)e).GetCustomer((string)o);
		}

		internal static float GetEnjoyedDiscount(object e)
		{
			return ((DiscountRecord)e).享受折扣;
		}

		internal static void SetComboDataSource(object e, object o)
		{
			((KryptonComboBox)e).DataSource = o;
		}

		internal static void SetComboDisplayMember(object e, object o)
		{
			((KryptonComboBox)e).DisplayMember = (string)o;
		}

		internal static void SetComboValueMember(object e, object o)
		{
			((KryptonComboBox)e).ValueMember = (string)o;
		}

		/// <summary>
		/// Clear throws InvalidOperationException while the grid is bound to a DataSource; it only
		/// works on unbound rows.
		/// </summary>
		internal static void ClearRows(object e)
		{
			((DataGridViewRowCollection)e).Clear();
		}

		internal static DateTime GetCurrentTime()
		{
			// DateTime.Now is local time, so any date picker set from it follows the machine's
			// time zone.
			return DateTime.Now;
		}

		internal static void SetPickerValue(object e, DateTime o)
		{
			((KryptonDateTimePicker)e).Value = o;
		}

		internal static object GetSelectedRowAt(object e, int o)
		{
			return ((DataGridViewSelectedRowCollection)e)[o];
		}

		internal static object ConvertToString(object e)
		{
			// Unlike a cast, Convert.ToString returns an empty string for null, not null.
			return Convert.ToString(e);
		}

		/// <summary>
		/// Writes go to Inventory2.Product through the alias, not to the Inventory6.Product read
		/// above.
		/// </summary>
		internal static void SetProductCode(object e, object o)
		{
			((Product)e).商品编码 = (string)o;
		}

		internal static void SetProductName(object e, object o)
		{
			((Product)e).名称 = (string)o;
		}

		internal static void SetQuantity(object e, int o)
		{
			((Product)e).数量 = o;
		}

		internal static void SetOriginalPrice(object e, float o)
		{
			((Product)e).原价 = o;
		}

		internal static void SetDiscount(object e, float o)
		{
			((Product)e).折扣 = o;
		}

		/// <summary>
		/// Each price field is set separately. Setting 售价 does not recompute 金额, so callers must
		/// set both.
		/// </summary>
		internal static void SetSalePrice(object e, float o)
		{
			((Product)e).售价 = o;
		}

		internal static void SetAmount(object e, float o)
		{
			((Product)e).金额 = o;
		}

		internal static void SetRemark(object e, object o)
		{
			((Product)e).备注 = (string)o;
		}

		internal static int GetItemQuantity(object e)
		{
			// Reads 数量 back from the Inventory2.Product written by SetQuantity.
			return ((Product)e).数量;
		}
	}
}
