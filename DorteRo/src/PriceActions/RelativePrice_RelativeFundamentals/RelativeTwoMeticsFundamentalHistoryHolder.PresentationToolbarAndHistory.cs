/*
 * Switches the top chart of a two-metric fundamental-history holder between its company, benchmark
 * and relative views. It also handles the holder's toolbar, the history-period, base-date and
 * frequency menus, and the display-data cursor. A toolbar click sets holderTopState through
 * SetPresentationByState. That method refreshes the button states and titles, then picks which of
 * the nine line series are active. The cursor, display-data and history-interval changes go out to
 * or arrive from a customHolder. Initiator flags stop an update that this control started from
 * echoing back into it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using System.Linq;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using DorteRo.commonGUI;
using Infragistics.Win.UltraWinToolbars;
using Infragistics;
using Infragistics.Shared;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart;
using DorteRo.PriceActions;
using DorteRo;
using DorteRo.Constants;
using DorteRo.commonManagement;
using System.Data.Common;
using System.Runtime.CompilerServices;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
    public partial class RelativeTwoMeticsFundamentalHistoryHolder : DorteRo.BaseControls.BaseHolderControl
    {
        /// <summary>
        /// Shows only the series that belong to holderTopState, and for the benchmark view also
        /// sets which vertical axis each series uses. The switch assigns all nine series in each of
        /// the three states. A state that no case matches keeps the earlier Active flags, apart
        /// from the empty-series pass below.
        /// </summary>
        private void DisplayCorrectPresentation()
        {
            topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            // Read once before the switch, so the absolute view shows the consensus line (line4)
            // only when a consensus metric was requested and estimates are switched on.
            bool activateConsensus = ActivateConsensus();
            switch (holderTopState)
            {

                case RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvAbsolute:
                    line7.Active = true;
                    line1.Active = true;
                    line4.Active = activateConsensus;
                    line3.Active = false;
                    line2.Active = false;
                    line8.Active = false;
                    line9.Active = false;
                    line10.Active = false;
                    line11.Active = false;
                    break;
                case RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvBenchmark:
                    line8.Active = true;
                    // A compareCode of exactly "NONE" (ordinal comparison) turns off the two
                    // left-axis benchmark series, leaving line8 as the only candidate.
                    line2.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
                    line10.Active = string.CompareOrdinal(context.compareCode, "NONE") != 0;
                    // VertAxis is assigned only in this state; the other states leave each series
                    // on whatever axis it last had.
                    line8.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                    line2.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                    line10.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                    line4.Active = false;
                    line7.Active = false;
                    line1.Active = false;
                    line9.Active = false;
                    line3.Active = false;
                    line11.Active = false;
                    break;
                case RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvRelative:
                    line9.Active = true;
                    line3.Active = true;
                    line11.Active = true;
                    line10.Active = false;
                    line4.Active = false;
                    
                    line7.Active = false;
                    line1.Active = false;
                    line2.Active = false;
                    line8.Active = false;
                    break;

            }

            // НЕ ОТОБРАЖАТЬ РЯДЫ БЕЗ ИСХОДНЫХ ДАННЫХ
            if (line1.YValues.Count == 0)
            {
                // This pass runs after the state switch, so it can only switch series off. For
                // example, in the absolute view with estimates shown but no consensus data, line4
                // ends up inactive.
                line1.Active = false;
            }
            if (line2.YValues.Count == 0)
            {
                line2.Active = false;
            }
            if (line3.YValues.Count == 0)
            {
                line3.Active = false;
            }
            if (line4.YValues.Count == 0)
            {
                line4.Active = false;
            }
            if (line7.YValues.Count == 0)
            {
                line7.Active = false;
            }
            if (line8.YValues.Count == 0)
            {
                line8.Active = false;
            }
            if (line9.YValues.Count == 0)
            {
                line9.Active = false;
            }
            if (line10.YValues.Count == 0)
            {
                line10.Active = false;
            }
            if (line11.YValues.Count == 0)
            {
                line11.Active = false;
            }

        }

        /// <summary>
        /// Both conditions are needed. needConsensusLine is set per metric key by
        /// FormatLocalRawTSRequest, and ShowEstimates is flipped by the "ShowEst" tool.
        /// </summary>
        bool ActivateConsensus()
        {
            return needConsensusLine && ShowEstimates;
        }

        /// <summary>
        /// Sends each toolbar tool key to its action; keys not listed here do nothing.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {

            // Captured before any state change, because SetPresentationByState switches the chart
            // to linear for a while and GetScale would then no longer report logarithmic.
            bool returnToLogScale = GetScale() == TypeOfScale.isLogarithmicE;
            string key = e.Tool.Key;
            switch (key)
            {
                case "company":
                    {
                        SetPresentationByState(RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvAbsolute);
                        lansaroDrawings.RefreshRegressionAndStatictic();
                        lansaroDrawings.RefreshHandles();
                        break;
                    }
                case "benchmark":
                    {
                        SetPresentationByState(RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvBenchmark);
                        lansaroDrawings.RefreshRegressionAndStatictic();
                        lansaroDrawings.RefreshHandles();
                        break;
                    }
                case "relative":
                    {
                        SetPresentationByState(RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvRelative);
                        // Only the relative view runs an extra linear-to-log round trip after
                        // SetPresentationByState; the company and benchmark views rely on that
                        // method's own restore.
                        RestoreLogScale(returnToLogScale);

                        lansaroDrawings.RefreshRegressionAndStatictic();
                        lansaroDrawings.RefreshHandles();
                        break;
                    }
                case "3":
                    {
                        ShowMore(sender, e);
                        break;
                    }
                case "Zoom":
                    {
                        // Zoom acts only for partOfCustomView with a customHolder set, although
                        // CorrectButtonsCaptionsOnToolBar also shows the button at design time.
                        if (whoI == whoIam.partOfCustomView)
                        {
                            if (customHolder != null)
                            {
                                customHolder.DoZoom(this);
                                CorrectButtonsCaptionsOnToolBar();
                                RestoreLogScale(returnToLogScale);
                            }
                        }
                        break;
                    }
                case "ChartZoom":
                    {
                        displayShortContMenu(DorteRo.BaseControls.BaseHolderControl.ShortMenu.ChartZoom, topChart, e.Tool);
                        break;
                    }
                case "History":
                    {
                        displayShortContMenu(DorteRo.BaseControls.BaseHolderControl.ShortMenu.History, topChart, e.Tool);
                        break;
                    }
                case "Frequency":
                    {
                        displayShortContMenu(DorteRo.BaseControls.BaseHolderControl.ShortMenu.Frequency, topChart, e.Tool);
                        break;
                    }
                case "Data":
                    {
                        displayShortContMenu(DorteRo.BaseControls.BaseHolderControl.ShortMenu.Data, topChart, e.Tool);
                        break;
                    }
                case "Scale":
                    {
                        displayShortContMenu(DorteRo.BaseControls.BaseHolderControl.ShortMenu.Scale, topChart, e.Tool);
                        break;
                    }
                case "ShowEst":
                    {
                        // The toggle updates the tooltip at once and redraws through DoDisplay,
                        // which makes DisplayCorrectPresentation see the new ActivateConsensus
                        // result.
                        ShowEstimates = !ShowEstimates;
                        e.Tool.SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";
                        DoDisplay();
                        break;
                    }


            }
        }

        /// <summary>
        /// When the flag is set, the chart goes to linear and straight back to logarithmic,
        /// re-applying the log scale; a false flag leaves the chart untouched.
        /// </summary>
        private void RestoreLogScale(bool returnToLogScale)
        {
            if (returnToLogScale)
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }
        }

        /// <summary>
        /// Opens the local navigation dialog for the first seven characters of action.path,
        /// preselecting action.executeElementInd. Only an OK result runs DoLocalRequest with the
        /// chosen key. The dialog is disposed whatever the result. action.path must be at least
        /// seven characters long, or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public void ShowMore(Object sender, EventArgs e)
        {
            LansaroLocalMap localMap = null;
            localMap = new LansaroLocalMap();

            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(localMap.leftUltraExplorerBar, action.path.Substring(0, 7), true, whoI == whoIam.partOfCustomView, true);
            localMap.Init();
            localMap.currentKey = action.executeElementInd;
            if (localMap.ShowDialog() == DialogResult.OK)
            {
                DoLocalRequest(localMap.key);

            }
            localMap.Dispose();
            localMap = null;
        }

        /// <summary>
        /// The order matters. The state and toolbar are updated first. The series are then chosen
        /// and the statistics filled while the chart is on a linear scale. Axis labels are
        /// corrected under linear and corrected again after the logarithmic scale is restored.
        /// Labels are cleared last, and only when no series is left active.
        /// </summary>
        private void SetPresentationByState(RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState newState)
        {
            holderTopState = newState;
            CorrectButtonsCaptionsOnToolBar();
            InitTitles();


            // Read here again rather than passed in, so the method restores whatever scale the
            // chart had on entry.
            bool returnToLogScale = GetScale() == TypeOfScale.isLogarithmicE;


            if (returnToLogScale)
            {


                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
            }




            DisplayCorrectPresentation();

            FillStatistics();

            CorrectAxesLebels();

            if (returnToLogScale)
            {
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }


            CorrectAxesLebels();



            ClearLabelsFromAxes();
        }

        /// <summary>
        /// Runs only when all nine series are inactive, for example a benchmark view whose
        /// compareCode is "NONE" and whose line8 has no data. It then clears both vertical axes'
        /// label items, resets their increments to 0 and repaints.
        /// </summary>
        private void ClearLabelsFromAxes()
        {
            if (!line1.Active && !line2.Active && !line3.Active && !line4.Active &&
                !line7.Active && !line8.Active && !line9.Active && !line10.Active && !line11.Active)
            {
                topChart.Axes.Left.Labels.Items.Clear();
                topChart.Axes.Right.Labels.Items.Clear();
                topChart.Axes.Left.Increment = 0;
                topChart.Axes.Right.Increment = 0;
                topChart.Invalidate();
            }
        }

        /// <summary>
        /// Disables the button of the current view, so the three view buttons act like a radio
        /// group. It also sets the visibility, image and tooltip of the remaining tools from whoI,
        /// viewState, needConsensusLine and ShowEstimates.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
            switch (holderTopState)
            {
                case RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvAbsolute:
                    ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = false;
                    ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = true;
                    ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = true;
                    break;
                case RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvBenchmark:
                    ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = true;
                    ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = false;
                    ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = true;
                    break;
                case RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvRelative:
                    ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = true;
                    ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = true;
                    ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = false;
                    break;
            }

            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = whoI == whoIam.partOfCustomView || whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomViewOnDesignTime;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = viewState == DorteRo.BaseControls.BaseHolderControl.ViewState.Compact ? 5 : 4; // картинка "развернуть"  или "компактный режим"
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = viewState == DorteRo.BaseControls.BaseHolderControl.ViewState.Compact ? "View full screen" : "Switch to compact mode";

            // The estimates toggle is offered only for metric keys that FormatLocalRawTSRequest
            // marked as having a consensus series.
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.Visible = needConsensusLine;
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";

            // mainForm may be null, in which case the tooltip of tool "3" is left as it was.
            if (mainForm != null)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 7));

            }

            // In a report, the navigation tool "3" and the Data menu are hidden; nothing here
            // shows them again for other whoI values.
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            }

            // -1 marks "not yet measured". The width plus 10 is taken on the first call only, and
            // at that point the report-mode tools may still be visible.
            if (minimumToolBarSize == -1 )
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }


        }

        /// <summary>
        /// In a report, the toolbar always docks on top and the method returns before
        /// CorrectAxesLebels. Otherwise the dock side comes from the ActionbuttonsOnPage user
        /// setting, and any unrecognised value falls back to the right.
        /// </summary>
        private void SetToolbarOnPlace()
        {

            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                return;
            }
            else
            {
                switch ((DorteRo.BaseControls.BaseHolderControl.ActionbuttonsOnPage)DorteRo.Properties.Settings.Default.ActionbuttonsOnPage)
                {
                    case DorteRo.BaseControls.BaseHolderControl.ActionbuttonsOnPage.onTop:
                        ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                        break;
                    case DorteRo.BaseControls.BaseHolderControl.ActionbuttonsOnPage.onRight:
                        ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                        break;
                    default:
                        ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                        break;
                }
            }

            CorrectAxesLebels();
        }

        /// <summary>
        /// A separate page shows the key through mainForm.DisplayContext. A custom view, live or at
        /// design time, hands the key to customHolder. Any other whoI value only shows the wait
        /// cursor briefly.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            Cursor = Cursors.WaitCursor;

            if (whoI == whoIam.separatePage)
            {
                mainForm.DisplayContext(key);
            }
            else
            {

                if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
                {
                    if (customHolder != null)
                    {
                        customHolder.DoLocalRequest(this, key, true, false, false, false);
                    }

                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a raw time-series request for one of the two known metric keys and returns the
        /// index string from overlaysWrapper. Each key maps three ids to three aliases in the same
        /// order: the key itself, consensusName, and a PE alias. needConsensusLine is reset first,
        /// so an unknown key leaves it false. In that case null id and alias arrays are passed on.
        /// </summary>
        string FormatLocalRawTSRequest(string initStateKey)
        {

            string[] locIds = null;
            string[] locAliases = null;

            string locIndex = null;
            needConsensusLine = false;
            switch (initStateKey)
            {
                case "ReturnonEquityTTM_PEActual":
                    locIds = new string[] { "744", "782", "750" };
                    locAliases = new string[] { initStateKey, consensusName, "PEActual" };
                    needConsensusLine = true;
                    break;
                case "ReturnonEquityTTM_PEEstimateF1":
                    locIds = new string[] { "744", "782", "731" };
                    locAliases = new string[] { initStateKey, consensusName, "PEEstimateF1" };
                    needConsensusLine = true;
                    break;
            }

          
            locIndex = overlaysWrapper.PrepareRawTSRequest(locIds, locAliases, initStateKey, context, null);

            return locIndex;
        }

        /// <summary>
        /// The chosen date keeps only its date part. The chart is redrawn only on OK.
        /// </summary>
        public void setBaseDateToolStripMenuItem_Clicked(Object sender, EventArgs e)
        {
            DorteRo.commonGUI.SetBaseDate setBaseDate = new SetBaseDate();
            setBaseDate.dateTimePickerFrom.Value = baseDate;
            setBaseDate.dateTimePickerFrom.MinDate = minDate;
            setBaseDate.dateTimePickerFrom.MaxDate = maxDate;

            if (setBaseDate.ShowDialog() == DialogResult.OK)
            {
                baseDate = setBaseDate.dateTimePickerFrom.Value.Date;
                DoDisplay();
            }
        }

        /// <summary>
        /// The frequency is derived from the HistoryPeriod string already stored in context, not
        /// from the argument.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
        }

        /// <summary>
        /// Handles the history-period menu. Each item's Tag names the period: "monthN", "yearN",
        /// "max" or "custom". The handler sets context.HistoryPeriod, the base date and the
        /// frequency. It saves the context and copies it to every other context through
        /// executeManager. Then it redraws and passes the new interval to customHolder. Nothing
        /// happens if the sender is not a ToolStripMenuItem.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(Object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            ToolStripMenuItem localMenuItem = sender as ToolStripMenuItem;
            if (localMenuItem != null)
            {
                DateTime localBaseDate;
                int countDays;
                // A preset Tag is stored as the period straight away. "custom" waits for the
                // dialog, and an unknown Tag is overwritten with "YEAR10" in the default case.
                if ((string)localMenuItem.Tag != "custom")
                {
                    context.HistoryPeriod = (string)localMenuItem.Tag;
                }

                localBaseDate = ConstantsHolder.standardMinimumDate;

                switch ((string)localMenuItem.Tag)
                {
                    case "month1":
                        localBaseDate = now.AddMonths(-1);
                        break;
                    case "month3":
                        localBaseDate = now.AddMonths(-3);
                        break;
                    case "month6":
                        localBaseDate = now.AddMonths(-6);
                        break;
                    case "year1":
                        localBaseDate = now.AddYears(-1);
                        break;
                    case "year2":
                        localBaseDate = now.AddYears(-2);
                        break;
                    case "year3":
                        localBaseDate = now.AddYears(-3);
                        break;
                    case "year5":
                        localBaseDate = now.AddYears(-5);
                        break;
                    case "year10":
                        localBaseDate = now.AddYears(-10);
                        break;
                    case "year15":
                        localBaseDate = now.AddYears(-15);
                        break;
                    case "year20":
                        localBaseDate = now.AddYears(-20);
                        break;
                    case "year25":
                        localBaseDate = now.AddYears(-25);
                        break;

                    case "year30":
                        localBaseDate = now.AddYears(-30);
                        break;

                    case "max":
                        localBaseDate = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    // The dialog opens with From set to the chart's current left edge and To set
                    // to endDate, and RestoreCustomHistoryInterval may then replace these with the
                    // saved custom interval. Cancel returns at once, so the menu checks, the saved
                    // context and the chart stay as they were.
                    case "custom":
                        SetBaseDate setBaseDate = new SetBaseDate();
                        setBaseDate.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                        setBaseDate.dateTimePickerFrom.MaxDate = maxDate;
                        setBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
                        setBaseDate.dateTimePickerTo.Value = endDate;
                        setBaseDate.dateTimePickerTo.MaxDate = DateTime.Today;
                        setBaseDate.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);

                      

                        CommonFunctions.RestoreCustomHistoryInterval(setBaseDate,context);

                        if (setBaseDate.ShowDialog() == DialogResult.OK)
                        {
                            localBaseDate = setBaseDate.dateTimePickerFrom.Value.Date;
                            endDate = setBaseDate.dateTimePickerTo.Value.Date;

                            countDays = (int)(DateTime.Now - localBaseDate).TotalDays;
                            // The stored period is "MM/dd/yyyy;MM/dd/yyyy" in invariant culture
                            // when To is before today. If To is today, the second part is the
                            // literal "endDate". That form is later read as an open end, so
                            // customEndDate becomes false and endDate follows today.
                            context.HistoryPeriod = localBaseDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + (DateTime.Compare(DateTime.Today, endDate) > 0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
                            context.SaveCustomHistoryInterval = String.Copy(context.HistoryPeriod);
                            customEndDate = !context.HistoryPeriod.Contains("endDate");

                    
                            SetSetingsByDaysIntervalFrequency(countDays);

                            // This break, inside the OK branch, leaves the switch, so only a
                            // confirmed custom interval reaches the common code below.
                            break;
                        }
                        return;
                    default:
                        context.HistoryPeriod = "YEAR10";
                        // Ten years back from now, with the day clamped to the length of that
                        // month. A 29 February whose year minus ten is not a leap year becomes the
                        // 28th.
                        localBaseDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
                        break;
                }

                // Unchecks every sibling item and then checks the clicked one. Each sibling is
                // cast to ToolStripMenuItem.
                for (int iMenu = 0; iMenu < localMenuItem.Owner.Items.Count; iMenu++)
                {
                    ((ToolStripMenuItem)localMenuItem.Owner.Items[iMenu]).Checked = false;
                }

                localMenuItem.Checked = true;

                // Recomputed from the final HistoryPeriod, so this also covers the presets and
                // "YEAR10", which never call SetSetingsByDaysIntervalFrequency.
                frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
                context.HistoryFrequency = frequency;

                context.Save();
                mainForm.executeManager.UpdateAllContextByCurrent(context);

                this.baseDate = localBaseDate;
                // A period without ";" (a preset) or with ";endDate" is open-ended, so endDate
                // follows today; only a fixed custom end keeps the date chosen in the dialog.
                if (!(context.HistoryPeriod.Contains(";")) || context.HistoryPeriod.Contains(";endDate"))
                {
                    endDate = DateTime.Today;
                    customEndDate = false;
                }

                // The regression line is turned off before the redraw and then refreshed against
                // the new data range.
                lansaroDrawings.lineRegression.Active = false;
                DoDisplay();
                lansaroDrawings.RefreshRegressionAndStatictic();
                if (customHolder != null)
                {
                    try
                    {
                        // The flag is true only while customHolder handles the update, and the
                        // finally block clears it even if that call throws.
                        itIsInitiatorOfUpdateHistoryInterval = true;
                        customHolder.UpdateHistoryInterval(context);
                    }
                    finally {
                        itIsInitiatorOfUpdateHistoryInterval = false;
                    }
                }
            }
        }

        /// <summary>
        /// These three handlers only set the frequency field; none of them redraws or saves the
        /// context.
        /// </summary>
        public void dailyToolStripMenuItem_Clicked(Object sender, EventArgs e)
        {
            frequency = KeyStatsCommonRequest.Frequency.daily;
        }

        public void weellyToolStripMenuItem_Clicked(Object sender, EventArgs e)
        {
            frequency = KeyStatsCommonRequest.Frequency.weekly;
        }

        public void monthlyToolStripMenuItem_Clicked(Object sender, EventArgs e)
        {
            frequency = KeyStatsCommonRequest.Frequency.monthly;
        }


        /// <summary>
        /// Follows a cursor move from another holder. The move is ignored if this control started
        /// the update. Otherwise cursorTool1 is moved to the same X, and its Change handler is
        /// detached during the move, run once directly and then reattached.
        /// </summary>
        public override void CursorChange(object sender, CursorChangeEventArgs e)
        {
            if (itIsInitiatorOfUpdateCursor)
            {
                return;
            }
            cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);
            cursorTool1.XValue = e.XValue;

            // Correct Y value if correct self value or right axix value is display
            double correctYValue = Double.NaN;
            // Y is set to the middle of the visible vertical axis, the left axis first. For
            // example, a left axis from 10 to 30 gives 20. If neither axis is visible, Y stays
            // where it was.
            if (topChart.Axes.Left.Visible)
            {
                correctYValue = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2.0;
            }
            else if (topChart.Axes.Right.Visible)
            {
                correctYValue = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2.0;
            }

            if (!Double.IsNaN(correctYValue))
            {
                cursorTool1.YValue = correctYValue;
            }

            cursorTool1.Invalidate();


            // Turns the shared X value into a pixel position on this chart's bottom axis before
            // the event is handed to cursorTool1_Change.
            e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);

            cursorTool1_Change(sender, e);

            cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);
        }


        /// <summary>
        /// Called by the custom holder to force a display state. dataIsDisplayed is set to the
        /// opposite of value so that the toggle handler flips it back to value. For example, value
        /// true leads to false, and the toggle then sets true. The null sender keeps the change
        /// from being sent back to customHolder.
        /// </summary>
        public override void SetDisplayData(bool value, DorteRo.BaseControls.BaseHolderControl holder) {
            if (itIsInitiatorOfUpdateDataIsDisplayed) {
                return;
            }
            dataIsDisplayed = !value;
            displayDataToolStripMenuItem_Clicked(null, null);
        } 


        /// <summary>
        /// Flips dataIsDisplayed and updates the menu text. Hiding the data also rebuilds the
        /// titles through InitTitles. The cursor tool and the GlobalDisplayData setting follow the
        /// new state.
        /// </summary>
        public void displayDataToolStripMenuItem_Clicked(Object sender, EventArgs e)
        {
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

            cursorTool1.Active = dataIsDisplayed;
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;

            // Only a real menu click (a ToolStripMenuItem sender) passes the state on to
            // customHolder, with itIsInitiatorOfUpdateDataIsDisplayed set so that SetDisplayData
            // ignores the call coming back.
            if (customHolder != null && sender is ToolStripMenuItem)
            {
                try
                {
                    itIsInitiatorOfUpdateDataIsDisplayed = true;
                    customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
                }
                finally {
                    itIsInitiatorOfUpdateDataIsDisplayed = false;
                }
            }
        }
    }
}
