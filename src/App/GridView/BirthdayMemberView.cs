/*
 * A Windows Forms user control that shows members in a Krypton data grid and keeps fields for text
 * columns covering card number, name, phone, level, points, spending, birthday, card issue date
 * and remark, plus a status label for a total amount. Row painting is delegated: each row's
 * post-paint event hands the helper grid, the visible grid and the event arguments to a shared
 * painting routine. The constructor builds the children, and disposal releases the component
 * container.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using SkenuoBlocs;
using Data;
namespace App.GridView
{
	internal partial class BirthdayMemberView: UserControl
	{
		private BindingSource memberBindingSource = null;
		private object headerCaption = null;
		/// <summary>
		/// Field initializers run before the constructor body, so every control instance gets its
		/// own repository even before its components are built.
		/// </summary>
		private MemberRepository dataSource = new MemberRepository();
		private object sortOrder = null;
		private ProgressHandler progressHandler = null;
		private KryptonDataGridView memberGrid = null;
		/// <summary>
		/// Designer-style component container; it is released in Dispose only when it was created.
		/// </summary>
		private System.ComponentModel.IContainer resourceHandle = null;
		private object searchText = null;
		private object pageIndex = null;
		private object pageSize = null;
		private object filterExpression = null;
		private SaveFileDialog saveFileDialog = null;
		/// <summary>
		/// Created eagerly so it is never null when passed as the first argument to PaintGridRow
		/// alongside memberGrid.
		/// </summary>
		private SkDataGridView dataGrid = new SkDataGridView();
		private object columnWidths = null;
		private object toolTipText = null;
		private object statusLabel = null;
		private object exportPath = null;
		private object lastRefresh = null;
		private object zoomLevel = null;
		private object themeName = null;
		private object undoStack = null;
		private object redoStack = null;
		private object isDirty = null;
		private object borderColor = null;
		private object fontFamily = null;
		private object rowHeight = null;
		private object scrollOffset = null;
		private object hoverIndex = null;
		private object selectionMode = null;
		private object contextMenu = null;
		private object toolbarButtons = null;
		private object filterPanel = null;
		private object sortPanel = null;
		private object exportButton = null;
		private object refreshTimer = null;
		private object loadingFlag = null;
		private object layoutPanel = null;
		private object headerPanel = null;
		private object keyboardHook = null;
		private object clipboardText = null;
		private object validationRules = null;
		private object lookupTable = null;
		private object cultureInfo = null;
		private object userPreferences = null;
		private object printSettings = null;
		private object pageHeader = null;
		private object footerPanel = null;
		private object tooltipProvider = null;
		private object animationTimer = null;
		private object nameBox = null;
		private ToolStripStatusLabel totalAmountLabel = null;
		private object phoneBox = null;
		private DataGridViewTextBoxColumn cardIssueDateColumn = null;
		private DataGridViewTextBoxColumn remarkColumn = null;
		private DataGridViewTextBoxColumn levelColumn = null;
		private DataGridViewTextBoxColumn phoneColumn = null;
		private DataGridViewTextBoxColumn pointsColumn = null;
		private DataGridViewTextBoxColumn cardNoColumn = null;
		private DataGridViewTextBoxColumn birthdayColumn = null;
		private DataGridViewTextBoxColumn spendingColumn = null;
		private DataGridViewTextBoxColumn nameColumn = null;
		private object birthdayPicker = null;
		private object dateFilterControl = null;
		/// <summary>
		/// Subscribers return the logged-in user, whose 会员升级 right the level upgrade checks.
		/// </summary>
		internal event CurrentUserHandler CurrentUserRequested;

		internal BirthdayMemberView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Forwards every row post-paint event unchanged, so all custom row drawing lives in
		/// PaintGridRow rather than in this handler.
		/// </summary>
		private void OnGridRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			PaintGridRow(dataGrid, memberGrid, e);
		}

		/// <summary>
		/// The container is disposed only on explicit disposal, not during finalization, while the
		/// base call always runs so the control itself is released either way.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && resourceHandle != null)
			{
				resourceHandle.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
