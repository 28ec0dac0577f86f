// Stand-in for SkenuoBlocs.SkDataGridView, a grid helper of the maker's absent helper library: the
// called members do their real work.
using System.Drawing;
using System.Linq;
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

        /// <summary>Removes the grid's selected rows.</summary>
        public void 删除行(DataGridView 表格)
        {
            foreach (DataGridViewRow 行 in 表格.SelectedRows.Cast<DataGridViewRow>().ToList())
            {
                表格.Rows.Remove(行);
            }
        }

        /// <summary>Paints the column's cells so that runs of equal values read as one cell: the value
        /// is written in the first cell of a run and the lines between the run's cells are left out.</summary>
        public void 纵向合并同内容单元格(int 列, DataGridView 表格, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex != 列 || e.RowIndex < 0)
            {
                return;
            }
            bool 同上 = e.RowIndex > 0 && Equals(表格[列, e.RowIndex - 1].Value, e.Value);
            bool 同下 = e.RowIndex < 表格.Rows.Count - 1 && Equals(表格[列, e.RowIndex + 1].Value, e.Value);
            using (SolidBrush 底色 = new SolidBrush((e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
            using (Pen 线 = new Pen(表格.GridColor))
            {
                e.Graphics.FillRectangle(底色, e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                e.Graphics.DrawLine(线, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                if (!同下)
                {
                    e.Graphics.DrawLine(线, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                }
            }
            if (!同上)
            {
                e.PaintContent(e.CellBounds);
            }
            e.Handled = true;
        }
    }
}
