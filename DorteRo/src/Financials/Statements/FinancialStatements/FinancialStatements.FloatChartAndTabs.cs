/*
 * Shows a floating chart over the financial-statement spreadsheet and drives the tab buttons that
 * switch between statement views. FillFloatChart reads the selected spreadsheet row, loads its
 * annual or quarterly series into line1 and copies it into bar1. MoveFloatChart places
 * panelFloatChart next to that row, and InitHistoryForChart zooms the chart axes to a chosen
 * history interval and checks the matching history menu item. The mouse handlers let the user drag
 * the panel inside rightPanel, and the context-menu handlers switch between bar and line, linear
 * and log scale, copy the chart, or export it. Radio-button handlers rebuild the spreadsheet
 * through FillSpread unless the notChangePiriods flag is set, and the tab buttons either
 * re-initialise this control with another action or switch to another context.
 */
using Steema.TeeChart.Styles;
using Steema.TeeChart;
using System;
using System.Windows.Forms;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using static DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest;

namespace DorteRo.Financials.Statements.FinancialStatements
{
    public partial class FinancialStatements : DorteRo.BaseControls.BaseHolderControl
    {
        #region Private Methods

        /// <summary>
        /// Zooms topChart to the last interval of history, ending at the last completed fiscal year
        /// date. The interval must be one of the case labels below. Any other string keeps the
        /// defaults ("max" and moveIndex 0), which hands both axes back to automatic scaling. At
        /// the end it also checks the matching history menu item and sets the bottom axis tick
        /// increment.
        /// </summary>
        private void InitHistoryForChart(string interval)
        {
            // The context control supplies the last completed fiscal year date, and every start
            // date is counted back from it.
            DorteRo.BaseControls.BaseContextControl iContext = this.mainForm.executeManager.GetContextControl();
            DateTime lastFiscalDate = iContext.LastComplitedFiscalYearDate;
            int moveIndex = 0;
            DateTime tempDateFrom = lastFiscalDate;
            // In annual mode 1 is subtracted from the halved fiscalYearsEnd entry, and in
            // quarterly mode 2 is subtracted.
            int currentYear = this.rbAnnual.Checked ? 1 : 2;
            string typeOfHistory = "max";
            switch (interval)
            {
                case "1 Year":
                    // Adding zero years keeps the start on the last fiscal date itself, without
                    // the few extra days the longer intervals step back.
                    tempDateFrom = lastFiscalDate.AddYears(0);
                    // An N-year interval reads fiscalYearsEnd at index N+1, using integer
                    // division. For example, an entry of 10 in annual mode gives 10/2-1 = 4. If
                    // the list is too short, the result is 0 and the axes go automatic.
                    moveIndex = fiscalYearsEnd.Count > 2 ? fiscalYearsEnd[2] / 2 - currentYear : 0;

                    typeOfHistory = "year1";
                    break;
                case "2 Years":
                    moveIndex = fiscalYearsEnd.Count > 3 ? fiscalYearsEnd[3] / 2 - currentYear : 0;
                    tempDateFrom = lastFiscalDate.AddYears(-1);
                    // This steps five more days back, so the start lands just before the
                    // anniversary of the last fiscal date rather than on it.
                    tempDateFrom = tempDateFrom.AddDays(-5);
                    typeOfHistory = "year2";
                    break;
                case "3 Years":
                    tempDateFrom = lastFiscalDate.AddYears(-2);
                    tempDateFrom = tempDateFrom.AddDays(-5);
                    moveIndex = fiscalYearsEnd.Count > 4 ? fiscalYearsEnd[4] / 2 - currentYear : 0;
                    typeOfHistory = "year3";
                    break;
                case "5 Years":
                    tempDateFrom = lastFiscalDate.AddYears(-4);
                    tempDateFrom = tempDateFrom.AddDays(-5);
                    moveIndex = fiscalYearsEnd.Count > 6 ? fiscalYearsEnd[6] / 2 - currentYear : 0;
                    typeOfHistory = "year5";
                    break;
                case "10 Years":
                    tempDateFrom = lastFiscalDate.AddYears(-9);
                    tempDateFrom = tempDateFrom.AddDays(-5);
                    moveIndex = fiscalYearsEnd.Count > 11 ? fiscalYearsEnd[11] / 2 - currentYear : 0;
                    typeOfHistory = "year10";
                    break;
                case "15 Years":
                    moveIndex = fiscalYearsEnd.Count > 16 ? fiscalYearsEnd[16] / 2 - currentYear : 0;
                    tempDateFrom = lastFiscalDate.AddYears(-14);
                    tempDateFrom = tempDateFrom.AddDays(-5);
                    typeOfHistory = "year15";
                    break;
                case "20 Years":
                    moveIndex = fiscalYearsEnd.Count > 21 ? fiscalYearsEnd[21] / 2 - currentYear : 0;
                    typeOfHistory = "year20";
                    tempDateFrom = lastFiscalDate.AddYears(-19);
                    // The 20-year and 25-year intervals step back 20 and 25 extra days, where the
                    // shorter intervals step back only 5.
                    tempDateFrom = tempDateFrom.AddDays(-20);
                    break;
                case "25 Years":
                    tempDateFrom = lastFiscalDate.AddYears(-24);
                    tempDateFrom = tempDateFrom.AddDays(-25);
                    moveIndex = fiscalYearsEnd.Count > 26 ? fiscalYearsEnd[26] / 2 - currentYear : 0;
                    typeOfHistory = "year25";
                    break;
                case "max":
                    // The "max" interval always sets moveIndex to 0, so this 70-year start date
                    // never reaches the axis scaling code.
                    tempDateFrom = lastFiscalDate.AddYears(-70);
                    tempDateFrom = tempDateFrom.AddDays(-5);
                    moveIndex = 0;
                    typeOfHistory = "max";
                    break;
            }

            // Quarterly mode pushes the start back ten more months, while annual mode leaves it as
            // it is.
            tempDateFrom = this.rbAnnual.Checked ? tempDateFrom.AddDays(0) : tempDateFrom.AddMonths(-10);
            // A zero moveIndex (the "max" interval, a short fiscalYearsEnd list, or a computed
            // value of 0) restores automatic scaling. Any other value zooms, but only when line1
            // has points.
            if (moveIndex == 0)
            {
                this.topChart.Axes.Bottom.Automatic = true;
                this.topChart.Axes.Left.Automatic = true;
                topChart.Invalidate();
            }
            else if (line1.XValues.Count > 0)
            {
                //---------bottom axe-----------

                double dateFrom = Steema.TeeChart.Utils.DateTime(tempDateFrom);

                // GetIndex returns the point nearest the start date, and the index then steps one
                // more point left so the window also takes in the point before the start.
                int indexLeft = GetIndex(line1.XValues, dateFrom);

                if (indexLeft > 0)
                    indexLeft--;
                // The right edge is always the last point, so this code assumes XValues are in
                // ascending order.
                double bottomMax = line1.XValues[line1.XValues.Count - 1];
                double bottomMin = line1.XValues[indexLeft];

                this.topChart.Axes.Bottom.Automatic = false;
                // Three axis units of margin are left before the first point in the window.
                this.topChart.Axes.Bottom.SetMinMax(bottomMin - 3, bottomMax);

                //----------left axe------------

                double calcLeft = 0;
                // Despite their names, calcLeft collects the window maximum and calcRight the
                // window minimum. Because calcLeft starts at zero, the axis top never falls below
                // 0. calcRight starts from the maximum of the whole series, so any value in the
                // window can lower it.
                double calcRight = line1.YValues.Maximum;

                // Only points from indexLeft up to the last point are scanned, so values outside
                // the window do not affect the vertical range.
                for (int i = indexLeft; i < line1.XValues.Count; i++)
                {

                    if (calcLeft < line1.YValues[i])
                    {
                        calcLeft = line1.YValues[i];
                    }

                    if (calcRight > line1.YValues[i])
                    {
                        calcRight = line1.YValues[i];
                    }
                }

                // A flat window is widened so SetMinMax gets a non-empty range. For example, if
                // every value is 5, the axis runs from 4 to 6.
                if (calcRight == calcLeft)
                {
                    calcRight--;
                    calcLeft++;
                }


                this.topChart.Axes.Left.Automatic = false;

                // SetMinMax takes the minimum first, so calcRight (the smallest value) comes
                // before calcLeft (the largest).
                this.topChart.Axes.Left.SetMinMax(calcRight, calcLeft);
            }



            ToolStripMenuItem iTemp = null;
            // Works like a radio group: only the item whose Tag equals typeOfHistory stays
            // checked. The cast requires every item in the drop-down to be a ToolStripMenuItem.
            for (int i = 0; i < this.historyToolStripMenuItem.DropDown.Items.Count; i++)
            {
                iTemp = (ToolStripMenuItem)this.historyToolStripMenuItem.DropDown.Items[i];
                if (typeOfHistory == (string)iTemp.Tag)
                {
                    iTemp.Checked = true;
                }
                else
                {
                    iTemp.Checked = false;
                }
            }
            // A one-year annual view uses weekly ticks and returns early, which leaves the
            // frequency field as it was.
            if (rbAnnual.Checked && interval == "1 Year")
            {
                DorteRo.commonManagement.CommonFunctions.SetTimeIncrement(topChart, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly);
                return;
            }

            // The frequency field is stored here and reused by
            // setHistoryBaseDateToolStripMenuItem_Clicked: monthly for annual data, weekly for
            // quarterly data.
            this.frequency = rbAnnual.Checked ? Frequency.monthly : Frequency.weekly;
            DorteRo.commonManagement.CommonFunctions.SetTimeIncrement(topChart, frequency);

        }

        /// <summary>
        /// Returns the index of the X value nearest to xvalue, assuming the values are in ascending
        /// order. It finds the first value that is at or above xvalue, then chooses between that
        /// value and the one before it by comparing xvalue with their midpoint; a tie goes to the
        /// earlier point. For example, with values 10, 20, 30: an xvalue of 14 gives index 0 (the
        /// midpoint is 15), and 16 gives index 1. An xvalue below the first value gives 0.
        /// </summary>
        public int GetIndex(ValueList XValues, double xvalue)
        {
            int returnIndex = -1;

            for (int i = 0; i < XValues.Count; i++)
            {
                if (xvalue <= XValues[i])
                {
                    if (i == 0)
                    {
                        returnIndex = i;
                        break;
                    }
                    else
                    {
                        double prevDist = XValues[i] - XValues[i - 1];

                        if (xvalue <= XValues[i - 1] + prevDist / 2)
                        {
                            returnIndex = i - 1;
                            break;
                        }
                        else
                        {
                            returnIndex = i;
                            break;
                        }
                    }
                }
            }

            // If no value reaches xvalue, the last index is returned. An empty list returns -1,
            // and InitHistoryForChart only calls this method when line1 has points.
            if (returnIndex == -1 && XValues.Count > 0)
            {
                returnIndex = XValues.Count - 1;
            }
            return returnIndex;
        }

        /// <summary>
        /// Places panelFloatChart for the clicked row. Horizontally it sits right of the first two
        /// columns when it fits, and is centred otherwise. Vertically it goes above the row, then
        /// below it, then is centred in rightPanel.
        /// </summary>
        private void MoveFloatChart(
                                    int row,
                                    FarPoint.Win.Spread.CellClickEventArgs e)
        {
            #region Calculate horisontal position

            System.Drawing.Rectangle tempRectangle = this.fpSpread1.ClientRectangle;

            int HorizontalMove = 0;

            // The panel is meant to sit just right of these first two columns, so their combined
            // width is the preferred left offset.
            int tableWidth = (int)(this.fpSpread1.Sheets[0].Columns[0].Width +
                this.fpSpread1.Sheets[0].Columns[1].Width);

            if (this.panelFloatChart.Width + tableWidth <= tempRectangle.Width)
            {
                HorizontalMove = tableWidth;
            }
            else
            {
                // When the panel does not fit beside the columns, it is centred in the
                // spreadsheet's client area. Negative results are clamped to 0 on the next line.
                HorizontalMove = (tempRectangle.Width - this.panelFloatChart.Width) / 2;
            }
            this.panelFloatChart.Left = HorizontalMove < 0 ? 0 : HorizontalMove;

            #endregion

            #region Calculate vertical position

            int heightBeforeSelectedRow = 0;
            int heightAfterSelectedRow = 0;
            int VerticalMove = 0;
            // Adds up the heights of all rows above the selected one.
            for (int i = 0; i < row; i++)
            {
                heightBeforeSelectedRow +=
                    (int)this.fpSpread1.Sheets[0].Rows[i].Height;
            }

            // Adds the spreadsheet's own Top, so the sum is measured from the top of its container
            // and not from the top of the grid.
            heightBeforeSelectedRow += this.fpSpread1.Top;

            for (int i = row + 1; i < this.fpSpread1.Sheets[0].RowCount; i++)
            {
                heightAfterSelectedRow +=
                    (int)this.fpSpread1.Sheets[0].Rows[i].Height;
            }



            // Above the row is preferred. For example, with 20-pixel rows, row 10 and a
            // spreadsheet Top of 30, the row starts at 230; a 200-pixel panel then gets Top 30,
            // with its bottom edge on the row's top edge.
            if (heightBeforeSelectedRow >= this.panelFloatChart.Height)
            {
                this.panelFloatChart.Top = heightBeforeSelectedRow - this.panelFloatChart.Height;
            }
            else if (heightAfterSelectedRow >= this.panelFloatChart.Height)
            {
                // If there is no room above but enough rows below, the panel starts at the bottom
                // edge of the selected row.
                this.panelFloatChart.Top =
                    heightBeforeSelectedRow + (int)this.fpSpread1.Sheets[0].Rows[row].Height;
            }
            else
            {
                // If neither side has room, the panel is centred vertically in rightPanel, and a
                // negative offset is clamped to 0.
                VerticalMove = (this.rightPanel.Height - this.panelFloatChart.Height) / 2;
                this.panelFloatChart.Top = VerticalMove < 0 ? 0 : VerticalMove;
            }

            #endregion
        }

        /// <summary>
        /// Charts the selected spreadsheet row and returns true only when that row maps to an entry
        /// of type "Data". The float chart is cleared first, so a false result leaves it empty.
        /// Rows 0 to 2 never chart, and row r uses entry r-2 of dataA/dataQ.
        /// </summary>
        private bool FillFloatChart()
        {
            bool returnValue = false;
            ClearFloatChart();
            // Only the first selection range is read. With no selection, the method returns false.
            FarPoint.Win.Spread.Model.CellRange cellRange = this.fpSpread1.Sheets[0].GetSelection(0);
            if (cellRange == null)
            {
                return returnValue;
            }
            int ind = cellRange.Row;
            // The payout rate row is remembered here so that its negative values can be clamped
            // later.
            bool isPayoutRate = payoutRateRow == ind;
            if (ind > 2)
            {
                int i = ind - 2;
                // The row type and the number format are read from the annual entry in both annual
                // and quarterly mode.
                if (dataContainer.dataA[i].type == "Data")
                {
                    this.topChart.Axes.Bottom.Inverted = false;
                    this.topChart.Axes.Left.Labels.ValueFormat = this.dataContainer.dataA[i].format;
                    this.line1.Clear();
                    this.bar1.Clear();
                    // Both series are hidden while they are refilled. Only one of them is switched
                    // back on further down.
                    this.line1.Active = false;
                    this.bar1.Active = false;

                    this.line1.Title = string.Empty;
                    // In Stocks navigation mode the title is the company name; in any other mode
                    // it is the composite name for the ticker.
                    string currentTitle = (mainForm.navigationMode == DorteRo.commonGUI.MainForm.NavigationMode.Stocks ? DorteRo.commonManagement.CommonFunctions.GetCompanyName(this.context.ticker, false) : DorteRo.commonManagement.CommonFunctions.GetCompositeNameByTicker(this.context.ticker));

                    this.topChart.Header.Lines[0] = (rbAnnual.Checked ? this.dataContainer.dataA[i].title : this.dataContainer.dataQ[i].title);

                    // Value mode charts the stored series directly. Other modes chart rows built
                    // by PrepereCalculationLikeDataRows and add currentSubTitle to the header.
                    if (this.rbChartValue.Checked)
                    {
                        this.topChart.Header.Lines[0] += " - " + currentTitle;
                        if (this.rbAggregate.Checked)
                        {
                            DorteRo.commonManagement.CommonFunctions.DisplayCompanyData(this.line1,
                                                                                                         (rbAnnual.Checked ? this.dataContainer.dataA[i].responseDate : this.dataContainer.dataQ[i].responseDate),
                                                                                                          (rbAnnual.Checked ? this.dataContainer.dataA[i].responseValue : this.dataContainer.dataQ[i].responseValue),
                                                                                                         true);
                        }
                        else
                            if ((this.dataContainer.dataA[i].PerShareCalculate && rbAnnual.Checked) || (this.dataContainer.dataQ[i].PerShareCalculate && this.rbQuarterly.Checked))
                        {
                            DorteRo.commonManagement.CommonFunctions.DisplayCompanyDataPerShare(this.line1,
                                                                                                        (rbAnnual.Checked ? this.dataContainer.dataA[i].responseDate : this.dataContainer.dataQ[i].responseDate),
                                                                                                         (rbAnnual.Checked ? this.dataContainer.dataA[i].responseValue : this.dataContainer.dataQ[i].responseValue),
                                                                                                         (rbAnnual.Checked ? perShareValueA : perShareValueQ));
                        }
                        else
                        {
                            DorteRo.commonManagement.CommonFunctions.DisplayCompanyData(this.line1,
                                                                                                         (rbAnnual.Checked ? this.dataContainer.dataA[i].responseDate : this.dataContainer.dataQ[i].responseDate),
                                                                                                          (rbAnnual.Checked ? this.dataContainer.dataA[i].responseValue : this.dataContainer.dataQ[i].responseValue),
                                                                                                         true);
                        }

                    }
                    else
                    {
                        this.topChart.Header.Lines[0] += " (" + currentSubTitle + ") - " + currentTitle;

                        System.Data.DataRow[] tempData1 = null;
                        System.Data.DataRow[] tempData2 = null;

                        PrepereCalculationLikeDataRows(out tempData1, out tempData2, i);

                        // If either prepared row array is null, line1 stays empty but the method
                        // still returns true.
                        if (tempData1 != null && tempData2 != null)
                        {
                            DorteRo.commonManagement.CommonFunctions.DisplayCompanyData(this.line1,
                                                                                                           tempData1,
                                                                                                           tempData2,
                                                                                                           true);
                        }
                    }

                    // For the payout rate row, negative points are raised to 0.
                    if (isPayoutRate)
                    {
                        for (int j = 0; j < this.line1.XValues.Count; j++)
                        {
                            if (line1.YValues[j] < 0)
                                line1.YValues[j] = 0;
                        }
                    }

                    // A '%' in a .NET numeric format multiplies the value by 100 when it is shown,
                    // so the values are divided by 100 first. For example, 12.5 is stored as 0.125
                    // and displayed as 12.5%.
                    if (this.dataContainer.dataA[i].format.IndexOf('%') != -1)
                    {
                        for (int j = 0; j < this.line1.XValues.Count; j++)
                        {
                            this.line1.YValues[j] = this.line1.YValues[j] / 100;
                        }
                    }

                    // Every line point is copied into bar1 with a month/two-digit-year label, so
                    // both series hold the same data and toggling between them needs no reload.
                    for (int j = 0; j < this.line1.XValues.Count; j++)
                    {
                        DateTime straightDate = Steema.TeeChart.Utils.DateTime(line1.XValues[j]);
                        string curMarkValue = straightDate.ToString("M/yy");

                        this.bar1.Add(line1.XValues[j], line1.YValues[j], curMarkValue);
                    }

                    // defaultFlowIsBar decides which of the two filled series is shown first.
                    if (!defaultFlowIsBar)
                    {
                        this.line1.Active = true;
                    }
                    else
                    {
                        this.bar1.Active = true;
                    }

                    // When the values span less than 10, one decimal place is added, unless the
                    // format already has a '.' or a '%'. For example, "#,##0" with values from 0.4
                    // to 3.2 becomes "#,##0.0".
                    if (Math.Abs(line1.MaxYValue() - line1.MinYValue()) < 10)
                    {
                        string format = topChart.Axes.Left.Labels.ValueFormat;
                        if (format.IndexOf('.') == -1 && format.IndexOf('%') == -1)
                        {
                            topChart.Axes.Left.Labels.ValueFormat = format + ".0";
                        }

                    }

                    returnValue = true;
                }
                else
                {
                    returnValue = false;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// A left click starts dragging the floating panel. Any other button cancels the drag.
        /// </summary>
        private void topChart_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.dragingPanel = true;
                this.topChart.Cursor = System.Windows.Forms.Cursors.SizeAll;

                // Event coordinates are relative to the chart, so they are converted to rightPanel
                // coordinates through screen coordinates. This puts them in the same space as the
                // panel's Left and Top.
                this.cursorPositionStart =
                    rightPanel.PointToClient(this.topChart.PointToScreen(new System.Drawing.Point(e.X, e.Y)));

                // The panel's position at the start of the drag is saved, so each move is computed
                // from the start position and not added up step by step.
                dragPositionStart = new System.Drawing.Point(this.panelFloatChart.Left,
                                                             this.panelFloatChart.Top);
            }
            else
            {
                this.dragingPanel = false;
                this.topChart.Cursor = System.Windows.Forms.Cursors.Default;

            }
        }

        /// <summary>
        /// Moves the panel by the cursor's offset since the drag started. Left is clamped only at
        /// 0, and Top is kept between 0 and rightPanel.Height minus the panel height. For example,
        /// a start Left of 100 and a cursor move of -150 gives -50, which becomes 0.
        /// </summary>
        private void topChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.dragingPanel == true)
            {
                this.cursorPositionEnd =
                        this.rightPanel.PointToClient(
                        this.topChart.PointToScreen(new System.Drawing.Point(e.X, e.Y)));


                // Layout is suspended while both Left and Top change and resumed afterwards, so
                // the two changes are applied together.
                this.panelFloatChart.SuspendLayout();

                int dx = this.dragPositionStart.X + this.cursorPositionEnd.X - this.cursorPositionStart.X;

                if (dx > 0)
                {
                    this.panelFloatChart.Left = dx;
                }
                else
                {
                    this.panelFloatChart.Left = 0;
                }

                int dy = this.dragPositionStart.Y + this.cursorPositionEnd.Y - this.cursorPositionStart.Y;

                if (dy < this.rightPanel.Height - this.panelFloatChart.Height)
                {
                    if (dy > 0)
                    {
                        this.panelFloatChart.Top = dy;
                    }
                    else
                    {
                        this.panelFloatChart.Top = 0;
                    }

                }
                else
                {
                    // Past the lower bound, the panel's bottom edge is aligned with the bottom of
                    // rightPanel.
                    this.panelFloatChart.Top = this.rightPanel.Height - this.panelFloatChart.Height;
                }
                this.panelFloatChart.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Any button release ends the drag and restores the default cursor.
        /// </summary>
        private void topChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.dragingPanel = false;
            this.topChart.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Toggles between bar and line display, and the menu text always names the other choice.
        /// Switching to bar first forces a linear scale through the scale handler.
        /// </summary>
        private void barToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.bar1.Active)
            {
                // This call cannot loop back here. The scale handler only calls this method when
                // bar1 is active, and at this point bar1 is not yet active.
                if (GetScale() != TypeOfScale.isLinear)
                {
                    this.scaleToolStripMenuItem_Click(sender, e);
                }
                this.line1.Active = false;
                this.bar1.Active = true;
                this.barToolStripMenuItem.Text = "As Line";
            }
            else
            {

                this.line1.Active = true;
                this.bar1.Active = false;
                this.barToolStripMenuItem.Text = "As Bar";
            }
        }

        /// <summary>
        /// Undoes CalculateCommonDeltaAndShiftAllUp by passing the negated stored delta and the
        /// negated standardDelta to UpdateLineByDelta. The stored delta is then zeroed, so a second
        /// call passes zero for the common delta.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            this.UpdateLineByDelta(this.line1, -this.commonDeltaPanelOne, -this.standardDelta);

            commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// Takes the delta from line1, stores it in commonDeltaPanelOne for
        /// ShiftAllDownByCommonDelta to reverse later, then shifts line1 up by it together with
        /// standardDelta.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            double tempCommonDelta = 0;

            tempCommonDelta = CalculateDeltaFromLine(this.line1);

            commonDeltaPanelOne = tempCommonDelta;
            UpdateLineByDelta(this.line1, this.commonDeltaPanelOne, standardDelta);
        }

        /// <summary>
        /// Toggles the left axis between linear and natural-log scale. Switching to log first turns
        /// a visible bar series back into a line.
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Turning the left axis back to automatic drops any vertical zoom that
            // InitHistoryForChart had set.
            this.topChart.Axes.Left.Automatic = true;
            if (GetScale() == TypeOfScale.isLinear)
            {
                if (this.bar1.Active)
                {
                    // The bar handler reached from here takes its "back to line" branch, which
                    // does not call this handler again.
                    this.barToolStripMenuItem_Click(sender, e);
                }
                SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
                this.scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                SetScale(this.topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                this.scaleToolStripMenuItem.Text = "Log Scale";
            }
        }

        /// <summary>
        /// Handles a click on a history menu item. It unchecks every sibling item, checks the
        /// clicked one, turns its Tag into an interval label and re-zooms the chart through
        /// InitHistoryForChart. An unrecognised Tag falls back to "max". The loop cast requires
        /// every sibling to be a ToolStripMenuItem.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            ToolStripMenuItem senderTemp = sender as ToolStripMenuItem;

            if (senderTemp != null)
            {
                for (int i = 0; i < senderTemp.Owner.Items.Count; i++)
                {
                    ((ToolStripMenuItem)senderTemp.Owner.Items[i]).Checked = false;
                }

                senderTemp.Checked = true;

                string interval = "max";
                int HistoryScrollMax = 0;
                int currentYear = this.rbAnnual.Checked ? 1 : 2;

                switch ((string)senderTemp.Tag)
                {
                    case "year1":
                        HistoryScrollMax = fiscalYearsEnd.Count > 2 ? fiscalYearsEnd[2] / 2 - currentYear : 0;

                        interval = "1 Year";
                        break;
                    case "year2":
                        HistoryScrollMax = fiscalYearsEnd.Count > 3 ? fiscalYearsEnd[3] / 2 - currentYear : 0;
                        interval = "2 Years";
                        break;
                    case "year3":
                        HistoryScrollMax = fiscalYearsEnd.Count > 4 ? fiscalYearsEnd[4] / 2 - currentYear : 0;
                        interval = "3 Years";
                        break;
                    case "year5":
                        HistoryScrollMax = fiscalYearsEnd.Count > 6 ? fiscalYearsEnd[6] / 2 - currentYear : 0;
                        interval = "5 Years";
                        break;
                    case "year10":
                        HistoryScrollMax = fiscalYearsEnd.Count > 11 ? fiscalYearsEnd[11] / 2 - currentYear : 0;
                        interval = "10 Years";
                        break;
                    case "year15":
                        HistoryScrollMax = fiscalYearsEnd.Count > 16 ? fiscalYearsEnd[16] / 2 - currentYear : 0;
                        interval = "15 Years";
                        break;
                    case "year20":
                        HistoryScrollMax = fiscalYearsEnd.Count > 21 ? fiscalYearsEnd[21] / 2 - currentYear : 0;
                        interval = "20 Years";
                        break;
                    case "year25":
                        HistoryScrollMax = fiscalYearsEnd.Count > 26 ? fiscalYearsEnd[26] / 2 - currentYear : 0;
                        interval = "25 Years";
                        break;
                    case "max":
                        HistoryScrollMax = 0;
                        interval = "max";
                        break;
                }

                // The tick increment is set from the frequency left by the last
                // InitHistoryForChart call, which may then set it again.
                CommonFunctions.SetTimeIncrement(this.topChart, frequency);

                this.InitHistoryForChart(interval);
            }
        }

        /// <summary>
        /// Closes the context menu and processes pending messages first, so the chart repaints
        /// without the menu before its window is copied through its handle.
        /// </summary>
        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.contextMenuStripChart.Close(ToolStripDropDownCloseReason.ItemClicked);
            System.Windows.Forms.Application.DoEvents();
            IntPtr handle = this.topChart.Handle;
            DorteRo.commonManagement.CommonFunctions.CopyToClipboard(handle, this.topChart.Width, this.topChart.Height, true);
        }

        private void exportDataToExelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file name holds the view key, tickers and the current tick count, so repeated
            // exports never reuse a file. Spaces are then removed from the file name.
            string tempFileName = string.Format(@"{0}\Temp\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                                                          ConstantsHolder.userRootDir,
                                                          this.action.initStateKey,
                                                          this.context.ticker,
                                                          this.context.compareCode,
                                                          this.context.compareTicker,
                                                          DateTime.Now.Ticks.ToString());

            // ASCIIEncoding writes any character outside ASCII as '?'.
            System.Text.Encoding encoding = new System.Text.ASCIIEncoding();
            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            tempFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(tempFileName), System.IO.Path.GetFileName(tempFileName).Replace(" ", ""));

            // The stream is opened in append mode, but the file name includes the tick count, so
            // each export gets its own new file. The file holds a blank line, the chart header,
            // then the line1 data.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(tempFileName, true, encoding))
            {
                sw.WriteLine();
                sw.WriteLine(this.topChart.Header.Lines[0]);
                this.ExportSeriesDataToExcel(sw, this.line1, null, false, 1);
            }
            // The writer has been disposed at this point, so the file is closed before it is
            // handed on to be opened.
            this.CallExcelWithExportData(tempFileName);
            return;
        }

        private void fpSpread1_CellDoubleClick(
            object sender,
            FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Cancelling the event stops the spreadsheet's own double-click handling on cells.
            e.Cancel = true;
        }

        private void rbDescendingDate_CheckedChanged(
            object sender,
            EventArgs e)
        {
            // notChangePiriods is set while code changes the radio buttons itself, as in
            // rbChange_CheckedChanged, and it stops a rebuild on each of those changes.
            if (!this.notChangePiriods)
            {
                FillSpread();
            }
        }

        private void fpSpreadTitle_Resize(
            object sender,
            EventArgs e)
        {
            // Column 1 takes up all the width above 644 pixels on top of its base 167. For
            // example, a width of 800 gives 156 + 167 = 323. At 644 or less it stays at 167.
            int width = this.fpSpreadTitle.Width;
            if (width > 644)
            {
                int delta = width - 644;
                this.fpSpreadTitle.Sheets[0].Columns[1].Width = (float)(delta + 167);
                return;
            }
            this.fpSpreadTitle.Sheets[0].Columns[1].Width = (float)167;
        }

        private void groupBoxManage_VisibleChanged(object sender,
            EventArgs e)
        {
            bool visible = this.groupBoxManage.Visible;
        }

        /// <summary>
        /// Clears the float chart before rebuilding the spreadsheet, so the chart never shows
        /// values in the units that were just replaced.
        /// </summary>
        private void rbMillions_CheckedChanged(
            System.Object sender,
            System.EventArgs e)
        {
            if (!this.notChangePiriods)
            {
                this.ClearFloatChart();
                this.FillSpread();
            }
        }

        private void rbChartDiff_CheckedChanged(
            System.Object sender,
            System.EventArgs e)
        {
            if (!this.notChangePiriods)
            {
                this.ClearFloatChart();
                this.FillSpread();
            }
        }

        /// <summary>
        /// Per-share mode disables the thousands and millions options. Each fake radio button is
        /// brought in front of its disabled counterpart and sent behind it again once the
        /// counterpart is enabled.
        /// </summary>
        private void rbPerShare_CheckedChanged(
            System.Object sender,
            System.EventArgs e)
        {
            if (!this.notChangePiriods)
            {
                this.rbThousands.Enabled = !this.rbPerShare.Checked;
                this.rbMillions.Enabled = !this.rbPerShare.Checked;

                if (!this.rbThousands.Enabled)
                {
                    this.rbFakeThousands.BringToFront();
                }
                else
                {
                    rbFakeThousands.SendToBack();
                }
                if (!this.rbMillions.Enabled)
                {
                    this.rbFakeMillions.BringToFront();
                }
                else
                {
                    rbFakeMillions.SendToBack();
                }
                this.ClearFloatChart();
                this.FillSpread();
            }
        }

        private void rbChangeQ4_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.notChangePiriods)
            {
                FillSpread();
            }
        }

        /// <summary>
        /// Choosing no change forces value mode and disables difference mode. The flag is raised
        /// around that switch so the radio changes do not start their own rebuild, and the
        /// spreadsheet is then rebuilt once at the end.
        /// </summary>
        private void rbChange_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.notChangePiriods)
            {
                if (this.rbNoneChange.Checked)
                {
                    this.notChangePiriods = true;
                    this.rbChartValue.Checked = true;
                    this.rbChartDiff.Enabled = false;
                    this.notChangePiriods = false;
                }
                else
                {
                    this.rbChartDiff.Enabled = true;
                }
                this.ClearFloatChart();
                this.FillSpread();
            }
        }


        /// <summary>
        /// Gives the button the same regular 8.25-point font whatever its FlatStyle is.
        /// </summary>
        private void CorrectFont(System.Windows.Forms.Button button)
        {
            if (button.FlatStyle == System.Windows.Forms.FlatStyle.Standard)
            {
                button.Font = new System.Drawing.Font("Microsoft Sans Serif",
                                                            8.25F,
                                                            System.Drawing.FontStyle.Regular,
                                                            System.Drawing.GraphicsUnit.Point,
                                                            ((byte)(0)));
            }
            else
            {
                button.Font = new System.Drawing.Font("Microsoft Sans Serif",
                                                        8.25F,
                                                        System.Drawing.FontStyle.Regular,
                                                        System.Drawing.GraphicsUnit.Point,
                                                        ((byte)(0)));
            }
        }

        /// <summary>
        /// Runs after InitTabsView has changed the FlatStyle of the tab buttons, so all six buttons
        /// get the font again.
        /// </summary>
        void SetFont()
        {
            CorrectFont(this.buttonIncome);
            CorrectFont(this.buttonBalance);
            CorrectFont(this.buttonCach);
            CorrectFont(this.buttonFinancial);
            CorrectFont(this.buttonValuation);
            CorrectFont(this.buttonEPSReconciliation);
        }

        /// <summary>
        /// Marks the tab for the current view by making its button Flat and the other buttons
        /// Standard. The click handlers read Flat as "this view is already shown". Only the income,
        /// balance and cash-flow keys are handled; any other key leaves the styles unchanged.
        /// </summary>
        private void InitTabsView(string initStateKey)
        {
            switch (initStateKey)
            {
                case "IncomeStatementTable":
                    this.buttonIncome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.buttonBalance.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.buttonCach.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.buttonFinancial.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.buttonValuation.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.buttonEPSReconciliation.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    break;
                case "BalanceSheetTable":
                    this.buttonIncome.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.buttonBalance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.buttonCach.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.buttonFinancial.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.buttonValuation.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.buttonEPSReconciliation.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    break;
                case "CashFlowAnalysisTable":

                    this.buttonIncome.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.buttonBalance.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.buttonCach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    this.buttonFinancial.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.buttonValuation.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    this.buttonEPSReconciliation.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    break;
            }
            SetFont();
        }

        private void buttonIncome_Click(object sender, EventArgs e)
        {
            // A Flat button is the current tab, so clicking it does nothing. Otherwise the action
            // with this GUID is looked up and shown in this control.
            if (this.buttonIncome.FlatStyle != System.Windows.Forms.FlatStyle.Flat)
            {
                ActionDescription action = null;
                action = this.mainForm.executeManager.GetActionByGUID("Named0e53a223dc643798977ed27d25b224c");
                this.ReInitView(action);
            }
        }

        private void buttonBalance_Click(object sender, EventArgs e)
        {
            if (this.buttonBalance.FlatStyle != System.Windows.Forms.FlatStyle.Flat)
            {
                ActionDescription action = null;
                action = this.mainForm.executeManager.GetActionByGUID("Named4413f3bd51b44838776dc4dbe3e5bc1");
                this.ReInitView(action);
            }
        }

        private void buttonCach_Click(object sender, EventArgs e)
        {
            if (this.buttonCach.FlatStyle != System.Windows.Forms.FlatStyle.Flat)
            {
                ActionDescription action = null;
                action = this.mainForm.executeManager.GetActionByGUID("Name11c026b7ad1b4b3fb566052981f9cae5");
                this.ReInitView(action);
            }

        }

        private void buttonFinancial_Click(object sender, EventArgs e)
        {
            if (this.buttonFinancial.FlatStyle != System.Windows.Forms.FlatStyle.Flat)
            {
                // These tabs call DisplayContextByGuid on the main form instead of ReInitView, so
                // they switch to another context rather than re-initialising this control.
                this.mainForm.DisplayContextByGuid("Name4ad709e37846489f81cb59d208d9c2c1");
            }
        }

        /// <summary>
        /// Loads a different action into this control. A null action is ignored.
        /// </summary>
        void ReInitView(ActionDescription act)
        {
            if (act != null)
            {
                string fullTitle = mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(act);
                StatisticsManager.SetActionPrformance(fullTitle);
                mainForm.Cursor = System.Windows.Forms.Cursors.Default;

                string path = act.groupName;
                // Side navigation is synchronised for every action group except "Key Metrics", and
                // the comparison is ordinal.
                if (string.CompareOrdinal(path, "Key Metrics") != 0)
                {
                    mainForm.DoSynchronizationWithSideNavigation(act.path);
                }

                // The window caption becomes a fixed prefix followed by the action title.
                mainForm.Text = "Dorvera Research System" + " - " + act.title;

                mainForm.executeManager.currentExecuteElementInd = act.executeElementInd;


                // The history entry is recorded with the current context before InitState and
                // Display load the new action.
                mainForm.executeManager.AddHistory(act, this.context);
                this.InitState(act);
                this.Display(act);
                // The context control must be a KeyStatsContextControl; any other type makes this
                // cast throw InvalidCastException.
                KeyStatsContextControl KeyStatscontext = (KeyStatsContextControl)mainForm.executeManager.GetContextControl();
                KeyStatscontext.chartBookNavigationControl.CorrectAdHockButtons(act.mainGUID);

            }
        }

        private void buttonValuation_Click(object sender, EventArgs e)
        {
            if (this.buttonValuation.FlatStyle != System.Windows.Forms.FlatStyle.Flat)
            {
                this.mainForm.DisplayContextByGuid("Name1b627327b10b4ff6a34e320c32523fd4");
            }
        }

        private void buttonEPSReconciliation_Click(object sender, EventArgs e)
        {
            if (this.buttonEPSReconciliation.FlatStyle != System.Windows.Forms.FlatStyle.Flat)
            {
                this.mainForm.DisplayContextByGuid("Name1ee227f8488a4fb2a9cf28108fbaf288");
            }
        }

        #endregion
    }
}
