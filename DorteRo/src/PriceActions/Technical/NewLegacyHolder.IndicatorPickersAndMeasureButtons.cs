/*
 * Event handlers for a chart holder control. They react to the user, adjust the chart and its
 * panels, and switch the shown view. The second-indicator picker sets secondIndState and sets up
 * three numeric parameter spinners, then refreshes the indicator tooltips. Layout handlers keep
 * topChart sized to fill topPanel above whichever bottom panel is showing. The context menu
 * decides which items to show from whoI, the mode the control is hosted in, and syncs check marks
 * with the chart's current settings. In "TargetPrice" mode an after-draw pass writes value labels
 * for up to three lines. The metric buttons look up an action by a fixed key and pass it to
 * ReInitView, which rebuilds the view, records history and updates the navigation controls.
 */
namespace DorteRo.PriceActions.Technical
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DorteRo;
    using DorteRo.BaseControls;
    using DorteRo.commonManagement;
    using Steema.TeeChart.Drawing;
    using Steema.TeeChart.Styles;
    using System.Linq;

    public partial class NewLegacyHolder : BaseHolderControl
    {
        /// <summary>
        /// Maps the picker's index to an indicator type and default parameters. Indexes 0 to 12
        /// follow the order of the combo's items, so reordering the items changes which indicator
        /// each entry selects.
        /// </summary>
        private void  secondIndCB_SelectedIndexChanged(Object  sender, EventArgs e)
        {
            // All three spinners start hidden and get an integer 0 to 365 range with step 1. Each
            // case then shows only the spinners its indicator uses. Limits widened by an earlier
            // choice, such as 10000 for MACD, therefore don't carry over to the next one.
            secondIndPrm1.Visible = false;
            secondIndPrm2.Visible = false;
            secondIndPrm3.Visible = false;
            secondIndPrm1.DecimalPlaces = 0;
            secondIndPrm1.Maximum = 365;
            secondIndPrm1.Minimum = 0;
            secondIndPrm1.Increment = 1;
            secondIndPrm2.DecimalPlaces = 0;
            secondIndPrm2.Maximum = 365;
            secondIndPrm2.Minimum = 0;
            secondIndPrm2.Increment = 1;
            secondIndPrm3.DecimalPlaces = 0;
            secondIndPrm3.Maximum = 365;
            secondIndPrm3.Minimum = 0;
            secondIndPrm3.Increment = 1;

            switch (secondIndCB.SelectedIndex)
            {
                // With no indicator, all values are zeroed and no spinner is shown.
                case 0:
                    secondIndState = ContextBase.IndicatorType.indNone;
                    secondIndPrm1.Value = 0;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    break;
                case 1:
                    secondIndState = ContextBase.IndicatorType.indRSI;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                // Three-parameter case: 12, 26 and 9 with each spinner limited to 1 to 10000. All
                // three spinners are shown.
                case 2:
                    secondIndState = ContextBase.IndicatorType.indMACD;
                    secondIndPrm1.Value = 12;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 26;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 9;
                    secondIndPrm3.Minimum = 1;
                    secondIndPrm3.Maximum = 10000;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                // Same first two spinners as MACD. The third is limited to 0 or 1 and starts at 0.
                case 3:
                    secondIndState = ContextBase.IndicatorType.indPPO;
                    secondIndPrm1.Value = 12;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 26;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 0;
                    secondIndPrm3.Minimum = 0;
                    secondIndPrm3.Maximum = 1;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 4:
                    secondIndState = ContextBase.IndicatorType.indCCI;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 5:
                    secondIndState = ContextBase.IndicatorType.indROC;
                    secondIndPrm1.Value = 10;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                // Three periods, 7, 14 and 28, each limited to 1 to 10000.
                case 6:
                    secondIndState = ContextBase.IndicatorType.indULTOSC;
                    secondIndPrm1.Value = 7;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 14;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 28;
                    secondIndPrm3.Minimum = 1;
                    secondIndPrm3.Maximum = 10000;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                // Minimum and Maximum are set before Value here. The first spinner then accepts no
                // period below 2, and the default is 30.
                case 7:
                    secondIndState = ContextBase.IndicatorType.indTRIX;
                    secondIndPrm1.Minimum = 2;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm1.Value = 30;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                // Two periods, 14 and 3. The third spinner again is limited to 0 or 1 and starts
                // at 0.
                case 8:
                    secondIndState = ContextBase.IndicatorType.indSTOCHF;
                    secondIndPrm1.Value = 14;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 3;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 0;
                    secondIndPrm3.Minimum = 0;
                    secondIndPrm3.Maximum = 1;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 9:
                    secondIndState = ContextBase.IndicatorType.indAROON;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 10:
                    secondIndState = ContextBase.IndicatorType.indAROONOSC;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 11:
                    secondIndState = ContextBase.IndicatorType.indWilliamsR;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                // Only the state changes here. All spinners stay hidden from the reset above, and
                // their values are left as the previous selection set them.
                case 12:
                    secondIndState = ContextBase.IndicatorType.indPMI;
                    break;
                // Any index outside 0 to 12, including -1 when nothing is selected, falls back to
                // no indicator with all spinners hidden.
                default:
                    secondIndState = ContextBase.IndicatorType.indNone;
                    break;
            }

            // Runs after secondIndState and the spinners have been updated, so the tooltips match
            // the new choice.
            CorrectIndicatorsToolTips();
        }

        private void  firstIndCB_DrawItem(Object  sender, DrawItemEventArgs e)
        {
        }

        /// <summary>
        /// Forwards the menu click, with its sender and arguments, to ShowMore.
        /// </summary>
        private void  moreToolStripMenuItem_Click(Object  sender, EventArgs e)
        {
            ShowMore(sender, e);
        }

        /// <summary>
        /// Always reveals the indicator panel. Its VisibleChanged handler then shrinks topChart to
        /// make room.
        /// </summary>
        private void  buttonSetIndicatorsAndOverlays_Click(Object  sender, EventArgs e)
        {
            // Toolbar captions are refreshed only inside a custom view, at run time or design
            // time, that has a custom holder and is still in its original view state.
            if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                CustomViewHolderControl customViewHolderControl = customHolder;
                if (customViewHolderControl != null)
                    if (this.viewState == ViewState.original)
                        CorrectButtonsCaptionsOnToolBar();
            }

            panelControls.Visible = true;
        }

        /// <summary>
        /// Centres the button horizontally in its panel. For example, a 300 px panel and a 100 px
        /// button give Left = 100. Integer division rounds odd differences down.
        /// </summary>
        private void  panelManageSetIndicatorsAndOverlays_Resize(Object  sender, EventArgs e)
        {
            buttonSetIndicatorsAndOverlays.Left = (panelManageSetIndicatorsAndOverlays.Width - buttonSetIndicatorsAndOverlays.Width) / 2;
        }

        /// <summary>
        /// topChart takes the height of topPanel minus the button panel and minus whichever of the
        /// two bottom panels is showing. For example, a 600 px topPanel with a 120 px panelControls
        /// and a 30 px panelButtons leaves the chart 450 px.
        /// </summary>
        private void  panelControls_VisibleChanged(Object  sender, EventArgs e)
        {
            if (panelControls.Visible)
                topChart.Height = topPanel.Height - panelControls.Height - panelButtons.Height;
            else
                topChart.Height = topPanel.Height - panelManageSetIndicatorsAndOverlays.Height - panelButtons.Height;
        }

        /// <summary>
        /// Owner-drawn tooltip. Painting is delegated to the shared helper.
        /// </summary>
        private void  toolTip1_Draw(Object  sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        /// <summary>
        /// The three View menu handlers push check states onto the chart. The Opening handler below
        /// does the reverse, so the marks match the chart each time the menu opens.
        /// </summary>
        private void  headerToolStripMenuItem_CheckedChanged(Object  sender, EventArgs e)
        {
            this.topChart.Header.Visible = headerToolStripMenuItem.Checked;
        }

        private void  legendToolStripMenuItem_CheckedChanged(Object  sender, EventArgs e)
        {
            this.topChart.Legend.Visible = legendToolStripMenuItem.Checked;
        }

        private void  bottomLegend90ToolStripMenuItem_CheckedChanged(Object  sender, EventArgs e)
        {
            // Checked turns the bottom axis labels to 90 degrees; unchecked sets them back to 0.
            this.topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
        }

        /// <summary>
        /// Decides item visibility each time the menu opens. Items are matched by their displayed
        /// Text, so renaming a caption silently drops it from these rules.
        /// </summary>
        private void  contextMenuStripChart_Opening(Object  sender, System.ComponentModel.CancelEventArgs e)
        {
            // While the toolbars manager is hidden the chart menu is not shown at all.
            if (ToolbarsManager.Visible == false)
            {
                e.Cancel = true;
                return;
            }

            ContextMenuStrip item = sender as ContextMenuStrip;
            if (item != null)
                CommonFunctions.CorrectDropDownDirection(item);

            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                // The View submenu shows only when hosted in a report. Its first three drop-down
                // items are treated as header, legend and 90-degree label toggles, in that order.
                // Adding or reordering them breaks the casts and the check-state mapping.
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    bool isPartOfReport = whoI == whoIam.partOfReport;
                    contextMenuStripChart.Items[i].Visible = isPartOfReport ? true : false;

                    if (whoI == whoIam.partOfReport)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = this.topChart.Header.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = this.topChart.Legend.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = this.topChart.Axes.Bottom.Labels.Angle == 90 ? true : false;

                        // Both separators are looked up by name and hidden only in report mode.
                        // Nothing here shows them again in the other modes.
                        contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
                    }
                }
                else if (contextMenuStripChart.Items[i].Text == "More..." || (contextMenuStripChart.Items[i].Text == "Display Data"))
                {
                    ToolStripMenuItem tsm = (ToolStripMenuItem)contextMenuStripChart.Items[i];
                    bool isReportOrDesignTime = (whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomViewOnDesignTime);
                    tsm.Visible = isReportOrDesignTime ? false : true;
                }

                else if (contextMenuStripChart.Items[i].Text == "Zoom")
                {
                    ToolStripMenuItem tsm = (ToolStripMenuItem)contextMenuStripChart.Items[i];
                    bool isNotPartOfReport = (whoI == whoIam.partOfReport) ? false : true;
                    tsm.Visible = isNotPartOfReport ? true : false;
                }
            }
        }

        /// <summary>
        /// Repaints the chart and its child controls after the pointer leaves a toolbar element or
        /// the context menu closes. This clears anything those left drawn over the chart.
        /// </summary>
        private void  ToolbarsManager_MouseLeaveElement(Object  sender, Infragistics.Win.UIElementEventArgs e)
        {
            topChart.Invalidate(true);
        }

        private void  contextMenuStripChart_Closed(Object  sender, ToolStripDropDownClosedEventArgs e)
        {
            topChart.Invalidate(true);
        }

        /// <summary>
        /// Draws a value label at the last point of each active, non-empty target line, only when
        /// the current action's internal parameter is "TargetPrice".
        /// </summary>
        private void  topChart_AfterDraw(Object  sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            if (action.internalParameter == "TargetPrice")
            {
                var tickerColor = System.Drawing.Color.Empty;
                var middleLeft = -1;
                var topMiddle = -1;
                var previousTopPoint = -1;
                var y = -1;
                Steema.TeeChart.Styles.Line si = null;

                // Maps each line's pixel Y at its last point to the line. Sorting the keys then
                // orders labels top to bottom on screen, since pixel Y grows downward.
                var dp = new Dictionary<double, Line>();

                /* Order the tickers by position to avoid overlapping */

                if (line4.Active && line4.Count > 0)
                {
                    // On a key clash the line is stored at Y plus dp.Count / 100 instead. For
                    // example, with lines already stored at 200 and 240, a third line at 200 is
                    // stored at 200.02. The nudge stays under one pixel, so the ordering holds.
                    var val = line4.CalcYPos(line4.YValues.Count - 1);
                    if (!dp.ContainsKey(val))
                        dp.Add(val, line4);
                    else
                        dp.Add(val + dp.Count / 100.0, line4);
                }

                if (line5.Active && line5.Count > 0)
                {
                    var val = line5.CalcYPos(line5.YValues.Count - 1);
                    if (!dp.ContainsKey(val))
                        dp.Add(val, line5);
                    else
                        dp.Add(val + dp.Count / 100.0, line5);
                }

                if (line6.Active && line6.Count > 0)
                {
                    var val = line6.CalcYPos(line6.YValues.Count - 1);
                    if (!dp.ContainsKey(val))
                        dp.Add(val, line6);
                    else
                        dp.Add(val + dp.Count / 100.0, line6);
                }

                // The keys are copied to a list and sorted ascending. The lines are then read back
                // from dp in screen order.
                var list = new List<double>();

                foreach (var k in dp)
                    list.Add(k.Key);

                list.Sort();

                string prefix = null;

                var d = list.ToArray();
                for (var j = 0; j < d.Length; j++)
                {
                    si = dp[d[j]];
                    // The label takes the line's brush colour, so each label matches its series.
                    tickerColor = ((Steema.TeeChart.Styles.Custom)si).Brush.Color;

                    // The prefix comes from words found in the series title. A title holding more
                    // than one of them gets the parts joined, for example "ConsHigh". A title with
                    // none gives a bare value.
                    prefix = "";
                    if (((Steema.TeeChart.Styles.Series)si).Title.IndexOf("Consensus") != -1)
                        prefix = prefix + "Cons";
                    if (((Steema.TeeChart.Styles.Series)si).Title.IndexOf("Highest") != -1)
                        prefix = prefix + "High";
                    if (((Steema.TeeChart.Styles.Series)si).Title.IndexOf("Lowest") != -1)
                        prefix = prefix + "Low";

                    // The text is ": " followed by the last Y value, formatted with thousands
                    // separators.
                    var val = ": " + (((Steema.TeeChart.Styles.Series)si).YValues[((Steema.TeeChart.Styles.Series)si).YValues.Count - 1].ToString("#,##0.#0")); ;

                    // The anchor is the pixel position of the series' last point.
                    middleLeft = ((Steema.TeeChart.Styles.Series)si).CalcXPos(((Steema.TeeChart.Styles.Series)si).YValues.Count - 1);
                    topMiddle = ((Steema.TeeChart.Styles.Series)si).CalcYPos(((Steema.TeeChart.Styles.Series)si).YValues.Count - 1);
                    // previousTopPoint holds the Y of the previous label, and -1 means no label
                    // has been drawn yet. A label less than 17 px below, or anywhere above, the
                    // previous one is moved to 18 px below it. For example, previous 100 and
                    // current 110 gives 118, and current 130 stays 130.
                    if (previousTopPoint != -1 && topMiddle != -1)
                        if (topMiddle >= previousTopPoint && topMiddle - previousTopPoint < 17)
                            topMiddle = previousTopPoint + 18;
                        else
                            if (topMiddle < previousTopPoint)
                            topMiddle = previousTopPoint + 18;

                    // The adjusted Y is kept as the reference for the next, lower label.
                    previousTopPoint = topMiddle;

                    // Draws the label at the last point's X and at the possibly shifted Y.
                    CommonFunctions.DrawTickers(g, topChart.Chart, ToolbarsManager, prefix + val, "", tickerColor, Color.Empty, middleLeft, previousTopPoint, middleLeft, topMiddle);
                }
            }
        }

        /// <summary>
        /// A metric button drawn with the Flat style is ignored, so clicking it does nothing.
        /// Otherwise the action stored under this fixed key is looked up and handed to ReInitView.
        /// </summary>
        private void  buttonEPS_Click(Object  sender, EventArgs e)
        {
            if (buttonEPS.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription currentAction = null;
                currentAction = this.mainForm.executeManager.GetActionByGUID("Name859985a13efb4d38abf2171f8e3c99ae");                
                               
                ReInitView(currentAction);
            }
        }

        /// <summary>
        /// Switches the holder to the given action. A null action, for example when a key lookup
        /// finds nothing, leaves everything unchanged.
        /// </summary>
        private void ReInitView(ActionDescription act)
        {
            if (act != null)
            {
                // Performance statistics are recorded against the action's full readable title
                // path.
                var completeTitle = this.mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(act);
                StatisticsManager.SetActionPrformance(completeTitle);
                this.mainForm.Cursor = Cursors.Default;

                // Side navigation is synchronised to the action's path for every group except "Key
                // Metrics", where the ordinal comparison returns 0.
                if (string.CompareOrdinal(act.groupName, "Key Metrics") != 0)
                    this.mainForm.DoSynchronizationWithSideNavigation(act.path);

                // The main window caption is replaced with a fixed product name and the action's
                // title.
                mainForm.Text = string.Format("{0} - {1}", "Dorvera Research System", act.title);

                // The current execute element index is set and the history entry added before
                // InitState and Display run. The new view therefore starts from the updated
                // history.
                this.mainForm.executeManager.currentExecuteElementInd = act.executeElementInd;
                this.mainForm.executeManager.AddHistory(act, context);
                InitState(act);
                Display(act);

                // The context control must be a KeyStatsContextControl, otherwise the cast throws.
                // Its chart book navigation then updates its ad-hoc buttons for the action's main
                // GUID.
                var ctrl = (DorteRo.KeyStats.KeyStatsCommon.KeyStatsContextControl)(object)mainForm.executeManager.GetContextControl();
                (ctrl).chartBookNavigationControl.CorrectAdHockButtons(act.mainGUID);                
            }
        }

        /// <summary>
        /// Same pattern as the EPS button: nothing happens while the button is Flat. Otherwise the
        /// action stored under this key is shown through ReInitView.
        /// </summary>
        private void  buttonRevenue_Click(Object  sender, EventArgs e)
        {
            if (buttonRevenue.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription currentAction = null;

                currentAction = this.mainForm.executeManager.GetActionByGUID("Name77f9e2ee8e84418989b44835b334d54b");

                ReInitView(currentAction);
            }
        }

        /// <summary>
        /// Same pattern as the EPS button, using this button's own fixed action key.
        /// </summary>
        private void  buttonEBIT_Click(Object  sender, EventArgs e)
        {
            if (buttonEBIT.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription currentAction = null;

                currentAction = this.mainForm.executeManager.GetActionByGUID("Name5037d85d79674c4eb2a5ffeac5990308");

                ReInitView(currentAction);
            }
        }

        /// <summary>
        /// Same pattern as the EPS button, using this button's own fixed action key.
        /// </summary>
        private void buttonEBITDA_Click(Object sender, EventArgs e)
        {
            if (buttonEBITDA.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription currentAction = null;

                currentAction = this.mainForm.executeManager.GetActionByGUID("Name61c95a665b4748ecb8ae063fdf30d798");

                ReInitView(currentAction);
            }
        }

        /// <summary>
        /// Same pattern as the EPS button, using this button's own fixed action key.
        /// </summary>
        private void  buttonEBITDAMargin_Click(Object  sender, EventArgs e)
        {
            if (buttonEBITDAMargin.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription currentAction = null;

                currentAction = this.mainForm.executeManager.GetActionByGUID("Name6e0a379bff5e414f89eddef168d7103d");

                ReInitView(currentAction);
            }
        }

        /// <summary>
        /// Same pattern as the EPS button, using this button's own fixed action key.
        /// </summary>
        private void  buttonPreTaxIncome_Click(Object  sender, EventArgs e)
        {
            if (buttonPreTaxIncome.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription currentAction = null;

                currentAction = this.mainForm.executeManager.GetActionByGUID("Name3319f09bec254d2694a81f8f0f3085ad");

                ReInitView(currentAction);
            }
        }

        /// <summary>
        /// Same pattern as the EPS button, using this button's own fixed action key.
        /// </summary>
        private void  buttonCashFlowPerShare_Click(Object  sender, EventArgs e)
        {
            if (buttonCashFlowPerShare.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription currentAction = null;

                currentAction = this.mainForm.executeManager.GetActionByGUID("Namee48460ff3f6b4056891204472c4668a7");

                ReInitView(currentAction);
            }
        }
    }
}
