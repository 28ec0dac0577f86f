using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using App.Inventory;
using CostRecords;
using Startup;
using SkenuoBlocs;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    public class PurchaseStatisticsTests
    {
        /// <summary>The purchase statistics page, shown from the main window's item; its Load stops at the settings file's hidden name.</summary>
        static Uc进货统计 Page(MainForm main)
        {
            Assert.Contains("#71736", ProductTests.Error(() => Click(ProductTests.Item(main, 2, "进货统计"))));
            return Assert.IsType<Uc进货统计>(Assert.Single(main.内容区.Controls.Cast<Control>()));
        }

        static MainForm Main()
        {
            return ProductTests.ShownMain(new CheckoutRecord { 进货统计 = true });
        }

        /// <summary>Clicks the control, its handler's error thrown as it is.</summary>
        static void Click(Control control)
        {
            Ui.Call(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>The error the totals stop at: the repository refuses the hidden grouping column (a name of word characters
        /// only goes into its SQL) and gives no rows; the grid's grouping column, named by a hidden string, is not found.</summary>
        static void StopsAtTheHiddenColumn(string error)
        {
            Assert.Contains("Object reference not set", error);
            Assert.Contains("RefreshPurchaseStatistics", error);
        }

        [Fact]
        public void TotalsByTheChosenColumnAndAGroupsStockMovesComeFromTheRepository()
        {
            using (MainForm main = Main())
            {
                Uc进货统计 page = Page(main);
                Ui.Field<KryptonRadioButton>(page, "RadioOption2").Checked = true;

                // The search button warns first, then asks for the totals grouped by the chosen column.
                List<string> shown = new List<string>();
                Exception error = Record.Exception(() => Ui.Answering(() => Click(Ui.Field<KryptonButton>(page, "SearchButton")), form => { shown.Add(Ui.AllText(form)); form.Close(); }));
                Assert.Contains("#69776", Assert.Single(shown));
                StopsAtTheHiddenColumn(error.Message + error.StackTrace);
                Assert.Equal("#71576", Ui.Field<string>(page, "groupColumn"));

                // A group's stock moves replace the earlier ones: none, as the repository refuses the hidden column.
                Ui.Field<BindingSource>(page, "SummaryBindingSource").DataSource = new List<CategorySummary> { new CategorySummary { 类型名 = "饮料", 数量 = 3, 成本合计 = 7.5f } };
                DataGridView grid = Ui.Field<KryptonDataGridView>(page, "PurchaseGrid");
                Assert.Equal(new object[] { "饮料", 3, 7.5f }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(cell => cell.Value));
                BindingSource moves = Ui.Field<BindingSource>(page, "RecordsBindingSource");
                moves.DataSource = new List<Product> { new Product() };
                Ui.Call(page, "LoadRecords", grid, new DataGridViewCellEventArgs(0, 0));
                Assert.Empty(Assert.IsType<BindingCollection<Product>>(moves.DataSource));
            }
        }

        [Fact]
        public void EachRadioGroupsTheTotalsByItsColumn()
        {
            using (MainForm main = Main())
            {
                Uc进货统计 page = Page(main);
                // The radios in the order they stand, left to right, and the column each groups by.
                string[] radios = { "RadioOption1", "RadioOption2", "RadioOption4", "RadioOption3" };
                string[] columns = { "#71568", "#71576", "#71584", "#71592" };
                for (int i = 0; i < radios.Length; i++)
                {
                    Ui.Field<KryptonRadioButton>(page, radios[i]).Checked = true;
                    StopsAtTheHiddenColumn(ProductTests.Error(() => Ui.Call(page, "RefreshPurchaseStatistics")));
                    Assert.Equal(columns[i], Ui.Field<string>(page, "groupColumn"));
                }
            }
        }

        [Fact]
        public void EachPeriodLinkPutsItsRangeInThePickersAndAsksForItsTotals()
        {
            using (MainForm main = Main())
            {
                Uc进货统计 page = Page(main);
                DateTime today = DateTime.Today;
                DateTime monday = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
                DateTime month = new DateTime(today.Year, today.Month, 1);
                DateTime quarter = new DateTime(today.Year, (today.Month - 1) / 3 * 3 + 1, 1);
                // The links left to right: today, yesterday, the day before, last week, this week, last month, this month,
                // this quarter, this year.
                DateTime[][] ranges =
                {
                    new[] { today, today }, new[] { today.AddDays(-1), today.AddDays(-1) }, new[] { today.AddDays(-2), today.AddDays(-2) },
                    new[] { monday.AddDays(-7), monday.AddDays(-1) }, new[] { monday, monday.AddDays(6) },
                    new[] { month.AddMonths(-1), month.AddDays(-1) }, new[] { month, month.AddMonths(1).AddDays(-1) },
                    new[] { quarter, quarter.AddMonths(3).AddDays(-1) }, new[] { new DateTime(today.Year, 1, 1), new DateTime(today.Year, 12, 31) },
                };
                DateTimePicker start = Ui.Field<KryptonDateTimePicker>(page, "StartDatePicker");
                DateTimePicker end = Ui.Field<KryptonDateTimePicker>(page, "EndDatePicker");
                List<KryptonLinkLabel> links = ProductTests.All(page).OfType<KryptonLinkLabel>().OrderBy(link => link.Left).ToList();
                Assert.Equal(9, links.Count);
                for (int i = 0; i < links.Count; i++)
                {
                    StopsAtTheHiddenColumn(ProductTests.Error(() => Click(links[i])));
                    Assert.Equal(ranges[i], new[] { start.Value, end.Value });
                }
            }
        }
    }
}
