/*
 * Event and menu handlers for a chart of a ticker's fundamental history. The chart has six line
 * series: line1/line4 carry the ticker, line2/line5 the comparison, and line3/line6 the ticker
 * relative to the comparison. When the scale is not linear, FormatValueByState and AjasMinMax
 * subtract commonDeltaPanelOne plus standardDelta from plotted values to get raw figures.
 * CalculateCommonDeltaAndShiftAllUp and ShiftAllDownByCommonDelta set and clear
 * commonDeltaPanelOne and pass it to UpdateLineByDelta for all six lines. Context-menu handlers
 * toggle scale, zoom, view options and clipping limits; zoom and region changes rebuild requests
 * and call DoDisplay. topChart_AfterDraw labels the last point of the lines that are shown.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundamentalHistoryHolder : BaseHolderControl
    {
        # region Events
        /// <summary>
        /// Handles a cursor move. For each active series it finds the point nearest the cursor
        /// pixel and writes the value and date into a series title. line4, line5 and line6 write
        /// into the titles of line1, line2 and line3, so when both series of a pair are active, the
        /// second one's text is what remains. Nothing happens until dataIsDisplayed is set.
        /// </summary>
        private void cursorTool1_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            if (dataIsDisplayed)
            {
                string ticker = context.ticker;
                string compareTicker = null;
                // Picks the label used for comparison titles. With "NONE", compareTicker stays
                // null, and string concatenation turns null into an empty label, giving ": 12.3
                // 01/02/23".
                switch (context.compareCode)
                {
                    // Use industry full names in Price comparisons
                    case "XIND":
                        compareTicker = CommonFunctions.GetXIndustryName(this);
                        break;
                    case "MIND":
                        compareTicker = CommonFunctions.GetMIndustryName(this);
                        break;
                    case "SECT":
                        compareTicker = CommonFunctions.GetXSectorName(this);
                        break;
                    case "GSECT":
                        compareTicker = CommonFunctions.GetGSectorName(this);
                        break;
                    case "SP500":
                        compareTicker = "S&P 500 ETF Mkt (SP5M)";
                        break;
                    case "SP500MW":
                        compareTicker = "S&P 500 ETF Mkt (SP5M)";
                        break;
                    case "PeerGroup":
                        compareTicker = "Peer Group";
                        break;
                    case "NONE":
                        break;
                    default:
                        // Any other code that contains "COMPOSIT" anywhere uses the composite
                        // name; all remaining codes use the comparison ticker itself.
                        if (context.compareCode.IndexOf("COMPOSIT") != -1)
                            compareTicker = context.compareCompositeName;
                        else
                            compareTicker = context.compareTicker;
                        break;
                }

                // idx is reused for every series. A result above -1 counts as a found point.
                int idx = -1;
                if (line1.Active)
                {
                    idx = CommonFunctions.NearestPoint(line1, (int)e.x, (int)e.y);
                    // The X value is turned into a date string by Utils.DateTimeToStr, parsed back
                    // and shown as MM/dd/yy. With a percent axis, a mark text of "0.1234" shows as
                    // "12.34%".
                    if (idx > -1)
                        line1.Title = context.ticker + ": " + FormatValueByState(line1.ValueMarkText(idx), leftAxesIsPercent) + " " + Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[idx])).ToString("MM/dd/yy");
                }

                if (line4.Active)
                {
                    idx = CommonFunctions.NearestPoint(line4, (int)e.x, (int)e.y);
                    // line4's value goes into line1's title, the same title line1 uses, so only
                    // one ticker entry is shown for the pair.
                    if (idx > 0)
                    {
                        line1.Title = context.ticker + ": " + FormatValueByState(line4.ValueMarkText(idx), leftAxesIsPercent) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line4.XValues[idx])).ToString("MM/dd/yy");
                    }
                }

                if (line2.Active)
                {
                    idx = CommonFunctions.NearestPoint(line2, (int)e.x, (int)e.y);
                    if (idx > -1)
                        line2.Title = compareTicker + ": " + FormatValueByState(line2.ValueMarkText(idx), leftAxesIsPercent) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line2.XValues[idx])).ToString("MM/dd/yy");
                }
                if (line5.Active)
                {
                    idx = CommonFunctions.NearestPoint(line5, (int)e.x, (int)e.y);
                    if (idx > 0)
                        line2.Title = compareTicker + ": " + FormatValueByState(line5.ValueMarkText(idx), leftAxesIsPercent) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line5.XValues[idx])).ToString("MM/dd/yy");
                }
                if (line3.Active)
                {
                    idx = CommonFunctions.NearestPoint(line3, (int)e.x, (int)e.y);
                    // The relative series passes false for axesIsPercent, so its value is never
                    // shown with a percent sign.
                    if (idx > -1)
                        line3.Title = context.ticker + " relative to " + compareTicker + ": " + FormatValueByState(line3.ValueMarkText(idx), false) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line3.XValues[idx])).ToString("MM/dd/yy");
                }
                if (line6.Active)
                {
                    idx = CommonFunctions.NearestPoint(line6, (int)e.x, (int)e.y);
                    if (idx > 0)
                        line3.Title = context.ticker + " relative to " + compareTicker + ": " + FormatValueByState(line6.ValueMarkText(idx), false) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line6.XValues[idx])).ToString("MM/dd/yy");
                }
                // Forwarding happens only when the sender is a CursorTool. Calls that arrive with
                // any other sender, such as the null sender passed to customHolder here, are not
                // forwarded again.
                if (customHolder != null && sender is Steema.TeeChart.Tools.CursorTool)
                {
                    SetLegendsWidth();
                    try
                    {
                        // The flag is true only while customHolder.CursorChange runs. The finally
                        // block clears it even if that call throws.
                        itIsInitiatorOfUpdateCursor = true;
                        customHolder.CursorChange(null, e);
                    }
                    finally
                    {
                        itIsInitiatorOfUpdateCursor = false;
                    }
                }
            }
        }

        /// <summary>
        /// Parses the series mark text as a double using the current culture; text that is not
        /// numeric throws FormatException. On a non-linear scale it removes the plotted offset,
        /// then formats to at most two decimals. Example: commonDeltaPanelOne 5, standardDelta 1,
        /// text "6.25" gives 0.25, shown as "25%" on a percent axis and "0.25" otherwise.
        /// </summary>
        private string FormatValueByState(string value, bool axesIsPercent)
        {
            double result = Convert.ToDouble(value); // use raw data instead of axis data
            if (GetScale() != TypeOfScale.isLinear)
                result -= (commonDeltaPanelOne + standardDelta);

            if (axesIsPercent)
                return (result * 100).ToString("#0.##") + "%";
            else
                return result.ToString("#0.##");
        }
        # endregion Events

        #region overrides

        /// <summary>
        /// Passes the negated offsets to every series, then zeroes commonDeltaPanelOne. After this,
        /// FormatValueByState and AjasMinMax subtract only standardDelta.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            UpdateLineByDelta(line1, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line2, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line3, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line4, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line5, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line6, -commonDeltaPanelOne, -standardDelta);
            commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// Sets commonDeltaPanelOne to the largest CalculateDeltaFromLine result among the six
        /// series, then passes it with standardDelta to each series. Example: deltas 0, 3, 1, 0, 2,
        /// 0 give 3. The first Math.Max overwrites the 0.0 reset, so the result is the true maximum
        /// even when all deltas are negative.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            commonDeltaPanelOne = 0.0;
            double deltaPV = 0;
            double deltaCV = 0;
            double deltaPC = 0;
            deltaPV = CalculateDeltaFromLine(line1);
            deltaCV = CalculateDeltaFromLine(line2);
            commonDeltaPanelOne = Math.Max(deltaPV, deltaCV);
            deltaPC = CalculateDeltaFromLine(line3);
            commonDeltaPanelOne = Math.Max(deltaPC, commonDeltaPanelOne);
            deltaPV = CalculateDeltaFromLine(line4);
            commonDeltaPanelOne = Math.Max(deltaPV, commonDeltaPanelOne);
            deltaCV = CalculateDeltaFromLine(line5);
            commonDeltaPanelOne = Math.Max(deltaCV, commonDeltaPanelOne);
            deltaPC = CalculateDeltaFromLine(line6);
            commonDeltaPanelOne = Math.Max(deltaPC, commonDeltaPanelOne);

            UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line2, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line3, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line4, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line5, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line6, commonDeltaPanelOne, standardDelta);
        }
        #endregion overrides

        #region ToolbarEvents
        /// <summary>
        /// Saves the user drawings as a description and clears them before switching the axis
        /// scale, then rebuilds them from that description so they are laid out against the new
        /// axis. The menu text always names the scale the item switches to next.
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string descriptioString = lansaroDrawings.GetDescription();
            lansaroDrawings.ClearDrawings();

            if (GetScale() == TypeOfScale.isLinear)
            {
                SetScale(topChart, TypeOfScale.isLogarithmicE); // [FU-924] ===> logarithmicE 
                scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                SetScale(topChart, TypeOfScale.isLinear);
                scaleToolStripMenuItem.Text = "Log Scale";
            }

            lansaroDrawings.RestoreFromDescription(descriptioString);
        }

        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The enabled state of the zoom items below marks the current direction: the item for
            // the active direction is disabled.
            SetZoomDirection(Magnify.In, topChart);

            zoomInToolStripMenuItem.Enabled = false;
            zoomOutToolStripMenuItem.Enabled = true;
            zoomDefaultToolStripMenuItem.Enabled = true;
        }

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetZoomDirection(Magnify.Out, topChart);

            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = false;
            zoomDefaultToolStripMenuItem.Enabled = true;
        }

        private void zoomDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The holder zoom state and the zoom direction are reset before InitRequests, so the
            // requests for the current state key are built after the reset. DoDisplay then
            // redraws.
            InitAllHolderZoomState();
            SetZoomDirection(Magnify.Default, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();

            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = true;
            zoomDefaultToolStripMenuItem.Enabled = false;

        }

        /// <summary>
        /// Works out the clicked region from the event, then rebuilds the requests for the current
        /// state key and redisplays, as the default zoom does.
        /// </summary>
        protected override void UpdateCurrentRegion(EventArgs e)
        {
            CalculateCurrentRegion(e, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();
        }

        /// <summary>
        /// When zoomed, or when the whole region is selected, this asks requestManager to clear
        /// data against the magnify date range for four keys: ticker and compare cells, each under
        /// keyFirstPart and under consensusName. Any exception is shown in a message box and not
        /// rethrown.
        /// </summary>
        private void InitDataByZoom()
        {
            try
            {
                if (magnifyState != Magnify.Default || currentRegion == ClickedRegion.all)
                {
                    DateTime dt1 = Utils.DateTime(magnifyBeginDate);
                    DateTime dt2 = Utils.DateTime(magnifyEndDate);

                    bool changekeyWasDone = requestManager.ClearDataByMinMaxDate(dt1, dt2, keyFirstPart, keyFirstPart, "tkrFakeCell");
                    bool changecomparekeyWasDone = requestManager.ClearDataByMinMaxDate(dt1, dt2, keyFirstPart, keyFirstPart, "cmpFakeCell");

                    bool changeConskeyWasDone = requestManager.ClearDataByMinMaxDate(dt1, dt2, keyFirstPart, consensusName, "tkrFakeCell");
                    bool changeConsComparekeyWasDone = requestManager.ClearDataByMinMaxDate(dt1, dt2, keyFirstPart, consensusName, "cmpFakeCell");

                    // If none of the four calls changed anything, the zoom direction falls back to
                    // Default.
                    if (!changekeyWasDone &&
                        !changecomparekeyWasDone &&
                        !changeConskeyWasDone &&
                        !changeConsComparekeyWasDone)
                        SetZoomDirection(Magnify.Default, topChart);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Makes every context-menu item visible on each mouse down, so the Opening handler always
        /// starts from a full menu before hiding items for the current mode.
        /// </summary>
        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            contextMenuStripChart.Opacity = 100;
            contextMenuStripChart.DropShadowEnabled = false;
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                contextMenuStripChart.Items[i].Visible = true;
            }
        }

        private void displayShortContMenu(ShortMenu shortMenu, TChart chart, ToolBase tool)
        {
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }

        private void moreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMore(sender, e);
        }

        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The header and rightLabel are shown or hidden together.
            topChart.Header.Visible = headerToolStripMenuItem.Checked;
            rightLabel.Visible = headerToolStripMenuItem.Checked;
        }

        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Legend.Visible = legendToolStripMenuItem.Checked;
        }

        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
        }

        /// <summary>
        /// Sets context-menu visibility for the current mode. Chart-related items follow
        /// topChart.Visible, and clipping appears only for three state keys. The menu opens only
        /// while ToolbarsManager is visible. Items are then matched by their display text, so
        /// renaming an item's text changes which rule applies to it.
        /// </summary>
        private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
        {
            displayDataToolStripMenuItem.Visible = topChart.Visible;
            zoomToolStripMenuItem.Visible = topChart.Visible;
            scaleToolStripMenuItem.Visible = topChart.Visible;
            toolStripSeparator1.Visible = topChart.Visible;

            displayDataToolStripMenuItem.Visible = topChart.Visible;
            zoomToolStripMenuItem.Visible = topChart.Visible;
            scaleToolStripMenuItem.Visible = topChart.Visible;
            toolStripSeparator1.Visible = topChart.Visible;
            legendToolStripMenuItem.Visible = topChart.Visible;
            bottomLegend90ToolStripMenuItem.Visible = topChart.Visible;
            clipingToolStripMenuItem.Visible = ((action.initStateKey == "ReturnonTangibleEquity" || action.initStateKey == "PayoutRatio" || action.initStateKey == "EarningRetentionTTM")) && topChart.Visible; // Financial Health
            // Cancelling returns before the loop, so an opening that is cancelled changes nothing
            // beyond the visibility set above.
            if (!ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }

            ContextMenuStrip ContextMenus = sender as ContextMenuStrip;
            if (ContextMenus != null)
                CommonFunctions.CorrectDropDownDirection(ContextMenus);

            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    // The View submenu appears only when the control is part of a report.
                    contextMenuStripChart.Items[i].Visible = (whoI == whoIam.partOfReport) ? true : false;
                    if (whoI == whoIam.partOfReport)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked =
                            topChart.Header.Visible;

                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked =
                            topChart.Legend.Visible;

                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked =
                            (topChart.Axes.Bottom.Labels.Angle == 90) ? true : false;

                        // Separators are looked up by name. The string indexer returns null for a
                        // missing name, which would throw here.
                        contextMenuStripChart.Items["toolStripSeparator4"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
                    }
                }

                if ((contextMenuStripChart.Items[i].Text == "More...") || (contextMenuStripChart.Items[i].Text == "Decompose Ratio...") || (contextMenuStripChart.Items[i].Text == "Display Data"))
                {
                    // In a report or in a custom view at design time, More, Decompose Ratio and
                    // Display Data are hidden. continue skips the remaining checks for that item.
                    if (whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomViewOnDesignTime)
                    {
                        (contextMenuStripChart.Items[i]).Visible = false;
                        continue;
                    }
                }

                if (contextMenuStripChart.Items[i].Text == "Zoom")
                    ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = whoI == whoIam.partOfReport ? false : true;
            }

            // The details item and its separator are shown exactly when the item is enabled.
            detailsToolStripMenuItem.Visible = detailsToolStripMenuItem.Enabled;
            toolStripSeparator4.Visible = detailsToolStripMenuItem.Enabled;
        }

        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The stored location is also passed to the statistics fill below.
            locationOfMouseInChart = e.Location;
            // The annotation shows while the pointer is over the header and stockOvlDescription is
            // set. It hides as soon as the pointer leaves the header.
            if (topChart.Header.ShapeBounds.Contains(locationOfMouseInChart) && stockOvlDescription != null)
            {
                // Position is computed only when the annotation turns on, not on every move inside
                // the header.
                if (!annotation1.Active)
                {
                    Graphics3D g = topChart.Graphics3D;
                    // Requires annotation1.Shape.Lines to hold at least two entries; the second
                    // one sets the width.
                    SizeF sizeTxt = g.MeasureString(annotation1.Shape.Font, annotation1.Shape.Lines[1]);
                    annotation1.Top = topChart.Header.Top;
                    // Centres the text: chart width 600 and text width 200 give (600 - 200 + 10) /
                    // 2 = 205. A negative result, when the text is wider than the chart plus 10,
                    // is clamped to 0.
                    int left = (topChart.Width - (int)sizeTxt.Width + 10) / 2;
                    annotation1.Left = left >= 0 ? left : 0;
                    annotation1.Active = true;
                }
            }
            else
                annotation1.Active = false;
        }

        /// <summary>
        /// In a report, statistics are filled only when the PrintStatistic setting is on. StartEdit
        /// and EndEdit bracket the three additions, and each one skips a series that is not active.
        /// </summary>
        public void FillStatistics()
        {
            if (whoI == whoIam.partOfReport)
                if (DorteRo.Properties.Settings.Default.PrintStatistic == false)
                    return;

            seriesStatistics.StartEdit();
            AddLine1();
            AddLine2();
            AddLine3();
            seriesStatistics.EndEdit();

        }
        
        /// <summary>
        /// Adds statistics for line1 with no comparison or classification data, labelled with the
        /// ticker.
        /// </summary>
        private void AddLine1()
        {
            if (!line1.Active)
                return;

            seriesStatistics.FillStatisticsInfoToSpread(topChart,
                line1,
                false,
                false,
                context,
                locationOfMouseInChart,
                null,
                null,
                null,
                null,
                null,
                KeyStatsCommonRequest.Frequency.none,
                null,
                null,
                null, null, false, null, context.ticker);
        }

        /// <summary>
        /// Adds statistics for line2 with the comparison code, the four classification indices
        /// filled by reference and the aggregate-compare flag, labelled with the comparison ticker.
        /// </summary>
        private void AddLine2()
        {
            if (!line2.Active)
                return;

            string dorveraSectorIndex = null;
            string dorveraMindIndex = null;
            string dorveraXIndIndex = null;
            string gSectorIndex = null;

            CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);
            bool itIsAgrCompare = CommonFunctions.ItIsAgrCompare(context, requestManager);

            seriesStatistics.FillStatisticsInfoToSpread(topChart,
                line2,
                itIsAgrCompare,
                false,
                context,
                locationOfMouseInChart,
                context.compareCode,
                dorveraSectorIndex,
                dorveraMindIndex,
                dorveraXIndIndex,
                gSectorIndex,
                KeyStatsCommonRequest.Frequency.none,
                null,
                null,
                null, null, false, null, context.compareTicker);
        }

        /// <summary>
        /// Adds statistics for the relative series line3 with no comparison data and an empty
        /// label.
        /// </summary>
        private void AddLine3()
        {
            if (!line3.Active)
                return;

            seriesStatistics.FillStatisticsInfoToSpread(topChart,
                line3,
                false,
                false,
                context,
                locationOfMouseInChart,
                null,
                null,
                null,
                null,
                null,
                KeyStatsCommonRequest.Frequency.none,
                null,
                null,
                null, null, false, null, string.Empty);
        }
        #endregion ToolbarEvents

        private void clipingToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uses the action's default main-chart limits for panel 1.
        /// </summary>
        private void clipingDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double min = action.mainChartMin;
            double max = action.mainChartMax;
            SetCliping(min, max, 1);
        }

        /// <summary>
        /// The dialog opens with the current limits. Its decimal values are applied only when the
        /// user presses OK.
        /// </summary>
        private void clipingCustomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChartClipMinMax frm = new ChartClipMinMax();
            frm.SetMinMax(panel1_mainChartMin, panel1_mainChartMax);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                SetCliping((double)frm.nmMin.Value, (double)frm.nmMax.Value, 1);
            }
        }
        
        /// <summary>
        /// Stores the limits in the panel1 fields whatever panelNumber is; panelNumber only goes to
        /// UpdateCurrentLimits. The axis is adjusted first, then the limits are recorded with an
        /// empty overlay description and saved for the action.
        /// </summary>
        public override void SetCliping(double minimum, double maximum, int panelNumber)
        {
            panel1_mainChartMin = minimum;
            panel1_mainChartMax = maximum;
            AjasMinMax();

            string stockOvlDescr = string.Empty;
            UpdateCurrentLimits(stockOvlDescr, context.ticker, panel1_mainChartMin, panel1_mainChartMax, panelNumber, action);
            SaveCurrentLimits(action);
        }

        /// <summary>
        /// Starts by putting the left axis on automatic, so the axis stays automatic when the
        /// ClipChartsRegionByMinMax setting is off, when the state key is not one of the three, or
        /// when the data fits the limits. The chart is invalidated in every case that gets past the
        /// setting check.
        /// </summary>
        private void AjasMinMax()
        {
            topChart.Axes.Left.Automatic = true;
            if (!DorteRo.Properties.Settings.Default.ClipChartsRegionByMinMax)
                return;

            if (action.initStateKey == "ReturnonTangibleEquity" || action.initStateKey == "PayoutRatio" || action.initStateKey == "EarningRetentionTTM")
            {
                //calculate current minimum and maximum
                double deltaMinimum = double.NaN;
                double deltaMaximum = double.NaN;

                for (int i = 0; i < topChart.Series.Count; i++)
                {
                    // The inner if/else has no braces, so the else pairs with the NaN check: the
                    // first active series sets both bounds and later active series widen them.
                    // With no active series, both stay NaN and nothing is clipped.
                    if (topChart.Series[i].Active)
                        if (double.IsNaN(deltaMinimum) && double.IsNaN(deltaMaximum))
                        {
                            deltaMinimum = topChart.Series[i].MinYValue();
                            deltaMaximum = topChart.Series[i].MaxYValue();
                        }
                        else
                        {
                            deltaMinimum = Math.Min(deltaMinimum, topChart.Series[i].MinYValue());
                            deltaMaximum = Math.Max(deltaMaximum, topChart.Series[i].MaxYValue());
                        }
                }
                if (!double.IsNaN(deltaMinimum) && !double.IsNaN(deltaMaximum))
                {
                    // Converts the data range to the units of the user limits: it removes the
                    // plotted offset on a non-linear scale and multiplies by 100 when the axis
                    // label format contains '%'. Example: 0.05 to 1.2 becomes 5 to 120.
                    if (GetScale() != TypeOfScale.isLinear)
                    {
                        deltaMinimum = deltaMinimum - commonDeltaPanelOne - standardDelta;
                        deltaMaximum = deltaMaximum - commonDeltaPanelOne - standardDelta;
                    }

                    if (topChart.Axes.Left.Labels.ValueFormat.IndexOf('%') != -1)
                    {
                        deltaMinimum = deltaMinimum * 100.0;
                        deltaMaximum = deltaMaximum * 100.0;
                    }

                    // Limits of 0 and 0 count as unset and leave the axis automatic.
                    if (panel1_mainChartMax != 0 || panel1_mainChartMin != 0)
                    {
                        // Each bound is clamped only if it goes past its limit. Example: data 5 to
                        // 120 with limits -10 to 50 gives 5 to 50. On a non-linear scale the
                        // offset is added back.
                        if ((deltaMaximum > panel1_mainChartMax) || (deltaMinimum < panel1_mainChartMin))
                        {
                            if (GetScale() != TypeOfScale.isLinear)
                            {
                                deltaMinimum = deltaMinimum < panel1_mainChartMin ? panel1_mainChartMin + commonDeltaPanelOne + standardDelta : deltaMinimum + commonDeltaPanelOne + standardDelta;
                                deltaMaximum = deltaMaximum > panel1_mainChartMax ? panel1_mainChartMax + commonDeltaPanelOne + standardDelta : deltaMaximum + commonDeltaPanelOne + standardDelta;
                            }
                            else
                            {
                                deltaMinimum = deltaMinimum < panel1_mainChartMin ? panel1_mainChartMin : deltaMinimum;
                                deltaMaximum = deltaMaximum > panel1_mainChartMax ? panel1_mainChartMax : deltaMaximum;
                            }

                            // These two keys divide by 100 to return to the fractions plotted on
                            // the percent axis: 5 to 50 becomes 0.05 to 0.5. PayoutRatio is
                            // applied unchanged.
                            if (action.initStateKey == "ReturnonTangibleEquity" || action.initStateKey == "EarningRetentionTTM")
                                topChart.Axes.Left.SetMinMax((deltaMinimum) / 100, (deltaMaximum) / 100);
                            else if (action.initStateKey == "PayoutRatio")
                                topChart.Axes.Left.SetMinMax(deltaMinimum, deltaMaximum);
                        }
                    }
                }
            }
            topChart.Invalidate();

        }

        private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // Repaints the chart, including its child controls, when the pointer leaves a toolbar
            // element.
            topChart.Invalidate(true);
        }
        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            topChart.Invalidate(true);
        }

        /// <summary>
        /// Refreshes drawing handles, then labels the last point of the ticker series (line4, else
        /// line1) and of the comparison series (line5, else line2). Each label uses that point's
        /// pixel position and brush colour, and a position stays -1 when neither series of a pair
        /// is active with points.
        /// </summary>
        private void topChart_AfterDraw(object sender, Graphics3D g)
        {
            lansaroDrawings.RefreshHandles();
            if (line1.Active || line4.Active || line2.Active || line5.Active)
            {
                string highestIdx = string.Empty;
                string secondIdx = string.Empty;
                Color sencHigtestColor = Color.Empty;
                Color secendColor = Color.Empty;
                int xPosHighest = -1;
                int yPosHighest = -1;
                int xPosSeconde = -1;
                int yPosSeconde = -1;
                if ((line4.Active) && line4.Count > 0)
                {
                    xPosHighest = line4.CalcXPos(line4.YValues.Count - 1);
                    yPosHighest = line4.CalcYPos(line4.YValues.Count - 1);
                    sencHigtestColor = line4.Brush.Color;
                    highestIdx = ": " + FormatValueByState(line4.ValueMarkText(line4.YValues.Count - 1), leftAxesIsPercent);
                }
                else if (line1.Active && line1.Count > 0)
                {
                    xPosHighest = line1.CalcXPos(line1.YValues.Count - 1);
                    yPosHighest = line1.CalcYPos(line1.YValues.Count - 1);
                    sencHigtestColor = line1.Brush.Color;
                    highestIdx = ": " + FormatValueByState(line1.ValueMarkText(line1.YValues.Count - 1), leftAxesIsPercent);
                }

                if (line5.Active && line5.Count > 0)
                {
                    xPosSeconde = line5.CalcXPos(line5.YValues.Count - 1);
                    yPosSeconde = line5.CalcYPos(line5.YValues.Count - 1);
                    secendColor = line5.Brush.Color;
                    secondIdx = ": " + FormatValueByState(line5.ValueMarkText(line5.YValues.Count - 1), leftAxesIsPercent);
                }
                else if (line2.Active && line2.Count > 0)
                {
                    xPosSeconde = line2.CalcXPos(line2.YValues.Count - 1);
                    yPosSeconde = line2.CalcYPos(line2.YValues.Count - 1);
                    secendColor = line2.Brush.Color;
                    secondIdx = ": " + FormatValueByState(line2.ValueMarkText(line2.YValues.Count - 1), leftAxesIsPercent);
                }

                // If both labels exist and lie less than 17 pixels apart vertically, the lower one
                // (larger y) is moved to 18 pixels below the other. Example: y 100 and 110 differ
                // by 10, so the second moves to 118.
                if (yPosHighest != -1 && yPosSeconde != -1)
                {
                    if (yPosSeconde >= yPosHighest)
                    {
                        if (yPosSeconde - yPosHighest < 17)
                            yPosSeconde = yPosHighest + 18;
                    }
                    else
                        if (yPosHighest - yPosSeconde < 17)
                            yPosHighest = yPosSeconde + 18;
                }

                string highestValueRepresent = context.ticker + highestIdx;
                string secondValueRepresent = string.Empty;
                // The comparison label uses the comparison ticker only for the "TKR" code;
                // otherwise it shows the code itself.
                if (context.compareCode == "TKR")
                    secondValueRepresent = context.compareTicker + secondIdx;
                else
                    secondValueRepresent = context.compareCode + secondIdx;

                // For EquityRiskPremium the ticker label reads "ERP" and the comparison label is
                // emptied.
                if (action.initStateKey == "EquityRiskPremium")
                {
                    highestValueRepresent = "ERP" + highestIdx;
                    secondValueRepresent = "";
                }

                CommonFunctions.DrawTickers(g, topChart.Chart, ToolbarsManager,
                highestValueRepresent, secondValueRepresent, sencHigtestColor, secendColor,
                xPosHighest, yPosHighest, xPosSeconde, yPosSeconde);

            }
        }

        private void topChart_MouseLeave(object sender, EventArgs e)
        {
            // Hides the header annotation when the pointer leaves the chart, since the mouse-move
            // handler no longer fires to hide it.
            annotation1.Active = false;
        }
    }
}
