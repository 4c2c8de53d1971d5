/*
 * Sets the borders, fonts, colours and alignment of sheet row 7 (columns 58–68) and row 8 (columns
 * 0–36).
 */
namespace DorteRo.KeyStats.EstimateRevisions
{
    public partial class QuarterlySummaryAndEstimates : DorteRo.BaseControls.BaseHolderControl
    {
        /// <summary>
        /// Column 0 of row 8 spans four rows, so it covers rows 8 to 11.
        /// </summary>
        private void InitializeComponentPart11()
        {
            FarPoint.Win.ComplexBorderSideStyle noLine = FarPoint.Win.ComplexBorderSideStyle.None;
            FarPoint.Win.ComplexBorderSideStyle gridLine = (FarPoint.Win.ComplexBorderSideStyle)11;
            FarPoint.Win.ComplexBorderSideStyle headerLeftLine = (FarPoint.Win.ComplexBorderSideStyle)6;
            System.Drawing.Color gridColor = System.Drawing.Color.LightSteelBlue;
            System.Drawing.Color headerBackColor = System.Drawing.Color.FromArgb(228, 228, 240);

            for (int column = 58; column <= 68; column++)
            {
                FarPoint.Win.ComplexBorderSide leftSide = column == 66
                    ? new FarPoint.Win.ComplexBorderSide(noLine, gridColor)
                    : new FarPoint.Win.ComplexBorderSide(noLine);
                FarPoint.Win.Spread.Cell headerCell = fpSpread1_Sheet1.Cells.Get(7, column);
                headerCell.BackColor = System.Drawing.Color.WhiteSmoke;
                headerCell.Border = new FarPoint.Win.ComplexBorder(
                    leftSide,
                    new FarPoint.Win.ComplexBorderSide(noLine),
                    new FarPoint.Win.ComplexBorderSide(noLine),
                    new FarPoint.Win.ComplexBorderSide(gridLine, gridColor));
                headerCell.CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
                headerCell.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold);
                headerCell.ForeColor = System.Drawing.Color.Black;
                headerCell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                headerCell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            }

            FarPoint.Win.Spread.CellType.TextCellType quarterCellType = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.Cell quarterCell = fpSpread1_Sheet1.Cells.Get(8, 0);
            quarterCell.BackColor = headerBackColor;
            quarterCell.Border = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(headerLeftLine, gridColor),
                new FarPoint.Win.ComplexBorderSide(noLine),
                new FarPoint.Win.ComplexBorderSide(noLine),
                new FarPoint.Win.ComplexBorderSide(gridLine, gridColor));
            quarterCellType.WordWrap = true;
            quarterCell.CellType = quarterCellType;
            quarterCell.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            quarterCell.ForeColor = System.Drawing.Color.Black;
            quarterCell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            quarterCell.Locked = true;
            quarterCell.RowSpan = 4;
            quarterCell.Value = "        Q4          Jun";
            quarterCell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            FarPoint.Win.Spread.Cell labelCell = fpSpread1_Sheet1.Cells.Get(8, 1);
            labelCell.BackColor = headerBackColor;
            labelCell.Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(noLine));
            labelCell.CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
            labelCell.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            labelCell.ForeColor = System.Drawing.Color.Black;
            labelCell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            labelCell.Value = "Revenues";
            labelCell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            for (int column = 2; column <= 35; column++)
            {
                FarPoint.Win.ComplexBorder valueBorder = column == 12 || column == 22
                    ? new FarPoint.Win.ComplexBorder(
                        new FarPoint.Win.ComplexBorderSide(noLine),
                        new FarPoint.Win.ComplexBorderSide(noLine),
                        new FarPoint.Win.ComplexBorderSide(noLine),
                        new FarPoint.Win.ComplexBorderSide(noLine, gridColor))
                    : new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(noLine));
                FarPoint.Win.Spread.Cell valueCell = fpSpread1_Sheet1.Cells.Get(8, column);
                valueCell.BackColor = System.Drawing.Color.White;
                valueCell.Border = valueBorder;
                valueCell.CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
                valueCell.Font = column <= 12
                    ? new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0)
                    : new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold);
                valueCell.ForeColor = System.Drawing.Color.Black;
                valueCell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                valueCell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            }

            FarPoint.Win.Spread.Cell lastCell = fpSpread1_Sheet1.Cells.Get(8, 36);
            lastCell.BackColor = System.Drawing.Color.White;
            lastCell.Border = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(noLine),
                new FarPoint.Win.ComplexBorderSide(noLine),
                new FarPoint.Win.ComplexBorderSide(noLine),
                new FarPoint.Win.ComplexBorderSide(noLine, gridColor));
        }
    }
}
