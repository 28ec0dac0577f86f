/*
 * Handles the checkout form's sale summary, payment mode, receipt printing and voice
 * announcements. These methods share state through the form's amount boxes (receivableBox,
 * paidBox, cashBox, cardBox, changeBox) and through configDocument. LoadSaleSummary fills the
 * receivable and paid amounts, UpdateChangeDisplay derives change from them, and the announce and
 * print methods read all three. AnnounceCheckout is the only method here that loads configDocument
 * from disk. PrintReport and AnnounceTransaction read nodes from it as already loaded, so it must
 * be loaded before they run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using FastReport;
using FastReport.Utils;
using Inventory2;
using ComponentFactory.Krypton.Toolkit;
using SalesReceipts;
using SaleModels;
using Data;
using Membership;
using Customers;
using Localization;

namespace TelbeVio
{
    public partial class Frm销售结账 : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Reads the first SaleRecord in the first element of paymentLoader.Invoke(false). It
        /// throws if that list is empty, or if that element is not a List&lt;SaleRecord&gt;,
        /// because the as-cast then yields null. When the record's member card number is empty, it
        /// stops after the amounts; otherwise it also shows the card number and looks up the member
        /// and customer.
        /// </summary>
        private void LoadSaleSummary()
        {
            if (StringTable.EKBV6bsmKGk(608))
                return;
            System.Collections.Generic.List<object> paymentData = paymentLoader.Invoke(false);
            SaleRecord row = (paymentData[0] as System.Collections.Generic.List<SaleRecord>)[0];
            receivableBox.Text = GetSalePrice(row).ToString(StringTable.P04V6YILE29(88822));
            // The paid amount starts equal to the receivable amount, so UpdateChangeDisplay yields
            // 0 until the cashier edits paidBox.
            paidBox.Text = receivableBox.Text;
            quantityLabel.Text = GetQuantity(row).ToString(StringTable.P04V6YILE29(88834));
            amountLabel.Text = GetDiscountAmount(row).ToString(StringTable.P04V6YILE29(88846));
            if (GetMemberCardNo(row) == string.Empty)
                return;
            memberCardLabel.Text = GetMemberCardNo(row);
            MemberRepository members = new MemberRepository();
            // The direct cast throws InvalidCastException if the lookup returns an object of
            // another type.
            MemberRecord member = (MemberRecord)FindMemberByCardNo(members, GetMemberCardNo(row));
            CustomerRepository customers = new CustomerRepository();
            GetCustomerByName(customers, GetMemberLevel(member));
            headerLabel.Text = StringTable.P04V6YILE29(88858);
        }

        /// <summary>
        /// Runs only when check 612 is true, which is the reverse of the early-return test in
        /// LoadSaleSummary. Cash mode puts the panel at x = 9 and resets the paid, cash and change
        /// boxes; any other mode puts it at x = 552 and resets only cardBox.
        /// </summary>
        private void ApplyPaymentMode(bool cashMode)
        {
            if (!StringTable.EKBV6bsmKGk(612))
                return;
            if (cashMode)
            {
                paymentPanel.Location = new System.Drawing.Point(9, 33);
                paidBox.Text = StringTable.P04V6YILE29(88864);
                cashBox.Text = StringTable.P04V6YILE29(88870);
                changeBox.Text = StringTable.P04V6YILE29(88876);
            }
            else
            {
                paymentPanel.Location = new System.Drawing.Point(552, 33);
                cardBox.Text = StringTable.P04V6YILE29(88882);
            }
        }

        /// <summary>
        /// Fields that the chosen branch does not set keep their default values. If no radio button
        /// is checked, the record is returned with neither a method nor an amount set. For example,
        /// with card selected and receivable "25.50", cardAmount becomes 25.5 and cashAmount stays
        /// 0.
        /// </summary>
        private Frm销售结账.CheckoutRecord BuildPaymentInfo()
        {
            CheckoutRecord sp = default(CheckoutRecord);
            if (StringTable.EKBV6bsmKGk(616))
            {
                // When check 616 is true, the whole receivable goes to cardAmount whatever radio
                // is selected, and paymentMethod is left unset.
                sp.cardAmount = Convert.ToSingle(receivableBox.Text.Trim());
                return sp;
            }
            if (cashRadio.Checked)
            {
                sp.paymentMethod = StringTable.P04V6YILE29(88888);
                sp.cashAmount = Convert.ToSingle(receivableBox.Text.Trim());
            }
            else if (cardRadio.Checked)
            {
                sp.paymentMethod = StringTable.P04V6YILE29(88896);
                sp.cardAmount = Convert.ToSingle(receivableBox.Text.Trim());
            }
            else if (mixedRadio.Checked)
            {
                // In mixed payment, cashAmount is taken from cashBox and cardAmount from cardBox.
                sp.paymentMethod = StringTable.P04V6YILE29(88904);
                // Convert.ToSingle throws FormatException for blank or non-numeric text, so each
                // box in mixed mode must hold a number.
                sp.cashAmount = Convert.ToSingle(cashBox.Text.Trim());
                sp.cardAmount = Convert.ToSingle(cardBox.Text.Trim());
            }
            return sp;
        }

        /// <summary>
        /// Prints only when check 620 and the configured print flag are both true. It fills a
        /// ReceiptData from the formatted amount boxes and the configured title and footer lines.
        /// ReceiptBuilder then appends the sale and its products to a fresh DataSet, which is
        /// registered with the report.
        /// </summary>
        private void PrintReport(SaleRecord 销售单 , System.Collections.Generic.List<Product> 销售单物品集 )
        {
            if(StringTable.EKBV6bsmKGk(620))
            {
                if(System.Convert.ToBoolean(configDocument.SelectSingleNode(StringTable.P04V6YILE29(88912)).InnerText))
                {
                    ReceiptData receipt =new ReceiptData();
                    receipt.标题 =configDocument.SelectSingleNode(StringTable.P04V6YILE29(89006)).InnerText;
                    // These conversions run outside the try block, so non-numeric box text throws
                    // to the caller instead of showing the message box.
                    receipt.应收款 = System.Convert.ToDouble(receivableBox.Text).ToString(StringTable.P04V6YILE29(89094));
                    receipt.实收款 = System.Convert.ToDouble(paidBox.Text).ToString(StringTable.P04V6YILE29(89106));
                    receipt.找零 = System.Convert.ToDouble(changeBox.Text).ToString(StringTable.P04V6YILE29(89118));
                    receipt.票尾一 = configDocument.SelectSingleNode(StringTable.P04V6YILE29(89130)).InnerText;
                    receipt.票尾二 = configDocument.SelectSingleNode(StringTable.P04V6YILE29(89216)).InnerText;
                    ReceiptData ssfh = receipt;
					ReceiptBuilder builder = new SalesReceipts.ReceiptBuilder();
                    System.Data.DataSet fpSet = builder.BuildReceiptDataSet();
                    fpSet = builder.AppendSale(fpSet,ssfh,销售单,销售单物品集);
                    // The report path is the startup path joined with a fixed segment, the
                    // configured report name and a fixed suffix.
                    string reportname = Application.StartupPath + StringTable.P04V6YILE29(89306)+configDocument.SelectSingleNode(StringTable.P04V6YILE29(89340)).InnerText+StringTable.P04V6YILE29(89420);
                    string printerName= configDocument.SelectSingleNode(StringTable.P04V6YILE29(89432)).InnerText;
                    int printCopies =System.Convert.ToInt32(configDocument.SelectSingleNode(StringTable.P04V6YILE29(89516)).InnerText);
                    try
                    {
                        Report newReport = new FastReport.Report();
                        // Password must be set before Load so that a password-protected report
                        // file can be opened.
                        newReport.Password = securityService.DES解密字符串(StringTable.P04V6YILE29(89622));
                        Report report = newReport;
                        report.Load(reportname);
                        // DoublePass makes FastReport prepare the report twice, so totals such as
                        // the page count are known on the first page.
                        report.DoublePass = true;
                        report.RegisterData(fpSet);
                        report.PrintSettings.Printer = printerName;
                        report.PrintSettings.Copies = printCopies;
                        report.PrintSettings.ShowDialog = false;
                        // This is a process-wide FastReport setting, so it also suppresses the
                        // progress window for any later report.
                        Config.ReportSettings.ShowProgress = false;
                        report.Print();
                        report.Dispose();
                    }
                    catch (Exception)
                    {
                        // Any failure in loading or printing is caught here and shown as a message
                        // box rather than rethrown.
                        ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(StringTable.P04V6YILE29(89706), StringTable.P04V6YILE29(89724));
                    }
                }
            }
        }

        private void AnnounceCheckout()
        {
            if (!StringTable.EKBV6bsmKGk(624))
                return;
            // Reloads the configuration file on every call; the later config reads in this file
            // depend on this load.
            configDocument.Load(Application.StartupPath + StringTable.P04V6YILE29(89734));
            if (!Convert.ToBoolean(configDocument.SelectSingleNode(StringTable.P04V6YILE29(89778)).InnerText))
                return;
            System.Collections.ArrayList thepaylist = new System.Collections.ArrayList();
            // The speech list is built in order: an optional welcome, the pay prompt, then the
            // spoken form of the receivable amount. It is all passed to a single Speechdw call.
            if (Convert.ToBoolean(configDocument.SelectSingleNode(StringTable.P04V6YILE29(89854)).InnerText))
            {
                thepaylist.Add(SkenuoBlocs.语音文本.欢迎光临);
            }
            thepaylist.Add(SkenuoBlocs.语音文本.请付);
            thepaylist.AddRange(TextToSpeechList(mediaService, AmountToSpeechText(converter, receivableBox.Text)));
            mediaService.Speechdw(thepaylist);
        }

        /// <summary>
        /// Speaks the same prompt and amount as AnnounceCheckout, but without reading configuration
        /// or adding the welcome.
        /// </summary>
        private void AnnouncePayment()
        {
            System.Collections.ArrayList thepaylist = new System.Collections.ArrayList();
            thepaylist.Add(SkenuoBlocs.语音文本.请付);
            thepaylist.AddRange(TextToSpeechList(mediaService, AmountToSpeechText(converter, receivableBox.Text)));
            mediaService.Speechdw(thepaylist);
        }

        private void AnnounceTransaction()
        {
            if (StringTable.EKBV6bsmKGk(628))
                return;
            // An underpaid sale stops here: the cashier is warned, focus returns to paidBox and
            // nothing is spoken.
            if (Convert.ToDouble(paidBox.Text.Trim()) < Convert.ToDouble(receivableBox.Text.Trim()))
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(StringTable.P04V6YILE29(89932), StringTable.P04V6YILE29(89958), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                paidBox.Focus();
                return;
            }
            System.Collections.ArrayList thepaylist = new System.Collections.ArrayList();
            thepaylist.Add(SkenuoBlocs.语音文本.收款);
            thepaylist.AddRange(TextToSpeechList(mediaService, AmountToSpeechText(converter, paidBox.Text)));
            mediaService.Speechdw(thepaylist);
            // The change announcement is a second, separate Speechdw call. For example, paid 100
            // against 87.5 leaves change 12.5, which is spoken; exact payment leaves 0, which is
            // skipped.
            if (Convert.ToBoolean(configDocument.SelectSingleNode(StringTable.P04V6YILE29(89966)).InnerText))//开启找零金额播报
            {
                if (Convert.ToSingle(changeBox.Text.Trim()) != 0f)
                {
                    System.Collections.ArrayList thepaylist2 = new System.Collections.ArrayList();
                    thepaylist2.Add(SkenuoBlocs.语音文本.找零);
                    thepaylist2.AddRange(TextToSpeechList(mediaService, AmountToSpeechText(converter, changeBox.Text)));
                    mediaService.Speechdw(thepaylist2);
                }
            }
        }

        /// <summary>
        /// Unlike AnnounceTransaction, this speaks the change with no config check, even when it is
        /// zero.
        /// </summary>
        private void AnnounceChange()
        {
            System.Collections.ArrayList thepaylist = new System.Collections.ArrayList();
            thepaylist.Add(SkenuoBlocs.语音文本.找零);
            thepaylist.AddRange(TextToSpeechList(mediaService, AmountToSpeechText(converter, changeBox.Text)));
            mediaService.Speechdw(thepaylist);
        }

        private void AnnounceFarewell()
        {
            System.Collections.ArrayList thepaylist = new System.Collections.ArrayList();
            thepaylist.Add(SkenuoBlocs.语音文本.谢谢光临);
            mediaService.Speechdw(thepaylist);
        }

        /// <summary>
        /// Change is paid minus receivable, rounded to two decimals and formatted with the current
        /// culture. For example, paid "100" and receivable "87.5" give "12.5"; underpayment gives a
        /// negative value. Blank or non-numeric text throws FormatException.
        /// </summary>
        private void UpdateChangeDisplay()
        {
            float paid = Convert.ToSingle(paidBox.Text);
            float receivable = Convert.ToSingle(receivableBox.Text);
            changeBox.Text = Math.Round(paid - receivable, 2).ToString();
        }
    }
}
