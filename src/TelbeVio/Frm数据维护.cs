/*
 * A maintenance dialog with three actions: backing up the database file to a folder, restoring it
 * from a chosen file, and purging or archiving records older than a chosen range. All three
 * actions work through one shared database manager field, and the backup and restore actions take
 * the database file path from one shared paths object. The constructor reads an XML settings file
 * beside the program to colour the tabs. Each click handler validates its inputs, shows a warning
 * and returns early on bad input, and reports its result in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using Data.Connections;

namespace TelbeVio
{
    public partial class Frm数据维护 : KryptonForm
    {
        /// <summary>
        /// 开启修复功能
        /// </summary>
        private bool repairMode;
        private KryptonButton backupButton;
        private KryptonButton restoreButton;
        private KryptonButton purgeButton;
        private KryptonButton repairButton;
        private KryptonButton clearDataButton;
        private ButtonSpecAny browseButtonSpec;
        private ButtonSpecAny calendarButtonSpec;
        private ButtonSpecAny extraButtonSpec;
        private KryptonCheckBox ClearExistingCheckBox;
        private KryptonCheckBox IncludeOrdersCheckBox;
        private KryptonCheckBox ExportCheckBox;
        private KryptonCheckBox ReplaceDataCheckBox;
        private KryptonCheckBox BackupCheckBox;
        private KryptonCheckBox includeSalesCheck;
        private KryptonCheckBox ValidateCheckBox;
        private KryptonCheckBox CompactCheckBox;
        /// <summary>
        /// Shared by the backup, restore and purge handlers, so a restore's call on it affects what
        /// the later backup and purge calls work with.
        /// </summary>
        private SqlCeDatabaseManager TargetControl = new SqlCeDatabaseManager();
        /// <summary>
        /// Supplies the database file path used by backup and restore, and the file name that
        /// backup checks for afterwards.
        /// </summary>
        private AppStartup.StartupPaths selectedFiles = new AppStartup.StartupPaths();
        private KryptonComboBox periodComboBox;
        private KryptonComboBox rangeComboBox;
        private FolderBrowserDialog FolderBrowser;
        private IContainer Components = null;
        private ImageList imageList;
        private KryptonGroupBox exportGroup;
        private KryptonGroupBox importGroup;
        private KryptonGroupBox backupGroup;
        private KryptonGroupBox dateRangeGroup;
        private KryptonGroupBox optionsGroup;
        private KryptonLabel pathLabel;
        private KryptonLabel sourceLabel;
        private KryptonLabel targetLabel;
        private KryptonLabel infoLabel;
        private KryptonLabel rangeLabel;
        private KryptonLabel startDateLabel;
        private KryptonLabel endDateLabel;
        private KryptonLabel tableLabel;
        private KryptonLabel statusLabel;
        private KryptonLabel hintLabel;
        private KryptonPanel contentPanel;
        private OpenFileDialog ImportFileDialog;
        private SkenuoBlocs.TabControlEx mainTabs;
        private TabPage exportTab;
        private TabPage importTab;
        private TabPage backupTab;
        private KryptonTextBox PathTextBox;
        private KryptonTextBox FilePathTextBox;
        private KryptonTextBox OutputTextBox;

        /// <summary>
        /// Static, so it is built once, on the first purge whose period text is not null, and then
        /// shared by every instance of the form.
        /// </summary>
        private static Dictionary<string, int> periodIndexes;

        public Frm数据维护(bool 修复)
        {
            this.InitializeComponent();
            this.repairMode = 修复;
            // The settings file is read on every construction, and nothing from it is kept beyond
            // the tab colour.
            XmlDocument document = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities named in the
            // settings file.
            document.XmlResolver = null;
            LoadXmlDocument(document, ConcatTwo(GetStartupPath(), Localization.StringTable.P04V6YILE29(374)));
            // The tabs' back colour is named by one of two nodes, picked by whether this node's
            // text matches the compared value.
            if (!StringEquals(GetNodeText(SelectXmlNode(document, Localization.StringTable.P04V6YILE29(418))), Localization.StringTable.P04V6YILE29(500)))
            {
                SetBackColor(mainTabs, ColorFromName(GetNodeText(SelectXmlNode(document, Localization.StringTable.P04V6YILE29(592))).ToString()));
            }
            else
            {
                SetBackColor(mainTabs, ColorFromName(GetNodeText(SelectXmlNode(document, Localization.StringTable.P04V6YILE29(506))).ToString()));
            }
        }

        /// <summary>
        /// 备份数据
        /// </summary>
        private void OnBackupClick(object sender, EventArgs e)
        {
            // An empty folder text stops the backup before any file or directory work is done.
            if (AreStringsEqual(GetControlText(PathTextBox), ""))
            {
                ShowMessageBox(Localization.StringTable.P04V6YILE29(674), Localization.StringTable.P04V6YILE29(696), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The database file must exist before a backup is tried, so a missing database gives a
            // warning here instead of an empty backup.
            if (!FileExists(CallGetStartupFilePath(selectedFiles)))
            {
                ShowMessageBox(Localization.StringTable.P04V6YILE29(706), Localization.StringTable.P04V6YILE29(728), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!DirectoryExists(GetControlText(PathTextBox)))
            {
                // A missing target folder is created, so the backup call below always writes into
                // an existing directory.
                CreateDirectory(GetControlText(PathTextBox));
            }
            CallBackupDatabase(TargetControl, GetControlText(PathTextBox));
            // Success is judged by whether the expected file now exists, built from the folder, a
            // table string and a value from selectedFiles, not by any result from the backup call.
            if (FileExists(ConcatThree(GetControlText(PathTextBox), Localization.StringTable.P04V6YILE29(738), CallGetConfigValueB(selectedFiles))))
            {
                ShowMessageBox(Localization.StringTable.P04V6YILE29(744), Localization.StringTable.P04V6YILE29(770), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ShowMessageBox(Localization.StringTable.P04V6YILE29(780), Localization.StringTable.P04V6YILE29(800), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 还原数据
        /// </summary>
        private void OnRestoreClick(object sender, EventArgs e)
        {
            if (!FileExists(GetControlText(FilePathTextBox)))
            {
                ShowMessageBox(Localization.StringTable.P04V6YILE29(810), Localization.StringTable.P04V6YILE29(836), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Runs on the shared manager before the copy, which then overwrites the database file
            // in place.
            CallReleaseConnection(TargetControl);
            // The overwrite flag is true, so an existing database file is replaced without asking.
            CopyFile(GetControlText(FilePathTextBox), CallGetStartupFilePath(selectedFiles), true);
            // The target path is checked again after the copy, and the message chosen depends on
            // that check and then on repairMode.
            if (!FileExists(CallGetStartupFilePath(selectedFiles)))
            {
                ShowMessageBox(Localization.StringTable.P04V6YILE29(922), Localization.StringTable.P04V6YILE29(942), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (!this.repairMode)
            {
                ShowMessageBox(Localization.StringTable.P04V6YILE29(886), Localization.StringTable.P04V6YILE29(912), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ShowMessageBox(Localization.StringTable.P04V6YILE29(846), Localization.StringTable.P04V6YILE29(876), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void OnPurgeClick(object sender, EventArgs e)
        {
            // Both combo boxes must have a selection; an index of -1 means nothing is selected.
            if (GetComboSelectedIndex(rangeComboBox) == -1)
            {
                ShowMessageBox(Localization.StringTable.P04V6YILE29(952), Localization.StringTable.P04V6YILE29(974), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (GetComboSelectedIndex(periodComboBox) == -1)
            {
                ShowMessageBox(Localization.StringTable.P04V6YILE29(984), Localization.StringTable.P04V6YILE29(1008), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Defaults used when the range index is outside 0 to 5: date is today at midnight and
            // limit is the midnight three months earlier.
            DateTime date = GetNow().Date;
            DateTime limit = date.AddMonths(-3);
            switch (GetComboSelectedIndex(rangeComboBox))
            {
                // Each case sets limit to one second before midnight after the cutoff day. For
                // case 0 that is 23:59:59 today, so everything up to now is covered.
                case 0:
                    date = GetNow().Date.AddDays(1d);
                    limit = date.AddSeconds(-1d);
                    break;
                case 1:
                    // Traced: today minus three months, plus one day, at 00:00, minus one second
                    // gives 23:59:59 on the day exactly three months back. Cases 2 to 5 follow the
                    // same pattern with six months and one, two and three years.
                    date = GetNow().Date.AddMonths(-3).AddDays(1d);
                    limit = date.AddSeconds(-1d);
                    break;
                case 2:
                    date = GetNow().Date.AddMonths(-6).AddDays(1d);
                    limit = date.AddSeconds(-1d);
                    break;
                case 3:
                    date = GetNow().Date.AddYears(-1).AddDays(1d);
                    limit = date.AddSeconds(-1d);
                    break;
                case 4:
                    date = GetNow().Date.AddYears(-2).AddDays(1d);
                    limit = date.AddSeconds(-1d);
                    break;
                case 5:
                    date = GetNow().Date.AddYears(-3).AddDays(1d);
                    limit = date.AddSeconds(-1d);
                    break;
            }
            // The period is matched by its displayed text, not by its index, so the dictionary
            // keys must equal the combo box items exactly.
            string period = (string)GetControlText(periodComboBox);
            int periodIndex;
            if (period != null)
            {
                // Built lazily with seven entries mapping table strings to the indexes 0 to 6 that
                // the switch below uses.
                if (periodIndexes == null)
                {
                    periodIndexes = new Dictionary<string, int>(7)
                    {
                        { Localization.StringTable.P04V6YILE29(1018), 0 },
                        { Localization.StringTable.P04V6YILE29(1030), 1 },
                        { Localization.StringTable.P04V6YILE29(1042), 2 },
                        { Localization.StringTable.P04V6YILE29(1062), 3 },
                        { Localization.StringTable.P04V6YILE29(1082), 4 },
                        { Localization.StringTable.P04V6YILE29(1098), 5 },
                        { Localization.StringTable.P04V6YILE29(1114), 6 }
                    };
                }
                // Text with no matching key skips every action, as does null text.
                if (periodIndexes.TryGetValue(period, out periodIndex))
                {
                    switch (periodIndex)
                    {
                        case 0:
                            // Index 0 only shows a warning and changes no data.
                            ShowMessageBox(Localization.StringTable.P04V6YILE29(1126), Localization.StringTable.P04V6YILE29(1166), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        case 1:
                            // Index 1 passes the computed limit to the manager's archive call.
                            CallArchiveOldRecords(TargetControl, limit);
                            break;
                        case 2:
                            // Indexes 2 to 5 each run a statement named by one table string, with
                            // limit inserted into a second, format string.
                            CallExecuteStatement(TargetControl, Localization.StringTable.P04V6YILE29(1176), FormatString(Localization.StringTable.P04V6YILE29(1192), limit));
                            break;
                        case 3:
                            CallExecuteStatement(TargetControl, Localization.StringTable.P04V6YILE29(1214), FormatString(Localization.StringTable.P04V6YILE29(1230), limit));
                            break;
                        case 4:
                            CallExecuteStatement(TargetControl, Localization.StringTable.P04V6YILE29(1252), FormatString(Localization.StringTable.P04V6YILE29(1264), limit));
                            break;
                        case 5:
                            CallExecuteStatement(TargetControl, Localization.StringTable.P04V6YILE29(1286), FormatString(Localization.StringTable.P04V6YILE29(1302), limit));
                            break;
                        case 6:
                            // Index 6 runs a fixed query that does not use the computed limit.
                            CallExecuteQuery(TargetControl, Localization.StringTable.P04V6YILE29(1324));
                            break;
                    }
                }
            }
            // Shown after the switch on every path that reaches it, including index 0, unmatched
            // text and null text.
            ShowMessageBox(Localization.StringTable.P04V6YILE29(1332), Localization.StringTable.P04V6YILE29(1382), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
