/*
 * Event handlers for a maintenance form, all acting on TargetControl, the dialogs and the text
 * boxes. The repair action checks that the OutputTextBox path exists, then runs the database
 * operations picked by two check boxes. The clear-data action asks for confirmation, runs a series
 * of statements and then rewrites node values in an XML file under the startup path. The browse,
 * open and save handlers fill text boxes from dialogs. ImportFileDialog is shared by the open and
 * save handlers, and OutputTextBox, filled by the save handler, is the path the repair handler
 * checks.
 */
namespace TelbeVio
{
  using ComponentFactory.Krypton.Toolkit;
  using Localization;
  using System;
  using System.Windows.Forms;
  using System.Xml;

  public partial class Frm数据维护 : KryptonForm
  {
    /// <summary>
    /// Two guards return before any database call: first when FileExists rejects the OutputTextBox
    /// path, then when neither option box is ticked. So the closing success message appears only
    /// after at least one operation ran.
    /// </summary>
    private void OnRepairClick(object e, EventArgs o)
    {
      if (!FileExists(this.OutputTextBox.Text))
      {
        MessageBox.Show(StringTable.Get(1392), StringTable.Get(1414), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      if (!this.ValidateCheckBox.Checked && !this.CompactCheckBox.Checked)
      {
        MessageBox.Show(StringTable.Get(1424), StringTable.Get(1448), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      // Each ticked operation is followed by its own CallReleaseConnection on TargetControl, so
      // with both ticked the order is repair, release, shrink, release.
      if (this.ValidateCheckBox.Checked)
      {
        CallRepairDatabase(this.TargetControl);
        CallReleaseConnection(this.TargetControl);
      }
      if (this.CompactCheckBox.Checked)
      {
        CallShrinkDatabase(this.TargetControl);
        CallReleaseConnection(this.TargetControl);
      }
      MessageBox.Show(StringTable.Get(1458), StringTable.Get(1476), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Nothing runs unless the user answers Yes. Each of the five option boxes adds statements only
    /// when it is unchecked: one query each for the first three, two queries for the fourth, and a
    /// query plus a two-argument statement for the fifth.
    /// </summary>
    private void OnClearDataClick(object e, EventArgs o)
    {
      if (MessageBox.Show(StringTable.Get(1486), StringTable.Get(1516), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
        return;
      if (!this.BackupCheckBox.Checked)
        CallExecuteQuery(this.TargetControl, StringTable.Get(1526));
      if (!this.ClearExistingCheckBox.Checked)
        CallExecuteQuery(this.TargetControl, StringTable.Get(1538));
      if (!this.ExportCheckBox.Checked)
        CallExecuteQuery(this.TargetControl, StringTable.Get(1550));
      if (!this.IncludeOrdersCheckBox.Checked)
      {
        CallExecuteQuery(this.TargetControl, StringTable.Get(1562));
        CallExecuteQuery(this.TargetControl, StringTable.Get(1570));
      }
      if (!this.ReplaceDataCheckBox.Checked)
      {
        CallExecuteQuery(this.TargetControl, StringTable.Get(1582));
        CallExecuteStatement(this.TargetControl, StringTable.Get(1590), StringTable.Get(1604));
      }
      // These thirteen calls run in this fixed order no matter how the boxes are set, after any
      // optional ones above.
      CallExecuteQuery(this.TargetControl, StringTable.Get(1620));
      CallExecuteQuery(this.TargetControl, StringTable.Get(1630));
      CallExecuteQuery(this.TargetControl, StringTable.Get(1646));
      CallExecuteQuery(this.TargetControl, StringTable.Get(1656));
      CallExecuteQuery(this.TargetControl, StringTable.Get(1670));
      CallExecuteQuery(this.TargetControl, StringTable.Get(1682));
      CallExecuteQuery(this.TargetControl, StringTable.Get(1694));
      CallExecuteQuery(this.TargetControl, StringTable.Get(1702));
      CallExecuteStatement(this.TargetControl, StringTable.Get(1718), StringTable.Get(1726));
      CallExecuteFormatted(this.TargetControl, StringTable.Get(1754), StringTable.Get(1762), StringTable.Get(1770), StringTable.Get(1778));
      CallExecuteQuery(this.TargetControl, StringTable.Get(1804));
      CallExecuteQuery(this.TargetControl, StringTable.Get(1814));
      CallExecuteQuery(this.TargetControl, StringTable.Get(1828));

      // The XML step starts only after every statement call has returned. The document is loaded
      // from one startup-path entry and saved to the path built from another. Of the seventeen
      // nodes, six are set to an empty string and eleven to table values.
      XmlDocument xmlDocument = new XmlDocument();
      LoadXmlDocument(xmlDocument, ConcatTwo(GetStartupPath(), StringTable.Get(1836)));
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(1880)), "");
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(1950)), StringTable.Get(2020));
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(2034)), StringTable.Get(2120));
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(2134)), StringTable.Get(2208));
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(2222)), StringTable.Get(2318));
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(2332)), StringTable.Get(2420));
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(2446)), "");
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(2526)), "");
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(2610)), StringTable.Get(2704));
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(2718)), StringTable.Get(2824));
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(2830)), "");
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(2918)), "");
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(3004)), "");
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(3094)), StringTable.Get(3170));
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(3182)), StringTable.Get(3260));
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(3272)), StringTable.Get(3346));
      SetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(3358)), StringTable.Get(3446));
      SaveXmlDocument(xmlDocument, ConcatTwo(GetStartupPath(), StringTable.Get(3458)));
      MessageBox.Show(StringTable.Get(3502), StringTable.Get(3554));
    }

    /// <summary>
    /// An OK result replaces the PathTextBox text with the chosen folder; cancelling leaves it
    /// unchanged.
    /// </summary>
    private void OnBrowseFolderClick(object e, EventArgs o)
    {
      this.FolderBrowser.Description = StringTable.Get(3564);
      if (this.FolderBrowser.ShowDialog() != DialogResult.OK)
        return;
      this.PathTextBox.Text = this.FolderBrowser.SelectedPath;
    }

    /// <summary>
    /// The starting folder is read from a node of an XML file under the startup path before the
    /// dialog opens. Title, filter and folder are set again on each call because the save handler
    /// reuses the same dialog.
    /// </summary>
    private void OnOpenFileClick(object e, EventArgs o)
    {
      XmlDocument xmlDocument = new XmlDocument();
      LoadXmlDocument(xmlDocument, ConcatTwo(GetStartupPath(), StringTable.Get(3584)));
      SetFileDialogTitle(this.ImportFileDialog, StringTable.Get(3628));
      SetFileDialogFilter(this.ImportFileDialog, StringTable.Get(3652));
      SetFileDialogInitialDirectory(this.ImportFileDialog, GetNodeText(SelectXmlNode(xmlDocument, StringTable.Get(3704))));
      if (this.ImportFileDialog.ShowDialog() != DialogResult.OK)
        return;
      this.FilePathTextBox.Text = this.ImportFileDialog.FileName;
    }

    /// <summary>
    /// Reuses ImportFileDialog with its own title, filter and a folder under the startup path. An
    /// OK result writes the file name into OutputTextBox, the path OnRepairClick checks.
    /// </summary>
    private void OnSaveFileClick(object e, EventArgs o)
    {
      SetFileDialogTitle(this.ImportFileDialog, StringTable.Get(3792));
      SetFileDialogFilter(this.ImportFileDialog, StringTable.Get(3812));
      SetFileDialogInitialDirectory(this.ImportFileDialog, ConcatTwo(GetStartupPath(), StringTable.Get(3852)));
      if (this.ImportFileDialog.ShowDialog() != DialogResult.OK)
        return;
      this.OutputTextBox.Text = this.ImportFileDialog.FileName;
    }

    /// <summary>
    /// Components is disposed only on an explicit dispose and only when it is not null; the base
    /// form is disposed in both cases.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.Components != null)
        this.Components.Dispose();
      base.Dispose(disposing);
    }
  }
}
