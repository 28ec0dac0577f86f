/*
 * Validates grid rows by writing a marker string into companion cells when a value is blank, is
 * not found by ContainsCategory in items, or is rejected by skValidate, and by clearing the marker
 * otherwise; rows that pass the first check are then searched for repeated values. Other methods
 * show a progress form wired to invokeTarget, fill categoryBox from items when the selection is in
 * one column, and copy categoryBox's text into the selected cells.
 */
using System.Collections;
using System.Windows.Forms;
using Categories;
using ComponentFactory.Krypton.Toolkit;
using Localization;
using ProgressDialogs;

namespace ProductManagement
{
	internal partial class DataGridForm : KryptonForm
	{
		private void RebuildRows()
		{
			// Holds the indices of rows that pass the first check; only these rows take part in
			// the duplicate search below.
			ArrayList validRows = new ArrayList();
			// Stops one short of Rows.Count, so the last grid row is never checked.
			for (int rowIndex = 0; rowIndex < grid.Rows.Count - 1; rowIndex++)
			{
				DataGridViewRow row = grid.Rows[rowIndex];

				if (row.Cells[StringTable.P04V6YILE29(79974)].Value != null && row.Cells[StringTable.P04V6YILE29(79982)].Value.ToString().Trim().Length != 0)
				{
					row.Cells[StringTable.P04V6YILE29(80016)].Value = "";
					validRows.Add(row.Cells[StringTable.P04V6YILE29(80024)].RowIndex);
				}
				else
				{
					row.Cells[StringTable.P04V6YILE29(79990)].Value = StringTable.P04V6YILE29(79998);
				}

				if (row.Cells[StringTable.P04V6YILE29(80032)].Value != null && row.Cells[StringTable.P04V6YILE29(80040)].Value.ToString().Trim().Length != 0)
				{
					row.Cells[StringTable.P04V6YILE29(80074)].Value = "";
				}
				else
				{
					row.Cells[StringTable.P04V6YILE29(80048)].Value = StringTable.P04V6YILE29(80056);
				}

				if (row.Cells[StringTable.P04V6YILE29(80082)].Value != null && ContainsCategory(row.Cells[StringTable.P04V6YILE29(80090)].Value.ToString().Trim(), items))
				{
					row.Cells[StringTable.P04V6YILE29(80138)].Value = "";
				}
				else
				{
					row.Cells[StringTable.P04V6YILE29(80098)].Value = StringTable.P04V6YILE29(80106);
				}

				// A null value counts as acceptable here, unlike the checks above; only a present
				// value that skValidate does not accept is marked.
				if (row.Cells[StringTable.P04V6YILE29(80146)].Value == null || skValidate.Contains(row.Cells[StringTable.P04V6YILE29(80156)].Value.ToString().Trim()))
				{
					row.Cells[StringTable.P04V6YILE29(80204)].Value = "";
				}
				else
				{
					row.Cells[StringTable.P04V6YILE29(80166)].Value = StringTable.P04V6YILE29(80176);
				}

				if (row.Cells[StringTable.P04V6YILE29(80214)].Value == null || skValidate.Contains(row.Cells[StringTable.P04V6YILE29(80224)].Value.ToString().Trim()))
				{
					row.Cells[StringTable.P04V6YILE29(80272)].Value = "";
				}
				else
				{
					row.Cells[StringTable.P04V6YILE29(80234)].Value = StringTable.P04V6YILE29(80244);
				}
			}

			ArrayList duplicateRows = new ArrayList();
			foreach (int rowIndex in validRows)
			{
				// Clears the duplicate marker on every valid row first, so a row that no longer
				// matches another loses an old mark.
				grid.Rows[rowIndex].Cells[StringTable.P04V6YILE29(80282)].Value = "";
				// Every ordered pair is compared, so a row is added once per match; three equal
				// rows give six entries.
				foreach (int otherIndex in validRows)
				{
					if (grid.Rows[rowIndex].Cells[StringTable.P04V6YILE29(80290)].Value.Equals(grid.Rows[otherIndex].Cells[StringTable.P04V6YILE29(80298)].Value) && rowIndex != otherIndex)
					{
						duplicateRows.Add(rowIndex);
					}
				}
			}

			ArrayList distinctRows = new ArrayList();
			// Used as a set to keep the first occurrence of each index, reducing the six entries
			// above to three.
			Hashtable seen = new Hashtable();
			foreach (object rowIndex in duplicateRows)
			{
				if (!seen.ContainsKey(rowIndex))
				{
					seen.Add(rowIndex, rowIndex);
					distinctRows.Add(rowIndex);
				}
			}

			foreach (int rowIndex in distinctRows)
			{
				grid.Rows[rowIndex].Cells[StringTable.P04V6YILE29(80306)].Value = StringTable.P04V6YILE29(80314);
			}
		}

		private void ShowProgressForm()
		{
			ProgressForm progressForm = new ProgressForm();
			// Show(this) does not block, so progress reaches the form only through invokeTarget.
			invokeTarget = new RowEventHandler(progressForm.AdvanceProgress);
			progressForm.Show(this);
		}

		private void LoadCategoryChoices()
		{
			if (grid.SelectedCells.Count == 0)
			{
				return;
			}
			// An empty selection leaves toggleControl unchanged; a first selected cell outside
			// this column disables it.
			if (grid.Columns[grid.SelectedCells[0].ColumnIndex].Name != StringTable.P04V6YILE29(80326))
			{
				toggleControl.Enabled = false;
				return;
			}
			toggleControl.Enabled = true;
			categoryBox.Items.Clear();
			foreach (CategoryItem current in items)
			{
				categoryBox.Items.Add(current.类别名);
			}
			// Index 0 is only set when items is non-empty, since it would be out of range
			// otherwise.
			if (items.Count != 0)
			{
				categoryBox.SelectedIndex = 0;
			}
		}

		private void UpdateCells()
		{
			// Every selected cell gets the same text, whatever its column.
			foreach (DataGridViewCell dataGridViewCell in grid.SelectedCells)
			{
				dataGridViewCell.Value = categoryBox.Text;
			}
		}
	}
}
