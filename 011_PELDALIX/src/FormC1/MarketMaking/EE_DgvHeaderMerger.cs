/*
 * Draws one shared title box across a run of consecutive column headers of a DataGridView. It must
 * be called from the grid's Paint handler, because the drawing is not kept and a repaint erases
 * it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PELDALIX.FormC1.MarketMaking
{
    /// <summary>
    /// DataGridView 欄位表頭合併: 在連續欄位的表頭上方畫一個共同標題
    /// </summary>
    public class EE_DgvHeaderMerger
    {
        /// <summary>
        /// The grid whose header cells are measured and whose fonts are used.
        /// </summary>
        private readonly DataGridView DGV;

        public EE_DgvHeaderMerger(DataGridView DGV)
        {
            this.DGV = DGV;
        }

        /// <summary>FullHeight 為 false 時只佔表頭上半部</summary>
        public void dataGridView1_Paint_Setting(PaintEventArgs e, bool FullHeight, Color BackColor, Color ForeColor, int StartColumn, int EndColumn, string Text)
        {
            Rectangle rect = Rectangle.Empty;
            // The column count bounds the loop, so an EndColumn past the last column is cut short.
            // A StartColumn greater than EndColumn runs no pass and draws nothing.
            for (int i = StartColumn; i <= EndColumn && i < DGV.Columns.Count; i++)
            {
                // Row -1 means the header cell. With cutOverflow true only the visible part is
                // returned, so a column scrolled partly out of view adds just its visible width.
                Rectangle cell = DGV.GetCellDisplayRectangle(i, -1, true);
                // Hidden or fully scrolled-out columns have width 0 and are skipped. Visible ones
                // are unioned, so with columns 2 to 4 visible the box spans from column 2's left
                // edge to column 4's right edge.
                if (cell.Width > 0)
                    rect = rect.IsEmpty ? cell : Rectangle.Union(rect, cell);
            }
            // Nothing is drawn when no column in the range is visible.
            if (rect.IsEmpty)
                return;
            if (!FullHeight)
                rect.Height = rect.Height / 2;
            using (var back = new SolidBrush(BackColor))
            using (var fore = new SolidBrush(ForeColor))
            {
                e.Graphics.FillRectangle(back, rect);
                // Width and height minus 1 keep the right and bottom border lines inside the
                // filled area.
                e.Graphics.DrawRectangle(Pens.Gray, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                // Uses the header font and falls back to the grid font when no header font is set.
                // The text is centered both ways in the box.
                e.Graphics.DrawString(Text, DGV.ColumnHeadersDefaultCellStyle.Font ?? DGV.Font, fore, rect,
                    new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
            }
        }
    }
}
