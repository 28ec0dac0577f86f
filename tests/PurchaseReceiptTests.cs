/*
 * Tests that drive the purchase receipt page through the main window and a plain host form:
 * showing it, starting, opening and deleting receipts, adding lines, totalling them and saving.
 * Most steps run until the page reaches the database, and the test asserts on where the error
 * stops through ProductTests.StopsAtTheDatabase. Message boxes met on the way are answered by
 * Answered. Harmony patches stand in for repository calls or for the string-table lookup for the
 * length of one action. Each patch is removed in a finally block, so it is gone before the next
 * test even when the action throws.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;
using App.ProductSelection;
using Callbacks;
using Catalog;
using Startup;
using HarmonyLib;
using Inventory6;
using Localization;
using Purchasing.Reports;
using PurchaseReports;
using QueryModes;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    /// <summary>The purchase receipt page (ProductEditor), shown from the main window's band 商品进货.</summary>
    public class PurchaseReceiptTests
    {
        /// <summary>The page shown from its item: its load asks the new receipt's number of the database, and stops there.</summary>
        static ProductEditor Page(MainForm main)
        {
            // Clicking the item runs the page's load, which stops at BuildBackupName; the page
            // must already sit in the content area despite that error.
            ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Click(ProductTests.Item(main, "商品进货", "商品进货"))), "BuildBackupName");
            return Assert.IsType<ProductEditor>(Assert.Single(main.内容区.Controls.Cast<Control>()));
        }

        /// <summary>
        /// The main window shown for a record with only 商品进货 set, the band every test here opens
        /// its page from.
        /// </summary>
        static MainForm Main()
        {
            return ProductTests.ShownMain(new CheckoutRecord { 商品进货 = true });
        }

        /// <summary>What the message boxes said while the action ran, each answered with its button of that text, and then the error
        /// the action stops at (as ProductTests.Error); the main window is left as it is.</summary>
        static string Answered(Action action, string button)
        {
            // Gathers the text of every form shown except the main window, in the order they
            // appear.
            string said = "";
            // Record.Exception keeps the error, so the boxes' text and the error come back
            // together; it is null when the action ends cleanly.
            Exception thrown = Record.Exception(() => Ui.Answering(action, delegate (Form form)
            {
                if (form is MainForm) return;
                said += Ui.AllText(form);
                Button answer = ProductTests.All(form).OfType<Button>().FirstOrDefault(b => b.Text == button);
                // An error dialog is closed even if it has a button of that text, and so is any
                // form without that button.
                if (answer != null && !(form is ThreadExceptionDialog)) answer.PerformClick();
                else form.Close();
            }));
            // The null-conditional operators add nothing when no error was thrown; answering "No"
            // then returns just the boxes' text.
            return said + thrown?.Message + thrown?.StackTrace;
        }

        // Each method reading the line grid looks its columns up by hidden names of its own, the layout names them as the save
        // does; in the program these name the same columns. Here (by Lib.Harmony) each reader's number answers as the save's.
        static readonly Dictionary<int, int> SameColumn = new Dictionary<int, int>
        {
            { 55130, 55266 },                                   // AddProductRow: the code
            { 55138, 55328 }, { 55146, 55302 }, { 55156, 55320 }, // OnGridCellClick: amount, price, quantity
            { 54358, 55302 }, { 54368, 55320 }, { 54376, 55320 }, // ComputeTotals: price, quantity, quantity
        };

        /// <summary>
        /// Harmony prefix: the lookup's id is rewritten before the real lookup runs, so 55130 reads
        /// as 55266; an id not in the table passes unchanged.
        /// </summary>
        static void AsTheSave(ref int id)
        {
            if (SameColumn.TryGetValue(id, out int save)) id = save;
        }

        static void ReadingAsTheSave(Action action)
        {
            Harmony patches = new Harmony("Tests.PurchaseReceiptTests");
            patches.Patch(AccessTools.Method(typeof(StringTable), nameof(StringTable.P04V6YILE29)), new HarmonyMethod(typeof(PurchaseReceiptTests), nameof(AsTheSave)));
            // Unpatching in finally restores the real string table for later tests even when the
            // action fails.
            try { action(); }
            finally { patches.UnpatchAll("Tests.PurchaseReceiptTests"); }
        }

        static Product Product(string code, float price)
        {
            // ID 5 is what the grid shows as "5" in its first cell; 零售价 9 is checked formatted in
            // the line's cells.
            return new Product { ID = 5, 编码 = code, 名称 = "名" + code, 规格型号 = "规", 颜色 = "红", 单位 = "个", 进货价 = price, 零售价 = 9, 类别 = "类", 品牌 = "牌", 数量 = 40 };
        }

        [Fact]
        public void ANewReceiptAsksItsPurchaseNumberOfTheDatabase()
        {
            using (MainForm main = Main())
            {
                ProductEditor page = Page(main);
                // A second click on the item keeps the same page instance and adds no second
                // control.
                Ui.Click(ProductTests.Item(main, "商品进货", "商品进货"));
                Assert.Same(page, Assert.Single(main.内容区.Controls.Cast<Control>()));

                // Only a confirmed new receipt asks for a number.
                string kept = Answered(() => ProductTests.Tool(page, "新增").PerformClick(), "No");
                // Answering No shows the confirmation's text and none of #153996, so the refused
                // start stops before the path the Yes answer takes.
                Assert.Contains("#54236", kept);
                Assert.DoesNotContain("#153996", kept);
                // Yes reaches BuildBackupName, the same call the page's load stops at.
                ProductTests.StopsAtTheDatabase(Answered(() => ProductTests.Tool(page, "新增").PerformClick(), "Yes"), "BuildBackupName");
            }
        }

        /// <summary>
        /// Static, set by the Opened prefix; it keeps its value after a test, so it is read only
        /// right after the patched constructor ran.
        /// </summary>
        static CatalogEntry Requester;

        /// <summary>
        /// Harmony binds prefix parameters by name, so this one is spelled as the constructor's
        /// own.
        /// </summary>
        static void Opened(CatalogEntry 需求者)
        {
            Requester = 需求者;
        }

        [Fact]
        public void LinesComeByCodeByThePickerAndAsANewProduct()
        {
            using (MainForm main = Main())
            {
                ProductEditor page = Page(main);
                TextBox code = Ui.Field<TextBox>(page, "keyword");
                code.Text = "P1";
                // Enter in the code box looks the code up through GetProductByCode.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(code, "OnKeyPress", new KeyPressEventArgs('\r'))), "GetProductByCode");
                Assert.Contains(ProductTests.Shown(() => ProductTests.Tool(page, "选择").PerformClick()), shown => shown.Contains("error"));

                // The product editor opens for a requester that picks the product it adds (seen by Lib.Harmony), and loads its lists.
                Harmony patches = new Harmony("Tests.PurchaseReceiptTests.Editor");
                patches.Patch(AccessTools.Constructor(typeof(Frm商品添修), new[] { typeof(CatalogEntry) }), new HarmonyMethod(typeof(PurchaseReceiptTests), nameof(Opened)));
                try
                {
                    // The prefix has already stored the requester when the editor's list loading
                    // stops at GetAllItems.
                    ProductTests.StopsAtTheDatabase(ProductTests.Error(() => ProductTests.Tool(page, "添加").PerformClick()), "GetAllItems");
                }
                finally { patches.UnpatchAll("Tests.PurchaseReceiptTests.Editor"); }
                Assert.Equal(ItemKind.Pick, Requester.类型);
            }
        }

        [Fact]
        public void ReceiptsOpenFromTheListAreDeletedAndCountedThroughTheDatabase()
        {
            using (MainForm main = Main())
            {
                ProductEditor page = Page(main);
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => ProductTests.Tool(page, "打开").PerformClick()), "GetAllReceipts");
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(page, "LoadPurchaseRecord", "CG1")), "GetReceiptByNumber");
                // Deleting asks first; after Yes the page reads the receipt by its number before
                // anything else.
                ProductTests.StopsAtTheDatabase(Answered(() => ProductTests.Tool(page, "删除单号").PerformClick(), "Yes"), "GetReceiptByNumber");
                // Ui.Answering returns the forms shown, each closed here; one must be the report
                // form holding the statistics control.
                Assert.Contains(Ui.Answering(() => ProductTests.Tool(page, "进货统计").PerformClick(), form => form.Close()),
                    form => form is PurchaseReportForm && ProductTests.All(form).OfType<Uc进货统计>().Any());
            }
        }

        [Fact]
        public void ALineAmountsToPriceTimesQuantityAndACodeIsListedOnce()
        {
            using (Form host = new Form())
            {
                // Hosted in a plain form rather than the main window.
                ProductEditor page = new ProductEditor { Dock = DockStyle.Fill };
                host.Controls.Add(page);
                ProductTests.Shown(host.Show);
                DataGridView grid = Ui.Field<DataGridView>(page, "itemsSource");
                ReadingAsTheSave(delegate
                {
                    // Code A comes twice; the second A adds no row, and the first row keeps
                    // quantity "1" and price 2.5, not 7.
                    foreach (Product product in new[] { Product("A", 2.5f), Product("B", 3), Product("A", 7) })
                    {
                        Ui.Call(page, "AddProductRow", product, false);
                    }
                    // The first six cells hold ID, code, name, spec, colour and unit; cell 6 is
                    // left out of both checks.
                    Assert.Equal(new object[] { "5", "A", "名A", "规", "红", "个" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Take(6).Select(c => c.Value));
                    Assert.Equal(new object[] { "1", 2.5f.ToString(StringTable.Get(55106)), 9f.ToString(StringTable.Get(55118)), "类", "牌" },
                        grid.Rows[0].Cells.Cast<DataGridViewCell>().Skip(7).Select(c => c.Value));
                    Assert.Equal(new[] { "A", "B" }, grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value));

                    // Typed price and quantity per row: 2.5 × 4 = 10 and 3 × 2 = 6, so the
                    // quantity total is 4 + 2 = 6 and the amount total is 10 + 6 = 16.
                    string[,] typed = { { "2.5", "4" }, { "3", "2" } };
                    for (int row = 0; row < 2; row++)
                    {
                        grid.Rows[row].Cells[6].Value = typed[row, 0];
                        grid.Rows[row].Cells[7].Value = typed[row, 1];
                        // Ending the edit of column 7 recomputes that row's amount and the page's
                        // totals.
                        Ui.Call(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(7, row));
                    }
                    Assert.Equal(new[] { 10d, 6d }.Select(amount => amount.ToString(StringTable.Get(55164))), grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[8].Value));
                    Assert.Equal("6", Ui.Field<ToolStripItem>(page, "quantityTotalLabel").Text);
                    Assert.Equal(16d.ToString(StringTable.Get(54384)), Ui.Field<ToolStripItem>(page, "amountTotalLabel").Text);
                });
            }
        }

        [Fact]
        public void ASavedReceiptsNoticeReloadsTheMainWindowsProductPageInItsCategory()
        {
            using (MainForm main = ProductTests.ShownMain(new CheckoutRecord { 商品管理 = true, 商品进货 = true }))
            {
                // The product page must be open first, so the notice has a page to reload.
                ProductTests.ProductPage(main);
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Click(ProductTests.Item(main, "商品进货", "商品进货"))), "BuildBackupName");
                // The page's listField delegate is called directly as the saved receipt's notice,
                // and its error must be the product page's reload.
                ProductTests.Reloads(ProductTests.Error(() => Ui.Field<ProductEditor.ProductAction>(main.商品进货页, "listField")()));
            }
        }

        [Fact]
        public void ASaveNeedsLinesAStaffMemberAndConfirmation()
        {
            using (MainForm main = Main())
            {
                ProductEditor page = Page(main);
                // Saving with no lines stops at the #55176 box.
                Assert.Contains("#55176", Answered(() => ProductTests.Tool(page, "保存").PerformClick(), "OK"));
                ReadingAsTheSave(() => Ui.Field<DataGridView>(page, "itemsSource").Rows.Add("5", "A"));
                // A line alone is not enough: with no staff member chosen, the #55210 box shows.
                Assert.Contains("#55210", Answered(() => ProductTests.Tool(page, "审核").PerformClick(), "OK"));

                ComboBox staff = Ui.Field<ComboBox>(page, "keyField");
                staff.Items.Add("张三");
                staff.SelectedIndex = 0;
                // With lines and staff, answering No to the confirmation ends the save before the
                // #153996 path.
                string refused = Answered(() => ProductTests.Tool(page, "保存").PerformClick(), "No");
                Assert.Contains("#55238", refused);
                Assert.DoesNotContain("#153996", refused);
                // After Yes the save books the stock through ReceivePurchaseStock.
                ProductTests.StopsAtTheDatabase(Answered(() => ProductTests.Tool(page, "审核").PerformClick(), "Yes"), "ReceivePurchaseStock");
            }
        }

        // By Lib.Harmony: receipt P001 is stored, and its deletion runs on a table of the test's own; its lines have none.
        static bool StoredReceipt(ref DocumentModel.PurchaseRecord __result)
        {
            __result = new DocumentModel.PurchaseRecord { 单号 = "P001" };
            // Returning false skips the real GetReceiptByNumber, so the stored receipt P001 comes
            // back without a database.
            return false;
        }

        /// <summary>
        /// Parameter names match the original's for Harmony; the delete runs in the caller's
        /// transaction.
        /// </summary>
        static bool DeleteStored(string djh, SqlCeTransaction tran)
        {
            Data.Access.SqlCeCommandHelper.ExecuteNonQueryInTransaction("DELETE FROM [进货单] WHERE [单号] = @单号", new List<SqlCeParameter> { new SqlCeParameter("@单号", djh) }, tran);
            // False skips the real delete; only the test's own statement runs.
            return false;
        }

        /// <summary>
        /// Skips the real line deletion, as the stored receipt has no lines.
        /// </summary>
        static bool NoLines() { return false; }

        [Fact]
        public void AResavedReceiptWhoseBookingFailsIsKeptStored()
        {
            Harmony patches = new Harmony("Tests.PurchaseReceiptTests.Resave");
            patches.Patch(AccessTools.Method(typeof(Purchasing.Receipts.ReceiptRepository), "GetReceiptByNumber"), new HarmonyMethod(typeof(PurchaseReceiptTests), nameof(StoredReceipt)));
            patches.Patch(AccessTools.Method(typeof(Purchasing.Receipts.ReceiptRepository), "DeleteReceiptInTransaction"), new HarmonyMethod(typeof(PurchaseReceiptTests), nameof(DeleteStored)));
            patches.Patch(AccessTools.Method(typeof(SearchEngines.ProductRepository), "DeleteProductInTransaction"), new HarmonyMethod(typeof(PurchaseReceiptTests), nameof(NoLines)));
            try
            {
                using (MainForm main = Main())
                {
                    ProductEditor page = Page(main);
                    ReadingAsTheSave(() => Ui.Field<DataGridView>(page, "itemsSource").Rows.Add("5", "A"));
                    ComboBox staff = Ui.Field<ComboBox>(page, "keyField");
                    staff.Items.Add("张三");
                    staff.SelectedIndex = 0;
                    // Number P001 matches the stored receipt, so this save replaces an existing
                    // one.
                    Ui.Field<Control>(page, "orderNumberField").Text = "P001";

                    // The booking's own text is hidden, so it fails on the database.
                    string said = null;
                    // The table is made and filled, the action runs, and the 单号 values are read
                    // back afterwards.
                    List<string> stored = StaffTests.InDatabase(new[] { "CREATE TABLE [进货单] ([单号])", "INSERT INTO [进货单] VALUES ('P001')" },
                        () => said = Answered(() => ProductTests.Tool(page, "审核").PerformClick(), "Yes"), "SELECT [单号] FROM [进货单]", "单号");
                    Assert.Contains("#55384", said);
                    // P001 is still there: the delete made in the transaction did not last once
                    // the booking failed.
                    Assert.Equal(new[] { "P001" }, stored);
                }
            }
            finally { patches.UnpatchAll("Tests.PurchaseReceiptTests.Resave"); }
        }
    }
}
