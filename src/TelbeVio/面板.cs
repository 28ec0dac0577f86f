/*
 * A scrolling panel that stacks menu entries downward, each a 菜单项 control plus a centred white
 * caption label wired to the same click handler, placed by index using the 边缘 offset and 图标间距
 * step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace TelbeVio
{
    public class 面板 : Panel
    {
        public int _边缘;

        public int _图标间距;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public 面板()
        {
            this.AutoScroll = true;
            this.BackColor = Color.FromArgb(108, 129, 152);
            this._边缘 = 5;
            this._图标间距 = 70;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void 添加菜单项(string 标题, Image 图标, EventHandler 鼠标事件)
        {
            Label label = new Label();
            // Each call adds two controls, so half the count is this entry's zero-based index,
            // provided nothing else was added to the panel.
            int count = base.Controls.Count / 2;
            菜单项 菜单项 = new 菜单项(this, 图标, count, 鼠标事件);
            base.Controls.Add(菜单项);
            label.Size = new Size(this.Size.Width, 15);
            label.Text = 标题;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.ForeColor = Color.White;
            label.Click += 鼠标事件;
            label.Tag = 菜单项;
            base.Controls.Add(label);
            // For example, the third entry with a 48-pixel icon: 5 + 48 + 2 * 70 = 193.
            label.Location = new Point(0, this._边缘 + 图标.Size.Height + count * this._图标间距);
        }

        public int 边缘
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._边缘; }
        }

        public int 图标间距
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._图标间距; }
        }
    }
}
