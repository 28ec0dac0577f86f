/*
 * Sets one stock lower limit, taken from the numeric box, on every product the repository loads.
 * Return or the save button calls Set商品库存下限, which loads the products, stores the rounded limit,
 * disables the save button and starts a worker thread running Doing. Doing has the UI thread run
 * ShowProgress to create the progress form and bind progressHandler, then updates each product and
 * reports one step per product. When the handler returns false, OnSaveCompleted raises Completed
 * and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ProductModels;
using ProgressDialogs;
using ImportConfig;

namespace TelbeVio
{
    public partial class Frm统一库存下限 :  KryptonForm
    {
        public Frm统一库存下限()
        {
            InitializeComponent();
        }

        #region --定义窗体信息--
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Escape closes and still passes the key to the base handler. Return starts the save and
        /// is then handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message 消息, Keys 键代码)
        {
            if (键代码 == Keys.Escape)
            {
                Close();
            }
            else if (键代码 == Keys.Return)
            {
                Set商品库存下限(); 
                return true;
            }
            return base.ProcessCmdKey(ref 消息, 键代码);
        }
        #endregion
        #region --界面控件--
        private KryptonLabel lblLowerLimit;
        private KryptonPanel panelMain;
        private KryptonButton btnClose;
        private KryptonButton btnSave;
        private KryptonNumericUpDown numLowerLimit;
        #endregion

       
        #region 初始化窗体
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            panelMain = new KryptonPanel();
            btnClose = new KryptonButton();
            btnSave = new KryptonButton();
            numLowerLimit = new KryptonNumericUpDown();
            lblLowerLimit = new KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(panelMain)).BeginInit();
            panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            panelMain.Controls.Add(btnClose);
            panelMain.Controls.Add(btnSave);
            panelMain.Controls.Add(numLowerLimit);
            panelMain.Controls.Add(lblLowerLimit);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(0, 0);
            panelMain.Name = "fnl2hSLhS6";
            panelMain.Size = new Size(350, 133);
            panelMain.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.Location = new Point(202, 83);
            btnClose.Name = "BIT2x5GBHN";
            btnClose.Size = new Size(90, 25);
            btnClose.TabIndex = 3;
            btnClose.Values.Text = "取消(Esc)";
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // btnSave
            // 
            btnSave.Location = new Point(38, 83);
            btnSave.Name = "Hes254AhU3";
            btnSave.Size = new Size(90, 25);
            btnSave.TabIndex = 2;
            btnSave.Values.Text = "确定(F4)";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // numLowerLimit
            // 
            numLowerLimit.Location = new Point(122, 30);
            numLowerLimit.Name = "wYd20J8ZFA";
            numLowerLimit.Size = new Size(96, 20);
            numLowerLimit.TabIndex = 1;
            // 
            // lblLowerLimit
            // 
            lblLowerLimit.Location = new Point(38, 32);
            lblLowerLimit.Name = "jch2lSXKv0IkuOqD2h";
            lblLowerLimit.Size = new Size(78, 18);
            lblLowerLimit.TabIndex = 0;
            lblLowerLimit.Values.Text = "(库存下限)";
            // 
            // Ftm统一饱和下限
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(350, 133);
            Controls.Add(panelMain);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Ftm统一饱和下限";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "统一饱和下限";
            ((System.ComponentModel.ISupportInitialize)(panelMain)).EndInit();
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        #region 方法库
        /// <summary>
        /// Replaced on each save by a fresh load, then iterated by the worker thread.
        /// </summary>
        private List<Inventory6.Product> list = new List<Inventory6.Product>();
        /// <summary>
        /// Copied from numLowerLimit on the UI thread so the worker never reads a control.
        /// </summary>
        private int lowerLimit;
        private ProductRepository productRepository = new ProductRepository();

       
        private void Set商品库存下限()
        {
            // A save already started (the button is disabled then) is not started again.
            if (!btnSave.Enabled)
            {
                return;
            }
            // The load runs on the UI thread, before the button is disabled, so the dialog waits
            // for it to finish.
            list = productRepository.LoadAllProducts();
            if (list.Count != 0)
            {
                // Every product gets the same limit, read here on the UI thread. Convert.ToInt32
                // rounds the decimal to even, so 2.5 becomes 2 and 3.5 becomes 4.
                lowerLimit = Convert.ToInt32(numLowerLimit.Value);
                btnSave.Enabled = false;
                Thread thread = new Thread(Doing);
                thread.Start();
            }
            else
            {
                // An empty load shows a message and closes the dialog without starting the worker.
                KryptonMessageBox.Show("对不起, 您没有权限操作此功能 !", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Close();
            }
        }

        /// <summary>
        /// 委托给对话框，控制界面操作
        /// </summary>
        internal delegate void InvokeAction();
        /// <summary>
        /// OnSaveCompleted raises this directly, so a handler has to be attached before a save
        /// finishes.
        /// </summary>
        internal event InvokeAction Completed;

        private void Doing()
        {
            // ShowProgress must run on the UI thread because it creates the progress form and
            // assigns progressHandler, which the loop below invokes; Invoke waits until it has.
            Invoke(new MethodInvoker(ShowProgress));
            foreach (Inventory6.Product shopInfo in list)
            {
                shopInfo.下限 = lowerLimit;
                productRepository.UpdateProduct(shopInfo.ID, shopInfo);
                // Each product adds 1 toward list.Count, so 3 products give three calls with (1,
                // 3, text); Invoke blocks the worker until the progress form returns its bool.
                bool running = (bool)Invoke(progressHandler, 1, list.Count, "统一库存下限已保存完成");
                if (!running)
                {
                    // BeginInvoke queues completion on the UI thread without waiting for it.
                    BeginInvoke(new MethodInvoker(OnSaveCompleted));
                }
            }
        }

        private void ShowProgress()
        {
            ProgressForm progressForm = new ProgressForm();
            // Binds the handler to this progress form instance, so the worker's steps reach the
            // form shown next.
            progressHandler = new ProgressHandler(progressForm.AdvanceProgress);
            // Passing this makes the dialog the owner of the progress form.
            progressForm.Show(this);
        }

        #region 修改完成 退出窗体，并刷新窗体
        /// <summary>
        /// Takes the increment, the maximum and a message; a false result makes Doing queue
        /// OnSaveCompleted.
        /// </summary>
        private delegate bool ProgressHandler(int 递增值, int 最大值, string 提示信息);
        private ProgressHandler progressHandler = null;
        private void OnSaveCompleted()
        {
            // Subscribers run before the dialog closes.
            Completed();
            Close();
        }
        #endregion

        /// <summary>
        /// 确定事件,并保存信息
        /// </summary>
        private void btnSave_Click(object 发起人, EventArgs e)
        {
            // The button and Return share this path, including the guard that skips a save while
            // the button is disabled.
            Set商品库存下限();
        }

        /// <summary>
        /// 取消事件 退出窗体
        /// </summary>
        private void btnClose_Click(object 发起人, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
