/*
 * Runs the interval-change overlay on the top chart and refreshes the indicator series titles.
 * InitIntervalChangeView takes the main-series key from a tagged menu item or from the remembered
 * currentIntervalMainKey, and places two colour lines over that series' X range. It then calls
 * PrepareIntervalPriceData, which loads close, open, high, low, volume and comparison responses
 * into the shared req* fields and builds tblIntervalRelative, before it titles and shows the
 * panel. ClearIntervalChange and ClearInterval undo this state. The mouse handlers on the title
 * label and the spread share dragingPanel and the cursor points so the panel can be dragged inside
 * topPanel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.CustomChart
{
    public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Acts only when the sender is a RadioButton that is now checked, so unchecking or a
        /// non-radio sender does nothing. The selection is forwarded only while
        /// choiseTimeSeriesButton is enabled, so the radio button cannot run that action while its
        /// button is disabled.
        /// </summary>
        private void timeSeriesRadioButton_Click(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton == null || !radioButton.Checked)
            {
                return;
            }
            if (choiseTimeSeriesButton.Enabled)
            {
                choiseTimeSeriesButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Before the chart's context menu can open, this resets its opacity and drop shadow and
        /// makes every item visible again, so items hidden by other code reappear on each press.
        /// </summary>
        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            contextMenuStripChart.Opacity = 100d;
            contextMenuStripChart.DropShadowEnabled = false;
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                contextMenuStripChart.Items[i].Visible = true;
            }
        }

        /// <summary>
        /// Sets each main series title back to the base name from GetBaseName. Then, for whichever
        /// indicator series are active (line9/line10 for the first indicator, line12/line13 for the
        /// second), it rebuilds their titles from the indicator type and its parameters. The
        /// parameters are cast to int, so a value of 14 gives "RSI 14", and any fraction is dropped
        /// by truncation. indNone, and any type without a case, leave the title as it is.
        /// </summary>
        protected override void RestoreSeriesTitles()
        {
            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> pair in dictOfMainSeries)
            {
                string baseName = GetBaseName(pair.Key);
                pair.Value.Title = baseName;
            }
            // The cast to the library Series type is used only to read Active, and the indicator
            // title is rebuilt only when line9 is shown.
            if (((Steema.TeeChart.Styles.Series)line9).Active)
            {
                ContextBase.IndicatorType state = firstIndState;
                switch (state)
                {
                    case (ContextBase.IndicatorType.indNone):
                        break;
                    case (ContextBase.IndicatorType.indRSI):
                        line9.Title = string.Format("RSI {0}", (int)firstIndPrm1.Value);
                        break;
                    // MACD shows three parameters on line9. Its companion line10 gets a fixed
                    // signal title and is renamed only when it is active.
                    case (ContextBase.IndicatorType.indMACD):
                        line9.Title = string.Format("MACD {0},{1}, {2}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value);
                        if (((Steema.TeeChart.Styles.Series)line10).Active)
                        {
                            line10.Title = "MACD Signal";
                        }
                        break;
                    case (ContextBase.IndicatorType.indPPO):
                        line9.Title = string.Format("PPO {0},{1},{2}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value);
                        break;
                    case (ContextBase.IndicatorType.indCCI):
                        line9.Title = string.Format("CCI {0}", (int)firstIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indROC:
                        line9.Title = string.Format("ROC {0}", (int)firstIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indULTOSC:
                        line9.Title = string.Format("ULTOSC {0},{1},{2}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value);
                        break;
                    case ContextBase.IndicatorType.indTRIX:
                        line9.Title = string.Format("TRIX {0}", (int)firstIndPrm1.Value);
                        break;
                    // Two-line indicators (STOCHF, AROON) put the first parameter on line9 and the
                    // second on line10.
                    case (ContextBase.IndicatorType.indSTOCHF):
                        line9.Title = string.Format("Fast-K {0}", (int)firstIndPrm1.Value);
                        if (((Steema.TeeChart.Styles.Series)line10).Active)
                        {
                            line10.Title = string.Format("Fast-D {0}", (int)firstIndPrm2.Value);
                        }
                        break;
                    case (ContextBase.IndicatorType.indAROON):
                        line9.Title = string.Format("AROON Down {0}", (int)firstIndPrm1.Value);
                        if (((Steema.TeeChart.Styles.Series)line10).Active)
                        {
                            line10.Title = string.Format("AROON Up {0}", (int)firstIndPrm2.Value);
                        }
                        break;
                    case (ContextBase.IndicatorType.indAROONOSC):
                        line9.Title = string.Format("AROONOSC {0}", (int)firstIndPrm1.Value);
                        break;
                    case (ContextBase.IndicatorType.indWilliamsR):
                        line9.Title = string.Format("Williams %R {0}", (int)firstIndPrm1.Value);
                        break;
                    case (ContextBase.IndicatorType.indPMI):
                        line9.Title = string.Format("PMI {0} : {1}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value);
                        break;
                }
            }
            // Mirrors the first-indicator switch for the second indicator's series, line12 and
            // line13, using the secondIndPrm values.
            if (((Steema.TeeChart.Styles.Series)line12).Active)
            {
                switch (secondIndState)
                {
                    case (ContextBase.IndicatorType.indNone):
                        break;
                    case (ContextBase.IndicatorType.indRSI):
                        line12.Title = string.Format("RSI {0}", (int)secondIndPrm1.Value);
                        break;
                    case (ContextBase.IndicatorType.indMACD):
                        line12.Title = string.Format("MACD {0},{1},{2}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value);
                        if (((Steema.TeeChart.Styles.Series)line13).Active)
                        {
                            line13.Title = "MACD Signal";
                        }
                        break;
                    case ContextBase.IndicatorType.indPPO:
                        line12.Title = string.Format("PPO {0},{1},{2}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value);
                        break;
                    case ContextBase.IndicatorType.indCCI:
                        line12.Title = string.Format("CCI {0}", (int)secondIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indROC:
                        line12.Title = string.Format("ROC {0}", (int)secondIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indULTOSC:
                        line12.Title = string.Format("ULTOSC {0},{1},{2}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value);
                        break;
                    case ContextBase.IndicatorType.indTRIX:
                        line12.Title = string.Format("TRIX {0}", (int)secondIndPrm1.Value);
                        break;
                    case (ContextBase.IndicatorType.indSTOCHF):
                        line12.Title = string.Format("Fast-K {0}", (int)secondIndPrm1.Value);
                        if (((Steema.TeeChart.Styles.Series)line13).Active)
                        {
                            line13.Title = string.Format("Fast-D {0}", (int)secondIndPrm2.Value);
                        }
                        break;
                    case (ContextBase.IndicatorType.indAROON):
                        line12.Title = string.Format("AROON Down{0}", (int)secondIndPrm1.Value);
                        if (((Steema.TeeChart.Styles.Series)line13).Active)
                        {
                            line13.Title = string.Format("AROON Up {0}", (int)secondIndPrm2.Value);
                        }
                        break;
                    case (ContextBase.IndicatorType.indAROONOSC):
                        line12.Title = string.Format("AROONOSC {0}", (int)secondIndPrm1.Value);
                        break;
                    case (ContextBase.IndicatorType.indWilliamsR):
                        line12.Title = string.Format("Williams %R {0}", (int)secondIndPrm1.Value);
                        break;
                    case (ContextBase.IndicatorType.indPMI):
                        line12.Title = string.Format("PMI {0} : {1}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Hides the lines and the panel, restores the cursor and nulls every cached response array
        /// so the next display fetches them again. currentIntervalMainKey is kept, so calling
        /// InitIntervalChangeView without a menu item can reopen the same series.
        /// </summary>
        protected override void ClearIntervalChange()
        {
            intervalChangeIsDisplayed = false;
            colorLineRight.Active = false;
            colorLineLeft.Active = false;
            topChart.Cursor = Cursors.Default;
            this.panelIntervalChange.Visible = false;
            this.panelIntervalChange.SendToBack();
            reqDateClose = null;
            reqValueClose = null;
            reqPriceOpenValue = null;
            reqPriceHighValue = null;
            reqPriceLowValue = null;
            reqDateValueCloseSP500 = null;
            reqValueCloseSP500 = null;
            reqVolumeValue = null;
            reqVolumeDate = null;
        }

        /// <summary>
        /// Shows the interval panel for a main series key. A tagged menu item takes priority and
        /// becomes the remembered key; otherwise the remembered key is reused. With neither,
        /// nothing is shown.
        /// </summary>
        protected override void InitIntervalChangeView(object sender, EventArgs e)
        {
            try
            {
                string keyMain = null;
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                // && binds tighter than ||, so this reads as (menu item with a Tag) OR (a
                // remembered key).
                if (menuItem != null && menuItem.Tag != null || currentIntervalMainKey != null)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (menuItem != null && menuItem.Tag != null)
                    {
                        ClearCheckedMarks();
                        menuItem.Checked = true;
                        keyMain = (string)menuItem.Tag;
                        currentIntervalMainKey = keyMain;
                    }
                    else
                    {
                        keyMain = currentIntervalMainKey;
                    }
                    // Puts the right line at the series' maximum X and the left line at the
                    // midpoint. For example, MinX 100 and MaxX 300 give a left line at 200 and a
                    // right line at 300, so the default interval is the second half of the range.
                    // If the key is absent, the lines keep their previous values.
                    if (dictOfMainSeries.ContainsKey(keyMain))
                    {
                        double lineValue = dictOfMainSeries[keyMain].MaxXValue();
                        colorLineRight.Value = lineValue;
                        lineValue = dictOfMainSeries[keyMain].MinXValue() + (dictOfMainSeries[keyMain].MaxXValue() - dictOfMainSeries[keyMain].MinXValue()) / 2d;
                        colorLineLeft.Value = lineValue;
                    }
                    colorLineRight.Active = true;
                    colorLineLeft.Active = true;
                    // Centres the panel horizontally and aligns its bottom edge with the bottom of
                    // the chart. This gives the same position the resize handler uses.
                    this.panelIntervalChange.Left = topChart.Width / 2 - this.panelIntervalChange.Width / 2;
                    this.panelIntervalChange.Top = topChart.Height - this.panelIntervalChange.Height;
                    // The price and relative data must be prepared before FillIntervalChangeTable
                    // runs below, because that method works from the fields filled here.
                    PrepareIntervalPriceData(keyMain);
                    string ticker = null;
                    // The ticker is the title text before the first space, so "ABC Close" gives
                    // "ABC". A title without a space is used whole.
                    int spaceIndex = dictOfMainSeries[keyMain].Title.IndexOf(' ');
                    if (spaceIndex != -1)
                    {
                        ticker = dictOfMainSeries[keyMain].Title.Substring(0, spaceIndex);
                    }
                    else
                    {
                        ticker = dictOfMainSeries[keyMain].Title;
                    }
                    // Looks up a company name first, then an ETF name. If both are empty, the
                    // label shows only the ticker; otherwise it shows "Name (TICKER)".
                    string companyName = CommonFunctions.GetCompanyName(ticker, false);
                    if (companyName == string.Empty)
                    {
                        companyName = CommonFunctions.GetEtfName(ticker);
                    }
                    if (companyName == string.Empty)
                    {
                        this.labelTitle.Text = ticker;
                    }
                    else
                    {
                        this.labelTitle.Text = string.Format("{0} ({1})", companyName, ticker);
                    }
                    this.panelIntervalChange.BringToFront();
                    this.panelIntervalChange.Visible = true;
                    FillIntervalChangeTable();
                    intervalChangeIsDisplayed = true;
                }
            }
            finally
            {
                // Runs even when nothing was shown or an exception escaped, so the wait cursor
                // never stays on.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Re-centres the panel on every resize, which drops any position the user set by dragging.
        /// </summary>
        private void CustomChartEmbededHolder_Resize(object sender, EventArgs e)
        {
            this.panelIntervalChange.Left = topChart.Width / 2 - this.panelIntervalChange.Width / 2;
            this.panelIntervalChange.Top = topChart.Height - this.panelIntervalChange.Height;
        }

        /// <summary>
        /// Starts a drag from the spread. The mouse point is converted from spread coordinates,
        /// through screen coordinates, into topPanel client coordinates, so all drag points share
        /// one coordinate space. The panel's origin is saved as the base for the offset.
        /// </summary>
        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            dragingPanel = true;
            cursorPositionStart = this.topPanel.PointToClient(fpSpread1.PointToScreen(new Point(e.X, e.Y)));
            dragPositionStart = new Point(panelIntervalChange.Left, panelIntervalChange.Top);
        }

        private void fpSpread1_MouseUp(object sender, MouseEventArgs e)
        {
            dragingPanel = false;
        }

        /// <summary>
        /// Same as the spread's mouse-down handler, but converts the point from the title label's
        /// coordinates.
        /// </summary>
        private void labelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            dragingPanel = true;
            cursorPositionStart = this.topPanel.PointToClient(this.labelTitle.PointToScreen(new Point(e.X, e.Y)));
            dragPositionStart = new Point(panelIntervalChange.Left, panelIntervalChange.Top);
        }

        private void labelTitle_MouseUp(object sender, MouseEventArgs e)
        {
            dragingPanel = false;
        }

        /// <summary>
        /// While dragging, records the current cursor point in topPanel coordinates and moves the
        /// panel.
        /// </summary>
        private void labelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragingPanel)
            {
                cursorPositionEnd = this.topPanel.PointToClient(this.labelTitle.PointToScreen(new Point(e.X, e.Y)));
                SetPanelIntervalOnPosition();
            }
        }

        /// <summary>
        /// Sets the new position to the saved origin plus the cursor offset. Left is clamped only
        /// at 0. Top is clamped between 0 and topPanel.Height minus the panel height. Example:
        /// origin (50,40), start cursor (100,100) and end cursor (70,20) give left 20 and top -40,
        /// which is clamped to 0.
        /// </summary>
        private void SetPanelIntervalOnPosition()
        {
            // Layout is suspended while both coordinates change and resumed with a layout pass
            // once both are set.
            this.panelIntervalChange.SuspendLayout();
            int left = dragPositionStart.X + cursorPositionEnd.X - cursorPositionStart.X;
            if (left > 0)
            {
                this.panelIntervalChange.Left = left;
            }
            else
            {
                this.panelIntervalChange.Left = 0;
            }
            int top = dragPositionStart.Y + cursorPositionEnd.Y - cursorPositionStart.Y;
            if (top < this.topPanel.Height - this.panelIntervalChange.Height)
            {
                if (top > 0)
                {
                    this.panelIntervalChange.Top = top;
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
            this.panelIntervalChange.ResumeLayout(true);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearInterval();
        }

        /// <summary>
        /// Unchecks the menu marks and forgets the remembered key before hiding the panel. A later
        /// call without a tagged menu item will then show nothing.
        /// </summary>
        private void ClearInterval()
        {
            ClearCheckedMarks();
            currentIntervalMainKey = null;
            ClearIntervalChange();
        }

        /// <summary>
        /// Every drop-down entry is cast to ToolStripMenuItem. An entry of another ToolStripItem
        /// type, such as a separator, would throw InvalidCastException here.
        /// </summary>
        protected override void ClearCheckedMarks()
        {
            for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
            {
                ((ToolStripMenuItem)displayIntervalChangeToolStripMenuItem.DropDownItems[i]).Checked = false;
            }
        }

        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragingPanel)
            {
                cursorPositionEnd = this.topPanel.PointToClient(fpSpread1.PointToScreen(new Point(e.X, e.Y)));
                SetPanelIntervalOnPosition();
            }
        }

        /// <summary>
        /// Hides the base member with new. The manager key is actDescr.initStateKey followed by
        /// keyMain with "Main" removed, so key "Main2" with initStateKey "Q" gives "Q2". A key
        /// missing from either dictionary throws KeyNotFoundException before the try block.
        /// </summary>
        private new void PrepareIntervalPriceData(string keyMain)
        {
            ActionDescription actDescr = dictOfMainActionDescription[keyMain];
            string managerKey = actDescr.initStateKey;
            string fullManagerKey = managerKey + keyMain.Replace("Main", "");
            // All clears for the main, comparison (cmpFakeCell), open, high, low and volume data
            // run against baseDate before any response is read from the same manager. Volume is
            // cleared against both baseDate and endDate.
            dictOfRequestManagers[fullManagerKey].ClearDataByBaseDate(baseDate, keyMain, keyMain, "tkrFakeCell");
            dictOfRequestManagers[fullManagerKey].ClearDataByBaseDate(baseDate, keyMain, keyMain, "cmpFakeCell");
            dictOfRequestManagers[fullManagerKey].ClearDataByBaseDate(baseDate, "PriceOpen", "PriceOpen", "tkrFakeCell");
            dictOfRequestManagers[fullManagerKey].ClearDataByBaseDate(baseDate, "PriceHigh", "PriceHigh", "tkrFakeCell");
            dictOfRequestManagers[fullManagerKey].ClearDataByBaseDate(baseDate, "PriceLow", "PriceLow", "tkrFakeCell");
            dictOfRequestManagers[fullManagerKey].ClearDataByMinMaxDate(baseDate, endDate, "Volume", "Volume", "tkrFakeCell");
            // Response arrays ending in "D" are stored as dates and those ending in "V" as values.
            // Both kinds are read from the row's "value" column below.
            reqDateClose = dictOfRequestManagers[fullManagerKey].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
            reqValueClose = dictOfRequestManagers[fullManagerKey].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
            reqPriceOpenValue = dictOfRequestManagers[fullManagerKey].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
            reqPriceHighValue = dictOfRequestManagers[fullManagerKey].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
            reqPriceLowValue = dictOfRequestManagers[fullManagerKey].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");
            reqDateValueCloseSP500 = dictOfRequestManagers[fullManagerKey].GetResponseByKey(keyMain, keyMain, null, "cmpFakeCell", "D");
            reqValueCloseSP500 = dictOfRequestManagers[fullManagerKey].GetResponseByKey(keyMain, keyMain, null, "cmpFakeCell", "V");
            reqVolumeValue = dictOfRequestManagers[fullManagerKey].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "V");
            reqVolumeDate = dictOfRequestManagers[fullManagerKey].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "D");
            try
            {
                int startIndex1 = 0;
                int startIndex2 = 0;
                int endIndex1 = 0;
                int endIndex2 = 0;
                tblIntervalRelative = null;
                // The table is built only when close dates, close values and comparison dates are
                // non-empty. reqValueClose is not null-checked here. In every other case
                // tblIntervalRelative stays null and the method returns.
                if (reqDateClose != null && reqDateClose.Length != 0 && reqValueClose.Length != 0 && reqDateValueCloseSP500 != null && reqDateValueCloseSP500.Length != 0)
                {
                    // The start and end indexes come back through ref. Only close rows from
                    // startIndex2 to endIndex2 are used, and the comparison search starts at
                    // startIndex1.
                    CommonFunctions.GetStartPeriods(reqDateClose, reqDateValueCloseSP500, ref startIndex1, ref startIndex2);
                    CommonFunctions.GetEndPeriods(reqDateClose, reqDateValueCloseSP500, ref endIndex1, ref endIndex2);
                    if (reqDateClose.Length != 0)
                    {
                        // DataTable.Clone copies only the schema, so the table starts empty and
                        // has the same "value" and "dateOfValue" columns as the response rows.
                        tblIntervalRelative = reqDateClose[0].Table.Clone();
                    }
                }
                if (tblIntervalRelative == null)
                {
                    return;
                }
                int count = reqDateClose.Length;
                string valueSP500 = null;
                string valueClose = null;
                int indexSP500 = startIndex1;
                int lastIndexSP500 = startIndex1 - 1;
                string date = null;
                for (int i = 0; i < count; i++)
                {
                    if (i >= startIndex2 && i <= endIndex2 && reqValueClose[i] != null)
                    {
                        date = (string)reqDateClose[i]["value"];
                        // The first matching row searches the comparison dates from startIndex1.
                        // After that, each search resumes just past the last index that matched,
                        // so the scan only moves forward. A result of -1 does not advance
                        // lastIndexSP500.
                        if (indexSP500 == startIndex1)
                        {
                            indexSP500 = CommonFunctions.GetIndexForCalculateRelativeFast(date, reqDateValueCloseSP500, startIndex1);
                        }
                        else
                        {
                            if (indexSP500 != -1)
                            {
                                lastIndexSP500 = indexSP500;
                            }
                            indexSP500 = CommonFunctions.GetIndexForCalculateRelativeFast(date, reqDateValueCloseSP500, lastIndexSP500 + 1);
                        }
                        // Close dates with no comparison match are skipped. Otherwise a row starts
                        // as "N/A" and CalculateRelativeValue fills it from the comparison value
                        // and the close value.
                        if (indexSP500 != -1)
                        {
                            DataRow row = tblIntervalRelative.NewRow();
                            row["value"] = "N/A";
                            row["dateOfValue"] = date;
                            tblIntervalRelative.Rows.Add(row);
                            valueClose = (string)reqValueClose[i]["value"];
                            valueSP500 = (string)reqValueCloseSP500[indexSP500]["value"];
                            CommonFunctions.CalculateRelativeValue(valueSP500, valueClose, row, null);
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                // Any failure is shown in a message box and swallowed, which can leave
                // tblIntervalRelative partly filled.
                MessageBox.Show(eX.ToString());
            }
        }

        /// <summary>
        /// Uses the same key derivation as PrepareIntervalPriceData. The daily fields are filled
        /// from the daily manager when one exists for the key, otherwise they are nulled. Each
        /// daily value array is passed to ClearPriceData with true before use.
        /// </summary>
        private new void PreparePriceDataForTecnicalIndicatorsAndOverlays(string keyMain)
        {
            ActionDescription actDescr = dictOfMainActionDescription[keyMain];
            string managerKey = actDescr.initStateKey;
            string fullDPManagerKey = managerKey + keyMain.Replace("Main", "");
            if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(fullDPManagerKey))
            {
                reqDailyPriceCloseDate = dictOfRequestManagersDPforTchIndAndOvr[fullDPManagerKey].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
                reqDailyPriceCloseValue = dictOfRequestManagersDPforTchIndAndOvr[fullDPManagerKey].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
                reqDailyPriceOpenValue = dictOfRequestManagersDPforTchIndAndOvr[fullDPManagerKey].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
                reqDailyPriceHighValue = dictOfRequestManagersDPforTchIndAndOvr[fullDPManagerKey].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
                reqDailyPriceHighDate = dictOfRequestManagersDPforTchIndAndOvr[fullDPManagerKey].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "D");
                reqDailyPriceLowValue = dictOfRequestManagersDPforTchIndAndOvr[fullDPManagerKey].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");
                ClearPriceData(reqDailyPriceCloseValue, true);
                ClearPriceData(reqDailyPriceOpenValue, true);
                ClearPriceData(reqDailyPriceHighValue, true);
                ClearPriceData(reqDailyPriceLowValue, true);
            }
            else
            {
                reqDailyPriceCloseValue = null;
                reqDailyPriceCloseDate = null;
                reqDailyPriceOpenValue = null;
                reqDailyPriceHighValue = null;
                reqDailyPriceLowValue = null;
            }
            // When a weekly manager exists, its data is cleared for the baseDate–endDate range
            // before the weekly close dates and values are read. The early return skips the
            // nulling below, which runs only when no weekly manager exists.
            if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(fullDPManagerKey))
            {
                dictOfRequestManagersForPMI_WeeklyPriceForTchInd[fullDPManagerKey].ClearDataByMinMaxDate(baseDate, endDate, keyMain, keyMain, "tkrFakeCell");
                reqWeeklyPriceCloseDate = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[fullDPManagerKey].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
                reqWeeklyPriceCloseValue = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[fullDPManagerKey].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
                ClearPriceData(reqWeeklyPriceCloseValue, true);
                return;
            }
            reqWeeklyPriceCloseValue = null;
            reqWeeklyPriceCloseDate = null;
        }
    }
}
