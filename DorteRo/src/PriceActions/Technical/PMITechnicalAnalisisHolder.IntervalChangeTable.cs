/*
 * Fills the interval-change grid on the technical-analysis holder from the positions of two chart
 * cursor tools. FillIntervalChangeTable turns each cursor's X value into a row index in the
 * instrument close series and, separately, in the SP500 close series, through
 * CommonFunctions.GetIndexForChangeInterval. The left cursor's date, volume, open, high, low and
 * close go to sheet row 3, and the right cursor's go to row 2. Row 4 holds the close-to-close
 * change for the instrument, the change for the SP500 and the difference between them. The data
 * arrays and cursor tools are fields this method reads but never assigns, so they must be filled
 * and aligned before it runs.
 */
using System;
using System.Windows.Forms;
using DorteRo.BaseControls;

using Steema.TeeChart.Tools;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;

namespace DorteRo.PriceActions.Technical
{
    public partial class PMITechnicalAnalisisHolder : BaseHolderControl
    {
        /// <summary>
        /// While this panel is hidden, the method returns at once, so nothing is recomputed for an
        /// invisible table.
        /// </summary>
        private System.Windows.Forms.Panel panelIntervalChange;
        /// <summary>
        /// Grid written by FillIntervalChangeTable. Only sheet 0 is used: the title is in cell
        /// (0,0), right-cursor values are in row 2, left-cursor values are in row 3, and percentage
        /// changes are in row 4, columns 1, 3 and 5.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpreadDelta;
        //Interval Change
        private System.Data.DataRow[] reqValueClose;
        /// <summary>
        /// Dates matching reqValueClose. The two arrays are passed together to
        /// GetIndexForChangeInterval, and the returned index is then used to read this array and
        /// every other instrument series, so all of them must share the same row order.
        /// </summary>
        private System.Data.DataRow[] reqDateClose;
        /// <summary>
        /// Open, high, low and volume are read at the indices found from the close and date pair
        /// and are never searched on their own; an array too short for the index just leaves its
        /// cell blank.
        /// </summary>
        private System.Data.DataRow[] reqPriceOpenValue;
        private System.Data.DataRow[] reqPriceHighValue;
        private System.Data.DataRow[] reqPriceLowValue;
        /// <summary>
        /// Volume values are multiplied by 100 before display and are shown only at daily
        /// frequency.
        /// </summary>
        private System.Data.DataRow[] reqVolumeValue;

        /// <summary>
        /// SP500 close series with its own index lookup, so it may differ in length and row order
        /// from the instrument series.
        /// </summary>
        private System.Data.DataRow[] reqValueCloseSP500;
        private System.Data.DataRow[] reqDateValueCloseSP500;

        /// <summary>
        /// The X positions of these two cursors bound the interval. The left one feeds the row-3
        /// values and the start price of each change; the right one feeds row 2 and the end price.
        /// </summary>
        private CursorTool cursorToolIntervalRight;
        private CursorTool cursorToolIntervalLeft;

        /// <summary>
        /// Text written into cell (0,0) on each fill.
        /// </summary>
        private string titleForInterval;

        private void FillIntervalChangeTable()
        {
            if (!panelIntervalChange.Visible)
            {
                return;
            }
            DateTime _startTime = DateTime.Now;
            double dtRight = cursorToolIntervalRight.XValue;
            double dtLeft = cursorToolIntervalLeft.XValue;

            string dtFirstClose = null;
            string dtSecondClose = null;
            // The last argument is true for the left cursor and false for the right one, and the
            // SP500 lookups follow the same pattern, so the two sides are resolved separately in
            // each series.
            int rowNumbLeft = CommonFunctions.GetIndexForChangeInterval(dtLeft, reqDateClose, reqValueClose, true);
            int rowNumbRight = CommonFunctions.GetIndexForChangeInterval(dtRight, reqDateClose, reqValueClose, false);
            int rowNumbLeftSP500 = CommonFunctions.GetIndexForChangeInterval(dtLeft, reqDateValueCloseSP500, reqValueCloseSP500, true);
            int rowNumbRightSP500 = CommonFunctions.GetIndexForChangeInterval(dtRight, reqDateValueCloseSP500, reqValueCloseSP500, false);

            // Layout is suspended while the cells are rewritten, then resumed with a forced layout
            // pass once all of row 4 is set.
            fpSpreadDelta.SuspendLayout();
            fpSpreadDelta.Sheets[0].Cells[0, 0].Value = titleForInterval;
         
            // Every cell below is written in both branches. A value left from an earlier cursor
            // position is therefore replaced by an empty string whenever the index falls outside
            // the series or the value fails validation.
            if (reqDateClose.Length > 0 && reqDateClose.Length > rowNumbLeft)
            {
                // The date is stored as a string and parsed by Convert.ToDateTime under the
                // current culture, then shown as a short month name, two-digit day and four-digit
                // year.
                dtFirstClose = (string)reqDateClose[rowNumbLeft]["value"];
                fpSpreadDelta.Sheets[0].Cells[3, 0].Value = Convert.ToDateTime(dtFirstClose).ToString("MMM dd,yyyy");
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[3, 0].Value = "";
            }

            // Volume is filled only at daily frequency; any other frequency gets a blank cell.
            if (frequency == KeyStatsCommonRequest.Frequency.daily &&
                reqVolumeValue.Length > 0 && reqVolumeValue.Length > rowNumbLeft && 
                CommonFunctions.ValidateValue((string)reqVolumeValue[rowNumbLeft]["value"]))
            {
                // Example: a stored volume of 1234.5 becomes 123450 and is shown as "123,450"; the
                // "#,###" format drops any fraction.
                fpSpreadDelta.Sheets[0].Cells[3, 1].Value = (Convert.ToDouble((string)reqVolumeValue[rowNumbLeft]["value"]) * 100).ToString("#,###");
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[3, 1].Value = "";
            }

            if (reqPriceOpenValue.Length > 0 && reqPriceOpenValue.Length > rowNumbLeft &&
                CommonFunctions.ValidateValue((string)reqPriceOpenValue[rowNumbLeft]["value"]))
            {
                // The "#.00" format keeps two decimals but no leading zero, so 0.5 appears as
                // ".50" and 12.3 as "12.30".
                fpSpreadDelta.Sheets[0].Cells[3, 2].Value = Convert.ToDouble((string)reqPriceOpenValue[rowNumbLeft]["value"]).ToString("#.00");
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[3, 2].Value = "";
            }
            if (reqPriceHighValue.Length > 0 && reqPriceHighValue.Length > rowNumbLeft &&
                CommonFunctions.ValidateValue((string)reqPriceHighValue[rowNumbLeft]["value"]))
            {
                fpSpreadDelta.Sheets[0].Cells[3, 3].Value = Convert.ToDouble((string)reqPriceHighValue[rowNumbLeft]["value"]).ToString("#.00");
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[3, 3].Value = "";
            }
            if (reqPriceLowValue.Length > 0 && reqPriceLowValue.Length > rowNumbLeft &&
                CommonFunctions.ValidateValue((string)reqPriceLowValue[rowNumbLeft]["value"]))
            {
                fpSpreadDelta.Sheets[0].Cells[3, 4].Value = Convert.ToDouble((string)reqPriceLowValue[rowNumbLeft]["value"]).ToString("#.00");
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[3, 4].Value = "";
            }
            if (reqValueClose.Length > 0 && reqValueClose.Length > rowNumbLeft &&
            CommonFunctions.ValidateValue((string)reqValueClose[rowNumbLeft]["value"]))
            {
                fpSpreadDelta.Sheets[0].Cells[3, 5].Value = Convert.ToDouble((string)reqValueClose[rowNumbLeft]["value"]).ToString("#.00");
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[3, 5].Value = "";
            }
            // The right cursor fills row 2 with the same six columns and the same blank-on-failure
            // rule as row 3.
            if (reqDateClose.Length > 0 && reqDateClose.Length > rowNumbRight)
            {
                dtSecondClose = (string)reqDateClose[rowNumbRight]["value"];
                fpSpreadDelta.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(dtSecondClose).ToString("MMM dd,yyyy");
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[2, 0].Value = "";
            }
            if (frequency == KeyStatsCommonRequest.Frequency.daily &&
                reqVolumeValue.Length > 0 && reqVolumeValue.Length > rowNumbRight && 
                CommonFunctions.ValidateValue((string)reqVolumeValue[rowNumbRight]["value"]))
            {
                fpSpreadDelta.Sheets[0].Cells[2, 1].Value = (Convert.ToDouble((string)reqVolumeValue[rowNumbRight]["value"]) * 100).ToString("#,###");
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[2, 1].Value = "";
            }
            if (reqPriceOpenValue.Length > 0 && reqPriceOpenValue.Length > rowNumbRight &&
                CommonFunctions.ValidateValue((string)reqPriceOpenValue[rowNumbRight]["value"]))
            {
                fpSpreadDelta.Sheets[0].Cells[2, 2].Value = Convert.ToDouble((string)reqPriceOpenValue[rowNumbRight]["value"]).ToString("#.00");
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[2, 2].Value = "";
            }
            if (reqPriceHighValue.Length > 0 && reqPriceHighValue.Length > rowNumbRight &&
                CommonFunctions.ValidateValue((string)reqPriceHighValue[rowNumbRight]["value"]))
            {
                fpSpreadDelta.Sheets[0].Cells[2, 3].Value = Convert.ToDouble((string)reqPriceHighValue[rowNumbRight]["value"]).ToString("#.00");
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[2, 3].Value = "";
            }
            if (reqPriceLowValue.Length > 0 && reqPriceLowValue.Length > rowNumbRight && 
                    CommonFunctions.ValidateValue((string)reqPriceLowValue[rowNumbRight]["value"]))
            {
                fpSpreadDelta.Sheets[0].Cells[2, 4].Value = Convert.ToDouble((string)reqPriceLowValue[rowNumbRight]["value"]).ToString("#.00");
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[2, 4].Value = "";
            }
            if (reqValueClose.Length > 0 && reqValueClose.Length > rowNumbRight &&
            CommonFunctions.ValidateValue((string)reqValueClose[rowNumbRight]["value"]))
            {
                fpSpreadDelta.Sheets[0].Cells[2, 5].Value = Convert.ToDouble((string)reqValueClose[rowNumbRight]["value"]).ToString("#.00");
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[2, 5].Value = "";
            }
            // The -1 and NaN starting values mark results not computed. Later, only the NaN state
            // of the two percentages decides whether the comparison cell is filled.
            double prevClosePrice = -1, prevClosePriceSP500 = -1;
            double lastClosePrice = -1, lastClosePriceSP500 = -1;
            double changesPercent = double.NaN, changesPercentSP500 = double.NaN;

            // This guard checks that the close series is non-empty and that rowNumbLeft and
            // rowNumbRight are inside it, like the per-cell checks above.
            if (reqValueClose.Length > 0 && reqValueClose.Length > rowNumbLeft && reqValueClose.Length > rowNumbRight &&
                CommonFunctions.ValidateValue(((string)reqValueClose[rowNumbLeft]["value"])) && 
                CommonFunctions.ValidateValue(((string)reqValueClose[rowNumbRight]["value"])))
            {
                prevClosePrice = Convert.ToDouble((string)reqValueClose[rowNumbLeft]["value"]);
                lastClosePrice = Convert.ToDouble((string)reqValueClose[rowNumbRight]["value"]);
                // The right-cursor close is the last price and the left-cursor close is the
                // previous one. The result always shows at least one integer digit, so 0.5 becomes
                // "0.50".
                changesPercent = CommonFunctions.CalculationOfRelativeGrowthInPercentage(lastClosePrice, prevClosePrice);
                fpSpreadDelta.Sheets[0].Cells[4, 1].Value = Convert.ToDouble(changesPercent).ToString("#0.00");
                // The sign picks the color: positive is DarkGreen, negative is Red, and zero is
                // Black. A NaN result also falls to Black, since both comparisons are false.
                if (changesPercent > 0)
                {
                    fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = System.Drawing.Color.DarkGreen;
                }
                else
                    if (changesPercent < 0)
                {
                    fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[4, 1].Value = "";
            }
            // Any exception in the SP500 block is swallowed. If it happens before a value is
            // assigned, changesPercentSP500 stays NaN and cell (4,5) is cleared below, while cell
            // (4,3) keeps whatever it held before.
            try
            {
                // Both SP500 indices must lie within the array for the reads to work. This guard
                // tests rowNumbLeftSP500 against zero and rowNumbRightSP500 against Length, and
                // the surrounding try catches any read outside those bounds.
                if (reqValueCloseSP500.Length > 0 && rowNumbLeftSP500 >= 0 && rowNumbRightSP500 < reqValueCloseSP500.Length &&
                    CommonFunctions.ValidateValue(((string)reqValueCloseSP500[rowNumbLeftSP500]["value"])) && CommonFunctions.ValidateValue(((string)reqValueCloseSP500[rowNumbRightSP500]["value"])))
                {
                    prevClosePriceSP500 = Convert.ToDouble((string)reqValueCloseSP500[rowNumbLeftSP500]["value"]);
                    lastClosePriceSP500 = Convert.ToDouble((string)reqValueCloseSP500[rowNumbRightSP500]["value"]);
                    changesPercentSP500 = CommonFunctions.CalculationOfRelativeGrowthInPercentage(lastClosePriceSP500, prevClosePriceSP500);
                    fpSpreadDelta.Sheets[0].Cells[4, 3].Value = Convert.ToDouble(changesPercentSP500).ToString("#0.00");
                    if (changesPercentSP500 > 0)
                    {
                        fpSpreadDelta.Sheets[0].Cells[4, 3].ForeColor = System.Drawing.Color.DarkGreen;
                    }
                    else
                        if (changesPercentSP500 < 0)
                    {
                        fpSpreadDelta.Sheets[0].Cells[4, 3].ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        fpSpreadDelta.Sheets[0].Cells[4, 3].ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    fpSpreadDelta.Sheets[0].Cells[4, 3].Value = "";
                }
            }
            catch (Exception)
            {
            }
            // The comparison cell needs both percentages. For example, an instrument change of
            // 5.00 against an SP500 change of 2.00 gives 3.00 in DarkGreen, while 1.00 against
            // 2.00 gives -1.00 in Red.
            if (!Double.IsNaN(changesPercent) && !Double.IsNaN(changesPercentSP500))
            {
                double changesPercentCompared = changesPercent - changesPercentSP500;
                fpSpreadDelta.Sheets[0].Cells[4, 5].Value = changesPercentCompared.ToString("#0.00");
                if (changesPercentCompared > 0)
                {
                    fpSpreadDelta.Sheets[0].Cells[4, 5].ForeColor = System.Drawing.Color.DarkGreen;
                }
                else
                    if (changesPercentCompared < 0)
                {
                    fpSpreadDelta.Sheets[0].Cells[4, 5].ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    fpSpreadDelta.Sheets[0].Cells[4, 5].ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                fpSpreadDelta.Sheets[0].Cells[4, 5].Value = "";
            }
            fpSpreadDelta.ResumeLayout(true);
			
            // Selection and edit settings are reapplied after every fill: one row at a time can be
            // selected, and no cell can be edited.
            fpSpreadDelta.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            fpSpreadDelta.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            fpSpreadDelta.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;

            DateTime _endTime = DateTime.Now;
            TimeSpan analysisTime = _endTime - _startTime;
        }
    }
}
