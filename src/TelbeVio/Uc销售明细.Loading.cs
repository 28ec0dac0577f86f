/*
 * Fills a sales detail grid for a chosen date period. Each preset range handler sets the start and
 * end pickers, then reloads all detail rows, or reloads them and narrows them by bill number when
 * the search box has text. LoadSalesDetails fetches the sales in the whole-day range from
 * QueryRange, expands each sale into one row per product found under its bill number, binds the
 * rows and writes count and amount totals to the status labels. FilterByBillNo relies on that
 * reload returning the full list. Two further methods switch column and menu state and store a
 * node value in an XML file under the startup path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SkenuoBlocs;

namespace TelbeVio
{
    public partial class Uc销售明细 : UserControl
    {
        //默认刷新
        private void OnThisQuarterRangeSelected(object e, EventArgs o)
        {
            // Every preset handler sets both pickers before loading, because QueryRange reads the
            // pickers; loading first would query the previously shown period.
            StartDatePicker.Value = GetQuarterStart(DateHelper);
            EndDatePicker.Value = GetQuarterEnd(DateHelper);
            // This handler tests for non-empty text where the others test for empty, but the
            // outcome is the same: filter when text is present, otherwise plain load.
            if (!string.IsNullOrEmpty(SearchTextBox.Text))
            {
                FilterByBillNo(SearchTextBox.Text);
                return;
            }
            LoadSalesDetails();
        }

        private void OnThisYearRangeSelected(object e, EventArgs o)
        {
            StartDatePicker.Value = GetYearStart(DateHelper);
            EndDatePicker.Value = GetYearEnd(DateHelper);
            if (string.IsNullOrEmpty(SearchTextBox.Text)) { LoadSalesDetails(); return; }
            FilterByBillNo(SearchTextBox.Text);
        }

        private void OnThisMonthRangeSelected(object e, EventArgs o)
        {
            StartDatePicker.Value = GetMonthStart(DateHelper);
            EndDatePicker.Value = GetMonthEnd(DateHelper);
            if (string.IsNullOrEmpty(SearchTextBox.Text)) { LoadSalesDetails(); return; }
            FilterByBillNo(SearchTextBox.Text);
        }

        private void OnThisWeekRangeSelected(object e, EventArgs o)
        {
            StartDatePicker.Value = GetWeekStart(DateHelper);
            EndDatePicker.Value = GetWeekEnd(DateHelper);
            if (string.IsNullOrEmpty(SearchTextBox.Text))
            {
                LoadSalesDetails();
            }
            else
            {
                FilterByBillNo(SearchTextBox.Text);
            }
        }

        private void OnTodayRangeSelected(object e, EventArgs o)
        {
            // Start and end are the same day, yet QueryRange still covers that whole day, so a
            // single-day preset shows all of that day's sales.
            StartDatePicker.Value = GetToday(DateHelper);
            EndDatePicker.Value = GetToday(DateHelper);
            if (string.IsNullOrEmpty(SearchTextBox.Text))
            {
                LoadSalesDetails();
            }
            else
            {
                FilterByBillNo(SearchTextBox.Text);
            }
        }

        private void OnDayBeforeYesterdayRangeSelected(object e, EventArgs o)
        {
            StartDatePicker.Value = GetDayBeforeYesterday(DateHelper);
            EndDatePicker.Value = GetDayBeforeYesterday(DateHelper);
            if (string.IsNullOrEmpty(SearchTextBox.Text))
            {
                LoadSalesDetails();
            }
            else
            {
                FilterByBillNo(SearchTextBox.Text);
            }
        }

        private void OnLastMonthRangeSelected(object e, EventArgs o)
        {
            StartDatePicker.Value = GetPreviousMonthStart(DateHelper);
            EndDatePicker.Value = GetPreviousMonthEnd(DateHelper);
            if (string.IsNullOrEmpty(SearchTextBox.Text))
            {
                LoadSalesDetails();
                return;
            }
            FilterByBillNo(SearchTextBox.Text);
        }

        private void OnLastWeekRangeSelected(object e, EventArgs o)
        {
            StartDatePicker.Value = GetPreviousWeekStart(DateHelper);
            EndDatePicker.Value = GetPreviousWeekEnd(DateHelper);
            if (string.IsNullOrEmpty(SearchTextBox.Text))
            {
                LoadSalesDetails();
                return;
            }
            FilterByBillNo(SearchTextBox.Text);
        }

        private void OnYesterdayRangeSelected(object e, EventArgs o)
        {
            StartDatePicker.Value = GetYesterday(DateHelper);
            EndDatePicker.Value = GetYesterday(DateHelper);
            if (string.IsNullOrEmpty(SearchTextBox.Text))
            {
                LoadSalesDetails();
                return;
            }
            FilterByBillNo(SearchTextBox.Text);
        }

        /// <summary>
        /// Only Enter triggers a load; any other key leaves the grid as it is. An empty box on
        /// Enter reloads the unfiltered period.
        /// </summary>
        private void OnSearchKeyPress(object e, KeyPressEventArgs o)
        {
            //如果是回车键的执行事件
            if (o.KeyChar == '\r')
            {
                //同时输入条件不为空时搜索
                if (!string.IsNullOrEmpty(SearchTextBox.Text))
                {
                    FilterByBillNo(SearchTextBox.Text);
                }
                else
                {
                    LoadSalesDetails();
                }
            }
        }

        #region Loaded

        private List<Sales2.SalesRecord> LoadSalesDetails()
        {
            // AutoGenerateColumns is switched off on the next line so the grid shows only its
            // designed columns, not one per SalesRecord property.
            ItemBindingSource.DataSource = null;
            DetailGrid.AutoGenerateColumns = false;
            var p销售清单 = new List<SaleModels.SaleRecord>();
            var p销售明细 = new Retail.Sales.SalesRecordRepository();

            // The query covers whole days: from midnight of the start picker's day to one second
            // before the midnight after the end picker's day, so 00:00:00 through 23:59:59.
            var 范围 = QueryRange();
            var date1 = 范围[0];
            DateTime date2 = 范围[1];
            p销售清单 = p销售明细.GetRecordsByDateRange(date1, date2);
            // On a null result the method stops before rebinding DetailBindingSource or updating
            // the labels, so the grid keeps its previous rows; FilterByBillNo treats null as no
            // data.
            if (p销售清单 == null) { return null; }

            //数量
            int num5 = 0;
            float num6 = 0;

            var p明细信息 = new List<Sales2.SalesRecord>();
            var p读写明细 = new Inventory3.ProductRepository();
            // Count and amount are summed from each sale's own fields, not from its product rows,
            // so a sale with no products still adds to both totals.
            foreach (var 单 in p销售清单)
            {
                var p销售商品 = new List<Inventory2.Product>();
                //销售单中销售的商品
                foreach (Inventory2.Product 商品 in p读写明细.GetProductsByKey(单.单号))
                {
                    // Each product becomes one row that repeats its sale's date, bill number and
                    // salesperson, so a sale with three products yields three rows.
                    var i = new Sales2.SalesRecord
                    {
                        日期 = 单.日期,
                        单号 = 单.单号,
                        营业员 = 单.营业员,
                        商品编码 = 商品.商品编码,
                        名称 = 商品.名称,
                        规格型号 = 商品.规格型号,
                        颜色 = 商品.颜色,
                        数量 = 商品.数量,
                        单位 = 商品.单位,
                        原价 = 商品.原价,
                        折扣 = 商品.折扣,
                        售价 = 商品.售价,
                        金额 = 商品.金额,
                        备注 = 商品.备注
                    };
                    p明细信息.Add(i);
                }
                //计算数量
                num5 = num5 + 单.数量;
                num6 = num6 + 单.售价;
            }

            // An empty list is still bound here, which clears the grid when the period has sales
            // records but none has products.
            DetailBindingSource.DataSource = new SkenuoBlocs.BindingCollection<Sales2.SalesRecord>(p明细信息);
            //销售数量
            StatusCountLabel.Text = num5.ToString();
            //销售额
            StatusAmountLabel.Text = num6.ToString(Localization.StringTable.P04V6YILE29(12424));
            // The full, unfiltered list is returned so FilterByBillNo can narrow it.
            return p明细信息;
        }

        private DateTime[] QueryRange()
        {
            // Example: start picker on the 5th at 14:30 and end picker on the 7th give the 5th
            // 00:00:00 to the 7th 23:59:59. An end day earlier than the start day is passed on
            // unchanged.
            return new DateTime[] { StartDatePicker.Value.Date, EndDatePicker.Value.Date.AddDays(1).AddSeconds(-1) };
        }
        #endregion
        #region Search
        private void FilterByBillNo(string e)
        {
            // The search text is handed to the filter, and its predicate Matches decides which
            // detail rows match.
            var filter = new BillNoFilter();
            filter.OrderNumber = e;
            // Every search reloads the period's details first, so results always reflect the
            // current data rather than the last filtered set.
            var p数据 = LoadSalesDetails();

            //如果没有销售数据
            if (p数据 == null)
            {
                // Binding an empty collection replaces any rows left from an earlier load, so an
                // empty period shows an empty grid.
                SetBindingDataSource(DetailBindingSource, new SkenuoBlocs.BindingCollection<Sales2.SalesRecord>(new List<Sales2.SalesRecord>()));
                return;
            }
            // LoadSalesDetails has already bound the full list, and this rebinding replaces it
            // with the matching rows only. The status totals were set during the reload, so they
            // still cover the whole period.
            var r = p数据.FindAll(new Predicate<Sales2.SalesRecord>(filter.Matches));
            SetBindingDataSource(DetailBindingSource, new SkenuoBlocs.BindingCollection<Sales2.SalesRecord>(r));
        }
        #endregion

        private void ApplyColumnVisibility()
        {
            // Hides Column15 and Column22 and checks MenuItem7. The config document is then
            // loaded, one node's text is set and the document is saved back, so the choice
            // outlasts the session.
            SetMenuItemChecked(MenuItem7, true);
            SetMenuItemChecked(MenuItem8, false);
            SetBandVisible(Column15, false);
            SetBandVisible(Column22, false);
            // The document must be loaded before the node is selected, or the selection would run
            // against whatever ConfigDocument last held.
            LoadXmlDocument(ConfigDocument, GetStartupPath() + Localization.StringTable.P04V6YILE29(12436));
            SetNodeText(SelectXmlNode(ConfigDocument, Localization.StringTable.P04V6YILE29(12480)), Localization.StringTable.P04V6YILE29(12582));
            SaveXmlDocument(ConfigDocument, GetStartupPath() + Localization.StringTable.P04V6YILE29(12594));
        }

        private void RestoreColumnLayout()
        {
            // Mirror of ApplyColumnVisibility: it checks MenuItem8, shows both columns again and
            // stores a different value in the same kind of config node.
            SetMenuItemChecked(MenuItem8, true);
            SetMenuItemChecked(MenuItem7, false);
            SetBandVisible(Column15, true);
            SetBandVisible(Column22, true);
            LoadXmlDocument(ConfigDocument, GetStartupPath() + Localization.StringTable.P04V6YILE29(12638));
            SetNodeText(SelectXmlNode(ConfigDocument, Localization.StringTable.P04V6YILE29(12682)), Localization.StringTable.P04V6YILE29(12784));
            SaveXmlDocument(ConfigDocument, GetStartupPath() + Localization.StringTable.P04V6YILE29(12798));
        }
    }
}
