/*
 * Runs the program's start-up and main window through xUnit tests: a second start while another
 * thread holds the named mutex, the login dialog shown over the main window, login by button and
 * by Return, exit and escape in a child mono process, menu permissions and the side bar's layout.
 * The login tests replace methods of the login form with Lib.Harmony prefixes and remove them in
 * finally, so later tests see the real methods. The login count is a static field, so the test
 * that reads it resets it after patching.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Startup;
using HarmonyLib;
using Localization;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void SecondStartWhileTheMutexIsHeldWarnsAndEnds()
        {
            // held tells the test that the other thread owns the mutex, and release lets that
            // thread let go of it.
            using (ManualResetEvent held = new ManualResetEvent(false))
            using (ManualResetEvent release = new ManualResetEvent(false))
            {
                // A mutex is re-entrant for the thread that owns it, so the name is taken on a
                // separate thread; if this thread owned it, StartupLauncher.Main would acquire it
                // again and the second start would not be seen.
                Thread first = new Thread(delegate ()
                {
                    // initiallyOwned is true, so the thread owns the mutex from its creation under
                    // this name.
                    using (Mutex mutex = new Mutex(true, StringTable.P04V6YILE29(135354)))
                    {
                        held.Set();
                        release.WaitOne();
                        // ReleaseMutex must run on the owning thread before Dispose, or the next
                        // waiter finds the mutex abandoned.
                        mutex.ReleaseMutex();
                    }
                });
                first.Start();
                // Main must not run until the mutex is taken, or it could win the race and open
                // the main window.
                held.WaitOne();
                var shown = Ui.Answering(StartupLauncher.Main, form => form.Close());
                // release is set only after Main has returned, and Join waits until the mutex is
                // freed, so later tests can take the name.
                release.Set();
                first.Join();

                // Exactly one form comes up, the one whose caption is the hidden text #135454.
                Assert.Equal(new[] { "#135454" }, shown.Select(form => form.Text));
                Assert.DoesNotContain(shown, form => form is MainForm);
            }
        }

        [Fact]
        public void LoginShowsOverTheMainWindowAndStopsAtTheDatabase()
        {
            using (MainForm main = new MainForm())
            {
                string error = null;
                Form owner = null;
                var shown = Ui.Answering(main.Show, delegate (Form form)
                {
                    // The failed user load comes up as a ThreadExceptionDialog; its text is kept
                    // for the assert below, and closing it lets the login dialog appear.
                    if (form is ThreadExceptionDialog)
                    {
                        error = Ui.AllText(form);
                        form.Close();
                    }
                    else if (form is Frm系统登录)
                    {
                        owner = form.Owner;
                        // Because loading the users failed, the user combo box #80788 has no
                        // items.
                        Assert.Equal(0, Ui.Find<ComboBox>(form, "#80788").Items.Count);
                        form.Close();
                    }
                });

                // Order matters: the error dialog comes before the login dialog.
                Assert.Equal(new[] { typeof(ThreadExceptionDialog), typeof(Frm系统登录) }, shown.Select(form => form.GetType()));
                // Loading the users opened the database with the manager's connection string, a hidden text.
                Assert.Contains("#153996", error);
                Assert.Same(main, owner);
                // Closed with nobody logged in, the program ends.
                Assert.False(main.Visible);
            }
        }

        [Fact]
        public void LoginWithNoUserChosenShowsTheHintAndStaysOpen()
        {
            using (MainForm main = new MainForm())
            {
                string hint = null;
                bool stillOpen = false;
                Ui.Answering(main.Show, delegate (Form form)
                {
                    if (form is Frm系统登录)
                    {
                        // The login button is clicked with no user chosen, and the form is read
                        // while it is still shown, so its visibility can be checked.
                        Ui.Find<Button>(form, "#80748").PerformClick();
                        hint = Ui.Find<Label>(form, "#80694").Text;
                        stillOpen = form.Visible;
                    }
                    // Every form but the main window is closed, and the login form only after the
                    // checks above.
                    if (!(form is MainForm)) form.Close();
                });

                Assert.Equal("#80940", hint);
                Assert.True(stillOpen);
            }
        }

        /// <summary>
        /// Static, because the Harmony prefix that raises it is a static method.
        /// </summary>
        static int Logins;

        // By Lib.Harmony: the login check is counted instead of run, and the user list is not loaded.
        static bool Counted()
        {
            Logins++;
            return false;
        }

        static bool Skipped()
        {
            return false;
        }

        [Fact]
        public void ReturnOnTheFocusedLoginButtonLogsInOnce()
        {
            // The Harmony id must match the UnpatchAll call in finally, so only this test's
            // patches are removed.
            Harmony patches = new Harmony("Tests.StartTests");
            patches.Patch(AccessTools.Method(typeof(Frm系统登录), "Login"), new HarmonyMethod(typeof(StartTests), nameof(Counted)));
            patches.Patch(AccessTools.Method(typeof(Frm系统登录), "LoadUsers"), new HarmonyMethod(typeof(StartTests), nameof(Skipped)));
            Logins = 0;
            try
            {
                using (Frm系统登录 login = new Frm系统登录())
                {
                    login.Show();
                    // A count of exactly 1 means the single Return keystroke on the focused button
                    // ran Login once, not twice.
                    Ui.Press(Ui.Find<Button>(login, "#80748"), Keys.Return);
                    Assert.Equal(1, Logins);
                }
            }
            finally { patches.UnpatchAll("Tests.StartTests"); }
        }

        [Theory]
        [InlineData("exit")]
        [InlineData("esc")]
        public void ExitAndEscEndTheProgram(string how)
        {
            // The child is the assembly holding ChildProcess, run under mono with exit or esc as
            // its argument. CodeBase is a file URI, so Uri turns it into a local path, and the
            // quotes keep spaces in the path together.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(ChildProcess).Assembly.CodeBase).LocalPath + "\" " + how)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process child = Process.Start(start))
            {
                // The output is read to its end before WaitForExit, so a full pipe cannot stall
                // the child; the 60 s limit fails the test instead of letting it hang.
                string output = child.StandardOutput.ReadToEnd();
                Assert.True(child.WaitForExit(60000));
                // Both ways of ending print only login and exit with code 0.
                Assert.Equal("login", output.Trim());
                Assert.Equal(0, child.ExitCode);
            }
        }

        [Fact]
        public void TheAboutItemOpensTheAboutWindow()
        {
            using (MainForm main = new MainForm())
            {
                // The menu is read only after a user is set; an empty CheckoutRecord is enough for
                // the about item.
                main.用户 = new CheckoutRecord();
                // The item is found by its caption 关于 among the children of the menu bar's first
                // control's second child.
                Control about = main.菜单栏.Controls[0].Controls[1].Controls.Cast<Control>().Single(c => c.Text == "关于");
                var shown = Ui.Answering(() => Ui.Click(about), form => form.Close());

                Assert.IsType<Frm关于>(Assert.Single(shown));
            }
        }

        [Fact]
        public void AnItemOpensItsScreenOnlyForAUserWithItsPermission()
        {
            using (MainForm main = new MainForm())
            {
                int opened = 0;
                main.用户 = new CheckoutRecord { 商品销售 = true };
                // With 商品销售 set, 执行 runs the action at once and shows no form.
                main.执行(user => user.商品销售, () => opened++);
                Assert.Equal(1, opened);

                main.用户 = new CheckoutRecord();
                // Without the permission the action is not run, so opened stays 1, and a single
                // message box is shown in its place.
                var shown = Ui.Answering(() => main.执行(user => user.商品销售, () => opened++), form => form.Close());
                Assert.Equal(1, opened);
                Assert.Contains("MessageBox", Assert.Single(shown).GetType().Name);
            }
        }

        [Fact]
        public void TheSideBarGivesTheSelectedBandTheSpareHeight()
        {
            using (Panel host = new Panel())
            {
                OutLookBar bar = new OutLookBar { Width = 120 };
                host.Controls.Add(bar);
                // 初始化 is called before the host is sized and before the bands are added.
                bar.初始化();
                host.Size = new Size(120, 300);
                面板[] bodies = { new 面板(), new 面板(), new 面板() };
                // Each band gets its own body panel; only band 0's body is given items.
                for (int i = 0; i < 3; i++) bar.添加菜单("band" + i, bodies[i]);
                bodies[0].添加菜单项("a", new Bitmap(48, 48), null);
                bodies[0].添加菜单项("b", new Bitmap(48, 48), null);
                bar.现行选中菜单(0);

                // 300 high, three 28 px headers: 216 spare, all of it in band 0; the others stack at the bottom.
                Assert.Equal(new[] { new Rectangle(0, 0, 120, 244), new Rectangle(0, 244, 120, 28), new Rectangle(0, 272, 120, 28) },
                    bar.Controls.Cast<Control>().Select(band => band.Bounds));
                // Band 0's body sits under its 28 px header and takes the spare 244 − 28 = 216 px.
                Assert.Equal(new Rectangle(0, 28, 120, 216), bodies[0].Bounds);
                // Item 1's icon is centred, one spacing below item 0; its caption sits under the icon.
                Assert.Equal(new Rectangle(36, 75, 48, 48), bodies[0].Controls[2].Bounds);
                // Each item adds two controls, icon then caption, so item 1's are at indexes 2 and
                // 3. The icon is centred at x (120 − 48) / 2 = 36, and the caption starts at x 0,
                // y 75 + 48 = 123.
                Assert.Equal(new Point(0, 123), bodies[0].Controls[3].Location);

                // Clicking band 2's header, its first child, selects band 2: bands 0 and 1 shrink
                // to their headers at 0 and 28, and band 2 starts at 56 and takes 300 − 56 = 244.
                Ui.Click(bar.Controls[2].Controls[0]);
                Assert.Equal(2, bar.选中菜单);
                Assert.Equal(new[] { 0, 28, 56 }, bar.Controls.Cast<Control>().Select(band => band.Top));
                Assert.Equal(244, bar.Controls[2].Height);
            }
        }
    }
}
