using System;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;

namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
    public partial class EpsAndRevenueAnalysisTwo : BaseHolderControl
    {
        /// <summary>
        /// Places a control over the main table, with its top-left corner where fpSpread1 shows the
        /// given row and column (or, when that cell is not shown, at the sum of the widths and heights
        /// before it at the current zoom), moved by the given offsets. A scroll bar (stretch true)
        /// also takes the width from that column to the right edge of the table.
        /// </summary>
        private void ResizeControl(Control control, int row, int column, int offsetX, int offsetY, bool stretch)
        {
            float zoom = fpSpread1.ZoomFactor <= 0 ? 1f : fpSpread1.ZoomFactor;
            float left = 0;
            float top = 0;
            for (int c = 0; c < column && c < fpSpread1.Sheets[0].ColumnCount; c++)
            {
                left += fpSpread1.Sheets[0].Columns[c].Width * zoom;
            }
            for (int r = 0; r < row && r < fpSpread1.Sheets[0].RowCount; r++)
            {
                top += fpSpread1.Sheets[0].Rows[r].Height * zoom;
            }
            Rectangle cell = fpSpread1.GetCellRectangle(0, 0, row, column);
            if (!cell.IsEmpty)
            {
                left = cell.Left;
                top = cell.Top;
            }
            control.Left = fpSpread1.Left + (int)left + offsetX;
            control.Top = fpSpread1.Top + (int)top + offsetY;
            if (stretch)
            {
                control.Width = Math.Max(0, fpSpread1.Right - control.Left);
            }
            control.BringToFront();
        }
    }
}
