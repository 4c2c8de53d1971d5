/*
 * Computes technical indicators with the TA-Lib Core functions and plots each result as points on
 * chart series supplied by the caller. There are two input paths. The oscillators that need high,
 * low and close read parallel DataRow arrays, keep only rows whose date and three values all pass
 * the CommonFunctions checks, and plot against the parsed dates. The single-input indicators take
 * the Y values of line15 as input and plot against line15's X values. In every method, output
 * element k belongs to input index outBegIdx + k, points are added only when the library returns
 * Success, and isFirst picks both the parameter controls (firstIndPrm* or secondIndPrm*) and the
 * axis to caption (axis2 or axis3).
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.AppStyling.Styles;
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using DorteRo.commonManagement;
using Steema.TeeChart.Styles;
using Steema.TeeChart;

namespace DorteRo.PriceActions.Technical
{
    public partial class DorveraRanksTechnicalAnalisisHolder
    {
        /// <summary>
        /// Plots the Aroon oscillator from high and low values. Rows are read in two identical
        /// passes: the first counts the rows that qualify so the arrays can be sized exactly, and
        /// the second parses and stores them. The close value is only validated here. A row whose
        /// close fails validation is still dropped, although AroonOsc never receives the close.
        /// </summary>
        private void DisplayAROONOSC(Line lineAROONOSC, DataRow[] reqDate, DataRow[] reqCloseValue, 
            DataRow[] reqHightValue, DataRow[] reqLowValue, Boolean isFirst)
        {
            int i = 0;
            String cDate = null;
            String cCloseValue = null;
            String cHightValue = null;
            String cLowValue = null;
            int dLen = 0;
            // Validate length
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                // A row qualifies only if index i exists in all three value arrays. When those
                // arrays are shorter than reqDate, the surplus high-index dates are skipped
                // instead of being read past the end.
                cDate = (String)reqDate[i]["value"];
                if (i < reqCloseValue.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    cCloseValue = (String)reqCloseValue[i]["value"];
                    cHightValue = (String)reqHightValue[i]["value"];
                    cLowValue = (String)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(cDate) && CommonFunctions.ValidateValue(cCloseValue) &&
                        CommonFunctions.ValidateValue(cHightValue) && CommonFunctions.ValidateValue(cLowValue))
                    {
                        dLen += 1;
                    }
                }
            }
            // dLen is the exact number of qualifying rows. The fill loop below must apply the same
            // test, or jInx would run past dLen or leave zero-filled trailing slots that the
            // indicator would then read.
            DateTime[] reqDateValue = new DateTime[dLen];
            double[] hVal = new double[dLen];
            double[] lVal = new double[dLen];
            int jInx = 0;
            // Walking from the last row down to row 0 stores the rows in reverse order. With
            // qualifying rows 0, 1 and 2, index 0 holds row 2 and index 2 holds row 0, so
            // reqDateValue, hVal and lVal stay aligned by position.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                cDate = (String)reqDate[i]["value"];
                if (i < reqCloseValue.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    cCloseValue = (String)reqCloseValue[i]["value"];
                    cHightValue = (String)reqHightValue[i]["value"];
                    cLowValue = (String)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(cDate) && CommonFunctions.ValidateValue(cCloseValue)
                        && CommonFunctions.ValidateValue(cHightValue) && CommonFunctions.ValidateValue(cLowValue))
                    {
                        // Parsing happens only after validation passed, using the current culture
                        // for both dates and numbers.
                        reqDateValue[jInx] = Convert.ToDateTime(cDate);
                        hVal[jInx] = Convert.ToDouble(cHightValue);
                        lVal[jInx] = Convert.ToDouble(cLowValue);
                        jInx += 1;
                    }
                }
            }
            int startIdx = 0;
            // endIdx is the last filled index. With no qualifying rows it is -1, which puts the
            // end before the start.
            int endIdx = jInx - 1;
            int optInTimePeriod = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            // AroonOsc reads hVal and lVal over [startIdx, endIdx]. It writes outNBElement results
            // from outReal[0] onward and reports in outBegIdx the first input index that has a
            // result.
            var retCode = TicTacTec.TA.Library.Core.AroonOsc(startIdx, endIdx, hVal, lVal, optInTimePeriod,
                out outBegIdx, out outNBElement, outReal);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int valInx = 0;
                dLen = endIdx + 1;
                // The loop lines outputs up with their inputs. With 20 rows, outBegIdx 14 and
                // outNBElement 6, i runs from 14 to 19 while valInx runs from 0 to 5, so each
                // value is plotted at the date of the row that produced it.
                for (i = outBegIdx; i < dLen; i++)
                {
                    if (valInx < outNBElement)
                    {
                        lineAROONOSC.Add(reqDateValue[i], outReal[valInx]);
                        valInx += 1;
                    }
                }
            }
            // The title, activation and axis caption are applied only when at least one point
            // exists. An empty or failed calculation leaves the series and the axis caption as
            // they were.
            if (lineAROONOSC.XValues.Count > 0)
            {
                lineAROONOSC.Title = string.Format("AROONOSC {0}", optInTimePeriod);
                lineAROONOSC.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "AROONOSC";
                else
                    axis3.Title.Caption = "AROONOSC";
            }
        }

        /// <summary>
        /// Plots the Ultimate Oscillator from high, low and close, using the same two-pass row
        /// filtering and reverse ordering as DisplayAROONOSC. All three values of a row must be
        /// valid and present for the row to be kept.
        /// </summary>
        private void DisplayULTOSC(Line lineULTOSC, DataRow[] reqDate, DataRow[] reqCloseValue, 
            DataRow[] reqHightValue, DataRow[] reqLowValue, Boolean isFirst)
        {
            int i = 0;
            String cDate = null;
            String cCloseValue = null;
            String cHightValue = null;
            String cLowValue = null;
            int dLen = 0;
            // Validate length
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                cDate = (String)reqDate[i]["value"];
                if (i < reqCloseValue.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    cCloseValue = (String)reqCloseValue[i]["value"];
                    cHightValue = (String)reqHightValue[i]["value"];
                    cLowValue = (String)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(cDate) && CommonFunctions.ValidateValue(cCloseValue) &&
                        CommonFunctions.ValidateValue(cHightValue) && CommonFunctions.ValidateValue(cLowValue))
                    {
                        dLen += 1;
                    }
                }
            }
            DateTime[] reqDateValue = new DateTime[dLen];
            double[] hVal = new double[dLen];
            double[] lVal = new double[dLen];
            int jInx = 0;
            // cVal is sized from the same dLen as the other arrays, so all four stay index-aligned
            // with reqDateValue.
            double[] cVal = new double[dLen];
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                cDate = (String)reqDate[i]["value"];
                if (i < reqCloseValue.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    cCloseValue = (String)reqCloseValue[i]["value"];
                    cHightValue = (String)reqHightValue[i]["value"];
                    cLowValue = (String)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(cDate) && CommonFunctions.ValidateValue(cCloseValue)
                        && CommonFunctions.ValidateValue(cHightValue) && CommonFunctions.ValidateValue(cLowValue))
                    {
                        reqDateValue[jInx] = Convert.ToDateTime(cDate);
                        hVal[jInx] = Convert.ToDouble(cHightValue);
                        lVal[jInx] = Convert.ToDouble(cLowValue);
                        cVal[jInx] = Convert.ToDouble(cCloseValue);
                        jInx += 1;
                    }
                }
            }
            int startIdx = 0;
            int endIdx = jInx - 1;
            // The three periods come from the first, second and third parameter controls of the
            // selected set.
            int optInTimePeriod1 = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int optInTimePeriod2 = (isFirst) ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            int optInTimePeriod3 = (isFirst) ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            // UltOsc takes high, low and close over the same index range with three periods.
            // outBegIdx and outNBElement describe where its output starts, as in the other calls.
            var retCode = TicTacTec.TA.Library.Core.UltOsc(startIdx, endIdx, hVal, lVal, cVal,
                optInTimePeriod1, optInTimePeriod2, optInTimePeriod3, out outBegIdx, out outNBElement, outReal);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int valInx = 0;
                dLen = endIdx + 1;
                // Output k is plotted at reqDateValue[outBegIdx + k]. The valInx guard stops the
                // loop once all outNBElement values have been used.
                for (i = outBegIdx; i < dLen; i++)
                {
                    if (valInx < outNBElement)
                    {
                        lineULTOSC.Add(reqDateValue[i], outReal[valInx]);
                        valInx += 1;
                    }
                }
            }
            if (lineULTOSC.XValues.Count > 0)
            {
                // The title records all three periods, so two runs with different settings can be
                // told apart on the chart.
                lineULTOSC.Title =
                    string.Format("ULTOSC {0},{1},{2}",optInTimePeriod1, optInTimePeriod2, 
                        optInTimePeriod3);
                lineULTOSC.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "ULTOSC";
                else
                    axis3.Title.Caption = "ULTOSC";
            }
        }

        /// <summary>
        /// Plots rate of change using the Y values already in line15 as input. Output is positioned
        /// on line15's X values rather than on parsed dates, so the result lines up point by point
        /// with that series.
        /// </summary>
        private void DisplayROC(Line lineROC, DataRow[] reqDate, Boolean isFirst)
        {
            int startIdx = 0;
            // The range covers every point in line15. An empty series gives endIdx -1, an end
            // before the start.
            int endIdx = line15.YValues.Count - 1;
            double[] inReal = line15.YValues.Value;
            double[] doubleVol = new double[line15.YValues.Count];
            // Exactly Count values are copied into a new array. The indicator works on a snapshot
            // of that length instead of on the series' own storage.
            Array.Copy(inReal, doubleVol, line15.YValues.Count);
            int optInTimePeriod = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            // Roc writes outNBElement results into outReal from index 0 and sets outBegIdx to the
            // first input index that has one.
            var retCode = TicTacTec.TA.Library.Core.Roc(startIdx, endIdx, doubleVol, optInTimePeriod,
                out outBegIdx, out outNBElement, outReal);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int valInx = 0;
                int dLen = line15.XValues.Count;
                // i indexes line15.XValues, so each ROC value takes the X of the input point it
                // was computed from. For example, with outBegIdx 10 the first value goes at
                // line15.XValues[10].
                for (int i = outBegIdx; i < dLen; i++)
                {
                    if (valInx < outNBElement)
                    {
                        lineROC.Add(line15.XValues[i], outReal[valInx]);
                        valInx += 1;
                    }
                }
            }
            // Nothing is titled or activated unless points were added.
            if (lineROC.XValues.Count > 0)
            {
                lineROC.Title = string.Format("ROC {0}", optInTimePeriod);
                lineROC.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "ROC";
                else
                    axis3.Title.Caption = "ROC";
            }
        }

        /// <summary>
        /// Plots the percentage price oscillator of line15's Y values, using fast and slow periods
        /// and a moving-average type chosen from the selected parameter controls.
        /// </summary>
        private void DisplayPPO(Line linePPO, DataRow[] reqDate, Boolean isFirst)
        {
            int startIdx = 0;
            int endIdx = line15.YValues.Count - 1;
            double[] inReal = line15.YValues.Value;
            double[] doubleVol = new double[line15.YValues.Count];
            // This copies Count values, as in DisplayROC, so the input length matches the plotted
            // points.
            Array.Copy(inReal, doubleVol, line15.YValues.Count);
            int optInFastPeriod = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int optInSlowPeriod = (isFirst) ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            // The third control holds a number that is cast first to int and then to the library's
            // MAType enumeration. The number itself selects the averaging method.
            var optInMethod = (isFirst) ? (TicTacTec.TA.Library.Core.MAType)(int)firstIndPrm3.Value : 
                (TicTacTec.TA.Library.Core.MAType)(int)secondIndPrm3.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            // Ppo returns its values in outReal starting at index 0. outBegIdx marks the input
            // index of the first one.
            var retCode = TicTacTec.TA.Library.Core.Ppo(startIdx, endIdx, doubleVol, optInFastPeriod,
                optInSlowPeriod, optInMethod, out outBegIdx, out outNBElement, outReal);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int valInx = 0;
                int dLen = line15.XValues.Count;
                // Output k is plotted at line15.XValues[outBegIdx + k], stopping after
                // outNBElement values.
                for (int i = outBegIdx; i < dLen; i++)
                {
                    if (valInx < outNBElement)
                    {
                        linePPO.Add(line15.XValues[i], outReal[valInx]);
                        valInx += 1;
                    }
                }
            }
            if (linePPO.XValues.Count > 0)
            {
                // The MAType is printed as its integer so the title shows the number that was
                // entered.
                linePPO.Title = string.Format("PPO {0},{1}, {2}", optInFastPeriod, optInSlowPeriod, (int)optInMethod);
                linePPO.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "PPO";
                else
                    axis3.Title.Caption = "PPO";
            }
        }

        /// <summary>
        /// Plots MACD, its signal line and the histogram from line15's Y values. The three library
        /// outputs share one outBegIdx and outNBElement, so the same index k feeds all three series
        /// at the same X.
        /// </summary>
        private void DisplayMACD(Line lineMACD, Line lineSignal, Bar3D histogram, DataRow[] reqDate, Boolean isFirst)
        {
            int startIdx = 0;
            int endIdx = line15.YValues.Count - 1;
            double[] inReal = line15.YValues.Value;
            double[] doubleVol = new double[line15.YValues.Count];
            // The copy holds exactly Count values for the library to read.
            Array.Copy(inReal, doubleVol, line15.YValues.Count);
            int optInFastPeriod = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int optInSlowPeriod = (isFirst) ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            // The three periods are fast, slow and signal, taken from the selected control set in
            // that order.
            int optInSignalPeriod = (isFirst) ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outMACD = new double[line15.YValues.Count];
            double[] outMACDSignal = new double[line15.YValues.Count];
            double[] outMACDHist = new double[line15.YValues.Count];
            // Macd fills outMACD, outMACDSignal and outMACDHist in parallel from index 0. Element
            // k of each belongs to input index outBegIdx + k.
            var retCode = TicTacTec.TA.Library.Core.Macd(startIdx, endIdx, doubleVol, optInFastPeriod,
                optInSlowPeriod, optInSignalPeriod, out outBegIdx, out outNBElement, 
                outMACD, outMACDSignal, outMACDHist);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int valInx = 0;
                int dLen = line15.XValues.Count;
                for (int i = outBegIdx; i < dLen; i++)
                {
                    if (valInx < outNBElement)
                    {
                        // All three series receive a point in the same iteration, so their point
                        // counts stay equal.
                        lineMACD.Add(line15.XValues[i], outMACD[valInx]);
                        lineSignal.Add(line15.XValues[i], outMACDSignal[valInx]);
                        histogram.Add(line15.XValues[i], outMACDHist[valInx]);
                        valInx += 1;
                    }
                }
            }
            // Activation depends only on lineMACD having points. Because all three series are
            // filled together, this also covers the signal line and the histogram.
            if (lineMACD.XValues.Count > 0)
            {
                lineMACD.Title = string.Format("MACD {0},{1}, {2}", optInFastPeriod, optInSlowPeriod, optInSignalPeriod);
                lineSignal.Title = "MACD Signal";
                lineMACD.Active = true;
                lineSignal.Active = true;
                histogram.Active = true;
                lineSignal.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "MACD";
                else
                    axis3.Title.Caption = "MACD";
            }
        }

        /// <summary>
        /// Plots the fast stochastic %K and %D lines from high, low and close. Rows are filtered,
        /// reversed and parsed as in the other high-low-close methods.
        /// </summary>
        private void DisplayStochasticFast(Line lineFastK, Line lineFastD, DataRow[] reqDate,
            DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, Boolean isFirst)
        {
            int i = 0;
            String cDate = null;
            String cCloseValue = null;
            String cHightValue = null;
            String cLowValue = null;
            int dLen = 0;
            // Validate length
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                cDate = (String)reqDate[i]["value"];
                if (i < reqCloseValue.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    cCloseValue = (String)reqCloseValue[i]["value"];
                    cHightValue = (String)reqHightValue[i]["value"];
                    cLowValue = (String)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(cDate) && CommonFunctions.ValidateValue(cCloseValue) &&
                        CommonFunctions.ValidateValue(cHightValue) && CommonFunctions.ValidateValue(cLowValue))
                    {
                        dLen += 1;
                    }
                }
            }
            DateTime[] reqDateValue = new DateTime[dLen];
            double[] hVal = new double[dLen];
            double[] lVal = new double[dLen];
            int jInx = 0;
            // cVal is filled in the same pass as hVal and lVal, so index j refers to one row in
            // all four arrays.
            double[] cVal = new double[dLen];
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                cDate = (String)reqDate[i]["value"];
                if (i < reqCloseValue.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    cCloseValue = (String)reqCloseValue[i]["value"];
                    cHightValue = (String)reqHightValue[i]["value"];
                    cLowValue = (String)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(cDate) && CommonFunctions.ValidateValue(cCloseValue)
                        && CommonFunctions.ValidateValue(cHightValue) && CommonFunctions.ValidateValue(cLowValue))
                    {
                        reqDateValue[jInx] = Convert.ToDateTime(cDate);
                        hVal[jInx] = Convert.ToDouble(cHightValue);
                        lVal[jInx] = Convert.ToDouble(cLowValue);
                        cVal[jInx] = Convert.ToDouble(cCloseValue);
                        jInx += 1;
                    }
                }
            }
            int startIdx = 0;
            int endIdx = jInx - 1;
            // The %K period, %D period and %D averaging type come from the first, second and third
            // controls of the selected set.
            int optInFastKPeriod = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int optInFastDPeriod = (isFirst) ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            var optInFastDMAType = (isFirst) ? (TicTacTec.TA.Library.Core.MAType)(int)firstIndPrm3.Value : 
                (TicTacTec.TA.Library.Core.MAType)(int)secondIndPrm3.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            // Both output buffers are sized to the number of qualifying rows. The library never
            // writes more results than there are inputs in the range.
            double[] outFastK = new double[dLen];
            double[] outFastD = new double[dLen];
            // StochF writes %K and %D in parallel, so element k of each belongs to input index
            // outBegIdx + k.
            var retCode = TicTacTec.TA.Library.Core.StochF(startIdx, endIdx, hVal, lVal, cVal,
                optInFastKPeriod, optInFastDPeriod, optInFastDMAType,
                out outBegIdx, out outNBElement, outFastK, outFastD);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int valInx = 0;
                dLen = endIdx + 1;
                for (i = outBegIdx; i < dLen; i++)
                {
                    if (valInx < outNBElement)
                    {
                        // Both lines get a point at the same date in each iteration.
                        lineFastK.Add(reqDateValue[i], outFastK[valInx]);
                        lineFastD.Add(reqDateValue[i], outFastD[valInx]);
                        valInx += 1;
                    }
                }
            }
            // Each line is titled and activated separately, based on its own point count.
            if (lineFastK.XValues.Count > 0)
            {
                lineFastK.Title = string.Format("Fast-K {0}", optInFastKPeriod);
                lineFastK.Active = true;
            }
            if (lineFastD.XValues.Count > 0)
            {
                lineFastD.Title = string.Format("Fast-D {0}", optInFastDPeriod);
                lineFastD.Active = true;
            }
            // The axis caption is set even when no points were added. This differs from the other
            // indicators.
            if (isFirst)
                axis2.Title.Caption = "Stochastic Fast";
            else
                axis3.Title.Caption = "Stochastic Fast";
        }

        /// <summary>
        /// Plots RSI of line15's Y values against line15's X values, following the same pattern as
        /// DisplayROC.
        /// </summary>
        private void DisplayRSI(Line lineRSI, DataRow[] reqDate, Boolean isFirst)
        {
            int startIdx = 0;
            int endIdx = line15.YValues.Count - 1;
            double[] inReal = line15.YValues.Value;
            double[] doubleVol = new double[line15.YValues.Count];
            // Count values are copied so the input array matches the plotted points.
            Array.Copy(inReal, doubleVol, line15.YValues.Count);
            int optInTimePeriod = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            // Rsi writes its results from outReal[0]. outBegIdx is the index of the first input
            // that has an RSI value.
            var retCode = TicTacTec.TA.Library.Core.Rsi(startIdx, endIdx, doubleVol, optInTimePeriod,
                out outBegIdx, out outNBElement, outReal);
            // index counts the results consumed. It is declared outside the Success branch but
            // used only inside it.
            int index = 0;
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int dLen = line15.XValues.Count;
                // Output index is plotted at line15.XValues[outBegIdx + index], so each RSI value
                // sits under the price point it was computed for.
                for (int i = outBegIdx; i < dLen; i++)
                {
                    if (index < outNBElement)
                    {
                        lineRSI.Add(line15.XValues[i], outReal[index]);
                        index += 1;
                    }
                }
            }
            // The series stays untitled and inactive when the calculation yields nothing.
            if (lineRSI.XValues.Count > 0)
            {
                lineRSI.Title = string.Format("RSI {0}", optInTimePeriod);
                lineRSI.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "RSI";
                else
                    axis3.Title.Caption = "RSI";
            }
        }

        /// <summary>
        /// Plots the Commodity Channel Index from high, low and close over one period. Rows are
        /// filtered, reversed and parsed as in the other high-low-close methods.
        /// </summary>
        private void DisplayCCI(Line lineCCI, DataRow[] reqDate, DataRow[] reqCloseValue, 
            DataRow[] reqHightValue, DataRow[] reqLowValue, Boolean isFirst)
        {
            int i = 0;
            String cDate = null;
            String cCloseValue = null;
            String cHightValue = null;
            String cLowValue = null;
            int dLen = 0;
            // Validate length
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                cDate = (String)reqDate[i]["value"];
                if (i < reqCloseValue.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    cCloseValue = (String)reqCloseValue[i]["value"];
                    cHightValue = (String)reqHightValue[i]["value"];
                    cLowValue = (String)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(cDate) && CommonFunctions.ValidateValue(cCloseValue) &&
                        CommonFunctions.ValidateValue(cHightValue) && CommonFunctions.ValidateValue(cLowValue))
                    {
                        dLen += 1;
                    }
                }
            }
            DateTime[] reqDateValue = new DateTime[dLen];
            double[] hVal = new double[dLen];
            double[] lVal = new double[dLen];
            int jInx = 0;
            double[] cVal = new double[dLen];
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                cDate = (String)reqDate[i]["value"];
                if (i < reqCloseValue.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    cCloseValue = (String)reqCloseValue[i]["value"];
                    cHightValue = (String)reqHightValue[i]["value"];
                    cLowValue = (String)reqLowValue[i]["value"];
                    // The checks are listed in a different order than in the counting pass, but
                    // they are the same four conditions joined by AND. The count and the fill
                    // therefore agree and jInx ends equal to dLen.
                    if (CommonFunctions.ValidateDate(cDate) && CommonFunctions.ValidateValue(cHightValue)
                        && CommonFunctions.ValidateValue(cCloseValue) && CommonFunctions.ValidateValue(cLowValue))
                    {
                        reqDateValue[jInx] = Convert.ToDateTime(cDate);
                        hVal[jInx] = Convert.ToDouble(cHightValue);
                        lVal[jInx] = Convert.ToDouble(cLowValue);
                        cVal[jInx] = Convert.ToDouble(cCloseValue);
                        jInx += 1;
                    }
                }
            }
            int startIdx = 0;
            int endIdx = jInx - 1;
            int optInTimePeriod = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            // Cci reads the three aligned arrays over [0, jInx-1]. It reports its first valid
            // input index in outBegIdx and its result count in outNBElement.
            var retCode = TicTacTec.TA.Library.Core.Cci(startIdx, endIdx, hVal, lVal, cVal, 
                optInTimePeriod,
                out outBegIdx, out outNBElement, outReal);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int valInx = 0;
                dLen = endIdx + 1;
                // Result k is plotted at reqDateValue[outBegIdx + k], the parsed date of the row
                // that produced it.
                for (i = outBegIdx; i < dLen; i++)
                {
                    if (valInx < outNBElement)
                    {
                        lineCCI.Add(reqDateValue[i], outReal[valInx]);
                        valInx += 1;
                    }
                }
            }
            // Title, activation and axis caption follow only when points were added.
            if (lineCCI.XValues.Count > 0)
            {
                lineCCI.Title = string.Format("CCI {0}", optInTimePeriod);
                lineCCI.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "CCI";
                else
                    axis3.Title.Caption = "CCI";
            }
        }

        /// <summary>
        /// Plots Williams %R from high, low and close over one period. It uses the same two-pass
        /// row filtering as the other high-low-close methods, so only rows valid in all four
        /// columns take part.
        /// </summary>
        private void DisplayWilliamsR(Line lineWilliamsR, DataRow[] reqDate, DataRow[] reqCloseValue,
            DataRow[] reqHightValue, DataRow[] reqLowValue, Boolean isFirst)
        {
            int i = 0;
            String cDate = null;
            String cCloseValue = null;
            String cHightValue = null;
            String cLowValue = null;
            int dLen = 0;
            // Validate length
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                cDate = (String)reqDate[i]["value"];
                if (i < reqCloseValue.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    cCloseValue = (String)reqCloseValue[i]["value"];
                    cHightValue = (String)reqHightValue[i]["value"];
                    cLowValue = (String)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(cDate) && CommonFunctions.ValidateValue(cCloseValue) &&
                        CommonFunctions.ValidateValue(cHightValue) && CommonFunctions.ValidateValue(cLowValue))
                    {
                        dLen += 1;
                    }
                }
            }
            // These arrays are sized from the counting pass. The fill pass below must accept
            // exactly the same rows.
            DateTime[] reqDateValue = new DateTime[dLen];
            double[] hVal = new double[dLen];
            double[] lVal = new double[dLen];
            int jInx = 0;
            double[] cVal = new double[dLen];
            // Rows are stored from last to first, which keeps the dates and values aligned by
            // position.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                cDate = (String)reqDate[i]["value"];
                if (i < reqCloseValue.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    cCloseValue = (String)reqCloseValue[i]["value"];
                    cHightValue = (String)reqHightValue[i]["value"];
                    cLowValue = (String)reqLowValue[i]["value"];
                    if (CommonFunctions.ValidateDate(cDate) && CommonFunctions.ValidateValue(cCloseValue)
                        && CommonFunctions.ValidateValue(cHightValue) && CommonFunctions.ValidateValue(cLowValue))
                    {
                        reqDateValue[jInx] = Convert.ToDateTime(cDate);
                        hVal[jInx] = Convert.ToDouble(cHightValue);
                        lVal[jInx] = Convert.ToDouble(cLowValue);
                        cVal[jInx] = Convert.ToDouble(cCloseValue);
                        jInx += 1;
                    }
                }
            }
            int startIdx = 0;
            int endIdx = jInx - 1;
            int optInTimePeriod = (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            // WillR writes outNBElement results into outReal from index 0. outBegIdx gives the
            // input index the first result belongs to.
            var retCode = TicTacTec.TA.Library.Core.WillR(startIdx, endIdx, hVal, lVal, cVal, 
                optInTimePeriod, out outBegIdx, out outNBElement, outReal);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                int valInx = 0;
                dLen = endIdx + 1;
                // With 30 rows, outBegIdx 13 and outNBElement 17, i runs from 13 to 29 and each
                // result is placed at the date of that row.
                for (i = outBegIdx; i < dLen; i++)
                {
                    if (valInx < outNBElement)
                    {
                        lineWilliamsR.Add(reqDateValue[i], outReal[valInx]);
                        valInx += 1;
                    }
                }
            }
            // When points exist, the title and axis caption use the "Williams %R" label and the
            // series is made visible.
            if (lineWilliamsR.XValues.Count > 0)
            {
                lineWilliamsR.Title = string.Format("Williams %R {0}", optInTimePeriod);
                lineWilliamsR.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "Williams %R";
                else
                    axis3.Title.Caption = "Williams %R";
            }
        }
    }
}
