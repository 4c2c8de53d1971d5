/*
 * Draws technical indicators on the chart with the TA-Lib port in TicTacTec.TA.Library.Core. The
 * oscillators RSI, CCI and Williams %R label axis2 or axis3 by the isFirst flag. The overlays SMA,
 * EMA, Bollinger Bands, linear regression, Parabolic SAR and the Hilbert trendline are put on
 * mainLine's vertical axis. Each Display method reads its inputs (mainLine's Y values, or strings
 * parsed from DataRow arrays), reads its parameters from the numeric controls, calls the library
 * and appends each output at the X value or date of the bar it belongs to. The two combo-box
 * handlers set the overlay state and configure those controls, so their ranges and defaults set
 * what the overlay methods later receive.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using DorteRo.commonManagement;
using Steema.TeeChart;
using System.Linq;
using DorteRo.BaseControls;
using Infragistics.Win.UltraWinExplorerBar;

namespace DorteRo.CustomChart
{
    public partial class MFMainChartHolder : BaseCustomChartHolderControl
    {

        #region Methods

        /// <summary>
        /// Computes RSI over mainLine's Y values and appends it to lineRSI. Output j is drawn at
        /// mainLine X index outbegidx + j. For example, with 100 bars and outbegidx 14,
        /// outputLength is 86 and points are added for X indexes 14 through 99.
        /// </summary>
        private void DisplayRSI(Line lineRSI, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = mainLine.YValues.Count - 1;
            double[] dblOut = mainLine.YValues.Value;
            double[] inReal = new double[mainLine.YValues.Count];
            // Copies exactly YValues.Count values into inReal, so the array the library reads has
            // one slot per plotted bar.
            Array.Copy(dblOut, inReal, mainLine.YValues.Count);
            // The period comes from firstIndPrm1 or secondIndPrm1, which are the indicator
            // controls and not the overlay controls used further down.
            int optInTimePeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;

            int outputLength;
            int outbegidx;
            double[] outputValues = new double[mainLine.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Rsi(startIdx, endIdx, inReal, optInTimePeriod,
                                     out outbegidx, out outputLength, outputValues);
            // When the call fails, no point is added and lineRSI keeps whatever it already held.
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int j = 0;
                // TA-Lib writes the first result at outputValues[0] for input index outbegidx, and
                // the plot starts at outbegidx too. Result j is therefore drawn at the X position
                // of the input bar it was computed for.
                for (int i = outbegidx; i < mainLine.XValues.Count; i++)
                {
                    // This guard stops adding once all outputs are used, even if mainLine has more
                    // X values than the library produced.
                    if (j < outputLength)
                    {
                        lineRSI.Add(mainLine.XValues[i], outputValues[j]);
                        j++;
                    }
                }
            }
            // The title, activation and axis caption depend only on the series holding any point,
            // including points present before this call.
            if (lineRSI.XValues.Count > 0)
            {
                lineRSI.Title = String.Format("RSI {0}", optInTimePeriod);
                lineRSI.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "RSI";
                else
                    axis3.Title.Caption = "RSI";
            }
        }

        /// <summary>
        /// Computes CCI from close, high and low strings in DataRow arrays. Pass one counts the
        /// usable rows so the arrays can be sized exactly. Pass two parses those same rows into
        /// arrays. The rows are walked from the last index to the first, so array position 0 holds
        /// the row with the highest index.
        /// </summary>
        private void DisplayCCI(Line lineCCI, DataRow[] reqDate, DataRow[] reqValueClose, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string strDate = null, strPrice = null, strHigh = null, strLow = null;
            int n = 0;

            // Counting pass. A row counts only if its date and all three prices pass validation.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (string)reqDate[i]["value"];
                // A date row is used only when the close, high and low arrays also have that index.
                if (i < reqValueClose.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strPrice = (string)reqValueClose[i]["value"];
                    strHigh = (string)reqHightValue[i]["value"];
                    strLow = (string)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(strDate) &&
                        CommonFunctions.ValidateValue(strPrice) &&
                        CommonFunctions.ValidateValue(strHigh) &&
                        CommonFunctions.ValidateValue(strLow))
                        n++;
                }
            }

            // The arrays are sized to n, the number of rows that passed the counting pass.
            DateTime[] seDates = new DateTime[n];
            double[] dbHighs = new double[n];
            double[] dbLows = new double[n];

            int j = 0;
            double[] closePrice = new double[n];

            // Filling pass. It checks the same conditions as the counting pass, in a different
            // order but joined by the same "and", so exactly n rows are written and j ends equal
            // to n.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (string)reqDate[i]["value"];
                if (i < reqValueClose.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strPrice = (string)reqValueClose[i]["value"];
                    strHigh = (string)reqHightValue[i]["value"];
                    strLow = (string)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(strDate) &&
                        CommonFunctions.ValidateValue(strHigh) &&
                        CommonFunctions.ValidateValue(strPrice) &&
                        CommonFunctions.ValidateValue(strLow))
                    {
                        // Each row is converted only after it has passed validation, and the index
                        // is shared across all four arrays so that date, high, low and close stay
                        // aligned.
                        seDates[j] = Convert.ToDateTime(strDate);
                        dbHighs[j] = Convert.ToDouble(strHigh);
                        dbLows[j] = Convert.ToDouble(strLow);
                        closePrice[j] = Convert.ToDouble(strPrice);
                        j++;
                    }
                }
            }
            int startIdx = 0;
            // endIdx is the last filled position. With no usable rows it is -1, and only a
            // successful call adds points.
            int endIdx = j - 1;
            int optInTimePeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;

            int outbegidx = 0;
            int outputLength = 0;
            double[] outputValues = new double[mainLine.YValues.Count];
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Cci(startIdx, endIdx, dbHighs, dbLows, closePrice,
                     optInTimePeriod,
                     out outbegidx, out outputLength, outputValues);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                j = 0;
                // n becomes the count of filled entries, so the loop walks seDates positions. For
                // example, with 50 filled rows and outbegidx 19, outputs 0 to 30 are drawn at
                // seDates[19] through seDates[49].
                n = endIdx + 1;
                for (i = outbegidx; i < n; i++)
                {
                    if (j < outputLength)
                    {
                        // The CCI point is placed at the date of its input bar, as RSI does.
                        lineCCI.Add(seDates[i], outputValues[j]);
                        j++;
                    }
                }
            }
            if (lineCCI.XValues.Count > 0)
            {
                // The title carries the period, for example "CCI 20".
                lineCCI.Title = String.Format("CCI {0}", optInTimePeriod);
                lineCCI.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "CCI";
                else
                    axis3.Title.Caption = "CCI";
            }
        }

        /// <summary>
        /// Computes Williams %R in the same two-pass way as DisplayCCI: it counts valid rows, fills
        /// date, high, low and close arrays in reverse row order, then calls WillR and plots output
        /// j at seDates[outbegidx + j].
        /// </summary>
        private void DisplayWilliamsR(Line lineWilliamsR, DataRow[] reqDate, DataRow[] reqValueClose, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string strDate = null, strPrice = null, strHigh = null, strLow = null;
            int n = 0;

            // Counting pass. Its conditions match the filling pass below, so the arrays of size n
            // are filled exactly.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (string)reqDate[i]["value"];
                if (i < reqValueClose.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strPrice = (string)reqValueClose[i]["value"];
                    strHigh = (string)reqHightValue[i]["value"];
                    strLow = (string)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(strDate) &&
                        CommonFunctions.ValidateValue(strPrice) &&
                        CommonFunctions.ValidateValue(strHigh) &&
                        CommonFunctions.ValidateValue(strLow))
                        n++;
                }
            }

            double[] dbHighs = new double[n];
            double[] dbLows = new double[n];

            int j = 0;
            DateTime[] seDates = new DateTime[n];
            double[] closePrice = new double[n];

            // Filling pass. Rows that fail any check are skipped without leaving a gap, so array
            // positions are not row indexes.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (string)reqDate[i]["value"];
                if (i < reqValueClose.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strPrice = (string)reqValueClose[i]["value"];
                    strHigh = (string)reqHightValue[i]["value"];
                    strLow = (string)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(strDate) &&
                        CommonFunctions.ValidateValue(strPrice) &&
                        CommonFunctions.ValidateValue(strHigh) &&
                        CommonFunctions.ValidateValue(strLow))
                    {
                        seDates[j] = Convert.ToDateTime(strDate);
                        dbHighs[j] = Convert.ToDouble(strHigh);
                        dbLows[j] = Convert.ToDouble(strLow);
                        closePrice[j] = Convert.ToDouble(strPrice);
                        j++;
                    }
                }
            }
            int startIdx = 0;
            int endIdx = j - 1;
            // The lookback period for the high/low range comes from the indicator control chosen
            // by isFirst.
            int optInTimePeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;

            int outbegidx = 0;
            int outputLength = 0;
            // The output buffer has one slot per filled entry, which is the same as the number of
            // input values passed to the library.
            double[] outputValues = new double[n];
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.WillR(
                     startIdx, endIdx,
                     dbHighs, dbLows, closePrice,
                     optInTimePeriod,
                     out outbegidx, out outputLength, outputValues);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                j = 0;
                n = endIdx + 1;
                // Bounded by the filled range, and starting at outbegidx like the other series.
                for (i = outbegidx; i < n; i++)
                {
                    if (j < outputLength)
                    {
                        lineWilliamsR.Add(seDates[i], outputValues[j]);
                        j++;
                    }
                }
            }
            // The axis caption is set only when at least one point exists.
            if (lineWilliamsR.XValues.Count > 0)
            {
                lineWilliamsR.Title = String.Format("Williams %R {0}", optInTimePeriod);
                lineWilliamsR.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "Williams %R";
                else
                    axis3.Title.Caption = "Williams %R";

            }
        }

        /// <summary>
        /// Draws a simple moving average of mainLine's Y values on the price axis. Its period comes
        /// from the overlay control, which the overlay handler sets to 30 by default.
        /// </summary>
        private void DisplaySMA(Line line, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;          //Index in the input to begin calculating from, referenced as [0]
            int endIdx = mainLine.YValues.Count - 1;   //Index in the input to end at, referenced as [0]
            double[] dblOut = mainLine.YValues.Value;      //Source price as double[]
            int optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;     //Number of entries to average
            int outputLength;      //Returns # of entries output
            int outbegidx;         //Returns index into dblOut[] that the output starts. Below referenced as [0]
            double[] outputValues = new double[mainLine.YValues.Count]; //Calling function must provide space for returned output
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Sma(startIdx, endIdx, dblOut, optInTimePeriod,
                                     out outbegidx, out outputLength, outputValues);
            // Unlike the other methods, this one also requires a non-empty output before it plots.
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success && outputLength > 0)
            {
                int j = 0;
                // The first output lands at X index outbegidx. For example, with a period of
                // 30, outbegidx is 29, so the first SMA point is drawn at X index 29.
                for (int i = outbegidx; i < mainLine.XValues.Count; i++)
                {
                    if (j < outputLength)
                    {
                        line.Add(mainLine.XValues[i], outputValues[j]);
                        j++;
                    }
                }
            }
            if (line.XValues.Count > 0)
            {
                line.Title = String.Format("SMA {0}", optInTimePeriod);
                // Sharing mainLine's vertical axis puts the average on the same price scale as the
                // main series.
                line.VertAxis = mainLine.VertAxis;
                line.Active = true;
            }
        }

        /// <summary>
        /// Draws an exponential moving average of mainLine's Y values on the price axis. The series
        /// is filled the same way as DisplaySMA.
        /// </summary>
        private void DisplayEMA(Line line, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;          //Index in the input to begin calculating from, referenced as [0]
            int endIdx = mainLine.YValues.Count - 1;   //Index in the input to end at, referenced as [0]
            double[] dblOut = mainLine.YValues.Value;      //Source price as double[]
            double[] inReal = new double[mainLine.YValues.Count];
            // The library reads a copy of exactly YValues.Count values rather than the series' own
            // array.
            Array.Copy(dblOut, inReal, mainLine.YValues.Count);
            int optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;     //Number of entries to average
            int outputLength;      //Returns # of entries output
            int outbegidx;         //Returns index into dblOut[] that the output starts. Below referenced as [0]
            double[] outputValues = new double[mainLine.YValues.Count]; //Calling function must provide space for returned output
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Ema(startIdx, endIdx, inReal, optInTimePeriod,
                                     out outbegidx, out outputLength, outputValues);
            // On failure nothing is added, and the block below still runs against any points
            // already in the series.
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int j = 0;
                // Output j is drawn at X index outbegidx + j.
                for (int i = outbegidx; i < mainLine.XValues.Count; i++)
                {
                    if (j < outputLength)
                    {
                        line.Add(mainLine.XValues[i], outputValues[j]);
                        j++;
                    }
                }
            }
            if (line.XValues.Count > 0)
            {
                line.Title = String.Format("EMA {0}", optInTimePeriod);
                line.VertAxis = mainLine.VertAxis;
                line.Active = true;
            }
        }

        /// <summary>
        /// Draws Bollinger Bands. The single library call fills three output arrays, and the method
        /// appends them in step to the upper, middle and lower lines, all on the price axis.
        /// </summary>
        private void DisplayBBANDS(Line lineU, Line lineM, Line lineL, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = mainLine.YValues.Count - 1;
            double[] dblOut = mainLine.YValues.Value;
            int optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            int outputLength;
            int outbegidx;
            double[] outputValues = new double[mainLine.YValues.Count];

            // The up and down deviation multipliers are read from the same control, so the bands
            // are always symmetric around the middle line.
            double optInNbDevUp = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
            double optInNbDevDn = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
            // The third overlay control is cast straight to MAType. The handlers limit it to 0 or
            // 1 and default it to 1, which selects the second MAType member.
            TicTacTec.TA.Library.Core.MAType optInMAType = (TicTacTec.TA.Library.Core.MAType)(isFirst ? (int)firstOvrPrm3.Value : (int)secondOvrPrm3.Value);
            double[] outRealUpperBand = new double[mainLine.YValues.Count];
            double[] outRealMiddleBand = new double[mainLine.YValues.Count];
            double[] outRealLowerBand = new double[mainLine.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Bbands(startIdx, endIdx, dblOut,
                    optInTimePeriod, optInNbDevUp, optInNbDevDn, optInMAType,
                    out outbegidx, out outputLength, outRealUpperBand, outRealMiddleBand, outRealLowerBand);

            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int j = 0;
                // All three lines get a point at the same X on each pass, so they always hold
                // equal counts.
                for (int i = outbegidx; i < mainLine.XValues.Count; i++)
                {
                    if (j < outputLength)
                    {
                        lineU.Add(mainLine.XValues[i], outRealUpperBand[j]);
                        lineM.Add(mainLine.XValues[i], outRealMiddleBand[j]);
                        lineL.Add(mainLine.XValues[i], outRealLowerBand[j]);
                        j++;
                    }
                }
            }

            // Checking only lineU is enough because the three lines are filled together.
            if (lineU.XValues.Count > 0)
            {
                lineU.Title = String.Format("B.Bands {0}", optInTimePeriod);
                lineU.VertAxis = mainLine.VertAxis;
                lineM.VertAxis = mainLine.VertAxis;
                lineL.VertAxis = mainLine.VertAxis;

                lineU.Active = true;
                lineL.Active = true;
                lineM.Active = true;
                lineL.Title = String.Format("B.Bands {0}", optInTimePeriod);
                lineM.Title = String.Format("B.Bands {0}", optInTimePeriod);
            }
        }

        /// <summary>
        /// Draws a rolling linear regression of mainLine's Y values over the overlay period and
        /// places output j at X index outbegidx + j on the price axis.
        /// </summary>
        private void DisplayLinearRegression(Line line, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = mainLine.YValues.Count - 1;
            double[] dblOut = mainLine.YValues.Value;
            int optInTimePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            int outputLength;
            int outbegidx;
            double[] outputValues = new double[mainLine.YValues.Count];
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.LinearReg(startIdx, endIdx, dblOut, optInTimePeriod,
                                    out outbegidx, out outputLength, outputValues);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int j = 0;
                for (int i = outbegidx; i < mainLine.XValues.Count; i++)
                {
                    if (j < outputLength)
                    {
                        line.Add(mainLine.XValues[i], outputValues[j]);
                        j++;
                    }
                }
            }
            if (line.XValues.Count > 0)
            {
                // The title has no space before the period, for example "Lin.Reg.30".
                line.Title = String.Format("Lin.Reg.{0}", optInTimePeriod);
                line.VertAxis = mainLine.VertAxis;
                line.Active = true;
            }
        }

        /// <summary>
        /// Draws Parabolic SAR as points from high and low strings. It follows the same
        /// count-then-fill, reverse-row-order parsing as DisplayCCI but needs no close prices.
        /// </summary>
        private void DisplayParabolicSAR(Points points, DataRow[] reqDate, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string strDate = null, strHigh = null, strLow = null;
            int n = 0;

            // Counting pass. Only the date, high and low are checked here.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (string)reqDate[i]["value"];
                if (i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strHigh = (string)reqHightValue[i]["value"];
                    strLow = (string)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(strDate) &&
                        CommonFunctions.ValidateValue(strHigh) &&
                        CommonFunctions.ValidateValue(strLow))
                        n++;
                }
            }

            DateTime[] seDates = new DateTime[n];
            double[] dbHighs = new double[n];
            double[] dbLows = new double[n];

            int j = 0;

            // Filling pass, with the same checks as the counting pass, so j ends equal to n.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (string)reqDate[i]["value"];
                if (i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strHigh = (string)reqHightValue[i]["value"];
                    strLow = (string)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(strDate) &&
                        CommonFunctions.ValidateValue(strHigh) &&
                        CommonFunctions.ValidateValue(strLow))
                    {
                        seDates[j] = Convert.ToDateTime(strDate);
                        dbHighs[j] = Convert.ToDouble(strHigh);
                        dbLows[j] = Convert.ToDouble(strLow);
                        j++;
                    }
                }
            }

            int startIdx = 0;
            int endIdx = j - 1;
            // The second overlay control feeds the acceleration and the first feeds the maximum.
            // The handlers default these to 0.02 and 0.2.
            double optInAcceleration = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
            double optInMaximum = isFirst ? (double)firstOvrPrm1.Value : (double)secondOvrPrm1.Value;
            int outbegidx = 0;
            int outputLength = 0;
            // The output buffer is sized to the number of parsed bars.
            double[] outputValues = new double[j];
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Sar(startIdx, endIdx, dbHighs, dbLows, optInAcceleration, optInMaximum, out outbegidx, out outputLength, outputValues);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                j = 0;
                n = endIdx + 1;
                // Each SAR value is drawn as a point at the date of its input bar.
                for (i = outbegidx; i < n; i++)
                {
                    if (j < outputLength)
                    {
                        // Each value is drawn at the date of its input bar.
                        points.Add(seDates[i], outputValues[j]);
                        j++;
                    }
                }
            }
            if (points.XValues.Count > 0)
            {
                // The title lists the maximum first, for example "SAR (0.2, 0.02)" with the
                // handler defaults.
                points.Title = string.Format("SAR ({0}, {1})", optInMaximum, optInAcceleration);
                points.VertAxis = mainLine.VertAxis;
                points.Active = true;
            }
        }

        /// <summary>
        /// Draws the Hilbert Transform instantaneous trendline of mainLine's Y values on the price
        /// axis. It takes no parameters from the overlay controls.
        /// </summary>
        private void DisplayHilbertTransformTrendline(Line line, DataRow[] reqDate)
        {
            int startIdx = 0;
            int endIdx = mainLine.YValues.Count - 1;
            // The series' array is passed directly. endIdx keeps the library within the first
            // YValues.Count entries.
            double[] inReal = mainLine.YValues.Value;
            int outbegidx, outputLength;
            double[] outputValues = new double[mainLine.YValues.Count];
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.HtTrendline(startIdx, endIdx, inReal, out outbegidx, out outputLength, outputValues);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int j = 0;
                for (int i = outbegidx; i < mainLine.XValues.Count; i++)
                {
                    if (j < outputLength)
                    {
                        line.Add(mainLine.XValues[i], outputValues[j]);
                        j++;
                    }
                }
            }
            if (line.XValues.Count > 0)
            {
                line.Title = "H.Trendline";
                line.VertAxis = mainLine.VertAxis;
                line.Active = true;
            }
        }

        /// <summary>
        /// Reconfigures the first overlay's three parameter controls for the chosen overlay and
        /// records it in firstOverlayState, which decides the overlay the chart shows.
        /// </summary>
        private void firstOverlayCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection starts from the same baseline: all controls are hidden and set to
            // whole numbers from 0 to 365 in steps of 1. Resetting the ranges before the switch
            // matters because a NumericUpDown rejects a Value outside Minimum and Maximum. After
            // PSAR's maximum of 1, the SMA default of 30 would fail without this reset.
            firstOvrPrm1.Visible = false;
            firstOvrPrm2.Visible = false;
            firstOvrPrm3.Visible = false;
            firstOvrPrm1.DecimalPlaces = 0;
            firstOvrPrm1.Maximum = 365;
            firstOvrPrm1.Minimum = 0;
            firstOvrPrm1.Increment = 1;
            firstOvrPrm2.DecimalPlaces = 0;
            firstOvrPrm2.Maximum = 365;
            firstOvrPrm2.Minimum = 0;
            firstOvrPrm2.Increment = 1;
            firstOvrPrm3.DecimalPlaces = 0;
            firstOvrPrm3.Maximum = 365;
            firstOvrPrm3.Minimum = 0;
            firstOvrPrm3.Increment = 1;

            // The case numbers follow the combo box's item order.
            switch (firstOverlayCB.SelectedIndex)
            {
                case 0:     // None
                    firstOverlayState = ContextBase.OverlayType.ovNone;
                    firstOvrPrm1.Value = 0;
                    firstOvrPrm2.Value = 0;
                    firstOvrPrm3.Value = 0;
                    break;
                case 1:     // SMA
                    firstOverlayState = ContextBase.OverlayType.ovSMA;
                    firstOvrPrm1.Value = 30;
                    firstOvrPrm2.Value = 0;
                    firstOvrPrm3.Value = 0;
                    firstOvrPrm1.Visible = true;
                    break;
                case 2:     // EMA
                    firstOverlayState = ContextBase.OverlayType.ovEMA;
                    firstOvrPrm1.Value = 30;
                    firstOvrPrm2.Value = 0;
                    firstOvrPrm3.Value = 0;
                    firstOvrPrm1.Visible = true;
                    break;
                case 3:     // BBANDS
                    firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
                    firstOvrPrm1.Value = 20;
                    firstOvrPrm2.Value = 1;
                    firstOvrPrm3.Value = 1;
                    // The MA-type control is limited to 0 or 1 and stays hidden, so the Bollinger
                    // Bands always use its default of 1.
                    firstOvrPrm3.Minimum = 0;
                    firstOvrPrm3.Maximum = 1;

                    firstOvrPrm1.Visible = true;
                    firstOvrPrm2.Visible = true;
                    firstOvrPrm3.Visible = false;
                    break;
                case 4:     // LinReg
                    firstOverlayState = ContextBase.OverlayType.ovLinRegr;
                    firstOvrPrm1.Value = 30;
                    firstOvrPrm2.Value = 0;
                    firstOvrPrm3.Value = 0;
                    firstOvrPrm1.Visible = true;
                    break;
                // The Hilbert trendline needs no parameters, so the controls stay hidden with
                // their earlier values.
                case 5:     // HTTrendline
                    firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                    break;
                case 6:     // PSAR
                    firstOverlayState = ContextBase.OverlayType.ovSAR;
                    // PSAR switches the first two controls to two decimals in 0.01 steps within 0
                    // to 1. The ranges are set before the values, so 0.2 and 0.02 are accepted.
                    firstOvrPrm1.DecimalPlaces = 2;
                    firstOvrPrm1.Maximum = 1;
                    firstOvrPrm1.Minimum = 0;
                    firstOvrPrm1.Increment = (decimal)0.01;

                    firstOvrPrm2.DecimalPlaces = 2;
                    firstOvrPrm2.Maximum = 1;
                    firstOvrPrm2.Minimum = 0;
                    firstOvrPrm2.Increment = (decimal)0.01;

                    // The first control holds the SAR maximum (0.2) and the second the
                    // acceleration (0.02), as DisplayParabolicSAR reads them.
                    firstOvrPrm1.Value = (decimal)0.2;
                    firstOvrPrm2.Value = (decimal)0.02;
                    firstOvrPrm3.Value = 0;

                    firstOvrPrm1.Visible = true;
                    firstOvrPrm2.Visible = true;
                    break;
                // An unknown index leaves the controls hidden, with the baseline ranges and
                // unchanged values.
                default:
                    firstOverlayState = ContextBase.OverlayType.ovNone;
                    break;
            }
            // Tooltips are refreshed after the state and visible controls have changed.
            CorrectOverlaysToolTips();
        }

        /// <summary>
        /// Does the same for the second overlay's controls and secondOverlayState, with the same
        /// reset-then-configure order and the same defaults per selection.
        /// </summary>
        private void secondOverlayCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The reset comes before any Value assignment so that defaults such as 30 fit after
            // PSAR has narrowed the range to 0 to 1.
            secondOvrPrm1.Visible = false;
            secondOvrPrm2.Visible = false;
            secondOvrPrm3.Visible = false;
            secondOvrPrm1.DecimalPlaces = 0;
            secondOvrPrm1.Maximum = 365;
            secondOvrPrm1.Minimum = 0;
            secondOvrPrm1.Increment = 1;
            secondOvrPrm2.DecimalPlaces = 0;
            secondOvrPrm2.Maximum = 365;
            secondOvrPrm2.Minimum = 0;
            secondOvrPrm2.Increment = 1;
            secondOvrPrm3.DecimalPlaces = 0;
            secondOvrPrm3.Maximum = 365;
            secondOvrPrm3.Minimum = 0;
            secondOvrPrm3.Increment = 1;

            switch (secondOverlayCB.SelectedIndex)
            {
                case 0:     // None
                    secondOverlayState = ContextBase.OverlayType.ovNone;
                    secondOvrPrm1.Value = 0;
                    secondOvrPrm2.Value = 0;
                    secondOvrPrm3.Value = 0;
                    break;
                case 1:     // SMA
                    secondOverlayState = ContextBase.OverlayType.ovSMA;
                    secondOvrPrm1.Value = 30;
                    secondOvrPrm2.Value = 0;
                    secondOvrPrm3.Value = 0;
                    secondOvrPrm1.Visible = true;
                    break;
                case 2:     // EMA
                    secondOverlayState = ContextBase.OverlayType.ovEMA;
                    secondOvrPrm1.Value = 30;
                    secondOvrPrm2.Value = 0;
                    secondOvrPrm3.Value = 0;
                    secondOvrPrm1.Visible = true;
                    break;
                case 3:     // BBANDS
                    secondOverlayState = ContextBase.OverlayType.ovBollingerBand;
                    secondOvrPrm1.Value = 20;
                    secondOvrPrm2.Value = 1;

                    // Only in the second handler, the Bollinger deviation control shows two
                    // decimals when CommonFunctions.existNewPoint is set, and whole numbers
                    // otherwise.
                    if (CommonFunctions.existNewPoint)
                        secondOvrPrm2.DecimalPlaces = 2;
                    else
                        secondOvrPrm2.DecimalPlaces = 0;

                    secondOvrPrm3.Value = 1;
                    secondOvrPrm3.Minimum = 0;
                    // As in the first handler, the MA type is limited to 0 or 1 and hidden.
                    secondOvrPrm3.Maximum = 1;
                    secondOvrPrm1.Visible = true;
                    secondOvrPrm2.Visible = true;
                    secondOvrPrm3.Visible = false;
                    break;
                case 4:     // LinReg
                    secondOverlayState = ContextBase.OverlayType.ovLinRegr;
                    secondOvrPrm1.Value = 30;
                    secondOvrPrm2.Value = 0;
                    secondOvrPrm2.Value = 0;
                    secondOvrPrm1.Visible = true;
                    break;
                // No parameters are shown for the Hilbert trendline.
                case 5:     // HTTrendline
                    secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                    break;
                case 6:     // PSAR
                    secondOverlayState = ContextBase.OverlayType.ovSAR;
                    secondOvrPrm1.DecimalPlaces = 2;
                    secondOvrPrm1.Maximum = 1;
                    secondOvrPrm1.Minimum = 0;
                    secondOvrPrm1.Increment = (decimal)0.01;

                    secondOvrPrm2.DecimalPlaces = 2;
                    secondOvrPrm2.Maximum = 1;
                    secondOvrPrm2.Minimum = 0;
                    secondOvrPrm2.Increment = (decimal)0.01;

                    // The defaults give a maximum of 0.2 in the first control and an acceleration
                    // of 0.02 in the second.
                    secondOvrPrm1.Value = (decimal)0.2;
                    secondOvrPrm2.Value = (decimal)0.02;
                    secondOvrPrm3.Value = 0;

                    secondOvrPrm1.Visible = true;
                    secondOvrPrm2.Visible = true;
                    break;
                default:
                    secondOverlayState = ContextBase.OverlayType.ovNone;
                    break;
            }
            // The tooltips are refreshed once the second overlay's state is recorded.
            CorrectOverlaysToolTips();
        }
        #endregion
    }
}
