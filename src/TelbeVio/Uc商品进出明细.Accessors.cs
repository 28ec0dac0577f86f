/*
 * Refreshes the report when Enter is pressed in the search box. The class also holds static
 * helpers that each take their receiver and arguments as object, cast them to one concrete type,
 * and do a single property read, property write or method call. The helpers fall into a few
 * groups: date lookups forwarded to SkDateTime, field-by-field copies from purchase and sale
 * sources into record objects, code and quantity reads with string comparison, and layout and
 * initialization steps for WinForms and Krypton children. No helper checks what it is given, so a
 * wrong type throws InvalidCastException and a null receiver throws NullReferenceException at the
 * member access. None of them keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using SkenuoBlocs;
using System.Drawing.Imaging;
using ComponentFactory.Krypton.Toolkit;

namespace TelbeVio
{
    public partial class Uc商品进出明细 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Handles KeyPress on the search box. Only Enter, which KeyPress reports as the carriage
        /// return '\r', triggers a refresh; every other key passes untouched. e.Handled is left
        /// unset, so default processing of the keystroke still runs.
        /// </summary>
        private void OnSearchBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                RefreshReport();
            }
        }
       

        #region 代码太长了隐藏一下


        /// <summary>
        /// The first argument is cast to SkDataGridView, and its 绘制行号 receives the grid and the
        /// row-paint arguments. That is the same sender and args pair a RowPostPaint event gives
        /// its handler, so this method can be called straight from such a handler.
        /// </summary>
        internal static void DrawRowNumbers(object e, object o, object p)
        {
            ((SkenuoBlocs.SkDataGridView)e).绘制行号((System.Windows.Forms.DataGridView)o, (System.Windows.Forms.DataGridViewRowPostPaintEventArgs)p);
        }

        /// <summary>
        /// Accepts anything that implements IDisposable; a null or non-disposable argument throws
        /// rather than being skipped.
        /// </summary>
        internal static void DisposeObject(object e)
        {
            ((System.IDisposable)e).Dispose();
        }

        /// <summary>
        /// Reaches the protected Dispose(bool) from a static method, which compiles only because
        /// this method is declared inside Uc商品进出明细 itself. Passing true follows the standard
        /// dispose pattern of releasing managed components too.
        /// </summary>
        internal static void DisposeContainer(object e, bool o)
        {
            ((Uc商品进出明细)e).Dispose(o);
        }

        /// <summary>
        /// Each date getter below casts to SkDateTime and returns the result of the one SkDateTime
        /// method it wraps, with no adjustment of its own. To fill a from/to range, the start and
        /// end getters are called separately on the same SkDateTime.
        /// </summary>
        internal static System.DateTime GetQuarterStart(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取本季度第一天();
        }

        /// <summary>
        /// The DateTime arrives by value, so only the picker cast can fail.
        /// </summary>
        internal static void SetPickerValue(object e, System.DateTime o)
        {
            ((ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker)e).Value = o;
        }

        internal static System.DateTime GetQuarterEnd(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取本季度最后一天();
        }

        internal static System.DateTime GetYearStart(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取本年第一天();
        }

        internal static System.DateTime GetYearEnd(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取本年最后一天();
        }

        internal static System.DateTime GetMonthStart(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取本月第一天();
        }

        internal static System.DateTime GetMonthEnd(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取本月最后一天();
        }

        internal static System.DateTime GetWeekStart(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取本周第一天();
        }

        internal static System.DateTime GetWeekEnd(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取本周最后一天();
        }

        internal static System.DateTime GetToday(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取今天();
        }

        internal static System.DateTime GetDayBeforeYesterday(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取前天();
        }

        internal static System.DateTime GetPreviousMonthStart(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取上月第一天();
        }

        internal static System.DateTime GetPreviousMonthEnd(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取上月最后一天();
        }

        internal static System.DateTime GetPreviousWeekStart(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取上周第一天();
        }

        internal static System.DateTime GetPreviousWeekEnd(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取上周最后一天();
        }

        internal static System.DateTime GetYesterday(object e)
        {
            return ((SkenuoBlocs.SkDateTime)e).取昨天();
        }

        /// <summary>
        /// Assigns an ItemKind enum value to CatalogEntry.类型. C# accepts any integer cast to
        /// ItemKind here, even one outside the defined members.
        /// </summary>
        internal static void SetTypedItemKind(object e, QueryModes.ItemKind o)
        {
            ((Catalog.CatalogEntry)e).类型 = o;
        }

        /// <summary>
        /// Subscribes with +=, so calling this twice with the same form and handler makes
        /// ProductsSelected invoke the handler twice. The delegate must already be a
        /// ProductsSelectedHandler, or the cast throws.
        /// </summary>
        internal static void AttachEventSourceHandler(object e, object o)
        {
            ((Callbacks.ProductPickerForm)e).ProductsSelected += (Callbacks.ProductPickerForm.ProductsSelectedHandler)o;
        }

        /// <summary>
        /// ShowDialog blocks until the form closes and returns its DialogResult. The owner keeps
        /// the dialog above that window while it is open.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowDialogWithOwner(object e, object o)
        {
            return ((System.Windows.Forms.Form)e).ShowDialog((System.Windows.Forms.IWin32Window)o);
        }

        /// <summary>
        /// Returns the Text string typed as object, so callers cast it back before passing it to
        /// TrimText or the comparisons below.
        /// </summary>
        internal static object GetControlText(object e)
        {
            return ((System.Windows.Forms.Control)e).Text;
        }

        internal static object TrimText(object e)
        {
            // Trim removes leading and trailing whitespace; a null string throws
            // NullReferenceException here.
            return ((string)e).Trim();
        }

        internal static bool AreStringsEqual(object e, object o)
        {
            // Uses the string == operator, which is ordinal, case-sensitive and null-tolerant. Two
            // nulls compare equal, and null against any non-null string compares unequal.
            return (string)e == (string)o;
        }

        internal static System.Windows.Forms.DialogResult ShowMessageBox(object e, object o, System.Windows.Forms.MessageBoxButtons p, System.Windows.Forms.MessageBoxIcon ad)
        {
            // The first string is the message text and the second the caption. The returned
            // DialogResult names the button the user pressed.
            return ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show((string)e, (string)o, p, ad);
        }

        /// <summary>
        /// Reads 数量 from Inventory6.Product. The several quantity getters in this class differ only
        /// in the type they cast to.
        /// </summary>
        internal static int GetCountItemQuantity(object e)
        {
            return ((Inventory6.Product)e).数量;
        }

        /// <summary>
        /// A non-string second argument fails the cast, while null is accepted as the new Text.
        /// </summary>
        internal static void SetControlText(object e, object o)
        {
            ((System.Windows.Forms.Control)e).Text = (string)o;
        }

        /// <summary>
        /// Replacing DataSource rebinds every control attached to this BindingSource to the new
        /// object.
        /// </summary>
        internal static void SetBindingDataSource(object e, object o)
        {
            ((System.Windows.Forms.BindingSource)e).DataSource = o;
        }

        /// <summary>
        /// With false, the grid creates no columns of its own when data is bound, so only columns
        /// already defined on it appear. The setting applies to binding done after it is set.
        /// </summary>
        internal static void SetAutoGenerateColumns(object e, bool o)
        {
            ((System.Windows.Forms.DataGridView)e).AutoGenerateColumns = o;
        }

        internal static DateTime GetPickerValue(object e)
        {
            return ((ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker)e).Value;
        }

        /// <summary>
        /// Header getters read from DocumentModel.PurchaseRecord, a different type from the
        /// PurchaseRecords.PurchaseRecord that the setters write to. Together with the
        /// ProductModels.ProductItem getters, they copy one order line field by field into a
        /// PurchaseRecords.PurchaseRecord.
        /// </summary>
        internal static object GetOrderHeaderNumber(object e)
        {
            return ((DocumentModel.PurchaseRecord)e).单号;
        }

        internal static DateTime GetOrderHeaderDate(object e)
        {
            return ((DocumentModel.PurchaseRecord)e).日期;
        }

        internal static void SetEditRecordDate(object e, System.DateTime o)
        {
            ((PurchaseRecords.PurchaseRecord)e).日期 = o;
        }

        internal static void SetEditRecordNumber(object e, object o)
        {
            ((PurchaseRecords.PurchaseRecord)e).单号 = (string)o;
        }

        /// <summary>
        /// The line's 编码 lands in the record's 商品编码 through SetEditRecordProductCode. It is the one
        /// field in this purchase copy whose name differs between source and target.
        /// </summary>
        internal static object GetProductLineCode(object e)
        {
            return ((ProductModels.ProductItem)e).编码;
        }

        internal static void SetEditRecordProductCode(object e, object o)
        {
            ((PurchaseRecords.PurchaseRecord)e).商品编码 = (string)o;
        }

        internal static object GetProductLineName(object e)
        {
            return ((ProductModels.ProductItem)e).名称;
        }

        internal static void SetEditRecordName(object e, object o)
        {
            ((PurchaseRecords.PurchaseRecord)e).名称 = (string)o;
        }

        internal static object GetProductLineUnit(object e)
        {
            return ((ProductModels.ProductItem)e).单位;
        }

        internal static void SetEditRecordUnit(object e, object o)
        {
            ((PurchaseRecords.PurchaseRecord)e).单位 = (string)o;
        }

        /// <summary>
        /// Prices and amounts are float, so they carry about seven significant digits, and values
        /// such as 0.1 are stored only approximately.
        /// </summary>
        internal static float GetProductLinePurchasePrice(object e)
        {
            return ((ProductModels.ProductItem)e).进货价;
        }

        internal static void SetEditRecordPurchasePrice(object e, float o)
        {
            ((PurchaseRecords.PurchaseRecord)e).进货价 = o;
        }

        internal static int GetProductLineQuantity(object e)
        {
            return ((ProductModels.ProductItem)e).数量;
        }

        internal static void SetEditRecordQuantity(object e, int o)
        {
            ((PurchaseRecords.PurchaseRecord)e).数量 = o;
        }

        internal static float GetProductLineAmount(object e)
        {
            return ((ProductModels.ProductItem)e).金额;
        }

        internal static void SetEditRecordAmount(object e, float o)
        {
            ((PurchaseRecords.PurchaseRecord)e).金额 = o;
        }

        internal static object GetOrderHeaderOperator(object e)
        {
            return ((DocumentModel.PurchaseRecord)e).操作员;
        }

        internal static void SetEditRecordOperator(object e, object o)
        {
            ((PurchaseRecords.PurchaseRecord)e).操作员 = (string)o;
        }

        /// <summary>
        /// Reads 数量 back from the target record, not from the source product line.
        /// </summary>
        internal static int GetEditRecordQuantity(object e)
        {
            return ((PurchaseRecords.PurchaseRecord)e).数量;
        }

        internal static void SetToolStripItemText(object e, object o)
        {
            ((System.Windows.Forms.ToolStripItem)e).Text = (string)o;
        }

        /// <summary>
        /// Sale getters mirror the purchase ones. 单号, 日期 and 营业员 come from SaleModels.SaleRecord,
        /// the remaining fields come from Inventory2.Product, and each lands in the
        /// SaleRecords.SaleItem property of the same name.
        /// </summary>
        internal static object GetSalesHeaderNumber(object e)
        {
            return ((SaleModels.SaleRecord)e).单号;
        }

        internal static DateTime GetSalesHeaderDate(object e)
        {
            return ((SaleModels.SaleRecord)e).日期;
        }

        internal static void SetItemRecordDate(object e, System.DateTime o)
        {
            ((SaleRecords.SaleItem)e).日期 = o;
        }

        internal static void SetItemRecordNumber(object e, object o)
        {
            ((SaleRecords.SaleItem)e).单号 = (string)o;
        }

        internal static object GetItemDetailCode(object e)
        {
            return ((Inventory2.Product)e).商品编码;
        }

        internal static void SetItemRecordCode(object e, object o)
        {
            ((SaleRecords.SaleItem)e).商品编码 = (string)o;
        }

        internal static object GetItemDetailName(object e)
        {
            return ((Inventory2.Product)e).名称;
        }

        internal static void SetItemRecordName(object e, object o)
        {
            ((SaleRecords.SaleItem)e).名称 = (string)o;
        }

        internal static object GetItemDetailUnit(object e)
        {
            return ((Inventory2.Product)e).单位;
        }

        internal static void SetItemRecordUnit(object e, object o)
        {
            ((SaleRecords.SaleItem)e).单位 = (string)o;
        }

        internal static float GetItemDetailOriginalPrice(object e)
        {
            return ((Inventory2.Product)e).原价;
        }

        internal static void SetItemRecordOriginalPrice(object e, float o)
        {
            ((SaleRecords.SaleItem)e).原价 = o;
        }

        /// <summary>
        /// The discount is copied as stored. No price is recomputed here from 原价 and 折扣, so 售价 and
        /// 金额 keep whatever the source holds.
        /// </summary>
        internal static float GetItemDetailDiscount(object e)
        {
            return ((Inventory2.Product)e).折扣;
        }

        internal static void SetItemRecordDiscount(object e, float o)
        {
            ((SaleRecords.SaleItem)e).折扣 = o;
        }

        internal static float GetItemDetailSalePrice(object e)
        {
            return ((Inventory2.Product)e).售价;
        }

        internal static void SetItemRecordSalePrice(object e, float o)
        {
            ((SaleRecords.SaleItem)e).售价 = o;
        }

        internal static int GetItemDetailQuantity(object e)
        {
            return ((Inventory2.Product)e).数量;
        }

        internal static void SetItemRecordQuantity(object e, int o)
        {
            ((SaleRecords.SaleItem)e).数量 = o;
        }

        internal static float GetItemDetailAmount(object e)
        {
            return ((Inventory2.Product)e).金额;
        }

        internal static void SetItemRecordAmount(object e, float o)
        {
            ((SaleRecords.SaleItem)e).金额 = o;
        }

        internal static object GetSalesHeaderClerk(object e)
        {
            return ((SaleModels.SaleRecord)e).营业员;
        }

        internal static void SetItemRecordClerk(object e, object o)
        {
            ((SaleRecords.SaleItem)e).营业员 = (string)o;
        }

        internal static object GetItemDetailRemark(object e)
        {
            return ((Inventory2.Product)e).备注;
        }

        internal static void SetItemRecordRemark(object e, object o)
        {
            ((SaleRecords.SaleItem)e).备注 = (string)o;
        }

        internal static int GetItemRecordQuantity(object e)
        {
            return ((SaleRecords.SaleItem)e).数量;
        }

        /// <summary>
        /// FieldEntry has its own quantity and code getters, separate from the purchase and sale
        /// ones, because each getter is tied to a single cast type.
        /// </summary>
        internal static int GetLineItemQuantity(object e)
        {
            return ((Values.FieldEntry)e).数量;
        }

        internal static object GetEditRecordCode(object e)
        {
            return ((PurchaseRecords.PurchaseRecord)e).商品编码;
        }

        /// <summary>
        /// Unlike AreStringsEqual, this calls Equals on the first string. A null first argument
        /// therefore throws NullReferenceException, while a null second argument just yields false.
        /// The comparison is ordinal and case-sensitive.
        /// </summary>
        internal static bool StringEquals(object e, object o)
        {
            return ((string)e).Equals((string)o);
        }

        internal static object GetItemRecordCode(object e)
        {
            return ((SaleRecords.SaleItem)e).商品编码;
        }

        internal static object GetLineItemCode(object e)
        {
            return ((Values.FieldEntry)e).商品编码;
        }

        #endregion 代码太长了隐藏一下

        /// <summary>
        /// SuspendLayout defers layout until a matching ResumeLayout. Until that call, the control
        /// does not arrange children added to it.
        /// </summary>
        internal static void SuspendControlLayout(object e)
        {
            ((System.Windows.Forms.Control)e).SuspendLayout();
        }

        /// <summary>
        /// BeginInit on a Krypton VisualControl defers initialization work until EndInit, so
        /// properties can be set in any order before then.
        /// </summary>
        internal static void BeginInitVisualControl(object e)
        {
            ((ComponentFactory.Krypton.Toolkit.VisualControl)e).BeginInit();
        }

        /// <summary>
        /// The split container's Panel1 and Panel2, and the group box's Panel, are the surfaces
        /// children are added to, not the containers themselves.
        /// </summary>
        internal static object GetSplitPanel1(object e)
        {
            return ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)e).Panel1;
        }

        internal static object GetSplitPanel2(object e)
        {
            return ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)e).Panel2;
        }

        internal static object GetGroupBoxPanel(object e)
        {
            return ((ComponentFactory.Krypton.Toolkit.KryptonGroupBox)e).Panel;
        }

        /// <summary>
        /// A generic ISupportInitialize variant for components such as grids and binding sources;
        /// each BeginInit needs its EndInit.
        /// </summary>
        internal static void BeginInitSupport(object e)
        {
            ((System.ComponentModel.ISupportInitialize)e).BeginInit();
        }

        /// <summary>
        /// Same call as SuspendControlLayout. Suspension is counted per control, so nested calls
        /// need as many ResumeLayout calls to undo.
        /// </summary>
        internal static void SuspendContainerLayout(object e)
        {
            ((System.Windows.Forms.Control)e).SuspendLayout();
        }

        internal static void SetToolStripItemName(object e, object o)
        {
            ((System.Windows.Forms.ToolStripItem)e).Name = (string)o;
        }

        internal static void SetToolStripItemSize(object e, System.Drawing.Size o)
        {
            ((System.Windows.Forms.ToolStripItem)e).Size = o;
        }

        /// <summary>
        /// Setting Font to null makes the control fall back to its parent's font.
        /// </summary>
        internal static void SetControlFont(object e, object o)
        {
            ((System.Windows.Forms.Control)e).Font = (System.Drawing.Font)o;
        }

        /// <summary>
        /// Returns the strip's live item collection, so items added through AddToolStripItems
        /// appear on the strip.
        /// </summary>
        internal static object GetToolStripItems(object e)
        {
            return ((System.Windows.Forms.ToolStrip)e).Items;
        }

        /// <summary>
        /// AddRange keeps the array's order, which becomes left-to-right order on a horizontal
        /// strip; a null array throws.
        /// </summary>
        internal static void AddToolStripItems(object e, object o)
        {
            ((System.Windows.Forms.ToolStripItemCollection)e).AddRange((System.Windows.Forms.ToolStripItem[])o);
        }

        internal static void SetControlLocation(object e, System.Drawing.Point o)
        {
            ((System.Windows.Forms.Control)e).Location = o;
        }

        internal static void SetControlName2(object e, object o)
        {
            ((System.Windows.Forms.Control)e).Name = (string)o;
        }

        /// <summary>
        /// Assigning ToolStripRenderMode.Custom directly throws NotSupportedException; a custom
        /// look is set through Renderer instead.
        /// </summary>
        internal static void SetToolStripRenderMode(object e, System.Windows.Forms.ToolStripRenderMode o)
        {
            ((System.Windows.Forms.ToolStrip)e).RenderMode = o;
        }
    }
}
