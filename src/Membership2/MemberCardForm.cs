/*
 * Shows a fixed dialog of six text boxes for a member's card number, name, level, phone, birthday
 * and remark, empty for a new member or filled from a given record. Save trims every box. If the
 * card number or name is empty, it warns and leaves the dialog open. Otherwise it writes the
 * member and sets DialogResult to OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Data;
using Membership;

namespace Membership2
{
	/// <summary>
	/// The member card dialog of the member panel: a new member, or the given one to edit. Card number and
	/// name are required; the member is saved through MemberRepository (AddMember or UpdateMember).
	/// </summary>
	internal class MemberCardForm : KryptonForm
	{
		/// <summary>
		/// Null when the dialog is for a new member; Save uses this to choose between AddMember and
		/// UpdateMember.
		/// </summary>
		private readonly MemberRecord member;
		private readonly KryptonTextBox 卡号 = new KryptonTextBox();
		private readonly KryptonTextBox 姓名 = new KryptonTextBox();
		private readonly KryptonTextBox 等级 = new KryptonTextBox();
		private readonly KryptonTextBox 电话 = new KryptonTextBox();
		private readonly KryptonTextBox 生日 = new KryptonTextBox();
		private readonly KryptonTextBox 备注 = new KryptonTextBox();

		internal MemberCardForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor so the boxes are laid out before their text is
		/// filled.
		/// </summary>
		internal MemberCardForm(MemberRecord member)
			: this()
		{
			this.member = member;
			卡号.Text = member.卡号;
			姓名.Text = member.姓名;
			等级.Text = member.等级;
			电话.Text = member.电话;
			生日.Text = member.生日;
			备注.Text = member.备注;
		}

		private void InitializeComponent()
		{
			KryptonTextBox[] boxes = { 卡号, 姓名, 等级, 电话, 生日, 备注 };
			string[] captions = { "卡号", "姓名", "等级", "电话", "生日", "备注" };
			for (int i = 0; i < boxes.Length; i++)
			{
				Controls.Add(new KryptonLabel { Text = captions[i], Location = new Point(16, 18 + i * 30), AutoSize = true });
				boxes[i].Location = new Point(80, 14 + i * 30);
				boxes[i].Size = new Size(200, 21);
				Controls.Add(boxes[i]);
			}
			KryptonButton saveButton = new KryptonButton { Text = "保存", Location = new Point(120, 200), Size = new Size(75, 25) };
			KryptonButton cancelButton = new KryptonButton { Text = "取消(&P)", Location = new Point(205, 200), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
			saveButton.Click += delegate { Save(); };
			Controls.Add(saveButton);
			Controls.Add(cancelButton);
			AcceptButton = saveButton;
			CancelButton = cancelButton;
			ClientSize = new Size(300, 240);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "会员";
		}

		/// <summary>Refuses an empty card number or name (naming the box); otherwise adds or updates the member.</summary>
		private void Save()
		{
			foreach (KryptonTextBox required in new[] { 卡号, 姓名 })
			{
				if (required.Text.Trim() == "")
				{
					MessageBox.Show(required == 卡号 ? "卡号" : "姓名", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					required.Focus();
					return;
				}
			}
			// A new record gets its card date and last-spending date set to now; an edited record
			// keeps its own. The given record is changed in place, so the caller's object carries
			// the edits.
			MemberRecord record = member ?? new MemberRecord { 办卡日期 = DateTime.Now, 最后消费日期 = DateTime.Now };
			record.卡号 = 卡号.Text.Trim();
			record.姓名 = 姓名.Text.Trim();
			record.等级 = 等级.Text.Trim();
			record.电话 = 电话.Text.Trim();
			record.生日 = 生日.Text.Trim();
			record.备注 = 备注.Text.Trim();
			// The update is keyed by the record's own MemberId, which the dialog never changes.
			if (member == null)
				new MemberRepository().AddMember(record);
			else
				new MemberRepository().UpdateMember(record.MemberId, record);
			DialogResult = DialogResult.OK;
		}
	}
}
