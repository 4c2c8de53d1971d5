/*
 * Fills a spreadsheet table with the bars found at two chart marker lines and with percent changes
 * between them, and runs a technical-analysis panel that draws overlays and indicators on the
 * chart. The interval table is read from several parallel DataRow arrays, one per field, all
 * indexed through one start and one end position, plus a separate SP500 series and the
 * tblIntervalRelative table. On the technical side, SetParamsAndUpdateTech turns combo-box
 * positions into the overlay and indicator state fields. UpdateTechOvrAndInd then draws the daily
 * close into line1, makes it mainLine, and calls DisplayOverlays and DisplayIndicators, which read
 * those state fields. Because DisplayOverlays copies mainLine.VertAxis, mainLine must be set
 * first; InitAllTechAndInd sets it back to null.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomChart
{
    /// <summary>
    /// Summary description for MFMainChartHolder.
    /// </summary>
    public partial class MFMainChartHolder : DorteRo.BaseControls.BaseCustomChartHolderControl
    {

        #region Class Functions

        /// <summary>
        /// Writes the end bar to row 1 and the start bar to row 2, with columns 0 to 5 holding
        /// date, volume, open, high, low and close. Row 3 holds percent changes in column 1 (main
        /// close), column 3 (SP500 close) and column 5 (tblIntervalRelative values), each coloured
        /// by its sign.
        /// </summary>
        protected override void FillIntervalChangeTable()
        {
            // While the panel is hidden, no cells are touched, so the table keeps whatever an
            // earlier call wrote until this runs again with the panel shown.
            if (!panelIntervalChange.Visible)
            {
                return;
            }
            // The marker values are looked up in the close-date array; the start lookup passes
            // true and the end lookup passes false, so the two markers are resolved differently by
            // GetIndexForChangeInterval.
            double rightDate = colorLineRight.Value;
            double leftDate = colorLineLeft.Value;
            // These stay null unless the matching date cell is filled, and the relative row at the
            // end uses that null to decide whether it can run.
            string key1 = null;
            string key2 = null;
            int indStart = CommonFunctions.GetIndexForChangeInterval(leftDate, reqDateClose, reqValueClose, true);
            int indEnd = CommonFunctions.GetIndexForChangeInterval(rightDate, reqDateClose, reqValueClose, false);

            // The SP500 positions are looked up in that series' own date array, so they can differ
            // from indStart and indEnd when the two series do not share bar positions.
            int indStartSP500 = CommonFunctions.GetIndexForChangeInterval(leftDate, reqDateValueCloseSP500, reqValueCloseSP500, true);
            int indEndSP500 = CommonFunctions.GetIndexForChangeInterval(rightDate, reqDateValueCloseSP500, reqValueCloseSP500, false);
            // Paired with ResumeLayout(true) at the end, so that the many cell writes below are
            // applied as one layout pass.
            fpSpread1.SuspendLayout();
            //
            if (reqDateClose.Length > 0 && reqDateClose.Length > indStart)
            {
                key1 = (string)reqDateClose[indStart]["value"];
                // The stored date text is parsed with Convert.ToDateTime and shown as a
                // three-letter month, a two-digit day, a comma and a four-digit year, with no
                // space after the comma.
                fpSpread1.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(key1).ToString("MMM dd,yyyy");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[2, 0].Value = "";
            }

            // Volume is shown only at daily frequency; at any other frequency the volume cell is
            // blanked even when data exists.
            if (frequency == KeyStatsCommonRequest.Frequency.daily && reqVolumeValue.Length > 0 && reqVolumeValue.Length > indStart &&
                CommonFunctions.ValidateValue((string)reqVolumeValue[indStart]["value"]))
            {
                // The stored volume is scaled by 100 before display, so 12345 becomes "1,234,500";
                // because "#,###" has no zero placeholder, a volume of 0 prints as an empty
                // string.
                fpSpread1.Sheets[0].Cells[2, 1].Value = (Convert.ToDouble((string)reqVolumeValue[indStart]["value"]) * 100).ToString("#,###");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[2, 1].Value = "";
            }

            if (reqPriceOpenValue.Length > 0 && reqPriceOpenValue.Length > indStart &&
                CommonFunctions.ValidateValue((string)reqPriceOpenValue[indStart]["value"]))
            {
                // "#.00" always prints two decimals but drops a leading zero, so 12.3 shows as
                // "12.30" and 0.5 as ".50".
                fpSpread1.Sheets[0].Cells[2, 2].Value = Convert.ToDouble((string)reqPriceOpenValue[indStart]["value"]).ToString("#.00");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[2, 2].Value = "";
            }

            if (reqPriceHighValue.Length > 0  && reqPriceHighValue.Length > indStart &&
                CommonFunctions.ValidateValue((string)reqPriceHighValue[indStart]["value"]))
            {
                fpSpread1.Sheets[0].Cells[2, 3].Value = Convert.ToDouble((string)reqPriceHighValue[indStart]["value"]).ToString("#.00");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[2, 3].Value = "";
            }

            if (reqPriceLowValue.Length > 0 && reqPriceLowValue.Length > indStart &&
                CommonFunctions.ValidateValue((string)reqPriceLowValue[indStart]["value"]))
            {
                fpSpread1.Sheets[0].Cells[2, 4].Value = Convert.ToDouble((string)reqPriceLowValue[indStart]["value"]).ToString("#.00");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[2, 4].Value = "";
            }
            if (reqValueClose.Length > 0 && reqValueClose.Length > indStart &&
                CommonFunctions.ValidateValue((string)reqValueClose[indStart]["value"]))
            {
                fpSpread1.Sheets[0].Cells[2, 5].Value = Convert.ToDouble((string)reqValueClose[indStart]["value"]).ToString("#.00");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[2, 5].Value = "";
            }

            // The end row repeats the start-row pattern at indEnd and writes to row 1, so the
            // later marker appears above the earlier one.
            if (reqDateClose.Length > 0 && reqDateClose.Length > indEnd)
            {
                key2 = (string)reqDateClose[indEnd]["value"];
                fpSpread1.Sheets[0].Cells[1, 0].Value = Convert.ToDateTime(key2).ToString("MMM dd,yyyy");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[1, 0].Value = "";
            }

            // The same daily-only rule and ×100 scaling as the start-row volume apply here.
            if (frequency == KeyStatsCommonRequest.Frequency.daily && reqVolumeValue.Length > 0 && reqVolumeValue.Length > indEnd &&
                CommonFunctions.ValidateValue((string)reqVolumeValue[indEnd]["value"]))
            {
                fpSpread1.Sheets[0].Cells[1, 1].Value = (Convert.ToDouble((string)reqVolumeValue[indEnd]["value"]) * 100).ToString("#,###");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[1, 1].Value = "";
            }

            if (reqPriceOpenValue.Length > 0 && reqPriceOpenValue.Length > indEnd &&
                CommonFunctions.ValidateValue((string)reqPriceOpenValue[indEnd]["value"]))
            {
                fpSpread1.Sheets[0].Cells[1, 2].Value = Convert.ToDouble((string)reqPriceOpenValue[indEnd]["value"]).ToString("#.00");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[1, 2].Value = "";
            }

            if (reqPriceHighValue.Length > 0 && reqPriceHighValue.Length > indEnd &&
                CommonFunctions.ValidateValue((string)reqPriceHighValue[indEnd]["value"]))
            {
                fpSpread1.Sheets[0].Cells[1, 3].Value = Convert.ToDouble((string)reqPriceHighValue[indEnd]["value"]).ToString("#.00");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[1, 3].Value = "";
            }

            if (reqPriceLowValue.Length > 0 && reqPriceLowValue.Length > indEnd &&
                CommonFunctions.ValidateValue((string)reqPriceLowValue[indEnd]["value"]))
            {
                fpSpread1.Sheets[0].Cells[1, 4].Value = Convert.ToDouble((string)reqPriceLowValue[indEnd]["value"]).ToString("#.00");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[1, 4].Value = "";
            }

            if (reqValueClose.Length > 0 && reqValueClose.Length > indEnd &&
                CommonFunctions.ValidateValue((string)reqValueClose[indEnd]["value"]))
            {
                fpSpread1.Sheets[0].Cells[1, 5].Value = Convert.ToDouble((string)reqValueClose[indEnd]["value"]).ToString("#.00");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[1, 5].Value = "";
            }

            // Working values for the main and SP500 percent changes; each is overwritten only
            // inside the branch that also writes its cell.
            double valueFirst = -1;
            double valueFirstSP = -1;
            double valueEnd = -1;
            double valueEndSP = -1;
            double commonRel = 0.0;
            double sraAndPRel = 0.0;

            // Both the start and end closes must pass ValidateValue, otherwise cell [3,1] is
            // blanked; blanking leaves the cell's ForeColor as it was last set.
            if (reqValueClose.Length > 0 && CommonFunctions.ValidateValue((string)reqValueClose[indStart]["value"]) && CommonFunctions.ValidateValue((string)reqValueClose[indEnd]["value"]))
            {
                valueFirst = Convert.ToDouble((string)reqValueClose[indStart]["value"]);
                valueEnd = Convert.ToDouble((string)reqValueClose[indEnd]["value"]);

                // The end value is passed first and the start value second; the same argument
                // order is used for the SP500 and relative rows below.
                commonRel = CommonFunctions.CalculationOfRelativeGrowthInPercentage(valueEnd, valueFirst);

                // "#0.00" keeps the leading zero and the sign, so 0.5 shows as "0.50" and -3.4 as
                // "-3.40"; the colour is then DarkGreen above zero, Red below zero and Black at
                // exactly zero.
                fpSpread1.Sheets[0].Cells[3, 1].Value = commonRel.ToString("#0.00");
                if (commonRel > 0)
                {
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.DarkGreen;
                }
                else if (commonRel < 0)
                {
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.Red;
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.Black;
                }
            }
            else
            {
                fpSpread1.Sheets[0].Cells[3, 1].Value = "";
            }

          
            // This check bounds both SP500 indices, start at zero or above and end below the array
            // length, before either row is read; the result goes to cell [3,3].
            if (reqValueCloseSP500.Length > 0 && indStartSP500 >= 0 && indEndSP500 < reqValueCloseSP500.Length &&
                    CommonFunctions.ValidateValue((string)reqValueCloseSP500[indStartSP500]["value"]) &&
                        CommonFunctions.ValidateValue((string)reqValueCloseSP500[indEndSP500]["value"]))
            {
                valueFirstSP = Convert.ToDouble((string)reqValueCloseSP500[indStartSP500]["value"]);
                valueEndSP = Convert.ToDouble((string)reqValueCloseSP500[indEndSP500]["value"]);

                sraAndPRel = CommonFunctions.CalculationOfRelativeGrowthInPercentage(valueEndSP, valueFirstSP);

                fpSpread1.Sheets[0].Cells[3, 3].Value = sraAndPRel.ToString("#0.00");

                if (sraAndPRel > 0)
                {
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.DarkGreen;
                }
                else if (sraAndPRel < 0)
                {
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.Red;
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.Black;
                }
            }
            else
            {
                fpSpread1.Sheets[0].Cells[3, 3].Value = "";
            } 

            // The relative row uses the exact date strings read from reqDateClose as keys into the
            // dateOfValue column of tblIntervalRelative, so it runs only when both marker date
            // cells were filled above.
            if (key1 != null && key2 != null)
            {
                string value1 = null;
                string value2 = null;
                // The key is placed between single quotes in the filter expression, and only the
                // first matching row is used when several rows share a date.
                DataRow[] reqVals = tblIntervalRelative.Select(" dateOfValue='" + key1 + "'");
                if (reqVals.Length > 0)
                {
                    value1 = (string)reqVals[0]["value"];
                }

                reqVals = tblIntervalRelative.Select(" dateOfValue='" + key2 + "'");
                if (reqVals.Length > 0)
                {
                    value2 = (string)reqVals[0]["value"];
                }
                // When either date is missing from tblIntervalRelative or holds an invalid value,
                // cell [3,5] is cleared, as it is when a marker date itself could not be read.
                if (value1 != null &&
                    value2 != null &&
                    CommonFunctions.ValidateValue(value1) &&
                    CommonFunctions.ValidateValue(value2)
                    )
                {
                    // value2 comes from the end date and value1 from the start date, matching the
                    // end-then-start order used for the other two percentages.
                    double relPrice = CommonFunctions.CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(value2), Convert.ToDouble(value1));
                    
                    fpSpread1.Sheets[0].Cells[3, 5].Value = relPrice.ToString("#0.00");
                    if (relPrice > 0)
                    {
                        fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.DarkGreen;
                    }
                    else if (relPrice < 0)
                    {
                        fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.Red;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.Black;
                    }

                }
                else
                {
                    fpSpread1.Sheets[0].Cells[3, 5].Value = "";
                }
            }
            else
            {
                fpSpread1.Sheets[0].Cells[3, 5].Value = "";
            }

            // Ends the suspension begun before the cell writes; true also performs any layout that
            // is still pending.
            fpSpread1.ResumeLayout(true);

        }

        /// <summary>
        /// Before the technical panel is shown, an index of -1 or one beyond the items is reset to
        /// 0, so SetParamsAndUpdateTech finds a usable selection. When the combo is empty, every
        /// option group and the update button are disabled, so no update can start without a price
        /// series.
        /// </summary>
        private void buttonMore_Click(object sender, EventArgs e)
        {


            if (comboBoxPriceSeries.Items.Count > 0)
            {
                if (comboBoxPriceSeries.SelectedIndex == -1 || comboBoxPriceSeries.SelectedIndex >= comboBoxPriceSeries.Items.Count)
                {
                    comboBoxPriceSeries.SelectedIndex = 0;
                }
            }
            groupBoxPriceSeries.Enabled = (comboBoxPriceSeries.Items.Count > 0);
            groupBoxOverlays.Enabled = groupBoxPriceSeries.Enabled;
            groupBoxInd.Enabled = groupBoxPriceSeries.Enabled;
            groupBoxDisplay.Enabled = groupBoxPriceSeries.Enabled;
            updateButton.Enabled = groupBoxPriceSeries.Enabled;
            
            // The technical panel takes the front position, and buttonBack_Click brings
            // panelAddLine forward again.
            panelTechical.BringToFront();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            panelAddLine.BringToFront();
        }

        /// <summary>
        /// Redraws first, then saves settings, sets chartChanged so that other code can see the
        /// chart was altered, and fixes indicator tooltips last, after the new series exist.
        /// </summary>
        private void updateButton_Click(object sender, EventArgs e)
        {
            DoDisplay();
            SaveSettingsAfterAddOrUpdate();
            chartChanged = true;
            CorrectIndicatorsToolTips();
        }

        /// <summary>
        /// Declared with new, so it hides the base-class member of the same name and runs only
        /// through calls made on this class. The combo index is also used to index
        /// displayIntervalChangeToolStripMenuItem.DropDownItems, so the combo items and the menu
        /// items must stay in the same order.
        /// </summary>
        private new void SetParamsAndUpdateTech()
        {
            try
            {
                if (comboBoxPriceSeries.Items.Count > 0 && comboBoxPriceSeries.SelectedIndex >= 0 && comboBoxPriceSeries.SelectedIndex < comboBoxPriceSeries.Items.Count)
                {
                    // The wait cursor is set inside the try, and the finally block restores the
                    // default cursor on every exit, including when the guard fails or an exception
                    // is thrown.
                    this.Cursor = Cursors.WaitCursor;
                    // The menu item's Tag holds the series key and its Text holds the title; the
                    // title is later used to build the indicator axis title.
                    string currentKey = (string)displayIntervalChangeToolStripMenuItem.DropDownItems[comboBoxPriceSeries.SelectedIndex].Tag;
                    currentTechnicalMainKey = currentKey;
                    currentTechnicalTitle = displayIntervalChangeToolStripMenuItem.DropDownItems[comboBoxPriceSeries.SelectedIndex].Text;
                    int itemOverlayIndex1 = firstOverlayCB.SelectedIndex;
                    int itemOverlayIndex2 = secondOverlayCB.SelectedIndex;
                    int itemIndexIndex1 = firstIndCB.SelectedIndex;
                    int itemIndexIndex2 = secondIndCB.SelectedIndex;
                    // Combo positions map to overlays: 0 none, 1 SMA, 2 EMA, 3 Bollinger band, 4
                    // linear regression, 5 Hilbert trend line, 6 SAR. Any other index, including
                    // -1 when nothing is selected, gives none, so reordering the combo items means
                    // changing this switch as well.
                    switch (itemOverlayIndex1)
                    {
                        case 0:
                            firstOverlayState = ContextBase.OverlayType.ovNone;
                            break;
                        case 1:
                            firstOverlayState = ContextBase.OverlayType.ovSMA;
                            break;
                        case 2:
                            firstOverlayState = ContextBase.OverlayType.ovEMA;
                            break;
                        case 3:
                            firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
                            break;
                        case 4:
                            firstOverlayState = ContextBase.OverlayType.ovLinRegr;
                            break;
                        case 5:
                            firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                            break;
                        case 6:
                            firstOverlayState = ContextBase.OverlayType.ovSAR;
                            break;
                        default:
                            firstOverlayState = ContextBase.OverlayType.ovNone;
                            break;
                    }
                    // The second overlay combo uses the same position-to-type mapping as the
                    // first.
                    switch (itemOverlayIndex2)
                    {
                        case 0:
                            secondOverlayState = ContextBase.OverlayType.ovNone;
                            break;
                        case 1:
                            secondOverlayState = ContextBase.OverlayType.ovSMA;
                            break;
                        case 2:
                            secondOverlayState = ContextBase.OverlayType.ovEMA;
                            break;
                        case 3:
                            secondOverlayState = ContextBase.OverlayType.ovBollingerBand;
                            break;
                        case 4:
                            secondOverlayState = ContextBase.OverlayType.ovLinRegr;
                            break;
                        case 5:
                            secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                            break;
                        case 6:
                            secondOverlayState = ContextBase.OverlayType.ovSAR;
                            break;
                        default:
                            secondOverlayState = ContextBase.OverlayType.ovNone;
                            break;
                    }
                    // Indicator combo positions 0 to 11 map, in order, to none, RSI, MACD, PPO,
                    // CCI, ROC, ULTOSC, TRIX, STOCHF, AROON, AROONOSC and WilliamsR; -1 or
                    // anything above 11 gives none.
                    switch (itemIndexIndex1)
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
                        default:
                            firstIndState = ContextBase.IndicatorType.indNone;
                            break;
                    }

                    // The second indicator combo uses the same mapping as the first.
                    switch (itemIndexIndex2)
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
                        default:
                            secondIndState = ContextBase.IndicatorType.indNone;
                            break;
                    }
                   
                    // The button caption changes only when some overlay, some indicator or the
                    // volume box is selected; nothing in this method sets it back when all of them
                    // are cleared.
                    if (firstOverlayState != ContextBase.OverlayType.ovNone ||
                        secondOverlayState != ContextBase.OverlayType.ovNone ||
                            firstIndState != ContextBase.IndicatorType.indNone ||
                                secondIndState != ContextBase.IndicatorType.indNone ||
                                    volumeCheckBox.Checked)
                    {
                        updateButton.Text = "Update Tech";
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns 100 when mainKey is not in dictOfMainSeries and nothing is drawn; on every other
        /// path it returns end unchanged. When any daily price array is empty, only line15 is
        /// deactivated.
        /// </summary>
        private int UpdateTechOvrAndInd(string mainKey, int h, int delta, int end)
        {
            if (reqDailyPriceCloseDate != null && reqDailyPriceCloseDate.Length > 0 &&
                    reqDailyPriceCloseValue.Length > 0 &&
                        reqDailyPriceOpenValue.Length > 0 &&
                            reqDailyPriceHighValue.Length > 0 &&
                                reqDailyPriceLowValue.Length > 0)
            {
                if (!dictOfMainSeries.ContainsKey(mainKey))
                {
                    return 100;
                }
                // line1 receives the daily close series and becomes mainLine on the main series'
                // vertical axis; this must come before DisplayOverlays, which copies
                // mainLine.VertAxis onto every overlay series.
                CommonFunctions.DisplayCompanyData(line1, reqDailyPriceCloseDate, reqDailyPriceCloseValue, false);
                mainLine = line1;
                mainLine.VertAxis = mainBaseSeries.VertAxis;
                DisplayOverlays(reqDailyPriceCloseDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);
                DisplayIndicators(reqDailyPriceCloseDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);
                if (secondIndState != ContextBase.IndicatorType.indNone || firstIndState != ContextBase.IndicatorType.indNone)
                {
                    // Every "Price" in the title is removed, so a title "Close Price" yields
                    // "Indicators (Close )".
                    axis4.Title.Text = "Indicators (" + currentTechnicalTitle.Replace("Price", "") + ")";
                }
                if (secondIndState != ContextBase.IndicatorType.indNone || firstIndState != ContextBase.IndicatorType.indNone)
                {
                    // When either indicator is active, the overlays are drawn a second time, after
                    // DisplayIndicators has run.
                    DisplayOverlays(reqDailyPriceCloseDate, reqDailyPriceCloseValue, reqDailyPriceHighValue, reqDailyPriceLowValue);
                }
                // Both clearing calls run after all drawing, so they act on the series just
                // filled.
                ClearTechByBaseDate();
                ClearOverlaysAndIndicatorsByMainPrice(false, true);
            }
            else
            {
                line15.Active = false;
            }
            return end;
        }

        /// <summary>
        /// Hides the three extra axes, gives axes 2 and 3 a zero range, and extends the top chart's
        /// left and right axes to end position 100. The second axis4.Visible assignment repeats the
        /// first.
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
        /// Empties and deactivates every overlay and indicator series and sets mainLine to null, so
        /// DisplayOverlays cannot run until UpdateTechOvrAndInd sets mainLine again. line15 is
        /// cleared here, but its Active flag is not changed.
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
            bar3D1.Active = false;
            bar3D2.Active = false;
        }

        /// <summary>
        /// The first overlay draws into line2, plus line3 and line4 for bands and points1 for SAR.
        /// The second overlay uses line5, plus line6, line7 and points2. Every one of these series
        /// is put on mainLine's vertical axis so overlays share the price scale. The legend flags
        /// are set back to shown on each call because a Bollinger band from an earlier call may
        /// have hidden them.
        /// </summary>
        private void DisplayOverlays(DataRow[] reqDate, DataRow[] reqValueClose, DataRow[] reqHighValue, DataRow[] reqLowValue)
        {
            line2.ShowInLegend = true;
            line4.ShowInLegend = true;
            line5.ShowInLegend = true;
            line7.ShowInLegend = true;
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
                    // The bool passed to each draw call is true for the first overlay and false
                    // for the second, which is how the callee tells the two overlay slots apart.
                    DisplaySMA(line2, reqDate, true);
                    break;
                case ContextBase.OverlayType.ovEMA:
                    DisplayEMA(line2, reqDate, true);
                    break;
                case ContextBase.OverlayType.ovBollingerBand:
                    // For Bollinger bands, the first and third of the three series are kept out of
                    // the legend, leaving only line3 to represent the band.
                    line2.ShowInLegend = false;
                    line4.ShowInLegend = false;
                    DisplayBBANDS(line2, line3, line4, reqDate, true);
                    break;
                case ContextBase.OverlayType.ovSAR:
                    // SAR needs high and low arrays; when either is null the SAR series is left as
                    // it was and nothing is drawn for this overlay.
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayParabolicSAR(points1, reqDate, reqHighValue, reqLowValue, true);
                    }
                    break;
                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(line2, reqDate, true);
                    break;
                case ContextBase.OverlayType.ovHTTrendLine:
                    // Unlike the other overlay calls, the Hilbert trend line takes no slot flag.
                    DisplayHilbertTransformTrendline(line2, reqDate);
                    break;
                case ContextBase.OverlayType.ovNone:
                    break;
            }
            switch (secondOverlayState)
            {
                case ContextBase.OverlayType.ovSMA:
                    DisplaySMA(line5, reqDate, false);
                    break;
                case ContextBase.OverlayType.ovEMA:
                    DisplayEMA(line5, reqDate, false);
                    break;
                case ContextBase.OverlayType.ovBollingerBand:
                    // The second band hides line5 and line7 from the legend, mirroring the first
                    // band's line2 and line4.
                    line5.ShowInLegend = false;
                    line7.ShowInLegend = false;
                    DisplayBBANDS(line5, line6, line7, reqDate, false);
                    break;
                case ContextBase.OverlayType.ovSAR:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayParabolicSAR(points2, reqDate, reqHighValue, reqLowValue, false);
                    }
                    break;
                case ContextBase.OverlayType.ovLinRegr:
                    DisplayLinearRegression(line5, reqDate, false);
                    break;
                case ContextBase.OverlayType.ovHTTrendLine:
                    DisplayHilbertTransformTrendline(line5, reqDate);
                    break;
                case ContextBase.OverlayType.ovNone:
                    break;
            }
        }

        

        #endregion

    }
}
