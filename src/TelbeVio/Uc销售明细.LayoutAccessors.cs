/*
 * Holds the control's event handlers for restoring the column layout, toggling a menu option that
 * is persisted to an XML file under the startup folder, and refreshing the search box tooltip. It
 * also holds a long set of static helpers that each cast their object arguments to one WinForms,
 * Krypton, XML or grid type and then make a single call, property set or event subscription. The
 * helpers share no state and can be called in any order. The init and layout ones only open a
 * sequence that the caller must close. An argument of the wrong type fails with
 * InvalidCastException at the cast, before any member is touched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Localization;

namespace TelbeVio
{
    /// <summary>
    /// 销售明细
    /// </summary>
    public partial class Uc销售明细 : UserControl
    {
        /// <summary>
        /// Click handler that hands all the work to RestoreColumnLayout; the sender and event args
        /// are ignored.
        /// </summary>
        private void OnShowColumnsClick(object sender, EventArgs e)
        {
            RestoreColumnLayout();
        }

        private void OnApplySettings(object sender, EventArgs e)
        {
            // The check state flips first, so the value written to the file below is the new
            // state, not the one the user saw before clicking.
            SetMenuItemChecked(MenuItem9, !IsMenuItemChecked(MenuItem9));
            // The file is reloaded on every click so the edit applies to its current contents on
            // disk, not to what ConfigDocument held from an earlier load.
            ConfigDocument.Load(Application.StartupPath + StringTable.P04V6YILE29(14668));
            // bool.ToString writes "True" or "False". If the XPath matches no node,
            // SelectSingleNode returns null and this line throws; the save is then skipped, but
            // the menu check has already changed.
            ConfigDocument.SelectSingleNode(StringTable.P04V6YILE29(14712)).InnerText = IsMenuItemChecked(MenuItem9).ToString();
            // The save path is built the same way as the load path: the startup folder joined with
            // a string-table entry, here entry 14826.
            ConfigDocument.Save(Application.StartupPath + StringTable.P04V6YILE29(14826));
        }

        /// <summary>
        /// Clears the tooltip text for the search box's inner text box by passing an empty string.
        /// </summary>
        private void UpdateInputTooltip(object sender, EventArgs e)
        {
            // This runs first so the tooltip below is set after LoadColumnSettings has finished.
            LoadColumnSettings();
            SetToolTipText(HelpToolTip, GetTextBox(SearchTextBox), "");
        }

        /// <summary>
        /// A non-KryptonCheckBox argument throws InvalidCastException, and null throws
        /// NullReferenceException.
        /// </summary>
        internal static bool GetCheckedState(object checkBox)
        {
            return ((KryptonCheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Passing true hides the second panel so the first one takes the whole container; false
        /// shows it again.
        /// </summary>
        internal static void SetPanel2Collapsed(object splitContainer, bool value)
        {
            ((KryptonSplitContainer)splitContainer).Panel2Collapsed = value;
        }

        /// <summary>
        /// Returned as object so callers can pass it straight to ConcatStrings and the XML helpers,
        /// which all take object.
        /// </summary>
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so ("a", null) gives "a". A non-string
        /// argument fails at the cast.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Replaces the document's whole content with the file at path. A missing file or malformed
        /// XML throws, and the document is not saved anywhere.
        /// </summary>
        internal static void LoadXmlDocument(object document, object path)
        {
            ((System.Xml.XmlDocument)document).Load((string)path);
        }

        /// <summary>
        /// Returns the first node that matches the XPath, or null when none does. SetNodeText then
        /// throws on that null.
        /// </summary>
        internal static object SelectXmlNode(object node, object xpath)
        {
            return ((System.Xml.XmlNode)node).SelectSingleNode((string)xpath);
        }

        /// <summary>
        /// InnerText replaces all child content of the node with the given text.
        /// </summary>
        internal static void SetNodeText(object node, object text)
        {
            ((System.Xml.XmlNode)node).InnerText = (string)text;
        }

        /// <summary>
        /// Writes the document to path, creating the file or overwriting it.
        /// </summary>
        internal static void SaveXmlDocument(object document, object path)
        {
            ((System.Xml.XmlDocument)document).Save((string)path);
        }

        /// <summary>
        /// RowIndex is -1 when the header row is clicked. Passing that to GetRowAt throws
        /// ArgumentOutOfRangeException, so callers should check for it first.
        /// </summary>
        internal static int GetRowIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }

        /// <summary>
        /// Returns the live row collection, not a copy, so changes to the grid show up in it.
        /// </summary>
        internal static object GetRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// The index must be between 0 and Count - 1. For a grid with 3 rows, index 3 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        internal static object GetCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// The indexer takes the column's position in the cell collection, which may differ from
        /// its display order.
        /// </summary>
        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// Value may be null or DBNull for an empty cell. Callers that cast it to string get null
        /// or an exception.
        /// </summary>
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// The key is cast to string and used as an order number for the repository lookup.
        /// </summary>
        internal static object LookupByKey(object repository, object key)
        {
            return ((Retail.Sales.SalesRecordRepository)repository).GetRecordByOrderNo((string)key);
        }

        /// <summary>
        /// Setting DataSource rebinds every control bound to this BindingSource.
        /// </summary>
        internal static void SetBindingDataSource(object bindingSource, object dataSource)
        {
            ((BindingSource)bindingSource).DataSource = dataSource;
        }

        /// <summary>
        /// The SkDataGridView instance does the painting; the column index, the grid being painted
        /// and the paint args are passed through unchanged.
        /// </summary>
        internal static void MergeSameCellsVertically(object grid, int column, object target, object args)
        {
            ((SkenuoBlocs.SkDataGridView)grid).纵向合并同内容单元格(column, (DataGridView)target, (DataGridViewCellPaintingEventArgs)args);
        }

        /// <summary>
        /// Draws row numbers through the SkDataGridView instance during the target grid's
        /// RowPostPaint.
        /// </summary>
        internal static void DrawRowNumbers(object grid, object target, object args)
        {
            ((SkenuoBlocs.SkDataGridView)grid).绘制行号((DataGridView)target, (DataGridViewRowPostPaintEventArgs)args);
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Works even though Dispose(bool) is protected, because the helper is a member of the same
        /// class.
        /// </summary>
        internal static void DisposeContainer(object container, bool disposing)
        {
            ((Uc销售明细)container).Dispose(disposing);
        }

        /// <summary>
        /// BeginInit defers the component's initialization work until a matching EndInit call.
        /// </summary>
        internal static void BeginComponentInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// SuspendLayout postpones layout passes until ResumeLayout is called. Nested suspensions
        /// are counted, so each one needs its own resume.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void BeginVisualControlInit(object control)
        {
            ((VisualControl)control).BeginInit();
        }

        /// <summary>
        /// The two panel getters return the panels as object for use with GetControls and
        /// AddControl.
        /// </summary>
        internal static object GetPanel1(object splitContainer)
        {
            return ((KryptonSplitContainer)splitContainer).Panel1;
        }

        internal static object GetPanel2(object splitContainer)
        {
            return ((KryptonSplitContainer)splitContainer).Panel2;
        }

        internal static object GetGroupPanel(object groupBox)
        {
            return ((KryptonGroupBox)groupBox).Panel;
        }

        /// <summary>
        /// Does the same as SuspendControlLayout; each call still needs a matching ResumeLayout.
        /// </summary>
        internal static void SuspendLayoutOfControl(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetToolItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        internal static void SetToolItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        internal static void SetToolItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// AddRange appends the items in array order, and that order sets their left-to-right
        /// position on the strip.
        /// </summary>
        internal static void AddToolStripItems(object items, object range)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetToolStripRenderMode(object toolStrip, ToolStripRenderMode mode)
        {
            ((ToolStrip)toolStrip).RenderMode = mode;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// The default arrow cursor, for use with SetControlCursor.
        /// </summary>
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        /// <summary>
        /// A docked control ignores the Location and Size set on it for the docked edge. Fill makes
        /// it take all the space its siblings leave free.
        /// </summary>
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        /// <summary>
        /// The fixed panel keeps its size when the container is resized; the other panel absorbs
        /// the change.
        /// </summary>
        internal static void SetSplitFixedPanel(object splitContainer, FixedPanel fixedPanel)
        {
            ((KryptonSplitContainer)splitContainer).FixedPanel = fixedPanel;
        }

        /// <summary>
        /// With a fixed splitter the user cannot drag it, but code can still set SplitterDistance.
        /// </summary>
        internal static void SetSplitterFixed(object splitContainer, bool value)
        {
            ((KryptonSplitContainer)splitContainer).IsSplitterFixed = value;
        }

        internal static void SetSplitContainerName(object splitContainer, object name)
        {
            ((KryptonSplitContainer)splitContainer).Name = (string)name;
        }

        internal static void SetSplitOrientation(object splitContainer, Orientation orientation)
        {
            ((KryptonSplitContainer)splitContainer).Orientation = orientation;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already has another parent moves it into this collection.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetSplitterDistance(object splitContainer, int distance)
        {
            ((KryptonSplitContainer)splitContainer).SplitterDistance = distance;
        }

        internal static void SetSplitterWidth(object splitContainer, int width)
        {
            ((KryptonSplitContainer)splitContainer).SplitterWidth = width;
        }

        internal static void SetCheckBoxLabelStyle(object checkBox, LabelStyle style)
        {
            ((KryptonCheckBox)checkBox).LabelStyle = style;
        }

        internal static object GetCheckBoxValues(object checkBox)
        {
            return ((KryptonCheckBox)checkBox).Values;
        }

        internal static void SetLabelValuesText(object values, object text)
        {
            ((LabelValues)values).Text = (string)text;
        }

        /// <summary>
        /// Each call adds one more subscription. Registering the same handler twice makes it run
        /// twice per change.
        /// </summary>
        internal static void AddCheckedChangedHandler(object checkBox, object handler)
        {
            ((KryptonCheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// The handler is cast to KeyPressEventHandler, so a plain EventHandler fails here.
        /// </summary>
        internal static void AddKeyPressHandler(object control, object handler)
        {
            ((Control)control).KeyPress += (KeyPressEventHandler)handler;
        }

        internal static void SetToolStripGripStyle(object toolStrip, ToolStripGripStyle style)
        {
            ((ToolStrip)toolStrip).GripStyle = style;
        }

        internal static void SetToolStripLayoutStyle(object toolStrip, ToolStripLayoutStyle style)
        {
            ((ToolStrip)toolStrip).LayoutStyle = style;
        }

        internal static void SetShowItemToolTips(object toolStrip, bool value)
        {
            ((ToolStrip)toolStrip).ShowItemToolTips = value;
        }

        internal static void SetToolItemDisplayStyle(object item, ToolStripItemDisplayStyle style)
        {
            ((ToolStripItem)item).DisplayStyle = style;
        }

        /// <summary>
        /// Returns null when the resource manager has no entry with that name; SetToolItemImage
        /// then clears the item's image.
        /// </summary>
        internal static object GetResourceObject(object resources, object name)
        {
            return ((System.Resources.ResourceManager)resources).GetObject((string)name);
        }

        internal static void SetToolItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        internal static Color GetTransparentColor()
        {
            // Used as ImageTransparentColor, so magenta pixels in tool item images are drawn as
            // transparent.
            return Color.Magenta;
        }

        internal static void SetToolItemTransparentColor(object item, Color color)
        {
            ((ToolStripItem)item).ImageTransparentColor = color;
        }

        /// <summary>
        /// As with the other subscription helpers, repeated calls stack handlers.
        /// </summary>
        internal static void AddToolItemClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        internal static object GetLabelValues(object label)
        {
            return ((KryptonLabel)label).Values;
        }

        internal static void SetLinkBehavior(object linkLabel, KryptonLinkBehavior behavior)
        {
            ((KryptonLinkLabel)linkLabel).LinkBehavior = behavior;
        }

        internal static void AddControlClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static object GetButtonValues(object button)
        {
            return ((KryptonButton)button).Values;
        }

        internal static void SetButtonImage(object values, object image)
        {
            ((ButtonValues)values).Image = (Image)image;
        }

        internal static void SetButtonText(object values, object text)
        {
            ((ButtonValues)values).Text = (string)text;
        }

        internal static void SetAllowUserToAddRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToAddRows = value;
        }

        internal static void SetAllowUserToDeleteRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = value;
        }

        internal static void SetAllowUserToOrderColumns(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToOrderColumns = value;
        }

        /// <summary>
        /// Alpha is always 255. Each component must be between 0 and 255; for example, (256, 0, 0)
        /// throws ArgumentException.
        /// </summary>
        internal static Color CreateColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetCellStyleBackColor(object cellStyle, Color color)
        {
            ((DataGridViewCellStyle)cellStyle).BackColor = color;
        }

        /// <summary>
        /// Alternating rows take this style's BackColor, while odd rows keep the default cell
        /// style.
        /// </summary>
        internal static void SetAlternatingRowsCellStyle(object grid, object cellStyle)
        {
            ((DataGridView)grid).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)cellStyle;
        }

        /// <summary>
        /// With false, binding a data source fills only the columns added through
        /// AddDataGridColumns and creates no new ones.
        /// </summary>
        internal static void SetAutoGenerateColumns(object grid, bool value)
        {
            ((DataGridView)grid).AutoGenerateColumns = value;
        }

        internal static object GetColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        /// <summary>
        /// Columns are appended in array order after any that already exist.
        /// </summary>
        internal static void AddDataGridColumns(object columns, object range)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range);
        }

        internal static void SetContextMenuStrip(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        internal static void SetDataGridDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        internal static object GetGridStyles(object grid)
        {
            // GridStyles exists only on KryptonDataGridView, so a plain DataGridView fails the
            // cast.
            return ((KryptonDataGridView)grid).GridStyles;
        }

        internal static void SetGridStyle(object styles, DataGridViewStyle style)
        {
            ((DataGridViewStyles)styles).Style = style;
        }

        internal static void SetGridStyleBackground(object styles, PaletteBackStyle style)
        {
            ((DataGridViewStyles)styles).StyleBackground = style;
        }

        internal static void SetGridColumnStyle(object styles, GridStyle style)
        {
            ((DataGridViewStyles)styles).StyleColumn = style;
        }

        internal static void SetGridDataCellStyle(object styles, GridStyle style)
        {
            ((DataGridViewStyles)styles).StyleDataCells = style;
        }

        internal static void SetGridRowStyle(object styles, GridStyle style)
        {
            ((DataGridViewStyles)styles).StyleRow = style;
        }

        internal static void SetReadOnly(object grid, bool value)
        {
            ((DataGridView)grid).ReadOnly = value;
        }

        /// <summary>
        /// The template only affects rows created afterwards. Changing its height does not resize
        /// rows that already exist.
        /// </summary>
        internal static object GetRowTemplate(object grid)
        {
            return ((DataGridView)grid).RowTemplate;
        }

        internal static void SetRowHeight(object row, int height)
        {
            ((DataGridViewRow)row).Height = height;
        }

        /// <summary>
        /// The mode has to fit the columns' sort settings. For example, FullColumnSelect throws
        /// while any column still uses automatic sorting.
        /// </summary>
        internal static void SetSelectionMode(object grid, DataGridViewSelectionMode mode)
        {
            ((DataGridView)grid).SelectionMode = mode;
        }

        /// <summary>
        /// CellClick also fires for header cells, where RowIndex or ColumnIndex is -1.
        /// </summary>
        internal static void AddCellClickHandler(object grid, object handler)
        {
            ((DataGridView)grid).CellClick += (DataGridViewCellEventHandler)handler;
        }
    }
}
