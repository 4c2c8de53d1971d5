/*
 * Drives the toolbar, history-period menus and data-display toggling for a relative-fundamentals
 * chart holder, and builds its raw time-series request. FormatLocalRawTSRequest maps a metric key
 * to field codes and sets needConsensusLine, existQuarterly and originalLine, which
 * CorrectButtonsCaptionsOnToolBar later reads to show or hide the Q, Y and ShowEst tools. The
 * history-period handler writes the chosen period and frequency into the shared context, saves it,
 * pushes it to the execute manager, redraws, and then forwards the change to the containing custom
 * holder. Cursor position and data display are kept in step with sibling holders, using
 * itIsInitiatorOf… flags so an update this control started is not applied back to it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Layout;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Tools.ColorPaletteTool;

using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
    public partial class RelativeFundamentalHistoryLevelHolder : BaseHolderControl
    {
        #region private members

        private void ClearLabelsFromAxes()
        {
            // Labels are cleared only when none of these nine series is active; if even one is
            // still shown, its axis labels are kept.
            if (!line1.Active && !line2.Active && !line3.Active && !line4.Active && !line7.Active && !line8.Active && !line9.Active && !line10.Active && !line11.Active)
            {
                // Custom label items are removed and Increment is set back to 0, which TeeChart
                // treats as automatic spacing, so the axes fall back to their default labelling.
                topChart.Axes.Left.Labels.Items.Clear();
                topChart.Axes.Right.Labels.Items.Clear();
                topChart.Axes.Left.Increment = 0;
                topChart.Axes.Right.Increment = 0;
                topChart.Invalidate();
            }
        }

        /// <summary>
        /// Correct View Buttons on Tool bar in conformity with Ctrl state. 
        /// Correct buttons captions on tool bar.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
            // Exactly one of the three view buttons is disabled, the one for the current state, so
            // the user can switch only to the other two. Any other state value leaves all three as
            // they were.
            switch (holderTopState)
            {
                case RelativeTopState.hrvAbsolute:
                    ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = false;
                    ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = true;
                    ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = true;
                    break;
                case RelativeTopState.hrvBenchmark:
                    ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = true;
                    ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = false;
                    ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = true;
                    break;
                case RelativeTopState.hrvRelative:
                    ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = true;
                    ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = true;
                    ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = false;
                    break;
            }

            // Zoom appears only when the holder sits inside a custom view, at run time or design
            // time.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = whoI == BaseHolderControl.whoIam.partOfCustomView || whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime;
            // viewState 0 is treated as compact mode: it shows image 5 and offers full screen. Any
            // other value shows image 4 and offers compact mode.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (int)viewState == 0 ? 5 : 4;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (int)viewState == 0 ? "View full screen" : "Switch to compact mode";

            // These flags are set by FormatLocalRawTSRequest, so they reflect the most recent
            // request that was built.
            ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.Visible = existQuarterly;
            ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.Visible = existAnnual;
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.Visible = needConsensusLine;
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";


            if (mainForm != null)
            {
                // Substring(0, 7) requires action.path to be at least seven characters long,
                // otherwise it throws ArgumentOutOfRangeException.
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 7));
            }

            // Inside a report the explorer tool "3" and the Data tool are hidden.
            if (whoI == BaseHolderControl.whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            }


            // -1 marks "not measured yet". The width is captured once, on the first call, plus a
            // 10-pixel margin, and later calls keep that value.
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }
        }

        /// <summary>
        /// Set toolBar controls 
        /// </summary>
        private void SetToolbarOnPlace()
        {
            // Reports always dock the toolbar at the top and return before CorrectAxesLebels runs.
            if (whoI == BaseHolderControl.whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                return;
            }

            // The stored integer setting is cast to the enum. Any value other than onTop,
            // including unknown ones, docks the toolbar on the right.
            switch ((BaseHolderControl.ActionbuttonsOnPage)Properties.Settings.Default.ActionbuttonsOnPage)
            {
                case BaseHolderControl.ActionbuttonsOnPage.onTop:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                    break;
                case BaseHolderControl.ActionbuttonsOnPage.onRight:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
                default:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
            }

            // Axis labels are re-laid out after docking because the toolbar position changes the
            // space left for the chart.
            CorrectAxesLebels();
        }

        /// <summary>
        /// Redirct common helper request to context context.
        /// </summary>
        /// <param name="key">Context key.</param>
        private void DoLocalRequest(String key)
        {
            // The wait cursor is shown only for the length of the forwarded request and is reset
            // to Default afterwards.
            this.Cursor = Cursors.WaitCursor;

            // Inside stock intelligence the key goes straight to the main form. Inside a custom
            // view it goes to the hosting CustomViewHolderControl. In any other host only the
            // cursor changes.
            if (whoI == BaseHolderControl.whoIam.partOfStockIntelligence)
            {
                mainForm.DisplayContext(key);
            }
            else if (whoI == BaseHolderControl.whoIam.partOfCustomView || whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)
            {
                CustomViewHolderControl customView = customHolder as CustomViewHolderControl;

                if (customView != null)
                {
                    // This control is passed as the source so the custom view knows which child
                    // raised the request.
                    customView.DoLocalRequest(this, key, true, false, false, false);
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Format local request to EODataManagementWebServices.
        /// </summary>
        /// <returns>Request code.</returns>
        private String FormatLocalRawTSRequest(String initStateKey)
        {
            // Both arrays stay null for a key this switch does not list, and they are handed to
            // PrepareRawTSRequest as null.
            String[] fieldsSimple = null;
            String[] fieldsComplex = null;

            String retVal = null;
            // needConsensusLine is reset here, so it ends up true only for keys that set it.
            // existQuarterly and originalLine are not reset, so keys that don't assign them keep
            // their earlier values.
            needConsensusLine = false;

            switch (initStateKey)
            {
                case "PriceSizeRevenueTTM":
                    // The first code depends on ShowPricePlusDividends. The second is the metric.
                    // A third code, where present, lines up with consensusName in fieldsComplex as
                    // the consensus series.
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "755", "756" };
                    else fieldsSimple = new String[] { "909", "755", "756" };
                    fieldsComplex = new String[] { "PriceClose", "PriceSizeRevenueTTM", consensusName };

                    // Keys that carry a consensus field also turn on the ShowEst tool. Those
                    // marked existQuarterly also show the Q tool.
                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;
                case "PriceSizeEBITTTM":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "757", "770" };
                    else fieldsSimple = new String[] { "909", "757", "770" };
                    fieldsComplex = new String[] { "PriceClose", "PriceSizeEBITTTM", consensusName };

                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;
                case "PriceSizeEBITDATTM":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "758", "771" };
                    else fieldsSimple = new String[] { "909", "758", "771" };
                    fieldsComplex = new String[] { "PriceClose", "PriceSizeEBITDATTM", consensusName };

                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;
                case "PriceSizeCashFlow":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "759", "772" };
                    else fieldsSimple = new String[] { "909", "759", "772" };
                    fieldsComplex = new String[] { "PriceClose", "PriceSizeCashFlow", consensusName };

                    needConsensusLine = true;
                    existQuarterly = true;
                    // Unlike the TTM revenue, EBIT and EBITDA keys, the cash-flow keys use Annual
                    // as their original line.
                    originalLine = KeyStatsCommonRequest.OriginalLine.Annual;
                    break;
                case "PriceSizeFreeCashFlow":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "760", "773" };
                    else fieldsSimple = new String[] { "909", "760", "773" };
                    fieldsComplex = new String[] { "PriceClose", "PriceSizeFreeCashFlow", consensusName };

                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.Annual;
                    break;
                case "PriceSizeBookValueTTM":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "761", "774" };
                    else fieldsSimple = new String[] { "909", "761", "774" };
                    fieldsComplex = new String[] { "PriceClose", "PriceSizeBookValueTTM", consensusName };

                    // Book value and total debt request a consensus line but leave existQuarterly
                    // and originalLine unchanged.
                    needConsensusLine = true;
                    break;
                case "PriceSizeTotalDebtTTM":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "762", "775" };
                    else fieldsSimple = new String[] { "909", "762", "775" };
                    fieldsComplex = new String[] { "PriceClose", "PriceSizeTotalDebtTTM", consensusName };

                    needConsensusLine = true;
                    break;
                case "PriceEPSBNRIEstimate":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "740", "8" };
                    else fieldsSimple = new String[] { "909", "740", "8" };
                    fieldsComplex = new String[] { "PriceClose", "PriceEPSBNRIEstimate", consensusName };

                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;
                case "PriceEPSGrowthEPSBNRILag1yrTTM":
                    // This key has only two fields and no consensus entry, so needConsensusLine
                    // stays false.
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "739" };
                    else fieldsSimple = new String[] { "909", "739" };
                    fieldsComplex = new String[] { "PriceClose", "PriceEPSGrowthEPSBNRILag1yrTTM" };

                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;
                case "PriceEPSBNRI":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "740" };
                    else fieldsSimple = new String[] { "909", "740" };
                    fieldsComplex = new String[] { "PriceClose", "PriceEPSBNRI" };

                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;
                case "PriceEPSGAAP":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "763", "783" };
                    else fieldsSimple = new String[] { "909", "763", "783" };
                    fieldsComplex = new String[] { "PriceClose", "PriceEPSGAAP", consensusName };
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    needConsensusLine = true;
                    break;
                case "PriceBookValueperShare":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "713", "784" };
                    else fieldsSimple = new String[] { "909", "713", "784" };
                    fieldsComplex = new String[] { "PriceClose", "PriceBookValueperShare", consensusName };

                    needConsensusLine = true;
                    break;
                case "PriceFreeCashFlowperShare":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "712", "785" };
                    else fieldsSimple = new String[] { "909", "712", "785" };
                    fieldsComplex = new String[] { "PriceClose", "PriceFreeCashFlowperShare", consensusName };

                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.Annual;
                    break;
                case "PriceDividendperShare":
                    // Dividend and enterprise-value keys set none of the flags, apart from the
                    // reset made above.
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "701" };
                    else fieldsSimple = new String[] { "909", "701" };
                    fieldsComplex = new String[] { "PriceClose", "PriceDividendperShare" };
                    break;
                case "PriceEnterpriseValueperShare":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "716" };
                    else fieldsSimple = new String[] { "909", "716" };
                    fieldsComplex = new String[] { "PriceClose", "PriceEnterpriseValueperShare" };
                    break;
                case "PriceEBITDAperShare":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "717", "793" };
                    else fieldsSimple = new String[] { "909", "717", "793" };
                    fieldsComplex = new String[] { "PriceClose", "PriceEBITDAperShare", consensusName };
                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;
                case "PriceRevenueperShare":
                    if (!Settings.Default.ShowPricePlusDividends) fieldsSimple = new String[] { "901", "711", "792" };
                    else fieldsSimple = new String[] { "909", "711", "792" };
                    fieldsComplex = new String[] { "PriceClose", "PriceRevenueperShare", consensusName };

                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;
            }

            // The request string comes from the overlays wrapper using the chosen arrays, the key
            // and the shared context. This method only picks the fields and sets the flags.
            retVal = overlaysWrapper.PrepareRawTSRequest(fieldsSimple, fieldsComplex, initStateKey, context, null);

            return retVal;
        }

        #region Menu handlers

        /// <summary>
        /// Handle base date menu items.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        public void setBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            // The picker starts at the current baseDate and is limited to the minDate..maxDate
            // range held by the control.
            SetBaseDate setBaseDate = new SetBaseDate();

            setBaseDate.dateTimePickerFrom.Value = baseDate;
            setBaseDate.dateTimePickerFrom.MinDate = minDate;
            setBaseDate.dateTimePickerFrom.MaxDate = maxDate;

            // The change is applied only on OK. The time of day is dropped, and DoDisplay redraws
            // from the new base date.
            if (setBaseDate.ShowDialog() == DialogResult.OK)
            {
                baseDate = setBaseDate.dateTimePickerFrom.Value.Date;
                DoDisplay();
            }
        }

        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            // The frequency is derived from the history period string stored on the context.
            frequencyMain = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
        }
        /// <summary>
        /// Handle selection history base date to left menu items.
        /// </summary>
        /// <param name="sender">Selected menu item.</param>
        /// <param name="e">Not used.</param>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            DateTime min, max;
            DateTime now = DateTime.Now;

            // A sender that is not a ToolStripMenuItem makes the handler do nothing.
            ToolStripMenuItem item = sender as ToolStripMenuItem;

            if (item != null)
            {
                max = DateTime.Today;
                min = ConstantsHolder.standardMinimumDate;

                // Each preset tag is stored as the period, and the start date is counted back from
                // now. AddMonths clamps the day, so "month1" run on the 31st of a month lands on
                // the 30th when the month before has 30 days.
                switch ((string)item.Tag)
                {
                    case "month1":
                        context.HistoryPeriod = (string)item.Tag;
                        min = now.AddMonths(-1);
                        break;
                    case "month3":
                        context.HistoryPeriod = (string)item.Tag;
                        min = now.AddMonths(-3);
                        break;
                    case "month6":
                        context.HistoryPeriod = (string)item.Tag;
                        min = now.AddMonths(-6);
                        break;
                    case "year1":
                        context.HistoryPeriod = (string)item.Tag;
                        min = now.AddYears(-1);
                        break;
                    case "year2":
                        context.HistoryPeriod = (string)item.Tag;
                        min = now.AddYears(-2);
                        break;
                    case "year3":
                        context.HistoryPeriod = (string)item.Tag;
                        min = now.AddYears(-3);
                        break;
                    case "year5":
                        context.HistoryPeriod = (string)item.Tag;
                        min = now.AddYears(-5);
                        break;
                    case "year10":
                        context.HistoryPeriod = (string)item.Tag;
                        min = now.AddYears(-10);
                        break;
                    case "year15":
                        context.HistoryPeriod = (string)item.Tag;
                        min = now.AddYears(-15);
                        break;
                    case "year20":
                        context.HistoryPeriod = (string)item.Tag;
                        min = now.AddYears(-20);
                        break;
                    case "year25":
                        context.HistoryPeriod = (string)item.Tag;
                        min = now.AddYears(-25);
                        break;
                    case "year30":
                        context.HistoryPeriod = (string)item.Tag;
                        min = now.AddYears(-30);
                        break;
                    case "max":
                        // "max" widens the range to the earliest allowed date.
                        context.HistoryPeriod = (string)item.Tag;
                        min = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    case "custom":
                        // The From picker starts at the chart's current left edge, converted from
                        // the bottom axis's double value to a DateTime. The To picker cannot pass
                        // today and cannot be earlier than one month after the custom minimum.
                        SetBaseDate setBaseDate = new SetBaseDate();
                        setBaseDate.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                        setBaseDate.dateTimePickerFrom.MaxDate = maxDate;
                        setBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;

                        setBaseDate.dateTimePickerTo.Value = endDate;
                        setBaseDate.dateTimePickerTo.MaxDate = DateTime.Today;
                        setBaseDate.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);

                        // This is called after the defaults above, so whatever it applies to the
                        // dialog takes effect over them.
                        CommonFunctions.RestoreCustomHistoryInterval(setBaseDate, context);

                        // Cancel returns here, before menu checks, the context or the drawing are
                        // touched.
                        if (setBaseDate.ShowDialog() == DialogResult.OK)
                        {
                            min = setBaseDate.dateTimePickerFrom.Value.Date;
                            endDate = setBaseDate.dateTimePickerTo.Value.Date;

                            // The span runs from now back to the chosen start, and its whole days
                            // are passed on.
                            TimeSpan span = DateTime.Now - min;

                            // The period is stored as "from;to" in invariant MM/dd/yyyy. If the
                            // end is today, the literal "endDate" replaces the second date so the
                            // range stays open-ended, for example "01/15/2010;endDate".
                            context.HistoryPeriod = min.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + (DateTime.Compare(DateTime.Today, endDate) > 0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");

                            context.SaveCustomHistoryInterval = String.Copy(context.HistoryPeriod);

                            // customEndDate is true only when an explicit end date was written
                            // into the period string.
                            customEndDate = !context.HistoryPeriod.Contains("endDate");

                            SetSetingsByDaysIntervalFrequency((int)span.TotalDays);
                        }
                        else return;
                        break;
                    default:
                        // An unrecognised tag falls back to ten years. The day is clamped to the
                        // target month's length, so 29 February maps to 28 February when the year
                        // ten years earlier is not a leap year.
                        context.HistoryPeriod = "YEAR10";
                        min = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, DateTime.Now.Day > DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ? DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) : DateTime.Now.Day);
                        break;
                }

                // Every item in the owning strip is cast to ToolStripMenuItem, so the cast throws
                // if the strip holds any other kind of item. The loop leaves only the clicked item
                // checked.
                for (Int32 i = 0; i < item.Owner.Items.Count; i++)
                {
                    ((ToolStripMenuItem)item.Owner.Items[i]).Checked = false;
                }

                ((ToolStripMenuItem)item).Checked = true;
                // The frequency is recomputed from the final period string. This overrides the
                // value SetSetingsByDaysIntervalFrequency set on the custom path, and the compare
                // and original frequencies are aligned to it.
                frequencyMain = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);

                frequencyCompare = frequencyMain;
                frequencyOriginal = frequencyMain;

                // The Q tool is reset to its quarterly tooltip and image 14 whenever the period
                // changes.
                ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.ToolTipText = "Quarterly";
                ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image = 14;

                // The frequency is written into the context before Save, so the saved and
                // broadcast context carries both the period and the frequency.
                context.HistoryFrequency = frequencyMain;
                context.Save();
                mainForm.executeManager.UpdateAllContextByCurrent(context);

                baseDate = min;
                // Preset periods (no ';') and open-ended custom ranges reset the end to today.
                // Only a custom range with an explicit end keeps the endDate picked in the dialog.
                if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
                {
                    endDate = DateTime.Today;
                    customEndDate = false;
                }
                // The regression line is switched off before the redraw, and the regression and
                // statistics are refreshed afterwards against the new range.
                lansaroDrawings.lineRegression.Active = false;
                DoDisplay();
                lansaroDrawings.RefreshRegressionAndStatictic();

                if (customHolder != null)
                {
                    // The flag is raised while the custom holder spreads the new interval and is
                    // cleared in finally even if that call throws, so code that reads it can tell
                    // this control started the update.
                    try
                    {
                        itIsInitiatorOfUpdateHistoryInterval = true;
                        customHolder.UpdateHistoryInterval(context);
                    }
                    finally
                    {
                        itIsInitiatorOfUpdateHistoryInterval = false;
                    }
                }
            }

        }

        /// <summary>
        /// Handle daily frequency radio button.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        public void dailyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            // Only the main and original frequencies change here. The compare frequency, the
            // context and the chart are left alone until something else redraws.
            frequencyMain = KeyStatsCommonRequest.Frequency.daily;
            frequencyOriginal = frequencyMain;
        }

        /// <summary>
        /// Handle wellly frequency radio button.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        public void weellyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            frequencyMain = KeyStatsCommonRequest.Frequency.weekly;
            frequencyOriginal = frequencyMain;
        }

        /// <summary>
        /// Handle monthly frequency radio button.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        public void monthlyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            frequencyMain = KeyStatsCommonRequest.Frequency.monthly;
            frequencyOriginal = frequencyMain;
        }

        #endregion

        #endregion

        #region protected overrides methods

        #region CursorChange

        /// <summary>
        /// Applies a cursor move coming from another chart to this chart's cursor tool.
        /// </summary>
        public override void CursorChange(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            // If this control started the cursor update, it ignores the echo so the change does
            // not loop.
            if (itIsInitiatorOfUpdateCursor) return;

            // The handler is detached so setting XValue does not raise Change on this control. It
            // is attached again at the end.
            cursorTool1.Change -= new CursorChangeEventHandler(this.cursorTool1_Change);

            cursorTool1.XValue = e.XValue;

            // Y is placed at the middle of the visible left axis, or else of the right axis. For
            // example, min 10 and max 30 give 20. With neither axis visible, Y keeps its current
            // value.
            Double yAxis = Double.NaN;
            if (topChart.Axes.Left.Visible) yAxis = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2;
            else if (topChart.Axes.Right.Visible) yAxis = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2;

            if (!Double.IsNaN(yAxis))
            {
                cursorTool1.YValue = yAxis;
            }

            cursorTool1.Invalidate();

            // The X value is converted to this chart's pixel position before the handler is called
            // directly, so the local change logic runs once with coordinates valid for this chart.
            e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);
            this.cursorTool1_Change(sender, e);

            cursorTool1.Change += new CursorChangeEventHandler(this.cursorTool1_Change);
        }

        #endregion

        #region SetDisplayData

        /// <summary>
        /// The flag check stops a SetDisplayData call this control started from being applied back
        /// to it.
        /// </summary>
        public override void SetDisplayData(Boolean value, BaseHolderControl holder)
        {
            if (itIsInitiatorOfUpdateDataIsDisplayed) return;
            // The state is pre-set to the opposite of the requested value because the handler
            // toggles it. For example, value true becomes false here and the handler turns it back
            // to true.
            dataIsDisplayed = !value;
            // Passing a null sender means the handler does not forward the change to the custom
            // holder again.
            displayDataToolStripMenuItem_Clicked(null, null);
        }

        #endregion

        #region Menu handlers

        /// <summary>
        /// Handle d displayDataToolStripMenuItem.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        public void displayDataToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            // Hiding the data also calls InitTitles, which rebuilds the titles. Showing it only
            // changes the menu text and the flag.
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                InitTitles();
            }
            else
            {
                displayDataToolStripMenuItem.Text = "Hide Data";
                dataIsDisplayed = true;
            }

            // The cursor tool is active exactly while data is displayed.
            cursorTool1.Active = dataIsDisplayed;

            // The state is stored globally before propagation, and that stored value is what is
            // passed to the custom holder.
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;

            // Only real menu clicks propagate. Calls with a null sender, such as the one from
            // SetDisplayData, stop here. The flag is cleared in finally.
            if (customHolder != null && sender is ToolStripMenuItem)
            {
                try
                {
                    itIsInitiatorOfUpdateDataIsDisplayed = true;
                    customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
                }
                finally
                {
                    itIsInitiatorOfUpdateDataIsDisplayed = false;
                }
            }
        }

        #endregion

        #endregion
    }
}
