/*
 * Lays out stacked content panels like an accordion. Each panel gets a header strip of fixed
 * height, and only the selected panel also gets the leftover client height for its body. Panels up
 * to and including the selected one stack from the top, and later ones are pushed below that
 * leftover space. 初始化 must be called once the bar has a parent, so that parent resizes refit the
 * height and redo the layout.
 */
namespace TelbeVio
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using ComponentFactory.Krypton.Toolkit;
	using Pages;

	public class OutLookBar : ComponentFactory.Krypton.Toolkit.KryptonPanel
	{
		private int _ButtonHeight = 0;
		private int _SelectedButton = 0;
		private int _ButtonsHeight = 0;

		// "控件尺寸改变触发
		private void OutLookBar_SizeChanged(object sender, EventArgs e)
		{
			this.Size = new Size(this.Size.Width, ((Control)sender).ClientRectangle.Height);
			this.SetButtonsHeight();
			this.RePositionButtons();
		}

		// "设置按钮高度
		private void SetButtonsHeight()
		{
			// Leftover height: a 300-pixel client area with 3 panels of 28 gives 300 - 84 = 216
			// for the selected panel's body.
			this._ButtonsHeight = this.ClientRectangle.Height - this.Controls.Count * this._ButtonHeight;
		}

		private void RePositionButtons()
		{
			for (int i = 0; i < this.Controls.Count; i++)
			{
				ContentPanel menuPanel = this.Controls[i] as ContentPanel;
				this.RePositionButton(menuPanel, i);
			}
		}

		private void RePositionButton(ContentPanel menuPanel, int index)
		{
			int anY;
			int height;

			if (index <= this._SelectedButton)
			{
				anY = this._ButtonHeight * index;
			}
			else
			{
				// With panel 0 selected, panel 2 lands at 2 * 28 + 216 = 272, below the expanded
				// body.
				anY = this._ButtonHeight * index + this._ButtonsHeight;
			}

			if (this._SelectedButton == index)
			{
				height = this._ButtonsHeight + this._ButtonHeight;
			}
			else
			{
				height = this._ButtonHeight;
			}

			menuPanel.Location = new Point(0, anY);
			menuPanel.Size = new Size(this.ClientRectangle.Width, height);
			// Child 0 is used as the header and child 1 as the body, so each panel needs at least
			// two controls.
			menuPanel.Controls[0].Location = new Point(0, 0);
			menuPanel.Controls[0].Size = new Size(menuPanel.Size.Width, this._ButtonHeight);
			menuPanel.Controls[1].Location = new Point(0, this._ButtonHeight);
			menuPanel.Controls[1].Size = new Size(menuPanel.Size.Width, height - this._ButtonHeight);
		}

		// "初始化触发
		public void 初始化()
		{
			this.Parent.SizeChanged += new EventHandler(OutLookBar_SizeChanged);
		}

		// "添加按钮
		public void 添加菜单(string 标题, 面板 面板)
		{
			int index = this.Controls.Count;
			ItemSource item = new ItemSource(this, index);
			ContentPanel xfc = new ContentPanel(标题, 面板, item);
			this.Controls.Add(xfc);
			this.SetButtonsHeight();
			this.RePositionButton(xfc, index);
		}

		// "选择菜单
		public void 现行选中菜单(int 菜单索引)
		{
			this._SelectedButton = 菜单索引;

			this.RePositionButtons();
		}

		// "菜单按钮高度
		public int 菜单按钮高度
		{
			get { return this._ButtonHeight; }
			set { this._ButtonHeight = value; }
		}

		// "选中菜单
		public int 选中菜单
		{
			get { return this._SelectedButton; }
			set { this.现行选中菜单(value); }
		}

		public OutLookBar()
		{
			this._ButtonHeight = 28;
			this._SelectedButton = 0;
			this._ButtonsHeight = 0;
		}
	}
}
