/*
 * Tests the stock change window and its reasons window, both from the main window's purchasing
 * band and built directly. Answered patches the reason, contact, product and booking repositories
 * with Lib.Harmony prefixes that return fixed rows and record each write in the shared Written
 * list, then unpatches them even if the action throws. Reads never reach the original methods.
 * Reason writes always run on after being recorded, while a booking runs on only when StoreTakes
 * is false. The strings the asserts expect are the lines these prefixes join.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Callbacks;
using ComponentFactory.Krypton.Toolkit;
using Contacts;
using Startup;
using HarmonyLib;
using Inventory6;
using Refunds;
using TelbeVio;
using PosSystem;
using Values;
using Xunit;

namespace Tests
{
    /// <summary>Stock changes (Frm添加变动) and their reasons (Frm变动原因), opened from the main window's purchasing band.</summary>
    public class StockChangeTests
    {
        /// <summary>
        /// One line per recorded write, in call order. It is static because the Harmony prefixes
        /// that fill it are static.
        /// </summary>
        static readonly List<string> Written = new List<string>();
        /// <summary>
        /// When false, the recorded booking goes on to the original SaveOrderWithInventory; when
        /// true, it ends in the prefix as a success.
        /// </summary>
        static bool StoreTakes;

        // The database's rows, given (by Lib.Harmony) in place of the reads that the hidden connection string stops.
        static List<RefundRecord> Reasons()
        {
            // Two reasons, one of each nature, with ids 1 and 2; 赠送 is the name the tests below
            // use as already taken.
            return new List<RefundRecord> { new RefundRecord { ID = 1, 原因名称 = "报损", 性质 = "减少" }, new RefundRecord { ID = 2, 原因名称 = "赠送", 性质 = "增加" } };
        }

        static List<Product> Products()
        {
            // Both products have stock 5, and each call builds fresh rows, so every booking sees
            // 5: a 减少 of 5 leaves 0, and 6 is more than the stock.
            return new List<Product> { new Product { ID = 7, 编码 = "P7", 名称 = "可乐", 数量 = 5 }, new Product { ID = 8, 编码 = "P8", 名称 = "雪碧", 数量 = 5 } };
        }

        /// <summary>
        /// Harmony binds __result to the method's return value, and returning false skips the
        /// original read.
        /// </summary>
        static bool GetReasons(ref List<RefundRecord> __result)
        {
            __result = Reasons();
            return false;
        }

        /// <summary>
        /// 原因名称 must keep the original parameter's name for Harmony to bind it.
        /// </summary>
        static bool FindReasonByName(string 原因名称, ref RefundRecord __result)
        {
            __result = Reasons().Find(reason => reason.原因名称 == 原因名称);
            return false;
        }

        static bool LoadReason(int ID, string 原因名称, ref RefundRecord __result)
        {
            // Finds a reason with this name but another id, so editing reason 1 under the name 赠送
            // finds reason 2, while keeping its own name finds nothing.
            __result = Reasons().Find(reason => reason.原因名称 == 原因名称 && reason.ID != ID);
            return false;
        }

        static bool LoadContacts(ref List<ContactRecord> __result)
        {
            __result = new List<ContactRecord> { new ContactRecord { Id = 1, 姓名 = "张三" }, new ContactRecord { Id = 2, 姓名 = "李四" } };
            return false;
        }

        static bool LoadAllProducts(ref List<Product> __result)
        {
            __result = Products();
            return false;
        }

        static bool GetProductByCode(string ID, ref Product __result)
        {
            // The parameter is named ID but is matched against the product code 编码.
            __result = Products().Find(product => product.编码 == ID);
            return false;
        }

        // The writes, recorded; each goes on to the database, but for a booking that the store is to take.
        static bool SaveOrderWithInventory(FieldEntry 退货单对象, Product 物品, ref bool __result)
        {
            FieldEntry e = 退货单对象;
            // The fields are reason, nature, signed quantity, operator, code, then the stock
            // passed in: 报损 of 2 on P7 (stock 5) records -2 and stock 3.
            Written.Add(string.Join(" ", e.变动原因, e.性质, e.数量, e.操作员, e.商品编码, "stock", 物品.数量));
            __result = true;
            return !StoreTakes;
        }

        static void Write(MethodBase __originalMethod, object[] __args)
        {
            // A void prefix does not skip the original, so each reason write is recorded and then
            // still runs. RefundRecord arguments print as name and nature, and others by their
            // string form, so a delete records the id it was given.
            Written.Add(__originalMethod.Name + " " + string.Join(" ", __args.Select(a => a is RefundRecord r ? r.原因名称 + " " + r.性质 : a)));
        }

        /// <summary>Runs the action with the database's rows given and the writes recorded.</summary>
        static List<string> Answered(Action action, bool storeTakes = false)
        {
            Harmony patches = new Harmony("Tests.StockChangeTests");
            // Each prefix is a static method of this class, looked up by name.
            Action<Type, string, string> patch = (type, method, prefix) => patches.Patch(AccessTools.Method(type, method), new HarmonyMethod(typeof(StockChangeTests), prefix));
            foreach (string read in new[] { "GetReasons", "FindReasonByName", "LoadReason" })
            {
                patch(typeof(ReasonData.ReasonRepository), read, read);
            }
            foreach (string write in new[] { "InsertReason", "UpdateReason", "DeleteReason" })
            {
                patch(typeof(ReasonData.ReasonRepository), write, nameof(Write));
            }
            patch(typeof(ContactDataAccess.ContactRepository), "LoadContacts", "LoadContacts");
            patch(typeof(ImportConfig.ProductRepository), "LoadAllProducts", "LoadAllProducts");
            patch(typeof(ImportConfig.ProductRepository), "GetProductByCode", "GetProductByCode");
            patch(typeof(Importing.StoreTransactions), "SaveOrderWithInventory", "SaveOrderWithInventory");
            // The list is cleared and StoreTakes set only after patching, so every run starts
            // empty.
            Written.Clear();
            StoreTakes = storeTakes;
            try { action(); }
            finally { patches.UnpatchAll("Tests.StockChangeTests"); }
            // A copy is returned, so the next run's Clear does not empty the caller's list.
            return new List<string>(Written);
        }

        static void Enter(Control box)
        {
            // OnKeyPress is protected, so it is invoked by reflection with '\r' to raise the box's
            // KeyPress handlers as Enter would.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs('\r') });
        }

        /// <summary>The messages that booking the window's change shows.</summary>
        static List<string> Book(Frm添加变动 change)
        {
            return ProductTests.Shown(Ui.Field<KryptonButton>(change, "continueButton").PerformClick);
        }

        [Fact]
        public void TheStockChangeItemTakesAProductAndBooksItsChangeAndItsReasonsAreKeptInTheirWindow()
        {
            using (MainForm main = ProductTests.ShownMain(new CheckoutRecord { 库存变动 = true }))
            {
                Control item = ProductTests.Item(main, "商品进货", "库存变动");
                // Before the patches are in place, the click stops at loading the contacts.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Click(item)), "ContactRepository.LoadContacts");

                List<Form> shown = null;
                // With the reads answered, the same click opens the change window. A change is
                // booked in it, the reasons window is opened from its button spec and edited, and
                // every form is closed when done.
                List<string> written = Answered(() => shown = Ui.Answering(() => Ui.Click(item), delegate (Form form)
                {
                    if (form is Frm添加变动 change)
                    {
                        BookAChange(change);
                        Ui.Answering(Ui.Field<ButtonSpecAny>(change, "editReasonsButtonSpec").PerformClick, delegate (Form reasons)
                        {
                            if (reasons is Frm变动原因) EditReasons(reasons);
                            reasons.Close();
                        });
                    }
                    form.Close();
                }));
                Assert.IsType<Frm添加变动>(shown[0]);
                // The booking is written first, then the insert, update and delete made in the
                // reasons window.
                Assert.Equal(new[] { "报损 减少 -2 张三 P7 stock 3", "InsertReason 损耗 减少", "UpdateReason 1 丢失 增加", "DeleteReason 1" }, written);
            }
        }

        [Fact]
        public void ABookedChangeReloadsTheMainWindowsProductPageInItsCategory()
        {
            using (MainForm main = ProductTests.ShownMain(new CheckoutRecord { 商品管理 = true, 库存变动 = true }))
            {
                // The main window shows its product page before the booking is made.
                ProductTests.ProductPage(main);
                Exception booked = null;
                Answered(() => booked = Record.Exception(() => Ui.Answering(() => Ui.Click(ProductTests.Item(main, "商品进货", "库存变动")), delegate (Form form)
                {
                    if (form is Frm添加变动 change)
                    {
                        Ui.Field<KryptonTextBox>(change, "codeTextBox").Text = "P7";
                        Ui.Field<KryptonButton>(change, "continueButton").PerformClick();
                    }
                    form.Close();
                })), true);
                ProductTests.Reloads(booked.Message + booked.StackTrace);
            }
        }

        static void BookAChange(Frm添加变动 change)
        {
            ComboBox reasons = Ui.Field<KryptonComboBox>(change, "schemeComboBox"), staff = Ui.Field<KryptonComboBox>(change, "operatorComboBox");
            // Both combo boxes list exactly the patched rows, in order.
            Assert.Equal(new[] { "报损", "赠送" }, reasons.Items.Cast<object>().Select(reasons.GetItemText));
            Assert.Equal(new[] { "张三", "李四" }, staff.Items.Cast<object>().Select(staff.GetItemText));

            // A product by its code and Enter, or from the picker.
            TextBox code = Ui.Field<KryptonTextBox>(change, "codeTextBox");
            Label name = Ui.Field<KryptonLabel>(change, "goodNameValueLabel");
            code.Text = "P7";
            Enter(code);
            Assert.Equal("可乐", name.Text);
            // The picker's second row is selected and confirmed, which replaces the code and name
            // with P8's.
            Ui.Answering(Ui.Field<ButtonSpecAny>(change, "pickProductButtonSpec").PerformClick, delegate (Form picker)
            {
                DataGridView grid = ProductTests.All(picker).OfType<DataGridView>().Single();
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                ProductTests.All(picker).OfType<KryptonButton>().Single(b => b.Text == "确认选择").PerformClick();
            });
            Assert.Equal(new[] { "P8", "雪碧" }, new[] { code.Text, name.Text });

            // Code, reason and staff are required.
            code.Text = " ";
            Assert.Contains("商品编号不能为空！", Book(change).Single());
            code.Text = "P7";
            // Each required field is cleared alone while the others are valid: an empty
            // schemeComboBox gives the 数量调整方式 message, and an empty operatorComboBox the 变动原因 one.
            reasons.SelectedIndex = -1;
            Assert.Contains("数量调整方式不能为空！", Book(change).Single());
            reasons.SelectedIndex = 0;
            staff.SelectedIndex = -1;
            Assert.Contains("变动原因不能为空！", Book(change).Single());
            staff.SelectedIndex = 0;
            Ui.Field<KryptonNumericUpDown>(change, "numberUpDown").Value = 2;
            // With every field set and a quantity of 2, the booking is recorded and, with
            // StoreTakes false, goes on to the database, where it stops.
            ProductTests.StopsAtTheDatabase(ProductTests.Error(Ui.Field<KryptonButton>(change, "continueButton").PerformClick), "StoreTransactions.SaveOrderWithInventory");
        }

        static void EditReasons(Form form)
        {
            TextBox name = Ui.Field<KryptonTextBox>(form, "txtReasonName");
            ComboBox nature = Ui.Field<KryptonComboBox>(form, "cmbNature");
            DataGridView grid = Ui.Field<KryptonDataGridView>(form, "dgvReasons");
            // The three actions are tool strip items, found by their captions.
            ToolStripItem save = ProductTests.Tool(form, "保存"), modify = ProductTests.Tool(form, "修改"), delete = ProductTests.Tool(form, "删除");

            // Adding: an empty name and a name in use are refused.
            name.Text = " ";
            Assert.Contains("请输入/选择名称", ProductTests.Shown(save.PerformClick).Single());
            name.Text = "赠送";
            Assert.Contains("同名的变动原因已存在", ProductTests.Shown(save.PerformClick).Single());
            name.Text = "损耗";
            // cmbNature's item 1 is 减少 and item 0 is 增加, as the recorded insert and update lines
            // show.
            nature.SelectedIndex = 1;
            // The Write prefix records the insert and lets the original run, which stops at the
            // database.
            ProductTests.StopsAtTheDatabase(ProductTests.Error(save.PerformClick), "InsertReason");

            // Changing the clicked reason: another reason's name is refused.
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            // OnCellClick is protected; a click on row 0, column 1 loads that reason, 报损 and 减少,
            // into the fields.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 0) });
            Assert.Equal(new[] { "报损", "减少" }, new[] { name.Text, nature.Text });
            name.Text = "赠送";
            Assert.Contains("同名的变动原因已存在", ProductTests.Shown(modify.PerformClick).Single());
            name.Text = "丢失";
            nature.SelectedIndex = 0;
            ProductTests.StopsAtTheDatabase(ProductTests.Error(modify.PerformClick), "UpdateReason");

            // Deleting: the selected reasons, once confirmed.
            grid.ClearSelection();
            Assert.Contains("请选择要删除的变动原因", ProductTests.Shown(delete.PerformClick).Single());
            grid.Rows[0].Selected = true;
            // The confirmation is answered with its accept button; the delete is then recorded and
            // goes on to the database, and the exception it ends in is checked.
            Exception stop = Record.Exception(() => Ui.Answering(delete.PerformClick, box => box.AcceptButton.PerformClick()));
            ProductTests.StopsAtTheDatabase(stop.Message + stop.StackTrace, "DeleteReason");
        }

        [Fact]
        public void AReasonOfNature增加AddsOne减少TakesAwayButNotMoreThanTheStockAndTheWindowStaysOpen()
        {
            int changed = 0;
            List<string> shown = new List<string>();
            // storeTakes is true, so each accepted booking is recorded and reports success without
            // the database.
            List<string> written = Answered(delegate
            {
                using (Frm添加变动 change = new Frm添加变动())
                {
                    // Changed is counted to check that it is raised once for each accepted
                    // booking.
                    change.Changed += () => changed++;
                    change.Show();
                    Ui.Field<KryptonTextBox>(change, "codeTextBox").Text = "P7";
                    ComboBox reasons = Ui.Field<KryptonComboBox>(change, "schemeComboBox");
                    NumericUpDown count = Ui.Field<KryptonNumericUpDown>(change, "numberUpDown");
                    // P7's stock is 5 at every lookup: 赠送 3 gives 8, 报损 5 gives 0, and 报损 6 is
                    // more than 5, so it is refused and nothing is recorded.
                    foreach (var booking in new[] { Tuple.Create("赠送", 3), Tuple.Create("报损", 5), Tuple.Create("报损", 6) })
                    {
                        reasons.Text = booking.Item1;
                        count.Value = booking.Item2;
                        shown.AddRange(Book(change));
                    }
                    Assert.True(change.Visible);
                }
            }, true);
            Assert.Equal(new[] { "赠送 增加 3 张三 P7 stock 8", "报损 减少 -5 张三 P7 stock 0" }, written);
            Assert.Equal(2, changed);
            // Each booking shows one message; the text of the first is not checked.
            Assert.Equal(3, shown.Count);
            Assert.Contains("保存成功！", shown[1]);
            Assert.Contains("数量不能大于该商品的实际库存量", shown[2]);
        }
    }
}
