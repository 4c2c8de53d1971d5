/*
 * Turns the price data on the chart into TA-Lib overlay and indicator series. DisplayOverlays and
 * DisplayIndicators read the selected types from the control's state fields and send each choice
 * to a display method, together with the chart series it fills and a first-or-second flag. TRIX,
 * ROC and PPO read closing prices from line15's Y values and reuse its X values. AROON, AROONOSC
 * and ULTOSC first rebuild date-matched close, high and low arrays from the DataRow inputs. Each
 * display method shown calls a Core function, appends results from outBegIdx on, then titles and
 * activates its series and captions axis2 or axis3.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

using DorteRo.commonManagement;
using DorteRo.BaseControls;
using TicTacTec.TA.Library;

namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalAnalisisHolder : BaseHolderControl
    {
        #region Private Methods
        /// <summary>
        /// Fills the overlay series for four independent selections: the first and second overlay,
        /// each with a slot 1 and a slot 2 variant. Every selection owns its own set of lines and
        /// its own points series for SAR, and the isFirst flag and slot number are passed on to
        /// each display method.
        /// </summary>
        private void DisplayOverlays(DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHighValue, DataRow[] reqLowValue)
        {
            // Legend entries are switched back on for all twelve overlay lines at every call,
            // because the Bollinger cases below turn some of them off; without this reset an entry
            // hidden by an earlier Bollinger choice would stay hidden after switching to another
            // overlay.
            line2.ShowInLegend = true;
            line3.ShowInLegend = true;
            line4.ShowInLegend = true;
            line5.ShowInLegend = true;
            line6.ShowInLegend = true;
            line7.ShowInLegend = true;

            line16.ShowInLegend = true;
            line17.ShowInLegend = true;
            line18.ShowInLegend = true;
            line19.ShowInLegend = true;
            line20.ShowInLegend = true;
            line21.ShowInLegend = true;

            // First overlay, slot 1: draws into line2 (plus line3 and line4 for Bollinger bands)
            // or into points1 for SAR, always with isFirst true.
            switch (firstOverlayState)
            {
                case ContextBase.OverlayType.ovSMA:
                    DisplaySMA(this.line2, reqDate, true, 1);
                    break;

                case ContextBase.OverlayType.ovEMA:
                    DisplayEMA(this.line2, reqDate, true, 1);
                    break;

                // Of the three Bollinger series passed, only the second (line3) keeps its legend
                // entry; the first and third are hidden before the bands are drawn.
                case ContextBase.OverlayType.ovBollingerBand:
                    line2.ShowInLegend = false;
                    line4.ShowInLegend = false;
                    DisplayBBANDS(this.line2, this.line3, this.line4, reqDate, true, 1);
                    break;

                // SAR needs high and low rows; when either array is null the overlay is skipped
                // silently and no series is filled. The same guard appears in every slot.
                case ContextBase.OverlayType.ovSAR:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayParabolicSAR(points1, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, true, 1);
                    break;

                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(this.line2, reqDate, true, 1);
                    break;

                // The Hilbert trendline call receives only the series and the dates, with neither
                // the isFirst flag nor the slot number, unlike the other cases.
                case ContextBase.OverlayType.ovHTTrendLine:
                    DisplayHilbertTransformTrendline(this.line2, reqDate);
                    break;

                // ovNone and any value not listed leave every series as it is.
                case ContextBase.OverlayType.ovNone:
                default:
                    break;
            }


            // First overlay, slot 2: the same mapping as above, shifted to line16 through line18
            // and points5, still with isFirst true.
            switch (firstOverlayState2)
            {
                case ContextBase.OverlayType.ovSMA:
                    DisplaySMA(this.line16, reqDate, true, 2);
                    break;

                case ContextBase.OverlayType.ovEMA:
                    DisplayEMA(this.line16, reqDate, true, 2);
                    break;

                case ContextBase.OverlayType.ovBollingerBand:
                    line16.ShowInLegend = false;
                    line17.ShowInLegend = false;
                    DisplayBBANDS(this.line16, this.line17, this.line18, reqDate, true, 2);
                    break;

                case ContextBase.OverlayType.ovSAR:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayParabolicSAR(points5, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, true, 2);
                    break;

                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(this.line16, reqDate, true, 2);
                    break;

                case ContextBase.OverlayType.ovHTTrendLine:
                    DisplayHilbertTransformTrendline(this.line16, reqDate);
                    break;

                case ContextBase.OverlayType.ovNone:
                default:
                    break;
            }

            // Second overlay, slot 1: uses line5 through line7 and points2 with isFirst false; for
            // Bollinger the first and third series (line5 and line7) again lose their legend
            // entries.
            switch (secondOverlayState)
            {
                case ContextBase.OverlayType.ovSMA:
                    DisplaySMA(this.line5, reqDate, false, 1);
                    break;

                case ContextBase.OverlayType.ovEMA:
                    DisplayEMA(this.line5, reqDate, false, 1);
                    break;

                case ContextBase.OverlayType.ovBollingerBand:
                    line5.ShowInLegend = false;
                    line7.ShowInLegend = false;
                    DisplayBBANDS(this.line5, this.line6, this.line7, reqDate, false, 1);
                    break;

                case ContextBase.OverlayType.ovSAR:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayParabolicSAR(points2, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, false, 1);
                    break;

                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(this.line5, reqDate, false, 1);
                    break;

                case ContextBase.OverlayType.ovHTTrendLine:
                    DisplayHilbertTransformTrendline(this.line5, reqDate);
                    break;

                case ContextBase.OverlayType.ovNone:
                default:
                    break;
            }

            // Second overlay, slot 2: uses line19 through line21 and points6 with isFirst false.
            switch (secondOverlayState2)
            {
                case ContextBase.OverlayType.ovSMA:
                    DisplaySMA(this.line19, reqDate, false, 2);
                    break;

                case ContextBase.OverlayType.ovEMA:
                    DisplayEMA(this.line19, reqDate, false, 2);
                    break;

                case ContextBase.OverlayType.ovBollingerBand:
                    line19.ShowInLegend = false;
                    line20.ShowInLegend = false;
                    DisplayBBANDS(this.line19, this.line20, this.line21, reqDate, false, 2);
                    break;

                case ContextBase.OverlayType.ovSAR:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayParabolicSAR(points6, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, false, 2);
                    break;

                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(this.line19, reqDate, false, 2);
                    break;

                case ContextBase.OverlayType.ovHTTrendLine:
                    DisplayHilbertTransformTrendline(this.line19, reqDate);
                    break;

                case ContextBase.OverlayType.ovNone:
                default:
                    break;
            }

        }

        /// <summary>
        /// Fills the two lower indicator panes. The first selection draws into line9, line10,
        /// bar3D1 and bar1 to bar4 and passes isFirst true, so the methods shown here caption
        /// axis2. The second selection uses line12, line13, bar3D2 and bar5 to bar8 with isFirst
        /// false, which gives axis3.
        /// </summary>
        private void DisplayIndicators(DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHighValue, DataRow[] reqLowValue)
        {
            // Every pass starts with both panes' main series showing their line and pointers,
            // whatever state they were left in before.
            line9.LinePen.Visible = true;
            line9.Pointer.Visible = true;
            // line12 is put back on the bottom axis with no custom horizontal axis; only line12
            // gets this reset, line9 does not.
            line12.HorizAxis = HorizontalAxis.Bottom;
            line12.CustomHorizAxis = null;
            line12.LinePen.Visible = true;
            line12.Pointer.Visible = true;

            // First indicator pane: MACD and the two-line indicators (STOCHF, AROON) also use
            // line10, and MACD adds bar3D1.
            switch (firstIndState)
            {
                case ContextBase.IndicatorType.indRSI:
                    DisplayRSI(this.line9, reqDate, true);
                    break;

                case ContextBase.IndicatorType.indMACD:
                    DisplayMACD(this.line9, this.line10, this.bar3D1, reqDate, true);
                    break;

                case ContextBase.IndicatorType.indPPO:
                    DisplayPPO(this.line9, reqDate, true);
                    break;

                // CCI, ULTOSC, STOCHF, AROON, AROONOSC and WilliamsR need high and low rows and
                // are skipped when either array is null.
                case ContextBase.IndicatorType.indCCI:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayCCI(this.line9, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    break;

                case ContextBase.IndicatorType.indROC:
                    DisplayROC(this.line9, reqDate, true);
                    break;

                case ContextBase.IndicatorType.indULTOSC:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayULTOSC(this.line9, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    break;

                case ContextBase.IndicatorType.indTRIX:
                    DisplayTRIX(this.line9, reqDate, true);
                    break;

                case ContextBase.IndicatorType.indSTOCHF:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayStochasticFast(this.line9, this.line10, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    break;

                case ContextBase.IndicatorType.indAROON:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayAROON(this.line9, this.line10, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    break;

                case ContextBase.IndicatorType.indAROONOSC:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayAROONOSC(this.line9, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    break;

                case ContextBase.IndicatorType.indWilliamsR:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayWilliamsR(this.line9, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, true);
                    break;

                // PMI takes four bar series and no DataRow inputs; the bars are passed in the
                // order bar2, bar1, bar3, bar4.
                case ContextBase.IndicatorType.indPMI:
                    DisplayPMI(this.line9, this.bar2, this.bar1, this.bar3, this.bar4, true);
                    break;

                case ContextBase.IndicatorType.indNone:
                default:
                    break;

            }

            // The second indicator pane mirrors the first, using line12, line13 and bar3D2 with
            // isFirst false.
            switch (secondIndState)
            {
                case ContextBase.IndicatorType.indRSI:
                    DisplayRSI(this.line12, reqDate, false);
                    break;

                case ContextBase.IndicatorType.indMACD:
                    DisplayMACD(this.line12, this.line13, this.bar3D2, reqDate, false);
                    break;

                case ContextBase.IndicatorType.indPPO:
                    DisplayPPO(this.line12, reqDate, false);
                    break;

                case ContextBase.IndicatorType.indCCI:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayCCI(this.line12, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    break;

                case ContextBase.IndicatorType.indROC:
                    DisplayROC(this.line12, reqDate, false);
                    break;

                case ContextBase.IndicatorType.indULTOSC:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayULTOSC(this.line12, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    break;

                case ContextBase.IndicatorType.indTRIX:
                    DisplayTRIX(this.line12, reqDate, false);
                    break;

                case ContextBase.IndicatorType.indSTOCHF:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayStochasticFast(this.line12, this.line13, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    break;

                case ContextBase.IndicatorType.indAROON:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayAROON(this.line12, this.line13, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    break;

                case ContextBase.IndicatorType.indAROONOSC:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayAROONOSC(this.line12, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    break;

                case ContextBase.IndicatorType.indWilliamsR:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayWilliamsR(this.line12, reqDate, reqHighDate, reqCloseValue, reqHighValue, reqLowValue, false);
                    break;

                // PMI for the second pane gets bar6, bar5, bar7, bar8 in that order, following the
                // same pattern as the first pane.
                case ContextBase.IndicatorType.indPMI:
                    DisplayPMI(this.line12, this.bar6, this.bar5, this.bar7, this.bar8, false);
                    break;

                case ContextBase.IndicatorType.indNone:
                default:
                    break;

            }

        }

  
        /// <summary>
        /// Displays the TRIX Indicator
        /// </summary>
        /// <param name="lineTRIX">Display component</param>
        /// <param name="reqDate">Dates</param>
        private void DisplayTRIX(Line lineTRIX, DataRow[] reqDate, bool isFirst)
        {
            //TRIX(inClosePrice, inStartIdx, inEndIdx, inTimePeriod, out outBegIdx, out outNBElement, outRealTRIX )

            int startIdx = 0;
            // Reads the whole of line15 as input, from startIdx 0 to endIdx, the last index of its
            // Y values; for example 0 to 249 for 250 points.
            int endIdx = this.line15.YValues.Count - 1;
            double[] closes = this.line15.YValues.Value;
            double[] inClosePrice = new double[this.line15.YValues.Count];
            // Only Count values are copied, into an array of exactly that length, so the input
            // holds just the points line15 reports even if its Value array is longer.
            System.Array.Copy(closes, inClosePrice, this.line15.YValues.Count);
            // The period comes from the first parameter control of the chosen pane, converted to
            // int.
            int timePeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;

            //Output arguments
            int outBegIdx = 0;
            int outNBElement = 0;
            // The output buffer has one slot per input point, which is the most results the input
            // range can yield.
            double[] outRealTRIX = new double[this.line15.YValues.Count];


            //calling TRIX
            Core.RetCode retCode = TicTacTec.TA.Library.Core.Trix(startIdx, endIdx, inClosePrice, timePeriod,
                out outBegIdx, out outNBElement, outRealTRIX);

            //processing output
            if (retCode == Core.RetCode.Success)
            {
                //prepare all the temporary variables needed
                int indx = 0;
                // Result k belongs to input point outBegIdx + k, so the loop starts at outBegIdx
                // on line15's X values and stops adding once outNBElement results are used. For
                // 250 closes with outBegIdx 40 and outNBElement 210, X values 40 to 249 receive
                // results 0 to 209.
                int xValuesCount = this.line15.XValues.Count;

                //merging data
                for (int i = outBegIdx; i < xValuesCount; i++)
                {
                    if (indx < outNBElement)
                    {
                        lineTRIX.Add(this.line15.XValues[i], outRealTRIX[indx]);
                        indx++;
                    }
                }
            }

            // activate the serie
            if (lineTRIX.XValues.Count > 0)
            {
                // The title and activation are applied only if the series holds points, so a
                // failed calculation leaves its Active state untouched. The title combines
                // GetFrequencyName's result with the period, e.g. "TRIX <frequency> 14".
                lineTRIX.Title = string.Format("TRIX {0} {1}", GetFrequencyName(), timePeriod);
                lineTRIX.Active = true;
                // isFirst picks the pane axis: axis2 for the first indicator, axis3 for the
                // second.
                if (isFirst)
                    axis2.Title.Caption = "TRIX";
                else
                    axis3.Title.Caption = "TRIX";
            }
        }

         /// <summary>
        /// Displays the AROON Indicator
        /// </summary>
        /// <param name="lineDOWN">Down Side Display component</param>
        /// <param name="lineUP">Up Side Display Component</param>
        /// <param name="reqDate">Dates</param>
        /// <param name="reqHightValue">High values</param>
        /// <param name="reqLowValue">Low values</param>
        private void DisplayAROON(Line lineDOWN, Line lineUP, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            //AROON(inHigh, inLow, inStartIdx, inEndIdx, inTimePeriod, out outBegIdx, out outNBElement, outAroonDown, outAroonUp)
                       
            int i = 0;
            // Builds aligned inputs from the DataRow arrays. Close values are indexed together
            // with reqDate, while high and low values are indexed with reqHighDate, so a row
            // counts only when its date appears in both.
            string caption = null;
            string close = null;
            string high = null;
            string low = null;
            List<DateTime> dates = new List<DateTime>();
            List<double> closeValues = new List<double>();
            List<double> highValues = new List<double>();
            List<double> lowValues = new List<double>();
            int j = 0;
            // lastHighDate is the upper bound of the next search in reqHighDate. It only moves
            // downward, so when both arrays share the same order, matched dates are found in one
            // downward sweep.
            int lastHighDate = reqHighDate.Length - 1;

            //prepare data
            //parse backwords since the data is stored in inverse order
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                //get current value
                caption = (string)(reqDate[i])["value"];

                //check if the date is valid
                if (CommonFunctions.ValidateDate(caption))
                {
                    // Each valid date is searched in reqHighDate from the current bound down to
                    // index 0; a date with no match leaves the bound where it was.
                    DateTime chartCaption = Convert.ToDateTime(caption);

                    //search through high values
                    for (int k = lastHighDate; k >= 0; k--)
                    {
                        //make sure we are looking for the same date value
                        if (DateTime.Compare(Convert.ToDateTime((string)(reqHighDate[k])["value"]), chartCaption) == 0)
                        {
                            //get current value
                            close = (string)(reqCloseValue[i])["value"];
                            // close is read at i (the reqDate position) but high and low at k (the
                            // matched reqHighDate position). This keeps the three values on the
                            // same date even when the two date arrays differ in length.
                            high = (string)(reqHightValue[k])["value"];
                            low = (string)(reqLowValue[k])["value"];

                            //parse target
                            if (CommonFunctions.ValidateValue(close) && CommonFunctions.ValidateValue(high) && CommonFunctions.ValidateValue(low))
                            {
                                //store the results
                                dates.Add(chartCaption);
                                // The four lists grow together, one entry per date whose close,
                                // high and low all pass ValidateValue, so index n in each list
                                // refers to the same date.
                                closeValues.Add(Convert.ToDouble(close));
                                highValues.Add(Convert.ToDouble(high));
                                lowValues.Add(Convert.ToDouble(low));
                                j++;
                            }
                            //reduce the size of searvh, this method speeds up the prepation
                            lastHighDate = k - 1;
                            // After a match the bound drops to k - 1, even if the values were
                            // rejected, and the inner search stops. Example: reqDate holds D3, D2,
                            // D1 at 0..2 and reqHighDate holds D3, D1 at 0..1. At i=2, D1 matches
                            // at k=1 and the bound becomes 0. At i=1, D2 is not found and the
                            // bound stays 0. At i=0, D3 matches at k=0, giving dates D1, D3.
                            break;
                        }
                    }
                }
            }

            //transform the arrays to be able to pass arguments
            DateTime[] req_dates = dates.ToArray();
            // The lists run in the reverse of the DataRow order, since the outer loop went from
            // the last row back to the first.
            double[] req_highValues = highValues.ToArray();
            double[] req_lowValues = lowValues.ToArray();
            double[] req_closeValues = closeValues.ToArray();

            //RUN THE INDICATOR
            //Input args
            int startIdx = 0;
            // endIdx is the last matched row; with no matched rows it is -1 and the Core call gets
            // an empty range.
            int endIdx = req_closeValues.Length - 1;
            int timePeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;

            //Output args
            int outBegIdx = 0;
            int outNBElement = 0;
            // Both output buffers hold one slot per matched row.
            double[] outAroonDown = new double[req_closeValues.Length];
            double[] outAroonUp = new double[req_closeValues.Length];

            //run the indicator
            Core.RetCode retCode = TicTacTec.TA.Library.Core.Aroon(startIdx, endIdx, req_highValues, req_lowValues, timePeriod,
               out outBegIdx, out outNBElement, outAroonDown, outAroonUp);


            //processing output
            if (retCode == Core.RetCode.Success)
            {
                // pass indexes the results; result pass belongs to matched row outBegIdx + pass,
                // so each value is paired with req_dates at that position.
                int pass = 0;
                j = 0;
                // OldHighDate equals the number of matched rows, so i runs from outBegIdx to the
                // last row. Example: 30 rows with outBegIdx 14 and outNBElement 16 plot results 0
                // to 15 at req_dates[14] to req_dates[29].
                int OldHighDate = endIdx + 1;
                i = outBegIdx;

                //loop through outputed results
                for (; i < OldHighDate; i++)
                {
                    if (pass < outNBElement)
                    {
                        // Down and up values go to separate series at the same date, so both lines
                        // share their X positions.
                        lineDOWN.Add(req_dates[i], outAroonDown[pass]);
                        lineUP.Add(req_dates[i], outAroonUp[pass]);
                        pass++;
                    }
                }
            }

            // activate the serie
            if (lineDOWN.XValues.Count > 0)
            {
                // Each series is titled and activated on its own, and only when it received
                // points.
                lineDOWN.Title = string.Format("AROON Down {0} {1}", GetFrequencyName(), timePeriod);
                lineDOWN.Active = true;
            }

            // activate the serie
            if (lineUP.XValues.Count > 0)
            {
                lineUP.Title = string.Format("AROON Up {0} {1}", GetFrequencyName(), timePeriod);
                lineUP.Active = true;
            }

            // The axis caption is set even when neither series received points, unlike the other
            // indicators here.
            if (isFirst)
                axis2.Title.Caption = "AROON";
            else
                axis3.Title.Caption = "AROON";

        }

        /// <summary>
        /// Displays the AROONOSC Indicator
        /// </summary>
        /// <param name="lineAROONOSC">AROONOSC Display component</param>
        /// <param name="reqDate">Dates</param>
        /// <param name="reqHightValue">High values</param>
        /// <param name="reqLowValue">Low values</param>
        private void DisplayAROONOSC(Line lineAROONOSC, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            //AROONOSC(inHigh, inLow, inStartIdx, inEndIdx, inTimePeriod, out outBegIdx, out outNBElement, outReal)
           
            int i = 0;
            // Prepares the same matched date, close, high and low lists as DisplayAROON, but feeds
            // only high and low to AroonOsc and draws a single series.
            string caption = null;
            string close = null;
            string high = null;
            string low = null;
            List<DateTime> dates = new List<DateTime>();
            List<double> closeValues = new List<double>();
            List<double> highValues = new List<double>();
            List<double> lowValues = new List<double>();
            int j = 0;
            // This search bound into reqHighDate moves down after each match, so later dates are
            // looked for only below it.
            int lastHighDate = reqHighDate.Length - 1;

            //prepare data
            //parse backwords since the data is stored in inverse order
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                //get current value
                caption = (string)(reqDate[i])["value"];

                //check if the date is valid
                if (CommonFunctions.ValidateDate(caption))
                {
                    // Dates that fail ValidateDate are skipped entirely and never matched.
                    DateTime chartCaption = Convert.ToDateTime(caption);

                    //search through high values
                    for (int k = lastHighDate; k >= 0; k--)
                    {
                        //make sure we are looking for the same date value
                        if (DateTime.Compare(Convert.ToDateTime((string)(reqHighDate[k])["value"]), chartCaption) == 0)
                        {
                            //get current value
                            close = (string)(reqCloseValue[i])["value"];
                            // close follows reqDate's index i; high and low follow the matched
                            // index k.
                            high = (string)(reqHightValue[k])["value"];
                            low = (string)(reqLowValue[k])["value"];

                            //parse target
                            if (CommonFunctions.ValidateValue(close) && CommonFunctions.ValidateValue(high) && CommonFunctions.ValidateValue(low))
                            {
                                //store the results
                                dates.Add(chartCaption);
                                closeValues.Add(Convert.ToDouble(close));
                                highValues.Add(Convert.ToDouble(high));
                                lowValues.Add(Convert.ToDouble(low));
                                j++;
                            }
                            //reduce the size of searvh, this method speeds up the prepation
                            lastHighDate = k - 1;
                            // Leaves the inner search at the first matching date; reqHighDate
                            // entries above k are not looked at again.
                            break;
                        }
                    }
                }
            }

            //transform the arrays to be able to pass arguments
            DateTime[] req_dates = dates.ToArray();
            double[] req_highValues = highValues.ToArray();
            double[] req_lowValues = lowValues.ToArray();
            double[] req_closeValues = closeValues.ToArray();

            //RUN THE INDICATOR
            //AROONOSC(inHigh, inLow, inStartIdx, inEndIdx, inTimePeriod, out outBegIdx, out outNBElement, outReal)
            //Input args
            int startIdx = 0;
            // The range covers all matched rows; closeValues only supplies the length here, which
            // equals the count of the high and low lists.
            int endIdx = req_closeValues.Length - 1;
            int timePeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            
            //Output args
            int outBegIdx = 0;
            int outNBElement = 0;
            // One output slot per matched row.
            double[] outReal = new double[req_closeValues.Length];

            //run the indicator
            Core.RetCode retCode = TicTacTec.TA.Library.Core.AroonOsc(startIdx, endIdx, req_highValues, req_lowValues, timePeriod,
               out outBegIdx, out outNBElement, outReal);


            //processing output
            if (retCode == Core.RetCode.Success)
            {
                int pass = 0;
                j = 0;
                // Result pass is drawn at req_dates[outBegIdx + pass]; the loop ends at the last
                // matched row or when outNBElement results are used, whichever comes first.
                int OldHighDate = endIdx + 1;
                i = outBegIdx;

                //loop through outputed results
                for (; i < OldHighDate; i++)
                {
                    if (pass < outNBElement)
                    {
                        // The oscillator gives one value per date, plotted on lineAROONOSC against
                        // the matched date rather than line15's X values.
                        lineAROONOSC.Add(req_dates[i], outReal[pass]);
                        pass++;
                    }
                }
            }

            // activate the serie
            if (lineAROONOSC.XValues.Count > 0)
            {
                // The title carries GetFrequencyName's result and the period, and the pane caption
                // is set only when points were added.
                lineAROONOSC.Title = string.Format("AROONOSC {0} {1}", GetFrequencyName(), timePeriod);
                lineAROONOSC.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "AROONOSC";
                else
                    axis3.Title.Caption = "AROONOSC";
            }
        }

        /// <summary>
        /// Displays the Ultimate Oscillator Indicator
        /// </summary>
        /// <param name="lineULTOSC">Display component</param>
        /// <param name="reqDate">Dates</param>
        /// <param name="reqHightValue">High values</param>
        /// <param name="reqCloseValue">Close values</param>
        /// <param name="reqLowValue">Low values</param>
        private void DisplayULTOSC(Line lineULTOSC, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            //ULTOSC(inHigh, inLow, inClose, inStartIdx, inEndIdx, inTimePeriod1, inTimePeriod2, inTimePeriod3, 
            //out outBegIdx, out outNBElement, outReal)
            
            int i = 0;
            // Builds matched inputs the same way as the AROON methods, then passes high, low and
            // close together to UltOsc with three periods.
            string caption = null;
            string close = null;
            string high = null;
            string low = null;
            List<DateTime> dates = new List<DateTime>();
            List<double> closeValues = new List<double>();
            List<double> highValues = new List<double>();
            List<double> lowValues = new List<double>();
            int j = 0;
            int lastHighDate = reqHighDate.Length - 1;

            //prepare data
            //parse backwords since the data is stored in inverse order
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                //get current value
                caption = (string)(reqDate[i])["value"];

                //check if the date is valid
                if (CommonFunctions.ValidateDate(caption))
                {
                    DateTime chartCaption = Convert.ToDateTime(caption);

                    //search through high values
                    for (int k = lastHighDate; k >= 0; k--)
                    {
                        //make sure we are looking for the same date value
                        if (DateTime.Compare(Convert.ToDateTime((string)(reqHighDate[k])["value"]), chartCaption) == 0)
                        {
                            //get current value
                            close = (string)(reqCloseValue[i])["value"];
                            // High and low use the reqHighDate index k and close uses the reqDate
                            // index i, tying all three to the matched date.
                            high = (string)(reqHightValue[k])["value"];
                            low = (string)(reqLowValue[k])["value"];

                            //parse target
                            if (CommonFunctions.ValidateValue(close) && CommonFunctions.ValidateValue(high) && CommonFunctions.ValidateValue(low))
                            {
                                //store the results
                                dates.Add(chartCaption);
                                closeValues.Add(Convert.ToDouble(close));
                                highValues.Add(Convert.ToDouble(high));
                                lowValues.Add(Convert.ToDouble(low));
                                j++;
                            }
                            //reduce the size of searvh, this method speeds up the prepation
                            lastHighDate = k-1;
                            // Stops at the first match; the bound set just before keeps later
                            // searches below k.
                            break;
                        }
                    }
                }
            }

            //transform the arrays to be able to pass arguments
            DateTime[] req_dates = dates.ToArray();
            double[] req_highValues = highValues.ToArray();
            double[] req_lowValues = lowValues.ToArray();
            double[] req_closeValues = closeValues.ToArray();

            //RUN THE INDICATOR
            //ULTOSC(inHigh, inLow, inClose, inStartIdx, inEndIdx, inTimePeriod1, inTimePeriod2, inTimePeriod3, 
            //out outBegIdx, out outNBElement, outReal)
            //Input args
            int startIdx = 0;
            int endIdx = req_closeValues.Length - 1;
            // The three periods come from the first, second and third parameter controls of the
            // chosen pane, each converted to int.
            int timePeriod1 = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int timePeriod2 = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            int timePeriod3 = isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value;

            //Output args
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[this.line15.YValues.Count];

            //run the indicator
            Core.RetCode retCode = TicTacTec.TA.Library.Core.UltOsc(startIdx, endIdx, req_highValues, req_lowValues, req_closeValues, timePeriod1, timePeriod2, timePeriod3,
               out outBegIdx, out outNBElement, outReal);


            //processing output
            if (retCode == Core.RetCode.Success)
            {
                int pass = 0;
                j = 0;
                // Walks the matched rows from outBegIdx up to endIdx, pairing result pass with
                // req_dates[outBegIdx + pass].
                int OldHighDate = endIdx + 1;
                i = outBegIdx;

                //loop through outputed results
                for (; i < OldHighDate; i++)
                {
                    if (pass < outNBElement)
                    {
                        // Points are plotted against matched dates, not against line15's X values.
                        lineULTOSC.Add(req_dates[i], outReal[pass]);
                        pass++;
                    }
                }
            }

            // activate the serie
            if (lineULTOSC.XValues.Count > 0)
            {
                // The title lists all three periods, e.g. "ULTOSC <frequency> 7,14,28" for periods
                // 7, 14 and 28.
                lineULTOSC.Title = string.Format("ULTOSC {0} {1},{2},{3}", GetFrequencyName(), timePeriod1, timePeriod2, timePeriod3);
                lineULTOSC.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "ULTOSC";
                else
                    axis3.Title.Caption = "ULTOSC";
            }
        }
        
        /// <summary>
        /// Displays the ROC Indicator
        /// </summary>
        /// <param name="lineROC">Display component</param>
        /// <param name="reqDate">Dates</param>
        private void DisplayROC(Line lineROC, DataRow[] reqDate, bool isFirst)
        {
            //ROC(inClosePrice, inStartIdx, inEndIdx, inTimePeriod, out outBegIdx, out outNBElement, outReal)

            //Input arguments
            int startIdx = 0;
            // Uses line15's full Y range as closing prices, exactly as DisplayTRIX does.
            int endIdx = this.line15.YValues.Count - 1;
            double[] closes = this.line15.YValues.Value;
            double[] inClosePrice = new double[this.line15.YValues.Count];
            // Copying into a Count-length array keeps the input to the points the series reports.
            System.Array.Copy(closes, inClosePrice, this.line15.YValues.Count);
            // The period comes from the chosen pane's first parameter control.
            int timePeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;


            //Output arguments
            int outBegIdx = 0;
            int outNBElement = 0;
            // One output slot per input point.
            double[] outReal = new double[this.line15.YValues.Count];


            //calling ROC
            Core.RetCode retCode = TicTacTec.TA.Library.Core.Roc(startIdx, endIdx, inClosePrice, timePeriod,
				out outBegIdx, out outNBElement, outReal);

            //processing output
            if (retCode == Core.RetCode.Success)
            {
                //prepare all the temporary variables needed
                int indx = 0;
                int xValuesCount = this.line15.XValues.Count;

                //merging data
                for (int i = outBegIdx; i < xValuesCount; i++)
                {
                    // Result indx is drawn at line15's X value at index outBegIdx + indx, so ROC
                    // lines up with the price points it was computed from.
                    if (indx < outNBElement)
                    {
                        lineROC.Add(this.line15.XValues[i], outReal[indx]);
                        indx++;
                    }
                }
            }

            // activate the serie
            if (lineROC.XValues.Count > 0)
            {
                // The title, activation and axis caption are applied only when results were added.
                lineROC.Title = string.Format("ROC {0} {1}", GetFrequencyName(), timePeriod);
                lineROC.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "ROC";
                else
                    axis3.Title.Caption = "ROC";
            }
        }

        /// <summary>
        /// Displays the PPO Indicator
        /// </summary>
        /// <param name="linePPO">PPO Display component</param>
        /// <param name="reqDate">Dates</param>
        private void DisplayPPO(Line linePPO, DataRow[] reqDate, bool isFirst)
        {
            //PPO(inClosePrice, inStartIdx, inEndIdx, inFastPeriod, inSlowPeriod, inMAType, out outBegIdx, out outNBElement, outReal)

            //Input arguments
            int startIdx = 0;
            // The input is line15's Y values from index 0 to the last point.
            int endIdx = this.line15.YValues.Count - 1;
            double[] closes = this.line15.YValues.Value;
            double[] inClosePrice = new double[this.line15.YValues.Count];
            System.Array.Copy(closes, inClosePrice, this.line15.YValues.Count);
            // The fast and slow periods come from the chosen pane's first and second parameter
            // controls.
            int fastPeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int slowPeriod = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            // The third parameter control's integer value is cast directly to Core.MAType, so it
            // selects the moving-average type by its enum value.
            TicTacTec.TA.Library.Core.MAType mode = (TicTacTec.TA.Library.Core.MAType)(isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value);


            //Output arguments
            int outBegIdx = 0;
            int outNBElement = 0;
            // The output buffer is sized to the input length.
            double[] outReal = new double[this.line15.YValues.Count];


            //calling PPO
            Core.RetCode retCode = TicTacTec.TA.Library.Core.Ppo(startIdx, endIdx, inClosePrice, fastPeriod, slowPeriod, mode,
				out outBegIdx, out outNBElement, outReal);
            //processing output
            if (retCode == Core.RetCode.Success)
            {
                //prepare all the temporary variables needed
                int indx = 0;
                int xValuesCount = this.line15.XValues.Count;

                //merging data
                for (int i = outBegIdx; i < xValuesCount; i++)
                {
                    // Result indx is plotted at line15's X value at index outBegIdx + indx until
                    // outNBElement results are placed.
                    if (indx < outNBElement)
                    {
                        linePPO.Add(this.line15.XValues[i], outReal[indx]);
                        indx++;
                    }
                }
            }

            // activate the serie
            if (linePPO.XValues.Count > 0)
            {
                // The title shows both periods and the MAType as its integer, e.g. "PPO
                // <frequency> 12,26,0" for fast 12, slow 26 and type value 0.
                linePPO.Title = string.Format("PPO {0} {1},{2},{3}", GetFrequencyName(), fastPeriod, slowPeriod, (int)mode);
                linePPO.Active = true;
                if (isFirst)
                    axis2.Title.Caption = "PPO";
                else
                    axis3.Title.Caption = "PPO";
            }
        }
        
        #endregion Private Methods

    }
}
