/*
 * Tests the staff and suppliers window (Frm员工及供应商) and the batch member entry window
 * (MemberLevelForm). Opened shows the staff window from the main window, with its colour settings
 * replaced by a Harmony prefix, and hands it to each test's callback along with the text of its
 * first load's error. Listed binds rows straight into a grid, and grid column names are set by
 * hand so the picks and edits find the cells they read. InDatabase builds a temporary SQL Server
 * Compact database and points the repositories' connection string at it, so one edit can be
 * checked in stored rows. Batch and Marked fill and inspect the batch entry grid.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Contacts;
using Discounts;
using Startup;
using HarmonyLib;
using MemberLevelUi;
using ProgressDialogs;
using SupplierModels;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    /// <summary>Batch member entry (MemberLevelForm) and the staff and suppliers window (Frm员工及供应商).</summary>
    public class StaffTests
    {
        /// <summary>
        /// The two levels the batch entry window offers, added by hand because its own load stops
        /// at the database.
        /// </summary>
        static readonly List<DiscountRecord> Levels = new List<DiscountRecord> { new DiscountRecord { 名称 = "金卡" }, new DiscountRecord { 名称 = "银卡" } };

        // Runs (by Lib.Harmony) instead of the staff window's colour settings, whose file has a hidden name.
        static bool NoColours() => false;

        /// <summary>The staff window opened from the main window's item, answered by the action; its colour settings skipped.</summary>
        static void Opened(Action<Frm员工及供应商, string> answer)
        {
            Harmony patches = new Harmony("Tests.StaffTests");
            // The prefix returns false, which makes Harmony skip LoadXmlConfig, so the window
            // opens without its colour settings file.
            patches.Patch(AccessTools.Method(typeof(Frm员工及供应商), "LoadXmlConfig"), new HarmonyMethod(typeof(StaffTests), nameof(NoColours)));
            try
            {
                using (MainForm main = ProductTests.ShownMain(new CheckoutRecord { 员工供应商管理 = true }))
                {
                    Frm员工及供应商 shown = null;
                    // The first click's error text is kept; tests receive it and check where the
                    // window's load stopped.
                    string load = ProductTests.Error(() => Ui.Click(ProductTests.Item(main, "会员管理", "员工供应商管理")));
                    // The second click is answered: the staff window goes to the callback, and
                    // then every form shown is closed.
                    Ui.Answering(() => Ui.Click(ProductTests.Item(main, "会员管理", "员工供应商管理")), delegate (Form form)
                    {
                        if (form is Frm员工及供应商 staff)
                        {
                            shown = staff;
                            answer(staff, load);
                        }
                        form.Close();
                    });
                    // Fails the test if the staff window never appeared, since the callback would
                    // otherwise go unrun without notice.
                    Assert.NotNull(shown);
                }
            }
            finally
            {
                patches.UnpatchAll("Tests.StaffTests");
            }
        }

        /// <summary>The grid holding the rows, the first one selected.</summary>
        static DataGridView Listed<T>(Form form, string grid, string binding, params T[] rows)
        {
            // The rows are bound as a List, giving the grid one row each; at least one row is
            // needed for the selection below.
            Ui.Field<BindingSource>(form, binding).DataSource = rows.ToList();
            DataGridView view = Ui.Field<DataGridView>(form, grid);
            view.Rows[0].Selected = true;
            return view;
        }

        static string Yes(Action action)
        {
            // Each dialog is confirmed through its accept button when it has one and closed
            // otherwise; the texts of all dialogs are joined one per line.
            return string.Join("\n", Ui.Answering(action, delegate (Form form)
            {
                if (form.AcceptButton != null) form.AcceptButton.PerformClick();
                else form.Close();
            }).Select(Ui.AllText));
        }

        [Fact]
        public void TheStaffItemOpensTheWindowWhoseColoursComeFromAHiddenSettingsFile()
        {
            using (MainForm main = ProductTests.ShownMain(new CheckoutRecord { 员工供应商管理 = true }))
            {
                // Without the patch that Opened applies, the click fails in the colour settings
                // read, and reflection wraps the failure in TargetInvocationException.
                Assert.Contains("#17420", Assert.IsType<TargetInvocationException>(Record.Exception(() => Ui.Click(ProductTests.Item(main, "会员管理", "员工供应商管理")))).InnerException.Message);
            }
        }

        [Fact]
        public void StaffAreListedPickedAddedEditedAndDeletedThroughTheirRepository()
        {
            Opened(delegate (Frm员工及供应商 form, string load)
            {
                TabPage tools = Ui.Field<TabPage>(form, "staffTab");
                ProductTests.StopsAtTheDatabase(load, "LoadContacts");
                DataGridView grid = Listed(form, "listGrid", "bindingSource", new ContactRecord { Id = 3, 编号 = "E3", 姓名 = "张三", 电话 = "123", 地址 = "路", 职务 = "店员", 备注 = "无" });
                // The column named #17744 shows the contact's 姓名.
                Assert.Equal("张三", grid.Rows[0].Cells["#17744"].Value);
                // The pick reads the cells under hidden names of its own: named so, they fill the boxes.
                Assert.Contains("#14942", ProductTests.Error(() => Ui.Call(form, "OnPersonGridCellMouseDown", grid, null)));
                // names[i] goes to column i, so this array's order must follow the grid's column
                // order; seven columns are named and six boxes are checked.
                int[] names = { 17720, 14954, 14942, 14966, 14990, 14978, 15002 };
                for (int i = 0; i < names.Length; i++) grid.Columns[i].Name = "#" + names[i];
                Ui.Call(form, "OnPersonGridCellMouseDown", grid, null);
                Assert.Equal(new[] { "E3", "张三", "123", "路", "店员", "无" }, new[] { "staffCodeTextBox", "staffNameTextBox", "staffPhoneTextBox", "staffAddressTextBox", "staffDutyTextBox", "staffRemarkTextBox" }.Select(box => Ui.Field<Control>(form, box).Text));

                // Add stops at FindByNumber in the repository.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => ProductTests.Tool(tools, "添加").PerformClick()), "FindByNumber");
                Listed(form, "listGrid", "bindingSource", new ContactRecord { Id = 3, 编号 = "E3", 姓名 = "张三" });
                // Edit reads its cells under another run of names, starting at #17720 in steps of
                // 12: #17720, #17732 and so on to #17792.
                for (int i = 0; i < names.Length; i++) grid.Columns[i].Name = "#" + (17720 + 12 * i);
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => ProductTests.Tool(tools, "修改").PerformClick()), "FindByIdAndNumber");
                // Yes accepts the delete confirmation, and the joined texts must contain the one
                // checked here.
                Assert.Contains("#153996", Yes(() => ProductTests.Tool(tools, "删除").PerformClick()));
            });
        }

        [Fact]
        public void SuppliersAreListedPickedAddedEditedAndDeletedThroughTheirRepository()
        {
            Opened(delegate (Frm员工及供应商 form, string load)
            {
                TabPage tools = Ui.Field<TabPage>(form, "supplierTab");
                // RefreshGrid reloads the suppliers through ContactRepository.GetAll.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(form, "RefreshGrid")), "ContactRepository.GetAll");
                // With no supplier picked, add and edit each show one message.
                Assert.Contains("#17100", ProductTests.Shown(() => ProductTests.Tool(tools, "添加").PerformClick()).Single());
                Assert.Contains("#17206", ProductTests.Shown(() => ProductTests.Tool(tools, "修改").PerformClick()).Single());

                DataGridView grid = Listed(form, "mainGrid", "recordBindingSource", new Supplier { ID = 5, 名称 = "甲厂", 联系人 = "李四", 电话 = "456", 地址 = "街", 备注 = "好" });
                Assert.Equal("甲厂", grid.Rows[0].Cells["#18028"].Value);
                // Named as the pick reads them, the supplier's cells fill the supplier tab's boxes, the remark too.
                int[] names = { 14870, 18014, 14884, 14900, 14914, 14928 };
                // Each name goes to the column at the same position; six columns are named and
                // five boxes are checked below.
                for (int i = 0; i < names.Length; i++) grid.Columns[i].Name = "#" + names[i];
                Ui.Field<DataGridView>(form, "listGrid").ClearSelection();
                Ui.Call(form, "OnSupplierGridCellMouseDown", grid, null);
                Assert.Equal(new[] { "甲厂", "李四", "456", "街", "好" }, new[] { "supplierNameTextBox", "supplierContactTextBox", "supplierPhoneTextBox", "supplierAddressTextBox", "supplierRemarkTextBox" }.Select(box => Ui.Field<Control>(form, box).Text));

                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => ProductTests.Tool(tools, "添加").PerformClick()), "GetByName");
                // Edit reads another set of six names, given to the same six columns.
                for (int i = 0; i < 6; i++) grid.Columns[i].Name = "#" + new[] { 18028, 18014, 18042, 18058, 18072, 18086 }[i];
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => ProductTests.Tool(tools, "修改").PerformClick()), "FindByIdAndName");
                Assert.Contains("#153996", Yes(() => ProductTests.Tool(tools, "删除").PerformClick()));
            });
        }

        [Fact]
        public void TheStaffEditRefusesEmptyFieldsAndAMissingSelection()
        {
            Opened(delegate (Frm员工及供应商 form, string load)
            {
                TabPage tools = Ui.Field<TabPage>(form, "staffTab");
                // With no row selected, edit and delete each show one message.
                Assert.Contains("#17890", ProductTests.Shown(() => ProductTests.Tool(tools, "修改").PerformClick()).Single());
                Assert.Contains("#15014", ProductTests.Shown(() => ProductTests.Tool(tools, "删除").PerformClick()).Single());
                Listed(form, "listGrid", "bindingSource", new ContactRecord { Id = 3, 编号 = "E3" });
                // With a row selected but the boxes empty, edit shows another message.
                Assert.Contains("#17934", ProductTests.Shown(() => ProductTests.Tool(tools, "修改").PerformClick()).Single());
                Ui.Field<Control>(form, "staffNameTextBox").Text = "张三";
                // Adding needs both the code and the name.
                Assert.Contains("#17804", ProductTests.Shown(() => ProductTests.Tool(tools, "添加").PerformClick()).Single());
            });
        }

        /// <summary>
        /// Set by InDatabase before it patches and read by TestDatabase, so the patched connection
        /// string points at that call's file.
        /// </summary>
        static string DatabaseFile;

        // Runs (by Lib.Harmony) instead of the manager's connection string, a hidden text: the repositories open the test's database.
        static bool TestDatabase(ref string __result)
        {
            // Harmony uses __result as the method's return value, and false skips the original, so
            // every repository connects to the test's file.
            __result = "Data Source=" + DatabaseFile;
            return false;
        }

        /// <summary>Runs the action with the repositories on a new database made by the statements; the columns that the query then reads, one line a row.</summary>
        internal static List<string> InDatabase(string[] statements, Action action, string query, params string[] columns)
        {
            // A new temporary file for each call, deleted in the finally block.
            DatabaseFile = Path.GetTempFileName();
            Harmony patches = new Harmony("Tests.StaffTests.Database");
            patches.Patch(AccessTools.Method(typeof(Data.Connections.SqlCeDatabaseManager), "GetConnectionString"), new HarmonyMethod(typeof(StaffTests), nameof(TestDatabase)));
            try
            {
                // The statements run on a connection of their own, which is closed before the
                // action runs.
                using (SqlCeConnection connection = new SqlCeConnection("Data Source=" + DatabaseFile))
                {
                    connection.Open();
                    foreach (string statement in statements)
                    {
                        using (SqlCeCommand command = connection.CreateCommand())
                        {
                            command.CommandText = statement;
                            command.ExecuteNonQuery();
                        }
                    }
                }
                // The action runs while the patch is in place, so any repository it reaches uses
                // this database.
                action();
                // Each row becomes one line of the named columns' values joined by a single space,
                // such as "3 E3 王五".
                List<string> rows = new List<string>();
                using (SqlCeConnection connection = new SqlCeConnection("Data Source=" + DatabaseFile))
                {
                    connection.Open();
                    using (SqlCeCommand command = connection.CreateCommand())
                    {
                        command.CommandText = query;
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read()) rows.Add(string.Join(" ", columns.Select(column => reader[column])));
                        }
                    }
                }
                return rows;
            }
            finally
            {
                // The patch is removed and the file deleted even when the action or the query
                // throws.
                patches.UnpatchAll("Tests.StaffTests.Database");
                File.Delete(DatabaseFile);
            }
        }

        [Fact]
        public void AStaffEditThatKeepsTheCodeIsSavedAndOneThatTakesAnothersCodeIsRefused()
        {
            // Two staff rows, ID 3 with code E3 and ID 4 with code E4; the callback edits the
            // first.
            List<string> rows = InDatabase(new[]
            {
                "CREATE TABLE [供应商管理] ([ID] INTEGER PRIMARY KEY, [编号], [姓名], [电话], [地址], [职务], [备注])",
                "INSERT INTO [供应商管理] VALUES (3, 'E3', '张三', '', '', '', ''), (4, 'E4', '李四', '', '', '', '')"
            }, () => Opened(delegate (Frm员工及供应商 form, string load)
            {
                TabPage tools = Ui.Field<TabPage>(form, "staffTab");
                DataGridView grid = Ui.Field<DataGridView>(form, "listGrid");
                // Names from #17720 to #17792 in steps of 12 let the edit find its cells.
                for (int i = 0; i < 7; i++) grid.Columns[i].Name = "#" + (17720 + 12 * i);
                grid.Rows[0].Selected = true;
                Ui.Field<Control>(form, "staffCodeTextBox").Text = "E3";
                Ui.Field<Control>(form, "staffNameTextBox").Text = "王五";
                // The code E3 is unchanged, so the edit saves the new name 王五.
                ProductTests.Tool(tools, "修改").PerformClick();
                grid.Rows[0].Selected = true;
                // E4 already belongs to the row with ID 4, so this edit must be refused with the
                // checked message.
                Ui.Field<Control>(form, "staffCodeTextBox").Text = "E4";
                Assert.Contains("#17972", ProductTests.Shown(() => ProductTests.Tool(tools, "修改").PerformClick()).Single());
            }), "SELECT * FROM [供应商管理] ORDER BY [ID]", "ID", "编号", "姓名");
            // Only the first edit reached the table: ID 3 now has 王五, and ID 4 is untouched.
            Assert.Equal(new[] { "3 E3 王五", "4 E4 李四" }, rows);
        }

        /// <summary>A batch entry window, shown (its levels stop at the database), holding the levels and the rows.</summary>
        static MemberLevelForm Batch(params string[][] rows)
        {
            MemberLevelForm batch = new MemberLevelForm();
            // Showing the window runs its load, which stops at GetCustomers, so the levels are
            // then added by hand.
            ProductTests.StopsAtTheDatabase(ProductTests.Error(batch.Show), "CustomerRepository.GetCustomers");
            Ui.Field<List<DiscountRecord>>(batch, "itemList").AddRange(Levels);
            DataGridView grid = Ui.Field<DataGridView>(batch, "memberGrid");
            ((DataGridViewComboBoxColumn)grid.Columns[2]).Items.AddRange("金卡", "银卡");
            foreach (string[] row in rows)
            {
                // Rows.Add returns the new row's index; SetValues fills cells from the first
                // column on, so a shorter array leaves the remaining cells unset.
                grid.Rows[grid.Rows.Add()].SetValues(row);
            }
            return batch;
        }

        static string[] Marked(MemberLevelForm batch, int row)
        {
            // A cell counts as marked when its ErrorText is not empty; the result lists those
            // cells' column header texts in column order.
            return Ui.Field<DataGridView>(batch, "memberGrid").Rows[row].Cells.Cast<DataGridViewCell>().Where(cell => cell.ErrorText != "").Select(cell => cell.OwningColumn.HeaderText).ToArray();
        }

        [Fact]
        public void BatchEntryFillsALevelIntoTheSelectedCellsAndAddsTheRowsWithProgress()
        {
            using (MemberLevelForm batch = Batch(new[] { "C1", "王五", "金卡", "0", "0" }, new[] { "C2", "赵六", "金卡", "10", "5" }))
            {
                DataGridView grid = Ui.Field<DataGridView>(batch, "memberGrid");
                ToolStripComboBox levels = Ui.Field<ToolStripComboBox>(batch, "levelComboBox");
                // The first row's level cell is made current and the second row's level cell is
                // selected too, and the fill covers both.
                grid.CurrentCell = grid.Rows[0].Cells[2];
                grid.Rows[1].Cells[2].Selected = true;
                Assert.Equal(new[] { "金卡", "银卡" }, levels.Items.Cast<string>());
                // Index 1 picks 银卡, so both cells change from 金卡.
                levels.SelectedIndex = 1;
                ProductTests.Tool(batch, "确认选择").PerformClick();
                Assert.Equal(new object[] { "银卡", "银卡" }, new[] { grid.Rows[0].Cells[2].Value, grid.Rows[1].Cells[2].Value });
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // With the current cell outside the level column, the fill button is disabled.
                Assert.False(ProductTests.Tool(batch, "确认选择").Enabled);

                // Saving looks each card up; the rows are then added on a worker, here run in place.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => ProductTests.Tool(batch, "保存").PerformClick()), "GetMemberByCardNo");
                // SaveRowsInBackground is called by name, so the add runs on this thread and its
                // failure can be read.
                ProductTests.StopsAtTheDatabase(ProductTests.Error(() => Ui.Call(batch, "SaveRowsInBackground")), "AddMember");
                // The progress window it opened is still open and owned by the batch window, and
                // the test closes it.
                ProgressForm progress = Application.OpenForms.OfType<ProgressForm>().Single();
                Assert.Same(batch, progress.Owner);
                progress.Close();
                // Closing saves the column widths under a hidden settings path.
                Assert.Contains("#118394", ProductTests.Error(batch.Close));
            }
        }

        [Fact]
        public void BatchRowsAreMarkedForEmptyCellsUnknownLevelsBadNumbersAndSharedCards()
        {
            // Row 0 is complete, with a decimal 1.5; row 1 has an empty card, no name, an unknown
            // level 铜卡 and the non-number x; rows 2 and 3 share card C3, the second with a leading
            // space.
            using (MemberLevelForm batch = Batch(new[] { "C1", "王五", "金卡", "1.5", "3" }, new[] { "", null, "铜卡", "x", null }, new[] { "C3", "甲", "银卡" }, new[] { " C3", "乙", "银卡" }))
            {
                Assert.Empty(Marked(batch, 0));
                // Row 1's last cell is null yet unmarked, so an empty value in that column is
                // accepted.
                Assert.Equal(new[] { "卡号", "姓名", "等级", "消费金额" }, Marked(batch, 1));
                Assert.Equal(new[] { "卡号" }, Marked(batch, 2));
                // The leading space still counts as the same card, so both C3 rows are marked.
                Assert.Equal(new[] { "卡号" }, Marked(batch, 3));
                // A marked row stops the save before the database.
                Assert.Contains("#118802", ProductTests.Shown(() => ProductTests.Tool(batch, "保存").PerformClick()).Single());
            }
            using (MemberLevelForm empty = Batch())
            {
                // A batch with no rows shows its own message on save.
                Assert.Contains("#118760", ProductTests.Shown(() => ProductTests.Tool(empty, "保存").PerformClick()).Single());
            }
        }
    }
}
