/*
 * Drives the sales statistics page (Uc销售统计), once through the main window's item and otherwise
 * hosted alone in a plain form by Page. Its search button, radio buttons and period links are each
 * followed until the report load stops at GetCategorySummaries, and the test checks what each set
 * on the way. The grids are filled by binding records directly, and Shown reads back their first
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Startup;
using SkenuoBlocs;
using Summaries;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    public class SalesStatisticsTests
    {
        /// <summary>A sales statistics page in a shown window; its load stops at the hidden settings file.</summary>
        static Uc销售统计 Page(Form host)
        {
            Uc销售统计 page = new Uc销售统计 { Dock = DockStyle.Fill };
            host.Controls.Add(page);
            // Showing the host runs the page's load; every form shown meanwhile is closed, so the
            // failed load cannot hold up the test.
            Ui.Answering(host.Show, form => form.Close());
            return page;
        }

        [Fact]
        public void TheSalesStatisticsItemShowsOnePageWhoseTotalsAndGroupSalesStopAtTheDatabase()
        {
            using (MainForm main = ProductTests.ShownMain(new CheckoutRecord { 销售统计 = true }))
            {
                // The page reads its column headers from a settings file of hidden name as it loads.
                Assert.Contains("#20140", ProductTests.Error(() => Ui.Click(ProductTests.Item(main, 2, "销售统计"))));
                Uc销售统计 page = Assert.IsType<Uc销售统计>(Assert.Single(main.内容区.Controls.Cast<Control>()));
                Ui.Click(ProductTests.Item(main, 2, "销售统计"));
                // The second click reuses the page already in the content area.
                Assert.Same(page, Assert.Single(main.内容区.Controls.Cast<Control>()));

                // The search button tells that the commission report is unfinished, then loads the totals.
                string shown = null;
                // OnClick is invoked by name; each dialog's text is kept in turn and the dialog
                // closed, so the click can go on to load the totals.
                Exception error = Record.Exception(() => Ui.Answering(() => Ui.Call(Ui.Field<KryptonButton>(page, "searchButton"), "OnClick", EventArgs.Empty),
                    form => { shown = Ui.AllText(form); form.Close(); }));
                Assert.Contains("佣金统计汇总报表开发中!", shown);
                ProductTests.StopsAtTheDatabase(error.Message + error.StackTrace, "GetCategorySummaries");

                // A double-clicked group looks up its sales by the value in a cell of hidden column name; the header row does nothing.
                KryptonDataGridView grid = Ui.Field<KryptonDataGridView>(page, "reportGrid");
                Ui.Field<BindingSource>(page, "reportBindingSource").DataSource = new List<ItemSummary> { new ItemSummary { 类型名 = "饮料", 数量 = 3, 金额合计 = 9f } };
                // Row index -1 is the header row, and the handler must return there without
                // throwing.
                Ui.Call(page, "HandleGridCellClick", grid, new DataGridViewCellEventArgs(0, -1));
                // Row 0 is the bound 饮料 group, and its double-click fails with the text checked
                // here.
                Assert.Contains("#18148", ProductTests.Error(() => Ui.Call(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0))));
            }
        }

        /// <summary>The values that the bound grid's first row shows in those columns.</summary>
        internal static object[] Shown(Control page, string grid, params string[] columns)
        {
            DataGridView shown = Ui.Field<DataGridView>(page, grid);
            // Each column field name becomes that column's index in the grid, and the first row's
            // cell there is read, so the result follows the order of the names given.
            return columns.Select(column => shown.Rows[0].Cells[Ui.Field<DataGridViewColumn>(page, column).Index].Value).ToArray();
        }

        [Fact]
        public void TheBoundTotalsAndSalesShowTheirRecordsValues()
        {
            using (Form host = new Form())
            {
                Uc销售统计 page = Page(host);
                Ui.Field<BindingSource>(page, "reportBindingSource").DataSource = new List<ItemSummary> { new ItemSummary { 类型名 = "饮料", 数量 = 3, 金额合计 = 9f } };
                // quantityColumn shows the summary's 数量, 3.
                Assert.Equal(new object[] { 3 }, Shown(page, "reportGrid", "quantityColumn"));
                Ui.Field<BindingSource>(page, "recordsBindingSource").DataSource = new List<Sales.Models.SalesRecord> { new Sales.Models.SalesRecord { 名称 = "可乐", 单号 = "S001", 规格型号 = "瓶" } };
                // idColumn, categoryColumn and amountColumn2 show the record's 名称, 单号 and 规格型号, in
                // that order.
                Assert.Equal(new object[] { "可乐", "S001", "瓶" }, Shown(page, "detailGrid", "idColumn", "categoryColumn", "amountColumn2"));
            }
        }

        [Fact]
        public void EachRadioGroupsTheTotalsByItsColumn()
        {
            using (Form host = new Form())
            {
                Uc销售统计 page = Page(host);
                // The day radio's column is the first, the one before any radio is checked: it comes last.
                var columns = new[] { ("weekRadioButton", "#19996"), ("yearRadioButton", "#19988"), ("monthRadioButton", "#19980"), ("dayRadioButton", "#19972") };
                foreach (var (radio, column) in columns)
                {
                    // Checking a radio only chooses the grouping; the load is then called by name
                    // and stops at the database.
                    Ui.Field<KryptonRadioButton>(page, radio).Checked = true;
                    ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(page, "LoadSalesReport")), "GetCategorySummaries");
                    // groupColumn is set before the query fails, so it holds the checked radio's
                    // column.
                    Assert.Equal(column, Ui.Field<string>(page, "groupColumn"));
                }
            }
        }

        [Fact]
        public void EachPeriodLinkPutsItsRangeIntoThePickersAndTheQueryTakesWholeDays()
        {
            using (Form host = new Form())
            {
                Uc销售统计 page = Page(host);
                DateTimePicker start = Ui.Field<KryptonDateTimePicker>(page, "startPicker"), end = Ui.Field<KryptonDateTimePicker>(page, "endDatePicker");
                SkDateTime 日期 = new SkDateTime();
                var ranges = new[]
                {
                    (日期.取今天(), 日期.取今天()), (日期.取昨天(), 日期.取昨天()), (日期.取前天(), 日期.取前天()),
                    (日期.取上周第一天(), 日期.取上周最后一天()), (日期.取本周第一天(), 日期.取本周最后一天()), (日期.取上月第一天(), 日期.取上月最后一天()),
                    (日期.取本月第一天(), 日期.取本月最后一天()), (日期.取本季度第一天(), 日期.取本季度最后一天()), (日期.取本年第一天(), 日期.取本年最后一天()),
                };
                // The links are found anywhere in the page and sorted by their left edge, so this
                // relies on their left-to-right order matching the ranges.
                var links = ProductTests.All(page).OfType<KryptonLinkLabel>().OrderBy(link => link.Left).ToList();
                Assert.Equal(ranges.Length, links.Count);
                for (int i = 0; i < links.Count; i++)
                {
                    // Both pickers are reset to 1 January 2001 before each click, so a link that
                    // set nothing would fail the next check.
                    start.Value = end.Value = new DateTime(2001, 1, 1);
                    ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(links[i], "OnClick", EventArgs.Empty)), "GetCategorySummaries");
                    Assert.Equal(ranges[i], (start.Value, end.Value));
                }

                start.Value = new DateTime(2026, 3, 5, 14, 30, 0);
                end.Value = new DateTime(2026, 3, 7, 9, 15, 0);
                // A start of 14:30 on 5 March drops to midnight, and an end of 09:15 on 7 March
                // rises to 23:59:59, so both end days are queried whole.
                Assert.Equal(new[] { new DateTime(2026, 3, 5), new DateTime(2026, 3, 7, 23, 59, 59) }, (DateTime[])Ui.Call(page, "QueryRange"));
            }
        }
    }
}
