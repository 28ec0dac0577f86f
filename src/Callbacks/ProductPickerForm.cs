/*
 * Lists every product when the form loads, and each search refills the list through ShowProducts.
 * ShowProducts asks ExcludedProductsRequested again on every call and drops any product whose 编码
 * matches one the opener holds, then binds the rest to the grid. Confirm gathers the bound
 * products of the selected rows, raises ProductsSelected once and closes. A double-click on the
 * grid also confirms, and Enter in the search box also searches. The opener must subscribe before
 * the form loads, or the first list is not filtered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Catalog;
using ComponentFactory.Krypton.Toolkit;
using ImportConfig;
using Inventory6;
using QueryModes;

namespace Callbacks
{
    /// <summary>
    /// Lists the products with a search box and hands the chosen ones to its opener through
    /// ProductsSelected: one for a 单选查询 opener, several otherwise. Products that the opener already
    /// holds (ExcludedProductsRequested) are left out by code.
    /// </summary>
    internal class ProductPickerForm : KryptonForm
    {
        private readonly CatalogEntry requester;
        private readonly ProductRepository productRepository = new ProductRepository();
        private readonly BindingSource products = new BindingSource();
        private KryptonTextBox searchBox;
        private KryptonDataGridView grid;

        internal event ProductsSelectedHandler ProductsSelected;
        internal event ExcludedProductsProvider ExcludedProductsRequested;

        /// <summary>
        /// 需求者's 类型 is read only while the grid is built, where it sets MultiSelect.
        /// </summary>
        internal ProductPickerForm(CatalogEntry 需求者)
        {
            this.requester = 需求者;
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            Panel top = new Panel();
            KryptonButton searchButton = new KryptonButton();
            KryptonButton confirmButton = new KryptonButton();
            KryptonButton cancelButton = new KryptonButton();
            this.searchBox = new KryptonTextBox();
            this.grid = new KryptonDataGridView();

            this.searchBox.Location = new Point(8, 8);
            this.searchBox.Width = 200;
            this.searchBox.KeyPress += delegate (object sender, KeyPressEventArgs e) { if (e.KeyChar == '\r') this.Search(); };
            searchButton.Location = new Point(214, 6);
            searchButton.Text = "查询";
            searchButton.Click += delegate { this.Search(); };
            confirmButton.Location = new Point(300, 6);
            confirmButton.Text = "确认选择";
            confirmButton.Click += delegate { this.Confirm(); };
            cancelButton.Location = new Point(386, 6);
            cancelButton.Text = "取消(&P)";
            cancelButton.Click += delegate { this.Close(); };
            top.Controls.AddRange(new Control[] { this.searchBox, searchButton, confirmButton, cancelButton });
            top.Dock = DockStyle.Top;
            top.Height = 36;

            foreach (string member in new[] { "编码", "名称", "类别", "规格型号", "颜色", "单位", "零售价", "数量" })
            {
                this.grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = member, HeaderText = member, Name = member });
            }
            this.grid.AutoGenerateColumns = false;
            this.grid.DataSource = this.products;
            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.MultiSelect = this.requester.类型 != ItemKind.单选查询;
            this.grid.CellDoubleClick += delegate { this.Confirm(); };

            this.Controls.Add(this.grid);
            this.Controls.Add(top);
            this.ClientSize = new Size(700, 450);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "商品";
            this.Load += delegate { this.ShowProducts(this.productRepository.LoadAllProducts()); };
        }

        /// <summary>An empty search box lists every product again.</summary>
        private void Search()
        {
            // Because of Trim, a box holding only spaces counts as empty and lists every product.
            string term = this.searchBox.Text.Trim();
            this.ShowProducts(term.Length == 0 ? this.productRepository.LoadAllProducts() : this.productRepository.SearchProducts(term));
        }

        private void ShowProducts(List<Product> list)
        {
            if (this.ExcludedProductsRequested != null)
            {
                List<Product> excluded = this.ExcludedProductsRequested();
                // Matching is by 编码 alone, so a held product with code A1 hides every listed
                // product coded A1.
                list = list.FindAll(product => !excluded.Exists(held => held.编码 == product.编码));
            }
            this.products.DataSource = list;
        }

        /// <summary>Hands the selected products over in list order and closes; with none selected nothing happens.</summary>
        private void Confirm()
        {
            List<Product> chosen = new List<Product>();
            // Walking Rows instead of SelectedRows keeps the grid's order rather than the order
            // rows were clicked.
            foreach (DataGridViewRow row in this.grid.Rows)
            {
                if (row.Selected)
                {
                    chosen.Add((Product)row.DataBoundItem);
                }
            }
            if (chosen.Count == 0)
            {
                return;
            }
            // With no subscriber the selection is dropped, but the form still closes.
            if (this.ProductsSelected != null)
            {
                this.ProductsSelected(chosen);
            }
            this.Close();
        }

        internal delegate void ProductsSelectedHandler(List<Product> 选定商品集);

        internal delegate List<Product> ExcludedProductsProvider();
    }
}
