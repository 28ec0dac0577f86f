/*
 * Runs a stocktake grid. It fills the grid with draft rows from the repository, colours each row
 * by the sign of its difference count, and selects the first row that matches a filter. It also
 * reads the selected rows that are not balanced back into ProductDraft objects, adds a picked
 * product only when its code is not already listed, and writes the whole grid to an Excel sheet
 * through GemBox.Spreadsheet. Every method works on the shared gridView control and finds cells by
 * column names taken from StringTable, so the names used for reading must match those used when
 * filling. LoadDraftRows calls UpdateRowStatus only after a row is added, because it needs the new
 * row's index.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using Inventory6;
using Localization;
using Models7;
using ProductData;
using Stocktake;

namespace App.Records
{
	internal partial class ControlAccessors : UserControl
	{
		/// <summary>
		/// Collects the selected grid rows that are not balanced as drafts, in the order SelectedRows gives them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<ProductDraft> GetSelectedItems()
		{
			List<ProductDraft> list = new List<ProductDraft>();
			foreach (DataGridViewRow r in ((DataGridView)gridView).SelectedRows)
			{
				// A selected row whose status starts with the balanced text has nothing to post and
				// is skipped; the rows after it are still read.
				if (Convert.ToString(r.Cells[StringTable.GetString(109358)].Value).StartsWith(Convert.ToString(StocktakeResult.盘平)))
				{
					continue;
				}
				ProductDraft product = new ProductDraft();
				product.ID = Convert.ToInt32(r.Cells[StringTable.GetString(109366)].Value);
				product.商品编码 = r.Cells[StringTable.GetString(109374)].Value.ToString();
				product.名称 = r.Cells[StringTable.GetString(109386)].Value.ToString();
				product.规格型号 = r.Cells[StringTable.GetString(109394)].Value.ToString();
				product.颜色 = r.Cells[StringTable.GetString(109406)].Value.ToString();
				product.零售价 = Convert.ToSingle(r.Cells[StringTable.GetString(109414)].Value);
				product.库存数 = Convert.ToInt32(r.Cells[StringTable.GetString(109424)].Value);
				product.实盘数 = Convert.ToInt32(r.Cells[StringTable.GetString(109434)].Value);
				product.差异数 = Convert.ToInt32(r.Cells[StringTable.GetString(109444)].Value);
				product.状态 = r.Cells[StringTable.GetString(109454)].Value.ToString();
				// 其他 holds the source row's grid index rather than a cell value.
				product.其他 = r.Index;
				ProductDraft item = product;
				list.Add(item);
			}
			return list;
		}

		/// <summary>
		/// Selects only the first row whose two named cells start with the trimmed filter text. It
		/// clears any earlier selection, makes a named cell of that row the current cell, and
		/// stops. If no row matches, the selection stays as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SelectRowsByFilter()
		{
			foreach (DataGridViewRow dataGridViewRow in ((DataGridView)gridView).Rows)
			{
				if (StartsWithText(GetCellValue(GetCellByName(GetRowCells(dataGridViewRow), StringTable.GetString(109462))).ToString(), TrimText(GetItemText(filterText)))
					|| StartsWithText(GetCellValue(GetCellByName(GetRowCells(dataGridViewRow), StringTable.GetString(109474))).ToString(), TrimText(GetItemText(filterText))))
				{
					ClearGridSelection(gridView);
					SetBandSelected(dataGridViewRow, true);
					SetCurrentCell(gridView, GetCellByName(GetRowCells(dataGridViewRow), StringTable.GetString(109482)));
					return;
				}
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDraftRows()
        {
            List<ProductDraft> list = new List<ProductDraft>(((StockTakeRepository)dataProvider).LoadStockItems());
            foreach (ProductDraft product in list)
            {
                // The values follow the grid's column order: the id and counts go through
                // FormatInt and the retail price through FormatSingle.
                string[] DataStr = new string[]
                {
                    (string)FormatInt(GetProductId2(product)),
                    (string)GetProductCode2(product),
                    (string)GetProductName(product),
                    (string)GetSpecification(product),
                    (string)GetProductColor(product),
                    (string)FormatSingle(GetRetailPrice(product)),
                    (string)FormatInt(GetStockCount(product)),
                    (string)FormatInt(GetActualCount(product)),
                    (string)FormatInt(GetDifferenceCount(product)),
                    (string)GetStatus(product),
                    (string)GetRemark(product)
                };
                int textRowIndex = AddGridRow(GetGridRows(gridView), DataStr);
                // This call colours the new row by its difference count. The returned status text
                // is not stored, so the status cell keeps the GetStatus value.
                UpdateRowStatus(GetDifferenceCount(product), textRowIndex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		private void ExportToExcel()
		{
			// An empty grid produces a warning and no file.
			if (GetRowCount(GetGridRows(gridView)) == 0)
			{
				ShowMessageBox(StringTable.GetString(109494), StringTable.GetString(109520), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			SetDialogTitle(filePath, StringTable.GetString(109530));
			SetDialogFilter(filePath, StringTable.GetString(109560));
			((FileDialog)filePath).FileName = "";
			ShowFileDialog(filePath);
			if (!IsDifferentText(GetFileName(filePath), ""))
			{
				return;
			}
			ExcelFile excelFile = new ExcelFile();
			ExcelWorksheet excelWorksheet = (ExcelWorksheet)AddWorksheet(GetWorksheets(excelFile), StringTable.GetString(109604));
			int columnCount = GetCollectionCount(GetGridColumns(gridView));
			int rowCount = GetRowCount(GetGridRows(gridView));
			int j = 0;
			while (j < columnCount)
			{
				// Worksheet row 0 holds the column header texts, one cell per grid column.
				SetRangeValue(GetRangeItem(GetCells(excelWorksheet), 0, j), GetHeaderText(GetColumnAt(GetGridColumns(gridView), j)));
				j++;
			}
			// Sheet row rowIndex holds grid row rowIndex - 1. With 3 grid rows, the data fills
			// sheet rows 1 to 3 under the header.
			int rowIndex = 1;
			while (rowIndex <= rowCount)
			{
				for (int i = 0; i < columnCount; i++)
				{
					// Each cell is written as its trimmed string form.
					SetRangeValue(GetRangeItem(GetCells(excelWorksheet), rowIndex, i), TrimText(ToStringValue(GetCellValue(GetGridCell(gridView, i, rowIndex - 1)))));
				}
				rowIndex++;
			}
			SaveAsXls(excelFile, GetFileName(filePath));
			ShowMessageBox(StringTable.GetString(109620), StringTable.GetString(109640), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// The sign of 数量 picks both the colour of two named cells and the returned status. Above
		/// zero gives green and 盘盈, zero gives black and 盘平, and below zero gives red and 盘亏. For
		/// example, 数量 = -2 turns both cells red and returns 盘亏.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string UpdateRowStatus(int 数量, int 行索引)
		{
			var row = (DataGridViewRow)GetGridRowAt(GetGridRows(gridView), 行索引);
			string st;
			if (数量 > 0)
			{
				SetForeColor(GetCellStyle2(GetCellByName(GetRowCells(row), StringTable.GetString(109650))), GetGreenColor());
				SetForeColor(GetCellStyle2(GetCellByName(GetRowCells(row), StringTable.GetString(109658))), GetGreenColor());
				st = (string)ToStringValue(StocktakeResult.盘盈);
				return st;
			}
			if (数量 == 0)
			{
				SetForeColor(GetCellStyle2(GetCellByName(GetRowCells(row), StringTable.GetString(109686))), GetBlackColor());
				SetForeColor(GetCellStyle2(GetCellByName(GetRowCells(row), StringTable.GetString(109694))), GetBlackColor());
				st = StocktakeResult.盘平.ToString();
				return st;
			}
			SetForeColor(GetCellStyle2(GetCellByName(GetRowCells(row), StringTable.GetString(109668))), GetRedColor());
			SetForeColor(GetCellStyle2(GetCellByName(GetRowCells(row), StringTable.GetString(109676))), GetRedColor());
			st = (string)ToStringValue(StocktakeResult.盘亏);
			return st;
		}

		/// <summary>
		/// Adds a row for the picked product unless some row already has the same product code. An
		/// empty grid gets the row at once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddPickedProduct(Inventory6.Product sender)
		{
			if (GetRowCount(GetGridRows(gridView)) == 0)
			{
				BuildProductRow(sender);
				return;
			}
			foreach (object obj in ((DataGridView)gridView).Rows)
			{
				DataGridViewRow dataGridViewRow = (DataGridViewRow)obj;
				// A code match in any row, the last row included, ends the method without adding
				// anything.
				if (StringEquals(GetProductCode(sender), ToStringValue(GetCellValue(GetCellByName(GetRowCells(dataGridViewRow), StringTable.GetString(109704))))))
				{
					return;
				}
				// The new row is built only when the last row is reached without an earlier match.
				if (GetBandIndex(dataGridViewRow) == GetRowCount(GetGridRows(gridView)) - 1)
				{
					BuildProductRow(sender);
				}
			}
		}
	}
}
