/*
 * Finishes a checkout from this dialog and keeps its payment fields consistent while the user
 * types. CompleteCheckout checks the amount paid, loads the sale and product lists through
 * paymentLoader, copies the payment split and the member points into the sale, and saves it
 * through checkoutService. After that it runs the callbacks, printing and the farewell
 * announcement, then closes the dialog. The three radio handlers decide which amount boxes are
 * editable, and the text handlers recalculate change and the cash/card split.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Data;
using Inventory2;
using Localization;
using Membership;
using Sales;
using SaleModels;

namespace TelbeVio
{
    public partial class Frm销售结账 : KryptonForm {
        private void CompleteCheckout() {
            float 变量_现金额 = default(float);
            List<object> 变量_集合 = default(List<object>);
            SaleRecord 销售 = default(SaleRecord);
            CheckoutRecord 支付 = default(CheckoutRecord);
            List<Product> 商品 = default(List<Product>);
            MemberRepository 会员库 = default(MemberRepository);
            MemberRecord 会员 = default(MemberRecord);
            int 积分 = default(int);
            if (!mixedRadio.Checked) {
                // When a box holds the text of one string-table entry, it is replaced with another
                // entry so the comparison below has something to parse.
                if (paidBox.Text == StringTable.GetString(90054)) {
                    paidBox.Text = StringTable.GetString(90060);
                }
                if (receivableBox.Text == StringTable.GetString(90066)) {
                    receivableBox.Text = StringTable.GetString(90072);
                }
                // This check runs only when mixedRadio is not checked. Both boxes are parsed with
                // Convert.ToSingle, so any non-numeric text throws a FormatException instead of
                // showing the message.
                if (Convert.ToSingle(paidBox.Text.Trim()) < Convert.ToSingle(receivableBox.Text.Trim())) {
                    MessageBox.Show(StringTable.GetString(90078), StringTable.GetString(90104), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    paidBox.Focus();
                    return;
                }
            }
            变量_现金额 = 0f;
            // Item 0 of the loaded list must be a List<SaleRecord> and item 1 a List<Product>;
            // only the first sale is used. A mismatched type makes the as-cast null, so the
            // indexing throws.
            变量_集合 = paymentLoader.Invoke(false);
            销售 = (变量_集合[0] as List<SaleRecord>)[0];
            支付 = BuildPaymentInfo();
            销售.付款方式 = 支付.paymentMethod;
            // The method string is matched against three string-table entries, and the third fills
            // both amounts. Only cash is passed to CompleteSale: a card-only payment passes 0, and
            // an unmatched method sets neither field.
            if (支付.paymentMethod == StringTable.GetString(90112)) {
                销售.现金 = 支付.cashAmount;
                变量_现金额 = 支付.cashAmount;
            } else if (支付.paymentMethod == StringTable.GetString(90120)) {
                销售.刷卡 = 支付.cardAmount;
            } else if (支付.paymentMethod == StringTable.GetString(90128)) {
                销售.现金 = 支付.cashAmount;
                销售.刷卡 = 支付.cardAmount;
                变量_现金额 = 支付.cashAmount;
            }
            // Both boxes must hold numbers; changeBox is normally filled by RecalculateChange.
            销售.实收款 = Convert.ToSingle(paidBox.Text);
            销售.找零 = Convert.ToSingle(changeBox.Text);
            商品 = 变量_集合[1] as List<Product>;
            会员库 = new MemberRepository();
            // A null result means the sale gets no points and CompleteSale receives a null member.
            会员 = 会员库.GetMemberByCardNo(销售.会员卡号);
            if (会员 != null) {
                // Points equal the receivable rounded to a whole number. For example, 87.6 gives
                // 88, which is added to the member's running total. The member object is changed
                // only in memory here and is handed to CompleteSale.
                积分 = GetRoundedAmount(会员, Convert.ToSingle(receivableBox.Text));
                会员.积分 = 会员.积分 + 积分;
                会员.消费金额 = 会员.消费金额 + Convert.ToSingle(receivableBox.Text);
                会员.最后消费日期 = DateTime.Now.Date;
                销售.会员积分 = 会员.积分;
                销售.本次积分 = 积分;
            }
            // The reset, sale-saved, finish and change callbacks run only when the sale is saved. The farewell
            // check and Close below run even when saving fails.
            if (checkoutService.CompleteSale(销售, 商品, 会员, 变量_现金额)) {
                resetCallback();
                if (printCheckBox.Checked) {
                    PrintReport(销售, 商品);
                }
                saleSavedCallback();
                finishCallback();
                if (paymentCompletedHandler != null) {
                    InvokeChangeHandler(paymentCompletedHandler, 销售.找零);
                }
            }
            // The string-table entry is an XPath into configDocument. The node's text must parse
            // as a Boolean, or Convert.ToBoolean throws.
            if (Convert.ToBoolean(configDocument.SelectSingleNode(StringTable.GetString(90136)).InnerText)) {
                AnnounceFarewell();
            }
            Close();
        }

        /// <summary>
        /// The member is not used. The amount is rounded to the nearest integer with ties going to
        /// even, so 12.5 gives 12 and 13.5 gives 14.
        /// </summary>
        private int GetRoundedAmount(MemberRecord 会员, float 金额) {
            return Convert.ToInt32(1f * 金额);
        }

        protected override bool ProcessCmdKey(ref Message 参_消息, Keys 参_键代码) {
            switch (参_键代码) {
                // F9, F10 and F11 only trigger spoken announcements and do not change any amounts.
                case Keys.F9:
                    AnnouncePayment();
                    break;
                case Keys.F10:
                    AnnounceTransaction();
                    break;
                case Keys.F11:
                    AnnounceChange();
                    break;
                default:
                    if (参_键代码 == Keys.Return) {
                        CompleteCheckout();
                        return true;
                    } else if (参_键代码 == Keys.Escape) {
                        Close();
                    }
                    break;
            }
            // Return is handled once the checkout has run; the other keys handled above still go to
            // the base class, and its result is what gets returned.
            return base.ProcessCmdKey(ref 参_消息, 参_键代码);
        }

        /// <summary>
        /// Entering the card radio and closing the payment panel both call ApplyPaymentMode(false);
        /// enabling the panel calls it with true.
        /// </summary>
        private void OnCardRadioEnter(object sender, EventArgs e) {
            ApplyPaymentMode(false);
        }

        private void OnCardModeSelected(object sender, EventArgs e) {
            // Unchecking a radio also raises this event, and the early return ignores it. So when
            // this handler clears the other radios, their handlers exit without changing anything.
            if (!cardRadio.Checked) return;
            cardRadio.Checked = true;
            cardRadio.Enabled = true;
            paidBox.Enabled = true;
            statusLabel.Text = StringTable.GetString(90210);
            cardBox.Enabled = false;
            cashBox.Enabled = false;
            cashRadio.Checked = false;
            mixedRadio.Checked = false;
        }

        private void OnPaymentPanelClosed(object sender, EventArgs e) {
            ApplyPaymentMode(false);
        }

        private void OnCashModeSelected(object sender, EventArgs e) {
            if (!cashRadio.Checked) return;
            cashRadio.Checked = true;
            cashRadio.Enabled = true;
            paidBox.Enabled = true;
            statusLabel.Text = StringTable.GetString(90220);
            cardBox.Enabled = false;
            cashBox.Enabled = false;
            cardRadio.Checked = false;
            mixedRadio.Checked = false;
        }

        private void OnPaymentPanelEnabled(object sender, EventArgs e) {
            ApplyPaymentMode(true);
        }

        private void OnMixedModeSelected(object sender, EventArgs e) {
            if (!mixedRadio.Checked) return;
            // Mixed mode unlocks the split boxes but leaves paidBox.Enabled as it was.
            mixedRadio.Checked = true;
            mixedRadio.Enabled = true;
            cardBox.Enabled = true;
            cashBox.Enabled = true;
            statusLabel.Text = StringTable.GetString(90230);
            cashRadio.Checked = false;
            cardRadio.Checked = false;
        }

        private void RecalculateChange(object sender, EventArgs e) {
            // Change is paid minus receivable, rounded to 2 decimals and formatted with a
            // string-table format. For example, 100 − 87.456 gives 12.54, and underpaying gives a
            // negative value. A non-numeric entry throws.
            if (paidBox.Text.Trim() == string.Empty || receivableBox.Text.Trim() == string.Empty) return;
            changeBox.Text = Math.Round(Convert.ToSingle(paidBox.Text.Trim()) - Convert.ToSingle(receivableBox.Text.Trim()), 2).ToString(StringTable.GetString(90240));
        }

        private void SyncCardAmount(object sender, EventArgs e) {
            if (cashBox.Text.Trim() == string.Empty || receivableBox.Text.Trim() == string.Empty) return;
            // The card part is the rest of the receivable. For example, receivable 50 and cash 20
            // gives card 30.
            double 变量_差额 = Math.Round(Convert.ToSingle(receivableBox.Text.Trim()) - Convert.ToSingle(cashBox.Text.Trim()), 2);
            cardBox.Text = 变量_差额.ToString();
            // If cash is larger than the receivable, the cash box is clamped to the receivable and
            // refocused. The card box still shows the negative difference computed above.
            if (Convert.ToSingle(cashBox.Text.Trim()) > Convert.ToSingle(receivableBox.Text.Trim())) {
                cashBox.Text = receivableBox.Text.Trim();
                cashBox.Focus();
            }
        }

        private void SyncCashAmount(object sender, EventArgs e) {
            if (cardBox.Text.Trim() == string.Empty || receivableBox.Text.Trim() == string.Empty) return;
            // This mirrors SyncCardAmount: cash becomes the receivable minus the card amount.
            double 变量_差额 = Math.Round(Convert.ToSingle(receivableBox.Text.Trim()) - Convert.ToSingle(cardBox.Text.Trim()), 2);
            cashBox.Text = 变量_差额.ToString();
            // Here the receivable text has leading and trailing '.' characters trimmed before
            // parsing, so "50." is compared as 50.
            if (Convert.ToSingle(cardBox.Text.Trim()) > Convert.ToSingle(receivableBox.Text.Trim(new char[] { '.' }))) {
                cardBox.Text = receivableBox.Text.Trim();
                cardBox.Focus();
            }
        }
    }
}
