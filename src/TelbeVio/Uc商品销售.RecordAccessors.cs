/*
 * Static one-line helpers that take arguments as object, cast them to a concrete type, and then
 * read one member or call one method. Readers cover Product and SaleRecord fields, and the rest
 * wrap grid, combo box, XML, clipboard, process and repository calls. Several helpers return
 * object, so callers must cast the result back to its real type. The three delegates at the end
 * are the callback shapes used by the invoke and subscribe helpers.
 */
using Callbacks;
using Catalog;
using ComponentFactory.Krypton.Toolkit;
using Data;
using Inventory2;
using QueryModes;
using SaleModels;
using SkenuoBlocs;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using PosSystem;

namespace TelbeVio
{
	public partial class Uc商品销售 : UserControl
	{
		/// <summary>
		/// NoInlining makes the JIT keep each helper as its own call instead of folding its body
		/// into the caller, so these methods show up as separate frames in stack traces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ReadDiscount(object product)
		{
			// A non-Product argument makes the cast throw InvalidCastException. A null argument
			// passes the cast and then throws NullReferenceException on the read. The same holds
			// for every reader below.
			return ((Product)product).折扣;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ReadSalePrice(object product)
		{
			return ((Product)product).售价;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ReadAmount(object product)
		{
			return ((Product)product).金额;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadRemark(object product)
		{
			return ((Product)product).备注;
		}

		/// <summary>
		/// The grid rejects removal with an exception if the row is the uncommitted new row or
		/// belongs to another grid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveGridRow(object rows, object row)
		{
			((DataGridViewRowCollection)rows).Remove((DataGridViewRow)row);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountSaleItems(object items)
		{
			// An empty list gives 0.
			return ((List<SaleRecord>)items).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecryptDes(object security, object text)
		{
			return ((SkSecurity)security).DES解密字符串((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object text)
		{
			// Convert.ToInt32 returns 0 for a null string. It throws FormatException for text such
			// as "12a" and OverflowException for values past the Int32 range, such as
			// "3000000000".
			return Convert.ToInt32((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetComboSelectedIndex(object comboBox)
		{
			// The value is -1 when nothing is selected, so callers must check it before using it
			// as an index.
			return ((KryptonComboBox)comboBox).SelectedIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusComboBox(object comboBox)
		{
			// Focus returns false when the control cannot take focus, for example while it is
			// hidden or disabled.
			return ((KryptonComboBox)comboBox).Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog(object form)
		{
			// Blocks until the form closes, then reports how it was closed. Showing a form that is
			// already visible throws InvalidOperationException.
			return ((Form)form).ShowDialog();
		}

		/// <summary>
		/// Invoking a null delegate throws NullReferenceException, so the caller must pass a
		/// subscribed callback.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeVoidCallback(object callback)
		{
			((Uc商品销售.SaleChangedHandler)callback).Invoke();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeNotifyCallback(object callback)
		{
			((Uc商品销售.NotifyCallback)callback).Invoke();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadOrderNumber(object record)
		{
			return ((SaleRecord)record).单号;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadSalesClerk(object record)
		{
			return ((SaleRecord)record).营业员;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadMemberCard(object record)
		{
			return ((SaleRecord)record).会员卡号;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ReadSaleItemPrice(object record)
		{
			return ((SaleRecord)record).售价;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadQuantity(object record)
		{
			return ((SaleRecord)record).数量;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ReadSaleOriginalPrice(object record)
		{
			return ((SaleRecord)record).原价;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadItemCode(object product)
		{
			return ((Product)product).商品编码;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadItemName(object product)
		{
			return ((Product)product).名称;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadSpecification(object product)
		{
			return ((Product)product).规格型号;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadColor(object product)
		{
			return ((Product)product).颜色;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ReadListPrice(object product)
		{
			return ((Product)product).原价;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadUnit(object product)
		{
			return ((Product)product).单位;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadCategory(object product)
		{
			return ((Product)product).类别;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadBrand(object product)
		{
			return ((Product)product).品牌;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadDisplayText(object product)
		{
			return ((Product)product).GetTag();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ReadPurchasePrice(object product)
		{
			return ((Product)product).进货价;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ParseSingle(object text)
		{
			// Parsing follows the current culture, so "1.5" and "1,5" can give different results
			// or fail depending on the machine's settings.
			return Convert.ToSingle((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static float ReadFillWeight(object column)
		{
			// FillWeight is only a relative share of the width. For example, weights 100 and 300
			// split the fill area 1:3.
			return ((DataGridViewColumn)column).FillWeight;
		}

		/// <summary>
		/// Setting InnerText replaces all of the node's children with a single escaped text node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteInnerText(object node, object text)
		{
			((XmlNode)node).InnerText = (string)text;
		}

		/// <summary>
		/// Save overwrites the file at path. Edits made through WriteInnerText reach disk only when
		/// this runs afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveXmlDocument(object document, object path)
		{
			((XmlDocument)document).Save((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AssignItemKind(object entry, ItemKind kind)
		{
			((CatalogEntry)entry).类型 = kind;
		}

		/// <summary>
		/// The handler is added with +=, so attaching the same handler twice makes it fire twice
		/// for each event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachChangeHandler(object picker, object handler)
		{
			((ProductPickerForm)picker).ProductsSelected += (ProductPickerForm.ProductsSelectedHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWeekday(object converter, DateTime date)
		{
			return ((SkConvert)converter).获取星期几(date);
		}

		/// <summary>
		/// string.Concat treats null as empty. For example, "A", null, "B" yields "AB".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClickButton(object button)
		{
			((KryptonButton)button).PerformClick();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClickToolStripItem(object item)
		{
			((ToolStripItem)item).PerformClick();
		}

		/// <summary>
		/// Returns null when no new process is started, so the result must be null-checked before
		/// use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StartProcess(object fileName)
		{
			return Process.Start((string)fileName);
		}

		/// <summary>
		/// The data is placed without the copy flag, so it is not kept on the clipboard after the
		/// application exits. The call needs an STA thread.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClipboardData(object data)
		{
			Clipboard.SetDataObject(data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveLookupValue(object repository, object cardNo)
		{
			return ((MemberRepository)repository).GetMemberByCardNo((string)cardNo);
		}

		/// <summary>
		/// Callback shape that supplies a CheckoutRecord on demand. The two delegates below take no
		/// arguments and return nothing.
		/// </summary>
		internal delegate CheckoutRecord ItemProvider();

		internal delegate void SaleChangedHandler();

		internal delegate void NotifyCallback();
	}
}
