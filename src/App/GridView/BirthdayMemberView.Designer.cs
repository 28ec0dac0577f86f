using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Localization;
using SkenuoBlocs;

namespace App.GridView
{
	/// <summary>
	/// The member panel's layout, which was lost: a tool bar (add, batch add, edit, delete, export, level
	/// upgrade, birthdays, search), the member grid, and the count and total spending below it.
	/// </summary>
	internal partial class BirthdayMemberView : UserControl
	{
		private ToolStripStatusLabel recordCountLabel;
		private ToolStripTextBox searchBox;
		private DataGridViewTextBoxColumn lastPurchaseDateColumn;

		private void InitializeComponent()
		{
			resourceHandle = new System.ComponentModel.Container();
			memberBindingSource = new BindingSource(resourceHandle);
			memberBindingSource.DataSource = typeof(Membership.MemberRecord);
			memberGrid = new KryptonDataGridView();
			ToolStrip toolStrip = new ToolStrip();
			ToolStripSplitButton addButton = new ToolStripSplitButton("添加");
			ToolStripSplitButton birthdayButton = new ToolStripSplitButton("生日");
			searchBox = new ToolStripTextBox();
			StatusStrip statusStrip = new StatusStrip();
			recordCountLabel = new ToolStripStatusLabel();
			totalAmountLabel = new ToolStripStatusLabel();
			saveFileDialog = new SaveFileDialog();

			addButton.ButtonClick += delegate { OpenMembershipDialog(); };
			addButton.DropDownItems.Add("批次", null, delegate { OpenBatchEntryDialog(); });
			birthdayButton.ButtonClick += delegate { LoadBirthdayMembers(); };
			birthdayButton.DropDownItems.Add("今天", null, delegate { FilterBirthdayMembers(); });
			birthdayButton.DropDownItems.Add("日期查询", null, delegate { ShowBirthdayRangeDialog(); });
			searchBox.TextBox.MinimumSize = new Size(120, 0);
			searchBox.KeyPress += delegate (object sender, KeyPressEventArgs e) { HandleEnterKeyPress(e); };
			toolStrip.Items.AddRange(new ToolStripItem[] {
				addButton,
				new ToolStripButton("修改", null, delegate { EditSelectedMember(); }),
				new ToolStripButton("删除", null, delegate { DeleteSelectedMembers(); }),
				new ToolStripButton("导出Excel", null, delegate { ExportToExcel(); }),
				new ToolStripButton("会员升级", null, delegate { ConfirmLevelUpgrade(); }),
				birthdayButton,
				new ToolStripSeparator(),
				searchBox,
				new ToolStripButton("查询", null, delegate { BindMemberList(); }),
				new ToolStripButton("全部", null, delegate { RefreshBindings(); })});

			// Each column is named by the text GetSelectedMembers looks it up with; ID stays hidden. The other ten
			// are the columns whose widths the settings file keeps, in its order.
			string[] members = { "MemberId", "卡号", "姓名", "等级", "消费金额", "积分", "电话", "生日", "办卡日期", "最后消费日期", "备注" };
			int[] names = { 75168, 75176, 75184, 75192, 75200, 75212, 75220, 75228, 75236, 75248, 75264 };
			DataGridViewTextBoxColumn[] columns = new DataGridViewTextBoxColumn[members.Length];
			for (int i = 0; i < columns.Length; i++)
			{
				columns[i] = new DataGridViewTextBoxColumn { DataPropertyName = members[i], HeaderText = members[i], Name = StringTable.P04V6YILE29(names[i]) };
			}
			columns[0].Visible = false;
			cardNoColumn = columns[1];
			nameColumn = columns[2];
			levelColumn = columns[3];
			spendingColumn = columns[4];
			pointsColumn = columns[5];
			phoneColumn = columns[6];
			birthdayColumn = columns[7];
			cardIssueDateColumn = columns[8];
			lastPurchaseDateColumn = columns[9];
			remarkColumn = columns[10];
			memberGrid.AutoGenerateColumns = false;
			memberGrid.Columns.AddRange(columns);
			memberGrid.DataSource = memberBindingSource;
			memberGrid.Dock = DockStyle.Fill;
			memberGrid.ReadOnly = true;
			memberGrid.AllowUserToAddRows = false;
			memberGrid.AllowUserToDeleteRows = false;
			memberGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			memberGrid.CellDoubleClick += delegate { EditSelectedMember(); };
			memberGrid.RowPostPaint += OnGridRowPostPaint;

			statusStrip.Items.AddRange(new ToolStripItem[] { new ToolStripStatusLabel("记录总数"), recordCountLabel, new ToolStripStatusLabel("合计金额："), totalAmountLabel });

			Controls.Add(memberGrid);
			Controls.Add(toolStrip);
			Controls.Add(statusStrip);
			Size = new Size(900, 600);
			Load += delegate { RunSteps(); };
		}

		/// <summary>Deletes each selected member, found by the card number in its row, then lists all again.</summary>
		private void DeleteSelectedMembers()
		{
			object rows = GetSelectedRows(memberGrid);
			if (GetCollectionCount(rows) == 0)
			{
				MessageBox.Show("请先选择会员", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (MessageBox.Show("确定要删除已选项吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
				return;
			for (int i = 0; i < GetCollectionCount(rows); i++)
			{
				object cardNo = ConvertToText(GetCellValue(GetCellByName(GetRowCells(GetSelectedRowAt(rows, i)), StringTable.P04V6YILE29(75176))));
				DeleteMemberById(dataSource, GetMemberId(FindRecordByKey(dataSource, cardNo)));
			}
			RefreshBindings();
		}

		internal static void PaintGridRow(object e, object o, object p)
		{
			((SkDataGridView)e).绘制行号((DataGridView)o, (DataGridViewRowPostPaintEventArgs)p);
		}
	}
}
