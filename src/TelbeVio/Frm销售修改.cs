/*
 * Edits one sale line in a dialog. On load it gets the item by calling the ItemRequested handler
 * with null, fills the boxes and keeps the item's 原价. Each numeric box's Enter handler stores
 * which box the user is in, in type. Each ValueChanged handler recomputes the other boxes only
 * when its own box is that active one, so its writes into the other boxes do not set off their
 * handlers in turn. OK or the Enter key calls 收集数据, which hands a new Product back through the
 * same handler and closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SkenuoBlocs;
using ComponentFactory.Krypton.Toolkit;
using System.Data;
using System.Drawing;
using FastReport;
using GemBox.Spreadsheet;
using Inventory2;
using Localization;

namespace TelbeVio
{
    public class Frm销售修改 : KryptonForm
    {
        /// <summary>当前正在输入的数值框</summary>
        internal enum ValueSource
        {
            数量 = 0,
            折扣 = 1,
            售价 = 2,
            金额 = 3
        }

        /// <summary>
        /// 选中销售列表框里的物品时调用:传入null取得物品,传入物品则提交修改
        /// </summary>
        internal delegate Product ItemRequestHandler(Product 销售单物品);

        private KryptonButton kryptonButton退出;
        private KryptonButton kryptonButton确定;
        /// <summary>
        /// Set only by the four Enter handlers. Before any box has been entered it holds the enum's
        /// zero value, 数量, which matters during Load.
        /// </summary>
        private ValueSource type;
        /// <summary>
        /// Comes from the loaded item. Discount is price divided by this, and price is this times
        /// discount; when it is 0 the discount is forced to 0 instead of dividing.
        /// </summary>
        private float 原价 = 0f;
        private IContainer components = null;
        private KryptonGroupBox kryptonGroupBox1;
        private KryptonLabel kryptonLabel编码标题;
        private KryptonLabel kryptonLabel名称标题;
        private KryptonLabel kryptonLabel备注;
        private KryptonLabel kryptonLabel数量;
        private KryptonLabel kryptonLabel折扣;
        private KryptonLabel kryptonLabel售价;
        private KryptonLabel kryptonLabel金额;
        private KryptonPanel kryptonPanel1;
        private KryptonLabel kryptonLabel4product_id;
        private KryptonLabel label物品名称;
        private KryptonNumericUpDown kryptonNumericUpDown金额;
        private KryptonNumericUpDown kryptonNumericUpDown售价;
        private KryptonNumericUpDown kryptonNumericUpDown数量;
        private KryptonNumericUpDown kryptonNumericUpDown折扣;
        private SkValidate validate = new SkValidate();
        private KryptonTextBox textBox备注;

        #region 事件-
        /// <summary>
        /// 选中销售列表框里的物品后发到此窗口,用于更新数据到此窗口
        /// </summary>
        internal event ItemRequestHandler ItemRequested;
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        public Frm销售修改()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 退出按钮
        /// </summary>
        private void kryptonButton退出_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void kryptonButton确定_Click(object sender, EventArgs e)
        {
            收集数据();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Amount and quantity accept -100000000 to 100000000 because the sign flag is set in their
        /// Minimum. Price has no explicit Minimum. Discount has no explicit range and steps by 0.01
        /// (1 with scale 2).
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new KryptonPanel();
            this.kryptonButton退出 = new KryptonButton();
            this.kryptonButton确定 = new KryptonButton();
            this.label物品名称 = new KryptonLabel();
            this.kryptonLabel4product_id = new KryptonLabel();
            this.kryptonLabel名称标题 = new KryptonLabel();
            this.kryptonLabel编码标题 = new KryptonLabel();
            this.kryptonGroupBox1 = new KryptonGroupBox();
            this.kryptonNumericUpDown金额 = new KryptonNumericUpDown();
            this.kryptonNumericUpDown售价 = new KryptonNumericUpDown();
            this.kryptonNumericUpDown折扣 = new KryptonNumericUpDown();
            this.kryptonNumericUpDown数量 = new KryptonNumericUpDown();
            this.textBox备注 = new KryptonTextBox();
            this.kryptonLabel备注 = new KryptonLabel();
            this.kryptonLabel金额 = new KryptonLabel();
            this.kryptonLabel售价 = new KryptonLabel();
            this.kryptonLabel折扣 = new KryptonLabel();
            this.kryptonLabel数量 = new KryptonLabel();
            ((ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonButton退出);
            this.kryptonPanel1.Controls.Add(this.kryptonButton确定);
            this.kryptonPanel1.Controls.Add(this.label物品名称);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel4product_id);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel名称标题);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel编码标题);
            this.kryptonPanel1.Controls.Add(this.kryptonGroupBox1);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new Point(0, 0);
            this.kryptonPanel1.Name = StringTable.P04V6YILE29(129408);
            this.kryptonPanel1.Size = new Size(469, 247);
            this.kryptonPanel1.TabIndex = 23;
            // 
            // kryptonButton退出
            // 
            this.kryptonButton退出.Location = new Point(274, 205);
            this.kryptonButton退出.Name = StringTable.P04V6YILE29(129438);
            this.kryptonButton退出.Size = new Size(90, 25);
            this.kryptonButton退出.TabIndex = 1;
            this.kryptonButton退出.TabStop = false;
            this.kryptonButton退出.Values.Image = global::Properties.Resources.btn退出_Values_Image;
            this.kryptonButton退出.Values.Text = StringTable.P04V6YILE29(129452);
            this.kryptonButton退出.Click += new EventHandler(this.kryptonButton退出_Click);
            // 
            // kryptonButton确定
            // 
            this.kryptonButton确定.Location = new Point(90, 205);
            this.kryptonButton确定.Name = StringTable.P04V6YILE29(129460);
            this.kryptonButton确定.Size = new Size(90, 25);
            this.kryptonButton确定.TabIndex = 0;
            this.kryptonButton确定.TabStop = false;
            this.kryptonButton确定.Values.Image = global::Properties.Resources.btn确定_Values_Image;
            this.kryptonButton确定.Values.Text = StringTable.P04V6YILE29(129474);
            this.kryptonButton确定.Click += new EventHandler(this.kryptonButton确定_Click);
            // 
            // label物品名称
            // 
            this.label物品名称.Location = new Point(292, 12);
            this.label物品名称.Name = StringTable.P04V6YILE29(129482);
            this.label物品名称.Size = new Size(30, 20);
            this.label物品名称.TabIndex = 27;
            this.label物品名称.Values.Text = StringTable.P04V6YILE29(129500);
            // 
            // kryptonLabel4product_id
            // 
            this.kryptonLabel4product_id.Location = new Point(90, 12);
            this.kryptonLabel4product_id.Name = StringTable.P04V6YILE29(129510);
            this.kryptonLabel4product_id.Size = new Size(30, 20);
            this.kryptonLabel4product_id.TabIndex = 26;
            this.kryptonLabel4product_id.Values.Text = StringTable.P04V6YILE29(129528);
            // 
            // kryptonLabel名称标题
            // 
            this.kryptonLabel名称标题.Location = new Point(224, 12);
            this.kryptonLabel名称标题.Name = StringTable.P04V6YILE29(129538);
            this.kryptonLabel名称标题.Size = new Size(73, 20);
            this.kryptonLabel名称标题.TabIndex = 25;
            this.kryptonLabel名称标题.Values.Text = StringTable.P04V6YILE29(129568);
            // 
            // kryptonLabel编码标题
            // 
            this.kryptonLabel编码标题.Location = new Point(22, 12);
            this.kryptonLabel编码标题.Name = StringTable.P04V6YILE29(129582);
            this.kryptonLabel编码标题.Size = new Size(73, 20);
            this.kryptonLabel编码标题.TabIndex = 24;
            this.kryptonLabel编码标题.Values.Text = StringTable.P04V6YILE29(129612);
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Location = new Point(12, 43);
            this.kryptonGroupBox1.Name = StringTable.P04V6YILE29(129626);
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonNumericUpDown金额);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonNumericUpDown售价);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonNumericUpDown折扣);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonNumericUpDown数量);
            this.kryptonGroupBox1.Panel.Controls.Add(this.textBox备注);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel备注);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel金额);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel售价);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel折扣);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel数量);
            this.kryptonGroupBox1.Size = new Size(446, 156);
            this.kryptonGroupBox1.TabIndex = 0;
            this.kryptonGroupBox1.Text = StringTable.P04V6YILE29(129662);
            this.kryptonGroupBox1.Values.Heading = StringTable.P04V6YILE29(129674);
            // 
            // kryptonNumericUpDown金额
            // 
            this.kryptonNumericUpDown金额.DecimalPlaces = 2;
            this.kryptonNumericUpDown金额.Location = new Point(335, 45);
            this.kryptonNumericUpDown金额.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.kryptonNumericUpDown金额.Minimum = new decimal(new int[] { 100000000, 0, 0, -2147483648 });
            this.kryptonNumericUpDown金额.Name = StringTable.P04V6YILE29(129686);
            this.kryptonNumericUpDown金额.Size = new Size(86, 22);
            this.kryptonNumericUpDown金额.TabIndex = 3;
            this.kryptonNumericUpDown金额.ValueChanged += new EventHandler(this.kryptonNumericUpDown金额_ValueChanged);
            this.kryptonNumericUpDown金额.Enter += new EventHandler(this.kryptonNumericUpDown金额_Enter);
            // 
            // kryptonNumericUpDown售价
            // 
            this.kryptonNumericUpDown售价.DecimalPlaces = 2;
            this.kryptonNumericUpDown售价.Location = new Point(201, 45);
            this.kryptonNumericUpDown售价.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.kryptonNumericUpDown售价.Name = StringTable.P04V6YILE29(129700);
            this.kryptonNumericUpDown售价.Size = new Size(86, 22);
            this.kryptonNumericUpDown售价.TabIndex = 2;
            this.kryptonNumericUpDown售价.ValueChanged += new EventHandler(this.kryptonNumericUpDown售价_ValueChanged);
            this.kryptonNumericUpDown售价.Enter += new EventHandler(this.kryptonNumericUpDown售价_Enter);
            // 
            // kryptonNumericUpDown折扣
            // 
            this.kryptonNumericUpDown折扣.DecimalPlaces = 2;
            this.kryptonNumericUpDown折扣.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.kryptonNumericUpDown折扣.Location = new Point(65, 45);
            this.kryptonNumericUpDown折扣.Name = StringTable.P04V6YILE29(129714);
            this.kryptonNumericUpDown折扣.Size = new Size(86, 22);
            this.kryptonNumericUpDown折扣.TabIndex = 1;
            this.kryptonNumericUpDown折扣.ValueChanged += new EventHandler(this.kryptonNumericUpDown折扣_ValueChanged);
            this.kryptonNumericUpDown折扣.Enter += new EventHandler(this.kryptonNumericUpDown折扣_Enter);
            // 
            // kryptonNumericUpDown数量
            // 
            this.kryptonNumericUpDown数量.Location = new Point(65, 19);
            this.kryptonNumericUpDown数量.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.kryptonNumericUpDown数量.Minimum = new decimal(new int[] { 100000000, 0, 0, -2147483648 });
            this.kryptonNumericUpDown数量.Name = StringTable.P04V6YILE29(129728);
            this.kryptonNumericUpDown数量.Size = new Size(66, 22);
            this.kryptonNumericUpDown数量.TabIndex = 0;
            this.kryptonNumericUpDown数量.ValueChanged += new EventHandler(this.kryptonNumericUpDown数量_ValueChanged);
            this.kryptonNumericUpDown数量.Enter += new EventHandler(this.kryptonNumericUpDown数量_Enter);
            // 
            // textBox备注
            // 
            this.textBox备注.Location = new Point(65, 91);
            this.textBox备注.Name = StringTable.P04V6YILE29(129742);
            this.textBox备注.Size = new Size(356, 20);
            this.textBox备注.TabIndex = 4;
            // 
            // kryptonLabel备注
            // 
            this.kryptonLabel备注.Location = new Point(19, 94);
            this.kryptonLabel备注.Name = StringTable.P04V6YILE29(129756);
            this.kryptonLabel备注.Size = new Size(48, 20);
            this.kryptonLabel备注.TabIndex = 36;
            this.kryptonLabel备注.Values.Text = StringTable.P04V6YILE29(129786);
            // 
            // kryptonLabel金额
            // 
            this.kryptonLabel金额.Location = new Point(293, 47);
            this.kryptonLabel金额.Name = StringTable.P04V6YILE29(129796);
            this.kryptonLabel金额.Size = new Size(48, 20);
            this.kryptonLabel金额.TabIndex = 31;
            this.kryptonLabel金额.Values.Text = StringTable.P04V6YILE29(129826);
            // 
            // kryptonLabel售价
            // 
            this.kryptonLabel售价.Location = new Point(157, 47);
            this.kryptonLabel售价.Name = StringTable.P04V6YILE29(129836);
            this.kryptonLabel售价.Size = new Size(48, 20);
            this.kryptonLabel售价.TabIndex = 5;
            this.kryptonLabel售价.Values.Text = StringTable.P04V6YILE29(129866);
            // 
            // kryptonLabel折扣
            // 
            this.kryptonLabel折扣.Location = new Point(19, 47);
            this.kryptonLabel折扣.Name = StringTable.P04V6YILE29(129876);
            this.kryptonLabel折扣.Size = new Size(48, 20);
            this.kryptonLabel折扣.TabIndex = 29;
            this.kryptonLabel折扣.Values.Text = StringTable.P04V6YILE29(129906);
            // 
            // kryptonLabel数量
            // 
            this.kryptonLabel数量.Location = new Point(19, 21);
            this.kryptonLabel数量.Name = StringTable.P04V6YILE29(129916);
            this.kryptonLabel数量.Size = new Size(48, 20);
            this.kryptonLabel数量.TabIndex = 28;
            this.kryptonLabel数量.Values.Text = StringTable.P04V6YILE29(129946);
            // 
            // Frm销售修改
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(469, 247);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.P04V6YILE29(129956);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.P04V6YILE29(129974);
            this.Load += new EventHandler(this.Frm销售修改_Load);
            ((ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void kryptonNumericUpDown金额_Enter(object sender, EventArgs e)
        {
            type = ValueSource.金额;
            // Selects the value's text length plus three so typing replaces the shown number. For
            // example, Value 5 shows as 5.00, and 1 + 3 covers all four characters.
            kryptonNumericUpDown金额.Select(0, (((kryptonNumericUpDown金额.Value.ToString().Length) + 3)));
        }

        /// <summary>
        /// With 原价 50 and a price of 40, the discount becomes 0.8; with quantity 3, the amount
        /// becomes 120.
        /// </summary>
        private void kryptonNumericUpDown售价_ValueChanged(object sender, EventArgs e)
        {
            if (type != ValueSource.售价)
            {
                return;
            }
            if (原价 == 0)
            {
                kryptonNumericUpDown折扣.Value = 0;
            }
            else
            {
                kryptonNumericUpDown折扣.Value = kryptonNumericUpDown售价.Value / Convert.ToDecimal(原价);
            }
            kryptonNumericUpDown金额.Value = kryptonNumericUpDown售价.Value * kryptonNumericUpDown数量.Value;
        }

        private void kryptonNumericUpDown金额_ValueChanged(object sender, EventArgs e)
        {
            if (type != ValueSource.金额)
            {
                return;
            }
            // Makes the quantity's sign follow the amount. An amount of -30 with quantity 3 turns
            // the quantity into -3, and a positive amount with a negative quantity makes it
            // positive. A zero amount leaves the quantity as it is. The quantity handler returns
            // early here because type is 金额.
            if (kryptonNumericUpDown金额.Value >= 0)
            {
                if (kryptonNumericUpDown金额.Value > 0 && kryptonNumericUpDown数量.Value < 0)
                {
                    kryptonNumericUpDown数量.Value = Math.Abs(kryptonNumericUpDown数量.Value);
                }
            }
            else if (kryptonNumericUpDown数量.Value > 0)
            {
                kryptonNumericUpDown数量.Value = kryptonNumericUpDown数量.Value * -1;
            }
            // Stops before dividing by a zero quantity, leaving price and discount as they were.
            if (kryptonNumericUpDown数量.Value == 0)
            {
                return;
            }
            // Price is amount divided by quantity: -30 / -3 = 10.
            kryptonNumericUpDown售价.Value = kryptonNumericUpDown金额.Value / kryptonNumericUpDown数量.Value;
            //原价为零时折扣置零
            if (原价 == 0)
            {
                kryptonNumericUpDown折扣.Value = 0;
            }
            else
            {
                kryptonNumericUpDown折扣.Value = kryptonNumericUpDown售价.Value / Convert.ToDecimal(原价);
            }
        }

        private void kryptonNumericUpDown数量_ValueChanged(object sender, EventArgs e)
        {
            if (type != ValueSource.数量)
            {
                return;
            }
            // Only the amount follows a quantity change; price and discount stay unchanged.
            kryptonNumericUpDown金额.Value = kryptonNumericUpDown售价.Value * kryptonNumericUpDown数量.Value;
        }

        private void kryptonNumericUpDown折扣_Enter(object sender, EventArgs e)
        {
            type = ValueSource.折扣;
            kryptonNumericUpDown折扣.Select(0, kryptonNumericUpDown折扣.Value.ToString().Length + 3);
        }

        private void kryptonNumericUpDown售价_Enter(object sender, EventArgs e)
        {
            type = ValueSource.售价;
            kryptonNumericUpDown售价.Select(0, kryptonNumericUpDown售价.Value.ToString().Length + 3);
        }

        private void kryptonNumericUpDown折扣_ValueChanged(object sender, EventArgs e)
        {
            if (type != ValueSource.折扣)
            {
                return;
            }
            // Price is 原价 times discount, for example 50 × 0.8 = 40, and the amount then uses that
            // price.
            kryptonNumericUpDown售价.Value = Convert.ToDecimal(原价) * kryptonNumericUpDown折扣.Value;
            kryptonNumericUpDown金额.Value = kryptonNumericUpDown售价.Value * kryptonNumericUpDown数量.Value;
        }

        /// <summary>处理命令按键 回车时提交修改 Esc时关闭窗口</summary>
        /// <param name="参_消息">与窗口消息相关的参数</param>
        /// <param name="参_键代码">与本按键事件相关的参数</param>
        protected override bool ProcessCmdKey(ref Message 参_消息, Keys 参_键代码)
        {
            Keys key = 参_键代码;
            // Enter submits from whichever control has focus and is then handled, and Escape
            // closes without submitting. The base handler still runs for every other key.
            if (key == Keys.Return)
            {
                收集数据();
                return true;
            }
            else if (key == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref 参_消息, 参_键代码);
        }

        private void kryptonNumericUpDown数量_Enter(object sender, EventArgs e)
        {
            type = ValueSource.数量;
            // The quantity has no decimal places, so no extra characters are added to the
            // selection.
            kryptonNumericUpDown数量.Select(0, kryptonNumericUpDown数量.Value.ToString().Length);
        }

        /// <summary>
        /// 窗体加载时取得选中的物品并显示
        /// </summary>
        private void Frm销售修改_Load(object sender, EventArgs e)
        {
            // Because type still holds 数量, setting the quantity runs the quantity handler, which
            // writes an amount from the price box's previous value. The amount is set last, which
            // overwrites that with the stored 金额. 原价 is assigned after the boxes, so no handler
            // uses it during loading.
            Product item = this.ItemRequested(null);
            this.kryptonLabel4product_id.Text = item.商品编码;
            this.label物品名称.Text = item.名称;
            this.kryptonNumericUpDown数量.Value = item.数量;
            this.textBox备注.Text = item.备注;
            this.kryptonNumericUpDown折扣.Value = Convert.ToDecimal(item.折扣);
            this.kryptonNumericUpDown售价.Value = Convert.ToDecimal(item.售价);
            this.kryptonNumericUpDown金额.Value = Convert.ToDecimal(item.金额);
            原价 = item.原价;
        }

        /// <summary>点击确定后收集数据</summary>
        private void 收集数据()
        {
            // A new Product is built from the boxes and the loaded 原价. Code and name are not copied into it.
            Product 销售单物品 = new Product();
            // 原价 is passed back unchanged from the loaded item.
            销售单物品.原价 = 原价;
            // The box being typed in takes its text first (reading its Value does that), so that its
            // own updates of the other boxes come before they are read.
            foreach (KryptonNumericUpDown 框 in new[] { kryptonNumericUpDown数量, kryptonNumericUpDown折扣, kryptonNumericUpDown售价, kryptonNumericUpDown金额 })
            {
                if (框.ContainsFocus) 框.Value.ToString();
            }
            if (kryptonNumericUpDown金额.Focused == false)
            {
                销售单物品.金额 = Convert.ToSingle(kryptonNumericUpDown金额.Value);
            }
            else
            {
                销售单物品.金额 = Convert.ToSingle(kryptonNumericUpDown金额.Value);
            }
            销售单物品.备注 = this.textBox备注.Text;
            // The quantity box has no decimal places, so the conversion to an integer takes its
            // whole value.
            销售单物品.数量 = Convert.ToInt32(this.kryptonNumericUpDown数量.Value);

            // Discount and price are narrowed from decimal to float to fit the Product fields.
            销售单物品.折扣 = (float)this.kryptonNumericUpDown折扣.Value;
            销售单物品.售价 = (float)this.kryptonNumericUpDown售价.Value;
            // Passing a non-null product is how the change is submitted. Whatever the handler
            // returns is not used here.
            this.ItemRequested(销售单物品);
            this.Close();
        }
    }
}
