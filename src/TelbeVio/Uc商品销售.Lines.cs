/*
 * Runs the sales entry screen: a barcode typed and confirmed with Enter is looked up and added to
 * the sales grid, or bumps the quantity of a line already there, and the totals are refreshed
 * after each change. RecalculateGridRows reworks the ratio, cost and weight cells of the grid's
 * last row. Grid formatting colours negative values red. A member chosen in the selection dialog
 * fills the member labels. ResetSaleForm clears them again for a new bill.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using SkenuoBlocs;
using System.Xml;
using GemBox.Spreadsheet;
using Data.Connections;
using ImportConfig;
using Membership;
using Inventory6;
using Codes;

namespace TelbeVio
{
    public partial class Uc商品销售 : UserControl
    {
        /// <summary>
        /// 各项合计
        /// </summary>
        private void RecalculateGridRows(float amount)
        {
            // Only the last grid row is recalculated, so this must run after the row to change has
            // been added.
            System.Windows.Forms.DataGridViewRow row = salesGrid.Rows[salesGrid.Rows.Count - 1];
            float num = Convert.ToSingle(row.Cells["零售合计"].Value);
            // Example: 零售合计 100, 零售成本 80 and amount 20 give num2 = 60, and num3 = Round(60 / 100,
            // 2) = 0.6.
            float num2 = Convert.ToSingle(row.Cells["零售成本"].Value) - amount;
            float num3 = 0f;
            // A zero 零售合计 would make the division yield infinity or NaN, so the ratio is set to 0
            // instead.
            if (num == 0f)
            {
                num3 = 0f;
            }
            else
            {
                num3 = (float)Math.Round(num2 / num, 2);
            }
            row.Cells["零售合计"].Value = num.ToString();
            row.Cells["毛利率"].Value = num3.ToString();
            row.Cells["零售成本"].Value = num2.ToString();
            // 重量 is 计量 × 数量, e.g. 0.5 × 4 = 2.
            row.Cells["重量"].Value = (Convert.ToSingle(row.Cells["计量"].Value) * Convert.ToSingle(row.Cells["数量"].Value)).ToString();
            RefreshTotals();
        }

        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenSaleEditor();
        }

        #region 方法
        private void ResetSaleForm()
        {
            // A new bill number is shown for each fresh sale.
            billNoLabel.Text = salesModel.BuildBackupName(NumberFormat.Sale);
            // The date can be chosen only by a user allowed to (选择销售日期 of the user record the host gives).
            SetControlEnabled(DatePicker, IsSalesDateSelected(InvokeHandler(productSelected)));
            // The member fields are emptied so the previous customer's card, level and points do
            // not carry over.
            memberCardTextBox.Text = string.Empty;
            memberNameLabel.Text = string.Empty;
            MemberLevelLabel.Text = string.Empty;
            memberPointsLabel.Text = string.Empty;
            TotalPriceLabel.Text = string.Empty;
            TotalAmountLabel.Text = string.Empty;
            TotalCountLabel.Text = string.Empty;
            // Focus returns to the barcode box so the next scan lands there.
            barcodeTextBox.Focus();
            InitializeSalespeople();
            // After the salesperson list is refilled, no salesperson is left selected until one is
            // picked.
            salespersonComboBox.SelectedIndex = -1;
            RefreshSaleList();
        }

        /// <summary>
        /// Puts the product on the sale: a line of one at its retail price times the line discount (seconds), in the
        /// columns' order; a product already on the sale gets one more instead.
        /// </summary>
        private void AddProductLine(Inventory6.Product ccm, float seconds)
        {
            foreach (DataGridViewRow line in salesGrid.Rows)
            {
                // Lines are matched by product code, and the first match ends the method. The
                // discount passed in is not applied to an existing line, only its quantity grows.
                if (AreStringsEqual(ConvertToString(line.Cells[codeColumn.Index].Value), GetProductCode(ccm)))
                {
                    line.Cells[quantityColumn.Index].Value = ToInt(line.Cells[quantityColumn.Index].Value) + 1;
                    RefreshTotals();
                    return;
                }
            }
            float price = GetRetailPrice(ccm);
            // Example: price 50 with line discount 0.9 gives 45, rounded to two places.
            float num = ToFloatFromDouble(RoundValue(price * seconds, 2));
            // The 14 values must follow the grid's column order, since AddRow places them by
            // position. Index 4 is the starting quantity of one, and the discounted price fills
            // both indexes 8 and 9.
            object[] ands = new object[14];
            ands[0] = GetProductCode(ccm);
            ands[1] = GetProductName(ccm);
            ands[2] = GetSpecification(ccm);
            ands[3] = GetColor(ccm);
            ands[4] = 1;
            ands[5] = GetUnit(ccm);
            ands[6] = price;
            ands[7] = seconds;
            ands[8] = num;
            ands[9] = num;
            ands[10] = string.Empty;
            ands[11] = GetCategory(ccm);
            ands[12] = GetBrand(ccm);
            ands[13] = GetPurchasePrice(ccm);
            AddRow(GetGridRows(salesGrid), ands);
            RefreshTotals();
        }
        #endregion

        #region 事件
        private void OnBarcodeKeyPress(KeyPressEventArgs e)
        {
            // Only Enter triggers a lookup. Other keys just type into the box.
            if (e.KeyChar == '\r')
            {
                Inventory6.Product ccm = new ProductRepository().GetProductByCode(barcodeTextBox.Text.Trim());
                if (ccm == null)
                {
                    // For an unknown code nothing is added and the text stays in the box.
                    return;
                }
                float seconds = GetLineDiscount(ccm);
                AddProductLine(ccm, seconds);
                // Clearing the box readies it for the next scan.
                barcodeTextBox.Text = "";
            }
        }

        /// <summary>
        /// 格式化DataGridView
        /// </summary>
        /// <param name="e"></param>
        private void FormatGridCell(DataGridViewCellFormattingEventArgs e)
        {
            // For columns 5–7 the selection colour equals the normal background, so selected cells
            // there look unhighlighted.
            if (e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 7)
            {
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            }
            if (e.ColumnIndex == 7)
            {
                int num;
                // Text in column 7 that is not an integer counts as non-negative and keeps its
                // colour. Only a parsed value below zero turns red.
                bool flag = int.TryParse(e.Value.ToString(), out num);
                bool Int_Even;
                if (flag)
                {
                    Int_Even = (num >= 0);
                }
                else
                {
                    Int_Even = true;
                }
                if (!Int_Even)
                {
                    e.CellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
            if (e.ColumnIndex == 9)
            {
                // In column 9, any value below zero after conversion to float is drawn in red.
                if (Convert.ToSingle(e.Value) < 0f)
                {
                    e.CellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        private void ShowMemberSelectForm()
        {
            Frm会员选择 frmSelect = new Frm会员选择();
            // The handler is attached before the modal dialog opens, so a choice made in the
            // dialog reaches OnMemberSelected.
            frmSelect.MemberSelected += new Frm会员选择.MemberSelectedHandler(this.OnMemberSelected);
            frmSelect.ShowDialog(this);
        }

        /// <summary>
        /// 显示所选会员信息
        /// </summary>
        private void OnMemberSelected(MemberRecord member)
        {
            // A null member clears all four member fields instead of filling them.
            if (member != null)
            {
                memberCardTextBox.Text = (string)GetCardNumber(member);
                memberNameLabel.Text = (string)GetMemberName(member);
                MemberLevelLabel.Text = (string)GetMemberLevel(member);
                memberPointsLabel.Text = GetPoints(member).ToString();
            }
            else
            {
                memberCardTextBox.Text = string.Empty;
                memberNameLabel.Text = string.Empty;
                MemberLevelLabel.Text = string.Empty;
                memberPointsLabel.Text = string.Empty;
            }
        }
        #endregion
    }
}
