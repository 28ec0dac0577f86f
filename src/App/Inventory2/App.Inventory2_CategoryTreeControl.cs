/*
 * Static helpers take Object arguments, cast them to category items, label-edit event args or
 * strings, and return a field, trimmed text or a string comparison. NodeSelector is the only part
 * holding state: its stored 选中节点 is compared with an item's 序号. Two delegate types are declared
 * for use elsewhere in the control.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using Categories;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Drawing.Text;

namespace App.Inventory2
{
    partial class CategoryTreeControl : UserControl
    {
        private sealed partial class LabelEditContext
        {
            /// <summary>
            /// Returns a constant false with no inputs, so every caller gets the same answer.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Boolean IsEditingAllowed() => false;

            /// <summary>
            /// A non-CategoryItem argument throws InvalidCastException, and null throws
            /// NullReferenceException on the field read.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Object GetCategoryName(Object o) => ((CategoryItem)o).类别名;

            /// <summary>
            /// In WinForms, Label is null when a label edit is cancelled or leaves the text
            /// unchanged, so check for null before passing it to TrimText.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Object GetEditedLabel(Object o) => ((NodeLabelEditEventArgs)o).Label;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Object TrimText(Object o) => ((String)o).Trim();

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Boolean AreStringsEqual(Object o, Object p)
            {
                // Both arguments are cast to String, so == compares their text exactly and
                // case-sensitively, and two nulls count as equal.
                return (String)o == (String)p;
            }
        }

        private sealed class NodeSelector
        {
            /// <summary>
            /// This defaults to 0 until it is set, so an item whose 序号 is 0 counts as selected.
            /// </summary>
            public Int32 选中节点;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Boolean IsSelected(CategoryItem p)
            {
                // For example, with 选中节点 = 3, an item whose 序号 is 3 returns true and one whose 序号
                // is 4 returns false.
                return GetNodeIndex(p) == 选中节点;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Boolean CanEdit() => true;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Boolean IsLocked() => false;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static Int32 GetNodeIndex(Object e) => ((CategoryItem)e).序号;
        }

        private delegate Boolean ExportCommandHandler(Int32 递增值, Int32 最大值, String 提示信息);
        internal delegate void RefreshHandler();
    }
}
