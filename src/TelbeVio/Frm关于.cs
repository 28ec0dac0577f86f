/*
 * Shows a fixed-size about dialog. InitializeComponent builds a panel holding labels, a link, a
 * read-only description box and a close button. The constructor then replaces the labels' designer
 * texts and fills the description with what SkSecurity's DES解密字符串 returns for a fixed string. The
 * link starts the website address, and the button closes the form.
 */
namespace TelbeVio
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;
    using SkenuoBlocs;

    public class Frm关于 : KryptonForm
    {
        private KryptonButton btnClose;

        private IContainer components = null;

        private KryptonPanel panelMain;

        private KryptonLabel lblVersion;

        private KryptonLabel lblName;

        private KryptonLabel lblIntro;

        private KryptonLinkLabel linkWebsite;

        private SkSecurity security;
        private KryptonTextBox txtDescription;

        internal Frm关于()
        {
            // This call must come first because it creates the labels and text box that the
            // assignments below write to. Swapping the order throws a NullReferenceException.
            this.InitializeComponent();
            this.security = new SkSecurity();
            this.lblName.Text = "软件名称：altato";
            this.lblVersion.Text = "当前版本：6.0";
            this.lblIntro.Text = "本系统为阳光店铺进销存系统。开发人员 QQ：10000001。";
            this.linkWebsite.Text = "www.vendor.example";
            this.txtDescription.Text = this.security.DES解密字符串(@"Ea5YXHy2/WK5KF2NolzBlDVt+grRN9qK3vk8vIgwF0QU2eDUi2Zu92RSf6HZx35headg1rjVj3Pu+9DpHuI7FBzIToZU7fK8fWRnv1vNC2R0vrN4ln3PhD2G1JofKWqLQ+y8Vkskvn3GIUq1zgu6d7O/+PJPI2Aps54U/kP8jf9mEOwCgT1oRz2zfyW6ye1TZfG5WI1maFKgza+AUVXmWbpqYJJ2OdM2g1rkUTiNUx6mO8YdpGMj6S6Ed8JZ4bcUNnf3Q72zRK4fXZ3fQeC2m6TY1IlyWnZsupxbw5TqBJmCHR2LIB51wxzRtK8DoA1Qzm7R5umZ5Ac6/wB3g3Nt8Q==");
        }

        private void btnClose_Click(object e, EventArgs o)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every control goes onto panelMain, which is docked to fill the 480x201 client area.
        /// Layout stays suspended from BeginInit and SuspendLayout until the matching EndInit and
        /// ResumeLayout calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new KryptonButton();
            this.panelMain = new KryptonPanel();
            this.txtDescription = new KryptonTextBox();
            this.linkWebsite = new KryptonLinkLabel();
            this.lblName = new KryptonLabel();
            this.lblVersion = new KryptonLabel();
            this.lblIntro = new KryptonLabel();
            this.panelMain.BeginInit();
            this.panelMain.SuspendLayout();
            base.SuspendLayout();
            this.panelMain.Controls.Add(this.txtDescription);
            this.panelMain.Controls.Add(this.linkWebsite);
            this.panelMain.Controls.Add(this.lblName);
            this.panelMain.Controls.Add(this.lblVersion);
            this.panelMain.Controls.Add(this.lblIntro);
            this.panelMain.Controls.Add(this.btnClose);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 0);
            this.panelMain.Name = "ppv7K2cHa2";
            this.panelMain.Size = new Size(480, 201);
            this.panelMain.TabIndex = 1;
            this.panelMain.Paint += this.panelMain_Paint;
            this.lblName.Location = new Point(3, 58);
            this.lblName.Name = "lbl版本";
            this.lblName.Size = new Size(35, 20);
            this.lblName.TabIndex = 38;
            this.lblName.Values.Text = "软件版本";
            this.lblIntro.Location = new Point(3, 12);
            this.lblIntro.Name = "lbl提示";
            this.lblIntro.Size = new Size(60, 20);
            this.lblIntro.TabIndex = 36;
            this.lblIntro.Values.Text = "软件介绍";
            this.lblIntro.Paint += this.lblIntro_Paint;
            this.txtDescription.Location = new Point(3, 107);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txt软件介绍";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new Size(468, 58);
            this.txtDescription.StateActive.Back.Color1 = Color.FromArgb(224, 224, 224);
            this.txtDescription.TabIndex = 40;
            this.linkWebsite.Location = new Point(3, 81);
            this.linkWebsite.Name = "llab";
            this.linkWebsite.Size = new Size(35, 20);
            this.linkWebsite.TabIndex = 39;
            this.linkWebsite.Values.Text = "邮箱";
            this.linkWebsite.LinkClicked += this.linkWebsite_LinkClicked;
            this.lblVersion.Location = new Point(3, 35);
            this.lblVersion.Name = "lbl版本2";
            this.lblVersion.Size = new Size(35, 20);
            this.lblVersion.TabIndex = 37;
            this.lblVersion.Values.Text = "软件版本";
            this.btnClose.Location = new Point(381, 171);
            this.btnClose.Name = "btn确定";
            this.btnClose.Size = new Size(90, 25);
            this.btnClose.TabIndex = 35;
            this.btnClose.Values.Text = "关闭(&E)";
            this.btnClose.Click += this.btnClose_Click;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(480, 201);
            base.Controls.Add(this.panelMain);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "frm关于";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "软件信息";
            this.panelMain.EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            base.ResumeLayout(false);
        }

        private void linkWebsite_LinkClicked(object e, EventArgs o)
        {
            // On .NET Framework, Process.Start hands the address to the shell, which opens it with
            // the default handler.
            Process.Start("Http://www.vendor.example", "");
        }

        private void panelMain_Paint(object e, PaintEventArgs o)
        {
        }

        private void lblIntro_Paint(object e, PaintEventArgs o)
        {
        }
    }
}
