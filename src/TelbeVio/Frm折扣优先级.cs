/*
 * A dialog that stores which of three discount schemes an order prefers when one product has
 * several, as an integer code saved through ContactDataAccess. On Load, the stored code is read
 * with ReadPriority and the matching radio button is checked. OK turns the checked button into a
 * code, saves it with SavePriority and closes; Cancel only closes.
 */
using ComponentFactory.Krypton.Toolkit;
using Database;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelbeVio
{
    public class Frm折扣优先级 : KryptonForm
    {

        public Frm折扣优先级()
        {
            InitializeComponent();
        }

        #region 按钮区
        /// <summary>
        /// Closing here writes nothing, so the stored code stays as ReadPriority returned it.
        /// </summary>
        private void Btn取消_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// 保存订单优先级
        /// </summary>
        private void Btn确定_Click(object sender, EventArgs e)
        {
            // 0 is kept when neither rdo折医优先 nor rdo多品优先 is checked, so 0 stands for the 单品优先
            // choice; the three codes must match the switch in u窗口加载时.
            int 优先级 = 0;
            if (rdo折医优先.Checked)
            {
                优先级 = 1;
            }
            // The two checks are independent ifs, so if both buttons were somehow checked, the
            // later one wins and 2 is saved.
            if (rdo多品优先.Checked)
            {
                优先级 = 2;
            }
            // The chosen code is passed to ContactDataAccess.SavePriority before the form closes;
            // the code read back on load comes from ReadPriority.
            new Database.ContactDataAccess().SavePriority(优先级);
            this.Close();
        }
        #endregion

        #region 自定义函数
        /// <summary>
        /// 设置当前优先级，默认为单品优先
        /// </summary>
        private void u窗口加载时(object e, EventArgs o)
        {
            // A fresh ContactDataAccess is created for each read or save; the form keeps no
            // instance.
            Database.ContactDataAccess 数据 = new Database.ContactDataAccess();
            // A stored value other than 0, 1 or 2 matches no case, so the designer default rdo单品优先
            // stays checked.
            switch (数据.ReadPriority())
            {
                case 0:
                    rdo单品优先.Checked = true;
                    break;
                case 1:
                    rdo折医优先.Checked = true;
                    break;
                case 2:
                    rdo多品优先.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so the null check is what keeps
        /// disposal from throwing here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && null != components)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// The three radio buttons are added to panel1, not to groupBox1, so they share one parent;
        /// groupBox1 only holds the explanatory label. The Load handler is wired here, so the
        /// stored priority is applied after these defaults.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.Btn取消 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.Btn确定 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.groupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.rdo多品优先 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rdo单品优先 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rdo折医优先 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.Panel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Btn取消);
            this.panel1.Controls.Add(this.Btn确定);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.rdo多品优先);
            this.panel1.Controls.Add(this.rdo单品优先);
            this.panel1.Controls.Add(this.rdo折医优先);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(506, 267);
            this.panel1.TabIndex = 0;
            // 
            // Btn取消
            // 
            this.Btn取消.Location = new System.Drawing.Point(324, 212);
            this.Btn取消.Name = "Btn取消";
            this.Btn取消.Size = new System.Drawing.Size(90, 25);
            this.Btn取消.TabIndex = 6;
            this.Btn取消.Values.Text = "取消(&P)";
            this.Btn取消.Click += new System.EventHandler(this.Btn取消_Click);
            // 
            // Btn确定
            // 
            this.Btn确定.Location = new System.Drawing.Point(97, 212);
            this.Btn确定.Name = "Btn确定";
            this.Btn确定.Size = new System.Drawing.Size(90, 25);
            this.Btn确定.TabIndex = 5;
            this.Btn确定.Values.Text = "确定(&O)";
            this.Btn确定.Click += new System.EventHandler(this.Btn确定_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            // 
            // groupBox1.Panel
            // 
            this.groupBox1.Panel.Controls.Add(this.kryptonLabel1);
            this.groupBox1.Size = new System.Drawing.Size(482, 105);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.Text = "订单优先级";
            this.groupBox1.Values.Heading = "订单优先级";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(23, 28);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(445, 18);
            this.kryptonLabel1.TabIndex = 3;
            this.kryptonLabel1.Values.Text = "当同一商品存在多个折扣方案的时候，订单优先选择的方案";
            // 
            // rdo多品优先
            // 
            this.rdo多品优先.Location = new System.Drawing.Point(353, 135);
            this.rdo多品优先.Name = "rdo多品优先";
            this.rdo多品优先.Size = new System.Drawing.Size(104, 18);
            this.rdo多品优先.TabIndex = 2;
            this.rdo多品优先.Values.Text = "多品优先";
            // 
            // rdo单品优先
            // 
            this.rdo单品优先.Checked = true;
            this.rdo单品优先.Location = new System.Drawing.Point(24, 135);
            this.rdo单品优先.Name = "rdo单品优先";
            this.rdo单品优先.Size = new System.Drawing.Size(104, 18);
            this.rdo单品优先.TabIndex = 1;
            this.rdo单品优先.Values.Text = "单品优先";
            // 
            // rdo折医优先
            // 
            this.rdo折医优先.Location = new System.Drawing.Point(196, 135);
            this.rdo折医优先.Name = "rdo折医优先";
            this.rdo折医优先.Size = new System.Drawing.Size(104, 18);
            this.rdo折医优先.TabIndex = 0;
            this.rdo折医优先.Values.Text = "折医优先";
            // 
            // Frm折扣优先级
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 267);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm折扣优先级";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "折扣优先级";
            this.Load += new System.EventHandler(this.u窗口加载时);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.Panel.ResumeLayout(false);
            this.groupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ComponentFactory.Krypton.Toolkit.KryptonButton Btn取消;

        private ComponentFactory.Krypton.Toolkit.KryptonButton Btn确定;
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panel1;
        /// <summary>
        /// These map to codes as 单品优先 = 0, 折医优先 = 1, 多品优先 = 2.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdo多品优先;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdo单品优先;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rdo折医优先;
    }
}
