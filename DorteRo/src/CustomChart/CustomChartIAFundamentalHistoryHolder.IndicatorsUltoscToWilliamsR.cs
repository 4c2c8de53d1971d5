/*
 * Computes technical-analysis indicators with the TA-Lib Core functions and plots them as TeeChart
 * series in the indicator panel. There are two input paths. ROC, PPO, MACD and RSI read the close
 * values already plotted on mainLine. ULTOSC, Stochastic Fast, CCI and Williams %R rebuild
 * date-aligned high, low and close arrays from DataRow arrays whose "value" column holds strings.
 * Each method takes its periods from firstIndPrm1-3 or secondIndPrm1-3 according to isFirst, then
 * maps Core's output back onto input positions starting at the reported begin index. When its
 * series ends up holding points, it titles and activates the series and names axis2 or axis3;
 * series are only appended to here, never cleared.
 */
namespace DorteRo.CustomChart
{
    using Steema.TeeChart;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using TicTacTec.TA.Library;
    using DorteRo.BaseControls;
    using DorteRo.commonManagement;

    public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Plots the Ultimate Oscillator, which needs high, low and close, so it first joins two
        /// date-keyed row sets: reqDate with reqCloseValue at the same indices, and reqHighDate
        /// with reqHightValue and reqLowValue at the same indices. Only dates present on both sides
        /// whose three values pass ValidateValue reach Core.UltOsc.
        /// </summary>
        private void DisplayULTOSC(Steema.TeeChart.Styles.Line lineULTOSC, System.Data.DataRow[] reqDate, System.Data.DataRow[] reqHighDate, System.Data.DataRow[] reqCloseValue, System.Data.DataRow[] reqHightValue, System.Data.DataRow[] reqLowValue, bool isFirst)
        {
            int index = 0;
            string parsedate = null, high = null, close = null, low = null;
            List<DateTime> list_date = new List<DateTime>();
            List<double> list_close = new List<double>();
            List<double> list_high = new List<double>();
            List<double> list_low = new List<double>();
            // reqIndex is where the inner scan starts in reqHighDate and it only moves downward,
            // so the join is a single merge-like pass that relies on both date arrays running in
            // the same order.
            int count = 0, reqIndex = reqHighDate.Length - 1;
            // Rows are walked from last to first, so the lists fill in reverse row order. E.g.
            // reqDate A,B,C at 0..2 against reqHighDate A,X,B,C at 0..3 matches C at 3 and B at 2,
            // then skips X and matches A at 0, giving lists C,B,A.
            for (index = reqDate.Length - 1; index >= 0; index--)
            {
                parsedate = (string)reqDate[index]["value"];
                // A row whose date string fails ValidateDate is skipped entirely and does not move
                // reqIndex.
                if (CommonFunctions.ValidateDate(parsedate))
                {
                    DateTime dateTime = Convert.ToDateTime(parsedate);
                    // If no remaining reqHighDate row matches, the scan runs all the way to 0 and
                    // reqIndex is left unchanged, so later dates still search the same range.
                    for (int i = reqIndex; i >= 0; i--)
                    {
                        if (CommonFunctions.ValidateDate((string)reqHighDate[i]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[i]["value"]), dateTime) == 0)
                        {
                            // Close comes from the reqDate side (index), while high and low come
                            // from the matched reqHighDate side (i). reqCloseValue must therefore
                            // be parallel to reqDate, and the two high/low arrays parallel to
                            // reqHighDate.
                            close = (string)reqCloseValue[index]["value"];
                            high = (string)reqHightValue[i]["value"];
                            low = (string)reqLowValue[i]["value"];
                            // A bar with any invalid value is dropped, but reqIndex still moves
                            // past the match below, so that high/low row cannot pair with another
                            // date.
                            if (CommonFunctions.ValidateValue(close) && CommonFunctions.ValidateValue(high) && CommonFunctions.ValidateValue(low))
                            {
                                list_date.Add(dateTime);
                                list_close.Add(Convert.ToDouble(close));
                                list_high.Add(Convert.ToDouble(high));
                                list_low.Add(Convert.ToDouble(low));
                                count++;
                            }
                            // Starting the next search just below the match means a date repeated
                            // in reqDate can only pair with an earlier duplicate in reqHighDate,
                            // never with the same row twice.
                            reqIndex = i - 1;
                            break;
                        }
                    }
                }
            }
            // The four lists always grow together, so these arrays share one length and one index
            // per joined bar.
            DateTime[] openTimeArr = list_date.ToArray();
            double[] highArr = list_high.ToArray();
            double[] lowArr = list_low.ToArray();
            double[] closeArr = list_close.ToArray();
            int startIndex = 0;
            // With no joined bars endIndex is -1, which Core rejects with a non-Success code, so
            // nothing is added to the series.
            int endIndex = closeArr.Length - 1;
            // isFirst selects which set of parameter controls supplies the three oscillator
            // periods; the same flag later picks axis2 or axis3 for the caption.
            int optInTimePeriod1 = isFirst ? (int)this.firstIndPrm1.Value : (int)this.secondIndPrm1.Value;
            int optInTimePeriod2 = isFirst ? (int)this.firstIndPrm2.Value : (int)this.secondIndPrm2.Value;
            int optInTimePeriod3 = isFirst ? (int)this.firstIndPrm3.Value : (int)this.secondIndPrm3.Value;
            int outBeginIdx = 0, outNBElement = 0;
            double[] outReal = new double[closeArr.Length];
            // Core writes outNBElement results into outReal from slot 0 on, and slot 0 belongs to
            // input bar outBeginIdx; earlier bars lack enough history to produce a value.
            Core.RetCode retCode = Core.UltOsc(startIndex, endIndex, highArr, lowArr, closeArr, optInTimePeriod1, optInTimePeriod2, optInTimePeriod3, out outBeginIdx, out outNBElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                // reqIndex and count are reused here: reqIndex now walks outReal and count is the
                // bar count. E.g. with 40 bars, outBeginIdx 28 and outNBElement 12, bars 28..39
                // receive outReal[0..11].
                reqIndex = 0;
                count = endIndex + 1;
                for (index = outBeginIdx; index < count; index++)
                {
                    // Stops reading outReal once all produced results are used, in case
                    // outBeginIdx plus outNBElement falls short of the bar count.
                    if (reqIndex < outNBElement)
                    {
                        lineULTOSC.Add(openTimeArr[index], outReal[reqIndex]);
                        reqIndex++;
                    }
                }
            }
            // Title, activation and axis caption are applied only when the series holds points, so
            // a failed or empty computation does not activate the series here.
            if (lineULTOSC.XValues.Count > 0)
            {
                // The title carries the frequency name and all three periods, e.g. "ULTOSC
                // <frequency> 7,14,28".
                lineULTOSC.Title = string.Format("ULTOSC {0} {1},{2},{3}", this.GetFrequencyName(), optInTimePeriod1, optInTimePeriod2, optInTimePeriod3);
                lineULTOSC.Active = true;
                if (isFirst)
                    this.axis2.Title.Caption = "ULTOSC";
                else
                    this.axis3.Title.Caption = "ULTOSC";
            }
        }


        /// <summary>
        /// Plots Rate of Change from the close values already on mainLine, reusing mainLine's X
        /// values so each indicator point lines up with a plotted bar.
        /// </summary>
        private void DisplayROC(Steema.TeeChart.Styles.Line lineROC, System.Data.DataRow[] reqDate, bool isFirst)
        {
            int startIndex = 0;
            int endIndex = this.mainLine.YValues.Count - 1;
            double[] dArray_Close = this.mainLine.YValues.Value;
            double[] inReal = new double[this.mainLine.YValues.Count];
            // Copying exactly YValues.Count entries gives inReal one value per plotted point,
            // matching endIndex, and Core works on an array separate from the chart's value list.
            Array.Copy(dArray_Close, inReal, this.mainLine.YValues.Count);
            int optInTimePeriod = isFirst ? (int)this.firstIndPrm1.Value : (int)this.secondIndPrm1.Value;
            int outBeginIndex = 0, outNbElement = 0;
            double[] outReal = new double[this.mainLine.YValues.Count];
            Core.RetCode retCode = TicTacTec.TA.Library.Core.Roc(startIndex, endIndex, inReal, optInTimePeriod, out outBeginIndex, out outNbElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                int index = 0;
                int count = this.mainLine.XValues.Count;
                // Chart point i receives outReal[i - outBeginIndex]; e.g. 30 points with
                // outBeginIndex 10 and outNbElement 20 fill points 10..29 from outReal[0..19].
                for (int i = outBeginIndex; i < count; i++)
                {
                    if (index < outNbElement)
                    {
                        lineROC.Add(this.mainLine.XValues[i], outReal[index]);
                        index++;
                    }
                }
            }
            // A failed computation adds no points, so the title and axis caption stay untouched.
            if (lineROC.XValues.Count > 0)
            {
                lineROC.Title = string.Format("ROC {0} {1}", this.GetFrequencyName(), optInTimePeriod);
                lineROC.Active = true;
                if (isFirst)
                    this.axis2.Title.Caption = "ROC";
                else
                    this.axis3.Title.Caption = "ROC";
            }
        }

        /// <summary>
        /// Plots the Percentage Price Oscillator from mainLine's closes; the third parameter
        /// control is read as the moving-average type instead of a period.
        /// </summary>
        private void DisplayPPO(Steema.TeeChart.Styles.Line linePPO, System.Data.DataRow[] reqDate, bool isFirst)
        {
            int inRealStartIndex = 0;
            int inRealEndIndex = this.mainLine.YValues.Count - 1;
            double[] dArray_Close = this.mainLine.YValues.Value;
            double[] inReal = new double[this.mainLine.YValues.Count];
            Array.Copy(dArray_Close, inReal, this.mainLine.YValues.Count);
            int optInFastPeriod = isFirst ? (int)this.firstIndPrm1.Value : (int)this.secondIndPrm1.Value;
            int optInSlowPeriod = isFirst ? (int)this.firstIndPrm2.Value : (int)this.secondIndPrm2.Value;
            // The control's integer is cast straight to Core.MAType, so its numeric value selects
            // the enum member; the title below prints that integer rather than a type name.
            Core.MAType optInMaType = (Core.MAType)(isFirst ? (int)this.firstIndPrm3.Value : (int)this.secondIndPrm3.Value);
            int outBeginIndex = 0, outNbElement = 0;
            double[] outReal = new double[this.mainLine.YValues.Count];
            Core.RetCode retCode = Core.Ppo(inRealStartIndex, inRealEndIndex, inReal, optInFastPeriod, optInSlowPeriod, optInMaType, out outBeginIndex, out outNbElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                int index = 0;
                int count = this.mainLine.XValues.Count;
                // Same position mapping as DisplayROC: the first produced value lands on mainLine
                // point outBeginIndex.
                for (int i = outBeginIndex; i < count; i++)
                {
                    if (index < outNbElement)
                    {
                        linePPO.Add(this.mainLine.XValues[i], outReal[index]);
                        index++;
                    }
                }
            }
            if (linePPO.XValues.Count > 0)
            {
                linePPO.Title = string.Format("PPO {0} {1},{2},{3}", this.GetFrequencyName(), optInFastPeriod, optInSlowPeriod, (int)optInMaType);
                linePPO.Active = true;
                if (isFirst)
                    this.axis2.Title.Caption = "PPO";
                else
                    this.axis3.Title.Caption = "PPO";
            }
        }

        /// <summary>
        /// Plots MACD as three series that share one X position per point: the MACD line, its
        /// signal line, and a Bar3D histogram of MACD minus signal.
        /// </summary>
        private void DisplayMACD(Steema.TeeChart.Styles.Line lineMACD, Steema.TeeChart.Styles.Line lineSignal, Steema.TeeChart.Styles.Bar3D histogram, System.Data.DataRow[] reqDate, bool isFirst)
        {
            int inRealStartIndex = 0;
            int inRealEndIndex = this.mainLine.YValues.Count - 1;
            double[] dArray_Close = this.mainLine.YValues.Value;
            double[] inReal = new double[this.mainLine.YValues.Count];
            Array.Copy(dArray_Close, inReal, this.mainLine.YValues.Count);
            int optInFastPeriod = isFirst ? (int)this.firstIndPrm1.Value : (int)this.secondIndPrm1.Value;
            int optInSlowPeriod = isFirst ? (int)this.firstIndPrm2.Value : (int)this.secondIndPrm2.Value;
            int optInSignalPeriod = isFirst ? (int)this.firstIndPrm3.Value : (int)this.secondIndPrm3.Value;
            int outBeginIndex = 0, outNbElement = 0;
            // Core.Macd fills the three output buffers in step, so a single index reads matching
            // MACD, signal and histogram values.
            double[] outMACD = new double[this.mainLine.YValues.Count];
            double[] outSignal = new double[this.mainLine.YValues.Count];
            double[] outMacdHist = new double[this.mainLine.YValues.Count];
            Core.RetCode retCode = Core.Macd(inRealStartIndex, inRealEndIndex, inReal, optInFastPeriod, optInSlowPeriod, optInSignalPeriod, out outBeginIndex, out outNbElement, outMACD, outSignal, outMacdHist);
            if (retCode == Core.RetCode.Success)
            {
                int index = 0;
                int count = this.mainLine.XValues.Count;
                // All three series receive a point for each produced result, so they end with
                // equal point counts.
                for (int i = outBeginIndex; i < count; i++)
                {
                    if (index < outNbElement)
                    {
                        lineMACD.Add(this.mainLine.XValues[i], outMACD[index]);
                        lineSignal.Add(this.mainLine.XValues[i], outSignal[index]);
                        histogram.Add(this.mainLine.XValues[i], outMacdHist[index]);
                        index++;
                    }
                }
            }
            // Only lineMACD's count is checked, which is enough because the loop above adds to all
            // three series together.
            if (lineMACD.XValues.Count > 0)
            {
                // Each bar is colored by sign, with zero counted as red: e.g. -0.4 and 0 are red,
                // 0.2 is green. The loop covers the whole histogram, so any bars already in it are
                // recolored too.
                for (int i = 0; i < histogram.Count; i++)
                    histogram.Colors[i] = histogram.YValues[i] <= 0 ? System.Drawing.Color.Red : System.Drawing.Color.Green;
                lineMACD.Title = string.Format("MACD {0} {1},{2},{3}", this.GetFrequencyName(), optInFastPeriod, optInSlowPeriod, optInSignalPeriod);
                // The signal line gets a fixed title without parameters; its period appears only
                // in the MACD line's title.
                lineSignal.Title = "MACD Signal";
                lineMACD.Active = lineSignal.Active = histogram.Active = true;
                if (isFirst)
                    this.axis2.Title.Caption = "MACD";
                else
                    this.axis3.Title.Caption = "MACD";
            }
        }


        /// <summary>
        /// Plots Fast Stochastic %K and %D from high, low and close, joined by date exactly as in
        /// DisplayULTOSC, including the reverse row order of the resulting arrays.
        /// </summary>
        private void DisplayStochasticFast(Steema.TeeChart.Styles.Line lineFastK, Steema.TeeChart.Styles.Line lineFastD, System.Data.DataRow[] reqDate, System.Data.DataRow[] reqHighDate, System.Data.DataRow[] reqCloseValue, System.Data.DataRow[] reqHightValue, System.Data.DataRow[] reqLowValue, bool isFirst)
        {
            int index = 0;
            string parsedate = null, high = null, close = null, low = null;
            List<DateTime> list_date = new List<DateTime>();
            List<double> list_close = new List<double>();
            List<double> list_high = new List<double>();
            List<double> list_low = new List<double>();
            int count = 0, reqIndex = reqHighDate.Length - 1;
            // Same backward merge over reqDate and reqHighDate; see DisplayULTOSC for how reqIndex
            // advances and which side supplies close versus high and low.
            for (index = reqDate.Length - 1; index >= 0; index--)
            {
                parsedate = (string)reqDate[index]["value"];
                if (CommonFunctions.ValidateDate(parsedate))
                {
                    DateTime dateTime = Convert.ToDateTime(parsedate);
                    for (int i = reqIndex; i >= 0; i--)
                    {
                        if (CommonFunctions.ValidateDate((string)reqHighDate[i]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[i]["value"]), dateTime) == 0)
                        {
                            close = (string)reqCloseValue[index]["value"];
                            high = (string)reqHightValue[i]["value"];
                            low = (string)reqLowValue[i]["value"];
                            if (CommonFunctions.ValidateValue(close) && CommonFunctions.ValidateValue(high) && CommonFunctions.ValidateValue(low))
                            {
                                list_date.Add(dateTime);
                                list_close.Add(Convert.ToDouble(close));
                                list_high.Add(Convert.ToDouble(high));
                                list_low.Add(Convert.ToDouble(low));
                                count++;
                            }
                            reqIndex = i - 1;
                            break;
                        }
                    }
                }
            }
            DateTime[] openTimeArr = list_date.ToArray();
            double[] highArr = list_high.ToArray();
            double[] lowArr = list_low.ToArray();
            double[] closeArr = list_close.ToArray();
            int inStartIndex = 0;
            int inEndIndex = closeArr.Length - 1;
            int optInFastKPeriod = isFirst ? (int)this.firstIndPrm1.Value : (int)this.secondIndPrm1.Value;
            int optInFastDPeriod = isFirst ? (int)this.firstIndPrm2.Value : (int)this.secondIndPrm2.Value;
            // As in DisplayPPO, the third control's integer selects the moving-average type used
            // to smooth %K into %D.
            Core.MAType optInFastDMAType = (Core.MAType)(isFirst ? (int)this.firstIndPrm3.Value : (int)this.secondIndPrm3.Value);

            int outBeginIdx = 0, outNBElement = 0;
            double[] outFastK = new double[closeArr.Length];
            double[] outFastD = new double[closeArr.Length];
            // Both outputs share outBeginIdx and outNBElement, so one counter indexes outFastK and
            // outFastD together.
            Core.RetCode retCode = Core.StochF(inStartIndex, inEndIndex, highArr, lowArr, closeArr, optInFastKPeriod, optInFastDPeriod, optInFastDMAType, out outBeginIdx, out outNBElement, outFastK, outFastD);
            if (retCode == Core.RetCode.Success)
            {
                reqIndex = 0;
                count = inEndIndex + 1;
                // Bar index maps to output slot index - outBeginIdx, putting %K and %D for a bar
                // at the same date.
                for (index = outBeginIdx; index < count; index++)
                {
                    if (reqIndex < outNBElement)
                    {
                        lineFastK.Add(openTimeArr[index], outFastK[reqIndex]);
                        lineFastD.Add(openTimeArr[index], outFastD[reqIndex]);
                        reqIndex++;
                    }
                }
            }
            // Each line is titled and activated on its own; the %K title shows only the %K period
            // and the %D title only the %D period.
            if (lineFastK.XValues.Count > 0)
            {
                lineFastK.Title = string.Format("Fast-K {0} {1}", this.GetFrequencyName(), optInFastKPeriod);
                lineFastK.Active = true;
            }
            if (lineFastD.XValues.Count > 0)
            {
                lineFastD.Title = string.Format("Fast-D {0} {1}", this.GetFrequencyName(), optInFastDPeriod);
                lineFastD.Active = true;
            }
            // Unlike the other methods, the axis caption is set whether or not any points were
            // added.
            if (isFirst)
                this.axis2.Title.Caption = "Stochastic Fast";
            else
                this.axis3.Title.Caption = "Stochastic Fast";
        }

        /// <summary>
        /// Plots the Relative Strength Index from mainLine's closes with one period taken from the
        /// selected parameter set.
        /// </summary>
        private void DisplayRSI(Steema.TeeChart.Styles.Line lineRSI, System.Data.DataRow[] reqDate, bool isFirst)
        {
            int startIndex = 0;
            int endIndex = this.mainLine.YValues.Count - 1;
            double[] dArray_Close = this.mainLine.YValues.Value;
            double[] inReal = new double[this.mainLine.YValues.Count];
            Array.Copy(dArray_Close, inReal, this.mainLine.YValues.Count);
            int optInTimePeriod = isFirst ? (int)this.firstIndPrm1.Value : (int)this.secondIndPrm1.Value;
            int outBeginIndex = 0, outNbElement = 0;
            double[] outReal = new double[this.mainLine.YValues.Count];
            Core.RetCode retCode = TicTacTec.TA.Library.Core.Rsi(startIndex, endIndex, inReal, optInTimePeriod, out outBeginIndex, out outNbElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                int index = 0;
                int count = this.mainLine.XValues.Count;
                // Same mapping as DisplayROC: mainLine point i gets outReal[i - outBeginIndex]
                // while produced values remain.
                for (int i = outBeginIndex; i < count; i++)
                {
                    if (index < outNbElement)
                    {
                        lineRSI.Add(this.mainLine.XValues[i], outReal[index]);
                        index++;
                    }
                }
            }
            // The axis caption and title change only once the RSI series has at least one point.
            if (lineRSI.XValues.Count > 0)
            {
                lineRSI.Title = string.Format("RSI {0} {1}", this.GetFrequencyName(), optInTimePeriod);
                lineRSI.Active = true;
                if (isFirst)
                    this.axis2.Title.Caption = "RSI";
                else
                    this.axis3.Title.Caption = "RSI";
            }
        }

        /// <summary>
        /// Plots the Commodity Channel Index from high, low and close joined by date as in
        /// DisplayULTOSC, with a single period.
        /// </summary>
        private void DisplayCCI(Steema.TeeChart.Styles.Line lineCCI, System.Data.DataRow[] reqDate, System.Data.DataRow[] reqHighDate, System.Data.DataRow[] reqCloseValue, System.Data.DataRow[] reqHightValue, System.Data.DataRow[] reqLowValue, bool isFirst)
        {
            int index = 0;
            string parsedate = null, high = null, close = null, low = null;
            List<DateTime> list_date = new List<DateTime>();
            List<double> list_close = new List<double>();
            List<double> list_high = new List<double>();
            List<double> list_low = new List<double>();
            int count = 0, reqIndex = reqHighDate.Length - 1;
            // Dates unmatched in reqHighDate, or rows with an invalid close, high or low, are left
            // out of all four arrays together.
            for (index = reqDate.Length - 1; index >= 0; index--)
            {
                parsedate = (string)reqDate[index]["value"];
                if (CommonFunctions.ValidateDate(parsedate))
                {
                    DateTime dateTime = Convert.ToDateTime(parsedate);
                    for (int i = reqIndex; i >= 0; i--)
                    {
                        if (CommonFunctions.ValidateDate((string)reqHighDate[i]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[i]["value"]), dateTime) == 0)
                        {
                            close = (string)reqCloseValue[index]["value"];
                            high = (string)reqHightValue[i]["value"];
                            low = (string)reqLowValue[i]["value"];
                            if (CommonFunctions.ValidateValue(close) && CommonFunctions.ValidateValue(high) && CommonFunctions.ValidateValue(low))
                            {
                                list_date.Add(dateTime);
                                list_close.Add(Convert.ToDouble(close));
                                list_high.Add(Convert.ToDouble(high));
                                list_low.Add(Convert.ToDouble(low));
                                count++;
                            }
                            reqIndex = i - 1;
                            break;
                        }
                    }
                }
            }
            DateTime[] openTimeArr = list_date.ToArray();
            double[] highArr = list_high.ToArray();
            double[] lowArr = list_low.ToArray();
            double[] closeArr = list_close.ToArray();
            int startIndex = 0;
            int endIndex = closeArr.Length - 1;
            int optInTimePeriod = isFirst ? (int)this.firstIndPrm1.Value : (int)this.secondIndPrm1.Value;
            int outBeginIdx = 0, outNBElement = 0;
            // Sized from openTimeArr rather than closeArr; the two have the same length because
            // the lists grow together.
            double[] outReal = new double[openTimeArr.Length];
            Core.RetCode retCode = Core.Cci(startIndex, endIndex, highArr, lowArr, closeArr, optInTimePeriod, out outBeginIdx, out outNBElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                reqIndex = 0;
                count = endIndex + 1;
                // Bar index maps to outReal[index - outBeginIdx], so the first plotted CCI point
                // is dated openTimeArr[outBeginIdx].
                for (index = outBeginIdx; index < count; index++)
                {
                    if (reqIndex < outNBElement)
                    {
                        lineCCI.Add(openTimeArr[index], outReal[reqIndex]);
                        reqIndex++;
                    }
                }
            }
            if (lineCCI.XValues.Count > 0)
            {
                lineCCI.Title = string.Format("CCI {0} {1}", this.GetFrequencyName(), optInTimePeriod);
                lineCCI.Active = true;
                if (isFirst)
                    this.axis2.Title.Caption = "CCI";
                else
                    this.axis3.Title.Caption = "CCI";
            }
        }

        /// <summary>
        /// Plots Williams %R from high, low and close joined by date as in DisplayULTOSC, with a
        /// single look-back period from the selected parameter set.
        /// </summary>
        private void DisplayWilliamsR(Steema.TeeChart.Styles.Line lineWilliamsR, System.Data.DataRow[] reqDate, System.Data.DataRow[] reqHighDate, System.Data.DataRow[] reqCloseValue, System.Data.DataRow[] reqHightValue, System.Data.DataRow[] reqLowValue, bool isFirst)
        {
            int index = 0;
            string parsedate = null, high = null, close = null, low = null;
            List<DateTime> list_date = new List<DateTime>();
            List<double> list_close = new List<double>();
            List<double> list_high = new List<double>();
            List<double> list_low = new List<double>();
            int count = 0, reqIndex = reqHighDate.Length - 1;
            // Same reverse-order merge join as the other high/low/close methods; close is read at
            // the reqDate index, high and low at the matched reqHighDate index.
            for (index = reqDate.Length - 1; index >= 0; index--)
            {
                parsedate = (string)reqDate[index]["value"];
                if (CommonFunctions.ValidateDate(parsedate))
                {
                    DateTime dateTime = Convert.ToDateTime(parsedate);
                    for (int i = reqIndex; i >= 0; i--)
                    {
                        if (CommonFunctions.ValidateDate((string)reqHighDate[i]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[i]["value"]), dateTime) == 0)
                        {
                            close = (string)reqCloseValue[index]["value"];
                            high = (string)reqHightValue[i]["value"];
                            low = (string)reqLowValue[i]["value"];
                            if (CommonFunctions.ValidateValue(close) && CommonFunctions.ValidateValue(high) && CommonFunctions.ValidateValue(low))
                            {
                                list_date.Add(dateTime);
                                list_close.Add(Convert.ToDouble(close));
                                list_high.Add(Convert.ToDouble(high));
                                list_low.Add(Convert.ToDouble(low));
                                count++;
                            }
                            reqIndex = i - 1;
                            break;
                        }
                    }
                }
            }
            DateTime[] openTimeArr = list_date.ToArray();
            double[] highArr = list_high.ToArray();
            double[] lowArr = list_low.ToArray();
            double[] closeArr = list_close.ToArray();
            int startIndex = 0;
            int endIndex = closeArr.Length - 1;
            int optInTimePeriod = isFirst ? (int)this.firstIndPrm1.Value : (int)this.secondIndPrm1.Value;
            int outBeginIdx = 0, outNBElement = 0;
            double[] outReal = new double[closeArr.Length];
            // An empty join leaves endIndex at -1, so this call does not succeed and the series
            // gets no points.
            Core.RetCode retCode = Core.WillR(startIndex, endIndex, highArr, lowArr, closeArr, optInTimePeriod, out outBeginIdx, out outNBElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                reqIndex = 0;
                count = endIndex + 1;
                // Each bar from outBeginIdx on receives the next produced value until outNBElement
                // values are used.
                for (index = outBeginIdx; index < count; index++)
                {
                    if (reqIndex < outNBElement)
                    {
                        lineWilliamsR.Add(openTimeArr[index], outReal[reqIndex]);
                        reqIndex++;
                    }
                }
            }
            if (lineWilliamsR.XValues.Count > 0)
            {
                // The title combines the frequency name and the look-back period; the axis caption
                // uses the bare indicator name.
                lineWilliamsR.Title = string.Format("Williams %R {0} {1}", this.GetFrequencyName(), optInTimePeriod);
                lineWilliamsR.Active = true;
                if (isFirst)
                    this.axis2.Title.Caption = "Williams %R";
                else
                    this.axis3.Title.Caption = "Williams %R";
            }
        }
    }
}
