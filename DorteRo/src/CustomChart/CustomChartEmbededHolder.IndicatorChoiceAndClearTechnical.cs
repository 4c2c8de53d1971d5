/*
 * Handles the two technical indicator pickers, the clearing of technicals and the saving of all
 * overlay and indicator settings as text. Choosing an indicator in either combo box first hides
 * its three numeric parameter boxes and resets them to whole numbers from 0 to 365. The switch on
 * the selected index then sets the indicator state, default values and any wider range, and shows
 * only the boxes that indicator uses, before the tooltips are refreshed.
 * CreateTechOvrAndIndDescription writes each combo index and each box's range, step and value as
 * XML-like elements.
 */
using System;
using System.Windows.Forms;
using static DorteRo.ContextBase;
using DorteRo.BaseControls;



namespace DorteRo.CustomChart
{
    public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Picks the unit for the period tooltip from frequency. Intraday and any other value fall
        /// back to the month wording, so only weekly and daily differ.
        /// </summary>
        private string GetPeriodToolTip()
        {
            string toolTip = null;
            switch (frequency)
            {
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
                    toolTip = "Number of period (months)";
                    break;
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
                    toolTip = "Number of period (weeks)";
                    break;
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
                    toolTip = "Number of period (days)";
                    break;
                default:
                    toolTip = "Number of period (months)";
                    break;
            }
            return toolTip;
        }

        /// <summary>
        /// Gives the display name of frequency. Unlike GetPeriodToolTip it has an Intraday case,
        /// and any value outside the four falls back to Monthly.
        /// </summary>
        private string GetFrequencyName()
        {
            string frequencyName = null;
            switch (frequency)
            {
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
                    frequencyName = "Monthly";
                    break;
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
                    frequencyName = "Weekly";
                    break;
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
                    frequencyName = "Daily";
                    break;
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.intraDay:
                    frequencyName = "Intraday";
                    break;
                default:
                    frequencyName = "Monthly";
                    break;
            }
            return frequencyName;
        }

        /// <summary>
        /// Rebuilds the first indicator's parameter boxes for the new selection. Every box is
        /// hidden and reset first, so a box the new indicator does not use keeps no range or
        /// visibility from the one chosen before.
        /// </summary>
        private void firstIndCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hiding everything first means a case that shows fewer boxes leaves the rest hidden;
            // switching from MACD to RSI, for example, leaves only the first box visible.
            this.firstIndPrm1.Visible = false;
            this.firstIndPrm2.Visible = false;
            this.firstIndPrm3.Visible = false;

            // Lowering Maximum to 365 clamps a larger current value, so a period of 500 becomes
            // 365 before the case below assigns its own default.
            this.firstIndPrm1.DecimalPlaces = 0;
            this.firstIndPrm1.Maximum = 365;
            this.firstIndPrm1.Minimum = 0;
            this.firstIndPrm1.Increment = 1;

            this.firstIndPrm2.DecimalPlaces = 0;
            this.firstIndPrm2.Maximum = 365;
            this.firstIndPrm2.Minimum = 0;
            this.firstIndPrm2.Increment = 1;

            this.firstIndPrm3.DecimalPlaces = 0;
            this.firstIndPrm3.Maximum = 365;
            this.firstIndPrm3.Minimum = 0;
            this.firstIndPrm3.Increment = 1;

            // The case numbers are positions in firstIndCB's item list, so reordering or inserting
            // items there must be matched here and in the second indicator's handler.
            switch (this.firstIndCB.SelectedIndex)
            {
                #region none
                case 0:
                    this.firstIndState = IndicatorType.indNone;
                    // All three values are zeroed, so the description written later records 0 for
                    // each box when no indicator is chosen.
                    this.firstIndPrm1.Value = 0;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;
                    break;
                #endregion

                #region RSI
                case 1:
                    this.firstIndState = IndicatorType.indRSI;
                    // Single-parameter indicators set a default only in the first box; the other
                    // two are zeroed and stay hidden.
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;

                    this.firstIndPrm1.Visible = true;
                    break;
                #endregion

                #region MCD
                case 2:
                    this.firstIndState = IndicatorType.indMACD;
                    // The value is set before the range is widened. 12 fits the 0 to 365 range set
                    // above and is kept when the range widens to 1 to 10000. A default above 365
                    // would need the range changed first, because NumericUpDown rejects a value
                    // outside its current range.
                    this.firstIndPrm1.Value = 12;
                    this.firstIndPrm1.DecimalPlaces = 0;
                    this.firstIndPrm1.Minimum = 1;
                    this.firstIndPrm1.Maximum = 10000;

                    this.firstIndPrm2.Value = 26;
                    this.firstIndPrm2.DecimalPlaces = 0;
                    this.firstIndPrm2.Minimum = 1;
                    this.firstIndPrm2.Maximum = 10000;

                    // MACD shows all three boxes, with defaults 12, 26 and 9.
                    this.firstIndPrm3.Value = 9;
                    this.firstIndPrm3.DecimalPlaces = 0;
                    this.firstIndPrm3.Minimum = 1;
                    this.firstIndPrm3.Maximum = 10000;



                    this.firstIndPrm1.Visible = true;
                    this.firstIndPrm2.Visible = true;
                    this.firstIndPrm3.Visible = true;
                    break;
                #endregion

                #region PPO
                case 3:
                    this.firstIndState = IndicatorType.indPPO;
                    // In the first indicator, PPO starts at 14 and 26 in its first two boxes, each
                    // allowed from 1 to 10000.
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm1.DecimalPlaces = 0;
                    this.firstIndPrm1.Minimum = 1;
                    this.firstIndPrm1.Maximum = 10000;

                    this.firstIndPrm2.Value = 26;
                    this.firstIndPrm2.DecimalPlaces = 0;
                    this.firstIndPrm2.Minimum = 1;
                    this.firstIndPrm2.Maximum = 10000;

                    // The third box is limited to 0 or 1 but is still shown, starting at 0.
                    this.firstIndPrm3.Value = 0;
                    this.firstIndPrm3.DecimalPlaces = 0;
                    this.firstIndPrm3.Minimum = 0;
                    this.firstIndPrm3.Maximum = 1;



                    this.firstIndPrm1.Visible = true;
                    this.firstIndPrm2.Visible = true;
                    this.firstIndPrm3.Visible = true;
                    break;
                #endregion

                #region CCI
                case 4:
                    this.firstIndState = IndicatorType.indCCI;
                    // CCI, ROC, AROON, AROONOSC and WilliamsR all keep the 0 to 365 range from the
                    // reset for their single box.
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;

                    this.firstIndPrm1.Visible = true;
                    break;
                #endregion

                #region ROC
                case 5:
                    this.firstIndState = IndicatorType.indROC;
                    // ROC is the only single-box indicator here whose default is 10 rather than
                    // 14.
                    this.firstIndPrm1.Value = 10;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;

                    this.firstIndPrm1.Visible = true;
                    break;
                #endregion

                #region ULTOSC
                case 6:
                    this.firstIndState = IndicatorType.indULTOSC;
                    // Three periods, 7, 14 and 28, each allowed from 1 to 10000.
                    this.firstIndPrm1.Value = 7;
                    this.firstIndPrm1.DecimalPlaces = 0;
                    this.firstIndPrm1.Minimum = 1;
                    this.firstIndPrm1.Maximum = 10000;

                    this.firstIndPrm2.Value = 14;
                    this.firstIndPrm2.DecimalPlaces = 0;
                    this.firstIndPrm2.Minimum = 1;
                    this.firstIndPrm2.Maximum = 10000;

                    this.firstIndPrm3.Value = 28;
                    this.firstIndPrm3.DecimalPlaces = 0;
                    this.firstIndPrm3.Minimum = 1;
                    this.firstIndPrm3.Maximum = 10000;



                    this.firstIndPrm1.Visible = true;
                    this.firstIndPrm2.Visible = true;
                    this.firstIndPrm3.Visible = true;
                    break;
                #endregion

                #region TRIX
                case 7:
                    this.firstIndState = IndicatorType.indTRIX;
                    // Minimum becomes 2 before the default 30 is set, so any value under 2 is
                    // refused from now on; a lower current value is raised to 2 by this line.
                    this.firstIndPrm1.Minimum = 2;
                    this.firstIndPrm1.Maximum = 10000;
                    this.firstIndPrm1.Value = 30;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;

                    this.firstIndPrm1.Visible = true;
                    break;
                #endregion

                #region STOCHF
                case 8:
                    this.firstIndState = IndicatorType.indSTOCHF;
                    // STOCHF uses 14 and 3 in its first two boxes.
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm1.DecimalPlaces = 0;
                    this.firstIndPrm1.Minimum = 1;
                    this.firstIndPrm1.Maximum = 10000;

                    this.firstIndPrm2.Value = 3;
                    this.firstIndPrm2.DecimalPlaces = 0;
                    this.firstIndPrm2.Minimum = 1;
                    this.firstIndPrm2.Maximum = 10000;

                    // As with PPO, the third box is shown but limited to 0 or 1.
                    this.firstIndPrm3.Value = 0;
                    this.firstIndPrm3.DecimalPlaces = 0;
                    this.firstIndPrm3.Minimum = 0;
                    this.firstIndPrm3.Maximum = 1;

                    this.firstIndPrm1.Visible = true;
                    this.firstIndPrm2.Visible = true;
                    this.firstIndPrm3.Visible = true;
                    break;
                #endregion

                #region AROON
                case 9:
                    this.firstIndState = IndicatorType.indAROON;
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;

                    this.firstIndPrm1.Visible = true;
                    break;
                #endregion

                #region AROONOSC
                case 10:
                    this.firstIndState = IndicatorType.indAROONOSC;
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;

                    this.firstIndPrm1.Visible = true;
                    break;
                #endregion

                #region WilliamsR
                case 11:
                    this.firstIndState = IndicatorType.indWilliamsR;
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;

                    this.firstIndPrm1.Visible = true;
                    break;
                #endregion

                #region PMI
                // PMI sets only the state. The three boxes stay hidden and keep their earlier
                // values, clamped into 0 to 365 by the reset, unlike the none case, which zeroes
                // them.
                case 12:
                    this.firstIndState = IndicatorType.indPMI;
                    break;
                #endregion

                // An index outside 0 to 12, including -1 when nothing is selected, counts as no
                // indicator but leaves the values as the reset left them.
                default:
                    this.firstIndState = IndicatorType.indNone;
                    break;
            }
            // Tooltips are refreshed last, once the state and the visible boxes are final.
            CorrectIndicatorsToolTips();
        }

        /// <summary>
        /// Same steps as the first indicator's handler, applied to the second set of boxes and to
        /// secondIndState.
        /// </summary>
        private void secondIndCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region second ind params visibility
            this.secondIndPrm1.Visible = false;
            this.secondIndPrm2.Visible = false;
            this.secondIndPrm3.Visible = false;

            this.secondIndPrm1.DecimalPlaces = 0;
            this.secondIndPrm1.Maximum = 365;
            this.secondIndPrm1.Minimum = 0;
            this.secondIndPrm1.Increment = 1;

            this.secondIndPrm2.DecimalPlaces = 0;
            this.secondIndPrm2.Maximum = 365;
            this.secondIndPrm2.Minimum = 0;
            this.secondIndPrm2.Increment = 1;

            this.secondIndPrm3.DecimalPlaces = 0;
            this.secondIndPrm3.Maximum = 365;
            this.secondIndPrm3.Minimum = 0;
            this.secondIndPrm3.Increment = 1;
            #endregion            
            // This uses the same index-to-indicator mapping as firstIndCB, so both combo boxes
            // need the same item order.
            switch (this.secondIndCB.SelectedIndex)
            {
                #region none
                case 0:
                    this.secondIndState = IndicatorType.indNone;
                    // None zeroes all three values, as in the first handler.
                    this.secondIndPrm1.Value = 0;
                    this.secondIndPrm2.Value = 0;
                    this.secondIndPrm3.Value = 0;
                    break;
                #endregion

                #region RSI
                case 1:
                    this.secondIndState = IndicatorType.indRSI;
                    this.secondIndPrm1.Value = 14;
                    this.secondIndPrm2.Value = 0;
                    this.secondIndPrm3.Value = 0;

                    this.secondIndPrm1.Visible = true;
                    break;
                #endregion

                #region MCD
                case 2:
                    this.secondIndState = IndicatorType.indMACD;
                    this.secondIndPrm1.Value = 12;
                    this.secondIndPrm1.DecimalPlaces = 0;
                    this.secondIndPrm1.Minimum = 1;
                    this.secondIndPrm1.Maximum = 10000;

                    this.secondIndPrm2.Value = 26;
                    this.secondIndPrm2.DecimalPlaces = 0;
                    this.secondIndPrm2.Minimum = 1;
                    this.secondIndPrm2.Maximum = 10000;

                    // MACD defaults 12, 26 and 9 match the first indicator.
                    this.secondIndPrm3.Value = 9;
                    this.secondIndPrm3.DecimalPlaces = 0;
                    this.secondIndPrm3.Minimum = 1;
                    this.secondIndPrm3.Maximum = 10000;


                    this.secondIndPrm1.Visible = true;
                    this.secondIndPrm2.Visible = true;
                    this.secondIndPrm3.Visible = true;
                    break;
                #endregion

                #region PPO
                case 3:
                    this.secondIndState = IndicatorType.indPPO;
                    // Here the second indicator's PPO starts its first box at 12, while the first
                    // indicator's PPO starts at 14; the other PPO defaults and ranges are the
                    // same.
                    this.secondIndPrm1.Value = 12;
                    this.secondIndPrm1.DecimalPlaces = 0;
                    this.secondIndPrm1.Minimum = 1;
                    this.secondIndPrm1.Maximum = 10000;

                    this.secondIndPrm2.Value = 26;
                    this.secondIndPrm2.DecimalPlaces = 0;
                    this.secondIndPrm2.Minimum = 1;
                    this.secondIndPrm2.Maximum = 10000;

                    this.secondIndPrm3.Value = 0;
                    this.secondIndPrm3.DecimalPlaces = 0;
                    this.secondIndPrm3.Minimum = 0;
                    this.secondIndPrm3.Maximum = 1;


                    this.secondIndPrm1.Visible = true;
                    this.secondIndPrm2.Visible = true;
                    this.secondIndPrm3.Visible = true;
                    break;
                #endregion

                #region CCI
                case 4:
                    this.secondIndState = IndicatorType.indCCI;
                    this.secondIndPrm1.Value = 14;
                    this.secondIndPrm2.Value = 0;
                    this.secondIndPrm3.Value = 0;

                    this.secondIndPrm1.Visible = true;
                    break;
                #endregion

                #region ROC
                case 5:
                    this.secondIndState = IndicatorType.indROC;
                    this.secondIndPrm1.Value = 10;
                    this.secondIndPrm2.Value = 0;
                    this.secondIndPrm3.Value = 0;

                    this.secondIndPrm1.Visible = true;
                    break;
                #endregion

                #region ULTOSC
                case 6:
                    this.secondIndState = IndicatorType.indULTOSC;
                    // ULTOSC again uses 7, 14 and 28, each from 1 to 10000.
                    this.secondIndPrm1.Value = 7;
                    this.secondIndPrm1.DecimalPlaces = 0;
                    this.secondIndPrm1.Minimum = 1;
                    this.secondIndPrm1.Maximum = 10000;

                    this.secondIndPrm2.Value = 14;
                    this.secondIndPrm2.DecimalPlaces = 0;
                    this.secondIndPrm2.Minimum = 1;
                    this.secondIndPrm2.Maximum = 10000;

                    this.secondIndPrm3.Value = 28;
                    this.secondIndPrm3.DecimalPlaces = 0;
                    this.secondIndPrm3.Minimum = 1;
                    this.secondIndPrm3.Maximum = 10000;

                    this.secondIndPrm1.Visible = true;
                    this.secondIndPrm2.Visible = true;
                    this.secondIndPrm3.Visible = true;
                    break;
                #endregion

                #region TRIX
                case 7:
                    this.secondIndState = IndicatorType.indTRIX;
                    // As in the first handler, the minimum of 2 is set before the default 30.
                    this.secondIndPrm1.Minimum = 2;
                    this.secondIndPrm1.Maximum = 10000;
                    this.secondIndPrm1.Value = 30;
                    this.secondIndPrm2.Value = 0;
                    this.secondIndPrm3.Value = 0;

                    this.secondIndPrm1.Visible = true;
                    break;
                #endregion

                #region STOCHF
                case 8:
                    this.secondIndState = IndicatorType.indSTOCHF;
                    this.secondIndPrm1.Value = 14;
                    this.secondIndPrm1.DecimalPlaces = 0;
                    this.secondIndPrm1.Minimum = 1;
                    this.secondIndPrm1.Maximum = 10000;

                    this.secondIndPrm2.Value = 3;
                    this.secondIndPrm2.DecimalPlaces = 0;
                    this.secondIndPrm2.Minimum = 1;
                    this.secondIndPrm2.Maximum = 10000;

                    // The third STOCHF box is shown but limited to 0 or 1.
                    this.secondIndPrm3.Value = 0;
                    this.secondIndPrm3.DecimalPlaces = 0;
                    this.secondIndPrm3.Minimum = 0;
                    this.secondIndPrm3.Maximum = 1;


                    this.secondIndPrm1.Visible = true;
                    this.secondIndPrm2.Visible = true;
                    this.secondIndPrm3.Visible = true;
                    break;
                #endregion

                #region AROON
                case 9:
                    this.secondIndState = IndicatorType.indAROON;
                    this.secondIndPrm1.Value = 14;
                    this.secondIndPrm2.Value = 0;
                    this.secondIndPrm3.Value = 0;

                    this.secondIndPrm1.Visible = true;
                    break;
                #endregion

                #region AROONOSC
                case 10:
                    this.secondIndState = IndicatorType.indAROONOSC;
                    this.secondIndPrm1.Value = 14;
                    this.secondIndPrm2.Value = 0;
                    this.secondIndPrm3.Value = 0;

                    this.secondIndPrm1.Visible = true;
                    break;
                #endregion

                #region WilliamsR
                case 11:
                    this.secondIndState = IndicatorType.indWilliamsR;
                    this.secondIndPrm1.Value = 14;
                    this.secondIndPrm2.Value = 0;
                    this.secondIndPrm3.Value = 0;

                    this.secondIndPrm1.Visible = true;
                    break;
                #endregion                

                #region PMI
                // As with the first indicator, PMI leaves the boxes hidden with their old, clamped
                // values.
                case 12:
                    this.secondIndState = IndicatorType.indPMI;
                    break;
                #endregion

                default:
                    this.secondIndState = IndicatorType.indNone;
                    break;
            }
            // Refreshed last, as in the first handler.
            CorrectIndicatorsToolTips();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            ClearAll(true);
        }

        /// <summary>
        /// Drops the current technical's key and title, then returns the overlay and indicator
        /// controls to their empty state and the update button to "Add". When a combo index
        /// actually changes, the control raises SelectedIndexChanged, so any handler attached to it
        /// runs as part of this reset.
        /// </summary>
        protected override void ClearTechnical()
        {
            // With the title null, CreateTechOvrAndIndDescription writes a single space for it.
            currentTechnicalMainKey = null;
            currentTechnicalTitle = null;
            InitAllTechAndInd();
            this.line15.Clear();
            this.line15.Active = false;
            this.firstOverlayCB.SelectedIndex = 0;
            this.secondOverlayCB.SelectedIndex = 0;
            // Index 0 is the none entry in both indicator lists, as case 0 of their handlers
            // shows.
            this.firstIndCB.SelectedIndex = 0;
            this.secondIndCB.SelectedIndex = 0;
            this.volumeCheckBox.Checked = false;
            // The update button reads Add again, because no technical is current any more.
            this.updateButton.Text = "Add";
            this.ClearAllButtonFromTech.Enabled = false;
        }
        #region  technicalOverlayAndIndicators string description
        /// <summary>
        /// Builds a text description of the display title, both overlays and both indicators. It is
        /// a rootOvrAndInd element holding holderVersion, display, overlayFirst, overlaySecond,
        /// indicatorFirst and indicatorSecond. Each control element gets its combo index and then,
        /// for each of its three boxes, the decimal places, maximum, minimum, increment and value
        /// as attributes.
        /// </summary>
        protected override System.Text.StringBuilder CreateTechOvrAndIndDescription()
        {
            System.Text.StringBuilder TechOvrAndIndDescription = new System.Text.StringBuilder();
            TechOvrAndIndDescription.AppendFormat("<rootOvrAndInd>", 1);
            TechOvrAndIndDescription.AppendFormat("<holderVersion>{0}</holderVersion>", holderVersion);
            //current technical name
            TechOvrAndIndDescription.AppendFormat("<display ");
            // A null title is written as a single space, so the currentTechnicalTitle attribute is
            // present in every description.
            if (this.currentTechnicalTitle != null)
            {
                // When the title contains the current ticker, every occurrence is replaced by
                // MainTicker and the result is trimmed; with ticker XYZ, "XYZ RSI" becomes
                // "MainTicker RSI". A title without the ticker is written unchanged and untrimmed.
                if (this.currentTechnicalTitle.IndexOf(context.ticker) != -1)
                {
                    TechOvrAndIndDescription.AppendFormat("currentTechnicalTitle=\"{0}\" ", this.currentTechnicalTitle.Replace(context.ticker, "MainTicker").Trim());
                }
                else
                {
                    TechOvrAndIndDescription.AppendFormat("currentTechnicalTitle=\"{0}\" ", this.currentTechnicalTitle);
                }
            }
            else
            {
                TechOvrAndIndDescription.AppendFormat("currentTechnicalTitle=\"{0}\" ", " ");
            }
            TechOvrAndIndDescription.Append("/> ");
            #region overlays
            TechOvrAndIndDescription.Append("<overlayFirst ");
            // SelectedIndex is -1 when nothing is picked, and that is written as it is.
            TechOvrAndIndDescription.AppendFormat("SelectedIndex=\"{0}\" ", this.firstOverlayCB.SelectedIndex);
            // For each box, the range and step are written before the value, box 1 through box 3
            // in order.
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm1DecimalPlaces=\"{0}\" ", this.firstOvrPrm1.DecimalPlaces);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm1Maximum=\"{0}\" ", this.firstOvrPrm1.Maximum);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm1Minimum=\"{0}\" ", this.firstOvrPrm1.Minimum);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm1Increment=\"{0}\" ", this.firstOvrPrm1.Increment);
            // AppendFormat without a format provider uses the current culture, so decimal values
            // can come out with a separator other than a point.
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm1Value=\"{0}\" ", this.firstOvrPrm1.Value);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm2DecimalPlaces=\"{0}\" ", this.firstOvrPrm2.DecimalPlaces);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm2Maximum=\"{0}\" ", this.firstOvrPrm2.Maximum);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm2Minimum=\"{0}\" ", this.firstOvrPrm2.Minimum);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm2Increment=\"{0}\" ", this.firstOvrPrm2.Increment);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm2Value=\"{0}\" ", this.firstOvrPrm2.Value);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm3DecimalPlaces=\"{0}\" ", this.firstOvrPrm3.DecimalPlaces);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm3Maximum=\"{0}\" ", this.firstOvrPrm3.Maximum);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm3Minimum=\"{0}\" ", this.firstOvrPrm3.Minimum);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm3Increment=\"{0}\" ", this.firstOvrPrm3.Increment);
            TechOvrAndIndDescription.AppendFormat("firstOvrPrm3Value=\"{0}\" ", this.firstOvrPrm3.Value);
            TechOvrAndIndDescription.Append("/> ");
            // The second overlay follows the same pattern under the attribute prefix secondOvr.
            TechOvrAndIndDescription.Append("<overlaySecond ");
            TechOvrAndIndDescription.AppendFormat("SelectedIndex=\"{0}\" ", this.secondOverlayCB.SelectedIndex);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm1DecimalPlaces=\"{0}\" ", this.secondOvrPrm1.DecimalPlaces);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm1Maximum=\"{0}\" ", this.secondOvrPrm1.Maximum);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm1Minimum=\"{0}\" ", this.secondOvrPrm1.Minimum);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm1Increment=\"{0}\" ", this.secondOvrPrm1.Increment);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm1Value=\"{0}\" ", this.secondOvrPrm1.Value);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm2DecimalPlaces=\"{0}\" ", this.secondOvrPrm2.DecimalPlaces);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm2Maximum=\"{0}\" ", this.secondOvrPrm2.Maximum);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm2Minimum=\"{0}\" ", this.secondOvrPrm2.Minimum);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm2Increment=\"{0}\" ", this.secondOvrPrm2.Increment);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm2Value=\"{0}\" ", this.secondOvrPrm2.Value);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm3DecimalPlaces=\"{0}\" ", this.secondOvrPrm3.DecimalPlaces);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm3Maximum=\"{0}\" ", this.secondOvrPrm3.Maximum);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm3Minimum=\"{0}\" ", this.secondOvrPrm3.Minimum);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm3Increment=\"{0}\" ", this.secondOvrPrm3.Increment);
            TechOvrAndIndDescription.AppendFormat("secondOvrPrm3Value=\"{0}\" ", this.secondOvrPrm3.Value);
            TechOvrAndIndDescription.Append("/> ");
            #endregion
            #region indicators
            #region indicatorFirst
            // Indicator elements repeat the overlay layout. For an indicator chosen through the
            // handlers above, the ranges written are the ones its case set, and the values are its
            // defaults unless the user has changed them.
            TechOvrAndIndDescription.Append("<indicatorFirst ");
            TechOvrAndIndDescription.AppendFormat("SelectedIndex=\"{0}\" ", this.firstIndCB.SelectedIndex);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm1DecimalPlaces=\"{0}\" ", this.firstIndPrm1.DecimalPlaces);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm1Maximum=\"{0}\" ", this.firstIndPrm1.Maximum);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm1Minimum=\"{0}\" ", this.firstIndPrm1.Minimum);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm1Increment=\"{0}\" ", this.firstIndPrm1.Increment);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm1Value=\"{0}\" ", this.firstIndPrm1.Value);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm2DecimalPlaces=\"{0}\" ", this.firstIndPrm2.DecimalPlaces);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm2Maximum=\"{0}\" ", this.firstIndPrm2.Maximum);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm2Minimum=\"{0}\" ", this.firstIndPrm2.Minimum);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm2Increment=\"{0}\" ", this.firstIndPrm2.Increment);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm2Value=\"{0}\" ", this.firstIndPrm2.Value);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm3DecimalPlaces=\"{0}\" ", this.firstIndPrm3.DecimalPlaces);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm3Maximum=\"{0}\" ", this.firstIndPrm3.Maximum);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm3Minimum=\"{0}\" ", this.firstIndPrm3.Minimum);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm3Increment=\"{0}\" ", this.firstIndPrm3.Increment);
            TechOvrAndIndDescription.AppendFormat("firstIndPrm3Value=\"{0}\" ", this.firstIndPrm3.Value);
            TechOvrAndIndDescription.Append("/> ");
            #endregion
            #region indicatorSecond
            // Same attributes again, prefixed secondInd, for the second indicator.
            TechOvrAndIndDescription.Append("<indicatorSecond ");
            TechOvrAndIndDescription.AppendFormat("SelectedIndex=\"{0}\" ", this.secondIndCB.SelectedIndex);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm1DecimalPlaces=\"{0}\" ", this.secondIndPrm1.DecimalPlaces);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm1Maximum=\"{0}\" ", this.secondIndPrm1.Maximum);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm1Minimum=\"{0}\" ", this.secondIndPrm1.Minimum);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm1Increment=\"{0}\" ", this.secondIndPrm1.Increment);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm1Value=\"{0}\" ", this.secondIndPrm1.Value);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm2DecimalPlaces=\"{0}\" ", this.secondIndPrm2.DecimalPlaces);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm2Maximum=\"{0}\" ", this.secondIndPrm2.Maximum);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm2Minimum=\"{0}\" ", this.secondIndPrm2.Minimum);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm2Increment=\"{0}\" ", this.secondIndPrm2.Increment);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm2Value=\"{0}\" ", this.secondIndPrm2.Value);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm3DecimalPlaces=\"{0}\" ", this.secondIndPrm3.DecimalPlaces);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm3Maximum=\"{0}\" ", this.secondIndPrm3.Maximum);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm3Minimum=\"{0}\" ", this.secondIndPrm3.Minimum);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm3Increment=\"{0}\" ", this.secondIndPrm3.Increment);
            TechOvrAndIndDescription.AppendFormat("secondIndPrm3Value=\"{0}\" ", this.secondIndPrm3.Value);
            TechOvrAndIndDescription.Append("/> ");
            #endregion
            #endregion
            // Elements are separated by spaces, and the builder itself is returned, so the caller
            // converts or extends it.
            TechOvrAndIndDescription.Append("</rootOvrAndInd> ");
            return TechOvrAndIndDescription;
        }
        #endregion
    }
}
