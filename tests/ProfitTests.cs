/*
 * Checks which report queries the operating profit screen asks of SalesReportRepository, and over
 * which range, for its load, radio, grid clicks, period links and query button. Queries patches
 * the three report methods with a Harmony prefix that records each call's name, start and end as
 * text. It then expects the action to fail at the database, so each test compares the recorded
 * list without real data. Raise calls the screen's non-public event handlers by reflection, and
 * Queries unwraps the reflection wrapper so the database error is what gets checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Startup;
using HarmonyLib;
using MonthlySales;
using SkenuoBlocs;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    /// <summary>The operating profit screen (Uc经营利润统计), shown from the main window's reports band.</summary>
    public class ProfitTests
    {
        /// <summary>
        /// Filled by Ask and cleared by Queries before each action.
        /// </summary>
        static readonly List<string> Asked = new List<string>();

        // Runs (by Lib.Harmony) before each report query of SalesReportRepository, which then goes on as written.
        static void Ask(MethodBase __originalMethod, DateTime startDate, DateTime endDate)
        {
            // Harmony binds __originalMethod and both parameters by name, so each patched method
            // must take startDate and endDate; an entry reads e.g. "GetDailySales 2024-02-01
            // 00:00:00 2024-02-29 23:59:59".
            Asked.Add(__originalMethod.Name + " " + startDate.ToString("yyyy-MM-dd HH:mm:ss") + " " + endDate.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        static string Day(DateTime day, string time = "00:00:00")
        {
            // E.g. 3 February 2024 with the default time gives "2024-02-03 00:00:00".
            return day.ToString("yyyy-MM-dd ") + time;
        }

        /// <summary>The report queries (name and range) that the action asks of the repository, each going on to the database.</summary>
        static List<string> Queries(Action action)
        {
            Harmony patches = new Harmony("Tests.ProfitTests");
            // The prefix returns void, so each query goes on to the database and fails there.
            foreach (string query in new[] { "GetDailySales", "GetMonthlySales", "GetOrderLines" })
            {
                patches.Patch(AccessTools.Method(typeof(Sales.Data.SalesReportRepository), query), new HarmonyMethod(typeof(ProfitTests), nameof(Ask)));
            }
            Asked.Clear();
            try
            {
                ProductTests.StopsAtTheDatabase(ProductTests.Error(delegate
                {
                    try { action(); }
                    catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                }), "SalesReportRepository.Get");
            }
            finally
            {
                // Removing the patches in finally keeps them from other tests even when the check
                // fails.
                patches.UnpatchAll("Tests.ProfitTests");
            }
            // A copy, so a later Queries that clears Asked leaves this result unchanged.
            return new List<string>(Asked);
        }

        static void Raise(object control, string method, EventArgs e)
        {
            // Looks up a non-public instance method taking exactly e's runtime type, e.g.
            // OnMouseUp(MouseEventArgs), and invokes it as the control would on that event.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        static MainForm ShownMain()
        {
            return ProductTests.ShownMain(new CheckoutRecord { 经营利润统计 = true });
        }

        /// <summary>The page, shown from its item; its load lists this month's days.</summary>
        static Uc经营利润统计 Page(MainForm main)
        {
            SkDateTime dates = new SkDateTime();
            // The single expected entry means the load asks only once: from midnight on this
            // month's first day to the last second of its last day.
            Assert.Equal(new[] { "GetDailySales " + Day(dates.取本月第一天()) + " " + Day(dates.取本月最后一天(), "23:59:59") },
                Queries(() => Ui.Click(ProductTests.Item(main, 2, "经营利润统计"))));
            return main.经营利润统计页;
        }

        [Fact]
        public void TheProfitItemShowsDailyAndMonthlyFiguresAMonthsDaysAndADaysOrderLines()
        {
            using (MainForm main = ShownMain())
            {
                Uc经营利润统计 page = Page(main);
                // A second click keeps the same page as the only content control.
                Ui.Click(ProductTests.Item(main, 2, "经营利润统计"));
                Assert.Same(page, Assert.Single(main.内容区.Controls.Cast<Control>()));
                // Daily is the radio checked after load.
                Assert.True(Ui.Field<KryptonRadioButton>(page, "dailyRadio").Checked);

                // Monthly figures: the first radio asks for today's (after a notice).
                DateTime today = DateTime.Today;
                Assert.Equal(new[] { "GetMonthlySales " + Day(today) + " " + Day(today, "23:59:59") },
                    Queries(() => Raise(Ui.Field<KryptonRadioButton>(page, "dailyRadio"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0))));

                // A month lists its days; its month is read from a column of hidden name (here one added).
                DataGridView months = Ui.Field<KryptonDataGridView>(page, "detailGrid");
                Ui.Field<BindingSource>(page, "monthlyBindingSource").DataSource = new List<MonthlySalesRecord> { new MonthlySalesRecord { 月份 = "2024-02" } };
                // The month is read from this added column, which holds "2024-02" in the first
                // row.
                months.Columns.Add("#155212", "");
                months[months.Columns.Count - 1, 0].Value = "2024-02";
                // 2024 is a leap year, so February runs to the 29th.
                Assert.Equal(new[] { "GetDailySales 2024-02-01 00:00:00 2024-02-29 23:59:59" },
                    Queries(() => Raise(months, "OnCellClick", new DataGridViewCellEventArgs(0, 0))));

                // A day lists its order lines.
                Ui.Field<BindingSource>(page, "dailyBindingSource").DataSource = new List<Sales.Daily.SalesRecord> { new Sales.Daily.SalesRecord { 日期 = new DateTime(2024, 2, 3, 15, 20, 0) } };
                // The row's 15:20 is dropped, and the query covers the whole of 3 February.
                Assert.Equal(new[] { "GetOrderLines 2024-02-03 00:00:00 2024-02-03 23:59:59" },
                    Queries(() => Raise(Ui.Field<KryptonDataGridView>(page, "firstGrid"), "OnCellClick", new DataGridViewCellEventArgs(0, 0))));
            }
        }

        [Fact]
        public void EachPeriodLinkPutsItsRangeInThePickersAndListsItsDays()
        {
            SkDateTime d = new SkDateTime();
            // By position from the left: today, yesterday, the day before, last week, this week, last month, this month,
            // this quarter, this year.
            DateTime[][] ranges =
            {
                new[] { d.取今天(), d.取今天() }, new[] { d.取昨天(), d.取昨天() }, new[] { d.取前天(), d.取前天() },
                new[] { d.取上周第一天(), d.取上周最后一天() }, new[] { d.取本周第一天(), d.取本周最后一天() },
                new[] { d.取上月第一天(), d.取上月最后一天() }, new[] { d.取本月第一天(), d.取本月最后一天() },
                new[] { d.取本季度第一天(), d.取本季度最后一天() }, new[] { d.取本年第一天(), d.取本年最后一天() },
            };
            using (MainForm main = ShownMain())
            {
                Uc经营利润统计 page = Page(main);
                // Sorted by Left to line up with ranges.
                KryptonLinkLabel[] links = ProductTests.All(page).OfType<KryptonLinkLabel>().OrderBy(link => link.Left).ToArray();
                Assert.Equal(ranges.Length, links.Length);
                for (int i = 0; i < links.Length; i++)
                {
                    // Each link asks for daily sales over its range, with the end day running
                    // through 23:59:59.
                    Assert.Equal(new[] { "GetDailySales " + Day(ranges[i][0]) + " " + Day(ranges[i][1], "23:59:59") },
                        Queries(() => Raise(links[i], "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null))));
                    // After the click, the pickers hold the link's range.
                    Assert.Equal(ranges[i], new[] { Ui.Field<KryptonDateTimePicker>(page, "startDatePicker").Value, Ui.Field<KryptonDateTimePicker>(page, "endDatePicker").Value });
                }
            }
        }

        [Fact]
        public void TheQueryRunsFromTheStartDaysMidnightToTheEndDaysLastSecond()
        {
            using (MainForm main = ShownMain())
            {
                Uc经营利润统计 page = Page(main);
                // The start time of 10:30 becomes midnight, and the end time of 08:00 becomes
                // 23:59:59.
                Ui.Field<KryptonDateTimePicker>(page, "startDatePicker").Value = new DateTime(2024, 1, 5, 10, 30, 0);
                Ui.Field<KryptonDateTimePicker>(page, "endDatePicker").Value = new DateTime(2024, 1, 7, 8, 0, 0);
                Assert.Equal(new[] { "GetDailySales 2024-01-05 00:00:00 2024-01-07 23:59:59" },
                    Queries(() => Ui.Click(Ui.Field<KryptonButton>(page, "queryButton"))));
            }
        }
    }
}
