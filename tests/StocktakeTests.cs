/*
 * Tests the stocktake page: opening it from the main window, filling its grid by scan, typed count
 * or picker, and counting, deleting, saving, exporting and posting its rows. The page reads its
 * cells by hidden column names, so Grid adds columns named '#' plus a number and Set fills them by
 * name; each rule's test adds only the columns that its reader uses. Posting is checked with
 * Lib.Harmony prefixes that supply the saved draft lines and product stock and record each posted
 * order in Posted, and finally removes them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using App.Records;
using ComponentFactory.Krypton.Toolkit;
using Startup;
using HarmonyLib;
using Inventory6;
using Models7;
using PosSystem;
using Xunit;

namespace Tests
{
    /// <summary>The stocktake page (ControlAccessors), shown from the main window's purchasing band. Its cells are read
    /// by hidden column names, one number a reader: a rule's test adds columns of the names its reader uses.</summary>
    public class StocktakeTests
    {
        static void Press(Control control)
        {
            // Calling OnKeyPress through reflection wraps a handler's exception in
            // TargetInvocationException, so the inner exception is rethrown with its own stack
            // trace for the callers that search it.
            try { typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyPressEventArgs('\r') }); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        /// <summary>The error the action stops at, each question answered Yes.</summary>
        static string Yes(Action action)
        {
            // Every form that comes up is accepted. The action must end in an exception, whose
            // message and stack trace are joined so callers can look for the method it stopped in.
            Exception error = Record.Exception(() => Ui.Answering(action, form => form.AcceptButton.PerformClick()));
            return error.Message + error.StackTrace;
        }

        static DataGridView Grid(ControlAccessors page, params int[] names)
        {
            DataGridView grid = Ui.Field<DataGridView>(page, "gridView");
            foreach (int name in names)
            {
                // Each column is named '#' and the number, with an empty header.
                grid.Columns.Add("#" + name, "");
            }
            return grid;
        }

        static void Set(DataGridViewRow row, params object[] cells)
        {
            // cells alternates name and value: Set(row, 109716, "P7") puts P7 in column #109716.
            for (int i = 0; i < cells.Length; i += 2)
            {
                row.Cells["#" + cells[i]].Value = cells[i + 1];
            }
        }

        [Fact]
        public void TheStocktakeItemShowsThePageWhoseJobsGoAsFarAsTheDatabaseOrAHiddenName()
        {
            using (MainForm main = ProductTests.ShownMain(new CheckoutRecord { 库存盘点 = true }))
            {
                Control item = ProductTests.Item(main, "商品进货", "库存盘点");
                // The first click stops at LoadStockItems. The page it created is then read from
                // the main window, and a second click shows that page as the only control in the
                // content area.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Click(item)), "LoadStockItems");
                ControlAccessors page = main.库存盘点页;
                Ui.Click(item);
                Assert.Same(page, Assert.Single(main.内容区.Controls.Cast<Control>()));
                DataGridView grid = Ui.Field<DataGridView>(page, "gridView");
                Assert.Equal(11, grid.Columns.Count);

                // A scanned code, and a code with a typed count, are looked up; scanning needs the box checked.
                TextBox code = Ui.Field<KryptonTextBox>(page, "productCodeBox");
                // The padded code still reaches the lookup by GetProductByCode.
                code.Text = " P7 ";
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Press(code)), "GetProductByCode");
                Ui.Field<KryptonCheckBox>(page, "scanCheckBox").Checked = false;
                // With scanning off, Enter in the code box only shows #109796, while Enter in the
                // count box still does the lookup.
                Assert.Contains("#109796", ProductTests.Shown(() => Press(code)).Single());
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Press(Ui.Field<KryptonNumericUpDown>(page, "countBox"))), "GetProductByCode");

                // Picking opens the picker, which lists the products; a picked one is added with a count of 1.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => ProductTests.Tool(page, "添加").PerformClick()), "LoadAllProducts");
                Product product = new Product { ID = 7, 编码 = "P7", 数量 = 3 };
                // The picked product is added before the call stops at hidden name #108394: code
                // P7 in column 1 and -2 in column 8, that is, a count of 1 against a stock of 3.
                Assert.Contains("#108394", ProductTests.Error(() => Ui.Call(page, "OnProductsSelected", new List<Product> { product })));
                Assert.Equal(new[] { "P7", "-2" }, new[] { grid[1, 0].Value, grid[8, 0].Value });
                // A second row, P8, is added by hand for the find and delete steps.
                grid.Rows.Add("8", "P8");

                // Editing a count, finding a row, saving the draft, exporting.
                grid.CurrentCell = grid[7, 0];
                grid.BeginEdit(false);
                // Ending an edit in column 7 of row 0 stops at hidden name #108724.
                Assert.Contains("#108724", ProductTests.Error(() => grid.EndEdit()));
                Ui.Field<ToolStripTextBox>(page, "filterText").Text = "P8";
                Assert.Contains("#109462", ProductTests.Error(() => ProductTests.Tool(page, "查询").PerformClick()));
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => ProductTests.Tool(page, "保存").PerformClick()), "ExecuteStatement");
                Assert.Contains("Filter", ProductTests.Error(() => ProductTests.Tool(page, "导出Excel").PerformClick()));

                // Deleting: the selected rows, else a warning; "全部" clears the grid once confirmed.
                grid.ClearSelection();
                Assert.Contains("#108688", ProductTests.Shown(() => ProductTests.Tool(page, "删除").PerformClick()).Single());
                grid.Rows[0].Selected = true;
                // With row 0 selected, deleting removes it and leaves only the P8 row.
                ProductTests.Tool(page, "删除").PerformClick();
                Assert.Equal("P8", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells[1].Value);
                Ui.Answering(((ToolStripSplitButton)ProductTests.Tool(page, "删除")).DropDownItems[0].PerformClick, form => form.AcceptButton.PerformClick());
                Assert.Equal(0, grid.Rows.Count);
                // Exporting an empty grid only shows #109494.
                Assert.Contains("#109494", ProductTests.Shown(() => ProductTests.Tool(page, "导出Excel").PerformClick()).Single());

                // Posting, confirmed, reads the saved draft lines; the layout is saved on close, under a hidden path.
                ProductTests.StopsAtTheDatabase(Yes(ProductTests.Tool(page, "盘点").PerformClick), "LoadStockItems");
                Assert.Contains("#108964", ProductTests.Error(main.Close));
            }
        }

        [Fact]
        public void TheStatusAndItsColourFollowTheSignOfTheDifference()
        {
            using (ControlAccessors page = new ControlAccessors())
            {
                DataGridView grid = Grid(page, 109650, 109658, 109668, 109676, 109686, 109694);
                // One row, index 0, serves all three calls, and only the columns named here exist.
                grid.Rows.Add();
                // UpdateRowStatus takes the difference and the row index: positive gives 盘盈, zero
                // 盘平, negative 盘亏.
                Assert.Equal("盘盈", Ui.Call(page, "UpdateRowStatus", 3, 0));
                Assert.Equal("盘平", Ui.Call(page, "UpdateRowStatus", 0, 0));
                Assert.Equal("盘亏", Ui.Call(page, "UpdateRowStatus", -2, 0));
                DataGridViewCellCollection cells = grid.Rows[0].Cells;
                Assert.Equal(new[] { Color.Green, Color.Green, Color.Red, Color.Red, Color.Black, Color.Black },
                    new[] { 109650, 109658, 109668, 109676, 109686, 109694 }.Select(name => cells["#" + name].Style.ForeColor));
            }
        }

        [Fact]
        public void AScanOfACodeInTheGridRaisesItsCountAndAnotherCodeAddsARow()
        {
            using (ControlAccessors page = new ControlAccessors())
            {
                // Its reads: the code; the count (read, written); stock and count for the difference; the difference (written,
                // read for the status); the status.
                DataGridView grid = Grid(page, 109716, 109738, 109728, 109758, 109768, 109748, 109786, 109778, 109650, 109658);
                // The count 4 is the one read, and the cells 5 and 3 give the difference; 2 is the
                // difference read for the status.
                Set(grid.Rows[grid.Rows.Add()], 109716, "P7", 109738, "4", 109758, "5", 109768, "3", 109786, "2");
                Ui.Field<KryptonTextBox>(page, "productCodeBox").Text = " P7 ";
                Ui.Call(page, "AddScannedProduct", new Product { 编码 = "P7" });
                DataGridViewCellCollection cells = grid.Rows[0].Cells;
                // The count is written back as 4 + 1 = 5, the difference as 5 − 3 = 2, and a
                // positive difference gives the status 盘盈.
                Assert.Equal(new object[] { 5, 2, "盘盈" }, new[] { cells["#109728"].Value, cells["#109748"].Value, cells["#109778"].Value });

                Ui.Field<KryptonTextBox>(page, "productCodeBox").Text = "P8";
                // A code not yet in the grid adds a second row with a difference of 1 − 3 = -2
                // before the call stops at hidden name #108394.
                Assert.Contains("#108394", ProductTests.Error(() => Ui.Call(page, "AddScannedProduct", new Product { 编码 = "P8", 数量 = 3 })));
                Assert.Equal(new object[] { "P8", "#108388", "-2" }, new[] { grid[1, 1].Value, grid[7, 1].Value, grid[8, 1].Value });
            }
        }

        /// <summary>Three selected rows, gained, balanced and lost (the status also under the name the skip reads).</summary>
        static DataGridView Counted(ControlAccessors page)
        {
            DataGridView grid = Grid(page, 109358);
            foreach (string[] line in new[] { new[] { "A", "5", "2", "盘盈" }, new[] { "B", "3", "0", "盘平" }, new[] { "C", "1", "-2", "盘亏" } })
            {
                // Twelve values fill the page's own columns, and the last one repeats the status
                // under #109358.
                int row = grid.Rows.Add("7", line[0], "", "", "", "1.5", "3", line[1], line[2], line[3], "", line[3]);
                grid.Rows[row].Selected = true;
            }
            return grid;
        }

        [Fact]
        public void PostingTakesTheSelectedRowsThatAreNotBalanced()
        {
            using (ControlAccessors page = new ControlAccessors())
            {
                Counted(page);
                List<ProductDraft> drafts = (List<ProductDraft>)Ui.Call(page, "GetSelectedItems");
                // B is balanced and skipped, while A and C keep their differences 2 and -2; the
                // order is not asserted.
                Assert.Equal(new[] { "A 0 2", "C 2 -2" }, drafts.Select(draft => draft.商品编码 + " " + draft.其他 + " " + draft.差异数).OrderBy(text => text));
            }
        }

        /// <summary>
        /// Static, because the prefix that fills it is static; it is cleared after patching.
        /// </summary>
        static readonly List<string> Posted = new List<string>();

        static bool Saved(ref List<ProductDraft> __result)
        {
            __result = new List<ProductDraft> { new ProductDraft { ID = 41, 商品编码 = "A" }, new ProductDraft { ID = 43, 商品编码 = "C" } };
            return false;
        }

        static bool Stock(string ID, ref Product __result)
        {
            // Every code looked up has stock 3.
            __result = new Product { ID = 7, 编码 = ID, 数量 = 3 };
            return false;
        }

        /// <summary>
        /// A void prefix lets the original SavePurchaseOrder run after the line is recorded, so the
        /// first posting stops at the database and only one line is ever recorded.
        /// </summary>
        static void Post(Values.FieldEntry 退货单, Product 商品, ProductDraft 客户欠变动)
        {
            Posted.Add(退货单.商品编码 + " " + 退货单.数量 + " " + 商品.数量 + " " + 客户欠变动.ID + " " + 客户欠变动.差异数 + " " + 客户欠变动.状态);
        }

        [Fact]
        public void PostingBooksEachDifferenceOnTheProductAndTheSavedDraftLineOfItsCode()
        {
            Harmony patches = new Harmony("Tests.StocktakeTests");
            patches.Patch(AccessTools.Method(typeof(ProductData.StockTakeRepository), "LoadStockItems"), new HarmonyMethod(typeof(StocktakeTests), nameof(Saved)));
            patches.Patch(AccessTools.Method(typeof(ImportConfig.ProductRepository), "GetProductByCode"), new HarmonyMethod(typeof(StocktakeTests), nameof(Stock)));
            patches.Patch(AccessTools.Method(typeof(Importing.StoreTransactions), "SavePurchaseOrder"), new HarmonyMethod(typeof(StocktakeTests), nameof(Post)));
            Posted.Clear();
            try
            {
                using (ControlAccessors page = new ControlAccessors())
                {
                    Counted(page);
                    // Either A or C may be posted first; the assert below accepts both.
                    ProductTests.StopsAtTheDatabase(Yes(() => Ui.Call(page, "PostDifferences")), "SavePurchaseOrder");
                }
            }
            finally
            {
                patches.UnpatchAll("Tests.StocktakeTests");
            }
            // The first posting reaches the database; its stock is 3 + 2, its line is the draft's own (41), not the product's (7),
            // and that line is saved balanced, with no difference left to post again.
            Assert.Contains(Posted.Single(), new[] { "A 2 5 41 0 盘平", "C -2 1 43 0 盘平" });
        }
    }
}
