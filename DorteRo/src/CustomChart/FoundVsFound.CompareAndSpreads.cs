/*
 * Picks which compared series is shown as selected, fits the base date, frequency and history
 * period to how far back the main fund's plotted data reaches, raises the change event, and fills
 * the returns, recent-returns and overview grids one fund row at a time. The date helpers look up
 * a series in dictOfMainSeries under "Main" plus a context's currentGroupID and read its first X
 * value. Both helpers write the shared baseDate and can switch off line15. Every grid filler
 * follows the same steps: choose a row to rewrite or append, style it with a back colour that
 * alternates with the row above, then write name, ticker, rank label and values from
 * KeyStatsCommonRequest responses. Because the colour is read from the previous row, each written
 * row needs a row above it.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;
using FarPoint.Win.Spread.CellType;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Themes;
using Steema.TeeChart.Tools;
using Steema.TeeChart.WinForms;
using Steema.TeeChart.Styles;
using FarPoint.Win.Spread;
using FarPoint.Win;
using Infragistics.Win.UltraWinTree;

#endregion

namespace DorteRo.CustomChart
{
    public partial class FoundVsFound : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Makes the first compared series found the only selected one. It walks
        /// dictOfMainContextBase and stops at the first entry whose mainMFTicker differs from the
        /// current context's and whose "Main" plus group series exists. Entries without a plotted
        /// series are skipped, and if none qualifies nothing changes.
        /// </summary>
        private void DisplayFirstCompare()
        {
            foreach (var d in dictOfMainContextBase)
            {
                if (d.Value.mainMFTicker != context.mainMFTicker)
                {
                    String keyMain = "Main" + d.Value.currentGroupID;
                    if (dictOfMainSeries.ContainsKey(keyMain))
                    {
                        Line currentMainSeries = (Line)dictOfMainSeries[keyMain];
                        // The selection dictionary and both clear buttons are reset before the
                        // series is applied, so the end state holds just this series whatever was
                        // selected before.
                        dictOfMainSeriesSelected.Clear();
                        ClearSelectedButton.Enabled = false;
                        ClearSelectedButtonOuter.Enabled = false;
                        // AddRemoveSeriesAsSelected runs on both sides of RestoreSelectedSettings,
                        // so the series passes through it twice with the restore in between; keep
                        // these three calls in this order.
                        AddRemoveSeriesAsSelected(currentMainSeries);
                        RestoreSelectedSettings();
                        AddRemoveSeriesAsSelected(currentMainSeries);
                        // Leaves the Add button and chartState exactly as
                        // ClearSelectedButtonOuter_Click leaves them, so the control returns to
                        // its normal mode.
                        addButton.Text = "Add";
                        chartState = ChartState.tsNormal;
                        break;
                    }
                }
                
            }
        }
        /// <summary>
        /// Moves baseDate to the first date of the series stored under keyMain when that series
        /// holds data. DateTime.Now doubles as the no-data marker: minDate keeps it when the key is
        /// missing or the series is empty, and then the method does nothing.
        /// </summary>
        private void CorrectBaseDateByMainMFData(String keyMain)
        {
            DateTime curDate = System.DateTime.Now;
            DateTime minDate = curDate;
            int totalCount = 0;
            if (dictOfMainSeries.ContainsKey(keyMain))
            {
                Line currentMainSeries = (Line)dictOfMainSeries[keyMain];
                if (currentMainSeries.XValues.Count > 0)
                {
                    minDate = currentMainSeries.XValues.AsDateTime(0);
                    totalCount = currentMainSeries.XValues.Count;
                }
            }
            if (minDate != curDate)
            {
                // Already aligned with the series start, so neither baseDate nor line15 is
                // touched.
                if (minDate == baseDate)
                {
                    return;
                }
                TimeSpan TotalTimeFromMainSeriesStart = curDate - minDate;
                // Together the three clauses exclude only one case: a single point within the last
                // 365 days while frequency is daily. Example: one point 200 days back with daily
                // frequency keeps baseDate; the same point with weekly frequency, or two points,
                // moves baseDate to it.
                if ((TotalTimeFromMainSeriesStart.TotalDays > 365d) || 
                    (totalCount > 1 && TotalTimeFromMainSeriesStart.TotalDays <= 365d) ||
                    (totalCount == 1 && TotalTimeFromMainSeriesStart.TotalDays <= 365d && 
                        frequency != KeyStatsCommonRequest.Frequency.daily))
                {
                    baseDate = minDate;
                    // line15 is switched off whenever baseDate is taken from the series start.
                    line15.Active = false;
                }
            }

        }
        /// <summary>
        /// Fits frequency and context.HistoryPeriod to the span from the main fund's first plotted
        /// date to now, unless a custom end date is set. The series comes from the first
        /// dictOfMainContextBase entry that shares context.mainMFTicker. baseDate and the chart's
        /// time increment change only when the frequency or the history period actually changes.
        /// </summary>
        private void CorrectFrequencyAndHistoryPeriodByMainMFData()
        {
            if (customEndDate)
            {
                return;
            }
            // The old values are kept so the method can tell below whether anything changed.
            String oldHistoryPeriod = context.HistoryPeriod;
            String newHistoryPeriod = context.HistoryPeriod;
            KeyStatsCommonRequest.Frequency oldFreq = frequency;
            KeyStatsCommonRequest.Frequency newFreq = frequency;
            DateTime curDate = System.DateTime.Now;
            DateTime minDate= curDate;
            int totalCount = 0;
            // The loop stops at the first matching entry that has a series, even an empty one. An
            // empty series leaves minDate at the DateTime.Now marker, and the method then ends
            // with no changes.
            foreach(var d in dictOfMainContextBase)
            {
                if (d.Value.mainMFTicker == context.mainMFTicker)
                {
                    String keyMain = "Main" + d.Value.currentGroupID;
                    if (dictOfMainSeries.ContainsKey(keyMain))
                    {
                        Line currentMainSeries = (Line)dictOfMainSeries[keyMain];
                        if (currentMainSeries.XValues.Count > 0)
                        {
                            minDate = currentMainSeries.XValues.AsDateTime(0);
                            totalCount = currentMainSeries.XValues.Count;
                        }
                        break;
                    }
                }
            }
            if (minDate != curDate)
            {
                TimeSpan TotalTimeFromMainSeriesStart = curDate - minDate;

                //transfer totalDays to frequency and historyPeriod
                if (TotalTimeFromMainSeriesStart.TotalDays <= 1095d && 
                        TotalTimeFromMainSeriesStart.TotalDays > 0)
                {
                    newFreq = KeyStatsCommonRequest.Frequency.daily;
                }
                else if (TotalTimeFromMainSeriesStart.TotalDays > 1095d &&
                        TotalTimeFromMainSeriesStart.TotalDays <= 3650d)
                { 
                    newFreq = KeyStatsCommonRequest.Frequency.weekly;
                }
                else
                {
                    newFreq = KeyStatsCommonRequest.Frequency.monthly;
                }

                // The number of whole 365-day years picks the period, rounded up to the next
                // offered length: 0 gives year1, 1 year2, 2 year3, 3 or 4 year5, 5 to 9 year10,
                // and 10 or more year15. Example: 1500 days is 4.1 years, cast to 4, so year5 with
                // weekly frequency. A negative span longer than a year casts below zero and hits
                // the default.
                switch ((int)(TotalTimeFromMainSeriesStart.TotalDays / 365d))
                {
                    case 0:
                        newHistoryPeriod = "year1";
                        break;
                    case 1:
                        newHistoryPeriod = "year2";
                        break;
                    case 2:
                        newHistoryPeriod = "year3";
                        break;
                    case 3:
                        newHistoryPeriod = "year5";
                        break;
                    case 4:
                        newHistoryPeriod = "year5";
                        break;
                    case 5:
                        newHistoryPeriod = "year10";
                        break;
                    case 6:
                        newHistoryPeriod = "year10";
                        break;
                    case 7:
                        newHistoryPeriod = "year10";
                        break;
                    case 8:
                        newHistoryPeriod = "year10";
                        break;
                    case 9:
                        newHistoryPeriod = "year10";
                        break;
                    case 10:
                        newHistoryPeriod = "year15";
                        break;
                    default:
                        newHistoryPeriod = "year15";
                        break;
                }

                // Nothing is written when both values already match, so an unchanged span leaves
                // baseDate as it was.
                if (newFreq != oldFreq || newHistoryPeriod != oldHistoryPeriod)
                {
                    frequency = newFreq;
                    context.HistoryPeriod = newHistoryPeriod;
                    // baseDate is first recomputed from the new history period through the history
                    // menu and context, so HistoryPeriod must be stored before this call.
                    baseDate = CommonFunctions.GetHistoryBaseDate(
                            historyToolStripMenuItem, context);
                    // Unlike CorrectBaseDateByMainMFData, the point-count clauses here use 1095
                    // days, and they see the frequency just stored. Example: one point 500 days
                    // back gives daily, and since 500 is over 365 the first clause still moves
                    // baseDate to the series start.
                    if ((TotalTimeFromMainSeriesStart.TotalDays > 365d) ||
                        (totalCount > 1 && TotalTimeFromMainSeriesStart.TotalDays <= 1095d) ||
                        (totalCount == 1 && TotalTimeFromMainSeriesStart.TotalDays <= 1095d &&
                            frequency != KeyStatsCommonRequest.Frequency.daily))
                    {
                        baseDate = minDate;
                        line15.Active = false;
                    }

                    // Runs last so the axis increment follows the frequency just stored.
                    CommonFunctions.SetTimeIncrement(topChart,frequency);
                }

            }

        }
        /// <summary>
        /// Clears the selection through ClearSelected(false), then returns the Add button and
        /// chartState to normal, the same reset DisplayFirstCompare ends with.
        /// </summary>
        private void ClearSelectedButtonOuter_Click(object sender, EventArgs e)
        {
            ClearSelected(false);
            addButton.Text = "Add";
            chartState = ChartState.tsNormal;
        }
        /// <summary>
        /// Passes the same sender and arguments to clearAllButton_Click, so both buttons share one
        /// reset path.
        /// </summary>
        private void buttonDefaultOuter_Click(object sender, EventArgs e)
        {
            clearAllButton_Click(sender, e);
        }
        /// <summary>
        /// Raises ChartWasChanged with empty EventArgs. With no subscribers the event is null and
        /// nothing happens.
        /// </summary>
        private void FireChangeEvent()
        {
            if (ChartWasChanged != null)
            {
                EventArgs args = new EventArgs();
                ChartWasChanged(this, args);
            }
        }
        /// <summary>
        /// Writes one fund's row in the annual returns grid, or only the title cell when onlyTitle
        /// is set. An existing row is rewritten when rowToWrite lies inside the sheet; otherwise
        /// one row is appended at the end, whatever rowToWrite was. Example: RowCount 6 and
        /// rowToWrite 9 give a new row at index 6. Column 0 holds the active check box, 1 the name,
        /// 2 mfTicker, 3 the rank label, columns from 5 the yearly values, and 15 the delete image.
        /// </summary>
        public void FillSpreadsByReturnsData(String mfTicker, String keyMain, KeyStatsCommonRequest requestManager, 
                                   bool onlyTitle, int rowToWrite, bool active)
        {
            if (spreadReturns != null)
            {
                if (onlyTitle)
                {
                    // The title path touches only cell [0,0], using currentTSName as it stands at
                    // the time of the call.
                    this.spreadReturns.Sheets[0].Cells[0, 0].Value = "Annual History of " + currentTSName;
                }
                else
                {

                    ImageCellType image1 = null;
                    Int32 j = 0;
                    // Staying at -1 means rowToWrite lies past the last row, and a new row is
                    // appended below.
                    Int32 countRows = -1;
                    if (rowToWrite < this.spreadReturns.Sheets[0].RowCount)
                    {
                        countRows = rowToWrite;
                    }
                    Color colorReturns = Color.LightCyan;
                    Color back = Color.LightCyan;
                    Color prev = Color.LightCyan;
                    if (countRows == -1)
                    {
                        this.spreadReturns.Sheets[0].RowCount++;
                        // After the increment the new row's index is RowCount - 1. Its colour is
                        // read from the row above, so the sheet must already hold at least one
                        // row.
                        countRows = this.spreadReturns.Sheets[0].RowCount - 1;

                        colorReturns = Color.LightCyan;
                        prev = this.spreadReturns.Sheets[0].Cells[countRows - 1, 0].BackColor;
                        // Back colours alternate by reading column 0 of the previous row:
                        // LightCyan above gives Azure, and any other colour gives LightCyan.
                        if (prev == Color.LightCyan)
                        {
                            colorReturns = Color.Azure;
                        }

                        for (j = 0; j < this.spreadReturns.Sheets[0].ColumnCount; j++)
                        {

                            // Rows with index 3 or lower get no check box, delete image or link
                            // styling. Only rows from index 4 on carry them.
                            if (j == 0 && countRows > 3)
                            {
                                var checkBoxCellType = new CheckBoxCellType();
                                this.spreadReturns.Sheets[0].Cells[countRows, j].CellType = checkBoxCellType;
                                this.spreadReturns.Sheets[0].Cells[countRows, j].Value = active;
                            }
                            if (j == 15 && countRows > 3)
                            {
                                image1 = new ImageCellType();
                                this.spreadReturns.Sheets[0].Cells[countRows, j].CellType = image1;
                                // The delete image follows the row colour: delete1 on Azure rows,
                                // delete2 on LightCyan rows.
                                if (colorReturns == Color.Azure)
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].Value = Properties.Resources.delete1;
                                }
                                else
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].Value = Properties.Resources.delete2;
                                }
                                this.spreadReturns.Sheets[0].Cells[countRows, j].HorizontalAlignment = CellHorizontalAlignment.Right;
                                this.spreadReturns.Sheets[0].Cells[countRows, j].VerticalAlignment = CellVerticalAlignment.Center;
                            }
                            if (j == 1 && countRows > 3)
                            {
                                this.spreadReturns.Sheets[0].Cells[countRows, j].Font = new Font("Arial", 8.25F, (System.Drawing.FontStyle.Underline));
                                this.spreadReturns.Sheets[0].Cells[countRows, j].ForeColor = Color.Blue;
                            }
                            else
                            {
                                this.spreadReturns.Sheets[0].Cells[countRows, j].Font = new Font("Arial", 8.25F);
                            }
                            this.spreadReturns.Sheets[0].Cells[countRows, j].BackColor = colorReturns;
                            if (j != 15)
                            {
                                // Columns above 3 are right aligned and blanked, so old figures
                                // vanish before new ones are written. Columns 0, 1 and 3 keep
                                // their values here, and column 2 gets mfTicker.
                                if (j > 3)
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].HorizontalAlignment = CellHorizontalAlignment.Right;
                                }
                                else
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].HorizontalAlignment = CellHorizontalAlignment.Left;
                                }

                                if (j > 3)
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].Value = "";
                                }
                                else if (j == 2)
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].Value = mfTicker;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A rewritten row gets the same styling as an appended one. Its colour
                        // comes from row countRows - 1, so rowToWrite must be at least 1.
                        colorReturns = Color.LightCyan;
                        prev = this.spreadReturns.Sheets[0].Cells[countRows - 1, 0].BackColor;
                        if (prev == Color.LightCyan)
                        {
                            colorReturns = Color.Azure;
                        }
                        for (j = 0; j < this.spreadReturns.Sheets[0].ColumnCount; j++)
                        {
                            if (j == 0 && countRows > 3)
                            {
                                var checkBoxCellType = new CheckBoxCellType();
                                this.spreadReturns.Sheets[0].Cells[countRows, j].CellType = checkBoxCellType;
                                this.spreadReturns.Sheets[0].Cells[countRows, j].Value = active;
                            }
                            if (j == 15 && countRows > 3)
                            {
                                image1 = new ImageCellType();
                                this.spreadReturns.Sheets[0].Cells[countRows, j].CellType = image1;
                                if (colorReturns == Color.Azure)
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].Value = Properties.Resources.delete1;
                                }
                                else
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].Value = Properties.Resources.delete2;
                                }
                                this.spreadReturns.Sheets[0].Cells[countRows, j].HorizontalAlignment = CellHorizontalAlignment.Right;
                                this.spreadReturns.Sheets[0].Cells[countRows, j].VerticalAlignment = CellVerticalAlignment.Center;
                            }
                            if (j == 1 && countRows > 3)
                            {
                                this.spreadReturns.Sheets[0].Cells[countRows, j].Font = new Font("Arial", 8.25F, (System.Drawing.FontStyle.Underline));
                                this.spreadReturns.Sheets[0].Cells[countRows, j].ForeColor = Color.Blue;
                            }
                            else
                            {
                                this.spreadReturns.Sheets[0].Cells[countRows, j].Font = new Font("Arial", 8.25F);
                            }
                            this.spreadReturns.Sheets[0].Cells[countRows, j].BackColor = colorReturns;
                            if (j != 15)
                            {
                                if (j > 3)
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].HorizontalAlignment = CellHorizontalAlignment.Right;
                                }
                                else
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].HorizontalAlignment = CellHorizontalAlignment.Left;
                                }

                                if (j > 3)
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].Value = "";
                                }
                                else if (j == 2)
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].Value = mfTicker;
                                }
                            }
                        }
                    }

                    Int32 i = 0;
                    if (requestManager != null)
                    {
                        back = colorReturns;

                        DataRow[] result5 = requestManager.GetResponseByKey(
                                   "FundVrsFundRecent",
                                   "MFName",
                                   null,
                                   null, null
                           );
                        // The fund name is cut to its first 22 characters before going into column
                        // 1. An empty response leaves the cell as it was.
                        if (result5.Length != 0)
                        {
                            String name = (String)result5[0]["value"];
                            if (name.Length > 22)
                            {
                                name = name.Substring(0, 22);
                            }
                            this.spreadReturns.Sheets[0].Cells[countRows, 1].Value = name;
                        }
                        DataRow[] result6 = requestManager.GetResponseByKey(
                                   "FundVrsFund",
                                   "DorveraRank",
                                   null,
                                   null, null
                           );
                        if (result6.Length != 0)
                        {
                            double rankValue = 0;
                            // If the rank does not parse, rankValue stays 0, and any value outside 1 to
                            // 5 leaves an empty label. back then keeps the row colour, so the text
                            // blends into its background.
                            double.TryParse((String)result6[0]["value"], out rankValue);
                            // The cast truncates, so "2.7" gives rank 2 and shows "Buy" in
                            // MediumSeaGreen.
                            int rank = (int)rankValue;
                            String rankLabel = "";
                            switch (rank)
                            {
                                case 1:
                                    rankLabel = "Str.Buy";
                                    back = Color.Green;
                                    break;
                                case 2:
                                    back = Color.MediumSeaGreen;
                                    rankLabel = "Buy";
                                    break;
                                case 3:
                                    back = Color.Goldenrod;
                                    rankLabel = "Hold";
                                    break;
                                case 4:
                                    back = Color.Orange;
                                    rankLabel = "Sell";
                                    break;
                                case 5:
                                    back = Color.Peru;
                                    rankLabel = "Str.Sell";
                                    break;
                            }
                            this.spreadReturns.Sheets[0].Cells[countRows, 3].ForeColor = back; 
                            this.spreadReturns.Sheets[0].Cells[countRows, 3].Value = rankLabel;
                        }

                        // There is one slot per yearly column, and all start as NaN so that years
                        // without data end up as empty cells.
                        double[] VorFundR = new double[10];
                        for (i = 0; i < 10; i++)
                        {
                            VorFundR[i] = Double.NaN;
                        }

                        i = 0;
                        // For the MF0 series code the row is filled from FundVrsFund keys alone,
                        // and the method returns before the per-date lookup below. startPos starts
                        // at column 4, and each call receives the position returned by the
                        // previous one, so the order of these eleven lookups decides which key
                        // lands where.
                        if (localContext.mfTimeSeriesCode == "MF0")
                        {
                            Int32 startPos = 4;
                            DataRow[] result;

                            result = requestManager.GetResponseByKey("FundVrsFund",
                                    "YTDTotalReturnRecentWeek", null, null, null);
                            {
                                startPos = FillCellForTotalReturnsFM0(countRows, startPos, result);
                            }

                            result = requestManager.GetResponseByKey("FundVrsFund",
                                    "TotalReturnPriorCalendarYear0", null, null, null);
                            {
                                startPos = FillCellForTotalReturnsFM0(countRows, startPos, result);
                            }

                            result = requestManager.GetResponseByKey("FundVrsFund",
                                    "TotalReturnPriorCalendarYear1", null, null, null);
                            {
                                startPos = FillCellForTotalReturnsFM0(countRows, startPos, result);
                            }

                            result = requestManager.GetResponseByKey("FundVrsFund",
                                    "TotalReturnPriorCalendarYear2", null, null, null);
                            {
                                startPos = FillCellForTotalReturnsFM0(countRows, startPos, result);
                            }

                            result = requestManager.GetResponseByKey("FundVrsFund",
                                    "TotalReturnPriorCalendarYear3", null, null, null);
                            {
                                startPos = FillCellForTotalReturnsFM0(countRows, startPos, result);
                            }

                            result = requestManager.GetResponseByKey("FundVrsFund",
                                    "TotalReturnPriorCalendarYear4", null, null, null);
                            {
                                startPos = FillCellForTotalReturnsFM0(countRows, startPos, result);
                            }

                            result = requestManager.GetResponseByKey("FundVrsFund",
                                    "TotalReturnPriorCalendarYear5", null, null, null);
                            {
                                startPos = FillCellForTotalReturnsFM0(countRows, startPos, result);
                            }

                            result = requestManager.GetResponseByKey("FundVrsFund",
                                    "TotalReturnPriorCalendarYear6", null, null, null);
                            {
                                startPos = FillCellForTotalReturnsFM0(countRows, startPos, result);
                            }

                            result = requestManager.GetResponseByKey("FundVrsFund",
                                    "TotalReturnPriorCalendarYear7", null, null, null);
                            {
                                startPos = FillCellForTotalReturnsFM0(countRows, startPos, result);
                            }

                            result = requestManager.GetResponseByKey("FundVrsFund",
                                    "TotalReturnPriorCalendarYear8", null, null, null);
                            {
                                startPos = FillCellForTotalReturnsFM0(countRows, startPos, result);
                            }

                            result = requestManager.GetResponseByKey("FundVrsFund",
                                    "TotalReturnPriorCalendarYear9", null, null, null);
                            {
                                startPos = FillCellForTotalReturnsFM0(countRows, startPos, result);
                            }
                            return;
                        }

                        // Dates ("D") and values ("V") for keyMain come back as two arrays paired
                        // by index, so the values array must be at least as long as the dates
                        // array.
                        DataRow[] resultDatesTkrFakeCell = requestManager.GetResponseByKey(keyMain,
                                                                keyMain, null, "tkrFakeCell", "D");
                        DataRow[] resultValuesTkrFakeCell = requestManager.GetResponseByKey(keyMain,
                                                                keyMain, null, "tkrFakeCell", "V");


                        if (resultDatesTkrFakeCell.Length != 0 && resultValuesTkrFakeCell.Length != 0)
                        {
                            // Walks from the last entry to the first. When two entries carry the
                            // same date, the lower index is written last and wins. Each date is
                            // compared with sd0 through sd9 in turn, and its value goes into the
                            // slot with the same number. Dates matching none of them are dropped,
                            // and entries failing the date or value check are skipped.
                            for (i = resultDatesTkrFakeCell.Length - 1; i >= 0; i--)
                            {
                                String strDateCur = (String)resultDatesTkrFakeCell[i]["value"];
                                String strValue = (String)resultValuesTkrFakeCell[i]["value"];
                                
                                if (CommonFunctions.ValidateDate(strDateCur) &&
                                    CommonFunctions.ValidateValue(strValue))
                                {
                                    if (strDateCur == sd0)
                                    {
                                        VorFundR[0] = Double.Parse(strValue);
                                    }
                                    else if (strDateCur == sd1)
                                    {
                                        VorFundR[1] = Double.Parse(strValue);
                                    }
                                    else if (strDateCur == sd2)
                                    {
                                        VorFundR[2] = Double.Parse(strValue);
                                    }
                                    else if (strDateCur == sd3)
                                    {
                                        VorFundR[3] = Double.Parse(strValue);
                                    }
                                    else if (strDateCur == sd4)
                                    {
                                        VorFundR[4] = Double.Parse(strValue);
                                    }
                                    else if (strDateCur == sd5)
                                    {
                                        VorFundR[5] = Double.Parse(strValue);
                                    }
                                    else if (strDateCur == sd6)
                                    {
                                        VorFundR[6] = Double.Parse(strValue);
                                    }
                                    else if (strDateCur == sd7)
                                    {
                                        VorFundR[7] = Double.Parse(strValue);
                                    }
                                    else if (strDateCur == sd8)
                                    {
                                        VorFundR[8] = Double.Parse(strValue);
                                    }
                                    else if (strDateCur == sd9)
                                    {
                                        VorFundR[9] = Double.Parse(strValue);
                                    }
                                }
                            }

                            // Column j shows slot j - 5, and the last column is excluded. Example:
                            // with 16 columns, j runs from 5 to 14 and shows slots 0 to 9. The
                            // array has ten slots, so ColumnCount can be at most 16 here.
                            for (j = 5; j < this.spreadReturns.Sheets[0].ColumnCount - 1; j++)
                            {
                                if (!(Double.IsNaN(VorFundR[j - 5])))
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].Value = VorFundR[j - 5].ToString();
                                }
                                else
                                {
                                    this.spreadReturns.Sheets[0].Cells[countRows, j].Value = string.Empty;
                                }
                            } 
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes one fund's row in the recent returns grid. Row choice and colour alternation
        /// follow FillSpreadsByReturnsData: rewrite row rowToWrite when it lies inside the sheet,
        /// otherwise append one row, and take Azure or LightCyan from the row above, which must
        /// exist. The cells are then filled from the "FundVrsFundRecent" values.
        /// </summary>
        public void FillSpreadsByRecentReturnsData(String mfTicker, String keyMain, 
                                   KeyStatsCommonRequest requestManager, int rowToWrite)
        {
            if (spreadRecentReturns != null)
            {
                Int32 j = 0;
                Int32 countRows = -1;
                if (rowToWrite < this.spreadRecentReturns.Sheets[0].RowCount)
                {
                    countRows = rowToWrite;
                }
                Color colorReturns = Color.LightCyan;
                Color back = Color.LightCyan;
                Color prev = Color.LightCyan;
                if (countRows == -1)
                {
                    this.spreadRecentReturns.Sheets[0].RowCount++;
                    countRows = this.spreadRecentReturns.Sheets[0].RowCount - 1;

                    colorReturns = Color.LightCyan;
                    prev = this.spreadRecentReturns.Sheets[0].Cells[countRows - 1, 0].BackColor;
                    if (prev == Color.LightCyan)
                    {
                        colorReturns = Color.Azure;
                    }

                    for (j = 0; j < this.spreadRecentReturns.Sheets[0].ColumnCount; j++)
                    {

                        // Link styling here starts from row index 6, not 4 as in the annual grid.
                        // Rows up to index 5 keep the plain font.
                        if (j == 1 && countRows > 5)
                        {
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].Font = new Font("Arial", 8.25F, (System.Drawing.FontStyle.Underline));
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].ForeColor = Color.Blue;
                        }
                        else
                        {
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].Font = new Font("Arial", 8.25F);
                        }
                        this.spreadRecentReturns.Sheets[0].Cells[countRows, j].BackColor = colorReturns;
                        if (j > 2)
                        {
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].HorizontalAlignment = CellHorizontalAlignment.Right;
                        }
                        else
                        {
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].HorizontalAlignment = CellHorizontalAlignment.Left;
                        }

                        // Columns above 2 are set to a single space rather than an empty string.
                        // Column 2 gets mfTicker, and columns 0 and 1 keep their values.
                        if (j > 2)
                        {
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].Value = " ";
                        }
                        else if (j == 2)
                        {
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].Value = mfTicker;
                        }
                    }
                }
                else
                {
                    colorReturns = Color.LightCyan;
                    prev = this.spreadRecentReturns.Sheets[0].Cells[countRows - 1, 0].BackColor;
                    if (prev == Color.LightCyan)
                    {
                        colorReturns = Color.Azure;
                    }
                    for (j = 0; j < this.spreadRecentReturns.Sheets[0].ColumnCount; j++)
                    {
                        if (j == 1 && countRows > 5)
                        {
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].Font = new Font("Arial", 8.25F, (System.Drawing.FontStyle.Underline));
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].ForeColor = Color.Blue;
                        }
                        else
                        {
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].Font = new Font("Arial", 8.25F);
                        }
                        this.spreadRecentReturns.Sheets[0].Cells[countRows, j].BackColor = colorReturns;
                        if (j > 2)
                        {
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].HorizontalAlignment = CellHorizontalAlignment.Right;
                        }
                        else
                        {
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].HorizontalAlignment = CellHorizontalAlignment.Left;
                        }

                        if (j > 2)
                        {
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].Value = " ";
                        }
                        else if (j == 2)
                        {
                            this.spreadRecentReturns.Sheets[0].Cells[countRows, j].Value = mfTicker;
                        }
                    }
                }

                // Only one of the four sides is a thin solid line; the other three are empty. The
                // border goes on column 12 of the row.
                ComplexBorder border = new ComplexBorder(
                        new ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty, Color.Black),
                        new ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty, Color.Black),
                        new ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinSolid),
                        new ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Empty, Color.Black)
                    );
                this.spreadRecentReturns.Sheets[0].Cells.Get(countRows, 12).Border = border;

                if (requestManager != null)
                {
                    DataRow[] result = requestManager.GetResponseByKey(
                               "FundVrsFundRecent",
                               null,
                               null,
                               null, "V"
                       );

                    // FillSpreadsRow receives rowToWrite as passed in, not countRows. For an
                    // appended row the two agree only when rowToWrite equals the new last index.
                    FillSpreadsRow(result, spreadRecentReturns, rowToWrite);
                }
            }
        }


        /// <summary>
        /// Writes one fund's row into five overview grids at once: objectives, holdings, style
        /// analysis, risk analysis, and snapshot and ratings. If any of the five is null, nothing
        /// is done. Each grid's row is prepared by PrepareSpreadRow. The name and rank then go to
        /// the same row index in every grid, and each grid is filled from its own response key.
        /// </summary>
        public void FillSpreadsByOwerviewsData(String mfTicker, String keyMain, KeyStatsCommonRequest requestManager,
                                   int rowToWrite)
        {

            Color colorReturns = Color.LightCyan;
            Int32 countRows = 0;

            if (fpSpreadFundObjectives != null &&
                fpSpreadHoldingsOverview != null &&
                fpSpreadRiskAnalysisOverview != null &&
                fpSpreadStyleAnalysisOverview != null &&
                fpSpreadSnapShotAndRatings != null
            )
            {
                // Each call overwrites countRows, so the index used for name and rank below is the
                // one returned for fpSpreadSnapShotAndRatings. This holds only while all five
                // calls return the same row. Only the first call passes true as its last argument.
                countRows = PrepareSpreadRow(mfTicker, fpSpreadFundObjectives, rowToWrite, false, true);
                countRows = PrepareSpreadRow(mfTicker, fpSpreadHoldingsOverview, rowToWrite, false, false);
                countRows = PrepareSpreadRow(mfTicker, fpSpreadStyleAnalysisOverview, rowToWrite, false, false);
                countRows = PrepareSpreadRow(mfTicker, fpSpreadRiskAnalysisOverview, rowToWrite, false, false);
                countRows = PrepareSpreadRow(mfTicker, fpSpreadSnapShotAndRatings, rowToWrite, false, false);

                if (requestManager != null)
                {
                    DataRow[] result = requestManager.GetResponseByKey(
                               "FundVrsFundRecent",
                               "MFName",
                               null,
                               null, null
                       );
                    if (result.Length != 0)
                    {
                        // Same 22-character cut as in the annual grid.
                        String name = (String)result[0]["value"];
                        if (name.Length > 22)
                        {
                            name = name.Substring(0, 22);
                        }
                        this.fpSpreadFundObjectives.Sheets[0].Cells[countRows, 1].Value = name;
                        this.fpSpreadHoldingsOverview.Sheets[0].Cells[countRows, 1].Value = name;
                        this.fpSpreadRiskAnalysisOverview.Sheets[0].Cells[countRows, 1].Value = name;
                        this.fpSpreadStyleAnalysisOverview.Sheets[0].Cells[countRows, 1].Value = name;
                        this.fpSpreadSnapShotAndRatings.Sheets[0].Cells[countRows, 1].Value = name;
                    }
                    DataRow[] result6 = requestManager.GetResponseByKey(
                               "FundVrsFund",
                               "DorveraRank",
                               null,
                               null, null
                       );
                    if (result6.Length != 0)
                    {
                        double rankValue = 0;
                        double.TryParse((String)result6[0]["value"], out rankValue);
                        int rank = (int)rankValue;
                        String rankLabel = "";

                        // Unlike the annual grid, the rank colour starts as LightCyan rather than
                        // the row's colour. It goes into column 3's fore colour in all five grids,
                        // and a rank outside 1 to 5 leaves LightCyan text with an empty label.
                        switch (rank)
                        {
                            case 1:
                                rankLabel = "Str.Buy";
                                colorReturns = Color.Green;
                                break;
                            case 2:
                                colorReturns = Color.MediumSeaGreen;
                                rankLabel = "Buy";
                                break;
                            case 3:
                                colorReturns = Color.Goldenrod;
                                rankLabel = "Hold";
                                break;
                            case 4:
                                colorReturns = Color.Orange;
                                rankLabel = "Sell";
                                break;
                            case 5:
                                colorReturns = Color.Peru;
                                rankLabel = "Str.Sell";
                                break;
                        }
                        this.fpSpreadFundObjectives.Sheets[0].Cells[countRows, 3].ForeColor = colorReturns;
                        this.fpSpreadFundObjectives.Sheets[0].Cells[countRows, 3].Value = rankLabel;
                        this.fpSpreadHoldingsOverview.Sheets[0].Cells[countRows, 3].ForeColor = colorReturns;
                        this.fpSpreadHoldingsOverview.Sheets[0].Cells[countRows, 3].Value = rankLabel;
                        this.fpSpreadRiskAnalysisOverview.Sheets[0].Cells[countRows, 3].ForeColor = colorReturns;
                        this.fpSpreadRiskAnalysisOverview.Sheets[0].Cells[countRows, 3].Value = rankLabel;
                        this.fpSpreadStyleAnalysisOverview.Sheets[0].Cells[countRows, 3].ForeColor = colorReturns;
                        this.fpSpreadStyleAnalysisOverview.Sheets[0].Cells[countRows, 3].Value = rankLabel;
                        this.fpSpreadSnapShotAndRatings.Sheets[0].Cells[countRows, 3].ForeColor = colorReturns;
                        this.fpSpreadSnapShotAndRatings.Sheets[0].Cells[countRows, 3].Value = rankLabel;
                    }

                    // Each grid is filled from its own response key, so the grid and key pairs
                    // below must stay matched. As with recent returns, every call gets rowToWrite
                    // rather than countRows.
                    DataRow[] result2 = requestManager.GetResponseByKey(
                               "FundObjectives",
                               null,
                               null,
                               null, "V"
                       );

                    FillSpreadsRow(result2, fpSpreadFundObjectives, rowToWrite);

                    DataRow[] result3 = requestManager.GetResponseByKey(
                               "HoldingCompositionAndSector",
                               null,
                               null,
                               null, "V"
                       );

                    FillSpreadsRow(result3, fpSpreadHoldingsOverview, rowToWrite);

                    DataRow[] result4 = requestManager.GetResponseByKey(
                               "AnalyticsRisk",
                               null,
                               null,
                               null, "V"
                       );

                    FillSpreadsRow(result4, fpSpreadRiskAnalysisOverview, rowToWrite);

                    DataRow[] result5 = requestManager.GetResponseByKey(
                               "AnalyticsStyle",
                               null,
                               null,
                               null, "V"
                       );

                    FillSpreadsRow(result5, fpSpreadStyleAnalysisOverview, rowToWrite);

                    DataRow[] result7 = requestManager.GetResponseByKey(
                               "FundVrsFundBondRatings",
                               null,
                               null,
                               null, "V"
                       );
               
                    FillSpreadsRow(result7, fpSpreadSnapShotAndRatings, rowToWrite);
                }
            }
        }

    }
}
