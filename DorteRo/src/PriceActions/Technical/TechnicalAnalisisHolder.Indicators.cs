/*
 * Computes technical indicators with the TA-Lib Core routines and plots them into TeeChart series
 * on the chart's lower panes. MACD and RSI take their closes straight from the points already in
 * the line15 series. Stochastic Fast, CCI and Williams %R first join a date/close row set to a
 * date/high/low row set by matching dates, and then map each output back to its date. The TA-Lib
 * methods read their periods from the firstIndPrm or secondIndPrm controls, chosen by isFirst, and
 * caption axis2 or axis3 to match. DisplayPMI instead writes defaults into those controls, then
 * loads weekly closes from a request manager. It turns them into smoothed weekly returns, converts
 * those to z-scores, and draws them as stacked colour bands.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using System.Data.SQLite;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using DorteRo.Properties;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using TicTacTec.TA.Library;

namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalAnalisisHolder : BaseHolderControl
    {
        #region Technical Indicator
                /// <summary>
                /// Plots MACD, signal and histogram for the closes in line15; the caller passes
                /// empty series and this method only appends to them.
                /// </summary>
                private void DisplayMACD(Steema.TeeChart.Styles.Line lineMACD, Steema.TeeChart.Styles.Line lineSignal, Steema.TeeChart.Styles.Bar3D histogram, DataRow[] reqDate, bool isFirst)
                {

                       int nBegIdx = 0;
                       // The input range covers every point in line15, so nEndIdx is Count-1; with
                       // an empty series it is -1 and TA-Lib returns a non-success code, so
                       // nothing is plotted.
                       int nEndIdx = line15.YValues.Count-1;
                        double[] close =(double[]) line15.YValues.Value;
                        // Copies exactly Count entries into an array of that length, so the array
                        // handed to TA-Lib matches the 0..nEndIdx range whatever the length of the
                        // Value array behind line15.
                        double[] close1 = new double[line15.YValues.Count];
                        Array.Copy(close, close1, line15.YValues.Count);
                        

                        // Parameter slot 1 is the fast EMA, slot 2 the slow EMA and slot 3 the
                        // signal period; each Value is unboxed with (int), so a control holding a
                        // non-int value makes the cast throw.
                        int nbFastEMAPeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
                        int nbSlowEMAPeriod = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
                        int nbSignalPeriod = isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value;

                      
                        int outBegIdx = 0;
                        int outNBElement = 0;
                        // Outputs are sized to the full input; TA-Lib fills only the first
                        // outNBElement entries, starting at output index 0.
                        double[] outputMACD = new double[line15.YValues.Count];
                        double[] outputMACDSignal =new double[line15.YValues.Count];
                        double[] outputMACDHist = new double[line15.YValues.Count];
                        Core.RetCode retCode = Core.Macd(nBegIdx, nEndIdx, close1, nbFastEMAPeriod, nbSlowEMAPeriod, nbSignalPeriod, out outBegIdx, out outNBElement, outputMACD, outputMACDSignal, outputMACDHist);
                        if (retCode == Core.RetCode.Success)
                        {
                            int j = -1;
                            int i = 0;
                            // Output index i corresponds to input index outBegIdx + i, so the walk
                            // starts at outBegIdx on the X axis. For example, if outBegIdx is 33,
                            // outputMACD[0] plots at line15.XValues[33].
                            for (int iEnd = line15.XValues.Count, iBeg = outBegIdx; iBeg < iEnd; iBeg++)
                            {
                                // Stops adding once all outNBElement results are used, even if X
                                // values remain.
                                if (i < outNBElement)
                                {
                                    lineMACD.Add(line15.XValues[iBeg], outputMACD[i]);
                                    lineSignal.Add(line15.XValues[iBeg], outputMACDSignal[i]);
                                    histogram.Add(line15.XValues[iBeg], outputMACDHist[i]);
                                    i++;
                                }
                            }
                        }
                        // Styling and activation happen only when at least one point was produced,
                        // so a failed or too-short calculation leaves the series inactive and the
                        // axis caption unchanged.
                        if (lineMACD.XValues.Count > 0)
                        {
                            // Histogram bars at or below zero are red and positive bars green, set
                            // per point after all bars exist.
                            for (int iHist = 0; iHist < histogram.Count; iHist++)
                                histogram.Colors[iHist] = histogram.YValues[iHist] <= 0 ? Color.Red : Color.Green;
                            // The title shows the frequency name and the three periods, e.g. "MACD
                            // <freq> 12,26,9".
                            lineMACD.Title = String.Format("MACD {0} {1},{2},{3}", new object[] { GetFrequencyName(), nbFastEMAPeriod, nbSlowEMAPeriod, nbSignalPeriod });
                            lineSignal.Title = "MACD Signal";
                            lineMACD.Active = true;
                            lineSignal.Active = true;
                            histogram.Active = true;
                            lineSignal.Active = true;
                            // The first indicator slot is drawn against axis2 and the second
                            // against axis3.
                            if (isFirst)
                                axis2.Title.Caption = "MACD";
                            else
                                axis3.Title.Caption = "MACD";
                        }
                    }
                /// <summary>
                /// Plots Fast %K and Fast %D from two row sets joined on date: reqDate with
                /// reqCloseValue share indexes, and reqHighDate shares indexes with reqHightValue
                /// and reqLowValue.
                /// </summary>
                private void DisplayStochasticFast(Steema.TeeChart.Styles.Line lineFastK, Steema.TeeChart.Styles.Line lineFastD, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
                {
                    int i = 0;

                    string sDate = null, cloVal = null, highVal = null, lowVal = null;
                    // j marks where the next search in the high/low rows starts; it only moves
                    // downward, so each high/low row is matched at most once.
                    int j = reqHighDate.Length-1;
                    i = reqDate.Length -1;

                    List<DateTime> dat = new List<DateTime>();
                    List<double> close = new List<double>();
                    List<double> high = new List<double>();
                    List<double> low = new List<double>();
                    int matchedCount = 0;
                    // Walks the close rows from last to first, so the joined lists are in the
                    // reverse of the rows' order.
                    for (; i >= 0; i--)
                    {
                        sDate = (string)reqDate[i]["value"];
                            if (CommonFunctions.ValidateDate(sDate))
                            {
                                DateTime date = Convert.ToDateTime(sDate);
                                // Scans the high/low rows downward from j for the first row whose
                                // date equals the close row's date. If no row matches, j is left
                                // unchanged and the close row is skipped.
                                for (int iHigh = j; iHigh >= 0; iHigh--)
                                {
                                    if (CommonFunctions.ValidateDate((string)reqHighDate[iHigh]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[iHigh]["value"]), date) == 0)
                                    {
                                        // The close comes from index i and the high and low from
                                        // iHigh, which pairs values from the two row sets by date
                                        // rather than by position.
                                        cloVal = (string)reqCloseValue[i]["value"];
                                        highVal = (string)reqHightValue[iHigh]["value"];
                                        lowVal = (string)reqLowValue[iHigh]["value"];
                                        // A row whose close, high or low fails validation is
                                        // dropped, but its high/low row is still used up by the j
                                        // update below.
                                        if (CommonFunctions.ValidateValue(cloVal) && CommonFunctions.ValidateValue(highVal) && CommonFunctions.ValidateValue(lowVal))
                                        {
                                            dat.Add(date);
                                            close.Add(Convert.ToDouble(cloVal));
                                            high.Add(Convert.ToDouble(highVal));
                                            low.Add(Convert.ToDouble(lowVal));
                                            matchedCount++;
                                        }
                                        // The next search starts just below the matched row; this
                                        // assumes both row sets list dates in the same order,
                                        // otherwise later dates are missed.
                                        j = iHigh - 1;
                                        break;
                                    }

                                }
                            }
                        
                    }
                            DateTime[] date1 = dat.ToArray();
                            double[] high1 = high.ToArray();
                            double[] low1 = low.ToArray();
                            double[] close1 = close.ToArray();


                            
                            int nBegIdx = 0;
                            int nEndIdx = close1.Length - 1;
                            // Slot 1 is the Fast-K period and slot 2 the Fast-D period; slot 3
                            // holds an integer that is cast directly to the TA-Lib moving-average
                            // type.
                            int nbfastKPeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
                            int nbfastDPeriod = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
                            TicTacTec.TA.Library.Core.MAType fastD_MAType = (TicTacTec.TA.Library.Core.MAType)(isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value);
                        
                            int outBegIdx = 0, outNBElement = 0;
                            // Both outputs are sized to the joined input length, the most TA-Lib
                            // can write.
                            double[] fastK = new double[close1.Length], fastD = new double[close1.Length];

                            // With no joined rows, nEndIdx is -1 and the call does not succeed, so
                            // no points are added.
                            Core.RetCode retCode = Core.StochF(nBegIdx, nEndIdx, high1, low1, close1, nbfastKPeriod, nbfastDPeriod, fastD_MAType, out outBegIdx, out outNBElement, fastK, fastD);

                            if (retCode == Core.RetCode.Success)
                            {
                                // j and matchedCount are reused: j now indexes the outputs and
                                // matchedCount becomes the input length.
                                j = 0;
                                matchedCount = nEndIdx + 1;
                                for (i = outBegIdx; i < matchedCount; i++)
                                {
                                    if (j < outNBElement)
                                    {
                                        // Output j belongs to joined index outBegIdx + j, so the
                                        // date comes from date1[i]; if outBegIdx is 6, fastK[0]
                                        // plots at date1[6].
                                        lineFastK.Add(date1[i], fastK[j]);
                                        lineFastD.Add(date1[i], fastD[j]);
                                        j++;
                                    }
                                }
                            }
                            // Each line is titled and activated on its own, only when it received
                            // points.
                            if (lineFastK.XValues.Count > 0)
                            {
                                lineFastK.Title = String.Format("Fast-K {0} {1}", new object[] { GetFrequencyName(), nbfastKPeriod });
                                lineFastK.Active = true;
                            }
                            if (lineFastD.XValues.Count > 0)
                            {
                                lineFastD.Title = String.Format("Fast-D {0} {1}", new object[] { GetFrequencyName(), nbfastDPeriod });
                                lineFastD.Active = true;
                            }
                            // Unlike the other indicators, the axis caption is set even when no
                            // points were plotted.
                            if (isFirst)
                                axis2.Title.Caption = "Stochastic Fast";
                            else
                                axis3.Title.Caption = "Stochastic Fast";
                        

                }
                
                /// <summary>
                /// Plots RSI for the closes in line15, using the same input copy and output
                /// alignment as DisplayMACD.
                /// </summary>
                private void DisplayRSI(Steema.TeeChart.Styles.Line lineRSI, DataRow[] reqDate, bool isFirst)
                {
                        int nBegIdx = 0;
                        int nEndIdx = line15.YValues.Count-1;
                        double[] close = (double[])line15.YValues.Value;
                        double[] close1 = new double[line15.YValues.Count];
                        // The input array holds exactly Count closes, matching nEndIdx = Count-1.
                        Array.Copy(close, close1, line15.YValues.Count);
                        
                        
                        // Slot 1 holds the RSI period.
                        int nbPeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
                        int outBegIdx = 0; int outNBElement = 0;
                        double[] output = new double[line15.YValues.Count];

                     
                       
                        Core.RetCode retCode = Core.Rsi(nBegIdx, nEndIdx, close1, nbPeriod, out outBegIdx, out outNBElement, output);
                        int j = 0;
                        if (retCode == Core.RetCode.Success)
                        {
                            // Output j is plotted at line15.XValues[outBegIdx + j]; points before
                            // outBegIdx have no RSI value and are not added.
                            for (int iEnd = line15.XValues.Count, iBeg = outBegIdx; iBeg < iEnd; iBeg++)
                            {
                                if (j < outNBElement)
                                {
                                    lineRSI.Add(line15.XValues[iBeg], output[j]);
                                    j++;
                                }
                            }
                        }
                        // Title and caption are set only when RSI produced points.
                        if (lineRSI.XValues.Count > 0)
                        {
                            lineRSI.Title = String.Format("RSI {0} {1}", new object[] { GetFrequencyName(), nbPeriod });
                            lineRSI.Active = true;
                            if (isFirst)
                                axis2.Title.Caption = "RSI";
                            else
                                axis3.Title.Caption = "RSI";
                        }
                    }
                    
                /// <summary>
                /// Plots CCI from the same date-joined close/high/low data that
                /// DisplayStochasticFast builds; see that method for the join rules.
                /// </summary>
                private void DisplayCCI(Steema.TeeChart.Styles.Line lineCCI, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
                {
                    int i = 0;

                    string sDate = null, cloVal = null, highVal = null, lowVal = null;
                    // j tracks where the next search in the high/low rows starts, moving downward
                    // so each row is matched at most once.
                    int j = reqHighDate.Length - 1;
                    i = reqDate.Length - 1;

                    List<DateTime> dat = new List<DateTime>();
                    List<double> close = new List<double>();
                    List<double> high = new List<double>();
                    List<double> low = new List<double>();
                    int matchedCount = 0;
                    for (; i >= 0; i--)
                    {
                        sDate = (string)reqDate[i]["value"];
                        if (CommonFunctions.ValidateDate(sDate))
                            {
                                DateTime date = Convert.ToDateTime(sDate);
                                for (int iHigh = j; iHigh >= 0; iHigh--)
                                {
                                    // A close row is paired with the first high/low row, searching
                                    // downward from j, whose valid date equals its own.
                                    if (CommonFunctions.ValidateDate((string)reqHighDate[iHigh]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[iHigh]["value"]), date) == 0)
                                    {
                                        cloVal = (string)reqCloseValue[i]["value"];
                                        highVal = (string)reqHightValue[iHigh]["value"];
                                        lowVal = (string)reqLowValue[iHigh]["value"];
                                        if (CommonFunctions.ValidateValue(cloVal) && CommonFunctions.ValidateValue(highVal) && CommonFunctions.ValidateValue(lowVal))
                                        {
                                            dat.Add(date);
                                            close.Add(Convert.ToDouble(cloVal));
                                            high.Add(Convert.ToDouble(highVal));
                                            low.Add(Convert.ToDouble(lowVal));
                                            matchedCount++;
                                        }
                                        // The matched high/low row is consumed even when its
                                        // values fail validation and nothing is added.
                                        j = iHigh - 1;
                                        break;
                                    }

                                }
                            }
                    }

                    DateTime[] date1 = dat.ToArray();
                    double[] high1 = high.ToArray();
                    double[] low1 = low.ToArray();
                    double[] close1 = close.ToArray();


                   
                        int nBegIdx = 0;
                        int nEndIdx = close1.Length - 1;
                        // Slot 1 holds the CCI time period.
                        int optInTimePeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
                        int outBegIdx = 0, outNBElement = 0;
                        // Output is sized to the joined length, which equals close1.Length.
                        double[] output = new double[date1.Length];

                        
                        // No joined rows leaves nEndIdx at -1, the call fails, and lineCCI stays
                        // empty and inactive.
                        Core.RetCode retCode = Core.Cci(nBegIdx, nEndIdx, high1, low1, close1, optInTimePeriod, out outBegIdx, out outNBElement, output);

                        if (retCode == Core.RetCode.Success)
                        {
                            j = 0;
                            matchedCount = nEndIdx + 1;
                            // Output j is plotted at date1[outBegIdx + j].
                            for (i = outBegIdx; i < matchedCount; i++)
                            {
                                if (j < outNBElement)
                                {
                                    lineCCI.Add(date1[i], output[j]);
                                    j++;
                                }
                            }
                        }
                        // Title and caption are set only when points exist.
                        if (lineCCI.XValues.Count > 0)
                        {
                            lineCCI.Title = String.Format("CCI {0} {1}", new object[] { GetFrequencyName(), optInTimePeriod });
                            lineCCI.Active = true;
                            if (isFirst)
                                axis2.Title.Caption = "CCI";
                            else
                                axis3.Title.Caption = "CCI";
                        }
                    }
                /// <summary>
                /// Plots Williams %R from the same date-joined close/high/low data as
                /// DisplayStochasticFast and DisplayCCI.
                /// </summary>
                private void DisplayWilliamsR(Steema.TeeChart.Styles.Line lineWilliamsR, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
                {
                    int i = 0;

                    string sDate = null, cloVal = null, highVal = null, lowVal = null;
                    int j = reqHighDate.Length - 1;
                    i = reqDate.Length - 1;

                    List<DateTime> dat = new List<DateTime>();
                    List<double> close = new List<double>();
                    List<double> high = new List<double>();
                    List<double> low = new List<double>();
                    int matchedCount = 0;
                    for (; i >= 0; i--)
                    {
                        sDate = (string)reqDate[i]["value"];
                        if (CommonFunctions.ValidateDate(sDate))
                            {
                                DateTime date = Convert.ToDateTime(sDate);
                                for (int iHigh = j; iHigh >= 0; iHigh--)
                                {
                                    // A close row is matched to the first high/low row at or below
                                    // j whose date is equal.
                                    if (CommonFunctions.ValidateDate((string)reqHighDate[iHigh]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[iHigh]["value"]), date) == 0)
                                    {
                                        cloVal = (string)reqCloseValue[i]["value"];
                                        highVal = (string)reqHightValue[iHigh]["value"];
                                        lowVal = (string)reqLowValue[iHigh]["value"];
                                        if (CommonFunctions.ValidateValue(cloVal) && CommonFunctions.ValidateValue(highVal) && CommonFunctions.ValidateValue(lowVal))
                                        {
                                            dat.Add(date);
                                            close.Add(Convert.ToDouble(cloVal));
                                            high.Add(Convert.ToDouble(highVal));
                                            low.Add(Convert.ToDouble(lowVal));
                                            matchedCount++;
                                        }
                                        // Moves the search start below the matched row so later
                                        // close rows cannot reuse it.
                                        j = iHigh - 1;
                                        break;
                                    }
                                }
                            }
                    }

                    DateTime[] date1 = dat.ToArray();
                    double[] high1 = high.ToArray();
                    double[] low1 = low.ToArray();
                    double[] close1 = close.ToArray();


                   
                        int nBegIdx = 0;
                        int nEndIdx = close1.Length - 1;
                        // Slot 1 holds the lookback period.
                        int nbPeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
                        int outBegIdx = 0, outNBElement = 0;
                        double[] output = new double[close1.Length];

                   
                      
                        // TA-Lib's Williams %R values lie between -100 and 0.
                        Core.RetCode retCode = Core.WillR(nBegIdx, nEndIdx, high1, low1, close1, nbPeriod, out outBegIdx, out outNBElement, output);

                        if (retCode == Core.RetCode.Success)
                        {
                            j = 0;
                            matchedCount = nEndIdx + 1;
                            // Output j goes to date1[outBegIdx + j], the same alignment as the
                            // other joined indicators.
                            for (i = outBegIdx; i < matchedCount; i++)
                            {
                                if (j < outNBElement)
                                {
                                    lineWilliamsR.Add(date1[i], output[j]);
                                    j++;
                                }
                            }
                        }
                        if (lineWilliamsR.XValues.Count > 0)
                        {
                            lineWilliamsR.Title = String.Format("Williams %R {0} {1}", new object[] { GetFrequencyName(), nbPeriod });
                            lineWilliamsR.Active = true;
                            if (isFirst)
                                axis2.Title.Caption = "Williams %R";
                            else
                                axis3.Title.Caption = "Williams %R";
                        }
                    }
                /// <summary>
                /// Builds the PMI: weekly closes become week-over-week returns, which are smoothed,
                /// turned into z-scores and drawn as stacked bands. It also overwrites the
                /// parameter controls with the values it uses.
                /// </summary>
                private void DisplayPMI(Line linePMI, Bar UpBar, Bar midlleBarPlus, Bar midlleBarMinus, Bar buttomBar, bool isFirst)
                {

                        // Sets month-sized date steps on both axis4 and the top chart's bottom
                        // axis, and draws linePMI against axis4.
                        axis4.Increment = Steema.TeeChart.Utils.GetDateTimeStep(Steema.TeeChart.DateTimeSteps.OneMonth);
                        topChart.Axes.Bottom.Increment = Steema.TeeChart.Utils.GetDateTimeStep(Steema.TeeChart.DateTimeSteps.OneMonth);
                        linePMI.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
                        linePMI.CustomHorizAxis = axis4;

                        // The PMI line is hidden, with neither pen nor pointer shown; the bars
                        // carry the visual, and the line supplies the title and the data.
                        linePMI.LinePen.Visible = false;
                        linePMI.Pointer.Visible = false;

                        Color yelow = Color.Yellow;
                        Color red = Color.Red;
                        Color green = Color.Green;
                        // In report mode or with the lightDefault palette, the middle bands use a
                        // blue (112,112,255) instead of yellow; the outer bands stay red and green
                        // in every case.
                        if (whoI == whoIam.partOfReport)
                        {
                            UpBar.Pen.Color = red;
                            yelow = Color.FromArgb(112, 112, 255);
                            midlleBarPlus.Pen.Color = yelow;
                            midlleBarMinus.Pen.Color = yelow;
                            buttomBar.Pen.Color = green;
                        }
                        else if (CommonFunctions.commonPalete.paletteName == "lightDefault")
                        {
                            UpBar.Pen.Color = red;
                            yelow = Color.FromArgb(112, 112, 255);
                            midlleBarPlus.Pen.Color = yelow;
                            midlleBarMinus.Pen.Color = yelow;
                            buttomBar.Pen.Color = green;
                        }
                        else
                        {
                            UpBar.Pen.Color = red;
                            midlleBarPlus.Pen.Color = yelow;
                            midlleBarMinus.Pen.Color = yelow;
                            buttomBar.Pen.Color = green;
                        }
                        // Earlier bars are cleared before refilling; linePMI itself is not cleared
                        // here.
                        UpBar.Clear();
                        midlleBarPlus.Clear();
                        midlleBarMinus.Clear();
                        buttomBar.Clear();


                        // Stacking makes the middle band and the outer band at each date add up to
                        // the full z-score.
                        UpBar.MultiBar = MultiBars.Stacked;
                        midlleBarPlus.MultiBar = MultiBars.Stacked;
                        midlleBarMinus.MultiBar = MultiBars.Stacked;
                        buttomBar.MultiBar = MultiBars.Stacked;
                        double avgPMI = 0;
                        double std = 0;
                        // baseMonth is the smoothing length and the number of returns summed for
                        // the seed; it is fixed at 11 before any clamping below.
                        int baseMonth = 11;
                        // forwardWeek is how many weekly PMI values are produced; it is taken from
                        // the history period in weeks and capped at 520.
                        int forwardWeek = 260;
                        // Named periods map to fixed week counts: month1 to 5, month3 to 13, year1
                        // to 52, year5 to 260, and year10 through year30 all to 520.
                        switch (context.HistoryPeriod.ToLower())
                        {
                            case "month1":
                                forwardWeek = 5;
                                break;
                            case "month3":
                                forwardWeek = 13;
                                break;
                            case "month6":
                                forwardWeek = 26;
                                break;
                            case "year1":
                                forwardWeek = 52;
                                break;
                            case "year2":
                                forwardWeek = 104;
                                break;
                            case "year3":
                                forwardWeek = 156;
                                break;
                            case "year5":
                                forwardWeek = 260;
                                break;
                            case "year10":
                                forwardWeek = 520;
                                break;
                            case "year15":
                                forwardWeek = 520;
                                break;
                            case "year20":
                                forwardWeek = 520;
                                break;
                            case "year25":
                                forwardWeek = 520;
                                break;
                            case "year30":
                                forwardWeek = 520;
                                break;
                            // Custom ranges use whole weeks from baseDate to endDate, clamped to
                            // 2..520; 100 days gives 14 weeks.
                            case "custom":

                                TimeSpan delta = endDate - baseDate;
                                forwardWeek = delta.Days / 7;
                                if (forwardWeek < 2)
                                    forwardWeek = 2;
                                else if (forwardWeek > 520)
                                    forwardWeek = 520;
                                break;
                            default:
                                // Any other value is treated as "start;end". If the end part is
                                // present, endDate becomes that date, or today when it does not
                                // parse. The week count is then measured from baseDate, not from
                                // the parsed start.
                                string[] dataRange = context.HistoryPeriod.Split(new char[] { ';' });
                                DateTime sDate, rangeEnd;
                                if (CommonFunctions.TryParseHistoryDate(dataRange[0], out sDate))
                                {
                                    if (dataRange.Length > 1)
                                    {
                                        if (CommonFunctions.TryParseHistoryDate(dataRange[1], out rangeEnd))
                                            endDate = rangeEnd;
                                        else
                                            endDate = System.DateTime.Today;
                                    }
                                    delta = endDate - baseDate;
                                    forwardWeek = delta.Days / 7;
                                    if (forwardWeek < 2)
                                        forwardWeek = 2;
                                    else if (forwardWeek > 520)
                                        forwardWeek = 520;
                                }
                                else
                                {
                                    // An unparseable start date falls back to the 520-week
                                    // maximum.
                                    forwardWeek = 520;
                                }
                                break;
                        }
                        // Each maximum is set to value+1 before the value is written, so the new
                        // value is always inside the allowed range; any earlier user entry is
                        // replaced.
                        if (isFirst)
                        {
                            firstIndPrm1.Maximum = baseMonth + 1;
                            firstIndPrm2.Maximum = forwardWeek + 1;
                            firstIndPrm1.Value = baseMonth;
                            firstIndPrm2.Value = forwardWeek;
                        }
                        else
                        {
                            secondIndPrm1.Maximum = baseMonth + 1;
                            secondIndPrm2.Maximum = forwardWeek + 1;
                            secondIndPrm1.Value = baseMonth;
                            secondIndPrm2.Value = forwardWeek;
                        }
                        int i = 0;
                        Steema.TeeChart.Styles.Line line1 = new Steema.TeeChart.Styles.Line();
                        Steema.TeeChart.Styles.Line line2 = new Steema.TeeChart.Styles.Line();
                        DataRow[] weekStruct;
                        DataRow[] weekValue;

                        

                            // Clears cached responses for the baseDate..endDate range before the
                            // weekly rows are read back.
                            requestManagerForPMI_WeeklyPriceForTchInd.ClearDataByMinMaxDate(baseDate, endDate, "PMIIndicator", "PriceClose", "tkrFakeCell");
                            // The "D" response carries the weekly dates and the "V" response the
                            // matching values, by index.
                            weekStruct = requestManagerForPMI_WeeklyPriceForTchInd.GetResponseByKey("PMIIndicator",
                                                                                                    "PriceClose",
                                                                                                    null,
                                                                                                    "tkrFakeCell",
                                                                                                    "D"
                                                                                                    );

                            weekValue = requestManagerForPMI_WeeklyPriceForTchInd.GetResponseByKey("PMIIndicator",
                                                                                                    "PriceClose",
                                                                                                    null,
                                                                                                    "tkrFakeCell",
                                                                                                    "V"
                                                                                                    );
                            // The partial-week check needs at least three rows.
                            if (weekStruct.Length > 2)
                            {
                                string firstDate = (string)weekStruct[0]["value"];
                                string SecondDate = (string)weekStruct[1]["value"];
                                if (CommonFunctions.ValidateDate(firstDate) && CommonFunctions.ValidateDate(SecondDate))
                                {
                                    DateTime FirstDT = Convert.ToDateTime(firstDate);
                                    DateTime SecondDT = Convert.ToDateTime(SecondDate);
                                    // If the first weekly row is not a Friday but the second is,
                                    // the first row is a partial week. Its paired value at index 0
                                    // is set to "N/A" so it is left out of line2.
                                    if (DateTime.Compare(endDate, FirstDT) >= 0 && FirstDT.DayOfWeek != DayOfWeek.Friday && SecondDT.DayOfWeek == DayOfWeek.Friday)
                                        weekValue[0]["value"] = "N/A";
                                }
                            }
                            // line2 is filled from the weekly date/value rows; everything below
                            // reads its points as the weekly series.
                            CommonFunctions.DisplayCompanyData(line2, weekStruct, weekValue, false);

                            // Fewer than three weekly points ends the method after the bars were
                            // cleared, leaving the PMI series inactive.
                            if (line2.YValues.Count < 3)
                                return;
                            // forwardWeek cannot exceed the number of weeks, and the control shows
                            // the reduced value.
                            if (forwardWeek > line2.YValues.Count)
                            {
                                forwardWeek = line2.YValues.Count;
                                if (isFirst)
                                    firstIndPrm2.Value = forwardWeek;
                                else
                                    secondIndPrm2.Value = forwardWeek;
                            }
                            // When baseMonth exceeds the week count it becomes count-2; since
                            // count is at least 3, baseMonth stays at least 1 and the later
                            // divisions by baseMonth are safe. With 8 weeks it becomes 6.
                            if (baseMonth > line2.YValues.Count)
                            {
                                baseMonth = line2.YValues.Count - 2;
                                if (isFirst)
                                    firstIndPrm1.Value = baseMonth;
                                else
                                    secondIndPrm1.Value = baseMonth;
                            }

                            int iData = 0;
                            int iBeg = line2.YValues.Count - 1;
                            // Copies line2's values in reverse, so datainput[0] is line2's last
                            // point and each following index steps one point back.
                            double[] datainput = new double[line2.YValues.Count];
                            for (i = line2.YValues.Count - 1; i >= 0; i--)
                            {
                                datainput[iData] = line2.YValues[i];
                                iData++;
                            }

                            int idxBeg = 0;
                            double[] oRSI = new double[line2.YValues.Count];

                            // oRSI[i] is the fractional change from datainput[i+1] to
                            // datainput[i]; 100 then 110 gives 0.10. Denominators at or below
                            // 0.00001 leave the entry 0, and the last slot always stays 0.
                            for (i = 0; i < (datainput.Length - 1); i++)
                            {
                                if (datainput[i + 1] > 0.00001)
                                {
                                    oRSI[i] = (datainput[i] - datainput[i + 1]) / datainput[i + 1];
                                    // idxBeg ends as the highest index with a usable denominator.
                                    idxBeg = i;
                                }
                            }
                            double data = 0;
                            double[] result1 = new double[forwardWeek];
                            // The seed window ends at forwardWeek+9 or at idxBeg, whichever is
                            // smaller, so it never reaches past the last computed return.
                            int idxEnd1 = (forwardWeek - 1 + 10) < idxBeg ? (forwardWeek - 1 + 10) : idxBeg;

                            // Sums up to baseMonth returns, counting down from idxEnd1 and
                            // stopping at index 0.
                            for (i = idxEnd1; i > idxEnd1 - baseMonth && i >= 0; i--)
                            {
                                data += oRSI[i];
                            }
                            result1[forwardWeek - 1] = data;

                            // Runs a smoothed sum toward index 0: each step adds the new return
                            // and removes one baseMonth-th of the previous total. With baseMonth
                            // 11, a previous total of 0.22 and a return of 0.03, this gives 0.03 +
                            // 0.22 - 0.02 = 0.23.
                            for (i = (forwardWeek - 2); i >= 0; i--)
                            {
                                result1[i] = oRSI[i] + result1[i + 1] - (result1[i + 1] / baseMonth);
                            }
                            oRSI = new double[forwardWeek];
                            // Dividing each smoothed sum by baseMonth gives a smoothed average
                            // return; 0.23 / 11 ≈ 0.0209.
                            for (i = 0; i < result1.Length; i++)
                            {
                                oRSI[i] = result1[i] / baseMonth;
                            }
                            // oRSI[i] is placed at line2's X value count-1-i, undoing the
                            // reversal, so line1 holds the last forwardWeek points of line2.
                            iData = line2.XValues.Count - 1;
                            int iEnd = oRSI.Length;

                            for (i = 0; i < iEnd; i++)
                            {
                                line1.Add(line2.XValues[iData], oRSI[i]);
                                iData--;
                            }

                            // Takes the mean over line1. forwardWeek is at least 2 here, so line1
                            // has at least two points and the count-1 divisor in the standard
                            // deviation is never zero.
                            double sum = 0;
                            for (i = 0; i < line1.YValues.Count; i++)
                            {
                                sum += line1.YValues[i];

                            }
                            avgPMI = sum / line1.YValues.Count;
                            double sum2 = 0;
                            for (i = 0; i < line1.YValues.Count; i++)
                            {

                                sum2 = sum2 + ((line1.YValues[i] - avgPMI) * (line1.YValues[i] - avgPMI));
                            }
                            // Sample standard deviation, using the n-1 divisor.
                            std = Math.Sqrt(sum2 / (line1.YValues.Count - 1));
                            // A near-flat series, with std below 0.0001, produces no z-scores, so
                            // linePMI stays empty and nothing is activated.
                            if (std >= 0.0001)
                            {
                                double pmiIndex = 0;
                                iEnd = line1.XValues.Count;
                                for (i = 0; i < iEnd; i++)
                                {
                                    System.DateTime date = Steema.TeeChart.Utils.DateTime(line1.XValues[i]);
                                    // Only weeks on or after baseDate are plotted, although all
                                    // forwardWeek values feed the mean and the deviation.
                                    if (DateTime.Compare(date, baseDate) >= 0)
                                    {
                                        // z-score: with a mean of 0.01 and a std of 0.02, a value
                                        // of 0.04 gives 1.5.
                                        pmiIndex = (line1.YValues[i] - avgPMI) / std;
                                        linePMI.Add(line1.XValues[i], pmiIndex);
                                        if (pmiIndex >= 0)
                                        {

                                            // Above 1, the middle band holds 1 and the outer red
                                            // band the excess, so z = 1.6 stacks as 1 + 0.6.
                                            if (pmiIndex > 1)
                                            {
                                                UpBar.Add(line1.XValues[i], pmiIndex - 1, red);
                                                midlleBarPlus.Add(line1.XValues[i], 1, yelow);
                                            }
                                            else if (pmiIndex > 0)
                                            {
                                                // Between 0 and 1, the whole value goes in the
                                                // middle band and the outer bar gets a tiny negative
                                                // placeholder, so every date still has an UpBar
                                                // point.
                                                UpBar.Add(line1.XValues[i], -0.000001, yelow);
                                                midlleBarPlus.Add(line1.XValues[i], pmiIndex, yelow);

                                            }
                                            else
                                            {
                                                // An exact zero puts 0 in both bars.
                                                UpBar.Add(line1.XValues[i], pmiIndex, yelow);
                                                midlleBarPlus.Add(line1.XValues[i], pmiIndex, yelow);
                                            }
                                        }
                                        else
                                        {
                                            // Below -1, the middle band holds -1 and the green
                                            // outer band the remainder, so z = -1.4 stacks as -1 +
                                            // -0.4.
                                            if (pmiIndex < -1)
                                            {
                                                buttomBar.Add(line1.XValues[i], pmiIndex + 1, green);
                                                midlleBarMinus.Add(line1.XValues[i], -1, yelow);
                                            }
                                            else if (pmiIndex < 0)
                                            {
                                                // Between -1 and 0, the middle band takes the value
                                                // and the outer bar gets a tiny positive
                                                // placeholder.
                                                buttomBar.Add(line1.XValues[i], 0.000001, yelow);
                                                midlleBarMinus.Add(line1.XValues[i], pmiIndex, yelow);

                                            }
                                        }
                                    }
                                }
                            }
                            if (linePMI.XValues.Count > 0)
                            {
                                // The title shows the base and forward values from the controls,
                                // which hold any clamped values set above.
                                linePMI.Title = String.Format("PMI {0}, {1}", new object[] { (isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value), (isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value) });
                                linePMI.Active = true;

                                linePMI.LinePen.Visible = false;
                                linePMI.Pointer.Visible = false;



                                // All four bands are activated together with the line.
                                UpBar.Active = true;
                                midlleBarPlus.Active = true;
                                midlleBarMinus.Active = true;
                                buttomBar.Active = true;
                                if (isFirst)
                                    axis2.Title.Caption = "PMI";
                                else
                                    axis3.Title.Caption = "PMI";

                                {
                                    // Activates points4 for the first slot or points3 for the
                                    // second.
                                    if (isFirst)
                                        points4.Active = true;
                                    else
                                        points3.Active = true;
                                }

                            }

                        }

#endregion

    }
    
}
