/*
 * Fills the member grid's level column and a level combo box from one shared list of levels,
 * checks the grid rows and starts a background save, and writes the grid's column widths into an
 * XML file under the startup path. LoadLevels fills itemList, and OfferLevelNames then reads it,
 * so levels must be loaded before names can be offered. ValidateEntries ends in
 * SaveRowsInBackground on its own thread, and ShowProgressForm stores the dialog's advance method
 * in progressHandler. Most methods begin with a StringTable check that can make them return early.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Xml;
using Discounts;
using Customers;
using Data;

namespace MemberLevelUi
{
    partial class MemberLevelForm:KryptonForm
    {
        /// <summary>
        /// LoadLevels runs first, and it also sets the form to 900 by 600 before the column widths
        /// are loaded.
        /// </summary>
        private void LoadLayout()
        {
            LoadLevels();
            LoadColumnWidths();
        }

        /// <summary>
        /// Sets applyLevelButton from whether a value in the first row matches a fixed text, and on a
        /// match rebuilds a list from itemList. An empty source returns before row 0 is read.
        /// </summary>
        private void OfferLevelNames() {
if(!Localization.StringTable.EKBV6bsmKGk(928))
return;

if(GetCount(GetSelectedCells(memberGrid))==0)
return;

// Only the name of the column holding the first selected cell is compared, not the cell's value;
// selecting a cell in any other column disables applyLevelButton instead.
if(TextEquals(GetColumnName(GetColumnAt(GetColumns(memberGrid), GetColumnIndex(GetSelectedCellAt(GetSelectedCells(memberGrid), 0)))), Localization.StringTable.P04V6YILE29(118386)))
{
SetItemEnabled(applyLevelButton, true);

// The combo box is cleared before it is filled, so repeated calls do not add the same names twice.
ClearComboItems(GetComboItems(levelComboBox));

foreach(var onenode in itemList)
{
AddComboItem(GetComboItems(levelComboBox), GetLevelName(onenode));
}

// Index 0 is selected only when itemList has entries, because an empty item list has no index 0 to
// select.
if(GetLevelCount(itemList) != 0)
{
SetComboSelectedIndex(levelComboBox, 0);
}
}
else
{
SetItemEnabled(applyLevelButton, false);
}
}



        /// <summary>
        /// Checks the grid before loading. The last row is never counted, so a grid holding only
        /// that row shows a notice and stops. A cell marked by the row checks stops with an error.
        /// </summary>
        private void ValidateEntries() {
            if (!Localization.StringTable.EKBV6bsmKGk(936))
                return;

            // Editing is ended first, so the cell being edited takes part in the checks below.
            EndGridEdit(memberGrid);

            // The row count minus one leaves out the last row; with 3 rows only rows 0 and 1 are
            // checked, and with 1 row the notice is shown.
            if (GetRowCount(GetRows(memberGrid)) - 1 == 0)
            {
                ShowMessage(Localization.StringTable.P04V6YILE29(118760), Localization.StringTable.P04V6YILE29(118792),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            bool success = true;

            // The scan does not stop at the first mark; any non-empty error text in any checked
            // cell clears success.
            for (int j = 0; j < GetRowCount(GetRows(memberGrid)) - 1; j++)
            {
                for (int i = 0; i < GetCount(GetColumns(memberGrid)); i++)
                {
                    if (TextDiffers(GetErrorText(GetCellAt(GetRowCells(GetRowAt(GetRows(memberGrid), j)), i)), ""))
                    {
                        success = false;
                    }
                }
            }

            if (!success)
            {
                ShowMessage(Localization.StringTable.P04V6YILE29(118802),
                                Localization.StringTable.P04V6YILE29(118854),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return;
            }

            MemberRepository repository = new MemberRepository();

            for (int j = 0; j < GetRowCount(GetRows(memberGrid)) - 1; j++)
            {
                // The card number cell of each row is trimmed and looked up in the repository; a
                // row whose number is already stored gets error text in a named cell.
                if (FindMemberByCardNo(repository, ToTrimmedString(GetCellValue(GetCellByName(GetRowCells(GetRowAt(GetRows(memberGrid), j)), Localization.StringTable.P04V6YILE29(118864))).ToString())) != null)
                {
                    SetErrorText(GetCellByName(GetRowCells(GetRowAt(GetRows(memberGrid), j)), Localization.StringTable.P04V6YILE29(118872)), Localization.StringTable.P04V6YILE29(118880));
                }
            }

            // The mark check runs again after the marking, so a stop here reflects the cells
            // as they stand once the marks are written.
            for (int j = 0; j < GetRowCount(GetRows(memberGrid)) - 1; j++)
            {
                for (int i = 0; i < GetCount(GetColumns(memberGrid)); i++)
                {
                    if (TextDiffers(GetErrorText(GetCellAt(GetRowCells(GetRowAt(GetRows(memberGrid), j)), i)), ""))
                    {
                        success = false;
                    }
                }
            }

            if (!success)
            {
                ShowMessage(Localization.StringTable.P04V6YILE29(118908),
                                 Localization.StringTable.P04V6YILE29(118946),
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            // Only a Yes answer starts SaveRowsInBackground on a new thread, and this method
            // returns without waiting for it to finish.
            if (ShowMessage(Localization.StringTable.P04V6YILE29(118956), Localization.StringTable.P04V6YILE29(118990),
                MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                Thread tempthread = new Thread(new ThreadStart(SaveRowsInBackground));

                StartThread(tempthread);
            }
        }

        private void ExportXml() 
        {
            // Unlike ValidateEntries and OfferLevelNames, this method returns when the check is
            // true.
            if (Localization.StringTable.EKBV6bsmKGk(932))
                return;

            XmlDocument doc = new XmlDocument();
            // The XML is read from a file under the startup path and saved at the end under a name
            // from another table entry, so the read file and the written file can differ.
            LoadXml(doc, ConcatText(GetStartupPath(), Localization.StringTable.P04V6YILE29(118394)));

            XmlNode TmNode = (XmlNode)SelectXmlNode(doc, Localization.StringTable.P04V6YILE29(118438));

            // Each of the eight child nodes of the selected node receives one column's current
            // width as text.
            SetInnerText(SelectXmlNode(TmNode, Localization.StringTable.P04V6YILE29(118546)), GetColumnWidth(cardNoColumn).ToString());

            SetInnerText(SelectXmlNode(TmNode, Localization.StringTable.P04V6YILE29(118570)), GetColumnWidth(nameColumn).ToString());

            SetInnerText(SelectXmlNode(TmNode, Localization.StringTable.P04V6YILE29(118582)), GetColumnWidth(levelColumn).ToString());

            SetInnerText(SelectXmlNode(TmNode, Localization.StringTable.P04V6YILE29(118596)), GetColumnWidth(spendingColumn).ToString());

            SetInnerText(SelectXmlNode(TmNode, Localization.StringTable.P04V6YILE29(118626)), GetColumnWidth(pointsColumn).ToString());

            SetInnerText(SelectXmlNode(TmNode, Localization.StringTable.P04V6YILE29(118666)), GetColumnWidth(phoneColumn).ToString());

            SetInnerText(SelectXmlNode(TmNode, Localization.StringTable.P04V6YILE29(118680)), GetColumnWidth(birthdayColumn).ToString());

            SetInnerText(SelectXmlNode(TmNode, Localization.StringTable.P04V6YILE29(118700)), GetColumnWidth(remarkColumn).ToString());

            SaveXml(doc, ConcatText(GetStartupPath(), Localization.StringTable.P04V6YILE29(118716)));
        }

        private void ShowProgressForm()
        {
            ProgressDialogs.ProgressForm chooser = new ProgressDialogs.ProgressForm();
            // progressHandler is bound before the dialog is shown, so calls through it advance
            // this dialog.
            progressHandler = new ProgressHandler(chooser.AdvanceProgress);
            ShowForm(chooser, this);
        }

        private void LoadLevels()
        {
            if(Localization.StringTable.EKBV6bsmKGk(940))
            {
                return;
            }

ClearLevels(itemList);

// itemList is cleared and then replaced by the customers that GetCustomers(false) returns; the
// combo column items below are appended without clearing them first.
itemList = dataSource2.GetCustomers(false);

foreach(var onenode in itemList)
{
AddComboColumnItem(GetComboColumnItems(GetColumnByName(GetColumns(memberGrid), Localization.StringTable.P04V6YILE29(119000)) as KryptonDataGridViewComboBoxColumn), GetLevelName(onenode));
}

            SetFormSize(this, new Size(900, 600));
        }


    }


}
