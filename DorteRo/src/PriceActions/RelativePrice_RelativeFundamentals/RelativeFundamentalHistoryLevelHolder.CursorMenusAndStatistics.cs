/*
 * Drives the top chart's cursor readout, its context menu and its series statistics panel. When
 * the cursor moves, the nearest point of each active series is found, the matching series title is
 * rewritten with that value and date, and the event is passed on to customHolder if one is set.
 * CalculateCommonDeltaAndShiftAllUp and ShiftAllDownByCommonDelta hand every series to
 * UpdateLineByDelta with a shared offset pair, and FormatValueByState takes that offset back out
 * of displayed values whenever the scale is not linear. Menu handlers switch scale, zoom, header,
 * legend and label angle. FillStatistics sends each active series to seriesStatistics between
 * StartEdit and EndEdit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.VisualBasic;


using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using DorteRo.Properties;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using DorteRo.BaseControls;

using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
    public partial class RelativeFundamentalHistoryLevelHolder : BaseHolderControl
    {
        private enum RelativeTopState
        {
            hrvAbsolute, 
            hrvRelative, 
            hrvBenchmark
        }

		private void cursorTool1_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            // Nothing is read from the series until data has been displayed, so cursor moves on an
            // empty chart are ignored.
            if (dataIsDisplayed)
            {
                // Starts at -1, the value each check below treats as no point found.
                int nearestPointIndex = -1;

                // Series are handled in three groups (line7/line1/line4, line8/line2/line10,
                // line9/line3/line11). The price series gets its own title, and the other two
                // share one title.
                if (line7.Active)
                {
                    nearestPointIndex = CommonFunctions.NearestPoint(line7, e.x, e.y);
                    // The title shows the value through FormatValueByState and the X value as a
                    // date in MM/dd/yy form. The X value is first turned into text by
                    // Utils.DateTimeToStr and then parsed back with Convert.ToDateTime.
                    if (nearestPointIndex > -1)
                        line7.Title = "Price: " + FormatValueByState(line7.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line7.XValues[nearestPointIndex])).ToString("MM/dd/yy");
                }
                if (line1.Active)
                {
                    nearestPointIndex = CommonFunctions.NearestPoint(line1, e.x, e.y);
                    if (nearestPointIndex > -1)
                        line1.Title = action.title + ": " + FormatValueByState(line1.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[nearestPointIndex])).ToString("MM/dd/yy");
                }
                // When line4 is active its reading is written into line1.Title, and because this
                // block runs after line1's, it replaces line1's own reading. Here the test is > 0,
                // so a nearest index of 0 leaves the title unchanged.
                if (line4.Active)
                {
                    nearestPointIndex = CommonFunctions.NearestPoint(line4, e.x, e.y);
                    if (nearestPointIndex > 0)
                        line1.Title = action.title + ": " + FormatValueByState(line4.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line4.XValues[nearestPointIndex])).ToString("MM/dd/yy");
                }


                if (line8.Active)
                {
                    nearestPointIndex = CommonFunctions.NearestPoint(line8, e.x, e.y);
                    if (nearestPointIndex > -1)
                        line8.Title = "Price: " + FormatValueByState(line8.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line8.XValues[nearestPointIndex])).ToString("MM/dd/yy");
                }
                if (line2.Active)
                {
                    nearestPointIndex = CommonFunctions.NearestPoint(line2, e.x, e.y);
                    if (nearestPointIndex > -1)
                        line2.Title = action.title + ": " + FormatValueByState(line2.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line2.XValues[nearestPointIndex])).ToString("MM/dd/yy");
                }
                // Same pattern as line4: line10's reading goes into line2.Title and replaces
                // line2's own, and index 0 is not written.
                if (line10.Active)
                {
                    nearestPointIndex = CommonFunctions.NearestPoint(line10, e.x, e.y);
                    if (nearestPointIndex > 0)
                        line2.Title = action.title + ": " + FormatValueByState(line10.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line10.XValues[nearestPointIndex])).ToString("MM/dd/yy");
                }


                if (line9.Active)
                {
                    nearestPointIndex = CommonFunctions.NearestPoint(line9, e.x, e.y);
                    if (nearestPointIndex > -1)
                        line9.Title = "Price: " + FormatValueByState(line9.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line9.XValues[nearestPointIndex])).ToString("MM/dd/yy");
                }
                if (line3.Active)
                {
                    nearestPointIndex = CommonFunctions.NearestPoint(line3, e.x, e.y);
                    if (nearestPointIndex > -1)
                        line3.Title = action.title + ": " + FormatValueByState(line3.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line3.XValues[nearestPointIndex])).ToString("MM/dd/yy");
                }

                // Same pattern again: line11's reading goes into line3.Title and replaces line3's
                // own, and index 0 is not written.
                if (line11.Active)
                {
                    nearestPointIndex = CommonFunctions.NearestPoint(line11, e.x, e.y);
                    if (nearestPointIndex > 0)
                        line3.Title = action.title + ": " + FormatValueByState(line11.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line11.XValues[nearestPointIndex])).ToString("MM/dd/yy");
                }

                // The event is passed on only when the sender is a CursorTool, and the pass-on
                // uses null as its sender.
                if (customHolder != null && sender is CursorTool)
                {
                    SetLegendsWidth();
                    try
                    {
                        // itIsInitiatorOfUpdateCursor is true only while customHolder.CursorChange
                        // runs, and the finally block clears it even if that call throws.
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

        private string FormatValueByState(string value)
        {
            double newValue = Convert.ToDouble(value);
            if (GetScale() != TypeOfScale.isLinear)
                newValue -= commonDeltaPanelOne + standardDelta;
            // "#0.#0" rounds to two decimals and keeps at least one digit before the point, so 0.5
            // becomes "0.50".
            return newValue.ToString("#0.#0");
        }

        /// <summary>
        /// Passes all nine series the negated pair, so it reverses
        /// CalculateCommonDeltaAndShiftAllUp only while commonDeltaPanelOne still holds the value
        /// that method set.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            UpdateLineByDelta(line1, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line2, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line3, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line4, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line7, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line8, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line9, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line10, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line11, -commonDeltaPanelOne, -standardDelta);
            // Zeroing the field makes a second call a no-op for that part of the offset and makes
            // FormatValueByState stop subtracting it. standardDelta is left as it is.
            commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// Takes the largest CalculateDeltaFromLine result over all nine series, then applies that
        /// one value to every series so they keep the same spacing between them. Example: deltas of
        /// 2, 5 and 3 give commonDeltaPanelOne = 5 for every line.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            double delta1, delta2, delta3, delta;

            // Cleared before any per-series delta is computed, so the previous offset is not
            // present while CalculateDeltaFromLine runs.
            commonDeltaPanelOne = 0;

            delta1 = CalculateDeltaFromLine(line1);
            delta2 = CalculateDeltaFromLine(line2);
            commonDeltaPanelOne = Math.Max(delta1, delta2);
            delta3 = CalculateDeltaFromLine(line3);
            commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
            delta = CalculateDeltaFromLine(line4);
            commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
            delta = CalculateDeltaFromLine(line7);
            commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
            delta = CalculateDeltaFromLine(line8);
            commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
            delta = CalculateDeltaFromLine(line9);
            commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
            delta = CalculateDeltaFromLine(line10);
            commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
            delta = CalculateDeltaFromLine(line11);
            commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);

            UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line2, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line3, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line4, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line7, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line8, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line9, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line10, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line11, commonDeltaPanelOne, standardDelta);
        }

		/// <summary>
		/// Drawings are saved as a description and cleared before the scale changes, then rebuilt
		/// from that description afterwards, so they are placed against the new scale.
		/// </summary>
		private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string theObjectsDescription = lansaroDrawings.GetDescription();
            lansaroDrawings.ClearDrawings();

            if (GetScale() == TypeOfScale.isLinear)
            {
            	SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                // The menu text always names the scale the next click will switch to.
                scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                scaleToolStripMenuItem.Text = "Log Scale";
            }

            lansaroDrawings.RestoreFromDescription(theObjectsDescription);
        }


        /// <summary>
        /// Each zoom item is disabled while its own mode is current, and the other two stay
        /// available.
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
		{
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
        
        /// <summary>
        /// Resets the holder's zoom state, requests the data again with the action's init key and
        /// redraws it, so the default view is rebuilt from fresh data.
        /// </summary>
        private void zoomDefaultToolStripMenuItem_Click(object sender, EventArgs e)
		{
            InitAllHolderZoomState();
            SetZoomDirection(Magnify.Default, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();

            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = true;
            zoomDefaultToolStripMenuItem.Enabled = false;
		}

        /// <summary>
        /// The region chosen on topChart changes which data is requested, so requests are rebuilt
        /// and the chart is redrawn.
        /// </summary>
        protected override void UpdateCurrentRegion(EventArgs e)
        {
            CalculateCurrentRegion(e, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();
        }

        /// <summary>
        /// Runs only when zoomed, or when the whole region is selected. It trims stored data to the
        /// magnify date range for six key combinations: PriceClose, keyFirstPart and consensusName,
        /// each with the tkr and cmp cells.
        /// </summary>
        private void InitDataByZoom()
        {
            try
            {
                if (magnifyState != Magnify.Default || currentRegion == ClickedRegion.all)
                {
                    DateTime MinDate = Utils.DateTime(magnifyBeginDate);
                    DateTime MaxDate = Utils.DateTime(magnifyEndDate);

                    bool resContribution = requestManager.ClearDataByMinMaxDate(MinDate, MaxDate, keyFirstPart, "PriceClose", "tkrFakeCell");
                    bool resCompare = requestManager.ClearDataByMinMaxDate(MinDate, MaxDate, keyFirstPart, "PriceClose", "cmpFakeCell");
                    bool resContributionPhant = requestManager.ClearDataByMinMaxDate(MinDate, MaxDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
                    bool resComparePhant = requestManager.ClearDataByMinMaxDate(MinDate, MaxDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
                    bool resContributonConscencus = requestManager.ClearDataByMinMaxDate(MinDate, MaxDate, keyFirstPart, consensusName, "tkrFakeCell");
                    bool resCompareConscencus = requestManager.ClearDataByMinMaxDate(MinDate, MaxDate, keyFirstPart, consensusName, "cmpFakeCell");

                    // Only if every one of the six trims reports false does the chart fall back to
                    // the default zoom.
                    if(!resContribution && !resCompare && !resContributionPhant && !resComparePhant && !resContributonConscencus && !resCompareConscencus)
                        SetZoomDirection(Magnify.Default, topChart);
                }
            }
            catch (Exception exc)
            {
                // Any exception is shown to the user in full and not rethrown.
                MessageBox.Show(exc.ToString());
            }
        }
        
		/// <summary>
		/// Makes every menu item visible again, because contextMenuStripChart_Opening hides items
		/// depending on whoI.
		/// </summary>
		private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            contextMenuStripChart.Opacity = 100;
            contextMenuStripChart.DropShadowEnabled = false;

            for (int j = 0; j < contextMenuStripChart.Items.Count; j++)
            {
                contextMenuStripChart.Items[j].Visible = true;
            }
        }
        
        /// <summary>
        /// CommonFunctions works out the position of the short menu relative to the given tool and
        /// shows it.
        /// </summary>
        private void displayShortContMenu(ShortMenu shortMenu, TChart chart, ToolBase tool)
		{
			CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
		}
        
        private void moreToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowMore(sender, e);
		}

        /// <summary>
        /// After the header is shown or hidden, the axis labels are corrected.
        /// </summary>
        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Header.Visible = headerToolStripMenuItem.Checked;
            CorrectAxesLebels();
        }

        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Legend.Visible = legendToolStripMenuItem.Checked;
        }

        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Bottom axis labels are either vertical (90) or horizontal (0), with nothing in
            // between.
            topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
        }

        private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
		{
            // The menu is cancelled completely while the toolbars are hidden.
            if (!ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }

            ContextMenuStrip menu = sender as ContextMenuStrip;
            if (menu != null)
                CommonFunctions.CorrectDropDownDirection(menu);

            // Items are found by their visible Text, so renaming a menu item in the designer
            // breaks this matching.
            for (int j = 0; j < contextMenuStripChart.Items.Count; j++)
            {
                if (contextMenuStripChart.Items[j].Text == "View")
                {
                    contextMenuStripChart.Items[j].Visible = (whoI == whoIam.partOfReport) ? true : false;
                    // In report mode the View sub-items are synced to the chart by position: 0 is
                    // header, 1 is legend and 2 is vertical labels. Reordering them would sync the
                    // wrong checkboxes.
                    if (whoI == whoIam.partOfReport)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[j]).DropDownItems[0]).Checked = topChart.Header.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[j]).DropDownItems[1]).Checked = topChart.Legend.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[j]).DropDownItems[2]).Checked = (topChart.Axes.Bottom.Labels.Angle == 90) ? true : false;
                        contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
                    }
                }
                else if (contextMenuStripChart.Items[j].Text == "More..." || contextMenuStripChart.Items[j].Text == "Display Data")
                {
                    // More... and Display Data are hidden both in reports and in a custom view at
                    // design time.
                    contextMenuStripChart.Items[j].Visible = (whoI != whoIam.partOfReport && whoI != whoIam.partOfCustomViewOnDesignTime) ? true : false;
                }
                else if (contextMenuStripChart.Items[j].Text == "Zoom")
                {
                    // Zoom is offered everywhere except in reports.
                    contextMenuStripChart.Items[j].Visible = (whoI != whoIam.partOfReport) ? true : false;
                }
            }
		}

        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The last mouse position is stored so the statistics methods can pass it to
            // FillStatisticsInfoToSpread.
            locationOfMouseInChart = e.Location;
        }

        #region Statistics methods
        /// <summary>
        /// Each AddLine method sends its series to the spread only when that series is active. The
        /// price and primary series pass context.ticker.
        /// </summary>
        private void AddLine1()
        {
            if (!line1.Active)
                return;

            seriesStatistics.FillStatisticsInfoToSpread(topChart, line1, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.ticker);
        }

        /// <summary>
        /// The comparison series also passes the compare code, the classification indexes filled in
        /// by GetDorveraCalsification, and a group flag from ItIsAgrCompare. It ends with
        /// context.compareTicker.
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

            bool group = CommonFunctions.ItIsAgrCompare(context, requestManager);
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line2, group, false, context, locationOfMouseInChart, context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.compareTicker);
        }

        /// <summary>
        /// The third group's series pass an empty ticker.
        /// </summary>
        void AddLine3()
        {
            if (!line3.Active)
                return;

            seriesStatistics.FillStatisticsInfoToSpread(topChart, line3, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
        }

        void AddLine7()
        {
            if (!line7.Active)
                return;

            seriesStatistics.FillStatisticsInfoToSpread(topChart, line7, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.ticker);
        }

        /// <summary>
        /// Same arguments as AddLine2, for the second price series.
        /// </summary>
        void AddLine8()
        {
            if (!line8.Active)
                return;

            string dorveraSectorIndex = null;
            string dorveraMindIndex = null;
            string dorveraXIndIndex = null;
            string gSectorIndex = null;

            CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);

            bool group = CommonFunctions.ItIsAgrCompare(context, requestManager);
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line8, group, false, context, locationOfMouseInChart, context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.compareTicker);
        }

        void AddLine9()
        {
            if (!line9.Active)
                return;

            seriesStatistics.FillStatisticsInfoToSpread(topChart, line9, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
        }

        /// <summary>
        /// In reports, statistics are filled only when Settings.Default.PrintStatistic is set.
        /// line4, line10 and line11 are not added.
        /// </summary>
        public void FillStatistics()
        {
            if (whoI == whoIam.partOfReport && !Settings.Default.PrintStatistic)
                return;

            // The six additions are bracketed by StartEdit and EndEdit on seriesStatistics.
            seriesStatistics.StartEdit();
            AddLine1();
            AddLine2();
            AddLine3();
            AddLine7();
            AddLine8();
            AddLine9();
            seriesStatistics.EndEdit();
        }
        #endregion

        /// <summary>
        /// The chart is repainted when the pointer leaves a toolbar element.
        /// </summary>
        void ToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            ((Control)topChart).Invalidate(true);
        }

        /// <summary>
        /// The chart is repainted when the context menu closes.
        /// </summary>
        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            ((Control)topChart).Invalidate(true);
        }

        private void topChart_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            // Drawing handles are refreshed after every chart draw so they match the series as
            // redrawn.
            lansaroDrawings.RefreshHandles();
        }

    }
}
