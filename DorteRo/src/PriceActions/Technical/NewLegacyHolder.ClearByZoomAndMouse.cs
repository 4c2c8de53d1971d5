/*
 * Cuts the technical chart's series down to the zoomed date window and handles several of the
 * holder's mouse, spin-box and indicator-selector events. ClearChartByZoom cuts each series in two
 * passes, first the points before the window's start and then the points after its end, and resets
 * the zoom direction if nothing was cut. UpdateLine reloads the chart, sets the shared
 * CommonFunctions fields (the next two point dates, values and count) and then reloads the chart
 * again so those points are drawn. The indicator selector resets three parameter spin boxes and
 * then gives each indicator its own defaults, ranges and visibility.
 */
using System;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using Infragistics.Win.UltraWinTabs;
using static DorteRo.ContextBase;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Newtonsoft.Json;
using Steema.TeeChart.Themes;
using Label = System.Windows.Forms.Label;

namespace DorteRo.PriceActions.Technical
{
    public partial class NewLegacyHolder : BaseHolderControl
    {
        /// <summary>
        /// This method removes data outside the zoomed date range.
        /// </summary>
        private void ClearChartByZoom()
        {
            // Trimming runs only while a zoom is active or the whole region is selected; otherwise
            // the series keep all their points.
            if (magnifyState != Magnify.Default || currentRegion == ClickedRegion.all)
            {
                // Becomes true once any pass below removes a point; it never goes back to false,
                // so one removal anywhere is enough.
                bool dataHasChanged = false;
                int removeCount = 0;
                int j = 0;
                // magnifyBeginDate and magnifyEndDate are TeeChart double date values, converted
                // here so they can be compared with each point's X value.
                DateTime firstDate = Steema.TeeChart.Utils.DateTime(magnifyBeginDate);
                DateTime lastDate = Steema.TeeChart.Utils.DateTime(magnifyEndDate);
                DateTime xValue = DateTime.Now;

                removeCount = 0;
                j = 0;
                xValue = DateTime.Now;
                // Left-edge pass: counts the leading points dated before firstDate and stops at
                // the first point on or after it, so it relies on X values being in ascending
                // order. Example: points Jan 1 to Jan 10 with firstDate Jan 3 give removeCount 2.
                for (j = 0; j < line1.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(line1.XValues[j]);
                    if (DateTime.Compare(firstDate, xValue) <= 0)
                    {
                        break;
                    }
                    removeCount++;
                }
                // The first pass sets the flag directly; later passes only raise it if it is still
                // false.
                dataHasChanged = removeCount > 0;
                if (removeCount > 0)
                {
                    // Y and X lists are cut by the same range so the two stay paired index for
                    // index.
                    this.line1.YValues.RemoveRange(0, removeCount);
                    this.line1.XValues.RemoveRange(0, removeCount);
                }

                removeCount = 0;
                j = 0;
                j = 0;
                // Right-edge pass: j stops at the first point dated after lastDate, or ends equal
                // to Count if none is, which makes removeCount zero. Continuing the example, Jan 3
                // to Jan 10 with lastDate Jan 8 stops at j 6 (Jan 9), so removeCount is 8 minus 6,
                // or 2, leaving Jan 3 to Jan 8 with both ends kept.
                for (j = 0; j < line1.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(line1.XValues[j]);
                    if (DateTime.Compare(lastDate, xValue) < 0)
                    {
                        break;
                    }
                }
                // An empty series skips the loop with j 0, so removeCount is 0 and nothing is
                // removed.
                removeCount = line1.XValues.Count - j;
                if (removeCount > 0)
                {
                    this.line1.YValues.RemoveRange(j, removeCount);
                    this.line1.XValues.RemoveRange(j, removeCount);
                }
                // Later passes only raise the flag, so a removal found earlier is not cleared.
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                //Clear left edge zooming for candle1
                removeCount = 0;
                j = 0;
                xValue = DateTime.Now;
                // The candle series uses the same left-edge rule, but the cut below is applied to
                // every one of its value lists so the lists stay the same length.
                for (j = 0; j < candle1.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(candle1.XValues[j]);
                    if (DateTime.Compare(firstDate, xValue) <= 0)
                    {
                        break;
                    }
                    removeCount++;
                }
                if (removeCount > 0)
                {
                    // j is reused here as the list index, so the range start must already be fixed
                    // (0 for the left edge).
                    for (j = 0; j < candle1.ValuesLists.Count; j++)
                    {
                        candle1.ValuesLists[j].RemoveRange(0, removeCount);
                    }
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                //Clear right edge zooming for candle1
                removeCount = 0;
                j = 0;
                j = 0;
                for (j = 0; j < candle1.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(candle1.XValues[j]);
                    if (DateTime.Compare(lastDate, xValue) < 0)
                    {
                        break;
                    }
                }
                // The right-edge boundary is saved in RightEdge before j is reused to walk
                // candle1's value lists.
                int RightEdge = j;
                removeCount = candle1.XValues.Count - j;
                if (removeCount > 0)
                {
                    for (j = 0; j < candle1.ValuesLists.Count; j++)
                    {
                        candle1.ValuesLists[j].RemoveRange(RightEdge, removeCount);
                    }
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                //Clear left edge zooming for candle2
                removeCount = 0;
                j = 0;
                xValue = DateTime.Now;
                // candle2 gets the same two passes as candle1, with its own boundaries.
                for (j = 0; j < candle2.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(candle2.XValues[j]);
                    if (DateTime.Compare(firstDate, xValue) <= 0)
                    {
                        break;
                    }
                    removeCount++;
                }
                if (removeCount > 0)
                {
                    for (j = 0; j < candle2.ValuesLists.Count; j++)
                    {
                        candle2.ValuesLists[j].RemoveRange(0, removeCount);
                    }
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                //Clear right edge zooming for candle2
                removeCount = 0;
                j = 0;
                j = 0;
                for (j = 0; j < candle2.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(candle2.XValues[j]);
                    if (DateTime.Compare(lastDate, xValue) < 0)
                    {
                        break;
                    }
                }
                // RightEdge is reused and gets candle2's own boundary.
                RightEdge = j;
                removeCount = candle2.XValues.Count - j;
                if (removeCount > 0)
                {
                    for (j = 0; j < candle2.ValuesLists.Count; j++)
                    {
                        candle2.ValuesLists[j].RemoveRange(RightEdge, removeCount);
                    }
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                removeCount = 0;
                j = 0;
                xValue = DateTime.Now;
                // volume1 is trimmed on its own X values with the same left and right rules as
                // line1.
                for (j = 0; j < volume1.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(volume1.XValues[j]);
                    if (DateTime.Compare(firstDate, xValue) <= 0)
                    {
                        break;
                    }
                    removeCount++;
                }
                if (removeCount > 0)
                {
                    this.volume1.YValues.RemoveRange(0, removeCount);
                    this.volume1.XValues.RemoveRange(0, removeCount);
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                removeCount = 0;
                j = 0;
                j = 0;
                for (j = 0; j < volume1.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(volume1.XValues[j]);
                    if (DateTime.Compare(lastDate, xValue) < 0)
                    {
                        break;
                    }
                }
                removeCount = volume1.XValues.Count - j;
                if (removeCount > 0)
                {
                    this.volume1.YValues.RemoveRange(j, removeCount);
                    this.volume1.XValues.RemoveRange(j, removeCount);
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                removeCount = 0;
                j = 0;
                xValue = DateTime.Now;
                // Only line2's X values are searched, and the count is then cut from line2, line3
                // and line4 together. This assumes the three lines share positions point for
                // point.
                for (j = 0; j < line2.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(line2.XValues[j]);
                    if (DateTime.Compare(firstDate, xValue) <= 0)
                    {
                        break;
                    }
                    removeCount++;
                }
                if (removeCount > 0)
                {
                    this.line2.YValues.RemoveRange(0, removeCount);
                    this.line2.XValues.RemoveRange(0, removeCount);
                    this.line3.YValues.RemoveRange(0, removeCount);
                    this.line3.XValues.RemoveRange(0, removeCount);
                    this.line4.YValues.RemoveRange(0, removeCount);
                    this.line4.XValues.RemoveRange(0, removeCount);
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                /******************************************
                 * Points1
                 ******************************************/
                removeCount = 0;
                j = 0;
                // points1 is trimmed against its own X values, separately from line2 and its
                // group.
                for (j = 0; j < points1.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(points1.XValues[j]);
                    if (DateTime.Compare(firstDate, xValue) <= 0)
                    {
                        break;
                    }
                    removeCount++;
                }
                if (removeCount > 0)
                {
                    this.points1.YValues.RemoveRange(0, removeCount);
                    this.points1.XValues.RemoveRange(0, removeCount);
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                removeCount = 0;
                j = 0;
                xValue = DateTime.Now;
                // Right edge for the line2 group, with the boundary index found on line2 alone and
                // used for line3 and line4.
                for (j = 0; j < line2.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(line2.XValues[j]);
                    if (DateTime.Compare(lastDate, xValue) < 0)
                    {
                        break;
                    }
                }
                removeCount = line2.XValues.Count - j;
                if (removeCount > 0)
                {
                    this.line2.YValues.RemoveRange(j, removeCount);
                    this.line2.XValues.RemoveRange(j, removeCount);
                    this.line3.YValues.RemoveRange(j, removeCount);
                    this.line3.XValues.RemoveRange(j, removeCount);
                    this.line4.YValues.RemoveRange(j, removeCount);
                    this.line4.XValues.RemoveRange(j, removeCount);
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                /******************************************
                 * Points1
                 ******************************************/
                removeCount = 0;
                j = 0;
                for (j = 0; j < points1.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(points1.XValues[j]);
                    if (DateTime.Compare(lastDate, xValue) < 0)
                    {
                        break;
                    }
                }
                removeCount = points1.XValues.Count - j;
                if (removeCount > 0)
                {
                    this.points1.YValues.RemoveRange(j, removeCount);
                    this.points1.XValues.RemoveRange(j, removeCount);
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                removeCount = 0;
                j = 0;
                xValue = DateTime.Now;
                // line5 is the reference series for line6 and line7; the boundary found on it is
                // applied to all three.
                for (j = 0; j < line5.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(line5.XValues[j]);
                    if (DateTime.Compare(firstDate, xValue) <= 0)
                    {
                        break;
                    }
                    removeCount++;
                }
                if (removeCount > 0)
                {
                    this.line5.YValues.RemoveRange(0, removeCount);
                    this.line5.XValues.RemoveRange(0, removeCount);
                    this.line6.YValues.RemoveRange(0, removeCount);
                    this.line6.XValues.RemoveRange(0, removeCount);
                    this.line7.YValues.RemoveRange(0, removeCount);
                    this.line7.XValues.RemoveRange(0, removeCount);
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                /******************************************
                 * Points2
                 ******************************************/
                removeCount = 0;
                j = 0;
                // points2 is trimmed against its own X values, like points1.
                for (j = 0; j < points2.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(points2.XValues[j]);
                    if (DateTime.Compare(firstDate, xValue) <= 0)
                    {
                        break;
                    }
                    removeCount++;
                }
                if (removeCount > 0)
                {
                    this.points2.YValues.RemoveRange(0, removeCount);
                    this.points2.XValues.RemoveRange(0, removeCount);
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                removeCount = 0;
                j = 0;
                xValue = DateTime.Now;
                for (j = 0; j < line5.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(line5.XValues[j]);
                    if (DateTime.Compare(lastDate, xValue) < 0)
                    {
                        break;
                    }
                }
                removeCount = line5.XValues.Count - j;
                if (removeCount > 0)
                {
                    this.line5.YValues.RemoveRange(j, removeCount);
                    this.line5.XValues.RemoveRange(j, removeCount);
                    this.line6.YValues.RemoveRange(j, removeCount);
                    this.line6.XValues.RemoveRange(j, removeCount);
                    this.line7.YValues.RemoveRange(j, removeCount);
                    this.line7.XValues.RemoveRange(j, removeCount);
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                /******************************************
                 * Points2
                 ******************************************/
                removeCount = 0;
                j = 0;
                for (j = 0; j < points2.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(points2.XValues[j]);
                    if (DateTime.Compare(lastDate, xValue) < 0)
                    {
                        break;
                    }
                }
                removeCount = points2.XValues.Count - j;
                if (removeCount > 0)
                {
                    this.points2.YValues.RemoveRange(j, removeCount);
                    this.points2.XValues.RemoveRange(j, removeCount);
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                removeCount = 0;
                j = 0;
                xValue = DateTime.Now;
                // For line9 to line14 and the two bar series, the boundary is searched on line15
                // but the cut is applied only to the listed series. In this group the right edge
                // is cut before the left edge.
                for (j = 0; j < line15.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(line15.XValues[j]);
                    if (DateTime.Compare(lastDate, xValue) < 0)
                    {
                        break;
                    }
                }
                // If line15 has no point after lastDate, j equals its count and nothing is cut
                // from the group.
                removeCount = line15.XValues.Count - j;
                if (removeCount > 0)
                {
                    this.line9.YValues.RemoveRange(j, removeCount);
                    this.line9.XValues.RemoveRange(j, removeCount);
                    this.line10.YValues.RemoveRange(j, removeCount);
                    this.line10.XValues.RemoveRange(j, removeCount);
                    this.line11.YValues.RemoveRange(j, removeCount);
                    this.line11.XValues.RemoveRange(j, removeCount);
                    this.line12.YValues.RemoveRange(j, removeCount);
                    this.line12.XValues.RemoveRange(j, removeCount);
                    this.line13.YValues.RemoveRange(j, removeCount);
                    this.line13.XValues.RemoveRange(j, removeCount);
                    this.line14.YValues.RemoveRange(j, removeCount);
                    this.line14.XValues.RemoveRange(j, removeCount);
                    this.bar3D1.YValues.RemoveRange(j, removeCount);
                    this.bar3D1.XValues.RemoveRange(j, removeCount);
                    this.bar3D2.YValues.RemoveRange(j, removeCount);
                    this.bar3D2.XValues.RemoveRange(j, removeCount);
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                removeCount = 0;
                j = 0;
                xValue = DateTime.Now;
                // Left edge for the line15-driven group. Because the tail was cut first, the
                // leading positions found on line15 still match the leading positions of the cut
                // series.
                for (j = 0; j < line15.XValues.Count; j++)
                {
                    xValue = Steema.TeeChart.Utils.DateTime(line15.XValues[j]);
                    if (DateTime.Compare(firstDate, xValue) <= 0)
                    {
                        break;
                    }
                    removeCount++;
                }
                if (removeCount > 0)
                {
                    this.line9.YValues.RemoveRange(0, removeCount);
                    this.line9.XValues.RemoveRange(0, removeCount);
                    this.line10.YValues.RemoveRange(0, removeCount);
                    this.line10.XValues.RemoveRange(0, removeCount);
                    this.line11.YValues.RemoveRange(0, removeCount);
                    this.line11.XValues.RemoveRange(0, removeCount);
                    this.line12.YValues.RemoveRange(0, removeCount);
                    this.line12.XValues.RemoveRange(0, removeCount);
                    this.line13.YValues.RemoveRange(0, removeCount);
                    this.line13.XValues.RemoveRange(0, removeCount);
                    this.line14.YValues.RemoveRange(0, removeCount);
                    this.line14.XValues.RemoveRange(0, removeCount);
                    this.bar3D1.YValues.RemoveRange(0, removeCount);
                    this.bar3D1.XValues.RemoveRange(0, removeCount);
                    this.bar3D2.YValues.RemoveRange(0, removeCount);
                    this.bar3D2.XValues.RemoveRange(0, removeCount);
                }
                if (!dataHasChanged)
                {
                    dataHasChanged = removeCount > 0;
                }

                // No series lost a point, so the view already fits the window and the zoom
                // direction on topChart is set back to Magnify.Default.
                if (!dataHasChanged)
                {
                    SetZoomDirection(Magnify.Default, topChart);
                }
            }
        }

        /// <summary>
        /// A right-button double-click on the panel shows or hides the test spin boxes, their
        /// separator and the three zoom menu items together.
        /// </summary>
        private void panel2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The test controls' new visibility is decided here, and every following control
                // copies it, so they always show and hide as a group.
                this.numericUpDownTest1.Visible = !this.numericUpDownTest1.Visible;
                this.numericUpDownTest2.Visible = this.numericUpDownTest1.Visible;
                this.numericUpDownCount.Visible = this.numericUpDownTest1.Visible;
                this.toolStripSeparator2.Visible = this.numericUpDownTest1.Visible;
                this.zoomInToolStripMenuItem.Visible = this.numericUpDownTest1.Visible;
                this.zoomOutToolStripMenuItem.Visible = this.numericUpDownTest1.Visible;
                this.zoomDefaultToolStripMenuItem.Visible = this.numericUpDownTest1.Visible;
                // When the controls are hidden, projected points are turned off and the chart is
                // reloaded through updateButton_Click. line1's pointer goes back to size 1,
                // undoing the size 2 set by UpdateLine.
                if (!this.numericUpDownTest1.Visible)
                {
                    line1.Pointer.VertSize = 1;
                    line1.Pointer.HorizSize = 1;
                    CommonFunctions.existNewPoint = false;
                    this.updateButton_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Both test value spin boxes run the same UpdateLine handler.
        /// </summary>
        private void numericUpDownTest_ValueChanged(object sender, EventArgs e)
        {
            UpdateLine(sender, e);
        }

        /// <summary>
        /// Rebuilds the chart with two projected points placed after line1's last date. It reloads
        /// the chart twice: once without projected points so line1 ends at its real last point,
        /// then again after the CommonFunctions fields are set.
        /// </summary>
        private void UpdateLine(object sender, EventArgs e)
        {
            // existNewPoint is turned off for the first reload so the dates read next come from
            // real data, not from points added by an earlier call.
            CommonFunctions.existNewPoint = false;
            this.updateButton_Click(sender, e);
            CommonFunctions.existNewPoint = true;
            // Reads the last two X values of line1, so line1 must hold at least two points here or
            // the index throws.
            DateTime lastDate = Steema.TeeChart.Utils.DateTime(line1.XValues[line1.XValues.Count - 1]);
            DateTime prevLastDate = Steema.TeeChart.Utils.DateTime(line1.XValues[line1.XValues.Count - 2]);
            // Chooses the offset of the first projected date from the gap between the last two
            // points, compared as an exact day count. Example: last Jan 10 and previous Jan 6 (gap
            // 4) give Jan 13 and Jan 17; a previous point of Jan 9 gives Jan 14 and Jan 17. A gap
            // with a time-of-day part never equals 4 and falls to the else branch.
            if ((lastDate - prevLastDate).TotalDays == 4)
            {
                CommonFunctions.pointTimeNextFirst = lastDate.AddDays(3);
                CommonFunctions.pointTimeNextSecond = lastDate.AddDays(7);
            }
            else
            {
                CommonFunctions.pointTimeNextFirst = lastDate.AddDays(4);
                CommonFunctions.pointTimeNextSecond = lastDate.AddDays(7);
            }
            // The spin box decimals are converted to doubles for the shared point values, and the
            // count is truncated to an int.
            CommonFunctions.pointValueFirst = (double)this.numericUpDownTest1.Value;
            CommonFunctions.pointValueSecond = (double)this.numericUpDownTest2.Value;
            CommonFunctions.countOfNewPoints = (int)this.numericUpDownCount.Value;
            // The larger pointer marks line1's points while projected points are shown.
            line1.Pointer.VertSize = 2;
            line1.Pointer.HorizSize = 2;
            // The second reload runs with existNewPoint true and the new shared values set.
            this.updateButton_Click(sender, e);
        }

        private void numericUpDownTest2_ValueChanged(object sender, EventArgs e)
        {
            UpdateLine(sender, e);
        }

        /// <summary>
        /// Only stores the count; the chart is not reloaded, so the new count is used on the next
        /// update.
        /// </summary>
        private void numericUpDownCount_ValueChanged(object sender, EventArgs e)
        {
            CommonFunctions.countOfNewPoints = (int)this.numericUpDownCount.Value;
        }

        /// <summary>
        /// Any mouse press on the chart sets the context menu back to its full form: opacity and
        /// shadow settings are reset and every item is made visible again.
        /// </summary>
        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            contextMenuStripChart.Opacity = 100;
            contextMenuStripChart.DropShadowEnabled = false;
            // Re-shows each item so a full menu after a short one does not keep items hidden by
            // the short version.
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                contextMenuStripChart.Items[i].Visible = true;
            }
        }

        /// <summary>
        /// Positioning and showing the short menu are handed to
        /// CommonFunctions.CalculateShortContMenuPosAndShow, which gets this holder's context menu,
        /// the chart, the tool and this control.
        /// </summary>
        private void displayShortContMenu(ShortMenu shortMenu, TChart chart, Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }

        /// <summary>
        /// Sets up the first indicator's three parameter spin boxes for the newly selected index
        /// and records the choice in firstIndState.
        /// </summary>
        private void firstIndCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three spin boxes start hidden; each case shows only the ones its indicator uses.
            firstIndPrm1.Visible = false;
            firstIndPrm2.Visible = false;
            firstIndPrm3.Visible = false;
            // Each spin box is reset to whole numbers in 0 to 365 before the switch, so a
            // NumericUpDown value left at up to 10000 by an earlier selection is pulled back into
            // range. The defaults assigned below (at most 30) also fit this range before any case
            // widens it.
            firstIndPrm1.DecimalPlaces = 0;
            firstIndPrm1.Maximum = 365;
            firstIndPrm1.Minimum = 0;
            firstIndPrm1.Increment = 1;
            firstIndPrm2.DecimalPlaces = 0;
            firstIndPrm2.Maximum = 365;
            firstIndPrm2.Minimum = 0;
            firstIndPrm2.Increment = 1;
            firstIndPrm3.DecimalPlaces = 0;
            firstIndPrm3.Maximum = 365;
            firstIndPrm3.Minimum = 0;
            firstIndPrm3.Increment = 1;
            // The list position, not the displayed text, decides the indicator, so reordering the
            // combo box items changes which indicator each position selects.
            switch (firstIndCB.SelectedIndex)
            {
                // Index 0 means no indicator; all three values are set to firstIndPrm1's minimum,
                // which is 0 after the reset.
                case 0:
                    firstIndState = IndicatorType.indNone;
                    firstIndPrm1.Value = this.firstIndPrm1.Minimum;
                    firstIndPrm2.Value = this.firstIndPrm1.Minimum;
                    firstIndPrm3.Value = this.firstIndPrm1.Minimum;
                    break;
                case 1: // RSI
                    firstIndState = IndicatorType.indRSI;
                    firstIndPrm1.Value = 14; //default
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                case 2:
                    // MACD-style setup with three visible parameters, defaults 12, 26 and 9, each
                    // limited to 1 to 10000. Each value is assigned while the range is still 0 to
                    // 365, so the assignment fits before the limits change.
                    firstIndState = IndicatorType.indMACD;
                    firstIndPrm1.Value = 12; //default
                    firstIndPrm1.Minimum = 1;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm2.Value = 26;
                    firstIndPrm2.DecimalPlaces = 0;
                    firstIndPrm2.Minimum = 1;
                    firstIndPrm2.Maximum = 10000;
                    firstIndPrm3.Value = 9;
                    firstIndPrm3.Minimum = 1;
                    firstIndPrm3.Maximum = 10000;
                    firstIndPrm1.Visible = true;
                    firstIndPrm2.Visible = true;
                    firstIndPrm3.Visible = true;
                    break;
                case 3:
                    // Shows three parameters: defaults 14 and 26 in 1 to 10000, and a third
                    // limited to 0 or 1 with default 0.
                    firstIndState = IndicatorType.indPPO;
                    firstIndPrm1.Value = 14; //default
                    firstIndPrm1.Minimum = 1;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm2.Value = 26;
                    firstIndPrm2.DecimalPlaces = 0;
                    firstIndPrm2.Minimum = 1;
                    firstIndPrm2.Maximum = 10000;
                    // The third parameter's value is set to 0 before its maximum drops to 1, so
                    // the value stays within range.
                    firstIndPrm3.Value = 0;
                    firstIndPrm3.Minimum = 0;
                    firstIndPrm3.Maximum = 1;
                    firstIndPrm1.Visible = true;
                    firstIndPrm2.Visible = true;
                    firstIndPrm3.Visible = true;
                    break;
                case 4:
                    firstIndState = IndicatorType.indCCI;
                    // Index 4 uses one parameter with default 14; the unused two are zeroed.
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                case 5:
                    firstIndState = IndicatorType.indROC;
                    // Index 5 uses one parameter with default 10.
                    firstIndPrm1.Value = 10; //default
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                case 6:
                    firstIndState = IndicatorType.indULTOSC;
                    // Three parameters with defaults 7, 14 and 28, each limited to 1 to 10000.
                    firstIndPrm1.Value = 7; //default
                    firstIndPrm1.Minimum = 1;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm2.Value = 14;
                    firstIndPrm2.DecimalPlaces = 0;
                    firstIndPrm2.Minimum = 1;
                    firstIndPrm2.Maximum = 10000;
                    firstIndPrm3.Value = 28;
                    firstIndPrm3.Minimum = 1;
                    firstIndPrm3.Maximum = 10000;
                    firstIndPrm1.Visible = true;
                    firstIndPrm2.Visible = true;
                    firstIndPrm3.Visible = true;
                    break;
                case 7:
                    firstIndState = IndicatorType.indTRIX;
                    // The minimum is raised to 2 before the value is set, and 30 fits the new
                    // range, so no assignment goes out of range.
                    firstIndPrm1.Minimum = 2;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm1.Value = 30;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                case 8:
                    // Two period parameters (defaults 14 and 3, in 1 to 10000) and a third limited
                    // to 0 or 1 with default 0, all three shown.
                    firstIndState = IndicatorType.indSTOCHF;
                    //default Period
                    firstIndPrm1.Value = 14;
                    firstIndPrm1.Minimum = 1;
                    firstIndPrm1.Maximum = 10000;
                    //default PeriodK
                    firstIndPrm2.Value = 3;
                    firstIndPrm2.DecimalPlaces = 0;
                    firstIndPrm2.Minimum = 1;
                    firstIndPrm2.Maximum = 10000;
                    firstIndPrm3.Value = 0;
                    firstIndPrm3.Minimum = 0;
                    firstIndPrm3.Maximum = 1;
                    firstIndPrm1.Visible = true;
                    firstIndPrm2.Visible = true;
                    firstIndPrm3.Visible = true;
                    break;
                case 9:
                    // Indices 9, 10 and 11 each show only the first parameter with default 14 and
                    // zero the other two.
                    firstIndState = IndicatorType.indAROON;
                    //default Period
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                case 10:
                    firstIndState = IndicatorType.indAROONOSC;
                    //default Period
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                case 11:
                    firstIndState = IndicatorType.indWilliamsR;
                    //default Period
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                // Index 12 sets only the indicator type; all three spin boxes stay hidden and keep
                // the values left by the reset above.
                case 12:
                    firstIndState = IndicatorType.indPMI;
                    break;
                // Any index beyond the handled list falls back to no indicator.
                default:
                    firstIndState = IndicatorType.indNone;
                    break;
            }
            // Runs after every branch so the tooltips match the parameters chosen above.
            CorrectIndicatorsToolTips();
        }
    }
}
