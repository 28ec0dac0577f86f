using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Data.Connections;
using Importing;
using Localization;
using Purchasing.Receipts;
using SkenuoBlocs;

namespace App.ProductSelection
{
    /// <summary>
    /// The purchase receipt page's lost layout (进货单): the tool bar, the header (number, date, supplier, staff,
    /// remark, status), the code box, the line grid and the count and amount labels below it.
    /// </summary>
    internal partial class ProductEditor : UserControl
    {
        private IContainer components;

        private ReceiptRepository dataSource;
        private SearchEngines.ProductRepository filterEngine;
        private StoreTransactions gridControl;
        private ContactData.ContactRepository productSource;
        private ContactDataAccess.ContactRepository pageSource;
        private ImportConfig.ProductRepository selectionBinder;
        private SqlCeDatabaseManager sourceTable;
        private SkDataGridView rowNumbers;
        private ProductAction listField;

        private KryptonTextBox orderNumberField;
        private KryptonDateTimePicker dateField;
        private KryptonComboBox supplierField;
        private KryptonComboBox keyField;
        private KryptonTextBox remarkField;
        private KryptonLabel auditStatusLabel;
        private KryptonTextBox keyword;
        private KryptonDataGridView itemsSource;
        private ToolStripStatusLabel quantityTotalLabel;
        private ToolStripStatusLabel amountTotalLabel;

        private DataGridViewColumn codeColumn;
        private DataGridViewColumn nameColumn;
        private DataGridViewColumn specColumn;
        private DataGridViewColumn colorColumn;
        private DataGridViewColumn unitColumn;
        private DataGridViewColumn purchasePriceColumn;
        private DataGridViewColumn quantityColumn;
        private DataGridViewColumn amountColumn;
        private DataGridViewColumn retailPriceColumn;

        private ToolStripItem saveEnabled;
        private ToolStripItem refreshEnabled;
        private ToolStripItem deleteEnabled;
        private ToolStripItem printEnabled;
        private ToolStripItem editEnabled;
        private ToolStripItem exportEnabled;
        private ToolStripItem deleteRowsMenuItem;

        /// <summary>Raised once a receipt has been saved and audited: its stock is booked.</summary>
        internal event ProductAction ReceiptSaved
        {
            add { listField = (ProductAction)CombineHandlers(listField, value); }
            remove { listField = (ProductAction)RemoveHandler(listField, value); }
        }

        internal ProductEditor()
        {
            dataSource = new ReceiptRepository();
            filterEngine = new SearchEngines.ProductRepository();
            gridControl = new StoreTransactions();
            productSource = new ContactData.ContactRepository();
            pageSource = new ContactDataAccess.ContactRepository();
            selectionBinder = new ImportConfig.ProductRepository();
            sourceTable = new SqlCeDatabaseManager();
            rowNumbers = new SkDataGridView();
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ToolStrip toolStrip = new ToolStrip();
            TableLayoutPanel header = new TableLayoutPanel();
            ContextMenuStrip gridMenu = new ContextMenuStrip(components);
            StatusStrip statusStrip = new StatusStrip();
            orderNumberField = new KryptonTextBox();
            dateField = new KryptonDateTimePicker();
            supplierField = new KryptonComboBox();
            keyField = new KryptonComboBox();
            remarkField = new KryptonTextBox();
            auditStatusLabel = new KryptonLabel();
            keyword = new KryptonTextBox();
            itemsSource = new KryptonDataGridView();
            quantityTotalLabel = new ToolStripStatusLabel();
            amountTotalLabel = new ToolStripStatusLabel();

            saveEnabled = new ToolStripButton("保存", null, OnSaveClicked);
            refreshEnabled = new ToolStripButton("审核", null, OnAuditClicked);
            deleteEnabled = new ToolStripButton("删除单号", null, OnDeleteReceiptClicked);
            printEnabled = new ToolStripButton("选择", null, OnSelectClicked);
            editEnabled = new ToolStripButton("添加", null, OnAddClicked);
            exportEnabled = new ToolStripButton("删除", null, OnDeleteClicked);
            deleteRowsMenuItem = new ToolStripMenuItem("删除", null, OnDeleteMenuClicked);
            toolStrip.Items.AddRange(new ToolStripItem[] {
                new ToolStripButton("新增", null, OnNewClicked),
                new ToolStripButton("打开", null, OnOpenClicked),
                saveEnabled,
                refreshEnabled,
                deleteEnabled,
                new ToolStripSeparator(),
                printEnabled,
                editEnabled,
                exportEnabled,
                new ToolStripSeparator(),
                new ToolStripButton("进货统计", null, OnStatisticsClicked)});
            gridMenu.Items.Add(deleteRowsMenuItem);

            orderNumberField.ReadOnly = true;
            supplierField.DropDownStyle = ComboBoxStyle.DropDownList;
            keyField.DropDownStyle = ComboBoxStyle.DropDownList;
            keyword.KeyPress += OnKeyPressed;
            header.ColumnCount = 6;
            header.AutoSize = true;
            header.Dock = DockStyle.Top;
            Control[] cells = {
                new KryptonLabel { Text = "单号" }, orderNumberField, new KryptonLabel { Text = "日期" }, dateField, new KryptonLabel { Text = "供应商" }, supplierField,
                new KryptonLabel { Text = "操作员" }, keyField, new KryptonLabel { Text = "备注" }, remarkField, auditStatusLabel, new Control(),
                new KryptonLabel { Text = "商品编码" }, keyword };
            foreach (Control cell in cells)
            {
                cell.Dock = DockStyle.Fill;
                header.Controls.Add(cell);
            }

            // The line columns in the order of the rows written to them; each is named as the save reads it.
            string[] members = { "ID", "编码", "名称", "规格型号", "颜色", "单位", "进货价", "数量", "金额", "零售价", "类别", "品牌" };
            int[] names = { 0, 55266, 55274, 55282, 55294, 55312, 55302, 55320, 55328, 55336, 55346, 55354 };
            DataGridViewColumn[] columns = new DataGridViewColumn[members.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i] = new DataGridViewTextBoxColumn { HeaderText = members[i], Name = i == 0 ? members[0] : StringTable.Get(names[i]), ReadOnly = true };
            }
            columns[0].Visible = false;
            codeColumn = columns[1];
            nameColumn = columns[2];
            specColumn = columns[3];
            colorColumn = columns[4];
            unitColumn = columns[5];
            purchasePriceColumn = columns[6];
            quantityColumn = columns[7];
            amountColumn = columns[8];
            retailPriceColumn = columns[9];
            purchasePriceColumn.ReadOnly = false;
            quantityColumn.ReadOnly = false;
            itemsSource.Columns.AddRange(columns);
            itemsSource.Dock = DockStyle.Fill;
            itemsSource.AllowUserToAddRows = false;
            itemsSource.AllowUserToDeleteRows = false;
            itemsSource.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            itemsSource.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            itemsSource.ContextMenuStrip = gridMenu;
            itemsSource.CellEndEdit += delegate (object sender, DataGridViewCellEventArgs e) { OnGridCellClick(e); ComputeTotals(); };
            itemsSource.RowsAdded += delegate { ComputeTotals(); };
            itemsSource.RowsRemoved += delegate { ComputeTotals(); };
            itemsSource.CellFormatting += delegate (object sender, DataGridViewCellFormattingEventArgs e) { FormatCellValue(e); };
            itemsSource.RowPostPaint += delegate (object sender, DataGridViewRowPostPaintEventArgs e) { DrawRowNumber(rowNumbers, itemsSource, e); };

            statusStrip.Items.AddRange(new ToolStripItem[] { new ToolStripStatusLabel("数量"), quantityTotalLabel, new ToolStripStatusLabel("金额"), amountTotalLabel });

            Controls.Add(itemsSource);
            Controls.Add(header);
            Controls.Add(toolStrip);
            Controls.Add(statusStrip);
            Size = new Size(900, 600);
            Load += OnLoadCompleted;
        }
    }
}
