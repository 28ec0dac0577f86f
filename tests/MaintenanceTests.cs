/*
 * Tests the data maintenance, cash box and discount priority windows of the 基本设置 band, opened from
 * the main window's items or built directly. Patched puts static Lib.Harmony prefixes in place of
 * settings-file reads and database calls, and always removes them; the prefixes write the
 * arguments they see into Asked, and tests compare that list with the expected periods. Stop runs
 * a click while answering every dialog and returns the error it ends in, which most tests match
 * against the database method it reached. The discount test alone goes through a real table, by
 * way of StaffTests.InDatabase.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml;
using Accounting;
using App.Ledger;
using ComponentFactory.Krypton.Toolkit;
using Startup;
using HarmonyLib;
using CashBox;
using SkenuoBlocs;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    /// <summary>The 基本设置 band's data maintenance (Frm数据维护), cash box (Frm钱箱金额管理) and discount priority (Frm折扣优先级).</summary>
    public class MaintenanceTests
    {
        /// <summary>
        /// Asked is static because Harmony prefixes are static; each entry is one period or
        /// cut-off, formatted to the second.
        /// </summary>
        static readonly List<string> Asked = new List<string>();
        /// <summary>
        /// Balance is the record that the Loaded prefix returns; the test sets it before patching,
        /// and EntryFormHost.Book changes it later.
        /// </summary>
        static AccountBalance Balance;

        // Run (by Lib.Harmony) instead of the calls named in each test.
        static bool NoFile() => false;
        /// <summary>
        /// Returning false skips SelectXmlNode, and the node it returns carries the text "White" in
        /// place of the file's colour.
        /// </summary>
        static bool ColourNode(ref object __result)
        {
            XmlElement node = new XmlDocument().CreateElement("n");
            node.InnerText = "White";
            __result = node;
            return false;
        }
        /// <summary>
        /// Records the purge cut-off and skips ArchiveOldRecords.
        /// </summary>
        static bool Purge(DateTime dateTime) { Asked.Add(dateTime.ToString("yyyy-MM-dd HH:mm:ss")); return false; }
        /// <summary>
        /// Records both ends of the period and returns one entry, ID 7, dated at the period's
        /// start, which the grid test reads back.
        /// </summary>
        static bool Between(DateTime 开始日期, DateTime 结束日期, ref List<LedgerEntry> __result)
        {
            Asked.Add(开始日期.ToString("yyyy-MM-dd HH:mm:ss") + " " + 结束日期.ToString("yyyy-MM-dd HH:mm:ss"));
            __result = new List<LedgerEntry> { new LedgerEntry { ID = 7, 日期 = 开始日期 } };
            return false;
        }
        static bool Loaded(ref AccountBalance __result) { __result = Balance; return false; }

        /// <summary>Runs the action with the methods of the types patched by the prefixes of those names.</summary>
        static void Patched(Action action, params (Type type, string method, string prefix)[] patches)
        {
            // One id serves all patches, so UnpatchAll in the finally block removes each of them
            // even when the action fails.
            Harmony harmony = new Harmony("Tests.MaintenanceTests");
            foreach (var (type, method, prefix) in patches)
            {
                harmony.Patch(AccessTools.Method(type, method), new HarmonyMethod(typeof(MaintenanceTests), prefix));
            }
            // Asked is cleared after patching, so it holds only the calls of this action.
            Asked.Clear();
            try { action(); }
            finally { harmony.UnpatchAll("Tests.MaintenanceTests"); }
        }

        // The maintenance window's colours come from a settings file of hidden name and hidden nodes (here a colour name);
        // its folder is kept in another on closing (here skipped).
        static readonly (Type, string, string)[] Colours =
        {
            (typeof(Frm数据维护), "LoadXmlDocument", nameof(NoFile)), (typeof(Frm数据维护), "SelectXmlNode", nameof(ColourNode)),
            (typeof(Frm数据维护), "SaveSettingsOnFormClosed", nameof(NoFile)),
        };

        static MainForm Main()
        {
            // The current user record has 数据维护, 钱箱管理 and 促销管理 set true.
            return ProductTests.ShownMain(new CheckoutRecord { 数据维护 = true, 钱箱管理 = true, 促销管理 = true });
        }

        /// <summary>The window of that type opened from the band's item, answered by the action, then closed.</summary>
        static void Opened<T>(MainForm main, string item, Action<T> answer) where T : Form
        {
            bool shown = false;
            Ui.Answering(() => Ui.Click(ProductTests.Item(main, "基本设置", item)), delegate (Form form)
            {
                // The windows the answer opens are its own to answer.
                if (form is T window)
                {
                    shown = true;
                    answer(window);
                }
                // Only the expected window and exception dialogs are closed here, and
                // Assert.True(shown) fails if the window never opened.
                if (form is T || form is ThreadExceptionDialog) form.Close();
            });
            Assert.True(shown);
        }

        /// <summary>The error the click stops at, from its handler or the exception dialog.</summary>
        static string Stop(Action click, bool yes = false)
        {
            string shown = null;
            Exception thrown = Record.Exception(() => Ui.Answering(delegate
            {
                try { click(); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }, delegate (Form form)
            {
                // The ?? keeps the first exception dialog's text when more than one shows.
                if (form is ThreadExceptionDialog) shown = shown ?? Ui.AllText(form);
                // With yes, a confirmation is accepted through its AcceptButton; any other dialog,
                // and every dialog without yes, is closed.
                if (yes && form.AcceptButton != null) form.AcceptButton.PerformClick();
                else form.Close();
            }));
            // A thrown error wins over dialog text, and the stack trace is added so that callers
            // can match method names.
            return thrown != null ? thrown.Message + thrown.StackTrace : shown;
        }

        /// <summary>The handler stops as it reads the database file's path from the (hidden) connection string.</summary>
        static void AtTheDatabaseFile(string error, string handler)
        {
            // The message, the path helper and the handler name must all appear in the error.
            Assert.Contains("Format of the initialization string", error);
            Assert.Contains("StartupPaths.GetStartupFilePath", error);
            Assert.Contains(handler, error);
        }

        static T Field<T>(object owner, string name) => Ui.Field<T>(owner, name);

        [Fact]
        public void TheMaintenanceItemBacksUpRestoresClearsPurgesRepairsAndCompactsUpToTheDatabase()
        {
            // The temp file serves both as the restore source and as the repair output, and it is
            // deleted at the end.
            string file = Path.GetTempFileName();
            using (MainForm main = Main())
            {
                // Without the colour patches, opening the item stops at an error containing #374.
                Assert.Contains("#374", Stop(() => Ui.Click(ProductTests.Item(main, "基本设置", "数据维护"))));
                Patched(() => Opened<Frm数据维护>(main, "数据维护", delegate (Frm数据维护 form)
                {
                    Field<Control>(form, "PathTextBox").Text = Path.GetTempPath();
                    AtTheDatabaseFile(Stop(() => Ui.Click(Field<Control>(form, "backupButton"))), "OnBackupClick");
                    Field<Control>(form, "FilePathTextBox").Text = file;
                    AtTheDatabaseFile(Stop(() => Ui.Click(Field<Control>(form, "restoreButton"))), "OnRestoreClick");
                    // The clear asks for confirmation, so yes answers it before the call reaches
                    // ExecuteQuery.
                    ProductTests.StopsAtTheDatabase(Stop(() => Ui.Click(Field<Control>(form, "clearDataButton")), true), "ExecuteQuery");
                    // The purge runs for a period that the hidden table knows (here its text for the archive).
                    Field<ComboBox>(form, "rangeComboBox").SelectedIndex = 1;
                    ComboBox period = Field<ComboBox>(form, "periodComboBox");
                    // Adds the period text and selects it.
                    period.SelectedIndex = period.Items.Add("#1030");
                    ProductTests.StopsAtTheDatabase(Stop(() => Ui.Click(Field<Control>(form, "purgeButton"))), "ArchiveOldRecords");
                    Field<Control>(form, "OutputTextBox").Text = file;
                    Field<CheckBox>(form, "ValidateCheckBox").Checked = true;
                    ProductTests.StopsAtTheDatabase(Stop(() => Ui.Click(Field<Control>(form, "repairButton"))), "RepairDatabase");
                    Field<CheckBox>(form, "ValidateCheckBox").Checked = false;
                    Field<CheckBox>(form, "CompactCheckBox").Checked = true;
                    // With validation off and compaction on, the same button reaches
                    // ShrinkDatabase instead of RepairDatabase.
                    ProductTests.StopsAtTheDatabase(Stop(() => Ui.Click(Field<Control>(form, "repairButton"))), "ShrinkDatabase");
                }), Colours);
            }
            File.Delete(file);
        }

        [Fact]
        public void ThePurgeCutOffIsTheLastSecondOfTheChosenRangesDayAndNeedsARangeAndAPeriod()
        {
            DateTime today = DateTime.Today;
            Patched(delegate
            {
                using (Frm数据维护 form = new Frm数据维护(false))
                {
                    Control clear = Field<Control>(form, "purgeButton");
                    ComboBox range = Field<ComboBox>(form, "rangeComboBox"), period = Field<ComboBox>(form, "periodComboBox");
                    // Without a range the purge shows #952; with a range but no period it shows
                    // #984.
                    Assert.Contains("#952", ProductTests.Shown(() => Ui.Click(clear)).Single());
                    range.SelectedIndex = 0;
                    Assert.Contains("#984", ProductTests.Shown(() => Ui.Click(clear)).Single());
                    period.SelectedIndex = period.Items.Add("#1030");
                    // Each of the six ranges runs the patched purge and shows #1332, and Purge
                    // records its cut-off.
                    for (int i = 0; i < 6; i++)
                    {
                        range.SelectedIndex = i;
                        Assert.Contains("#1332", ProductTests.Shown(() => Ui.Click(clear)).Single());
                    }
                    // The backup needs a folder.
                    Assert.Contains("#674", ProductTests.Shown(() => Ui.Click(Field<Control>(form, "backupButton"))).Single());
                }
            }, Colours.Append((typeof(Data.Connections.SqlCeDatabaseManager), "ArchiveOldRecords", nameof(Purge))).ToArray());
            // Ranges 0 to 5 cut off at today, 3 months, 6 months, 1 year, 2 years and 3 years
            // back; for range 1 the cut-off is the day 3 months before today at 23:59:59.
            Assert.Equal(new[] { today, today.AddMonths(-3), today.AddMonths(-6), today.AddYears(-1), today.AddYears(-2), today.AddYears(-3) }
                .Select(day => day.ToString("yyyy-MM-dd 23:59:59")), Asked);
        }

        [Fact]
        public void TheCashBoxItemListsFiltersTakesAllOutDepositsAndWithdrawsThroughTheLedger()
        {
            using (MainForm main = Main())
            {
                // Unpatched, opening the window already stops at the ledger's LoadRecord.
                ProductTests.StopsAtTheDatabase(Stop(() => Ui.Click(ProductTests.Item(main, "基本设置", "钱箱管理"))), "LoadRecord");
                Opened<Frm钱箱金额管理>(main, "钱箱管理", delegate (Frm钱箱金额管理 form)
                {
                    Field<ToolStripComboBox>(form, "rangeComboBox").SelectedIndex = 2;
                    ProductTests.StopsAtTheDatabase(Stop(ProductTests.Tool(form, "说明1").PerformClick), "GetEntriesBetween");
                    ProductTests.StopsAtTheDatabase(Stop(ProductTests.Tool(form, "编辑错误").PerformClick, true), "LoadRecord");
                    foreach (string button in new[] { "查询", "重新加载" })
                    {
                        List<string> entry = new List<string>();
                        // Record.Exception keeps a click's failure from ending the loop; each
                        // failure is read from the entry dialog's own OK click instead.
                        Ui.Answering(() => Record.Exception(ProductTests.Tool(form, button).PerformClick), delegate (Form dialog)
                        {
                            if (dialog is EntryFormHost host)
                            {
                                Field<Control>(host, "amountTextBox").Text = "5";
                                entry.Add(host.Text + Stop(Field<Button>(host, "okButton").PerformClick));
                            }
                            dialog.Close();
                        });
                        ProductTests.StopsAtTheDatabase(Assert.Single(entry), "LoadRecord");
                        // 查询 opens a deposit dialog and 重新加载 opens a withdrawal; the dialog's
                        // title begins 存入 or 取钱.
                        Assert.StartsWith(button == "查询" ? "存入" : "取钱", entry[0]);
                    }
                });
            }
        }

        [Fact]
        public void TheCashBoxPeriodsRunFromTheirFirstDaysMidnightToTheirLastDaysLastSecond()
        {
            SkDateTime d = new SkDateTime();
            // The expected periods for range indexes 1 to 8, in order; the last is the custom
            // days, from 3 days before today to today.
            DateTime[][] ranges =
            {
                new[] { d.取今天(), d.取今天() }, new[] { d.取昨天(), d.取昨天() }, new[] { d.取前天(), d.取前天() },
                new[] { d.取本周第一天(), d.取本周最后一天() }, new[] { d.取上周第一天(), d.取上周最后一天() },
                new[] { d.取本月第一天(), d.取本月最后一天() }, new[] { d.取上月第一天(), d.取上月最后一天() },
                new[] { d.取今天().AddDays(-3), d.取今天() },
            };
            Patched(delegate
            {
                using (Frm钱箱金额管理 form = new Frm钱箱金额管理())
                {
                    Field<ToolStripTextBox>(form, "daysTextBox").Text = "3";
                    // Index 0 is not queried, so Asked should hold eight entries, one for each
                    // item of ranges.
                    for (int i = 1; i <= 8; i++)
                    {
                        Field<ToolStripComboBox>(form, "rangeComboBox").SelectedIndex = i;
                        Ui.Call(form, "QueryByRange");
                    }
                    // The entries show their number and date.
                    DataGridViewRow row = Field<DataGridView>(form, "entryGrid").Rows[0];
                    // The grid holds the last query's entry: ID 7 and the custom period's start
                    // date, shown in the column named withdrawColumn.
                    Assert.Equal(new object[] { 7, ranges[7][0] }, new[] { row.Cells["orderColumn"].Value, row.Cells["withdrawColumn"].Value });
                    // The custom days need a whole number above zero.
                    Field<ToolStripTextBox>(form, "daysTextBox").Text = "0";
                    Assert.Contains("请输入正确的天数", ProductTests.Shown(() => Ui.Call(form, "QueryByRange")).Single());
                }
            }, (typeof(Ledger.LedgerRepository), "GetEntriesBetween", nameof(Between)));
            // Every period runs from 00:00:00 on its first day to 23:59:59 on its last.
            Assert.Equal(ranges.Select(r => r[0].ToString("yyyy-MM-dd 00:00:00 ") + r[1].ToString("yyyy-MM-dd 23:59:59")), Asked);
        }

        [Fact]
        public void TheCashBoxTotalIsTheReserveAndIncomeAndEntriesMoveTheReserve()
        {
            // The total is reserve 10 plus income 5.5, which gives 15.50; the 3 already taken is
            // not subtracted.
            Balance = new AccountBalance { 预留金额 = 10f, 进帐金额 = 5.5f, 取走金额 = 3f };
            Patched(delegate
            {
                using (Frm钱箱金额管理 form = new Frm钱箱金额管理())
                {
                    Ui.Call(form, "RefreshSummary");
                    Assert.Equal(new[] { "10.00", "5.50", "3.00", "15.50" }, new[] { "reservedValueLabel", "incomeValueLabel", "takenValueLabel", "totalValueLabel" }.Select(label => Field<Control>(form, label).Text));
                }
            }, (typeof(LedgerData.LedgerRepository), "LoadRecord", nameof(Loaded)));
            // A deposit adds to the reserve; a withdrawal moves from the reserve to the amount taken.
            LedgerEntry deposit = EntryFormHost.Book(Balance, 2f, false, "");
            // A deposit of 2 gives a reserve of 12, leaves the income at 5.5 and leaves 12 + 5.5 =
            // 17.5; Book also writes the new reserve back into Balance.
            Assert.Equal(new[] { 12f, 5.5f, 17.5f, 2f }, new[] { deposit.预留金额, deposit.进账金额, deposit.剩余金额, deposit.操作金额 });
            LedgerEntry withdrawal = EntryFormHost.Book(Balance, 4f, true, "");
            // Withdrawing 4 from the reserve of 12 leaves 8 and 8 + 5.5 = 13.5, and the amount
            // taken grows from 3 to 7.
            Assert.Equal(new[] { 8f, 13.5f, 7f }, new[] { withdrawal.预留金额, withdrawal.剩余金额, Balance.取走金额 });
        }

        [Fact]
        public void TheDiscountPriorityItemShowsTheStoredChoiceAndSavesTheChosenOne()
        {
            using (MainForm main = Main())
            {
                // Unpatched, the menu item stops at the read of the stored priority.
                ProductTests.StopsAtTheDatabase(Stop(() => Ui.Click(ProductTests.Item(main, "基本设置", "折扣优先级"))), "ContactDataAccess.ReadPriority");
                Opened<Frm折扣优先级>(main, "折扣优先级", form => ProductTests.StopsAtTheDatabase(Stop(Field<Button>(form, "Btn确定").PerformClick), "SavePriority"));
            }
        }

        [Fact]
        public void TheDiscountPriorityShownIsTheOneSavedLastAndNoneSavedIsTheFirst()
        {
            // Each window shows the radio the one before it saved: none saved yet, then 2, 1 and 0.
            string[] radios = { "rdo单品优先", "rdo多品优先", "rdo折医优先", "rdo单品优先" };
            // InDatabase runs the windows against a real table and returns the stored 入库单ID values
            // read by the query.
            List<string> saved = StaffTests.InDatabase(new[] { "CREATE TABLE [往来单位档案] ([ID] INTEGER PRIMARY KEY, [入库单ID] int)" }, delegate
            {
                for (int i = 0; i < radios.Length; i++)
                {
                    using (Frm折扣优先级 form = new Frm折扣优先级())
                    {
                        // Shows the window and answers any dialog that opens by doing nothing.
                        Ui.Answering(form.Show, dialog => { });
                        Assert.Equal(radios[i], ProductTests.All(form).OfType<RadioButton>().Single(radio => radio.Checked).Name);
                        // The last window is only checked; saving from it would add a fourth
                        // value.
                        if (i == radios.Length - 1) break;
                        Field<RadioButton>(form, radios[i + 1]).Checked = true;
                        Ui.Click(Field<Control>(form, "Btn确定"));
                    }
                }
            }, "SELECT [入库单ID] FROM [往来单位档案] ORDER BY [ID]", "入库单ID");
            // rdo多品优先 is stored as 2, rdo折医优先 as 1 and rdo单品优先 as 0; with nothing stored, rdo单品优先
            // is shown.
            Assert.Equal(new[] { "2", "1", "0" }, saved);
        }
    }
}
