using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GeXr2Z0bxgMPGfac8RC;
using HarmonyLib;
using Membership;
using SaleModels;
using SkenuoBlocs;
using TelbeVio;
using ugprdOiXOXK3EG8phbn;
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
            return new[] { "TotalCountLabel", "TotalPriceLabel", "countLabel", "TotalAmountLabel" }.Select(label => Ui.Field<KryptonLabel>(page, label).Text).ToArray();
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

                KryptonLabel clock = Ui.Field<KryptonLabel>(page, "statusLabel2");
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
            }
        }
    }
}
