// Stand-in for SkenuoBlocs.SkDataGridView, a grid helper of the maker's absent helper library: the
// called members do their real work.
using System.Drawing;
using System.Windows.Forms;

namespace SkenuoBlocs
{
    public class SkDataGridView
    {
        /// <summary>Draws the row's number (from 1) in its row header, after the row has been painted.</summary>
        public void 绘制行号(DataGridView 表格, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle header = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, 表格.RowHeadersWidth, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), 表格.RowHeadersDefaultCellStyle.Font ?? 表格.Font, header,
                表格.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
    }
}
