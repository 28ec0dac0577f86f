/*
 * Tests for the product pages, driven through their windows. Each test builds a window, sets its
 * controls as a person would or calls its private handlers by name, and checks the messages it
 * shows or where the work stops. Most work ends at the first database call, so Error collects the
 * thrown or dialog-shown exception text and StopsAtTheDatabase checks it for a fixed marker and
 * the call's name. The static Categories list feeds every category tree. Two static counters are
 * filled by Harmony prefixes that take the repository's place, and they are reset at the start of
 * the one test that reads them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Inventory2;
using Callbacks;
using Catalog;
using Categories;
using HarmonyLib;
using Startup;
using Inventory6;
using ProductManagement;
using ProgressDialogs;
using QueryModes;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    public class ProductTests
    {
        // As in the program, an exception that a window's handler lets through shows in the main window's exception dialog.
        static ProductTests()
        {
            // Forces MainForm's static constructor to run before any test, including tests that
            // never create a MainForm.
            RuntimeHelpers.RunClassConstructor(typeof(MainForm).TypeHandle);
        }

        /// <summary>
        /// Two roots (parent 0): 食品 (1) and 日用 (4). 饮料 (2) sits under 食品 and 果汁 (3) under 饮料, so
        /// the tree is three levels deep on one side and flat on the other.
        /// </summary>
        static readonly List<CategoryItem> Categories = new List<CategoryItem>
        {
            new CategoryItem { 序号 = 1, 父编号 = 0, 类别名 = "食品" },
            new CategoryItem { 序号 = 2, 父编号 = 1, 类别名 = "饮料" },
            new CategoryItem { 序号 = 3, 父编号 = 2, 类别名 = "果汁" },
            new CategoryItem { 序号 = 4, 父编号 = 0, 类别名 = "日用" },
        };

        /// <summary>The main window, shown with a user who holds the products flags; its login is answered.</summary>
        static MainForm ShownMain()
        {
            // Both flags are set, so the side bar offers the 商品管理 and 商品属性 items that the tests
            // click.
            return ShownMain(new CheckoutRecord { 商品管理 = true, 商品属性 = true });
        }

        /// <summary>The main window, shown with the user; its login is answered.</summary>
        internal static MainForm ShownMain(CheckoutRecord user)
        {
            MainForm main = new MainForm { 用户 = user };
            // Every form other than the main window is closed as it shows, which dismisses the
            // login without signing in.
            Ui.Answering(main.Show, form => { if (!(form is MainForm)) form.Close(); });
            return main;
        }

        static Control Item(MainForm main, string caption)
        {
            // Band 1 is the first band after the login band.
            return Item(main, 1, caption);
        }

        /// <summary>The item of that caption in the side bar's band of that caption.</summary>
        internal static Control Item(MainForm main, string band, string caption)
        {
            // Finds the band whose first child carries the caption. If no band matches, FindIndex
            // gives -1 and the indexer in the overload below throws.
            return Item(main, main.菜单栏.Controls.Cast<Control>().ToList().FindIndex(b => b.Controls[0].Text == band), caption);
        }

        /// <summary>The item of that caption in the side bar's band of that index (0 is the login band).</summary>
        internal static Control Item(MainForm main, int band, string caption)
        {
            // Single throws unless exactly one item in the band has that caption.
            return main.菜单栏.Controls[band].Controls[1].Controls.Cast<Control>().Single(c => c.Text == caption);
        }

        /// <summary>A product page in a shown window (its load stops at the database), its tree built from the list above
        /// and its grid holding the products.</summary>
        internal static CategoryTreeControl Page(Form host, params Product[] products)
        {
            // Docked to fill, so the page gets the host's full size when the host shows.
            CategoryTreeControl page = new CategoryTreeControl { Dock = DockStyle.Fill };
            host.Controls.Add(page);
            // Any window that shows while the host loads is closed.
            Ui.Answering(host.Show, form => form.Close());
            // Builds the tree from parent number 0, so roots are the categories whose 父编号 is 0.
            Ui.Call(page, "BuildCategoryTree", Categories, 0, null);
            // A new list, so the grid's rows do not share the caller's array.
            Ui.Field<BindingSource>(page, "productSource").DataSource = new List<Product>(products);
            return page;
        }

        /// <summary>The product page that the main window made from its item (its categories' load stops at the database),
        /// with a category selected.</summary>
        internal static CategoryTreeControl ProductPage(MainForm main)
        {
            // The first click creates the page, and its category load stops at GetAll. The tree is
            // then built by hand on the next line.
            StopsAtTheDatabase(Error(() => Ui.Click(Item(main, "商品管理", "商品管理"))), "CategoryCatalog.GetAll");
            Ui.Call(main.商品管理页, "BuildCategoryTree", Categories, 0, null);
            TreeView tree = Ui.Field<TreeView>(main.商品管理页, "treeView");
            // Selecting the first root loads that category's products, which stops at
            // GetProductsByPrefix.
            StopsAtTheDatabase(Error(() => tree.SelectedNode = tree.Nodes[0]), "GetProductsByPrefix");
            return main.商品管理页;
        }

        /// <summary>The error shows that the product page reloaded its selected category's products, stopping at the database.</summary>
        internal static void Reloads(string error)
        {
            // A reload needs both calls in the stack: RefreshAfterDelete, then the prefix query it
            // makes.
            StopsAtTheDatabase(error, "RefreshAfterDelete");
            Assert.Contains("GetProductsByPrefix", error);
        }

        internal static IEnumerable<Control> All(Control control)
        {
            // Depth-first, pre-order: each child comes before its own descendants, and siblings
            // keep their collection order.
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
        }

        /// <summary>The tool bar item of that caption, in any tool bar of the control.</summary>
        internal static ToolStripItem Tool(Control owner, string caption)
        {
            // First throws if no tool bar item has the caption.
            return All(owner).OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(item => item.Text == caption);
        }

        /// <summary>The messages and windows that show while the action runs, each closed.</summary>
        internal static List<string> Shown(Action action)
        {
            // An exception dialog is reported as "error", and any other form as all of its text.
            return Ui.Answering(action, form => form.Close()).Select(form => form is ThreadExceptionDialog ? "error" : Ui.AllText(form)).ToList();
        }

        /// <summary>The error that the action stops at, thrown or shown in the exception dialog, with its stack.</summary>
        internal static string Error(Action action)
        {
            string shown = null;
            // Record.Exception gives null when the action returns normally.
            Exception thrown = Record.Exception(() => Ui.Answering(action, delegate (Form form)
            {
                // Only the first exception dialog's text is kept. Later dialogs are closed but
                // ignored.
                if (form is ThreadExceptionDialog) shown = shown ?? Ui.AllText(form);
                form.Close();
            }));
            // A thrown exception wins over a shown one. If neither happened the result is null,
            // and the Contains checks that follow then fail.
            return thrown != null ? thrown.Message + thrown.StackTrace : shown;
        }

        internal static void StopsAtTheDatabase(string error, string call)
        {
            // The error must hold both the fixed marker and the name of the call it stopped at.
            Assert.Contains("#153996", error);
            Assert.Contains(call, error);
        }

        [Fact]
        public void TheProductItemShowsOnePageWhoseCategoriesLoadFromTheDatabase()
        {
            using (MainForm main = ShownMain())
            {
                // The first click creates the page, which stops while loading its categories.
                StopsAtTheDatabase(Error(() => Ui.Click(Item(main, "商品管理"))), "CategoryCatalog.GetAll");
                CategoryTreeControl page = Assert.IsType<CategoryTreeControl>(Assert.Single(main.内容区.Controls.Cast<Control>()));
                // A second click shows the same page again and adds no second control.
                Ui.Click(Item(main, "商品管理"));
                Assert.Same(page, Assert.Single(main.内容区.Controls.Cast<Control>()));
                Assert.True(page.Visible);

                // The page's layout is saved as the main window closes: its settings file has a hidden name, and the window
                // closes all the same.
                Assert.Contains("#25014", Error(main.Close));
                // The close still completes, despite the error raised while saving.
                Assert.False(main.Visible);
            }
        }

        [Fact]
        public void TheTreeHoldsEachCategoryUnderItsParentAndACategoryListsItsWholeSubtree()
        {
            using (Form host = new Form())
            {
                CategoryTreeControl page = Page(host);
                TreeView tree = Ui.Field<TreeView>(page, "treeView");

                // Only the two roots, 食品 and 日用, sit at the top, in list order.
                Assert.Equal(new[] { "食品", "日用" }, tree.Nodes.Cast<TreeNode>().Select(node => node.Text));
                // A node's Name is its category number as text.
                Assert.Equal("2", tree.Nodes[0].Nodes[0].Name);
                Assert.Equal("果汁", tree.Nodes[0].Nodes[0].Nodes[0].Text);

                StopsAtTheDatabase(Error(() => tree.SelectedNode = tree.Nodes[0]), "GetProductsByPrefix");
                // Selecting 食品 collects its own name and then every descendant's, down to the
                // grandchild 果汁.
                Assert.Equal(new[] { "食品", "饮料", "果汁" }, Ui.Field<ArrayList>(page, "xmlTargetPath").Cast<string>());
            }
        }

        [Fact]
        public void CategoryChangesAreCheckedBeforeTheyReachTheDatabase()
        {
            using (Form host = new Form())
            {
                CategoryTreeControl page = Page(host);
                TreeView tree = Ui.Field<TreeView>(page, "treeView");

                // Nothing selected: adding and deleting are refused, and renaming opens no edit.
                Assert.Contains("#25488", Shown(() => Ui.Call(page, "AddCategory")).Single());
                Assert.Contains("#25610", Shown(() => Ui.Call(page, "DeleteCategory")).Single());
                // Item 1 of the tree's context menu throws nothing when no node is selected.
                Assert.Null(Record.Exception(() => tree.ContextMenuStrip.Items[1].PerformClick()));

                // An ArgumentException raised while selecting 日用 is swallowed, and the test goes
                // on with that node.
                try { tree.SelectedNode = tree.Nodes[1]; } catch (ArgumentException) { }
                // With a category selected, adding and deleting pass their checks and go on to the
                // database.
                StopsAtTheDatabase(Error(() => Ui.Call(page, "AddCategory")), "CategoryCatalog.GetMaxValue");
                StopsAtTheDatabase(Error(() => Ui.Call(page, "DeleteCategory")), "CategoryCatalog.QueryRow");

                // A blank name is refused and renames nothing; another name moves the category's products.
                Assert.Contains("#25580", Shown(() => Rename(tree.Nodes[1], "  ")).Single());
                // The blank rename left the label as it was.
                Assert.Equal("日用", tree.Nodes[1].Text);
                StopsAtTheDatabase(Error(() => Rename(tree.Nodes[1], "百货")), "GetProductsByKeyword");
            }
        }

        /// <summary>Edits the node's label as a person does: the edit box opens, takes the text and closes.</summary>
        static void Rename(TreeNode node, string label)
        {
            // BeginEdit opens the label edit box, which is the only TextBox child of the tree.
            node.BeginEdit();
            node.TreeView.Controls.OfType<TextBox>().Single().Text = label;
            // Passing false to EndEdit commits the typed label rather than cancelling it.
            node.EndEdit(false);
        }

        [Fact]
        public void TheSearchBoxAndTheAllButtonListProductsFromTheDatabase()
        {
            using (Form host = new Form())
            {
                CategoryTreeControl page = Page(host);
                ToolStripTextBox box = Ui.Field<ToolStripTextBox>(page, "searchBox");
                // The search term is padded with spaces.
                box.Text = " 可乐 ";
                // '\r' is the Enter key as a KeyPress character.
                StopsAtTheDatabase(Error(() => Ui.Call(page, "OnEnterKeyPress", box, new KeyPressEventArgs('\r'))), "SearchProductsByTerm");
                StopsAtTheDatabase(Error(() => Tool(page, "全部").PerformClick()), "LoadAllProducts");
            }
        }

        [Fact]
        public void AddingAndEditingOpenTheProductEditorWhichLoadsItsListsFromTheDatabase()
        {
            using (Form host = new Form())
            {
                CategoryTreeControl page = Page(host);
                DataGridView grid = Ui.Field<DataGridView>(page, "productGrid");

                // With no category selected the first one is chosen, which lists its products; the editor reads the colours.
                StopsAtTheDatabase(Error(() => ((ToolStripSplitButton)Tool(page, "添加")).PerformButtonClick()), "GetProductsByPrefix");
                // The first add selected the first root, 食品.
                Assert.Equal("食品", Ui.Field<TreeView>(page, "treeView").SelectedNode.Text);
                // With a category now selected, the second add reaches the editor, which stops
                // loading its item lists.
                StopsAtTheDatabase(Error(() => ((ToolStripSplitButton)Tool(page, "添加")).PerformButtonClick()), "ItemRepository.GetAllItems");

                grid.ClearSelection();
                // With no row selected, editing is refused with a single message.
                Assert.Contains("#24268", Shown(() => Ui.Call(page, "HandleCellDoubleClick", grid, null)).Single());

                Ui.Field<BindingSource>(page, "productSource").DataSource = new List<Product> { new Product { ID = 7, 编码 = "P7", 名称 = "可乐", 数量 = 3 } };
                grid.Rows[0].Selected = true;
                StopsAtTheDatabase(Error(() => Ui.Call(page, "HandleCellDoubleClick", grid, null)), "ItemRepository.GetAllItems");

                // With no category at all, adding opens the editor all the same.
                TreeView tree = Ui.Field<TreeView>(page, "treeView");
                // Clearing the selection and then all the nodes leaves nothing to select.
                tree.SelectedNode = null;
                tree.Nodes.Clear();
                StopsAtTheDatabase(Error(() => ((ToolStripSplitButton)Tool(page, "添加")).PerformButtonClick()), "ItemRepository.GetAllItems");
            }
        }

        [Fact]
        public void DeletingSelectedProductsShowsTheProgressAndDeletesOnAWorker()
        {
            using (Form host = new Form())
            {
                CategoryTreeControl page = Page(host);
                Ui.Field<DataGridView>(page, "productGrid").ClearSelection();
                // With no row selected, deleting is refused with a message.
                Assert.Contains("#24312", Shown(() => Ui.Call(page, "DeleteSelectedProducts")).Single());
            }
            // The worker's delete reaches the database stand-in and ends its process: it runs in a process of its own.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(ChildProcess).Assembly.CodeBase).LocalPath + "\" delete")
            {
                // Standard output and error are redirected so the test can read the child's
                // output.
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process child = Process.Start(start))
            {
                // Standard error is drained in the background so a full error pipe cannot block
                // the child while the test reads its output.
                child.StandardError.ReadToEndAsync();
                string output = child.StandardOutput.ReadToEnd();
                // The child gets 60 seconds to exit, or the test fails.
                Assert.True(child.WaitForExit(60000));
                // The child prints "progress" first only if a progress dialog was visible when the
                // worker's exception arrived.
                Assert.StartsWith("progress\n", output);
                Assert.Contains("#153996", output);
                Assert.Contains("DeleteProductByCode", output);
            }
        }

        [Fact]
        public void ExportingTheListStopsAtTheHiddenFileFilter()
        {
            using (Form host = new Form())
            {
                CategoryTreeControl page = Page(host);
                // An empty list is refused with a single message.
                Assert.Contains("#24428", Shown(() => Tool(page, "导出Excel").PerformClick()).Single());

                // With rows, the save dialog takes its file filter from a hidden text.
                Ui.Field<BindingSource>(page, "productSource").DataSource = new List<Product> { new Product { ID = 7, 编码 = "P7" } };
                Assert.Contains("Filter", Error(() => Tool(page, "导出Excel").PerformClick()));
            }
        }

        [Fact]
        public void BatchAddOpensFromThePageAndChecksRowsAgainstTheDatabase()
        {
            using (Form host = new Form())
            {
                CategoryTreeControl page = Page(host);
                // The 添加 split button's drop-down holds exactly one item, the batch add.
                ToolStripItem item = ((ToolStripSplitButton)Tool(page, "添加")).DropDownItems.Cast<ToolStripItem>().Single();
                List<Form> shown = Ui.Answering(item.PerformClick, delegate (Form form)
                {
                    // The batch window is disposed rather than closed. Closing it raises an error
                    // and keeps it open, as the last check of this test shows.
                    if (form is DataGridForm) form.Dispose();
                    else form.Close();
                });
                // Only asserts that the batch window appeared among the forms shown.
                Assert.Contains(shown, form => form is DataGridForm);
            }
            using (DataGridForm batch = new DataGridForm())
            {
                // Loading reads the categories; saving counts the products first, for the product limit.
                StopsAtTheDatabase(Error(batch.Show), "CategoryCatalog.GetAll");
                StopsAtTheDatabase(Error(() => Tool(batch, "保存").PerformClick()), "LoadAllProducts");
                // Closing saves the column widths under a hidden settings path, which keeps the window open.
                Assert.Contains("#78926", Error(batch.Close));
            }
        }

        [Fact]
        public void ARowsCategoryMustBeAKnownOne()
        {
            using (DataGridForm batch = new DataGridForm())
            {
                // A category name matches only when it is exactly the same, so the spaced name
                // fails. An empty list matches nothing.
                Assert.True((bool)Ui.Call(batch, "ContainsCategory", "饮料", Categories));
                Assert.False((bool)Ui.Call(batch, "ContainsCategory", "饮 料", Categories));
                Assert.False((bool)Ui.Call(batch, "ContainsCategory", "饮料", new List<CategoryItem>()));
            }
        }

        [Fact]
        public void TheStockFloorWindowOpensFromThePageAndSavesForEveryProduct()
        {
            using (Form host = new Form())
            {
                CategoryTreeControl page = Page(host);
                string save = null;
                List<Form> shown = Ui.Answering(() => Tool(page, "统一饱和下限").PerformClick(), delegate (Form form)
                {
                    if (form is Frm统一库存下限)
                    {
                        // Pressing 确定 saves the floor. The save starts by reading every product,
                        // so the error is kept and checked after the window closes.
                        save = Error(() => All(form).OfType<Button>().Single(button => button.Text == "确定(F4)").PerformClick());
                        // Cancelling hides the window, which the Visible check below confirms.
                        All(form).OfType<Button>().Single(button => button.Text == "取消(Esc)").PerformClick();
                    }
                    else form.Close();
                });

                // Only the floor window opened.
                Assert.IsType<Frm统一库存下限>(Assert.Single(shown));
                Assert.False(shown[0].Visible);
                StopsAtTheDatabase(save, "LoadAllProducts");
            }
        }

        /// <summary>
        /// Counts the calls to LoadAllProducts made while the patch is in place.
        /// </summary>
        static int ProductLoads;
        /// <summary>
        /// Records each saved product's floor. It is also the lock object for that list.
        /// </summary>
        static readonly List<int> FloorsSaved = new List<int>();

        /// <summary>
        /// A Harmony prefix: it sets __result to two products and returns false, so the real
        /// LoadAllProducts is skipped.
        /// </summary>
        static bool TwoProducts(ref List<Product> __result)
        {
            ProductLoads++;
            __result = new List<Product> { new Product { ID = 1 }, new Product { ID = 2 } };
            return false;
        }

        static bool FloorSaved(Product m)
        {
            // Saves may run off the test thread, so the list is locked. Returning false skips the
            // real UpdateProduct.
            lock (FloorsSaved) FloorsSaved.Add(m.下限);
            return false;
        }

        [Fact]
        public void ReturnPressedTwiceSavesTheFloorOnceOnEveryProduct()
        {
            // The products are read and each one's save recorded in the database's place (by Lib.Harmony).
            ProductLoads = 0;
            FloorsSaved.Clear();
            // All patches go under one Harmony id, so the finally block can undo exactly these.
            Harmony patches = new Harmony("Tests.ProductTests.Floor");
            patches.Patch(AccessTools.Method(typeof(ImportConfig.ProductRepository), "LoadAllProducts"), new HarmonyMethod(typeof(ProductTests), nameof(TwoProducts)));
            patches.Patch(AccessTools.Method(typeof(ImportConfig.ProductRepository), "UpdateProduct"), new HarmonyMethod(typeof(ProductTests), nameof(FloorSaved)));
            try
            {
                using (Frm统一库存下限 form = new Frm统一库存下限())
                {
                    bool done = false;
                    // Completed marks the end of the save. The loop below waits for it.
                    form.Completed += () => done = true;
                    form.Show();
                    // The window holds exactly one NumericUpDown, the floor.
                    NumericUpDown floor = All(form).OfType<NumericUpDown>().Single();
                    floor.Focus();
                    floor.Value = 7;
                    // Return is pressed twice to check that a second press starts no second save.
                    Ui.Press(floor, Keys.Return);
                    Ui.Press(floor, Keys.Return);
                    // Pumps the message loop every 10 ms for up to 20 seconds, or until Completed
                    // fires.
                    for (DateTime end = DateTime.Now.AddSeconds(20); !done && DateTime.Now < end; System.Threading.Thread.Sleep(10)) Application.DoEvents();
                    Assert.True(done);
                    // Two presses, one load. The floor of 7 was saved once on each of the two
                    // products.
                    Assert.Equal(1, ProductLoads);
                    Assert.Equal(new[] { 7, 7 }, FloorsSaved);
                }
            }
            finally { patches.UnpatchAll("Tests.ProductTests.Floor"); }
        }

        [Fact]
        public void TheAttributesWindowRefusesEmptyFieldsBeforeTheDatabase()
        {
            using (MainForm main = ShownMain())
            {
                List<string> messages = new List<string>();
                string colour = null;
                Ui.Answering(() => Ui.Click(Item(main, "商品属性")), delegate (Form form)
                {
                    if (form is Frm商品属性)
                    {
                        // The seven tool captions are pressed in order with the text boxes empty.
                        // Each must show exactly one message, in the order the comment below
                        // lists.
                        foreach (string caption in new[] { "#122012", "#122122", "#122232", "#122654", "#122764", "#123092", "#123194" })
                        {
                            messages.Add(Shown(() => Tool(form, caption).PerformClick()).Single());
                        }
                        // With a code and a name filled in, adding a colour passes its checks and
                        // goes on to look the code up.
                        Ui.Find<TextBox>(form, "#122354").Text = "01";
                        Ui.Find<TextBox>(form, "#122416").Text = "红";
                        colour = Error(() => Tool(form, "#122012").PerformClick());
                    }
                    form.Close();
                });

                // Colour: add, change, delete; unit: add, delete; brand: add, delete.
                Assert.Equal(7, messages.Count);
                Assert.Contains("#124060", messages[0]);
                Assert.Contains("#124136", messages[1]);
                Assert.Contains("#124206", messages[2]);
                Assert.Contains("类名称不能为空！", messages[3]);
                Assert.Contains("#123470", messages[4]);
                Assert.Contains("类编号不能为空！", messages[5]);
                Assert.Contains("#123640", messages[6]);
                StopsAtTheDatabase(colour, "FindItemByCode");
            }
        }

        [Fact]
        public void DeletingTheSelectedBrandsRemovesTheirRows()
        {
            using (MainForm main = ShownMain())
            {
                string reload = null;
                // The table starts with two rows, 1 甲 and 2 乙. The rows read back after the action
                // are compared, each as its ID and name.
                List<string> rows = StaffTests.InDatabase(new[]
                {
                    "CREATE TABLE [店铺] ([ID] INTEGER PRIMARY KEY, [名称])",
                    "INSERT INTO [店铺] VALUES (1, '甲'), (2, '乙')"
                }, () => Ui.Answering(() => Ui.Click(Item(main, "商品属性")), delegate (Form form)
                    {
                        // The window's lists load by hidden queries.
                        if (!(form is Frm商品属性))
                        {
                            // Any window other than the attributes window is closed.
                            form.Close();
                            return;
                        }
                        DataGridView grid = Ui.Field<DataGridView>(form, "valueGrid");
                        // The cells are read under names of their own; named and bound so, the grid lists brand 乙.
                        grid.Columns[0].Name = "XlhMc";
                        grid.Columns[0].DataPropertyName = "名称";
                        grid.Columns[1].Name = "XlhBmDm";
                        grid.Columns[1].DataPropertyName = "ID";
                        Ui.Field<BindingSource>(form, "valueBindingSource").DataSource = new List<Inventory.Item> { new Inventory.Item { ID = 2, 名称 = "乙" } };
                        // Selects the only row, 乙, for the delete.
                        grid.Rows[0].Selected = true;
                        // Confirms the delete by pressing the confirming window's accept button.
                        // The reload that follows the delete raises the error kept in reload.
                        Ui.Answering(() => reload = Error(() => Tool(form, "#123194").PerformClick()), confirm => confirm.AcceptButton.PerformClick());
                        form.Close();
                    }), "SELECT * FROM [店铺]", "ID", "名称");
                // Only row 2 was deleted. Row 1, 甲, remains.
                Assert.Equal(new[] { "1 甲" }, rows);
                Assert.Contains("#148576", reload);
            }
        }

        [Fact]
        public void ThePickerHandsTheChosenProductsToItsOpenerLeavingOutThoseItHolds()
        {
            Product[] products = { new Product { 编码 = "A" }, new Product { 编码 = "B" }, new Product { 编码 = "C" } };
            List<Product> chosen = null;
            using (ProductPickerForm picker = new ProductPickerForm(new CatalogEntry { 类型 = ItemKind.All }))
            {
                // The opener says it holds B, so B is left out of the grid.
                picker.ExcludedProductsRequested += () => new List<Product> { new Product { 编码 = "B" } };
                picker.ProductsSelected += list => chosen = list;
                // Showing the picker loads every product, which stops there. The products are then
                // given by hand on the next line.
                StopsAtTheDatabase(Error(picker.Show), "LoadAllProducts");
                Ui.Call(picker, "ShowProducts", products.ToList());
                DataGridView grid = picker.Controls.OfType<DataGridView>().Single();
                Assert.Equal(new[] { "A", "C" }, grid.Rows.Cast<DataGridViewRow>().Select(row => ((Product)row.DataBoundItem).编码));

                grid.SelectAll();
                // 确认选择 hands the selected rows to ProductsSelected and hides the picker.
                All(picker).OfType<Button>().Single(button => button.Text == "确认选择").PerformClick();

                // A and C are handed over, in grid order.
                Assert.Equal(new[] { products[0], products[2] }, chosen);
                Assert.False(picker.Visible);
            }
            using (ProductPickerForm single = new ProductPickerForm(new CatalogEntry { 类型 = ItemKind.单选查询 }))
            {
                // A single-choice picker does not let the grid select several rows.
                Assert.False(single.Controls.OfType<DataGridView>().Single().MultiSelect);
            }
        }

        [Fact]
        public void TheProgressBarMovesByEachStepAndClosesAtTheMaximum()
        {
            ProgressForm progress = new ProgressForm();
            progress.Show();
            ProgressBar bar = progress.Controls[0].Controls.OfType<ProgressBar>().Single();

            // A step of 0 moves nothing and returns false.
            Assert.False(progress.AdvanceProgress(0, 3, "a"));
            Assert.Equal(0, bar.Value);
            // Steps of 1 take the bar to 1 and then 2, each returning true. The text given becomes
            // the window's caption.
            Assert.True(progress.AdvanceProgress(1, 3, "b"));
            Assert.True(progress.AdvanceProgress(1, 3, "c"));
            Assert.Equal(2, bar.Value);
            Assert.Equal("c", progress.Text);
            // 2 plus 2 would pass the maximum of 3. The bar stops at 3, the call returns false and
            // the window disposes itself.
            Assert.False(progress.AdvanceProgress(2, 3, "d"));
            Assert.Equal(3, bar.Value);
            Assert.True(progress.IsDisposed);
        }
    }
}
