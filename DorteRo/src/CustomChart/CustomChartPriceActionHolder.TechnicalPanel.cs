/*
 * Switches the chart holder between its add-line panel and its technical panel, and redraws the
 * close-price line with up to two overlays and two indicators. These are drawn from the cached
 * daily price row arrays. UpdateTechOvrAndInd fills line1 and makes it mainLine, then calls
 * DisplayOverlays and DisplayIndicators, which pick series by the firstOverlayState,
 * secondOverlayState, firstIndState and secondIndState fields. InitAllTechAndInd empties and
 * deactivates every technical series and sets mainLine to null, so mainLine must be assigned again
 * before DisplayOverlays runs, because that method reads mainLine.VertAxis. InitAxises hides the
 * indicator axes and zeroes axis2 and axis3, and DisplayIndicators later sets their ranges from
 * whichever indicator series are active.
 */
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.RichText;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTree;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.CustomChart
{
	public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
	{
        /*Open technical part*/
        private void buttonMore_Click(object sender, EventArgs e)
        {
            // A missing or out-of-range selection falls back to the first entry. With an empty
            // list nothing is selected, and the controls below are disabled instead.
            if (comboBoxPriceSeries.Items.Count > 0)
                if (comboBoxPriceSeries.SelectedIndex == -1 || comboBoxPriceSeries.SelectedIndex >= comboBoxPriceSeries.Items.Count)
                    comboBoxPriceSeries.SelectedIndex = 0;

            // The four group boxes and the update button all follow this one flag, so with no
            // price series the user can open the panel but cannot change or apply anything.
            groupBoxPriceSeries.Enabled = comboBoxPriceSeries.Items.Count > 0;
            groupBoxOverlays.Enabled = groupBoxPriceSeries.Enabled;
            groupBoxInd.Enabled = groupBoxPriceSeries.Enabled;
            groupBoxDisplay.Enabled = groupBoxPriceSeries.Enabled;
            updateButton.Enabled = groupBoxPriceSeries.Enabled;

            // Puts the technical panel over the add-line panel; buttonBack_Click reverses this by
            // bringing panelAddLine to the front.
            panelTechical.BringToFront();
        }

        /*Back from technical*/
        private void buttonBack_Click(object sender, EventArgs e) => panelAddLine.BringToFront();

        /*Update button*/
        private void updateButton_Click(object sender, EventArgs e)
        {
            DoDisplay();

            // Runs only after DoDisplay has finished, so the tooltip step sees the series as they
            // were just drawn.
            CorrectIndicatorsToolTips();
        }

        /*Updates graph and inds*/
        private int UpdateTechOvrAndInd(string mainKey, int h, int delta, int end)
        {
            // Drawing needs all five daily arrays to be non-empty. Otherwise line15 is deactivated
            // and end comes back unchanged.
            if (reqDailyPriceCloseDate != null && reqDailyPriceCloseDate.Length != 0 && reqDailyPriceCloseValue.Length != 0 && reqDailyPriceOpenValue.Length != 0 && reqDailyPriceHighValue.Length != 0 && reqDailyPriceLowValue.Length != 0)
            {
                // An unknown mainKey returns the fixed value 100 instead of end, and nothing is
                // drawn.
                if (!dictOfMainSeries.ContainsKey(mainKey))
                    return 100;

                string sMainText = keyFirstPart + localContext.currentGroupID;

                // line1 is filled from the close dates and close values only. Open, high and low
                // values feed the overlays and indicators below.
                CommonFunctions.DisplayCompanyData(line1, reqDailyPriceCloseDate, reqDailyPriceCloseValue, false);

                // mainLine refers to line1 and takes the vertical axis of mainBaseSeries, so
                // overlays that copy mainLine.VertAxis plot on the same price scale.
                mainLine = line1;
                mainLine.VertAxis = mainBaseSeries.VertAxis;

                DisplayOverlays(reqDailyPriceCloseDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);
                DisplayIndicators(reqDailyPriceCloseDate, reqDailyPriceHighDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);
                // Replace removes every "Price" in the title, so a title of "Close Price" becomes
                // "Indicators (Close )".
                if (secondIndState != ContextBase.IndicatorType.indNone || firstIndState != ContextBase.IndicatorType.indNone)
                    axis4.Title.Text = "Indicators (" + currentTechnicalTitle.Replace("Price", "") + ")";

                // When either indicator slot is set, the overlays are drawn a second time with the
                // same arrays, after the indicators have been drawn.
                if (secondIndState != ContextBase.IndicatorType.indNone || firstIndState != ContextBase.IndicatorType.indNone)
                    DisplayOverlays(reqDailyPriceCloseDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);

                // The trimming helpers run only after all series are filled, so they act on the
                // finished overlay and indicator data.
                ClearTechByBaseDate();
                ClearTechByEndDate();
                ClearOverlaysAndIndicatorsByMainPrice(false, true);
                // points3 and points4 each hold one point at Y 0, on the first and last X of the
                // main line. With an empty main line both stay empty.
                points3.Clear();
                points4.Clear();
                if (mainLine.XValues.Count > 0)
                {
                    points3.Add(mainLine.XValues[0], 0);
                    points4.Add(mainLine.XValues[mainLine.XValues.Count - 1], 0);
                }
            }
            else
                line15.Active = false; //early data unavailable

            // On success the end argument is passed back unchanged; h and delta take no part in
            // the result.
            return end;
        }

        /*Init axises*/
        private void InitAxises()
        {
            // Hidden indicator axes with zeroed ranges keep an earlier indicator's scale from
            // showing before DisplayIndicators sets new limits.
            axis2.Visible = false;
            axis3.Visible = false;
            axis4.Visible = false;

            axis2.Maximum = 0;
            axis2.Minimum = 0;
            axis3.Maximum = 0;
            axis3.Minimum = 0;

            axis4.Visible = false; //old part

            // TeeChart axis positions are percentages of the chart area, so 100 stretches the left
            // and right axes to full height.
            topChart.Axes.Right.EndPosition = 100;
            topChart.Axes.Left.EndPosition = 100;
        }

        /*Clear Tech*/
        private void InitAllTechAndInd()
        {
            //main
            line1.Clear();
            // Callers must assign mainLine again before any overlay is drawn, because
            // DisplayOverlays dereferences it.
            line1.Active = false;
            mainLine = null;

            //overlays
            line2.Clear();
            // line2 to line4 serve the first overlay and line5 to line7 the second. points1 and
            // points2 hold the parabolic SAR dots, and points3 and points4 hold the span markers.
            line3.Clear();
            line4.Clear();
            line5.Clear();
            line6.Clear();
            line7.Clear();
            points1.Clear();
            points2.Clear();
            points3.Clear();
            points4.Clear();

            //indicators (line)
            line9.Clear();
            // line9, line10 and bar3D1 serve the first indicator, and line12, line13 and bar3D2
            // the second. line15 is cleared here but only deactivated in UpdateTechOvrAndInd.
            line10.Clear();
            line11.Clear();
            line12.Clear();
            line13.Clear();
            line14.Clear();
            bar3D1.Clear();
            bar3D2.Clear();
            line15.Clear();

            //not active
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

            //indicators (bar)
            bar1.Clear();
            bar2.Clear();
            bar3.Clear();
            bar4.Clear();
            bar5.Clear();
            bar6.Clear();
            bar7.Clear();
            bar8.Clear();

            //not active
            bar1.Active = false;
            bar2.Active = false;
            bar3.Active = false;
            bar4.Active = false;
            bar5.Active = false;
            bar6.Active = false;
            bar7.Active = false;
            bar8.Active = false;
        }

        /*Displays overlays*/
        private void DisplayOverlays(DataRow[] reqDate, DataRow[] reqValueClose, DataRow[] reqHighValue, DataRow[] reqLowValue)
        {
            //actives
            line2.ShowInLegend = true;
            // The legend flags are reset on every call because the Bollinger branches turn two of
            // them off. Without the reset, a later SMA or EMA on line2 or line5 would stay out of
            // the legend.
            line4.ShowInLegend = true;
            line5.ShowInLegend = true;
            line7.ShowInLegend = true;

            //line
            line2.VertAxis = mainLine.VertAxis;
            line3.VertAxis = mainLine.VertAxis;
            line4.VertAxis = mainLine.VertAxis;
            line5.VertAxis = mainLine.VertAxis;
            line6.VertAxis = mainLine.VertAxis;
            line7.VertAxis = mainLine.VertAxis;
            points1.VertAxis = mainLine.VertAxis;
            points2.VertAxis = mainLine.VertAxis;

            //first plot
            switch (firstOverlayState)
            {
                // The first slot draws into line2 (with line3 and line4 for Bollinger bands,
                // points1 for SAR) and passes true. The second slot uses line5 to line7 and
                // points2 and passes false. The Hilbert trendline call takes no such flag.
                case ContextBase.OverlayType.ovSMA:
                    DisplaySMA(line2, reqDate, true);
                break;
                case ContextBase.OverlayType.ovEMA:
                    DisplayEMA(line2, reqDate, true);
                break;
                case ContextBase.OverlayType.ovBollingerBand:
                    //legend
                    line2.ShowInLegend = false;
                    line4.ShowInLegend = false;
                    DisplayBBANDS(line2, line3, line4, reqDate, true);
                break;
                case ContextBase.OverlayType.ovSAR:
                    //specific events, reqValueClose unused
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayParabolicSAR(points1, reqDate, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(line2, reqDate, true);
                break;
                case ContextBase.OverlayType.ovHTTrendLine:
                    DisplayHilbertTransformTrendline(line2, reqDate);
                break;
                // With no overlay chosen, nothing is drawn, and that slot's series keep whatever
                // state InitAllTechAndInd left them in.
                default:
                break;
            }

            //second plot
            switch (secondOverlayState)
            {
                case ContextBase.OverlayType.ovSMA:
                    DisplaySMA(line5, reqDate, false);
                break;
                case ContextBase.OverlayType.ovEMA:
                    DisplayEMA(line5, reqDate, false);
                break;
                case ContextBase.OverlayType.ovBollingerBand:
                    //legend
                    line5.ShowInLegend = false;
                    line7.ShowInLegend = false;
                    DisplayBBANDS(line5, line6, line7, reqDate, false);
                break;
                case ContextBase.OverlayType.ovSAR:
                    //specific events, reqValueClose unused
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayParabolicSAR(points2, reqDate, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(line5, reqDate, false);
                break;
                case ContextBase.OverlayType.ovHTTrendLine:
                    DisplayHilbertTransformTrendline(line5, reqDate);
                break;
                default:
                break;
            }
        }

        /*Displays indicators*/
        private void DisplayIndicators(DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqValueClose, DataRow[] reqHighValue, DataRow[] reqLowValue)
        {
            //first
            line9.HorizAxis = HorizontalAxis.Top;
            // The primary indicator lines go back to the top axis with a visible pen and pointer
            // before each draw, whatever indicator used them before.
            line9.CustomHorizAxis = null;
            line9.LinePen.Visible = true;
            line9.Pointer.Visible = true;

            //second
            line12.HorizAxis = HorizontalAxis.Top;
            line12.CustomHorizAxis = null;
            line12.LinePen.Visible = true;
            line12.Pointer.Visible = true;

            //first
            switch (firstIndState)
            {
                // line9 carries every first-slot indicator. line10 is added for MACD, fast
                // stochastic and Aroon, bar3D1 only for MACD, and PMI uses bar2, bar1, bar3, bar4
                // in that order.
                case ContextBase.IndicatorType.indRSI:
                    DisplayRSI(line9, reqDate, true);
                break;
                case ContextBase.IndicatorType.indMACD:
                    DisplayMACD(line9, line10, bar3D1, reqDate, true);
                break;
                case ContextBase.IndicatorType.indPPO:
                    DisplayPPO(line9, reqDate, true);
                break;
                case ContextBase.IndicatorType.indCCI:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayCCI(line9, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.IndicatorType.indROC:
                    DisplayROC(line9, reqDate, true);
                break;
                case ContextBase.IndicatorType.indULTOSC:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayULTOSC(line9, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.IndicatorType.indTRIX:
                    DisplayTRIX(line9, reqDate, true);
                break;
                case ContextBase.IndicatorType.indSTOCHF:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayStochasticFast(line9, line10, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.IndicatorType.indAROON:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayAROON(line9, line10, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.IndicatorType.indAROONOSC:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayAROONOSC(line9, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.IndicatorType.indWilliamsR:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayWilliamsR(line9, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.IndicatorType.indPMI:
                    DisplayPMI(line9, bar2, bar1, bar3, bar4, true);
                break;
                default:
                break;
            }

            //max/min
            if (line9.Active && line10.Active && bar3D1.Active)
            {
                // For example, line9 from 30 to 70 and line10 from 20 to 65, with bar3D1 inactive,
                // fall to the middle branch and give axis2 a range of 20 to 70. bar3D1 counts only
                // when both lines are active, and the PMI bars never count.
                axis2.Maximum = Math.Max(Math.Max(line9.MaxYValue(), line10.MaxYValue()), bar3D1.MaxYValue());
                axis2.Minimum = Math.Min(Math.Min(line9.MinYValue(), line10.MinYValue()), bar3D1.MinYValue());
            }
            else if (line9.Active && line10.Active)
            {
                axis2.Maximum = Math.Max(line9.MaxYValue(), line10.MaxYValue());
                axis2.Minimum = Math.Min(line9.MinYValue(), line10.MinYValue());
            }
            else if (line9.Active)
            {
                // If line9 is inactive, none of the branches runs and axis2 keeps its previous
                // limits, which are zero after InitAxises.
                axis2.Maximum = line9.MaxYValue();
                axis2.Minimum = line9.MinYValue();
            }

            //second
            switch (secondIndState)
            {
                // The second slot repeats the first with line12, line13 and bar3D2, passes false,
                // and feeds its PMI into bar6, bar5, bar7, bar8.
                case ContextBase.IndicatorType.indRSI:
                    DisplayRSI(line12, reqDate, false);
                break;
                case ContextBase.IndicatorType.indMACD:
                    DisplayMACD(line12, line13, bar3D2, reqDate, false);
                break;
                case ContextBase.IndicatorType.indPPO:
                    DisplayPPO(line12, reqDate, false);
                break;
                case ContextBase.IndicatorType.indCCI:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayCCI(line12, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.IndicatorType.indROC:
                    DisplayROC(line12, reqDate, false);
                break;
                case ContextBase.IndicatorType.indULTOSC:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayULTOSC(line12, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.IndicatorType.indTRIX:
                    DisplayTRIX(line12, reqDate, false);
                break;
                case ContextBase.IndicatorType.indSTOCHF:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayStochasticFast(line12, line13, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.IndicatorType.indAROON:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayAROON(line12, line13, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.IndicatorType.indAROONOSC:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayAROONOSC(line12, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.IndicatorType.indWilliamsR:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayWilliamsR(line12, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.IndicatorType.indPMI:
                    DisplayPMI(line12, bar6, bar5, bar7, bar8, false);
                break;
                default:
                break;
            }

            //max/min
            if (line12.Active && line13.Active && bar3D2.Active)
            {
                // The same rule as for axis2 sets axis3 from line12, line13 and bar3D2. It leaves
                // the earlier limits in place when line12 is inactive.
                axis3.Maximum = Math.Max(Math.Max(line12.MaxYValue(), line13.MaxYValue()), bar3D2.MaxYValue());
                axis3.Minimum = Math.Min(Math.Min(line12.MinYValue(), line13.MinYValue()), bar3D2.MinYValue());
            }
            else if (line12.Active && line13.Active)
            {
                axis3.Maximum = Math.Max(line12.MaxYValue(), line13.MaxYValue());
                axis3.Minimum = Math.Min(line12.MinYValue(), line13.MinYValue());
            }
            else if (line12.Active)
            {
                axis3.Maximum = line12.MaxYValue();
                axis3.Minimum = line12.MinYValue();
            }
        }
    }
}
