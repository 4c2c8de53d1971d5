/*
 * Handles the toolbar and layout events of a chart-and-grid holder control. Toolbar clicks flip
 * view-state fields (line/bar, value/growth, relative/absolute, estimates shown, quarterly/annual
 * frequency), update the matching button images and tooltips, then redraw through DoDisplay and
 * reapply the chart's axis scale. CorrectButtonsCaptionsOnToolBar rebuilds the toolbar from those
 * same fields, so any new state needs an entry there as well as in the click handler. The splitter
 * handlers store the splitter position as a fraction of the height and restore it on resize.
 * Navigation picked in the local map dialog goes either to the main form or to the containing
 * custom view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using FarPoint.Win.Spread;
using System.Drawing.Printing;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Tools;

namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundHistLevelModelRevenueHolder: BaseHolderControl
    {
        /// <summary>
        /// Swaps the bottom state between absolute and relative; any other value of
        /// holderBottomState is left as it is.
        /// </summary>
        private void CorrectHolderBottomState()
        {
            if (holderBottomState == HolderBottomState.hsAbsolute)
                holderBottomState = HolderBottomState.hsRelative;
            else if (holderBottomState == HolderBottomState.hsRelative)
                holderBottomState = HolderBottomState.hsAbsolute;
        }
        /// <summary>
        /// Shows a wait cursor while the bottom view is rebuilt for the swapped state; the state
        /// must be flipped before correctBottomView reads it.
        /// </summary>
        private void SetRelativeAbsolute()
        {
            this.Cursor = Cursors.WaitCursor;
            CorrectHolderBottomState();
            correctBottomView();
            this.Cursor = Cursors.Default;
        }
        private void bottomPanel_Resize(object sender, EventArgs e)//pricehistory
        {
            // Layout is done by the shared CommonFunctions.Panel_Resize routine, which gets the
            // spread, the panel, the right label and the minimum margins.
            CommonFunctions.Panel_Resize(this, fpSpread1, bottomPanel, rightLabel, null, topBottomMinMargin, leftRightMinMargin);
        }
        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            // Reapplies the stored ratio only when both panels are shown and the height is above
            // 26. For example, a ratio of 0.25 on a 600-pixel height gives a distance of 150.
            if ((splitContainer1.Height > 26) && (!splitContainer1.Panel1Collapsed) && (!splitContainer1.Panel2Collapsed))
               splitContainer1.SplitterDistance = (int)(splitContainer1.Height * spliter1RelativePosition);
        }
        private void splitContainer1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            // Records where the user left the splitter as a fraction of the height, such as 100 /
            // 400 = 0.25, so that splitContainer1_Resize keeps the same proportion.
            spliter1RelativePosition = Convert.ToDouble(splitContainer1.SplitterDistance) / splitContainer1.Height;
        }

        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Taken before any state changes and used only by the Zoom case; it is read again
            // after the switch.
            bool returnToLogScale = (GetScale() == BaseHolderControl.TypeOfScale.isLogarithmicE);
            string key = e.Tool.Key;
            switch (key)
            {
                // Tool keys must match the keys defined on the toolbar, including the spelling
                // "VewAsBar"; an unknown key changes nothing but still runs the scale reapply at
                // the end.
                case "VewAsBar":
                    if (lineBarButtonState == ViewButtonState.hvLineAbsolute)
                        lineBarButtonState = ViewButtonState.hvBar;
                    else
                        lineBarButtonState = ViewButtonState.hvLineAbsolute;
                    // The branch is chosen from the new lineBarButtonState after the flip. In the
                    // other branch the state is set to hsLineAbsolute and the top button is forced
                    // to relative.
                    if (lineBarButtonState == ViewButtonState.hvLineAbsolute)
                    {
                        if (relativeTopButtonState == RelativeTopButtonState.hrvRelative)
                            holderTopState = HolderTopState.hsBarAbsolute;
                        else if (relativeTopButtonState == RelativeTopButtonState.hrvAbsolute)
                            holderTopState = HolderTopState.hsBarRelative;
                    }
                    else
                    {
                        holderTopState = HolderTopState.hsLineAbsolute;
                        relativeTopButtonState = RelativeTopButtonState.hrvRelative; // Всегда относительное
                    }
                    ToolbarsManager.Toolbars[0].Tools["VewAsBar"].SharedProps.AppearancesSmall.Appearance.Image = (lineBarButtonState == ViewButtonState.hvBar ? 24 : 25);
                    ToolbarsManager.Toolbars[0].Tools["VewAsBar"].SharedProps.ToolTipText = (lineBarButtonState == ViewButtonState.hvBar ? "Bar" : "Line");
                    // When growth mode is on, TogleValueGrowth switches it back to value mode and
                    // redraws. Otherwise a plain redraw is done, so each click causes exactly one
                    // DoDisplay.
                    if (absoluteGrowthButtonState== ViewButtonState.hvLineRelative)
                        TogleValueGrowth();
                    else
                        DoDisplay();
                    break;
                case "Interval":
                    // Tools like this one only open a short context menu next to topChart; the
                    // chosen menu item does the actual change.
                    displayShortContMenu(ShortMenu.Delta, topChart, e.Tool);
                    break;
                case "ShowEst":
                    // The tooltip names the action the next click will do, not the current state.
                    ShowEstimates = !ShowEstimates;
                    e.Tool.SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";
                    DoDisplay();
                    break;
                case "ValueGrowth":
                    TogleValueGrowth();
                    break;
                // Hides the model panel and clears the regression line first. Application.DoEvents
                // then lets pending window messages run before DoRelative rebuilds the chart.
                case "2":
                    modelManageUserControl1.Visible = false;
                    lansaroDrawings.ClearRegressionLine();
                    Application.DoEvents();
                    DoRelative();
                    break;
                case "3":
                    ShowMore(sender, e);
                    break;
                case "Zoom":
                    // Only a holder inside a custom view with a known customHolder can zoom. In
                    // design-time custom view the button is visible but this click does nothing.
                    if (whoI == whoIam.partOfCustomView && customHolder != null)
                    {
                        customHolder.DoZoom(this); // Ловим событие в CustomViewHolderControl.DoZoom
                        CorrectButtonsCaptionsOnToolBar();
                        // Zooming may reset the axis, so a log scale that was active before the
                        // click is put back.
                        RestoreLogScale(returnToLogScale);
                    }
                    break;
                case "ChartZoom":
                    displayShortContMenu(ShortMenu.ChartZoom, topChart, e.Tool);
                    break;
                case "History":
                    displayShortContMenu(ShortMenu.History, topChart, e.Tool);
                    break;
                case "Frequency":
                    displayShortContMenu(ShortMenu.Frequency, topChart, e.Tool);
                    break;
                case "Data":
                    displayShortContMenu(ShortMenu.Data, topChart, e.Tool);
                    break;
                case "Scale":
                    displayShortContMenu(ShortMenu.Scale, topChart, e.Tool);
                    break;
                case "Q":
                    // The tool's image index doubles as its toggle state: image 13 means quarterly
                    // is not selected yet, so this click selects it.
                    if ((int)ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image == 13)
                    {
                        frequencyMain = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.quarterly;
                        frequencyCompare = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.quarterly;

                        // The new image and tooltip follow originalLine. Annual uses image 14,
                        // moving mean uses 17, and TTM or any other value uses 15.
                        int img = 15;
                        string dataLabel = ""; ;
                        switch (originalLine)
                        {
                            case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.OriginalLine.Annual:
                                img = 14;
                                dataLabel = "Annual";
                                break;
                            case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.OriginalLine.MM:
                                img = 17;
                                dataLabel = "Moving Mean";
                                break;
                            case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.OriginalLine.TTM:
                                img = 15;
                                dataLabel = "TTM";
                                break;
                            default:
                                img = 15;
                                dataLabel = "TTM";
                                break;
                        }
                        ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image = img;
                        ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.ToolTipText = dataLabel;
                    }
                    else
                    {
                        // Clicking again restores frequencyOriginal for both the main and compare
                        // series and sets image 13 again, which re-arms the toggle.
                        frequencyMain = frequencyOriginal;
                        frequencyCompare = frequencyOriginal;

                        ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.ToolTipText = "Quarterly";
                        ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image = 13;
                    }
                    DoDisplay();
                    break;
                case "Y":
                    // Same image-as-state toggle as "Q": image 14 selects annual data, and any
                    // other image restores the original frequency.
                    if ((int)ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.AppearancesSmall.Appearance.Image == 14)
                    {
                        frequencyMain = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.annual;
                        frequencyCompare = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.annual;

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
                    DoDisplay();
                    break;
            }
            // Switches the axis to the other scale and then back to the current one, so the
            // current scale is applied afresh to whatever the click redrew.
            returnToLogScale = (GetScale() == BaseHolderControl.TypeOfScale.isLogarithmicE);
            SetScale(topChart, (returnToLogScale ? BaseHolderControl.TypeOfScale.isLinear : BaseHolderControl.TypeOfScale.isLogarithmicE), true, true, false, false);
            SetScale(topChart, (returnToLogScale ? BaseHolderControl.TypeOfScale.isLogarithmicE : BaseHolderControl.TypeOfScale.isLinear), true, true, false, false);
        }

        private void TogleValueGrowth()
        {
            // Flips between value (hvLineAbsolute) and growth (hvLineRelative) and sets the image
            // and tooltip from the new state before redrawing.
            modelManageUserControl1.Visible = false;
            absoluteGrowthButtonState = (absoluteGrowthButtonState == ViewButtonState.hvLineRelative ? ViewButtonState.hvLineAbsolute : ViewButtonState.hvLineRelative);
            ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.AppearancesSmall.Appearance.Image = (absoluteGrowthButtonState == ViewButtonState.hvLineRelative ? 20 : 21);
            ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.ToolTipText = (absoluteGrowthButtonState == ViewButtonState.hvLineRelative ? "Value" : "Growth");
            DoDisplay();
            this.Cursor = Cursors.Default;
        }
        private void CorrectCandelLabelsFormat()
        {
            // In relative mode the candle labels use the standard .NET "N" numeric format.
            // Otherwise they copy the left axis format, so they match the axis labels.
            bool relative = NeedRelative();
            string format = topChart.Axes.Left.Labels.ValueFormat;
            if (relative)
                 format = "N";
            candle1.ValueFormat = format;
            candle3.ValueFormat = format;
            candle2.ValueFormat = format;
            candle4.ValueFormat = format;
        }
        private void DoRelative()
        {
            // The top button is corrected first. While lineBarButtonState is hvLineAbsolute, the
            // top state swaps between bar absolute and bar relative, and any other top state
            // becomes hsBarAbsolute.
            CorrectRelativeTopButton();
            if (lineBarButtonState == ViewButtonState.hvLineAbsolute)
            {
                if (holderTopState == HolderTopState.hsBarAbsolute)
                    holderTopState = HolderTopState.hsBarRelative;
                else
                    holderTopState = HolderTopState.hsBarAbsolute;
            }
            // The order matters: SetTopState applies the new state, the toolbar is refreshed, the
            // chart is redrawn, and then the candle labels get the format that fits the new state.
            SetTopState();
            CorrectButtonsCaptionsOnToolBar();
            DoDisplay();
            CorrectCandelLabelsFormat();
        }
        private void RestoreLogScale(bool returnToLogScale)
        {
            // Setting linear first and then logarithmic forces the log scale to be applied again,
            // even if the axis already reports it.
            if (returnToLogScale)
            {
            SetScale(topChart, BaseHolderControl.TypeOfScale.isLinear, true, true, true, false);
                SetScale(topChart, BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, true, false);
            }
        }

        public void ShowMore(object sender, EventArgs e)
        {
            // Opens the local map as a modal dialog. Its navigation is built from the first seven
            // characters of action.path, so the path must be at least that long or Substring
            // throws.
            LansaroLocalMap lansaroLocalMap1 = null;

            lansaroLocalMap1 = new LansaroLocalMap();
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(lansaroLocalMap1.leftUltraExplorerBar, action.path.Substring(0, 7), true, whoI == whoIam.partOfCustomView);
            lansaroLocalMap1.Init();
            // Preselects the current element so the dialog opens on it.
            lansaroLocalMap1.currentKey = action.executeElementInd; // "0_0_0_ZPTRN"
            if (lansaroLocalMap1.ShowDialog() == DialogResult.OK)
            {
                // Only a confirmed choice is acted on; the key chosen in the dialog is routed by
                // DoLocalRequest. The dialog is disposed either way.
                DoLocalRequest(lansaroLocalMap1.key);
            }
            lansaroLocalMap1.Dispose();
            lansaroLocalMap1 = null;
        }

        /// <summary>
        /// Rebuilds every toolbar button's image, tooltip, visibility and enabled flag from the
        /// state fields, so it can be called after any state change.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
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
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.Visible = needConsensusLine;
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.ToolTipText = ShowEstimates? "Hide Estimates" : "Show Estimates";
            ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.AppearancesSmall.Appearance.Image = (absoluteGrowthButtonState==ViewButtonState.hvLineRelative ? 20 : 21);
            ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.ToolTipText = (absoluteGrowthButtonState == ViewButtonState.hvLineRelative ? "Value" : "Growth");
            // Growth mode can be chosen only when the view is not relative and the bar/line state
            // is hvBar.
            ToolbarsManager.Toolbars[0].Tools["ValueGrowth"].SharedProps.Enabled = (!NeedRelative()) && (lineBarButtonState == ViewButtonState.hvBar);
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime);
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (viewState == ViewState.viNormal ? 1 : 0);
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (viewState == ViewState.viNormal ? "View full screen" : "Switch to compact mode");

            ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.Visible = existQuarterly;
            ToolbarsManager.Toolbars[0].Tools["Y"].SharedProps.Visible = existAnnual;
            ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = topChart.Visible;
            if (mainForm != null)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 7));
            }
            // Report copies hide the navigation and data buttons whatever was decided above.
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            }
            // -1 means not measured yet. The width is taken once, on the first call, plus a
            // 10-pixel margin, and later calls keep that first value.
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }
        }
        private void SetToolbarOnPlace()
        {
            // Report copies always dock the toolbar at the top; the user's docking setting is not
            // read.
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                return;
            }
            // The user setting selects the dock side. onTop docks at the top, while onRight and
            // any other value dock on the right.
            switch (DorteRo.Properties.Settings.Default.ActionbuttonsOnPage)
            {
                case (int)ActionbuttonsOnPage.onTop:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                    break;
                case (int)ActionbuttonsOnPage.onRight:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
                default: //onLeft:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
            }
        }
        private void DoLocalRequest(string key)
        {
            this.Cursor = Cursors.WaitCursor;
            // A free-standing holder passes the key to the main form. A custom-view holder passes
            // it to its container when one is set. In any other mode only the cursor changes.
            if (whoI == whoIam.notBusy)
                mainForm.DisplayContext(key);
            else if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                if (customHolder != null)
                    customHolder.DoLocalRequest(this, key);
            }
            this.Cursor = Cursors.Default;
        }
    }
}
