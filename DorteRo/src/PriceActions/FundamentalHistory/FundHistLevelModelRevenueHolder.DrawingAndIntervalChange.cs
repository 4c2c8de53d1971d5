/*
 * Draws the value labels on the chart and runs the interval-change panel. After each redraw of
 * topChart, topChart_AfterDraw picks one main series and one compare series from the active lines.
 * It labels the last point of each with a ticker and value, and moves the two labels apart when
 * they come too close. Two cursor tools on the bottom axis mark the start (left cursor) and end
 * (right cursor) of an interval, and each cursor move refills the fpSpreadDelta table with dates,
 * values and percentage changes. The flag intervalChangeIsDisplayed decides whether the cursor
 * handlers respond. FillIntervalChangeTable does nothing until panelIntervalChange is visible, so
 * the panel must be shown before the table is filled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using Infragistics.Win.Layout;
using FarPoint.Win.Spread;
using DorteRo.commonManagement;
using Infragistics.Win;
using FarPoint.Win.Spread.Model;
using Infragistics.Win.UltraWinToolbars;



namespace DorteRo.PriceActions.FundamentalHistory
{
    /// <summary>
    /// Summary description for FundHistLevelModelRevenueHolder.
    /// </summary>
    public partial class FundHistLevelModelRevenueHolder : DorteRo.BaseControls.BaseHolderControl
    {
        #region ENums
        private enum HolderTopState { hsGrowthAbsolute, hsGrowthRelative, hsLineAbsolute, hsLineRelative, hsBarAbsolute, hsBarRelative };
        private enum HolderBottomState { hsAbsolute, hsRelative };
        private enum RelativeTopButtonState { hrvAbsolute, hrvRelative };
        private enum ViewButtonState { hvGrowthLine, hvLineAbsolute, hvBar, hvLineRelative, hvArithmetic, hvLineGrowth }
        #endregion

        #region Properties
        #endregion
        #region Methods

        #region Drawings
        private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // Passing true also invalidates child controls, so the chart repaints and
            // topChart_AfterDraw redraws the value labels once the toolbar no longer covers them.
            topChart.Invalidate(true);
        }

        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Repaints the chart after the context menu closes, the same way as the toolbar
            // mouse-leave handler above.
            topChart.Invalidate(true);
        }


        private void topChart_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            // Called on every redraw, before the value labels are drawn.
            this.zrsDrawings.RefreshHandles();

            // No label is drawn unless at least one of these eight series is active.
            if (line1.Active || line4.Active || line2.Active || line5.Active || line6.Active || line7.Active || line11.Active || line10.Active)
            {
                // The value -1 means no series supplied a position for that label slot; the
                // overlap check below is skipped for any slot that stays at -1.
                int xPos = -1, xPos_1 = -1;
                int yPos = -1, yPos_1 = -1;
                string par = string.Empty;
                string par_1 = string.Empty;
                Color color = Color.Empty;
                Color color_1 = Color.Empty;

                // The first slot (xPos, yPos, color, par) takes line4 ahead of line1. The second
                // argument to FormatValueByState is false for line4, line1, line10 and line11, and
                // true for line7, line6, line5 and line2.
                if (line4.Active && line4.Count > 0)// bar
                {
                    xPos = this.line4.CalcXPos(this.line4.YValues.Count - 1);
                    yPos = this.line4.CalcYPos(this.line4.YValues.Count - 1);
                    color = ((Steema.TeeChart.Styles.Custom)(this.line4)).Brush.Color;
                    par = ": " + FormatValueByState(this.line4.YValues[this.line4.YValues.Count - 1], false);
                }
                else if (this.line1.Active && this.line1.Count > 0)//growth line
                {
                    xPos = this.line1.CalcXPos(this.line1.YValues.Count - 1);
                    yPos = this.line1.CalcYPos(this.line1.YValues.Count - 1);
                    color = ((Steema.TeeChart.Styles.Custom)(this.line1)).Brush.Color;
                    par = ": " + FormatValueByState(this.line1.YValues[this.line1.YValues.Count - 1], false);
                }


                // This pair writes to the same first-slot variables as the pair above, so when
                // line7 or line6 has points its label replaces the one taken from line4 or line1.
                if (line7.Active && line7.Count > 0)//growth relative
                {
                    xPos = this.line7.CalcXPos(this.line7.YValues.Count - 1);
                    yPos = this.line7.CalcYPos(this.line7.YValues.Count - 1);
                    color = ((Steema.TeeChart.Styles.Custom)(this.line7)).Brush.Color;
                    par = ": " + FormatValueByState(this.line7.YValues[this.line7.YValues.Count - 1], true);
                }
                else if (this.line6.Active && this.line6.Count > 0)
                {
                    xPos = this.line6.CalcXPos(this.line6.YValues.Count - 1);
                    yPos = this.line6.CalcYPos(this.line6.YValues.Count - 1);
                    color = ((Steema.TeeChart.Styles.Custom)(this.line6)).Brush.Color;
                    par = ": " + FormatValueByState(this.line6.YValues[this.line6.YValues.Count - 1], true);
                }

                // The second slot (xPos_1, yPos_1, color_1, par_1) takes line5 ahead of line2. The
                // line10 and line11 pair below overwrites it in the same way.
                if (line5.Active && line5.Count > 0)//bar Relative
                {
                    xPos_1 = this.line5.CalcXPos(this.line5.YValues.Count - 1);
                    yPos_1 = this.line5.CalcYPos(this.line5.YValues.Count - 1);
                    color_1 = ((Steema.TeeChart.Styles.Custom)(this.line5)).Brush.Color;
                    par_1 = ": " + FormatValueByState(this.line5.YValues[this.line5.YValues.Count - 1], true);
                }
                else if (this.line2.Active && this.line2.Count > 0)
                {
                    xPos_1 = this.line2.CalcXPos(this.line2.YValues.Count - 1);
                    yPos_1 = this.line2.CalcYPos(this.line2.YValues.Count - 1);
                    color_1 = ((Steema.TeeChart.Styles.Custom)(this.line2)).Brush.Color;
                    par_1 = ": " + FormatValueByState(this.line2.YValues[this.line2.YValues.Count - 1], true);
                }

                if (line10.Active && line10.Count > 0)//line Absolute
                {
                    xPos_1 = this.line10.CalcXPos(this.line10.YValues.Count - 1);
                    yPos_1 = this.line10.CalcYPos(this.line10.YValues.Count - 1);
                    color_1 = ((Steema.TeeChart.Styles.Custom)(this.line10)).Brush.Color;
                    par_1 = ": " + FormatValueByState(this.line10.YValues[this.line10.YValues.Count - 1], false);
                }
                else if (this.line11.Active && this.line11.Count > 0)
                {
                    xPos_1 = this.line11.CalcXPos(this.line11.YValues.Count - 1);
                    yPos_1 = this.line11.CalcYPos(this.line11.YValues.Count - 1);
                    color_1 = ((Steema.TeeChart.Styles.Custom)(this.line11)).Brush.Color;
                    par_1 = ": " + FormatValueByState(this.line11.YValues[this.line11.YValues.Count - 1], false);
                }

                //Checking Y co-ordinates of series value labels
                if (yPos != -1 && yPos_1 != -1)
                {
                    // Labels that are less than 17 pixels apart vertically are separated by
                    // placing the one with the larger Y 18 pixels below the other. Example: yPos
                    // 100 and yPos_1 110 make yPos_1 118. Example: yPos 100 and yPos_1 90 make
                    // yPos 108.
                    if (yPos_1 >= yPos && yPos_1 - yPos < 17)
                    {
                        yPos_1 = yPos + 18;
                    }
                    else if (yPos_1 < yPos && yPos - yPos_1 < 17)
                    {
                        yPos = yPos_1 + 18;
                    }
                }

                // The main label is the context ticker followed by ": value", or the bare ticker
                // when no main series had points. The compare label uses compareTicker when
                // compareCode is "TKR", and otherwise uses compareCode itself.
                string ticker = this.context.ticker + par;
                string compareTicker = string.Empty;
                if (context.compareCode == "TKR")
                {
                    compareTicker = context.compareTicker + par_1;
                }
                else
                {
                    compareTicker = context.compareCode + par_1;
                }
                // A slot that found no series is passed with coordinates of -1, an empty colour
                // and no value text.
                CommonFunctions.DrawTickers(g, topChart.Chart, ToolbarsManager, ticker, compareTicker, color, color_1, xPos, yPos, xPos_1, yPos_1);
            }
        }

        private void topChart_MouseLeave(object sender, EventArgs e)
        {
            // Hides annotation1 whenever the pointer leaves the chart.
            annotation1.Active = false;
        }
        #endregion


        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Hides the panel and turns off both cursors. intervalChangeView is cleared as well,
            // so the view counts as off.
            ClearIntervalChange();
            intervalChangeView = false;
        }
        #region IntervalChange Handling

        private void displayIntervalChangeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Switching the interval view on first turns off data-display mode: the menu text, the
            // flag, cursorTool1 and the titles are all reset before the panel is set up.
            intervalChangeView = true;
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                cursorTool1.Active = dataIsDisplayed;
                InitTitles();
            }
            // The zoom direction is set to Freeze only when it is not already Freeze.
            if (magnifyState != Magnify.Freeze)
            {
                SetZoomDirection(Magnify.Freeze, topChart);
            }          
            InitIntervalChangeView(sender, e);
        }

        private void ClearIntervalChange()
        {
            // With this flag cleared, both cursor Change handlers stop moving cursors and stop
            // refilling the table.
            this.intervalChangeIsDisplayed = false;
            this.cursorToolIntervalRight.Active = false;
            this.cursorToolIntervalLeft.Active = false;
            this.panelIntervalChange.Visible = false;
            this.panelIntervalChange.SendToBack();
        }

        /// <summary>
        /// On a context refresh (itisRefreshByContext) the cursors are not repositioned and keep
        /// their current positions when they are assigned again below. Otherwise the right cursor starts
        /// on the last X value and the left one at the midpoint of line1's X range. Example: X from
        /// 10 to 30 puts the right cursor at 30 and the left at 20.
        /// </summary>
        private void InitIntervalChangeView(object sender, System.EventArgs e)
        {
            intervalChangeView = true;
            // DoDisplay runs before the cursor XValues are read, so the saved positions are the
            // ones after that call.
            this.DoDisplay();
            double rightCursorData = cursorToolIntervalRight.XValue, leftCursorData = cursorToolIntervalLeft.XValue;
            if (!itisRefreshByContext)
            {
                this.cursorToolIntervalRight.Active = true;
                this.cursorToolIntervalLeft.Active = true;
                rightCursorData = line1.MaxXValue();// Current last value
                cursorToolIntervalRight.XValue = rightCursorData;
                // Uses line1's X range for both cursors, even when line1 is not the series on
                // show.
                leftCursorData = line1.MinXValue() + ((line1.MaxXValue() - line1.MinXValue()) / 2.0);
                cursorToolIntervalLeft.XValue = leftCursorData;
            }

            // Centres the panel horizontally over topChart and sets its bottom edge on the chart's
            // bottom edge. Example: chart width 800 and panel width 200 give Left 300.
            this.panelIntervalChange.Left = this.topChart.Width / 2 - this.panelIntervalChange.Width / 2;
            this.panelIntervalChange.Top = this.topChart.Height - this.panelIntervalChange.Height;
            this.panelIntervalChange.BringToFront();
            this.panelIntervalChange.Visible = true;
            // The flag is set only after the panel is positioned and visible, so the cursor
            // handlers do not fill the table before this point.
            this.intervalChangeIsDisplayed = true;
            cursorToolIntervalRight.XValue = rightCursorData;
            cursorToolIntervalLeft.XValue = leftCursorData;
            // Must run after Visible is set to true, because FillIntervalChangeTable returns at
            // once while the panel is hidden.
            this.FillIntervalChangeTable();

        }

        /// <summary>
        /// Displayes Cursor dara data positioned to right
        /// Cursor could not be positioned higher that input data maximum. In this case cursor is positioned 1
        /// step left from input maximum.Left cursor is correctly  shifted in this case.
        /// </summary>
        /// <param name="sender"> Event sender object </param>
        /// <param name="e"> Event arguments </param>
        private void cursorToolIntervalRight_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            if (intervalChangeIsDisplayed)
            {
                // When the right cursor reaches or passes the left cursor, the left cursor is
                // pushed one axis increment to its left, which keeps left below right. Example:
                // Minimum 0, Increment 5, left cursor at 40, right dragged to 38, so the left
                // cursor moves to 33.
                if (e.XValue > this.topChart.Axes.Bottom.Minimum + this.topChart.Axes.Bottom.Increment && e.XValue <= this.cursorToolIntervalLeft.XValue)
                {
                    this.cursorToolIntervalLeft.XValue = e.XValue - this.topChart.Axes.Bottom.Increment;
                }
                else
                {
                    // The right cursor cannot go below Minimum + Increment, which leaves room for
                    // the left cursor. Example: Minimum 0, Increment 5, drag to 3 sets the right
                    // cursor to 5. A drag to exactly 5 passes through to the else branch
                    // unchanged.
                    if (e.XValue < this.topChart.Axes.Bottom.Minimum + this.topChart.Axes.Bottom.Increment)
                    {
                        this.cursorToolIntervalRight.XValue = this.topChart.Axes.Bottom.Minimum + this.topChart.Axes.Bottom.Increment;
                    }
                    else
                    {
                        this.cursorToolIntervalRight.XValue = e.XValue;
                    }
                }
                // The table is refilled after every accepted move, including moves that were
                // clamped.
                this.FillIntervalChangeTable();
            }
        }

        /// <summary>
        /// Displayes Cursor dara data positioned to left
        /// Cursor could not be positioned less that input data minimum. In this case cursor is positioned 1
        /// step right from input minimum.Right cursor is correctly  shifted in this case.
        /// </summary>
        /// <param name="sender"> Event sender object </param>
        /// <param name="e"> Event arguments </param>
        private void cursorToolIntervalLeft_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            if (intervalChangeIsDisplayed)
            {
                // Mirrors the right-cursor rule: when the left cursor reaches or passes the right
                // cursor, the right cursor is pushed one increment to its right. Example: Maximum
                // 100, Increment 5, right cursor at 60, left dragged to 62, so the right cursor
                // moves to 67.
                if (e.XValue < this.topChart.Axes.Bottom.Maximum - this.topChart.Axes.Bottom.Increment && e.XValue >= this.cursorToolIntervalRight.XValue)
                {
                    this.cursorToolIntervalRight.XValue = e.XValue + this.topChart.Axes.Bottom.Increment;
                }
                else
                {
                    // The left cursor cannot go above Maximum - Increment. Example: Maximum 100,
                    // Increment 5, drag to 98 sets the left cursor to 95.
                    if (e.XValue > this.topChart.Axes.Bottom.Maximum - this.topChart.Axes.Bottom.Increment)
                    {
                        this.cursorToolIntervalLeft.XValue = this.topChart.Axes.Bottom.Maximum - this.topChart.Axes.Bottom.Increment;
                    }
                    else
                    {
                        this.cursorToolIntervalLeft.XValue = e.XValue;
                    }
                }
                this.FillIntervalChangeTable();
            }
        }

        public void TechnicalLevelHolder_Resize(object sender, System.EventArgs e)
        {
            // Uses the same centring formula as InitIntervalChangeView, so a resize puts the panel
            // back at bottom centre even after the user has dragged it.
            this.panelIntervalChange.Left = this.topChart.Width / 2 - this.panelIntervalChange.Width / 2;
            this.panelIntervalChange.Top = this.topChart.Height - this.panelIntervalChange.Height;
        }

        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            this.dragingPanel = true;
            // Converts the mouse point from fpSpreadDelta coordinates to screen coordinates and
            // then to topPanel coordinates. Start and end points are therefore measured in one
            // space even though the spread moves with the panel.
            this.cursorPositionStart = this.topPanel.PointToClient(this.fpSpreadDelta.PointToScreen(new Point(e.X, e.Y)));
            // The panel location at the start of the drag; MouseMove adds the pointer offset to
            // it.
            this.dragPositionStart = new Point(this.panelIntervalChange.Left, this.panelIntervalChange.Top);
        }


        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.dragingPanel)
            {
                this.cursorPositionEnd = this.topPanel.PointToClient(this.fpSpreadDelta.PointToScreen(new Point(e.X, e.Y)));
                this.panelIntervalChange.SuspendLayout();
                // New left position = start left + horizontal pointer offset, with 0 as the lower
                // limit. Example: start 300 and a pointer move of -350 give -50, which is set to
                // 0. Only the lower limit is enforced here.
                int leftPos = this.dragPositionStart.X + cursorPositionEnd.X - cursorPositionStart.X;
                if (leftPos > 0)
                {
                    this.panelIntervalChange.Left = leftPos;
                }
                else
                {
                    this.panelIntervalChange.Left = 0;
                }
                // The top position is kept between 0 and topPanel.Height - panel height. Example:
                // topPanel height 400, panel height 100 and a computed top of 350 give 300.
                int topPos = this.dragPositionStart.Y + cursorPositionEnd.Y - cursorPositionStart.Y;
                if (topPos < this.topPanel.Height - this.panelIntervalChange.Height)
                {
                    if (topPos > 0)
                    {
                        this.panelIntervalChange.Top = topPos;
                    }
                    else
                    {
                        this.panelIntervalChange.Top = 0;
                    }
                }
                else
                {
                    this.panelIntervalChange.Top = this.topPanel.Height - this.panelIntervalChange.Height;
                }

                // Layout is suspended while Left and Top change and resumed once at the end.
                this.panelIntervalChange.ResumeLayout(true);
            }
        }
        private void fpSpread1_MouseUp(object sender, MouseEventArgs e)
        {
            this.dragingPanel = false;
        }

        private void ClearCheckedMarks()
        {
            // Every drop-down item is cast to ToolStripMenuItem, so an item of any other type,
            // such as a separator, makes the cast throw.
            for (int i = 0; i < this.displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
            {
                ((System.Windows.Forms.ToolStripMenuItem)this.displayIntervalChangeToolStripMenuItem.DropDownItems[i]).Checked = false;
            }
        }

        private void FillIntervalChangeTable()
        {
            // The table is filled only while the panel is visible. In sheet 0, column 0 holds
            // dates, column 1 the main series and column 2 the compare series. Row 1 holds ticker
            // names, row 2 the right-cursor values, row 3 the left-cursor values, row 4 the
            // percentage change and row 5 the main-minus-compare difference.
            if (!panelIntervalChange.Visible)
            {
                return;
            }
            DateTime begBlock = DateTime.Now;

            double rightCursorData = cursorToolIntervalRight.XValue;
            double leftCursorData = cursorToolIntervalLeft.XValue;
            string leftCursorDataMain = null;
            string rightCursorDataMain = null;
            string leftCursorDataCompare = null;
            string rightCursorDataCompare = null;
            int iLeftMain = -1;
            int iRightMain = -1;
            int iLeftCompare = -1;
            int iRightCompare = -1;
            this.fpSpreadDelta.SuspendLayout();

            //determination of indexes and dates for left and right cursors
            if (reqDateMain != null)
            {
                // Converts each cursor's X value to an index into the main date and value arrays.
                // The last argument is true for the left cursor and false for the right.
                iLeftMain = CommonFunctions.GetIndexForChangeInterval(leftCursorData, reqDateMain, reqValueMain, true);
                iRightMain = CommonFunctions.GetIndexForChangeInterval(rightCursorData, reqDateMain, reqValueMain, false);

                if (reqDateMain.Length != 0)
                {
                    // An index is used only when it is below the array length; otherwise the date
                    // stays null and later code treats the date as missing.
                    if (reqDateMain.Length > iLeftMain)
                    {
                        leftCursorDataMain = (string)reqDateMain[iLeftMain]["value"];
                    }
                    if (reqDateMain.Length > iRightMain)
                    {
                        rightCursorDataMain = (string)reqDateMain[iRightMain]["value"];
                    }
                }
            }

            if (reqDateCompare != null)
            {
                iLeftCompare = CommonFunctions.GetIndexForChangeInterval(leftCursorData, reqDateCompare, reqValueCompare, true);

                iRightCompare = CommonFunctions.GetIndexForChangeInterval(rightCursorData, reqDateCompare, reqValueCompare, false);

                if (reqDateCompare.Length != 0)
                {
                    if (reqDateCompare.Length > iLeftCompare)
                    {
                        leftCursorDataCompare = (string)reqDateCompare[iLeftCompare]["value"];
                    }

                    if (reqDateCompare.Length > iRightCompare)
                    {
                        rightCursorDataCompare = (string)reqDateCompare[iRightCompare]["value"];
                    }
                }

                if (leftCursorDataMain != null && leftCursorDataCompare != null)
                {
                    // When both series have a date at a cursor, the earlier of the two is shown.
                    // If either date is missing, the date cell is not written and keeps whatever
                    // it held before.
                    if (Convert.ToDateTime(leftCursorDataMain).CompareTo(Convert.ToDateTime(leftCursorDataCompare)) <= 0)
                    {
                        // "MMM dd,yyyy" writes the abbreviated month name, a two-digit day, a
                        // comma with no space after it, and a four-digit year.
                        this.fpSpreadDelta.Sheets[0].Cells[3, 0].Value = Convert.ToDateTime(leftCursorDataMain).ToString("MMM dd,yyyy");
                    }
                    else
                    {
                        this.fpSpreadDelta.Sheets[0].Cells[3, 0].Value = Convert.ToDateTime(leftCursorDataCompare).ToString("MMM dd,yyyy");
                    }
                }
                if (rightCursorDataMain != null && rightCursorDataCompare != null)
                {
                    if (Convert.ToDateTime(rightCursorDataMain).CompareTo(Convert.ToDateTime(rightCursorDataCompare)) <= 0)
                    {
                        this.fpSpreadDelta.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(rightCursorDataMain).ToString("MMM dd,yyyy");
                    }
                    else
                    {
                        this.fpSpreadDelta.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(rightCursorDataCompare).ToString("MMM dd,yyyy");
                    }
                }
            }
            else
            {
                if (leftCursorDataMain != null)
                {
                    // With no compare dates loaded, a missing main date blanks the cell.
                    this.fpSpreadDelta.Sheets[0].Cells[3, 0].Value = Convert.ToDateTime(leftCursorDataMain).ToString("MMM dd,yyyy");
                }
                else
                {
                    this.fpSpreadDelta.Sheets[0].Cells[3, 0].Value = "";
                }
                if (rightCursorDataMain != null)
                {
                    this.fpSpreadDelta.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(rightCursorDataMain).ToString("MMM dd,yyyy");
                }
                else
                {
                    this.fpSpreadDelta.Sheets[0].Cells[2, 0].Value = "";
                }


            }

            if (reqValueMain != null)
            {
                if (reqValueMain.Length != 0 && reqValueMain.Length > iLeftMain && commonManagement.CommonFunctions.ValidateValue((string)reqValueMain[iLeftMain]["value"]))
                {
                    // The "#.00" format drops the leading zero: 0.5 shows as ".50" and 1234.567 as
                    // "1234.57". Values that fail ValidateValue blank the cell.
                    this.fpSpreadDelta.Sheets[0].Cells[3, 1].Value = Convert.ToDouble((string)reqValueMain[iLeftMain]["value"]).ToString("#.00");
                }
                else
                {
                    this.fpSpreadDelta.Sheets[0].Cells[3, 1].Value = "";
                }

                if (reqValueMain.Length != 0 && reqValueMain.Length > iRightMain && commonManagement.CommonFunctions.ValidateValue((string)reqValueMain[iRightMain]["value"]))
                {

                    this.fpSpreadDelta.Sheets[0].Cells[2, 1].Value = Convert.ToDouble((string)reqValueMain[iRightMain]["value"]).ToString("#.00");
                }
                else
                {
                    this.fpSpreadDelta.Sheets[0].Cells[2, 1].Value = "";
                }

                // The main ticker heads column 1 whenever main values exist.
                this.fpSpreadDelta.Sheets[0].Cells[1, 1].Value = context.ticker;
            }

            if (reqValueCompare != null)
            {
                if (reqValueCompare.Length != 0 && reqValueCompare.Length > iLeftCompare && commonManagement.CommonFunctions.ValidateValue((string)reqValueCompare[iLeftCompare]["value"]))
                {
                    this.fpSpreadDelta.Sheets[0].Cells[3, 2].Value = Convert.ToDouble((string)reqValueCompare[iLeftCompare]["value"]).ToString("#.00");
                }
                else
                {
                    this.fpSpreadDelta.Sheets[0].Cells[3, 2].Value = "";
                }

                if (reqValueCompare.Length != 0 && reqValueCompare.Length > iRightCompare && commonManagement.CommonFunctions.ValidateValue((string)reqValueCompare[iRightCompare]["value"]))
                {
                    this.fpSpreadDelta.Sheets[0].Cells[2, 2].Value = Convert.ToDouble((string)reqValueCompare[iRightCompare]["value"]).ToString("#.00");
                }
                else
                {
                    this.fpSpreadDelta.Sheets[0].Cells[2, 2].Value = "";
                }

                this.fpSpreadDelta.Sheets[0].Cells[1, 2].Value = context.compareTicker;
            }

            // These stay at -1 unless both endpoint values are valid.
            double leftMain = -1;
            double rightMain = -1;
            double leftCompare = -1;
            double rightCompare = -1;
            // NaN marks a change that could not be calculated; the difference row checks for it.
            double percentageMain = double.NaN;
            double percentageCompare = double.NaN;

            // The percentage change runs from the start value (leftMain) to the end value (rightMain).
            // The arguments are passed in reversed order to match the helper's parameter order.
            // percentageMain stays NaN when there is no result, which suppresses the difference row.
            if (reqValueMain != null && reqValueMain.Length != 0 && reqValueMain.Length > iLeftMain && reqValueMain.Length > iRightMain && commonManagement.CommonFunctions.ValidateValue((string)reqValueMain[iLeftMain]["value"]) && commonManagement.CommonFunctions.ValidateValue((string)reqValueMain[iRightMain]["value"]))
            {
                leftMain = Convert.ToDouble((string)reqValueMain[iLeftMain]["value"]);
                rightMain = Convert.ToDouble((string)reqValueMain[iRightMain]["value"]);
                percentageMain = commonManagement.CommonFunctions.CalculationOfRelativeGrowthInPercentage(rightMain, leftMain);
                // "#0.00" keeps the leading zero, so 0.5 shows as "0.50", unlike the value cells
                // above.
                this.fpSpreadDelta.Sheets[0].Cells[4, 1].Value = percentageMain.ToString("#0.00");

                // Colour shows the sign: dark green for a gain, red for a loss, black for exactly
                // zero.
                if (percentageMain > 0)
                {
                    this.fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.DarkGreen;
                }
                else if (percentageMain < 0)
                {
                    this.fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.Red;
                }
                else
                {
                    this.fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.Black;
                }
            }
            else
            {
                this.fpSpreadDelta.Sheets[0].Cells[4, 1].Value = "";
            }

            // Any failure while computing the comparison change is swallowed, so percentageCompare stays NaN
            // and the difference row is blanked instead of the table failing.
            try
            {
                // Unlike the main block, this check has no null test. With no compare values
                // loaded, the Length access throws, and the catch leaves cell 4,2 as it was with
                // percentageCompare still NaN. The index test also differs: the left index must be
                // non-negative and the right index must be below the length.
                if (reqValueCompare.Length != 0 && iLeftCompare >= 0 && iRightCompare < reqValueCompare.Length && commonManagement.CommonFunctions.ValidateValue((string)reqValueCompare[iLeftCompare]["value"]) && commonManagement.CommonFunctions.ValidateValue((string)reqValueCompare[iRightCompare]["value"]))
                {
                    leftCompare = Convert.ToDouble((string)reqValueCompare[iLeftCompare]["value"]);
                    rightCompare = Convert.ToDouble((string)reqValueCompare[iRightCompare]["value"]);
                    percentageCompare = commonManagement.CommonFunctions.CalculationOfRelativeGrowthInPercentage(rightCompare, leftCompare);
                    this.fpSpreadDelta.Sheets[0].Cells[4, 2].Value = percentageCompare.ToString("#0.00");

                    if (percentageCompare > 0)
                    {
                        this.fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.DarkGreen;
                    }
                    else if (percentageCompare < 0)
                    {
                        this.fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.Red;
                    }
                    else
                    {
                        this.fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.Black;
                    }
                }
                else
                {
                    this.fpSpreadDelta.Sheets[0].Cells[4, 2].Value = "";
                }
            }
            catch (Exception)
            {
            }


            if (!double.IsNaN(percentageMain) && !double.IsNaN(percentageCompare))
            {
                // The difference is in percentage points. Example: main 12.5 and compare 4.0 give
                // 8.50, shown in dark green.
                double diffRelative = percentageMain - percentageCompare;
                this.fpSpreadDelta.Sheets[0].Cells[5, 1].Value = diffRelative.ToString("#0.00");

                if (diffRelative > 0)
                {
                    this.fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.DarkGreen;
                }
                else if (diffRelative < 0)
                {
                    this.fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.Red;
                }
                else
                {
                    this.fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.Black;
                }
            }
            else
            {
                // The difference cell is blanked when either change is missing.
                this.fpSpreadDelta.Sheets[0].Cells[5, 1].Value = "";
            }

            this.fpSpreadDelta.ResumeLayout(true);
            // The sheet is set to read-only with single-row selection on every fill, after layout
            // is resumed.
            this.fpSpreadDelta.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpreadDelta.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpSpreadDelta.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            DateTime endBlock = DateTime.Now;
            TimeSpan procTime = endBlock - begBlock;

        }
        #endregion
        #endregion
    }
}
