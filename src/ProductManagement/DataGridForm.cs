/*
 * A Krypton form that hosts a data grid and routes its events to shared helper methods. The
 * constructor creates the helper objects and an empty item list, then builds the designer
 * controls. Load hands off to InitializeGrid, and every cell change and form validation calls
 * RebuildRows. Row painting goes through PaintRowHeader, and closing the form calls
 * SaveColumnWidths.
 */
using ComponentFactory.Krypton.Toolkit;
using GemBox.Spreadsheet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Categories;
using ImportConfig;
using CategoryData;
using SkenuoBlocs;
namespace ProductManagement
{
    internal partial class DataGridForm : KryptonForm    
	{
		#region 变量
		private object control1;
		private object dataSource;
		private object valueReader;
		private object control2;

		private object invokeTarget;
		private KryptonDataGridView grid;
		private IContainer components;
		private object control3;
		private object control4;

		private object control5;
		private List<CategoryItem> items;
		private object skDataGridView;
		private object resources;
		private SkValidate skValidate;
		private object control6;

		private object control7;
		private object control8;
		private object control9;
		private object control10;
		private object control11;

		private object control12;
		private object control13;
		private object control14;
		private object control15;
		private object control16;

		private object control17;
		private object control18;
		private object control19;
		private object control20;
		private object control21;

		private object control22;
		private object control23;
		private object control24;
		private object control25;
		private object control26;

		private object control27;
		private object control28;
		private object control29;
		private object control30;
		private object control31;

		private object control32;
		private object control33;
		private object control34;
		private object control35;
		private object control36;

		private object control37;
		private object control38;
		private object control39;
		private object control40;
		#endregion
		#region 构造函数
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DataGridForm()
		{
			// The helpers are assigned before InitializeComponent, so they already exist when it
			// runs.
			dataSource = new CategoryCatalog();
			valueReader = new ProductRepository();
			skDataGridView = new SkDataGridView();
			resources = new SkSecurity();
			skValidate = new SkValidate();

			invokeTarget = null;
			// Dispose checks components for null, so leaving it null here is allowed.
			components = null;
			// Starting with an empty list rather than null lets code iterate items before any data
			// has been loaded.
			items = new List<CategoryItem>();
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Validation and cell edits both end up in the same RebuildRows call, so either event
		/// rebuilds the rows.
		/// </summary>
		private void DataGridForm_Validating(object sender, CancelEventArgs e)
		{
			RebuildRows();
		}

		private void DataGridView_CellChanged(object sender, DataGridViewCellEventArgs e)
		{
			RebuildRows();
		}

		private void DataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// This runs after each row is drawn, so anything PaintRowHeader draws sits on top of
			// the default row painting.
			PaintRowHeader(skDataGridView, grid, e);
		}

		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose (disposing is true) and
			// only if the container was ever created.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void DataGridForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			SaveColumnWidths();
		}

		private void DataGridForm_Load(object sender, EventArgs e)
		{
			// Load fires after the constructor and InitializeComponent have finished, so the grid
			// setup sees fully built controls.
			InitializeGrid();
		}
    }
}
