/*
 * Opens the settings window from the main window and works through it inside the Answering
 * callback, which receives each form shown during the click. The test print and the template
 * editor are checked against template files that the test writes and later deletes. The save is
 * followed once to its failure and once, with SaveSettings replaced through Harmony, to its end.
 * The printer option test uses a window that is never shown.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Startup;
using HarmonyLib;
using TelbeVio;
using PosSystem;
using Xunit;

namespace Tests
{
    /// <summary>The settings window (Frm基本设置) and the receipt template editor it opens (Frm报表编辑器).</summary>
    public class SettingsTests
    {
        // Runs (by Lib.Harmony) instead of the settings file's save, whose file and nodes have hidden names.
        static bool NotSaved() => false;

        [Fact]
        public void TheSettingsItemListsLoadsSavesTestPrintsAndOpensTheTemplateEditor()
        {
            // The template files the test print and the editor look for, under their hidden folder and extension.
            string sample = Application.StartupPath + "#101022#101056", edited = Application.StartupPath + "#100886小票#100920";
            // The Harmony id lets the finally block remove only this test's patches, even when an
            // assertion fails.
            Harmony patches = new Harmony("Tests.SettingsTests");
            try
            {
                using (MainForm main = ProductTests.ShownMain(new CheckoutRecord { 基本设置 = true }))
                {
                    string load = null;
                    Frm基本设置 shown = null;
                    Ui.Answering(() => Ui.Click(ProductTests.Item(main, "基本设置", "基本设置")), delegate (Form form)
                    {
                        // The error dialog raised by the window's load is kept for the check after
                        // the click.
                        if (form is ThreadExceptionDialog) load = Ui.AllText(form);
                        // Every other form is closed at once, and only the settings window is
                        // worked on.
                        if (!(form is Frm基本设置 settings)) { form.Close(); return; }
                        shown = settings;
                        KryptonComboBox templates = Ui.Field<KryptonComboBox>(settings, "comboBoxReport"), printers = Ui.Field<KryptonComboBox>(settings, "comboBoxPrinter");
                        Ui.Call(settings, "LoadPrinters");
                        // LoadPrinters lists exactly the installed printers, in the same order.
                        Assert.Equal(PrinterSettings.InstalledPrinters.Cast<string>(), printers.Items.Cast<string>());
                        Assert.Contains("#101790", ProductTests.Error(() => Ui.Call(settings, "LoadSettings")));

                        // Test print: the template file first, then a printer; the sample receipt's numbers are hidden texts.
                        Ui.Field<TabControl>(settings, "tabControl").SelectedIndex = 2;
                        Button print = Ui.Field<Button>(settings, "buttonTestPrint");
                        // Before the template file exists, the test print shows one message.
                        Assert.Contains("#101068", ProductTests.Shown(print.PerformClick).Single());
                        File.WriteAllText(sample, "");
                        // With an empty template file in place, it stops at the next message.
                        Assert.Contains("#101128", ProductTests.Shown(print.PerformClick).Single());
                        // Items.Add returns the new item's index, so the name is added and chosen
                        // in one step.
                        printers.SelectedIndex = printers.Items.Add("打印机");
                        // With a template and a printer chosen, the print gets as far as a
                        // ParseInt call and fails there.
                        Assert.Contains("ParseInt", ProductTests.Error(print.PerformClick));

                        // The link opens the editor on the chosen template, whose receipt data sources have hidden names.
                        LinkLabel link = Ui.Field<LinkLabel>(settings, "linkLabelEditReport");
                        Action edit = () => Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
                        Assert.Contains("#100764", ProductTests.Shown(edit).Single());
                        templates.SelectedIndex = templates.Items.Add("小票");
                        File.WriteAllText(edited, "");
                        string opened = null;
                        // Answering returns the forms it answered, and the last one must be the
                        // editor.
                        Assert.IsType<Frm报表编辑器>(Ui.Answering(edit, delegate (Form editor)
                        {
                            if (editor is ThreadExceptionDialog) opened = Ui.AllText(editor);
                            editor.Close();
                        }).Last());
                        // The editor's error dialog shows a stack trace passing through SetEnabled
                        // and LoadReportForEditor.
                        Assert.Contains("SetEnabled", opened);
                        Assert.Contains("LoadReportForEditor", opened);

                        // Save writes the settings file, then hands the shop title to the main window and closes.
                        Button save = Ui.Field<Button>(settings, "buttonSave");
                        // The first save fails while writing the settings file.
                        Assert.Contains("#103078", ProductTests.Error(save.PerformClick));
                        // A Harmony prefix returning false skips the original SaveSettings, so the
                        // next save goes on past it.
                        patches.Patch(AccessTools.Method(typeof(Frm基本设置), "SaveSettings"), new HarmonyMethod(typeof(SettingsTests), nameof(NotSaved)));
                        Ui.Field<TextBox>(settings, "textBoxShopTitle").Text = "小店";
                        save.PerformClick();
                    });
                    Assert.Contains("#100972", load);
                    Assert.False(shown.Visible);
                    Assert.Equal("小店", main.Text);
                }
            }
            finally
            {
                patches.UnpatchAll("Tests.SettingsTests");
                // File.Delete does nothing for an absent file, so cleanup holds even if a step
                // failed before writing it.
                File.Delete(sample);
                File.Delete(edited);
            }
        }

        [Fact]
        public void ThePrinterOptionIsTickedOnlyWithAPrinterChosen()
        {
            using (Frm基本设置 settings = new Frm基本设置())
            {
                CheckBox option = Ui.Field<CheckBox>(settings, "checkBoxPrinterOption");
                // Without a chosen printer, clicking the option shows one message and leaves it
                // unticked.
                Assert.Contains("#98880", ProductTests.Shown(() => Ui.Click(option)).Single());
                Assert.False(option.Checked);
                KryptonComboBox printers = Ui.Field<KryptonComboBox>(settings, "comboBoxPrinter");
                printers.SelectedIndex = printers.Items.Add("打印机");
                // Once a printer is chosen, the click shows nothing and ticks the option.
                Assert.Empty(ProductTests.Shown(() => Ui.Click(option)));
                Assert.True(option.Checked);
            }
        }
    }
}
