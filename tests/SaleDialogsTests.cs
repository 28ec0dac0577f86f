/*
 * Drives the sale screen's dialogs and the sales repositories through their own code, checking
 * what each action hands to the repository rather than what the database answers. Calls patches
 * one repository method with Give as a prefix, runs the action, expects it to fail inside that
 * method, then removes the patch and returns the calls recorded in the shared static Given list.
 * Held and Editor put a dialog into a known state before a test drives it. One test instead runs
 * against a database built from SQL statements and checks which bill numbers remain after a
 * delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using HarmonyLib;
using Inventory2;
using Membership;
using TelbeVio;
using Xunit;

namespace Tests
{
    /// <summary>The sale screen's dialogs (member choice, held orders, line editor), opened directly as the sale screen opens them.</summary>
    public class SaleDialogsTests
    {
        /// <summary>
        /// Filled only by Give while a patch is in place; Calls clears it before each action and
        /// returns a copy.
        /// </summary>
        static readonly List<string> Given = new List<string>();

        // Runs (by Lib.Harmony) before the patched repository call, which then goes on as written.
        static void Give(MethodBase __originalMethod, object[] __args)
        {
            // Harmony fills __originalMethod and __args by their parameter names; only the first
            // argument is kept, e.g. "SearchMembers 1234".
            Given.Add(__originalMethod.Name + " " + __args[0]);
        }

        /// <summary>What the action hands to the repository method (which goes on to the database and stops there).</summary>
        static List<string> Calls(Type type, string method, Action action)
        {
            // Patches are made under this id so that UnpatchAll below removes exactly them.
            Harmony patches = new Harmony("Tests.SaleDialogsTests");
            // Give returns void, so as a prefix it cannot skip the original, which still runs on
            // to the database.
            patches.Patch(AccessTools.Method(type, method), new HarmonyMethod(typeof(SaleDialogsTests), nameof(Give)));
            Given.Clear();
            try
            {
                // The exception is caught so its message and stack trace can show which method it
                // stopped in; an action that throws nothing leaves error null.
                Exception error = Record.Exception(action);
                ProductTests.StopsAtTheDatabase(error.Message + error.StackTrace, method);
            }
            finally
            {
                // In finally, so a failed assertion still leaves the repository method unpatched
                // for later tests.
                patches.UnpatchAll("Tests.SaleDialogsTests");
            }
            // Copied, so the next Calls clearing Given does not empty a list a test still holds.
            return new List<string>(Given);
        }

        [Fact]
        public void TheMemberPickerListsSearchesAndHandsOnThePickedCard()
        {
            using (Frm会员选择 picker = new Frm会员选择())
            {
                ProductTests.StopsAtTheDatabase(ProductTests.Error(picker.Show), "MemberRepository.GetAllMembers");
                // The spaces around 1234 are expected to be gone by the time SearchMembers is
                // called.
                Ui.Field<ToolStripTextBox>(picker, "searchTextBox").Text = " 1234 ";
                Assert.Equal(new[] { "SearchMembers 1234" },
                    Calls(typeof(Data.MemberRepository), "SearchMembers", Ui.Field<ToolStripButton>(picker, "searchButton").PerformClick));

                // A listed member shows its phone, card, level and birthday; confirming asks for the member by the card shown.
                Ui.Field<BindingSource>(picker, "memberBindingSource").DataSource = new List<MemberRecord>
                {
                    new MemberRecord { 卡号 = "VIP0007", 姓名 = "王芳", 电话 = "13800001234", 等级 = "金卡", 生日 = "05-01", 备注 = "常客" },
                };
                DataGridViewRow row = Ui.Field<KryptonDataGridView>(picker, "memberGrid").Rows[0];
                // Cells are read by column name, so the check holds whatever order the columns
                // stand in.
                Assert.Equal(new object[] { "13800001234", "VIP0007", "金卡", "05-01", "常客" }, new[] { "phoneColumn", "memberNoColumn", "levelColumn", "birthdayColumn", "customerRemarkColumn" }
                    .Select(column => row.Cells[column].Value));
                Assert.Equal(new[] { "GetMemberByCardNo VIP0007" },
                    Calls(typeof(Data.MemberRepository), "GetMemberByCardNo", Ui.Field<ToolStripButton>(picker, "confirmButton").PerformClick));
            }
        }

        /// <summary>The held orders' list (its load stops at the database) holding these orders, the first selected.</summary>
        static KryptonDataGridView Held(Frm挂单管理 orders, params string[] numbers)
        {
            // The load fails at the database, so the list stays empty and is filled by hand below.
            ProductTests.StopsAtTheDatabase(ProductTests.Error(orders.Show), "SalesRecordRepository.GetSuspendedRecords");
            KryptonDataGridView grid = Ui.Field<KryptonDataGridView>(orders, "dGV挂单列表");
            // A data-bound DataGridView refuses Rows.Add, so the binding is removed first.
            grid.DataSource = null;
            // The order number goes in the second cell, where the Delete test reads it back.
            foreach (string number in numbers) grid.Rows.Add("2026-12-13", number, "李明", "VIP0007", "3", "30", "27", "3");
            // The selected row is the order the take-out and delete buttons act on.
            grid.Rows[0].Selected = true;
            return grid;
        }

        [Fact]
        public void AHeldOrderIsTakenOutByItsNumberOrDeleted()
        {
            using (Frm挂单管理 orders = new Frm挂单管理())
            {
                Held(orders, "XS20261213001");

                List<string> taken = new List<string>();
                orders.OrderSelected += 单号 => taken.Add(单号);
                // Taking out both deletes the held order by its number and raises OrderSelected
                // with that number.
                Assert.Equal(new[] { "DeleteSalesOrder XS20261213001" },
                    Calls(typeof(Importing.StoreTransactions), "DeleteSalesOrder", Ui.Field<ToolStripButton>(orders, "btn取出").PerformClick));
                Assert.Equal(new[] { "XS20261213001" }, taken);

                // Deleting asks first; answered Yes, the same order goes to the database.
                Assert.Equal(new[] { "DeleteSalesOrder XS20261213001" }, Calls(typeof(Importing.StoreTransactions), "DeleteSalesOrder",
                    () => Ui.Answering(Ui.Field<ToolStripButton>(orders, "btn删除").PerformClick, form => form.AcceptButton.PerformClick())));
                // Still one entry: deleting does not raise OrderSelected.
                Assert.Single(taken);
            }
        }

        [Fact]
        public void DeleteAnsweredNoLeavesEveryHeldOrderListed()
        {
            using (Frm挂单管理 orders = new Frm挂单管理())
            {
                KryptonDataGridView grid = Held(orders, "XS20261213001", "XS20261213002");
                // Answering No through the dialog's CancelButton; rows are then checked with the
                // new-row placeholder left out.
                Ui.Answering(() => Ui.Press(grid, Keys.Delete), form => form.CancelButton.PerformClick());
                Assert.Equal(new object[] { "XS20261213001", "XS20261213002" }, grid.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).Select(row => row.Cells[1].Value));
            }
        }

        [Fact]
        public void AHeldSaleIsListedWithItsOwnLinesAndDeletedWithThem()
        {
            // The statements build the two tables and one line of another sale; the query
            // afterwards gives every bill number left in either table.
            List<string> left = StaffTests.InDatabase(new[]
            {
                "CREATE TABLE [最近交易记录] ([ID] INTEGER PRIMARY KEY, [单号], [付款方式], [数量] int, [原价] float, [会员卡号], [售价] float, [营业员], [现金] float, [刷卡] float, [日期] datetime, [折扣额] float, [挂单] bit, [本店成本] float)",
                "CREATE TABLE [商品] ([ID] INTEGER PRIMARY KEY, [商品编码], [名称], [规格型号], [颜色], [单位], [数量] int, [售价] float, [备注], [单号], [金额] float, [原价] float, [折扣] float, [类别], [品牌], [成本] float)",
                "INSERT INTO [商品] ([ID], [商品编码], [数量], [售价], [单号], [金额], [原价], [折扣], [成本]) VALUES (1, 'P9', 1, 1, 'XS0002', 1, 1, 1, 1)"
            }, delegate
            {
                Importing.StoreTransactions transactions = new Importing.StoreTransactions();
                Assert.True(transactions.SaveSaleWithItems(new SaleModels.SaleRecord { 单号 = "XS0001", 挂单 = true, 数量 = 3, 日期 = DateTime.Today },
                    new List<Product> { new Product { 单号 = "XS0001", 商品编码 = "P1", 数量 = 1 }, new Product { 单号 = "XS0001", 商品编码 = "P2", 数量 = 2 } }));
                // Passing true lists the held sale, with the quantity it was saved with.
                Assert.Equal("XS0001 3", new Retail.Sales.SalesRecordRepository().GetSuspendedRecords(true).Select(sale => sale.单号 + " " + sale.数量).Single());
                Assert.Equal(new[] { "P1", "P2" }, new Inventory3.ProductRepository().GetProductsByKey("XS0001").Select(line => line.商品编码));
                // After this only XS0002 may remain; UNION ALL would show any leftover row of
                // XS0001 from either table.
                Assert.True(transactions.DeleteSalesOrder("XS0001"));
            }, "SELECT [单号] FROM [最近交易记录] UNION ALL SELECT [单号] FROM [商品]", "单号");
            // Only the other sale's line is left.
            Assert.Equal(new[] { "XS0002" }, left);
        }

        /// <summary>The line editor, shown with the line it asks for; the edit it hands back goes into handed.</summary>
        static Frm销售修改 Editor(Product line, List<Product> handed)
        {
            Frm销售修改 editor = new Frm销售修改();
            // One handler serves both directions: asked with null it hands out the line to edit;
            // given an edit it records it and returns null.
            editor.ItemRequested += item => { if (item != null) handed.Add(item); return item == null ? line : null; };
            // Show runs the editor's Load, which asks for the line through ItemRequested.
            editor.Show();
            return editor;
        }

        [Fact]
        public void TheLineEditorLinksPriceDiscountQuantityAndAmountAndHandsTheEditBack()
        {
            List<Product> edits = new List<Product>();
            Frm销售修改 editor = Editor(new Product { 商品编码 = "6901", 名称 = "礼盒", 数量 = 2, 原价 = 250, 折扣 = 0.8f, 售价 = 200, 金额 = 400, 备注 = "" }, edits);
            Func<string, decimal, decimal[]> edit = delegate (string box, decimal value)
            {
                // The box's Enter handler runs first, as focusing it would, before its value is
                // set; then all four boxes are read.
                Ui.Call(editor, "kryptonNumericUpDown" + box + "_Enter", editor, EventArgs.Empty);
                Ui.Field<KryptonNumericUpDown>(editor, "kryptonNumericUpDown" + box).Value = value;
                return new[] { "数量", "折扣", "售价", "金额" }.Select(name => Ui.Field<KryptonNumericUpDown>(editor, "kryptonNumericUpDown" + name).Value).ToArray();
            };

            // 金额 = 售价 × 数量; 售价 = 原价 × 折扣; 折扣 = 售价 / 原价; an amount below zero turns the quantity negative.
            Assert.Equal(new[] { 150m, 0.8m, 200m, 30000m }, edit("数量", 150));
            // From 原价 250: 折扣 0.5 gives 售价 125, and 125 × 150 = 18750.
            Assert.Equal(new[] { 150m, 0.5m, 125m, 18750m }, edit("折扣", 0.5m));
            Assert.Equal(new[] { 150m, 0.8m, 200m, 30000m }, edit("售价", 200));
            // 金额 −600 turns 数量 to −150, so 售价 = 600 / 150 = 4 and 折扣 = 4 / 250 = 0.016.
            Assert.Equal(new[] { -150m, 0.016m, 4m, -600m }, edit("金额", -600));

            // Confirming hands the edit back once through ItemRequested and disposes the editor.
            Ui.Click(Ui.Field<KryptonButton>(editor, "kryptonButton确定"));
            Product handed = edits.Single();
            // 原价 is left at 250 while the other values come from the last edit.
            Assert.Equal(new object[] { -150, 250f, 0.016f, 4f, -600f }, new object[] { handed.数量, handed.原价, handed.折扣, handed.售价, handed.金额 });
            Assert.True(editor.IsDisposed);
        }

        [Fact]
        public void AQuantityTypedThenReturnHandsBackTheAmountItGives()
        {
            List<Product> edits = new List<Product>();
            Frm销售修改 editor = Editor(new Product { 商品编码 = "6901", 名称 = "可乐", 数量 = 2, 原价 = 4, 折扣 = 1, 售价 = 4, 金额 = 8, 备注 = "" }, edits);
            // Keys go to the TextBox inside the numeric box, where typing actually lands.
            Control box = Ui.Field<KryptonNumericUpDown>(editor, "kryptonNumericUpDown数量").Controls.OfType<TextBox>().Single();
            Ui.Press(box, Keys.D3, '3');
            // Return hands the line back at once; quantity 3 at 售价 4 gives 金额 12.
            Ui.Press(box, Keys.Return);
            Product handed = edits.Single();
            Assert.Equal(new object[] { 3, 4f, 12f }, new object[] { handed.数量, handed.售价, handed.金额 });
        }
    }
}
