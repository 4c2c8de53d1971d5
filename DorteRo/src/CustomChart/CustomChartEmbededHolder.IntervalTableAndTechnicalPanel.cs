/*
 * Fills an interval-change table and drives the technical panel of the chart holder: it loads
 * daily volume for a main series, cleans price rows, and redraws overlays and indicators on the
 * main price line. FillIntervalChangeTable maps the positions of two vertical marker lines onto
 * indices of the close-date array. For each boundary it writes date, volume, open, high, low and
 * close, plus the percentage change across the span for the main close, the SP500 close and a
 * relative table. UpdateTechOvrAndInd draws line1 from the daily close data and makes it the
 * shared mainLine; only then does it call DisplayOverlays and DisplayIndicators, which place
 * series on mainLine's vertical axis. InitAllTechAndInd and InitAxises empty and hide those series
 * and extra axes, leaving mainLine null until the next update. The button handlers switch between
 * the add-line and technical panels and apply choices by redrawing, saving and flagging the chart
 * as changed.
 */
#undef INDICATOR_EXTERN_AVAILABLE
#define INDICATOR_EXTERN_AVAILABLE

using System;
using System.DirectoryServices;

using System.Windows.Forms;
using System.Drawing;
using System.Data;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.VectorColor;


using System.Linq;
using System.Drawing.Drawing2D;
using DorteRo.commonManagement;


namespace DorteRo.CustomChart
{
	public partial class CustomChartEmbededHolder : DorteRo.BaseControls.BaseCustomChartHolderControl
	{
        /// <summary>
        /// Resolves the request manager for a main series and reloads its volume arrays. The key is
        /// the description's initStateKey followed by keyMain with "Main" removed, so keyMain
        /// "Main2" with initStateKey "Tech" gives "Tech2". The clear by baseDate and endDate runs
        /// before both reads, and the "V" response goes to the value field while the "D" response
        /// goes to the date field.
        /// </summary>
        private new void PrepareVolumeData(string keyMain)
        {
            DateTime tBeg = DateTime.Now;
            var baseDescr= dictOfMainActionDescription[keyMain];

            var subKey = baseDescr.initStateKey;
            var requestKey = subKey + keyMain.Replace("Main", "");

            if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(requestKey))
            {
                dictOfRequestManagersDPforTchIndAndOvr[requestKey].ClearDataByMinMaxDate(baseDate, endDate, "Volume", "Volume", "tkrFakeCell");
                reqDailyVolumeValue = dictOfRequestManagersDPforTchIndAndOvr[requestKey].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "V");
                reqDailyVolumeDate = dictOfRequestManagersDPforTchIndAndOvr[requestKey].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "D");
            }
            else
            {
                // With no manager for the key, both volume fields become null, so later code sees
                // no volume rather than arrays left from an earlier series.
                reqDailyVolumeValue = null; 
                reqDailyVolumeDate = null;
            }
        }

        /// <summary>
        /// Cleans the "value" column in place, walking from the last row to the first. A zero
        /// becomes the next row's value when fill is set and that next value validates; otherwise
        /// it becomes "N/A". An invalid value takes the next row's value under the same conditions
        /// and is left untouched otherwise. Because the walk runs backward, a row that copied its
        /// successor can in turn feed the row before it.
        /// </summary>
        private new void ClearPriceData(DataRow[] value, bool fill)
        {
            int i = 0;
            if (value.Length != 0)
            {
                i = value.Length - 1;
                while (i >= 0)
                {
                    if (CommonFunctions.ValidateValue((string)value[i]["value"]))
                    {
                        // The i < Length - 2 guard limits copying to rows with at least two rows
                        // after them: with 5 rows only indices 0, 1 and 2 can take their
                        // successor's value, and zeros at indices 3 and 4 always become "N/A".
                        if (Convert.ToDouble(value[i]["value"]) == 0 && fill != false && ((i < value.Length - 2) && CommonFunctions.ValidateValue((string)value[i + 1]["value"])))
                        {
                            value[i]["value"] = value[i + 1]["value"];
                        }
                        else if (Convert.ToDouble(value[i]["value"]) == 0)
                        {
                            value[i]["value"] = "N/A";
                        }
                    }
                    else if (fill && ((i < value.Length - 2) && CommonFunctions.ValidateValue((string)value[i + 1]["value"])))
                    {
                        value[i]["value"] = value[i + 1]["value"];

                    }
                    i--;
                }
            }
        }

        /// <summary>
        /// Refreshes the interval table for the span between the two color marker lines. Row 2
        /// holds the left boundary (index1) and row 1 the right boundary (index2); columns 0 to 5
        /// are date, volume, open, high, low and close. Row 3 holds percentage changes: column 1
        /// for the main close, column 3 for the SP500 close and column 5 for the relative table.
        /// </summary>
        protected override void FillIntervalChangeTable()
        {
            if (panelIntervalChange.Visible == false)
                return;

            DateTime tBeg = DateTime.Now;
            double maxVal = colorLineRight.Value;
            double minVal = colorLineLeft.Value;
            string leftDate = null;
            string rightDate = null;
            // The boolean tells GetIndexForChangeInterval whether the position is the left (true)
            // or right (false) edge. index4 and index5 apply the same mapping to the SP500 arrays,
            // which are indexed separately from the main arrays.
            int index1 = CommonFunctions.GetIndexForChangeInterval(minVal, reqDateClose, reqValueClose, true);
            int index2 = CommonFunctions.GetIndexForChangeInterval(maxVal, reqDateClose, reqValueClose, false);
            int index4 = CommonFunctions.GetIndexForChangeInterval(minVal, reqDateValueCloseSP500, reqValueCloseSP500, true);
            int index5 = CommonFunctions.GetIndexForChangeInterval(maxVal, reqDateValueCloseSP500, reqValueCloseSP500, false);
            // Layout is suspended while every cell is written and resumed once at the end, so the
            // grid is laid out in one pass instead of once per cell.
            fpSpread1.SuspendLayout();
            // Each cell is guarded by a non-empty array and an index below its length, and numeric
            // cells also by a validated string. Any failed check blanks the cell, so no value from
            // a previous interval remains.
            if (reqDateClose.Length != 0 && reqDateClose.Length > index1)
            {
                leftDate = (string)reqDateClose[index1]["value"];
                fpSpread1.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(leftDate).ToString("MMM dd,yyyy");
            }
            else
                fpSpread1.Sheets[0].Cells[2, 0].Value = "";

            // Volume is shown only for daily frequency. It is multiplied by 100 and grouped, so
            // 1234.5 prints as "123,450"; with "#,###" a zero volume prints as an empty string.
            if (frequency == KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily
                && reqVolumeValue.Length != 0 && reqVolumeValue.Length > index1 && CommonFunctions.ValidateValue((string)reqVolumeValue[index1]["value"]))
                fpSpread1.Sheets[0].Cells[2, 1].Value = (Convert.ToDouble((string)reqVolumeValue[index1]["value"]) * 100).ToString("#,###");
            else
                fpSpread1.Sheets[0].Cells[2, 1].Value = "";

            // "#.00" drops the leading zero, so an open of 0.5 prints as ".50" while 12.3 prints
            // as "12.30".
            if (reqPriceOpenValue.Length != 0 && reqPriceOpenValue.Length > index1 && CommonFunctions.ValidateValue((string)reqPriceOpenValue[index1]["value"]))
                fpSpread1.Sheets[0].Cells[2, 2].Value = Convert.ToDouble((string)reqPriceOpenValue[index1]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 2].Value = "";
            if (reqPriceHighValue.Length != 0 && reqPriceHighValue.Length > index1 && CommonFunctions.ValidateValue((string)reqPriceHighValue[index1]["value"]))
                fpSpread1.Sheets[0].Cells[2, 3].Value = Convert.ToDouble((string)reqPriceHighValue[index1]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 3].Value = "";
            if (reqPriceLowValue.Length != 0 && reqPriceLowValue.Length > index1 && CommonFunctions.ValidateValue((string)reqPriceLowValue[index1]["value"]))
                fpSpread1.Sheets[0].Cells[2, 4].Value = Convert.ToDouble((string)reqPriceLowValue[index1]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 4].Value = "";

            if (reqValueClose.Length != 0 && reqValueClose.Length > index1 && CommonFunctions.ValidateValue((string)reqValueClose[index1]["value"]))
                fpSpread1.Sheets[0].Cells[2, 5].Value = Convert.ToDouble((string)reqValueClose[index1]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 5].Value = "";

            // The right-hand row repeats the same checks and formats using index2.
            if (reqDateClose.Length != 0 && reqDateClose.Length > index2)
            {
                rightDate = (string)reqDateClose[index2]["value"];
                fpSpread1.Sheets[0].Cells[1, 0].Value = Convert.ToDateTime(rightDate).ToString("MMM dd,yyyy");
            }
            else
                fpSpread1.Sheets[0].Cells[1, 0].Value = "";

            if (frequency == KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily
                && reqVolumeValue.Length != 0 && reqVolumeValue.Length > index2 && CommonFunctions.ValidateValue((string)reqVolumeValue[index2]["value"]))
                fpSpread1.Sheets[0].Cells[1, 1].Value = (Convert.ToDouble((string)reqVolumeValue[index2]["value"]) * 100).ToString("#,###");
            else
                fpSpread1.Sheets[0].Cells[1, 1].Value = "";

            if (reqPriceOpenValue.Length != 0 && reqPriceOpenValue.Length > index2 && CommonFunctions.ValidateValue((string)reqPriceOpenValue[index2]["value"]))
                fpSpread1.Sheets[0].Cells[1, 2].Value = Convert.ToDouble((string)reqPriceOpenValue[index2]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 2].Value = "";
            if (reqPriceHighValue.Length != 0 && reqPriceHighValue.Length > index2 && CommonFunctions.ValidateValue((string)reqPriceHighValue[index2]["value"]))
                fpSpread1.Sheets[0].Cells[1, 3].Value = Convert.ToDouble((string)reqPriceHighValue[index2]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 3].Value = "";
            if (reqPriceLowValue.Length != 0 && reqPriceLowValue.Length > index2 && CommonFunctions.ValidateValue((string)reqPriceLowValue[index2]["value"]))
                fpSpread1.Sheets[0].Cells[1, 4].Value = Convert.ToDouble((string)reqPriceLowValue[index2]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 4].Value = "";
            if (reqValueClose.Length != 0 && reqValueClose.Length > index2 && CommonFunctions.ValidateValue((string)reqValueClose[index2]["value"]))
                fpSpread1.Sheets[0].Cells[1, 5].Value = Convert.ToDouble((string)reqValueClose[index2]["value"]).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 5].Value = "";
            // growth         
            double val1 = -1;
            double val2 = -1;
            double val4 = -1;
            double val5 = -1;
            double growthResult = 0;
            double growthSPResult = 0;
            // The change passes the right close (val4) first and the left close (val1) second to
            // CalculationOfRelativeGrowthInPercentage. "#0.00" keeps the leading zero, so 0.5
            // prints as "0.50". Positive results are dark green, negative red and zero black.
            if (reqValueClose.Length != 0 && CommonFunctions.ValidateValue((string)reqValueClose[index1]["value"]) && CommonFunctions.ValidateValue((string)reqValueClose[index2]["value"]))
            {
                val1 = Convert.ToDouble((string)reqValueClose[index1]["value"]);
                val4 = Convert.ToDouble((string)reqValueClose[index2]["value"]);
                growthResult = CommonFunctions.CalculationOfRelativeGrowthInPercentage(val4, val1);
                fpSpread1.Sheets[0].Cells[3, 1].Value = growthResult.ToString("#0.00");
                if (growthResult > 0)
                {
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.DarkGreen;
                }
                else if (growthResult < 0)
                {
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.Red;
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.Black;
                }
            }
            else
                fpSpread1.Sheets[0].Cells[3, 1].Value = "";

            //growth for SP500
            if (reqValueCloseSP500.Length != 0 && index4 >= 0 && index5 < (reqValueCloseSP500.Length) && CommonFunctions.ValidateValue((string)reqValueCloseSP500[index4]["value"]) && CommonFunctions.ValidateValue((string)reqValueCloseSP500[index5]["value"]))
            {
                // The SP500 change uses the same right-then-left order with val5 and val2. This
                // block also requires index4 to be non-negative and index5 to lie inside the SP500
                // array.
                val2 = Convert.ToDouble((string)reqValueCloseSP500[index4]["value"]);
                val5 = Convert.ToDouble((string)reqValueCloseSP500[index5]["value"]);
                growthSPResult = CommonFunctions.CalculationOfRelativeGrowthInPercentage(val5, val2);
                fpSpread1.Sheets[0].Cells[3, 3].Value = growthSPResult.ToString("#0.00");
                if (growthSPResult > 0)
                {
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.DarkGreen;
                }
                else if (growthSPResult < 0)
                {
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.Red;
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.Black;
                }
            }
            else
                fpSpread1.Sheets[0].Cells[3, 3].Value = "";


            // The relative change needs both boundary dates from the close array as well as the
            // relative table. Rows are matched on the exact dateOfValue string, so both sources
            // must hold dates in the same text form.
            if (leftDate != null && rightDate != null && tblIntervalRelative != null)
            {
                string valueLeft = null;
                string valueRight = null;

                // Single quotes in the date are doubled because a quote ends a string literal in a
                // DataTable filter expression; only the first matching row is used.
                DataRow[] rows = tblIntervalRelative.Select(" dateOfValue='" + leftDate.Replace("'", "''") + "'");
                if (rows.Length != 0)
                    valueLeft = (string)rows[0]["value"];
                rows = tblIntervalRelative.Select(" dateOfValue='" + rightDate.Replace("'", "''") + "'");
                if (rows.Length != 0)
                    valueRight = (string)rows[0]["value"];
                // If either date has no row or no valid value, cell [3, 5] is blanked, just as
                // it is when a date or the table itself is missing.
                if (valueLeft != null && valueRight != null && CommonFunctions.ValidateValue(valueLeft) && CommonFunctions.ValidateValue(valueRight))
                {
                    // Right value over left value again, with the same sign colouring as the other
                    // growth cells.
                    double growthInter = CommonFunctions.CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(valueRight), Convert.ToDouble(valueLeft));
                    fpSpread1.Sheets[0].Cells[3, 5].Value = growthInter.ToString("#0.00");
                    if (growthInter > 0)
                    {
                        fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.DarkGreen;
                    }
                    else if (growthInter < 0)
                    {
                        fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.Red;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.Black;
                    }
                }
                else
                    fpSpread1.Sheets[0].Cells[3, 5].Value = "";
            }
            else
                fpSpread1.Sheets[0].Cells[3, 5].Value = "";
            fpSpread1.ResumeLayout(true);


            DateTime tEnd = DateTime.Now;
            var delta = tEnd - tBeg;
        }
        /// <summary>
        /// Opens the technical panel. If the price series combo has items but no valid selection,
        /// the first item is selected; the inner if is the sole statement of the outer one. The
        /// series, overlay, indicator and display groups and the update button are enabled only
        /// when the combo has items, so an empty list shows the panel with every control disabled.
        /// </summary>
        private void buttonMore_Click(object sender, System.EventArgs e)
        {
            if (comboBoxPriceSeries.Items.Count > 0)

                if ((comboBoxPriceSeries.SelectedIndex == -1) || (comboBoxPriceSeries.SelectedIndex >= comboBoxPriceSeries.Items.Count))
                    comboBoxPriceSeries.SelectedIndex = 0;

            groupBoxPriceSeries.Enabled = (comboBoxPriceSeries.Items.Count > 0);
            groupBoxOverlays.Enabled = groupBoxPriceSeries.Enabled;
            groupBoxInd.Enabled = groupBoxPriceSeries.Enabled;
            groupBoxDisplay.Enabled = groupBoxPriceSeries.Enabled;

            updateButton.Enabled = groupBoxPriceSeries.Enabled;

            panelTechical.BringToFront();
        }

        /// <summary>
        /// Returns to the add-line panel by bringing it in front of its siblings.
        /// </summary>
        private void buttonBack_Click(object sender, System.EventArgs e)
        {
            panelAddLine.BringToFront();
        }

        /// <summary>
        /// Applies the panel's choices in a fixed order: the chart is redrawn first, then the
        /// settings are saved and chartWasChanged is set. The indicator tool tips are corrected
        /// last, after the series have been rebuilt.
        /// </summary>
        private void updateButton_Click(object sender, System.EventArgs e)
        {
            DoDisplay();

            SaveSettingsAfterAddOrUpdate();

            chartWasChanged = true;

            CorrectIndicatorsToolTips();
        }

      

        /// <summary>
        /// Redraws the main price line and its overlays and indicators for mainKey. It returns 100
        /// when mainKey is missing from dictOfMainSeries, and end in every other case, including
        /// when the daily data is incomplete.
        /// </summary>
        int UpdateTechOvrAndInd(string mainKey, int h, int delta, int end)
        {

            // Only the close-date array is null-checked; the close, open, high and low value
            // arrays must already be non-null here, and all five must hold data before anything is
            // drawn.
            if (reqDailyPriceCloseDate != null && reqDailyPriceCloseDate.Length != 0 &&
           reqDailyPriceCloseValue.Length != 0 && reqDailyPriceOpenValue.Length != 0 &&
           reqDailyPriceHighValue.Length != 0 && reqDailyPriceLowValue.Length != 0)
            {


                if ( ! dictOfMainSeries.ContainsKey(mainKey))
                {
                    // скорей всего итем был удален из списка из за уже повторения 
                    return 100; //прерываем цикл
                }

                // line1 becomes mainLine before DisplayOverlays runs, because that method reads
                // mainLine.VertAxis for every overlay series. After InitAllTechAndInd mainLine is
                // null, so reversing this order would throw a NullReferenceException.
                DorteRo.commonManagement.CommonFunctions.DisplayCompanyData(line1,
                   reqDailyPriceCloseDate, reqDailyPriceCloseValue, false);
                mainLine = line1;
                line1.VertAxis = mainBaseSeries.VertAxis;

                DisplayOverlays(reqDailyPriceCloseDate, reqDailyPriceHighDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);

                DisplayIndicators(reqDailyPriceCloseDate, reqDailyPriceHighDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);

                // The indicator axis title is set when either indicator is active, using
                // currentTechnicalTitle with "Price" removed.
                if (secondIndState != ContextBase.IndicatorType.indNone || firstIndState != ContextBase.IndicatorType.indNone)
                {
                    ((TextShape)axis4.Title).Text = "Indicators (" + currentTechnicalTitle.Replace ("Price", "") + ")";
                }

                // With an indicator active, the overlays are drawn a second time after
                // DisplayIndicators.
                if (firstIndState != ContextBase.IndicatorType.indNone || secondIndState != ContextBase.IndicatorType.indNone)
                    DisplayOverlays(reqDailyPriceCloseDate, reqDailyPriceHighDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);


                // The series are trimmed to the base and end dates, and then the overlays and
                // indicators are cleared against the main price, all after drawing.
                ClearTechByBaseDate();
                ClearTechByEndDate();

                ClearOverlaysAndIndicatorsByMainPrice(false, true);
                // points3 and points4 are rebuilt as single points at Y 0 on the first and last X
                // of line1, so they follow the trimmed range; with an empty line1 they stay empty.
                points3.Clear();
                points4.Clear();
                if (line1.XValues.Count > 0)
                {
                    points3.Add(line1.XValues[0], 0);
                    points4.Add(line1.XValues[line1.XValues.Count - 1], 0);
                }
            }
            else
            {
                // With incomplete daily data nothing is drawn, and line15 is hidden.
                line15.Active = false;
            }


            return end;
        }

        /// <summary>
        /// Hides the three extra axes and zeroes the ranges of axis2 and axis3. It then restores
        /// the left and right axes of topChart to an end position of 100.
        /// </summary>
        private void InitAxises()
        {
            axis2.Visible = false; 
            axis3.Visible = false;
            axis4.Visible = false; 
            axis2.Maximum = 0;
            axis2.Minimum = 0;
            axis3.Maximum = 0;
            axis3.Minimum = 0;

            axis4.Visible = false;

            topChart.Axes.Right.EndPosition = 100;
            topChart.Axes.Left.EndPosition = 100;
        }

        /// <summary>
        /// Returns the technical series to an empty, inactive state and sets mainLine to null, so
        /// UpdateTechOvrAndInd must assign it again before overlays are drawn. line15 is cleared,
        /// but its Active flag is left as it was.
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


        /// <summary>
        /// Draws the two overlay slots chosen by firstOverlayState and secondOverlayState. Slot one
        /// uses line2 (with line3 and line4 for Bollinger bands) and points1 for SAR; slot two uses
        /// line5 (with line6 and line7) and points2. The boolean passed to each display method is
        /// true for slot one and false for slot two; the Hilbert trend line call takes no such
        /// flag.
        /// </summary>
        void DisplayOverlays(DataRow[] reqDate, DataRow[] reqDailyPriceHighDate, DataRow[] reqValueClose, DataRow[] reqHighValue, DataRow[] reqLowValue)
        {
            // Legend entries are turned back on at each call because an earlier Bollinger choice
            // may have hidden them.
            line2.ShowInLegend = true;
            line4.ShowInLegend = true;
            line5.ShowInLegend = true;
            line7.ShowInLegend = true;

            // always set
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
                    // line2 and line4 drop out of the legend for Bollinger bands; line3's legend
                    // setting is not touched here.
                    line2.ShowInLegend = false;
                    line4.ShowInLegend = false;
                    DisplayBBANDS(line2, line3, line4, reqDate, true);
                    break;
                case ContextBase.OverlayType.ovSAR:
                    // Parabolic SAR needs high and low values and is skipped when either is null.
                    // It also receives the high-price dates alongside the close dates.
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayParabolicSAR(points1, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, true);
                    break;
                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(line2, reqDate, true);
                    break;
                case ContextBase.OverlayType.ovHTTrendLine:
                    DisplayHilbertTransformTrendline(line2, reqDate);
                    break;
                // Unknown overlay values fall into the ovNone case and draw nothing, leaving
                // whatever the series already hold.
                default:
                case ContextBase.OverlayType.ovNone:
                    break;
            }


            // The second slot mirrors the first, using line5, line6, line7 and points2.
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
                    DisplayBBANDS(line5, line6, line7, reqDate, false);
                    break;
                case ContextBase.OverlayType.ovSAR:
                    if (reqHighValue != null && reqLowValue != null)
                        DisplayParabolicSAR(points2, reqDate, reqDailyPriceHighDate, reqValueClose, reqHighValue, reqLowValue, false);
                    break;
                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(line5, reqDate, false);
                    break;
                case ContextBase.OverlayType.ovHTTrendLine:
                    DisplayHilbertTransformTrendline(line5, reqDate);
                    break;
                default:
                case ContextBase.OverlayType.ovNone:
                    break;
            }
        }
    }
}
