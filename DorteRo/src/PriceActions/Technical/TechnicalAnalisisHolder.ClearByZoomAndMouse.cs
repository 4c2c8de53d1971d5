/*
 * Trims the chart's series down to the current zoom window, and wires the mouse and numeric-input
 * handlers that drive projected points on the price line. ClearChartByZoom converts the stored
 * magnify begin and end values to dates. For each series group, it counts leading points earlier
 * than the begin date and trailing points later than the end date, using one series of the group
 * to count, and removes that many points from every series in the group. If no series lost a
 * point, it resets the zoom to default. The numeric handlers set static CommonFunctions fields
 * between two calls to updateButton_Click, so the second refresh runs with the new projection
 * settings.
 */
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using System;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Themes;
using Steema.TeeChart.Drawing;



namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalAnalisisHolder : BaseHolderControl
    {
        /// <summary>
        /// Walks the series in a fixed order, trimming the beginning and then the end of most
        /// groups. The line15 group is trimmed at the end first and then at the beginning. Every
        /// removal count comes from a scan over x-values that assumes they are in ascending date
        /// order. The scan stops at the first point inside the window, so an out-of-order point
        /// earlier than the begin date that sits after an in-window point is kept.
        /// </summary>
        private void ClearChartByZoom()
        {
            // Trimming runs only while a zoom is active, or when the whole chart region was
            // clicked. Otherwise the series are left untouched.
            if (magnifyState != BaseHolderControl.Magnify.Default
                || currentRegion == BaseHolderControl.ClickedRegion.all)
            {
                // Records whether any series lost at least one point. The final reset to default
                // zoom depends on it.
                bool changed = false;
                int del = 0;
                int i = 0;

                // The magnify bounds are stored as chart double values and converted to DateTime
                // so they can be compared with each point's x-value.
                DateTime beginDate = Steema.TeeChart.Utils.DateTime(magnifyBeginDate);
                DateTime endDate = Steema.TeeChart.Utils.DateTime(magnifyEndDate);
                
                DateTime currentDate = DateTime.Now;
                // Counts the leading points strictly earlier than beginDate and stops at the first
                // point on or after it. Example: x-values for days 1 to 5 with begin on day 3 give
                // del = 2, so days 1 and 2 are dropped.
                for (i = 0; i < line1.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(line1.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                // The first group assigns changed directly. Every later group only ORs its result
                // in through the "if (!changed)" checks.
                changed = del > 0;
                if (del > 0)
                {
                    // Y and X lists are cut by the same count from the same index so each
                    // remaining y stays paired with its x. Removing from only one list would shift
                    // every later pair.
                    line1.YValues.RemoveRange(0, del);
                    line1.XValues.RemoveRange(0, del);
                }
                del = 0;

                // Scans for the first point strictly later than endDate, so points equal to the
                // end date are kept. If every point is on or before the end, the loop exits with i
                // equal to Count and nothing is removed. Example: remaining days 3, 4 and 5 with
                // end on day 4 stop at i = 2, giving del = 1, which drops day 5.
                for (i = 0; i < line1.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(line1.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;
                }
                del = line1.XValues.Count - i;
                if (del > 0)
                {
                    line1.YValues.RemoveRange(i, del);
                    line1.XValues.RemoveRange(i, del);
                }
                if (!changed)
                    changed = del > 0;

                del = 0;
                i = 0;
                
                currentDate = DateTime.Now;
                // Candle points are trimmed across all of the series' value lists rather than just
                // X and Y, so every per-point list stays the same length and aligned.
                for (i = 0; i < candle1.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(candle1.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                if (del > 0)
                {
                    // del is the number of leading candle points before beginDate. It is removed
                    // from each value list so no list keeps values for a point that the X list no
                    // longer has.
                    for (i = 0; i < candle1.ValuesLists.Count; i++) 
                        candle1.ValuesLists[i].RemoveRange(0, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                for (i = 0; i < candle1.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(candle1.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;
                }
                // The cut index is saved in j because i is reused as the counter over ValuesLists
                // below. Without j, each RemoveRange would use the list counter as its start
                // index.
                int j = i;
                del = candle1.XValues.Count - i;
                if (del > 0)
                {
                    for (i = 0; i < candle1.ValuesLists.Count; i++) 
                        candle1.ValuesLists[i].RemoveRange(j, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;
                i = 0;

                currentDate = DateTime.Now;
                // candle2 is trimmed on its own x-values, independently of candle1, so its removal
                // counts can differ from candle1's.
                for (i = 0; i < candle2.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(candle2.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                if (del > 0)
                {
                    for (i = 0; i < candle2.ValuesLists.Count; i++)
                        candle2.ValuesLists[i].RemoveRange(0, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                for (i = 0; i < candle2.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(candle2.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;
                }
                j = i;
                del = candle2.XValues.Count - i;
                if (del > 0)
                {
                    for (i = 0; i < candle2.ValuesLists.Count; i++)
                        candle2.ValuesLists[i].RemoveRange(j, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;
                i = 0;

                currentDate = DateTime.Now;
                // The volume series is handled like line1: its leading and trailing counts come
                // from its own x-values and apply to its Y and X lists.
                for (i = 0; i < volume1.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(volume1.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                if (del > 0)
                {
                    volume1.YValues.RemoveRange(0, del);
                    volume1.XValues.RemoveRange(0, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                for (i = 0; i < volume1.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(volume1.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;
                }
                del = volume1.XValues.Count - i;
                if (del > 0)
                {
                    volume1.YValues.RemoveRange(i, del);
                    volume1.XValues.RemoveRange(i, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;
                i = 0;

                currentDate = DateTime.Now;
                // Only line2 is scanned for the leading count. The same count is then removed from
                // line3 and line4, so this relies on those two series having the same points in
                // the same order as line2.
                for (i = 0; i < line2.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(line2.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                if (del > 0)
                {
                    line2.YValues.RemoveRange(0, del);
                    line2.XValues.RemoveRange(0, del);
                    line3.YValues.RemoveRange(0, del);
                    line3.XValues.RemoveRange(0, del);
                    line4.YValues.RemoveRange(0, del);
                    line4.XValues.RemoveRange(0, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                // points1 is scanned and trimmed on its own x-values, separately from the line2
                // group it is drawn alongside.
                for (i = 0; i < points1.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(points1.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                if (del > 0)
                {
                    points1.YValues.RemoveRange(0, del);
                    points1.XValues.RemoveRange(0, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                i = 0;

                currentDate = DateTime.Now;
                // The line16 group follows the same pattern as the line2 group: the count comes
                // from line16 alone and is applied to line17 and line18 as well.
                for (i = 0; i < line16.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(line16.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                if (del > 0)
                {
                    line16.YValues.RemoveRange(0, del);
                    line16.XValues.RemoveRange(0, del);
                    line17.YValues.RemoveRange(0, del);
                    line17.XValues.RemoveRange(0, del);
                    line18.YValues.RemoveRange(0, del);
                    line18.XValues.RemoveRange(0, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                // points5 is trimmed separately from the line16 group, on its own x-values.
                for (i = 0; i < points5.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(points5.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                if (del > 0)
                {
                    points5.YValues.RemoveRange(0, del);
                    points5.XValues.RemoveRange(0, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;



                i = 0;

                currentDate = DateTime.Now;
                // End trimming for the line2 group runs only after the beginning trims of the
                // line2 and line16 groups and their point series. The index i found on line2 is
                // used as the cut start for line3 and line4 too.
                for (i = 0; i < line2.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(line2.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;

                }
                del = line2.XValues.Count - i;
                if (del > 0)
                {
                    line2.YValues.RemoveRange(i, del);
                    line2.XValues.RemoveRange(i, del);
                    line3.YValues.RemoveRange(i, del);
                    line3.XValues.RemoveRange(i, del);
                    line4.YValues.RemoveRange(i, del);
                    line4.XValues.RemoveRange(i, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                // The end cut for points1 is computed on its already front-trimmed list, so i is
                // an index into the shortened list.
                for (i = 0; i < points1.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(points1.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;
                }
                del = points1.XValues.Count - i;
                if (del > 0)
                {
                    points1.YValues.RemoveRange(i, del);
                    points1.XValues.RemoveRange(i, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;
                i = 0;

                currentDate = DateTime.Now;
                // The end cut index and count come from line16 and are applied unchanged to line17
                // and line18.
                for (i = 0; i < line16.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(line16.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;

                }
                del = line16.XValues.Count - i;
                if (del > 0)
                {
                    line16.YValues.RemoveRange(i, del);
                    line16.XValues.RemoveRange(i, del);
                    line17.YValues.RemoveRange(i, del);
                    line17.XValues.RemoveRange(i, del);
                    line18.YValues.RemoveRange(i, del);
                    line18.XValues.RemoveRange(i, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                // points5 gets its own end cut, independent of the line16 group's index.
                for (i = 0; i < points5.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(points5.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;
                }
                del = points5.XValues.Count - i;
                if (del > 0)
                {
                    points5.YValues.RemoveRange(i, del);
                    points5.XValues.RemoveRange(i, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                i = 0;

                currentDate = DateTime.Now;
                // The line5 group repeats the grouped-series pattern: line5 alone sets the leading
                // count, which line6 and line7 also lose.
                for (i = 0; i < line5.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(line5.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                if (del > 0)
                {
                    line5.YValues.RemoveRange(0, del);
                    line5.XValues.RemoveRange(0, del);
                    line6.YValues.RemoveRange(0, del);
                    line6.XValues.RemoveRange(0, del);
                    line7.YValues.RemoveRange(0, del);
                    line7.XValues.RemoveRange(0, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                // points2 is trimmed at the beginning independently, after its related line group.
                for (i = 0; i < points2.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(points2.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                if (del > 0)
                {
                    points2.YValues.RemoveRange(0, del);
                    points2.XValues.RemoveRange(0, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                i = 0;

                currentDate = DateTime.Now;
                // line19 sets the leading count for itself, line20 and line21, the same as the
                // other three-line groups.
                for (i = 0; i < line19.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(line19.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                if (del > 0)
                {
                    line19.YValues.RemoveRange(0, del);
                    line19.XValues.RemoveRange(0, del);
                    line20.YValues.RemoveRange(0, del);
                    line20.XValues.RemoveRange(0, del);
                    line21.YValues.RemoveRange(0, del);
                    line21.XValues.RemoveRange(0, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                // points6 is front-trimmed on its own x-values.
                for (i = 0; i < points6.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(points6.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                if (del > 0)
                {
                    points6.YValues.RemoveRange(0, del);
                    points6.XValues.RemoveRange(0, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;



                i = 0;

                currentDate = DateTime.Now;
                // The end trim for the line5 group again uses only line5's x-values to find the
                // cut index for all three series.
                for (i = 0; i < line5.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(line5.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;

                }
                del = line5.XValues.Count - i;
                if (del > 0)
                {
                    line5.YValues.RemoveRange(i, del);
                    line5.XValues.RemoveRange(i, del);
                    line6.YValues.RemoveRange(i, del);
                    line6.XValues.RemoveRange(i, del);
                    line7.YValues.RemoveRange(i, del);
                    line7.XValues.RemoveRange(i, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                // points2 gets its own end trim, counted on its own list.
                for (i = 0; i < points2.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(points2.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;
                }
                del = points2.XValues.Count - i;
                if (del > 0)
                {
                    points2.YValues.RemoveRange(i, del);
                    points2.XValues.RemoveRange(i, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;
                i = 0;

                currentDate = DateTime.Now;
                // The end cut for the line19 group is found on line19 and applied to line20 and
                // line21.
                for (i = 0; i < line19.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(line19.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;

                }
                del = line19.XValues.Count - i;
                if (del > 0)
                {
                    line19.YValues.RemoveRange(i, del);
                    line19.XValues.RemoveRange(i, del);
                    line20.YValues.RemoveRange(i, del);
                    line20.XValues.RemoveRange(i, del);
                    line21.YValues.RemoveRange(i, del);
                    line21.XValues.RemoveRange(i, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;

                // points6 is end-trimmed independently.
                for (i = 0; i < points6.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(points6.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;
                }
                del = points6.XValues.Count - i;
                if (del > 0)
                {
                    points6.YValues.RemoveRange(i, del);
                    points6.XValues.RemoveRange(i, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;
                i = 0;



                currentDate = DateTime.Now;
                // For this group the x-values are read from line15, but the points are removed
                // from line9 to line14 and from both bar series. Those series therefore need the
                // same point count and order as line15 for the index i to land on the same dates.
                // Here the end is trimmed before the beginning.
                for (i = 0; i < line15.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(line15.XValues[i]);
                    if (DateTime.Compare(endDate, currentDate) < 0)
                        break;
                }
                del = line15.XValues.Count - i;
                if (del > 0)
                {
                    // Removal starts at index i from line15's scan. Because line15's own lists are
                    // not cut here, the beginning scan below still sees its full list.
                    line9.YValues.RemoveRange(i, del);
                    line9.XValues.RemoveRange(i, del);
                    line10.YValues.RemoveRange(i, del);
                    line10.XValues.RemoveRange(i, del);
                    line11.YValues.RemoveRange(i, del);
                    line11.XValues.RemoveRange(i, del);
                    line12.YValues.RemoveRange(i, del);
                    line12.XValues.RemoveRange(i, del);
                    line13.YValues.RemoveRange(i, del);
                    line13.XValues.RemoveRange(i, del);
                    line14.YValues.RemoveRange(i, del);
                    line14.XValues.RemoveRange(i, del);
                    bar3D1.YValues.RemoveRange(i, del);
                    bar3D1.XValues.RemoveRange(i, del);
                    bar3D2.YValues.RemoveRange(i, del);
                    bar3D2.XValues.RemoveRange(i, del);
                }
                if (!changed)
                    changed = del > 0;
                del = 0;
                i = 0;

                currentDate = DateTime.Now;
                // The beginning count for this group also comes from line15, whose list still
                // holds the points already removed from the other series. This count is taken from
                // the front, which the end trim above did not change.
                for (i = 0; i < line15.XValues.Count; i++)
                {
                    currentDate = Steema.TeeChart.Utils.DateTime(line15.XValues[i]);
                    if (DateTime.Compare(beginDate, currentDate) <= 0)
                        break;
                    else
                        del++;
                }
                if (del > 0)
                {
                    line9.YValues.RemoveRange(0, del);
                    line9.XValues.RemoveRange(0, del);
                    line10.YValues.RemoveRange(0, del);
                    line10.XValues.RemoveRange(0, del);
                    line11.YValues.RemoveRange(0, del);
                    line11.XValues.RemoveRange(0, del);
                    line12.YValues.RemoveRange(0, del);
                    line12.XValues.RemoveRange(0, del);
                    line13.YValues.RemoveRange(0, del);
                    line13.XValues.RemoveRange(0, del);
                    line14.YValues.RemoveRange(0, del);
                    line14.XValues.RemoveRange(0, del);
                    bar3D1.YValues.RemoveRange(0, del);
                    bar3D1.XValues.RemoveRange(0, del);
                    bar3D2.YValues.RemoveRange(0, del);
                    bar3D2.XValues.RemoveRange(0, del);
                    // The bar Colors lists are cut only when they hold entries, because removing
                    // del entries from an empty list would throw. Colors are trimmed only at the
                    // front, not in the end trim above.
                    if (bar3D1.Colors.Count > 0)
                        bar3D1.Colors.RemoveRange(0, del);
                    if (bar3D2.Colors.Count > 0)
                        bar3D2.Colors.RemoveRange(0, del);
                }
                
                if (!changed)
                    changed = del > 0;
                // If no series in any group lost a point, the zoom is set back to default on
                // topChart. Otherwise the current zoom state is kept.
                if (!changed)
                    SetZoomDirection(BaseHolderControl.Magnify.Default, topChart);
            }
        }






        /// <summary>
        /// A right-button double-click toggles a set of controls. numericUpDownTest1's new
        /// visibility becomes the shared state, so the other inputs, the separator and the zoom
        /// menu items always match it.
        /// </summary>
        private void panel2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                numericUpDownTest1.Visible = !numericUpDownTest1.Visible;
                numericUpDownTest2.Visible = numericUpDownTest1.Visible;
                numericUpDownCount.Visible = numericUpDownTest1.Visible;
                toolStripSeparator2.Visible = numericUpDownTest1.Visible;
                zoomInToolStripMenuItem.Visible = numericUpDownTest1.Visible;
                zoomOutToolStripMenuItem.Visible = numericUpDownTest1.Visible;
                zoomDefaultToolStripMenuItem.Visible = numericUpDownTest1.Visible;
                // When the controls are hidden, the projection is switched off and the chart is
                // refreshed. The line1 pointer is also shrunk back to size 1, undoing the size 2
                // set by UpdateLine.
                if (!numericUpDownTest1.Visible)
                {
                    line1.Pointer.VertSize = 1;
                    line1.Pointer.HorizSize = 1;
                    CommonFunctions.existNewPoint = false;
                    updateButton_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Any change to the first test value rebuilds the projected points through UpdateLine.
        /// </summary>
        private void numericUpDownTest_ValueChanged(object sender, EventArgs e)
        {
            UpdateLine(sender, e);
        }

        /// <summary>
        /// Refreshes twice. The first refresh runs with existNewPoint false, so line1's last two
        /// x-values can be read from the refreshed chart. The static projection fields are then
        /// set, and the second refresh runs with existNewPoint true. line1 must hold at least two
        /// points at that moment, or the index Count - 2 is out of range.
        /// </summary>
        private void UpdateLine(object sender, EventArgs e)
        {
                CommonFunctions.existNewPoint = false;
                updateButton_Click(sender, e);
                CommonFunctions.existNewPoint = true;
                DateTime tmp1 = Steema.TeeChart.Utils.DateTime(line1.XValues[line1.XValues.Count - 1]);
                DateTime tmp2 = Steema.TeeChart.Utils.DateTime(line1.XValues[line1.XValues.Count - 2]);
                // The spacing of the projected dates depends on the gap between the last two
                // points. Example: if those points are exactly 4 days apart, the next two dates
                // are the last date plus 3 and plus 7. For any other gap they are the last date
                // plus 4 and plus 7. TotalDays must be exactly 4, so a gap with any time-of-day
                // difference takes the else branch.
                if ((tmp1 - tmp2).TotalDays == 4)
                {
                    CommonFunctions.pointTimeNextFirst = tmp1.AddDays(3);
                    CommonFunctions.pointTimeNextSecond = tmp1.AddDays(7);
                }
                else
                {
                    CommonFunctions.pointTimeNextFirst = tmp1.AddDays(4);
                    CommonFunctions.pointTimeNextSecond = tmp1.AddDays(7);
               }
                // The decimal values of the numeric controls are converted to double and int for
                // the static projection fields. The count is truncated by the int cast.
                CommonFunctions.pointValueFirst = (double)numericUpDownTest1.Value;
                CommonFunctions.pointValueSecond = (double)numericUpDownTest2.Value;
                CommonFunctions.countOfNewPoints = (int)numericUpDownCount.Value;
                // Enlarges the line1 pointer while projection is active. The right double-click
                // handler resets it to 1 when the controls are hidden.
                line1.Pointer.VertSize = 2;
                line1.Pointer.HorizSize = 2;
                updateButton_Click(sender, e);
        }

        /// <summary>
        /// The second test value triggers the same rebuild as the first, so both inputs always
        /// reach the chart together.
        /// </summary>
        private void numericUpDownTest2_ValueChanged(object sender, EventArgs e)
        {
            UpdateLine(sender, e);
        }

        /// <summary>
        /// Only stores the count and does not refresh. The new count reaches the chart on the next
        /// refresh or UpdateLine call, and UpdateLine rewrites it from the control anyway.
        /// </summary>
        private void numericUpDownCount_ValueChanged(object sender, EventArgs e)
        {
            CommonFunctions.countOfNewPoints = (int)numericUpDownCount.Value;
        }

        /// <summary>
        /// Runs on every mouse press on the top chart, restoring all context menu items to visible.
        /// Any items hidden for a shortened menu are therefore back before the next menu display.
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

        /// <summary>
        /// Passes this control's context menu, the chart and the clicked tool to CommonFunctions,
        /// which decides the menu's position and shows it for the given ShortMenu.
        /// </summary>
        private void displayShortContMenu(ShortMenu shortMenu, Steema.TeeChart.TChart chart, ToolBase tool)
        {
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }
    }
}
