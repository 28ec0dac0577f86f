/*
 * Provides static one-line accessors that take plain object arguments, cast them to a WinForms,
 * Krypton, FastReport, XML or SkenuoBlocs type, and perform exactly one read, write, event
 * subscription or call. Every cast happens at run time, so passing the wrong object throws
 * InvalidCastException inside the accessor rather than failing to compile at the caller. The
 * members fall into groups for grid and column setup, layout resumption, date lookups through
 * SkDateTime, copying sale figures onto a receipt, and loading and printing a FastReport report.
 * BillNoFilter holds one order number and tests sales records against it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using SkenuoBlocs;
using FastReport;

namespace TelbeVio
{
    public partial class Uc销售明细 : UserControl
    {
        /// <summary>
        /// The handler must really be a DataGridViewCellPaintingEventHandler; a delegate of another
        /// type fails the cast even when its signature matches.
        /// </summary>
        internal static void AddCellPaintingHandler(object grid, object handler) => ((DataGridView)grid).CellPainting += (DataGridViewCellPaintingEventHandler)handler;

        internal static void AddRowPostPaintHandler(object grid, object handler) => ((DataGridView)grid).RowPostPaint += (DataGridViewRowPostPaintEventHandler)handler;

        /// <summary>
        /// Returns the live item collection, so items added through the result show up in the
        /// drop-down itself.
        /// </summary>
        internal static object GetDropDownItems(object item) => ((ToolStripDropDownItem)item).DropDownItems;

        internal static void SetCaptionOverlap(object groupBox, double value) => ((KryptonGroupBox)groupBox).CaptionOverlap = value;

        internal static void SetGroupBoxName(object groupBox, object name) => ((KryptonGroupBox)groupBox).Name = (string)name;

        internal static object GetGroupBoxValues(object groupBox) => ((KryptonGroupBox)groupBox).Values;

        internal static void SetHeaderHeading(object values, object heading) => ((HeaderValuesBase)values).Heading = (string)heading;

        internal static void SetAutoSizeColumnsMode(object grid, DataGridViewAutoSizeColumnsMode mode) => ((DataGridView)grid).AutoSizeColumnsMode = mode;

        internal static void SetRowHeadersVisible(object grid, bool visible) => ((DataGridView)grid).RowHeadersVisible = visible;

        internal static void SetColumnDataPropertyName(object column, object name) => ((DataGridViewColumn)column).DataPropertyName = (string)name;

        internal static void SetColumnHeaderText(object column, object text) => ((DataGridViewColumn)column).HeaderText = (string)text;

        internal static void SetColumnName(object column, object name) => ((DataGridViewColumn)column).Name = (string)name;

        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this and the other band
        /// helpers accept either.
        /// </summary>
        internal static void SetBandReadOnly(object band, bool readOnly) => ((DataGridViewBand)band).ReadOnly = readOnly;

        internal static void SetColumnWidth(object column, int width) => ((DataGridViewColumn)column).Width = width;

        internal static void SetCellStyleFormat(object style, object format) => ((DataGridViewCellStyle)style).Format = (string)format;

        /// <summary>
        /// NullValue is what the cell displays for a null or DBNull value; it is passed through as
        /// an object, not cast to string like the Format argument.
        /// </summary>
        internal static void SetCellStyleNullValue(object style, object nullValue) => ((DataGridViewCellStyle)style).NullValue = nullValue;

        internal static void SetBandDefaultCellStyle(object band, object style) => ((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)style;

        /// <summary>
        /// Weight matters only for columns that size in Fill mode; for example, weights 100 and 300
        /// split the spare width one to three.
        /// </summary>
        internal static void SetColumnFillWeight(object column, float weight) => ((DataGridViewColumn)column).FillWeight = weight;

        internal static void SetAutoScaleDimensions(object control, SizeF dimensions) => ((ContainerControl)control).AutoScaleDimensions = dimensions;

        internal static void SetAutoScaleMode(object control, AutoScaleMode mode) => ((ContainerControl)control).AutoScaleMode = mode;

        internal static object GetControls2(object control) => ((Control)control).Controls;

        internal static void SetControlName2(object control, object name) => ((Control)control).Name = (string)name;

        internal static void SetControlSize2(object control, Size size) => ((Control)control).Size = size;

        internal static void AddLoadHandler(object control, object handler) => ((UserControl)control).Load += (EventHandler)handler;

        /// <summary>
        /// Closes an ISupportInitialize batch; the layout helpers below are meant to follow once
        /// initialization has ended.
        /// </summary>
        internal static void EndSupportInit(object component) => ((ISupportInitialize)component).EndInit();

        /// <summary>
        /// ResumeLayout(false) lifts the suspension without an immediate layout pass, which is why
        /// a separate PerformLayout helper exists.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);

        internal static void PerformControlLayout(object control) => ((Control)control).PerformLayout();

        internal static void EndVisualControlInit(object control) => ((VisualControl)control).EndInit();

        /// <summary>
        /// Has the same body as ResumeControlLayout.
        /// </summary>
        internal static void ResumeDeferredLayout(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);

        internal static void PerformDeferredLayout(object control) => ((Control)control).PerformLayout();

        /// <summary>
        /// Each SkDateTime helper casts and forwards to one method on that object; its DateTime
        /// result is returned unchanged, with no adjustment here.
        /// </summary>
        internal static DateTime GetQuarterStart(object date) => ((SkDateTime)date).取本季度第一天();

        internal static void SetDatePickerValue(object picker, DateTime value) => ((KryptonDateTimePicker)picker).Value = value;

        internal static DateTime GetQuarterEnd(object date) => ((SkDateTime)date).取本季度最后一天();

        internal static object GetControlText(object control) => ((Control)control).Text;

        /// <summary>
        /// A null argument casts to a null string, and calling Trim on it throws
        /// NullReferenceException.
        /// </summary>
        internal static object GetTrimmedText(object text) => ((string)text).Trim();

        /// <summary>
        /// String inequality compares by value, not by reference, and two null arguments count as
        /// equal.
        /// </summary>
        internal static bool IsNotEqual(object left, object right)
        {
            return (string)left != (string)right;
        }

        internal static DateTime GetYearStart(object date) => ((SkDateTime)date).取本年第一天();

        internal static DateTime GetYearEnd(object date) => ((SkDateTime)date).取本年最后一天();

        internal static DateTime GetMonthStart(object date) => ((SkDateTime)date).取本月第一天();

        internal static DateTime GetMonthEnd(object date) => ((SkDateTime)date).取本月最后一天();

        internal static DateTime GetWeekStart(object date) => ((SkDateTime)date).取本周第一天();

        internal static DateTime GetWeekEnd(object date) => ((SkDateTime)date).取本周最后一天();

        internal static DateTime GetToday(object date) => ((SkDateTime)date).取今天();

        internal static DateTime GetDayBeforeYesterday(object date) => ((SkDateTime)date).取前天();

        internal static DateTime GetPreviousMonthStart(object date) => ((SkDateTime)date).取上月第一天();

        internal static DateTime GetPreviousMonthEnd(object date) => ((SkDateTime)date).取上月最后一天();

        internal static DateTime GetPreviousWeekStart(object date) => ((SkDateTime)date).取上周第一天();

        internal static DateTime GetPreviousWeekEnd(object date) => ((SkDateTime)date).取上周最后一天();

        internal static DateTime GetYesterday(object date) => ((SkDateTime)date).取昨天();

        internal static char GetKeyChar(object args) => ((KeyPressEventArgs)args).KeyChar;

        internal static void SetMenuItemChecked(object item, bool isChecked) => ((ToolStripMenuItem)item).Checked = isChecked;

        internal static void SetBandVisible(object band, bool visible) => ((DataGridViewBand)band).Visible = visible;

        internal static object GetSelectedRows(object grid) => ((DataGridView)grid).SelectedRows;

        /// <summary>
        /// Accepts any BaseCollection subclass, such as the DataGridViewSelectedRowCollection that
        /// GetSelectedRows returns.
        /// </summary>
        internal static int GetCount(object collection) => ((BaseCollection)collection).Count;

        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return KryptonMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// The index must lie from 0 to Count minus 1; anything else makes the collection indexer
        /// throw.
        /// </summary>
        internal static object GetSelectedRow(object rows, int index) => ((DataGridViewSelectedRowCollection)rows)[index];

        /// <summary>
        /// InnerText joins the text of the node and all its descendants, so a node with child
        /// elements yields their combined text.
        /// </summary>
        internal static object GetInnerText(object node) => ((XmlNode)node).InnerText;

        /// <summary>
        /// The receipt fields are strings, while the matching sale figures below are floats.
        /// </summary>
        internal static void SetReceiptTitle(object receipt, object title) => ((SalesReceipts.ReceiptData)receipt).标题 = (string)title;

        /// <summary>
        /// Returns the raw float; a value such as 12.5f has to become text before SetReceivable or
        /// the other receipt setters can take it.
        /// </summary>
        internal static float GetSalePrice(object sale) => ((SaleModels.SaleRecord)sale).售价;

        internal static void SetReceivable(object receipt, object amount) => ((SalesReceipts.ReceiptData)receipt).应收款 = (string)amount;

        internal static float GetPaidAmount(object sale) => ((SaleModels.SaleRecord)sale).实收款;

        internal static void SetPaidAmountText(object receipt, object amount) => ((SalesReceipts.ReceiptData)receipt).实收款 = (string)amount;

        internal static float GetChange(object sale) => ((SaleModels.SaleRecord)sale).找零;

        internal static void SetChangeText(object receipt, object change) => ((SalesReceipts.ReceiptData)receipt).找零 = (string)change;

        internal static void SetFooterLineOne(object receipt, object text) => ((SalesReceipts.ReceiptData)receipt).票尾一 = (string)text;

        internal static void SetFooterLineTwo(object receipt, object text) => ((SalesReceipts.ReceiptData)receipt).票尾二 = (string)text;

        internal static object GetOrderNumber(object sale) => ((SaleModels.SaleRecord)sale).单号;

        /// <summary>
        /// The built result is later cast to DataSet by RegisterReportData, so it must be a DataSet
        /// at run time.
        /// </summary>
        internal static object GetRecordData(object builder) => ((SalesReceipts.ReceiptBuilder)builder).BuildReceiptDataSet();

        /// <summary>
        /// string.Concat treats a null part as empty, so only the non-null parts appear in the
        /// result.
        /// </summary>
        internal static object ConcatStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// A null string yields 0, non-digits throw FormatException, and a value past
        /// Int32.MaxValue, such as "2147483648", throws OverflowException.
        /// </summary>
        internal static int ToInt(object value)
        {
            return Convert.ToInt32((string)value);
        }

        internal static object DecryptString(object security, object text) => ((SkSecurity)security).DES解密字符串((string)text);

        /// <summary>
        /// The password is used when a protected report file is opened, so it has to be set before
        /// LoadReport runs.
        /// </summary>
        internal static void SetReportPassword(object report, object password) => ((Report)report).Password = (string)password;

        internal static void LoadReport(object report, object fileName) => ((Report)report).Load((string)fileName);

        /// <summary>
        /// Double-pass mode prepares the report twice so that totals such as the page count are
        /// known on the first page.
        /// </summary>
        internal static void SetDoublePass(object report, bool doublePass) => ((Report)report).DoublePass = doublePass;

        internal static void RegisterReportData(object report, object data) => ((Report)report).RegisterData((DataSet)data);

        internal static object GetPrintSettings(object report) => ((Report)report).PrintSettings;

        internal static void SetPrinterName(object settings, object printer) => ((PrintSettings)settings).Printer = (string)printer;

        /// <summary>
        /// Copies, Printer and ShowDialog take effect only on the next Print call made with these
        /// settings.
        /// </summary>
        internal static void SetCopies(object settings, int copies) => ((PrintSettings)settings).Copies = copies;

        /// <summary>
        /// With false, printing goes straight to the named printer without showing a print dialog.
        /// </summary>
        internal static void SetShowDialog(object settings, bool showDialog) => ((PrintSettings)settings).ShowDialog = showDialog;

        /// <summary>
        /// Returns the process-wide FastReport settings object, so a change made through it, such
        /// as ShowProgress, applies to every report, not just one.
        /// </summary>
        internal static object GetReportSettings()
        {
            return FastReport.Utils.Config.ReportSettings;
        }

        internal static void SetShowProgress(object settings, bool showProgress) => ((ReportSettings)settings).ShowProgress = showProgress;

        internal static void PrintReport(object report) => ((Report)report).Print();

        internal static void DisposeComponent(object component) => ((Component)component).Dispose();

        /// <summary>
        /// Accepts "true" or "false" in any letter case and returns false for null, but "1" or
        /// "yes" throws FormatException.
        /// </summary>
        internal static bool ToBool(object value)
        {
            return Convert.ToBoolean((string)value);
        }

        internal static void SetCheckBoxChecked(object checkBox, bool isChecked) => ((KryptonCheckBox)checkBox).Checked = isChecked;

        /// <summary>
        /// string.Equals here is ordinal and case-sensitive, and a null first argument throws
        /// NullReferenceException.
        /// </summary>
        internal static bool EqualsText(object text, object other) => ((string)text).Equals((string)other);

        internal static int GetColumnWidth(object column) => ((DataGridViewColumn)column).Width;

        internal static bool IsMenuItemChecked(object item) => ((ToolStripMenuItem)item).Checked;

        /// <summary>
        /// Exposes the inner WinForms TextBox so code such as a tooltip can target the real edit
        /// control.
        /// </summary>
        internal static object GetTextBox(object textBox) => ((KryptonTextBox)textBox).TextBox;

        internal static void SetToolTipText(object toolTip, object control, object text) => ((ToolTip)toolTip).SetToolTip((Control)control, (string)text);

        /// <summary>
        /// Carries one order number so Matches can serve as a predicate when searching sales
        /// records.
        /// </summary>
        private sealed class BillNoFilter
        {
            public string OrderNumber;

            /// <summary>
            /// Plain string equality: the match is exact and case-sensitive, and a null 单号 matches
            /// only a null OrderNumber.
            /// </summary>
            public bool Matches(Sales2.SalesRecord p)
            {
                return p.单号 == this.OrderNumber;
            }
        }
    }
}
