/*
 * Fills a product grid where each row holds a product's identity, price and quantity, a counted
 * figure and their difference, then a status from UpdateRowStatus. Rows arrive three ways: a code
 * typed into productCodeBox, a code plus a number from countBox, or products chosen in a picker
 * dialog whose callbacks point back into this class. The grid, productCodeBox, countBox and
 * productRepository are shared state read by most methods here. Column fill weights come from an
 * XML file beside the executable, and Yes/No prompts guard clearing or reloading the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace App.Records
{
    internal partial class ControlAccessors : UserControl
    {
        /// <summary>
        /// Only the Enter key ('\r') runs SelectRowsByFilter; every other character returns without
        /// touching the grid.
        /// </summary>
        private void HandleEnterKeyPress(object sender, KeyPressEventArgs e)
        {
            bool notEnter = !(GetKeyPressChar(e) == '\r');
            if (notEnter)
            {
                return;
            }
            SelectRowsByFilter();
        }

        /// <summary>
        /// Despite the name, this sets the relative fill weights of ten grid columns. It reads each
        /// one as a float from its own child node under a single settings node, in a file whose
        /// path is the startup path plus a string-table entry.
        /// </summary>
        private void LoadXmlLabels()
        {
            XmlDocument document;
            XmlNode settings;
            document = new XmlDocument();
            // With no resolver, the document loader does not fetch external resources such as DTDs
            // or entities named in the file.
            document.XmlResolver = null;
            LoadXmlDocument(document, ConcatStrings(GetStartupPath(), Localization.StringTable.P04V6YILE29(107936)));
            settings = (XmlNode)SelectXmlNode(document, Localization.StringTable.P04V6YILE29(107980));
            SetColumnFillWeight(codeColumn, ParseSingle(GetXmlNodeText(SelectXmlNode(settings, Localization.StringTable.P04V6YILE29(108070)))));
            SetColumnFillWeight(nameColumn, ParseSingle(GetXmlNodeText(SelectXmlNode(settings, Localization.StringTable.P04V6YILE29(108102)))));
            SetColumnFillWeight(specColumn, ParseSingle(GetXmlNodeText(SelectXmlNode(settings, Localization.StringTable.P04V6YILE29(108120)))));
            SetColumnFillWeight(colorColumn, ParseSingle(GetXmlNodeText(SelectXmlNode(settings, Localization.StringTable.P04V6YILE29(108132)))));
            SetColumnFillWeight(retailPriceColumn, ParseSingle(GetXmlNodeText(SelectXmlNode(settings, Localization.StringTable.P04V6YILE29(108146)))));
            SetColumnFillWeight(stockColumn, ParseSingle(GetXmlNodeText(SelectXmlNode(settings, Localization.StringTable.P04V6YILE29(108176)))));
            SetColumnFillWeight(countedColumn, ParseSingle(GetXmlNodeText(SelectXmlNode(settings, Localization.StringTable.P04V6YILE29(108192)))));
            SetColumnFillWeight(differenceColumn, ParseSingle(GetXmlNodeText(SelectXmlNode(settings, Localization.StringTable.P04V6YILE29(108220)))));
            SetColumnFillWeight(statusColumn, ParseSingle(GetXmlNodeText(SelectXmlNode(settings, Localization.StringTable.P04V6YILE29(108254)))));
            SetColumnFillWeight(remarkColumn, ParseSingle(GetXmlNodeText(SelectXmlNode(settings, Localization.StringTable.P04V6YILE29(108270)))));
        }

        /// <summary>
        /// The grid is emptied only when the user answers Yes; No or closing the box leaves every
        /// row in place.
        /// </summary>
        private void ConfirmClearRows()
        {
            bool cancelled;
            cancelled = !(ShowMessageBox(Localization.StringTable.P04V6YILE29(108286), Localization.StringTable.P04V6YILE29(108308), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes);
            if (cancelled)
            {
                return;
            }
            ClearGridRows(GetGridRows(gridView));
        }

        private void ConfirmReloadDraft()
        {
            bool cancelled;
            cancelled = !(ShowMessageBox(Localization.StringTable.P04V6YILE29(108318), Localization.StringTable.P04V6YILE29(108366), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes);
            if (cancelled)
            {
                return;
            }
            // The grid is cleared before LoadDraftRows, so that method always starts from an
            // empty grid.
            ClearGridRows(GetGridRows(gridView));
            LoadDraftRows();
        }

        /// <summary>
        /// Builds the nine cell values for a new row in column order: id, code, name, spec, colour,
        /// price, quantity, counted text, difference. The difference is computed as 1 minus the
        /// quantity, so a product with quantity 5 gets -4.
        /// </summary>
        private void BuildProductRow(Inventory6.Product product)
        {
            string[] values = new string[9];
            values[0] = GetProductId(product).ToString();
            values[1] = (string)GetProductCode(product);
            values[2] = (string)GetProductName2(product);
            values[3] = (string)GetProductSpec(product);
            values[4] = (string)GetProductColor2(product);
            values[5] = GetProductRetailPrice(product).ToString(Localization.StringTable.P04V6YILE29(108376));
            values[6] = (string)FormatInt(GetProductQuantity(product));
            values[7] = Localization.StringTable.P04V6YILE29(108388);
            values[8] = (string)FormatInt(1 - GetProductQuantity(product));
            int rowIndex = AddGridRow(GetGridRows(gridView), values);
            // Reads one named cell of the row just added as an integer, passes it with the row
            // index to UpdateRowStatus, and writes the result into another named cell. The row
            // must already exist, which is why this follows AddGridRow.
            SetCellValue(GetCellByName(GetRowCells(GetGridRowAt(GetGridRows(gridView), rowIndex)), Localization.StringTable.P04V6YILE29(108394)), UpdateRowStatus(ParseInt32(GetCellValue(GetCellByName(GetRowCells(GetGridRowAt(GetGridRows(gridView), rowIndex)), Localization.StringTable.P04V6YILE29(108402)))), rowIndex));
        }

        /// <summary>
        /// Same row layout as BuildProductRow, but the counted cell holds the given count and the
        /// difference is count minus quantity. For example, count 3 and quantity 5 give -2. The
        /// price goes through FormatSingle instead of a format string.
        /// </summary>
        private void BuildProductRowWithIndex(Inventory6.Product product, int count)
        {
            string[] values;
            int rowIndex;
            values = new string[9];
            values[0] = GetProductId(product).ToString();
            values[1] = (string)GetProductCode(product);
            values[2] = (string)GetProductName2(product);
            values[3] = (string)GetProductSpec(product);
            values[4] = (string)GetProductColor2(product);
            values[5] = (string)FormatSingle(GetProductRetailPrice(product));
            values[6] = (string)FormatInt(GetProductQuantity(product));
            values[7] = count.ToString();
            values[8] = (string)FormatInt(count - GetProductQuantity(product));
            rowIndex = AddGridRow(GetGridRows(gridView), values);
            SetCellValue(GetCellByName(GetRowCells(GetGridRowAt(GetGridRows(gridView), rowIndex)), Localization.StringTable.P04V6YILE29(108412)), UpdateRowStatus(ParseInt32(GetCellValue(GetCellByName(GetRowCells(GetGridRowAt(GetGridRows(gridView), rowIndex)), Localization.StringTable.P04V6YILE29(108420)))), rowIndex));
        }

        private void AddProductByCode()
        {
            Inventory6.Product product;
            product = new Inventory6.Product();
            // The code is trimmed before lookup, so leading or trailing spaces typed in the box do
            // not cause a miss.
            product = (Inventory6.Product)LookupProduct(productRepository, TrimText(GetControlText(productCodeBox)));
            if (product != null)
            {
                AddScannedProduct(product);
                // The box is cleared only after a successful add; on a miss it keeps the code so
                // the user can correct it.
                SetControlText(productCodeBox, "");
                return;
            }
            ShowMessageBox(Localization.StringTable.P04V6YILE29(108430), Localization.StringTable.P04V6YILE29(108452), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Opens the picker with a filter set to all item kinds. It passes OnProductsSelected to
        /// receive the chosen products and GetGridSelection, which reports the products already in
        /// the grid. The dialog is shown modally, so this returns after it closes.
        /// </summary>
        private void SelectProducts()
        {
            Catalog.CatalogEntry filter;
            filter = new Catalog.CatalogEntry();
            SetProductKind(filter, QueryModes.ItemKind.All);
            Callbacks.ProductPickerForm picker;
            picker = new Callbacks.ProductPickerForm(filter);
            AddInputDeviceHandler(picker, new Callbacks.ProductPickerForm.ProductsSelectedHandler(OnProductsSelected));
            AddInputChangeHandler(picker, new Callbacks.ProductPickerForm.ExcludedProductsProvider(GetGridSelection));
            ShowFormDialog(picker);
        }

        private void OnProductsSelected(List<Inventory6.Product> 选定商品集)
        {
            // Each product goes through AddPickedProduct in list order; an empty list adds
            // nothing.
            foreach (Inventory6.Product product in 选定商品集)
            {
                AddPickedProduct(product);
            }
        }

        /// <summary>
        /// Returns one lightweight Product per grid row with only ID and 编码 filled from two named
        /// cells. A null cell becomes 0 or an empty string through Convert. Other product fields
        /// are left at their defaults.
        /// </summary>
        private List<Inventory6.Product> GetGridSelection()
        {
            List<Inventory6.Product> products;
            Inventory6.Product product;
            products = new List<Inventory6.Product>();
            foreach (DataGridViewRow row in ((DataGridView)gridView).Rows)
            {
                product = new Inventory6.Product();
                product.ID = Convert.ToInt32(row.Cells[Localization.StringTable.P04V6YILE29(108462)].Value);
                product.编码 = Convert.ToString(row.Cells[Localization.StringTable.P04V6YILE29(108470)].Value);
                products.Add(product);
            }
            return products;
        }

        private void AddProductWithCount()
        {
            Inventory6.Product product;
            IEnumerator rows;
            DataGridViewRow row;
            // An empty or whitespace-only code returns silently, without a message.
            if (AreStringsEqual(TrimText(GetControlText(productCodeBox)), string.Empty))
            {
                return;
            }
            rows = (IEnumerator)GetEnumerator3(GetGridRows(gridView));
            // Scans every row for a cell equal to the trimmed code. The first match shows a
            // warning and stops, so the same code cannot be added twice through this path.
            while (MoveNextItem(rows))
            {
                row = (DataGridViewRow)GetCurrentItem(rows);
                if (StringEquals(ToStringValue(GetCellValue(GetCellByName(GetRowCells(row), Localization.StringTable.P04V6YILE29(108482)))), TrimText(GetControlText(productCodeBox))))
                {
                    ShowMessageBox(Localization.StringTable.P04V6YILE29(108494), Localization.StringTable.P04V6YILE29(108550), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            product = new Inventory6.Product();
            product = (Inventory6.Product)LookupProduct(productRepository, TrimText(GetControlText(productCodeBox)));
            if (product != null)
            {
                // The count box value is converted to an int and becomes the row's counted figure.
                // Unlike AddProductByCode, the code box is not cleared afterwards.
                BuildProductRowWithIndex(product, ToInt32Value(GetNumericValue(countBox)));
                return;
            }
            // Reached only when the code passed the duplicate check but the repository lookup
            // returned null.
            ShowMessageBox(Localization.StringTable.P04V6YILE29(108560), Localization.StringTable.P04V6YILE29(108582), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
