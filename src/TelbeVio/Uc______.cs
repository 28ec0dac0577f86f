using SkenuoBlocs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace TelbeVio {
    public partial class Uc商品进出明细 : UserControl {
        private BindingSource DetailBindingSource;

        private BindingSource GoodsBindingSource;

        private BindingSource TransferBindingSource;

        private ComponentFactory.Krypton.Toolkit.KryptonButton queryButton;

        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny queryButtonSpec;

        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView DetailGrid;

        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView GoodsGrid;

        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView TransferGrid;

        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker EndDatePicker;

        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker StartDatePicker;

        private IContainer components = null;

        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox criteriaGroupBox;

        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox resultGroupBox;

        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox summaryGroupBox;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel dateRangeLabel;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel productCodeLabel;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel totalQuantityLabel;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel totalAmountLabel;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel stockLabel;

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer mainSplitContainer;

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer detailSplitContainer;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel TotalCountLabel;

        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel printLink;

        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel exportLink;

        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel refreshLink;

        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel closeLink;

        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel clearLink;

        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel addLink;

        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel deleteLink;

        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel editLink;

        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel helpLink;

        private SkDataGridView productGrid = new SkDataGridView();

        private SkDateTime dateHelper = new SkDateTime();

        private SkSecurity securityService = new SkSecurity();

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer gridSplitContainer;

        private StatusStrip statusStrip;

        private ToolStripMenuItem fileMenuItem;

        private ToolStripMenuItem editMenuItem;

        private ToolStripSeparator firstSeparator;

        private ToolStripSeparator secondSeparator;

        private ToolStripSeparator thirdSeparator;

        private ToolStripStatusLabel userStatusLabel;

        private ToolStripStatusLabel dateStatusLabel;

        private ToolStripStatusLabel recordCountLabel;

        private ToolStripStatusLabel GoodsTotalLabel;

        private ToolStripStatusLabel TransferTotalLabel;

        private ToolStripStatusLabel DetailTotalLabel;

        private ComponentFactory.Krypton.Toolkit.KryptonTextBox SearchBox;

        private XmlDocument configDocument = new XmlDocument();

        private DataGridViewTextBoxColumn column01;

        private DataGridViewTextBoxColumn column02;

        private DataGridViewTextBoxColumn column03;

        private DataGridViewTextBoxColumn column04;

        private DataGridViewTextBoxColumn column05;

        private DataGridViewTextBoxColumn column06;

        private DataGridViewTextBoxColumn column07;

        private DataGridViewTextBoxColumn column08;

        private ToolStripMenuItem reportMenuItem;

        private DataGridViewTextBoxColumn column09;

        private DataGridViewTextBoxColumn column10;

        private DataGridViewTextBoxColumn column11;

        private DataGridViewTextBoxColumn column12;

        private DataGridViewTextBoxColumn column13;

        private DataGridViewTextBoxColumn column14;

        private DataGridViewTextBoxColumn column15;

        private DataGridViewTextBoxColumn column16;

        private DataGridViewTextBoxColumn column17;

        private ToolStripSeparator fourthSeparator;

        private ToolStripMenuItem helpMenuItem;

        private DataGridViewTextBoxColumn column18;

        private DataGridViewTextBoxColumn column19;

        private DataGridViewTextBoxColumn column20;

        private DataGridViewTextBoxColumn column21;

        private DataGridViewTextBoxColumn column22;

        private DataGridViewTextBoxColumn column23;

        private DataGridViewTextBoxColumn column24;

        private DataGridViewTextBoxColumn column25;

        private DataGridViewTextBoxColumn column26;

        private DataGridViewTextBoxColumn column27;

        private DataGridViewTextBoxColumn column28;

        private DataGridViewTextBoxColumn column29;

        public Uc商品进出明细() {
            InitializeComponent();
        }

        /// <summary>
        /// Reruns the report with whatever dates and product code are currently on screen; nothing
        /// is cached between runs.
        /// </summary>
        private void OnRefreshClick(object sender, EventArgs e) {
            RefreshReport();
        }

        private void OnSelectProductsClick(object sender, EventArgs e) {
            OpenProductSelector();
        }

        /// <summary>
        /// All three grids share the one productGrid helper for row painting, so a change in
        /// PaintGridRow affects the detail, goods and transfer grids alike.
        /// </summary>
        private void OnPrimaryGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            PaintGridRow(productGrid, DetailGrid, e);
        }

        private void OnSecondaryGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            PaintGridRow(productGrid, GoodsGrid, e);
        }

        private void OnTertiaryGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            PaintGridRow(productGrid, TransferGrid, e);
        }

        /// <summary>
        /// Only the designer container is disposed here; the Sk helpers and configDocument created
        /// in field initializers are not released by this override.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each preset writes both pickers before refreshing, so the report always runs on the new
        /// start and end together rather than on a half-updated range.
        /// </summary>
        private void OnPeriodPresetOne(object sender, EventArgs e) {
            StartDatePicker.Value = GetPresetOneStart(dateHelper);
            EndDatePicker.Value = GetPresetOneEnd(dateHelper);
            RefreshReport();
        }

        private void OnPeriodPresetTwo(object sender, EventArgs e) {
            StartDatePicker.Value = GetPresetTwoStart(dateHelper);
            EndDatePicker.Value = GetPresetTwoEnd(dateHelper);
            RefreshReport();
        }

        private void OnPeriodPresetThree(object sender, EventArgs e) {
            StartDatePicker.Value = GetPresetThreeStart(dateHelper);
            EndDatePicker.Value = GetPresetThreeEnd(dateHelper);
            RefreshReport();
        }

        private void OnPeriodPresetFour(object sender, EventArgs e) {
            StartDatePicker.Value = GetPresetFourStart(dateHelper);
            EndDatePicker.Value = GetPresetFourEnd(dateHelper);
            RefreshReport();
        }

        /// <summary>
        /// This preset gives a one-day range: start and end are the same date, so the report covers
        /// that single day.
        /// </summary>
        private void OnPeriodPresetFive(object sender, EventArgs e) {
            DateTime date = GetPresetFiveDate(dateHelper);
            EndDatePicker.Value = date;
            StartDatePicker.Value = date;
            RefreshReport();
        }

        /// <summary>
        /// Single-day preset, like the one above: start and end get the same date.
        /// </summary>
        private void OnPeriodPresetSix(object sender, EventArgs e) {
            DateTime date = GetPresetSixDate(dateHelper);
            EndDatePicker.Value = date;
            StartDatePicker.Value = date;
            RefreshReport();
        }

        private void OnPeriodPresetSeven(object sender, EventArgs e) {
            StartDatePicker.Value = GetPresetSevenStart(dateHelper);
            EndDatePicker.Value = GetPresetSevenEnd(dateHelper);
            RefreshReport();
        }

        private void OnPeriodPresetEight(object sender, EventArgs e) {
            StartDatePicker.Value = GetPresetEightStart(dateHelper);
            EndDatePicker.Value = GetPresetEightEnd(dateHelper);
            RefreshReport();
        }

        /// <summary>
        /// Single-day preset: start and end get the same date.
        /// </summary>
        private void OnPeriodPresetNine(object sender, EventArgs e) {
            DateTime date = GetPresetNineDate(dateHelper);
            EndDatePicker.Value = date;
            StartDatePicker.Value = date;
            RefreshReport();
        }

        /// <summary>
        /// A new picker is built on every call, so the ProductsSelected subscription below is
        /// attached once per dialog and does not pile up across openings.
        /// </summary>
        private void OpenProductSelector() {
            Catalog.CatalogEntry entry = new Catalog.CatalogEntry();
            // The entry is marked as a product lookup before the picker sees it, because the
            // picker is constructed from this entry.
            SetItemKind(entry, QueryModes.ItemKind.Product);
            Callbacks.ProductPickerForm picker = new Callbacks.ProductPickerForm(entry);
            picker.ProductsSelected += new Callbacks.ProductPickerForm.ProductsSelectedHandler(OnProductsSelected);
            // ShowDialog is modal, so OnProductsSelected runs while this method is still waiting,
            // before the dialog closes.
            picker.ShowDialog(this);
        }

        /// <summary>
        /// Only the first selected product is used; any further products in the list are ignored.
        /// An empty list would throw on index 0, so the picker must raise this event with at least
        /// one product.
        /// </summary>
        private void OnProductsSelected(List<Inventory6.Product> 选定商品集) {
            // Only the code goes into the search box; the report is not refreshed here, so the
            // user still has to run it.
            SearchBox.Text = 选定商品集[0].编码;
        }
    }
}
