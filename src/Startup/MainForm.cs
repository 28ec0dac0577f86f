namespace Startup
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using App.GridView;
    using App.Inventory2;
    using App.Records;
    using App.ProductSelection;
    using ComponentFactory.Krypton.Toolkit;
    using TelbeVio;
    using PosSystem;

    /// <summary>
    /// The main window. When shown it asks for a login and keeps the user; its side bar opens each screen
    /// for a user whose permission flag of that screen's name is set.
    /// </summary>
    internal class MainForm : KryptonForm
    {
        internal CheckoutRecord 用户;
        internal OutLookBar 菜单栏;
        internal Panel 菜单区;
        internal Panel 内容区;
        internal CategoryTreeControl 商品管理页;
        internal Uc销售明细 销售明细页;
        internal Uc销售统计 销售统计页;
        internal Uc进货统计 进货统计页;
        internal Uc商品进出明细 商品进出明细页;
        internal Uc经营利润统计 经营利润统计页;
        internal ProductEditor 商品进货页;
        internal ControlAccessors 库存盘点页;
        internal BirthdayMemberView 会员管理页;
        internal Uc商品销售 商品销售页;

        static MainForm()
        {
            // Windows shows an exception that a window's handler lets through in its exception dialog and goes on;
            // Mono, which never counts as interactive, would end the program instead.
            Application.ThreadException += delegate (object sender, ThreadExceptionEventArgs e)
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                {
                    Environment.Exit(0);
                }
            };
        }

        public MainForm()
        {
            this.菜单区 = new Panel();
            this.菜单区.Dock = DockStyle.Left;
            this.菜单区.Width = 120;
            this.内容区 = new Panel();
            this.内容区.Dock = DockStyle.Fill;
            this.菜单栏 = new OutLookBar();
            this.菜单栏.Width = this.菜单区.Width;
            this.菜单区.Controls.Add(this.菜单栏);
            this.菜单栏.初始化();
            base.Controls.Add(this.内容区);
            base.Controls.Add(this.菜单区);

            面板 系统 = this.添加菜单("系统登录");
            this.添加菜单项(系统, "系统登录", null, this.登录);
            this.添加菜单项(系统, "关于", null, delegate { this.打开对话框(new Frm关于()); });
            面板 商品 = this.添加菜单("商品管理");
            this.添加菜单项(商品, "商品管理", 用户 => 用户.商品管理, this.显示商品管理);
            this.添加菜单项(商品, "商品属性", 用户 => 用户.商品属性, delegate { this.打开对话框(new Frm商品属性()); });
            面板 报表 = this.添加菜单("销售明细");
            this.添加菜单项(报表, "销售明细", 用户 => 用户.销售明细, this.显示销售明细);
            this.添加菜单项(报表, "销售统计", 用户 => 用户.销售统计, this.显示销售统计);
            this.添加菜单项(报表, "进货统计", 用户 => 用户.进货统计, this.显示进货统计);
            this.添加菜单项(报表, "商品进出明细", 用户 => 用户.商品进出明细, this.显示商品进出明细);
            this.添加菜单项(报表, "经营利润统计", 用户 => 用户.经营利润统计, this.显示经营利润统计);
            面板 销售 = this.添加菜单("商品销售");
            this.添加菜单项(销售, "商品销售", 用户 => 用户.商品销售, this.显示商品销售);
            面板 进货 = this.添加菜单("商品进货");
            this.添加菜单项(进货, "商品进货", 用户 => 用户.商品进货, this.显示商品进货);
            this.添加菜单项(进货, "库存盘点", 用户 => 用户.库存盘点, this.显示库存盘点);
            this.添加菜单项(进货, "库存变动", 用户 => 用户.库存变动, this.打开库存变动);
            面板 会员 = this.添加菜单("会员管理");
            this.添加菜单项(会员, "会员管理", 用户 => 用户.会员管理, this.显示会员管理);
            this.添加菜单项(会员, "员工供应商管理", 用户 => 用户.员工供应商管理, delegate { this.打开对话框(new Frm员工及供应商()); });
            面板 设置 = this.添加菜单("基本设置");
            this.添加菜单项(设置, "基本设置", 用户 => 用户.基本设置, this.打开基本设置);
            this.添加菜单项(设置, "数据维护", 用户 => 用户.数据维护, delegate { this.打开对话框(new Frm数据维护(false)); });
            this.添加菜单项(设置, "钱箱管理", 用户 => 用户.钱箱管理, delegate { this.打开对话框(new Frm钱箱金额管理()); });
            // The discount rules are the promotion settings.
            this.添加菜单项(设置, "折扣优先级", 用户 => 用户.促销管理, delegate { this.打开对话框(new Frm折扣优先级()); });
            this.菜单栏.现行选中菜单(0);

            base.ClientSize = new Size(1024, 700);
            base.StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.登录();
        }

        /// <summary>
        /// The pages' layouts are saved once the main window has closed. A saver that fails shows in the exception
        /// dialog and leaves the window closed; the other pages' layouts are saved all the same.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (this.商品管理页 != null)
            {
                保存布局(this.商品管理页.WriteXmlFields);
            }
            if (this.销售明细页 != null)
            {
                保存布局(this.销售明细页.SaveXmlValues);
            }
            if (this.商品进货页 != null)
            {
                保存布局(this.商品进货页.SaveXmlSettings);
            }
            if (this.库存盘点页 != null)
            {
                保存布局(this.库存盘点页.ExportToXml);
            }
            if (this.会员管理页 != null)
            {
                保存布局(this.会员管理页.SaveSettingsToXml);
            }
            if (this.商品销售页 != null)
            {
                保存布局(this.商品销售页.SaveSaleToXml);
            }
        }

        static void 保存布局(Action 保存)
        {
            try
            {
                保存();
            }
            catch (Exception 异常)
            {
                Application.OnThreadException(异常);
            }
        }

        /// <summary>Shows the login window; without a user logged in before or now, the program ends.</summary>
        internal void 登录()
        {
            CheckoutRecord 登录用户 = null;
            using (Frm系统登录 登录窗口 = new Frm系统登录())
            {
                登录窗口.UserLogin += delegate (CheckoutRecord 用户) { 登录用户 = 用户; };
                登录窗口.ShowDialog(this);
            }
            if (登录用户 != null)
            {
                this.用户 = 登录用户;
            }
            else if (this.用户 == null)
            {
                base.Close();
            }
        }

        internal 面板 添加菜单(string 标题)
        {
            面板 面板 = new 面板();
            this.菜单栏.添加菜单(标题, 面板);
            return 面板;
        }

        /// <summary>Adds an item; a null permission lets every user open it.</summary>
        internal void 添加菜单项(面板 面板, string 标题, Func<CheckoutRecord, bool> 权限, Action 打开)
        {
            面板.添加菜单项(标题, new Bitmap(48, 48), delegate { this.执行(权限, 打开); });
        }

        internal void 执行(Func<CheckoutRecord, bool> 权限, Action 打开)
        {
            if (权限 == null || 权限(this.用户))
            {
                打开();
            }
            else
            {
                KryptonMessageBox.Show("对不起, 您没有权限操作此功能 !");
            }
        }

        internal void 显示商品管理()
        {
            if (this.商品管理页 == null)
            {
                this.商品管理页 = new CategoryTreeControl();
                this.商品管理页.PageChanged += this.商品已变动;
            }
            this.显示页面(this.商品管理页);
        }

        internal void 显示销售明细()
        {
            if (this.销售明细页 == null)
            {
                this.销售明细页 = new Uc销售明细();
            }
            this.显示页面(this.销售明细页);
        }

        internal void 显示销售统计()
        {
            if (this.销售统计页 == null)
            {
                this.销售统计页 = new Uc销售统计();
            }
            this.显示页面(this.销售统计页);
        }

        internal void 显示进货统计()
        {
            if (this.进货统计页 == null)
            {
                this.进货统计页 = new Uc进货统计();
            }
            this.显示页面(this.进货统计页);
        }

        internal void 显示商品进出明细()
        {
            if (this.商品进出明细页 == null)
            {
                this.商品进出明细页 = new Uc商品进出明细();
            }
            this.显示页面(this.商品进出明细页);
        }

        internal void 显示经营利润统计()
        {
            if (this.经营利润统计页 == null)
            {
                this.经营利润统计页 = new Uc经营利润统计();
            }
            this.显示页面(this.经营利润统计页);
        }

        /// <summary>The sale screen asks for the logged-in user (whether it may choose the sale's date, who sells).</summary>
        internal void 显示商品销售()
        {
            if (this.商品销售页 == null)
            {
                this.商品销售页 = new Uc商品销售();
                this.商品销售页.ProductSelected += () => this.用户;
                this.商品销售页.SaleChanged += this.商品已变动;
                this.商品销售页.TotalChanged += this.会员已变动;
            }
            this.显示页面(this.商品销售页);
        }

        internal void 显示商品进货()
        {
            if (this.商品进货页 == null)
            {
                this.商品进货页 = new ProductEditor();
                this.商品进货页.ReceiptSaved += this.商品已变动;
            }
            this.显示页面(this.商品进货页);
        }

        internal void 显示库存盘点()
        {
            if (this.库存盘点页 == null)
            {
                this.库存盘点页 = new ControlAccessors();
            }
            this.显示页面(this.库存盘点页);
        }

        /// <summary>Opens the stock change window; a change it books counts as a change of products.</summary>
        internal void 打开库存变动()
        {
            Frm添加变动 窗口 = new Frm添加变动();
            窗口.Changed += this.商品已变动;
            this.打开对话框(窗口);
        }

        /// <summary>The settings window; the shop title it saves becomes the window's title.</summary>
        internal void 打开基本设置()
        {
            Frm基本设置 窗口 = new Frm基本设置();
            窗口.ShopTitleChanged += delegate (string 店铺标题) { this.Text = 店铺标题; };
            this.打开对话框(窗口);
        }

        /// <summary>The member panel; its level upgrade asks it for the logged-in user.</summary>
        internal void 显示会员管理()
        {
            if (this.会员管理页 == null)
            {
                this.会员管理页 = new BirthdayMemberView();
                this.会员管理页.CurrentUserRequested += () => this.用户;
            }
            this.显示页面(this.会员管理页);
        }

        /// <summary>Products or their stock changed (the product page, a saved receipt, a stock change, a sale): the product page, once made, reloads keeping its category.</summary>
        internal void 商品已变动()
        {
            if (this.商品管理页 != null)
            {
                this.商品管理页.RefreshAfterDelete();
            }
        }

        /// <summary>A sale changed its member's points and spending: the member panel, once made, reloads.</summary>
        internal void 会员已变动()
        {
            if (this.会员管理页 != null)
            {
                this.会员管理页.RefreshBindings();
            }
        }

        /// <summary>Shows a page in the content area, made once and kept there.</summary>
        internal void 显示页面(Control 页面)
        {
            if (!this.内容区.Controls.Contains(页面))
            {
                页面.Dock = DockStyle.Fill;
                this.内容区.Controls.Add(页面);
            }
            页面.Show();
            页面.BringToFront();
        }

        internal void 打开对话框(Form 窗口)
        {
            using (窗口)
            {
                窗口.ShowDialog(this);
            }
        }
    }
}
