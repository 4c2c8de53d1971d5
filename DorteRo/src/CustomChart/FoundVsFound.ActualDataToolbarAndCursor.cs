/*
 * Fills the comparison chart's main series from per-group request responses and keeps the chart
 * display in step with user choices. It decides which series are visible and handles toolbar
 * clicks, the history, base-date and frequency menus, the synced cursor, and the scale toggle. The
 * history handlers write the chosen period into the shared context, save it, push it to all
 * contexts through the main form, and then redraw through DoDisplay. With data display on, cursor
 * moves write each series' nearest value and date into its legend title. FormatValueByState
 * removes the common delta that the shift methods add under a non-linear scale.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;

namespace DorteRo.CustomChart
{
    partial class FoundVsFound
    {
        /// <summary>
        /// Only the group in localContext is refreshed: the request manager is keyed keyFirstPart +
        /// currentGroupID and the series "Main" + currentGroupID, while cellName only picks rows
        /// inside the response. A missing series key does nothing. A Line series is redrawn through
        /// a helper chosen by displayAs and itIsReturnsPerformance; any other series is treated as
        /// a candle and drawn from open, high and low rows.
        /// </summary>
        private void FillActualData(string cellName, Dictionary<string, Steema.TeeChart.Styles.Series> dictionary)
        {
            string requestKey = keyFirstPart + localContext.currentGroupID;
            string cellTypeNameKey = "Main" + localContext.currentGroupID;
            if (dictionary.ContainsKey(cellTypeNameKey))
            {
                if (dictionary[cellTypeNameKey] is Steema.TeeChart.Styles.Line)
                {
                    Steema.TeeChart.Styles.Line lineSerie = (Steema.TeeChart.Styles.Line)dictionary[cellTypeNameKey];
                    DataRow[] date = dictOfRequestManagers[requestKey].GetResponseByKey(cellTypeNameKey, cellTypeNameKey, null, cellName, "D");
                    DataRow[] value = dictOfRequestManagers[requestKey].GetResponseByKey(cellTypeNameKey, cellTypeNameKey, null, cellName, "V");

                    // The line is cleared only when both date ("D") and value ("V") rows came
                    // back, so an empty response keeps the previous points on screen.
                    if (date.Length > 0 && value.Length > 0)
                    {                        
                        lineSerie.Clear();
                        // A displayAs value not listed here leaves the line cleared and empty. The
                        // P2P cases compare against the point a quarter back, and the "minYear"
                        // cases against the point a year back, in months from ConstantsHolder.
                        switch (localContext.displayAs)
                        {
                            case ContextBase.DisplayAs.performance:
                                if (itIsReturnsPerformance)
                                {
                                    CommonFunctions.DisplayReturnsGrowthLine(lineSerie, date, value, false, false);
                                }
                                else
                                {
                                    CommonFunctions.DisplayGrowthLine(lineSerie, date, value, false);
                                }                                
                                break;
                            case ContextBase.DisplayAs.value:
                                if (itIsReturnsPerformance)
                                {
                                    CommonFunctions.DisplayReturnsIndexLine(lineSerie, date, value, localContext.displayAs);
                                }
                                else
                                {
                                    CommonFunctions.DisplayCompanyData(lineSerie, date, value, false);
                                }
                                break;
                            // For returns performance, the quarter percent change reuses the
                            // index-line helper and passes displayAs on. The two "minYear" cases
                            // and changeP2P below ignore itIsReturnsPerformance.
                            case ContextBase.DisplayAs.prcChangeP2P:
                                if (itIsReturnsPerformance)
                                {
                                    CommonFunctions.DisplayReturnsIndexLine(lineSerie, date, value, localContext.displayAs);
                                }
                                else
                                {
                                    CommonFunctions.DisplayCompanyDataPrcPeriod2Period((int)ConstantsHolder.CountOfMonthsInQuarter, lineSerie, date, value, false);
                                }
                                break;
                            case ContextBase.DisplayAs.prcChangeP2PminYear:
                                CommonFunctions.DisplayCompanyDataPrcPeriod2Period((int)ConstantsHolder.CountOfMonthsInYear, lineSerie, date, value, false);
                                break;
                            case ContextBase.DisplayAs.changeP2P:
                                CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period((int)ConstantsHolder.CountOfMonthsInQuarter, lineSerie, date, value, false);
                                break;
                            case ContextBase.DisplayAs.changeP2PminYear:
                                CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period((int)ConstantsHolder.CountOfMonthsInYear, lineSerie, date, value, false);
                                break;
                        }                        
                    }
                }
                else
                {
                    // Every series that is not a Line must be a Candle; any other type makes this
                    // cast throw. The candle is cleared before its rows are fetched, so missing
                    // data leaves it empty rather than stale.
                    Steema.TeeChart.Styles.Candle candle = (Steema.TeeChart.Styles.Candle)dictionary[cellTypeNameKey];
                    candle.Clear();

                    //XValues
                    DataRow[] date = dictOfRequestManagers[requestKey].GetResponseByKey(cellTypeNameKey, cellTypeNameKey, null, cellName, "D");
                    DataRow[] value = dictOfRequestManagers[requestKey].GetResponseByKey(cellTypeNameKey, cellTypeNameKey, null, cellName, "V");

                    //OHLC
                    DataRow[] open = dictOfRequestManagers[requestKey].GetResponseByKey(ConstantsHolder.PriceOpen, ConstantsHolder.PriceOpen, null, ConstantsHolder.tkrFakeCell, "D");
                    DataRow[] openv = dictOfRequestManagers[requestKey].GetResponseByKey(ConstantsHolder.PriceOpen, ConstantsHolder.PriceOpen, null, ConstantsHolder.tkrFakeCell, "V");

                    DataRow[] high = dictOfRequestManagers[requestKey].GetResponseByKey(ConstantsHolder.PriceHigh, ConstantsHolder.PriceHigh, null, ConstantsHolder.tkrFakeCell, "D");
                    DataRow[] highv = dictOfRequestManagers[requestKey].GetResponseByKey(ConstantsHolder.PriceHigh, ConstantsHolder.PriceHigh, null, ConstantsHolder.tkrFakeCell, "V");

                    DataRow[] low = dictOfRequestManagers[requestKey].GetResponseByKey(ConstantsHolder.PriceLow, ConstantsHolder.PriceLow, null, ConstantsHolder.tkrFakeCell, "D");
                    DataRow[] lowv = dictOfRequestManagers[requestKey].GetResponseByKey(ConstantsHolder.PriceLow, ConstantsHolder.PriceLow, null, ConstantsHolder.tkrFakeCell, "V");

                    // All eight arrays must be non-empty. Otherwise the candle stays cleared and
                    // its Active flag is left as it was.
                    if (date.Length > 0 && value.Length > 0 && open.Length > 0 && openv.Length > 0 &&
                        high.Length > 0 && highv.Length > 0 && low.Length > 0 && lowv.Length > 0)
                    {
                        // prcOHLCBars draws bars; every other pricePresentAs draws candlesticks.
                        // The main value rows fill the last price argument.
                        if (localContext.pricePresentAs == ContextBase.PricePresentAs.prcOHLCBars)
                        {
                            CommonFunctions.DisplayCompanyOHLCPriceData(candle, Steema.TeeChart.Styles.CandleStyles.CandleBar, date, openv, highv, lowv, value);
                        }
                        else
                        {
                            CommonFunctions.DisplayCompanyOHLCPriceData(candle, Steema.TeeChart.Styles.CandleStyles.CandleStick, date, openv, highv, lowv, value);
                        }
                        candle.Active = true;
                    }
                }
            }
        }
        /// <summary>
        /// Counts the leading volume1 points whose date is before baseDate, stopping at the first
        /// point on or after it, and then drops that many from both X and Y. Removing the same
        /// count from both keeps the pairs aligned. This assumes X is ascending. Example: points on
        /// Jan 1, Feb 1 and Mar 1 with baseDate Feb 15 give minValue 2, and only Mar 1 remains.
        /// </summary>
        private void ClearVolumeByBaseDate()
        {
            int minValue = 0;
            int k = 0;
            DateTime currentDate = DateTime.Now;
            for (k = 0; k < volume1.XValues.Count; k++)
            {
                currentDate = Steema.TeeChart.Utils.DateTime(volume1.XValues[k]);
                if (DateTime.Compare(baseDate, currentDate) <= 0)
                {
                    break;
                }
                minValue++;
            }
            if (minValue > 0)
            {
                volume1.YValues.RemoveRange(0, minValue);
                volume1.XValues.RemoveRange(0, minValue);
            }
        }
        /// <summary>
        /// The order matters. All series are switched on first, which undoes earlier hiding. Then
        /// any series without points is switched off. MF hiding runs last, so an inactive MF
        /// context stays hidden even when its series has data.
        /// </summary>
        private void DisplayCorrectPresentation()
        {
            topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;            
                        
            ActivateSeries(dictOfMainSeries, true);
            ActivateSeries(dictOfMainConsensusSeries, true);

            CorrectActiveSeries(dictOfMainSeries);
            CorrectActiveSeries(dictOfMainConsensusSeries);
            HideMFSeries(dictOfMainSeries);           
        }
        private void ActivateSeries(Dictionary<string, Steema.TeeChart.Styles.Series> dictionary, bool active)
        {
            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> item in dictionary)
            {
                item.Value.Active = active;
            }
        }        
        /// <summary>
        /// Calls with begin true and begin false must come in pairs over the same dictionary so
        /// that every BeginUpdate gets its EndUpdate.
        /// </summary>
        private void BeginEndUpdateSeries(Dictionary<string, Steema.TeeChart.Styles.Series> dictionary, bool begin)
        {
            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> item in dictionary)
            {
                if (begin)
                {
                    item.Value.BeginUpdate();
                }
                else
                {
                    item.Value.EndUpdate();
                }
            }
        }
        /// <summary>
        /// A series stays active only when it holds at least one Y value, so empty series take no
        /// legend entry.
        /// </summary>
        private void CorrectActiveSeries(Dictionary<string, Steema.TeeChart.Styles.Series> dictionary)
        {
            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> item in dictionary)
            {
                item.Value.Active = (item.Value.YValues.Count > 0);
            }
        }
        /// <summary>
        /// Walks the request managers, not the series. Each manager key must also be present in
        /// dictOfMainContextBase. A main series is hidden when its context is tickerMF and
        /// inactive; contexts with no series under "Main" + groupID are skipped.
        /// </summary>
        private void HideMFSeries(Dictionary<string, Steema.TeeChart.Styles.Series> mainDictionary)
        {
            ContextBase currentContext = null;
            string key = null;
            foreach (KeyValuePair<string, KeyStats.KeyStatsCommon.KeyStatsCommonRequest> item in dictOfRequestManagers)
            {
                currentContext = dictOfMainContextBase[item.Key];
                if (currentContext.internalState == ContextBase.InternalState.tickerMF && currentContext.Active == false)
                {
                    key = "Main" + currentContext.currentGroupID;
                    if (mainDictionary.ContainsKey(key))
                    {
                        mainDictionary[key].Active = false;
                    }
                }                    
            }
        }        
        /// <summary>
        /// Routes toolbar clicks by tool key. Keys not listed are ignored. The menu keys open a
        /// short context menu anchored to topChart and the clicked tool.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Relationships":
                    OpenRelationships(); break;
                case "History":
                    displayShortContMenu(ShortMenu.History, topChart, e.Tool); break;
                case "Frequency":
                    displayShortContMenu(ShortMenu.Frequency, topChart, e.Tool); break;
                case "Data":
                    displayShortContMenu(ShortMenu.Data, topChart, e.Tool); break;
                case "Scale":
                    displayShortContMenu(ShortMenu.Scale, topChart, e.Tool); break;
                case "Delta":
                    displayShortContMenu(ShortMenu.Delta, topChart, e.Tool); break;
            }
        }
        /// <summary>
        /// Returns at once unless there are at least two main series, because Y is preselected at
        /// index 0 and X at index 1 below. Both combos list the title of each request manager's
        /// series in dictionary order. Each drop-down is widened to title length times font size,
        /// so a 20-character title at size 9 asks for 180.
        /// </summary>
        private void OpenRelationships()
        {
            if (dictOfMainSeries.Count <= 1) { return; }
            
            PriceActions.Technical.PriceEconomicsRelationships PER = new PriceActions.Technical.PriceEconomicsRelationships();
            PER.relationshipsRegression.context = context.Clone();
            PER.relationshipsRegression.mainForm = mainForm;
            PER.StateForm = PriceActions.Technical.PriceEconomicsRelationships.StateOfForm.interactiveChartMany;

            PER.FvrsFChart = this;
            PER.comboBoxY.Items.Clear();
            PER.comboBoxX.Items.Clear();
            foreach (KeyValuePair<string, KeyStats.KeyStatsCommon.KeyStatsCommonRequest> item in dictOfRequestManagers)
            {
                ContextBase currentContext = dictOfMainContextBase[item.Key];
                string key = "Main" + currentContext.currentGroupID;
                ActionDescription actionDescr = dictOfMainActionDescription[key];
                PER.comboBoxY.Items.Add(actionDescr.title);
                if (PER.comboBoxY.DropDownWidth < (actionDescr.title.Length * PER.comboBoxY.Font.Size))
                {
                    PER.comboBoxY.DropDownWidth = actionDescr.title.Length * (int)PER.comboBoxY.Font.Size;
                }
                PER.comboBoxX.Items.Add(actionDescr.title);
                if (PER.comboBoxX.DropDownWidth < (actionDescr.title.Length * PER.comboBoxX.Font.SizeInPoints))
                {
                    PER.comboBoxX.DropDownWidth = actionDescr.title.Length * (int)PER.comboBoxX.Font.Size;
                }
            }
            
            PER.comboBoxY.SelectedIndex = 0;
            // Set after the Y index and before the X index, so only the X selection sees events
            // enabled.
            PER.enableEvent = true; //Need to raise event
            PER.comboBoxX.SelectedIndex = 1;

            // Runs modally; the form is disposed only after the user closes it.
            PER.ShowDialog();
            PER.Dispose();
            PER = null;
        }
        /// <summary>
        /// Relationships is enabled only while visible and only with more than one main series, the
        /// same threshold OpenRelationships checks. minimumToolBarSize uses -1 for "not yet
        /// measured" and is set once to the first toolbar's width plus 10, so a width of 300 gives
        /// 310.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
            //Disable/enable relationships
            if (ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible == true)
            {
                ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Enabled = (dictOfMainSeries.Count > 1);
            }
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }            
        }
        private void SetToolbarOnPlace()
        {
        }
        /// <summary>
        /// Shows the wait cursor while the request runs. A nonSpecific chart asks the main form to
        /// display the context for the key. A chart inside a custom view passes itself and the key
        /// to its holder, and does nothing if there is no holder. Any other whoI value sends no
        /// request.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            this.Cursor = Cursors.WaitCursor;
            if (whoI == whoIam.nonSpecific)
            {
                this.mainForm.DisplayContext(key);
            }
            else if (whoI == whoIam.partOfCustomView
                || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                CustomViewHolderControl customHolder = this.customHolder;
                if (customHolder != null)
                {
                    customHolder.DoLocalRequest(this, key, true, false, false, false);
                }
            }            
            this.Cursor = Cursors.Default;
        }        
        #region BaseDateIntervalRelated staff
        /// <summary>
        /// Prefills the picker with baseDate inside minDate to maxDate. On OK it keeps only the
        /// date part and redraws with layout suspended; Cancel changes nothing.
        /// </summary>
        public void setBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            commonGUI.SetBaseDate setBaseDate = new commonGUI.SetBaseDate();
            setBaseDate.dateTimePickerFrom.Value = baseDate;
            setBaseDate.dateTimePickerFrom.MinDate = minDate;
            setBaseDate.dateTimePickerFrom.MaxDate = maxDate;
            if (setBaseDate.ShowDialog() == DialogResult.OK)
            {
                baseDate = setBaseDate.dateTimePickerFrom.Value.Date;
                topChart.SuspendLayout();
                DoDisplay();
                topChart.ResumeLayout(true);
            }
        }
        /// <summary>
        /// The frequency comes from context.HistoryPeriod as it stands at the moment of the call.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
        }
        /// <summary>
        /// Handles a history-period menu item whose Tag holds the period code. The check mark moves
        /// to the clicked item first, so every sibling must be a ToolStripMenuItem for the cast.
        /// The tag sets HistoryPeriod and a base date counted back from now. After that, frequency
        /// is recomputed, the context is saved and broadcast to all contexts, and the chart
        /// redraws. The custom choice opens a from/to dialog instead, and cancelling it returns
        /// after the check mark has moved but before anything is saved.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            DateTime previousEndDate;
            DateTime previousBaseDate;
            DateTime currentDate = DateTime.Now;
            if (item != null)
            {
                //Uncheck privious check mark
                for (int i = 0; i < item.Owner.Items.Count; i++)
                {
                    ((ToolStripMenuItem)item.Owner.Items[i]).Checked = false;
                }
                item.Checked = true;
                previousEndDate = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MaxXValue);
                if ((string)item.Tag != ConstantsHolder.custom)
                {
                    // A custom tag is not written here, because HistoryPeriod for it is built from
                    // the dialog dates below.
                    context.HistoryPeriod = (string)item.Tag;
                }

                previousBaseDate = ConstantsHolder.standardMinimumDate;
                switch ((string)item.Tag)
                {
                    case ConstantsHolder.month1:
                        previousBaseDate = currentDate.AddMonths(-1);
                        break;
                    case ConstantsHolder.month3:
                        previousBaseDate = currentDate.AddMonths(-3);
                        break;
                    case ConstantsHolder.month6:
                        previousBaseDate = currentDate.AddMonths(-6);
                        break;
                    case ConstantsHolder.year1:
                        previousBaseDate = currentDate.AddYears(-1);
                        break;
                    case ConstantsHolder.year2:
                        previousBaseDate = currentDate.AddYears(-2);
                        break;
                    case ConstantsHolder.year3:
                        previousBaseDate = currentDate.AddYears(-3);
                        break;
                    case ConstantsHolder.year5:
                        previousBaseDate = currentDate.AddYears(-5);
                        break;
                    case ConstantsHolder.year10:
                        previousBaseDate = currentDate.AddYears(-10);
                        break;
                    case ConstantsHolder.year15:
                        previousBaseDate = currentDate.AddYears(-15);
                        break;
                    case ConstantsHolder.year20:
                        previousBaseDate = currentDate.AddYears(-20);
                        break;
                    case ConstantsHolder.year25:
                        previousBaseDate = currentDate.AddYears(-25);
                        break;
                    case ConstantsHolder.year30:
                        previousBaseDate = currentDate.AddYears(-30);
                        break;
                    // "max" reaches back to the custom minimum date, the same lower bound the
                    // custom dialog enforces.
                    case ConstantsHolder.max:
                        previousBaseDate = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    case ConstantsHolder.custom:
                        commonGUI.SetBaseDate setBaseDate = new commonGUI.SetBaseDate();
                        setBaseDate.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                        setBaseDate.dateTimePickerFrom.MaxDate = maxDate;
                        setBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;

                        setBaseDate.dateTimePickerTo.Value = endDate;
                        setBaseDate.dateTimePickerTo.MaxDate = DateTime.Today;
                        setBaseDate.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);
                        
                        //restore exist value
                        CommonFunctions.RestoreCustomHistoryInterval(setBaseDate, context);

                        if (setBaseDate.ShowDialog() == DialogResult.OK)
                        {
                            previousBaseDate = setBaseDate.dateTimePickerFrom.Value.Date;
                            endDate = setBaseDate.dateTimePickerTo.Value.Date;

                            //Set alse ratio setding
                            TimeSpan differenceBetweenDate = (DateTime.Now - previousBaseDate);
                            SetSetingsByDaysIntervalFrequency((int)differenceBetweenDate.TotalDays);
                            // Stored as "from;to" in MM/dd/yyyy with InvariantCulture, so the
                            // slashes hold under any locale. An end date before today is written
                            // as a date, for example "03/15/2015;06/30/2020". An end of today or
                            // later is written as ConstantsHolder.endDate, which marks an open end
                            // and leaves customEndDate false.
                            context.HistoryPeriod = previousBaseDate.ToString(@"MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)
                                + ";" + (DateTime.Compare(DateTime.Today, endDate) > 0 ? endDate.ToString(@"MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : ConstantsHolder.endDate);
                            // Kept apart from HistoryPeriod, which later non-custom choices
                            // overwrite, so the custom interval can still be restored into the
                            // dialog.
                            context.SaveCustomHistoryInterval = String.Copy(context.HistoryPeriod);
                            customEndDate = (context.HistoryPeriod.Contains(ConstantsHolder.endDate) == false);
                        }
                        else
                        {
                            return;
                        }
                        break;
                    default:
                        // An unknown tag falls back to ten years back. The day is clamped to that
                        // month's length, so Feb 29 becomes Feb 28 when the year ten back is not a
                        // leap year.
                        context.HistoryPeriod = "YEAR10";
                        previousBaseDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month,
                            DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10,
                            DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10,
                            DateTime.Now.Month));
                        break;
                }
                frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
                context.Save();
                mainForm.executeManager.UpdateAllContextByCurrent(context);
                
                baseDate = previousBaseDate;
                // A plain period code with no ";", or a custom interval ending in the open-end
                // marker, runs up to today. Only an explicit custom end date keeps the endDate set
                // by the dialog.
                if ((context.HistoryPeriod.Contains(";") == false
                    || context.HistoryPeriod.Contains(";" + ConstantsHolder.endDate))
                    )
                {
                    endDate = DateTime.Today;
                    customEndDate = false;
                }

                line15.Active = false;
                topChart.SuspendLayout();
                DoDisplay();
                topChart.ResumeLayout(true);
            }
        }
        /// <summary>
        /// These frequency handlers only set the field; the chart changes on the next redraw.
        /// </summary>
        public void dailyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            frequency = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
        }
        public void weellyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            frequency = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly;
        }
        public void monthlyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            frequency = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
        }
        #endregion
        /// <summary>
        /// Moves this chart's cursor to an X value from another chart. The call is skipped when
        /// this chart started the update, which stops the echo. The Change handler is detached
        /// while the cursor is set, so these assignments do not re-enter it; it is then called once
        /// by hand and reattached. Y goes to the middle of the left axis, or of the right axis if
        /// the left is hidden; for example, 0 to 200 gives 100. If neither axis is visible, Y is
        /// left alone. e.x is recomputed in this chart's pixels before the handler reads it.
        /// </summary>
        public override void CursorChange(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            if (itIsInitiatorOfUpdateCursor)
            {
                return;
            }

            cursorTool1.Change -= new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);

            //Get the X Axis location of the mouse:
            cursorTool1.XValue = e.XValue;
            // Get the middle of the Left or Right Axis
            double YValue = Double.NaN;
            if (topChart.Axes.Left.Visible)
            {
                YValue = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2;
            }
            else
            {
                if (topChart.Axes.Right.Visible)
                {
                    YValue = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2;
                }                
            }
            if (Double.IsNaN(YValue) == false)
            {
                cursorTool1.YValue = YValue;
            }
            e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);

            //Generate the custom MouseCursor and invalidate
            cursorTool1.Invalidate();
            cursorTool1_Change(sender, e);
            cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
        }             
        /// <summary>
        /// Sets the flag to the opposite of value because the toggle below flips it back. For
        /// example, value true becomes false, and the toggle then turns display on and shows "Hide
        /// Data".
        /// </summary>
        public override void SetDisplayData(bool value, BaseControls.BaseHolderControl holder)
        {            
            if (itIsInitiatorOfUpdateDataIsDisplayed)
            {
                return;
            }
            this.dataIsDisplayed = !value;
            displayDataToolStripMenuItem_Clicked(null, null);
        }
        /// <summary>
        /// Toggles value display. Turning it off resets the menu text and cursor line, repaints the
        /// two areas the cursor last covered, clears those rectangles, and restores the plain
        /// series titles. Turning it on only arms the cursor; titles change on the next cursor
        /// move.
        /// </summary>
        public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            if (dataIsDisplayed == true)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                colorLineCursor.Active = dataIsDisplayed;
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
                displayDataToolStripMenuItem.Text = "Hide Data";
                dataIsDisplayed = true;
                colorLineCursor.Active = dataIsDisplayed;
            }
        }
        /// <param name="xvalue">
        /// mouse x position
        /// </param>
        public int GetIndex(Steema.TeeChart.Styles.ValueList XValues, double xvalue)
        {
            int index = -1;
            int i = 0;
            for (i = 0; i < XValues.Count; i++)
            {
                //This value of index the closest index to xvalue
                if (xvalue <= XValues[i]) 
                {
                    if (i == 0)
                    {
                        index = i;
                        break;
                    }
                    else
                    {
                        double difference = XValues[i] - XValues[i - 1];
                        if (xvalue <= XValues[i-1] + difference/2)
                        {
                            index = i - 1;
                            break;                            
                        }
                        else
                        {
                            index = i;
                            break;
                        }
                    }
                }
            }
            if (index == -1 && XValues.Count > 0)
            {
                index = XValues.Count -1;
            }
            return index;
        }
        /// <summary>
        /// Values are written only while data display is on; otherwise cursor moves only move the
        /// line.
        /// </summary>
        private void cursorTool1_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            if (dataIsDisplayed)
            {
                DisplayData(e.XValue);
            }
        }
        /// <summary>
        /// Writes "name: value date" into each main series title, which the legend shows because
        /// its style is Series. For a line, the value counts as a percent when the label format of
        /// its axis contains "%", using the right axis for Right or Both and the left for Left. A
        /// matching consensus series, with "MainConsensus" in place of "Main" in the key, overrides
        /// the title only when its nearest index is above zero. Candle values are never shown as
        /// percent. Other series types keep their titles.
        /// </summary>
        protected override void DisplayData(double XValue)
        {
            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> item in dictOfMainSeries)
            {
                string name = null;
                int index = -1;         // Current variable index according to scrollbar position.
                int consestIndex = -1;  // Current consensus index according to scrollbar position.
                bool axesIsPercent = true;  // is value in percent
                if (item.Value is Steema.TeeChart.Styles.Line)
                {
                    Steema.TeeChart.Styles.Line serie = (Steema.TeeChart.Styles.Line)item.Value as Steema.TeeChart.Styles.Line;
                    //Left
                    if (serie.VertAxis == Steema.TeeChart.Styles.VerticalAxis.Both || serie.VertAxis == Steema.TeeChart.Styles.VerticalAxis.Right)
                    {
                        axesIsPercent = topChart.Axes.Right.Labels.ValueFormat.IndexOf("%") != -1;                                                
                    }
                    else if (serie.VertAxis == Steema.TeeChart.Styles.VerticalAxis.Left)
                    {
                        axesIsPercent = topChart.Axes.Left.Labels.ValueFormat.IndexOf("%") != -1;
                    }

                    name = GetBaseName(item.Key);
                    index = GetIndex(serie.XValues, XValue);                 
                    string cellTypeMainConsensus = item.Key.Replace("Main", "MainConsensus");
                    Steema.TeeChart.Styles.Series consestSeries = null;
                    if (index > -1)
                    {
                        serie.Title = name + ": " + FormatValueByState(serie.ValueMarkText(index), axesIsPercent)
                            + " " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(serie.XValues[index])).ToString("MM/dd/yy");
                    }
                    if (dictOfMainConsensusSeries.TryGetValue(cellTypeMainConsensus, out consestSeries))
                    {
                        consestIndex = GetIndex(consestSeries.XValues, XValue);
                    }
                    if (consestIndex > 0)
                    {
                        serie.Title = name + ": " + FormatValueByState(consestSeries.ValueMarkText(consestIndex), axesIsPercent)
                            + " " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(consestSeries.XValues[consestIndex])).ToString("MM/dd/yy");
                    }
                }
                else if (item.Value is Steema.TeeChart.Styles.Candle)
                {
                    Steema.TeeChart.Styles.Candle serie = (Steema.TeeChart.Styles.Candle)item.Value as Steema.TeeChart.Styles.Candle;
                    name = GetBaseName(item.Key);
                    index = GetIndex(serie.XValues, XValue);                    
                    if (index > -1)
                    {
                        serie.Title = name + ": " + FormatValueByState(serie.ValueMarkText(index), false)
                            + " " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(serie.XValues[index])).ToString("MM/dd/yy");
                    }
                }                
            }
        }
        /// <summary>
        /// The text is parsed with the current culture. Under any non-linear scale, the common and
        /// standard deltas added before plotting are subtracted first. A percent axis shows value ×
        /// 100 with up to two decimals, so 0.1234 gives "12.34%". Under log with
        /// commonDeltaPanelOne 2 and standardDelta 1, a stored 3.05 gives 0.05, or "5%".
        /// </summary>
        private string FormatValueByState(string value, bool axesIsPercent)
        {
            double val = Convert.ToDouble(value);
            if (GetScale() != TypeOfScale.isLinear)
            {
                val -= (commonDeltaPanelOne + standardDelta);
            }
            if (axesIsPercent == true)
            {
                return string.Format("{0}%", ((val * 100).ToString("#0.##")));
            }
            return (val).ToString("#0.##");
        }
        /// <summary>
        /// Reverses CalculateCommonDeltaAndShiftAllUp using the current commonDeltaPanelOne, so it
        /// must run before that field changes. The field is zeroed afterwards. Every series in both
        /// dictionaries is cast to Line, so a candle here throws.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> item in dictOfMainSeries)
            {
                Steema.TeeChart.Styles.Line serie = (Steema.TeeChart.Styles.Line)item.Value;
                UpdateLineByDelta(serie, -commonDeltaPanelOne, -standardDelta);
            }
            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> itemConsest in dictOfMainConsensusSeries)
            {
                Steema.TeeChart.Styles.Line serie = (Steema.TeeChart.Styles.Line)itemConsest.Value;
                UpdateLineByDelta(serie, -commonDeltaPanelOne, -standardDelta);
            }
            commonDeltaPanelOne = 0;
        }
        /// <summary>
        /// The common delta is the largest CalculateDeltaFromLine result over all main and
        /// consensus series. The running maximum starts at 0, so it is never negative. For example,
        /// deltas of 0.3 and 1.2 give 1.2. Every line is then shifted by that one value plus
        /// standardDelta, which keeps the lines' relative positions. FormatValueByState subtracts
        /// the same sum.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            double currentDelta = 0;
            double maxDelta = 0;            
            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> item in dictOfMainSeries)
            {
                Steema.TeeChart.Styles.Line serie = (Steema.TeeChart.Styles.Line)item.Value;
                currentDelta = CalculateDeltaFromLine(serie);
                maxDelta = Math.Max(currentDelta, maxDelta);
            }
            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> itemConsest in dictOfMainConsensusSeries)
            {
                Steema.TeeChart.Styles.Line serie = (Steema.TeeChart.Styles.Line)itemConsest.Value;
                currentDelta = CalculateDeltaFromLine(serie);
                maxDelta = Math.Max(currentDelta, maxDelta);
            }            
            commonDeltaPanelOne = maxDelta;

            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> item in dictOfMainSeries)
            {
                Steema.TeeChart.Styles.Line serie = (Steema.TeeChart.Styles.Line)item.Value;
                UpdateLineByDelta(serie, commonDeltaPanelOne, standardDelta);
            }
            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> itemConsest in dictOfMainConsensusSeries)
            {
                Steema.TeeChart.Styles.Line serie = (Steema.TeeChart.Styles.Line)itemConsest.Value;
                UpdateLineByDelta(serie, commonDeltaPanelOne, standardDelta);
            }            
        }
        /// <summary>
        /// Switches between linear and natural-log scale. The menu text then names the scale the
        /// next click will choose.
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GetScale() == TypeOfScale.isLinear)
            {
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                scaleToolStripMenuItem.Text = "Log Scale";
            }            
        }
    }
}
