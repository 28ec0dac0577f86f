using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Startup;
using HarmonyLib;
using Membership;
using SaleModels;
using SkenuoBlocs;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    /// <summary>The sale screen (Uc商品销售), shown from the main window's band 商品销售.</summary>
    public class SaleScreenTests
    {
        /// <summary>The main window with the sale screen shown from its item; the screen's Load stops at the database,
        /// where it asks for the next bill number.</summary>
        static MainForm Shown(out Uc商品销售 page)
        {
            MainForm main = ProductTests.ShownMain(new CheckoutRecord { 商品销售 = true });
            ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Click(ProductTests.Item(main, 3, "商品销售"))), "BuildBackupName");
            page = Assert.IsType<Uc商品销售>(Assert.Single(main.内容区.Controls.Cast<Control>()));
            return main;
        }

        static DataGridView Grid(Uc商品销售 page)
        {
            return Ui.Field<KryptonDataGridView>(page, "salesGrid");
        }

        /// <summary>A line as the screen adds it (code, name, spec, colour, quantity, unit, original price, discount, price,
        /// amount, remark, category, brand, purchase price), selected.</summary>
        static DataGridViewRow Line(Uc商品销售 page, string code, float 原价, float 折扣, int 数量)
        {
            DataGridView grid = Grid(page);
            grid.Rows.Add(code, "可乐", "", "", 数量, "瓶", 原价, 折扣, 原价 * 折扣, 原价 * 折扣 * 数量, "", "", "", 2f);
            DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
            grid.ClearSelection();
            row.Selected = true;
            return row;
        }

        /// <summary>Cells of hidden column names, which other readers of the line use (the columns are named as
        /// BuildSaleRecords names them): a column of each name is added and the row's cell set.</summary>
        static void Hidden(DataGridViewRow row, params object[] idsAndValues)
        {
            for (int i = 0; i < idsAndValues.Length; i += 2)
            {
                string name = "#" + idsAndValues[i];
                if (!row.DataGridView.Columns.Contains(name)) row.DataGridView.Columns.Add(name, "");
                row.Cells[name].Value = idsAndValues[i + 1];
            }
        }

        static void Press(Uc商品销售 page, Keys key)
        {
            Ui.Call(page, "ProcessCmdKey", new Message(), key);
        }

        static string[] Totals(Uc商品销售 page)
        {
            return new[] { "TotalCountLabel", "TotalPriceLabel", "discountAmountLabel", "TotalAmountLabel" }.Select(label => Ui.Field<KryptonLabel>(page, label).Text).ToArray();
        }

        static Inventory6.Product Product(string code, float 折扣, bool 赠品 = false, bool 会员折扣 = false)
        {
            return new Inventory6.Product { 编码 = code, 名称 = "可乐", 零售价 = 5f, 折扣 = 折扣, 赠品 = 赠品, 会员折扣 = 会员折扣, 进货价 = 2f };
        }

        // Run (by Lib.Harmony) in place of a repository call, as if the database answered.
        static bool Bill(ref string __result) { __result = "S001"; return false; }
        static bool NoMember(ref MemberRecord __result) { __result = null; return false; }

        /// <summary>Runs the action with the repository call answered by the stand-in answer given.</summary>
        static void Answered(Type repository, string call, string answer, Action action)
        {
            Harmony patches = new Harmony("Tests.SaleScreenTests");
            patches.Patch(AccessTools.Method(repository, call), new HarmonyMethod(typeof(SaleScreenTests), answer));
            try { action(); }
            finally { patches.UnpatchAll("Tests.SaleScreenTests"); }
        }

        [Fact]
        public void TheSaleItemShowsOnePageWhoseClockRunsAndWhoseResetTakesTheNextBillNumber()
        {
            Uc商品销售 page;
            using (MainForm main = Shown(out page))
            {
                Ui.Click(ProductTests.Item(main, 3, "商品销售"));
                Assert.Same(page, Assert.Single(main.内容区.Controls.Cast<Control>()));

                KryptonLabel clock = Ui.Field<KryptonLabel>(page, "clockLabel");
                for (DateTime until = DateTime.Now.AddSeconds(3); clock.Text == "" && DateTime.Now < until;) Application.DoEvents();
                Assert.EndsWith("#115988" + new SkConvert().获取星期几(DateTime.Now), clock.Text);

                // The next bill number, the date picker as the user may, the code box focused; then the salespeople load.
                Answered(typeof(Data.Connections.SqlCeDatabaseManager), "BuildBackupName", nameof(Bill), delegate
                {
                    ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(page, "ResetSaleForm")), "LoadContacts");
                });
                Assert.Equal("S001", Ui.Field<KryptonLabel>(page, "billNoLabel").Text);
                Assert.False(page.DatePicker.Enabled);
                Assert.Same(Ui.Field<KryptonTextBox>(page, "barcodeTextBox"), page.ActiveControl);
                main.用户.选择销售日期 = true;
                Answered(typeof(Data.Connections.SqlCeDatabaseManager), "BuildBackupName", nameof(Bill), () => ProductTests.Error(() => Ui.Call(page, "ResetSaleForm")));
                Assert.True(page.DatePicker.Enabled);

                // The columns' widths are saved as the main window closes, in a settings file of a hidden name.
                Assert.Contains("#115590", ProductTests.Error(main.Close));
            }
        }

        [Fact]
        public void ACodeIsLookedUpPickedProductsBecomeLinesAndQuantityKeysAndCellsRecomputeTheTotals()
        {
            Uc商品销售 page;
            using (MainForm main = Shown(out page))
            {
                KryptonTextBox box = Ui.Field<KryptonTextBox>(page, "barcodeTextBox");
                box.Text = "6901";
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(box, "OnKeyPress", new KeyPressEventArgs('\r'))), "GetProductByCode");

                // Products picked with F6 become lines at their discount; one picked again raises its line's quantity.
                string listed = null;
                Ui.Answering(() => Press(page, Keys.F6), delegate (Form form)
                {
                    if (form is ThreadExceptionDialog) listed = Ui.AllText(form);
                    else if (form is Callbacks.ProductPickerForm) Ui.Field<Callbacks.ProductPickerForm.ProductsSelectedHandler>(form, "ProductsSelected")(new List<Inventory6.Product> { Product("6901", 0.8f), Product("6902", 1f), Product("6901", 0.8f) });
                    else return;
                    form.Close();
                });
                Assert.Contains("#153996", listed);
                DataGridView grid = Grid(page);
                Assert.Equal(new object[] { "6901", 2, 5f, 0.8f, 4f }, new[] { 0, 4, 6, 7, 8 }.Select(c => grid.Rows[0].Cells[c].Value));
                Assert.Equal(new[] { "3", "15.00", "2.00", "13.00" }, Totals(page));

                // A quantity or discount typed in a line gives its price and amount, and the totals.
                grid.Rows[1].Cells[4].Value = 3;
                grid.Rows[1].Cells[7].Value = 0.5f;
                Assert.Equal(new object[] { 2.5f, 7.5f }, new[] { 8, 9 }.Select(c => grid.Rows[1].Cells[c].Value));
                Assert.Equal(new[] { "5", "25.00", "9.50", "15.50" }, Totals(page));

                // Numpad + and - change the selected line's quantity (its cells of hidden names).
                DataGridViewRow row = Line(page, "6903", 5f, 1f, 2);
                Hidden(row, 116002, 2, 115994, null, 116018, 2, 116010, null);
                Press(page, Keys.Add);
                Press(page, Keys.Subtract);
                Assert.Equal(new object[] { 3, 1 }, new[] { "#115994", "#116010" }.Select(c => row.Cells[c].Value));
            }
        }

        /// <summary>Types the text into the line's cell of that column, as in the grid's own editor.</summary>
        static object Typed(DataGridViewRow row, int column, string text)
        {
            DataGridView grid = row.DataGridView;
            grid.CurrentCell = row.Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            return row.Cells[column].Value;
        }

        [Fact]
        public void AQuantityDiscountOrPriceTypedInALineIsANumberHeldWithinItsBounds()
        {
            Uc商品销售 page;
            using (MainForm main = Shown(out page))
            {
                DataGridViewRow row = Line(page, "6901", 5f, 1f, 2);
                Assert.Equal(2, Typed(row, 4, "abc"));
                Assert.Equal(1m, Typed(row, 7, "5"));
                Assert.Equal(0.33m, Typed(row, 7, "0.333"));
                Assert.Equal(new object[] { 1.65f, 3.3f }, new[] { 8, 9 }.Select(c => row.Cells[c].Value));
                Assert.Equal(0m, Typed(row, 8, "-3"));
                Assert.Equal(0f, row.Cells[9].Value);
                Assert.Equal(100000m, Typed(row, 4, "250000"));
            }
        }

        [Fact]
        public void AQuantityTypedAfterAPriceKeepsThatPrice()
        {
            Uc商品销售 page;
            using (MainForm main = Shown(out page))
            {
                DataGridViewRow row = Line(page, "6901", 5f, 1f, 1);
                Typed(row, 8, "4");
                Typed(row, 4, "2");
                Assert.Equal(new object[] { 4m, 8f }, new[] { 8, 9 }.Select(c => row.Cells[c].Value));
            }
        }

        [Fact]
        public void NumpadPlusOnTheCodeBoxRaisesTheSelectedLinesQuantityAndTypesNothing()
        {
            Uc商品销售 page;
            using (MainForm main = Shown(out page))
            {
                DataGridViewRow row = Line(page, "6901", 5f, 1f, 2);
                Hidden(row, 116002, 2, 115994, null);
                KryptonTextBox box = Ui.Field<KryptonTextBox>(page, "barcodeTextBox");
                Ui.Press(box, Keys.Add, '+');
                Assert.Equal(new object[] { "", 3 }, new[] { box.Text, row.Cells["#115994"].Value });
            }
        }

        [Fact]
        public void ALineIsEditedInTheLineEditorAndWrittenBackRemovedOrAllCleared()
        {
            Uc商品销售 page;
            using (MainForm main = Shown(out page))
            {
                Grid(page).ClearSelection();
                Assert.Single(ProductTests.Shown(() => Press(page, Keys.F7)));

                // The editor shows the line as ConvertSaleItem reads it (cells of hidden names); its quantity edited is
                // written back with the linked amount.
                DataGridViewRow row = Line(page, "6901", 5f, 0.8f, 2);
                Hidden(row, 114450, "6901", 114462, "可乐", 114474, 2, 114482, 5f, 114490, 0.8f, 114498, 4f, 114506, 8f, 114514, "冰", 114522, null, 114530, null, 114538, null, 114546, null, 114554, null);
                Ui.Answering(() => Press(page, Keys.F7), delegate (Form form)
                {
                    Ui.Field<KryptonNumericUpDown>(form, "kryptonNumericUpDown数量").Value = 3;
                    Ui.Field<KryptonButton>(form, "kryptonButton确定").PerformClick();
                });
                Assert.Equal(new object[] { 3, 0.8f, 4f, 12f, "冰" }, new[] { 114522, 114530, 114538, 114546, 114554 }.Select(id => row.Cells["#" + id].Value));

                // Delete removes the selected line after a Yes; F10 clears the sale after a Yes.
                Line(page, "6902", 1f, 1f, 1);
                Ui.Answering(() => Press(page, Keys.Delete), form => form.AcceptButton.PerformClick());
                Assert.Single(Grid(page).Rows);
                Ui.Answering(() => Press(page, Keys.F10), form => form.AcceptButton.PerformClick());
                Assert.Empty(Grid(page).Rows);
                Assert.Equal(new[] { "0", "0.00", "0.00", "0.00" }, Totals(page));
            }
        }

        [Fact]
        public void F3AndF4FindTheMemberWhoseCardNameLevelAndPointsShowAndWhoseLevelDiscountIsLookedUp()
        {
            Uc商品销售 page;
            using (MainForm main = Shown(out page))
            {
                // F3: the member list (from the database); the member picked there shows. Closing the list saves its
                // column widths in its settings file beside the program.
                string listed = null;
                Ui.Answering(() => Press(page, Keys.F3), delegate (Form form)
                {
                    if (form is ThreadExceptionDialog) listed = Ui.AllText(form);
                    else if (form is Frm会员选择) Ui.Field<Frm会员选择.MemberSelectedHandler>(form, "MemberSelected")(new MemberRecord { 卡号 = "A1", 姓名 = "王", 等级 = "金卡", 积分 = 12 });
                    else return;
                    form.Close();
                });
                ProductTests.StopsAtTheDatabase(listed, "GetAllMembers");
                Assert.Equal(new[] { "A1", "王", "金卡", "12" }, new[] { "memberCardTextBox", "memberNameLabel", "MemberLevelLabel", "memberPointsLabel" }.Select(c => Ui.Field<Control>(page, c).Text));

                // F4: a card read in the card box is looked up.
                Exception swiped = Record.Exception(() => Ui.Answering(() => Press(page, Keys.F4), delegate (Form form)
                {
                    KryptonTextBox card = Ui.Field<KryptonTextBox>(form, "cardTextBox");
                    card.Text = "A2";
                    Ui.Call(card, "OnKeyPress", new KeyPressEventArgs('\r'));
                }));
                ProductTests.StopsAtTheDatabase(swiped.Message + swiped.StackTrace, "GetMemberByCardNo");

                // The level's discount goes on a member-discount product and on the selected line.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(page, "GetLineDiscount", Product("6901", 1f, 会员折扣: true))), "GetCustomer");
                Line(page, "6901", 5f, 1f, 1);
                ProductTests.StopsAtTheDatabase(ProductTests.Error(Ui.Field<ToolStripMenuItem>(page, "memberDiscountMenu").PerformClick), "GetMemberByCardNo");
            }
        }

        static readonly List<object[]> Held = new List<object[]>();
        static void Hold(SaleRecord 出货退货单状态更改对象, List<Inventory2.Product> 销售单物品集) { Held.Add(new object[] { 出货退货单状态更改对象, 销售单物品集 }); }

        [Fact]
        public void CheckoutNeedsASalespersonAndStopsAtTheSaleLimitHoldSavesTheSaleAndRecallRefillsIt()
        {
            Uc商品销售 page;
            using (MainForm main = Shown(out page))
            {
                KryptonButton checkout = Ui.Field<KryptonButton>(page, "checkoutButton");
                KryptonComboBox salesperson = Ui.Field<KryptonComboBox>(page, "salespersonComboBox");
                // Refused without a salesperson: a notice, then the salesperson box takes the focus and reloads them.
                List<string> shown = new List<string>();
                Exception refused = Record.Exception(() => Ui.Answering(checkout.PerformClick, form => { shown.Add(Ui.AllText(form)); form.Close(); }));
                Assert.Contains("营业员", shown.Single());
                ProductTests.StopsAtTheDatabase(refused.Message + refused.StackTrace, "LoadContacts");
                salesperson.DataSource = new List<Contacts.ContactRecord> { new Contacts.ContactRecord { 姓名 = "李", 编号 = "E1" } };
                salesperson.DisplayMember = "姓名";
                ProductTests.StopsAtTheDatabase(ProductTests.Error(checkout.PerformClick), "GetAllRecords");

                // Held: the sale as BuildSaleRecords makes it (its hidden-named cost cells added; a decimal quantity counts), with its lines.
                Ui.Field<List<Contacts.ContactRecord>>(page, "salespeople").AddRange((List<Contacts.ContactRecord>)salesperson.DataSource);
                Ui.Field<KryptonLabel>(page, "billNoLabel").Text = "S001";
                DataGridViewRow row = Line(page, "6901", 5f, 0.8f, 2);
                Hidden(row, 114398, 2, 114406, 2f, 114416, 2.5m, 114426, 2f);
                Ui.Call(page, "RefreshTotals");
                Held.Clear();
                Harmony patches = new Harmony("Tests.SaleScreenTests.Hold");
                patches.Patch(AccessTools.Method(typeof(Importing.StoreTransactions), "SaveSaleWithItems"), new HarmonyMethod(typeof(SaleScreenTests), nameof(Hold)));
                try
                {
                    Answered(typeof(Data.MemberRepository), "GetMemberByCardNo", nameof(NoMember), delegate
                    {
                        ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Press(page, Keys.F8)), "SaveSaleWithItems");
                    });
                }
                finally { patches.UnpatchAll("Tests.SaleScreenTests.Hold"); }
                SaleRecord sale = (SaleRecord)Held.Single()[0];
                Assert.Equal(new object[] { "S001", "李", "E1", true, 2, 10f, 8f, 5f }, new object[] { sale.单号, sale.营业员, sale.营业员编号, sale.挂单, sale.数量, sale.原价, sale.售价, sale.成本 });
                Assert.Equal("6901", ((List<Inventory2.Product>)Held.Single()[1]).Single().商品编码);

                // Recall: the held orders (their list from the database); the one taken out is read back onto the screen.
                string listed = null;
                Exception taken = null;
                Ui.Answering(() => Press(page, Keys.F9), delegate (Form form)
                {
                    if (form is ThreadExceptionDialog) listed = Ui.AllText(form);
                    else taken = Record.Exception(() => Ui.Field<Frm挂单管理.OrderSelectedHandler>(form, "OrderSelected")("S002"));
                    form.Close();
                });
                ProductTests.StopsAtTheDatabase(listed, "GetSuspendedRecords");
                ProductTests.StopsAtTheDatabase(taken.Message + taken.StackTrace, "GetRecordByOrderNo");
                Ui.Call(page, "FillHeldOrder", new SaleRecord { 单号 = "S002", 营业员 = "李", 会员卡号 = "A1", 数量 = 3, 原价 = 9f, 售价 = 6f },
                    new List<Inventory2.Product> { new Inventory2.Product { 商品编码 = "6902", 数量 = 3, 原价 = 3f, 折扣 = 0.5f, 售价 = 1.5f, 金额 = 4.5f } });
                Assert.Equal(new[] { "S002", "李", "A1" }, new[] { "billNoLabel", "salespersonComboBox", "memberCardTextBox" }.Select(c => Ui.Field<Control>(page, c).Text));
                Assert.Equal(new object[] { "6902", 3, 3f, 0.5f, 1.5f, 4.5f }, new[] { 0, 4, 6, 7, 8, 9 }.Select(c => Grid(page).Rows[0].Cells[c].Value));
                Assert.Equal(new[] { "3", "9.00", "3.00", "6.00" }, Totals(page));
            }
        }

        [Fact]
        public void ASavedSaleReloadsTheMainWindowsProductPageAndMemberPanel()
        {
            Uc商品销售 page;
            using (MainForm main = Shown(out page))
            {
                main.用户.商品管理 = main.用户.会员管理 = true;
                ProductTests.ProductPage(main);
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Click(ProductTests.Item(main, "会员管理", "会员管理"))), "GetAllMembers");

                // What the checkout calls once the sale is saved: the stock changed, then the member's points and spending.
                ProductTests.Reloads(ProductTests.Error(() => Ui.Call(page, "OnSaleSaved")));
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(page, "OnSaleFinished")), "RefreshBindings");
            }
        }

        [Fact]
        public void ALinesDiscountIsNoneForAGiftElseTheProductsOwn()
        {
            Uc商品销售 page;
            using (MainForm main = Shown(out page))
            {
                Assert.Equal(0f, Ui.Call(page, "GetLineDiscount", Product("6901", 0.8f, 赠品: true)));
                Assert.Equal(0.8f, Ui.Call(page, "GetLineDiscount", Product("6901", 0.8f, 会员折扣: true)));
            }
        }
    }
}
