/*
 * Checks product rows entered in a grid and saves them as products on a background thread. The
 * grid's category column takes its choices from the category catalog, and the column widths are
 * written to an XML file under the startup path. ValidateGridRows runs its checks on the UI thread
 * and, once the user confirms, starts a thread that runs ImportRowsInBackground. That thread shows
 * a progress dialog, has ReadRowProducts turn the rows into products on the UI thread, and then
 * inserts the products one at a time while reporting progress.
 */
namespace ProductManagement
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using ComponentFactory.Krypton.Toolkit;
    using Categories;
    using ImportConfig;

    internal partial class DataGridForm : KryptonForm
    {
        /// <summary>
        /// Fills the grid first and applies column widths after it, so the widths are set on
        /// columns that are already filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeGrid()
        {
            BuildProductGrid();
            LoadColumnWidths();
        }

        /// <summary>
        /// Reloads the category list and adds each category name to the combo box column that is
        /// looked up by name. The form is then sized to 900 by 600.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildProductGrid()
        {
            // The old list is cleared before it is replaced. Each pass adds names to the existing
            // combo items, so this step is what limits the catalog's own entries to one load.
            ClearCategoryList(this.items);
            this.items = ((CategoryData.CategoryCatalog)this.dataSource).GetAll();
            foreach (CategoryItem item in this.items)
            {
                AddComboBoxItem(GetComboBoxColumnItems(GetColumnByName(GetGridColumns(this.grid), Localization.StringTable.P04V6YILE29(78918)) as KryptonDataGridViewComboBoxColumn), GetCategoryName(item));
            }
            SetFormSize(this, new Size(900, 600));
        }

        /// <summary>
        /// Reads the XML file from a path under the startup folder, writes the current width of
        /// each of the nine columns as integer text into a child of one selected node, and saves
        /// the document to a path built the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveColumnWidths()
        {
            XmlDocument document = new XmlDocument();
            LoadXmlDocument(document, ConcatStrings(GetStartupPath(), Localization.StringTable.P04V6YILE29(78926)));
            XmlNode node = (XmlNode)SelectXmlNode(document, Localization.StringTable.P04V6YILE29(78970));
            SetNodeText(SelectXmlNode(node, Localization.StringTable.P04V6YILE29(79076)), GetColumnWidth(this.codeValue).ToString());
            SetNodeText(SelectXmlNode(node, Localization.StringTable.P04V6YILE29(79096)), GetColumnWidth(this.typeValue).ToString());
            SetNodeText(SelectXmlNode(node, Localization.StringTable.P04V6YILE29(79114)), GetColumnWidth(this.nameValue).ToString());
            SetNodeText(SelectXmlNode(node, Localization.StringTable.P04V6YILE29(79126)), GetColumnWidth(this.remarkValue).ToString());
            SetNodeText(SelectXmlNode(node, Localization.StringTable.P04V6YILE29(79158)), GetColumnWidth(this.priceValue).ToString());
            SetNodeText(SelectXmlNode(node, Localization.StringTable.P04V6YILE29(79172)), GetColumnWidth(this.unitValue).ToString());
            SetNodeText(SelectXmlNode(node, Localization.StringTable.P04V6YILE29(79184)), GetColumnWidth(this.statusValue).ToString());
            SetNodeText(SelectXmlNode(node, Localization.StringTable.P04V6YILE29(79214)), GetColumnWidth(this.categoryValue).ToString());
            SetNodeText(SelectXmlNode(node, Localization.StringTable.P04V6YILE29(79226)), GetColumnWidth(this.retailPriceValue).ToString());
            SaveXmlDocument(document, ConcatStrings(GetStartupPath(), Localization.StringTable.P04V6YILE29(79240)));
        }

        /// <summary>
        /// Stops at the first failed check, so a row is imported only after every check passes and
        /// the user answers Yes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ValidateGridRows()
        {
            // A number taken from all stored products is compared with a limit read from the
            // resource set. If it is above the limit, a warning is shown and nothing is checked or
            // imported.
            if (NKRL0KcvIq4CjhbRuP4(((ProductRepository)this.valueReader).LoadAllProducts()) > vRi8dxcrUYE99eouF7i(pMgt8QckNx6OataCgYC(this.resources, Localization.StringTable.P04V6YILE29(79284))))
            {
                MessageBox.Show(pMgt8QckNx6OataCgYC(this.resources, Localization.StringTable.P04V6YILE29(79328)), Localization.StringTable.P04V6YILE29(79586), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Ends any edit in progress so that the cell being typed in is committed before the
            // formatted values are read.
            EndGridEdit(this.grid);
            // The last row is left out of the count as the new-row placeholder, so a row count of
            // 1 means that no data rows were entered.
            if (GetRowCount(GetGridRows(this.grid)) - 1 == 0)
            {
                MessageBox.Show(Localization.StringTable.P04V6YILE29(79596), Localization.StringTable.P04V6YILE29(79628), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            bool allFilled = true;
            // Every cell of every data row must be non-empty. For example, 3 rows and 9 columns
            // are 27 cells, and one empty cell fails the whole grid.
            for (int row = 0; row < GetRowCount(GetGridRows(this.grid)) - 1; row++)
            {
                for (int column = 0; column < GetColumnCount(GetGridColumns(this.grid)); column++)
                {
                    if (AreStringsEqual(GetCellFormattedValue(GetCellAt(GetRowCells(GetRowAt(GetGridRows(this.grid), row)), column)), ""))
                    {
                        allFilled = false;
                    }
                }
            }

            if (!allFilled)
            {
                MessageBox.Show(Localization.StringTable.P04V6YILE29(79638), Localization.StringTable.P04V6YILE29(79690), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // For each row whose trimmed code already matches a stored product, a named cell is
            // set to a fixed value before the cells are checked again.
            for (int row = 0; row < GetRowCount(GetGridRows(this.grid)) - 1; row++)
            {
                if (GetProductByCode(this.valueReader, TrimText(GetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(this.grid), row)), Localization.StringTable.P04V6YILE29(79700))).ToString())) != null)
                {
                    SetCellValue(GetCellByName(GetRowCells(GetRowAt(GetGridRows(this.grid), row)), Localization.StringTable.P04V6YILE29(79708)), Localization.StringTable.P04V6YILE29(79716));
                }
            }

            // allFilled is still true here, because any earlier false value has already returned.
            // This pass therefore reacts only to cells that the marking loop left empty.
            for (int row = 0; row < GetRowCount(GetGridRows(this.grid)) - 1; row++)
            {
                for (int column = 0; column < GetColumnCount(GetGridColumns(this.grid)); column++)
                {
                    if (AreStringsEqual(GetCellFormattedValue(GetCellAt(GetRowCells(GetRowAt(GetGridRows(this.grid), row)), column)), ""))
                    {
                        allFilled = false;
                    }
                }
            }

            if (!allFilled)
            {
                MessageBox.Show(Localization.StringTable.P04V6YILE29(79744), Localization.StringTable.P04V6YILE29(79782), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (MessageBox.Show(Localization.StringTable.P04V6YILE29(79792), Localization.StringTable.P04V6YILE29(79826), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // The import runs on a new thread so the form stays responsive while products are
                // inserted.
                StartThread(new Thread(new ThreadStart(ImportRowsInBackground)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportRowsInBackground()
        {
            // The progress dialog is shown before any row is read, so it exists before the first
            // product is saved.
            MethodInvoker invoker = new MethodInvoker(ShowProgressForm);
            InvokeOnControl(this, invoker);
            // The thread uses its own repository instance for the inserts, not the valueReader
            // field.
            ProductRepository repository = new ProductRepository();
            // The grid is read on the UI thread; only the saving runs here.
            List<Inventory6.Product> products = (List<Inventory6.Product>)Invoke(new Func<List<Inventory6.Product>>(ReadRowProducts));
            foreach (Inventory6.Product product in products)
            {
                // The product is inserted before its progress step is reported, so the dialog
                // never counts more rows than have been saved.
                InsertProduct(repository, product);

                // Each saved row reports a step of 1 against the number of rows read. A false
                // result only shows a message, and the loop goes on with the next row.
                bool progressed = (bool)InvokeOnControlWithArgs(this, this.invokeTarget, new object[] { 1, products.Count, Localization.StringTable.P04V6YILE29(79916) });
                if (!progressed)
                {
                    BeginInvoke(new MethodInvoker(delegate { MessageBox.Show(Localization.StringTable.P04V6YILE29(79946), Localization.StringTable.P04V6YILE29(79964), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }));
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. Each data row becomes one product with trimmed
        /// text fields and two prices converted with ToFloat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<Inventory6.Product> ReadRowProducts()
        {
            List<Inventory6.Product> products = new List<Inventory6.Product>();
            IEnumerator rows = (IEnumerator)GetRowEnumerator(GetGridRows(this.grid));
            try
            {
                while (MoveToNext(rows))
                {
                    DataGridViewRow row = (DataGridViewRow)GetCurrent(rows);
                    // The grid's placeholder row for new entries has no data and is skipped.
                    if (IsNewRow(row))
                    {
                        continue;
                    }

                    Inventory6.Product product = new Inventory6.Product();
                    SetProductCode(product, TrimText(ValueToString(GetCellValue(GetCellByName(GetRowCells(row), Localization.StringTable.P04V6YILE29(79836))))));
                    SetProductName(product, TrimText(ValueToString(GetCellValue(GetCellByName(GetRowCells(row), Localization.StringTable.P04V6YILE29(79844))))));
                    SetProductCategory(product, TrimText(ValueToString(GetCellValue(GetCellByName(GetRowCells(row), Localization.StringTable.P04V6YILE29(79852))))));
                    SetProductSpecification(product, TrimText(ValueToString(GetCellValue(GetCellByName(GetRowCells(row), Localization.StringTable.P04V6YILE29(79860))))));
                    SetProductColor(product, TrimText(ValueToString(GetCellValue(GetCellByName(GetRowCells(row), Localization.StringTable.P04V6YILE29(79872))))));
                    SetProductPurchasePrice(product, ToFloat(GetCellValue(GetCellByName(GetRowCells(row), Localization.StringTable.P04V6YILE29(79880)))));
                    SetProductRetailPrice(product, ToFloat(GetCellValue(GetCellByName(GetRowCells(row), Localization.StringTable.P04V6YILE29(79890)))));
                    SetProductUnit(product, TrimText(ValueToString(GetCellValue(GetCellByName(GetRowCells(row), Localization.StringTable.P04V6YILE29(79900))))));
                    SetProductBrand(product, TrimText(ValueToString(GetCellValue(GetCellByName(GetRowCells(row), Localization.StringTable.P04V6YILE29(79908))))));
                    products.Add(product);
                }
            }
            finally
            {
                // This mirrors what foreach does with an enumerator. It is disposed even when
                // reading a row throws partway through the rows.
                IDisposable disposable = rows as IDisposable;
                if (disposable != null)
                {
                    DisposeObject(disposable);
                }
            }
            return products;
        }

        /// <summary>
        /// Searches the list in order for an item whose category name equals the given name and
        /// stops at the first match. An empty list returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ContainsCategory(string categoryName, List<CategoryItem> 商品树型框列表)
        {
            bool found = false;
            using (List<CategoryItem>.Enumerator enumerator = 商品树型框列表.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    CategoryItem item = enumerator.Current;
                    if (item.类别名.Equals(categoryName))
                    {
                        found = true;
                        break;
                    }
                }
            }

            return found;
        }
    }
}
