/*
 * Shows a floating chart of one ratio row over the ratio spread and handles the menus and tab
 * buttons around it. Selecting a spread row leads FillFloatChart to load that row's annual or
 * quarterly series into line1, copy it into bar1 and show one of the two. MoveFloatChart positions
 * the floating panel next to the row, and the mouse handlers on topChart let the user drag the
 * panel inside rightPanel. History menu items go through CheckHistoryItem, which maps the item's
 * Tag to an interval, and then through InitHistoryForChart, which zooms both axes and keeps the
 * menu checks in line with that interval. The bar/line and linear/log menu handlers call each
 * other so that a bar series is never shown on a log scale. The notChangePiriods flag is shared by
 * the period and display handlers so that programmatic control changes do not refill the spread.
 */
#region using

using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Steema.TeeChart;
using System.Data;
using DorteRo.commonManagement;

#endregion

namespace DorteRo.Financials.Statements.FinancialRatioStatements
{
    /// <summary>
    /// This class will overview provide an Overview of all the company's financial ratios to get an in-depth idea of the financial health of the company.
    /// </summary>
    public partial class FinancialRatioStatements : BaseControls.BaseHolderControl
    {
        #region functions
        #region Y

        #region InitHistoryForChart
        /// <summary>
        /// Zooms topChart to the last part of line1's history given by interval, which is one of
        /// the labels that CheckHistoryItem returns ("1 Year" through "25 Years", or "max"). Then
        /// it checks the matching history menu item and sets the axis time increment. An interval
        /// outside these labels keeps the defaults: the start date stays the last completed fiscal
        /// year, fiscalEnd stays 0, so the axes go automatic and "max" gets the check.
        /// </summary>
        private void InitHistoryForChart(string interval)
        {
            BaseControls.BaseContextControl context = mainForm.executeManager.GetContextControl();
            DateTime lastD = context.LastComplitedFiscalYearDate;
            int fiscalEnd = 0;
            DateTime firstDate = lastD;
            // In the fiscalEnd formulas this is subtracted from half of a fiscalYearsEnd entry.
            // Annual mode subtracts 1 and quarterly mode subtracts 2, so the same entry can lead
            // to a different zoom decision in each mode.
            int quoterModification=rbAnnual.Checked?1:2;
            string setChecked = "max";
            // Each case sets the start date to N-1 years before the last completed fiscal year,
            // minus a few days of margin, and derives fiscalEnd from fiscalYearsEnd[N+1] when the
            // dictionary has more than N+1 entries. Example for "3 Years" in annual mode with
            // fiscalYearsEnd[4] = 8: 8/2 - 1 = 3, which is non-zero, so the chart is zoomed. With
            // fewer than five entries, fiscalEnd is 0 and the axes stay automatic.
            switch (interval)
            {
                case "1 Year":
                    firstDate = lastD.AddYears(0);
                    fiscalEnd = fiscalYearsEnd.Count > 2 ? fiscalYearsEnd[2] / 2 - quoterModification : 0;                    
                    setChecked = "year1";                 
                    break;
                case "2 Years":                    
                    fiscalEnd = fiscalYearsEnd.Count > 3 ? fiscalYearsEnd[3] / 2 - quoterModification : 0;                    
                    firstDate = lastD.AddYears(-1);
                    firstDate = firstDate.AddDays(-5);
                    setChecked = "year2";                 
                    break;
                case "3 Years":
                    firstDate = lastD.AddYears(-2);
                    firstDate = firstDate.AddDays(-5);
                    fiscalEnd = fiscalYearsEnd.Count > 4 ? fiscalYearsEnd[4] / 2 - quoterModification : 0;                    
                    setChecked = "year3";                  
                    break;
                case "5 Years":
                    firstDate = lastD.AddYears(-4);
                    firstDate = firstDate.AddDays(-5);
                    fiscalEnd = fiscalYearsEnd.Count > 6 ? fiscalYearsEnd[6] / 2 - quoterModification : 0;                    
                    setChecked = "year5";                 
                    break;
                case "10 Years":
                    firstDate = lastD.AddYears(-9);
                    firstDate = firstDate.AddDays(-5);
                    fiscalEnd = fiscalYearsEnd.Count > 11 ? fiscalYearsEnd[11] / 2 - quoterModification : 0;                    
                    setChecked = "year10";                 
                    break;
                case "15 Years":
                    fiscalEnd = fiscalYearsEnd.Count > 16 ? fiscalYearsEnd[16] / 2 - quoterModification : 0;                    
                    firstDate = lastD.AddYears(-14);
                    firstDate = firstDate.AddDays(-5);                    
                    setChecked = "year15";
                    break;
                case "20 Years":
                    fiscalEnd = fiscalYearsEnd.Count > 21 ? fiscalYearsEnd[21] / 2 - quoterModification : 0;                    
                    setChecked = "year20";
                    firstDate = lastD.AddYears(-19);
                    firstDate = firstDate.AddDays(-20);
                    break;
                case "25 Years":
                    firstDate = lastD.AddYears(-24);
                    firstDate = firstDate.AddDays(-25);
                    fiscalEnd = fiscalYearsEnd.Count > 26 ? fiscalYearsEnd[26] / 2 - quoterModification : 0;
                    setChecked = "year25";
                    break;                
                // "max" always gives fiscalEnd 0, so the full history is shown with automatic
                // axes. The start date computed here is then not used for zooming.
                case "max":
                    firstDate = lastD.AddYears(-70);
                    firstDate = firstDate.AddDays(-5);
                    fiscalEnd = 0;
                    setChecked = "max";
                    break;
                    
            }

            // In quarterly mode the start is pushed back another ten months so that the window
            // also takes in quarters before the first annual point.
            firstDate = rbAnnual.Checked ? firstDate.AddDays(0) : firstDate.AddMonths(-10);


            // A fiscalEnd of 0 means no zoom: either the interval is "max", the dictionary is too
            // short, or the integer formula gives 0. For example, an entry of 2 in annual mode
            // gives 2/2 - 1 = 0.
            if (fiscalEnd == 0)
            {
                topChart.Axes.Bottom.Automatic = true;
                topChart.Axes.Left.Automatic = true;
                topChart.Invalidate();
            }
            else
            {
                // When line1 is empty there is nothing to zoom, so the axes keep whatever mode
                // they had before.
                if (line1.XValues.Count > 0)
                {
                    // Converts the start date into the chart's numeric date scale, so it can be
                    // compared with line1's XValues.
                    double dt = Steema.TeeChart.Utils.DateTime(firstDate);
                    // GetIndex returns the nearest point, or the last point when every X value is
                    // earlier than dt. Since XValues is not empty here, ind is never -1.
                    int ind = GetIndex(line1.XValues, dt);
                    if (ind > 0)
                    {
                        ind--;  //for begin a little before date
                    }                    
                    double maxX = line1.XValues[line1.XValues.Count - 1];
                    double minX = line1.XValues[ind];                    
                    topChart.Axes.Bottom.Automatic = false;
                    // The bottom axis runs from the chosen point, minus 3 units on the chart's
                    // date scale, to the last point.
                    topChart.Axes.Bottom.SetMinMax(minX-3, maxX);  //set minX a little before value
                    // The two variables are reused for the vertical range. The maximum starts at
                    // 0, so the upper bound never falls below zero even when every value in the
                    // window is negative.
                    maxX = 0;
                    // The minimum starts at the series' overall maximum, so any value in the
                    // window can only lower it.
                    minX = line1.YValues.Maximum;                                

                    // Only points from ind to the end decide the left axis, so values outside the
                    // visible window do not stretch it.
                    for (int i = ind; i < line1.XValues.Count; i++)
                    {
                        if (maxX < line1.YValues[i])
                        {
                            maxX = line1.YValues[i];
                        }

                        if (minX > line1.YValues[i])
                        {
                            minX = line1.YValues[i];
                        }
                    }

                    // A flat window would give an empty axis range. Example: all values 5 give
                    // 5..5, which is widened to 4..6.
                    if (minX == maxX)
                    {
                        minX = minX - 1;
                        maxX = maxX + 1;
                    }

                    topChart.Axes.Left.Automatic = false;
                    topChart.Axes.Left.SetMinMax(minX, maxX);
                    
                }
            }

            ToolStripMenuItem ts = null;

            // Casts every item of the history drop-down to ToolStripMenuItem and checks only the
            // one whose Tag equals setChecked. This keeps the menu in step when the interval comes
            // from somewhere other than a menu click.
            for (int i = 0; i < historyToolStripMenuItem.DropDown.Items.Count; i++)
            {
                ts = (ToolStripMenuItem) historyToolStripMenuItem.DropDown.Items[i];
                if (setChecked == (string) ts.Tag)
                {
                    ts.Checked = true;
                }
                else
                {
                    ts.Checked = false;
                }
            }

            // The annual one-year view sets weekly time increments but leaves the frequency field
            // unchanged. Every other case also stores the annual or quarterly frequency in that
            // field, which the history click handler later passes to SetTimeIncrement.
            if (rbAnnual.Checked && interval == "1 Year")
            {
                CommonFunctions.SetTimeIncrement(topChart, KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly);
            }
            else
            {
                frequency = rbAnnual.Checked
                                ? KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.annual
                                : KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.quarterly;
                CommonFunctions.SetTimeIncrement(topChart, frequency);
            }
        }

        #endregion InitHistoryForChart


        #region GetIndex
        /// <summary>
        ///     return index of the appropriate date value
        ///     return -1 if XValues is empty
        /// </summary>
        /// <param name="XValues">The x values.</param>
        /// <param name="xvalue">The xvalue.</param>
        /// <returns>return index of the appropriate date value return -1 if XValues is empty</returns>
        public int GetIndex(Steema.TeeChart.Styles.ValueList XValues, double xvalue)
        {
            // Assumes XValues are in ascending order. It looks for the first point at or after
            // xvalue, then takes the point before it if xvalue lies in the lower half of the gap.
            // Example with X = 10, 20, 30: 14 gives index 0, 16 gives 1, 35 matches no point and
            // falls back to the last index, 2. An empty list gives -1.
            int result = -1;
            for (int i = 0; i < XValues.Count; i++)
            {
                if (xvalue <= XValues[i])
                {
                    result = i;
                    // The first point has no point before it to compare with, so index 0 is
                    // returned as it is.
                    if (i == 0)
                    {
                        break;
                    }

                    double middleDateParts = XValues[i] - XValues[i - 1];
                    if (xvalue <= XValues[i - 1] + middleDateParts/2)
                    {
                        result = i - 1;
                    }

                    break;
                }
            }

            if (result == -1 && XValues.Count > 0)
            {
                result = XValues.Count - 1;
            }

            return result;
        }

        #endregion GetIndex

                                
        #region MoveFloatChart
        /// <summary>
        /// Moves the float chart to row.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="e">The e.</param>
        private void MoveFloatChart(int row, CellClickEventArgs e)
        {
            // The horizontal placement puts the panel just right of the first two spread columns
            // when it fits within the spread's client width. Otherwise it centres the panel in
            // that width, and a negative result is clamped to 0.
            Rectangle currentRect = fpSpread1.ClientRectangle;
            int currentLeft = 0;
            int currentWidth = (int) (fpSpread1.Sheets[0].Columns[0].Width + fpSpread1.Sheets[0].Columns[1].Width);
            if (panelFloatChart.Width + currentWidth <= currentRect.Width)
            {
                currentLeft = currentWidth;
            }
            else
            {
                currentLeft = (currentRect.Width - panelFloatChart.Width)/2;
            }

            panelFloatChart.Left = currentLeft < 0 ? 0 : currentLeft;

            int currentSpreadHeight = 0;
            int currentSpreadHeightBottom = 0;
            int currentTop = 0;
            // Summing the heights of the rows above the selected row, plus the spread's top
            // offset, gives the y position of the row's top edge. Example: ten rows of 20 above
            // row 10 with fpSpread1.Top = 30 give 230.
            for (int j = 0; j < row; j++)
            {
                currentSpreadHeight = currentSpreadHeight + (int) fpSpread1.Sheets[0].Rows[j].Height;
            }

            currentSpreadHeight = currentSpreadHeight + fpSpread1.Top;

            // Sums the heights of the rows below the selected row, to test whether the panel fits
            // underneath it.
            for (int j = row + 1; j < fpSpread1.Sheets[0].RowCount; j++)
            {
                currentSpreadHeightBottom = currentSpreadHeightBottom + (int) fpSpread1.Sheets[0].Rows[j].Height;
            }

            int verticalCenter = 0;

            // The panel goes above the row when there is room, with its bottom on the row's top
            // edge. With 230 above and a panel 150 high, Top becomes 80.
            if (currentSpreadHeight >= panelFloatChart.Height)
            {
                panelFloatChart.Top = currentSpreadHeight - panelFloatChart.Height;
                return;
            }


            // Otherwise, when the rows below are tall enough, the panel goes just under the
            // selected row.
            if (currentSpreadHeightBottom >= panelFloatChart.Height)
            {
                panelFloatChart.Top = currentSpreadHeight + (int) fpSpread1.Sheets[0].Rows[row].Height;
                return;
            }
            // When the panel fits neither above nor below, it is centred vertically in rightPanel
            // and clamped so that its top is not negative.
            verticalCenter = (rightPanel.Height - panelFloatChart.Height)/2;
            panelFloatChart.Top = verticalCenter < 0 ? 0 : verticalCenter;
        }

        #endregion MoveFloatChart


        #region FillFloatChart

        /// <summary>
        /// Fills the float chart.
        /// </summary>
        /// <returns></returns>
        private bool FillFloatChart()
        {
            // Returns true only when the selected row is a "Data" row and the chart was rebuilt.
            // In every other case the float chart stays cleared and false is returned.
            bool result = false;

            // The chart is cleared before any checks, so a failed or non-data selection leaves no
            // old series visible.
            ClearFloatChart();

            // Only the first selection range is read, and its Row is the row to plot.
            CellRange cr = fpSpread1.Sheets[0].GetSelection(0);

            if (cr == null)
                return result;


            int row = cr.Row;
            bool plotPayoutRate = payoutRateRow == row;
            // Spread row r maps to data index r-2, and only rows above 2 can be plotted. The row
            // type and the value format are always read from dataA, even in quarterly mode.
            if (row > 2)
            {
                int index = row - 2;
                if (dataContainer.dataA[index].type == "Data")
                {
                    topChart.Axes.Bottom.Inverted = false;                    
                    topChart.Axes.Left.Labels.ValueFormat = dataContainer.dataA[index].format;
                                                                                                
                    // Both series are emptied and hidden while they are rebuilt. One of them is
                    // turned back on near the end of this method.
                    line1.Clear();
                    bar1.Clear();
                    line1.Active = false;
                    bar1.Active = false;

                    line1.Title = string.Empty;

                    // In company navigation the header gets the company name. Otherwise the
                    // composite name is found from the same ticker.
                    string compName = mainForm.navigationMode == DorteRo.commonGUI.MainForm.NavigationMode.Company
                                          ? CommonFunctions.GetCompanyName(context.ticker, false)
                                          : commonManagement.CommonFunctions.GetCompositeNameByTicker(context.ticker);                    

                    topChart.Header.Lines[0] = rbAnnual.Checked ? dataContainer.dataA[index].title : dataContainer.dataQ[index].title;

                    // Value mode plots the stored response dates and values directly. Difference
                    // mode adds currentSubTitle to the header and plots rows built by
                    // PrepereCalculationLikeDataRows, and nothing is plotted if either array comes
                    // back null.
                    if (rbChartValue.Checked)
                    {
                        topChart.Header.Lines[0] += " - " + compName;
                        CommonFunctions.DisplayCompanyData(line1,
                                                           rbAnnual.Checked ? dataContainer.dataA[index].responseDate : dataContainer.dataQ[index].responseDate,
                                                           rbAnnual.Checked ? dataContainer.dataA[index].responseValue : dataContainer.dataQ[index].responseValue,
                                                           true);
                    }
                    else
                    {
                        topChart.Header.Lines[0] += " (" + currentSubTitle + ") - " + compName; 
                        DataRow[] respDate =  null;
                        DataRow[] respValue = null;
                        PrepereCalculationLikeDataRows(out respDate, out respValue, index);
                        if (respDate != null && respValue != null)
                        {
                             CommonFunctions.DisplayCompanyData(line1, respDate, respValue, true);
                        }
                    }

                    // For the payout rate row, negative values are clipped to 0 before anything
                    // else is derived from the series.
                    if (plotPayoutRate)
                    {
                        for (int i = 0; i < line1.XValues.Count; i++)
                        {
                            if (line1.YValues[i] < 0)
                            {
                                line1.YValues[i] = 0;
                            }                            
                        }
                    }

                    // A format containing '%' multiplies by 100 when it displays a value, so the
                    // stored percentages are divided by 100 first. Example: 12.5 becomes 0.125 and
                    // is shown as 12.5%.
                    if (dataContainer.dataA[index].format.IndexOf('%') != -1)
                    {
                        for (int i = 0; i < line1.XValues.Count; i++)
                        {
                            line1.YValues[i] = line1.YValues[i]/100;
                        }
                    }

                    

                    // bar1 gets the same points as line1, each labelled with its month and
                    // two-digit year, so that switching between bar and line shows the same data.
                    for (int i = 0; i < line1.XValues.Count; i++)
                    {
                        DateTime dtCurrent =  Steema.TeeChart.Utils.DateTime(line1.XValues[i]);                        
                        string xbarlabel =dtCurrent.ToString("M/yy"); 
                        bar1.Add(line1.XValues[i],line1.YValues[i], xbarlabel);
                     }

                    // Only one series is made active, chosen by defaultFlowIsBar.
                    if (!defaultFlowIsBar)
                    {
                        line1.Active = true;
                    }
                    else
                    {                        
                        bar1.Active = true;
                    }

                    // When the whole series spans less than 10 and the format has neither a
                    // decimal point nor a percent sign, one decimal place is added. Example: the
                    // format "#,##0" with values from 2 to 8 becomes "#,##0.0", so the axis labels
                    // stay apart.
                    if (Math.Abs(line1.MaxYValue() - line1.MinYValue()) < 10)
                    {
                        string format = topChart.Axes.Left.Labels.ValueFormat;
                        if (format.IndexOf('.') == -1 && format.IndexOf('%') == -1)
                        {
                            topChart.Axes.Left.Labels.ValueFormat = format + ".0";
                        }
                    }
                 
                    result = true;
                }
                else
                { result = false; 
                }
            }

            return result;
        }
        #endregion FillFloatChart

        #endregion Y

        #region Zoom

        #region FloatCharts
        /// <summary>
        /// Handles the MouseDown event of the TopChart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press starts a drag. It stores the cursor position in rightPanel coordinates
            // and the panel's current location, so that MouseMove can work out the offset from
            // these. Any other button cancels a drag.
            if (e.Button == MouseButtons.Left)
            {
                dragingPanel = true;
                topChart.Cursor = Cursors.SizeAll;
                cursorPositionStart = rightPanel.PointToClient(topChart.PointToScreen(new Point(e.X, e.Y)));
                dragPositionStart = new Point(panelFloatChart.Left, panelFloatChart.Top);
            }
            else
            {
                dragingPanel = false;
                topChart.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles the MouseMove event of the TopChart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the panel by the cursor's offset from the press point. The left edge is
            // clamped only at 0. The top is clamped between 0 and rightPanel.Height minus the
            // panel height, and the upper limit is tested first. Example: start (100,50) with the
            // cursor moved by (+30,-80) gives left 130 and top -30, which is clamped to 0.
            if (dragingPanel)
            {
                cursorPositionEnd = rightPanel.PointToClient(topChart.PointToScreen(new Point(e.X, e.Y)));
                // Layout is suspended while Left and Top are changed one after the other, then
                // resumed with a single layout pass.
                panelFloatChart.SuspendLayout();

                int currLeft = dragPositionStart.X + cursorPositionEnd.X - cursorPositionStart.X;

                if (currLeft > 00)
                {
                    panelFloatChart.Left = currLeft;
                }
                else
                {
                    panelFloatChart.Left = 0;
                }

                int currTop = dragPositionStart.Y + cursorPositionEnd.Y - cursorPositionStart.Y;
                if (currTop < rightPanel.Height - panelFloatChart.Height)
                {
                    if (currTop > 0)
                    {
                        panelFloatChart.Top = currTop;
                    }
                    else
                    {
                        panelFloatChart.Top = 0;
                    }
                }
                else
                {
                    panelFloatChart.Top = rightPanel.Height - panelFloatChart.Height;
                }
                panelFloatChart.ResumeLayout(true);
            }
        }
        /// <summary>
        /// Handles the MouseUp event of the TopChart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void topChart_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag whichever button was released, so later mouse moves no longer shift
            // the panel.
            dragingPanel = false;
            topChart.Cursor = Cursors.Default;
        }
        #endregion FloatCharts
        #endregion Zoom

        #region ContextManu
        
        /// <summary>
        /// Switches between the bar and line views. Before going to bars it switches any non-linear
        /// scale back to linear through the scale handler. This does not recurse, because that
        /// handler calls back here only when bars are active, and bars are not active yet at this
        /// point.
        /// </summary>
        private void barToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bar1.Active == false)
            {
                // Applies the rule that bars are drawn only on a linear scale.
                if (GetScale() != TypeOfScale.isLinear)
                    scaleToolStripMenuItem_Click(sender, e);

                line1.Active = false;
                bar1.Active = true;
                this.barToolStripMenuItem.Text = "As Line";
            }
            else
            {
                line1.Active = true;
                bar1.Active = false;
                this.barToolStripMenuItem.Text = "As Bar";
            }
        }

        #region Dual Scale
        /// <summary>
        /// Shifts the all down by common delta.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {            
            // Removes the shift applied by CalculateCommonDeltaAndShiftAllUp by passing the stored
            // delta and standardDelta negated. The stored delta is then zeroed so the same amount
            // is not taken off twice.
            UpdateLineByDelta(line1, -commonDeltaPanelOne, -standardDelta);
            commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// Calculates the common delta and shift all up.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            double shift = 0;
            // The shift is worked out from line1 alone and stored in commonDeltaPanelOne, so that
            // ShiftAllDownByCommonDelta can reverse it exactly.
            shift = CalculateDeltaFromLine(line1);

            commonDeltaPanelOne = shift;
            UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);            
        }
        #endregion Dual Scale
        #endregion //ContextManu 

        #region Scale

        /// <summary>
        /// Scales the tool strip menu item_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The left axis goes back to automatic before every switch, so any zoom range set by
            // InitHistoryForChart is dropped.
            topChart.Axes.Left.Automatic = true;
            if (GetScale() == TypeOfScale.isLinear)
            {
                // Log scale is not combined with bars: an active bar series is switched to line
                // first. The bar handler then takes its line branch and does not call back here.
                if (bar1.Active)
                {
                    barToolStripMenuItem_Click(sender, e);
                }

                SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
                scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                scaleToolStripMenuItem.Text = "Log Scale";
            }
        }

        #endregion //Scale

        #region Handlers

        #region context menu
        #region history        
        /// <summary>
        /// Handles the Click event of the setHistoryBaseDateToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            // Only a ToolStripMenuItem sender is handled. The sender's Tag is turned into an
            // interval, and the chart is zoomed to that interval.
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;

            if (toolStripMenuItem != null)
            {
                string interval = CheckHistoryItem(toolStripMenuItem, fiscalYearsEnd, rbAnnual.Checked);
                // Applies the stored frequency first. InitHistoryForChart then sets the increment
                // again for the chosen interval, so the value set here is replaced.
                CommonFunctions.SetTimeIncrement(topChart, frequency);
                InitHistoryForChart(interval);
            }
        }

        /// <summary>
        /// Checks the picked history item alone and returns its interval ("1 Year" .. "max"). The
        /// valuation ratios take their history here too.
        /// </summary>
        internal static string CheckHistoryItem(ToolStripMenuItem toolStripMenuItem, System.Collections.Generic.Dictionary<int, int> fiscalYearsEnd, bool annual)
        {
            // Every item in the owner is cast to ToolStripMenuItem and unchecked, and then only
            // the clicked item is checked, so the item acts like a radio choice.
            for (int i = 0; i < toolStripMenuItem.Owner.Items.Count; i++)
            {
                ((ToolStripMenuItem) toolStripMenuItem.Owner.Items[i]).Checked = false;
            }

            toolStripMenuItem.Checked = true;

            string interval = "max";
            int fiscalEnd = 0;
            int quoterModification = annual ? 1 : 2;
            // Maps the item's Tag to the interval label that InitHistoryForChart expects. An
            // unknown Tag leaves "max".
            switch ((string) toolStripMenuItem.Tag)
            {
                case "year1":                    
                        fiscalEnd = fiscalYearsEnd.Count > 2 ? fiscalYearsEnd[2] / 2 - quoterModification : 0;
                        interval = "1 Year";
                    break;
                case "year2":                    
                        fiscalEnd = fiscalYearsEnd.Count > 3 ? fiscalYearsEnd[3] / 2 - quoterModification : 0;
                        interval = "2 Years";           
                    break;
                case "year3":                    
                    fiscalEnd = fiscalYearsEnd.Count > 4 ? fiscalYearsEnd[4] / 2 - quoterModification : 0;
                    interval = "3 Years";
                    break;
                case "year5":                    
                        fiscalEnd = fiscalYearsEnd.Count > 6 ? fiscalYearsEnd[6] / 2 - quoterModification : 0;
                    
                        interval = "5 Years";
                    break;
                case "year10":                    
                        fiscalEnd = fiscalYearsEnd.Count > 11 ? fiscalYearsEnd[11] / 2 - quoterModification : 0;
                        interval = "10 Years";
                    break;
                case "year15":                    
                        fiscalEnd = fiscalYearsEnd.Count > 16 ? fiscalYearsEnd[16] / 2 - quoterModification : 0;                            
                        interval = "15 Years";
                    break;
                case "year20":                    
                        fiscalEnd = fiscalYearsEnd.Count > 21 ? fiscalYearsEnd[21] / 2 - quoterModification : 0;                            
                        interval = "20 Years";
                    break;
                case "year25":
                        fiscalEnd = fiscalYearsEnd.Count > 26 ? fiscalYearsEnd[26] / 2 - quoterModification : 0;
                        interval = "25 Years";
                    break;                
                case "max":                    
                    fiscalEnd = 0;                        
                    interval = "max";
                    break;
            }

            return interval;
        }

        #endregion //toolstrip1 setHistoryBaseDateToolStripMenuItem 


        #region copyToClipboardToolStripMenuItem

        /// <summary>
        /// Handles the Click event of the copyToClipboardToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu is closed and pending messages are processed so the chart can repaint
            // without the menu over it. After that the chart's window is copied to the clipboard
            // through its handle.
            contextMenuStripChart.Close(ToolStripDropDownCloseReason.ItemClicked);
            Application.DoEvents();
            IntPtr handle = topChart.Handle;
            CommonFunctions.CopyToClipboard(handle, topChart.Width, topChart.Height, true);
        }

        #endregion //copyToClipboardToolStripMenuItem

        #region exportDataToExelToolStripMenuItem

        /// <summary>
        /// Handles the Click event of the exportDataToExelToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void exportDataToExelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The CSV goes to the user's Temp folder. Its file name holds the action key, the
            // tickers and the current tick count, so each export normally gets a new file.
            string pathToFile = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv"
                                              , Constants.ConstantsHolder.userRootDir,
                                              action.initStateKey,
                                              context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks);
            // ASCII encoding writes any character outside ASCII, such as in a company name, as
            // '?'.
            System.Text.Encoding enc = new System.Text.ASCIIEncoding();
            // Spaces are removed from the file name only, not from the folder path.
            pathToFile = Path.Combine(Path.GetDirectoryName(pathToFile), Path.GetFileName(pathToFile).Replace(" ", ""));

            // The file is opened in append mode. It gets a blank line, the chart header and then
            // line1's data, and is closed before it is handed to Excel.
            using (StreamWriter sr = new StreamWriter(pathToFile, true, enc))
            {
                sr.WriteLine();
                sr.WriteLine(topChart.Header.Lines[0]);
                ExportSeriesDataToExcel(sr, line1, null, false, 1);                
            }

            CallExcelWithExportData(pathToFile);
            
        }
        #endregion //exportDataToExelToolStripMenuItem
        #endregion //context menu
        #endregion //Handlers

        #region part table functions

        #region fp1

        private void fpSpread1_CellDoubleClick(object sender, CellClickEventArgs e)
        {
          
            // Cancels the spread's default double-click handling, so a double-click does not start
            // any cell action.
            e.Cancel = true;
        }

        #endregion //fp1

        #region rb quarterly

        private void rbDescendingDate_CheckedChanged(object sender, EventArgs e)
        {
            // While notChangePiriods is set, changes made by code do not trigger a refill.
            if (!notChangePiriods)
            {
                FillSpread();
            }
        }
        #endregion //rb quarterly

        #region title spread

        private void fpSpreadTitle_Resize(object sender, EventArgs e)
        {
            // Column 1 takes all the title width beyond 644 pixels. Example: a width of 800 gives
            // 167 + 156 = 323, and any width of 644 or less keeps 167.
            int widthSheet = fpSpreadTitle.Width;
            if (widthSheet > 644)
            {
                int resWidth = widthSheet - 644;
                fpSpreadTitle.Sheets[0].Columns[1].Width = 167 + resWidth;
            }
            else
            {
                fpSpreadTitle.Sheets[0].Columns[1].Width = 167;
            }
        }

        #endregion //title spread

        private void groupBoxManage_VisibleChanged(object sender, EventArgs e)
        {
            if (groupBoxManage.Visible)
            {
            }
        }

        private void checkBoxShowDiff_CheckedChanged(object sender, EventArgs e)
        {
            // Switching differences off forces value display and disables the difference option,
            // because difference data is no longer offered. Either way the spread is refilled.
            if (!notChangePiriods)
            {
                if(checkBoxShowDiff.Checked == false)
                {
                    rbChartValue.Checked = true;
                    rbChartDiff.Enabled = false;
                }
                else
                {
                    rbChartDiff.Enabled = true;
                }

                FillSpread();
            }
        }

        #region tabs
        /// <summary>
        /// Corrects the font.
        /// </summary>
        /// <param name="button">The button.</param>
        private static void CorrectFont(Button button)
        {
            if (button.FlatStyle == FlatStyle.Standard)
            {
                // Both styles get the same regular 8.25 pt font, so the current tab is marked only
                // by its flat style.
                button.Font =   new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {
                button.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
        }

        /// <summary>
        /// Sets the font.
        /// </summary>
        private static void SetFont(Button buttonIncome, Button buttonBalance, Button buttonCach, Button buttonFinancial, Button buttonValuation, Button buttonEPSReconciliation)
        {
            #region font settings
            // Gives all six tab buttons the same font. InitTabsView calls this after it sets the
            // styles.
            CorrectFont(buttonIncome);
            CorrectFont(buttonBalance);
            CorrectFont(buttonCach);
            CorrectFont(buttonFinancial);
            CorrectFont(buttonValuation);
            CorrectFont(buttonEPSReconciliation);
            #endregion //font settings
        }


        private void InitTabsView(string initStateKey)
        {
            // Passes this control's own six tab buttons to the shared static overload.
            InitTabsView(initStateKey, buttonIncome, buttonBalance, buttonCach, buttonFinancial, buttonValuation, buttonEPSReconciliation);
        }

        /// <summary>
        /// Marks the tab of the statement shown; the valuation ratios lay their tabs out here too.
        /// </summary>
        internal static void InitTabsView(string initStateKey, Button buttonIncome, Button buttonBalance, Button buttonCach, Button buttonFinancial, Button buttonValuation, Button buttonEPSReconciliation)
        {
            // Only the "FinancialRatiosTable" key sets the styles, making the Financial tab flat
            // as the current one. Any other key leaves the existing styles unchanged and only
            // resets the fonts.
            if (initStateKey == "FinancialRatiosTable")
            {
                buttonIncome.FlatStyle = FlatStyle.Standard;
                buttonBalance.FlatStyle = FlatStyle.Standard;
                buttonCach.FlatStyle = FlatStyle.Standard;
                buttonFinancial.FlatStyle = FlatStyle.Flat;
                buttonValuation.FlatStyle = FlatStyle.Standard;
                buttonEPSReconciliation.FlatStyle = FlatStyle.Standard;
            }

            SetFont(buttonIncome, buttonBalance, buttonCach, buttonFinancial, buttonValuation, buttonEPSReconciliation);
        }
        #endregion //tabs

        #region button context
        /// <summary>
        /// Handles the Click event of the buttonIncome control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void buttonIncome_Click(object sender, EventArgs e)
        {
            // The flat button is the current tab, so clicking it does nothing. Any other tab asks
            // mainForm to show the context registered under the given key. The same pattern is
            // used for each tab button below.
            if (buttonIncome.FlatStyle != FlatStyle.Flat)
            {
                mainForm.DisplayContextByGuid("Named0e53a223dc643798977ed27d25b224c");
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonBalance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void buttonBalance_Click(object sender, EventArgs e)
        {
            if (buttonBalance.FlatStyle != FlatStyle.Flat)
            {
                mainForm.DisplayContextByGuid("Named4413f3bd51b44838776dc4dbe3e5bc1");
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonCach control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void buttonCach_Click(object sender, EventArgs e)
        {
            if (buttonCach.FlatStyle != FlatStyle.Flat)
            {
                mainForm.DisplayContextByGuid("Name11c026b7ad1b4b3fb566052981f9cae5");
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonFinancial control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void buttonFinancial_Click(object sender, EventArgs e)
        {
            if (buttonFinancial.FlatStyle != FlatStyle.Flat)
            {
                mainForm.DisplayContextByGuid("Name4ad709e37846489f81cb59d208d9c2c1");
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonValuation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void buttonValuation_Click(object sender, EventArgs e)
        {
            if (buttonValuation.FlatStyle != FlatStyle.Flat)
            {
                mainForm.DisplayContextByGuid("Name1b627327b10b4ff6a34e320c32523fd4");
            }
        }
        #endregion button context

        #region chart display

        private void rbChartDiff_CheckedChanged(object sender, EventArgs e)
        {
            if (!notChangePiriods)
            {
                // The float chart is cleared before the refill, so it never shows data in the old
                // mode.
                ClearFloatChart();
                FillSpread();
            }
        }

        #endregion //data display

        private void buttonEPSReconciliation_Click(object sender, EventArgs e)
        {
             // Same rule as the other tabs: the EPS reconciliation context opens only when this
             // button is not the flat current tab.
             if (buttonEPSReconciliation.FlatStyle != FlatStyle.Flat)
             {

                 mainForm.DisplayContextByGuid("Name1ee227f8488a4fb2a9cf28108fbaf288");
             }
        }
        #endregion //part table functions
    }
        #endregion //functions
}
