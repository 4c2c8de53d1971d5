/*
 * Drives the revenue chart's context menu, header tooltip, statistics panel and an adjustable
 * least-squares trend line. CalculateAndDisplayLinearRegression fits ln(value) against point index
 * and fills shared fields: growthB, power, moveByB, stepLeft, stepRight and slope. A click on the
 * model-manage control, or an arrow key routed through ProcessKeyPreview, sets mouseIn. MoveModel
 * turns that into one of four direction flags and changes growthB. It then calls
 * DisplayLinearRegression to shift the two trend-line ends and ConvertSlopeToPersent to retitle
 * the line. The regression must run before any move, because the move steps and growthB come from
 * it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DorteRo.commonManagement;
using Steema.TeeChart;
using Steema.TeeChart.Functions;
using Infragistics.Win;
using Steema.TeeChart.Drawing;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Editors.ChartControls;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart.Tools;
using TicTacTec.TA.Library;
using DorteRo.KeyStats.KeyStatsCommon;
using static DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest;
using Steema.TeeChart.Editors;
using System.Linq;
using DorteRo.BaseControls;

namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundHistLevelModelRevenueHolder : BaseHolderControl
    {
        #region Event_handlers

        /// <summary>
        /// Toggles the top chart between linear and natural-log scale, refitting the trend line on
        /// line1 with line4 each time.
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The user drawings are saved as a description and cleared before the scale change,
            // then rebuilt after it, so they are redrawn against the new axis.
            string desc = lansaroDrawings.GetDescription();
            lansaroDrawings.ClearDrawings();
            if ((int)GetScale() == (int)TypeOfScale.isLinear)
            {
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, true, false, 1);
                // The menu text names the scale that the next click switches to, not the current
                // one.
                this.scaleToolStripMenuItem.Text = "Linear Scale";
                CalculateAndDisplayLinearRegression(line1, line4, lansaroDrawings.lineRegression);
            }
            else
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true, true, false, 1);
                this.scaleToolStripMenuItem.Text = "Log Scale";
                CalculateAndDisplayLinearRegression(line1, line4, lansaroDrawings.lineRegression);
            }
            lansaroDrawings.RestoreFromDescription(desc);
            // Pumps pending window messages so the rescaled chart and restored drawings are
            // processed before the handler returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Recomputes which chart region was hit from the event, then rebuilds the requests for the
        /// initial state key and redraws.
        /// </summary>
        protected override void UpdateCurrentRegion(EventArgs e)
        {
            CalculateCurrentRegion(e, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();
        }

        /// <summary>
        /// When zoomed in, or when the whole chart region is selected, drops cached rows outside
        /// the magnify date range.
        /// </summary>
        private void InitDataByZoom()
        {
            try
            {
                if ((int)this.magnifyState != (int)Magnify.Default || currentRegion == ClickedRegion.all)
                {
                    DateTime beg = Utils.DateTime(magnifyBeginDate);
                    DateTime end = Utils.DateTime(magnifyEndDate);

                    // Four cache slices are trimmed: ticker and compare cells, each under both
                    // keyFirstPart and consensusName as the second key.
                    bool hasRemove1 = requestManager.ClearDataByMinMaxDate(beg, end, keyFirstPart, keyFirstPart, "tkrFakeCell");
                    bool hasRemove2 = requestManager.ClearDataByMinMaxDate(beg, end, keyFirstPart, keyFirstPart, "cmpFakeCell");

                    bool hasRemove3 = requestManager.ClearDataByMinMaxDate(beg, end, keyFirstPart, consensusName, "tkrFakeCell");
                    bool hasRemove4 = requestManager.ClearDataByMinMaxDate(beg, end, keyFirstPart, consensusName, "cmpFakeCell");

                    // If nothing was removed from any slice, the zoom direction is reset to
                    // Default on the top chart.
                    if (!hasRemove1 && !hasRemove2 && !hasRemove3 && !hasRemove4)
                    {
                        SetZoomDirection(Magnify.Default, topChart);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure is shown to the user as the full exception text instead of being
                // rethrown.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Restores full opacity, turns off the drop shadow and makes every item visible. The
        /// Opening handler then hides items again as needed.
        /// </summary>
        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            this.contextMenuStripChart.Opacity = 100.0;
            this.contextMenuStripChart.DropShadowEnabled = false;
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
               contextMenuStripChart.Items[i].Visible = true;
            }
        }

        /// <summary>
        /// Lets the shared helper place and show the chart context menu for the given short-menu
        /// kind, chart and tool.
        /// </summary>
        private void displayShortContMenu(ShortMenu shortMenu, TChart chart, ToolBase tool)
        {
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart,
                shortMenu,
                chart,
                tool,
                this);
        }

        private void moreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMore(sender, e);
        }

        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The right label follows the header checkbox. The model-manage control is
            // repositioned because the plot area changes size.
            topChart.Header.Visible = headerToolStripMenuItem.Checked;
            rightLabel.Visible = headerToolStripMenuItem.Checked;
            SetModelManageOnThePlace();
        }

        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Legend.Visible = legendToolStripMenuItem.Checked;
            SetModelManageOnThePlace();
        }

        /// <summary>
        /// Turns bottom-axis labels to 90 degrees when checked, else 0, then repositions the
        /// model-manage control.
        /// </summary>
        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
            SetModelManageOnThePlace();
        }

        /// <summary>
        /// Sets which context-menu items show for the current host, or cancels the menu altogether.
        /// </summary>
        private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // These five items follow the chart's visibility and are set before the cancel check,
            // so they change even when the menu is cancelled.
            displayDataToolStripMenuItem.Visible = topChart.Visible;
            scaleToolStripMenuItem.Visible = topChart.Visible;
            toolStripSeparator1.Visible = topChart.Visible;
            legendToolStripMenuItem.Visible = topChart.Visible;
            bottomLegend90ToolStripMenuItem.Visible = topChart.Visible;

            // With the toolbars manager hidden, the menu never opens.
            if (!this.ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }

            ContextMenuStrip menu = sender as ContextMenuStrip;
            if (menu != null)
            {
                CommonFunctions.CorrectDropDownDirection(menu);
            }

            // Items are matched by their display text, so renaming a menu item changes which
            // branch applies to it.
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    // The View submenu is offered only inside a report. Its first three entries
                    // are read by position: header, legend, then vertical bottom labels.
                    contextMenuStripChart.Items[i].Visible = this.whoI == whoIam.partOfReport ? true : false;

                    if (this.whoI == whoIam.partOfReport)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = topChart.Header.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = topChart.Legend.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = topChart.Axes.Bottom.Labels.Angle == 90 ? true : false;
                        // In report mode both separators are hidden, since most of the surrounding
                        // items are hidden there too.
                        contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
                    }
                }
                else if (contextMenuStripChart.Items[i].Text == "More..." || contextMenuStripChart.Items[i].Text == "Display Data")
                {//if ReportInfoForm - make it invisible

                    ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = (this.whoI == whoIam.partOfReport || this.whoI == whoIam.partOfCustomViewOnDesignTime) ? false : true;
                }
                else if (contextMenuStripChart.Items[i].Text == "Zoom")
                {//if ReportInfoForm - make it invisible
                    ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = (this.whoI == whoIam.partOfReport) ? false : true;
                }
            }
        }
        #endregion //Event_handlers

        #region ChartHeaderPaintingPart

        /// <summary>
        /// Stores the pointer position, which the statistics methods later pass on. A header
        /// annotation is shown while the pointer is over the header and an overlay description
        /// exists.
        /// </summary>
        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            locationOfMouseInChart = e.Location;
            if (this.topChart.Header.ShapeBounds.Contains(locationOfMouseInChart) &&
                stockOvlDescription != null)
            {
                // The annotation is placed only when it changes from hidden to shown, not on every
                // mouse move over the header.
                if (!annotation1.Active)
                {
                    Graphics3D gr = topChart.Graphics3D;
                    // Centering uses the width of the annotation's second text line, so the shape
                    // must hold at least two lines.
                    SizeF ts = gr.MeasureString(
                        annotation1.Shape.Font,
                        ((TextShape)annotation1.Shape).Lines[1]);
                    annotation1.Top = this.topChart.Header.Top;
                    // Example: chart width 600 and text width 200 give (600 - 200 + 10) / 2 = 205.
                    // Text wider than the chart gives a negative value, which is clamped to 0.
                    int addLeft = (topChart.Width - (int)ts.Width + 10) / 2;
                    annotation1.Left = addLeft >= 0 ? addLeft : 0;
                    annotation1.Active = true;
                }
            }
            else
            {
                annotation1.Active = false;
            }
        }
        #endregion ChartHeaderPaintingPart

        #region AddStatistics

        /// <summary>
        /// Adds line1's statistics to the spread, using the ticker cell's D and V rows. An inactive
        /// series adds nothing.
        /// </summary>
        private void AddLine1()
        {
            if (!line1.Active)
            {
                return;
            }

            DataRow[] requestRowsD = null;
            DataRow[] requestRowsV = null;
            // The D and V responses are looked up under the same key pair and cell, differing only
            // in the last key part.
            requestRowsD = requestManager.GetResponseByKey(keyFirstPart,
                                                        keyFirstPart,
                                                        null,
                                                        "tkrFakeCell",
                                                        "D");
            requestRowsV = requestManager.GetResponseByKey(keyFirstPart,
                                                        keyFirstPart,
                                                        null,
                                                        "tkrFakeCell",
                                                        "V");
            // Both row arrays are passed by reference, so the helper can replace them before they
            // reach the statistics spread.
            CommonFunctions.CorrectByRealData(line1, ref requestRowsD, ref requestRowsV);
            // Uses monthly frequency and context.ticker as the label source, with no compare code
            // or classification indexes.
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line1, false,
                    false,
                    context, locationOfMouseInChart,
                    null, null, null, null, null,
                    KeyStatsCommonRequest.Frequency.monthly, null,
                    null,
                    requestRowsD, requestRowsV,
                    false, null, context.ticker);
        }

        /// <summary>
        /// Same as AddLine1, but for line11, using the compare cell's rows, context.compareCode and
        /// context.compareTicker.
        /// </summary>
        private void AddLine11()
        {
            if (!line11.Active)
            {
                return;
            }
            DataRow[] requestRowsD = null;
            DataRow[] requestRowsV = null;
            requestRowsD = requestManager.GetResponseByKey(keyFirstPart,
                                                        keyFirstPart,
                                                        null,
                                                        "cmpFakeCell",
                                                        "D");
            requestRowsV = requestManager.GetResponseByKey(keyFirstPart,
                                                        keyFirstPart,
                                                        null,
                                                        "cmpFakeCell",
                                                        "V");

            CommonFunctions.CorrectByRealData(line11, ref requestRowsD, ref requestRowsV);
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line11,
                false,
                false,
                context, locationOfMouseInChart,
                context.compareCode, null, null, null, null,
                 KeyStatsCommonRequest.Frequency.monthly, null,
                    null,
                    requestRowsD, requestRowsV,
                    false, null, context.compareTicker);
        }


        /// <summary>
        /// Adds line2's statistics from the compare cell rows. It also passes the sector
        /// classification indexes and whether the comparison counts as aggregate.
        /// </summary>
        private void AddLine2()
        {
            if (!line2.Active)
            {
                return;
            }

            string dorveraSectorIndex = null;
            string dorveraMindIndex = null;
            string dorveraXIndIndex = null;
            string gSectorIndex = null;

            // The four index names start as null and are filled through ref by the classification
            // lookup on this holder.
            CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);

            // The aggregate flag is the third argument below. It is the only flag that differs
            // from the other Add methods.
            bool isAgr = CommonFunctions.ItIsAgrCompare(context, requestManager);

            DataRow[] requestRowsD = null;
            DataRow[] requestRowsV = null;
            requestRowsD = requestManager.GetResponseByKey(keyFirstPart,
                                                        keyFirstPart,
                                                        null,
                                                        "cmpFakeCell",
                                                        "D");
            requestRowsV = requestManager.GetResponseByKey(keyFirstPart,
                                                        keyFirstPart,
                                                        null,
                                                        "cmpFakeCell",
                                                        "V");

            CommonFunctions.CorrectByRealData(line2, ref requestRowsD, ref requestRowsV);
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line2,
                isAgr,
                false,
                context, locationOfMouseInChart,
                context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex,
                 KeyStatsCommonRequest.Frequency.monthly, null,
                    null,
                    requestRowsD, requestRowsV,
                    false,null, context.compareCode);
        }

        /// <summary>
        /// Adds line3's statistics without response rows. Frequency is none and the label is an
        /// empty string.
        /// </summary>
        private void AddLine3()
        {
            if (!line3.Active)
            {
                return;
            }
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line3,
                false,
                false,
                context, locationOfMouseInChart,
                null, null, null, null, null,
                KeyStatsCommonRequest.Frequency.none, null,
                    null,
                    null, null,
                    false, null,
                    String.Empty);
        }

        /// <summary>
        /// Same data path as AddLine1 (ticker cell rows, monthly, context.ticker), applied to
        /// line6.
        /// </summary>
        private void AddLine6()
        {
            if (!line6.Active)
            {
                return;
            }

            DataRow[] requestRowsD = null;
            DataRow[] requestRowsV = null;
            requestRowsD = requestManager.GetResponseByKey(keyFirstPart,
                                                        keyFirstPart,
                                                        null,
                                                        "tkrFakeCell",
                                                        "D");
            requestRowsV = requestManager.GetResponseByKey(keyFirstPart,
                                                        keyFirstPart,
                                                        null,
                                                        "tkrFakeCell",
                                                        "V");

            CommonFunctions.CorrectByRealData(line6, ref requestRowsD, ref requestRowsV);
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line6,
                false,
                false,
                context, locationOfMouseInChart,
                null, null, null, null, null,
                 KeyStatsCommonRequest.Frequency.monthly, null,
                    null,
                    requestRowsD, requestRowsV,
                    false, null, context.ticker);
        }

        /// <summary>
        /// Refreshes the statistics spread for every active series in one edit batch.
        /// </summary>
        public void FillStatistics()
        {
            // In a report, statistics are filled only when the PrintStatistic setting is on.
            if (whoI == whoIam.partOfReport && !DorteRo.Properties.Settings.Default.PrintStatistic)
            {
                return;
            }
            // StartEdit and EndEdit bracket all five additions. Each Add method skips its series
            // when inactive.
            seriesStatistics.StartEdit();
            AddLine1();
            AddLine6();
            AddLine2();
            AddLine3();
            AddLine11();
            seriesStatistics.EndEdit();
        }
        #endregion //AddStatistics
        #region LinearRegressionPart
        /// <summary>
        /// Fits a least-squares line to ln(value) against point index and sets up the trend series.
        /// It stores the growth, step and slope fields that later moves use.
        /// </summary>
        public void CalculateAndDisplayLinearRegression(Line lineSourceActual_in, Line lineSourceEstimate, Line lineLinearRegr)
        {
            // The move steps are reset first. They stay zero when the fit is skipped or the axis
            // is logarithmic.
            stepLeft = 0; stepRight = 0;

            // The trend series is cleared and hidden up front, so fewer than four usable points
            // leave it hidden and empty.
            lineLinearRegr.Active = false;
            lineLinearRegr.Clear();

            ExpTrendFunction myFunc = new ExpTrendFunction();
            TrendFunction func = new TrendFunction();

            Line lineSourceActual = lineSourceActual_in;

            // The trend series is put on the same vertical axis as the source series. That axis's
            // log flag later picks the trend function.
            Axis yAxisMetters = lineSourceActual.GetVertAxis;
            lineLinearRegr.VertAxis = lineSourceActual.VertAxis;

            // A '%' in the axis value format marks percentage data, which is shifted by 1 before
            // the log is taken.
            bool isPercentYAxis = yAxisMetters.Labels.ValueFormat.IndexOf('%') != -1;

            Line lintemp = new Line();
            Line linLog = new Line();

            // Builds two temporary series: linLog holds only points with a finite log, and lintemp
            // copies every source point unchanged.
            for (int i = 0; i < lineSourceActual.XValues.Count; i++)
            {
                // On a log scale the series values carry the panel and standard deltas, which are
                // subtracted back out before the log.
                double temp = (int)GetScale() == (int)TypeOfScale.isLinear ?
                                    lineSourceActual.YValues[i] : lineSourceActual.YValues[i] - this.commonDeltaPanelOne - standardDelta;

                // Example: a percent value of -0.2 becomes 0.8, giving ln 0.8 ≈ -0.223 instead of
                // the NaN that ln(-0.2) would give.
                if (isPercentYAxis)
                {
                    temp++;
                }

                double templog = (int)GetScale() == (int)TypeOfScale.isLinear ?
                                     Math.Log(temp) :
                                     Math.Log(temp);

                // A zero value gives -Infinity and a negative one gives NaN. Such points are left
                // out of the fit but still stay in lintemp.
                if (!(double.IsNaN(templog) || double.IsInfinity(templog)))
                {
                    linLog.Add(lineSourceActual.XValues[i], templog);
                }

                lintemp.Add(lineSourceActual.XValues[i], lineSourceActual.YValues[i]);
            }
            double result_m = 0;
            double result_n = 0;
            int i1 = 0;
            double sumY = 0; double sumX = 0; double sumX2 = 0;
            double sumXY = 0;
            double y = 0;
            // n counts only the finite-log points. The fit needs at least four.
            int n = linLog.XValues.Count;
            if (n >= 4)
            {
                for (i1 = 0; i1 < linLog.XValues.Count; i1++)
                {
                    y = linLog.YValues[i1];
                    sumY += y;

                    // X is the point's position in linLog, not its date. The fitted slope is
                    // therefore growth per data interval.
                    double x = i1;
                    sumX += x;
                    sumX2 += x * x;

                    sumXY += x * y;
                }
                // result_n is the slope and result_m the intercept. Example: ln values 0, 0.1,
                // 0.2, 0.3 give sums X=6, X²=14, Y=0.6, XY=1.4. The slope is then (1.4 - 0.9) /
                // (14 - 9) = 0.1 and the intercept is (8.4 - 8.4) / 20 = 0.
                result_n = (sumXY - sumX * sumY / n) / (sumX2 - sumX * sumX / n);//b
                result_m = (sumX2 * sumY - sumX * sumXY) / (n * sumX2 - sumX * sumX);//a

                // A zero slope and zero intercept together count as no fit, so the slope, growth
                // and step fields are left as they were.
                if (result_m != 0 || result_n != 0)
                {
                    //---calc slope---
                    DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency freq =
                        CommonFunctions.GetIntervalScale(linLog);
                    // power is the number of data intervals per year for the detected spacing. An
                    // unmatched frequency keeps 1.
                    power = 1;
                    switch (freq)
                    {
                        case KeyStatsCommonRequest.Frequency.daily:
                            power = 260;
                            break;
                        case KeyStatsCommonRequest.Frequency.weekly:
                            power = 52;
                            break;
                        case KeyStatsCommonRequest.Frequency.monthly:
                            power = 12;
                            break;
                        case KeyStatsCommonRequest.Frequency.quarterly:
                            power = 4;
                            break;
                        case KeyStatsCommonRequest.Frequency.annual:
                            power = 1;
                            break;
                        default:
                            break;
                    }


                    // Annualises the per-interval growth as e^(b·power) - 1. Example: monthly b =
                    // 0.01 gives e^0.12 - 1 ≈ 0.1275, so slope ≈ 12.75 (percent).
                    double slopel = Math.Pow(1 + (Math.Exp(result_n) - 1), power) - 1;
                    slope = slopel * 100;
                }
                // The trend series is fed every original point. TeeChart then computes it with a
                // straight-line trend on a linear axis or an exponential trend on a log axis.
                lineLinearRegr.DataSource = lintemp;

                if (!yAxisMetters.Logarithmic)
                {
                    lineLinearRegr.Function = func;
                }
                else
                {
                    lineLinearRegr.Function = myFunc;
                }

                if (result_m != 0 || result_n != 0)
                {
                    // growthB is the per-interval growth rate. MoveModel nudges it by moveByB,
                    // which is 1% of it on log axes and 2% on linear ones.
                    growthB = Math.Exp(result_n) - 1;
                    moveByA = Math.Abs(result_m / 100.0);
                    if (yAxisMetters.Logarithmic)
                    {
                        moveByB = Math.Abs(growthB / 100.0);
                    }
                    else
                    {
                        moveByB = Math.Abs(growthB / 50.0);
                    }

                    // The trend is shown only if the computed function gave at least two points.
                    // The title depends on whether the user has moved it.
                    if (lineLinearRegr.XValues.Count >= 2)
                    {
                        string format = "F2";
                        if (!this.manualChange)
                        {
                            lineLinearRegr.Title = String.Format("Least Squares Growth ( Slope:  {0}% )",
                                slope.ToString(format));
                        }
                        else
                        {
                            lineLinearRegr.Title = String.Format("Model Revenue Trend ( Slope:  {0}% )",
                                slope.ToString(format));
                        }

                        lineLinearRegr.Active = true;
                    }
                    else
                    {
                        lineLinearRegr.Active = false;
                    }

                    // In the relative and growth-line views the trend line stays hidden whatever
                    // the point count.
                    if (this.holderTopState == HolderTopState.hsGrowthRelative ||
                        this.holderTopState == HolderTopState.hsLineRelative ||
                        this.absoluteGrowthButtonState == ViewButtonState.hvGrowthLine)
                    {
                        lineLinearRegr.Active = false;
                    }

                    // startValue is half the trend series' value range.
                    startValue = (lineLinearRegr.MaxYValue() - lineLinearRegr.MinYValue()) / 2.0;

                    // On linear axes one move step is 1% of the gap between the first two trend
                    // points. Example: 100 and 160 give a step of 0.6.
                    if (!yAxisMetters.Logarithmic)
                    {
                        stepLeft = Math.Abs((lineLinearRegr.YValues[1] - lineLinearRegr.YValues[0]) / 100.0);
                        stepRight = Math.Abs((lineLinearRegr.YValues[1] - lineLinearRegr.YValues[0]) / 100.0);
                    }
                }
            }
            // The model-manage control is shown only when the trend series holds more than one
            // point.
            modelManageUserControl1.Visible = lineLinearRegr.XValues.Count > 1;
        }

        /// <summary>
        /// Computes an intercept and slope with TA-Lib over the series' whole index range, storing
        /// the first output value of each into A and B.
        /// </summary>
        private void CorrectParamsLinearRegression(Line line)   
        {
            int startIdx = 0;
            int endIdx = line.YValues.Count - 1;
            TicTacTec.TA.Library.Core.RetCode ret;

            int outBegIdx;
            int outNbElement;
            double[] closePrice = line.YValues.Value;
            int closePrice_length = line.YValues.Count;
            // One output buffer is shared by both calls, so the slope call overwrites the
            // intercept values after A has been read.
            double[] outReal=new double[line.YValues.Count];

            ret = TicTacTec.TA.Library.Core.LinearRegIntercept(startIdx, endIdx,
                closePrice,
                closePrice_length,
                out outBegIdx,
                out outNbElement,
                outReal);

            // A and B change only when the library reports Success. Otherwise they keep their
            // previous values.
            if (ret == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                this.A = outReal[0];
            }

            ret = TicTacTec.TA.Library.Core.LinearRegSlope(startIdx, endIdx,
                closePrice,
                closePrice_length,
                out outBegIdx,
                out outNbElement,
                outReal);
            if (ret == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                this.B = outReal[0];
            }
        }

        /// <summary>
        /// Shifts or tilts the trend line by moving its first two points according to the direction
        /// flags set in MoveModel.
        /// </summary>
        private void DisplayLinearRegression(Line lineLinearRegr)
        {
            Axis yAxisMetters = lineLinearRegr.GetVertAxis;
            double leftPoint = 0, rightPoint = 0;
            // On a log axis the ends are moved in log space by a fixed fraction of their log
            // distance, so each step looks the same size on screen.
            if (yAxisMetters.Logarithmic)
            {
                double leftPointL = Math.Log10(lineLinearRegr.YValues[0]);
                double rightPointL = Math.Log10(lineLinearRegr.YValues[1]);
                // Base-10 logs are taken first and replaced with natural logs when the axis base
                // is e.
                if (yAxisMetters.LogarithmicBase == Math.E)
                {
                    leftPointL = Math.Log(lineLinearRegr.YValues[0]);
                    rightPointL = Math.Log(lineLinearRegr.YValues[1]);
                }
                double delta = Math.Abs(rightPointL - leftPointL);
                double roundDelta = Math.Round(delta);
                double numIntv = 50.0;
                // The log gap is split into 51 parts. A flat line (gap 0) uses 0.001 so it can
                // still move.
                double fractIntervalDelta = delta / (numIntv + 1);
                if (fractIntervalDelta == 0)
                {
                    fractIntervalDelta = 0.001;
                }

                // The left and right names are swapped relative to the indexes, but the final
                // write restores order. With no flag set both points keep their values.
                leftPoint = lineLinearRegr.YValues[1];
                rightPoint = lineLinearRegr.YValues[0];
                // Up raises both ends by one fraction. Example, base 10: 100 and 1000 have logs 2
                // and 3, fraction 1/51 ≈ 0.0196, giving about 104.6 and 1046.
                if (toUp)
                {
                    if (yAxisMetters.LogarithmicBase == Math.E)
                    {
                        leftPoint = Math.Pow(Math.E, rightPointL + fractIntervalDelta);
                    }
                    else
                    {
                        leftPoint = Math.Pow(10, rightPointL + fractIntervalDelta);
                    }
                    rightPoint = 0;
                    if (yAxisMetters.LogarithmicBase == Math.E)
                    {
                        rightPoint = Math.Pow(Math.E, leftPointL + fractIntervalDelta);
                    }
                    else
                    {
                        rightPoint = Math.Pow(10, leftPointL + fractIntervalDelta);
                    }
                }

                // Down lowers both ends by one log fraction.
                if (toDown)
                {
                    if (yAxisMetters.LogarithmicBase == Math.E)
                    {
                        leftPoint = Math.Pow(Math.E, rightPointL - fractIntervalDelta);
                    }
                    else
                    {
                        leftPoint = Math.Pow(10, rightPointL - fractIntervalDelta);
                    }
                    rightPoint = 0;
                    if (yAxisMetters.LogarithmicBase == Math.E)
                    {
                        rightPoint = Math.Pow(Math.E, leftPointL - fractIntervalDelta);
                    }
                    else
                    {
                        rightPoint = Math.Pow(10, leftPointL - fractIntervalDelta);
                    }
                }
                // Left raises the first point and lowers the second, making the line flatter or
                // steeper in step with growthB going down.
                if (toLeft)
                {
                    if (yAxisMetters.LogarithmicBase == Math.E)
                    {
                        leftPoint = Math.Pow(Math.E, rightPointL - fractIntervalDelta);
                    }
                    else
                    {
                        leftPoint = Math.Pow(10, rightPointL - fractIntervalDelta);
                    }
                    rightPoint = 0;
                    if (yAxisMetters.LogarithmicBase == Math.E)
                    {
                        rightPoint = Math.Pow(Math.E, leftPointL + fractIntervalDelta);
                    }
                    else
                    {
                        rightPoint = Math.Pow(10, leftPointL + fractIntervalDelta);
                    }
                }

                // Right lowers the first point and raises the second, matching the growthB
                // increase made in MoveModel.
                if (toRight)
                {
                    if (yAxisMetters.LogarithmicBase == Math.E)
                    {
                        leftPoint = Math.Pow(Math.E, rightPointL + fractIntervalDelta);
                    }
                    else
                    {
                        leftPoint = Math.Pow(10, rightPointL + fractIntervalDelta);
                    }
                    rightPoint = 0;
                    if (yAxisMetters.LogarithmicBase == Math.E)
                    {
                        rightPoint = Math.Pow(Math.E, leftPointL - fractIntervalDelta);
                    }
                    else
                    {
                        rightPoint = Math.Pow(10, leftPointL - fractIntervalDelta);
                    }
                }

                // Index 0 gets the value computed from the first point's log, and index 1 the
                // value from the second's.
                lineLinearRegr.YValues[0] = rightPoint;
                lineLinearRegr.YValues[1] = leftPoint;
            }
            else
            {
                // On a linear axis the same four moves add or subtract the fixed steps set by the
                // regression. Up plus one adds 0.6 to each end in the 100/160 example.
                if (toUp)
                {
                    lineLinearRegr.YValues[0] += stepLeft;
                    lineLinearRegr.YValues[1] += stepRight;
                }
                if (toDown)
                {
                    lineLinearRegr.YValues[0] -= stepLeft;
                    lineLinearRegr.YValues[1] -= stepRight;
                }
                if (toLeft)
                {
                    lineLinearRegr.YValues[0] += stepLeft;
                    lineLinearRegr.YValues[1] -= stepRight;
                }
                if (toRight)
                {
                    lineLinearRegr.YValues[0] -= stepLeft;
                    lineLinearRegr.YValues[1] += stepRight;
                }
            }
        }

        /// <summary>
        /// Recomputes the displayed annual slope from the adjusted growthB and retitles and shows
        /// the trend line.
        /// </summary>
        private void ConvertSlopeToPersent(Line lineLinearRegr)
        {
            if (lineLinearRegr.XValues.Count >= 2)
            {
                // Example: growthB 0.01 with power 12 gives (1.01^12 - 1) × 100 ≈ 12.68.
                slope = (Math.Pow(1 + growthB, power) - 1) * 100;
                // A slope under 0.001% in size makes the line exactly flat by copying the second
                // point's value to the first.
                if (Math.Abs(slope) - 0.001 < 0)
                {
                    lineLinearRegr.YValues[0] = lineLinearRegr.YValues[1];
                }
                string format = "F2";
                if (!this.manualChange)
                {
                    lineLinearRegr.Title = String.Format("Least Squares Growth ( Slope:  {0}% )",
                        slope.ToString(format));
                }
                else
                {
                    // After a manual move the title starts with the chart header's first line
                    // instead of the least-squares wording.
                    lineLinearRegr.Title = String.Format(this.topChart.Header.Lines[0] + " Trend ( Slope:  {0}% )",
                        slope.ToString(format));
                }
                lineLinearRegr.Active = true;
            }
            else
            {
                lineLinearRegr.Active = false;
            }

            // Relative and growth-line views hide the trend line here as well, overriding the
            // activation above.
            if (this.holderTopState == HolderTopState.hsGrowthRelative ||
                this.holderTopState == HolderTopState.hsLineRelative ||
                this.absoluteGrowthButtonState == ViewButtonState.hvGrowthLine)
            {
                lineLinearRegr.Active = false;
            }
        }

        #endregion LinearRegressionPart

        /// <summary>
        /// Maps mouseIn to a direction on the model-manage control, applies it to the trend line
        /// and redraws the chart.
        /// </summary>
        private void MoveModel()
        {
            // Flags are cleared each call, so a point outside the four zones changes nothing but
            // still redraws.
            toUp = false;
            toDown = false;
            toLeft = false;
            toRight = false;

            // The zones are pixel boxes on the control. The arrow-key points 5/35 and 20 fall
            // inside the top, bottom, left and right zones.
            if (mouseIn.X >= 12 && mouseIn.X <= 30 && mouseIn.Y >= 0 && mouseIn.Y <= 11)//top
            {
                this.manualChange = true;
                toUp = true;
            }
            else if (mouseIn.X >= 14 && mouseIn.X <= 30 && mouseIn.Y >= 30 && mouseIn.Y <= 41)//bottom
            {
                toDown = true;
                this.manualChange = true;
            }
            else if (mouseIn.X >= 0 && mouseIn.X <= 12 && mouseIn.Y >= 15 && mouseIn.Y <= 30)//left
            {
                // Only left and right change growthB, so only they change the slope. Up and down
                // shift the line without changing it.
                growthB -= moveByB;
                this.manualChange = true;
                toLeft = true;
            }
            else if (mouseIn.X >= 31 && mouseIn.X <= 41 && mouseIn.Y >= 15 && mouseIn.Y <= 30)//right
            {
                growthB += moveByB;
                this.manualChange = true;
                toRight = true;
            }

            // Layout is suspended while the line, scaling, recession shading, time increments and
            // presentation are updated together, then resumed and repainted.
            this.topChart.SuspendLayout();
            DisplayLinearRegression(lansaroDrawings.lineRegression);
            ConvertSlopeToPersent(lansaroDrawings.lineRegression);
            CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart,
                this.frequencyMain);
            CommonFunctions.SetRecessionShading(topChart); 
            CommonFunctions.AdjustedTimeIncrement(topChart);
            DisplayCorrectPresentation();
            this.topChart.ResumeLayout(true);

            this.topChart.Invalidate();

            // Focus goes back to the control, so the next arrow keys reach this holder's key
            // preview.
            modelManageUserControl1.Select();
        }

        private void toolTip2_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void toolTip3_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void toolTip4_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void toolTip5_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void SetModelManageOnThePlace()
        {
            // Pending messages are processed first, before the axis positions are read.
            System.Windows.Forms.Application.DoEvents();
            if (modelManageUserControl1.Visible)
            {
                // The control sits 50 pixels left of and 44 above the point where the right and
                // bottom axes meet.
                Point p = new Point(this.topChart.Axes.Right.Position, this.topChart.Axes.Bottom.Position);
                modelManageUserControl1.Left = p.X - 50;
                modelManageUserControl1.Top = p.Y - 44;
            }
        }

        /// <summary>
        /// Repaints the chart and moves the model-manage control to follow the new size.
        /// </summary>
        private void topPanel_Resize(object sender, EventArgs e)
        {
            this.topChart.Invalidate();
            SetModelManageOnThePlace();
        }

        /// <summary>
        /// A click on the model-manage control either redraws the whole display (center) or moves
        /// the trend line.
        /// </summary>
        private void modelManageUserControl1_ModelMouseClick(object sender, MouseEventArgs e)
        {
            // manualChange is cleared on every click and set again by MoveModel only when a
            // direction zone was hit.
            this.manualChange = false;
            mouseIn = new Point(e.X, e.Y);
            // The center box is tested first, so a click at the shared edges 12 or 30 redisplays
            // instead of moving.
            if (mouseIn.X >= 12 && mouseIn.X <= 30 && mouseIn.Y >= 12 && mouseIn.Y <= 30)//center
            {
                this.DoDisplay();
                return;
            }

            MoveModel();

        }

        /// <summary>
        /// Turns arrow-key presses into trend-line moves by faking a click point inside the
        /// matching zone of the model-manage control.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            try
            {
                if (m.Msg == 0x0100)//WM_KEYDOWN
                {
                    if (m.WParam == (IntPtr)Keys.Up ||//up
                        m.WParam == (IntPtr)Keys.Down ||//down
                        m.WParam == (IntPtr)Keys.Left ||//left
                        m.WParam == (IntPtr)Keys.Right)//right
                    {
                        // Each arrow key maps to a point that MoveModel's zone tests accept: Up
                        // (20,5), Down (20,35), Left (5,20), Right (35,20).
                        if (m.WParam.ToInt32() == (int)Keys.Up)
                        {
                            mouseIn = new Point(20, 5);
                        }

                        if (m.WParam.ToInt32() == (int)Keys.Down)
                        {
                            mouseIn = new Point(20, 35);
                        }

                        if (m.WParam.ToInt32() == (int)Keys.Left)
                        {
                            mouseIn = new Point(5, 20);
                        }

                        if (m.WParam.ToInt32() == (int)Keys.Right)
                        {
                            mouseIn = new Point(35, 20);
                        }

                        MoveModel();

                        // Returning true marks the arrow key as handled, so it does not reach the
                        // focused child control.
                        return true;
                    }
                }
                // Every key-up message is reported as handled, not only arrow keys.
                if (m.Msg == 0x0101)//WM_KEYUP
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                // Any exception lets the message continue through normal processing.
                return false;
            }
        }

        /// <summary>
        /// Keeps the model-manage control in place when the statistics splitter changes the chart's
        /// size.
        /// </summary>
        private void splitterStatistic_SplitterMoved(object sender, SplitterEventArgs e)
        {
            SetModelManageOnThePlace();
        }
    }
}
