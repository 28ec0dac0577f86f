/*
 * Turns the sales grid and its total labels into one sale header record plus line items, and
 * manages the grid around that: it loads the salesperson list, resets the form for a new bill,
 * copies an edited item into or out of the selected row, and deletes one row or all rows after
 * confirmation. BuildSaleRecords indexes the salespeople field that InitializeSalespeople fills,
 * so that must run first. Deletions call RefreshTotals afterwards so the total labels that
 * BuildSaleRecords parses stay in step with the grid. ClearInputs empties those labels, and they
 * must be refilled before another record is built.
 */
namespace TelbeVio
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlServerCe;
    using System.Windows.Forms;

    public partial class Uc商品销售 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Returns a two-element list: index 0 holds a list with one header record and index 1
        /// holds one product per grid row, so callers cast each element by position. isPending is
        /// copied into the header's 挂单 flag, and the payment method is left empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<object> BuildSaleRecords(bool isPending)
        {
            List<SaleModels.SaleRecord> records = new List<SaleModels.SaleRecord>();
            SaleModels.SaleRecord record = new SaleModels.SaleRecord
            {
                单号 = billNoLabel.Text,
                营业员 = salespersonComboBox.Text
            };
            Data.MemberRepository memberRepository = new Data.MemberRepository();
            // The card number is kept only when the repository finds a member for it; an unknown
            // or partly typed card stores an empty string, so the sale is saved without a member.
            if (memberRepository.GetMemberByCardNo(memberCardTextBox.Text) != null)
            {
                record.会员卡号 = memberCardTextBox.Text;
            }
            else
            {
                record.会员卡号 = "";
            }
            // These totals are parsed from label text, so the labels must hold numbers; an empty
            // label, as left by ClearInputs, makes Convert throw FormatException.
            record.数量 = Convert.ToInt32(TotalCountLabel.Text);
            record.原价 = Convert.ToSingle(TotalPriceLabel.Text);
            record.售价 = Convert.ToSingle(TotalAmountLabel.Text);
            // The discount amount is the original total minus the sale total, rounded to two
            // places: 120 and 99.9 give 20.1. Math.Round takes a double here, so the result is
            // converted back to float.
            record.折扣额 = Convert.ToSingle(Math.Round(Convert.ToSingle(TotalPriceLabel.Text) - Convert.ToSingle(TotalAmountLabel.Text), 2));
            record.日期 = DatePicker.Value;
            record.挂单 = isPending;
            record.付款方式 = string.Empty;
            // The header cost is summed over the whole grid by CalculateTotalCost, separately from
            // the per-item cost computed below.
            record.成本 = CalculateTotalCost();
            // Relies on salespeople being the combo box data source in the same order, so
            // SelectedIndex maps to the same entry; with no salesperson chosen (-1) it stays empty.
            record.营业员编号 = salespersonComboBox.SelectedIndex == -1 ? string.Empty : salespeople[salespersonComboBox.SelectedIndex].编号;
            records.Add(record);
            List<Inventory2.Product> items = new List<Inventory2.Product>();
            // Each row becomes one item that shares the bill number. Fields read with
            // Value.ToString() need a non-null cell or they throw NullReferenceException, while
            // Convert.ToString turns null into an empty string.
            foreach (DataGridViewRow row in salesGrid.Rows)
            {
                Inventory2.Product item = new Inventory2.Product
                {
                    单号 = billNoLabel.Text,
                    商品编码 = row.Cells[Localization.StringTable.P04V6YILE29(114276)].Value.ToString(),
                    名称 = row.Cells[Localization.StringTable.P04V6YILE29(114288)].Value.ToString(),
                    规格型号 = row.Cells[Localization.StringTable.P04V6YILE29(114296)].Value.ToString(),
                    颜色 = row.Cells[Localization.StringTable.P04V6YILE29(114308)].Value.ToString(),
                    数量 = Convert.ToInt32(row.Cells[Localization.StringTable.P04V6YILE29(114316)].Value),
                    单位 = row.Cells[Localization.StringTable.P04V6YILE29(114324)].Value.ToString(),
                    原价 = Convert.ToSingle(row.Cells[Localization.StringTable.P04V6YILE29(114332)].Value),
                    折扣 = Convert.ToSingle(row.Cells[Localization.StringTable.P04V6YILE29(114340)].Value),
                    售价 = Convert.ToSingle(row.Cells[Localization.StringTable.P04V6YILE29(114348)].Value),
                    金额 = Convert.ToSingle(row.Cells[Localization.StringTable.P04V6YILE29(114356)].Value),
                    备注 = Convert.ToString(row.Cells[Localization.StringTable.P04V6YILE29(114364)].Value),
                    类别 = Convert.ToString(row.Cells[Localization.StringTable.P04V6YILE29(114372)].Value),
                    品牌 = Convert.ToString(row.Cells[Localization.StringTable.P04V6YILE29(114380)].Value),
                    进货价 = Convert.ToSingle(row.Cells[Localization.StringTable.P04V6YILE29(114388)].Value),
                    成本 = Convert.ToInt32(row.Cells[Localization.StringTable.P04V6YILE29(114398)].Value) * Convert.ToSingle(row.Cells[Localization.StringTable.P04V6YILE29(114406)].Value)
                };
                items.Add(item);
            }
            List<object> result = new List<object>();
            result.Add(records);
            result.Add(items);
            return result;
        }

        /// <summary>
        /// Sums a per-row product over every grid row; a row whose cells are empty adds nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float CalculateTotalCost()
        {
            float total = 0f;
            for (int i = 0; i < salesGrid.Rows.Count; i++)
            {
                DataGridViewRow row = salesGrid.Rows[i];
                // Quantity times purchase price, read as numbers so decimals count; an empty cell
                // counts as zero. An empty grid returns 0.
                total += Convert.ToSingle(row.Cells[Localization.StringTable.P04V6YILE29(114416)].Value) * Convert.ToSingle(row.Cells[Localization.StringTable.P04V6YILE29(114426)].Value);
            }
            return total;
        }

        /// <summary>
        /// Loads the contacts into the salespeople field and binds the combo box to that same list,
        /// so SelectedIndex in BuildSaleRecords points into salespeople. DataSource is set before
        /// DisplayMember and ValueMember, so those members are applied to the list that is already
        /// bound.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeSalespeople()
        {
            salespeople = new ContactDataAccess.ContactRepository().LoadContacts();
            salespersonComboBox.DataSource = salespeople;
            salespersonComboBox.DisplayMember = Localization.StringTable.P04V6YILE29(114434);
            salespersonComboBox.ValueMember = Localization.StringTable.P04V6YILE29(114442);
        }

        /// <summary>
        /// Resets the form for the next bill. A fresh bill number comes from salesModel first, then
        /// the member details, grid rows and totals are emptied, and the date goes back to today at
        /// midnight.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ClearInputs()
        {
            billNoLabel.Text = salesModel.BuildBackupName(Codes.NumberFormat.Read);
            memberCardTextBox.Text = string.Empty;
            MemberLevelLabel.Text = string.Empty;
            memberNameLabel.Text = string.Empty;
            memberPointsLabel.Text = string.Empty;
            salesGrid.Rows.Clear();
            TotalAmountLabel.Text = string.Empty;
            TotalCountLabel.Text = string.Empty;
            TotalPriceLabel.Text = string.Empty;
            DatePicker.Value = DateTime.Now.Date;
        }

        /// <summary>
        /// Copies data in either direction between an item and the grid's selected row, so at least
        /// one row must be selected or SelectedRows[0] throws ArgumentOutOfRangeException. Given an
        /// item, it writes the quantity, discount, prices, amount and remark into the row and
        /// returns an empty Product. Given null, it reads the row's cells into the returned Product
        /// through the setter helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Inventory2.Product ConvertSaleItem(Inventory2.Product item)
        {
            Inventory2.Product result = new Inventory2.Product();
            DataGridViewRow row = salesGrid.SelectedRows[0];
            if (item != null)
            {
                row.Cells[Localization.StringTable.P04V6YILE29(114522)].Value = item.数量;
                row.Cells[Localization.StringTable.P04V6YILE29(114530)].Value = item.折扣;
                row.Cells[Localization.StringTable.P04V6YILE29(114538)].Value = item.售价;
                row.Cells[Localization.StringTable.P04V6YILE29(114546)].Value = item.金额;
                row.Cells[Localization.StringTable.P04V6YILE29(114554)].Value = item.备注;
            }
            else
            {
                SetProductCode(result, ConvertToString(row.Cells[Localization.StringTable.P04V6YILE29(114450)].Value));
                SetProductName(result, ConvertToString(row.Cells[Localization.StringTable.P04V6YILE29(114462)].Value));
                SetQuantity(result, Convert.ToInt32(row.Cells[Localization.StringTable.P04V6YILE29(114474)].Value));
                SetOriginalPrice(result, Convert.ToSingle(row.Cells[Localization.StringTable.P04V6YILE29(114482)].Value));
                SetDiscount(result, Convert.ToSingle(row.Cells[Localization.StringTable.P04V6YILE29(114490)].Value));
                SetSalePrice(result, Convert.ToSingle(row.Cells[Localization.StringTable.P04V6YILE29(114498)].Value));
                SetAmount(result, Convert.ToSingle(row.Cells[Localization.StringTable.P04V6YILE29(114506)].Value));
                SetRemark(result, ConvertToString(row.Cells[Localization.StringTable.P04V6YILE29(114514)].Value));
            }
            return result;
        }

        /// <summary>
        /// Warns and stops when nothing is selected. Otherwise it asks for confirmation, removes
        /// only the first selected row, and then recalculates the totals so the labels match the
        /// grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConfirmDeleteLine()
        {
            if (salesGrid.SelectedRows.Count == 0)
            {
                ShowMessage(Localization.StringTable.P04V6YILE29(114562), Localization.StringTable.P04V6YILE29(114596), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Any answer other than Yes, including closing the box, counts as cancel.
            bool cancelled = !(ShowMessage(Localization.StringTable.P04V6YILE29(114604), Localization.StringTable.P04V6YILE29(114630), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes);
            if (cancelled) return;
            salesGrid.Rows.Remove(salesGrid.SelectedRows[0]);
            RefreshTotals();
        }

        /// <summary>
        /// Asks once and, on Yes, removes every row at once; no selection is needed. The totals are
        /// refreshed afterwards so they no longer count the removed rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConfirmClearGrid()
        {
            bool cancelled = !(ShowMessage(Localization.StringTable.P04V6YILE29(114638), Localization.StringTable.P04V6YILE29(114678), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes);
            if (cancelled) return;
            salesGrid.Rows.Clear();
            RefreshTotals();
        }
    }
}
