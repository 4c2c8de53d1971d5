/*
 * Drives the return-on-capital chart's context menu, fills the statistics spread and draws the
 * last-value ticker labels after each chart paint. The chart's mouse-move handler stores the
 * pointer location, and the statistics fill passes that location on for series 6, 7 and 8.
 * FillStatistics brackets those three per-series fills between StartEdit and EndEdit on
 * seriesStatistics. The after-draw handler reads the last point of whichever main and compare
 * series are active and separates the two labels when they would overlap vertically.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Export;
using DorteRo.commonManagement;
using DorteRo.Properties;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Steema.TeeChart.Drawing;

namespace DorteRo.KeyStats.ReturnOnCapital
{
    public partial class ReturnOnCapitalHolderControl : BaseControls.BaseHolderControl
    {
        private enum HolderTopState { hsAbsolute, hsRelative };
        public enum topPanelStateEnumerator { tpsROE, tpsROA, tpsROI };
        public enum leftPanelStateEnumerator { lpsSpread, lpsGraph };
        public enum rightPanelStateEnumerator { rpsROE, rpsROA, rpsROI };
        private enum HolderRightState { hrAbsolute, hrRelative };


        /// <summary>
        /// The opening handler reads this angle back with Angle == 90 to tick the third item of the
        /// View submenu, so the two values used here are the ones that handler recognises.
        /// </summary>
        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Axes.Bottom.Labels.Angle =
                bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
        }

        private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With the toolbars manager hidden, the open is cancelled and the menu never shows.
            if (!ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }

            var cx = sender as ContextMenuStrip;
            if (cx != null)
                commonManagement.CommonFunctions.CorrectDropDownDirection(cx);

            // A chained assignment: every chart-specific item shares the chart's visibility. The
            // report branch below can hide toolStripSeparator1 again after this.
            displayDataToolStripMenuItem.Visible =
            zoomToolStripMenuItem.Visible =
            scaleToolStripMenuItem.Visible =
            toolStripSeparator1.Visible =
            legendToolStripMenuItem.Visible =
            bottomLegend90ToolStripMenuItem.Visible = topChart.Visible;

            // Items are matched by their display text, so changing the text "View", "More...",
            // "Display Data" or "Zoom" in the designer silently drops that item's handling.
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    // The View submenu exists only for report use, where it mirrors the chart's
                    // current header, legend and label-angle settings.
                    contextMenuStripChart.Items[i].Visible = whoI == whoIam.partOfReport;
                    if (whoI == whoIam.partOfReport)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked =
                            topChart.Header.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked =
                            topChart.Legend.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked =
                            topChart.Axes.Bottom.Labels.Angle == 90;

                        // Separators are looked up by name, and each one is hidden in report mode.
                        contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
                    }
                }
                else if (contextMenuStripChart.Items[i].Text == "More..." || contextMenuStripChart.Items[i].Text == "Display Data")
                    ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible =
                        !(whoI == whoIam.partOfReport ||
                          whoI == whoIam.partOfCustomViewOnDesignTime);
                else if (contextMenuStripChart.Items[i].Text == "Zoom")
                    ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = !(whoI == whoIam.partOfReport);
            }
        }

        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The last pointer position is kept here so the statistics fills can pass it to
            // FillStatisticsInfoToSpread.
            locationOfMouseInChart = e.Location;
        }

        private void AddLine6()
        {
            if (!line6.Active)
                return;

           // The own-ticker series passes no compare or classification values and uses
           // context.ticker.
           seriesStatistics.FillStatisticsInfoToSpread(topChart, line6, false, false, context, locationOfMouseInChart, null, null, null, null, null,
               KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.ticker);
        }

        private void AddLine7()
        {
            if (!line7.Active)
                return;

            // These start as null and are filled through the ref parameters of
            // GetDorveraCalsification before being passed on.
            string dorveraSectorIndex = null;
            string dorveraMindIndex = null;
            string dorveraXIndIndex = null;
            string gSectorIndex = null;
            CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);
            // The AGR-compare flag is the only non-false boolean this class passes into the
            // statistics fill.
            bool isAGR = CommonFunctions.ItIsAgrCompare(context, requestManager);

            seriesStatistics.FillStatisticsInfoToSpread(topChart, line7, isAGR, false, context, locationOfMouseInChart, context.compareCode,
                dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.compareTicker);
        }

        private void AddLine8()
        {
            if (!line8.Active)
                return;

           // Unlike series 6 and 7, series 8 passes an empty ticker string.
           seriesStatistics.FillStatisticsInfoToSpread(topChart, line8, false, false, context, locationOfMouseInChart, null, null, null, null, null,
               KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
        }

        public void FillStatistics()
        {
            // In report mode the statistics are skipped unless the PrintStatistic setting allows
            // them.
            if (whoI == whoIam.partOfReport && !Settings.Default.PrintStatistic)
                return;

            // The three fills are grouped between StartEdit and EndEdit. Each fill returns early
            // when its series is inactive, so the edit block can add nothing.
            seriesStatistics.StartEdit();

            AddLine6();
            AddLine7();
            AddLine8();
          
            seriesStatistics.EndEdit();
        }

        private void ToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            // The chart is repainted when the pointer leaves a toolbar element, which also re-runs
            // the after-draw ticker labels.
            topChart.Invalidate(true);
        }

        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Closing the menu repaints the chart for the same reason.
            topChart.Invalidate(true);
        }

        private void topChart_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            // Drawing handles are refreshed before the ticker labels are drawn on top.
            zrsDrawings.RefreshHandles();

            // handle tickers labels
            if (line1.Active || line6.Active || line2.Active || line7.Active)
            {
                var tickerText = string.Empty;
                var compareTickerText = string.Empty;
                var tickerTextBrushColor = Color.Empty;
                var compareTickerTextBrushColor = Color.Empty;
                // -1 marks a side with no label position; the overlap check below relies on it.
                int tickerTextX = -1;
                int tickerTextY = -1;
                int compareTickerTextX = -1;
                int compareTickerTextY = -1;

                // Series 1 takes priority over series 6 for the main label. Index YValues.Count -
                // 1 is the last point, and Count > 0 guards that index.
                if(line1.Active && line1.Count > 0)
                {
                    tickerTextX = line1.CalcXPos(line1.YValues.Count - 1);
                    tickerTextY = line1.CalcYPos(line1.YValues.Count - 1);
                    tickerTextBrushColor = line1.Brush.Color;
                    tickerText = ": " + FormatValueByState(line1.ValueMarkText(line1.YValues.Count - 1));
                }
                else if (line6.Active && line6.Count > 0)
                {
                    tickerTextX = line6.CalcXPos(line6.YValues.Count - 1);
                    tickerTextY = line6.CalcYPos(line6.YValues.Count - 1);
                    tickerTextBrushColor = line6.Brush.Color;
                    tickerText = ": " + FormatValueByState(line6.ValueMarkText(line6.YValues.Count - 1));
                }

                // Series 2 likewise takes priority over series 7 for the compare label.
                if (line2.Active && line2.Count > 0)
                {
                    compareTickerTextX = line2.CalcXPos(line2.YValues.Count - 1);
                    compareTickerTextY = line2.CalcYPos(line2.YValues.Count - 1);
                    compareTickerTextBrushColor = line2.Brush.Color;
                    compareTickerText = ": " +
                                        FormatValueByState(line2.ValueMarkText(line2.YValues.Count -1));
                }
                else if (line7.Active && line7.Count > 0)
                {
                    compareTickerTextX = line7.CalcXPos(line7.YValues.Count - 1);
                    compareTickerTextY = line7.CalcYPos(line7.YValues.Count - 1);
                    compareTickerTextBrushColor = line7.Brush.Color;
                    compareTickerText = ": " +
                                        FormatValueByState(line7.ValueMarkText(line7.YValues.Count - 1));
                }

                // The two labels are separated only when both sides found a point.
                if (tickerTextY != -1 && compareTickerTextY != -1)
                {
                    // Example: ticker at Y 100 and compare at Y 110 differ by 10, which is under
                    // 17, so the compare label moves to 118. A gap of exactly 17 is left as it is.
                    if (compareTickerTextY >= tickerTextY && compareTickerTextY - tickerTextY < 17)
                    {
                        compareTickerTextY = tickerTextY + 18;
                    }
                    else if (compareTickerTextY < tickerTextY && tickerTextY - compareTickerTextY < 17)
                    {
                        // Example: compare at Y 100 and ticker at Y 110, so the ticker label moves
                        // to 118, below the compare label.
                        tickerTextY = compareTickerTextY + 18;
                    }
                }

                // If a side found no point, its text is only the ticker name and its coordinates
                // stay -1 when passed to DrawTickers.
                string tt = context.ticker + tickerText;
                string cmtt = context.compareTicker + compareTickerText;
                CommonFunctions.DrawTickers(g, topChart.Chart, ToolbarsManager, tt, cmtt, 
                    tickerTextBrushColor, compareTickerTextBrushColor, 
                    tickerTextX, tickerTextY, compareTickerTextX,
                    compareTickerTextY);
            }
        }
    }
}
