/*
 * Loads Treasury yields for five maturities, from three months to thirty years, into per-maturity
 * data tables and chart line series, and handles the yield-curve control's toolbar, splitter and
 * history-period menus. Data flows from the current frequency to a key suffix, then to keys such
 * as "10YRYIELD_D". For each key the request manager returns date rows and value rows, which are
 * paired by index, validated and divided by 100. DisplayCorrectPresentation then decides from
 * saved settings which series are visible. The history and base-date handlers update frequency,
 * baseDate and the context before calling DoDisplay. Shared state includes frequency, baseDate,
 * minDate and maxDate, the splitter fraction and the cached toolbar width.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

using DorteRo.Constants;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Shared;
using Newtonsoft.Json.Linq;
using DorteRo.BaseControls;
using Steema.TeeChart;
using Steema.TeeChart.Export;
using Steema.TeeChart.Printing;
using Steema.TeeChart.Tools;
using DorteRo.PriceActions;
using System.Runtime.Serialization.Formatters.Soap;

namespace DorteRo.IndustryAnalysis.TreasuryYieldCurve
{
    public partial class TreasuryYieldCurve : BaseHolderControl
    {
        /// <summary>
        /// Clears and refills the five maturity tables from the responses already held by the
        /// request manager, using only the series that match the current frequency.
        /// </summary>
        private void FillDataBase()
        {
            // The suffix is appended to each maturity prefix; with weekly frequency, for example,
            // the 3-month key becomes "3MOYIELD_W".
            String frequencyString = GetFrequencySyfics(frequency);
            dataTable3Month.Clear();
            // BeginLoadData suspends notifications and constraints while the selected frequency
            // loads; EndLoadData below turns them back on and checks the whole batch once.
            dataTable3Month.BeginLoadData();
            // Only rows for the selected frequency go into each maturity table, so one table
            // never mixes daily, weekly and monthly rows.
            FillDataTable(dataTable3Month, "3MOYIELD" + frequencyString, "C3MOYIELD", "C3MOYIELDDATE");
            dataTable3Month.EndLoadData();

            dataTable1Year.Clear();
            dataTable1Year.BeginLoadData();
            FillDataTable(dataTable1Year, "1YRYIELD" + frequencyString, "C1YRYIELD", "C1YRYIELDDATE");
            dataTable1Year.EndLoadData();

            dataTable5Year.Clear();
            dataTable5Year.BeginLoadData();
            FillDataTable(dataTable5Year, "5YRYIELD" + frequencyString, "C5YRYIELD", "C5YRYIELDDATE");
            dataTable5Year.EndLoadData();

            dataTable10Year.Clear();
            dataTable10Year.BeginLoadData();
            FillDataTable(dataTable10Year, "10YRYIELD" + frequencyString, "C10YRYIELD", "C10YRYIELDDATE");
            dataTable10Year.EndLoadData();

            dataTable30Year.Clear();
            dataTable30Year.BeginLoadData();
            FillDataTable(dataTable30Year, "30YRYIELD" + frequencyString, "C30YRYIELD", "C30YRYIELDDATE");
            dataTable30Year.EndLoadData();

        }

        /// <summary>
        /// Fetches the "D" (date) and "V" (value) responses for one series key under the cell
        /// "tkrFakeCell". It pairs them row by row and adds one table row per valid pair, writing
        /// into the columns named by valueName and dateName.
        /// </summary>
        private void FillDataTable(DataTable dataTable, String actualName, String valueName, String dateName)
        {
            DataRow[] dattaRowsDate = null, dattaRowsValue = null;
            int i;
            String date, value;
            dataTable.BeginLoadData();
            dattaRowsDate = requestManager.GetResponseByKey("TreasureYieldCurve", actualName, null, "tkrFakeCell", "D");
            dattaRowsValue = requestManager.GetResponseByKey("TreasureYieldCurve", actualName, null, "tkrFakeCell", "V");
            // If either response is empty, the table is left without rows.
            if (dattaRowsDate.Length != 0 && dattaRowsValue.Length != 0)
            {
                // The i-th date is paired with the i-th value, so the value array must hold at
                // least as many rows as the date array.
                for (i = 0; i < dattaRowsDate.Length; i++)
                {
                    date = (String)dattaRowsDate[i]["value"];
                    value = (String)dattaRowsValue[i]["value"];
                    // A pair is skipped when either string fails validation, so the table can end
                    // up with fewer rows than the response.
                    if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateValue(value))
                    {
                        DataRow dataRow = dataTable.NewRow();
                        // Yields arrive as percentages and are stored as fractions: "4.25" becomes
                        // 0.0425, which the axis format "0.#0%" later shows as 4.25%.
                        dataRow[valueName] = Convert.ToDouble(value) / 100.0;
                        dataRow[dateName] = Utils.DateTime(Convert.ToDateTime(date));
                        dataTable.Rows.Add(dataRow);
                    }
                }
            }
            dataTable.EndLoadData();
        }

        /// <summary>
        /// Sets the limits for the base-date picker from the date rows of the whole
        /// TreasureYieldCurve response. The first row becomes maxDate and the last becomes minDate,
        /// so the code relies on the rows being ordered newest first.
        /// </summary>
        private void InitBaseDate()
        {
            DataRow[] dattaRows = requestManager.GetResponseByKey("TreasureYieldCurve", null, null, null, "D");
            // On an empty response both limits keep their previous values. A bound whose string
            // fails validation also stays unchanged, independently of the other bound.
            if (dattaRows.Length != 0)
            {
                if (CommonFunctions.ValidateDate((String)dattaRows[0]["value"]))
                {
                    maxDate = Convert.ToDateTime(dattaRows[0]["value"]);
                }
                if (CommonFunctions.ValidateDate((String)dattaRows[dattaRows.Length - 1]["value"]))
                {
                    minDate = Convert.ToDateTime(dattaRows[dattaRows.Length - 1]["value"]);
                }
            }
        }

        /// <summary>
        /// Passes the current baseDate to the request manager so it can clear its data relative to
        /// that date.
        /// </summary>
        private void InitDataByBaseDate()
        {
            try
            {
                requestManager.ClearDataByBaseDate(baseDate, "TreasureYieldCurve", null, null);
            }
            catch (Exception ee)
            {
                // Any exception is shown in full in a message box and then swallowed, so the
                // caller carries on as if the call succeeded.
                MessageBox.Show(ee.ToString());
            }
        }

        /// <summary>
        /// The order matters: series are refilled before DisplayCorrectPresentation runs, because
        /// that method hides any maturity line that has no points.
        /// </summary>
        private void correctView()
        {
            bottomChart.Legend.Color = Properties.Settings.Default.GeneralBackColor;
            InitTitles();
            correctTopView("tkrFakeCell");
            DisplayCorrectPresentation();
        }

        private void InitTitles()
        {
            line1.Title = "3 MO YIELD";
            line2.Title = "1 YR YIELD";
            line3.Title = "5 YR YIELD";
            line4.Title = "10 YR YIELD";
            line5.Title = "30 YR YIELD";
        }

        private void correctTopView(String cellName)
        {
            if (cellName == "tkrFakeCell")
            {
                line1.Clear();
                line2.Clear();
                line3.Clear();
                line4.Clear();
                line5.Clear();
            }
            FillActualData(cellName);
        }

        private void FillActualData(String cellName)
        {
            int i;
            String date, value;
            DataRow[] dattaRowsDate = null, dattaRowsValue = null;
            String frequencyString = GetFrequencySyfics(frequency);
            dattaRowsDate = requestManager.GetResponseByKey("TreasureYieldCurve", "3MOYIELD" + frequencyString, null, cellName, "D");
            dattaRowsValue = requestManager.GetResponseByKey("TreasureYieldCurve", "3MOYIELD" + frequencyString, null, cellName, "V");
            if (dattaRowsDate.Length != 0 && dattaRowsValue.Length != 0)
            {
                for (i = 0; i < dattaRowsDate.Length; i++)
                {
                    date = (String)dattaRowsDate[i]["value"];
                    value = (String)dattaRowsValue[i]["value"];
                    if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateValue(value))
                    {
                        // The x value is the parsed date and the y value is the yield as a
                        // fraction, for example 3.10 becomes 0.031.
                        line1.Add(Convert.ToDateTime(date), Convert.ToDouble(value) / 100.0);
                    }
                }
            }

            dattaRowsDate = requestManager.GetResponseByKey("TreasureYieldCurve", "1YRYIELD" + frequencyString, null, cellName, "D");
            dattaRowsValue = requestManager.GetResponseByKey("TreasureYieldCurve", "1YRYIELD" + frequencyString, null, cellName, "V");
            if (dattaRowsDate.Length != 0 && dattaRowsValue.Length != 0)
            {
                for (i = 0; i < dattaRowsDate.Length; i++)
                {
                    date = (String)dattaRowsDate[i]["value"];
                    value = (String)dattaRowsValue[i]["value"];
                    if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateValue(value))
                    {
                        line2.Add(Convert.ToDateTime(date), Convert.ToDouble(value) / 100.0);
                    }
                }
            }

            dattaRowsDate = requestManager.GetResponseByKey("TreasureYieldCurve", "5YRYIELD" + frequencyString, null, cellName, "D");
            dattaRowsValue = requestManager.GetResponseByKey("TreasureYieldCurve", "5YRYIELD" + frequencyString, null, cellName, "V");
            if (dattaRowsDate.Length != 0 && dattaRowsValue.Length != 0)
            {
                for (i = 0; i < dattaRowsDate.Length; i++)
                {
                    date = (String)dattaRowsDate[i]["value"];
                    value = (String)dattaRowsValue[i]["value"];
                    if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateValue(value))
                    {
                        line3.Add(Convert.ToDateTime(date), Convert.ToDouble(value) / 100.0);
                    }
                }
            }

            dattaRowsDate = requestManager.GetResponseByKey("TreasureYieldCurve", "10YRYIELD" + frequencyString, null, cellName, "D");
            dattaRowsValue = requestManager.GetResponseByKey("TreasureYieldCurve", "10YRYIELD" + frequencyString, null, cellName, "V");
            if (dattaRowsDate.Length != 0 && dattaRowsValue.Length != 0)
            {
                for (i = 0; i < dattaRowsDate.Length; i++)
                {
                    date = (String)dattaRowsDate[i]["value"];
                    value = (String)dattaRowsValue[i]["value"];
                    if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateValue(value))
                    {
                        line4.Add(Convert.ToDateTime(date), Convert.ToDouble(value) / 100.0);
                    }
                }
            }

            dattaRowsDate = requestManager.GetResponseByKey("TreasureYieldCurve", "30YRYIELD" + frequencyString, null, cellName, "D");
            dattaRowsValue = requestManager.GetResponseByKey("TreasureYieldCurve", "30YRYIELD" + frequencyString, null, cellName, "V");
            if (dattaRowsDate.Length != 0 && dattaRowsValue.Length != 0)
            {
                for (i = 0; i < dattaRowsDate.Length; i++)
                {
                    date = (String)dattaRowsDate[i]["value"];
                    value = (String)dattaRowsValue[i]["value"];
                    if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateValue(value))
                    {
                        line5.Add(Convert.ToDateTime(date), Convert.ToDouble(value) / 100.0);
                    }
                }
            }

        }
        /// <summary>
        /// Maps the frequency to the suffix used in series keys. These suffixes match the names
        /// requested in FormatLocalRawTSRequest. Any value other than monthly, weekly or daily
        /// falls back to "_M".
        /// </summary>
        private static string GetFrequencySyfics(KeyStatsCommonRequest.Frequency frequency)
        {
            String res = null;
            switch (frequency)
            {
                case KeyStatsCommonRequest.Frequency.monthly:
                    res = "_M";
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    res = "_W";
                    break;
                case KeyStatsCommonRequest.Frequency.daily:
                    res = "_D";
                    break;
                default:
                    res = "_M";
                    break;

            }
            return res;
        }

        /// <summary>
        /// Sets series visibility, then recomputes statistics while showing a wait cursor.
        /// </summary>
        private void SetPresentation()
        {
            Cursor = Cursors.WaitCursor;
            DisplayCorrectPresentation();
            // When the bottom chart is on a log scale, FillStatistics runs while the chart is
            // temporarily linear, and the log scale is put back afterwards.
            bool returnToLogScale = GetScale() == TypeOfScale.isLogarithmicE;
            if (returnToLogScale)
            {
                SetScale(bottomChart, TypeOfScale.isLinear, true, true, false, false, 1);
            }
            FillStatistics();
            if (returnToLogScale)
            {
                SetScale(bottomChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }
            Cursor = Cursors.Default;
        }

        private void DisplayCorrectPresentation()
        {
            line1.Active = false;
            line2.Active = false;
            line3.Active = false;
            line4.Active = false;
            line5.Active = false;
            line6.Active = false;

            bottomChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            // The "%" in the format multiplies by 100, so a stored 0.0425 is labelled 4.25%. Both
            // vertical axes use the same format.
            bottomChart.Axes.Left.Labels.ValueFormat = "0.#0%";
            bottomChart.Axes.Right.Labels.ValueFormat = "0.#0%";

            line7.Active = AdditionalServices.Default.TreasuryYieldCurrent;
            line8.Active = AdditionalServices.Default.TreasuryYieldWeek1Ago;
            line9.Active = AdditionalServices.Default.TreasuryYieldMonth1Ago;
            line10.Active = AdditionalServices.Default.TreasuryYieldMonth3Ago;
            line11.Active = AdditionalServices.Default.TreasuryYieldMonth6Ago;
            line12.Active = AdditionalServices.Default.TreasuryYieldMonth12Ago;

            line1.Active = AdditionalServices.Default.TreasuryYieldMO3;
            line2.Active = AdditionalServices.Default.TreasuryYieldYR1;
            line3.Active = AdditionalServices.Default.TreasuryYieldYR5;
            line4.Active = AdditionalServices.Default.TreasuryYieldYR10;
            line5.Active = AdditionalServices.Default.TreasuryYieldYR30;
            // A maturity the user has enabled is still hidden when its line has no points, for
            // example after an empty response for that frequency.
            if (line1.YValues.Count == 0)
            {
                line1.Active = false;
            }
            if (line2.YValues.Count == 0)
            {
                line2.Active = false;
            }
            if (line3.YValues.Count == 0)
            {
                line3.Active = false;
            }
            if (line4.YValues.Count == 0)
            {
                line4.Active = false;
            }
            if (line5.YValues.Count == 0)
            {
                line5.Active = false;
            }
        }

        /// <summary>
        /// Keeps the splitter at the same fraction of the height when the container is resized. At
        /// height 400 with a fraction of 0.6, the distance becomes 240.
        /// </summary>
        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            // Skipped when the container is 26 pixels high or less, or when either panel is
            // collapsed, so the stored fraction is not applied in those cases.
            if (splitContainer1.Height > 26 &&
                splitContainer1.Panel1Collapsed == false &&
                splitContainer1.Panel2Collapsed == false)
            {
                splitContainer1.SplitterDistance = (int)(splitContainer1.Height * spliter1RelativePosition);
            }
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Records the splitter position as a fraction of the height, for example 240 / 400 =
            // 0.6, which the resize handler then reapplies.
            spliter1RelativePosition = Convert.ToDouble(splitContainer1.SplitterDistance) / splitContainer1.Height;
        }

        /// <summary>
        /// Dispatches toolbar clicks by tool key. Whether the chart is on a log scale is read
        /// before any action runs, so the "2" and "Zoom" branches can reapply the log scale
        /// afterwards.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            bool returnToLogScale = GetScale() == TypeOfScale.isLogarithmicE;
            switch (e.Tool.Key)
            {
                case "2":
                    SetPresentation();
                    CorrectButtonsCaptionsOnToolBar();
                    RestoreLogScale(returnToLogScale);
                    break;
                case "3":
                    ShowMore(sender, e);
                    break;
                case "Zoom":
                    // Zoom acts only when the control sits in a custom view that has a holder. In
                    // any other case the click does nothing.
                    if (whoI == whoIam.partOfCustomView && customHolder != null)
                    {
                        customHolder.DoZoom(this);
                        CorrectButtonsCaptionsOnToolBar();
                        RestoreLogScale(returnToLogScale);
                    }
                    break;
                // These keys open a short context menu tied to the bottom chart and positioned at
                // the clicked tool.
                case "ChartZoom":
                    displayShortContMenu(ShortMenu.ChartZoom, bottomChart, e.Tool);
                    break;
                case "History":
                    displayShortContMenu(ShortMenu.History, bottomChart, e.Tool);
                    break;
                case "Frequency":
                    displayShortContMenu(ShortMenu.Frequency, bottomChart, e.Tool);
                    break;
                case "Data":
                    displayShortContMenu(ShortMenu.Data, bottomChart, e.Tool);
                    break;
                case "Scale":
                    displayShortContMenu(ShortMenu.Scale, bottomChart, e.Tool);
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Reapplies the logarithmic scale by passing through linear first. Nothing happens when
        /// the chart was linear before the click.
        /// </summary>
        private void RestoreLogScale(bool returnToLogScale)
        {
            if (returnToLogScale)
            {
                SetScale(bottomChart, TypeOfScale.isLinear, true, true, false, false, 1);
                SetScale(bottomChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }
        }

        /// <summary>
        /// Opens a navigation dialog whose explorer bar is built from the first three characters of
        /// action.path. The current action's element is preselected. If the user confirms, the
        /// chosen key is handed to DoLocalRequest. The dialog is disposed whether or not it was
        /// confirmed.
        /// </summary>
        public void ShowMore(object sender, EventArgs e)
        {
            ZrsLocalMap zrsLocalMap = null;
            zrsLocalMap = new ZrsLocalMap();
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(zrsLocalMap.leftUltraExplorerBar, action.path.Substring(0, 3), true, whoI == whoIam.partOfCustomView, true);
            zrsLocalMap.Init();
            zrsLocalMap.currentKey = action.executeElementInd;
            if (zrsLocalMap.ShowDialog() == DialogResult.OK)
            {
                DoLocalRequest(zrsLocalMap.key);
            }
            zrsLocalMap.Dispose();
            zrsLocalMap = null;
        }

        /// <summary>
        /// Refreshes the visibility, image and tooltip of the toolbar tools for the current hosting
        /// mode and view state.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
            // Zoom is shown only in custom views, at run time or design time. Image index 1 and
            // the "View full screen" tooltip are used in normal state; image 0 and "Switch to
            // compact mode" are used otherwise.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime;
            ((ToolPropsBase)ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps).AppearancesSmall.Appearance.Image = viewState == ViewState.isNormal ? 1 : 0;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = viewState == ViewState.isNormal ? "View full screen" : "Switch to compact mode";
            // The Data tool follows the visibility of the bottom chart, and reports then hide both
            // Data and "3" whatever their previous state.
            ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = bottomChart.Visible;
            if (mainForm != null)
            {
                // The tooltip for "3" is looked up using the first seven characters of
                // action.path.
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 7));
            }
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            }
            // The minimum toolbar size is computed only once, with -1 meaning not yet set: the
            // first toolbar's current width plus 10.
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }
        }

        /// <summary>
        /// Reports always dock the toolbar at the top. Otherwise the saved setting decides, and any
        /// value other than top or right docks it on the right.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                return;
            }
            switch ((ActionbuttonsOnPage)Properties.Settings.Default.ActionbuttonsOnPage)
            {
                case ActionbuttonsOnPage.onTop:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                    break;
                case ActionbuttonsOnPage.onRight:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
                default:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
            }
        }

        /// <summary>
        /// Routes a selected key by hosting mode: pages go to the main form, and custom views go to
        /// their holder when one exists. For other modes, only the cursor changes.
        /// </summary>
        private void DoLocalRequest(String key)
        {
            Cursor = Cursors.WaitCursor;
            if (whoI == whoIam.partOfPage)
            {
                mainForm.DisplayContext(key);
            }
            else if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                if (customHolder != null)
                {
                    customHolder.DoLocalRequest(this, key, true, false, false, false);
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a raw time-series request from five parallel arrays of 15 entries each. Position
        /// i in every array describes one series: the five maturities monthly, then weekly, then
        /// daily. For example, index 7 is "5YRYIELD_W" with axis "5YRYIELD" and frequency "W".
        /// </summary>
        private string FormatLocalRawTSRequest(String initStateKey)
        {
            String[] cmpnyIDs = null;
            String[] tkrSub = null;
            String[] yAxisname = null;
            String[] freq = null;
            String request = null;
            // Any other key leaves all the arrays null, and those nulls are passed on to the
            // wrapper as they are.
            if (initStateKey == "TreasureYieldCurve")
            {
                // The same company ID is repeated once for each of the 15 series.
                cmpnyIDs = new String[] { "1041", "1041", "1041", "1041", "1041", "1041", "1041", "1041", "1041", "1041", "1041", "1041", "1041", "1041", "1041" };
                tkrSub = new String[] { "3MOYIELD_M", "1YRYIELD_M", "5YRYIELD_M", "10YRYIELD_M", "30YRYIELD_M",
                                        "3MOYIELD_W", "1YRYIELD_W", "5YRYIELD_W", "10YRYIELD_W", "30YRYIELD_W",
                                        "3MOYIELD_D", "1YRYIELD_D", "5YRYIELD_D", "10YRYIELD_D", "30YRYIELD_D" };
                yAxisname = new String[] { "3MOYIELD", "1YRYIELD", "5YRYIELD", "10YRYIELD", "30YRYIELD",
                                   "3MOYIELD", "1YRYIELD", "5YRYIELD", "10YRYIELD", "30YRYIELD",
                                   "3MOYIELD", "1YRYIELD", "5YRYIELD", "10YRYIELD", "30YRYIELD" };
                freq = new String[] { "M", "M", "M", "M", "M",
                                        "W", "W", "W", "W", "W",
                                        "D", "D", "D", "D", "D" };
            }


            request = overlaysWrapper.PrepareRawTSRequestForTickersNoCompare(cmpnyIDs, tkrSub, yAxisname, freq, initStateKey);

            return request;
        }

        // ================== Low part ==========================

        public void setBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            // Opens the base-date picker limited to the range found by InitBaseDate. On OK, the
            // time of day is dropped from the chosen date and the control redraws with the cursor
            // placed on the most recent point.
            SetBaseDate pForm = new SetBaseDate();
            pForm.dateTimePickerFrom.Value = baseDate;
            pForm.dateTimePickerFrom.MinDate = minDate;
            pForm.dateTimePickerFrom.MaxDate = maxDate;
            if (pForm.ShowDialog() == DialogResult.OK)
            {
                baseDate = pForm.dateTimePickerFrom.Value.Date;
                setCursorOnResent = true;
                DoDisplay();
            }
        }

        /// <summary>
        /// SetHistoryPeriod runs first, and the frequency is then derived from
        /// context.HistoryPeriod.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(Int32 countOfDays)
        {
            SetHistoryPeriod(countOfDays);
            frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
        }
        /// <summary>
        /// Handles a history-period menu choice. The item's Tag selects a start date that many
        /// months or years before now. The handler marks the item as checked, derives the frequency
        /// from the period, stores the frequency and base date, and redraws.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            DateTime maxD;
            DateTime today = DateTime.Now;
            DateTime baseN;
            TimeSpan ts;
            ToolStripMenuItem toolStripMenuItem1 = sender as ToolStripMenuItem;
            if (toolStripMenuItem1 != null)
            {
                maxD = Utils.DateTime(bottomChart.Axes.Bottom.MaxXValue);
                context.HistoryPeriod = (String)toolStripMenuItem1.Tag;
                baseN = ConstantsHolder.standardMinimumDate;

                switch ((String)toolStripMenuItem1.Tag)
                {
                    case "month1":
                        baseN = today.AddMonths(-1);
                        break;
                    case "month3":
                        baseN = today.AddMonths(-3);
                        break;
                    case "month6":
                        baseN = today.AddMonths(-6);
                        break;
                    case "year1":
                        baseN = today.AddYears(-1);
                        break;
                    case "year2":
                        baseN = today.AddYears(-2);
                        break;
                    case "year3":
                        baseN = today.AddYears(-3);
                        break;
                    case "year5":
                        baseN = today.AddYears(-5);
                        break;
                    case "year10":
                        baseN = today.AddYears(-10);
                        break;
                    case "year15":
                        baseN = today.AddYears(-15);
                        break;
                    case "year20":
                        baseN = today.AddYears(-20);
                        break;
                    case "year25":
                        baseN = today.AddYears(-25);
                        break;
                    case "year30":
                        baseN = today.AddYears(-30);
                        break;
                    // "max" starts at the standard custom minimum date instead of a fixed offset
                    // from today.
                    case "max":
                        baseN = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    // The custom dialog starts its from-date at the top chart's earliest x value
                    // and limits it by maxDate. If the user cancels, the method returns before the
                    // menu checks, frequency or base date are changed.
                    case "custom":
                        SetBaseDate pForm = new SetBaseDate();
                        pForm.frequency = frequency;
                        pForm.dateTimePickerFrom.Value = Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                        pForm.dateTimePickerFrom.MaxDate = maxDate;
                        pForm.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
                        pForm.dateTimePickerTo.Value = DateTime.Today;
                        pForm.dateTimePickerTo.MaxDate = DateTime.Today;
                        pForm.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);
                        if (pForm.ShowDialog() == DialogResult.OK)
                        {
                            baseN = pForm.dateTimePickerFrom.Value.Date;
                            // The length of the period is measured in days from the chosen date to
                            // now: a from-date 90 days back gives
                            // SetSetingsByDaysIntervalFrequency(90).
                            ts = DateTime.Now - baseN;
                            SetSetingsByDaysIntervalFrequency((int)ts.TotalDays);
                            // For a custom range, HistoryPeriod then holds the start date itself,
                            // written as MM/dd/yyyy in the invariant culture.
                            context.HistoryPeriod = baseN.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        }
                        else
                        {
                            return;
                        }
                    // Any unknown tag falls back to ten years. The day is clamped to the length of
                    // that month ten years back, so a 29 February becomes the 28th.
                    default:
                        context.HistoryPeriod = "YEAR10";
                        baseN = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month,
                                  (DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month)) ?
                                  DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
                        break;
                }
                // Every item in the owning menu is cast to ToolStripMenuItem, so the menu must
                // contain only such items. Only the clicked item is left checked.
                for (Int32 i = 0; i < toolStripMenuItem1.Owner.Items.Count; i++)
                {
                    ((ToolStripMenuItem)toolStripMenuItem1.Owner.Items[i]).Checked = false;
                }
                toolStripMenuItem1.Checked = true;
                // The frequency is recomputed from the final HistoryPeriod, which for a custom
                // range is the date string, and it is stored in the context before the redraw.
                frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
                context.HistoryFrequency = frequency;
                baseDate = baseN;
                setCursorOnResent = true;
                DoDisplay();
            }
        }

    }
}
