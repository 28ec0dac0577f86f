/*
 * Moves a stocktake grid's rows between the screen and storage. Each row can become a ProductDraft
 * record saved through dataProvider. Selected rows can be handed to RemoveRowsFrom along with
 * resultGrid, and a clicked row has its figures and status recomputed. Confirmed differences are
 * posted as stock movements that change product quantities and set the rows to the 盘平 result.
 * Column fill weights are written back into an XML file under the startup path. gridView is the
 * source for all of these, and PostDifferences needs dataProvider to be a
 * ProductData.StockTakeRepository.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace App.Records
{
    partial class ControlAccessors : UserControl
    {
        /// <summary>
        /// Builds one ProductDraft for each grid row, reading every field from a cell found by
        /// column name, and passes each draft to AddProductRecord with dataProvider.
        /// </summary>
        void SaveDraftRows()
        {
            foreach (DataGridViewRow o in (System.Collections.IEnumerable)GetGridRows(gridView))
            {
                Models7.ProductDraft p;
                p = new Models7.ProductDraft();
                SetDraftSpec(p, ToStringValue(GetCellValue(GetCellByName(GetRowCells(o), Localization.StringTable.P04V6YILE29(108592)))));
                SetDraftCode(p, ToStringValue(GetCellValue(GetCellByName(GetRowCells(o), Localization.StringTable.P04V6YILE29(108604)))));
                SetProductName(p, ToStringValue(GetCellValue(GetCellByName(GetRowCells(o), Localization.StringTable.P04V6YILE29(108616)))));
                SetProductColor(p, ToStringValue(GetCellValue(GetCellByName(GetRowCells(o), Localization.StringTable.P04V6YILE29(108624)))));
                // The price is converted with ToSingle and the three counts with ParseInt32; the
                // other fields stay as strings.
                SetRetailPrice(p, ToSingle(GetCellValue(GetCellByName(GetRowCells(o), Localization.StringTable.P04V6YILE29(108632)))));
                SetStockCount(p, ParseInt32(GetCellValue(GetCellByName(GetRowCells(o), Localization.StringTable.P04V6YILE29(108642)))));
                SetActualCount(p, ParseInt32(GetCellValue(GetCellByName(GetRowCells(o), Localization.StringTable.P04V6YILE29(108652)))));
                SetDifferenceCount(p, ParseInt32(GetCellValue(GetCellByName(GetRowCells(o), Localization.StringTable.P04V6YILE29(108662)))));
                SetStatus(p, ToStringValue(GetCellValue(GetCellByName(GetRowCells(o), Localization.StringTable.P04V6YILE29(108672)))));
                SetRemark(p, ToStringValue(GetCellValue(GetCellByName(GetRowCells(o), Localization.StringTable.P04V6YILE29(108680)))));
                AddProductRecord(dataProvider, p);
            }
        }

        /// <summary>
        /// When no row is selected, the grid is left alone and an exclamation box is shown instead.
        /// </summary>
        void DeleteSelectedRows()
        {
            if (GetCollectionCount(GetSelectedRows(gridView)) != 0)
            {
                RemoveRowsFrom(resultGrid, gridView);
            }
            else
            {
                ShowMessageBox(Localization.StringTable.P04V6YILE29(108688), Localization.StringTable.P04V6YILE29(108714), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        void HandleCellClick(DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row of a DataGridView, which has no data cells to
            // recompute.
            if (GetRowIndex(e) == -1) return;

            DataGridViewRow dr = (DataGridViewRow)GetGridRowAt(GetGridRows(gridView), GetRowIndex(e));

            // Writes into one cell the first named cell minus the second, both parsed as integers;
            // for example, 12 and 10 give 2.
            SetCellValue(GetCellByName(GetRowCells(dr), Localization.StringTable.P04V6YILE29(108724)), ParseInt32(GetCellValue(GetCellByName(GetRowCells(dr), Localization.StringTable.P04V6YILE29(108734)))) - ParseInt32(GetCellValue(GetCellByName(GetRowCells(dr), Localization.StringTable.P04V6YILE29(108744)))));
            // The status cell takes the result of UpdateRowStatus, which is given a parsed cell
            // value and the row's band index.
            SetCellValue(GetCellByName(GetRowCells(dr), Localization.StringTable.P04V6YILE29(108754)), UpdateRowStatus(ParseInt32(GetCellValue(GetCellByName(GetRowCells(dr), Localization.StringTable.P04V6YILE29(108762)))), GetBandIndex(dr)));
        }

        void PostDifferences()
        {
            // Any answer other than Yes returns before anything is read or written.
            if (ShowMessageBox(Localization.StringTable.P04V6YILE29(108772), Localization.StringTable.P04V6YILE29(108832), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes) return;
            List<Models7.ProductDraft> drafts = new List<Models7.ProductDraft>();
            drafts = GetSelectedItems();
            // The stocktake row to update is the saved draft line of the same code: the grid's first
            // column holds the product's ID, not the draft's, for scanned and picked rows.
            List<Models7.ProductDraft> saved = ((ProductData.StockTakeRepository)dataProvider).LoadStockItems();
            ImportSheets.InventoryChangeRepository repository = new ImportSheets.InventoryChangeRepository();
            Importing.StoreTransactions transactions = new Importing.StoreTransactions();
            foreach (Models7.ProductDraft dr in drafts)
            {
                // Matches on 商品编码; a draft with no saved line gets ID 0.
                Models7.ProductDraft line = saved.Find(item => item.商品编码 == dr.商品编码);
                dr.ID = line == null ? 0 : line.ID;
                Values.FieldEntry movement = new Values.FieldEntry();
                SetChangeReason(movement, GetStatus(dr));
                SetMovementProductCode(movement, GetProductCode2(dr));
                SetMovementName(movement, GetProductName(dr));
                SetMovementQuantity(movement, GetDifferenceCount(dr));
                // .Date drops the time of day, so the movement records only the calendar day.
                SetMovementDate(movement, GetCurrentTime().Date);
                SetOperator(movement, Localization.StringTable.P04V6YILE29(108842));
                SetMovementRemark(movement, Localization.StringTable.P04V6YILE29(108852));
                // The nature label is chosen by the sign of the difference: a positive value gets
                // one label, and zero or a negative value gets the other.
                SetNature(movement, GetDifferenceCount(dr) > 0 ? Localization.StringTable.P04V6YILE29(108880) : Localization.StringTable.P04V6YILE29(108866));

                Inventory6.Product stockItem = new Inventory6.Product();
                stockItem = (Inventory6.Product)LookupProduct(productRepository, GetProductCode2(dr));
                // Adds the difference to the product's quantity; an on-hand 50 with a difference
                // of -3 becomes 47.
                SetLineQuantity(stockItem, GetProductQuantity(stockItem) + GetDifferenceCount(dr));

                // The counted figure becomes the new recorded count, so the row reads as balanced
                // with a difference of zero; the movement and stock quantity have read it above.
                SetStockCount(dr, GetActualCount(dr));
                SetDifferenceCount(dr, 0);
                SetStatus(dr, Stocktake.StocktakeResult.盘平.ToString());
                SetRemark(dr, Localization.StringTable.P04V6YILE29(108894));

                // When PostStockChange returns false, the grid row is not touched, although dr was
                // already reset in memory above.
                if (!PostStockChange(transactions, repository, productRepository, dataProvider, movement, stockItem, dr)) continue;

                // The grid row to update is found by using GetOtherCount(dr) as a row index, not
                // by searching for the product code.
                object cells = GetRowCells(GetGridRowAt(GetGridRows(gridView), GetOtherCount(dr)));
                // Mirrors the draft's reset on screen: one cell is copied from another, one is set
                // to 0, the status becomes 盘平 and the remark gets a fixed text.
                SetCellValue(GetCellByName(cells, Localization.StringTable.P04V6YILE29(108906)), GetCellValue(GetCellByName(cells, Localization.StringTable.P04V6YILE29(108916))));
                SetCellValue(GetCellByName(cells, Localization.StringTable.P04V6YILE29(108926)), 0);
                SetCellValue(GetCellByName(cells, Localization.StringTable.P04V6YILE29(108936)), ToStringValue(Stocktake.StocktakeResult.盘平));
                SetCellValue(GetCellByName(cells, Localization.StringTable.P04V6YILE29(108944)), Localization.StringTable.P04V6YILE29(108952));
                UpdateRowStatus(0, GetOtherCount(dr));
            }
        }

        /// <summary>
        /// Stores the current column layout by writing each column's fill weight as text into a
        /// child of one selected node, then saving the document.
        /// </summary>
        internal void ExportToXml()
        {
            XmlDocument xmlDocument = new XmlDocument();
            // With XmlResolver set to null, loading the document does not fetch external DTDs or
            // entities.
            xmlDocument.XmlResolver = null;
            LoadXmlDocument(xmlDocument, ConcatStrings(GetStartupPath(), Localization.StringTable.P04V6YILE29(108964)));
            XmlNode xmlNode = (XmlNode)SelectXmlNode(xmlDocument, Localization.StringTable.P04V6YILE29(109008));
            // Each weight is turned into text with ToString() and no culture argument, so any
            // decimal separator follows the current culture.
            SetXmlText(SelectXmlNode(xmlNode, Localization.StringTable.P04V6YILE29(109098)), GetFillWeight(codeColumn).ToString());
            SetXmlText(SelectXmlNode(xmlNode, Localization.StringTable.P04V6YILE29(109130)), GetFillWeight(nameColumn).ToString());
            SetXmlText(SelectXmlNode(xmlNode, Localization.StringTable.P04V6YILE29(109148)), GetFillWeight(specColumn).ToString());
            SetXmlText(SelectXmlNode(xmlNode, Localization.StringTable.P04V6YILE29(109160)), GetFillWeight(colorColumn).ToString());
            SetXmlText(SelectXmlNode(xmlNode, Localization.StringTable.P04V6YILE29(109174)), GetFillWeight(retailPriceColumn).ToString());
            SetXmlText(SelectXmlNode(xmlNode, Localization.StringTable.P04V6YILE29(109204)), GetFillWeight(stockColumn).ToString());
            SetXmlText(SelectXmlNode(xmlNode, Localization.StringTable.P04V6YILE29(109220)), GetFillWeight(countedColumn).ToString());
            SetXmlText(SelectXmlNode(xmlNode, Localization.StringTable.P04V6YILE29(109248)), GetFillWeight(differenceColumn).ToString());
            SetXmlText(SelectXmlNode(xmlNode, Localization.StringTable.P04V6YILE29(109282)), GetFillWeight(statusColumn).ToString());
            SetXmlText(SelectXmlNode(xmlNode, Localization.StringTable.P04V6YILE29(109298)), GetFillWeight(remarkColumn).ToString());
            // The output path is also built by appending a table string to the startup path.
            SaveXmlDocument(xmlDocument, ConcatStrings(GetStartupPath(), Localization.StringTable.P04V6YILE29(109314)));
        }
    }
}
