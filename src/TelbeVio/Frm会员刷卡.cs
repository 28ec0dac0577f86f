/*
 * Each time Enter is pressed in the box, the typed card number is trimmed and looked up, and a
 * member that is found goes to MemberSwiped before the window closes. When no member is found, the
 * text is selected so that the next swipe or typing replaces it.
 */
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Data;
using Membership;

namespace TelbeVio
{
    /// <summary>
    /// The member card box (F4 on the sale screen): a card swiped or typed, then Enter, gives the member of that card
    /// and closes; an unknown card stays in the box to be read again. Esc closes.
    /// </summary>
    internal class Frm会员刷卡 : KryptonForm
    {
        internal delegate void MemberSwipedHandler(MemberRecord 会员);
        internal event MemberSwipedHandler MemberSwiped;
        private KryptonLabel cardLabel;
        private KryptonTextBox cardTextBox;

        public Frm会员刷卡()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cardLabel = new KryptonLabel();
            cardTextBox = new KryptonTextBox();
            cardLabel.Text = "会员卡号";
            cardLabel.Location = new Point(12, 12);
            cardTextBox.Font = new Font(FontFamily.GenericSansSerif, 16F);
            cardTextBox.Bounds = new Rectangle(12, 36, 300, 32);
            cardTextBox.KeyPress += new KeyPressEventHandler(OnCardKeyPress);
            Controls.Add(cardLabel);
            Controls.Add(cardTextBox);
            Text = "会员卡号";
            ClientSize = new Size(324, 84);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void OnCardKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                return;
            }
            // The key is marked as handled so that Enter is not passed on to the text box.
            e.Handled = true;
            // A new MemberRepository is created for each lookup.
            MemberRecord 会员 = new MemberRepository().GetMemberByCardNo(cardTextBox.Text.Trim());
            if (会员 == null)
            {
                cardTextBox.SelectAll();
                return;
            }
            MemberSwiped?.Invoke(会员);
            Close();
        }

        /// <summary>
        /// Escape is caught here, before the text box gets it, because the form sets no
        /// CancelButton.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
