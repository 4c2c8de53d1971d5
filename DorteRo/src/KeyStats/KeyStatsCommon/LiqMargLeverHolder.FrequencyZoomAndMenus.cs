/*
 * Handles the history-period, zoom, scale and chart context-menu commands of the holder, and
 * builds its titles and its drill-down dialog for the ratio being shown. Choosing a period writes
 * context.HistoryPeriod, recomputes frequency, saves the context and passes it to the other
 * holders, sets baseDate and endDate, then redraws through DoDisplay and refreshes the regression
 * drawings. The zoom handlers call SetZoomDirection and switch which zoom items are enabled, while
 * InitDataByZoom and InitDataByBaseDate trim the cached request rows to the active date window.
 * The methods share context, frequency, baseDate, endDate, customEndDate, magnifyState and the
 * line series.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.CustomChart;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Steema.TeeChart.Tools;

using FarPoint.Win.Spread;
namespace DorteRo.KeyStats.KeyStatsCommon
{
    public partial class LiqMargLeverHolder : BaseHolderControl
    {

        #region UI help functions
        /// <summary>
        /// Sets frequency from context.HistoryPeriod rather than from the argument, so a caller
        /// must write HistoryPeriod before calling this, as the custom branch below does.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
        }

        /// <summary>
        /// Shared handler for every history-period menu item; the item's Tag string picks the
        /// period. A sender that is not a ToolStripMenuItem changes nothing. For every tag except
        /// "custom", the tag is stored as HistoryPeriod at once. "custom" stores a "from;to" string
        /// only after the dialog returns OK, and Cancel returns before any further state is
        /// touched.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            DateTime nowDate, newHistoryBaseDate;
            // Keeps the time of day, so the preset base dates carry the current clock time, while
            // the custom branch trims its dates with .Date.
            DateTime nowDateTime = DateTime.Now;

            if (sender is ToolStripMenuItem)
            {
                nowDate = DateTime.Today;
                ToolStripMenuItem menuSender = (ToolStripMenuItem)sender;

                //update context.HistoryPeriod
                if ((string)menuSender.Tag != "custom")
                    context.HistoryPeriod = (string)menuSender.Tag;

                // Every branch of the switch that goes on to the code after it assigns its own
                // value, so this start value is overwritten.
                newHistoryBaseDate = ConstantsHolder.standardMinimumDate;
                SetBaseDate customPeriod;

                switch ((string)menuSender.Tag)
                {
                    case "month1":
                        // AddMonths clamps to the length of the target month, so a call on 31
                        // March gives 28 or 29 February.
                        newHistoryBaseDate = nowDateTime.AddMonths(-1);
                        break;

                    case "month3":
                        newHistoryBaseDate = nowDateTime.AddMonths(-3);
                        break;

                    case "month6":
                        newHistoryBaseDate = nowDateTime.AddMonths(-6);
                        break;

                    case "year1":
                        // AddYears also clamps, so a call on 29 February gives 28 February of the
                        // previous year.
                        newHistoryBaseDate = nowDateTime.AddYears(-1);
                        break;

                    case "year2":
                        newHistoryBaseDate = nowDateTime.AddYears(-2);
                        break;

                    case "year3":
                        newHistoryBaseDate = nowDateTime.AddYears(-3);
                        break;

                    case "year5":
                        newHistoryBaseDate = nowDateTime.AddYears(-5);
                        break;

                    case "year10":
                        newHistoryBaseDate = nowDateTime.AddYears(-10);
                        break;

                    case "year15":
                        newHistoryBaseDate = nowDateTime.AddYears(-15);
                        break;

                    case "year20":
                        newHistoryBaseDate = nowDateTime.AddYears(-20);
                        break;

                    case "year25":
                        newHistoryBaseDate = nowDateTime.AddYears(-25);
                        break;

                    case "year30":
                        newHistoryBaseDate = nowDateTime.AddYears(-30);
                        break;

                    // Uses the same lower bound as the custom dialog's From picker, so "max" and
                    // the widest custom range start on the same day.
                    case "max":
                        newHistoryBaseDate = ConstantsHolder.standardCustomMinimumDate;
                        break;

                    case "custom":
                        // Seeds the dialog first: From is the current left edge of the bottom
                        // axis, bounded by standardCustomMinimumDate and maxDate from
                        // InitBaseDate; To is endDate, bounded by today.
                        // RestoreCustomHistoryInterval runs after these defaults, so whatever it
                        // sets on the dialog takes precedence.
                        customPeriod = new SetBaseDate();

                        // Utils.DateTime turns the chart's double X value back into a DateTime.
                        customPeriod.dateTimePickerFrom.Value = Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                        customPeriod.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
                        customPeriod.dateTimePickerFrom.MaxDate = maxDate;

                        customPeriod.dateTimePickerTo.Value = endDate;
                        customPeriod.dateTimePickerTo.MaxDate = DateTime.Today;
                        // The earliest allowed To date is one month after the earliest allowed
                        // From date.
                        customPeriod.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);

                        CommonFunctions.RestoreCustomHistoryInterval(customPeriod, context);

                        if (customPeriod.ShowDialog() == DialogResult.OK)
                        {
                            // .Date strips the time of day from both chosen dates.
                            newHistoryBaseDate = customPeriod.dateTimePickerFrom.Value.Date;
                            endDate = customPeriod.dateTimePickerTo.Value.Date;
                            TimeSpan dateDifference = DateTime.Now - newHistoryBaseDate;
                            context.HistoryPeriod = newHistoryBaseDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            // Builds "MM/dd/yyyy;MM/dd/yyyy" with the invariant culture when the
                            // chosen end is before today. When the end is today, the second part
                            // is the literal "endDate", which marks an open-ended range; for
                            // example, picking today as To stores "from;endDate".
                            context.HistoryPeriod = newHistoryBaseDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + (DateTime.Compare(DateTime.Today, endDate) > 0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
                            // SaveCustomHistoryInterval keeps its own copy, which later preset
                            // choices leave untouched because they only overwrite HistoryPeriod.
                            context.SaveCustomHistoryInterval = String.Copy(context.HistoryPeriod);
                            SetSetingsByDaysIntervalFrequency((int)dateDifference.TotalDays);
                            // True only when a fixed end date before today was stored.
                            customEndDate = !context.HistoryPeriod.Contains("endDate");
                        }
                        else
                            return;
                        break;

                    // Unknown tag: stores "YEAR10", in upper case unlike the "year10" tag, and
                    // goes back ten years. The day is clamped to the target month's length, so 29
                    // February today becomes 28 February when that earlier February has 28 days.
                    default:
                        context.HistoryPeriod = "YEAR10";
                        newHistoryBaseDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month,
                                                          DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
                        break;
                }

                //update all ToolStripMenuItems
                for (int index = 0; index < menuSender.Owner.Items.Count; index++)
                    ((ToolStripMenuItem)menuSender.Owner.Items[index]).Checked = false;

                // Radio-style selection: the loop above unchecks every sibling before this item is
                // checked. It casts each item of the owner, so every item in that menu must be a
                // ToolStripMenuItem.
                menuSender.Checked = true;
                // Recomputed on every path, including custom, so frequency always matches the
                // HistoryPeriod that is saved next.
                frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
                // Persists the context, then hands it to executeManager so the other holders take
                // the same settings.
                context.Save();
                mainForm.executeManager.UpdateAllContextByCurrent(context);

                // baseDate is set after the context is propagated; DoDisplay below reads it.
                baseDate = newHistoryBaseDate;
                // Preset periods contain no ';', and open-ended custom ranges end in ";endDate";
                // both reset the window end to today. Only a custom range with a fixed past end
                // keeps the endDate from the dialog.
                if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
                {
                    endDate = DateTime.Today;
                    customEndDate = false;
                }

                // The regression line is switched off before the redraw, and
                // RefreshRegressionAndStatictic then rebuilds the regression and statistics for
                // the new window.
                zrsDrawings.lineRegression.Active = false;
                DoDisplay();
                zrsDrawings.RefreshRegressionAndStatictic();

                // itIsInitiatorOfUpdateHistoryInterval is true only for the duration of the call;
                // finally resets it even when UpdateHistoryInterval throws.
                if (customHolder != null)
                {
                    try
                    {
                        itIsInitiatorOfUpdateHistoryInterval = true;
                        customHolder.UpdateHistoryInterval(context);
                    }
                    finally
                    {
                        itIsInitiatorOfUpdateHistoryInterval = false;
                    }
                }//if (customHolder != null)
            }
        }

        /// <summary>
        /// Reads the date rows of the tkrFakeCell response. The first row gives maxDate and the
        /// last row gives minDate, so the rows are expected newest first. Each value is parsed only
        /// when ValidateDate accepts it, and an empty response leaves both fields unchanged.
        /// </summary>
        private void InitBaseDate()
        {
            DataRow[] dateRow = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");

            if (dateRow.Length != 0)
            {
                if (CommonFunctions.ValidateDate((string)dateRow[0]["value"]))
                    maxDate = Convert.ToDateTime(dateRow[0]["value"]);

                if (CommonFunctions.ValidateDate((string)dateRow[dateRow.Length - 1]["value"]))
                    minDate = Convert.ToDateTime(dateRow[dateRow.Length - 1]["value"]);
            }
        }

        /// <summary>
        /// Trims the ticker and compare responses to the baseDate..endDate window, so both fields
        /// must be set first. Unlike InitDataByZoom, it leaves the consensus responses alone. Any
        /// exception is shown in a message box and not rethrown.
        /// </summary>
        private void InitDataByBaseDate()
        {
            try
            {           //clearup rows from request by , because they are bigger than base date, or less than base date
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        private void InitTitles()
        {
            string compName = CommonFunctions.GetTickerName(context.ticker);
            if (!compName.Contains(context.ticker))
                compName = String.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);

            string comparTo = CommonFunctions.GetTickerName(context.compareTicker);
            if (!comparTo.Contains(context.compareTicker))
                comparTo = String.Format("{0} ({1})", CommonFunctions.GetTickerName(context.compareTicker), context.compareTicker);

            // Writes Header.Lines[1], so the header must already hold at least two lines.
            switch (context.compareCode)
            {
                case ("XIND"):
                    topChart.Header.Lines[1] = compName + "   vs.  " + CommonFunctions.GetXIndustryName(this);
                    line2.Title = CommonFunctions.GetXIndustryName(this);
                    break;

                case ("MIND"):
                    topChart.Header.Lines[1] = compName + "   vs.  " + CommonFunctions.GetMIndustryName(this);
                    line2.Title = CommonFunctions.GetMIndustryName(this);
                    break;

                case ("SECT"):
                    topChart.Header.Lines[1] = compName + "   vs.  " + CommonFunctions.GetXSectorName(this);
                    line2.Title = CommonFunctions.GetXSectorName(this);
                    break;

                case ("GSECT"):
                    topChart.Header.Lines[1] = compName + "   vs.  " + CommonFunctions.GetGSectorName(this);
                    line2.Title = CommonFunctions.GetGSectorName(this);
                    break;

                case ("SP500"):
                    topChart.Header.Lines[1] = compName + "   vs.  S&P 500";
                    line2.Title = "S&P 500 ETF Eq (SP5E)";
                    break;

                case ("SP500MW"):
                    topChart.Header.Lines[1] = compName + "   vs.  S&P 500";
                    line2.Title = "S&P 500 ETF Mkt (SP5M)";
                    break;

                case ("PeerGroup"):
                    topChart.Header.Lines[1] = compName + "   vs.  Peer Group";
                    line2.Title = "Peer Group";
                    break;

                // NONE leaves line2.Title as it was, and line3's title below still quotes it.
                case ("NONE"):
                    topChart.Header.Lines[1] = compName;
                    break;

                // Any other code uses the full composite names when they exist and otherwise falls
                // back to the names built above; line2 takes the raw compare ticker as its title.
                default:
                    string fName = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
                    string fCmpName = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
                    string comparedFullTitle = fName.Length == 0 ? compName : fName;
                    string placeHolderTitle = fCmpName.Length == 0 ? comparTo : fCmpName;
                    topChart.Header.Lines[1] = comparedFullTitle + "   vs.  " + placeHolderTitle;
                    line2.Title = context.compareTicker;

                    break;
            }


            // line3's title is built from line2's final title, so it has to follow the switch.
            line1.Title = compName;
            line3.Title = context.ticker + " relative to " + line2.Title;

            // Called once all three titles have their final text.
            SetLegendsWidth();
        }

        /// <summary>
        /// Maps initStateKey to a set of field codes and a set of key names, then has
        /// overlaysWrapper build the request string. The second set pairs the key with
        /// consensusName, except "Operating", which has one element and no consensus line.
        /// needConsensusLine is set as a side effect. An unknown key returns null and leaves
        /// needConsensusLine false.
        /// </summary>
        private String FormatLocalRawTSRequest(String initStateKey)
        {
            String[] ratioElements1 = null;
            String[] ratioElements2 = null;
            String ratio = null;
            // Reset first so that an unmatched key leaves no consensus line.
            needConsensusLine = false;

            switch (initStateKey)
            {
                case "Net":
                    ratioElements1 = new String[] { "721", "779" };
                    ratioElements2 = new String[] { initStateKey, consensusName };
                    needConsensusLine = true;
                    ratio = overlaysWrapper.PrepareRawTSRequest(ratioElements1, ratioElements2, initStateKey, context, null);
                    break;

                case "PreTax":
                    ratioElements1 = new String[] { "765", "780" };
                    ratioElements2 = new String[] { initStateKey, consensusName };
                    needConsensusLine = true;
                    ratio = overlaysWrapper.PrepareRawTSRequest(ratioElements1, ratioElements2, initStateKey, context, null);
                    break;

                case "Operating":
                    ratioElements1 = new String[] { "735" };
                    ratioElements2 = new String[] { initStateKey };
                    needConsensusLine = false;
                    ratio = overlaysWrapper.PrepareRawTSRequest(ratioElements1, ratioElements2, initStateKey, context, null);
                    break;

                case "LTDCap":
                    ratioElements1 = new String[] { "730", "800" };
                    ratioElements2 = new String[] { initStateKey, consensusName };
                    needConsensusLine = true;
                    ratio = overlaysWrapper.PrepareRawTSRequest(ratioElements1, ratioElements2, initStateKey, context, null);
                    break;

                case "CurrentRatio":
                    ratioElements1 = new String[] { "726", "797" };
                    ratioElements2 = new String[] { initStateKey, consensusName };
                    needConsensusLine = true;
                    ratio = overlaysWrapper.PrepareRawTSRequest(ratioElements1, ratioElements2, initStateKey, context, null);
                    break;

                case "InvTurnover":
                    ratioElements1 = new String[] { "728", "790" };
                    ratioElements2 = new String[] { initStateKey, consensusName };
                    needConsensusLine = true;
                    ratio = overlaysWrapper.PrepareRawTSRequest(ratioElements1, ratioElements2, initStateKey, context, null);
                    break;

                case "DaySalesOut":
                    ratioElements1 = new String[] { "768", "791" };
                    ratioElements2 = new String[] { initStateKey, consensusName };
                    needConsensusLine = true;
                    ratio = overlaysWrapper.PrepareRawTSRequest(ratioElements1, ratioElements2, initStateKey, context, null);
                    break;

                case "DebtEquity":
                    ratioElements1 = new String[] { "767", "805" };
                    ratioElements2 = new String[] { initStateKey, consensusName };
                    needConsensusLine = true;
                    ratio = overlaysWrapper.PrepareRawTSRequest(ratioElements1, ratioElements2, initStateKey, context, null);
                    break;
            }
            return ratio;
        }
        #endregion

        /// <summary>
        /// Reverses CalculateCommonDeltaAndShiftAllUp by applying the negated commonDeltaPanelOne
        /// and standardDelta to all six lines. It then zeroes the stored delta, so a second call
        /// shifts by zero.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            UpdateLineByDelta(line1, -this.commonDeltaPanelOne, -this.standardDelta);
            UpdateLineByDelta(line2, -this.commonDeltaPanelOne, -this.standardDelta);
            UpdateLineByDelta(line3, -this.commonDeltaPanelOne, -this.standardDelta);
            UpdateLineByDelta(line4, -this.commonDeltaPanelOne, -this.standardDelta);
            UpdateLineByDelta(line5, -this.commonDeltaPanelOne, -this.standardDelta);
            UpdateLineByDelta(line6, -this.commonDeltaPanelOne, -this.standardDelta);

            commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// Takes the largest delta over line1 to line6 and shifts every line by that one amount, so
        /// all six move together. For example, deltas 2, 5, 3, 0, 0 and 1 shift every line by 5.
        /// The stored commonDeltaPanelOne is what ShiftAllDownByCommonDelta later subtracts.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            double line1Delta = 0;
            double line2Delta = 0;
            double specDelta = 0;

            line1Delta = CalculateDeltaFromLine(line1);
            line2Delta = CalculateDeltaFromLine(line2);

            commonDeltaPanelOne = Math.Max(line1Delta, line2Delta);

            specDelta = CalculateDeltaFromLine(line3);
            commonDeltaPanelOne = Math.Max(specDelta, commonDeltaPanelOne);

            specDelta = CalculateDeltaFromLine(line4);
            commonDeltaPanelOne = Math.Max(specDelta, commonDeltaPanelOne);

            specDelta = CalculateDeltaFromLine(line5);
            commonDeltaPanelOne = Math.Max(specDelta, commonDeltaPanelOne);

            specDelta = CalculateDeltaFromLine(line6);
            commonDeltaPanelOne = Math.Max(specDelta, commonDeltaPanelOne);

            UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line2, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line3, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line4, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line5, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line6, commonDeltaPanelOne, standardDelta);
        }

        /// <summary>
        /// Toggles between a linear and a natural-log axis on topChart. The drawings are saved with
        /// GetDescription and cleared before the scale changes, then restored afterwards so they
        /// are rebuilt against the new axis. The menu text always names the other scale, the one a
        /// click would switch to.
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            String savedDescription = zrsDrawings.GetDescription();
            zrsDrawings.ClearDrawings();

            if (GetScale() == TypeOfScale.isLinear)
            {
                this.SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
                scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                this.SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                scaleToolStripMenuItem.Text = "Log Scale";
            }
            zrsDrawings.RestoreFromDescription(savedDescription);
        }

        /// <summary>
        /// The item for the current direction is disabled and the other two are enabled, so a
        /// repeated zoom in the same direction is not offered.
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.SetZoomDirection(Magnify.In, topChart);
            zoomInToolStripMenuItem.Enabled = false;
            zoomOutToolStripMenuItem.Enabled = true;
            zoomDefaultToolStripMenuItem.Enabled = true;

            return;
        }

        /// <summary>
        /// Mirror of zoom in: only zoom in and default stay enabled.
        /// </summary>
        private void zoomOutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.SetZoomDirection(Magnify.Out, topChart);
            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = false;
            zoomDefaultToolStripMenuItem.Enabled = true;
            return;
        }

        /// <summary>
        /// Resets the zoom state, rebuilds the requests for the current ratio key and redraws. Only
        /// the default item is disabled afterwards.
        /// </summary>
        private void zoomDefaultToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.InitAllHolderZoomState();
            this.SetZoomDirection(Magnify.Default, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();

            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = true;
            zoomDefaultToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Recalculates the clicked region from the event, then rebuilds the requests and redraws,
        /// in the same order as the default-zoom handler.
        /// </summary>
        protected override void UpdateCurrentRegion(System.EventArgs e)
        {
            CalculateCurrentRegion(e, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();
        }

        /// <summary>
        /// Trims only when zoomed in or out, or when the whole-chart region is selected. Four
        /// responses are trimmed to the magnify window: ticker and compare, each for the main key
        /// and for the consensus key. Exceptions go to a message box.
        /// </summary>
        private void InitDataByZoom()
        {
            try
            {
                if (magnifyState != Magnify.Default || currentRegion == ClickedRegion.all)
                {
                    DateTime fromDate = Utils.DateTime(magnifyBeginDate);
                    DateTime toDate = Utils.DateTime(magnifyEndDate);

                    //clearup rows from request by min/max date
                    bool ticker = requestManager.ClearDataByMinMaxDate(fromDate, toDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
                    bool compare = requestManager.ClearDataByMinMaxDate(fromDate, toDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
                    bool tickerTmt = requestManager.ClearDataByMinMaxDate(fromDate, toDate, keyFirstPart, consensusName, "tkrFakeCell");
                    bool compareTmt = requestManager.ClearDataByMinMaxDate(fromDate, toDate, keyFirstPart, consensusName, "cmpFakeCell");

                    // When all four calls return false, the zoom falls back to Magnify.Default.
                    if (!ticker && !compare && !tickerTmt && !compareTmt)
                        this.SetZoomDirection(Magnify.Default, topChart);
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// Every mouse-down makes all menu items visible again; contextMenuStripChart_Opening then
        /// hides the ones that do not apply.
        /// </summary>
        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            contextMenuStripChart.Opacity = 100;
            contextMenuStripChart.DropShadowEnabled = false;

            for (int j = 0; j < contextMenuStripChart.Items.Count; j++)
                contextMenuStripChart.Items[j].Visible = true;

        }

        void displayShortContMenu(ShortMenu shortMenu, TChart chart, ToolBase tool)
        {
            // Position calculation and display are left to CommonFunctions, given the chart, the
            // tool and this holder.
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }

        private void moreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMore(sender, e);
        }

        /// <summary>
        /// Opens a modal dialog with two drill-down holders, performance and absolute, both given
        /// this holder's frequency and baseDate. The two component series of the current ratio are
        /// added to each. One ActionDescription is reused, with initStateKey and title overwritten
        /// before each pair of addLineFromOuterForm calls. A key with no case shows no dialog.
        /// </summary>
        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DetailsPresentation detailsPresentation = new DetailsPresentation();
            detailsPresentation.drillDownHolderPerformance.InitForDetals(mainForm, context, ContextBase.DisplayAs.performance);
            detailsPresentation.drillDownHolderAbsolute.InitForDetals(mainForm, context, ContextBase.DisplayAs.value);
            // Only initStateKey and title are changed below; the other constructor arguments stay
            // fixed for every line added.
            ActionDescription ad = new ActionDescription("ind", "executeElementInd",
                                                         "displayName", "keyOfHolder", "initStateKey", "keyOfContextPresentation", "internalParameter",
                                                         "keyOfFormat", "synchronizationPath", "parentInd", "groupName", "hiddenElement", "mainGUID",
                                                         "layoutDescription", "kind",
                                                         "exportToExcel", "useInReport", "mainChartScale", 0, 0, false,
                                                         false, true, true, "0", false, false, false);
            detailsPresentation.drillDownHolderPerformance.frequency = frequency;
            detailsPresentation.drillDownHolderPerformance.baseDate = baseDate;
            detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
            detailsPresentation.drillDownHolderAbsolute.baseDate = baseDate;

            switch (action.initStateKey)
            {
                case "CurrentRatio":
                    detailsPresentation.labelTitle.Text = "Current Ratio";
                    ad.initStateKey = "Total Current Assets";
                    ad.title = "Total Current Assets";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    ad.initStateKey = "Total Current Liabilities";
                    ad.title = "Total Current Liabilities";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.ShowDialog();
                    break;
                case "DaySalesOut":
                    detailsPresentation.labelTitle.Text = "Days Sales Outstanding TTM";
                    ad.initStateKey = "Receivables";
                    ad.title = "Receivables";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    ad.initStateKey = "Sales";
                    ad.title = "Sales";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.ShowDialog();
                    break;
                case "InvTurnover":
                    detailsPresentation.labelTitle.Text = "Inventory Turnover";
                    ad.initStateKey = "Cost of Goods Sold";
                    ad.title = "Cost of Goods Sold";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    ad.initStateKey = "Inventories";
                    ad.title = "Inventories";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.ShowDialog();
                    break;
                case "PreTax":
                    detailsPresentation.labelTitle.Text = "Pre-Tax Margin TTM %";
                    ad.initStateKey = "Pre-Tax Income";
                    ad.title = "Pre-Tax Income";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    ad.initStateKey = "Sales";
                    ad.title = "Sales";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.ShowDialog();
                    break;
                case "Operating":
                    detailsPresentation.labelTitle.Text = "Operating Margin ( BNRI ) TTM %";
                    ad.initStateKey = "Income BNRI";
                    ad.title = "Income BNRI";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    ad.initStateKey = "Sales";
                    ad.title = "Sales";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.ShowDialog();
                    break;
                case "Net":
                    detailsPresentation.labelTitle.Text = "Net Margin TTM %";
                    ad.initStateKey = "Net Income";
                    ad.title = "Net Income";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    ad.initStateKey = "Sales";
                    ad.title = "Sales";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.ShowDialog();
                    break;

                case "DebtEquity":
                    detailsPresentation.labelTitle.Text = "LT Debt / Equity %";
                    ad.initStateKey = "LT Debt";
                    ad.title = "LT Debt";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    ad.initStateKey = "Equity";
                    ad.title = "Equity";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.ShowDialog();
                    break;

                case "LTDCap":
                    detailsPresentation.labelTitle.Text = "LT Debt / Cap %";
                    ad.initStateKey = "LT Debt";
                    ad.title = "LT Debt";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    ad.initStateKey = "Capital";
                    ad.title = "Capital";
                    detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, ad);
                    detailsPresentation.ShowDialog();
                    break;
            }

            // Disposed once ShowDialog returns, and also when no case matched and no dialog was
            // shown.
            detailsPresentation.Dispose();
            detailsPresentation = null;
        }

        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The header and rightLabel are shown and hidden together by one menu item.
            topChart.Header.Visible = headerToolStripMenuItem.Checked;
            rightLabel.Visible = headerToolStripMenuItem.Checked;
        }

        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Legend.Visible = legendToolStripMenuItem.Checked;
        }

        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Checked turns the bottom labels vertical (90), unchecked lays them flat (0).
            topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
        }

        /// <summary>
        /// Cancels the menu entirely while the toolbars are hidden. The chart items follow
        /// topChart.Visible, and the loop then matches items by their displayed Text, so changing
        /// an item's text changes which rule applies to it.
        /// </summary>
        private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
        {
            if (!ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }

            ContextMenuStrip cm = sender as ContextMenuStrip;
            if (cm != null)
                CommonFunctions.CorrectDropDownDirection(cm);

            displayDataToolStripMenuItem.Visible = topChart.Visible;
            zoomToolStripMenuItem.Visible = topChart.Visible;
            scaleToolStripMenuItem.Visible = topChart.Visible;
            toolStripSeparator1.Visible = topChart.Visible;
            legendToolStripMenuItem.Visible = topChart.Visible;
            bottomLegend90ToolStripMenuItem.Visible = topChart.Visible;

            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    // "View" appears only in report mode. There its first three sub-items, in that
                    // order, mirror header visibility, legend visibility and a 90-degree bottom
                    // label angle, and four separators are hidden by name. A missing separator
                    // name makes Items[name] null and the assignment throw.
                    contextMenuStripChart.Items[i].Visible = whoI == whoIam.partOfReport;
                    if (this.whoI == whoIam.partOfReport)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = topChart.Header.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = topChart.Legend.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = topChart.Axes.Bottom.Labels.Angle == 90;
                        contextMenuStripChart.Items["toolStripSeparator4"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
                    }
                }
                else if (contextMenuStripChart.Items[i].Text == "More..." ||
                         contextMenuStripChart.Items[i].Text == "Display Data" ||
                         contextMenuStripChart.Items[i].Text == "Decompose Ratio...")
                {
                    ToolStripMenuItem markerTool = (ToolStripMenuItem)contextMenuStripChart.Items[i];
                    // Hidden in report mode and in a custom view at design time, shown otherwise.
                    markerTool.Visible = (whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomViewOnDesignTime) ? false : true;
                }
                else if (contextMenuStripChart.Items[i].Text == "Zoom")
                {
                    ToolStripMenuItem markerTool = (ToolStripMenuItem)contextMenuStripChart.Items[i];
                    // Zoom is hidden only in report mode.
                    markerTool.Visible = (whoI == whoIam.partOfReport) ? false : true;
                }
            }
        }

        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The last mouse position is kept for the AddLine methods, which pass it to
            // FillStatisticsInfoToSpread.
            locationOfMouseInChart = e.Location;
        }

        /// <summary>
        /// Inactive series are skipped. line1's statistics are filled for context.ticker with no
        /// comparison classification.
        /// </summary>
        void AddLine1()
        {
            if (!line1.Active)
                return;

            seriesStatistics.FillStatisticsInfoToSpread(topChart, line1, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.ticker);
        }

        /// <summary>
        /// line2 needs the classification indexes and whether the comparison is an aggregate, both
        /// looked up here before the statistics are filled for context.compareTicker with
        /// context.compareCode.
        /// </summary>
        void AddLine2()
        {
            if (!line2.Active)
                return;
            string dorveraSectorIndex = null;
            string dorveraMindIndex = null;
            string dorveraXIndIndex = null;
            string gSectorIndex = null;
            CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);
            bool itIsAgrCompare = CommonFunctions.ItIsAgrCompare(context, requestManager);
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line2, itIsAgrCompare, false, context, locationOfMouseInChart, context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex,
                                                        KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.compareTicker);
        }

        /// <summary>
        /// line3 is the relative series, so it is passed String.Empty instead of a ticker and no
        /// classification.
        /// </summary>
        void AddLine3()
        {
            if (!line3.Active)
                return;

            seriesStatistics.FillStatisticsInfoToSpread(topChart, line3, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, String.Empty);
        }
    }
}
