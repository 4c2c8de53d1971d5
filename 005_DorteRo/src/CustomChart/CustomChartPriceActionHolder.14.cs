using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using static DorteRo.ContextBase;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;

namespace DorteRo.CustomChart
{
    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Rebuilds legend titles. Main series get their base names back. The first indicator pane
        /// (line9, with line10 as its second line) and the second pane (line12, with line13) are
        /// titled from the selected indicator and its parameters, truncated to int.
        /// </summary>
        private void RestoreSeriesTitles()
        {
            foreach (KeyValuePair<string, Series> kvp in dictOfMainSeries)
            {
                // GetBaseName works from the dictionary key, not the current title, so calling
                // this more than once gives the same result.
                string addB = GetBaseName(kvp.Key);
                kvp.Value.Title = addB;
            }
            int index = -1;
            if (line9.Active)
            {
                switch (firstIndState)
                {
                    case ContextBase.IndicatorType.indNone:
                        break;
                    case ContextBase.IndicatorType.indRSI:
                        line9.Title = String.Format("RSI {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indMACD:
                        line9.Title = String.Format("MACD {0},{1}, {2}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value);
                        // The second line is titled only when it is active, for indicators that
                        // draw two lines.
                        if (line10.Active)
                        {
                            line10.Title = "MACD Signal";
                        }
                        break;

                    case ContextBase.IndicatorType.indPPO:
                        line9.Title = String.Format("PPO {0},{1},{2}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indCCI:
                        line9.Title = String.Format("CCI {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indROC:
                        line9.Title = String.Format("ROC {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indULTOSC:
                        line9.Title = String.Format("ULTOSC {0},{1},{2}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indTRIX:
                        line9.Title = String.Format("TRIX {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indSTOCHF:
                        line9.Title = String.Format("Fast-K {0}", (int)firstIndPrm1.Value);
                        if (line10.Active)
                        {
                            line10.Title = String.Format("Fast-D {0}", (int)firstIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROON:
                        line9.Title = String.Format("AROON Down {0}", (int)firstIndPrm1.Value);
                        if (line10.Active)
                        {
                            line10.Title = String.Format("AROON Up {0}", (int)firstIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROONOSC:
                        line9.Title = String.Format("AROONOSC {0}", (int)firstIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indWilliamsR:
                        line9.Title = String.Format("Williams %R {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indPMI:
                        line9.Title = String.Format("PMI {0} : {1}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value);
                        break;
                }
            }
            if (line12.Active)
            {
                switch (secondIndState)
                {
                    case ContextBase.IndicatorType.indNone:
                        break;
                    case ContextBase.IndicatorType.indRSI:
                        line12.Title = String.Format("RSI {0}", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
                        break;

                    case ContextBase.IndicatorType.indMACD:
                        line12.Title = String.Format("MACD {0},{1},{2}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value);
                        if (line13.Active)
                        {
                            line13.Title = "MACD Signal";
                        }
                        break;

                    case ContextBase.IndicatorType.indPPO:
                        line12.Title = String.Format("PPO {0},{1},{2}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indCCI:
                        line12.Title = String.Format("CCI {0}", (int)secondIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indROC:
                        line12.Title = String.Format("ROC {0}", (int)secondIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indULTOSC:
                        line12.Title = String.Format("ULTOSC {0},{1},{2}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indTRIX:
                        line12.Title = String.Format("TRIX {0}", (int)secondIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indSTOCHF:
                        line12.Title = String.Format("Fast-K {0}", (int)secondIndPrm1.Value);
                        if (line13.Active)
                        {
                            line13.Title = String.Format("Fast-D {0}", (int)secondIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROON:
                        line12.Title = String.Format("AROON Down{0}", (int)secondIndPrm1.Value);
                        if (line13.Active)
                        {
                            line13.Title = String.Format("AROON Up {0}", (int)secondIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROONOSC:
                        line12.Title = String.Format("AROONOSC {0}", (int)secondIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indWilliamsR:
                        line12.Title = String.Format("Williams %R {0}", (int)secondIndPrm1.Value);
                        break;


                    case ContextBase.IndicatorType.indPMI:
                        line12.Title = String.Format("PMI {0} : {1}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Hides the interval panel and markers and drops every response array. A later open must
        /// call PrepareIntervalPriceData again.
        /// </summary>
        protected override void ClearIntervalChange()
        {
            intervalChangeIsDisplayed = false;

            colorLineRight.Active = false;
            colorLineLeft.Active = false;
            topChart.Cursor = Cursors.Default;

            panelIntervalChange.Visible = false;
            panelIntervalChange.SendToBack();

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

        private void InitIntervalChangeView(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
                {
                    ((ToolStripMenuItem)displayIntervalChangeToolStripMenuItem.DropDownItems[i]).Checked = false;
                }
                string keyMain = null;
                ToolStripMenuItem toolMenu = sender as ToolStripMenuItem;
                // This runs either from a menu item carrying a series key in Tag, or as a refresh
                // of the interval already shown through currentIntervalMainKey. With neither,
                // nothing changes apart from the unchecked menu items.
                if ((toolMenu != null && toolMenu.Tag != null) || currentIntervalMainKey != null)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (toolMenu != null && toolMenu.Tag != null)
                    {
                        ClearCheckedMarks();
                        toolMenu.Checked = true;
                        keyMain = (string)toolMenu.Tag;
                        currentIntervalMainKey = keyMain;
                    }
                    else
                    {
                        keyMain = currentIntervalMainKey;
                    }

                    // The markers are placed only when the key exists. The code below still
                    // indexes dictOfMainSeries with keyMain, so keyMain has to be a key of that
                    // dictionary.
                    if (dictOfMainSeries.ContainsKey(keyMain))
                    {
                        // The right marker sits at the last X value of the series. The left marker
                        // sits at the midpoint of the X range. For example, if MinX is 10 and MaxX
                        // is 30, the left marker goes at 20. The initial interval is therefore the
                        // later half of the data.
                        double colorValue = dictOfMainSeries[keyMain].MaxXValue();
                        colorLineRight.Value = colorValue;
                        colorValue = dictOfMainSeries[keyMain].MinXValue() + (dictOfMainSeries[keyMain].MaxXValue() - dictOfMainSeries[keyMain].MinXValue()) / 2;
                        colorLineLeft.Value = colorValue;
                    }
                    colorLineRight.Active = true;
                    colorLineLeft.Active = true;
                    // The panel is centred horizontally and sits on the bottom edge of the chart.
                    this.panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
                    this.panelIntervalChange.Top = topChart.Height - this.panelIntervalChange.Height;

                    PrepareIntervalPriceData(keyMain);

                    string addText = null;
                    // The label shows the part of the series title before "Price". For example,
                    // "XYZ Price" shows "XYZ ". If the title has no "Price", the label is cleared.
                    int index = dictOfMainSeries[keyMain].Title.IndexOf("Price");
                    if (index != -1)
                    {
                        addText = dictOfMainSeries[keyMain].Title.Substring(0, index);
                        labelTitle.Text = addText;
                    }
                    else
                    {
                        labelTitle.Text = "";
                    }

                    panelIntervalChange.BringToFront();
                    this.panelIntervalChange.Visible = true;
                    FillIntervalChangeTable();
                    // The flag is set only after the panel is shown and filled.
                    intervalChangeIsDisplayed = true;
                }
            }
            finally
            {
                // The wait cursor is reset even when preparation throws.
                this.Cursor = Cursors.Default;
            }
        }

        private void CustomChartIAFundamentalHistoryHolder_Resize(object sender, EventArgs e)
        {
            this.panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
            this.panelIntervalChange.Top = topChart.Height - this.panelIntervalChange.Height;
        }

        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            dragingPanel = true;
            // The drag origin is converted from the grid's coordinates to topPanel coordinates. A
            // drag started on the title label or on the grid then moves the panel the same way.
            cursorPositionStart = topPanel.PointToClient(fpSpread1.PointToScreen(new Point(e.X, e.Y)));
            dragPositionStart = new Point(panelIntervalChange.Left, panelIntervalChange.Top);
        }

        private void fpSpread1_MouseUp(object sender, MouseEventArgs e)
        {
            dragingPanel = false;
        }

        private void labelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            dragingPanel = true;
            cursorPositionStart = topPanel.PointToClient(labelTitle.PointToScreen(new Point(e.X, e.Y)));
            dragPositionStart = new Point(panelIntervalChange.Left, panelIntervalChange.Top);
        }

        private void labelTitle_MouseUp(object sender, MouseEventArgs e)
        {
            dragingPanel = false;
        }

        private void labelTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragingPanel)
            {
                cursorPositionEnd = topPanel.PointToClient(labelTitle.PointToScreen(new Point(e.X, e.Y)));
                SetPanelIntervalOnPosition();
            }
        }

        private void SetPanelIntervalOnPosition()
        {
            this.panelIntervalChange.SuspendLayout();
            // The new position is the panel's start position plus how far the cursor has moved.
            // For example, a start Left of 100, a cursor start X of 50 and a cursor end X of 80
            // give 130. Both points are in topPanel client coordinates, so the two mouse sources
            // agree.
            int newLeftPosition = dragPositionStart.X + cursorPositionEnd.X - cursorPositionStart.X;
            // Left is kept from going below 0 but has no right-side limit.
            if (newLeftPosition > 0)
            {
                panelIntervalChange.Left = newLeftPosition;
            }
            else
            {
                panelIntervalChange.Left = 0;
            }

            int newTopPosition = dragPositionStart.Y + cursorPositionEnd.Y - cursorPositionStart.Y;
            // Top is held between 0 and topPanel.Height minus the panel height, so the panel's
            // bottom edge stays inside topPanel.
            if (newTopPosition < topPanel.Height - panelIntervalChange.Height)
            {
                if (newTopPosition > 0)
                {
                    panelIntervalChange.Top = newTopPosition;
                }
                else
                {
                    panelIntervalChange.Top = 0;
                }
            }
            else
            {
                panelIntervalChange.Top = topPanel.Height - panelIntervalChange.Height;
            }
            this.panelIntervalChange.ResumeLayout(true);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearInterval();
        }

        /// <summary>
        /// currentIntervalMainKey is cleared here. Without that, a later call with no tagged sender
        /// would reopen the previous interval.
        /// </summary>
        private void ClearInterval()
        {
            ClearCheckedMarks();
            currentIntervalMainKey = null;
            ClearIntervalChange();
        }

        private void ClearCheckedMarks()
        {
        }

        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragingPanel)
            {
                cursorPositionEnd = topPanel.PointToClient(fpSpread1.PointToScreen(new Point(e.X, e.Y)));
                SetPanelIntervalOnPosition();
            }
        }

        private void PrepareIntervalPriceData(string keyMain)
        {
            ActionDescription ads = dictOfMainActionDescription[keyMain];
            string keyReq = ads.initStateKey;
            // The request-manager key is initStateKey plus keyMain with "Main" removed. For
            // example, keyMain "CloseMain" with initStateKey "Q" gives "QClose". The "Main" suffix
            // is added back only for non-Compare series whose manager exists under that longer
            // key.
            string key = keyReq + keyMain.Replace("Main", "");
            if ((keyMain.IndexOf("Compare") == -1) && (dictOfRequestManagers.ContainsKey(key + "Main")))
            {
                key += "Main";
            }

            // Stored responses are trimmed by baseDate before they are read back. The ticker and
            // benchmark ("cmpFakeCell") close series are both trimmed. Open, high, low and volume
            // are trimmed only on the benchmark cell, while they are read from the ticker cell
            // below.
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, keyMain, keyMain, "tkrFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, keyMain, keyMain, "cmpFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, "PriceOpen", "PriceOpen", "cmpFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, "PriceHigh", "PriceHigh", "cmpFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, "PriceLow", "PriceLow", "cmpFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, "Volume", "Volume", "cmpFakeCell");

            // "D" returns the date rows and "V" returns the value rows of the same response,
            // matched by index.
            reqDateClose = dictOfRequestManagers[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
            reqValueClose = dictOfRequestManagers[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
            reqPriceOpenValue = dictOfRequestManagers[key].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
            reqPriceHighValue = dictOfRequestManagers[key].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
            reqPriceLowValue = dictOfRequestManagers[key].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");
            reqDateValueCloseSP500 = dictOfRequestManagers[key].GetResponseByKey(keyMain, keyMain, null, "cmpFakeCell", "D");
            reqValueCloseSP500 = dictOfRequestManagers[key].GetResponseByKey(keyMain, keyMain, null, "cmpFakeCell", "V");

            reqVolumeValue = dictOfRequestManagers[key].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "V");
            reqVolumeDate = dictOfRequestManagers[key].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "D");

            try
            {

                int findIndexStartOfReqDatex = 0, findIndexStartOfReqDateSp500 = 0;
                int findIndexEndOfReqDatex = 0, findIndexEndOfReqDateSp500 = 0;


                // This is reset first, so a failed or empty preparation never leaves an older
                // interval's table behind.
                tblIntervalRelative = null;

                if ((reqDateClose != null) && (reqDateClose.Length != 0) && (reqValueClose.Length != 0) && (reqDateValueCloseSP500 != null)
                    && (reqDateValueCloseSP500.Length != 0))
                {
                    CommonFunctions.GetStartPeriods(reqDateClose, reqDateValueCloseSP500, ref findIndexStartOfReqDatex, ref findIndexStartOfReqDateSp500);
                    CommonFunctions.GetEndPeriods(reqDateClose, reqDateValueCloseSP500, ref findIndexEndOfReqDatex, ref findIndexEndOfReqDateSp500);

                    if (reqDateClose.Length != 0)
                    {
                        // The table is cloned from the date rows' table, so it has the same
                        // columns, including "value" and "dateOfValue", and no rows.
                        tblIntervalRelative = reqDateClose[0].Table.Clone();
                    }
                }
                {
                    // A null table means a date or benchmark list was empty or missing. In that
                    // case the table stays null, and FillIntervalChangeTable receives no rows.
                    if (tblIntervalRelative == null)
                        return;


                    int iterNum = reqDateClose.Length;
                    string valueC, valueClosespal;

                    string dateLine;
                    int iOfArrCloses = findIndexStartOfReqDatex;
                    for (int i = 0; i < iterNum; i++)
                    {


                        // Only rows that fall within the shared start and end index range from
                        // GetStartPeriods and GetEndPeriods, and that have a close row, are
                        // considered.
                        if ((i >= findIndexStartOfReqDateSp500) && (i <= findIndexEndOfReqDateSp500) && (reqValueClose[i] != null))
                        {
                            dateLine = (string)reqDateClose[i]["value"];
                            // The first lookup searches the benchmark from the start index. Each
                            // later lookup resumes just after the previous match, which relies on
                            // both date lists being in the same ascending order. Once a lookup
                            // returns -1, iOfArrCloses stays -1 and no further rows are added.
                            if (iOfArrCloses == findIndexStartOfReqDatex)
                                iOfArrCloses = CommonFunctions.GetIndexForCalculateRelativeFast(dateLine, reqDateValueCloseSP500, findIndexStartOfReqDatex);
                            else
                                if (iOfArrCloses != -1)
                                iOfArrCloses = CommonFunctions.GetIndexForCalculateRelativeFast(dateLine, reqDateValueCloseSP500, iOfArrCloses + 1);
                            if (iOfArrCloses != -1)
                            {
                                // The row starts as "N/A" and is added before the calculation. If
                                // CalculateRelativeValue cannot produce a number, the date still
                                // shows with "N/A".
                                DataRow newRow = tblIntervalRelative.NewRow();
                                newRow["value"] = "N/A";
                                newRow["dateOfValue"] = dateLine;
                                tblIntervalRelative.Rows.Add(newRow);

                                valueC = (string)reqValueClose[i]["value"];
                                // iOfArrCloses indexes the benchmark arrays. Benchmark dates and
                                // values must stay aligned by position.
                                valueClosespal = (string)reqValueCloseSP500[iOfArrCloses]["value"];
                                CommonFunctions.CalculateRelativeValue(valueClosespal, valueC, newRow, null);
                            }

                        }

                    }
                }
            }
            catch (Exception err)
            {
                // Any error during the relative calculation is shown to the user rather than
                // thrown. Rows added before the error stay in the table.
                MessageBox.Show(err.ToString());
            }
        }

        /// <summary>
        /// Loads daily open, high, low and close, plus weekly close, for indicators and overlays.
        /// Each value series is gap-filled by ClearPriceData. If the manager for a key is missing,
        /// the matching fields are set to null and callers must handle that.
        /// </summary>
        private void PreparePriceDataForTecnicalIndicatorsAndOverlays(string keyMain)
        {
            ActionDescription ads = dictOfMainActionDescription[keyMain];
            string keyReq = ads.initStateKey;
            string key = keyReq + keyMain.Replace("Main", "");
            if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(key))
            {
                reqDailyPriceCloseDate = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
                reqDailyPriceCloseValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
                reqDailyPriceOpenValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
                reqDailyPriceHighDate = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "D");
                reqDailyPriceHighValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
                reqDailyPriceLowValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");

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

            if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(key))
            {
                // Weekly data is trimmed to the range from baseDate to endDate before it is read.
                dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key].ClearDataByMinMaxDate(baseDate, endDate, keyMain, keyMain, "tkrFakeCell");
                reqWeeklyPriceCloseDate = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
                reqWeeklyPriceCloseValue = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
                ClearPriceData(reqWeeklyPriceCloseValue, true);
            }
            else
            {
                reqWeeklyPriceCloseValue = null;
                reqWeeklyPriceCloseDate = null;
            }

        }
        /// <summary>
        /// Volume is trimmed to the range from baseDate to endDate but is not gap-filled, so zero
        /// volume stays as it is.
        /// </summary>
        private void PrepareVolumeData(string keyMain)
        {
            ActionDescription ads = dictOfMainActionDescription[keyMain];
            string keyReq = ads.initStateKey;
            string key = keyReq + keyMain.Replace("Main", "");
            if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(key))
            {
                dictOfRequestManagersDPforTchIndAndOvr[key].ClearDataByMinMaxDate(baseDate, endDate, "Volume", "Volume", "tkrFakeCell");
                reqDailyVolumeValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "V");
                reqDailyVolumeDate = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "D");
            }
            else
            {
                reqDailyVolumeValue = null;
                reqDailyVolumeDate = null;
            }

        }

        /// <summary>
        /// Fills or marks gaps in a price series in place. It walks from the last row back to the
        /// first, so a value copied into row i+1 is already in place when row i reads it. One good
        /// value can therefore carry backward across a run of gaps. An empty array is left as it
        /// is.
        /// </summary>
        private void ClearPriceData(DataRow[] value, bool fill)
        {
            int i = 0;
            if (value.Length != 0)
            {
                i = value.Length - 1;
                while (i >= 0)
                {
                    // Rows that pass validation are only touched when they are zero. Rows that
                    // fail validation are only touched when fill is set; otherwise they keep their
                    // original text.
                    if (CommonFunctions.ValidateValue((string)value[i]["value"]))
                    {
                        // A zero price is taken as missing. With fill on, it takes the next row's
                        // value, but only if that row is valid and i is below Length - 2. For
                        // example, with 5 rows, rows 0 to 2 can be filled and rows 3 and 4 cannot.
                        if ((Convert.ToDouble(value[i]["value"]) == 0) && (fill != false) && (i < (value.Length - 2)) && (CommonFunctions.ValidateValue((string)value[i + 1]["value"])))
                        {
                            value[i]["value"] = value[i + 1]["value"];
                        }
                        else
                            if (Convert.ToDouble(value[i]["value"]) == 0)
                            value[i]["value"] = "N/A";
                    }
                    else
                        if (fill)
                    {
                        // The same rule applies here: only rows below Length - 2 are filled, and
                        // only from a valid next row.
                        if ((i < (value.Length - 2)) && (CommonFunctions.ValidateValue((string)value[i + 1]["value"])))
                        {
                            value[i]["value"] = value[i + 1]["value"];
                        }
                    }
                    i--;
                }
            }
        }
    }
}
