using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Data;
using Membership;

namespace TelbeVio
{
	/// <summary>
	/// The member panel's birthday range: a start and an end day; on OK it raises BirthdayMembersFound with the
	/// members whose birthday (stored as month and day, "3月5日") is one of the days from start to end.
	/// </summary>
	internal class Frm生日指定范围 : KryptonForm
	{
		internal delegate void BirthdayMembersHandler(List<MemberRecord> 生日会员列表);

		internal event BirthdayMembersHandler BirthdayMembersFound;

		private readonly KryptonDateTimePicker 开始日期 = new KryptonDateTimePicker();
		private readonly KryptonDateTimePicker 结束日期 = new KryptonDateTimePicker();

		internal Frm生日指定范围()
		{
			开始日期.Format = DateTimePickerFormat.Short;
			开始日期.Location = new Point(16, 16);
			开始日期.Size = new Size(120, 21);
			结束日期.Format = DateTimePickerFormat.Short;
			结束日期.Location = new Point(160, 16);
			结束日期.Size = new Size(120, 21);
			KryptonLabel dash = new KryptonLabel { Text = "-", Location = new Point(142, 19), AutoSize = true };
			KryptonButton okButton = new KryptonButton { Text = "确定(&O)", Location = new Point(120, 56), Size = new Size(75, 25) };
			KryptonButton cancelButton = new KryptonButton { Text = "取消(&P)", Location = new Point(205, 56), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
			okButton.Click += delegate { Find(); };
			Controls.AddRange(new Control[] { 开始日期, dash, 结束日期, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(300, 96);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "日期查询";
		}

		private void Find()
		{
			List<MemberRecord> found = InRange(new MemberRepository().GetAllMembers());
			if (BirthdayMembersFound != null)
				BirthdayMembersFound(found);
			DialogResult = DialogResult.OK;
		}

		/// <summary>The members whose birthday is one of the days from the start picker's to the end picker's.</summary>
		private List<MemberRecord> InRange(List<MemberRecord> members)
		{
			List<string> days = new List<string>();
			for (DateTime day = 开始日期.Value.Date; day <= 结束日期.Value.Date; day = day.AddDays(1))
				days.Add(day.Month + "月" + day.Day + "日");
			return members.FindAll(member => member.生日 != null && days.Contains(member.生日));
		}
	}
}
