/*
 * Builds the technical-analysis layers of a price chart from daily price rows. UpdateTechOvrAndInd
 * plots the close series into line1 and makes it mainLine. It then runs the overlay dispatch,
 * which draws up to two overlays on the price axis, and the indicator dispatch, which draws up to
 * two indicators on separate panels: line9/line10/bar3D1 scaled by axis2 and line12/line13/bar3D2
 * scaled by axis3. The shared state fields firstOverlayState, secondOverlayState, firstIndState
 * and secondIndState choose what is drawn, and firstIndPrm1/secondIndPrm1 supply each indicator's
 * period. TRIX reads mainLine's values directly, while the two Aroon methods first pair close rows
 * with high/low rows by date and then call TA-Lib's Core. InitAxises and InitAllTechAndInd reset
 * the axes and empty every series, because the shown Display methods only append points.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Styles;
using TicTacTec.TA.Library;
using GroupBox = Infragistics.Win.Misc.UltraGroupBox;
using TabPage = Infragistics.Win.UltraWinTabControl.UltraTabPageControl;
using TreeNode = Infragistics.Win.UltraWinTree.UltraTreeNode;
using DorteRo.BaseControls;

#endregion

namespace DorteRo.CustomChart
{
    public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
    {
        #region Technical methods

        /// <summary>
        /// Redraws the close line, overlays and indicators from the reqDailyPrice* arrays. It
        /// returns 100 when mainKey is not in dictOfMainSeries and returns end otherwise.
        /// </summary>
        private int UpdateTechOvrAndInd(string mainKey, int h, int delta, int end)
        {
            // Drawing happens only when close dates exist and all four value arrays have rows.
            // Otherwise the method only hides line15.
            if (reqDailyPriceCloseDate != null && reqDailyPriceCloseDate.Length != 0
                && reqDailyPriceCloseValue.Length != 0 && reqDailyPriceOpenValue.Length != 0
                && reqDailyPriceHighValue.Length != 0 && reqDailyPriceLowValue.Length  != 0)
            {

                // A missing key exits before anything is drawn, and line15 is left as it was.
                if (dictOfMainSeries.ContainsKey(mainKey) == false) return 100;

                string keyMain = this.keyFirstPart + this.localContext.currentGroupID;
            
                // line1 is filled from close dates and values and becomes mainLine. This must
                // happen before DisplayOverlays, which reads mainLine.VertAxis, and before TRIX,
                // which reads mainLine's points. mainLine is null after InitAllTechAndInd until
                // this assignment.
                DorteRo.commonManagement.CommonFunctions.DisplayCompanyData(line1, reqDailyPriceCloseDate, reqDailyPriceCloseValue, false);
                mainLine = line1;

                // Putting the close line on mainBaseSeries' axis matters because every overlay
                // copies mainLine.VertAxis. The overlays then share the same price scale.
                mainLine.VertAxis = mainBaseSeries.VertAxis;

                // Overlays are drawn before indicators. Both receive the close dates as the main
                // date list and the high dates for pairing with high/low rows.
                DisplayOverlays(reqDailyPriceCloseDate,reqDailyPriceHighDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);
                DisplayIndicators(reqDailyPriceCloseDate,reqDailyPriceHighDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);                

                // For example, a currentTechnicalTitle of "Price Close" gives the axis4 title
                // "Indicators ( Close)", because Replace removes only the word "Price".
                if (secondIndState != ContextBase.IndicatorType.indNone || firstIndState != ContextBase.IndicatorType.indNone)
                {
                    axis4.Title.Text = "Indicators (" + currentTechnicalTitle.Replace("Price", "") + ")";
                }

                // When at least one indicator is selected, the overlay dispatch runs a second
                // time, after the indicator series have been filled.
                if (secondIndState != ContextBase.IndicatorType.indNone || firstIndState != ContextBase.IndicatorType.indNone)
                {
                    DisplayOverlays(reqDailyPriceCloseDate,reqDailyPriceHighDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);
                }

                // These clean-up calls run only after both dispatches, so they act on the overlay
                // and indicator points just added.
                ClearTechByBaseDate();
                ClearTechByEndDate();
                ClearOverlaysAndIndicatorsByMainPrice(false, true);
            

                // points3 and points4 are rebuilt as single markers at y = 0 on line1's first and
                // last X. For line1 dates d0..d9 they become (d0, 0) and (d9, 0).
                points3.Clear();
                points4.Clear();

                // The count check keeps XValues[0] and XValues[Count - 1] from being read on an
                // empty line.
                if (line1.XValues.Count > 0)
                {
                    points3.Add(line1.XValues[0], 0.0);
                    points4.Add(line1.XValues[line1.XValues.Count - 1], 0.0);
                }
            }
            else
            {
                // Without price data only line15 is switched off; other series keep their current
                // state.
                line15.Active = false;
            }


            return end;
        }
        
        /// <summary>
        /// Resets the indicator axes.
        /// </summary> 
        private void InitAxises()
        {
            // Hides the three indicator axes and zeroes the axis2/axis3 ranges. A stale range
            // therefore does not survive when DisplayIndicators leaves an axis unset because its
            // lead line is inactive.
            axis2.Visible = false;
            axis3.Visible = false;
            axis4.Visible = false;

            axis2.Maximum = 0;
            axis2.Minimum = 0;
            axis3.Maximum = 0;
            axis3.Minimum = 0;
            axis4.Visible = false;
            // EndPosition is a percentage of the chart height, so 100 stretches the left and right
            // axes back to the full height.
            topChart.Axes.Right.EndPosition    = 100;
            topChart.Axes.Left.EndPosition     = 100;
        }

        /// <summary>
        /// Empties every overlay, indicator and bar series and deactivates them, so later Display
        /// calls start from empty series. line15 is cleared but keeps its Active flag. line1 is
        /// deactivated and mainLine set to null, so UpdateTechOvrAndInd must reassign mainLine
        /// before any overlay or TRIX drawing.
        /// </summary>
        private void InitAllTechAndInd()
        {
            line1.Clear();
            line1.Active = false;
            mainLine = null;
            line2.Clear();
            line3.Clear();
            line4.Clear();
            line5.Clear();
            line6.Clear();
            line7.Clear();
            points1.Clear();
            points2.Clear();
            points3.Clear();
            points4.Clear();
            line9.Clear();
            line10.Clear();
            line11.Clear();
            line12.Clear();
            line13.Clear();
            line14.Clear();
            bar3D1.Clear();
            bar3D2.Clear();
            line15.Clear();

            line2.Active = false;
            line3.Active = false;
            line4.Active = false;
            line5.Active = false;
            line6.Active = false;
            line7.Active = false;
            line9.Active = false;
            line10.Active = false;
            line11.Active = false;
            line12.Active = false;
            line13.Active = false;
            line14.Active = false;
            points1.Active = false;
            points2.Active = false;
            points3.Active = false;
            points4.Active = false;
            bar3D1.Active = false;
            bar3D2.Active = false;

            bar1.Clear();
            bar2.Clear();
            bar3.Clear();
            bar4.Clear();
            bar5.Clear();
            bar6.Clear();
            bar7.Clear();
            bar8.Clear();
            bar1.Active = false;
            bar2.Active = false;
            bar3.Active = false;
            bar4.Active = false;
            bar5.Active = false;
            bar6.Active = false;
            bar7.Active = false;
            bar8.Active = false;
        }
        #endregion
                
        #region Overlays methods

        /// <summary>
        /// The first overlay uses line2, or line2 to line4 for Bollinger and points1 for SAR. The
        /// second overlay mirrors this with line5 to line7 and points2. The isFirst argument tells
        /// the callee which slot it serves.
        /// </summary>
        private void DisplayOverlays(DataRow[] reqDate, DataRow[] reqDailyPriceHighDate, DataRow[] reqValueClose, DataRow[] reqHighValue, DataRow[] reqLowValue)
        {
            // Legend flags are switched back on at each call because the Bollinger cases turn them
            // off. Without this, a later SMA or EMA on line2 or line5 would stay out of the
            // legend.
            line2.ShowInLegend = true;
            line4.ShowInLegend = true;
            line5.ShowInLegend = true;
            line7.ShowInLegend = true;
            // Every overlay series is bound to mainLine's vertical axis so overlays scale together
            // with the price line. mainLine must be non-null here.
            line2.VertAxis = mainLine.VertAxis;
            line3.VertAxis = mainLine.VertAxis;
            line4.VertAxis = mainLine.VertAxis;
            line5.VertAxis = mainLine.VertAxis;
            line6.VertAxis = mainLine.VertAxis;
            line7.VertAxis = mainLine.VertAxis;
            points1.VertAxis = mainLine.VertAxis;
            points2.VertAxis = mainLine.VertAxis;

            switch (firstOverlayState)
            {
                case ContextBase.OverlayType.ovSMA:
                    DisplaySMA(line2, reqDate, true);
                    break;
                    
                case ContextBase.OverlayType.ovEMA:
                    DisplayEMA(line2, reqDate, true);
                    break;

                case ContextBase.OverlayType.ovBollingerBand:
                    // Only line2 and line4 of the band lose their legend entry; line3's flag is
                    // not changed here.
                    line2.ShowInLegend = false;
                    line4.ShowInLegend = false;
                    DisplayBBANDS(line2,line3,line4, reqDate, true);
                    break;

                case ContextBase.OverlayType.ovSAR:
                    // SAR needs high and low rows. When either array is null the case draws
                    // nothing and points1 stays as it was.
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayParabolicSAR(points1, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;

                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(line2, reqDate, true);
                    break;

                case ContextBase.OverlayType.ovHTTrendLine:
                    // The Hilbert trendline call takes no isFirst flag, unlike the other overlay
                    // calls.
                    DisplayHilbertTransformTrendline(line2, reqDate);
                    break;
                    
                case ContextBase.OverlayType.ovNone : break;
            }

            // The second overlay works like the first but writes to line5, line6, line7 and
            // points2, and passes isFirst = false.
            switch (secondOverlayState)
            {
                case ContextBase.OverlayType.ovSMA:
                    DisplaySMA(line5, reqDate, false);
                    break;
                    
                case ContextBase.OverlayType.ovEMA:
                    DisplayEMA(line5, reqDate, false);
                    break;

                case ContextBase.OverlayType.ovBollingerBand:
                    line5.ShowInLegend = false;
                    line7.ShowInLegend = false;
                    DisplayBBANDS(line5,line6,line7, reqDate, false);
                    break;

                case ContextBase.OverlayType.ovSAR:
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayParabolicSAR(points2, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;

                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(line5, reqDate, false);
                    break;

                case ContextBase.OverlayType.ovHTTrendLine:
                    DisplayHilbertTransformTrendline(line5, reqDate);
                    break;
                    
                case ContextBase.OverlayType.ovNone : break;
            }
        }
        #endregion

        #region Indicators methods
        
        /// <summary>
        /// Draws the first indicator on line9, with line10 and bar3D1 for two-part results, and
        /// scales axis2 from them. It then does the same for the second indicator with line12,
        /// line13 and bar3D2 on axis3.
        /// </summary>
        private void DisplayIndicators(DataRow[] reqDate, DataRow[] reqDailyPriceHighDate, DataRow[] reqValueClose, DataRow[] reqHighValue, DataRow[] reqLowValue)
        {
            // line9 is set to the bottom axis with no custom horizontal axis and with a visible
            // pen and pointers. These settings are applied before dispatch, so every first-slot
            // indicator starts from them.
            line9.HorizAxis = HorizontalAxis.Bottom;
            line9.CustomHorizAxis = null;
            line9.LinePen.Visible = true;
            line9.Pointer.Visible = true;

            // line12 receives the same settings for the second slot.
            line12.HorizAxis = HorizontalAxis.Bottom;
            line12.CustomHorizAxis = null;
            line12.LinePen.Visible = true;
            line12.Pointer.Visible = true;

            // Cases built from high and low rows (CCI, ULTOSC, STOCHF, AROON, AROONOSC, WilliamsR)
            // are skipped when either array is null. PMI draws into bar1 to bar4 as well as line9.
            switch (firstIndState)
            {
                case ContextBase.IndicatorType.indRSI    : DisplayRSI(line9, reqDate, true); 
                    break;
                    
                case ContextBase.IndicatorType.indMACD   : DisplayMACD(line9,line10, bar3D1, reqDate, true);
                    break;
                    
                case ContextBase.IndicatorType.indPPO    : DisplayPPO(line9, reqDate, true); 
                    break;
                    
                case ContextBase.IndicatorType.indCCI    : 
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayCCI(line9, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true); 
                    }
                    break;
                    
                case ContextBase.IndicatorType.indROC    : DisplayROC(line9, reqDate, true); 
                    break;
                
                case ContextBase.IndicatorType.indULTOSC : 
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayULTOSC(line9, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true); 
                    }
                    break;
                
                case ContextBase.IndicatorType.indTRIX   : DisplayTRIX(line9, reqDate, true); 
                    break;
                
                case ContextBase.IndicatorType.indSTOCHF : 
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayStochasticFast(line9, line10, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                
                case ContextBase.IndicatorType.indAROON  : 
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayAROON(line9, line10, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                
                case ContextBase.IndicatorType.indAROONOSC  : 
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayAROONOSC(line9, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                
                case ContextBase.IndicatorType.indWilliamsR  : 
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayWilliamsR(line9, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                
                case ContextBase.IndicatorType.indPMI      : 
                    DisplayPMI(line9, bar2, bar1, bar3, bar4, true); 
                    break;
                case ContextBase.IndicatorType.indNone   : 
                    break;
            }
            // The axis2 range is the union of the active series. For example, line9 spanning
            // -2..5, line10 spanning -1..3 and bar3D1 spanning -4..1 give axis2 -4..5. When line9
            // is inactive the range is left unchanged, which is zero after InitAxises. The PMI
            // bars are not part of this range.
            if (line9.Active && line10.Active && bar3D1.Active)
            {
                axis2.Maximum = Math.Max(Math.Max(line9.MaxYValue(),line10.MaxYValue()),bar3D1.MaxYValue());
                axis2.Minimum = Math.Min(Math.Min(line9.MinYValue(),line10.MinYValue()),bar3D1.MinYValue());
            }
            else if (line9.Active && line10.Active)
            {
                axis2.Maximum = Math.Max(line9.MaxYValue(),line10.MaxYValue());
                axis2.Minimum = Math.Min(line9.MinYValue(),line10.MinYValue());
            }
            else if (line9.Active)
            {
                axis2.Maximum = line9.MaxYValue();
                axis2.Minimum = line9.MinYValue();
            }
            
            // The second slot writes to line12, line13 and bar3D2, or bar5 to bar8 for PMI, and
            // passes isFirst = false.
            switch (secondIndState)
            {
                case ContextBase.IndicatorType.indRSI    : 
                    DisplayRSI(line12, reqDate, false); 
                    break;
                    
                case ContextBase.IndicatorType.indMACD   : 
                    DisplayMACD(line12,line13, bar3D2, reqDate, false); 
                    break;
                    
                case ContextBase.IndicatorType.indPPO    : 
                    DisplayPPO(line12, reqDate, false); 
                    break;
                    
                case ContextBase.IndicatorType.indCCI    : 
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayCCI(line12, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false); 
                    }
                    break;
                    
                case ContextBase.IndicatorType.indROC    : 
                    DisplayROC(line12, reqDate, false); 
                    break;
                
                case ContextBase.IndicatorType.indULTOSC : 
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayULTOSC(line12, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false); 
                    }
                    break;
                
                case ContextBase.IndicatorType.indTRIX   : 
                    DisplayTRIX(line12, reqDate, false); 
                    break;
                
                case ContextBase.IndicatorType.indSTOCHF : 
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayStochasticFast(line12, line13, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false); 
                    }
                    break;
                
                case ContextBase.IndicatorType.indAROON  : 
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayAROON(line12, line13, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false); 
                    }
                    break;
                
                case ContextBase.IndicatorType.indAROONOSC  : 
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayAROONOSC(line12, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false); 
                    }
                    break;
                
                case ContextBase.IndicatorType.indWilliamsR  : 
                    if(reqHighValue != null && reqLowValue != null)
                    {
                        DisplayWilliamsR(line12, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false); 
                    }
                    break;
                
                case ContextBase.IndicatorType.indPMI      : 
                    DisplayPMI(line12, bar6, bar5, bar7, bar8, false); 
                    break;
                
                case ContextBase.IndicatorType.indNone     : 
                    break;
            }
            // axis3 gets the same union rule as axis2, driven by line12, line13 and bar3D2.
            if (line12.Active && line13.Active && bar3D2.Active)
            {
                axis3.Maximum = Math.Max(Math.Max(line12.MaxYValue(),line13.MaxYValue()),bar3D2.MaxYValue());
                axis3.Minimum = Math.Min(Math.Min(line12.MinYValue(),line13.MinYValue()),bar3D2.MinYValue());
            }
            else if (line12.Active && line13.Active)
            {
                axis3.Maximum = Math.Max(line12.MaxYValue(),line13.MaxYValue());
                axis3.Minimum = Math.Min(line12.MinYValue(),line13.MinYValue());
            }
            else if (line12.Active)
            {
                axis3.Maximum = line12.MaxYValue();
                axis3.Minimum = line12.MinYValue();
            }
        }

        /// <summary>
        /// Plots TRIX of mainLine's Y values into lineTRIX, using the X values of mainLine at the
        /// matching indices.
        /// </summary>
        private void DisplayTRIX(Line lineTRIX, DataRow[] reqDate, bool isFirst)
        {
            int beg = 0;
            // When mainLine has no points, end is -1. No point can then be added, and lineTRIX
            // stays inactive.
            int end = mainLine.YValues.Count - 1;

            // The Y values are copied into arr1 so Core.Trix works on an array exactly Count long,
            // independent of the series' own storage.
            double[] arr = mainLine.YValues.Value;
            double[] arr1 = new double[mainLine.YValues.Count];
            Array.Copy(arr, arr1, mainLine.YValues.Count);
            
            // The period comes from the first or second indicator parameter control and is
            // truncated to int.
            int prm1    = isFirst ? (int)firstIndPrm1.Value    :(int)secondIndPrm1.Value;
            int outBeg  = 0;
            int outSize = 0;
            double[] outarray = new double[mainLine.YValues.Count];
            // Core.Trix writes outSize results to outarray starting at index 0. outBeg is the
            // input index of the first result, because earlier inputs fall inside the lookback
            // period.
            Core.RetCode retCode = Core.Trix(beg, end, arr1, prm1, out outBeg, out outSize, outarray);

            if (retCode == Core.RetCode.Success)
            {
                // Output slot local belongs to input index outBeg + local. For example, with 100
                // inputs, outBeg 40 and outSize 60, outarray[0..59] is plotted at XValues[40..99].
                // The loop stops at whichever comes first: the last X value or outSize results.
                for (int count = mainLine.XValues.Count, counter = outBeg, local = 0; counter < count; counter++)
                {
                    if (local >= outSize) break;
                    
                    lineTRIX.Add(mainLine.XValues[counter], (outarray[local]));
                    local++;
                }
            }

            // The title and axis caption are set, and the line is activated, only when at least
            // one point was added.
            if (lineTRIX.XValues.Count > 0)
            {
                lineTRIX.Title = string.Format("TRIX {0} {1}", GetFrequencyName(), prm1);
                lineTRIX.Active = true;

                if (isFirst)
                {
                    axis2.Title.Caption = "TRIX";
                }
                else
                {
                    axis3.Title.Caption = "TRIX";
                }
            }
        }

         /// <summary>
         /// Plots Aroon Down into the first line argument and Aroon Up into the second. The values
         /// come from high and low rows whose dates match a close date.
         /// </summary>
         private void DisplayAROON(Line lineDOWN, Line lineUP, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string dParam = null, cParam = null, hParam = null, lParam = null;
            List<DateTime> dtList    = new List<DateTime>(); 
            List<double>   hightList = new List<double>();
            List<double>   lowList   = new List<double>();
            List<double>   closeList = new List<double>();
            // h is the next high-date row to search. It only moves downward, so each high row is
            // matched at most once.
            int j = 0, h = reqHighDate.Length - 1;
            
            // Close rows are walked from the last to the first. For each valid date, the high
            // dates are searched downward from h for an equal date. Close is taken from row i and
            // high and low from row e. For example, close dates [D1, D2, D3] and high dates [D1,
            // D3] give matches D3 to e = 1 and D1 to e = 0. D2 finds nothing, so dtList becomes
            // [D3, D1].
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                dParam = ((string)(reqDate[i]["value"]));
                if (commonManagement.CommonFunctions.ValidateDate(dParam))
                {
                    DateTime dt = Convert.ToDateTime(dParam);
                    for (int e = h; e >= 0; e--)
                    {
                        if (commonManagement.CommonFunctions.ValidateDate((string)reqHighDate[e]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[e]["value"]), dt) == 0)
                        {
                            cParam = ((string)(reqCloseValue[i]["value"]));
                            hParam = ((string)(reqHightValue[e]["value"]));
                            lParam = ((string)( reqLowValue[e]["value"]));
                            // A row is kept only when close, high and low all validate. j counts
                            // the kept rows and always equals dtList.Count.
                            if(    commonManagement.CommonFunctions.ValidateValue(cParam) 
                                && commonManagement.CommonFunctions.ValidateValue(hParam)
                                && commonManagement.CommonFunctions.ValidateValue(lParam) )
                            {
                                dtList.Add(dt);
                                closeList.Add(Convert.ToDouble(cParam));
                                hightList.Add(Convert.ToDouble(hParam));
                                lowList.Add  (Convert.ToDouble(lParam));
                                j++;
                            }
                            // h moves past a matched high row even when its values are rejected.
                            // High rows skipped during the search are never looked at again.
                            h = e - 1;
                            break;
                        }
                    }
                }
            }
            
            // The arrays keep the reversed walk order, so dt_arr[0] is the date taken from the
            // last close row.
            DateTime[] dt_arr = dtList.ToArray();
            double[]   h_arr  = hightList.ToArray();
            double[]   l_arr  = lowList.ToArray();
            double[]   c_arr  = closeList.ToArray();
            
            int              beg      = 0;
            // c_arr only sets the index range and output buffer sizes. Core.Aroon reads the highs
            // and lows.
            int              end      = c_arr.Length - 1;
            int              prm1     = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int              outBeg   = 0;
            int              outSize  = 0;
            double[]         outDown  = new double[c_arr.Length];
            double[]         outUp    = new double[c_arr.Length];
            // The prm1-period lookback means results start at input index outBeg. outDown and
            // outUp each receive outSize values from index 0.
            Core.RetCode retCode   = Core.Aroon(beg, end, h_arr, l_arr, prm1, out outBeg, out outSize, outDown, outUp);
            
            if (retCode == Core.RetCode.Success)
            {
                // Result local is plotted at dt_arr[outBeg + local], on both lines, until j
                // entries or outSize results are used up.
                for (int count = j, counter = outBeg, local = 0; counter < count; counter++)
                {
                    if (local >= outSize) break;
                    lineDOWN.Add(dt_arr[counter], (outDown[local]));
                    lineUP.Add(dt_arr[counter], (outUp[local]));
                    local++;
                }
            }
            
            // Each line is titled and activated separately, only when it received points.
            if (lineDOWN.XValues.Count > 0)
            {
                lineDOWN.Title = string.Format("AROON Down {0} {1}", GetFrequencyName(), prm1);
                lineDOWN.Active = true;
            }
            if (lineUP.XValues.Count > 0)
            {
                lineUP.Title = string.Format("AROON Up {0} {1}", GetFrequencyName(), prm1);
                lineUP.Active = true;
            }

            // The Aroon axis caption is set even when no point was plotted, unlike in TRIX and
            // AROONOSC.
            if (isFirst)
            {
                axis2.Title.Caption = "AROON";
            }
            else
            {
                axis3.Title.Caption = "AROON";
            }
        }
        
         /// <summary>
         /// Plots the Aroon oscillator into one line. It uses the same date pairing of close rows
         /// with high/low rows as DisplayAROON.
         /// </summary>
         private void DisplayAROONOSC(Line lineAROONOSC, DataRow[] reqDate, DataRow[] reqHighDate,DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string dParam = null, cParam = null, hParam = null, lParam = null;
            List<DateTime> dtList    = new List<DateTime>(); 
            List<double>   hightList = new List<double>();
            List<double>   lowList   = new List<double>();
            List<double>   closeList = new List<double>();
            // j counts kept rows, and h is the next high-date row to search. h only moves
            // downward, so each high row matches at most once.
            int j = 0, h = reqHighDate.Length - 1;
            
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                dParam = ((string)(reqDate[i]["value"]));
                if (commonManagement.CommonFunctions.ValidateDate(dParam))
                {
                    DateTime dt = Convert.ToDateTime(dParam);
                    for (int e = h; e >= 0; e--)
                    {
                        // A high row matches only when its date validates and equals the close
                        // date. Close comes from row i, and high and low come from row e.
                        if (commonManagement.CommonFunctions.ValidateDate((string)reqHighDate[e]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[e]["value"]), dt) == 0)
                        {
                            cParam = ((string)(reqCloseValue[i]["value"]));
                            hParam = ((string)(reqHightValue[e]["value"]));
                            lParam = ((string)( reqLowValue[e]["value"]));
                            if(    commonManagement.CommonFunctions.ValidateValue(cParam) 
                                && commonManagement.CommonFunctions.ValidateValue(hParam)
                                && commonManagement.CommonFunctions.ValidateValue(lParam) )
                            {
                                dtList.Add(dt);
                                closeList.Add(Convert.ToDouble(cParam));
                                hightList.Add(Convert.ToDouble(hParam));
                                lowList.Add  (Convert.ToDouble(lParam));
                                j++;
                            }
                            // The search restarts below the matched high row whether or not its
                            // values were kept.
                            h = e - 1;
                            break;
                        }
                    }
                }
            }
            
            DateTime[] dt_arr = dtList.ToArray();
            double[]   h_arr  = hightList.ToArray();
            double[]   l_arr  = lowList.ToArray();
            double[]   c_arr  = closeList.ToArray();
            
            int              beg      = 0;
            // The close array only sizes the range and output buffer; Core.AroonOsc reads the
            // highs and lows.
            int              end      = c_arr.Length - 1;
            int              prm1     = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int              outBeg   = 0;
            int              outSize  = 0;
            double[]         outarray = new double[c_arr.Length];
            // outBeg gives the index in the paired arrays of the first oscillator value. outarray
            // holds outSize values from index 0.
            Core.RetCode retCode   = Core.AroonOsc(beg, end, h_arr, l_arr, prm1, out outBeg, out outSize, outarray);
            
            if (retCode == Core.RetCode.Success)
            {
                // Result local is plotted at dt_arr[outBeg + local]. The loop stops at j entries
                // or outSize results, whichever comes first.
                for (int count = j, counter = outBeg, local = 0; counter < count; counter++)
                {
                    if (local >= outSize) break;
                    lineAROONOSC.Add(dt_arr[counter], (outarray[local]));
                    local++;
                }
            }
            
            // The title, activation and axis caption are applied only when at least one point was
            // plotted.
            if (lineAROONOSC.XValues.Count > 0)
            {
                lineAROONOSC.Title = string.Format("AROONOSC {0} {1}", GetFrequencyName(), prm1);
                lineAROONOSC.Active = true;

                if (isFirst)
                {
                    axis2.Title.Caption = "AROONOSC";
                }
                else
                {
                    axis3.Title.Caption = "AROONOSC";
                }
            }
        }


        #endregion
    }
}
