using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Callbacks;
using Catalog;
using Customers;
using Data;
using Discounts;
using ImportConfig;
using Inventory6;
using Localization;
using Membership;
using QueryModes;

namespace TelbeVio
{
    partial class Uc商品销售
    {
        /// <summary>
        /// Stores each sales-grid column's current FillWeight as text under one fixed node, so the
        /// layout can be restored later. The file is read from one startup-relative path and
        /// written to another.
        /// </summary>
        internal void SaveSaleToXml()
        {
            XmlDocument xmldoc;
            XmlNode xmlnode;
            xmldoc = new XmlDocument();
            LoadXmlDocument(xmldoc, ConcatStrings(GetStartupPath(), StringTable.GetString(115590)));
            xmlnode = (XmlNode)SelectXmlNode(xmldoc, StringTable.GetString(115634));
            // The node names come from the string table. Each value is the plain float ToString of
            // that column's weight.
            WriteInnerText(SelectXmlNode(xmlnode, StringTable.GetString(115728)), ReadFillWeight(amountColumn).ToString());
            WriteInnerText(SelectXmlNode(xmlnode, StringTable.GetString(115746)), ReadFillWeight(columnOriginalPrice).ToString());
            WriteInnerText(SelectXmlNode(xmlnode, StringTable.GetString(115758)), ReadFillWeight(columnSpec).ToString());
            WriteInnerText(SelectXmlNode(xmlnode, StringTable.GetString(115790)), ReadFillWeight(columnColor).ToString());
            WriteInnerText(SelectXmlNode(xmlnode, StringTable.GetString(115804)), ReadFillWeight(discountColumn).ToString());
            WriteInnerText(SelectXmlNode(xmlnode, StringTable.GetString(115820)), ReadFillWeight(columnName).ToString());
            WriteInnerText(SelectXmlNode(xmlnode, StringTable.GetString(115832)), ReadFillWeight(columnRemark).ToString());
            WriteInnerText(SelectXmlNode(xmlnode, StringTable.GetString(115862)), ReadFillWeight(priceColumn).ToString());
            WriteInnerText(SelectXmlNode(xmlnode, StringTable.GetString(115882)), ReadFillWeight(quantityColumn).ToString());
            WriteInnerText(SelectXmlNode(xmlnode, StringTable.GetString(115908)), ReadFillWeight(columnUnit).ToString());
            WriteInnerText(SelectXmlNode(xmlnode, StringTable.GetString(115928)), ReadFillWeight(codeColumn).ToString());
            SaveXmlDocument(xmldoc, ConcatStrings(GetStartupPath(), StringTable.GetString(115944)));
        }
        private void HandleKeyPress(KeyPressEventArgs e)
        {
            // Only Enter submits the typed code. Every other key is left to normal text entry.
            if (GetKeyChar(e) == '\r')
            {
                ProcessEnteredCode();
            }
        }
        private void ShowItemSelector()
        {
            CatalogEntry 购物篮窗口 = new CatalogEntry();
            AssignItemKind(购物篮窗口, ItemKind.Goods);
            ProductPickerForm 多选商品主窗口 = new ProductPickerForm(购物篮窗口);
            // The handler must be attached before ShowDialogOn, because the dialog blocks until it
            // closes and fires its selection event while open.
            AttachChangeHandler(多选商品主窗口, new ProductPickerForm.ProductsSelectedHandler(ApplySelectedItems));
            ShowDialogOn(多选商品主窗口, this);
        }
        private void ApplySelectedItems(List<Inventory6.Product> 选中商品集)
        {
            float _数量;
            // Lines are added in the order the picker returns them. An empty list adds nothing.
            foreach (Inventory6.Product 选中商品 in 选中商品集)
            {
                _数量 = GetLineDiscount(选中商品);
                AddProductLine(选中商品, _数量);
            }
        }
        private void RefreshClockLabel()
        {
            SetControlText(clockLabel, ConcatThree(GetCurrentTime().ToString(), StringTable.GetString(115988), GetWeekday(converter, GetCurrentTime())));
        }
        private void ShowMemberSwipeForm()
        {
            Frm会员刷卡 窗口;
            窗口 = new Frm会员刷卡();
            // Subscribed before the modal dialog opens so that a swipe made inside it reaches
            // OnMemberSelected.
            窗口.MemberSwiped += new Frm会员刷卡.MemberSwipedHandler(OnMemberSwiped);
            ShowDialogOn(窗口, this);
        }
        private void OnMemberSwiped(MemberRecord 香菜)
        {
            OnMemberSelected(香菜);
        }
        /// <summary>
        /// Most shortcuts run their action and still pass the key on to the base class. Only Add
        /// and Subtract with a selected row return true, so those keystrokes are consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Delete:
                    ClickToolStripItem(deleteItemButton);
                    break;
                case Keys.F3:
                    ShowMemberSelectForm();
                    break;
                case Keys.F4:
                    ShowMemberSwipeForm();
                    break;
                case Keys.F9:
                    ClickToolStripItem(heldOrdersButton);
                    break;
                case Keys.F8:
                    ClickToolStripItem(holdButton);
                    break;
                case Keys.Subtract:
                    // Only the first selected row is changed. With nothing selected the key falls
                    // through to the base class.
                    if (GetCount(GetSelectedRows(salesGrid)) != 0)
                    {
                        // Reads one named cell as an int, subtracts 1, and writes the result to
                        // another named cell. For example, 3 becomes 2.
                        SetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(salesGrid), 0)), StringTable.GetString(116010)), ToInt(GetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(salesGrid), 0)), StringTable.GetString(116018)))) - 1);
                        return true;
                    }
                    break;
                case Keys.Add:
                    if (GetCount(GetSelectedRows(salesGrid)) != 0)
                    {
                        // Same pattern as Subtract, adding 1, so 3 becomes 4.
                        SetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(salesGrid), 0)), StringTable.GetString(115994)), ToInt(GetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(salesGrid), 0)), StringTable.GetString(116002)))) + 1);
                        return true;
                    }
                    break;
                case Keys.F7:
                    ClickToolStripItem(editItemButton);
                    break;
                case Keys.F6:
                    ShowItemSelector();
                    break;
                case Keys.F5:
                    ClickButton(checkoutButton);
                    break;
                case Keys.F10:
                    ConfirmClearGrid();
                    break;
                case Keys.F11:
                    StartProcess(StringTable.GetString(116026));
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void OnRefreshRequested(object e, EventArgs o)
        {
            RefreshClockLabel();
        }
        private void OnSubmitClick(object e, EventArgs o)
        {
            SubmitSale();
        }
        private void OnClearSaleClick(object e, EventArgs o)
        {
            ConfirmClearGrid();
        }
        private void OnDeleteLineClick(object e, EventArgs o)
        {
            ConfirmDeleteLine();
        }
        private void OnEditItemClick(object e, EventArgs o)
        {
            OpenSaleEditor();
        }
        private void OnCopyCellClick(object e, EventArgs o)
        {
            // Copies a named cell of the first selected row. With no selection the clipboard is
            // left untouched.
            if (GetCount(GetSelectedRows(salesGrid)) != 0)
            {
                SetClipboardData(GetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(salesGrid), 0)), StringTable.GetString(116046))).ToString());
            }
        }
        private void OnResetClick(object e, EventArgs o)
        {
            ConfirmClearGrid();
        }
        private void OnRemoveLineClick(object e, EventArgs o)
        {
            ConfirmDeleteLine();
        }
        private void OnMemberDiscountClick(object e, EventArgs o)
        {
            MemberRepository 会员库;
            CustomerRepository 客户库;
            DiscountRecord 折扣;
            会员库 = new MemberRepository();
            // The discount is applied only when the trimmed card number resolves, a discount
            // record exists for the shown level, and a row is selected.
            if (ResolveLookupValue(会员库, TrimString(GetControlText(memberCardTextBox))) != null)
            {
                客户库 = new CustomerRepository();
                折扣 = (DiscountRecord)FindProduct(客户库, GetControlText(MemberLevelLabel));
                if (折扣 != null && GetCount(GetSelectedRows(salesGrid)) != 0)
                {
                    SetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(salesGrid), 0)), StringTable.GetString(116054)), GetEnjoyedDiscount(折扣));
                    SetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(salesGrid), 0)), StringTable.GetString(116062)), StringTable.GetString(116070));
                }
            }
            // Totals are recalculated even when no discount was applied.
            RefreshTotals();
        }
        private void UpdateCartRow(object e, EventArgs o)
        {
            Inventory6.Product 商品;
            if (GetCount(GetSelectedRows(salesGrid)) == 0)
            {
                // Returns before RefreshTotals, so totals are not recalculated when no row is
                // selected.
                return;
            }
            // The product is looked up by the text of the row's first cell.
            商品 = new ProductRepository().GetProductByCode(GetCellValue(GetCellAt(GetRowCells(GetSelectedRowAt(GetSelectedRows(salesGrid), 0)), 0)).ToString());
            if (商品 != null)
            {
                SetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(salesGrid), 0)), StringTable.GetString(116082)), GetDiscount(商品));
                SetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(GetSelectedRows(salesGrid), 0)), StringTable.GetString(116090)), StringTable.GetString(116098));
            }
            // Runs even when no product matches that code.
            RefreshTotals();
        }
    }
}
