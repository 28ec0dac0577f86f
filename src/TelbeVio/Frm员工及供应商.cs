/*
 * Backs a form with a supplier grid and a staff grid plus matching detail text boxes. On load it
 * refreshes the binding list and then the grid. Pressing a mouse button on a cell in either grid
 * copies the first selected row into that grid's text boxes, finding each cell by a column name
 * from StringTable. Both grids' row post-paint handlers pass the shared mainGrid2 helper to
 * DrawRowNumbers. DeleteSelectedRecords needs a selection in listGrid and a Yes answer. It then
 * hands each selected staff record's id to SetCurrentPage and refreshes the binding list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using SkenuoBlocs;
using Contacts;
using ContactData;
using Localization;
using SupplierModels;

namespace TelbeVio
{
	public partial class Frm员工及供应商 : KryptonForm
	{
        private BindingSource bindingSource;
        private BindingSource recordBindingSource;
        /// <summary>
        /// This repository and dataSourceProvider are separate instances of different types; only
        /// dataSourceProvider is used by the delete path below.
        /// </summary>
        private ContactRepository dataService = new ContactRepository();
        private Supplier currentEntry;
        private ContactRecord currentStaff;
        private ContactDataAccess.ContactRepository dataSourceProvider = new ContactDataAccess.ContactRepository();
        private KryptonDataGridView mainGrid;
        private KryptonDataGridView listGrid;
        private ErrorProvider errorProvider;
        private IContainer components = null;
        private KryptonLabel codeLabel;
        private KryptonLabel nameLabel;
        private KryptonLabel phoneLabel;
        private KryptonLabel addressLabel;
        private KryptonLabel contactLabel;
        private KryptonLabel dutyLabel;
        private KryptonLabel remarkLabel;
        private KryptonLabel statusLabel;
        private KryptonLabel bankLabel;
        private KryptonLabel accountLabel;
        private KryptonPanel detailPanel;
        private KryptonLabel searchLabel;
        /// <summary>
        /// Created once here and passed to DrawRowNumbers by both the supplier and the staff
        /// post-paint handlers, so the two grids share this one instance.
        /// </summary>
        private SkDataGridView mainGrid2 = new SkDataGridView();
        private TabControlEx mainTabControl;
        private TabPage staffTab;
        private TabPage supplierTab;
        private ToolStrip supplierToolStrip;
        private ToolStrip personToolStrip;
        private ToolStripSeparator supplierSeparator1;
        private ToolStripSeparator supplierSeparator2;
        private ToolStripSeparator personSeparator1;
        private ToolStripSeparator personSeparator2;
        private ToolStripButton supplierAddButton;
        private ToolStripButton supplierEditButton;
        private ToolStripButton supplierDeleteButton;
        private ToolStripButton personAddButton;
        private ToolStripButton personEditButton;
        private ToolStripButton personDeleteButton;
        private KryptonTextBox codeTextBox;
        private KryptonTextBox supplierAddressTextBox;
        private KryptonTextBox supplierPhoneTextBox;
        private KryptonTextBox supplierContactTextBox;
        private KryptonTextBox supplierNameTextBox;
        private KryptonTextBox staffRemarkTextBox;
        private KryptonTextBox staffCodeTextBox;
        private KryptonTextBox staffAddressTextBox;
        private KryptonTextBox staffPhoneTextBox;
        private KryptonTextBox staffNameTextBox;
        private KryptonTextBox staffDutyTextBox;
        private DataGridViewTextBoxColumn codeColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn phoneColumn;
        private DataGridViewTextBoxColumn contactColumn;
        private DataGridViewTextBoxColumn addressColumn;
        private DataGridViewTextBoxColumn emailColumn;
        private DataGridViewTextBoxColumn remarkColumn;
        private DataGridViewTextBoxColumn dutyColumn;
        private DataGridViewTextBoxColumn bankColumn;
        private DataGridViewTextBoxColumn accountColumn;
        private DataGridViewTextBoxColumn statusColumn;
        private DataGridViewTextBoxColumn createdColumn;
        private DataGridViewTextBoxColumn updatedColumn;
        private DataGridViewTextBoxColumn employeeNameColumn;
        private DataGridViewTextBoxColumn resignedColumn;
        private KryptonTextBox supplierRemarkTextBox;
        private KryptonLabel hireDateLabel;
        private KryptonLabel numberLabel;
        private ToolStripButton addButton;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Frm员工及供应商()
        {
            // Builds the controls before LoadXmlConfig runs.
            this.InitializeComponent();
            this.LoadXmlConfig();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: managed components are released only on an explicit
            // Dispose, not from the finalizer path, and the base class always gets its call.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormLoaded(object e, EventArgs o)
        {
            // The binding list is refreshed before the grid is redrawn.
            this.RefreshBindingList();
            this.RefreshGrid();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSupplierGridCellMouseDown(object e, DataGridViewCellMouseEventArgs o)
		{
            // When this StringTable flag is set, the text boxes keep their current values.
            if (StringTable.IsFlagSet(72))
            {
                return;
            }
            // With nothing selected, SelectedRows[0] would throw, so the handler returns first.
            if (mainGrid.SelectedRows.Count == 0)
            {
                return;
            }
            // SelectedRows[0] is the first entry of the selection collection, so with several rows
            // selected it need not be the row under the mouse.
            DataGridViewRow dataGridViewRow = mainGrid.SelectedRows[0];
            // Convert.ToString turns a null or DBNull cell value into an empty string, so blank
            // cells clear the box instead of throwing. A column name that is not in the grid makes
            // the Cells indexer throw ArgumentException.
            supplierNameTextBox.Text = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(14870)].Value);
            supplierContactTextBox.Text = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(14884)].Value);
            supplierPhoneTextBox.Text = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(14900)].Value);
            supplierAddressTextBox.Text = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(14914)].Value);
            supplierRemarkTextBox.Text = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(14928)].Value);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSupplierGridRowPostPaint(object e, DataGridViewRowPostPaintEventArgs o)
        {
            DrawRowNumbers(mainGrid2, mainGrid, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPersonGridCellMouseDown(object e, DataGridViewCellMouseEventArgs o)
        {
            // Same guard pattern as the supplier handler, but it checks a different StringTable
            // flag.
            if (StringTable.IsFlagSet(76))
            {
                return;
            }
            if (listGrid.SelectedRows.Count == 0)
            {
                return;
            }
            DataGridViewRow dataGridViewRow = listGrid.SelectedRows[0];
            // Fills the six staff boxes from listGrid, using the same empty-string handling for
            // null or DBNull cells.
            staffNameTextBox.Text = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(14942)].Value);
            staffCodeTextBox.Text = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(14954)].Value);
            staffPhoneTextBox.Text = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(14966)].Value);
            staffDutyTextBox.Text = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(14978)].Value);
            staffAddressTextBox.Text = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(14990)].Value);
            staffRemarkTextBox.Text = Convert.ToString(dataGridViewRow.Cells[StringTable.GetString(15002)].Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPersonGridRowPostPaint(object e, DataGridViewRowPostPaintEventArgs o)
        {
            DrawRowNumbers(mainGrid2, listGrid, o);
        }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DeleteSelectedRecords()
		{
			// When this flag is set, the method returns silently without showing any message.
			if (StringTable.IsFlagSet(80))
			{
				return;
			}
			// With no rows selected, the user gets an OK-only warning and nothing is changed.
			if (listGrid.SelectedRows.Count == 0)
			{
                ShowMessage(StringTable.GetString(15014), StringTable.GetString(15048), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

            // Any answer other than Yes, including closing the box, leaves every record as it is.
            if (ShowMessage(StringTable.GetString(15058), StringTable.GetString(15090), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
			{
				return;
			}
				try
				{
					// ReadSelectedStaff is read in full into a list before the loop, so the loop
					// walks a fixed set of records.
					List<ContactRecord> list = new List<ContactRecord>(ReadSelectedStaff());
					foreach (ContactRecord current in list)
					{
						// Each record's id goes to SetCurrentPage together with
						// dataSourceProvider. If one call throws, the remaining records are
						// skipped and the refresh below does not run.
						SetCurrentPage(dataSourceProvider, GetEntityId(current));
					}
					// Runs once, after every selected record has been handled.
					this.RefreshBindingList();
				}
				catch (Exception ex)
				{
					// Exceptions from reading the selection, from any per-record call or from the
					// refresh all end up here.
					ReleaseHandle(ex);
				}
		}
	}
}
