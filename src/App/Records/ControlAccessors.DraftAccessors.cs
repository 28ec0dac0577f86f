/*
 * Static helpers that each cast untyped object arguments to one concrete type, then read, write or
 * call a single member of it, so callers can work only with object references. They cover
 * ProductDraft and FieldEntry fields, Inventory6.Product quantity, DataGridView rows, cells and
 * styles, file dialogs, XML saving and GemBox spreadsheet export. No state is held between calls,
 * and each method is marked NoInlining, which keeps it as its own call rather than merged into its
 * caller by the JIT. A wrong argument type fails with InvalidCastException at the cast, and a null
 * target fails with NullReferenceException when its member is touched.
 */
namespace App.Records
{
    using Models7;
    using Inventory6;
    using Importing;
    using ImportConfig;
    using ImportSheets;
    using ComponentFactory.Krypton.Toolkit;
    using GemBox.Spreadsheet;
    using ProductData;
    using SkenuoBlocs;
    using Values;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml;

    internal partial class ControlAccessors : UserControl
    {
        /// <summary>
        /// Casting a null o to string is allowed, so 名称 can be set to null; only a null or
        /// non-ProductDraft e fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProductName(object e, object o)
        {
            ((ProductDraft) e).名称 = (string) o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProductColor(object e, object o)
        {
            ((ProductDraft) e).颜色 = (string) o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ToSingle(object e)
        {
            // Convert.ToSingle returns 0 for null and parses strings with the current culture, so
            // "12.5" gives 12.5f under a dot-decimal culture, while a non-numeric string throws
            // FormatException.
            return Convert.ToSingle(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRetailPrice(object e, float o)
        {
            ((ProductDraft) e).零售价 = o;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStockCount(object e, int o)
        {
            ((ProductDraft) e).库存数 = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetActualCount(object e, int o)
        {
            ((ProductDraft) e).实盘数 = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDifferenceCount(object e, int o)
        {
            ((ProductDraft) e).差异数 = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStatus(object e, object o)
        {
            ((ProductDraft) e).状态 = (string) o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRemark(object e, object o)
        {
            ((ProductDraft) e).备注 = (string) o;
        }

        /// <summary>
        /// Hands the draft to the repository's InsertStockItem unchanged; o must be a ProductDraft
        /// and e a StockTakeRepository, or the casts throw first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddProductRecord(object e, object o)
        {
            ((StockTakeRepository) e).InsertStockItem((ProductDraft) o);
        }
       
        /// <summary>
        /// Returns the grid's selected-row collection as object; GetCollectionCount can count it
        /// because that collection derives from BaseCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRows(object e)
        {
            return ((DataGridView) e).SelectedRows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object e)
        {
            return ((BaseCollection) e).Count;
        }

        /// <summary>
        /// The argument order matters: e is the SkDataGridView whose 删除行 runs, and o is the Krypton
        /// grid passed to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveRowsFrom(object e, object o)
        {
            ((SkDataGridView) e).删除行((KryptonDataGridView) o);
        }

        /// <summary>
        /// RowIndex is -1 when the event comes from the column header row, so callers must check it
        /// before indexing rows with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowIndex(object e)
        {
            return ((DataGridViewCellEventArgs) e).RowIndex;
        }

        /// <summary>
        /// A band's Index is -1 when it is not in a grid's collection, which includes shared rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBandIndex(object e)
        {
            return ((DataGridViewBand) e).Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStatus(object e)
        {
            return ((ProductDraft) e).状态;
        }

        /// <summary>
        /// The FieldEntry setters fill a separate record type from the ProductDraft getters;
        /// copying a value between them, such as 商品编码 from GetProductCode2 into
        /// SetMovementProductCode, is a get followed by a set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChangeReason(object e, object o)
        {
            ((FieldEntry) e).变动原因 = (string) o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProductCode2(object e)
        {
            return ((ProductDraft) e).商品编码;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMovementProductCode(object e, object o)
        {
            ((FieldEntry) e).商品编码 = (string) o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProductName(object e)
        {
            return ((ProductDraft) e).名称;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMovementName(object e, object o)
        {
            ((FieldEntry) e).名称 = (string) o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDifferenceCount(object e)
        {
            return ((ProductDraft) e).差异数;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMovementQuantity(object e, int o)
        {
            ((FieldEntry) e).数量 = o;
        }

        /// <summary>
        /// DateTime.Now gives local time with Kind set to Local, so a date stored through
        /// SetMovementDate depends on the machine's time zone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMovementDate(object e, DateTime o)
        {
            ((FieldEntry) e).日期 = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOperator(object e, object o)
        {
            ((FieldEntry) e).操作员 = (string) o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMovementRemark(object e, object o)
        {
            ((FieldEntry) e).备注 = (string) o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNature(object e, object o)
        {
            ((FieldEntry) e).性质 = (string) o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLineQuantity(object e, int o)
        {
            ((Inventory6.Product) e).数量 = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetActualCount(object e)
        {
            return ((ProductDraft) e).实盘数;
        }

        /// <summary>
        /// Casts its six object arguments in a fixed order (change repository, product repository,
        /// stock-take repository, FieldEntry, Inventory6.Product, ProductDraft) and returns
        /// whatever SavePurchaseOrder reports; passing them in a different order throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PostStockChange(object e, object o, object p, object ad, object ae, object af, object ag)
        {
            return ((StoreTransactions) e).SavePurchaseOrder((InventoryChangeRepository) o, (ProductRepository) p, (StockTakeRepository) ad, (FieldEntry) ae, (Inventory6.Product) af, (ProductDraft) ag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetOtherCount(object e)
        {
            return ((ProductDraft) e).其他;
        }

        /// <summary>
        /// FillWeight only affects width when the column's autosize mode is Fill; its default is
        /// 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetFillWeight(object e)
        {
            return ((DataGridViewColumn) e).FillWeight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetXmlText(object e, object o)
        {
            ((XmlNode) e).InnerText = (string) o;
        }

        /// <summary>
        /// XmlDocument.Save writes to the path given and replaces any existing file there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveXmlDocument(object e, object o)
        {
            ((XmlDocument) e).Save((string) o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemText(object e)
        {
            return ((ToolStripItem) e).Text;
        }

        /// <summary>
        /// The one-argument string StartsWith compares with the current culture; an empty prefix
        /// always returns true, and a null prefix throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object e, object o)
        {
            return ((string) e).StartsWith((string) o);
        }

        /// <summary>
        /// If a single row is to end up selected, this must run before SetBandSelected, because
        /// clearing afterwards would deselect that row again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGridSelection(object e)
        {
            ((DataGridView) e).ClearSelection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandSelected(object e, bool o)
        {
            ((DataGridViewBand) e).Selected = o;
        }

        /// <summary>
        /// Assigning null clears the current cell; a cell from another grid or a hidden row or
        /// column makes the setter throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentCell(object e, object o)
        {
            ((DataGridView) e).CurrentCell = (DataGridViewCell) o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetProductId2(object e)
        {
            return ((ProductDraft) e).ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpecification(object e)
        {
            return ((ProductDraft) e).规格型号;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProductColor(object e)
        {
            return ((ProductDraft) e).颜色;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float GetRetailPrice(object e)
        {
            return ((ProductDraft) e).零售价;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStockCount(object e)
        {
            return ((ProductDraft) e).库存数;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRemark(object e)
        {
            return ((ProductDraft) e).备注;
        }

        /// <summary>
        /// When the grid lets users add rows, Count includes the empty new-row placeholder, so a
        /// grid with 3 data rows reports 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object e)
        {
            return ((DataGridViewRowCollection) e).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object e, object o)
        {
            ((FileDialog) e).Title = (string) o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object e, object o)
        {
            ((FileDialog) e).Filter = (string) o;
        }

        /// <summary>
        /// ShowDialog blocks until the user closes the dialog; GetFileName is only meaningful after
        /// it returns OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFileDialog(object e)
        {
            return ((CommonDialog) e).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object e)
        {
            return ((FileDialog) e).FileName;
        }

        /// <summary>
        /// The string != operator compares contents, not references: two nulls give false and null
        /// against "" gives true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDifferentText(object e, object o)
        {
            return (((string) e != (string) o));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorksheets(object e)
        {
            return ((ExcelFile) e).Worksheets;
        }

        /// <summary>
        /// Add creates a new sheet with the given name and returns it as object; GetCells and
        /// GetRangeItem then reach its cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddWorksheet(object e, object o)
        {
            return ((ExcelWorksheetCollection) e).Add((string) o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCells(object e)
        {
            return ((ExcelWorksheet) e).Cells;
        }

        /// <summary>
        /// The CellRange indexer takes row first and column second, so (0, 2) is the third cell of
        /// the first row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRangeItem(object e, int o, int p)
        {
            return ((CellRange) e)[o, p];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAt(object e, int o)
        {
            return ((DataGridViewColumnCollection) e)[o];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderText(object e)
        {
            return ((DataGridViewColumn) e).HeaderText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRangeValue(object e, object o)
        {
            ((AbstractRange) e).Value = o;
        }

        /// <summary>
        /// The DataGridView indexer takes column first and row second, the reverse of GetRangeItem,
        /// so copying grid cell (c, r) into a sheet uses GetRangeItem(r, c).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridCell(object e, int o, int p)
        {
            return ((DataGridView) e)[o, p];
        }

        /// <summary>
        /// SaveXls writes the workbook in the legacy XLS format whatever extension the path has.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveAsXls(object e, object o)
        {
            ((ExcelFile) e).SaveXls((string) o);
        }

        /// <summary>
        /// Reading Style on a cell gives that cell its own style object, so a ForeColor set through
        /// SetForeColor applies to that cell alone and overrides the column and grid defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellStyle2(object e)
        {
            return ((DataGridViewCell) e).Style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGreenColor()
        {
            return Color.Green;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object e, Color o)
        {
            ((DataGridViewCellStyle) e).ForeColor = o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// A null string throws NullReferenceException here rather than giving 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object e)
        {
            return ((string) e).Length;
        }

        /// <summary>
        /// o and p go straight through to the control's Select, so they must fit the control's
        /// current text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SelectNumericRange(object e, int o, int p)
        {
            ((KryptonNumericUpDown) e).Select(o, p);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetTable(object e)
        {
            ((StockTakeRepository) e).ExecuteStatement();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object e)
        {
            return ((KryptonCheckBox) e).Checked;
        }

        /// <summary>
        /// SpreadsheetInfo.SetLicense is process-wide in GemBox and must be called before any
        /// ExcelFile is created or loaded, so this has to run before GetWorksheets or SaveAsXls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplySpreadsheetLicense(object e)
        {
            SpreadsheetInfo.SetLicense((string) e);
        }

        /// <summary>
        /// Returns the plain TextBox hosted inside the Krypton wrapper, exposing members the
        /// wrapper itself does not forward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextBoxControl(object e)
        {
            return ((KryptonTextBox) e).TextBox;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNumericUpDownControl(object e)
        {
            return ((KryptonNumericUpDown) e).NumericUpDown;
        }
    }
}
