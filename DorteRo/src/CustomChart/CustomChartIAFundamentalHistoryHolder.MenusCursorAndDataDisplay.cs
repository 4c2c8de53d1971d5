/*
 * Handles the chart's menu actions for base date, history interval and data display, and keeps
 * legend titles in step with a movable cursor. Choosing a history interval writes it into the
 * shared context, recomputes frequency and the time increment, saves and spreads the context,
 * resets the base and end dates, redraws, and then notifies a linked holder through customHolder
 * while an initiator flag is raised. The display-data toggle flips dataIsDisplayed, switches the
 * cursor and horizontal line, and publishes the state globally and to the linked holder.
 * SetDisplayData and CursorChange receive those changes from outside and return early while this
 * instance is the initiator. While data is displayed, each cursor move reaches DisplayData, which
 * uses GetIndex to find the nearest point in every series and rewrites the series titles with that
 * value and its date.
 */
using static DorteRo.ContextBase;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using System.Linq;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using FarPoint.Win.Spread;


namespace DorteRo.CustomChart
{
    public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Opens a modal date dialog that starts at baseDate and is limited to minDate through
        /// maxDate. Only an OK result stores the chosen day, with its time part dropped, and
        /// redraws through DoDisplay. Cancel leaves all state unchanged.
        /// </summary>
        public void setBaseDateToolStripMenuItem_Clicked(Object sender, EventArgs e)
        {
            SetBaseDate tempUserControl = new SetBaseDate();

            tempUserControl.dateTimePickerFrom.Value = this.baseDate;
            tempUserControl.dateTimePickerFrom.MinDate = this.minDate;
            tempUserControl.dateTimePickerFrom.MaxDate = this.maxDate;

            if (tempUserControl.ShowDialog() == DialogResult.OK)
            {
                this.baseDate = tempUserControl.dateTimePickerFrom.Value.Date;

                this.DoDisplay();
            }
        }

        /// <summary>
        /// Derives frequency from the interval string in context.HistoryPeriod, so it has to run
        /// after that string has been updated.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
        }
        /// <summary>
        /// Handles the history interval menu items: the clicked item's Tag selects the interval,
        /// and the menu checks, context, chart and linked holder are all updated from it.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(Object sender, EventArgs e)
        {
            DateTime saveBaseDate;
            DateTime tmpBaseDate;
            DateTime today = System.DateTime.Now;

            // The "as" cast yields null when the sender is not a menu item, and then the handler
            // does nothing.
            ToolStripMenuItem currentToolStripItem = sender as ToolStripMenuItem;
            if (currentToolStripItem != null)
            {
                // Every item in the owning strip must be a ToolStripMenuItem, or the cast inside
                // the loop throws InvalidCastException.
                for (int i = 0; i < currentToolStripItem.Owner.Items.Count; ++i)
                {
                    ((ToolStripMenuItem)currentToolStripItem.Owner.Items[i]).Checked = false;
                }
                // Clearing every sibling first leaves only the clicked item checked, which gives
                // the group radio-button behaviour.
                currentToolStripItem.Checked = true;

                tmpBaseDate = DateTime.Today;

                // "custom" is not stored here because the custom branch builds its own date-range
                // string and can be cancelled.
                if ((string)currentToolStripItem.Tag != "custom")
                    context.HistoryPeriod = (string)currentToolStripItem.Tag;

                // This is only an initial value: every case below either replaces it or returns.
                saveBaseDate = ConstantsHolder.standardMinimumDate;
                switch ((string)currentToolStripItem.Tag)
                {
                    // Fixed intervals count back from DateTime.Now, so the start keeps the current
                    // time of day. AddYears moves Feb 29 to Feb 28 when the target year has no
                    // leap day.
                    case "year1":
                        saveBaseDate = today.AddYears(-1);
                        break;
                    case "year2":
                        saveBaseDate = today.AddYears(-2);
                        break;
                    case "year3":
                        saveBaseDate = today.AddYears(-3);
                        break;
                    case "year5":
                        saveBaseDate = today.AddYears(-5);
                        break;
                    case "year10":
                        saveBaseDate = today.AddYears(-10);
                        break;
                    case "year15":
                        saveBaseDate = today.AddYears(-15);
                        break;
                    case "year20":
                        saveBaseDate = today.AddYears(-20);
                        break;
                    case "year25":
                        saveBaseDate = today.AddYears(-25);
                        break;
                    case "year30":
                        saveBaseDate = today.AddYears(-30);
                        break;
                    // "max" starts at the earliest date the custom range dialog allows.
                    case "max":
                        saveBaseDate = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    case "custom":
                        // The From picker starts at the current left edge of the bottom axis,
                        // converted from TeeChart's double date value. The To picker starts at
                        // endDate.
                        SetBaseDate tempUserControl = new SetBaseDate();

                        tempUserControl.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                        tempUserControl.dateTimePickerFrom.MaxDate = this.maxDate;
                        tempUserControl.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;

                        tempUserControl.dateTimePickerTo.Value = this.endDate;
                        // The end date is capped at today and cannot fall earlier than one month
                        // after the earliest custom date.
                        tempUserControl.dateTimePickerTo.MaxDate = DateTime.Today;
                        tempUserControl.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);

                        // Runs after the defaults above are set, so any values it places in the
                        // dialog take precedence over them.
                        CommonFunctions.RestoreCustomHistoryInterval(tempUserControl, context);

                        if (tempUserControl.ShowDialog() == DialogResult.OK)
                        {
                            saveBaseDate = tempUserControl.dateTimePickerFrom.Value.Date;
                            this.endDate = tempUserControl.dateTimePickerTo.Value.Date;

                            // Measured from now back to the chosen start. The int cast below
                            // truncates it to whole days.
                            TimeSpan intervalOfDays = System.DateTime.Now - saveBaseDate;
                            // Custom periods are stored as "start;end" in invariant MM/dd/yyyy. If
                            // the chosen end is today or later, Compare returns 0 or less, and
                            // "endDate" is stored instead of a date so the range stays open to the
                            // current day. For example, ending today gives "MM/dd/yyyy;endDate".
                            context.HistoryPeriod = saveBaseDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + (DateTime.Compare(DateTime.Today, this.endDate) > 0 ? this.endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
                            // Kept apart from HistoryPeriod, because any later fixed-interval
                            // choice overwrites HistoryPeriod.
                            context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);
                            SetSetingsByDaysIntervalFrequency((int)intervalOfDays.TotalDays);

                            // customEndDate becomes true only when a concrete end date was stored.
                            customEndDate = !context.HistoryPeriod.Contains("endDate") ? true : false;
                        }
                        else
                        {
                            // Cancel leaves the context, dates and chart untouched. Only the menu
                            // check marks set above have already changed.
                            return;
                        }
                        break;
                    // Unknown tags fall back to a ten-year interval. The start here is at
                    // midnight, and the day is clamped to the length of that month ten years back.
                    // For example, a Feb 29 today becomes Feb 28 when the earlier year has no leap
                    // day.
                    default:
                        context.HistoryPeriod = "year10";
                        saveBaseDate = new DateTime(System.DateTime.Now.Year - 10, System.DateTime.Now.Month, (System.DateTime.Now.Day <= System.DateTime.DaysInMonth(System.DateTime.Now.Year - 10, System.DateTime.Now.Month) ? System.DateTime.Now.Day : System.DateTime.DaysInMonth(System.DateTime.Now.Year - 10, System.DateTime.Now.Month)));

                        break;
                }

                // Recomputed from the final HistoryPeriod for every tag, so the chart's time
                // increment always follows the stored period.
                frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
                CommonFunctions.SetTimeIncrement(topChart, frequency);

                // The context is saved before it is copied out to the other contexts through
                // executeManager.
                context.Save();

                mainForm.executeManager.UpdateAllContextByCurrent(context);

                baseDate = saveBaseDate;
                // Only custom periods contain ";". Fixed intervals and open-ended custom ranges
                // therefore reset the end date to today and clear customEndDate.
                if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
                {
                    this.endDate = DateTime.Today;
                    customEndDate = false;
                }

                ((Series)line15).Active = false;

                // When data display is on, it is toggled off, the chart is redrawn, and then it is
                // toggled back on. This resets the cursor rectangles and series titles around the
                // redraw. The null sender keeps both toggles from notifying the linked holder.
                if (dataIsDisplayed)
                {
                    displayDataToolStripMenuItem_Clicked(null, null);
                    this.DoDisplay();
                    displayDataToolStripMenuItem_Clicked(null, null);
                }
                else
                    this.DoDisplay();

                // Settings are saved and chartWasChanged is set only after the redraw has used the
                // new dates.
                SaveSettingsAfterAddOrUpdate();
                chartWasChanged = true;
                CorrectIndicatorsToolTips();

                // The initiator flag is raised only for the duration of the linked holder call,
                // and the finally block clears it even if that call throws.
                if (this.customHolder != null)
                {
                    try
                    {
                        itIsInitiatorOfUpdateHistoryInterval = true;
                        this.customHolder.UpdateHistoryInterval(context);
                    }
                    finally
                    {
                        itIsInitiatorOfUpdateHistoryInterval = false;
                    }
                }


            }
        }

        /// <summary>
        /// These handlers only set frequency and neither redraw nor save. The value is used on the
        /// next display, and the next history interval choice overwrites it.
        /// </summary>
        public void dailyToolStripMenuItem_Clicked(Object sender, EventArgs e)
        {
            frequency = KeyStatsCommonRequest.Frequency.daily;
        }

        public void weellyToolStripMenuItem_Clicked(Object sender, EventArgs e)
        {
            frequency = KeyStatsCommonRequest.Frequency.weekly;
        }

        public void monthlyToolStripMenuItem_Clicked(Object sender, EventArgs e)
        {
            frequency = KeyStatsCommonRequest.Frequency.monthly;
        }

        /// <summary>
        /// Toggles the data display. A real menu click also pushes the new state to the linked
        /// holder, while calls with a null sender stay local.
        /// </summary>
        public void displayDataToolStripMenuItem_Clicked(Object sender, EventArgs e)
        {
            // The horizontal line follows the left axis when it is visible and the right axis
            // otherwise.
            if (!topChart.Axes.Left.Visible)
                colorLineHoriz.Axis = topChart.Axes.Right;
            else
                colorLineHoriz.Axis = topChart.Axes.Left;

            // Hiding turns off both lines and restores the titles. It also invalidates the last
            // cursor rectangles so those areas repaint, then clears them so they are not repainted
            // again.
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                colorLineCursor.Active = dataIsDisplayed;
                colorLineHoriz.Active = dataIsDisplayed;
                InitTitles();
                if (cursorRectPrev != Rectangle.Empty)
                {
                    topChart.Invalidate(cursorRectPrev);
                }
                if (cursorRectNext != Rectangle.Empty)
                {
                    topChart.Invalidate(cursorRectNext);
                }
                cursorRectNext = Rectangle.Empty;
                cursorRectPrev = Rectangle.Empty;
                RestoreSeriesTitles();
            }
            else
            {
                // Showing does not write any titles here. DisplayData writes them on the next
                // cursor change, because cursorTool1_Change now sees dataIsDisplayed as true.
                displayDataToolStripMenuItem.Text = "Hide Data";
                dataIsDisplayed = true;
                colorLineCursor.Active = dataIsDisplayed;
                colorLineHoriz.Active = dataIsDisplayed;
                this.buttonClose_Click(sender, e);
            }
            // Published globally so that other parts of the program read the same state.
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;

            // Only a real menu item sender propagates the change. Calls from SetDisplayData and
            // the history handler pass null, which stops the state from bouncing between holders.
            if (this.customHolder != null && sender is ToolStripMenuItem)
            {
                try
                {
                    itIsInitiatorOfUpdateDataIsDisplayed = true;
                    this.customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
                }
                finally
                {
                    itIsInitiatorOfUpdateDataIsDisplayed = false;
                }
            }
        }

        /// <summary>
        /// Receives a cursor move from elsewhere and applies it to this chart. It does nothing
        /// while this instance is the initiator of the cursor update.
        /// </summary>
        public override void CursorChange(object sender, CursorChangeEventArgs e)
        {
            if (itIsInitiatorOfUpdateCursor)
                return;

            // The handler is detached while the cursor is moved programmatically and reattached at
            // the end, so the only call to cursorTool1_Change is the explicit one below.
            cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);
            cursorTool1.XValue = e.XValue;
            // Y is placed mid-range on the left axis, or on the right axis when the left one is
            // hidden. For example, min 10 and max 50 give 30. If neither axis is visible, the
            // current YValue is kept.
            double cursorYValue = double.NaN;
            if (this.topChart.Axes.Left.Visible)
            {
                cursorYValue = this.topChart.Axes.Left.Minimum +
                               (this.topChart.Axes.Left.Maximum - this.topChart.Axes.Left.Minimum) / 2;
            }
            else if (this.topChart.Axes.Right.Visible)
            {
                cursorYValue = this.topChart.Axes.Right.Minimum +
                               (this.topChart.Axes.Right.Maximum - this.topChart.Axes.Right.Minimum) / 2;
            }

            if (!double.IsNaN(cursorYValue))
                cursorTool1.YValue = cursorYValue;
            
            cursorTool1.Invalidate();
            // e.x is recomputed in this chart's pixel coordinates from the shared X value before
            // the arguments are passed on.
            e.x = this.topChart.Axes.Bottom.CalcXPosValue(e.XValue);
            cursorTool1_Change(sender, e);
            cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);
        }

        /// <summary>
        /// Sets dataIsDisplayed to the opposite of value so that the following toggle lands on
        /// value. For example, value true sets false, and the toggle then sets true. The null
        /// sender keeps the toggle from broadcasting again.
        /// </summary>
        public override void SetDisplayData(Boolean value, BaseHolderControl holder)
        {
            if (itIsInitiatorOfUpdateDataIsDisplayed)
                return;

            dataIsDisplayed = !value;
            displayDataToolStripMenuItem_Clicked(null, null);
        }

        /// <summary>
        /// Returns the index of the point nearest to xvalue by a linear scan, assuming XValues is
        /// in ascending order. It returns -1 only for an empty list. For example, with X
        /// {10,20,30}: 5 gives 0, 14 gives 0, 15 gives 0 (a tie goes to the earlier point), 16
        /// gives 1, and 35 gives 2.
        /// </summary>
        public int GetIndex(ValueList XValues, double xvalue)
        {
            int result = -1;
            int index = 0;

            for (index = 0; index < XValues.Count; index++)
            {
                if (xvalue <= XValues[index])
                {
                    if (index == 0)
                    {
                        result = index;
                        break;
                    }
                    else
                    {
                        // The gap to the previous point is halved to find the midpoint that
                        // decides between the two neighbours.
                        double tmpDiv2 = (XValues[index] - XValues[index - 1]);
                        if (xvalue <= XValues[index - 1] + tmpDiv2 / 2)
                        {
                            result = index - 1;
                            break;
                        }
                        else
                        {
                            result = index;
                            break;
                        }
                    }
                }
            }

            // No point was greater than or equal to xvalue, so the cursor lies past the last point
            // and is clamped to it.
            if (result == -1 && XValues.Count > 0)
            {
                result = XValues.Count - 1;
            }

            return result;
        }

        /// <summary>
        /// Titles are updated only while data display is on. Otherwise cursor moves leave them as
        /// they are.
        /// </summary>
        private void cursorTool1_Change(Object sender, CursorChangeEventArgs e)
        {
            if (dataIsDisplayed)
            {
                DisplayData(e.XValue);
            }
        }

        /// <summary>
        /// Rewrites legend titles at the cursor's X value: the main and consensus series first,
        /// then the two overlay groups, then the two indicator groups. Each active series is
        /// matched on its own through GetIndex.
        /// </summary>
        protected override void DisplayData(double XValue)
        {
            int indxSeries_;

            foreach (KeyValuePair<string, Series> pair in dictOfMainSeries)
            {
                string seriesName = null;
                int indxSeries = -1;
                int indxConSeries = -1;
                bool axesIsPercent = true;

                // Percent formatting depends on whether the matching axis label format contains
                // "%". Custom and right vertical axes both read the right axis. Any other VertAxis
                // keeps the default of true.
                if (pair.Value is Line)
                {
                    Line currentSeries = (Line)pair.Value;
                    if (currentSeries.VertAxis == VerticalAxis.Custom || currentSeries.VertAxis == VerticalAxis.Right)
                        axesIsPercent = topChart.Axes.Right.Labels.ValueFormat.IndexOf("%") != -1 ? true : false;
                    else if (currentSeries.VertAxis == VerticalAxis.Left)
                        axesIsPercent = topChart.Axes.Left.Labels.ValueFormat.IndexOf("%") != -1 ? true : false;

                    seriesName = GetBaseName(pair.Key);
                    indxSeries = GetIndex(currentSeries.XValues, XValue);
                    // The consensus key is the main key with each "Main" replaced by
                    // "MainConsensus". For example, "XMain" becomes "XMainConsensus".
                    string consensusSeriesName = pair.Key.Replace("Main", "MainConsensus");

                    if (indxSeries > -1)
                    {
                        currentSeries.Title = seriesName + ": " + FormatValueByState(currentSeries.ValueMarkText(indxSeries), axesIsPercent) + " " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(currentSeries.XValues[indxSeries])).ToString("MM/dd/yy");
                    }

                    Series consensusSeries = null;
                    if (dictOfMainConsensusSeries.TryGetValue(consensusSeriesName, out consensusSeries))
                    {
                        indxConSeries = GetIndex(consensusSeries.XValues, XValue);
                    }
                    // A consensus match at an index above 0 replaces the title just written from
                    // the main series. A match at index 0 is not shown.
                    if (indxConSeries > 0)
                        currentSeries.Title = seriesName + ": " + FormatValueByState(consensusSeries.ValueMarkText(indxConSeries), axesIsPercent) + " " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(consensusSeries.XValues[indxConSeries])).ToString("MM/dd/yy");
                }
                else if (pair.Value is Candle)
                {
                    // Candle titles show the close value and are never formatted as a percent.
                    Candle currentSeries = (Candle)pair.Value;

                    seriesName = GetBaseName(pair.Key);
                    indxSeries = GetIndex(currentSeries.XValues, XValue);
                    if (indxSeries > -1)
                        currentSeries.Title = seriesName + ": " + FormatValueByState(currentSeries.CloseValues[indxSeries].ToString(), false) + " " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(currentSeries.XValues[indxSeries])).ToString("MM/dd/yy");

                }
            }

            // The first overlay uses line2, with line3 and line4 as well for Bollinger bands.
            // Titles include the first overlay's period parameter.
            indxSeries_ = -1;
            if (this.line2.Active)
            {
                indxSeries_ = GetIndex(line2.XValues, XValue);
                double dev;
                if (indxSeries_ > -1)
                {
                    switch (firstOverlayState)
                    {
                        case OverlayType.ovSMA:
                            this.line2.Title = string.Format("SMA {0}: {1}", (int)this.firstOvrPrm1.Value, this.line2.ValueMarkText(indxSeries_));
                            break;

                        case OverlayType.ovEMA:
                            this.line2.Title = string.Format("EMA {0}: {1}", (int)this.firstOvrPrm1.Value, this.line2.ValueMarkText(indxSeries_));
                            break;

                        // The half distance between line2 and line4 is shown as ± next to line3's
                        // value, with each index looked up separately. For example, 110 and 90
                        // give a deviation of 10, and a middle value of 100 shows "100.00
                        // ±10.00". The outer lines are hidden from the legend.
                        case OverlayType.ovBollingerBand:

                            int indxSeries1 = GetIndex(line2.XValues, XValue);
                            int indxSeries2 = GetIndex(line3.XValues, XValue);
                            int indxSeries3 = GetIndex(line4.XValues, XValue);

                            dev = (line2.YValues[indxSeries1] - line4.YValues[indxSeries3]) / 2;

                            this.line2.ShowInLegend = false;
                            this.line4.ShowInLegend = false;

                            this.line3.Title = string.Format("B.Bands {0}: {1}  ±{2}", (int)this.firstOvrPrm1.Value, line3.YValues[indxSeries2].ToString("0.00"), dev.ToString("0.00"));

                            break;

                        case OverlayType.ovLinRegr:
                            this.line2.Title = string.Format("Lin.Reg.{0}: {1}", (int)this.firstOvrPrm1.Value, this.line2.ValueMarkText(indxSeries_));
                            break;

                        case OverlayType.ovHTTrendLine:
                            this.line2.Title = string.Format("H.Trendline: {0}", this.line2.ValueMarkText(indxSeries_));
                            break;
                    }

                }



            }

            // The second overlay mirrors the first, using line5, line6 and line7 with the second
            // overlay's parameters.
            if (this.line5.Active)
            {

                indxSeries_ = GetIndex(line5.XValues, XValue);
                if (indxSeries_ > -1)
                {
                    switch (this.secondOverlayState)
                    {
                        case OverlayType.ovSMA:
                            this.line5.Title = string.Format("SMA {0}: {1}", (int)this.secondOvrPrm1.Value, this.line5.ValueMarkText(indxSeries_));
                            break;

                        case OverlayType.ovEMA:
                            this.line5.Title = string.Format("EMA {0}: {1}", (int)this.secondOvrPrm1.Value, this.line5.ValueMarkText(indxSeries_));
                            break;

                        case OverlayType.ovBollingerBand:
                            this.line5.ShowInLegend = false;
                            this.line7.ShowInLegend = false;

                            int indxSeries1 = GetIndex(line5.XValues, XValue);
                            int indxSeries2 = GetIndex(line6.XValues, XValue);
                            int indxSeries3 = GetIndex(line7.XValues, XValue);

                            double dev = (line5.YValues[indxSeries1] - line7.YValues[indxSeries3]) / 2;

                            this.line6.Title = string.Format("B.Bands {0}: {1}  ±{2}", (int)this.secondOvrPrm1.Value, line6.YValues[indxSeries2].ToString("0.00"), dev.ToString("0.00"));
                            break;

                        case OverlayType.ovLinRegr:
                            this.line5.Title = string.Format("Lin.Reg.{0}: {1}", (int)this.secondOvrPrm1.Value, this.line5.ValueMarkText(indxSeries_));
                            break;

                        case OverlayType.ovHTTrendLine:
                            this.line5.Title = string.Format("H.Trendline: {0}", this.line5.ValueMarkText(indxSeries_));
                            break;
                    }

                }

            }


            // The first indicator writes to line9. MACD, Fast-K and AROON also title line10 as a
            // second line. indxSeries_ is reused for line10, so line9's index is no longer held
            // after that point.
            if (this.line9.Active)
            {
                indxSeries_ = GetIndex(line9.XValues, XValue);
                if (indxSeries_ > -1)
                {
                    switch (this.firstIndState)
                    {
                        case IndicatorType.indRSI:
                            this.line9.Title = string.Format("RSI {0}: {1}", (int)this.firstIndPrm1.Value, this.line9.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indMACD:
                            this.line9.Title = string.Format("MACD: {0}", this.line9.ValueMarkText(indxSeries_));

                            if (this.line10.Active)
                            {
                                indxSeries_ = GetIndex(line10.XValues, XValue);
                                if (indxSeries_ > -1)
                                {
                                    line10.Title = string.Format("MACD Signal: {0}", this.line10.ValueMarkText(indxSeries_));
                                }
                            }
                            break;

                        case IndicatorType.indPPO:
                            this.line9.Title = string.Format("PPO {0},{1},{2}: {3}", (int)this.firstIndPrm1.Value, (int)this.firstIndPrm2.Value, (int)this.firstIndPrm3.Value, this.line9.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indCCI:
                            this.line9.Title = string.Format("CCI {0}: {1}", (int)this.firstIndPrm1.Value, this.line9.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indROC:
                            this.line9.Title = string.Format("ROC {0}: {1}", (int)this.firstIndPrm1.Value, this.line9.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indULTOSC:
                            this.line9.Title = string.Format("ULTOSC {0},{1},{2}: {3}", (int)this.firstIndPrm1.Value, (int)this.firstIndPrm2.Value, (int)this.firstIndPrm3.Value, this.line9.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indTRIX:
                            this.line9.Title = string.Format("TRIX {0}: {1}", (int)this.firstIndPrm1.Value, this.line9.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indSTOCHF:
                            this.line9.Title = string.Format("Fast-K {0}: {1}", (int)this.firstIndPrm1.Value, this.line9.ValueMarkText(indxSeries_));

                            if (this.line10.Active)
                            {
                                indxSeries_ = GetIndex(line10.XValues, XValue);
                                if (indxSeries_ > -1)
                                {
                                    line10.Title = string.Format("Fast-D {0}: {1}", (int)this.firstIndPrm2.Value, this.line10.ValueMarkText(indxSeries_));
                                }
                            }
                            break;

                        case IndicatorType.indAROON:
                            this.line9.Title = string.Format("AROON Down {0}: {1}", (int)this.firstIndPrm1.Value, this.line9.ValueMarkText(indxSeries_));

                            if (this.line10.Active)
                            {
                                indxSeries_ = GetIndex(line10.XValues, XValue);
                                if (indxSeries_ > -1)
                                {
                                    line10.Title = string.Format("AROON Up {0}: {1}", (int)this.firstIndPrm1.Value, this.line10.ValueMarkText(indxSeries_));
                                }
                            }
                            break;

                        case IndicatorType.indAROONOSC:
                            this.line9.Title = string.Format("AROONOSC {0}: {1}", (int)this.firstIndPrm1.Value, this.line9.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indWilliamsR:
                            this.line9.Title = string.Format("Williams %R {0}: {1}", (int)this.firstIndPrm1.Value, this.line9.ValueMarkText(indxSeries_));
                            break;

                        // PMI shows the value followed by its date rather than by a period
                        // parameter.
                        case IndicatorType.indPMI:
                            string tmpDate = System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line9.XValues[indxSeries_])).ToString("MM/dd/yy");
                            this.line9.Title = string.Format("PMI {0} : {1}", this.line9.ValueMarkText(indxSeries_), tmpDate);
                            break;
                    }

                }

            }

            // The second indicator mirrors the first, using line12 and line13 with the second
            // indicator's parameters.
            if (this.line12.Active)
            {

                indxSeries_ = GetIndex(line12.XValues, XValue);
                if (indxSeries_ > -1)
                {
                    switch (this.secondIndState)
                    {
                        case IndicatorType.indRSI:
                            this.line12.Title = string.Format("RSI {0}: {1}", (int)this.secondIndPrm1.Value, this.line12.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indMACD:
                            this.line12.Title = string.Format("MACD: {0}", this.line12.ValueMarkText(indxSeries_));

                            if (this.line13.Active)
                            {
                                indxSeries_ = GetIndex(line13.XValues, XValue);
                                if (indxSeries_ > -1)
                                {
                                    line13.Title = string.Format("MACD Signal: {0}", this.line13.ValueMarkText(indxSeries_));
                                }
                            }
                            break;

                        case IndicatorType.indPPO:
                            this.line12.Title = string.Format("PPO {0},{1},{2}: {3}", (int)this.secondIndPrm1.Value, (int)this.secondIndPrm2.Value, (int)this.secondIndPrm3.Value, this.line12.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indCCI:
                            this.line12.Title = string.Format("CCI {0}: {1}", (int)this.secondIndPrm1.Value, this.line12.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indROC:
                            this.line12.Title = string.Format("ROC {0}: {1}", (int)this.secondIndPrm1.Value, this.line12.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indULTOSC:
                            this.line12.Title = string.Format("ULTOSC {0},{1},{2}: {3}", (int)this.secondIndPrm1.Value, (int)this.secondIndPrm2.Value, (int)this.secondIndPrm3.Value, this.line12.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indTRIX:
                            this.line12.Title = string.Format("TRIX {0}: {1}", (int)this.secondIndPrm1.Value, this.line12.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indSTOCHF:
                            this.line12.Title = string.Format("Fast-K {0}: {1}", (int)this.secondIndPrm1.Value, this.line12.ValueMarkText(indxSeries_));

                            if (this.line13.Active)
                            {
                                indxSeries_ = GetIndex(line13.XValues, XValue);
                                if (indxSeries_ > -1)
                                {
                                    line13.Title = string.Format("Fast-D {0}: {1}", (int)this.secondIndPrm2.Value, this.line13.ValueMarkText(indxSeries_));
                                }
                            }
                            break;

                        case IndicatorType.indAROON:
                            this.line12.Title = string.Format("AROON Down{0}: {1}", (int)this.secondIndPrm1.Value, this.line12.ValueMarkText(indxSeries_));

                            if (this.line13.Active)
                            {
                                indxSeries_ = GetIndex(line13.XValues, XValue);
                                if (indxSeries_ > -1)
                                {
                                    line13.Title = string.Format("AROON Up {0}: {1}", (int)this.secondIndPrm1.Value, this.line13.ValueMarkText(indxSeries_));
                                }
                            }
                            break;

                        case IndicatorType.indAROONOSC:
                            this.line12.Title = string.Format("AROONOSC {0}: {1}", (int)this.secondIndPrm1.Value, this.line12.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indWilliamsR:
                            this.line12.Title = string.Format("Williams %R {0}: {1}", (int)this.secondIndPrm1.Value, this.line12.ValueMarkText(indxSeries_));
                            break;

                        case IndicatorType.indPMI:
                            string tmpDate = System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line12.XValues[indxSeries_])).ToString("MM/dd/yy");
                            this.line12.Title = string.Format("PMI {0} : {1}", this.line12.ValueMarkText(indxSeries_), tmpDate);
                            break;
                    }
                }
            }
        }

        private string FormatValueByState(string value, bool axesIsPercent)
        {
            double dblValue = System.Convert.ToDouble(value);

            if (GetScale() != ChartScale.Unscaled)
            {
                dblValue = dblValue - (commonDeltaPanelOne + this.standardDelta);
            }

            if (axesIsPercent)
                return string.Format("{0}%", ((double)(dblValue * 100)).ToString("#0.##"));
            else
                return dblValue.ToString("#0.##");

        }
    }
}
