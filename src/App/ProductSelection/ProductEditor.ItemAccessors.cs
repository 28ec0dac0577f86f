/*
 * Static one-line accessors that take their target as object, cast it to a concrete type (product
 * item, combo box, catalog entry, form, grid, tool strip item, control or column) and then set or
 * read one member. A wrong target type throws InvalidCastException, and a null target throws
 * NullReferenceException.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ProductModels;
#pragma warning disable
namespace App.ProductSelection
{
    partial class ProductEditor : UserControl
    {
        /// <summary>
        /// Parameterless callback type that InvokeCallback casts to before calling it.
        /// </summary>
        internal delegate void ProductAction();

        internal static void SetPurchasePrice(object e, float o) => ((ProductItem)e).进货价 = o;
        /// <summary>
        /// A non-string value throws InvalidCastException, while null passes the cast and clears
        /// the unit.
        /// </summary>
        internal static void SetUnit(object e, object o) => ((ProductItem)e).单位 = (System.String)o;
        internal static void SetQuantity(object e, int o) => ((ProductItem)e).数量 = o;
        internal static void SetAmount(object e, float o) => ((ProductItem)e).金额 = o;
        internal static void SetRetailPrice(object e, float o) => ((ProductItem)e).零售价 = o;
        internal static void SetCategory(object e, object o) => ((ProductItem)e).类别 = (System.String)o;
        internal static void SetBrand(object e, object o) => ((ProductItem)e).品牌 = (System.String)o;
        /// <summary>
        /// A null argument casts to a null delegate, so calling it throws NullReferenceException.
        /// </summary>
        internal static void InvokeCallback(object e) => ((ProductAction)e)();
        internal static void SetComboDataSource(object e, object o) => ((ComboBox)e).DataSource = o;
        internal static void SetComboDisplayMember(object e, object o) => ((ComboBox)e).DisplayMember = (string)o;
        internal static void SetComboValueMember(object e, object o) => ((ComboBox)e).ValueMember = (string)o;
        internal static void SetEntryKind(object e, QueryModes.ItemKind o) => ((Catalog.CatalogEntry)e).类型 = o;
        /// <summary>
        /// Blocks until the form closes, then returns how it was closed.
        /// </summary>
        internal static DialogResult ShowForm(object e) => ((Form)e).ShowDialog();
        internal static object GetSelectedRows(object e) => ((DataGridView)e).SelectedRows;
        /// <summary>
        /// Takes the collection returned by GetSelectedRows.
        /// </summary>
        internal static int GetSelectedRowCount(object e) => ((DataGridViewSelectedRowCollection)e).Count;
        internal static void SetItemText(object e, object o) => ((ToolStripItem)e).Text = (string)o;
        internal static void SetControlText(object e, object o) => ((Control)e).Text = (string)o;
        internal static void SetColumnReadOnly(object e, bool o) => ((DataGridViewColumn)e).ReadOnly = o;
    }
}
