/*
 * Handles the revenue chart's context menu, draws ticker labels at the last points of the chart
 * lines, and fills the statistics spread for the main and compare series. The menu's opening
 * handler shows or hides items based on whether the chart and toolbars are visible and on the
 * control's role (report, design-time custom view or other). After each chart draw, the main
 * ticker is labeled at the last point of line2 (or line1) and the compare ticker at the last point
 * of line4 (or line3). FillStatistics adds line1 and then line3 to the spread between StartEdit
 * and EndEdit. In the dollar state, twelve-month sales rows are fetched from the request manager
 * first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using DorteRo.commonManagement;
using Infragistics.Win;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using ZBaseWrapper;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;
using Infragistics.Win.UltraWinToolbars;

namespace DorteRo.KeyStats.Revenue
{
    public partial class RevenueHolderControl : BaseHolderControl
    {
        /// <summary>
        /// Selects what the top chart shows; in this part only topDollar changes behaviour, by
        /// making AddLine1 and AddLine3 fetch Sales12Month rows.
        /// </summary>
        private enum stateOfTopChart
        {
            topPercent = 0,
            topDollar,
            topQuoter
        };


        #region CHART

        #region common events

        /// <summary>
        /// Chart items first follow the chart's visibility, so they stay hidden when topChart is
        /// hidden, even if the menu is later cancelled because the toolbars manager is hidden.
        /// </summary>
        private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
        {
            displayDataToolStripMenuItem.Visible = topChart.Visible;
            zoomToolStripMenuItem.Visible = topChart.Visible;
            scaleToolStripMenuItem.Visible = topChart.Visible;
            toolStripSeparator1.Visible = topChart.Visible;
            legendToolStripMenuItem.Visible = topChart.Visible;
            bottomLegend90ToolStripMenuItem.Visible = topChart.Visible;

            if (!ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }

            //and now correct direction of chart menu
			ContextMenuStrip cms = sender as ContextMenuStrip;
			if (cms != null)
				CommonFunctions.CorrectDropDownDirection(cms);

            // Items are matched by their Text captions, so renaming a caption breaks this loop.
            // "More..." and "Display Data" are hidden in report and design-time custom view.
            // "Zoom" is hidden only in report. "View" is shown only in report.
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    contextMenuStripChart.Items[i].Visible = (whoI == whoIam.partOfReport);
                    // The View submenu's first three entries are read as header, legend and
                    // 90-degree bottom labels, so their order in the designer must match. The
                    // named separators are hidden in report mode.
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
                    ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = !(whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomViewOnDesignTime);
                else if (contextMenuStripChart.Items[i].Text == "Zoom")
                    ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = whoI != whoIam.partOfReport;               
            }
        }

        /// <summary>
        /// Keeps the last mouse position, which AddLine1 and AddLine3 pass to
        /// FillStatisticsInfoToSpread.
        /// </summary>
        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            locationOfMouseInChart = e.Location;
        }

        private void topChart_AfterDraw(object sender, Graphics3D g)
        {
            lansaroDrawings.RefreshHandles();

            if (line1.Active || line4.Active || line2.Active || line3.Active)
            {
                // A "%" in an axis value format makes that side's label value format as a percent.
                // The left axis applies to the main series and the right axis to the compare
                // series.
                bool topIsPercent = topChart.Axes.Left.Labels.ValueFormat.IndexOf("%") != -1 ? true : false;
                bool bottomIsPercent = topChart.Axes.Right.Labels.ValueFormat.IndexOf("%") != -1 ? true : false;

                string line1StringValue = String.Empty;
                string line3StringValue = String.Empty;

                Color mainFill = Color.Empty;
                Color compFill = Color.Empty;

                // -1 means no point to label. The collision check below runs only when both y
                // positions were set.
                int t1x = -1;
                int t1y = -1;
                int t2x = -1;
                int t2y = -1;

                // line2 wins over line1 when both are active and non-empty. Only the last point's
                // position, brush colour and mark text are used.
                if (line2.Active && line2.Count > 0)
                {
                    t1x = line2.CalcXPos(line2.YValues.Count - 1);
                    t1y = line2.CalcYPos(line2.YValues.Count - 1);
                    mainFill = line2.Brush.Color;

                    line1StringValue = ": " + FormatValueByState(line2.ValueMarkText(line2.YValues.Count - 1), topIsPercent);
                }
                else if (line1.Active && line1.Count > 0)
                {
                    t1x = line1.CalcXPos(line1.YValues.Count - 1);
                    t1y = line1.CalcYPos(line1.YValues.Count - 1);
                    mainFill = line1.Brush.Color;

                    line1StringValue = ": " + FormatValueByState(line1.ValueMarkText(line1.YValues.Count - 1), topIsPercent);
                }

                // Same choice for the compare side, with line4 taking priority over line3.
                if (line4.Active && line4.Count > 0)
                {
                    t2x = line4.CalcXPos(line4.YValues.Count - 1);
                    t2y = line4.CalcYPos(line4.YValues.Count - 1);
                    compFill = line4.Brush.Color;

                    line3StringValue = ": " + FormatValueByState(line4.ValueMarkText(line4.YValues.Count - 1), bottomIsPercent);
                }
                else if (line3.Active && line3.Count > 0)
                {
                    t2x = line3.CalcXPos(line3.YValues.Count - 1);
                    t2y = line3.CalcYPos(line3.YValues.Count - 1);
                    compFill = line3.Brush.Color;

                    line3StringValue = ": " + FormatValueByState(line3.ValueMarkText(line3.YValues.Count - 1), bottomIsPercent);
                }

                // Moves the lower label 18 pixels below the other when they are under 17 pixels
                // apart. Example: t1y=100 and t2y=110 gives t2y=118; t1y=100 and t2y=90 gives
                // t1y=108.
                if (t1y != -1 && t2y != -1)
                {
                    if (t2y >= t1y && (t2y - t1y) < 17)
                    {
                        t2y = t1y + 18;
                    }
                    else if (t2y < t1y && (t1y - t2y) < 17)
                    {
                        t1y = t2y + 18;
                    }
                }

                // Without a labeled point the suffix stays empty, so only the ticker is drawn.
                string top_series_name = context.ticker + line1StringValue;
                string bottom_series_name = context.compareTicker + line3StringValue;

                CommonFunctions.DrawTickers(g, topChart.Chart, ToolbarsManager, top_series_name, bottom_series_name, mainFill, compFill, t1x, t1y, t2x, t2y);
            }
        }

        /// <summary>
        /// Redrawing the chart runs AfterDraw again, so the ticker labels are repainted after the
        /// pointer leaves a toolbar element.
        /// </summary>
        private void ToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            topChart.Invalidate(true);
        }

        /// <summary>
        /// Repaints the chart and its ticker labels once the menu closes.
        /// </summary>
        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            topChart.Invalidate(true);
        }

        #endregion

        #endregion

        #region STATISTIC

        /// <summary>
        /// Adds the main series to the statistics spread and returns early when line1 is inactive.
        /// </summary>
        private void AddLine1()
        {
            if (!line1.Active)
                return;

            // Reset so that outside the dollar state null is passed, not rows left from an earlier
            // call.
            dateRowsMain = null;
            valueRowsMain = null;

            if (topState == stateOfTopChart.topDollar)
            {
                // Date ("D") and value ("V") rows for the main ticker cell, keyed by the action's
                // init state. The same pair is passed twice to the spread.
                dateRowsMain = requestManager.GetResponseByKey(action.initStateKey, "Sales12Month", null, "tkrFakeCell", "D");
                valueRowsMain = requestManager.GetResponseByKey(action.initStateKey, "Sales12Month", null, "tkrFakeCell", "V");
            }

            seriesStatistics.FillStatisticsInfoToSpread(topChart, line1, false, false, context, locationOfMouseInChart, null, null, null, null, null, frequency, dateRowsMain, valueRowsMain, dateRowsMain, valueRowsMain, false, null, context.ticker);
        }

        /// <summary>
        /// Adds the compare series the same way, plus its classification indexes and aggregate
        /// flag.
        /// </summary>
        private void AddLine3()
        {
            if (!line3.Active)
                return;

            dateRowsComp = null;
            valueRowsComp = null;

            if (topState == stateOfTopChart.topDollar)
            {
                dateRowsComp = requestManager.GetResponseByKey(action.initStateKey, "Sales12Month", null, "cmpFakeCell", "D");
                valueRowsComp = requestManager.GetResponseByKey(action.initStateKey, "Sales12Month", null, "cmpFakeCell", "V");
            }

            string dorveraSectorIndex = null;
			string dorveraMindIndex = null;
			string dorveraXIndIndex = null;
			string gSectorIndex = null;

            // Fills the four classification indexes by ref; they reach the spread together with
            // context.compareCode.
            CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);

            // Tells FillStatisticsInfoToSpread whether the compare is an aggregate rather than a
            // single ticker.
            bool isAgregate = CommonFunctions.ItIsAgrCompare(context, requestManager);

            seriesStatistics.FillStatisticsInfoToSpread(topChart, line3, isAgregate, false, context, locationOfMouseInChart, context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, frequency, dateRowsComp, valueRowsComp, dateRowsComp, valueRowsComp, false, null, context.compareTicker);
        }

        /// <summary>
        /// Rebuilds the spread's statistics for both series. Report instances skip this when the
        /// PrintStatistic setting is off.
        /// </summary>
        public void FillStatistics()
        {
			//do not fill Statisic for report if it is not necessary
			if (whoI == whoIam.partOfReport && !Properties.Settings.Default.PrintStatistic)
				return;

			// Both lines are added inside one StartEdit/EndEdit pair, main before compare. EndEdit
			// must follow, or the spread is left in edit state.
			seriesStatistics.StartEdit();

			AddLine1();
			AddLine3();

			seriesStatistics.EndEdit();
        }

        #endregion
    }
}
