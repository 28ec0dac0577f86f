/*
 * Tests the product in-out screen, shown both from the main window's reports band and in a bare
 * host form. The main-window test covers the empty-code refusal, the product picker that fills the
 * code box, and the product lookup that Enter and the query button start. The other tests check
 * the period links' date ranges, how bound purchase and sale records fill their grids, and the
 * keyword matchers that keep one product's rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Callbacks;
using ComponentFactory.Krypton.Toolkit;
using Startup;
using Inventory6;
using SaleRecords;
using SkenuoBlocs;
using TelbeVio;
using PosSystem;
using Values;
using Xunit;

namespace Tests
{
    public class ProductInOutTests
    {
        static ProductInOutTests()
        {
            // Runs ProductTests' type initializer first, so any setup it holds is in place before
            // these tests use the screen.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProductTests).TypeHandle);
        }

        /// <summary>The screen in a shown window.</summary>
        static Uc商品进出明细 Page(Form host)
        {
            // Docked to fill the host; showing the host creates the page and raises its load.
            Uc商品进出明细 page = new Uc商品进出明细 { Dock = DockStyle.Fill };
            host.Controls.Add(page);
            host.Show();
            return page;
        }

        [Fact]
        public void ProductInOutRefusesAnEmptyCodeTakesOneFromThePickerAndQueriesTheDatabase()
        {
            using (MainForm main = ProductTests.ShownMain(new CheckoutRecord { 商品进出明细 = true }))
            {
                Ui.Click(ProductTests.Item(main, 2, "商品进出明细"));
                Uc商品进出明细 page = Assert.IsType<Uc商品进出明细>(Assert.Single(main.内容区.Controls.Cast<Control>()));
                // A second click keeps the same page as the only content control.
                Ui.Click(ProductTests.Item(main, 2, "商品进出明细"));
                Assert.Same(page, Assert.Single(main.内容区.Controls.Cast<Control>()));

                KryptonButton query = ProductTests.All(page).OfType<KryptonButton>().Single();
                // With the code box empty, the query refuses with one message.
                Assert.Contains("请输入商品条码！", ProductTests.Shown(() => query.PerformClick()).Single());

                // The picker's list loads from the database; the product chosen from it fills the code box.
                KryptonTextBox box = Ui.Field<KryptonTextBox>(page, "SearchBox");
                string load = null;
                // The button inside the code box opens the picker; the picker's product load fails
                // at the database and appears in a ThreadExceptionDialog, whose text is kept.
                Ui.Answering(() => box.Controls.OfType<Button>().Single().PerformClick(), delegate (Form form)
                {
                    if (form is ThreadExceptionDialog) load = Ui.AllText(form);
                    else if (form is ProductPickerForm)
                    {
                        // The picker is filled with a single product, P7, by hand; then all rows
                        // are selected and confirmed.
                        Ui.Call(form, "ShowProducts", new List<Product> { new Product { 编码 = "P7" } });
                        form.Controls.OfType<DataGridView>().Single().SelectAll();
                        ProductTests.All(form).OfType<Button>().Single(button => button.Text == "确认选择").PerformClick();
                        return;
                    }
                    // Any other form is closed so the click can return.
                    form.Close();
                });
                ProductTests.StopsAtTheDatabase(load, "LoadAllProducts");
                Assert.Equal("P7", box.Text);

                // Enter in the box or the button looks the product up first, for its stock.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(page, "OnSearchBoxKeyPress", box, new KeyPressEventArgs('\r'))), "GetProductByCode");
                // The button takes the same path as Enter.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => query.PerformClick()), "GetProductByCode");
            }
        }

        [Fact]
        public void EachPeriodLinkPutsItsRangeInThePickers()
        {
            SkDateTime dates = new SkDateTime();
            DateTime[][] expected =
            {
                new[] { dates.取今天(), dates.取今天() },
                new[] { dates.取昨天(), dates.取昨天() },
                new[] { dates.取前天(), dates.取前天() },
                new[] { dates.取上周第一天(), dates.取上周最后一天() },
                new[] { dates.取本周第一天(), dates.取本周最后一天() },
                new[] { dates.取上月第一天(), dates.取上月最后一天() },
                new[] { dates.取本月第一天(), dates.取本月最后一天() },
                new[] { dates.取本季度第一天(), dates.取本季度最后一天() },
                new[] { dates.取本年第一天(), dates.取本年最后一天() },
            };
            using (Form host = new Form())
            {
                Uc商品进出明细 page = Page(host);
                // Sorted by Left so that link i lines up with expected[i].
                List<KryptonLinkLabel> links = ProductTests.All(page).OfType<KryptonLinkLabel>().OrderBy(link => link.Left).ToList();
                Assert.Equal(9, links.Count);
                for (int i = 0; i < 9; i++)
                {
                    // With no code the range is set and the report refused.
                    Assert.Contains("请输入商品条码！", ProductTests.Shown(() => Ui.Click(links[i])).Single());
                    // Start and end pickers are compared as a pair.
                    Assert.Equal(expected[i], new[] { Ui.Field<KryptonDateTimePicker>(page, "StartDatePicker").Value, Ui.Field<KryptonDateTimePicker>(page, "EndDatePicker").Value });
                }
            }
        }

        [Fact]
        public void TheBoundPurchasesAndSalesShowTheirRecordsValues()
        {
            using (Form host = new Form())
            {
                Uc商品进出明细 page = Page(host);
                DateTime day = new DateTime(2026, 3, 2);
                // Setting the binding source's list directly shows the record without the
                // database.
                Ui.Field<BindingSource>(page, "GoodsBindingSource").DataSource = new List<PurchaseRecords.PurchaseRecord> { new PurchaseRecords.PurchaseRecord { 商品编码 = "P1", 名称 = "可乐", 数量 = 4, 金额 = 8f } };
                // The values SalesStatisticsTests.Shown reads from the named columns must equal
                // the record's code, name, quantity and amount.
                Assert.Equal(new object[] { "P1", "可乐", 4, 8f }, SalesStatisticsTests.Shown(page, "GoodsGrid", "column13", "column11", "column12", "column17"));
                Ui.Field<BindingSource>(page, "SalesBindingSource").DataSource = new List<SaleItem> { new SaleItem { 商品编码 = "P1", 单号 = "S001", 日期 = day, 数量 = 2, 备注 = "冰" } };
                // The sales grid likewise shows code, order number, date, quantity and remark.
                Assert.Equal(new object[] { "P1", "S001", day, 2, "冰" }, SalesStatisticsTests.Shown(page, "SalesGrid", "column24", "column19", "column29", "column25", "column26"));
            }
        }

        [Fact]
        public void OnlyTheSearchedProductsRowsAreKept()
        {
            using (Form host = new Form())
            {
                Uc商品进出明细 page = Page(host);
                // The surrounding spaces are trimmed before comparing.
                Ui.Field<KryptonTextBox>(page, "SearchBox").Text = " P1 ";
                foreach (string code in new[] { "P1", "P10", "p1", "" })
                {
                    // Only an exact "P1" is kept: "P10" shows there is no prefix match, "p1" that
                    // case counts, and "" that an empty code is not kept.
                    bool kept = code == "P1";
                    Assert.Equal(kept, (bool)Ui.Call(page, "MatchesGoodsKeyword", new PurchaseRecords.PurchaseRecord { 商品编码 = code }));
                    Assert.Equal(kept, (bool)Ui.Call(page, "MatchesSaleKeyword", new SaleItem { 商品编码 = code }));
                    // All three matchers, for purchases, sales and transfers, apply the same rule.
                    Assert.Equal(kept, (bool)Ui.Call(page, "MatchesTransferKeyword", new FieldEntry { 商品编码 = code }));
                }
            }
        }
    }
}
