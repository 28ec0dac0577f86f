/*
 * A user control that holds a date range, a search box and three grids for a report. Each period
 * preset handler fills StartDatePicker and EndDatePicker from the shared dateHelper and then calls
 * RefreshReport, which is the same call the refresh button makes. The product selector opens a
 * modal picker whose selection callback writes a product code into SearchBox, where a later
 * refresh can pick it up. The three row post-paint handlers each pass the shared rowPainter and
 * their own grid to DrawRowNumbers.
 */
using SkenuoBlocs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace TelbeVio {
    public partial class Uc商品进出明细 : UserControl {
        private SkDataGridView rowPainter = new SkDataGridView();

        /// <summary>
        /// Every period preset handler passes this one instance to its date helper.
        /// </summary>
        private SkDateTime dateHelper = new SkDateTime();

        private SkSecurity securityService = new SkSecurity();

        private XmlDocument configDocument = new XmlDocument();

        public Uc商品进出明细() {
            InitializeComponent();
        }

        private void OnRefreshClick(object sender, EventArgs e) {
            RefreshReport();
        }

        private void OnSelectProductsClick(object sender, EventArgs e) {
            OpenProductSelector();
        }

        /// <summary>
        /// All three grids share the one rowPainter helper for row painting, so a change in
        /// DrawRowNumbers affects the detail, goods and sales grids alike.
        /// </summary>
        private void OnPrimaryGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            DrawRowNumbers(rowPainter, DetailGrid, e);
        }

        private void OnSecondaryGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            DrawRowNumbers(rowPainter, GoodsGrid, e);
        }

        private void OnTertiaryGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            DrawRowNumbers(rowPainter, SalesGrid, e);
        }

        protected override void Dispose(bool disposing) {
            // components is the designer container and is disposed only when disposing is true,
            // while base.Dispose runs in either case.
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void OnPeriodPresetOne(object sender, EventArgs e) {
            // Range presets set the start and end from paired helpers and then refresh, so the
            // report shows the new range without a separate click on the refresh button.
            StartDatePicker.Value = GetQuarterStart(dateHelper);
            EndDatePicker.Value = GetQuarterEnd(dateHelper);
            RefreshReport();
        }

        private void OnPeriodPresetTwo(object sender, EventArgs e) {
            StartDatePicker.Value = GetYearStart(dateHelper);
            EndDatePicker.Value = GetYearEnd(dateHelper);
            RefreshReport();
        }

        private void OnPeriodPresetThree(object sender, EventArgs e) {
            StartDatePicker.Value = GetMonthStart(dateHelper);
            EndDatePicker.Value = GetMonthEnd(dateHelper);
            RefreshReport();
        }

        private void OnPeriodPresetFour(object sender, EventArgs e) {
            StartDatePicker.Value = GetWeekStart(dateHelper);
            EndDatePicker.Value = GetWeekEnd(dateHelper);
            RefreshReport();
        }

        private void OnPeriodPresetFive(object sender, EventArgs e) {
            // Single-day presets read one date and assign it to both pickers, so start equals end
            // and the range covers just that day.
            DateTime date = GetToday(dateHelper);
            EndDatePicker.Value = date;
            StartDatePicker.Value = date;
            RefreshReport();
        }

        private void OnPeriodPresetSix(object sender, EventArgs e) {
            DateTime date = GetDayBeforeYesterday(dateHelper);
            EndDatePicker.Value = date;
            StartDatePicker.Value = date;
            RefreshReport();
        }

        private void OnPeriodPresetSeven(object sender, EventArgs e) {
            StartDatePicker.Value = GetPreviousMonthStart(dateHelper);
            EndDatePicker.Value = GetPreviousMonthEnd(dateHelper);
            RefreshReport();
        }

        private void OnPeriodPresetEight(object sender, EventArgs e) {
            StartDatePicker.Value = GetPreviousWeekStart(dateHelper);
            EndDatePicker.Value = GetPreviousWeekEnd(dateHelper);
            RefreshReport();
        }

        private void OnPeriodPresetNine(object sender, EventArgs e) {
            DateTime date = GetYesterday(dateHelper);
            EndDatePicker.Value = date;
            StartDatePicker.Value = date;
            RefreshReport();
        }

        private void OpenProductSelector() {
            Catalog.CatalogEntry entry = new Catalog.CatalogEntry();
            // The entry is marked with the product kind before the picker receives it through its
            // constructor.
            SetTypedItemKind(entry, QueryModes.ItemKind.Product);
            Callbacks.ProductPickerForm picker = new Callbacks.ProductPickerForm(entry);
            // Subscribe before ShowDialog, because the modal dialog blocks on the next line and a
            // handler added after it would miss any selection made inside it.
            picker.ProductsSelected += new Callbacks.ProductPickerForm.ProductsSelectedHandler(OnProductsSelected);
            picker.ShowDialog(this);
        }

        private void OnProductsSelected(List<Inventory6.Product> 选定商品集) {
            // Only the first selected product's 编码 is copied into SearchBox, any further selected
            // products are ignored, and no refresh is triggered here.
            SearchBox.Text = 选定商品集[0].编码;
        }
    }
}
