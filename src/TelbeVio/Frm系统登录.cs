/*
 * Runs a login dialog. On load it binds the repository's accounts to a drop-down with nothing
 * selected. The Login button and the Return key both call Login, which looks the account up by its
 * shown text and trimmed password. On a match it raises UserLogin with the record and closes the
 * form; on failure it shows a red hint instead. The Exit button and Escape end the process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PosSystem;

namespace TelbeVio
{
    public class Frm系统登录 : KryptonForm
    {
        /// <summary>
        /// Signature of the login event; it carries the record that matched the chosen account and
        /// password.
        /// </summary>
        internal delegate void UserCallback(CheckoutRecord 用户);

        /// <summary>
        /// Raised only by Login after a successful lookup, before the form closes.
        /// </summary>
        internal event UserCallback UserLogin;

        public Frm系统登录()
        {
            // The repository is created before the controls, because the Load handler uses it to
            // fill the account list.
            userRepository = new UserRepository();
            InitializeComponent();
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            Login();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            // This exits the application, not just this form.
            Environment.Exit(Environment.ExitCode);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on explicit disposal, then lets the base
            // form finish.
            if (disposing) if (components != null) components.Dispose();
            base.Dispose(disposing);
        }

        KryptonButton btnLogin;
        KryptonButton btnExit;
        UserRepository userRepository;
        KryptonComboBox cmbUser;
        System.ComponentModel.IContainer components = null;
        KryptonLabel lblUser;
        KryptonLabel lblPassword;
        KryptonPanel panelMain;
        KryptonLabel lblMessage;
        PictureBox picBanner;
        KryptonTextBox txtPassword;

        /// <summary>
        /// Wired to Load in InitializeComponent, so the list is filled once the form is first
        /// shown.
        /// </summary>
        private void Frm系统登录_Load(object sender, EventArgs e)
        {
            LoadUsers();
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.picBanner = new PictureBox();
            this.panelMain = new KryptonPanel();
            this.lblMessage = new KryptonLabel();
            this.btnExit = new KryptonButton();
            this.btnLogin = new KryptonButton();
            this.txtPassword = new KryptonTextBox();
            this.cmbUser = new KryptonComboBox();
            this.lblPassword = new KryptonLabel();
            this.lblUser = new KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picBanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUser)).BeginInit();
            this.SuspendLayout();
            this.picBanner.Image = global::Properties.Resources.pic登录图_Image;
            this.picBanner.Location = new Point(-12, 3);
            this.picBanner.Name = Localization.StringTable.P04V6YILE29(80648);
            this.picBanner.Size = new Size(500, 100);
            this.picBanner.TabIndex = 6;
            this.picBanner.TabStop = false;
            this.panelMain.Controls.Add(this.lblMessage);
            this.panelMain.Controls.Add(this.btnExit);
            this.panelMain.Controls.Add(this.btnLogin);
            this.panelMain.Controls.Add(this.txtPassword);
            this.panelMain.Controls.Add(this.cmbUser);
            this.panelMain.Controls.Add(this.picBanner);
            this.panelMain.Controls.Add(this.lblPassword);
            this.panelMain.Controls.Add(this.lblUser);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 0);
            this.panelMain.Name = Localization.StringTable.P04V6YILE29(80664);
            this.panelMain.Size = new Size(489, 254);
            this.panelMain.TabIndex = 9;
            this.lblMessage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblMessage.Location = new Point(379, 224);
            this.lblMessage.Name = Localization.StringTable.P04V6YILE29(80694);
            this.lblMessage.Size = new Size(98, 20);
            this.lblMessage.StateCommon.ShortText.Color1 = Color.Red;
            this.lblMessage.TabIndex = 18;
            this.lblMessage.Values.Text = Localization.StringTable.P04V6YILE29(80708);
            this.btnExit.Location = new Point(265, 189);
            this.btnExit.Name = Localization.StringTable.P04V6YILE29(80726);
            this.btnExit.Size = new Size(90, 25);
            this.btnExit.TabIndex = 3;
            this.btnExit.Values.Text = Localization.StringTable.P04V6YILE29(80740);
            this.btnExit.Click += new EventHandler(this.BtnExit_Click);
            this.btnLogin.Location = new Point(114, 189);
            this.btnLogin.Name = Localization.StringTable.P04V6YILE29(80748);
            this.btnLogin.Size = new Size(90, 25);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Values.Text = Localization.StringTable.P04V6YILE29(80762);
            this.btnLogin.Click += new EventHandler(this.BtnLogin_Click);
            this.txtPassword.Location = new Point(168, 152);
            this.txtPassword.Name = Localization.StringTable.P04V6YILE29(80770);
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Size = new Size(146, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            this.cmbUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUser.DropDownWidth = 121;
            this.cmbUser.Location = new Point(168, 119);
            this.cmbUser.Name = Localization.StringTable.P04V6YILE29(80788);
            this.cmbUser.Size = new Size(146, 21);
            this.cmbUser.TabIndex = 0;
            this.lblPassword.Location = new Point(101, 152);
            this.lblPassword.Name = Localization.StringTable.P04V6YILE29(80804);
            this.lblPassword.Size = new Size(73, 20);
            this.lblPassword.TabIndex = 11;
            this.lblPassword.Values.Text = Localization.StringTable.P04V6YILE29(80834);
            this.lblUser.Location = new Point(114, 119);
            this.lblUser.Name = Localization.StringTable.P04V6YILE29(80848);
            this.lblUser.Size = new Size(60, 20);
            this.lblUser.TabIndex = 10;
            this.lblUser.Values.Text = Localization.StringTable.P04V6YILE29(80878);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(489, 254);
            this.ControlBox = false;
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = Localization.StringTable.P04V6YILE29(80890);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Localization.StringTable.P04V6YILE29(80908);
            this.Load += new EventHandler(this.Frm系统登录_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUser)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void LoadUsers()
        {
            List<CheckoutRecord> 登录信息 = new List<CheckoutRecord>();
            // Whatever the repository returns becomes the list's data source.
            登录信息 = userRepository.LoadAllUsers();
            cmbUser.DataSource = 登录信息;
            // The display and value member names come from the string table and must match
            // property names on CheckoutRecord.
            cmbUser.DisplayMember = Localization.StringTable.P04V6YILE29(80920);
            cmbUser.ValueMember = Localization.StringTable.P04V6YILE29(80930);
            // Binding the list selects its first entry, so the selection is cleared after binding.
            // Staff must then pick an account explicitly, which Login checks for.
            cmbUser.SelectedIndex = -1;
        }

        void Login()
        {
            CheckoutRecord 用户 = null;
            // An index of -1 means no account is chosen. The hint is shown and focus goes back to
            // the list without any lookup.
            if (cmbUser.SelectedIndex != -1)
            {
                用户 = new CheckoutRecord();
                // The account is matched by its displayed text. Surrounding spaces are trimmed
                // from the password before the check.
                用户 = userRepository.FindUserByLogin(cmbUser.Text, txtPassword.Text.Trim());
            }
            else
            {
                lblMessage.Text = Localization.StringTable.P04V6YILE29(80940);
                cmbUser.ComboBox.Select();
                return;
            }
            // A null result from the lookup means the account and password did not match.
            if (用户 == null)
            {
                lblMessage.Text = Localization.StringTable.P04V6YILE29(80962);
                // After a failed check the password text is selected, so typing again replaces it.
                txtPassword.TextBox.SelectAll();
            }
            else
            {
                // Subscribers receive the matched user before the dialog closes.
                UserLogin(用户);
                Close();
            }
        }

        /// <summary>
        /// Escape ends the whole process rather than closing the dialog. Return runs the login
        /// check, and the key is then treated as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message 消息, Keys 键代码)
        {
            if (键代码 == Keys.Escape)
            {
                Environment.Exit(Environment.ExitCode);
            }
            else if (键代码 == Keys.Return)
            {
                Login();
                // Returning true marks Return as handled, so the default key handling does not
                // also act on it.
                return true;
            }
            // Other keys get the form's normal command-key handling.
            return base.ProcessCmdKey(ref 消息, 键代码);
        }
    }
}
