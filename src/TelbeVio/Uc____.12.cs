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

namespace TelbeVio
{
    public partial class Uc商品销售 : UserControl
    {
        /// <summary>
        /// 各项合计
        /// </summary>
        private void RecalculateGridRows(float amount)
        {
            // Works only on the last grid row, the line most recently added by a scan; an empty
            // grid makes the index -1 and throws.
            System.Windows.Forms.DataGridViewRow row = salesGrid.Rows[salesGrid.Rows.Count - 1];
            float num = Convert.ToSingle(row.Cells["零售合计"].Value);
            // The amount is subtracted from the stored 零售成本 value and written back, so calling
            // this twice on the same row subtracts it twice.
            float num2 = Convert.ToSingle(row.Cells["零售成本"].Value) - amount;
            float num3 = 0f;
            // A zero 零售合计 would divide by zero, so 毛利率 is forced to 0 instead. Example: 零售合计 120,
            // 零售成本 after subtraction 30, 毛利率 = Round(30 / 120, 2) = 0.25.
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
            // 重量 is per-unit 计量 times 数量, e.g. 0.5 × 4 = 2.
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
            billNoLabel.Text = salesModel.BuildBackupName(NumberFormat.Sale);
            CheckoutRecord checkout = new CheckoutRecord();
            bool flag = !string.IsNullOrEmpty(aB01whulJT.ToString());
            if (flag)
            {
                DatePicker.Enabled = false;
            }
            else
            {
                DatePicker.Enabled = true;
            }
            XpCKberDxW.Text = string.Empty;
            changeLabel.Text = string.Empty;
            ProductNameLabel.Text = string.Empty;
            memberPointsLabel.Text = string.Empty;
            TotalPriceLabel.Text = string.Empty;
            TotalAmountLabel.Text = string.Empty;
            TotalCountLabel.Text = string.Empty;
            barcodeTextBox.Focus();
            InitializeSalespeople();
            categoryComboBox.SelectedIndex = -1;
            RefreshSaleList();
        }

        private void BuildSaleRecordXml(Inventory6.Product ccm, float seconds)
        {
            int sign = 1;
            float num = ccm.销售数量 * seconds;
            float num2 = num;
            string text = "";
            // A zero amount puts "0" into column 10; any other amount leaves that column empty.
            bool flag = !(seconds == 0f);
            if (!flag)
            {
                text = "0";
            }
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            // The config file must exist beside the executable and hold a boolean in /config/sale,
            // or Load or ToBoolean throws before any row is added.
            xml.Load(Application.StartupPath + "\\SaleOneXml.frx");
            bool flag2;
            // When the config flag is false every line gets sign 1; when it is true, a line is
            // positive only if 库存数量 is above zero, otherwise sign becomes -1 and column 9 is
            // negated.
            if (!Convert.ToBoolean(xml.SelectSingleNode("/config/sale").InnerText))
            {
                flag2 = true;
            }
            else
            {
                flag2 = ccm.库存数量 > 0;
            }
            if (!flag2)
            {
                sign = -1;
                num2 *= -1f;
            }
            // The array order must match the grid's column order, since Rows.Add fills cells by
            // position; columns 7 and 9 are the ones FormatGridCell colours red when negative.
            string[] ands = new string[14];
            ands[0] = ccm.销售ID;
            ands[1] = ccm.商品名称;
            ands[2] = ccm.商品ID;
            ands[3] = ccm.商品编码;
            ands[4] = ccm.销售数量.ToString("0.00");
            ands[5] = seconds.ToString("0.0");
            ands[6] = num.ToString("0.00");
            ands[7] = sign.ToString();
            ands[8] = ccm.维护人;
            ands[9] = num2.ToString("0.00");
            ands[10] = text;
            ands[11] = ccm.销售备注;
            ands[12] = ccm.下次联系时间;
            ands[13] = ccm.积分.ToString();
            salesGrid.Rows.Add(ands);
            RefreshTotals();
        }
        #endregion

        #region 事件
        private void OnBarcodeKeyPress(KeyPressEventArgs e)
        {
            // Only Enter triggers the lookup; an unknown code returns early and leaves the typed
            // text in the box.
            bool keyChar = e.KeyChar == '\r';
            if (keyChar)
            {
                Inventory6.Product ccm = new ProductRepository().GetProductByCode(barcodeTextBox.Text.Trim());
                bool flag = ccm == null;
                if (flag)
                {
                    return;
                }
                float seconds = CalculateLineAmount(ccm);
                BuildSaleRecordXml(ccm, seconds);
                barcodeTextBox.Text = "";
            }
        }

        /// <summary>
        /// 格式化DataGridView
        /// </summary>
        /// <param name="e"></param>
        private void FormatGridCell(DataGridViewCellFormattingEventArgs e)
        {
            // Columns 5 to 7 keep their normal back colour when selected, so the red sign stays
            // readable.
            if (e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 7)
            {
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            }
            if (e.ColumnIndex == 7)
            {
                int num;
                // Text that is not an integer is treated as non-negative and not coloured.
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
                // Convert.ToSingle throws if column 9 holds text that is not numeric.
                bool flag2 = Convert.ToSingle(e.Value) < 0f;
                if (flag2)
                {
                    e.CellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        private void ShowMemberSelectForm()
        {
            Frm会员选择 frmSelect = new Frm会员选择();
            frmSelect.MemberSelected += new Frm会员选择.MemberSelectedHandler(this.OnMemberSelected);
            frmSelect.ShowDialog(this);
        }

        /// <summary>
        /// 显示所选会员信息
        /// </summary>
        private void OnMemberSelected(MemberRecord member)
        {
            // A null member clears the four member labels, the same ones ResetSaleForm empties.
            bool flag = member != null;
            if (flag)
            {
                XpCKberDxW.Text = member.手机号;
                changeLabel.Text = member.会员等级;
                ProductNameLabel.Text = member.实体卡号;
                memberPointsLabel.Text = member.会员余额.ToString();
            }
            else
            {
                XpCKberDxW.Text = string.Empty;
                changeLabel.Text = string.Empty;
                ProductNameLabel.Text = string.Empty;
                memberPointsLabel.Text = string.Empty;
            }
        }
        #endregion
    }
}
