using System.Drawing;
using System.Windows.Forms;

namespace ElraTec
{
    /// <summary>
    /// The grid of a log window: rows take their back colour from a RowColorProvider, the row under
    /// the mouse is drawn in MouseOverColor, and OnMouseOverRowChanged tells when the mouse moves to
    /// another row (with null once it is over no row).
    /// </summary>
    public class LogWindowDataGridView : DataGridView
    {
        public interface IRowColorProvider
        {
            /// <summary>Color.Empty keeps the grid's own colour.</summary>
            Color GetRowBackColor(DataGridViewRow in_row);
        }

        /// <summary>Keeps the grid's own colours.</summary>
        public class DefaultRowColorProvider : IRowColorProvider
        {
            public Color GetRowBackColor(DataGridViewRow in_row) { return Color.Empty; }
        }

        private int m_mouseOverRowIndex = -1;

        public event DataGridViewRowEventHandler OnMouseOverRowChanged;

        public Color MouseOverColor { get; set; }

        public IRowColorProvider RowColorProvider { get; set; }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs in_args)
        {
            base.OnCellMouseEnter(in_args);
            SetMouseOverRow(in_args.RowIndex);
        }

        protected override void OnMouseLeave(System.EventArgs in_args)
        {
            base.OnMouseLeave(in_args);
            SetMouseOverRow(-1);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs io_args)
        {
            base.OnCellFormatting(io_args);
            if (io_args.RowIndex < 0)
                return;

            Color color = io_args.RowIndex == m_mouseOverRowIndex ? MouseOverColor
                        : RowColorProvider != null ? RowColorProvider.GetRowBackColor(Rows[io_args.RowIndex]) : Color.Empty;
            if (!color.IsEmpty)
                io_args.CellStyle.BackColor = color;
        }

        private void SetMouseOverRow(int in_rowIndex)
        {
            if (in_rowIndex >= RowCount)
                in_rowIndex = -1;
            if (in_rowIndex == m_mouseOverRowIndex)
                return;

            int previous = m_mouseOverRowIndex;
            m_mouseOverRowIndex = in_rowIndex;
            if (previous >= 0 && previous < RowCount)
                InvalidateRow(previous);
            if (in_rowIndex >= 0)
                InvalidateRow(in_rowIndex);

            if (OnMouseOverRowChanged != null)
                OnMouseOverRowChanged(this, in_rowIndex >= 0 ? new DataGridViewRowEventArgs(Rows[in_rowIndex]) : null);
        }
    }
}
