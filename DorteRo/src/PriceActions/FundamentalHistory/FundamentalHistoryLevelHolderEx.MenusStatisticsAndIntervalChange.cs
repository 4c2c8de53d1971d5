/*
 * Runs the top chart's context menu, zoom and scale commands, mouse tracking, statistics filling,
 * the latest-value tags, and an interval-change panel bounded by two cursor tools. The
 * zoom-default and region handlers reset state, then call InitRequests with action.initStateKey
 * and DoDisplay to reload and redraw. FillStatistics wraps the per-series AddLine calls between
 * StartEdit and EndEdit on seriesStatistics. Most of these calls read "D" and "V" rows from
 * requestManager. topChart_AfterDraw picks one main series and one compare series by priority and
 * draws their last values. The interval cursors' change handlers act only while
 * intervalChangeIsDisplayed is true, and each move refreshes the table; the panel can be dragged
 * around topPanel through the spread's mouse events.
 */
using FarPoint.Win.Spread;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;
using DorteRo.commonManagement;
using Point = System.Drawing.Point;
using System.Linq.Expressions;
using System.Xml.Linq;

namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundamentalHistoryLevelHolderEx : BaseHolderControl
    {
        /// <summary>
        /// Uses CalculateDeltaFromLine to measure line1 to line10 and the two point series, and
        /// keeps the largest result in commonDeltaPanelOne. It then passes that one value, with
        /// standardDelta, to every line, point and candle update, so all series move by the same
        /// amount.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            commonDeltaPanelOne = 0;
            double currDelta1 = 0;
            double currDelta2 = 0;
            double currDelta = 0;
            double point_Y_delta = 0.0d;
            currDelta1 = CalculateDeltaFromLine(line1);
            currDelta2 = CalculateDeltaFromLine(line2);
            // This first Max overwrites the zero set above, so the result is below zero if every
            // series returns a negative delta. For example, deltas of 2, 5 and 3 leave
            // commonDeltaPanelOne at 5.
            commonDeltaPanelOne = Math.Max(currDelta1, currDelta2);

            currDelta = CalculateDeltaFromLine(line3);
            commonDeltaPanelOne = Math.Max(currDelta, commonDeltaPanelOne);
            currDelta = CalculateDeltaFromLine(line4);
            commonDeltaPanelOne = Math.Max(currDelta, commonDeltaPanelOne);
            currDelta = CalculateDeltaFromLine(line5);
            commonDeltaPanelOne = Math.Max(currDelta, commonDeltaPanelOne);
            currDelta = CalculateDeltaFromLine(line6);
            commonDeltaPanelOne = Math.Max(currDelta, commonDeltaPanelOne);
            currDelta = CalculateDeltaFromLine(line7);
            commonDeltaPanelOne = Math.Max(currDelta, commonDeltaPanelOne);
            currDelta = CalculateDeltaFromLine(line8);
            commonDeltaPanelOne = Math.Max(currDelta, commonDeltaPanelOne);
            currDelta = CalculateDeltaFromLine(line9);
            commonDeltaPanelOne = Math.Max(currDelta, commonDeltaPanelOne);
            currDelta = CalculateDeltaFromLine(line10);
            commonDeltaPanelOne = Math.Max(currDelta, commonDeltaPanelOne);

            // Point series are measured with the same helper as the lines and take part in the
            // same maximum.
            point_Y_delta = CalculateDeltaFromLine(points1);
            commonDeltaPanelOne = Math.Max(point_Y_delta, commonDeltaPanelOne);
            point_Y_delta = CalculateDeltaFromLine(points2);
            commonDeltaPanelOne = Math.Max(point_Y_delta, commonDeltaPanelOne);

            // UPDATE LINES

            UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line2, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line3, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line4, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line5, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line6, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line7, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line8, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line9, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line10, commonDeltaPanelOne, standardDelta);

            UpdatePointsByDelta(points1, commonDeltaPanelOne, standardDelta);
            UpdatePointsByDelta(points2, commonDeltaPanelOne, standardDelta);
            // The four candle series are never measured above, but they are still shifted by the
            // common delta.
            UpdateCandleByDelta(candle1, commonDeltaPanelOne, standardDelta);
            UpdateCandleByDelta(candle2, commonDeltaPanelOne, standardDelta);
            UpdateCandleByDelta(candle3, commonDeltaPanelOne, standardDelta);
            UpdateCandleByDelta(candle4, commonDeltaPanelOne, standardDelta);
        }

        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Drawings are saved as a description and cleared before the scale changes, then
            // rebuilt from that description once the new scale is set.
            string description = lansaroDrawings.GetDescription();
            lansaroDrawings.ClearDrawings();
            // Any scale other than linear switches back to linear. The menu caption always names
            // the mode that the next click will apply.
            if (GetScale() == TypeOfScale.isLinear)
            {
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false);
                scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false);
                scaleToolStripMenuItem.Text = "Log Scale";
            }
            lansaroDrawings.RestoreFromDescription(description);
        }

        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Across the three zoom handlers, the item just chosen is disabled and the other two
            // are enabled, so the same direction cannot be applied twice in a row from the menu.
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
            // The holder zoom state is reset before the default direction is set. Requests are
            // then rebuilt from the initial state key and redrawn, so the chart shows the full
            // range again.
            InitAllHolderZoomState();
            SetZoomDirection(Magnify.Default, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();
            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = true;
            zoomDefaultToolStripMenuItem.Enabled = false;
        }

        protected override void UpdateCurrentRegion(EventArgs e)
        {
            // The region is recomputed from the event first, because the request reload and redraw
            // that follow depend on it.
            CalculateCurrentRegion(e, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();
        }

        private void InitDataByZoom()
        {
            try
            {
                // Runs when the chart is zoomed, or when the whole region is selected, even at
                // default zoom.
                if (magnifyState != Magnify.Default || currentRegion == ClickedRegion.all)
                {
                    // The zoom bounds are kept as chart double values and are converted to
                    // DateTime for the request manager.
                    DateTime minDate = Steema.TeeChart.Utils.DateTime(magnifyBeginDate);
                    DateTime maxDate = Steema.TeeChart.Utils.DateTime(magnifyEndDate);

                    // Four calls cover each pairing of keyFirstPart or consensusName with the
                    // "tkrFakeCell" or "cmpFakeCell" cell names.
                    bool tkrDataCleared = requestManager.ClearDataByMinMaxDate(minDate, maxDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
                    bool cmpDataCleared = requestManager.ClearDataByMinMaxDate(minDate, maxDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
                    bool tkrConsensusCleared = requestManager.ClearDataByMinMaxDate(minDate, maxDate, keyFirstPart, consensusName, "tkrFakeCell");
                    bool cmpConsensusCleared = requestManager.ClearDataByMinMaxDate(minDate, maxDate, keyFirstPart, consensusName, "cmpFakeCell");

                    // Only when all four calls return false does the zoom fall back to default.
                    if (!tkrDataCleared && !cmpDataCleared && !tkrConsensusCleared && !cmpConsensusCleared)
                    {
                        SetZoomDirection(Magnify.Default, topChart);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user in a message box and is not passed on to the
                // caller.
                MessageBox.Show(ex.ToString());
            }
        }

        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            contextMenuStripChart.Opacity = 100;
            contextMenuStripChart.DropShadowEnabled = false;
            // Every item is made visible on mouse down. contextMenuStripChart_Opening then hides
            // items according to the chart and holder state.
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                contextMenuStripChart.Items[i].Visible = true;
            }
        }
        private void displayShortContMenu(ShortMenu shortMenu, TChart chart, ToolBase tool)
        {
            // Positioning and showing the short menu for the given chart and tool is left entirely
            // to the shared helper.
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }

        private void moreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMore(sender, e);
        }

        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The header menu item controls both the chart header and rightLabel, so they are
            // always shown or hidden together.
            topChart.Header.Visible = headerToolStripMenuItem.Checked;
            rightLabel.Visible = headerToolStripMenuItem.Checked;
        }

        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Legend.Visible = legendToolStripMenuItem.Checked;
        }

        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Checked gives a 90-degree bottom label angle and unchecked gives 0. The Opening
            // handler reads the angle back to set the check mark.
            topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
        }

        private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
        {
            // These items follow topChart's visibility. The loop below runs later, so for the
            // captions it matches (for example "Display Data") it decides the final visibility.
            displayDataToolStripMenuItem.Visible = this.topChart.Visible;
            zoomToolStripMenuItem.Visible = this.topChart.Visible;
            scaleToolStripMenuItem.Visible = this.topChart.Visible;
            toolStripSeparator1.Visible = this.topChart.Visible;
            legendToolStripMenuItem.Visible = this.topChart.Visible;
            bottomLegend90ToolStripMenuItem.Visible = this.topChart.Visible;
            // If the toolbars are hidden the menu is cancelled, after the visibility changes above
            // have already been applied.
            if (!ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }
            var cms = sender as ContextMenuStrip;
            if (cms != null)
            {
                CommonFunctions.CorrectDropDownDirection(cms);
            }
            // Hide "Display Information Table" list item in report
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                // Items are matched by their caption text, so renaming "View", "More...", "Display
                // Data" or "Zoom" changes which rules apply to them.
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    // "View" appears only in a report. Its first three drop-down items are synced,
                    // in order, with header visibility, legend visibility and a 90-degree bottom
                    // label angle, and the three separators are hidden.
                    contextMenuStripChart.Items[i].Visible = whoI == whoIam.partOfReport;
                    if (whoI == whoIam.partOfReport)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = topChart.Header.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = topChart.Legend.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = topChart.Axes.Bottom.Labels.Angle == 90;
                        contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
                    }
                }

                else if (contextMenuStripChart.Items[i].Text == "More..." || contextMenuStripChart.Items[i].Text == "Display Data")
                {
                    ToolStripMenuItem c = (ToolStripMenuItem)contextMenuStripChart.Items[i];
                    // More and Display Data are hidden both in a report and in a custom view at
                    // design time.
                    c.Visible = !(whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomViewOnDesignTime);
                }

                else if (contextMenuStripChart.Items[i].Text == "Zoom")
                {
                    ToolStripMenuItem c = (ToolStripMenuItem)contextMenuStripChart.Items[i];
                    // Zoom is hidden only in a report.
                    c.Visible = !(whoI == whoIam.partOfReport);
                }
            }
        }

        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The stored location is also passed to FillStatisticsInfoToSpread by each AddLine
            // method.
            locationOfMouseInChart = e.Location;
            // The annotation shows only while the pointer is over the header and
            // stockOvlDescription is set. Any other position hides it.
            if (topChart.Header.ShapeBounds.Contains(locationOfMouseInChart) && stockOvlDescription != null)
            {
                // Placement happens only when the annotation becomes active, so moving inside the
                // header does not reposition it.
                if (!annotation1.Active)
                {
                    Graphics3D g = topChart.Graphics3D;
                    // The width of the annotation's second line is used for centering, so Lines
                    // must hold at least two entries.
                    SizeF size = g.MeasureString(annotation1.Shape.Font, annotation1.Shape.Lines[1]);

                    annotation1.Top = topChart.Header.Top;
                    // For example, a chart width of 600 and a text width of 200 give (600 - 200 +
                    // 10) / 2 = 205. A negative result is clamped to 0 on the next line.
                    int left = (topChart.Width - (int)size.Width + 10) / 2;
                    annotation1.Left = left >= 0 ? left : 0;

                    annotation1.Active = true;
                }
            }
            else
            {
                annotation1.Active = false;
            }
        }

        private void AddLine1()
        {
            if (line1.Active)
            {
                DataRow[] rowsTableD = null;
                DataRow[] rowsTableV = null;
                // Rows for "tkrFakeCell" are read under the "D" and "V" selectors and adjusted
                // through CorrectByRealData with line1, before they reach the spread as monthly
                // statistics for context.ticker.
                rowsTableD = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
                rowsTableV = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");
                CommonFunctions.CorrectByRealData(line1, ref rowsTableD, ref rowsTableV);
                seriesStatistics.FillStatisticsInfoToSpread(topChart, line1, false, false, context, locationOfMouseInChart,
                    null, null, null, null, null, KeyStatsCommonRequest.Frequency.monthly, null, null, rowsTableD, rowsTableV, false, null, context.ticker);
            }
        }

        private void AddLine2()
        {
            if (line2.Active)
            {
                string dorveraSectorIndex = null;
                string dorveraMindIndex = null;
                string dorveraXIndIndex = null;
                string gSectorIndex = null;

                // The four classification indexes start as null and are filled through ref
                // parameters. They are passed on to the spread with compareCode.
                CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);

                bool itIsAgrCompare = CommonFunctions.ItIsAgrCompare(context, requestManager);

                DataRow[] rowsTableD = null;
                DataRow[] rowsTableV = null;
                // Compare rows come from "cmpFakeCell". Unlike line1, they are passed on with no
                // CorrectByRealData step.
                rowsTableD = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "D");
                rowsTableV = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "V");

                seriesStatistics.FillStatisticsInfoToSpread(topChart, line2, itIsAgrCompare, false, context, locationOfMouseInChart,
                    context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, KeyStatsCommonRequest.Frequency.monthly, null, null, rowsTableD, rowsTableV, false, null, context.compareTicker);
            }
        }

        private void AddLine3()
        {
            // Virtual
            if (!line3.Active)
                return;
            // This series gets no rows, frequency none and an empty ticker, so its statistics come
            // only from the series itself.
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line3, false, false, context, locationOfMouseInChart,
                null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
        }

        private void AddLine6()
        {
            // PriceGrowthLine
            if (!line6.Active)
                return;
            DataRow[] rowsTableD = null;
            DataRow[] rowsTableV = null;
            rowsTableD = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
            rowsTableV = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");
            // Rows are corrected only when the bottom state is not absolute and the growth button
            // is not in its default state. Otherwise the raw rows are passed on.
            if (holderBottomState != HolderBottomState.hsAbsolute && absoluteGrowthButtonState != ViewButtonState.hv_default)
            {
                CommonFunctions.CorrectByRealData(line6, ref rowsTableD, ref rowsTableV);
            }
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line6, false, false, context, locationOfMouseInChart,
                null, null, null, null, null, KeyStatsCommonRequest.Frequency.monthly, null, null, rowsTableD, rowsTableV, false, null, context.ticker);
        }

        private void AddLine9()
        {
            // PriceGrowthLine for comparison
            if (!line9.Active)
                return;

            string dorveraSectorIndex = null;
            string dorveraMindIndex = null;
            string dorveraXIndIndex = null;
            string gSectorIndex = null;

            // Same compare inputs as AddLine2, plus the conditional row correction used by
            // AddLine6.
            CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);

            bool itIsAgrCompare = CommonFunctions.ItIsAgrCompare(context, requestManager);

            DataRow[] rowsTableD = null;
            DataRow[] rowsTableV = null;
            rowsTableD = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "D");
            rowsTableV = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "V");

            if (holderBottomState != HolderBottomState.hsAbsolute && absoluteGrowthButtonState != ViewButtonState.hv_default)
            {
                CommonFunctions.CorrectByRealData(line9, ref rowsTableD, ref rowsTableV);
            }

            seriesStatistics.FillStatisticsInfoToSpread(topChart, line9, itIsAgrCompare, false, context, locationOfMouseInChart,
                context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, KeyStatsCommonRequest.Frequency.monthly, null, null, rowsTableD, rowsTableV, false, null, context.compareTicker);
        }

        /// <summary>
        /// Refreshes the statistics spread for line1, line2, line3, line6 and line9. The other
        /// lines get no statistics here.
        /// </summary>
        public void FillStatistics()
        {
            // Check statistics setting in Report.
            if (whoI == whoIam.partOfReport && !Settings.Default.PrintStatistic)
                return;

            // StartEdit and EndEdit bracket every AddLine call, so each fill runs inside one edit
            // session. Inactive series are skipped by their own AddLine method.
            seriesStatistics.StartEdit();
            AddLine1();
            AddLine2();
            AddLine3();
            AddLine6();
            AddLine9();

            seriesStatistics.EndEdit();
        }
        private void ToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            // The whole chart, child controls included, is invalidated so it repaints after the
            // pointer leaves a toolbar element.
            topChart.Invalidate(true);
        }

        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // The chart is repainted after the menu closes.
            topChart.Invalidate(true);
        }

        private void topChart_AfterDraw(object sender, Graphics3D g)
        {
            // Drawing handles are refreshed on every paint, before the tags are drawn.
            lansaroDrawings.RefreshHandles();

            // Add tickers to topChart
            if (line1.Active || line4.Active || line2.Active || line5.Active || line6.Active || line7.Active || line9.Active || line10.Active)
            {
                string mainValueText = string.Empty;
                string compareValueText = string.Empty;
                Color color1 = Color.Empty;
                Color color2 = Color.Empty;

                // xPos and xPos_1 receive the X pixel from CalcXPos, and yPos and yPos_1 receive
                // the Y pixel from CalcYPos. The value -1 marks a tag that has no active,
                // non-empty series behind it.
                int xPos = -1;
                int yPos = -1;
                int xPos_1 = -1;
                int yPos_1 = -1;

                // Each tag takes its pixel position, color and text from the last point, at index
                // YValues.Count - 1.
                if (line4.Active && line4.Count > 0)
                {
                    xPos = line4.CalcXPos(line4.YValues.Count - 1);
                    yPos = line4.CalcYPos(line4.YValues.Count - 1);
                    color1 = line4.Brush.Color;
                    mainValueText = ": " + FormatValueByState(line4.YValues[line4.YValues.Count - 1]);
                }
                else if (line1.Active && line1.Count > 0)
                {
                    xPos = line1.CalcXPos(line1.YValues.Count - 1);
                    yPos = line1.CalcYPos(line1.YValues.Count - 1);
                    color1 = line1.Brush.Color;
                    mainValueText = ": " + FormatValueByState(line1.YValues[line1.YValues.Count - 1]);
                }

                // This block runs after the line4/line1 block, so an active, non-empty line7 or
                // line6 replaces their position, color and text.
                if (line7.Active && line7.Count > 0)
                {
                    xPos = line7.CalcXPos(line7.YValues.Count - 1);
                    yPos = line7.CalcYPos(line7.YValues.Count - 1);
                    color1 = line7.Brush.Color;
                    // Growth-type series are formatted as percent (true), while line4, line1,
                    // line10 and line9 use the default formatting.
                    mainValueText = ": " + FormatValueByState(line7.YValues[line7.YValues.Count - 1], true);
                }
                else if (line6.Active && line6.Count > 0)
                {
                    xPos = line6.CalcXPos(line6.YValues.Count - 1);
                    yPos = line6.CalcYPos(line6.YValues.Count - 1);
                    color1 = line6.Brush.Color;
                    mainValueText = ": " + FormatValueByState(line6.YValues[line6.YValues.Count - 1], true);
                }

                // The compare tag uses the same override pattern: line10 or line9 below replaces
                // line5 or line2.
                if (line5.Active && line5.Count > 0)
                {
                    xPos_1 = line5.CalcXPos(line5.YValues.Count - 1);
                    yPos_1 = line5.CalcYPos(line5.YValues.Count - 1);
                    color2 = line5.Brush.Color;
                    compareValueText = ": " + FormatValueByState(line5.YValues[line5.YValues.Count - 1], true);
                }
                else if (line2.Active && line2.Count > 0)
                {
                    xPos_1 = line2.CalcXPos(line2.YValues.Count - 1);
                    yPos_1 = line2.CalcYPos(line2.YValues.Count - 1);
                    color2 = line2.Brush.Color;
                    compareValueText = ": " + FormatValueByState(line2.YValues[line2.YValues.Count - 1], true);
                }

                // Because it runs last, an active, non-empty line10 or line9 decides the compare
                // tag.
                if (line10.Active && line10.Count > 0)
                {
                    xPos_1 = line10.CalcXPos(line10.YValues.Count - 1);
                    yPos_1 = line10.CalcYPos(line10.YValues.Count - 1);
                    color2 = line10.Brush.Color;
                    compareValueText = ": " + FormatValueByState(line10.YValues[line10.YValues.Count - 1]);
                }
                else if (line9.Active && line9.Count > 0)
                {
                    xPos_1 = line9.CalcXPos(line9.YValues.Count - 1);
                    yPos_1 = line9.CalcYPos(line9.YValues.Count - 1);
                    color2 = line9.Brush.Color;
                    compareValueText = ": " + FormatValueByState(line9.YValues[line9.YValues.Count - 1]);
                }

                if (yPos != -1 && yPos_1 != -1)
                {
                    // Two latest-value tags whose Y pixels are less than 17 apart would overlap,
                    // so the lower one is pushed 18 pixels below the other. For example, yPos =
                    // 100 and yPos_1 = 110 gives yPos_1 = 118. The test runs only when both tags
                    // have a position, since -1 means no tag.
                    if (yPos_1 >= yPos && yPos_1 - yPos < 17)
                    {
                        yPos_1 = yPos + 18;
                    }
                    else if (yPos_1 < yPos && yPos - yPos_1 < 17)
                    {
                        yPos = yPos_1 + 18;
                    }
                }

                string tkr = context.ticker + mainValueText;
                string comp = string.Empty;
                // When compareCode equals "TKR" the label uses compareTicker. Otherwise it shows
                // the code itself. The compare label is built even when no compare tag has a
                // position.
                if (context.compareCode == "TKR")
                {
                    comp = context.compareTicker + compareValueText;
                }
                else
                {
                    comp = context.compareCode + compareValueText;
                }

                // Tags with no series keep -1 coordinates, and the labels and both colors are
                // passed along with them.
                CommonFunctions.DrawTickers(g, topChart.Chart, ToolbarsManager, tkr, comp, color1, color2, xPos, yPos, xPos_1, yPos_1);
            }
        }

        private void topChart_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the chart always hides the header annotation.
            annotation1.Active = false;
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing hides the panel and both interval cursors and clears intervalChangeView.
            ClearIntervalChange();
            intervalChangeView = false;
        }
        private void displayIntervalChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Data-display mode is switched off and its cursor disabled before the interval view
            // is built. A non-default zoom is frozen rather than reset.
            intervalChangeView = true;
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                cursorTool1.Active = dataIsDisplayed;
                InitTitles();
            }
            if (magnifyState != Magnify.Default)
            {
                SetZoomDirection(Magnify.Freeze, topChart);
            }

            InitIntervalChangeView(sender, e);
        }

        private void ClearIntervalChange()
        {
            intervalChangeIsDisplayed = false;
            cursorToolIntervalRight.Active = false;
            cursorToolIntervalLeft.Active = false;
            panelIntervalChange.Visible = false;
            panelIntervalChange.SendToBack();
        }

        private void InitIntervalChangeView(object sender, EventArgs e)
        {
            // The view flag is set before DoDisplay, so the redraw already runs in interval-change
            // mode.
            intervalChangeView = true;
            // Refresh chart til datetime in series appear
            DoDisplay();
            // On a context refresh, these keep the cursor positions read after the redraw, and
            // they are written back further down.
            double maxIntervalRightDate = cursorToolIntervalRight.XValue;
            double minIntervalLeftDate = cursorToolIntervalLeft.XValue;

            // Outside a context refresh, the cursors are activated and reset from line1's x range.
            // For example, min 100 and max 200 put the right cursor at 200 and the left cursor at
            // 150.
            if (!itisRefreshByContext)
            {
                cursorToolIntervalRight.Active = true;
                cursorToolIntervalLeft.Active = true;

                maxIntervalRightDate = line1.MaxXValue();
                cursorToolIntervalRight.XValue = maxIntervalRightDate;

                minIntervalLeftDate = line1.MinXValue() + (line1.MaxXValue() - line1.MinXValue()) / 2;
                cursorToolIntervalLeft.XValue = minIntervalLeftDate;
            }

            // The panel is centred horizontally and placed at the bottom of the chart, the same
            // placement TechnicalLevelHolder_Resize uses.
            panelIntervalChange.Left = this.topChart.Width / 2 - this.panelIntervalChange.Width / 2;
            panelIntervalChange.Top = this.topChart.Height - this.panelIntervalChange.Height;
            panelIntervalChange.BringToFront();
            panelIntervalChange.Visible = true;
            // The displayed flag is set before the cursor values are written again. The cursor
            // change handlers do nothing while this flag is false.
            intervalChangeIsDisplayed = true;

            cursorToolIntervalRight.XValue = maxIntervalRightDate;
            cursorToolIntervalLeft.XValue = minIntervalLeftDate;

            // The table is filled last, from the final cursor positions.
            FillIntervalChangeTable();
        }

        private void cursorToolIntervalRight_Change(object sender, CursorChangeEventArgs e)
        {
            if (intervalChangeIsDisplayed)
            {
                // Keeps the right cursor after the left one. With Minimum 0, Increment 10 and the
                // left cursor at 50, a move to 40 pushes the left cursor to 30. A move to 5 clamps
                // the right cursor to 10, and a move to 70 is kept. A value exactly equal to
                // Minimum + Increment falls into the last branch.
                if (e.XValue > topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment &&
                            e.XValue <= cursorToolIntervalLeft.XValue)
                {
                    cursorToolIntervalLeft.XValue = e.XValue - topChart.Axes.Bottom.Increment;
                }
                else if (e.XValue < topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment)
                {
                    cursorToolIntervalRight.XValue = topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment;
                }
                else
                {
                    cursorToolIntervalRight.XValue = e.XValue;
                }
                // The table is refilled after every accepted or corrected move.
                FillIntervalChangeTable();
            }
        }

        private void cursorToolIntervalLeft_Change(object sender, CursorChangeEventArgs e)
        {
            if (intervalChangeIsDisplayed)
            {
                // Mirror of the right-cursor rule, using Maximum. With Maximum 200, Increment 10
                // and the right cursor at 120, a move to 130 pushes the right cursor to 140. A
                // move to 195 clamps the left cursor to 190, and a move to 100 is kept.
                if (e.XValue < topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment &&
                            e.XValue >= cursorToolIntervalRight.XValue)
                {
                    cursorToolIntervalRight.XValue = e.XValue + topChart.Axes.Bottom.Increment;
                }
                else if (e.XValue > topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment)
                {
                    cursorToolIntervalLeft.XValue = topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment;
                }
                else
                {
                    cursorToolIntervalLeft.XValue = e.XValue;
                }
                FillIntervalChangeTable();
            }
        }

        public void TechnicalLevelHolder_Resize(object sender, EventArgs e)
        {
            // Resizing recentres the panel at the bottom of the chart, which discards any position
            // set by dragging.
            panelIntervalChange.Left = this.topChart.Width / 2 - this.panelIntervalChange.Width / 2;
            panelIntervalChange.Top = this.topChart.Height - this.panelIntervalChange.Height;
        }

        //  >>  Event changes panel location within chart
        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            // Both the start and later cursor points are converted from spread coordinates through
            // screen to topPanel client coordinates, so their difference is the drag offset. The
            // panel's position when the drag begins is also stored.
            dragingPanel = true;
            cursorPositionStart = topPanel.PointToClient(fpSpreadDelta.PointToScreen(new Point(e.X, e.Y)));
            dragPositionStart = new Point(panelIntervalChange.Left, panelIntervalChange.Top);
        }

        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragingPanel)
            {
                cursorPositionEnd = topPanel.PointToClient(fpSpreadDelta.PointToScreen(new Point(e.X, e.Y)));
                // Layout is suspended so that Left and Top change together before a single layout
                // pass.
                panelIntervalChange.SuspendLayout();
                // New position = start position + cursor offset. For example, Left 50 with the
                // cursor moving from 100 to 70 gives 20, and a move to 20 gives -30, which is
                // clamped to 0. Only the left edge limits x.
                int x = dragPositionStart.X + cursorPositionEnd.X - cursorPositionStart.X;
                if (x > 0)
                {
                    panelIntervalChange.Left = x;
                }
                else
                {
                    panelIntervalChange.Left = 0;
                }
                int y = dragPositionStart.Y + cursorPositionEnd.Y - cursorPositionStart.Y;
                // y is kept between 0 and topPanel.Height minus the panel height, so the panel
                // stays vertically inside topPanel.
                if (y < topPanel.Height - panelIntervalChange.Height)
                {
                    if (y > 0)
                    {
                        panelIntervalChange.Top = y;
                    }
                    else
                    {
                        panelIntervalChange.Top = 0;
                    }
                }
                else
                {
                    panelIntervalChange.Top = topPanel.Height - panelIntervalChange.Height;
                }
                panelIntervalChange.ResumeLayout(true);
            }
        }

        private void fpSpread1_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag, and later mouse moves no longer move the panel.
            dragingPanel = false;
        }
    }
}
