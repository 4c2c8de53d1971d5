/*
 * Lets a user pick a date on the bottom chart and compares Treasury yields at that date with
 * earlier dates on the top chart. The bottom chart holds five yield-over-time series
 * (line1–line5). Mouse down, move and up drive cursorTool1, and cursorTool1_Change reads each
 * active series at the cursor. Those reads fill the shared `current` array and the
 * MO/YR1/YR5/YR10/YR30 flags. SetUpTopChart then uses them with the per-maturity data tables to
 * draw the current curve and six look-back curves. Other handlers adjust the context menu, fill
 * series statistics, shift series for non-linear scales and save series visibility to
 * AdditionalServices settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace DorteRo.IndustryAnalysis.TreasuryYieldCurve
{
    public partial class TreasuryYieldCurve : BaseHolderControl
    {
        /// <summary>
        /// Runs on cursor moves and is also called directly by the mouse handlers with a synthetic
        /// event and a null sender. Nothing happens until dataIsDisplayed is set. It resets the
        /// shared arrays and flags, so look-back arrays only get values for maturities found at
        /// this position.
        /// </summary>
        void cursorTool1_Change(object sender, CursorChangeEventArgs e)
        {
            if (dataIsDisplayed)
            {
                // Forces the event to the right end of the bottom axis, so the cursor snaps to the
                // latest date whatever the mouse position.
                if (setCursorOnResent) {
                    e.XValue = bottomChart.Axes.Bottom.Maximum;
                    e.x = bottomChart.Axes.Bottom.IEndPos;
                }

                // bottomChart_MouseUp replays this stored event after the drag ends, so it must be
                // kept even when no series matches.
                lastEvent = e;

                string MO3Title = "3 MO YIELD";
                string Year1Title = "1 YR YIELD";
                string Year5Title = "5 YR YIELD";
                string Year10Title = "10 YR YIELD";
                string Year30Title = "30 YR YIELD";

                string currentDate = null;

                // Slots 0..4 are the 3 month, 1, 5, 10 and 30 year maturities, matching
                // line1..line5 and the x positions used in SetUpTopChart and FillAgoLine. NaN
                // means "no value", and both fill methods skip that slot.
                current = new double[] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };
                weekAgo = new double[] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };
                month1Ago = new double[] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };
                month3Ago = new double[] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };
                month6Ago = new double[] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };
                month12Ago = new double[] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };
                month24Ago = new double[] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN };

                // FillArrayAgo reads these flags, so a maturity with no point at the cursor also
                // gets no historical values on the top chart.
                MO = false;
                YR1 = false;
                YR5 = false;
                YR10 = false;
                YR30 = false;
                 int indexOf = -1;

                if (line1.Active)
                {
                    // Positions left of a series' first date are skipped, so a maturity whose
                    // history starts later counts as missing for that date.
                    if (e.XValue >= line1.XValues.Minimum)
                    {
                       
                        // NearestPoint returns -1 when no point is found. Otherwise the point's X
                        // is turned into a date string, and the title shows the Y value through
                        // FormatValueByState, which removes any scale shift.
                        indexOf = CommonFunctions.NearestPoint(line1, e.x, e.y);
                        if (indexOf > -1)
                        {
                            // currentDate is overwritten by each later matching series, so the top
                            // chart header gets the date of the last series that matched.
                            currentDate = Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[indexOf])).ToString("MM/dd/yy");
                            line1.Title = MO3Title + ": " + FormatValueByState(line1.YValues[indexOf], leftAxesIsPercent) + " " + currentDate;
                            current[0] = line1.YValues[indexOf];
                            MO = true;
                        }
                    }
                }

                if (line2.Active)
                {
                    if (e.XValue >= line2.XValues.Minimum)
                    {
                       
                        indexOf = CommonFunctions.NearestPoint(line2, e.x, e.y);
                        if (indexOf > -1)
                        {
                            currentDate = Convert.ToDateTime(Utils.DateTimeToStr(line2.XValues[indexOf])).ToString("MM/dd/yy");
                            line2.Title = Year1Title + ": " + FormatValueByState(line2.YValues[indexOf], leftAxesIsPercent) + " " + currentDate;
                            current[1] = line2.YValues[indexOf];
                            YR1 = true;
                        }
                    }
                }

                if (line3.Active)
                {
                    if (e.XValue >= line3.XValues.Minimum)
                    {
                        
                        indexOf = CommonFunctions.NearestPoint(line3, e.x, e.y);
                        if (indexOf > -1)
                        {
                            currentDate = Convert.ToDateTime(Utils.DateTimeToStr(line3.XValues[indexOf])).ToString("MM/dd/yy");
                            line3.Title = Year5Title + ": " + FormatValueByState(line3.YValues[indexOf], leftAxesIsPercent) + " " + currentDate;
                            current[2] = line3.YValues[indexOf];
                            YR5 = true;
                        }
                    }
                }

                if (line4.Active)
                {
                    if (e.XValue >= line4.XValues.Minimum)
                    {
                      
                        indexOf = CommonFunctions.NearestPoint(line4, e.x, e.y);
                        if (indexOf > -1)
                        {
                            currentDate = Convert.ToDateTime(Utils.DateTimeToStr(line4.XValues[indexOf])).ToString("MM/dd/yy");
                            line4.Title = Year10Title + ": " + FormatValueByState(line4.YValues[indexOf], leftAxesIsPercent) + " " + currentDate;
                            current[3] = line4.YValues[indexOf];
                            YR10 = true;
                        }
                    }
                }

                if (line5.Active)
                {
                    if (e.XValue >= line5.XValues.Minimum)
                    {
                        
                        indexOf = CommonFunctions.NearestPoint(line5, e.x, e.y);
                        if (indexOf > -1)
                        {
                            currentDate = Convert.ToDateTime(Utils.DateTimeToStr(line5.XValues[indexOf])).ToString("MM/dd/yy");
                            line5.Title = Year30Title + ": " + FormatValueByState(line5.YValues[indexOf], leftAxesIsPercent) + " " + currentDate;
                            current[4] = line5.YValues[indexOf];
                            YR30 = true;
                        }
                    }
                }

                // line1 is read again with the same inputs; when it matches, its date becomes the
                // final value of currentDate.
                if (line1.Active)
                {
                    if (e.XValue >= line1.XValues.Minimum)
                    {
                        
                        indexOf = CommonFunctions.NearestPoint(line1, e.x, e.y);
                        if (indexOf > -1)
                        {
                            currentDate = Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[indexOf])).ToString("MM/dd/yy");
                            line1.Title = MO3Title + ": " + FormatValueByState(line1.YValues[indexOf], leftAxesIsPercent) + " " + currentDate;
                            current[0] = line1.YValues[indexOf];
                            MO = true;
                        }
                    }
                }

                // lastEvent is always set above, so the date test decides. With no matching
                // series, the top chart keeps its previous curves.
                if (lastEvent != null  && currentDate != null)
                {
                    SetUpTopChart(currentDate);
                }
            }
        }

        /// <summary>
        /// Rebuilds the top chart for one date: header, six look-back arrays, then seven curves. It
        /// depends on `current` and the maturity flags from the same cursor event. currentDate must
        /// be in MM/dd/yy form or ParseExact throws FormatException.
        /// </summary>
        private void SetUpTopChart(string currentDate)
        {
            topChart.Header.Lines[0] = "Treasury Yield Curves - " + currentDate;
            // Formatting in cursorTool1_Change and this parse both use the current culture, so the
            // culture's date separator round-trips. The two-digit year is expanded by the
            // calendar's two-digit-year rule.
            DateTime currentDateTime = DateTime.ParseExact(currentDate, "MM/dd/yy", CultureInfo.CurrentCulture);
            // For 03/15/24 the week target is 03/08/24 and the 1-month target is 02/15/24.
            // AddMonths clamps to month end, so 03/31/24 minus one month gives 02/29/24. The
            // resulting string is placed directly into the DataTable filter in FillArrayAgo.
            string dateString = Utils.DateTime(currentDateTime.AddDays(-7)).ToString();
            FillArrayAgo(ref weekAgo, dateString);
            dateString = Utils.DateTime(currentDateTime.AddMonths(-1)).ToString();
            FillArrayAgo(ref month1Ago, dateString);
            dateString = Utils.DateTime(currentDateTime.AddMonths(-3)).ToString();
            FillArrayAgo(ref month3Ago, dateString);
            dateString = Utils.DateTime(currentDateTime.AddMonths(-6)).ToString();
            FillArrayAgo(ref month6Ago, dateString);
            dateString = Utils.DateTime(currentDateTime.AddMonths(-12)).ToString();
            FillArrayAgo(ref month12Ago, dateString);
            dateString = Utils.DateTime(currentDateTime.AddMonths(-24)).ToString();
            FillArrayAgo(ref month24Ago, dateString);

            // Each curve is cleared and retitled on every call so points from earlier cursor
            // positions do not pile up.
            line7.Clear();
            line7.Title = currentDate;

            line8.Clear();
            line8.Title = "1 Wk Ago";

            line9.Clear();
            line9.Title = "1 Mo Ago";
            
            line10.Clear();
            line10.Title = "3 Mo Ago";

            line11.Clear();
            line11.Title = "6 Mo Ago";
            
            line12.Clear();
            line12.Title = "12 Mo Ago";

            line13.Clear();
            line13.Title = "24 Mo Ago";

            // X positions 3, 100, 200, 400 and 900 are fixed places for the five maturities,
            // labelled by text; they are not in proportion to the terms. On a non-linear scale the
            // same commonDeltaPanelOne + standardDelta that FormatValueByState removes is
            // subtracted here. Look-back values from the tables are added unchanged by
            // FillAgoLine.
            if (!double.IsNaN(current[0]))
            {
                if (GetScale() != TypeOfScale.isLinear)
                {
                    line7.Add(3, current[0] - commonDeltaPanelOne - standardDelta, ("3 Month"));
                }
                else
                {
                    line7.Add(3, current[0], ("3 Month"));
                }
            }

            if (!double.IsNaN(current[1]))
            {
                if (GetScale() != TypeOfScale.isLinear)
                {
                    line7.Add(100, current[1] - commonDeltaPanelOne - standardDelta, ("1 Year"));
                }
                else
                {
                    line7.Add(100, current[1], ("1 Year"));
                }
            }

            if (!double.IsNaN(current[2]))
            {
                if (GetScale() != TypeOfScale.isLinear)
                {
                    line7.Add(200, current[2] - commonDeltaPanelOne - standardDelta, ("5 Year"));
                }
                else
                {
                    line7.Add(200, current[2], ("5 Year"));
                }
            }

            if (!double.IsNaN(current[3]))
            {
                if (GetScale() != TypeOfScale.isLinear)
                {
                    line7.Add(400, current[3] - commonDeltaPanelOne - standardDelta, ("10 Year"));
                }
                else
                {
                    line7.Add(400, current[3], ("10 Year"));
                }
            }

            if (!double.IsNaN(current[4]))
            {
                if (GetScale() != TypeOfScale.isLinear)
                {
                    line7.Add(900, current[4] - commonDeltaPanelOne - standardDelta, ("30 Year"));
                }
                else
                {
                    line7.Add(900, current[4], (" 30 Year"));
                }
            }
           
            // Look-back curves use a blank point label, so only the current curve shows maturity
            // names.
            FillAgoLine(line8, weekAgo);
            FillAgoLine(line9, month1Ago);
            FillAgoLine(line10, month3Ago);
            FillAgoLine(line11, month6Ago);
            FillAgoLine(line12, month12Ago);
            FillAgoLine(line13, month24Ago);

            // Visibility starts from the saved preferences; empty curves are then hidden below.
            line7.Active = AdditionalServices.Default.TreasuryYieldCurrent;
            line8.Active = AdditionalServices.Default.TreasuryYieldWeek1Ago;
            line9.Active = AdditionalServices.Default.TreasuryYieldMonth1Ago;
            line10.Active = AdditionalServices.Default.TreasuryYieldMonth3Ago;
            line11.Active = AdditionalServices.Default.TreasuryYieldMonth6Ago;
            line12.Active = AdditionalServices.Default.TreasuryYieldMonth12Ago;
            line13.Active = AdditionalServices.Default.TreasuryYieldMonth24Ago;

            // This override runs after the preferences are applied. CheckIfItWasChanged saves
            // line7-line13 Active only for curves that have points, so this does not change the preference.
            if (line7.YValues.Count == 0)
            {
                line7.Active = false;
            }
            if (line8.YValues.Count == 0)
            {
                line8.Active = false;
            }
            if (line9.YValues.Count == 0)
            {
                line9.Active = false;
            }
            if (line10.YValues.Count == 0)
            {
                line10.Active = false;
            }
            if (line11.YValues.Count == 0)
            {
                line11.Active = false;
            }
            if (line12.YValues.Count == 0)
            {
                line12.Active = false;
            }
            if (line13.YValues.Count == 0)
            {
                line13.Active = false;
            }

            // Requests a repaint so the new curves and header show at once.
            topChart.Invalidate();
        }
        /// <summary>
        /// Adds one point per non-NaN slot at the same x positions as the current curve, so every
        /// curve lines up by maturity. An all-NaN array leaves the line empty, and SetUpTopChart
        /// then hides it.
        /// </summary>
        private void FillAgoLine(Line lineAgo, double[] arrayAgo)
        {
            if (!double.IsNaN(arrayAgo[0]))
            {
                lineAgo.Add(3, arrayAgo[0], (" "));
            }

            if (!double.IsNaN(arrayAgo[1]))
            {
                lineAgo.Add(100, arrayAgo[1], (" "));
            }

            if (!double.IsNaN(arrayAgo[2]))
            {
                lineAgo.Add(200, arrayAgo[2], (" "));
            }

            if (!double.IsNaN(arrayAgo[3]))
            {
                lineAgo.Add(400, arrayAgo[3], (" "));
            }

            if (!double.IsNaN(arrayAgo[4]))
            {
                lineAgo.Add(900, arrayAgo[4], (" "));
            }
        }
        /// <summary>
        /// For each maturity, selects rows dated on or before the target, newest first, and takes
        /// the first row. That is the latest observation at or before the date, so a weekend target
        /// falls back to the prior row. A slot is written only when rows exist and that maturity's
        /// flag is set; otherwise it keeps the NaN set in cursorTool1_Change.
        /// </summary>
        private void FillArrayAgo(ref double[] arrayAgo, string dateString)
        {
            DataRow[] foundRows;
            // dateString is inserted as is, so its text must be a form the filter expression can
            // compare with the date column.
            foundRows = dataTable3Month.Select(" C3MOYIELDDATE <= " + dateString + " ", "C3MOYIELDDATE DESC");
            if (foundRows.Length != 0 && MO)
            {
                // The direct cast needs the column to hold double; a DBNull or other type throws
                // InvalidCastException.
                arrayAgo[0] = (double)foundRows[0]["C3MOYIELD"];
            }

            foundRows = dataTable1Year.Select(" C1YRYIELDDATE <= " + dateString + " ", "C1YRYIELDDATE DESC");
            if (foundRows.Length != 0 && YR1)
            {
                arrayAgo[1] = (double)foundRows[0]["C1YRYIELD"];
            }

            foundRows = dataTable5Year.Select(" C5YRYIELDDATE <= " + dateString + " ", "C5YRYIELDDATE DESC");
            if (foundRows.Length != 0 && YR5)
            {
                arrayAgo[2] = (double)foundRows[0]["C5YRYIELD"];
            }
            
            foundRows = dataTable10Year.Select(" C10YRYIELDDATE <= " + dateString + " ", "C10YRYIELDDATE DESC");
            if (foundRows.Length != 0 && YR10)
            {
                arrayAgo[3] = (double)foundRows[0]["C10YRYIELD"];
            }
            
            foundRows = dataTable30Year.Select(" C30YRYIELDDATE <= " + dateString + " ", "C30YRYIELDDATE DESC");
            if (foundRows.Length != 0 && YR30)
            {
                arrayAgo[4] = (double)foundRows[0]["C30YRYIELD"];
            }
           
        }

        /// <summary>
        /// Returns display text for a Y value, first removing the non-linear shift. In percent mode
        /// the value is treated as a fraction: 0.0425 gives "4.25%". Otherwise "#0.##" drops
        /// trailing zeros: 4.25 gives "4.25", 4.2 gives "4.2", 4 gives "4".
        /// </summary>
        private string FormatValueByState(double value, bool axesIsPercent)
        {
            double shownValue = value;

            if (GetScale() != TypeOfScale.isLinear)
                shownValue -= commonDeltaPanelOne + standardDelta;

            if (axesIsPercent)
                return string.Format("{0}%", (shownValue * 100).ToString("#0.00"));


            return shownValue.ToString("#0.##");
        }

        /// <summary>
        /// Passes the negated commonDeltaPanelOne and standardDelta to UpdateLineByDelta for
        /// line1–line7, then zeroes commonDeltaPanelOne; standardDelta stays as it is. A second
        /// call would pass 0 as the common delta. line8–line13 are not included.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            UpdateLineByDelta(line1, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line2, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line3, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line4, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line5, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line6, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line7, -commonDeltaPanelOne, -standardDelta);
            commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// Sets commonDeltaPanelOne to the largest CalculateDeltaFromLine result over line1–line7,
        /// e.g. results 0.2, 0.5 and 0 give 0.5. It then applies that value with standardDelta to
        /// every line. Math.Max returns NaN if either input is NaN, so one NaN result makes the
        /// common delta NaN.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            double delta1 = 0, delta2 = 0, tempDelta;
            delta1 = CalculateDeltaFromLine(line1);
            delta2 = CalculateDeltaFromLine(line2);
            commonDeltaPanelOne = Math.Max(delta1, delta2);
            tempDelta = CalculateDeltaFromLine(line3);
            commonDeltaPanelOne = Math.Max(tempDelta, commonDeltaPanelOne);
            tempDelta = CalculateDeltaFromLine(line4);
            commonDeltaPanelOne = Math.Max(tempDelta, commonDeltaPanelOne);
            tempDelta = CalculateDeltaFromLine(line5);
            commonDeltaPanelOne = Math.Max(tempDelta, commonDeltaPanelOne);
            tempDelta = CalculateDeltaFromLine(line6);
            commonDeltaPanelOne = Math.Max(tempDelta, commonDeltaPanelOne);
            tempDelta = CalculateDeltaFromLine(line7);
            commonDeltaPanelOne = Math.Max(tempDelta, commonDeltaPanelOne);
            UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line2, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line3, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line4, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line5, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line6, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line7, commonDeltaPanelOne, standardDelta);
        }

        #region cursor methods
        /// <summary>
        /// Clicks inside the legend return early so they are not treated as cursor moves. Otherwise
        /// cursor following is turned on, the cursor is tied to line1 and cursorTool1_Change runs
        /// at once with a synthetic event, so a click updates the top chart without any mouse
        /// movement.
        /// </summary>
        private void bottomChart_MouseDown(object sender, MouseEventArgs e)
        {
            Rectangle rLegend = bottomChart.Legend.ShapeBounds;
            if (rLegend.Contains(new Point(e.X, e.Y)))
            {
                return;
            }

            // Every menu item is made visible here; contextMenuStripChart_Opening later hides
            // items by mode.
            contextMenuStripChart.Opacity = 100;
            contextMenuStripChart.DropShadowEnabled = false;
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                contextMenuStripChart.Items[i].Visible = true;
            }
            mouseIsDown = true;
            cursorTool1.FollowMouse = true;
            cursorTool1.Series = line1;
            cursorTool1.XValue = line1.XScreenToValue(e.Location.X);
            // The synthetic event sets only XValue and x; y keeps its default and is passed as-is
            // to NearestPoint.
            CursorChangeEventArgs ex = new Steema.TeeChart.Tools.CursorChangeEventArgs();
            ex.XValue = line1.XScreenToValue(bottomChart.PointToScreen(e.Location).X);
            ex.x = e.Location.X;
            cursorTool1_Change(null, ex);
        }

        /// <summary>
        /// Positioning and showing of the short menu are left to CommonFunctions.
        /// </summary>
        private void displayShortContMenu(BaseHolderControl.ShortMenu shortMenu, TChart chart, ToolBase tool)
        {
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }
        #endregion

        private void moreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMore(sender, e);
        }

        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            bottomChart.Header.Visible = headerToolStripMenuItem.Checked;
        }

        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            bottomChart.Legend.Visible = legendToolStripMenuItem.Checked;
        }

        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Checked turns the bottom axis labels vertical (90); unchecked restores them to
            // horizontal (0).
            bottomChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
        }

        /// <summary>
        /// The separator and the legend and label-angle items follow the bottom chart's visibility.
        /// The whole menu is cancelled when the toolbars manager is hidden. Items are matched by
        /// their display text, so renaming "View", "More...", "Display Data" or "Zoom" changes
        /// which rules apply.
        /// </summary>
        private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            toolStripSeparator1.Visible = bottomChart.Visible;
            toolStripSeparator1.Visible = bottomChart.Visible;
            legendToolStripMenuItem.Visible = bottomChart.Visible;
            bottomLegend90ToolStripMenuItem.Visible = bottomChart.Visible;

            if (!ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }

            if (sender is ContextMenuStrip strip)
            {
                CommonFunctions.CorrectDropDownDirection(strip);
            }

            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    // View is shown only in report mode. Its first three sub-items are synced by
                    // position (header, legend, 90° labels), so their order must match these
                    // indexes.
                    contextMenuStripChart.Items[i].Visible = (whoI == whoIam.partOfReport);
                    if (whoI == whoIam.partOfReport)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = bottomChart.Header.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = bottomChart.Legend.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = (bottomChart.Axes.Bottom.Labels.Angle == 90);

                        // In report mode the separator is hidden even though it was set from chart
                        // visibility above.
                        contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
                    }
                }
                else if ((contextMenuStripChart.Items[i].Text == "More..." || contextMenuStripChart.Items[i].Text == "Display Data"))
                {
                    ToolStripMenuItem tmpItem = (ToolStripMenuItem)contextMenuStripChart.Items[i];
                    // More... and Display Data are hidden in report mode and in design-time custom
                    // views; Zoom below is hidden only in report mode.
                    tmpItem.Visible = (whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomViewOnDesignTime) ? false : true;
                }
                else if (contextMenuStripChart.Items[i].Text == "Zoom")
                {
                    ToolStripMenuItem tmpItem = (ToolStripMenuItem)contextMenuStripChart.Items[i];
                    tmpItem.Visible = whoI == whoIam.partOfReport ? false : true;
                }
            }
        }

        /// <summary>
        /// While following is on (set by MouseDown, cleared by MouseUp), each move inside the
        /// bottom chart's bounds repeats the MouseDown steps. The stored location is later passed
        /// to FillStatisticsInfoToSpread, and efromMove is cleared on mouse up.
        /// </summary>
        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            locationOfMouseInChart = e.Location;
            efromMove = e;
            if (cursorTool1.FollowMouse)
            {
                Rectangle rChart = bottomChart.Bounds;
                if (rChart.Contains(new Point(e.X, e.Y)))
                {
                    // As in MouseDown, points over the bottom chart's legend are ignored.
                    Rectangle rLegend = bottomChart.Legend.ShapeBounds;
                    if (rLegend.Contains(new Point(e.X, e.Y)))
                    {
                        return;
                    }

                    contextMenuStripChart.Opacity = 100;
                    contextMenuStripChart.DropShadowEnabled = false;
                    for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
                    {
                        contextMenuStripChart.Items[i].Visible = true;
                    }
                    mouseIsDown = true;
                    cursorTool1.FollowMouse = true;
                    cursorTool1.Series = line1;
                    cursorTool1.XValue = line1.XScreenToValue(e.Location.X);
                    CursorChangeEventArgs ex = new Steema.TeeChart.Tools.CursorChangeEventArgs();
                    ex.XValue = line1.XScreenToValue(bottomChart.PointToScreen(e.Location).X);
                    ex.x = e.Location.X;
                    cursorTool1_Change(null, ex);
                  
                    // Pumps pending messages so the charts repaint during the drag; this can run
                    // other handlers before this one returns.
                    Application.DoEvents();
                }
            }
        }      

        #region Statistic
        /// <summary>
        /// Each AddLineN adds statistics for one bottom series only when that series is active,
        /// placed using the last mouse location from topChart_MouseMove.
        /// </summary>
        private void AddLine1()
        {
            if (!line1.Active)
                return;
            seriesStatistics.FillStatisticsInfoToSpread(bottomChart, line1, false, false, null, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
        }

        private void AddLine2()
        {
            if (!line2.Active)
                return;
            seriesStatistics.FillStatisticsInfoToSpread(bottomChart, line2, false, false, null, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
        }
        private void AddLine3()
        {
            if (!line3.Active)
                return;
            seriesStatistics.FillStatisticsInfoToSpread(bottomChart, line3, false, false, null, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
        }
        private void AddLine4()
        {
            if (!line4.Active)
                return;
            seriesStatistics.FillStatisticsInfoToSpread(bottomChart, line4, false, false, null, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
        }
        private void AddLine5()
        {
            if (!line5.Active)
                return;
            seriesStatistics.FillStatisticsInfoToSpread(bottomChart, line5, false, false, null, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
        }
       

        #endregion

        /// <summary>
        /// In report mode statistics are skipped unless PrintStatistic is set. StartEdit/EndEdit
        /// bracket the five additions. The splitter goes to a quarter of the panel height by
        /// integer division: 400 gives 100, and 403 also gives 100.
        /// </summary>
        public void FillStatistics()
        {
            if (whoI == whoIam.partOfReport && !Settings.Default.PrintStatistic)
                return;
            seriesStatistics.StartEdit();
            AddLine1();
            AddLine2();
            AddLine3();
            AddLine4();
            AddLine5();
            seriesStatistics.EndEdit();
            splitterStatistic.SplitPosition = bottomPanel.Height / 4;
        }
        /// <summary>
        /// Replays lastEvent so titles and the top chart show the final cursor position, then stops
        /// following. The replay runs while FollowMouse is still true.
        /// </summary>
        private void bottomChart_MouseUp(object sender, MouseEventArgs e)
        {
            mouseIsDown = false;
            if (lastEvent != null)
                cursorTool1_Change(null, lastEvent);
            cursorTool1.FollowMouse = false;
            efromMove = null;
        }// bottomChart_MouseUp

        #region Form_Methods
        
        /// <summary>
        /// Persists the visibility of the twelve series to the user settings, skipping comparison
        /// curves that have no points. This runs after every
        /// series draw, so every redraw writes the settings again.
        /// </summary>
        public override void CheckIfItWasChanged()
        {
            if (line7.YValues.Count > 0) AdditionalServices.Default.TreasuryYieldCurrent = line7.Active;
            if (line8.YValues.Count > 0) AdditionalServices.Default.TreasuryYieldWeek1Ago = line8.Active;
            if (line9.YValues.Count > 0) AdditionalServices.Default.TreasuryYieldMonth1Ago = line9.Active;
            if (line10.YValues.Count > 0) AdditionalServices.Default.TreasuryYieldMonth3Ago = line10.Active;
            if (line11.YValues.Count > 0) AdditionalServices.Default.TreasuryYieldMonth6Ago = line11.Active;
            if (line12.YValues.Count > 0) AdditionalServices.Default.TreasuryYieldMonth12Ago= line12.Active;
            if (line13.YValues.Count > 0) AdditionalServices.Default.TreasuryYieldMonth24Ago = line13.Active;
            // Bottom series states are saved unconditionally, unlike the look-back curves above;
            // line6 is not saved.
            AdditionalServices.Default.TreasuryYieldMO3 = line1.Active;
            AdditionalServices.Default.TreasuryYieldYR1 = line2.Active;
            AdditionalServices.Default.TreasuryYieldYR5 = line3.Active;
            AdditionalServices.Default.TreasuryYieldYR10 = line4.Active;
            AdditionalServices.Default.TreasuryYieldYR30 = line5.Active;
            AdditionalServices.Default.Save();
        }

        #endregion
        /// <summary>
        /// Ties each series draw to the settings save in CheckIfItWasChanged.
        /// </summary>
        private void lineTreasury_AfterDrawValues(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            CheckIfItWasChanged();
        }
        /// <summary>
        /// Resets the five titles to bare names, dropping the value and date text added by
        /// cursorTool1_Change. Statistics are then refilled from the series' current Active flags.
        /// </summary>
        private void bottomChart_ClickLegend(object sender, MouseEventArgs e)
        {
            string MO3Title = "3 MO YIELD";
            string Year1Title = "1 YR YIELD";
            string Year5Title = "5 YR YIELD";
            string Year10Title = "10 YR YIELD";
            string Year30Title = "30 YR YIELD";

            line1.Title = MO3Title;
            line2.Title = Year1Title;
            line3.Title = Year5Title;
            line4.Title = Year10Title;
            line5.Title = Year30Title;
            FillStatistics();
        }

        private void bottomChart_Click(object sender, EventArgs e)
        {

        }
    }
}
