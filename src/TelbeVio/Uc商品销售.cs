/*
 * The sale screen: one panel for the bill, salesperson and member, a code box with a tool bar, a
 * grid of sale lines, and a footer with totals and checkout. Editing a grid cell recalculates that
 * line's price and amount, then all the totals. Checkout opens a modal form that gets the lines,
 * the user and the reset step through callbacks subscribed before it is shown. Hold saves the
 * current sale and clears the screen. Recall puts a held order's header, lines and stored totals
 * back on the screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using Customers;
using Discounts;
using Importing;
using Localization;
using Retail.Sales;
using SaleModels;
using PosSystem;

namespace TelbeVio
{
    /// <summary>
    /// The sale screen's members that were lost: its layout and the bodies its handlers and keys call.
    /// </summary>
    public partial class Uc商品销售 : UserControl
    {
        /// <summary>
        /// The screen's layout, which was lost: bill, date, salesperson and member above; the code box and the tool
        /// bar; the lines; the totals and the checkout button below; the clock timer.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            headerPanel = new KryptonPanel();
            filterPanel = new KryptonPanel();
            footerPanel = new KryptonPanel();
            discountAmountLabel = new KryptonLabel();
            billNoLabel = new KryptonLabel();
            dateLabel = new KryptonLabel();
            DatePicker = new KryptonDateTimePicker();
            categoryLabel = new KryptonLabel();
            salespersonComboBox = new KryptonComboBox();
            keywordLabel = new KryptonLabel();
            memberCardTextBox = new KryptonTextBox();
            searchButtonSpec = new ButtonSpecAny();
            customerLabel = new KryptonLabel();
            memberNameLabel = new KryptonLabel();
            memberLevelCaptionLabel = new KryptonLabel();
            MemberLevelLabel = new KryptonLabel();
            memberPointsLabel = new KryptonLabel();
            clockLabel = new KryptonLabel();
            barcodeTextBox = new KryptonTextBox();
            mainToolStrip = new ToolStrip();
            addItemButton = new ToolStripButton();
            editItemButton = new ToolStripButton();
            deleteItemButton = new ToolStripButton();
            holdButton = new ToolStripButton();
            heldOrdersButton = new ToolStripButton();
            separator1 = new ToolStripSeparator();
            separator2 = new ToolStripSeparator();
            salesGrid = new KryptonDataGridView();
            gridContextMenu = new ContextMenuStrip(components);
            editMenu = new ToolStripMenuItem();
            deleteLineMenu = new ToolStripMenuItem();
            memberDiscountMenu = new ToolStripMenuItem();
            productDiscountMenu = new ToolStripMenuItem();
            zeroDiscountMenu = new ToolStripMenuItem();
            copyCellMenu = new ToolStripMenuItem();
            clearSaleMenu = new ToolStripMenuItem();
            quantityLabel = new KryptonLabel();
            TotalCountLabel = new KryptonLabel();
            priceLabel = new KryptonLabel();
            TotalPriceLabel = new KryptonLabel();
            discountCaptionLabel = new KryptonLabel();
            amountLabel = new KryptonLabel();
            TotalAmountLabel = new KryptonLabel();
            changeLabel = new KryptonLabel();
            checkoutButton = new KryptonButton();
            clockTimer = new Timer(components);

            // Bill, date, salesperson, then the member: card box (its button opens the member picker), name, level, points.
            Place(headerPanel, billNoLabel, string.Empty, 8, 10);
            Place(headerPanel, dateLabel, "日期", 220, 10);
            DatePicker.Format = DateTimePickerFormat.Short;
            DatePicker.Bounds = new Rectangle(256, 6, 120, 21);
            salespersonComboBox.Bounds = new Rectangle(456, 6, 120, 21);
            SetDropDownStyle(salespersonComboBox, ComboBoxStyle.DropDownList);
            AddEnterHandler(salespersonComboBox, new EventHandler(OnRefreshClick));
            Place(headerPanel, categoryLabel, "营业员", 404, 10);
            Place(headerPanel, keywordLabel, "会员卡号", 8, 42);
            memberCardTextBox.Bounds = new Rectangle(68, 38, 150, 21);
            searchButtonSpec.Type = PaletteButtonSpecStyle.Generic;
            AddButtonClick(searchButtonSpec, new EventHandler(OnSelectMemberClick));
            AddButtonSpecs(GetButtonSpecs(memberCardTextBox), new ButtonSpecAny[] { searchButtonSpec });
            Place(headerPanel, customerLabel, "姓名", 230, 42);
            Place(headerPanel, memberNameLabel, string.Empty, 266, 42);
            Place(headerPanel, memberLevelCaptionLabel, "会员等级", 380, 42);
            Place(headerPanel, MemberLevelLabel, string.Empty, 440, 42);
            Place(headerPanel, memberPointsLabel, string.Empty, 540, 42);
            Place(headerPanel, clockLabel, string.Empty, 620, 10);
            headerPanel.Controls.AddRange(new Control[] { DatePicker, salespersonComboBox, memberCardTextBox });
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Height = 68;

            // The code box (Enter looks the code up) and the tool bar of the line jobs.
            barcodeTextBox.Font = new Font(FontFamily.GenericSansSerif, 14F);
            barcodeTextBox.Bounds = new Rectangle(8, 6, 260, 30);
            barcodeTextBox.TabIndex = 0;
            AddKeyPress(barcodeTextBox, new KeyPressEventHandler(HandleKeyPress));
            Tool(addItemButton, "添加 F6", new EventHandler(OnAddItemClick));
            Tool(editItemButton, "修改 F7", new EventHandler(OnEditItemClick));
            Tool(deleteItemButton, "删除 Del", new EventHandler(OnDeleteClick));
            Tool(holdButton, "挂单 F8", new EventHandler(HandleSaveClick));
            Tool(heldOrdersButton, "F9", new EventHandler(OnRecallClick));
            mainToolStrip.Items.AddRange(new ToolStripItem[] { addItemButton, editItemButton, deleteItemButton, separator1, holdButton, separator2, heldOrdersButton });
            mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            filterPanel.Controls.Add(barcodeTextBox);
            filterPanel.Dock = DockStyle.Top;
            filterPanel.Height = 42;

            // The lines, in the order BuildSaleRecords reads them; each column named as its reader there names it.
            Column(codeColumn = new DataGridViewTextBoxColumn(), 114276, "商品编码");
            Column(columnName = new DataGridViewTextBoxColumn(), 114288, "名称");
            Column(columnSpec = new DataGridViewTextBoxColumn(), 114296, "规格型号");
            Column(columnColor = new DataGridViewTextBoxColumn(), 114308, "颜色");
            Column(quantityColumn = new KryptonDataGridViewNumericUpDownColumn(), 114316, "数量");
            Column(columnUnit = new DataGridViewTextBoxColumn(), 114324, "单位");
            Column(columnOriginalPrice = new DataGridViewTextBoxColumn(), 114332, "原价");
            Column(discountColumn = new KryptonDataGridViewNumericUpDownColumn(), 114340, "折扣");
            Column(priceColumn = new KryptonDataGridViewNumericUpDownColumn(), 114348, "售价");
            Column(amountColumn = new DataGridViewTextBoxColumn(), 114356, "金额");
            Column(columnRemark = new DataGridViewTextBoxColumn(), 114364, "备注");
            Column(columnCategory = new DataGridViewTextBoxColumn(), 114372, "类别");
            Column(columnBrand = new DataGridViewTextBoxColumn(), 114380, "品牌");
            Column(columnPurchasePrice = new DataGridViewTextBoxColumn(), 114388, string.Empty);
            SetNumericMaximum(quantityColumn, 100000m);
            SetNumericDecimalPlaces(discountColumn, 2);
            SetNumericIncrement(discountColumn, 0.01m);
            SetNumericMaximum(discountColumn, 1m);
            SetNumericDecimalPlaces(priceColumn, 2);
            SetNumericMaximum(priceColumn, 100000m);
            foreach (DataGridViewColumn 列 in new DataGridViewColumn[] { quantityColumn, discountColumn, priceColumn, columnRemark })
            {
                SetBandReadOnly(列, false);
            }
            foreach (DataGridViewColumn 列 in new DataGridViewColumn[] { columnCategory, columnBrand, columnPurchasePrice })
            {
                SetBandVisible(列, false);
            }
            foreach (DataGridViewColumn 列 in new DataGridViewColumn[] { columnOriginalPrice, priceColumn, amountColumn })
            {
                SetStyleFormat(列.DefaultCellStyle, "0.00");
            }
            salesGrid.DefaultCellStyle.SelectionBackColor = Color.LightSteelBlue;
            salesGrid.DefaultCellStyle.SelectionForeColor = Color.Black;
            SetAllowUserToAddRows(salesGrid, false);
            salesGrid.AllowUserToDeleteRows = false;
            salesGrid.MultiSelect = false;
            SetSelectionMode(salesGrid, DataGridViewSelectionMode.FullRowSelect);
            SetAutoSizeColumnsMode(salesGrid, DataGridViewAutoSizeColumnsMode.Fill);
            salesGrid.Dock = DockStyle.Fill;
            AddCellFormatting(salesGrid, new DataGridViewCellFormattingEventHandler(OnCellFormatting));
            AddCellValueChanged(salesGrid, new DataGridViewCellEventHandler(OnSalesGridCellValueChanged));
            salesGrid.CellDoubleClick += new DataGridViewCellEventHandler(OnCellClick);
            AddRowPostPaint(salesGrid, new DataGridViewRowPostPaintEventHandler(OnRowPostPaint));

            // The selected line's menu: edit, remove, the member level's or the product's own discount, zero it,
            // copy a cell, clear the sale.
            Menu(editMenu, "修改", new EventHandler(OpenEditorClick));
            Menu(deleteLineMenu, "删除", new EventHandler(OnDeleteLineClick));
            Menu(memberDiscountMenu, "会员等级", new EventHandler(OnMemberDiscountClick));
            Menu(productDiscountMenu, "折扣", new EventHandler(UpdateCartRow));
            Menu(zeroDiscountMenu, "0", new EventHandler(OnZeroDiscountClick));
            Menu(copyCellMenu, "Ctrl+C", new EventHandler(OnCopyCellClick));
            Menu(clearSaleMenu, "F10", new EventHandler(OnResetClick));
            SetContextMenuStrip(salesGrid, gridContextMenu);

            // Totals: count, original, discount, amount; the last change given; the checkout button.
            Place(footerPanel, quantityLabel, "数量", 8, 14);
            Place(footerPanel, TotalCountLabel, string.Empty, 44, 14);
            Place(footerPanel, priceLabel, "原价", 110, 14);
            Place(footerPanel, TotalPriceLabel, string.Empty, 146, 14);
            Place(footerPanel, discountCaptionLabel, "折扣", 230, 14);
            Place(footerPanel, discountAmountLabel, string.Empty, 266, 14);
            Place(footerPanel, amountLabel, "合计金额：", 350, 14);
            Place(footerPanel, TotalAmountLabel, string.Empty, 430, 8);
            TotalAmountLabel.Font = new Font(FontFamily.GenericSansSerif, 16F);
            Place(footerPanel, changeLabel, string.Empty, 560, 14);
            checkoutButton.Text = "F5";
            checkoutButton.Width = 120;
            checkoutButton.Dock = DockStyle.Right;
            checkoutButton.Click += new EventHandler(OnSubmitClick);
            footerPanel.Controls.Add(checkoutButton);
            footerPanel.Dock = DockStyle.Bottom;
            footerPanel.Height = 46;

            SetTimerInterval(clockTimer, 1000);
            AddTimerTick(clockTimer, new EventHandler(OnRefreshRequested));
            SetTimerEnabled(clockTimer, true);

            Controls.Add(salesGrid);
            Controls.Add(footerPanel);
            Controls.Add(filterPanel);
            Controls.Add(mainToolStrip);
            Controls.Add(headerPanel);
            Size = new Size(800, 500);
            AddLoadHandler(this, new EventHandler(HandleGridLoad));
            AddLoadHandler(this, new EventHandler(OnFormLoad));
        }

        private static void Place(Control panel, KryptonLabel label, string text, int x, int y)
        {
            // Each label has a fixed Location, so its position inside the panel does not depend on
            // docking or on the order labels are added.
            label.Text = text;
            label.Location = new Point(x, y);
            panel.Controls.Add(label);
        }

        private static void Tool(ToolStripButton button, string text, EventHandler click)
        {
            SetItemText(button, text);
            // The click handler is attached here; the same handler also runs from the F-key shown
            // in the button text, wherever those keys are handled.
            AddItemClick(button, click);
        }

        private void Menu(ToolStripMenuItem item, string text, EventHandler click)
        {
            SetItemText(item, text);
            AddItemClick(item, click);
            // The item is added to the shared context menu, so the menu shows items in the order
            // Menu is called.
            gridContextMenu.Items.Add(item);
        }

        private void Column(DataGridViewColumn column, int name, string header)
        {
            // The column's Name, which code uses to find the column, comes from the string table,
            // while the header text shown to the user is the plain string passed in.
            SetColumnName(column, StringTable.P04V6YILE29(name));
            SetColumnHeaderText(column, header);
            // Every column starts read-only; the layout code afterwards makes only quantity,
            // discount, price and remark editable.
            SetBandReadOnly(column, true);
            // NotSortable keeps the rows in the order they were added, which is the order
            // BuildSaleRecords reads them.
            SetColumnSortMode(column, DataGridViewColumnSortMode.NotSortable);
            salesGrid.Columns.Add(column);
        }

        /// <summary>
        /// The column widths SaveSaleToXml writes, read back from the same settings nodes.
        /// </summary>
        private void LoadColumnWidths()
        {
            XmlDocument xmldoc = new XmlDocument();
            LoadXmlDocument(xmldoc, ConcatStrings(GetStartupPath(), StringTable.GetString(115590)));
            object xmlnode = SelectXmlNode(xmldoc, StringTable.GetString(115634));
            // The two arrays are paired by index, so column i takes the width from node i; both
            // hold 11 entries and must stay the same length and in the same order.
            DataGridViewColumn[] 列集 = { amountColumn, columnOriginalPrice, columnSpec, columnColor, discountColumn, columnName, columnRemark, priceColumn, quantityColumn, columnUnit, codeColumn };
            int[] 节点集 = { 115728, 115746, 115758, 115790, 115804, 115820, 115832, 115862, 115882, 115908, 115928 };
            for (int i = 0; i < 列集.Length; i++)
            {
                // These are fill weights, not pixel widths, because the grid uses Fill auto-size;
                // each value sets a column's share of the grid width relative to the other
                // columns.
                SetColumnFillWeight(列集[i], ParseSingle(GetXmlInnerText(SelectXmlNode(xmlnode, StringTable.GetString(节点集[i])))));
            }
        }

        /// <summary>A new sale has no lines; its totals are zero.</summary>
        private void RefreshSaleList()
        {
            ClearRows(GetGridRows(salesGrid));
            // With no rows left, the loop in RefreshTotals adds nothing, so the count shows 0 and
            // the three money labels show 0.00.
            RefreshTotals();
        }

        /// <summary>
        /// Count, original total (原价 × 数量), amount (the lines' 金额) and the discount between them.
        /// </summary>
        private void RefreshTotals()
        {
            int 数量 = 0;
            double 原价 = 0, 金额 = 0;
            foreach (DataGridViewRow row in salesGrid.Rows)
            {
                int 行数量 = ToInt(row.Cells[quantityColumn.Index].Value);
                数量 += 行数量;
                // Original price is per unit and is multiplied by quantity. Amount is already a
                // line total and is added as it stands.
                原价 += ToFloat(row.Cells[columnOriginalPrice.Index].Value) * 行数量;
                金额 += ToFloat(row.Cells[amountColumn.Index].Value);
            }
            TotalCountLabel.Text = 数量.ToString();
            TotalPriceLabel.Text = RoundValue(原价, 2).ToString("0.00");
            TotalAmountLabel.Text = RoundValue(金额, 2).ToString("0.00");
            // Example: a line with quantity 2, original price 10 and amount 16, plus a line with
            // quantity 1, original price 5 and amount 5, gives count 3, original 25.00, amount
            // 21.00 and discount 4.00.
            discountAmountLabel.Text = RoundValue(原价 - 金额, 2).ToString("0.00");
        }

        /// <summary>
        /// A line's price follows its original price and discount (售价 = 原价 × 折扣) and its amount its price and quantity
        /// (金额 = 售价 × 数量), as the line editor links them: a quantity change keeps the price as it stands, and a price
        /// typed in the grid keeps its discount.
        /// </summary>
        private void OnSalesGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int 列 = GetEventColumnIndex(e);
            // The grid reports index -1 for header cells, so edits outside real cells are ignored.
            if (GetEventRowIndex(e) < 0 || 列 < 0)
            {
                return;
            }
            DataGridViewRow row = salesGrid.Rows[GetEventRowIndex(e)];
            if (列 == discountColumn.Index)
            {
                // Example: original price 50.00 with discount 0.8 gives a price of 40.00, rounded
                // to two decimals.
                row.Cells[priceColumn.Index].Value = ToFloatFromDouble(RoundValue(ToFloat(row.Cells[columnOriginalPrice.Index].Value) * ToFloat(row.Cells[discountColumn.Index].Value), 2));
            }
            // The discount column is in this test too, so a discount change also updates the
            // amount in the same call. With the price above and quantity 3, the amount is 120.00.
            if (列 == quantityColumn.Index || 列 == discountColumn.Index || 列 == priceColumn.Index)
            {
                row.Cells[amountColumn.Index].Value = ToFloatFromDouble(RoundValue(ToFloat(row.Cells[priceColumn.Index].Value) * ToInt(row.Cells[quantityColumn.Index].Value), 2));
            }
            RefreshTotals();
        }

        /// <summary>
        /// A line's discount: none is paid for a gift; a product with member discount sold to a member gets the member's
        /// level discount (the level table by the level's name); else the product's own.
        /// </summary>
        private float GetLineDiscount(Inventory6.Product 商品)
        {
            if (IsGift(商品))
            {
                return 0f;
            }
            // The member discount applies only if the product allows it and the card box holds
            // more than whitespace. A blank card means the product's own discount is used.
            if (GetMemberDiscount(商品) && !AreStringsEqual(TrimString(GetControlText(memberCardTextBox)), string.Empty))
            {
                DiscountRecord 折扣 = (DiscountRecord)FindProduct(new CustomerRepository(), GetControlText(MemberLevelLabel));
                // If no discount record matches the level name, the code falls through to the
                // product's own discount.
                if (折扣 != null)
                {
                    return GetEnjoyedDiscount(折扣);
                }
            }
            return GetDiscount(商品);
        }

        private void ProcessEnteredCode()
        {
            // A carriage return stands for the Enter key, so this runs the same lookup that
            // pressing Enter in the code box runs.
            OnBarcodeKeyPress(new KeyPressEventArgs('\r'));
        }

        private void DeleteSelectedItem()
        {
            ConfirmDeleteLine();
        }

        /// <summary>A double-clicked line opens the line editor; the header row does nothing.</summary>
        private void OnSalesGridCellClick(DataGridViewCellEventArgs e)
        {
            if (GetEventRowIndex(e) >= 0)
            {
                OpenSaleEditor();
            }
        }

        /// <summary>
        /// Checkout: a salesperson must be chosen; the licence's sale-count limit stays in force (the number of sales
        /// against the hidden limit, as the product form counts products); then the checkout form takes the sale.
        /// </summary>
        private void SubmitSale()
        {
            // An index of -1 means no salesperson is selected. The method stops before counting
            // sales or opening the checkout form.
            if (GetComboSelectedIndex(salespersonComboBox) == -1)
            {
                ShowMessage("营业员", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                FocusComboBox(salespersonComboBox);
                return;
            }
            // The comparison is strictly greater-than, so a sale count equal to the limit still
            // lets the sale go through.
            if (CountSaleItems(new SalesRecordRepository().GetAllRecords()) > ParseInt(DecryptDes(security, StringTable.GetString(41254))))
            {
                ShowMessage(DecryptDes(security, StringTable.GetString(41298)), StringTable.GetString(41558), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Frm销售结账 结账窗口 = new Frm销售结账();
            结账窗口.SaleRecordsRequested += new Frm销售结账.PaymentLoader(BuildSaleRecords);
            结账窗口.CurrentUserRequested += new Frm销售结账.CheckoutState(CurrentUser);
            结账窗口.ResetRequested += new Frm销售结账.ResetAction(ClearInputs);
            结账窗口.SaleSaved += new Frm销售结账.PrintAction(OnSaleSaved);
            结账窗口.SaleFinished += new Frm销售结账.FinishAction(OnSaleFinished);
            结账窗口.PaymentCompleted += new Frm销售结账.ChangeHandler(OnChangeGiven);
            // All six handlers are attached before the dialog opens, so the checkout form can call
            // back into this screen while it is showing.
            ShowFormDialog(结账窗口);
        }

        /// <summary>The logged-in user, as the host gives it.</summary>
        private CheckoutRecord CurrentUser()
        {
            // The host callback's result is cast to CheckoutRecord, so it must return that type.
            return (CheckoutRecord)InvokeHandler(productSelected);
        }

        /// <summary>After a sale is saved the host hears of it, if it listens.</summary>
        private void OnSaleSaved()
        {
            if (saleChanged != null)
            {
                // With no subscriber, saving a sale notifies no one.
                InvokeVoidCallback(saleChanged);
            }
        }

        private void OnSaleFinished()
        {
            if (totalChanged != null)
            {
                InvokeNotifyCallback(totalChanged);
            }
            // Focus goes back to the code box, so the next code can be scanned or typed without a
            // click.
            FocusTextBox(barcodeTextBox);
        }

        /// <summary>The change given on the last sale.</summary>
        private void OnChangeGiven(float 差价)
        {
            // Example: a change of 3.5 shows as 3.50.
            changeLabel.Text = 差价.ToString("0.00");
        }

        /// <summary>Hold: the sale is saved as held (挂单) with its lines, and the screen starts a new one.</summary>
        private void SaveSale()
        {
            // BuildSaleRecords is expected to return a list whose item 0 is a list of SaleRecord,
            // of which only the first is used as the header, and whose item 1 is the product
            // lines. The casts below rely on that shape.
            List<object> 销售单 = BuildSaleRecords(true);
            if (new StoreTransactions().SaveSaleWithItems(((List<SaleRecord>)销售单[0])[0], (List<Inventory2.Product>)销售单[1]))
            {
                // The screen is cleared only when the save reports success, so after a failed save
                // the sale stays on screen.
                ClearInputs();
            }
        }

        private void OnRecallClick(object e, EventArgs o)
        {
            Frm挂单管理 窗口 = new Frm挂单管理();
            窗口.OrderSelected += new Frm挂单管理.OrderSelectedHandler(OnHeldOrderSelected);
            // The owner is this control, so the held-order dialog is modal over this screen and
            // OnHeldOrderSelected runs while it is open.
            ShowDialogOn(窗口, this);
        }

        /// <summary>A held order taken out: its header and lines, read before the held order is deleted.</summary>
        private void OnHeldOrderSelected(string 单号)
        {
            SaleRecord 销售单 = new SalesRecordRepository().GetRecordByOrderNo(单号);
            // All products are loaded and then filtered in memory to the lines whose order number
            // matches the selected one.
            List<Inventory2.Product> 物品集 = new Inventory3.ProductRepository().GetAllProducts().FindAll(物品 => 物品.单号 == 单号);
            FillHeldOrder(销售单, 物品集);
        }

        /// <summary>The held order's bill number, salesperson, member card, lines and totals back on the screen.</summary>
        private void FillHeldOrder(SaleRecord 销售单, List<Inventory2.Product> 物品集)
        {
            billNoLabel.Text = (string)ReadOrderNumber(销售单);
            salespersonComboBox.Text = (string)ReadSalesClerk(销售单);
            memberCardTextBox.Text = (string)ReadMemberCard(销售单);
            ClearRows(GetGridRows(salesGrid));
            foreach (Inventory2.Product 物品 in 物品集)
            {
                // The 14 values follow the column order set in the layout, ending with category,
                // brand and purchase price, which are hidden columns.
                AddRow(GetGridRows(salesGrid), new object[] { ReadItemCode(物品), ReadItemName(物品), ReadSpecification(物品), ReadColor(物品), GetItemQuantity(物品), ReadUnit(物品), ReadListPrice(物品), ReadDiscount(物品), ReadSalePrice(物品), ReadAmount(物品), ReadRemark(物品), ReadCategory(物品), ReadBrand(物品), ReadPurchasePrice(物品) });
            }
            // The totals come from the saved header, not from RefreshTotals, so they show what was
            // stored when the order was held.
            TotalCountLabel.Text = ReadQuantity(销售单).ToString();
            TotalPriceLabel.Text = ReadSaleOriginalPrice(销售单).ToString("0.00");
            TotalAmountLabel.Text = ReadSaleItemPrice(销售单).ToString("0.00");
            // The discount is the stored original total minus the stored amount, rounded to two
            // decimals the same way RefreshTotals rounds it.
            discountAmountLabel.Text = RoundValue(ReadSaleOriginalPrice(销售单) - ReadSaleItemPrice(销售单), 2).ToString("0.00");
        }
    }
}
