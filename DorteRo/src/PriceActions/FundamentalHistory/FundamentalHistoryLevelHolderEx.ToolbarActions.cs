/*
 * Runs the toolbar of a fundamental-history chart holder. The click handler switches on the tool
 * key, flips shared view-state fields (line/bar, value/growth, estimates, quarterly/annual
 * frequency), updates the clicked tool's image index and tooltip, and redraws through DoDisplay;
 * some keys only open a short context menu anchored on the top chart. After every click, whatever
 * the key, the top chart's scale is set to the opposite type and back, and the regression and
 * statistic drawings are refreshed. CorrectButtonsCaptionsOnToolBar rebuilds every tool's image,
 * tooltip and visibility from those same fields. ShowMore opens a local map dialog and passes the
 * chosen key to DoLocalRequest, which routes it by the holder's role in whoI.
 */
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Themes;
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using DorteRo.commonGUI;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Runtime.ConstrainedExecution;
using System.Linq.Expressions;

namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundamentalHistoryLevelHolderEx : BaseHolderControl
    {
        private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Captured before any state changes. The Zoom and Q branches use it to return to a
            // natural-log scale after their redraw.
            var returnToLogScale = GetScale() == TypeOfScale.isLogarithmicE;

            switch (e.Tool.Key)
            {
                case "VewAsBar":
                    {
                        // Flips between two states: hvLineAbsolute becomes hvBar, and any other
                        // value becomes hvLineAbsolute.
                        lineBarButtonState = lineBarButtonState == ViewButtonState.hvLineAbsolute ? ViewButtonState.hvBar : ViewButtonState.hvLineAbsolute;

                        // In the new line state, holderTopState takes the bar state opposite to
                        // the relative button: hrvRelative gives hsBarAbsolute and hrvAbsolute
                        // gives hsBarRelative. Any other relative state leaves holderTopState as
                        // it was.
                        if (lineBarButtonState == ViewButtonState.hvLineAbsolute)
                        {
                            if (relativeTopButtonState == RelativeTopButtonState.hrvRelative)
                            {
                                holderTopState = HolderTopState.hsBarAbsolute;
                            }
                            else if (relativeTopButtonState == RelativeTopButtonState.hrvAbsolute)
                            {
                                holderTopState = HolderTopState.hsBarRelative;
                            }
                            CorrectCandelLabelsFormat();
                        }
                        else
                        {
                            // Entering bar mode always forces the line-absolute holder state and
                            // resets the relative button to hrvRelative.
                            holderTopState = HolderTopState.hsLineAbsolute;
                            relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                        }

                        // Image and tooltip follow the new state: 24 with "Bar" for hvBar, 23 with
                        // "Line" otherwise.
                        ToolbarsManager.Toolbars[0].Tools["VewAsBar"].SharedProps.AppearancesSmall.Appearance.Image = lineBarButtonState == ViewButtonState.hvBar ? 24 : 23;
                        ToolbarsManager.Toolbars[0].Tools["VewAsBar"].SharedProps.ToolTipText = lineBarButtonState == ViewButtonState.hvBar ? "Bar" : "Line";
                        this.DoDisplay();
                    }
                    break;
                case "Interval":
                    // Only opens the Delta short menu. Nothing is redrawn here.
                    displayShortContMenu(ShortMenu.Delta, this.topChart, e.Tool);
                    break;
                case "ShowEst":
                    {
                        ShowEstimates = !ShowEstimates;
                        // The tooltip names the action the next click will take, so it reads "Hide
                        // Estimates" while estimates are shown.
                        e.Tool.SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";
                        this.DoDisplay();
                    }
                    break;

                case "ValueGrowth":
                    {
                        // hvAbsolute becomes hvLineAbsolute, and any other value becomes
                        // hvAbsolute.
                        absoluteGrowthButtonState = absoluteGrowthButtonState == ViewButtonState.hvAbsolute ? ViewButtonState.hvLineAbsolute : ViewButtonState.hvAbsolute;

                        ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.AppearancesSmall.Appearance.Image = absoluteGrowthButtonState == ViewButtonState.hvAbsolute ? 18 : 19;

                        // The check reads back the image set just above, so the swap to 20 for
                        // SizeSharesOutstanding happens only in the hvAbsolute state.
                        // CorrectButtonsCaptionsOnToolBar repeats this override, and the two must
                        // stay in step.
                        if (action != null && action.initStateKey == "SizeSharesOutstanding" && (int)ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.AppearancesSmall.Appearance.Image == 18)
                        {
                            ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.AppearancesSmall.Appearance.Image = 20;
                        }

                        ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.ToolTipText = absoluteGrowthButtonState == ViewButtonState.hvAbsolute ? "Value" : "Growth";
                        this.DoDisplay();
                        Cursor = Cursors.Default;
                    }
                    break;
                case "2":
                    {
                        // DoRelative handles its own log-scale restore. SetColorOnLeftAxes runs
                        // after the redraw so it acts on the redrawn axes.
                        DoRelative();
                        this.DoDisplay();
                        SetColorOnLeftAxes();
                    }
                    break;

                case "3":
                    ShowMore(sender, e);
                    break;
                case "Zoom":
                    {
                        // Zoom acts only when the holder is part of a custom view with a non-null
                        // customHolder. Otherwise only the common scale refresh after the switch
                        // runs.
                        if (whoI == whoIam.partOfCustomView)
                        {
                            if (customHolder != null)
                            {
                                customHolder.DoZoom(this);
                                CorrectButtonsCaptionsOnToolBar();
                                RestoreLogScale(returnToLogScale);
                            }
                        }
                    }
                    break;
                case "ChartZoom":
                    displayShortContMenu(ShortMenu.ChartZoom, this.topChart, e.Tool);
                    break;
                case "History":
                    displayShortContMenu(ShortMenu.History, this.topChart, e.Tool);
                    break;
                case "Frequency":
                    displayShortContMenu(ShortMenu.Frequency, this.topChart, e.Tool);
                    break;
                case "Data":
                    displayShortContMenu(ShortMenu.Data, this.topChart, e.Tool);
                    break;
                case "Scale":
                    displayShortContMenu(ShortMenu.Scale, this.topChart, e.Tool);
                    break;

                case "Q":
                    {
                        // The current image decides the direction. Image 13 switches both
                        // frequencies to quarterly, and any other image returns them to
                        // frequencyOriginal.
                        if (ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image.Equals(13))
                        {
                            frequencyMain = KeyStatsCommonRequest.Frequency.quarterly;
                            frequencyCompare = frequencyMain;
                            int imageIndexZ = 15;
                            string toolTipTextZ = String.Empty;
                            // The starting value 15 and the default branch both give 15 with
                            // "TTM", so an unlisted originalLine shows the TTM image and tooltip.
                            switch (originalLine)
                            {
                                case KeyStatsCommonRequest.OriginalLine.Annual:
                                    imageIndexZ = 14;
                                    toolTipTextZ = "Annual";
                                    break;
                                case KeyStatsCommonRequest.OriginalLine.MM:
                                    imageIndexZ = 17;
                                    toolTipTextZ = "Moving Mean";
                                    break;
                                case KeyStatsCommonRequest.OriginalLine.TTM:
                                    imageIndexZ = 15;
                                    toolTipTextZ = "TTM";
                                    break;
                                default:
                                    imageIndexZ = 15;
                                    toolTipTextZ = "TTM";
                                    break;
                            } 
                            ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image = imageIndexZ;
                            ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.ToolTipText = toolTipTextZ;
                        }
                        else
                        {
                            frequencyMain = frequencyOriginal;
                            frequencyCompare = frequencyOriginal;
                            ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.ToolTipText = "Quarterly";
                            ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image = 13;
                        }
                        // When log scale was active before the click, the chart is made linear for
                        // the redraw and set back to natural log afterwards.
                        if (returnToLogScale)
                        {
                            base.SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                        }
                        this.DoDisplay();
                        if (returnToLogScale)
                        {
                            base.SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                        }
                    }
                    break;
                case "Y":
                    {
                        // Mirrors Q with image 14 as the trigger: 14 switches to annual and shows
                        // 15, and any other image reverts to frequencyOriginal and shows 14.
                        // Unlike Q, no log-scale wrap surrounds this redraw.
                        if (ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.AppearancesSmall.Appearance.Image.Equals(14))
                        {
                            frequencyMain = KeyStatsCommonRequest.Frequency.annual;
                            frequencyCompare = frequencyMain;
                            ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.AppearancesSmall.Appearance.Image = 15;
                            ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.ToolTipText = "Dysplay Data By History Interval";

                        }
                        else
                        {
                            frequencyMain = frequencyOriginal;
                            frequencyCompare = frequencyOriginal;
                            ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.ToolTipText = "Display Annual Data";
                            ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.AppearancesSmall.Appearance.Image = 14;
                        }
                        this.DoDisplay();

                    }
                    break;
            }
            // Runs after every key, including keys no case matches. The current scale is read
            // again and the top chart is set to the opposite type, then back. Example: natural log
            // goes to linear and then to natural log, so the final type is unchanged but the axes
            // are rebuilt.
            returnToLogScale = GetScale() == TypeOfScale.isLogarithmicE;
            base.SetScale(topChart, returnToLogScale 
                ? TypeOfScale.isLinear  : TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            base.SetScale(topChart, returnToLogScale 
                ? TypeOfScale.isLogarithmicE  : TypeOfScale.isLinear, true, true, false, false, 1);
            lansaroDrawings.RefreshRegressionAndStatictic();
        }
        /// <summary>
        /// Simulates a click on the relative button with null sender and args. It then resyncs the
        /// toolbar, restores a log scale that was active before, and fixes the candle label format.
        /// </summary>
        private void DoRelative()
        {
            var returnToLogScale = GetScale() == TypeOfScale.isLogarithmicE;
            relativeTopButton_Click(null, null);
            this.CorrectButtonsCaptionsOnToolBar();
            this.RestoreLogScale(returnToLogScale);
            CorrectCandelLabelsFormat();
        }

        /// <summary>
        /// Does nothing when the flag is false. When true, it sets linear and then natural log, so
        /// a chart already on log scale is rebuilt on the same scale.
        /// </summary>
        private void RestoreLogScale(bool returnToLogScale)
        {
            if (returnToLogScale)
            {
                SetScale(this.topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }
        }

        /// <summary>
        /// Fills the dialog's explorer bar from the navigation manager using the first seven
        /// characters of action.path. The flag for custom views is true for partOfCustomView only.
        /// action must be non-null, and its path must have at least seven characters, or Substring
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void ShowMore(object sender, System.EventArgs e)
        {
            LansaroLocalMap localMap = null;
            localMap = new LansaroLocalMap();
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(localMap.leftUltraExplorerBar,
            action.path.Substring(0, 7),
            true, whoI == whoIam.partOfCustomView, true);

            // Init runs before currentKey is set to the action's executeElementInd.
            localMap.Init();
            localMap.currentKey = action.executeElementInd;

            // Only an OK result triggers a request. Any other result just disposes the dialog.
            if (localMap.ShowDialog() == DialogResult.OK)
            {
                DoLocalRequest(localMap.key);
            }

            localMap.Dispose();
            localMap = null;
            return;
        }
        private void CorrectButtonsCaptionsOnToolBar()
        {
            // The "2" tooltip is copied from relativeTopButton's text. The image is 2 for absolute
            // and 3 for relative, and any other state leaves the image as it was.
            ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.ToolTipText = relativeTopButton.Text;
            switch (relativeTopButtonState)
            {
                case RelativeTopButtonState.hrvAbsolute:
                    ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.AppearancesSmall.Appearance.Image = 2;
                    break;
                case RelativeTopButtonState.hrvRelative:
                    ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.AppearancesSmall.Appearance.Image = 3;
                    break;
            }
            // Same image and tooltip rules as the ValueGrowth click, including the
            // SizeSharesOutstanding swap from 18 to 20.
            ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.AppearancesSmall.Appearance.Image = absoluteGrowthButtonState == ViewButtonState.hvAbsolute ? 18 : 19;
            if(action != null && action.initStateKey == "SizeSharesOutstanding" && (int)ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.AppearancesSmall.Appearance.Image == 18)
            {
                ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.AppearancesSmall.Appearance.Image = 20;
            }

            ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.ToolTipText = absoluteGrowthButtonState == ViewButtonState.hvAbsolute ? "Value" : "Growth";
            // The value/growth tool is enabled only when NeedRelative is false and the view is in
            // bar mode.
            ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.Enabled = !NeedRelative() && lineBarButtonState == ViewButtonState.hvBar;
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.Visible = needConsensusLine;
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";

            // Zoom is visible only for custom views, at run time or design time. In short view it
            // shows image 1 and offers full screen; otherwise image 0 and compact mode.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = (whoI == whoIam.partOfCustomView ||
                                                                 whoI == whoIam.partOfCustomViewOnDesignTime);
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = viewState == viewType.shortView ? 1 : 0;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = viewState == viewType.shortView ? "View full screen" : "Switch to compact mode";

            // Q and Y appear only when the matching quarterly or annual data exists.
            ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.Visible = existQuarterly;
            ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.Visible = existAnnual;

            ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = topChart.Visible;
            
            if (mainForm != null)
            {
                // Runs only when mainForm is set, but still reads action.path, so action must be
                // non-null with a path of at least seven characters.
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 7));
            }
            // This check comes after the Data visibility set from topChart.Visible, so in reports
            // it hides Data regardless of the chart.
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            }
            // -1 marks an unmeasured width. The width plus 10 is recorded once, on the first call,
            // after the tools above are configured.
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }
        }
        
        private void SetToolbarOnPlace()
        {
            // Report holders always dock at the top. Otherwise the stored setting is cast to
            // ActionbuttonsOnPage: onTop docks at the top, and onRight or any other value docks on
            // the right.
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            }
            else
            {
                switch ((ActionbuttonsOnPage)Properties.Settings.Default.ActionbuttonsOnPage)
                {
                    case ActionbuttonsOnPage.onTop:
                        ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                        break;
                    case ActionbuttonsOnPage.onRight:
                        ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                        break;
                    default:
                        ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                        break;
                }
            }
        }

        /// <summary>
        /// A personal workspace sends the key to mainForm.DisplayContext. A custom view, at run
        /// time or design time, sends it to customHolder, which is skipped when null. Any other
        /// role does nothing, and the wait cursor is reset in every case.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            Cursor = Cursors.WaitCursor;
            if (whoI == whoIam.partOfPersonalWorkspace)
            {
                mainForm.DisplayContext(key);
            }
            else if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                customHolder?.DoLocalRequest(this, key, true);
            }
            Cursor = Cursors.Default;
        }
    }
}
