using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelbeVio
{
    /// <summary>One item's icon in a 面板: centred across the panel, one 图标间距 below the item before it.</summary>
    internal class 菜单项 : PictureBox
    {
        public 菜单项(面板 owner, Image 图标, int index, EventHandler 鼠标事件)
        {
            this.Image = 图标;
            this.Size = 图标.Size;
            this.Location = new Point((owner.Width - 图标.Width) / 2, owner.边缘 + index * owner.图标间距);
            this.Click += 鼠标事件;
        }
    }
}
