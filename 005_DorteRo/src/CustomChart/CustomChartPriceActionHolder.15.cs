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
        private void FillIntervalChangeTable()
        {
            if (!panelIntervalChange.Visible)
                return; //Table fill only if he's visible

            double valueRight = colorLineRight.Value;
            double valueLeft = colorLineLeft.Value;

            string dateCloseIntervalStart = null; //dates
            string dateCloseIntervalEnd = null;

            //end value (for intervals try to find the closest data)         
            int rowIndexEnd = CommonFunctions.GetIndexForChangeInterval(valueLeft, reqDateClose, reqValueClose, true);
            // The left marker line drives row 2 and the right marker line drives row 1. The final
            // flag differs between the two lookups, so each end of the interval resolves to its
            // nearest data point in its own way.
            int rowIndexStart = CommonFunctions.GetIndexForChangeInterval(valueRight, reqDateClose, reqValueClose, false);

            // The S&P 500 series has its own date array, so its indices are looked up separately.
            // They can differ from the company's indices for the same marker positions.
            int rowIndexSP500End = CommonFunctions.GetIndexForChangeInterval(valueLeft, reqDateValueCloseSP500, reqValueCloseSP500, true);
            int rowIndexSP500Start = CommonFunctions.GetIndexForChangeInterval(valueRight, reqDateValueCloseSP500, reqValueCloseSP500, false);

            // Layout stays suspended while about twenty cells are written, and ResumeLayout below
            // redraws the sheet once.
            fpSpread1.SuspendLayout();

            //endValue

            //end date
            if (reqDateClose.Length != 0 && reqDateClose.Length > rowIndexEnd)
            {
                // Row 2 of the sheet shows the row picked by the left marker line, so this "start"
                // string comes from rowIndexEnd; the names follow the code, not the row they fill.
                dateCloseIntervalStart = ((string)reqDateClose[rowIndexEnd]["value"]);
                // Dates are shown as, for example, "Mar 05,2024", with no space after the comma.
                fpSpread1.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(dateCloseIntervalStart).ToString("MMM dd,yyyy");
            }
            else
                fpSpread1.Sheets[0].Cells[2, 0].Value = "";

            //new volume
            if (frequency == DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily && reqVolumeValue.Length != 0 && reqVolumeValue.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqVolumeValue[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 1].Value = (Convert.ToDouble((string)reqVolumeValue[rowIndexEnd]["value"]) * 100).ToString("#,###");
            else
                fpSpread1.Sheets[0].Cells[2, 1].Value = "";

            //new Open
            if (reqPriceOpenValue.Length != 0 && reqPriceOpenValue.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqPriceOpenValue[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 2].Value = ((double)Convert.ToDouble((string)reqPriceOpenValue[rowIndexEnd]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 2].Value = "";

            //new High
            if (reqPriceHighValue.Length != 0 && reqPriceHighValue.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqPriceHighValue[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 3].Value = ((double)Convert.ToDouble((string)reqPriceHighValue[rowIndexEnd]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 3].Value = "";

            //new low
            if (reqPriceLowValue.Length != 0 && reqPriceLowValue.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqPriceLowValue[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 4].Value = ((double)Convert.ToDouble((string)reqPriceLowValue[rowIndexEnd]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 4].Value = "";

            //new close
            if (reqValueClose.Length != 0 && reqValueClose.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqValueClose[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 5].Value = ((double)Convert.ToDouble((string)reqValueClose[rowIndexEnd]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 5].Value = "";

            //Start Value

            // cental companys date
            if (reqDateClose.Length != 0 && reqDateClose.Length > rowIndexStart)
            {
                dateCloseIntervalEnd = ((string)reqDateClose[rowIndexStart]["value"]);
                // Row 1 is the start row and takes the row picked by the right marker line. The
                // string is stored in dateCloseIntervalEnd as named.
                fpSpread1.Sheets[0].Cells[1, 0].Value = Convert.ToDateTime(dateCloseIntervalEnd).ToString("MMM dd,yyyy");
            }
            else
            {
                // A missing date blanks the cell so a value from an earlier fill does not stay on
                // screen.
                fpSpread1.Sheets[0].Cells[1, 0].Value = "";
            }

            //start volume
            if (frequency == DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily && reqVolumeValue.Length != 0 && reqVolumeValue.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqVolumeValue[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 1].Value = (Convert.ToDouble((string)reqVolumeValue[rowIndexStart]["value"]) * 100).ToString("#,###");
            else
                fpSpread1.Sheets[0].Cells[1, 1].Value = "";

            //start Open
            if (reqPriceOpenValue.Length != 0 && reqPriceOpenValue.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqPriceOpenValue[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 2].Value = ((double)Convert.ToDouble((string)reqPriceOpenValue[rowIndexStart]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 2].Value = "";

            //start High
            if (reqPriceHighValue.Length != 0 && reqPriceHighValue.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqPriceHighValue[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 3].Value = ((double)Convert.ToDouble((string)reqPriceHighValue[rowIndexStart]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 3].Value = "";

            //start low
            if (reqPriceLowValue.Length != 0 && reqPriceLowValue.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqPriceLowValue[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 4].Value = ((double)Convert.ToDouble((string)reqPriceLowValue[rowIndexStart]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 4].Value = "";

            //start close
            if (reqValueClose.Length != 0 && reqValueClose.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqValueClose[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 5].Value = ((double)Convert.ToDouble((string)reqValueClose[rowIndexStart]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 5].Value = "";

            // The -1 values are placeholders until a close is parsed. The percent values start at
            // 0, so a side that cannot be computed feeds 0, not NaN, into the difference row.
            double endPriceClose = -1;
            double startPriceClose = -1;
            double endPriceSP500Close = -1;
            double startPriceSP500Close = -1;
            double changeInPercents = 0;
            double changeInPercentsSP500 = 0;

            // These span both the company and S&P 500 index pairs. They are used only in the S&P
            // 500 bounds check below, so that row is filled only when every one of the four
            // indices lies inside the S&P 500 close array.
            int minIndexPrice = Math.Min(rowIndexEnd, rowIndexSP500End);
            int maxIndexPrice = Math.Max(rowIndexStart, rowIndexSP500Start);

            //Properties for Value Change&% and % change Diff row
            //calculation company value change and % change if it is possible
            if (reqValueClose.Length != 0 && CommonFunctions.ValidateValue((string)reqValueClose[rowIndexEnd]["value"]) && CommonFunctions.ValidateValue((string)reqValueClose[rowIndexStart]["value"]))
            {
                endPriceClose = Convert.ToDouble((string)reqValueClose[rowIndexEnd]["value"]);
                startPriceClose = Convert.ToDouble((string)reqValueClose[rowIndexStart]["value"]);

                //Change$ changeend-changestart < zero negative, red (high), > zero positive green (low)
                changeInPercents = CommonFunctions.CalculationOfRelativeGrowthInPercentage(startPriceClose, endPriceClose);
                // "#0.00" keeps a leading zero, so 0.5 shows as "0.50". The price cells use
                // "#.00", which would show ".50".
                fpSpread1.Sheets[0].Cells[3, 1].Value = changeInPercents.ToString("#0.00");

                // Gain is dark green, loss is red, and exactly zero is black. ForeColor is set on
                // every fill because the cell keeps its color from the previous fill.
                if (changeInPercents > 0)
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.DarkGreen;
                else if (changeInPercents < 0)
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.Red;
                else
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.Black;
            }
            else
                fpSpread1.Sheets[0].Cells[3, 1].Value = "";

            //SP 500 values change&% change
            if (reqValueCloseSP500.Length != 0 && minIndexPrice >= 0 && maxIndexPrice < reqValueCloseSP500.Length && CommonFunctions.ValidateValue((string)reqValueCloseSP500[rowIndexSP500End]["value"]) && CommonFunctions.ValidateValue((string)reqValueCloseSP500[rowIndexSP500Start]["value"]))
            {
                endPriceSP500Close = Convert.ToDouble((string)reqValueCloseSP500[rowIndexSP500End]["value"]);
                startPriceSP500Close = Convert.ToDouble((string)reqValueCloseSP500[rowIndexSP500Start]["value"]);

                //Change$ changeend-changestart < zero negative, red (high), > zero positive green (low)
                changeInPercentsSP500 = CommonFunctions.CalculationOfRelativeGrowthInPercentage(startPriceSP500Close, endPriceSP500Close);
                // The S&P 500 percent change goes in column 3, beside the company's change in
                // column 1, so both are read on the same row.
                fpSpread1.Sheets[0].Cells[3, 3].Value = changeInPercentsSP500.ToString("#0.00");

                if (changeInPercentsSP500 > 0)
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.DarkGreen;
                else if (changeInPercentsSP500 < 0)
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.Red;
                else
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.Black;
            }
            else
                fpSpread1.Sheets[0].Cells[3, 3].Value = "";

            //% change Diff (change company - change SP 500) < zero negative, red (high), > zero positive green (low)
            if ((!double.IsNaN(changeInPercents)) && (!double.IsNaN(changeInPercentsSP500)))
            {
                // Worked example: a company change of 5.20 and an S&P 500 change of 3.10 give
                // 2.10, shown in green.
                double perChanceDiff = changeInPercents - changeInPercentsSP500;
                fpSpread1.Sheets[0].Cells[3, 5].Value = perChanceDiff.ToString("#0.00");

                if (perChanceDiff > 0)
                    fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.DarkGreen;
                else if (perChanceDiff < 0)
                    fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.Red;
                else
                    fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.Black;
            }
            else
                fpSpread1.Sheets[0].Cells[3, 5].Value = "";

            // Resume with true forces the deferred layout to run now, before the selection
            // settings are applied.
            fpSpread1.ResumeLayout(true);
            // The table is display only: one whole row is selected at a time and no cell can be
            // edited.
            fpSpread1.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            fpSpread1.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
        }

        /*Open technical part*/
        private void buttonMore_Click(object sender, EventArgs e)
        {
            // If nothing is selected, or the index is out of range, the first price series is
            // selected so the technical panel always opens with a valid choice.
            if (comboBoxPriceSeries.Items.Count > 0)
                if (comboBoxPriceSeries.SelectedIndex == -1 || comboBoxPriceSeries.SelectedIndex >= comboBoxPriceSeries.Items.Count)
                    comboBoxPriceSeries.SelectedIndex = 0;

            // All technical controls follow one rule: they are enabled only when at least one
            // price series exists.
            groupBoxPriceSeries.Enabled = comboBoxPriceSeries.Items.Count > 0;
            groupBoxOverlays.Enabled = groupBoxPriceSeries.Enabled;
            groupBoxInd.Enabled = groupBoxPriceSeries.Enabled;
            groupBoxDisplay.Enabled = groupBoxPriceSeries.Enabled;
            updateButton.Enabled = groupBoxPriceSeries.Enabled;

            // The technical panel replaces the add-line panel by z-order, and buttonBack_Click
            // reverses this.
            panelTechical.BringToFront();
        }

        /*Back from technical*/
        private void buttonBack_Click(object sender, EventArgs e) => panelAddLine.BringToFront();

        /*Update button*/
        private void updateButton_Click(object sender, EventArgs e)
        {
            // Tooltips are corrected after DoDisplay so they reflect the indicators that were just
            // drawn.
            DoDisplay();

            CorrectIndicatorsToolTips();
        }

        /*Updates graph and inds*/
        private int UpdateTechOvrAndInd(string mainKey, int h, int delta, int end)
        {
            // All five daily arrays must be non-empty. Only the close-date array is null-checked,
            // so the others are expected to exist whenever it does.
            if (reqDailyPriceCloseDate != null && reqDailyPriceCloseDate.Length != 0 && reqDailyPriceCloseValue.Length != 0 && reqDailyPriceOpenValue.Length != 0 && reqDailyPriceHighValue.Length != 0 && reqDailyPriceLowValue.Length != 0)
            {
                // An unknown main series key returns 100 and leaves the chart untouched. Every
                // other path returns end.
                if (!dictOfMainSeries.ContainsKey(mainKey))
                    return 100;

                string sMainText = keyFirstPart + localContext.currentGroupID;

                CommonFunctions.DisplayCompanyData(line1, reqDailyPriceCloseDate, reqDailyPriceCloseValue, false);

                // mainLine must be set before DisplayOverlays, because every overlay copies
                // mainLine.VertAxis.
                mainLine = line1;
                mainLine.VertAxis = mainBaseSeries.VertAxis;

                DisplayOverlays(reqDailyPriceCloseDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);
                DisplayIndicators(reqDailyPriceCloseDate, reqDailyPriceHighDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);
                // Worked example: a title of "Price Daily" becomes "Indicators ( Daily)". The word
                // "Price" is removed but the surrounding spaces remain.
                if (secondIndState != ContextBase.IndicatorType.indNone || firstIndState != ContextBase.IndicatorType.indNone)
                    axis4.Title.Text = "Indicators (" + currentTechnicalTitle.Replace("Price", "") + ")";

                // When any indicator is active, the overlays are computed a second time, after the
                // indicators.
                if (secondIndState != ContextBase.IndicatorType.indNone || firstIndState != ContextBase.IndicatorType.indNone)
                    DisplayOverlays(reqDailyPriceCloseDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);

                // Technical series are trimmed to the base date, the end date and the main price
                // after everything has been drawn, so clipping applies to the final data.
                ClearTechByBaseDate();
                ClearTechByEndDate();
                ClearOverlaysAndIndicatorsByMainPrice(false, true);
                points3.Clear();
                points4.Clear();
                // points3 and points4 mark the first and last X of the main line at Y = 0. They
                // are added only when the line has points, which avoids indexing an empty list.
                if (mainLine.XValues.Count > 0)
                {
                    points3.Add(mainLine.XValues[0], 0);
                    points4.Add(mainLine.XValues[mainLine.XValues.Count - 1], 0);
                }
            }
            else
                line15.Active = false; //early data unavailable

            return end;
        }

        /*Init axises*/
        private void InitAxises()
        {
            axis2.Visible = false;
            axis3.Visible = false;
            axis4.Visible = false;

            // Both indicator axes are reset to a zero range. DisplayIndicators sets real bounds
            // only for slots whose series become active.
            axis2.Maximum = 0;
            axis2.Minimum = 0;
            axis3.Maximum = 0;
            axis3.Minimum = 0;

            // axis4 is hidden here as well. It gets its title in UpdateTechOvrAndInd when an
            // indicator is chosen.
            axis4.Visible = false; //old part

            // Both price axes take the full chart height again until indicators claim space.
            topChart.Axes.Right.EndPosition = 100;
            topChart.Axes.Left.EndPosition = 100;
        }

        /*Clear Tech*/
        private void InitAllTechAndInd()
        {
            //main
            line1.Clear();
            line1.Active = false;
            // mainLine is cleared here and must be reassigned before DisplayOverlays runs, because
            // DisplayOverlays dereferences it.
            mainLine = null;

            //overlays
            line2.Clear();
            // Overlay series: line2 to line4 and points1 belong to the first overlay slot, and
            // line5 to line7 and points2 to the second.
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
            // Indicator series: line9, line10 and bar3D1 belong to the first indicator slot, and
            // line12, line13 and bar3D2 to the second.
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
            // Every series starts inactive. Each Display call turns on only the series it fills,
            // and the axis bounds in DisplayIndicators depend on those Active flags.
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
            // bar1 to bar4 feed the first PMI slot and bar5 to bar8 the second.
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
            // Legend visibility is reset on each call because the Bollinger case hides its outer
            // bands. Without this reset, they would stay hidden after switching to another
            // overlay.
            line4.ShowInLegend = true;
            line5.ShowInLegend = true;
            line7.ShowInLegend = true;

            //line
            line2.VertAxis = mainLine.VertAxis;
            // Overlays are plotted in price units, so they share the main line's vertical axis.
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
                // Each overlay slot's primary series is the one passed in: line2 for the first
                // slot and line5 for the second. The bool tells each Display method which slot it
                // is drawing.
                case ContextBase.OverlayType.ovSMA:
                    DisplaySMA(line2, reqDate, true);
                break;
                case ContextBase.OverlayType.ovEMA:
                    DisplayEMA(line2, reqDate, true);
                break;
                case ContextBase.OverlayType.ovBollingerBand:
                    //legend
                    line2.ShowInLegend = false;
                    // The Bollinger bands use three series. Only the middle line, line3, keeps its
                    // legend entry, since line3's flag is never changed here.
                    line4.ShowInLegend = false;
                    DisplayBBANDS(line2, line3, line4, reqDate, true);
                break;
                case ContextBase.OverlayType.ovSAR:
                    //specific events, reqValueClose unused
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayParabolicSAR(points1, reqDate, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(line2, reqDate, true);
                break;
                case ContextBase.OverlayType.ovHTTrendLine:
                    // The Hilbert trendline takes no slot flag, unlike the other overlays.
                    DisplayHilbertTransformTrendline(line2, reqDate);
                break;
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
                    // The second slot mirrors the first: line6 is the middle band, and line5 and
                    // line7 are hidden from the legend.
                    line7.ShowInLegend = false;
                    DisplayBBANDS(line5, line6, line7, reqDate, false);
                break;
                case ContextBase.OverlayType.ovSAR:
                    //specific events, reqValueClose unused
                    if (reqHighValue != null && reqHighValue != null)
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
            // Both indicator lines are reset to the top horizontal axis with visible pen and
            // pointer, because an earlier indicator may have changed these settings.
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
                case ContextBase.IndicatorType.indRSI:
                    DisplayRSI(line9, reqDate, true);
                break;
                case ContextBase.IndicatorType.indMACD:
                    // MACD fills three series: two lines and a bar series.
                    DisplayMACD(line9, line10, bar3D1, reqDate, true);
                break;
                case ContextBase.IndicatorType.indPPO:
                    DisplayPPO(line9, reqDate, true);
                break;
                case ContextBase.IndicatorType.indCCI:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayCCI(line9, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.IndicatorType.indROC:
                    DisplayROC(line9, reqDate, true);
                break;
                case ContextBase.IndicatorType.indULTOSC:
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayULTOSC(line9, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.IndicatorType.indTRIX:
                    DisplayTRIX(line9, reqDate, true);
                break;
                case ContextBase.IndicatorType.indSTOCHF:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayStochasticFast(line9, line10, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.IndicatorType.indAROON:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayAROON(line9, line10, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.IndicatorType.indAROONOSC:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayAROONOSC(line9, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.IndicatorType.indWilliamsR:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayWilliamsR(line9, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                break;
                case ContextBase.IndicatorType.indPMI:
                    // PMI draws into four bar series as well as the indicator line.
                    DisplayPMI(line9, bar2, bar1, bar3, bar4, true);
                break;
                default:
                break;
            }

            //max/min
            if (line9.Active && line10.Active && bar3D1.Active)
            {
                // Worked example: line9 spanning 30 to 70, line10 spanning 25 to 65, and bars
                // spanning -2 to 3 give an axis range of -2 to 70.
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
                axis2.Maximum = line9.MaxYValue();
                axis2.Minimum = line9.MinYValue();
            }

            //second
            switch (secondIndState)
            {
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
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayCCI(line12, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.IndicatorType.indROC:
                    DisplayROC(line12, reqDate, false);
                break;
                case ContextBase.IndicatorType.indULTOSC:
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayULTOSC(line12, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.IndicatorType.indTRIX:
                    DisplayTRIX(line12, reqDate, false);
                break;
                case ContextBase.IndicatorType.indSTOCHF:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayStochasticFast(line12, line13, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.IndicatorType.indAROON:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayAROON(line12, line13, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.IndicatorType.indAROONOSC:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayAROONOSC(line12, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.IndicatorType.indWilliamsR:
                    //third table for visualisation without date and value close
                    if (reqHighValue != null && reqHighValue != null)
                        DisplayWilliamsR(line12, reqDate, reqHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                break;
                case ContextBase.IndicatorType.indPMI:
                    // The second PMI slot uses bar6, bar5, bar7 and bar8 in that order, matching
                    // the first slot's bar2, bar1, bar3 and bar4 pattern.
                    DisplayPMI(line12, bar6, bar5, bar7, bar8, false);
                break;
                default:
                break;
            }

            //max/min
            if (line12.Active && line13.Active && bar3D2.Active)
            {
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
