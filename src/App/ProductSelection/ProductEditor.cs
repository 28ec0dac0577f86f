/*
 * Backs a product receipt editor: supplier and contact combo boxes are rebound from their sources,
 * product rows reach the item grid from a picker form or a keyword typed and confirmed with Enter,
 * and totals are summed from that grid. ClearInputs resets the whole form. ConfirmNewReceipt and
 * SetControlsEnabled switch between a locked and an editable state. Row deletion and receipt
 * deletion each ask the user to confirm first, and an audited receipt is never deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.ProductSelection
{
    internal partial class ProductEditor : UserControl
    {
        /// <summary>
        /// Fills the supplier combo from productSource and sets its display and value members.
        /// ClearInputs calls this on every reset.
        /// </summary>
        internal void RebindItemGrid()
        {
            List<SupplierModels.Supplier> suppliers = new List<SupplierModels.Supplier>();
            suppliers = productSource.GetAll();

            SetComboDataSource(supplierField, suppliers);
            SetComboDisplayMember(supplierField, Localization.StringTable.P04V6YILE29(54118));
            SetComboValueMember(supplierField, Localization.StringTable.P04V6YILE29(54126));
        }

        /// <summary>
        /// Does the same for the key combo with the contact records from pageSource. Its selection
        /// is cleared afterwards by ClearInputs.
        /// </summary>
        internal void ReloadPageData()
        {
            List<Contacts.ContactRecord> contacts = new List<Contacts.ContactRecord>();
            contacts = pageSource.LoadContacts();

            SetComboDataSource(keyField, contacts);
            SetComboDisplayMember(keyField, Localization.StringTable.P04V6YILE29(54134));
            SetComboValueMember(keyField, Localization.StringTable.P04V6YILE29(54142));
        }

        private void OpenProductEditor()
        {
            Catalog.CatalogEntry entry = new Catalog.CatalogEntry();
            // The entry is put in Pick mode before the editor form is built from it, so the editor hands
            // the product it adds back through SelectionChanged.
            SetEntryKind(entry, QueryModes.ItemKind.Pick);
            Catalog.CatalogEntry option = entry;
            // The form is built from the Pick-mode entry. Its SelectionChanged event is wired
            // before ShowForm, so chosen products reach OnProductsChosen.
            var f = new TelbeVio.Frm商品添修(option);
            f.SelectionChanged += new TelbeVio.Frm商品添修.SelectionHandler(OnProductsChosen);
            ShowForm(f);
        }

        /// <summary>
        /// Adds one grid row for each product in 选定商品集, in list order, always passing false. An
        /// empty list adds nothing.
        /// </summary>
        private void OnProductsChosen(List<Inventory6.Product> 选定商品集)
        {
            foreach (Inventory6.Product item in 选定商品集)
            {
                AddProductRow(item, false);
            }
        }

        internal void DeleteSelectedRows()
        {
            // With no rows selected, the user only gets a warning and nothing is removed.
            if (GetSelectedRowCount(GetSelectedRows(itemsSource)) == 0)
            {
                ShowMessage(Localization.StringTable.P04V6YILE29(54150), Localization.StringTable.P04V6YILE29(54182), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (ShowMessage(Localization.StringTable.P04V6YILE29(54192), Localization.StringTable.P04V6YILE29(54226), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                return;

            // Walks the selected rows by hand, which is the same as a foreach. The finally block
            // disposes the enumerator even if RemoveRow throws.
            IEnumerator enumerator = (IEnumerator)OpenEnumerator(GetSelectedRows(itemsSource));
            try
            {
                while (AdvanceEnumerator(enumerator))
                {
                    DataGridViewRow row = (DataGridViewRow)ReadCurrent(enumerator);
                    RemoveRow(GetRows(itemsSource), row);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }
        }

        /// <summary>
        /// After confirmation, clears the form and then unlocks every editing control. Declining
        /// leaves both the contents and the lock state unchanged.
        /// </summary>
        internal void ConfirmNewReceipt()
        {
            if (ShowMessage(Localization.StringTable.P04V6YILE29(54236), Localization.StringTable.P04V6YILE29(54256), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                return;

            ClearInputs();
            SetControlsEnabled(true);
        }

        private void DeleteReceipt()
        {
            if (ShowMessage(Localization.StringTable.P04V6YILE29(54266), Localization.StringTable.P04V6YILE29(54300), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
                return;

            // The receipt is looked up by the text in the order number field.
            DocumentModel.PurchaseRecord record = (DocumentModel.PurchaseRecord)LookupRecord(dataSource, GetText(orderNumberField));

            // A missing or audited record is not deleted. The form is just cleared and no message
            // is shown.
            if (record == null || IsAudited(record))
            {
                ClearInputs();
                return;
            }

            // The delete call reports success as a bool. On failure, a warning is shown and the
            // inputs are kept so the user can retry.
            if (!DeleteReceiptRecord(gridControl, dataSource, record, filterEngine))
            {
                ShowMessage(Localization.StringTable.P04V6YILE29(54334), Localization.StringTable.P04V6YILE29(54348), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            ShowMessage(Localization.StringTable.P04V6YILE29(54310), Localization.StringTable.P04V6YILE29(54324), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            ClearInputs();
        }

        /// <summary>
        /// 合计金额
        /// </summary>
        private void ComputeTotals()
        {
            // 金额 adds up, for each row, one cell value times another. For example, rows (2.5, 4)
            // and (10, 1) give 2.5*4 + 10*1 = 20. 数量 sums a third named cell.
            double 金额 = 0d;
            int 数量 = 0;
            // The row count is read again on each pass, and an empty grid leaves both totals at
            // zero.
            for (int i = 0; i < GetRowCount(GetRows(itemsSource)); i++)
            {
                金额 += ConvertToDouble(GetCellValue(GetCellByName(GetCells(GetRowAt(GetRows(itemsSource), i)), Localization.StringTable.P04V6YILE29(54358))))
                    * ConvertToInt(GetCellValue(GetCellByName(GetCells(GetRowAt(GetRows(itemsSource), i)), Localization.StringTable.P04V6YILE29(54368))));
                数量 += ConvertToInt(GetCellValue(GetCellByName(GetCells(GetRowAt(GetRows(itemsSource), i)), Localization.StringTable.P04V6YILE29(54376))));
            }
            // The quantity total goes to quantityTotalLabel and the formatted amount to amountTotalLabel.
            SetItemText(quantityTotalLabel, 数量.ToString());
            SetItemText(amountTotalLabel, 金额.ToString(Localization.StringTable.P04V6YILE29(54384)));
        }

        /// <summary>
        /// true enables every field and toolbar item and makes the price and quantity columns
        /// editable. false disables all of them and makes both columns read-only.
        /// </summary>
        private void SetControlsEnabled(bool reset)
        {
            if (reset)
            {
                SetControlEnabled(supplierField, true);
                SetControlEnabled(keyField, true);
                SetControlEnabled(dateField, true);
                SetControlEnabled(remarkField, true);
                SetControlEnabled(keyword, true);
                SetItemEnabled(printEnabled, true);
                SetItemEnabled(deleteEnabled, true);
                SetItemEnabled(editEnabled, true);
                SetItemEnabled(exportEnabled, true);
                SetItemEnabled(saveEnabled, true);
                SetItemEnabled(deleteRowsMenuItem, true);
                SetItemEnabled(refreshEnabled, true);
                SetColumnReadOnly(purchasePriceColumn, false);
                SetColumnReadOnly(quantityColumn, false);
            }
            else
            {
                SetControlEnabled(supplierField, false);
                SetControlEnabled(keyField, false);
                SetControlEnabled(dateField, false);
                SetControlEnabled(remarkField, false);
                SetControlEnabled(keyword, false);
                SetItemEnabled(printEnabled, false);
                SetItemEnabled(deleteEnabled, false);
                SetItemEnabled(editEnabled, false);
                SetItemEnabled(exportEnabled, false);
                SetItemEnabled(saveEnabled, false);
                SetItemEnabled(deleteRowsMenuItem, false);
                SetItemEnabled(refreshEnabled, false);
                SetColumnReadOnly(purchasePriceColumn, true);
                SetColumnReadOnly(quantityColumn, true);
            }
        }

        /// <summary>
        /// 清空输入
        /// </summary>
        private void ClearInputs()
        {
            // The order number is refilled from sourceTable with the default number format, so the
            // cleared form starts on a fresh number.
            SetControlText(orderNumberField, SearchItems(sourceTable, Codes.NumberFormat.Default));
            FocusTextBox(keyword);
            SetControlText(auditStatusLabel, Localization.StringTable.P04V6YILE29(54396));
            // Both combos are rebound before their index is set to -1. Setting the index
            // afterwards keeps them empty whatever the rebinding selects.
            RebindItemGrid();
            ReloadPageData();
            SetComboIndex(keyField, -1);
            SetComboIndex(supplierField, -1);
            SetControlText(remarkField, "");
            ClearRows(GetRows(itemsSource));
            // The date picker is set to today with the time part removed.
            SetPickerDate(dateField, GetNow().Date);
        }

        private void HandleKeyPress(KeyPressEventArgs e)
        {
            // Only Enter ('\r') acts, and every other key passes through untouched.
            if (GetKeyChar(e) != '\r')
                return;

            // The trimmed keyword is resolved to a product through selectionBinder. A null result
            // means no match, and the typed text is then kept for correction.
            Inventory6.Product 商品 = (Inventory6.Product)ResolveName(selectionBinder, TrimText(GetText(keyword)));
            if (商品 == null)
                return;

            AddProductRow(商品, false);
            // The keyword box is cleared only after a row was added, ready for the next entry.
            SetControlText(keyword, "");
        }

        private void OpenPurchaseReport()
        {
            // Opens the report form as a dialog owned by this control.
            ShowOwnedDialog(new PurchaseReports.PurchaseReportForm(), this);
        }
    }
}
