/*
 * Drives the member panel of the main window through its toolbar, birthday filters, card form and
 * level upgrade, checking that each action reaches the expected repository call or shows a
 * message. Harmony patches, installed only inside Patched, let a test feed member and level lists
 * in place of the database, record each level an update writes, and catch the upgrade worker's
 * outcome in the shared Seen list. Entries in Seen that start with "C" are updates, and the rest
 * are worker outcomes, which Upgrade tells apart to wait for the worker. Panel must run first,
 * since it opens the panel and replaces its bound list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using App.GridView;
using Customers;
using Data;
using Discounts;
using Startup;
using HarmonyLib;
using Membership;
using Membership2;
using ProgressDialogs;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    /// <summary>The member panel (BirthdayMemberView), shown from the main window's member band.</summary>
    public class MemberPanelTests
    {
        /// <summary>
        /// Returned in place of GetAllMembers while set; null lets the real query run.
        /// </summary>
        static List<MemberRecord> Listed;
        /// <summary>
        /// Returned in place of GetCustomers while set; null lets the real query run.
        /// </summary>
        static List<DiscountRecord> Levels;
        /// <summary>
        /// Shared between the test thread and the upgrade worker, so the worker's writes go under a
        /// lock on it.
        /// </summary>
        static readonly List<string> Seen = new List<string>();
        /// <summary>
        /// Counts the card forms that SavesCard answered through to the save.
        /// </summary>
        static int Saved;

        // By Lib.Harmony: GetAllMembers and GetCustomers hand back the lists above, where a test sets them.
        static bool ListMembers(ref List<MemberRecord> __result)
        {
            // Harmony prefix: returning false skips the original, so with Listed set the caller
            // gets this list as the result; with it null the method runs as written.
            __result = Listed;
            return Listed == null;
        }

        /// <summary>
        /// Same pattern as ListMembers, for the discount levels the upgrade reads.
        /// </summary>
        static bool ListLevels(ref List<DiscountRecord> __result)
        {
            __result = Levels;
            return Levels == null;
        }

        // Records the level an update writes; the update goes on to the database.
        static void Update(MemberRecord member)
        {
            // A void prefix, so UpdateMember still runs afterwards; the entry is card and level,
            // e.g. "C100 银卡".
            Seen.Add(member.卡号 + " " + member.等级);
        }

        // The upgrade's worker stops at the database; its exception is recorded instead of ending the process.
        static Exception Worker(Exception __exception)
        {
            // Harmony finalizer, run on the worker's thread: "done" marks a normal end, otherwise
            // the exception text is kept for the test to read.
            lock (Seen) Seen.Add(__exception == null ? "done" : __exception.ToString());
            // Returning null tells Harmony to suppress the exception.
            return null;
        }

        /// <summary>
        /// Installs the four patches, runs the action, and removes them again even when an
        /// assertion fails.
        /// </summary>
        static void Patched(Action action)
        {
            Harmony patches = new Harmony("Tests.MemberPanelTests");
            patches.Patch(AccessTools.Method(typeof(MemberRepository), "GetAllMembers"), new HarmonyMethod(typeof(MemberPanelTests), nameof(ListMembers)));
            patches.Patch(AccessTools.Method(typeof(CustomerRepository), "GetCustomers"), new HarmonyMethod(typeof(MemberPanelTests), nameof(ListLevels)));
            patches.Patch(AccessTools.Method(typeof(MemberRepository), "UpdateMember"), new HarmonyMethod(typeof(MemberPanelTests), nameof(Update)));
            patches.Patch(AccessTools.Method(typeof(BirthdayMemberView), "UpgradeLevelsInBackground"), finalizer: new HarmonyMethod(typeof(MemberPanelTests), nameof(Worker)));
            // Seen is cleared only here, so entries from earlier actions stay until the next
            // Patched.
            Seen.Clear();
            try { action(); }
            finally
            {
                // Unpatching by this id leaves other owners' patches in place; resetting the lists
                // makes a later Patched start from the real queries.
                patches.UnpatchAll("Tests.MemberPanelTests");
                Listed = null;
                Levels = null;
            }
        }

        static MainForm ShownMain(bool upgrade = false)
        {
            // upgrade grants the member-upgrade right besides member management; the default
            // leaves it out.
            return ProductTests.ShownMain(new CheckoutRecord { 会员管理 = true, 会员升级 = upgrade });
        }

        /// <summary>The panel, shown from its item (its load lists all members and stops at the database), holding the members.</summary>
        static BirthdayMemberView Panel(MainForm main, params MemberRecord[] members)
        {
            // Clicking the item loads the panel, whose listing of all members ends at the
            // database; the error text must name GetAllMembers.
            ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Click(ProductTests.Item(main, "会员管理", "会员管理"))), "GetAllMembers");
            // The bound list is then replaced, so the grid shows just the given members without a
            // database.
            Ui.Field<BindingSource>(main.会员管理页, "memberBindingSource").DataSource = new List<MemberRecord>(members);
            return main.会员管理页;
        }

        static MemberRecord Member(string card, string birthday = null, float spent = 0)
        {
            return new MemberRecord { MemberId = 1, 卡号 = card, 姓名 = "张三", 生日 = birthday, 消费金额 = spent };
        }

        static string Thrown(Action action)
        {
            // The action is expected to throw; with no exception the null result makes ToString
            // throw.
            return Record.Exception(action).ToString();
        }

        static DataGridView Grid(BirthdayMemberView panel)
        {
            return Ui.Field<DataGridView>(panel, "memberGrid");
        }

        static List<string> Cards(BirthdayMemberView panel)
        {
            // Reads back whatever list the binding source now holds, as card numbers in order, so
            // filters can be checked by card.
            return ((IEnumerable<MemberRecord>)Ui.Field<BindingSource>(panel, "memberBindingSource").DataSource).Select(member => member.卡号).ToList();
        }

        static ToolStripItem Drop(BirthdayMemberView panel, string button, string caption)
        {
            // Single fails if the drop-down has no item, or more than one, with exactly that text.
            return ((ToolStripSplitButton)ProductTests.Tool(panel, button)).DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == caption);
        }

        /// <summary>Answers the member card: an empty name is refused, then the name is typed and saving stops at the database.</summary>
        static void SavesCard(Form form, string card, string save)
        {
            // The card box must first hold the expected card: "" when adding, the member's card
            // when editing.
            MemberCardForm cardForm = Assert.IsType<MemberCardForm>(form);
            Assert.Equal(card, Ui.Field<TextBox>(cardForm, "卡号").Text);
            Ui.Field<TextBox>(cardForm, "卡号").Text = "C1";
            Ui.Field<TextBox>(cardForm, "姓名").Text = "";
            // With an empty name, Accept shows exactly one message, which begins with the name
            // label.
            Assert.StartsWith("姓名", ProductTests.Shown(((Button)cardForm.AcceptButton).PerformClick).Single());
            Ui.Field<TextBox>(cardForm, "姓名").Text = "李四";
            // With a name typed, Accept goes on to the save method, add or update, which ends at
            // the database.
            ProductTests.StopsAtTheDatabase(ProductTests.Error(((Button)cardForm.AcceptButton).PerformClick), save);
            form.Close();
            Saved++;
        }

        [Fact]
        public void TheMemberItemShowsOnePanelThatListsSearchesAddsEditsDeletesAndExportsMembers()
        {
            using (MainForm main = ShownMain())
            {
                BirthdayMemberView panel = Panel(main);
                // A second click keeps the same panel instance as the only content control.
                Ui.Click(ProductTests.Item(main, "会员管理", "会员管理"));
                Assert.Same(panel, Assert.Single(main.内容区.Controls.Cast<Control>()));

                ToolStripTextBox search = ProductTests.All(panel).OfType<ToolStrip>().SelectMany(strip => strip.Items.OfType<ToolStripTextBox>()).Single();
                search.Text = " 张 ";
                // Enter (carriage return) in the search box runs the search with the typed text.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(panel, "HandleEnterKeyPress", new KeyPressEventArgs('\r'))), "SearchMembers");
                // After the card closes, all members are listed again.
                ProductTests.StopsAtTheDatabase(Thrown(() => Ui.Answering(((ToolStripSplitButton)ProductTests.Tool(panel, "添加")).PerformButtonClick,
                    form => SavesCard(form, "", "AddMember"))), "OpenMembershipDialog");

                // With no row selected, edit refuses with one message.
                Assert.Contains("请先选择会员", ProductTests.Shown(ProductTests.Tool(panel, "修改").PerformClick).Single());
                // The list is still empty here, so export shows a message instead of a save
                // dialog.
                Assert.Contains("#75452", ProductTests.Shown(ProductTests.Tool(panel, "导出Excel").PerformClick).Single());
                Ui.Field<BindingSource>(panel, "memberBindingSource").DataSource = new List<MemberRecord> { Member("C7") };
                Grid(panel).Rows[0].Selected = true;
                ProductTests.StopsAtTheDatabase(Thrown(() => Ui.Answering(ProductTests.Tool(panel, "修改").PerformClick,
                    form => SavesCard(form, "C7", "UpdateMember"))), "EditSelectedMember");
                // One for the add, one for the edit above.
                Assert.Equal(2, Saved);
                // Delete asks to confirm; accepting goes on to look the member up by card.
                ProductTests.StopsAtTheDatabase(Thrown(() => Ui.Answering(ProductTests.Tool(panel, "删除").PerformClick, form => form.AcceptButton.PerformClick())), "GetMemberByCardNo");
                // With rows, the save dialog takes its file filter from a hidden text.
                Assert.Contains("Filter", ProductTests.Error(ProductTests.Tool(panel, "导出Excel").PerformClick));

                // All members again: their count, then their total spending, which stops at the database.
                Patched(delegate
                {
                    Listed = new List<MemberRecord> { Member("C1"), Member("C2") };
                    // The count label is already set to 2 when the total-spending query fails.
                    ProductTests.StopsAtTheDatabase(ProductTests.Error(ProductTests.Tool(panel, "全部").PerformClick), "GetTotalAmount");
                    Assert.Equal("2", Ui.Field<ToolStripStatusLabel>(panel, "recordCountLabel").Text);
                });
                // The panel's column widths are saved as the main window closes, in the settings file beside the program.
                Ui.Field<DataGridViewColumn>(panel, "cardNoColumn").Width = 123;
                Assert.Null(ProductTests.Error(main.Close));
                // The width 123 set above must appear in the saved file.
                Assert.Contains("<wvHIRhrMNR>123</wvHIRhrMNR>", System.IO.File.ReadAllText(Application.StartupPath + "/配置.xml"));
            }
        }

        [Fact]
        public void TheBirthdayButtonsListTheNextDaysTodayAndAChosenRange()
        {
            using (MainForm main = ShownMain())
            {
                BirthdayMemberView panel = Panel(main);
                // Clicking the split button's main part lists the members whose birthdays fall in
                // the next days.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(((ToolStripSplitButton)ProductTests.Tool(panel, "生日")).PerformButtonClick), "LoadBirthdayMembers");
                ProductTests.StopsAtTheDatabase(ProductTests.Error(Drop(panel, "生日", "今天").PerformClick), "FilterBirthdayMembers");
                // The range dialog opened from the drop-down is accepted unchanged, and its query
                // ends at the database.
                ProductTests.StopsAtTheDatabase(Thrown(() => Ui.Answering(Drop(panel, "生日", "日期查询").PerformClick, form => ((Button)form.AcceptButton).PerformClick())), "Frm生日指定范围");
            }
        }

        [Fact]
        public void BirthdaysAreTodaysKeyOrTheNextFourDaysMonthAndDayOrAnyDayOfTheRange()
        {
            DateTime today = DateTime.Today;
            // Builds the month-day form without leading zeros, e.g. offset 3 from 30 January gives
            // "2月2日".
            Func<int, string> day = offset => today.AddDays(offset).Month + "月" + today.AddDays(offset).Day + "日";
            using (MainForm main = ShownMain())
            {
                BirthdayMemberView panel = Panel(main);
                Patched(delegate
                {
                    // T's birthday is built from a year and today's month and day; D0 to D4 use
                    // the month-day form for today and later days; N has none.
                    Listed = new List<MemberRecord> { Member("T", "1990-" + today.Month + "#75608" + today.Day + "#75614"), Member("D0", day(0)), Member("D3", day(3)), Member("D4", day(4)), Member("N") };
                    Ui.Call(panel, "FilterBirthdayMembers");
                    // Today's filter keeps only T; D0, dated today in the other form, is dropped.
                    Assert.Equal(new[] { "T" }, Cards(panel));
                    Ui.Call(panel, "LoadBirthdayMembers");
                    // The upcoming list keeps D0 and D3 but not D4, so it spans today and the next
                    // three days.
                    Assert.Equal(new[] { "D0", "D3" }, Cards(panel));
                });
            }
            using (Frm生日指定范围 range = new Frm生日指定范围())
            {
                // The range crosses the year end and carries times, which the filter ignores: 30
                // December counts though the start is at 15:00.
                Ui.Field<DateTimePicker>(range, "开始日期").Value = new DateTime(2025, 12, 30, 15, 0, 0);
                Ui.Field<DateTimePicker>(range, "结束日期").Value = new DateTime(2026, 1, 2, 8, 0, 0);
                List<MemberRecord> members = new[] { "12月29日", "12月30日", "1月2日", "1月3日", "01月02日" }.Select(birthday => Member(birthday, birthday)).ToList();
                // 12月29日 and 1月3日 fall outside the range; "01月02日", with leading zeros, does not
                // match 2 January.
                Assert.Equal(new[] { "12月30日", "1月2日" }, ((List<MemberRecord>)Ui.Call(range, "InRange", members)).Select(member => member.卡号));
            }
        }

        [Fact]
        public void TheUpgradeNeedsTheRightAndASelectionThenLevelsTheMembersOnAWorkerWithProgress()
        {
            using (MainForm main = ShownMain())
            {
                BirthdayMemberView panel = Panel(main, Member("C1"));
                Grid(panel).Rows[0].Selected = true;
                // Without the upgrade right, the click refuses even with a row selected.
                Assert.Contains("#75272", ProductTests.Shown(ProductTests.Tool(panel, "会员升级").PerformClick).Single());
            }
            // This using has no braces; it wraps the Patched call, so main is disposed after the
            // patches are removed.
            using (MainForm main = ShownMain(true))
            Patched(delegate
            {
                BirthdayMemberView panel = Panel(main, Member("C1"));
                Grid(panel).ClearSelection();
                // With the right but no selection, a different message refuses.
                Assert.Contains("#75314", ProductTests.Shown(ProductTests.Tool(panel, "会员升级").PerformClick).Single());

                // The worker shows the progress beside the panel and reads the levels, which stop at the database.
                Grid(panel).Rows[0].Selected = true;
                // Levels is still null, so the real GetCustomers runs on the worker, and the
                // finalizer records its failure.
                Assert.Contains("GetCustomers", Upgrade(panel));
                Assert.Contains(Application.OpenForms.Cast<Form>(), form => form is ProgressForm && form.Visible);

                // A member gets the first level (the query's order) whose spending threshold the member's spending reaches.
                Levels = new List<DiscountRecord> { new DiscountRecord { 名称 = "金卡", 消费金额 = 1000 }, new DiscountRecord { 名称 = "银卡", 消费金额 = 100 } };
                // Levels are 金卡 at 1000, then 银卡 at 100. Spending 100 misses 1000 but reaches 100,
                // giving 银卡; 99 reaches neither and writes nothing; 1000 reaches 金卡 first.
                foreach (float spent in new float[] { 100, 99, 1000 })
                {
                    // The card is "C" plus the spending, e.g. "C100", so each update entry names
                    // its case.
                    Ui.Field<BindingSource>(panel, "memberBindingSource").DataSource = new List<MemberRecord> { Member("C" + spent, null, spent) };
                    Grid(panel).Rows[0].Selected = true;
                    Upgrade(panel);
                }
                // Only update entries start with "C"; the missing C99 shows that nothing was
                // written for it.
                Assert.Equal(new[] { "C100 银卡", "C1000 金卡" }, Seen.Where(seen => seen.StartsWith("C")));
                // The worker's progress forms stay open, so they are closed here.
                Application.OpenForms.OfType<ProgressForm>().ToList().ForEach(form => form.Close());
            });
        }

        /// <summary>Upgrades the selected members, answering Yes, and waits for the worker; what it stopped at.</summary>
        static string Upgrade(BirthdayMemberView panel)
        {
            // Worker outcomes counted before the click; a rise marks the worker's end.
            int before = Seen.Count(seen => !seen.StartsWith("C"));
            Ui.Answering(delegate
            {
                ProductTests.Tool(panel, "会员升级").PerformClick();
                // Keeps the UI thread handling messages for at most about ten seconds (1000 rounds
                // of 10 ms) while the worker runs.
                for (int wait = 0; wait < 1000 && Seen.Count(seen => !seen.StartsWith("C")) == before; wait++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }, delegate (Form form)
            {
                // The progress form is left open; the confirmation is answered Yes by its Accept
                // button, and other forms are closed.
                if (form is ProgressForm) return;
                if (form.AcceptButton != null) form.AcceptButton.PerformClick();
                else form.Close();
            });
            // The newest worker outcome: "done" or the exception text.
            lock (Seen) return Seen.Last(seen => !seen.StartsWith("C"));
        }
    }
}
