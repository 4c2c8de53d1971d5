/*
 * Computes technical indicators with TA-Lib and plots each result as points on TeeChart series.
 * Each method reads its periods from the first or the second set of parameter controls, chosen by
 * isFirst, and names the indicator on axis2 for the first set or axis3 for the second. ULTOSC,
 * fast stochastic, CCI and Williams %R build date, high, low and close arrays from parallel
 * DataRow arrays. ROC, PPO, MACD and RSI instead take the Y values of the line15 series as input
 * and reuse its X values as point positions. Every method maps TA-Lib output back to input
 * positions through outBegIdx and outNBElement, and adds no points when the call does not return
 * Success.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.UltraWinTree;
using TicTacTec.TA.Library;
using Steema.TeeChart.Styles;
using DorteRo.commonManagement;

namespace DorteRo.PriceActions.Technical
{
    public partial class PMITechnicalAnalisisHolder : DorteRo.BaseControls.BaseHolderControl
    {
        /// <summary>
        /// Plots the Ultimate Oscillator from parallel date, close, high and low rows. The rows are
        /// scanned twice, from the last index down to 0. The first pass counts usable rows to size
        /// the arrays, and the second pass fills them, so element 0 of each array comes from the
        /// highest usable index. Each "value" field is cast straight to string, so the column must
        /// hold strings.
        /// </summary>
        private void DisplayULTOSC(Steema.TeeChart.Styles.Line lineULTOSC, System.Data.DataRow[] reqDate, 
            System.Data.DataRow[] reqCloseValue, System.Data.DataRow[] reqHightValue, 
            System.Data.DataRow[] reqLowValue, bool isFirst)
        {
            int index = 0;
            string reqDateStr = null;
            string reqHightStr = null;
            string reqLowStr = null;
            string reqCloseStr = null;

            // Number of rows that pass the check below; it sizes every input array for TA-Lib.
            int count = 0;

            for (index = reqDate.Length - 1; index >= 0; index--)
            {
                reqDateStr = (string)reqDate[index]["value"];
                // A row is used only if close, high and low exist at the same index. All three
                // lengths are checked here, and the date must parse and all three values must
                // validate.
                if (index < reqCloseValue.Length && index < reqHightValue.Length && index < reqLowValue.Length)
                {
                    reqCloseStr = (string)reqCloseValue[index]["value"];
                    reqHightStr = (string)reqHightValue[index]["value"];
                    reqLowStr = (string)reqLowValue[index]["value"];

                    if (CommonFunctions.ValidateDate(reqDateStr) && CommonFunctions.ValidateValue(reqCloseStr) 
                        && CommonFunctions.ValidateValue(reqHightStr) && CommonFunctions.ValidateValue(reqLowStr))
                    {
                        count++;
                    }
                }
            }


            // Sized by the first pass, so the second pass must accept exactly the same rows.
            // Example: with 5 rows where row 2 has an invalid close, count is 4, and rows 4, 3, 1
            // and 0 fill positions 0 to 3 in that order.
            DateTime[] inReal_Date = new DateTime[count];
            double[] inReal_High = new double[count];
            double[] inReal_Low = new double[count];
            int countTemp = 0;
            double[] inReal_Close = new double[count];

            for (index = reqDate.Length - 1; index >= 0; index--)
            {
                reqDateStr = (string)reqDate[index]["value"];
                if (index < reqCloseValue.Length && index < reqHightValue.Length && index < reqLowValue.Length)
                {
                    reqCloseStr = (string)reqCloseValue[index]["value"];
                    reqHightStr = (string)reqHightValue[index]["value"];
                    reqLowStr = (string)reqLowValue[index]["value"];

                    if (CommonFunctions.ValidateDate(reqDateStr) && CommonFunctions.ValidateValue(reqCloseStr) && CommonFunctions.ValidateValue(reqHightStr) && CommonFunctions.ValidateValue(reqLowStr))
                    {
                        inReal_Date[countTemp] = Convert.ToDateTime(reqDateStr);
                        inReal_High[countTemp] = Convert.ToDouble(reqHightStr);
                        inReal_Low[countTemp] = Convert.ToDouble(reqLowStr);
                        inReal_Close[countTemp] = Convert.ToDouble(reqCloseStr);

                        countTemp++;
                    }
                }
            }

            int startIndex = 0;
            // TA-Lib treats endIndex as inclusive. When no row was usable it is -1, which TA-Lib
            // rejects as out of range, so nothing gets plotted.
            int endIndex = countTemp - 1;
            int priod1 = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int priod2 = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            int priod3 = isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            // TA-Lib writes its results into outReal starting at element 0, not at outBegIdx.
            double[] outReal = new double[line15.YValues.Count];


            // On success, outBegIdx is the first input position that has a result and outNBElement
            // is how many results were written.
            Core.RetCode retCode = TicTacTec.TA.Library.Core.UltOsc(startIndex, endIndex, inReal_High, inReal_Low, inReal_Close, priod1, priod2, priod3, out outBegIdx, out outNBElement, outReal);

            if (retCode == Core.RetCode.Success)
            {
                countTemp = 0;
                count = endIndex + 1;
                // Result k belongs to input position outBegIdx + k. Example: with 20 inputs,
                // outBegIdx 14 and outNBElement 6, index runs from 14 to 19, and outReal[0] to
                // outReal[5] are plotted at the dates of inputs 14 to 19. The countTemp check
                // stops adding once every result has been used.
                for (index = outBegIdx; index < count; index++)
                {
                    if (countTemp < outNBElement)
                    {
                        lineULTOSC.Add(inReal_Date[index], outReal[countTemp]);
                        countTemp++;
                    }
                }
            }

            // Title, activation and axis caption are set only when the series holds at least one
            // point. Example: periods 7, 14 and 28 give the title "ULTOSC 7,14,28".
            if (lineULTOSC.XValues.Count > 0)
            {
                lineULTOSC.Title = string.Format("ULTOSC {0},{1},{2}", priod1, priod2, priod3); ;
                lineULTOSC.Active = true;

                if (isFirst)
                {
                    this.axis2.Title.Caption = "ULTOSC";
                } else {
                    this.axis3.Title.Caption = "ULTOSC";
                }
            }
        }

        /// <summary>
        /// Plots the rate of change of line15's Y values, placing each result at the X value of the
        /// input point it belongs to. x and y are the inclusive first and last indices, so every
        /// point of line15 is part of the input.
        /// </summary>
        private void DisplayROC(Steema.TeeChart.Styles.Line lineROC, System.Data.DataRow[] reqDate, bool isFirst)
        {
            int x = 0;
            int y = ( this.line15.YValues.Count - 1);

            double[] temp1 = this.line15.YValues.Value;
            double[] inReal = new double[this.line15.YValues.Count];
            // Copies exactly Count values from line15 into a new array, so TA-Lib gets an input
            // whose length matches the series' point count.
            Array.Copy(temp1, inReal, this.line15.YValues.Count);

            // ROC uses only the first parameter of the chosen set.
            int priod = isFirst ? (int)this.firstIndPrm1.Value : (int)this.secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[this.line15.YValues.Count];

            Core.RetCode retCode = TicTacTec.TA.Library.Core.Roc(x, y, inReal, priod, out outBegIdx, out outNBElement, outReal);

            if (retCode == Core.RetCode.Success)
            {
                int count = 0;
                int index = 0;
                int index1 = this.line15.XValues.Count;
                int index2 = outBegIdx;
                // index1 is the number of points on line15, and index starts at the first position
                // with a result. For a period of 10, TA-Lib's lookback puts outBegIdx at 10, so
                // the first ten points of line15 get no ROC value.
                for (index = index2; index < index1; index++)
                {
                    if (count < outNBElement)
                    {
                        lineROC.Add(line15.XValues[index], outReal[count]);
                        count++;
                    }
                }
            }

            // Nothing is titled or activated when the series is still empty, for example after a
            // failed call or with too few points for the period.
            if (lineROC.XValues.Count > 0)
            {
                lineROC.Title = string.Format("ROC {0}", priod);
                lineROC.Active = true;

                if (isFirst)
                {
                    this.axis2.Title.Caption = "ROC";
                }
                else
                {
                    this.axis3.Title.Caption = "ROC";
                }
            }
        }

        /// <summary>
        /// Plots the percentage price oscillator of line15's Y values, reusing line15's X values as
        /// point positions, in the same way as the ROC method.
        /// </summary>
        private void DisplayPPO(Steema.TeeChart.Styles.Line linePPO, System.Data.DataRow[] reqDate, bool isFirst)
        {
            int x = 0;
            int y = (this.line15.YValues.Count - 1);

            double[] temp1 = this.line15.YValues.Value;
            double[] inReal = new double[this.line15.YValues.Count];
            Array.Copy(temp1, inReal, this.line15.YValues.Count);

            int priod1 = isFirst ? (int)this.firstIndPrm1.Value : (int)this.secondIndPrm1.Value;
            int priod2 = isFirst ? (int)this.firstIndPrm2.Value : (int)this.secondIndPrm2.Value;
            // The third parameter is an integer cast to TA-Lib's MAType enum, where 0 is Sma and 1
            // is Ema. It chooses the moving average used for both periods.
            TicTacTec.TA.Library.Core.MAType type = (TicTacTec.TA.Library.Core.MAType)(isFirst ? (int)this.firstIndPrm3.Value : (int)this.secondIndPrm3.Value);

            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[this.line15.YValues.Count];

            // TA-Lib takes priod1 as the fast period and priod2 as the slow one, and outBegIdx
            // reflects the longer lookback.
            Core.RetCode retCode = TicTacTec.TA.Library.Core.Ppo(x, y, inReal, priod1, priod2, type, out outBegIdx, out outNBElement, outReal);

            if (retCode == Core.RetCode.Success)
            {
                int count = 0;
                int index = 0;
                int index1 = this.line15.XValues.Count;
                int index2 = outBegIdx;
                // Result k is plotted at line15's X value at position outBegIdx + k, until
                // outNBElement results have been added.
                for (index = index2; index < index1; index++)
                {
                    if (count < outNBElement)
                    {
                        linePPO.Add(line15.XValues[index], outReal[count]);
                        count++;
                    }
                }
            }

            if (linePPO.XValues.Count > 0)
            {
                // The MA type appears in the title as its integer. Example: periods 12 and 26 with
                // type 1 give "PPO 12,26, 1".
                linePPO.Title = string.Format("PPO {0},{1}, {2}", priod1, priod2, (int)type); ;
                linePPO.Active = true;

                if (isFirst)
                {
                    this.axis2.Title.Caption = "PPO";
                }
                else
                {
                    this.axis3.Title.Caption = "PPO";
                }
            }
        }

        /// <summary>
        /// Plots MACD, its signal line and the histogram from line15's Y values. The three
        /// parameters are the fast, slow and signal periods.
        /// </summary>
        private void DisplayMACD(Steema.TeeChart.Styles.Line lineMACD, Steema.TeeChart.Styles.Line lineSignal, Steema.TeeChart.Styles.Bar3D histogram, System.Data.DataRow[] reqDate, bool isFirst)
        {
            int x = 0;
            int y = (this.line15.YValues.Count - 1);

            double[] temp1 = this.line15.YValues.Value;
            double[] inReal = new double[this.line15.YValues.Count];
            Array.Copy(temp1, inReal, this.line15.YValues.Count);

            int fastPeriod = isFirst ? (int)this.firstIndPrm1.Value : (int)this.secondIndPrm1.Value;
            int slowPeriod = isFirst ? (int)this.firstIndPrm2.Value : (int)this.secondIndPrm2.Value;
            int signalPeriod = isFirst ? (int)this.firstIndPrm3.Value : (int)this.secondIndPrm3.Value;

            int outBegIdx = 0;
            int outNBElement = 0;
            // All three output arrays are sized to line15's point count, which is enough for every
            // result TA-Lib can return.
            double[] outMACD = new double[this.line15.YValues.Count];
            double[] outMACDSignal = new double[this.line15.YValues.Count];
            double[] outMACDHist = new double[this.line15.YValues.Count];

            // The three outputs share one outBegIdx and one outNBElement, so element k of each
            // belongs to the same input position.
            Core.RetCode retCode = TicTacTec.TA.Library.Core.Macd(x, y, inReal, fastPeriod, slowPeriod, signalPeriod, out outBegIdx, out outNBElement, outMACD, outMACDSignal, outMACDHist);

            if (retCode == Core.RetCode.Success)
            {
                int count = 0;
                int index = 0;
                int index1 = this.line15.XValues.Count;
                int index2 = outBegIdx;
                for (index = index2; index < index1; index++)
                {
                    if (count < outNBElement)
                    {
                        // The same X value is added to all three series, which keeps the MACD
                        // line, signal and histogram aligned point for point.
                        lineMACD.Add(line15.XValues[index], outMACD[count]);
                        lineSignal.Add(line15.XValues[index], outMACDSignal[count]);
                        histogram.Add(line15.XValues[index], outMACDHist[count]);
                        count++;
                    }
                }
            }

            // Only lineMACD's point count decides whether all three series are shown. Example:
            // periods 12, 26 and 9 give the title "MACD 12,26, 9".
            if (lineMACD.XValues.Count > 0)
            {
                lineMACD.Title = string.Format("MACD {0},{1}, {2}", fastPeriod, slowPeriod, signalPeriod);
                lineSignal.Title = "MACD Signal";

                lineMACD.Active = true;
                lineSignal.Active = true;
                histogram.Active = true;
                lineSignal.Active = true;

                if (isFirst)
                {
                    this.axis2.Title.Caption = "MACD";
                }
                else
                {
                    this.axis3.Title.Caption = "MACD";
                }
            }
        }

        /// <summary>
        /// Plots fast stochastic %K and %D from parallel date, close, high and low rows. The rows
        /// are collected in two passes, in the same way as for ULTOSC, and the element at position
        /// 0 comes from the highest usable row index.
        /// </summary>
        private void DisplayStochasticFast(Steema.TeeChart.Styles.Line lineFastK, Steema.TeeChart.Styles.Line lineFastD, System.Data.DataRow[] reqDate,
            System.Data.DataRow[] reqCloseValue, System.Data.DataRow[] reqHightValue, System.Data.DataRow[] reqLowValue, bool isFirst)
        {
            int index = 0;
            string reqDateStr = null;
            string reqHightStr = null;
            string reqLowStr = null;
            string reqCloseStr = null;

            int count = 0;

            for (index = reqDate.Length - 1; index >= 0; index--)
            {
                reqDateStr = (string)reqDate[index]["value"];
                if (index < reqCloseValue.Length && index < reqHightValue.Length && index < reqLowValue.Length)
                {
                    reqCloseStr = (string)reqCloseValue[index]["value"];
                    reqHightStr = (string)reqHightValue[index]["value"];
                    reqLowStr = (string)reqLowValue[index]["value"];

                    if (CommonFunctions.ValidateDate(reqDateStr) && CommonFunctions.ValidateValue(reqCloseStr)
                        && CommonFunctions.ValidateValue(reqHightStr) && CommonFunctions.ValidateValue(reqLowStr))
                    {
                        count++;
                    }
                }
            }


            // Sized by the counting pass, so the fill pass below must apply the identical test to
            // the same rows.
            DateTime[] inReal_Date = new DateTime[count];
            double[] inReal_High = new double[count];
            double[] inReal_Low = new double[count];
            int countTemp = 0;
            double[] inReal_Close = new double[count];

            for (index = reqDate.Length - 1; index >= 0; index--)
            {
                reqDateStr = (string)reqDate[index]["value"];
                if (index < reqCloseValue.Length && index < reqHightValue.Length && index < reqLowValue.Length)
                {
                    reqCloseStr = (string)reqCloseValue[index]["value"];
                    reqHightStr = (string)reqHightValue[index]["value"];
                    reqLowStr = (string)reqLowValue[index]["value"];

                    if (CommonFunctions.ValidateDate(reqDateStr) && CommonFunctions.ValidateValue(reqCloseStr) && CommonFunctions.ValidateValue(reqHightStr) && CommonFunctions.ValidateValue(reqLowStr))
                    {
                        inReal_Date[countTemp] = Convert.ToDateTime(reqDateStr);
                        inReal_High[countTemp] = Convert.ToDouble(reqHightStr);
                        inReal_Low[countTemp] = Convert.ToDouble(reqLowStr);
                        inReal_Close[countTemp] = Convert.ToDouble(reqCloseStr);

                        countTemp++;
                    }
                }
            }

            int startIndex = 0;
            int endIndex = countTemp - 1;
            int fastKPeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int fastDPeriod = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            // The third parameter is cast to MAType and selects the moving average that smooths %K
            // into %D.
            TicTacTec.TA.Library.Core.MAType fastDMAType = (TicTacTec.TA.Library.Core.MAType)(isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value);
            int outBegIdx = 0;
            int outNBElement = 0;
            // Both outputs are sized to the number of usable inputs, which covers every result
            // TA-Lib can write.
            double[] outFastK = new double[countTemp];
            double[] outFastD = new double[countTemp];


            Core.RetCode retCode = TicTacTec.TA.Library.Core.StochF(startIndex, endIndex, inReal_High, inReal_Low, inReal_Close,
                fastKPeriod, fastDPeriod, fastDMAType, out outBegIdx, out outNBElement, outFastK, outFastD);

            if (retCode == Core.RetCode.Success)
            {
                countTemp = 0;
                count = endIndex + 1;
                // %K and %D share outBegIdx and outNBElement, so both lines get a point at the
                // same date for each result.
                for (index = outBegIdx; index < count; index++)
                {
                    if (countTemp < outNBElement)
                    {
                        lineFastK.Add(inReal_Date[index], outFastK[countTemp]);
                        lineFastD.Add(inReal_Date[index], outFastD[countTemp]);

                        countTemp++;
                    }
                }
            }

            // Each line is titled and activated on its own point count.
            if (lineFastK.XValues.Count > 0)
            {
                lineFastK.Title = string.Format("Fast-K {0}", fastKPeriod);
                lineFastK.Active = true;
            }

            if (lineFastD.XValues.Count > 0)
            {
                lineFastD.Title = string.Format("Fast-D {0}", fastDPeriod);
                lineFastD.Active = true;
            }

            // The axis caption is set whether or not any point was added.
            if (isFirst)
            {
                this.axis2.Title.Caption = "Stochastic Fast";
            }
            else
            {
                this.axis3.Title.Caption = "Stochastic Fast";
            }
        }

        /// <summary>
        /// Plots RSI of line15's Y values at line15's X positions, using one period from the chosen
        /// parameter set.
        /// </summary>
        private void DisplayRSI(Steema.TeeChart.Styles.Line lineRSI, System.Data.DataRow[] reqDate, bool isFirst)
        {
            int x = 0;
            int y = (this.line15.YValues.Count - 1);

            double[] temp1 = this.line15.YValues.Value;
            double[] inReal = new double[this.line15.YValues.Count];
            Array.Copy(temp1, inReal, this.line15.YValues.Count);

            int priod = isFirst ? (int)this.firstIndPrm1.Value : (int)this.secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[this.line15.YValues.Count];
            // For RSI, TA-Lib's lookback equals the period. Example: a period of 14 gives an
            // outBegIdx of 14.
            Core.RetCode retCode = TicTacTec.TA.Library.Core.Rsi(x, y, inReal, priod, out outBegIdx, out outNBElement, outReal);

            // count is declared outside the success branch, so it stays 0 when the call fails.
            int count = 0;
            if (retCode == Core.RetCode.Success)
            {
                int index = 0;
                int index1 = this.line15.XValues.Count;
                int index2 = outBegIdx;
                // Result k goes to line15's X value at position outBegIdx + k, and stops after
                // outNBElement points.
                for (index = index2; index < index1; index++)
                {
                    if (count < outNBElement)
                    {
                        lineRSI.Add(line15.XValues[index], outReal[count]);
                        count++;
                    }
                }
            }

            if (lineRSI.XValues.Count > 0)
            {
                lineRSI.Title = string.Format("RSI {0}", priod);
                lineRSI.Active = true;

                if (isFirst)
                {
                    this.axis2.Title.Caption = "RSI";
                }
                else
                {
                    this.axis3.Title.Caption = "RSI";
                }
            }
        }

        /// <summary>
        /// Plots the commodity channel index from parallel date, close, high and low rows. The rows
        /// are gathered in the same two reverse passes as ULTOSC, and the arrays are sized by the
        /// counting pass.
        /// </summary>
        private void DisplayCCI(Steema.TeeChart.Styles.Line lineCCI, System.Data.DataRow[] reqDate,
            System.Data.DataRow[] reqCloseValue, System.Data.DataRow[] reqHightValue, System.Data.DataRow[] reqLowValue, bool isFirst)
        {
            int index = 0;
            string reqDateStr = null;
            string reqHightStr = null;
            string reqLowStr = null;
            string reqCloseStr = null;

            int count = 0;

            for (index = reqDate.Length - 1; index >= 0; index--)
            {
                reqDateStr = (string)reqDate[index]["value"];
                if (index < reqCloseValue.Length && index < reqHightValue.Length && index < reqLowValue.Length)
                {
                    reqCloseStr = (string)reqCloseValue[index]["value"];
                    reqHightStr = (string)reqHightValue[index]["value"];
                    reqLowStr = (string)reqLowValue[index]["value"];

                    if (CommonFunctions.ValidateDate(reqDateStr) && CommonFunctions.ValidateValue(reqCloseStr) && CommonFunctions.ValidateValue(reqHightStr) && CommonFunctions.ValidateValue(reqLowStr))
                    {
                        count++;
                    }
                }
            }


            DateTime[] inReal_Date = new DateTime[count];
            double[] inReal_High = new double[count];
            double[] inReal_Low = new double[count];
            int countTemp = 0;
            double[] inReal_Close = new double[count];

            for (index = reqDate.Length - 1; index >= 0; index--)
            {
                reqDateStr = (string)reqDate[index]["value"];
                if (index < reqCloseValue.Length && index < reqHightValue.Length && index < reqLowValue.Length)
                {
                    reqCloseStr = (string)reqCloseValue[index]["value"];
                    reqHightStr = (string)reqHightValue[index]["value"];
                    reqLowStr = (string)reqLowValue[index]["value"];

                    // This test uses the same four checks as the counting pass, only in a
                    // different order, so it accepts the same rows that were counted.
                    if (CommonFunctions.ValidateDate(reqDateStr) && CommonFunctions.ValidateValue(reqHightStr) && CommonFunctions.ValidateValue(reqCloseStr) && CommonFunctions.ValidateValue(reqLowStr))
                    {
                        inReal_Date[countTemp] = Convert.ToDateTime(reqDateStr);
                        inReal_High[countTemp] = Convert.ToDouble(reqHightStr);
                        inReal_Low[countTemp] = Convert.ToDouble(reqLowStr);
                        inReal_Close[countTemp] = Convert.ToDouble(reqCloseStr);

                        countTemp++;
                    }
                }
            }

            int startIndex = 0;
            int endIndex = countTemp - 1;
            int priod1 = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];


            // CCI takes a single period and needs high, low and close aligned at the same
            // positions. Results start at outReal[0] for input position outBegIdx.
            Core.RetCode retCode = TicTacTec.TA.Library.Core.Cci(startIndex, endIndex, inReal_High, inReal_Low, inReal_Close, priod1, out outBegIdx, out outNBElement, outReal);

            if (retCode == Core.RetCode.Success)
            {
                countTemp = 0;
                count = endIndex + 1;
                // count becomes the number of inputs again, and each result is plotted at the date
                // of the input it belongs to.
                for (index = outBegIdx; index < count; index++)
                {
                    if (countTemp < outNBElement)
                    {
                        lineCCI.Add(inReal_Date[index], outReal[countTemp]);
                        countTemp++;
                    }
                }
            }

            if (lineCCI.XValues.Count > 0)
            {
                lineCCI.Title = string.Format("CCI {0}", priod1);
                lineCCI.Active = true;

                if (isFirst)
                {
                    this.axis2.Title.Caption = "CCI";
                }
                else
                {
                    this.axis3.Title.Caption = "CCI";
                }
            }
        }

        /// <summary>
        /// Plots Williams %R from parallel date, close, high and low rows, collected in the same
        /// two reverse passes as the other row-based methods.
        /// </summary>
        private void DisplayWilliamsR(Steema.TeeChart.Styles.Line lineWilliamsR, System.Data.DataRow[] reqDate,
            System.Data.DataRow[] reqCloseValue, System.Data.DataRow[] reqHightValue, System.Data.DataRow[] reqLowValue, bool isFirst)
        {
            int index = 0;
            string reqDateStr = null;
            string reqHightStr = null;
            string reqLowStr = null;
            string reqCloseStr = null;

            int count = 0;

            for (index = reqDate.Length - 1; index >= 0; index--)
            {
                reqDateStr = (string)reqDate[index]["value"];
                if (index < reqCloseValue.Length && index < reqHightValue.Length && index < reqLowValue.Length)
                {
                    reqCloseStr = (string)reqCloseValue[index]["value"];
                    reqHightStr = (string)reqHightValue[index]["value"];
                    reqLowStr = (string)reqLowValue[index]["value"];

                    if (CommonFunctions.ValidateDate(reqDateStr) && CommonFunctions.ValidateValue(reqCloseStr) && CommonFunctions.ValidateValue(reqHightStr) && CommonFunctions.ValidateValue(reqLowStr))
                    {
                        count++;
                    }
                }
            }


            DateTime[] inReal_Date = new DateTime[count];
            double[] inReal_High = new double[count];
            double[] inReal_Low = new double[count];
            int countTemp = 0;
            double[] inReal_Close = new double[count];

            for (index = reqDate.Length - 1; index >= 0; index--)
            {
                reqDateStr = (string)reqDate[index]["value"];
                if (index < reqCloseValue.Length && index < reqHightValue.Length && index < reqLowValue.Length)
                {
                    reqCloseStr = (string)reqCloseValue[index]["value"];
                    reqHightStr = (string)reqHightValue[index]["value"];
                    reqLowStr = (string)reqLowValue[index]["value"];

                    if (CommonFunctions.ValidateDate(reqDateStr) && CommonFunctions.ValidateValue(reqCloseStr) && CommonFunctions.ValidateValue(reqHightStr) && CommonFunctions.ValidateValue(reqLowStr))
                    {
                        inReal_Date[countTemp] = Convert.ToDateTime(reqDateStr);
                        inReal_High[countTemp] = Convert.ToDouble(reqHightStr);
                        inReal_Low[countTemp] = Convert.ToDouble(reqLowStr);
                        inReal_Close[countTemp] = Convert.ToDouble(reqCloseStr);

                        countTemp++;
                    }
                }
            }

            int startIndex = 0;
            int endIndex = countTemp - 1;
            int priod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];


            // WillR uses one period over high, low and close. On success, outReal[0] belongs to
            // input position outBegIdx.
            Core.RetCode retCode = TicTacTec.TA.Library.Core.WillR(startIndex, endIndex, inReal_High, inReal_Low, inReal_Close, priod, out outBegIdx, out outNBElement, outReal);

            if (retCode == Core.RetCode.Success)
            {
                countTemp = 0;
                count = endIndex + 1;
                // Result k is plotted at inReal_Date[outBegIdx + k], until outNBElement results
                // have been added.
                for (index = outBegIdx; index < count; index++)
                {
                    if (countTemp < outNBElement)
                    {
                        lineWilliamsR.Add(inReal_Date[index], outReal[countTemp]);
                        countTemp++;
                    }
                }
            }

            // Example: a period of 14 gives the title "Williams %R 14". Nothing is titled or shown
            // when the series is empty.
            if (lineWilliamsR.XValues.Count > 0)
            {
                lineWilliamsR.Title = string.Format("Williams %R {0}", priod);
                lineWilliamsR.Active = true;

                if (isFirst)
                {
                    this.axis2.Title.Caption = "Williams %R";
                }
                else
                {
                    this.axis3.Title.Caption = "Williams %R";
                }
            }
        }

    }
}
