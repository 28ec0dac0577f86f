/*
 * A Windows Forms user control that pairs a category tree with a product grid. The constructor
 * creates the product repository, receipt builder, category catalog and empty collections, then
 * builds the designer controls. Add and delete clicks go to AddCategory and DeleteCategory, and
 * choosing a tree node reloads the tree from that node's trimmed text. Row painting hands header
 * drawing to a helper, and disposal releases loadedResource when one is held.
 */
using Categories;
using CategoryData;
using ComponentFactory.Krypton.Toolkit;
using ImportConfig;
using SalesReceipts;
using SkenuoBlocs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Inventory2
{
	internal partial class CategoryTreeControl : UserControl
	{
		private object titleLabel;

		private ArrayList xmlTargetPath;

		private BindingSource productSource;

		private ProductRepository dataProvider;

		private object dataService;

		private object commandButton;

		private object headerPanel;

		private object footerPanel;

		private object statusLabel;

		private object pageSizeBox;

		private object exportHandler;

		private KryptonDataGridView productGrid;

		private object loadedResource;

		private object exportButton2;

		private object printButton;

		private object filterBox;

		private object sortBox;

		private List<CategoryItem> items;

		private SaveFileDialog filePath;

		private object gridView;

		private KryptonSplitContainer titleNode;

		private object prevButton;

		private object dateFromPicker;

		private object dateToPicker;

		private object exportFormat;

		private object reportTitle;

		private object userName;

		private object logoImage;

		private object toolTip;

		private object contextMenu;

		private object menuStrip;

		private object errorLabel;

		private object progressBar;

		private object timer;

		private object cancelButton;

		private object okButton;

		private object languageBox;

		private object themeBox;

		private object zoomBox;

		private object columnWidths;

		private object columnHeaders;

		private object rowHeight;

		private object selectionModel;

		private object selectedRows;

		private object searchResults;

		private object tabPanel;

		private object dialogHost;

		private object emptyMessage;

		private object borderPanel;

		private object scrollBar;

		private ToolStripStatusLabel countLabel;

		private ToolStripStatusLabel countLabel2;

		private ToolStripTextBox searchBox;

		private TreeView treeView;

		private object itemProvider;

		private DataGridViewColumn nameColumn;

		private DataGridViewColumn unitColumn;

		private DataGridViewColumn codeColumn;

		private object exportDialog;

		private object printDialog;

		private DataGridViewColumn brandColumn;

		private object iconList;

		private DataGridViewColumn purchasePriceColumn;

		private DataGridViewColumn categoryColumn;

		private DataGridViewColumn quantityColumn;

		private object lastSearch;

		private DataGridViewColumn colorColumn;

		private DataGridViewColumn retailPriceColumn;

		private DataGridViewColumn specColumn;

		private object layoutPanel;

		private object footerLabel;

		internal event RefreshHandler PageChanged;

		internal CategoryTreeControl()
		{
			xmlTargetPath = new ArrayList();
			dataProvider = new ProductRepository();
			dataService = new ReceiptBuilder();
			// exportHandler and loadedResource start as null, and Dispose relies on that null to
			// skip releasing a resource that was never loaded.
			exportHandler = null;
			loadedResource = null;
			items = new List<CategoryItem>();
			gridView = new SkDataGridView();
			itemProvider = new CategoryCatalog();
			// Every field above is assigned before InitializeComponent runs, so none of them is
			// still unset when it executes.
			InitializeComponent();
		}

		private void OnDeleteNodeClick(object e, EventArgs o)
		{
			DeleteCategory();
		}

		private void OnAddNodeClick(object e, EventArgs o)
		{
			AddCategory();
		}

		private void OnRowSelected(object e, EventArgs o)
		{
			// The result of TrimText is cast to string, so a null passes through but any other
			// non-string value throws InvalidCastException.
			LoadCategoryTree((string)TrimText(GetNodeText(GetSelectedNode(treeView))));
		}

		private void OnRowPostPaint(object e, DataGridViewRowPostPaintEventArgs o)
		{
			// The SkDataGridView made in the constructor is passed with the visible productGrid
			// and the paint arguments, so the helper can draw the header after the row is painted.
			PaintRowHeader(gridView, productGrid, o);
		}

		protected override void Dispose(bool e)
		{
			// The resource is released only on an explicit dispose (e true) and only when it is
			// not null. It must implement IDisposable, or the cast throws.
			if (e && loadedResource != null)
			{
				((IDisposable)loadedResource).Dispose();
			}
			base.Dispose(e);
		}
	}
}
