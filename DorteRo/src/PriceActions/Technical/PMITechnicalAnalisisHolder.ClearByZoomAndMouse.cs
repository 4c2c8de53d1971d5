/*
 * Trims the chart series to the zoomed date window, and handles the test-point spinners, the chart
 * context menu and the first indicator selector of the holder. ClearChartByZoom cuts points dated
 * before magnifyBeginDate and after magnifyEndDate from each series, trimming grouped series by
 * the indices of one driver series, and falls back to the default zoom when nothing was cut. The
 * test-point handlers share state through CommonFunctions static fields (existNewPoint, the next
 * point times and values, the point count) and redraw through updateButton_Click, so those fields
 * are set before that call. The indicator selector rebuilds the ranges, defaults and visibility of
 * the three parameter spinners for each indicator index before refreshing tooltips.
 */
#region
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using static DorteRo.ContextBase;
using DorteRo.commonManagement;
#endregion
namespace DorteRo.PriceActions.Technical
{
    /// <summary>
    /// Manages the PMI technical analysis charts holder.
    /// </summary>
    public partial class PMITechnicalAnalisisHolder : BaseControls.BaseHolderControl
    {
        #region ClearChartByZoom
        /// <summary>
        /// The method clears the form data if necessary depends on pressed button Zoom In/ Zoom Out
        /// </summary>
        private void ClearChartByZoom()
        {
            // Trimming runs when a zoom mode other than Default is active, or when the clicked
            // region is all; otherwise the series are left untouched.
            if (magnifyState != Magnify.Default || currentRegion == ClickedRegion.all) // Zoom
            {

                // Becomes true as soon as any series loses a point. Within this method it is only
                // ever set to true, so one cut in any series keeps the current zoom.
                bool isDataCleaned = false;

                // removeCount and i are shared by every pass below, and each pass resets them
                // before use.
                int removeCount = 0;
                int i = 0;
                // tempStart holds the begin date and is the lower bound. tempEnd holds the end
                // date and is the upper bound. Every loop below compares against them with that
                // meaning, so swapping the two sources would reverse every cut.
                DateTime tempStart = Utils.DateTime(this.magnifyBeginDate);
                DateTime tempEnd = Utils.DateTime(this.magnifyEndDate);
                DateTime tempCur = DateTime.Now;

                // Front trim counts the leading points dated strictly before tempStart; a point
                // equal to the begin date stops the count and is kept. Example: X = Mon, Tue, Wed,
                // Thu, Fri with begin = Wed gives removeCount 2, leaving Wed, Thu, Fri. Because
                // the loop stops at the first point not earlier than the start, it relies on X
                // values being in ascending date order.
                for (i = 0; i < line1.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(line1.XValues[i]);
                    if (DateTime.Compare(tempStart, tempCur) <= 0)
                        break;
                    removeCount++;
                }

                isDataCleaned = removeCount > 0;
                if (removeCount > 0)
                {
                    // Y and X are cut by the same count so the two lists stay paired by index.
                    line1.YValues.RemoveRange(0, removeCount);
                    line1.XValues.RemoveRange(0, removeCount);


                }

                removeCount = 0;
                i = 0;
                // End trim: i stops at the first point dated strictly after tempEnd, or at Count
                // when there is none. Continuing the example with end = Thu over Wed, Thu, Fri, i
                // stops at 2, so removeCount = 3 - 2 = 1 and Wed, Thu remain. An empty series
                // gives i = 0 and removeCount 0.
                for (i = 0; i < line1.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(line1.XValues[i]);
                    if (DateTime.Compare(tempEnd, tempCur) < 0)
                    {
                        break;
                    }
                }
                // Everything from i to the end is removed, so the count is the remaining length;
                // it is zero when the loop ran past the last point.
                removeCount = line1.XValues.Count - i;
                if (removeCount > 0)
                {
                    line1.YValues.RemoveRange(i, removeCount);
                    line1.XValues.RemoveRange(i, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;


                removeCount = 0;
                i = 0;
                tempCur = DateTime.Now;
                // Candle series are trimmed with the same rules, but every list in ValuesLists is
                // cut, so X and all value lists of the candle stay aligned by index.
                for (i = 0; i < candle1.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(candle1.XValues[i]);
                    if (DateTime.Compare(tempStart, tempCur) <= 0)
                        break;
                    removeCount++;
                }

                if (removeCount > 0)
                    for (i = 0; i < candle1.ValuesLists.Count; i++)
                        candle1.ValuesLists[i].RemoveRange(0, removeCount);

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;

                removeCount = 0;
                i = 0;
                for (i = 0; i < candle1.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(candle1.XValues[i]);
                    if (DateTime.Compare(tempEnd, tempCur) < 0)
                    {
                        break;
                    }
                }
                // The break index is saved here because the removal loop below reuses i as its
                // counter over ValuesLists.
                int removeStart = i;
                removeCount = candle1.XValues.Count - i;
                if (removeCount > 0)
                    for (i = 0; i < candle1.ValuesLists.Count; i++)
                        candle1.ValuesLists[i].RemoveRange(removeStart, removeCount);



                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;

                removeCount = 0;
                i = 0;
                tempCur = DateTime.Now;
                // candle2 gets the same front and end trims as candle1, each measured on its own X
                // values.
                for (i = 0; i < candle2.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(candle2.XValues[i]);
                    if (DateTime.Compare(tempStart, tempCur) <= 0)
                        break;
                    removeCount++;
                }

                if (removeCount > 0)
                    for (i = 0; i < candle2.ValuesLists.Count; i++)
                        candle2.ValuesLists[i].RemoveRange(0, removeCount);

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;

                removeCount = 0;
                i = 0;
                for (i = 0; i < candle2.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(candle2.XValues[i]);
                    if (DateTime.Compare(tempEnd, tempCur) < 0)
                    {
                        break;
                    }
                }

                removeStart = i;
                removeCount = candle2.XValues.Count - i;
                if (removeCount > 0)
                    for (i = 0; i < candle2.ValuesLists.Count; i++)
                        candle2.ValuesLists[i].RemoveRange(removeStart, removeCount);


                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;


                // volume1 is trimmed like line1, with Y and X cut by the same counts.
                removeCount = 0;
                i = 0;
                tempCur = DateTime.Now;
                for (i = 0; i < volume1.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(volume1.XValues[i]);
                    if (DateTime.Compare(tempStart, tempCur) <= 0)
                        break;
                    removeCount++;
                }

                if (removeCount > 0)
                {
                    volume1.YValues.RemoveRange(0, removeCount);
                    volume1.XValues.RemoveRange(0, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;

                removeCount = 0;
                i = 0;
                for (i = 0; i < volume1.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(volume1.XValues[i]);
                    if (DateTime.Compare(tempEnd, tempCur) < 0)
                    {
                        break;
                    }
                }
                removeCount = volume1.XValues.Count - i;
                if (removeCount > 0)
                {
                    volume1.YValues.RemoveRange(i, removeCount);
                    volume1.XValues.RemoveRange(i, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;




                // line2, line3 and line4 are trimmed together by a count found in line2 only, so
                // line3 and line4 are expected to hold the same X points as line2 at the same
                // indices.
                removeCount = 0;
                i = 0;
                tempCur = DateTime.Now;
                for (i = 0; i < line2.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(line2.XValues[i]);
                    if (DateTime.Compare(tempStart, tempCur) <= 0)
                        break;
                    removeCount++;
                }

                if (removeCount > 0)
                {
                    line2.YValues.RemoveRange(0, removeCount);
                    line2.XValues.RemoveRange(0, removeCount);
                    line3.YValues.RemoveRange(0, removeCount);
                    line3.XValues.RemoveRange(0, removeCount);
                    line4.YValues.RemoveRange(0, removeCount);
                    line4.XValues.RemoveRange(0, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;

                // points1 is trimmed on its own indices, between the front and end trims of the
                // line2 group.
                removeCount = 0;
                i = 0;
                for (i = 0; i < points1.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(points1.XValues[i]);
                    if (DateTime.Compare(tempStart, tempCur) <= 0)
                        break;
                    removeCount++;
                }
                if (removeCount > 0)
                {
                    points1.YValues.RemoveRange(0, removeCount);
                    points1.XValues.RemoveRange(0, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;


                // End trim for the line2 group, again using the break index found in line2 for all
                // three series.
                removeCount = 0;
                i = 0;
                tempCur = DateTime.Now;
                for (i = 0; i < line2.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(line2.XValues[i]);
                    if (DateTime.Compare(tempEnd, tempCur) < 0)
                        break;
                }
                removeCount = line2.XValues.Count - i;
                if (removeCount > 0)
                {
                    line2.YValues.RemoveRange(i, removeCount);
                    line2.XValues.RemoveRange(i, removeCount);
                    line3.YValues.RemoveRange(i, removeCount);
                    line3.XValues.RemoveRange(i, removeCount);
                    line4.YValues.RemoveRange(i, removeCount);
                    line4.XValues.RemoveRange(i, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;

                removeCount = 0;
                i = 0;
                for (i = 0; i < points1.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(points1.XValues[i]);
                    if (DateTime.Compare(tempEnd, tempCur) < 0)
                    {
                        break;
                    }
                }
                removeCount = points1.XValues.Count - i;
                if (removeCount > 0)
                {
                    points1.YValues.RemoveRange(i, removeCount);
                    points1.XValues.RemoveRange(i, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;



                // line5, line6 and line7 form a second group driven by line5's X values, trimmed
                // the same way as the line2 group.
                removeCount = 0;
                i = 0;
                tempCur = DateTime.Now;
                for (i = 0; i < line5.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(line5.XValues[i]);
                    if (DateTime.Compare(tempStart, tempCur) <= 0)
                        break;
                    removeCount++;
                } 
                if (removeCount > 0)
                {
                    line5.YValues.RemoveRange(0, removeCount);
                    line5.XValues.RemoveRange(0, removeCount);
                    line6.YValues.RemoveRange(0, removeCount);
                    line6.XValues.RemoveRange(0, removeCount);
                    line7.YValues.RemoveRange(0, removeCount);
                    line7.XValues.RemoveRange(0, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;

                // points2 is trimmed on its own indices, like points1.
                removeCount = 0;
                i = 0;
                for (i = 0; i < points2.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(points2.XValues[i]);
                    if (DateTime.Compare(tempStart, tempCur) <= 0)
                        break;
                    removeCount++;
                }
                if (removeCount > 0)
                {
                    points2.YValues.RemoveRange(0, removeCount);
                    points2.XValues.RemoveRange(0, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;

                removeCount = 0;
                i = 0;
                tempCur = DateTime.Now;
                for (i = 0; i < line5.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(line5.XValues[i]);
                    if (DateTime.Compare(tempEnd, tempCur) < 0)
                        break;
                }
                removeCount = line5.XValues.Count - i;
                if (removeCount > 0)
                {
                    line5.YValues.RemoveRange(i, removeCount);
                    line5.XValues.RemoveRange(i, removeCount);
                    line6.YValues.RemoveRange(i, removeCount);
                    line6.XValues.RemoveRange(i, removeCount);
                    line7.YValues.RemoveRange(i, removeCount);
                    line7.XValues.RemoveRange(i, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;

                removeCount = 0;
                i = 0;
                for (i = 0; i < points2.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(points2.XValues[i]);
                    if (DateTime.Compare(tempEnd, tempCur) < 0)
                    {
                        break;
                    }
                }
                removeCount = points2.XValues.Count - i;
                if (removeCount > 0)
                {
                    points2.YValues.RemoveRange(i, removeCount);
                    points2.XValues.RemoveRange(i, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;

                // line9 to line14, bar3D1 and bar3D2 are trimmed by indices found in line15, which
                // is itself not cut here. This group does its end trim first; both of its passes
                // read the untouched line15, so the later front count is still measured from
                // line15's full list and applied at index 0 of the already tail-trimmed series.
                removeCount = 0;
                i = 0;
                tempCur = DateTime.Now;
                for (i = 0; i < line15.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(line15.XValues[i]);
                    if (DateTime.Compare(tempEnd, tempCur) < 0)
                        break;
                }
                removeCount = line15.XValues.Count - i;
                if (removeCount > 0)
                {
                    line9.YValues.RemoveRange(i, removeCount);
                    line9.XValues.RemoveRange(i, removeCount);
                    line10.YValues.RemoveRange(i, removeCount);
                    line10.XValues.RemoveRange(i, removeCount);
                    line11.YValues.RemoveRange(i, removeCount);
                    line11.XValues.RemoveRange(i, removeCount);
                    line12.YValues.RemoveRange(i, removeCount);
                    line12.XValues.RemoveRange(i, removeCount);
                    line13.YValues.RemoveRange(i, removeCount);
                    line13.XValues.RemoveRange(i, removeCount);
                    line14.YValues.RemoveRange(i, removeCount);
                    line14.XValues.RemoveRange(i, removeCount);
                    bar3D1.YValues.RemoveRange(i, removeCount);
                    bar3D1.XValues.RemoveRange(i, removeCount);
                    bar3D2.YValues.RemoveRange(i, removeCount);
                    bar3D2.XValues.RemoveRange(i, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;

                // Front trim for the group driven by line15, counting line15's points dated before
                // tempStart.
                removeCount = 0;
                i = 0;
                tempCur = DateTime.Now;
                for (i = 0; i < line15.XValues.Count; i++)
                {
                    tempCur = Utils.DateTime(line15.XValues[i]);
                    if (DateTime.Compare(tempStart, tempCur) <= 0)
                        break;
                    removeCount++;
                }
                if (removeCount > 0)
                {
                    line9.YValues.RemoveRange(0, removeCount);
                    line9.XValues.RemoveRange(0, removeCount);
                    line10.YValues.RemoveRange(0, removeCount);
                    line10.XValues.RemoveRange(0, removeCount);
                    line11.YValues.RemoveRange(0, removeCount);
                    line11.XValues.RemoveRange(0, removeCount);
                    line12.YValues.RemoveRange(0, removeCount);
                    line12.XValues.RemoveRange(0, removeCount);
                    line13.YValues.RemoveRange(0, removeCount);
                    line13.XValues.RemoveRange(0, removeCount);
                    line14.YValues.RemoveRange(0, removeCount);
                    line14.XValues.RemoveRange(0, removeCount);
                    bar3D1.YValues.RemoveRange(0, removeCount);
                    bar3D1.XValues.RemoveRange(0, removeCount);
                    bar3D2.YValues.RemoveRange(0, removeCount);
                    bar3D2.XValues.RemoveRange(0, removeCount);
                }

                if (!isDataCleaned)
                    isDataCleaned = removeCount > 0;

                
                // When no pass removed a point, no series held a point outside the window, so the
                // zoom on topChart is reset to Default.
                if (!isDataCleaned)
                    SetZoomDirection(Magnify.Default, topChart);
            }
        }

        #endregion

        #region Service Functions

        #region numericUpDownTest1_ValueChanged
        /// <summary>
        /// Shows the control for setting the test data if the right mouse button was pressed.
        /// </summary>
        private void panel2_MouseDoubleClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a right-button double click toggles the test controls; other buttons do
            // nothing.
            if (e.Button == MouseButtons.Right)
            {
                numericUpDownTest1.Visible = !numericUpDownTest1.Visible;
                // The second value spinner and the count spinner take the first spinner's new
                // visibility, so all three show or hide together.
                numericUpDownTest2.Visible = this.numericUpDownTest1.Visible;
                numericUpDownCount.Visible = this.numericUpDownTest1.Visible;

                // On hiding, line1's pointer shrinks back to 1, existNewPoint is cleared, and the
                // chart is redrawn with that flag cleared.
                if (!numericUpDownTest1.Visible)
                {
                    line1.Pointer.VertSize = 1;
                    line1.Pointer.HorizSize = 1;
                    CommonFunctions.existNewPoint = false;

                    this.updateButton_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Updates the graph for the new value.
        /// </summary>
        private void numericUpDownTest_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // Shares UpdateLine with the second value spinner, so a change in either value
            // recomputes both test points.
            UpdateLine(sender, e);
        }

        /// <summary>
        /// Updates the graph for the new value.
        /// </summary>
        private void UpdateLine(System.Object sender, System.EventArgs e)
        {
            // The first redraw runs with existNewPoint false; only after it are the last two X
            // values of line1 read, and the flag is set true before the second redraw at the end.
            CommonFunctions.existNewPoint = false;
            this.updateButton_Click(sender, e);
            CommonFunctions.existNewPoint = true;

            // Needs at least two points in line1; the last two dates decide the spacing of the
            // next test points.
            DateTime timeLast = Utils.DateTime(line1.XValues[line1.XValues.Count - 1]);
            DateTime timeLast2 = Utils.DateTime(line1.XValues[line1.XValues.Count - 2]);

            // A gap of exactly 4 days between the last two points puts the first new point 3 days
            // after the last one; any other gap puts it 4 days later. Example: a Monday followed
            // by a Friday gives first = the next Monday (+3) and second = the next Friday (+7).
            if ((timeLast - timeLast2).TotalDays == 4.0) //Detect Friday
            {
                CommonFunctions.pointTimeNextFirst = timeLast.AddDays(3);
                CommonFunctions.pointTimeNextSecond = timeLast.AddDays(7);
            }
            else
            {
                // Example: a Tuesday followed by a Wednesday has a gap of 1, so first = Sunday
                // (+4) and second = the next Wednesday (+7). The second point is 7 days after the
                // last in both branches.
                CommonFunctions.pointTimeNextFirst = timeLast.AddDays(4);
                CommonFunctions.pointTimeNextSecond = timeLast.AddDays(7);
            }

            // The decimal spinner values are cast to double and the count to int, stored before
            // the second redraw.
            CommonFunctions.pointValueFirst = (double)(numericUpDownTest1.Value);
            CommonFunctions.pointValueSecond = (double)(numericUpDownTest2.Value);
            CommonFunctions.countOfNewPoints = (int)numericUpDownCount.Value;

            // The pointer is enlarged to 2 while test points are in use; panel2_MouseDoubleClick
            // sets it back to 1 when the spinners are hidden.
            line1.Pointer.VertSize = 2;
            line1.Pointer.HorizSize = 2;

            this.updateButton_Click(sender, e);
        }
        #endregion

        #region numericUpDownTest2_ValueChanged

        /// <summary>
        /// Updates the graph for the new value.
        /// </summary>
        private void numericUpDownTest2_ValueChanged(System.Object sender, System.EventArgs e)
        {
            UpdateLine(sender, e);
        }
        #endregion

        #region numericUpDownCount_ValueChanged
        /// <summary>
        /// Stores the new count of test points.
        /// </summary>
        private void numericUpDownCount_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // Only stores the count; nothing is redrawn here, and UpdateLine copies the same value
            // again before its own redraw.
            CommonFunctions.countOfNewPoints = (int)numericUpDownCount.Value;
        }
        #endregion

        #region topChart_MouseDown
        /// <summary>
        /// Makes all items of the chart context menu visible.
        /// </summary>
        private void topChart_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Every item is made visible again on each mouse down on topChart, so the full menu
            // starts from all items shown regardless of any earlier hiding.
            contextMenuStripChart.Opacity = 100;
            contextMenuStripChart.DropShadowEnabled = false;

            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
                contextMenuStripChart.Items[i].Visible = true;
        }

        /// <summary>
        /// Calls the short context menu.
        /// </summary>
        private void displayShortContMenu(ShortMenu shortMenu, Steema.TeeChart.TChart chart, ToolBase tool)
        {
            // Passes the menu, the chart, the tool and this holder to CommonFunctions, which
            // positions and shows the short menu.
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }
        #endregion

        /// <summary>
        /// Maps the selected index of firstIndCB to firstIndState and configures the three
        /// parameter spinners for that indicator.
        /// </summary>
        private void firstIndCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three spinners start hidden and get fixed base ranges, so each case begins from
            // the same state whatever indicator was chosen before; each case then shows only the
            // spinners it uses.
            this.firstIndPrm1.Visible = false;
            this.firstIndPrm2.Visible = false;
            this.firstIndPrm3.Visible = false;

            // The base ranges are 0 to 365 for the first two spinners and 0 to 2 for the third. An
            // assigned Value must lie inside its spinner's Minimum to Maximum or NumericUpDown
            // throws ArgumentOutOfRangeException, so cases needing a value past these bounds widen
            // the range before setting it.
            this.firstIndPrm1.DecimalPlaces = 0;
            this.firstIndPrm1.Maximum = 365;
            this.firstIndPrm1.Minimum = 0;
            this.firstIndPrm1.Increment = 1;

            this.firstIndPrm2.DecimalPlaces = 0;
            this.firstIndPrm2.Maximum = 365;
            this.firstIndPrm2.Minimum = 0;
            this.firstIndPrm2.Increment = 1;

            this.firstIndPrm3.DecimalPlaces = 0;
            this.firstIndPrm3.Maximum = 2;
            this.firstIndPrm3.Minimum = 0;
            this.firstIndPrm3.Increment = 1;

            // Index 0 means no indicator, indices 1 to 12 each select one indicator with its
            // defaults, and any other index, including -1 for no selection, falls to default.
            switch (this.firstIndCB.SelectedIndex)
            {
                case 0:
                    this.firstIndState = IndicatorType.indNone; 
                    this.firstIndPrm1.Value = 0;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;
                    break;
                // Single-parameter indicators set only the first spinner, zero the other two and
                // show just the first.
                case 1:
                    this.firstIndState = IndicatorType.indRSI;
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;
                    this.firstIndPrm1.Visible = true;
                    break;
                // MACD uses all three spinners with 12, 26 and 9 in the range 1 to 10000. The
                // third spinner's range is widened before 9 is assigned, since 9 is above the base
                // maximum of 2.
                case 2:
                    this.firstIndState = IndicatorType.indMACD;
                    this.firstIndPrm1.Value = 12;
                    this.firstIndPrm1.Minimum = 1;
                    this.firstIndPrm1.Maximum = 10000;
                    this.firstIndPrm2.Value = 26;
                    this.firstIndPrm2.DecimalPlaces = 0;
                    this.firstIndPrm2.Minimum = 1;
                    this.firstIndPrm2.Maximum = 10000;
                    this.firstIndPrm3.Minimum = 1;
                    this.firstIndPrm3.Maximum = 10000;
                    this.firstIndPrm3.Value = 9;
                    this.firstIndPrm1.Visible = true;
                    this.firstIndPrm2.Visible = true;
                    this.firstIndPrm3.Visible = true;
                    break;
                // PPO takes 14 and 26 in the first two spinners and limits the third to 0 or 1
                // with value 0.
                case 3:
                    this.firstIndState = IndicatorType.indPPO;
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm1.Minimum = 1;
                    this.firstIndPrm1.Maximum = 10000;
                    this.firstIndPrm2.Value = 26;
                    this.firstIndPrm2.DecimalPlaces = 0;
                    this.firstIndPrm2.Minimum = 1;
                    this.firstIndPrm2.Maximum = 10000;
                    this.firstIndPrm3.Value = 0;
                    this.firstIndPrm3.Minimum = 0;
                    this.firstIndPrm3.Maximum = 1;
                    this.firstIndPrm1.Visible = true;
                    this.firstIndPrm2.Visible = true;
                    this.firstIndPrm3.Visible = true;
                    break;
                case 4:
                    this.firstIndState = IndicatorType.indCCI;
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;
                    this.firstIndPrm1.Visible = true;
                    break;
                case 5:
                    this.firstIndState = IndicatorType.indROC;
                    this.firstIndPrm1.Value = 10;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;
                    this.firstIndPrm1.Visible = true;
                    break;
                case 6:
                    this.firstIndState = IndicatorType.indULTOSC;
                    this.firstIndPrm1.Value = 7;
                    this.firstIndPrm1.Minimum = 1;
                    this.firstIndPrm1.Maximum = 10000;
                    this.firstIndPrm2.Value = 14;
                    this.firstIndPrm2.DecimalPlaces = 0;
                    this.firstIndPrm2.Minimum = 1;
                    this.firstIndPrm2.Maximum = 10000;
                    // The default 28 lies outside the reset range 0 to 2, so the new range 1 to
                    // 10000 is set first.
                    this.firstIndPrm3.Minimum = 1;
                    this.firstIndPrm3.Maximum = 10000;
                    this.firstIndPrm3.Value = 28;
                    this.firstIndPrm1.Visible = true;
                    this.firstIndPrm2.Visible = true;
                    this.firstIndPrm3.Visible = true;
                    break;
                // TRIX raises the first spinner's minimum to 2; its default 30 lies within both
                // the base and the new range.
                case 7:
                    this.firstIndState = IndicatorType.indTRIX;
                    this.firstIndPrm1.Minimum = 2;
                    this.firstIndPrm1.Maximum = 10000;
                    this.firstIndPrm1.Value = 30;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;
                    this.firstIndPrm1.Visible = true;
                    break;
                // STOCHF follows the PPO layout: 14 and 3 in 1 to 10000 and a third spinner
                // limited to 0 or 1.
                case 8:
                    this.firstIndState = IndicatorType.indSTOCHF;
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm1.Minimum = 1;
                    this.firstIndPrm1.Maximum = 10000;
                    this.firstIndPrm2.Value = 3;
                    this.firstIndPrm2.DecimalPlaces = 0;
                    this.firstIndPrm2.Minimum = 1;
                    this.firstIndPrm2.Maximum = 10000;
                    this.firstIndPrm3.Value = 0;
                    this.firstIndPrm3.Minimum = 0;
                    this.firstIndPrm3.Maximum = 1;
                    this.firstIndPrm1.Visible = true;
                    this.firstIndPrm2.Visible = true;
                    this.firstIndPrm3.Visible = true;
                    break;
                case 9:
                    this.firstIndState = IndicatorType.indAROON;
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;
                    this.firstIndPrm1.Visible = true;
                    break;
                case 10:
                    this.firstIndState = IndicatorType.indAROONOSC;
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;
                    this.firstIndPrm1.Visible = true;
                    break;
                case 11:
                    this.firstIndState = IndicatorType.indWilliamsR;
                    this.firstIndPrm1.Value = 14;
                    this.firstIndPrm2.Value = 0;
                    this.firstIndPrm3.Value = 0;
                    this.firstIndPrm1.Visible = true;
                    break;
                // PMI shows only the first and third spinners: 11 in 1 to 200 and 1 in 0 to 2. The
                // second spinner is not assigned here and stays hidden.
                case 12:
                    this.firstIndState = IndicatorType.indPMI;
                    this.firstIndPrm1.Value = 11;
                    this.firstIndPrm1.Minimum = 1;
                    this.firstIndPrm1.Maximum = 200;

                    this.firstIndPrm3.Minimum = 0;
                    this.firstIndPrm3.Maximum = 2;
                    this.firstIndPrm3.Value = 1;
                    this.firstIndPrm3.Visible = true;
                    break;
                // The default case sets no values and leaves every spinner hidden with its base
                // range.
                default:
                    this.firstIndState = IndicatorType.indNone;
                    break;
            }

            // Called last so it runs after the indicator state and spinner visibility are final.
            this.CorrectIndicatorsToolTips();
        }






        #endregion
    }
}
