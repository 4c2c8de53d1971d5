using System;
using System.Data;
using FarPoint.Win.Spread;

namespace DorteRo.CustomChart
{
    public partial class FoundVsFound
    {
        private enum ChartPresentation
        {
            onlyPerformance,
            onlyValue,
            mixPerformanceAndValue
        };

        public delegate void ChartWasChangedEventHandler(object sender, EventArgs e);

        public enum TypeOfSeries
        {
            tsMain,
            tsMainConsensus
        }

        /// <summary>
        /// Makes sure the first sheet of the spread has the row and writes the fund ticker in its
        /// first cell. Returns the row that was prepared.
        /// </summary>
        private int PrepareSpreadRow(string mfTicker, FpSpread spread, int rowToWrite, bool clearRow, bool writeTicker)
        {
            SheetView sheet = spread.Sheets[0];
            if (sheet.RowCount <= rowToWrite)
                sheet.RowCount = rowToWrite + 1;
            if (clearRow)
            {
                for (int column = 0; column < sheet.ColumnCount; column++)
                    sheet.Cells[rowToWrite, column].Value = null;
            }
            if (writeTicker && sheet.ColumnCount > 0)
                sheet.Cells[rowToWrite, 0].Value = mfTicker;
            return rowToWrite;
        }

        /// <summary>
        /// Writes the first returned value (a total return in percent) into the returns sheet at
        /// the given row and column, empty when there is none. Returns the next column.
        /// </summary>
        private int FillCellForTotalReturnsFM0(int row, int startPos, DataRow[] result)
        {
            SheetView sheet = this.spreadReturns.Sheets[0];
            if (sheet.RowCount <= row)
                sheet.RowCount = row + 1;
            if (sheet.ColumnCount <= startPos)
                sheet.ColumnCount = startPos + 1;
            double value;
            if (result != null && result.Length != 0 && double.TryParse((string)result[0]["value"], out value))
                sheet.Cells[row, startPos].Value = value.ToString("0.00");
            else
                sheet.Cells[row, startPos].Value = null;
            return startPos + 1;
        }
    }
}
