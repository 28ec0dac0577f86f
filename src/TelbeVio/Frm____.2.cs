namespace TelbeVio
{
  using ComponentFactory.Krypton.Toolkit;
  using Localization;
  using System;
  using System.Windows.Forms;
  using System.Xml;

  public partial class Frm数据维护 : KryptonForm
  {
    private void OnImportClick(object e, EventArgs o)
    {
      // The output path is checked first, so no work starts on an invalid path.
      if (!IsPathValid(this.OutputTextBox.Text))
      {
        MessageBox.Show(StringTable.Get(1392), StringTable.Get(1414), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      // At least one of validate or import must be chosen; otherwise the user is warned and
      // nothing runs.
      if (!this.ValidateCheckBox.Checked && !this.ImportCheckBox.Checked)
      {
        MessageBox.Show(StringTable.Get(1424), StringTable.Get(1448), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      if (this.ValidateCheckBox.Checked)
      {
        // Validation runs before import when both boxes are checked, and the target is refreshed
        // after each step.
        ValidateTarget(this.TargetControl);
        RefreshTarget(this.TargetControl);
      }
      if (this.ImportCheckBox.Checked)
      {
        ImportIntoTarget(this.TargetControl);
        RefreshTarget(this.TargetControl);
      }
      // This success message is shown whenever the checks above pass; it does not reflect the
      // result of validate or import.
      MessageBox.Show(StringTable.Get(1458), StringTable.Get(1476), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    private void OnExportClick(object e, EventArgs o)
    {
      // Nothing is changed unless the user answers Yes; any other answer leaves the data and the
      // settings file untouched.
      if (MessageBox.Show(StringTable.Get(1486), StringTable.Get(1516), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
        return;
      // Each optional group below runs its commands only when its check box is not checked.
      if (!this.BackupCheckBox.Checked)
        ExecuteCommand(this.TargetControl, StringTable.Get(1526));
      if (!this.ClearExistingCheckBox.Checked)
        ExecuteCommand(this.TargetControl, StringTable.Get(1538));
      if (!this.ExportCheckBox.Checked)
        ExecuteCommand(this.TargetControl, StringTable.Get(1550));
      if (!this.IncludeOrdersCheckBox.Checked)
      {
        ExecuteCommand(this.TargetControl, StringTable.Get(1562));
        ExecuteCommand(this.TargetControl, StringTable.Get(1570));
      }
      if (!this.ReplaceDataCheckBox.Checked)
      {
        ExecuteCommand(this.TargetControl, StringTable.Get(1582));
        ExecuteCommandPair(this.TargetControl, StringTable.Get(1590), StringTable.Get(1604));
      }
      // These commands run on every confirmed clear, whatever the check boxes say, and always
      // after the optional groups.
      ExecuteCommand(this.TargetControl, StringTable.Get(1620));
      ExecuteCommand(this.TargetControl, StringTable.Get(1630));
      ExecuteCommand(this.TargetControl, StringTable.Get(1646));
      ExecuteCommand(this.TargetControl, StringTable.Get(1656));
      ExecuteCommand(this.TargetControl, StringTable.Get(1670));
      ExecuteCommand(this.TargetControl, StringTable.Get(1682));
      ExecuteCommand(this.TargetControl, StringTable.Get(1694));
      ExecuteCommand(this.TargetControl, StringTable.Get(1702));
      ExecuteCommandPair(this.TargetControl, StringTable.Get(1718), StringTable.Get(1726));
      ExecuteCommandSet(this.TargetControl, StringTable.Get(1754), StringTable.Get(1762), StringTable.Get(1770), StringTable.Get(1778));
      ExecuteCommand(this.TargetControl, StringTable.Get(1804));
      ExecuteCommand(this.TargetControl, StringTable.Get(1814));
      ExecuteCommand(this.TargetControl, StringTable.Get(1828));

      // The settings reset happens only after all commands above have been sent to the target.
      XmlDocument xmlDocument = new XmlDocument();
      LoadDocument(xmlDocument, CombinePath(GetStartupPath(), StringTable.Get(1836)));
      // Some nodes are set to an empty string and others to a fixed text from the string table.
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(1880)), "");
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(1950)), StringTable.Get(2020));
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(2034)), StringTable.Get(2120));
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(2134)), StringTable.Get(2208));
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(2222)), StringTable.Get(2318));
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(2332)), StringTable.Get(2420));
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(2446)), "");
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(2526)), "");
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(2610)), StringTable.Get(2704));
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(2718)), StringTable.Get(2824));
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(2830)), "");
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(2918)), "");
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(3004)), "");
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(3094)), StringTable.Get(3170));
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(3182)), StringTable.Get(3260));
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(3272)), StringTable.Get(3346));
      SetNodeText(SelectNode(xmlDocument, StringTable.Get(3358)), StringTable.Get(3446));
      // The document is loaded from one file name and saved under another, both resolved against
      // the startup folder.
      SaveDocument(xmlDocument, CombinePath(GetStartupPath(), StringTable.Get(3458)));
      MessageBox.Show(StringTable.Get(3502), StringTable.Get(3554));
    }

    private void OnBrowseFolderClick(object e, EventArgs o)
    {
      this.FolderBrowser.Description = StringTable.Get(3564);
      if (this.FolderBrowser.ShowDialog() != DialogResult.OK)
        return;
      this.PathTextBox.Text = this.FolderBrowser.SelectedPath;
    }

    private void OnOpenFileClick(object e, EventArgs o)
    {
      XmlDocument xmlDocument = new XmlDocument();
      LoadDocument(xmlDocument, CombinePath(GetStartupPath(), StringTable.Get(3584)));
      SetDialogTitle(this.ImportFileDialog, StringTable.Get(3628));
      SetDialogFilter(this.ImportFileDialog, StringTable.Get(3652));
      // The dialog starts in a folder read from a node of the settings file.
      SetDialogDirectory(this.ImportFileDialog, GetNodeText(SelectNode(xmlDocument, StringTable.Get(3704))));
      if (this.ImportFileDialog.ShowDialog() != DialogResult.OK)
        return;
      this.FilePathTextBox.Text = this.ImportFileDialog.FileName;
    }

    private void OnSaveFileClick(object e, EventArgs o)
    {
      // This reuses the import file dialog, so its title, filter and start folder are reset on
      // every use.
      SetDialogTitle(this.ImportFileDialog, StringTable.Get(3792));
      SetDialogFilter(this.ImportFileDialog, StringTable.Get(3812));
      SetDialogDirectory(this.ImportFileDialog, CombinePath(GetStartupPath(), StringTable.Get(3852)));
      if (this.ImportFileDialog.ShowDialog() != DialogResult.OK)
        return;
      // The chosen file goes into the output box that the import step checks.
      this.OutputTextBox.Text = this.ImportFileDialog.FileName;
    }

    protected override void Dispose(bool disposing)
    {
      // Components is disposed only on an explicit dispose, not during finalization.
      if (disposing && this.Components != null)
        this.Components.Dispose();
      base.Dispose(disposing);
    }
  }
}
