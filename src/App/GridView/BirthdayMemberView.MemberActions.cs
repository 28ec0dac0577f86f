/*
 * Holds the birthday member grid's actions: loading and searching members, filtering to today's
 * birthdays, exporting the grid to an Excel file and upgrading member levels. Upgrading runs in
 * three stages: ConfirmLevelUpgrade checks the user's right, the selection and a Yes/No prompt. It
 * then starts UpgradeLevelsInBackground on a new thread, which reads the selected rows through
 * GetSelectedMembers. It saves new levels through dataSource and reaches the UI only through
 * Invoke. Searching and filtering replace memberBindingSource.DataSource, which is what the grid
 * shows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Customers;
using Data;
using Discounts;
using GemBox.Spreadsheet;
using Localization;
using MemberLevelUi;
using Membership;
using SkenuoBlocs;
using PosSystem;

namespace App.GridView
{
  internal partial class BirthdayMemberView : UserControl
  {
    /// <summary>
    /// Applies the spreadsheet license first, then loads the grid and settings, so the license is
    /// set before any export can build an ExcelFile.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RunSteps()
    {
      ApplySpreadsheetLicense(StringTable.P04V6YILE29(75126));
      this.RefreshBindings();
      this.LoadSettingsFromXml();
    }

    /// <summary>
    /// Rebuilds a MemberRecord from each selected row's cells. A null cell gives 0 or
    /// DateTime.MinValue, but a value that cannot be converted throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private List<MemberRecord> GetSelectedMembers()
    {
      List<MemberRecord> memberList = new List<MemberRecord>();
      foreach (DataGridViewRow selectedRow in memberGrid.SelectedRows)
      {
        MemberRecord member = new MemberRecord();
        member.MemberId = Convert.ToInt32(selectedRow.Cells[StringTable.P04V6YILE29(75168)].Value);
        member.卡号 = Convert.ToString(selectedRow.Cells[StringTable.P04V6YILE29(75176)].Value);
        member.姓名 = Convert.ToString(selectedRow.Cells[StringTable.P04V6YILE29(75184)].Value);
        member.等级 = Convert.ToString(selectedRow.Cells[StringTable.P04V6YILE29(75192)].Value);
        member.消费金额 = Convert.ToSingle(selectedRow.Cells[StringTable.P04V6YILE29(75200)].Value);
        member.积分 = Convert.ToInt32(selectedRow.Cells[StringTable.P04V6YILE29(75212)].Value);
        member.电话 = Convert.ToString(selectedRow.Cells[StringTable.P04V6YILE29(75220)].Value);
        member.生日 = Convert.ToString(selectedRow.Cells[StringTable.P04V6YILE29(75228)].Value);
        member.办卡日期 = Convert.ToDateTime(selectedRow.Cells[StringTable.P04V6YILE29(75236)].Value);
        member.最后消费日期 = Convert.ToDateTime(selectedRow.Cells[StringTable.P04V6YILE29(75248)].Value);
        member.备注 = Convert.ToString(selectedRow.Cells[StringTable.P04V6YILE29(75264)].Value);
        memberList.Add(member);
      }
      return memberList;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ConfirmLevelUpgrade()
    {
      if (StringTable.EKBV6bsmKGk(496))
        return;
      CheckoutRecord checkoutRecord = this.CurrentUserRequested();
      // Reassignment needs the logged-in user's 会员升级 right before any selection or confirmation check.
      if (!HasUpgradeRight(checkoutRecord))
      {
        MessageBox.Show(StringTable.P04V6YILE29(75272), StringTable.P04V6YILE29(75304), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      if (memberGrid.SelectedRows.Count == 0)
      {
        MessageBox.Show(StringTable.P04V6YILE29(75314), StringTable.P04V6YILE29(75352), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      if (MessageBox.Show(StringTable.P04V6YILE29(75362), StringTable.P04V6YILE29(75406), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
        return;
      // The upgrade runs on its own thread so the dialog stays responsive. Its UI calls are
      // marshalled back with Invoke.
      new Thread(new ThreadStart(this.UpgradeLevelsInBackground)).Start();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpgradeLevelsInBackground()
    {
      if (StringTable.EKBV6bsmKGk(500))
        return;
      this.Invoke(new MethodInvoker(this.ShowProgressForm));
      // The first discount whose spend threshold is at or below the member's spend wins, so list
      // order decides the level. For example, with thresholds listed 5000, 1000, 0, a member who
      // spent 1200 gets the 1000 entry.
      List<DiscountRecord> discountList = new CustomerRepository().GetCustomers(true);
      List<MemberRecord> selectedMembers = this.GetSelectedMembers();
      foreach (MemberRecord member in selectedMembers)
      {
        foreach (DiscountRecord discount in discountList)
        {
          if (member.消费金额 >= discount.消费金额)
          {
            // A member below every threshold keeps the current level and is not saved.
            member.等级 = discount.名称;
            dataSource.UpdateMember(member.MemberId, member);
            break;
          }
        }
        // Progress is reported once per member. When the handler returns false, the grid is
        // rebound so saved levels show.
        bool handled = (bool) this.Invoke(progressHandler, new object[] { 1, selectedMembers.Count, StringTable.P04V6YILE29(75416) });
        if (!handled)
          this.Invoke(new MethodInvoker(this.RefreshBindings));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ExportToExcel()
    {
      if (!StringTable.EKBV6bsmKGk(504))
        return;
      DataGridView grid = memberGrid;
      if (grid.Rows.Count == 0)
      {
        MessageBox.Show(StringTable.P04V6YILE29(75452), StringTable.P04V6YILE29(75480), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      SaveFileDialog saveDialog = saveFileDialog;
      saveDialog.Filter = StringTable.P04V6YILE29(75490);
      saveDialog.Title = StringTable.P04V6YILE29(75520);
      // Cancelling or leaving the name empty ends the export without writing anything.
      if (saveDialog.ShowDialog() != DialogResult.OK || saveDialog.FileName == "")
        return;
      ExcelFile excelFile = new ExcelFile();
      ExcelWorksheet excelWorksheet = excelFile.Worksheets.Add(StringTable.P04V6YILE29(75564));
      int columnCount = grid.Columns.Count;
      int rowCount = grid.Rows.Count;
      // Row 0 holds the headers, so grid row r goes to sheet row r + 1. For example, grid row 0 is
      // written to sheet row 1.
      for (int column = 0; column < columnCount; ++column)
        excelWorksheet.Cells[0, column].Value = grid.Columns[column].HeaderText;
      for (int row = 1; row <= rowCount; ++row)
      {
        for (int column = 0; column < columnCount; ++column)
          excelWorksheet.Cells[row, column].Value = Convert.ToString(grid[column, row - 1].Value).Trim();
      }
      // Only saving is guarded, so a write error is shown as a message instead of ending the
      // handler.
      try
      {
        excelFile.SaveXls(saveDialog.FileName);
        MessageBox.Show(StringTable.P04V6YILE29(75580), StringTable.P04V6YILE29(75598), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OpenBatchEntryDialog()
    {
      // The dialog is modal, so the grid is rebound only after it closes, picking up any changes
      // it made.
      new MemberLevelForm().ShowDialog(this);
      this.RefreshBindings();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void BindMemberList()
    {
      // Stops the grid from adding columns for every MemberRecord property, keeping only its
      // designed columns.
      memberGrid.AutoGenerateColumns = false;
      // Searches with trimmed text, then returns focus to the box for the next search.
      memberBindingSource.DataSource = new BindingCollection<MemberRecord>(dataSource.SearchMembers(searchBox.Text.Trim()));
      searchBox.Focus();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleEnterKeyPress(KeyPressEventArgs e)
    {
      // In KeyPress, Enter arrives as '\r'. Any other key leaves the list unchanged.
      if (e.KeyChar != '\r')
        return;
      this.BindMemberList();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void FilterBirthdayMembers()
    {
      if (StringTable.EKBV6bsmKGk(508))
        return;
      object[] keyParts = new object[4];
      // Month and day are concatenated as plain integers without zero padding, so March 5
      // contributes 3 and 5.
      keyParts[0] = DateTime.Now.Month;
      keyParts[1] = StringTable.P04V6YILE29(75608);
      keyParts[2] = DateTime.Now.Day;
      keyParts[3] = StringTable.P04V6YILE29(75614);
      string birthdayKey = string.Concat(keyParts);
      List<MemberRecord> allMembers = dataSource.GetAllMembers();
      List<MemberRecord> birthdayMembers = new List<MemberRecord>();
      foreach (MemberRecord member in allMembers)
      {
        // Members with no birthday are skipped instead of passed to the matcher.
        if (member.生日 != null && MatchesBirthdayKey(member.生日, birthdayKey))
          birthdayMembers.Add(member);
      }
      // An empty match list binds an empty collection, which clears the grid.
      memberBindingSource.DataSource = new BindingCollection<MemberRecord>(birthdayMembers);
    }

    /// <summary>
    /// Accepts the key only where it is not preceded by a digit. For month 2, an occurrence
    /// starting inside "12" is rejected because "1" comes before it.
    /// </summary>
    private static bool MatchesBirthdayKey(string birthday, string key)
    {
      // The search restarts one character past each hit, so a later occurrence can still match
      // after an earlier one is rejected.
      for (int index = birthday.IndexOf(key, StringComparison.Ordinal); index >= 0; index = birthday.IndexOf(key, index + 1, StringComparison.Ordinal))
      {
        if (index == 0 || !char.IsDigit(birthday[index - 1]))
          return true;
      }
      return false;
    }
  }
}
