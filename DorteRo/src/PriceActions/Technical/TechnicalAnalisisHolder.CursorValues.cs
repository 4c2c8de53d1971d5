/*
 * Updates the chart legend as the cursor tool moves, and turns the option combo boxes into the
 * state fields that drive the chart. On each cursor change, the handler finds the nearest data
 * point on each active series. It then rewrites that series' Title with the point's value, the
 * period parameters of the chosen overlay or indicator, and a date or time. The price text is
 * built first but assigned last, to whichever series currently draws price. Price and overlay
 * values pass through FormatValueByState, which removes a vertical offset unless the scale
 * compares to a date, while indicator values are shown as the chart marks them. DoUpdate fills
 * priceTypeState and the overlay and indicator states from the combos, which the cursor handler
 * later switches on, then saves the view state and sets zoom and panel visibility.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalAnalisisHolder : BaseHolderControl
            {
            /// <summary>
            /// Runs on every cursor move and does nothing while dataIsDisplayed is false. Each
            /// block below looks up a nearest point on its own series rather than reusing one
            /// index, and writes the result straight into that series' Title, which is what the
            /// legend shows.
            /// </summary>
            private void cursorTool1_Change(object sender, CursorChangeEventArgs e)
            {
                if (dataIsDisplayed)
                {
                    // id is shared by every block and overwritten before each read; -1 means no
                    // nearest point was found, and the block then leaves its title unchanged.
                    Int32 id = -1;
                    // Default labels, kept as they are when no nearest point is found on line1 or
                    // volume1.
                    string priceS = "Price";
                    string volumeS = "Volume";
                    string epsConncentratorS = "";
                    // Surprise text is built only when the series is in the legend and the
                    // matching surprise flag is on.
                    if (line22.ShowInLegend && showEpsSurp)
                    {
                        id = CommonFunctions.NearestPoint(line22, e.x, e.y);
                        if (id > -1)
                        {
                            // With ItIsNFMSurp false the fixed EpsSurpTitle is used instead of a
                            // value. With it true, a Y of 3.456 gives "NFM Surprise: 3.46%  "
                            // followed by the point's date as MM/dd/yy.
                            epsConncentratorS = ItIsNFMSurp ? "NFM Surprise: " + line22.YValues[id].ToString("0.00") 
                                + "%  " + Convert.ToDateTime(Utils.DateTimeToStr(line22.XValues[id])).ToString("MM/dd/yy") : 
                                EpsSurpTitle;
                        }

                    }
                    // Runs after the EPS block and writes the same string, so when both conditions
                    // hold the sales text replaces the EPS text.
                    if (line10.ShowInLegend && showSalesSurp)
                    {
                        id = CommonFunctions.NearestPoint(line23, e.x, e.y);
                        if (id > -1)
                        {
                            // The sales value is rounded to two decimals and followed by the date,
                            // using the same layout as the NFM surprise text.
                            epsConncentratorS = SalesSurpTitle + " " + line23.YValues[id].ToString("0.00")
                                + "%  " + Convert.ToDateTime(Utils.DateTimeToStr(line23.XValues[id])).ToString("MM/dd/yy"); 
                        }
                    }


                    // Price text is always read from line1, even when candles or bars draw the
                    // price; only the series that receives the text changes at the end of the
                    // handler.
                    id = CommonFunctions.NearestPoint(line1, e.x, e.y);
                    if (id > -1)
                    {
                        // Daily and longer frequencies label the point with a date, while intraday
                        // labels it with the clock time only.
                        if (frequency != DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.intraDay)
                        {
                            // The X value is turned into text by Utils.DateTimeToStr and parsed
                            // back with Convert.ToDateTime before being formatted as MM/dd/yy.
                            // Each date label in this handler uses the same round trip.
                            priceS = "Price: " + FormatValueByState(line1.ValueMarkText(id)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[id])).ToString("MM/dd/yy");
                        }
                        else
                        {
                            // Intraday X values are converted with Utils.DateTime directly and
                            // shown as h:mm tt, e.g. "Price: 12.34 on 2:05 PM".
                            DateTime x = Utils.DateTime(line1.XValues[id]);
                            priceS = "Price: " + FormatValueByState(line1.ValueMarkText(id)) + " on " + x.ToString("h:mm tt");
                        }
                    }
                    // Previous close is taken from ValueMarkText as is, without
                    // FormatValueByState, so no offset is removed from it.
                    if (line8.Active)
                    {
                        id = CommonFunctions.NearestPoint(line8, e.x, e.y);
                        if (id > -1)
                        {
                            line8.Title = "Previous Close Price: " + line8.ValueMarkText(id);
                        }
                    }
                    if (volume1.Active)
                    {
                        id = CommonFunctions.NearestPoint(volume1, e.x, e.y);
                        if (id > -1)
                        {
                            // Volume goes through FormatValueByState like price. Unlike the price
                            // title, which is assigned only at the end, the volume title is
                            // assigned right away.
                            volumeS = "Volume: " + FormatValueByState(volume1.ValueMarkText(id)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(volume1.XValues[id])).ToString("MM/dd/yy");
                            volume1.Title = volumeS;
                        }
                    }

                    // The first overlay's values sit on line2, plus line3 and line4 for bands. The
                    // title layout follows firstOverlayState, which DoUpdate sets; ovNone and
                    // ovSAR leave the title unchanged.
                    if (line2.Active)
                    {
                        id = CommonFunctions.NearestPoint(line2, e.x, e.y);
                        if (id > -1)
                        {
                            int id1, id2, id3;
                            double dist;
                            // id1 to id3 and dist are declared here because only the Bollinger
                            // case needs them.
                            switch (firstOverlayState)
                            {
                                case ContextBase.OverlayType.ovNone: break;

                                case ContextBase.OverlayType.ovSMA:
                                    // The period is firstOvrPrm1's value cast to int. With a
                                    // period of 20, a mark of "101.257" and a zero offset, the
                                    // title is "SMA 20: 101.26".
                                    line2.Title = String.Format("SMA {0}: {1}",
                                                        (int)firstOvrPrm1.Value, FormatValueByState(line2.ValueMarkText(id)));
                                    break;

                                case ContextBase.OverlayType.ovEMA:
                                    line2.Title = String.Format("EMA {0}: {1}",
                                                        (int)firstOvrPrm1.Value, FormatValueByState(line2.ValueMarkText(id)));
                                    break;

                                // Bollinger bands span three series, line2 for the top, line3 for
                                // the middle and line4 for the bottom, and each one gets its own
                                // nearest point.
                                case ContextBase.OverlayType.ovBollingerBand:
                                    id1 = CommonFunctions.NearestPoint(line2, e.x, e.y); //top
                                    id2 = CommonFunctions.NearestPoint(line3, e.x, e.y); //mid
                                    id3 = CommonFunctions.NearestPoint(line4, e.x, e.y); //bottom

                                    // Half the band width: with top 110 and bottom 90, dist is 10.
                                    // With a middle of 100 and a period of 20, the title reads
                                    // "B.Bands 20: 100.00  ±10.00". These are raw Y values and do
                                    // not pass through FormatValueByState.
                                    dist = (line2.YValues[id1] - line4.YValues[id3]) / 2;
                                    // Top and bottom are taken out of the legend, so the single
                                    // middle-line title stands for the whole band.
                                    line2.ShowInLegend = false;
                                    line4.ShowInLegend = false;
                                    line3.Title = String.Format("B.Bands {0}: {1}  ±{2}",
                                                        (int)firstOvrPrm1.Value,
                                                            line3.YValues[id2].ToString("0.00"),
                                                                dist.ToString("0.00"));
                                    break;

                                case ContextBase.OverlayType.ovLinRegr:
                                    line2.Title = String.Format("Lin.Reg.{0}: {1}",
                                                        (int)firstOvrPrm1.Value, FormatValueByState(line2.ValueMarkText(id)));
                                    break;

                                case ContextBase.OverlayType.ovHTTrendLine:
                                    line2.Title = String.Format("H.Trendline: {0}",
                                                         FormatValueByState(line2.ValueMarkText(id)));
                                    break;

                                case ContextBase.OverlayType.ovSAR: break;
                            }

                        }
                    }

                    // Second overlay follows the same pattern as the first, on line5, line6 and
                    // line7, and reads secondOverlayState and secondOvrPrm1.
                    if (line5.Active)
                    {
                        id = CommonFunctions.NearestPoint(line5, e.x, e.y);
                        if (id > -1)
                        {
                            switch (secondOverlayState)
                            {
                                case ContextBase.OverlayType.ovNone: break;

                                case ContextBase.OverlayType.ovSMA:
                                    line5.Title = String.Format("SMA {0}: {1}",
                                                         (int)secondOvrPrm1.Value, FormatValueByState(line5.ValueMarkText(id)));
                                    break;

                                case ContextBase.OverlayType.ovEMA:
                                    line5.Title = String.Format("EMA {0}: {1}",
                                                        (int)secondOvrPrm1.Value, FormatValueByState(line5.ValueMarkText(id)));
                                    break;

                                case ContextBase.OverlayType.ovBollingerBand:
                                    // The legend flags are cleared first and the nearest points
                                    // looked up afterwards, the reverse of the first overlay. Both
                                    // orders produce the same title.
                                    line5.ShowInLegend = false;
                                    line7.ShowInLegend = false;
                                    Int32 id1 = CommonFunctions.NearestPoint(line5, e.x, e.y);
                                    Int32 id2 = CommonFunctions.NearestPoint(line6, e.x, e.y);
                                    Int32 id3 = CommonFunctions.NearestPoint(line7, e.x, e.y);
                                    // Same half-distance between the top and bottom bands as in
                                    // the first overlay.
                                    double dist = (line5.YValues[id1] - line7.YValues[id3]) / 2;
                                    line6.Title = String.Format("B.Bands {0}: {1}  ±{2}",
                                                            (int)secondOvrPrm1.Value,
                                                                line6.YValues[id2].ToString("0.00"),
                                                                    dist.ToString("0.00"));
                                    break;

                                case ContextBase.OverlayType.ovLinRegr:
                                     line5.Title = String.Format("Lin.Reg.{0}: {1}",
                                                        (int)secondOvrPrm1.Value, FormatValueByState(line5.ValueMarkText(id)));
                                    break;

                                case ContextBase.OverlayType.ovHTTrendLine:
                                    line5.Title = String.Format("H.Trendline: {0}",
                                                         FormatValueByState(line5.ValueMarkText(id)));
                                    break;

                                case ContextBase.OverlayType.ovSAR: break;
                            }

                        }
                    }

                    // First indicator values come from line9, with line10 as the second line for
                    // MACD, Fast-K/Fast-D and AROON. Unlike price and overlays, indicator marks
                    // are shown exactly as ValueMarkText returns them, with no offset removed.
                    if (line9.Active)
                    {
                        id = CommonFunctions.NearestPoint(line9, e.x, e.y);
                        if (id > -1)
                        {
                            // firstIndState comes from DoUpdate; indNone leaves line9's title
                            // unchanged.
                            switch (firstIndState)
                            {
                                case ContextBase.IndicatorType.indNone: break;
                                case ContextBase.IndicatorType.indRSI:
                                    line9.Title = String.Format("RSI {0}: {1}",
                                                                (int)firstIndPrm1.Value,
                                                                   line9.ValueMarkText(id));

                                    break;
                                case ContextBase.IndicatorType.indMACD:
                                    line9.Title = String.Format("MACD: {0}",
                                                                   line9.ValueMarkText(id));
                                    // The signal line gets its own nearest point. id is
                                    // overwritten only after line9's title is written, and nothing
                                    // reads it again before the break.
                                    if (line10.Active)
                                    {
                                        id = CommonFunctions.NearestPoint(line10, e.x, e.y);
                                        if (id > -1)
                                        {
                                            line10.Title = String.Format("MACD Signal: {0}",
                                                                        line10.ValueMarkText(id));
                                        }
                                    }
                                    break;
                                case ContextBase.IndicatorType.indPPO:
                                    // PPO and ULTOSC show all three period parameters, e.g. "PPO
                                    // 12,26,9: 0.45".
                                    line9.Title = String.Format("PPO {0},{1},{2}: {3}",
                                                                (int)firstIndPrm1.Value,
                                                                (int)firstIndPrm2.Value,
                                                                (int)firstIndPrm3.Value,
                                                                line9.ValueMarkText(id));

                                    break;
                                case ContextBase.IndicatorType.indCCI:
                                    line9.Title = String.Format("CCI {0}: {1}",
                                                                (int)firstIndPrm1.Value,
                                                                line9.ValueMarkText(id));

                                    break;
                                case ContextBase.IndicatorType.indROC:
                                    line9.Title = String.Format("ROC {0}: {1}",
                                                                (int)firstIndPrm1.Value,
                                                                line9.ValueMarkText(id));

                                    break;
                                case ContextBase.IndicatorType.indULTOSC:
                                    line9.Title = String.Format("ULTOSC {0},{1},{2}: {3}",
                                                                (int)firstIndPrm1.Value,
                                                                (int)firstIndPrm2.Value,
                                                                (int)firstIndPrm3.Value,
                                                                line9.ValueMarkText(id));

                                    break;
                                case ContextBase.IndicatorType.indTRIX:
                                    line9.Title = String.Format("TRIX {0}: {1}",
                                                                (int)firstIndPrm1.Value,
                                                                line9.ValueMarkText(id));

                                    break;
                                case ContextBase.IndicatorType.indSTOCHF:
                                    // Fast-K uses firstIndPrm1 and Fast-D on line10 uses
                                    // firstIndPrm2, so each line names its own period.
                                    line9.Title = String.Format("Fast-K {0}: {1}",
                                                                (int)firstIndPrm1.Value,
                                                                line9.ValueMarkText(id));
                                    if (line10.Active)
                                    {
                                        id = CommonFunctions.NearestPoint(line10, e.x, e.y);
                                        if (id > -1)
                                        {
                                            line10.Title = String.Format("Fast-D {0}: {1}",
                                                                        (int)firstIndPrm2.Value,
                                                                        line10.ValueMarkText(id));
                                        }
                                    }
                                    break;
                                case ContextBase.IndicatorType.indAROON:
                                    // AROON Down is on line9 and AROON Up is on line10, with
                                    // periods from firstIndPrm1 and firstIndPrm2.
                                    line9.Title = String.Format("AROON Down {0}: {1}",
                                                                (int)firstIndPrm1.Value,
                                                                line9.ValueMarkText(id));
                                    if (line10.Active)
                                    {
                                        id = CommonFunctions.NearestPoint(line10, e.x, e.y);
                                        if (id > -1)
                                        {
                                            line10.Title = String.Format("AROON Up {0}: {1}",
                                                                        (int)firstIndPrm2.Value,
                                                                        line10.ValueMarkText(id));
                                        }
                                    }
                                    break;
                                case ContextBase.IndicatorType.indAROONOSC:
                                    line9.Title = String.Format("AROONOSC {0}: {1}",
                                                                (int)firstIndPrm1.Value,
                                                                line9.ValueMarkText(id));

                                    break;
                                case ContextBase.IndicatorType.indWilliamsR:
                                    line9.Title = String.Format("Williams %R {0}: {1}",
                                                                (int)firstIndPrm1.Value,
                                                                line9.ValueMarkText(id));

                                    break;

                                case ContextBase.IndicatorType.indPMI:
                                    // PMI picks its point by the cursor's X value alone, using
                                    // GetIndex, and replaces the nearest-point index found above.
                                    // GetIndex returns -1 only for an empty list.
                                    id = GetIndex(line9.XValues, e.XValue);
                                    string pmiDate = Convert.ToDateTime(Utils.DateTimeToStr(line9.XValues[id])).ToString("MM/dd/yy");
                                    // The PMI title puts the value first and the MM/dd/yy date
                                    // after it, separated by " : ".
                                    line9.Title = String.Format("PMI {0} : {1}", line9.ValueMarkText(id),
                                                                    pmiDate);

                                    break;


                            }
                        }
                    }

                    // Second indicator follows the same pattern as the first, on line12 and
                    // line13, driven by secondIndState and the secondIndPrm controls.
                    if (line12.Active)
                    {
                        id = CommonFunctions.NearestPoint(line12, e.x, e.y);
                        if (id > -1)
                        {
                            switch (secondIndState)
                            {
                                case ContextBase.IndicatorType.indNone: break;

                                case ContextBase.IndicatorType.indRSI:
                                    line12.Title = String.Format("RSI {0}: {1}",
                                                                (int)secondIndPrm1.Value,
                                                                    line12.ValueMarkText(id));

                                    break;

                                case ContextBase.IndicatorType.indMACD:
                                    line12.Title = String.Format("MACD: {0}",
                                                                   line12.ValueMarkText(id));
                                    // line13 is the signal or second line of the second panel,
                                    // just as line10 is for the first.
                                    if (line13.Active)
                                    {
                                        id = CommonFunctions.NearestPoint(line13, e.x, e.y);
                                        if (id > -1)
                                        {
                                            line13.Title = String.Format("MACD Signal: {0}",
                                                                        line13.ValueMarkText(id));
                                        }
                                    }
                                    break;

                                case ContextBase.IndicatorType.indPPO:
                                    line12.Title = String.Format("PPO {0},{1},{2}: {3}",
                                                          (int)secondIndPrm1.Value,
                                                          (int)secondIndPrm2.Value,
                                                          (int)secondIndPrm3.Value,
                                                          line12.ValueMarkText(id));

                                    break;

                                case ContextBase.IndicatorType.indCCI:
                                    line12.Title = String.Format("CCI {0}: {1}",
                                                                (int)secondIndPrm1.Value,
                                                                line12.ValueMarkText(id));

                                    break;

                                case ContextBase.IndicatorType.indROC:
                                    line12.Title = String.Format("ROC {0}: {1}",
                                                                (int)secondIndPrm1.Value,
                                                                line12.ValueMarkText(id));
                                    break;

                                case ContextBase.IndicatorType.indULTOSC:
                                    line12.Title = String.Format("ULTOSC {0},{1},{2}: {3}",
                                                                (int)secondIndPrm1.Value,
                                                                (int)secondIndPrm2.Value,
                                                                (int)secondIndPrm3.Value,
                                                                line12.ValueMarkText(id));
                                    break;

                                case ContextBase.IndicatorType.indTRIX:
                                    line12.Title = String.Format("TRIX {0}: {1}",
                                                                (int)secondIndPrm1.Value,
                                                                line12.ValueMarkText(id));

                                    break;

                                case ContextBase.IndicatorType.indSTOCHF:
                                    line12.Title = String.Format("Fast-K {0}: {1}",
                                                                (int)secondIndPrm1.Value,
                                                                line12.ValueMarkText(id));
                                    if (line13.Active)
                                    {
                                        id = CommonFunctions.NearestPoint(line13, e.x, e.y);
                                        if (id > -1)
                                        {
                                            line13.Title = String.Format("Fast-D {0}: {1}",
                                                                        (int)secondIndPrm2.Value,
                                                                        line13.ValueMarkText(id));
                                        }
                                    }
                                    break;

                                case ContextBase.IndicatorType.indAROON:
                                    line12.Title = String.Format("AROON Down{0}: {1}",
                                                                (int)secondIndPrm1.Value,
                                                                line12.ValueMarkText(id));
                                    if (line13.Active)
                                    {
                                        id = CommonFunctions.NearestPoint(line13, e.x, e.y);
                                        if (id > -1)
                                        {
                                            line13.Title = String.Format("AROON Up {0}: {1}",
                                                                        (int)secondIndPrm2.Value,
                                                                        line13.ValueMarkText(id));
                                        }
                                    }
                                    break;

                                case ContextBase.IndicatorType.indAROONOSC:
                                    line12.Title = String.Format("AROONOSC {0}: {1}",
                                                                (int)secondIndPrm1.Value,
                                                                line12.ValueMarkText(id));
                                    break;
                                case ContextBase.IndicatorType.indWilliamsR:
                                    line12.Title = String.Format("Williams %R {0}: {1}",
                                                                (int)secondIndPrm1.Value,
                                                                line12.ValueMarkText(id));
                                    break;
                                case ContextBase.IndicatorType.indPMI:
                                    // Snaps by X value with GetIndex, as in the first panel's PMI
                                    // case.
                                    id = GetIndex(line12.XValues, e.XValue);
                                    string pmiDate = Convert.ToDateTime(Utils.DateTimeToStr(line12.XValues[id])).ToString("MM/dd/yy");
                                    line12.Title = String.Format("PMI {0} : {1}", line12.ValueMarkText(id),
                                                                    pmiDate);
                                    break;

                            }
                        }
                    }

                    // The price text goes to whichever series draws price for the current
                    // priceTypeState; a state outside these three cases leaves every price title
                    // unchanged. Intraday always writes to line1, whatever the price type.
                    if (frequency != KeyStatsCommonRequest.Frequency.intraDay)
                    {
                        switch (priceTypeState)
                        {
                            case ContextBase.PricePresentAs.prcCandlesticks: candle2.Title = priceS; break;
                            case ContextBase.PricePresentAs.prcOHLCBars: candle1.Title = priceS; break;
                            case ContextBase.PricePresentAs.prcLine: line1.Title = priceS; break;
                        }
                    }
                    else
                    {
                        line1.Title = priceS;

                    }

                    // Called once, after every title has been rewritten for this cursor position.
                    SetLegendsWidth();
                }
            }

            /// <summary>
            /// Snaps xvalue to the nearest point in XValues, assuming the values ascend. The scan
            /// stops at the first point at or right of xvalue and then picks the nearer of that
            /// point and its left neighbour. With [10,20,30]: 14 gives 0, 16 gives 1, 5 gives 0 and
            /// 35 gives 2. Returns -1 only when the list is empty.
            /// </summary>
            public int GetIndex(ValueList XValues, double xvalue)
            {
                Int32 id = -1;
                Int32 i = 0, max = XValues.Count;

                for (i = 0; i < max; i++)
                {
                    if (xvalue <= XValues[i])
                    {
                        // If xvalue lies at or before the first point there is no left neighbour,
                        // so index 0 is returned.
                        if (i == 0)
                        {
                            id = i;
                            break;
                        }
                        double dist = XValues[i] - XValues[i - 1];
                        // Compares xvalue with the midpoint of the two points, and an exact tie
                        // goes to the left point: between 10 and 20, xvalue 15 returns i-1.
                        if (xvalue <= XValues[i - 1] + dist / 2)
                        {
                            id = i - 1;
                            break;
                        }
                        else
                        {
                            id = i;
                            break;
                        }
                    }
                }
                // No point lies at or right of xvalue, so the result is clamped to the last index;
                // an empty list keeps -1.
                if (id == -1 && XValues.Count > 0) id = XValues.Count - 1;

                return id;
            }
            /// <summary>
            /// Turns a mark string into display text by removing the combined vertical offset,
            /// except when the scale is compare-to-date, where the value is shown as is.
            /// </summary>
            private String FormatValueByState(String value)
            {
                double result = Convert.ToDouble(value);
                if (GetScale() != ContextBase.Scale.scCompareToDate)
                {
                    // Both offsets are subtracted together: a mark of "112.5" with
                    // commonDeltaPanelOne 10 and standardDelta 2 becomes 100.5.
                    result -= commonDeltaPanelOne + standardDelta;
                }
                // "#0.00" keeps two decimals and at least one integer digit, so 100.5 becomes
                // "100.50" and 0.5 becomes "0.50".
                return result.ToString("#0.00");
            }

            /// <summary>
            /// The button passes true, so the options panel is hidden once the update is applied.
            /// </summary>
            private void updateButton_Click(object sender, EventArgs e)
            {  
                DoUpdate(true);
            }

            /// <summary>
            /// Combo indices map to enum values by position, so the item order in each combo must
            /// match these cases. Any other index, including -1 when nothing is selected, falls to
            /// the default. cursorTool1_Change switches on the state fields set here.
            /// </summary>
            private void DoUpdate(bool hidePanel)
            {
                // An index outside 0 to 2 falls back to line, the same as index 2.
                switch (priceTypeCB.SelectedIndex)
                {
                    case 0: priceTypeState = ContextBase.PricePresentAs.prcCandlesticks; break;
                    case 1: priceTypeState = ContextBase.PricePresentAs.prcOHLCBars; break;
                    case 2: priceTypeState = ContextBase.PricePresentAs.prcLine; break;
                    default: priceTypeState = ContextBase.PricePresentAs.prcLine; break;
                }
            
                // Index 6 maps to SAR, which the cursor handler leaves without a value title.
                switch (firstOverlayCB.SelectedIndex)
                {
                    case 0: firstOverlayState = ContextBase.OverlayType.ovNone; break;
                    case 1: firstOverlayState = ContextBase.OverlayType.ovSMA; break;
                    case 2: firstOverlayState = ContextBase.OverlayType.ovEMA; break;
                    case 3: firstOverlayState = ContextBase.OverlayType.ovBollingerBand; break;
                    case 4: firstOverlayState = ContextBase.OverlayType.ovLinRegr; break;
                    case 5: firstOverlayState = ContextBase.OverlayType.ovHTTrendLine; break;
                    case 6: firstOverlayState = ContextBase.OverlayType.ovSAR; break;

                    default: firstOverlayState = ContextBase.OverlayType.ovNone; break;
                }

                // Each overlay group's second combo fills its own state field with the same index
                // mapping.
                switch (firstOverlayCB2.SelectedIndex)
                {
                    case 0: firstOverlayState2 = ContextBase.OverlayType.ovNone; break;
                    case 1: firstOverlayState2 = ContextBase.OverlayType.ovSMA; break;
                    case 2: firstOverlayState2 = ContextBase.OverlayType.ovEMA; break;
                    case 3: firstOverlayState2 = ContextBase.OverlayType.ovBollingerBand; break;
                    case 4: firstOverlayState2 = ContextBase.OverlayType.ovLinRegr; break;
                    case 5: firstOverlayState2 = ContextBase.OverlayType.ovHTTrendLine; break;
                    case 6: firstOverlayState2 = ContextBase.OverlayType.ovSAR; break;

                    default: firstOverlayState2 = ContextBase.OverlayType.ovNone; break;
                }

                switch (secondOverlayCB.SelectedIndex)
                {
                    case 0: secondOverlayState = ContextBase.OverlayType.ovNone; break;
                    case 1: secondOverlayState = ContextBase.OverlayType.ovSMA; break;
                    case 2: secondOverlayState = ContextBase.OverlayType.ovEMA; break;
                    case 3: secondOverlayState = ContextBase.OverlayType.ovBollingerBand; break;
                    case 4: secondOverlayState = ContextBase.OverlayType.ovLinRegr; break;
                    case 5: secondOverlayState = ContextBase.OverlayType.ovHTTrendLine; break;
                    case 6: secondOverlayState = ContextBase.OverlayType.ovSAR; break;

                    default: secondOverlayState = ContextBase.OverlayType.ovNone; break;
                }

                switch (secondOverlayCB2.SelectedIndex)
                {
                    case 0: secondOverlayState2 = ContextBase.OverlayType.ovNone; break;
                    case 1: secondOverlayState2 = ContextBase.OverlayType.ovSMA; break;
                    case 2: secondOverlayState2 = ContextBase.OverlayType.ovEMA; break;
                    case 3: secondOverlayState2 = ContextBase.OverlayType.ovBollingerBand; break;
                    case 4: secondOverlayState2 = ContextBase.OverlayType.ovLinRegr; break;
                    case 5: secondOverlayState2 = ContextBase.OverlayType.ovHTTrendLine; break;
                    case 6: secondOverlayState2 = ContextBase.OverlayType.ovSAR; break;

                    default: secondOverlayState2 = ContextBase.OverlayType.ovNone; break;
                }


                // Index 0 is none, and the order up to index 12 (PMI) must match the combo items.
                // PMI is the one indicator whose cursor text snaps through GetIndex.
                switch (firstIndCB.SelectedIndex)
                {
                    case 0: 
                        firstIndState = ContextBase.IndicatorType.indNone;
                    break;
                    case 1: 
                        firstIndState = ContextBase.IndicatorType.indRSI; 
                    break;
                    case 2:
                        firstIndState = ContextBase.IndicatorType.indMACD;
                    break;
                    case 3:
                        firstIndState = ContextBase.IndicatorType.indPPO;
                        break;

                    case 4:
                        firstIndState = ContextBase.IndicatorType.indCCI;
                        break;

                    case 5:
                        firstIndState = ContextBase.IndicatorType.indROC;
                        break;

                    case 6:
                        firstIndState = ContextBase.IndicatorType.indULTOSC;
                        break;

                    case 7:
                        firstIndState = ContextBase.IndicatorType.indTRIX;
                        break;

                    case 8:
                        firstIndState = ContextBase.IndicatorType.indSTOCHF;
                        break;

                    case 9:
                        firstIndState = ContextBase.IndicatorType.indAROON;
                        break;

                    case 10:
                        firstIndState = ContextBase.IndicatorType.indAROONOSC;
                        break;

                    case 11:
                        firstIndState = ContextBase.IndicatorType.indWilliamsR;
                        break;

                    case 12:
                        firstIndState = ContextBase.IndicatorType.indPMI;
                        break;

                    default: 
                        firstIndState = ContextBase.IndicatorType.indNone;
                    break;
                }

                // Same mapping as the first indicator combo, applied to secondIndState.
                switch (secondIndCB.SelectedIndex)
                {
                    case 0: 
                        secondIndState = ContextBase.IndicatorType.indNone;
                    break;
                    case 1: 
                        secondIndState = ContextBase.IndicatorType.indRSI; 
                    break;
                    case 2:
                        secondIndState = ContextBase.IndicatorType.indMACD;
                    break;
                    case 3:
                        secondIndState = ContextBase.IndicatorType.indPPO;
                        break;

                    case 4:
                        secondIndState = ContextBase.IndicatorType.indCCI;
                        break;

                    case 5:
                        secondIndState = ContextBase.IndicatorType.indROC;
                        break;

                    case 6:
                        secondIndState = ContextBase.IndicatorType.indULTOSC;
                        break;

                    case 7:
                        secondIndState = ContextBase.IndicatorType.indTRIX;
                        break;

                    case 8:
                        secondIndState = ContextBase.IndicatorType.indSTOCHF;
                        break;

                    case 9:
                        secondIndState = ContextBase.IndicatorType.indAROON;
                        break;

                    case 10:
                        secondIndState = ContextBase.IndicatorType.indAROONOSC;
                        break;

                    case 11:
                        secondIndState = ContextBase.IndicatorType.indWilliamsR;
                        break;

                    case 12:
                        secondIndState = ContextBase.IndicatorType.indPMI;
                        break;

                    default: 
                        secondIndState = ContextBase.IndicatorType.indNone;
                    break;
                }

                // The clear button shows when any overlay combo is off index 0. An index of -1
                // also counts here, even though its state maps to none.
                buttonClearOvl.Visible = (firstOverlayCB.SelectedIndex != 0 ||
                                          firstOverlayCB2.SelectedIndex != 0 ||
                                          secondOverlayCB.SelectedIndex != 0 ||
                                          secondOverlayCB2.SelectedIndex != 0
                                          );
                // The indicator button follows the same rule for the two indicator combos.
                buttonInd.Visible = (firstIndCB.SelectedIndex != 0 ||
                                     secondIndCB.SelectedIndex != 0);

                // Layout and saving run only after every state field is set, so the saved view
                // matches this update.
                correctTop();

                SaveToFileCurrentViewState();

                // Only a control that sits inside a custom view and is in full screen asks its
                // holder to zoom on it again.
                if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
                {
                    if (viewState == ViewState.isFullScreen)
                    {
                        CustomViewHolderControl parent = customHolder;
                        // The null check skips the zoom and the toolbar caption update when no
                        // holder is attached.
                        if (parent != null)
                        {
                            parent.DoZoom(this);
                            CorrectButtonsCaptionsOnToolBar();
                        }
                    }
                }
                // Panel visibility is set last, and focus then moves to topChart.
                panelControls.Visible = !hidePanel;
                topChart.Select();
            }
    }
}
