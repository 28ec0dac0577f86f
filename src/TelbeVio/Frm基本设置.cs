/*
 * Lets the user edit shop and receipt-printing settings stored in an XML document under the
 * application's startup folder, and try them out with a test print. On Load the form fills the
 * report list from template files in a folder under the startup path and the printer list from the
 * installed printers. LoadSettings then copies XML node values into the controls; this order
 * matters because the report and printer values are applied only when their lists already hold
 * items. Save writes every control back into nodes of a freshly loaded XML document, raises
 * ShopTitleChanged with the title text and closes the form. The editor link and the test-print
 * button both load the selected template into a FastReport Report, set its password from the
 * security helper, and bind a DataSet built by ReceiptBuilder. The static members at the end are
 * one-line casts that the instance methods call with object arguments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using FastReport;
using Inventory2;
using SalesReceipts;
using SkenuoBlocs;
using SaleModels;
namespace TelbeVio
{
    public partial class Frm基本设置 : KryptonForm
    {
        /// <summary>
        /// Signature for listeners that receive the shop title text after the settings have been
        /// saved.
        /// </summary>
        internal delegate void ShopTitleHandler(string 店铺标题);

        /// <summary>
        /// Raised only from buttonSave_Click, after SaveSettings has run, with the current text of
        /// textBoxShopTitle.
        /// </summary>
        internal event Frm基本设置.ShopTitleHandler ShopTitleChanged;
        /// <summary>
        /// Creates the security and validate helpers before InitializeComponent builds the
        /// controls; StartupHelper.t5eYH85z25HFt runs first of all.
        /// </summary>
        public Frm基本设置()
        {
            Startup2.StartupHelper.t5eYH85z25HFt();
            this.security = new SkSecurity();
            this.validate = new SkValidate();
            this.InitializeComponent();
        }
        private void buttonTestPrint_Click(object e, EventArgs o)
        {
            this.PrintTestReceipt();
        }
        private void buttonClose_Click(object e, EventArgs o) => CloseForm(this);
        /// <summary>
        /// The order is save, then notify, then close, so a listener already sees the written
        /// settings when it is called. The event field is invoked directly through
        /// RaiseShopTitleChanged, so a handler must be subscribed before Save is pressed.
        /// </summary>
        private void buttonSave_Click(object e, EventArgs o)
        {
            this.SaveSettings();
            RaiseShopTitleChanged(ShopTitleChanged, GetControlText(this.textBoxShopTitle));
            CloseForm(this);
        }
        /// <summary>
        /// Runs after the click has toggled the box. Turning it on while the printer combo's text
        /// is empty reverts it to unchecked and shows a message instead.
        /// </summary>
        private void checkBoxPrinterOption_Click(object e, EventArgs o)
        {
            if (IsChecked(this.checkBoxPrinterOption) && GetTextLength(GetControlText(this.comboBoxPrinter)) == 0)
            {
                SetChecked(this.checkBoxPrinterOption, false);
                ShowMessage(Localization.StringTable.P04V6YILE29(98880), Localization.StringTable.P04V6YILE29(98900));
            }
        }
        /// <summary>
        /// Templates and printers must be listed before LoadSettings, because LoadSettings skips
        /// the report and printer values when their combo lists are empty.
        /// </summary>
        private void Frm基本设置_Load(object e, EventArgs o)
        {
            this.LoadReportTemplates();
            this.LoadPrinters();
            this.LoadSettings();
        }
        /// <summary>
        /// Opens the report editor only when a report name is selected. The editor does not load
        /// the report itself; it calls back through ReportRequested into LoadReportForEditor, which
        /// reads the current combo text. ShowDialog2 blocks until the editor closes.
        /// </summary>
        private void linkLabelEditReport_LinkClicked(object e, EventArgs o)
        {
            if (!TextEquals(GetControlText(this.comboBoxReport), ""))
            {
                Frm报表编辑器 p = new Frm报表编辑器();
                p.ReportRequested += new Frm报表编辑器.ReportProvider(this.LoadReportForEditor);
                ShowDialog2(p);
                return;
            }
            ShowMessage(Localization.StringTable.P04V6YILE29(100764), Localization.StringTable.P04V6YILE29(100792));
        }
        /// <summary>
        /// Builds the report the editor works on. The file path is the startup folder, a looked-up
        /// prefix, the selected report name and a looked-up suffix, joined in that order.
        /// </summary>
        private Report LoadReportForEditor()
        {
            // Registering a DataSet from ReceiptBuilder gives the editor the same table layout the
            // test print uses.
            DataSet e = new ReceiptBuilder().BuildReceiptDataSet();
            Report o = new Report();
            // The password is set before Load so that the template file can be opened.
            SetReportPassword(o, DecryptDes(this.security, Localization.StringTable.P04V6YILE29(100802)));
            LoadReport(o, ConcatFour(GetStartupPath(), Localization.StringTable.P04V6YILE29(100886), GetControlText(this.comboBoxReport), Localization.StringTable.P04V6YILE29(100920)));
            RegisterData2(o, e);
            // The three named data sources are switched on after RegisterData, since GetDataSource
            // only finds sources that have been registered. A name that is missing from the
            // DataSet would yield null here.
            SetEnabled(GetDataSource2(o, Localization.StringTable.P04V6YILE29(100932)), true);
            SetEnabled(GetDataSource2(o, Localization.StringTable.P04V6YILE29(100946)), true);
            SetEnabled(GetDataSource2(o, Localization.StringTable.P04V6YILE29(100958)), true);
            return o;
        }
        /// <summary>
        /// Fills comboBoxReport with template names taken from the file names in a folder under the
        /// startup path. If the folder is absent, GetFiles throws DirectoryNotFoundException.
        /// </summary>
        private void LoadReportTemplates()
        {
            DirectoryInfo e = new DirectoryInfo((string)ConcatTwo(GetStartupPath(), Localization.StringTable.P04V6YILE29(100972)));
            FileInfo[] p = (FileInfo[])GetFiles2(e);
            for (int ad = 0; ad < p.Length; ad++)
            {
                FileInfo o = p[ad];
                // The extension test uses string.Equals, which is ordinal and case-sensitive, so
                // an extension that differs only in letter case is skipped.
                if (TextEqualsFile(GetExtension(GetName(o)), Localization.StringTable.P04V6YILE29(101004)))
                {
                    // Substring(0, n) keeps the characters before the last occurrence of the
                    // separator string. For example, if that occurrence starts at index 5, the
                    // first 5 characters become the list item. If a matching name had no
                    // occurrence, LastIndexOf would return -1 and Substring would throw.
                    AddItem(GetComboItems(this.comboBoxReport), Substring2(GetName(o), 0, LastIndexOf2(GetName(o), Localization.StringTable.P04V6YILE29(101016))));
                }
            }
        }
        /// <summary>
        /// Adds every installed printer name, in the order Windows reports them. InstalledPrinters
        /// is fetched again on each pass of the loop and on each Count check.
        /// </summary>
        private void LoadPrinters()
        {
            for (int e = 0; e < GetPrinterCount(GetInstalledPrinters()); e++)
            {
                string o = (string)GetPrinterAt(GetInstalledPrinters(), e);
                AddItem(GetComboItems(this.comboBoxPrinter), o);
            }
        }
        /// <summary>
        /// Prints a sample receipt to the chosen printer without a dialog. It stops with a message
        /// when the template file is missing or no printer item is selected.
        /// </summary>
        private void PrintTestReceipt()
        {
            // The path is built the same way as in LoadReportForEditor, though from different
            // string ids.
            string e = (string)ConcatFour(GetStartupPath(), Localization.StringTable.P04V6YILE29(101022), GetControlText(this.comboBoxReport), Localization.StringTable.P04V6YILE29(101056));
            if (!FileExists(e))
            {
                ShowMessage(Localization.StringTable.P04V6YILE29(101068), Localization.StringTable.P04V6YILE29(101118));
                return;
            }
            // This checks SelectedItem, not the text. A DropDownList combo only gets a selection
            // from its list, so an empty list always stops here.
            if (GetSelectedItem(this.comboBoxPrinter) == null)
            {
                ShowMessage(Localization.StringTable.P04V6YILE29(101128), Localization.StringTable.P04V6YILE29(101160));
                return;
            }
            // Sample header and totals for the receipt. The values come from looked-up strings and
            // are kept as text rather than numbers.
            ReceiptData receipt = new ReceiptData();
            SetTitle(receipt, Localization.StringTable.P04V6YILE29(101170));
            SetReceivable(receipt, Localization.StringTable.P04V6YILE29(101194));
            SetReceived(receipt, Localization.StringTable.P04V6YILE29(101212));
            SetChange(receipt, Localization.StringTable.P04V6YILE29(101230));
            SetFooterOne(receipt, Localization.StringTable.P04V6YILE29(101244));
            SetFooterTwo(receipt, Localization.StringTable.P04V6YILE29(101294));
            SaleRecord sale = new SaleRecord();
            SetOrderNo(sale, Localization.StringTable.P04V6YILE29(101348));
            SetSalesperson(sale, Localization.StringTable.P04V6YILE29(101380));
            SetSalespersonId(sale, Localization.StringTable.P04V6YILE29(101388));
            SetMemberCard(sale, Localization.StringTable.P04V6YILE29(101398));
            // The Convert calls parse with the current culture. They sit outside the try block, so
            // a FormatException from them escapes the click handler instead of reaching the
            // message below.
            SetMemberPoints(sale, ParseInt(Localization.StringTable.P04V6YILE29(101418)));
            SetPointsEarned(sale, ParseInt(Localization.StringTable.P04V6YILE29(101430)));
            SetQuantity(sale, ParseInt(Localization.StringTable.P04V6YILE29(101442)));
            SetOriginalPrice(sale, ParseFloat(Localization.StringTable.P04V6YILE29(101448)));
            SetSalePrice(sale, ParseFloat(Localization.StringTable.P04V6YILE29(101466)));
            SetDiscountAmount(sale, ParseFloat(Localization.StringTable.P04V6YILE29(101484)));
            SetPaymentMethod(sale, Localization.StringTable.P04V6YILE29(101498));
            SetCash(sale, ParseFloat(Localization.StringTable.P04V6YILE29(101506)));
            SetCardPayment(sale, ParseFloat(Localization.StringTable.P04V6YILE29(101524)));
            // The sample sale is stamped with the local clock time at the moment of the test.
            SetDate(sale, GetNow());
            List<Product> products = new List<Product>();
            // Adds two Product objects built from identical values, so the receipt shows two equal
            // lines.
            for (int ad = 0; ad < 2; ad++)
            {
                Product product = new Product();
                SetProductCode(product, Localization.StringTable.P04V6YILE29(101536));
                SetItemName(product, Localization.StringTable.P04V6YILE29(101558));
                SetSpec(product, Localization.StringTable.P04V6YILE29(101574));
                SetColor(product, Localization.StringTable.P04V6YILE29(101586));
                SetItemOriginalPrice(product, ParseFloat(Localization.StringTable.P04V6YILE29(101594)));
                SetItemDiscount(product, ParseFloat(Localization.StringTable.P04V6YILE29(101610)));
                SetItemSalePrice(product, ParseFloat(Localization.StringTable.P04V6YILE29(101622)));
                SetItemQuantity(product, ParseInt(Localization.StringTable.P04V6YILE29(101638)));
                SetUnit(product, Localization.StringTable.P04V6YILE29(101644));
                SetAmount(product, ParseFloat(Localization.StringTable.P04V6YILE29(101650)));
                SetRemark(product, Localization.StringTable.P04V6YILE29(101666));
                products.Add(product);
            }
            ReceiptBuilder builder = new ReceiptBuilder();
            DataSet e2 = (DataSet)CreateDataSet(builder);
            // AppendSale receives the empty receipt DataSet together with the header, the sale and
            // the two products. The DataSet it returns is the one bound to the report.
            DataSet receiptData = builder.AppendSale(e2, receipt, sale, products);
            // Only the FastReport steps are guarded. Any exception from loading, binding or
            // printing is replaced by a generic message.
            try
            {
                Report p2 = new Report();
                SetReportPassword(p2, DecryptDes(this.security, Localization.StringTable.P04V6YILE29(101678)));
                Report o2 = p2;
                LoadReport(o2, e);
                // DoublePass makes FastReport run the report twice before output.
                SetDoublePass(o2, true);
                RegisterData2(o2, receiptData);
                SetPrinter(GetPrintSettings(o2), GetControlText(this.comboBoxPrinter));
                // Sends a single copy straight to the printer named in the combo text, with no
                // print dialog.
                SetCopies(GetPrintSettings(o2), 1);
                SetShowDialog(GetPrintSettings(o2), false);
                // ReportSettings comes from FastReport's static Config, so hiding the progress
                // window here also hides it for every report printed later in the process.
                SetShowProgress(GetReportSettings(), false);
                PrintReport(o2);
                DisposeComponent(o2);
            }
            catch (Exception)
            {
                ShowMessage(Localization.StringTable.P04V6YILE29(101762), Localization.StringTable.P04V6YILE29(101780));
            }
        }
        /// <summary>
        /// Copies XML values into the controls. A missing node makes SelectSingleNode return null,
        /// and reading InnerText from it then throws.
        /// </summary>
        private void LoadSettings()
        {
            XmlDocument e = new XmlDocument();
            // With a null resolver, the loaded XML cannot pull in external DTDs or entities.
            e.XmlResolver = null;
            LoadXml(e, ConcatTwo(GetStartupPath(), Localization.StringTable.P04V6YILE29(101790)));
            SetText(this.textBoxShopTitle, GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(101834))));
            // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
            // FormatException on other text. That matches what bool.ToString writes in
            // SaveSettings.
            SetChecked(this.checkBoxOption1, ParseBool(GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(101904)))));
            SetChecked(this.checkBoxOption2, ParseBool(GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(101974)))));
            SetChecked(this.checkBoxOption3, ParseBool(GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(102060)))));
            SetChecked(this.checkBoxOption4, ParseBool(GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(102134)))));
            SetChecked(this.checkBoxOption5, ParseBool(GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(102210)))));
            SetChecked(this.checkBoxOption6, ParseBool(GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(102288)))));
            SetChecked(this.checkBoxOption7, ParseBool(GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(102362)))));
            if (GetItemCount(GetComboItems(this.comboBoxReport)) != 0)
            {
                // Setting Text on a DropDownList combo selects a matching item if one exists. A
                // stored name that no longer exists as a template leaves nothing selected.
                SetText(this.comboBoxReport, GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(102450))));
            }
            if (GetItemCount(GetComboItems(this.comboBoxPrinter)) != 0)
            {
                SetText(this.comboBoxPrinter, GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(102530))));
                // The printer option is restored only in this branch, so it keeps its designer
                // default when no printers are installed.
                SetChecked(this.checkBoxPrinterOption, ParseBool(GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(102614)))));
            }
            // The value is parsed with the current culture, mirroring the culture-dependent
            // decimal.ToString in SaveSettings. Assigning a value outside the control's
            // Minimum–Maximum range throws ArgumentOutOfRangeException.
            decimal p = ParseDecimal(GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(102708))));
            SetNumericValue(this.numericUpDownValue, p);
            SetText(this.textBoxText1, GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(102814))));
            SetText(this.textBoxText2, GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(102902))));
            SetText(this.textBoxText3, GetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(102988))));
        }
        /// <summary>
        /// Reloads the XML from disk, overwrites each node's text from its control, then saves the
        /// whole document. Nodes not touched here keep whatever the file held.
        /// </summary>
        private void SaveSettings()
        {
            XmlDocument e = new XmlDocument();
            e.XmlResolver = null;
            LoadXml(e, ConcatTwo(GetStartupPath(), Localization.StringTable.P04V6YILE29(103078)));
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(103122)), GetControlText(this.textBoxShopTitle));
            // bool.ToString writes "True" or "False", which ParseBool reads back in LoadSettings.
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(103192)), IsChecked(this.checkBoxOption1).ToString());
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(103262)), IsChecked(this.checkBoxOption2).ToString());
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(103348)), IsChecked(this.checkBoxOption3).ToString());
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(103422)), IsChecked(this.checkBoxOption4).ToString());
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(103498)), IsChecked(this.checkBoxOption5).ToString());
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(103576)), IsChecked(this.checkBoxOption6).ToString());
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(103650)), IsChecked(this.checkBoxOption7).ToString());
            // Combo texts are written even when empty, so an empty selection is stored as an empty
            // node.
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(103738)), GetControlText(this.comboBoxReport));
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(103818)), GetControlText(this.comboBoxPrinter));
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(103902)), IsChecked(this.checkBoxPrinterOption).ToString());
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(103996)), GetNumericValue(this.numericUpDownValue).ToString());
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(104102)), GetControlText(this.textBoxText1));
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(104190)), GetControlText(this.textBoxText2));
            SetInnerText(SelectSingleNode3(e, Localization.StringTable.P04V6YILE29(104276)), GetControlText(this.textBoxText3));
            // The document is saved to a path built again from the startup folder. Any nodes
            // missing from the file must exist beforehand, because SetInnerText on a null node
            // throws.
            SaveXml(e, ConcatTwo(GetStartupPath(), Localization.StringTable.P04V6YILE29(104366)));
        }

        internal static void CloseForm(object e) => ((System.Windows.Forms.Form)e).Close();
        internal static object GetControlText(object e) => ((System.Windows.Forms.Control)e).Text;
        /// <summary>
        /// Casts the event field to its delegate and invokes it. A null field, meaning no
        /// subscribers, throws NullReferenceException.
        /// </summary>
        internal static void RaiseShopTitleChanged(object e, object o) => ((Frm基本设置.ShopTitleHandler)e).Invoke((string)o);
        internal static bool IsChecked(object e) => ((ComponentFactory.Krypton.Toolkit.KryptonCheckBox)e).Checked;
        /// <summary>
        /// Throws if the text is null. Control.Text is normally an empty string rather than null.
        /// </summary>
        internal static int GetTextLength(object e) => ((string)e).Length;
        internal static void SetChecked(object e, bool o) => ((ComponentFactory.Krypton.Toolkit.KryptonCheckBox)e).Checked = o;
        /// <summary>
        /// The first argument is the message text and the second is the caption.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowMessage(object e, object o)
        {
            return ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show((string)e, (string)o);
        }
        internal static void SetText(object e, object o) => ((System.Windows.Forms.Control)e).Text = (string)o;
        /// <summary>
        /// Uses the string == operator, which compares values ordinally and treats two nulls as
        /// equal.
        /// </summary>
        internal static bool TextEquals(object e, object o) => (string)e == (string)o;
        internal static System.Windows.Forms.DialogResult ShowDialog2(object e) => ((System.Windows.Forms.Form)e).ShowDialog();
        /// <summary>
        /// Passes the looked-up string to the security helper's DES解密字符串 and returns its result as
        /// the report password.
        /// </summary>
        internal static object DecryptDes(object e, object o) => ((SkenuoBlocs.SkSecurity)e).DES解密字符串((string)o);
        internal static void SetReportPassword(object e, object o) => ((FastReport.Report)e).Password = (string)o;
        internal static object GetStartupPath() => System.Windows.Forms.Application.StartupPath;
        internal static object ConcatFour(object e, object o, object p, object ad) => string.Concat((string)e, (string)o, (string)p, (string)ad);
        internal static void LoadReport(object e, object o) => ((FastReport.Report)e).Load((string)o);
        internal static void RegisterData2(object e, object o) => ((FastReport.Report)e).RegisterData((System.Data.DataSet)o);
        internal static object GetDataSource2(object e, object o) => ((FastReport.Report)e).GetDataSource((string)o);
        /// <summary>
        /// Throws if GetDataSource found no source of that name, because the cast of null succeeds
        /// but the member access then fails.
        /// </summary>
        internal static void SetEnabled(object e, bool o) => ((FastReport.Data.DataComponentBase)e).Enabled = o;
        internal static object ConcatTwo(object e, object o) => string.Concat((string)e, (string)o);
        internal static object GetFiles2(object e) => ((System.IO.DirectoryInfo)e).GetFiles();
        internal static object GetName(object e) => ((System.IO.FileSystemInfo)e).Name;
        internal static object GetExtension(object e) => System.IO.Path.GetExtension((string)e);
        internal static bool TextEqualsFile(object e, object o) => ((string)e).Equals((string)o);
        internal static object GetComboItems(object e) => ((ComponentFactory.Krypton.Toolkit.KryptonComboBox)e).Items;
        internal static int LastIndexOf2(object e, object o) => ((string)e).LastIndexOf((string)o);
        /// <summary>
        /// The third argument is a length, not an end index. From start 0 the two are equal.
        /// </summary>
        internal static object Substring2(object e, int o, int p) => ((string)e).Substring(o, p);
        /// <summary>
        /// Returns the index of the newly added item; the callers ignore it.
        /// </summary>
        internal static int AddItem(object e, object o) => ((System.Windows.Forms.ComboBox.ObjectCollection)e).Add(o);
        internal static object GetInstalledPrinters() => System.Drawing.Printing.PrinterSettings.InstalledPrinters;
        internal static object GetPrinterAt(object e, int o) => ((System.Drawing.Printing.PrinterSettings.StringCollection)e)[o];
        internal static int GetPrinterCount(object e) => ((System.Drawing.Printing.PrinterSettings.StringCollection)e).Count;
        internal static bool FileExists(object e) => System.IO.File.Exists((string)e);
        /// <summary>
        /// Returns null when no item is selected, which PrintTestReceipt treats as having no
        /// printer chosen.
        /// </summary>
        internal static object GetSelectedItem(object e) => ((ComponentFactory.Krypton.Toolkit.KryptonComboBox)e).SelectedItem;
        internal static void SetTitle(object e, object o) => ((ReceiptData)e).标题 = (string)o;
        internal static void SetReceivable(object e, object o) => ((ReceiptData)e).应收款 = (string)o;
        internal static void SetReceived(object e, object o) => ((ReceiptData)e).实收款 = (string)o;
        internal static void SetChange(object e, object o) => ((ReceiptData)e).找零 = (string)o;
        internal static void SetFooterOne(object e, object o) => ((ReceiptData)e).票尾一 = (string)o;
        internal static void SetFooterTwo(object e, object o) => ((ReceiptData)e).票尾二 = (string)o;
        internal static void SetPaymentMethod(object e, object o) => ((SaleRecord)e).付款方式 = (string)o;
        internal static void SetOrderNo(object e, object o) => ((SaleRecord)e).单号 = (string)o;
        internal static void SetSalesperson(object e, object o) => ((SaleRecord)e).营业员 = (string)o;
        internal static void SetSalespersonId(object e, object o) => ((SaleRecord)e).营业员编号 = (string)o;
        internal static void SetMemberCard(object e, object o) => ((SaleRecord)e).会员卡号 = (string)o;
        /// <summary>
        /// Convert.ToInt32 and Convert.ToSingle parse with the current culture. They throw
        /// FormatException on bad text and OverflowException on values out of range.
        /// </summary>
        internal static int ParseInt(object e) => System.Convert.ToInt32((string)e);
        internal static void SetMemberPoints(object e, int o) => ((SaleRecord)e).会员积分 = o;
        internal static void SetPointsEarned(object e, int o) => ((SaleRecord)e).本次积分 = o;
        internal static void SetQuantity(object e, int o) => ((SaleRecord)e).数量 = o;
        internal static float ParseFloat(object e) => System.Convert.ToSingle((string)e);
        internal static void SetOriginalPrice(object e, float o) => ((SaleRecord)e).原价 = o;
        internal static void SetSalePrice(object e, float o) => ((SaleRecord)e).售价 = o;
        internal static void SetDiscountAmount(object e, float o) => ((SaleRecord)e).折扣额 = o;
        internal static void SetCash(object e, float o) => ((SaleRecord)e).现金 = o;
        internal static void SetCardPayment(object e, float o) => ((SaleRecord)e).刷卡 = o;
        internal static System.DateTime GetNow() => System.DateTime.Now;
        internal static void SetDate(object e, System.DateTime o) => ((SaleRecord)e).日期 = o;
        internal static void SetProductCode(object e, object o) => ((Inventory2.Product)e).商品编码 = (string)o;
        internal static void SetItemName(object e, object o) => ((Inventory2.Product)e).名称 = (string)o;
        internal static void SetSpec(object e, object o) => ((Inventory2.Product)e).规格型号 = (string)o;
        internal static void SetColor(object e, object o) => ((Inventory2.Product)e).颜色 = (string)o;
        internal static void SetItemOriginalPrice(object e, float o) => ((Inventory2.Product)e).原价 = o;
        internal static void SetItemDiscount(object e, float o) => ((Inventory2.Product)e).折扣 = o;
        internal static void SetItemSalePrice(object e, float o) => ((Inventory2.Product)e).售价 = o;
        internal static void SetItemQuantity(object e, int o) => ((Inventory2.Product)e).数量 = o;
        internal static void SetUnit(object e, object o) => ((Inventory2.Product)e).单位 = (string)o;
        internal static void SetAmount(object e, float o) => ((Inventory2.Product)e).金额 = o;
        internal static void SetRemark(object e, object o) => ((Inventory2.Product)e).备注 = (string)o;
        internal static object CreateDataSet(object e) => ((SalesReceipts.ReceiptBuilder)e).BuildReceiptDataSet();
        internal static void SetDoublePass(object e, bool o) => ((FastReport.Report)e).DoublePass = o;
        internal static object GetPrintSettings(object e) => ((FastReport.Report)e).PrintSettings;
        internal static void SetPrinter(object e, object o) => ((FastReport.PrintSettings)e).Printer = (string)o;
        internal static void SetCopies(object e, int o) => ((FastReport.PrintSettings)e).Copies = o;
        internal static void SetShowDialog(object e, bool o) => ((FastReport.PrintSettings)e).ShowDialog = o;
        /// <summary>
        /// A process-wide static settings object, not one belonging to a single report.
        /// </summary>
        internal static object GetReportSettings() => FastReport.Utils.Config.ReportSettings;
        internal static void SetShowProgress(object e, bool o) => ((FastReport.ReportSettings)e).ShowProgress = o;
        internal static void PrintReport(object e) => ((FastReport.Report)e).Print();
        /// <summary>
        /// Releases the Report after printing. It is reached only when printing did not throw.
        /// </summary>
        internal static void DisposeComponent(object e) => ((System.ComponentModel.Component)e).Dispose();
        /// <summary>
        /// XmlDocument.Load here takes a file path, not XML text.
        /// </summary>
        internal static void LoadXml(object e, object o) => ((System.Xml.XmlDocument)e).Load((string)o);
        internal static object SelectSingleNode3(object e, object o) => ((System.Xml.XmlNode)e).SelectSingleNode((string)o);
        internal static object GetInnerText(object e) => ((System.Xml.XmlNode)e).InnerText;
        internal static bool ParseBool(object e) => System.Convert.ToBoolean((string)e);
        internal static int GetItemCount(object e) => ((System.Windows.Forms.ComboBox.ObjectCollection)e).Count;
        /// <summary>
        /// Returns 0 for a null string and throws FormatException for text that does not parse as a
        /// decimal.
        /// </summary>
        internal static decimal ParseDecimal(object e) => System.Convert.ToDecimal((string)e);
        internal static void SetNumericValue(object e, decimal o) => ((ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown)e).Value = o;
        internal static void SetInnerText(object e, object o) => ((System.Xml.XmlNode)e).InnerText = (string)o;
        internal static decimal GetNumericValue(object e) => ((ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown)e).Value;
        /// <summary>
        /// Overwrites the file at the given path with the whole in-memory document.
        /// </summary>
        internal static void SaveXml(object e, object o) => ((System.Xml.XmlDocument)e).Save((string)o);
    }
}
