/*
 * Drives the sales detail page (Uc销售明细) through the main window and, by name, through its private
 * members. ShownPage opens the page once, and each test then works on that same instance. The
 * period links, the search box and button, the grid click and the reprint are each followed until
 * they stop in a named database call. The header box and the column menu items are followed until
 * the save of their choice fails. Column widths are read back from config.xml after the main
 * window closes, and the order filter's nested type is built and invoked by reflection without any
 * window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using Startup;
using SkenuoBlocs;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    public class SalesDetailTests
    {
        /// <summary>The main window with the sales detail page shown from its item; the page's load stops at a hidden
        /// settings path.</summary>
        static MainForm ShownPage(out Uc销售明细 page)
        {
            MainForm main = ProductTests.ShownMain(new CheckoutRecord { 销售明细 = true });
            // The click's load fails, and Error returns the failure's text; the page must still be
            // in the content area afterwards, as the next step asserts.
            Assert.Contains("#12638", ProductTests.Error(() => Ui.Click(ProductTests.Item(main, 2, "销售明细"))));
            page = Assert.IsType<Uc销售明细>(Assert.Single(main.内容区.Controls.Cast<Control>()));
            return main;
        }

        static void ClickLink(KryptonLinkLabel link)
        {
            try
            {
                // LinkLabel.OnLinkClicked is protected, so it is found by reflection and called
                // with an event argument naming no link; Invoke wraps whatever it throws.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(null) });
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the inner exception with its own stack trace, so callers such as Error
                // and StopsAtTheDatabase see the page's exception and the method names it passed
                // through, not TargetInvocationException.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        static Sales2.SalesRecord Line(string 单号)
        {
            return new Sales2.SalesRecord { 单号 = 单号, 名称 = "可乐" };
        }

        [Fact]
        public void TheSalesDetailItemShowsOnePageWhoseLinesHeaderColumnsAndReprintReachTheDatabase()
        {
            Uc销售明细 page;
            using (MainForm main = ShownPage(out page))
            {
                // A second click on the same item must reuse the page rather than add another.
                Ui.Click(ProductTests.Item(main, 2, "销售明细"));
                Assert.Same(page, Assert.Single(main.内容区.Controls.Cast<Control>()));

                // A period, an order number by Enter or by the button: each lists the sale lines from the database.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => ClickLink(Ui.Field<KryptonLinkLabel>(page, "LinkLabelOne"))), "GetRecordsByDateRange");
                KryptonTextBox box = Ui.Field<KryptonTextBox>(page, "SearchTextBox");
                KryptonButton button = Ui.Field<KryptonButton>(page, "SearchButton");
                // With the search box still empty, the button only shows this message.
                Assert.Contains("找不到要查找的商品！", ProductTests.Shown(button.PerformClick).Single());
                box.Text = "S001";
                // Enter arrives as the carriage-return key character through the private key
                // handler.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(page, "OnSearchKeyPress", box, new KeyPressEventArgs('\r'))), "GetRecordsByDateRange");
                ProductTests.StopsAtTheDatabase(ProductTests.Error(button.PerformClick), "GetRecordsByDateRange");

                // A clicked line shows its sale's header; a reprint needs a selected line, then reads its sale.
                DataGridView grid = Ui.Field<KryptonDataGridView>(page, "DetailGrid");
                // Binding two lines directly skips the database; the grid then has rows 0 and 1.
                Ui.Field<BindingSource>(page, "DetailBindingSource").DataSource = new List<Sales2.SalesRecord> { Line("S001"), Line("S002") };
                // Column 0, row 1 is the S002 line, so its click looks up that order's header.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(page, "OnDetailCellClick", grid, new DataGridViewCellEventArgs(0, 1))), "GetRecordByOrderNo");
                grid.ClearSelection();
                ToolStripMenuItem print = Ui.Field<ToolStripMenuItem>(page, "MenuItem1");
                // With no row selected, the reprint item only shows this message.
                Assert.Contains("没有要打印的小票", ProductTests.Shown(print.PerformClick).Single());
                grid.Rows[1].Selected = true;
                // The reprint asks first; answering each dialog by its accept button lets it go on
                // to read the sale.
                Exception error = Record.Exception(() => Ui.Answering(print.PerformClick, form => form.AcceptButton.PerformClick()));
                // Record.Exception keeps the whole exception, so its message and stack trace are
                // joined for the method-name check.
                ProductTests.StopsAtTheDatabase(error.Message + error.StackTrace, "GetRecordByOrderNo");

                // The header panel follows its box, the two optional columns their menu items; each choice is then saved
                // under a hidden settings path.
                KryptonSplitContainer split = Ui.Field<KryptonSplitContainer>(page, "DetailSplitContainer");
                // Unchecking the box collapses the panel before the save of that choice fails,
                // which the next assertion relies on.
                Assert.Contains("#9372", ProductTests.Error(() => Ui.Field<KryptonCheckBox>(page, "ShowDetailCheckBox").Checked = false));
                Assert.True(split.Panel2Collapsed);
                // MenuItem7 hides both optional columns and MenuItem8 shows them again; each fails
                // only at the save that follows.
                Assert.Contains("#12436", ProductTests.Error(Ui.Field<ToolStripMenuItem>(page, "MenuItem7").PerformClick));
                Assert.False(Ui.Field<DataGridViewColumn>(page, "Column15").Visible || Ui.Field<DataGridViewColumn>(page, "Column22").Visible);
                Assert.Contains("#12638", ProductTests.Error(Ui.Field<ToolStripMenuItem>(page, "MenuItem8").PerformClick));
                Assert.True(Ui.Field<DataGridViewColumn>(page, "Column15").Visible && Ui.Field<DataGridViewColumn>(page, "Column22").Visible);

                // The column widths are saved as the main window closes.
                Ui.Field<DataGridViewColumn>(page, "Column18").Width = 123;
                // Null means closing threw nothing; the widths are then written to config.xml in
                // the startup folder.
                Assert.Null(ProductTests.Error(main.Close));
                XmlDocument settings = new XmlDocument();
                settings.Load(Application.StartupPath + "/config.xml");
                // The width set above, 123, comes back as the Column18 attribute under
                // Config/SalesDetail/Columns.
                Assert.Equal("123", settings.SelectSingleNode("Config/SalesDetail/Columns/@Column18").Value);
            }
        }

        [Fact]
        public void EachPeriodLinkPutsItsRangeInThePickersAndTheQueryCoversWholeDays()
        {
            Uc销售明细 page;
            using (MainForm main = ShownPage(out page))
            {
                SkDateTime 日期 = new SkDateTime();
                var expected = new[]
                {
                    new[] { 日期.取今天(), 日期.取今天() },
                    new[] { 日期.取昨天(), 日期.取昨天() },
                    new[] { 日期.取前天(), 日期.取前天() },
                    new[] { 日期.取上周第一天(), 日期.取上周最后一天() },
                    new[] { 日期.取本周第一天(), 日期.取本周最后一天() },
                    new[] { 日期.取上月第一天(), 日期.取上月最后一天() },
                    new[] { 日期.取本月第一天(), 日期.取本月最后一天() },
                    new[] { 日期.取本季度第一天(), 日期.取本季度最后一天() },
                    new[] { 日期.取本年第一天(), 日期.取本年最后一天() },
                };
                // The nine links are listed in the same order as the expected ranges above.
                string[] links = { "LinkLabelOne", "LinkLabelTwo", "LinkLabelThree", "LinkLabelFour", "LinkLabelFive", "LinkLabelSix", "LinkLabelSeven", "LinkLabelEight", "LinkLabelNine" };
                DateTimePicker start = Ui.Field<KryptonDateTimePicker>(page, "StartDatePicker");
                DateTimePicker end = Ui.Field<KryptonDateTimePicker>(page, "EndDatePicker");
                for (int i = 0; i < links.Length; i++)
                {
                    // Each click sets the pickers and then fails at the database, so the error is
                    // ignored and only the picker values are checked.
                    ProductTests.Error(() => ClickLink(Ui.Field<KryptonLinkLabel>(page, links[i])));
                    Assert.Equal(expected[i], new[] { start.Value, end.Value });
                }

                start.Value = new DateTime(2026, 3, 5, 14, 30, 0);
                end.Value = new DateTime(2026, 3, 7, 8, 0, 0);
                // QueryRange widens the pickers to whole days: a start of 14:30 on 5 March becomes
                // midnight that day, and an end of 08:00 on 7 March becomes 23:59:59 that day.
                Assert.Equal(new[] { new DateTime(2026, 3, 5), new DateTime(2026, 3, 7, 23, 59, 59) }, (DateTime[])Ui.Call(page, "QueryRange"));
            }
        }

        [Fact]
        public void TheOrderNumberFilterKeepsTheLinesOfExactlyThatOrder()
        {
            // The filter is a private nested type, so it is built by reflection and its public
            // OrderNumber field is set directly.
            Type type = typeof(Uc销售明细).GetNestedType("BillNoFilter", BindingFlags.NonPublic);
            object filter = Activator.CreateInstance(type);
            type.GetField("OrderNumber").SetValue(filter, "S001");
            // Binding Matches to that instance gives a predicate that List.FindAll can use.
            Predicate<Sales2.SalesRecord> matches = (Predicate<Sales2.SalesRecord>)Delegate.CreateDelegate(typeof(Predicate<Sales2.SalesRecord>), filter, "Matches");
            List<Sales2.SalesRecord> lines = new List<Sales2.SalesRecord> { Line("S001"), Line("S0011"), Line("s001"), Line("S001") };
            // Only the two exact S001 lines stay: S0011 shows that a prefix is not enough, and
            // s001 shows that case counts.
            Assert.Equal(new[] { lines[0], lines[3] }, lines.FindAll(matches));
        }
    }
}
