/*
 * Draws a price-to ratio history for a ticker and an optional comparison series on the top
 * TeeChart, then lays the same ticker data out by period in the bottom FarPoint spread.
 * correctTopView is called once per data cell: "tkrFakeCell" for the main ticker and "cmpFakeCell"
 * for the comparison. It stores the rows, rebuilds the series and refreshes titles through
 * InitTitles. The ticker pass also adds a projection line, a median line and the last-value label.
 * correctBottomView feeds rows to FillSpread, which picks a yearly, quarterly or monthly layout
 * from the baseDate–endDate range. Each layout first resets the sheet through ClearSpread.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;

using Steema.TeeChart;
using Steema.TeeChart.Styles;

using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DorteRo.KeyStats.Valuation.PriceToBook
{
    public partial class PriceTo : BaseHolderControl
    {
        /// <summary>
        /// Rebuilds the chart header's second line and the legend titles of line1, line2 and line3
        /// from the current context's ticker, compare ticker and compareCode.
        /// </summary>
        private void InitTitles()
        {
            // Without a context there are no tickers to name, so titles keep their previous text.
            if (context == null)
            {
                return;
            }

            // A display name gets the ticker appended in brackets only when the looked-up name
            // does not already contain it, e.g. "Acme Corp" and "ACM" give "Acme Corp (ACM)",
            // while "ACM" alone stays "ACM".
            string sName1 = CommonFunctions.GetTickerName(context.ticker);
            if (!sName1.Contains(context.ticker))
            {
                sName1 = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);
            }
            string sName2 = CommonFunctions.GetTickerName(context.compareTicker);
            if (!sName2.Contains(context.compareTicker))
            {
                sName2 = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.compareTicker), context.compareTicker);
            }

            // Known compare codes name a benchmark (industry, sector, S&P 500 variant or peer
            // group) that stands in for the compare ticker's own name; any other code is treated
            // as a plain ticker-versus-ticker comparison.
            switch (context.compareCode)
            {
                case "XIND":
                    topChart.Header.Lines[1] = sName1 + "   vs.  " + CommonFunctions.GetXIndustryName(this);
                    line2.Title = CommonFunctions.GetXIndustryName(this);
                    line2.ShowInLegend = true;
                    break;
                case "MIND":
                    topChart.Header.Lines[1] = sName1 + "   vs.  " + CommonFunctions.GetMIndustryName(this);
                    line2.Title = CommonFunctions.GetMIndustryName(this);
                    line2.ShowInLegend = true;
                    break;
                case "SECT":
                    topChart.Header.Lines[1] = sName1 + "   vs.  " + CommonFunctions.GetXSectorName(this);
                    line2.Title = CommonFunctions.GetXSectorName(this);
                    line2.ShowInLegend = true;
                    break;
                case "GSECT":
                    topChart.Header.Lines[1] = sName1 + "   vs.  " + CommonFunctions.GetGSectorName(this);
                    line2.Title = CommonFunctions.GetGSectorName(this);
                    line2.ShowInLegend = true;
                    break;
                case "SP500":
                    topChart.Header.Lines[1] = sName1 + "   vs.  " + "S&P 500";
                    line2.Title = "S&P 500 ETF Eq (SP5E)";
                    line2.ShowInLegend = true;
                    break;
                case "SP500MW":
                    topChart.Header.Lines[1] = sName1 + "   vs.  " + "S&P 500";
                    line2.Title = "S&P 500 ETF Mkt (SP5M)";
                    line2.ShowInLegend = true;
                    break;
                case "PeerGroup":
                    topChart.Header.Lines[1] = sName1 + "   vs.  " + "Peer Group";
                    line2.Title = "Peer Group";
                    line2.ShowInLegend = true;
                    break;
                // With no comparison the header shows only the ticker and line2 is dropped from
                // the legend; line2.Title is not touched here.
                case "NONE":
                    topChart.Header.Lines[1] = sName1;
                    line2.ShowInLegend = false;
                    break;
                // Composite full names win when the lookup returns a non-empty string; otherwise
                // the bracketed display names built above are used.
                default:
                    string sCompareFullName1 = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
                    string sCompareFullName2 = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
                    string sCompareName1 = sCompareFullName1.Length == 0 ? sName1 : sCompareFullName1;
                    string sCompareName2 = sCompareFullName2.Length == 0 ? sName2 : sCompareFullName2;
                    topChart.Header.Lines[1] = sCompareName1 + "   vs.  " + sCompareName2;
                    line2.Title = sName2;
                    line2.ShowInLegend = true;
                    break;
            }

            // line3's title is built after the switch so that it picks up whichever line2.Title
            // the chosen case left.
            line1.Title = sName1;
            line3.Title = sName1 + " relative to " + line2.Title;
            // Runs last so that it sees the final legend titles.
            SetLegendsWidth();
        }

        /// <summary>
        /// Loads one side of the top chart from date rows and value rows that are paired by index.
        /// cellName selects the side: "tkrFakeCell" resets every series, and "cmpFakeCell" resets
        /// only the comparison series line2, line5 and line7. Nothing happens while action is null.
        /// </summary>
        private void correctTopView(DataRow[] linesDate, DataRow[] linesValue, string cellName)
        {
            if (action != null)
            {
                // The rows are kept in reqValueMain/reqDateMain or reqValueCompare/reqDateCompare,
                // where other code of the class can read them later. Any other cellName clears
                // nothing but still refreshes the titles below.
                switch (cellName)
                {
                    case "tkrFakeCell":
                        reqValueMain = linesValue;
                        reqDateMain = linesDate;
                        line1.Clear();
                        candle1.Clear();
                        candle2.Clear();
                        candle3.Clear();
                        candle4.Clear();
                        points1.Clear();
                        points2.Clear();
                        line3.Clear();
                        line2.Clear();
                        line4.Clear();
                        line5.Clear();
                        line6.Clear();
                        // line6 carries the median line; it is hidden here and refilled only on
                        // the ticker pass.
                        line6.Active = false;
                        break;
                    // A comparison refresh leaves the ticker's series intact, so the two sides can
                    // arrive in either order.
                    case "cmpFakeCell":
                        reqValueCompare = linesValue;
                        reqDateCompare = linesDate;
                        line2.Clear();
                        line5.Clear();
                        line7.Clear();
                        line7.Active = false;
                        break;
                }
                // Titles are rebuilt before filling because line3 and candle3 derive their titles
                // from line2.Title.
                InitTitles();
                CorrectTitlesByState();
                line1.Active = true;
                line2.Active = true;

                // Same bracketed-name rule as in InitTitles, repeated here for the candle titles.
                string sName1 = DorteRo.commonManagement.CommonFunctions.GetTickerName(context.ticker);
                if (!sName1.Contains(context.ticker))
                {
                    sName1 = String.Format("{0} ({1})", DorteRo.commonManagement.CommonFunctions.GetTickerName(context.ticker), context.ticker);
                }
                candle1.Title = sName1;
                candle3.Title = sName1 + " relative to " + line2.Title;
                DataRow[] reqAEDate = null;
                DataRow[] reqAEValue = null;
                DataRow[] reqCoefficient = null;

                // Empty or missing rows leave the series cleared but titled, so an empty chart
                // still shows its legend text.
                if (linesDate != null && linesValue != null && linesDate.Length > 0 && linesValue.Length > 0)
                {
                    switch (cellName)
                    {
                        case "tkrFakeCell":
                            FillBar(linesDate, linesValue, candle1, candle2, points1);
                            FillLine(linesDate, linesValue, line1);
                            // Only while printing from the report designer, and only when both
                            // currentRatio and currentPrice are numbers, the bar legend also shows
                            // the current ratio formatted with the bar's own value format.
                            if (ConstantsHolder.printInProgressFromReportDesigner && !Double.IsNaN(currentRatio) && !Double.IsNaN(currentPrice))
                            {
                                candle1.Title += (" Current: " + currentRatio.ToString(candle1.ValueFormat));
                            }
                            // Scratch series that receives a copy of line1, so the median can be
                            // taken over a trimmed range without altering line1 itself.
                            Line line = new Line();
                            // Builds the forward projection in line4 from the 12-month revenue
                            // actual/estimate series, using a constant coefficient from
                            // "ValHelpersValues".
                            if (requestSalesAEManager != null)
                            {
                                reqAEDate = requestSalesAEManager.GetResponseByKey(this.action.initStateKey + "Help", "12MRevenueActEst", null, cellName, "D");
                                reqAEValue = requestSalesAEManager.GetResponseByKey(this.action.initStateKey + "Help", "12MRevenueActEst", null, cellName, "V");
                                // The coefficient is read from the first row's "value" string and
                                // used only if CommonFunctions.ValidateValue accepts it; otherwise
                                // line4 stays empty.
                                reqCoefficient = requestSalesAEManager.GetResponseByKey("ValHelpersValues", "constCoefficient", null, cellName, "V");
                                if (reqCoefficient.Length > 0 && CommonFunctions.ValidateValue((string)reqCoefficient[0]["value"]))
                                {
                                    double dCoeeficient = Convert.ToDouble((string)reqCoefficient[0]["value"]);
                                    FillLine(reqAEDate, reqAEValue, line4);
                                    // The last point of line1 is the anchor: projected points must
                                    // lie after it, and it is appended to line4 so the projection
                                    // starts where the history ends.
                                    double dLastX = line1.XValues[line1.XValues.Count - 1];
                                    double dLastY = line1.YValues[line1.YValues.Count - 1];
                                    // Walks backwards so that RemoveAt does not shift indices not
                                    // yet visited. Points at or before the anchor X are dropped.
                                    // Later points become coefficient / revenue, e.g. coefficient
                                    // 120 and revenue 40 give 3.
                                    for (int i = line4.YValues.Count - 1; i >= 0; i--)
                                    {
                                        if (line4.XValues[i] > dLastX)
                                        {
                                            // Revenue values within 0.001 of zero are left
                                            // unchanged rather than divided, which avoids a
                                            // division by zero or a huge ratio.
                                            if (Math.Abs(line4.YValues[i]) > 0.001)
                                            {
                                                line4.YValues[i] = dCoeeficient / line4.YValues[i];
                                            }
                                        }
                                        else
                                        {
                                            line4.XValues.RemoveAt(i);
                                            line4.YValues.RemoveAt(i);
                                        }
                                    }
                                    line4.Add(dLastX, dLastY);
                                    line4.Active = true;
                                }
                            }
                            // Copies line1 point by point so the range trimming below works on the
                            // copy only.
                            for (int i = 0; i < line1.XValues.Count; i++)
                            {
                                line.Add(line1.XValues[i], line1.YValues[i]);
                            }
                            // The copy is trimmed by CommonFunctions.ClearByMinMaxMethod using
                            // baseDate, endDate and customEndDate before the median is taken.
                            CommonFunctions.ClearByMinMaxMethod(line, baseDate, endDate, customEndDate);
                            double median = Double.NaN;
                            CommonFunctions.GetMedian(line, ref median);
                            // The median line is a horizontal pair of points at the median,
                            // spanning candle1's first to last X. The "#,#0.##" format turns
                            // 1234.5 into "1,234.5".
                            if (!Double.IsNaN(median) && candle1.XValues.Count > 0)
                            {
                                // Failures while adding the median points are swallowed, so the
                                // chart is shown without the median line.
                                try
                                {
                                    line6.Title = "Median Of Time Series: " + median.ToString("#,#0.##");
                                    line6.Add(candle1.XValues[0], median, line6.Title);
                                    line6.Add(candle1.XValues[candle1.XValues.Count - 1], median, line6.Title);
                                }
                                catch (Exception) { }
                            }
                            // Refreshed only on the ticker pass, because the label reads line1's
                            // last value.
                            UpdateAnnottation();
                            break;
                        // Same projection as the ticker pass, written to line5 and anchored on
                        // line2's last point.
                        case "cmpFakeCell":
                            FillLine(linesDate, linesValue, line2);
                            if (requestSalesAEManager != null)
                            {
                                reqAEDate = requestSalesAEManager.GetResponseByKey(this.action.initStateKey + "Help", "12MRevenueActEst", null, cellName, "D");
                                reqAEValue = requestSalesAEManager.GetResponseByKey(this.action.initStateKey + "Help", "12MRevenueActEst", null, cellName, "V");
                                reqCoefficient = requestSalesAEManager.GetResponseByKey("ValHelpersValues", "constCoefficient", null, cellName, "V");
                                if (reqCoefficient.Length > 0 && CommonFunctions.ValidateValue((string)reqCoefficient[0]["value"]))
                                {
                                    double dCoeeficient = Convert.ToDouble((string)reqCoefficient[0]["value"]);
                                    FillLine(reqAEDate, reqAEValue, line5);
                                    double dLastX = line2.XValues[line2.XValues.Count - 1];
                                    double dLastY = line2.YValues[line2.YValues.Count - 1];
                                    for (int i = line5.YValues.Count - 1; i >= 0; i--)
                                    {
                                        if (line5.XValues[i] > dLastX)
                                        {
                                            if (Math.Abs(line5.YValues[i]) > 0.001)
                                            {
                                                line5.YValues[i] = dCoeeficient / line5.YValues[i];
                                            }
                                        }
                                        else
                                        {
                                            line5.XValues.RemoveAt(i);
                                            line5.YValues.RemoveAt(i);
                                        }
                                    }
                                    line5.Add(dLastX, dLastY);
                                    line5.Active = true;
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the date rows ("D") and value rows ("V") for a cell, with action.initStateKey as
        /// both request keys. action must be non-null.
        /// </summary>
        private void CalculateLines(out DataRow[] linesDate, out DataRow[] linesValue, string cellName)
        {
            linesDate = requestManager.GetResponseByKey(action.initStateKey, action.initStateKey, null, cellName, "D");
            linesValue = requestManager.GetResponseByKey(action.initStateKey, action.initStateKey, null, cellName, "V");
        }

        /// <summary>
        /// Заполняем нижний спрэд
        /// </summary>
        private void correctBottomView()
        {
            // Fills the spread from the relative table when the top chart is in a relative state,
            // otherwise from the ticker's own rows. An empty source clears the spread.
            if (action != null)
            {
                DataRow[] reqItemDate = null;
                DataRow[] reqItemValue = null;

                // Ticker dates are fetched up front but used only on the non-relative path.
                reqItemDate = requestManager.GetResponseByKey(action.initStateKey, action.initStateKey, null, "tkrFakeCell", "D");
                // Relative line and relative bar states show tblRelative instead of the raw ticker
                // rows whenever that table exists.
                if (holderTopState == HolderTopState.hsLineRelative || holderTopState == HolderTopState.hsBarRelative)
                {
                    if (tblRelative != null)
                    {
                        // Relative rows come without a separate date array, so FillSpread receives
                        // null dates and reads each row's "dateOfValue" column.
                        reqItemValue = tblRelative.Select();
                        if (reqItemValue != null && reqItemValue.Length > 0)
                        {
                            FillSpread(null, reqItemValue);
                            return;
                        }
                        else
                        {
                            ClearSpread();
                        }
                        // Returns even when the relative table is empty, so a relative state never
                        // falls back to the raw rows if tblRelative is set.
                        return;
                    }
                }
                // Dates and values both need at least one row; otherwise the spread is cleared.
                reqItemValue = requestManager.GetResponseByKey(action.initStateKey, action.initStateKey, null, "tkrFakeCell", "V");
                if (reqItemDate != null && reqItemValue != null && reqItemDate.Length > 0 && reqItemValue.Length > 0)
                {
                    FillSpread(reqItemDate, reqItemValue);
                    return;
                }
                else
                {
                    ClearSpread();
                }
            }
        }

        /// <summary>
        /// Shows line1's latest value in label2 and places label1 directly to its left.
        /// </summary>
        private void UpdateAnnottation()
        {
            if (this.line1.YValues.Count > 0)
            {
                // "#0.#0" keeps two decimals, e.g. 3.456 shows as "3.46" and 0.5 as "0.50".
                label2.Text = this.line1.YValues[this.line1.YValues.Count - 1].ToString("#0.#0");
                label1.Left = label2.Left - label1.Width;
                label1.Visible = true;
            }
            // label2 is made visible even when line1 is empty, in which case it keeps its previous
            // text.
            label2.Visible = true;
        }

        #region FpSpread

        /// <summary>
        /// Resets the spread to 45 columns of empty, centered cells in the current palette, as the
        /// blank grid the fill methods write into.
        /// </summary>
        private void ClearSpread()
        {
            fpSpread1.SuspendLayout();
            Color newBackColor, spreadLabelsColor, spreadBodyForeColor;
            newBackColor = CommonFunctions.commonPalete.backColor;
            spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
            // Controls that are part of a report use the report palette instead of the screen
            // palette.
            if (whoI == whoIam.partOfReport)
            {
                newBackColor = CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }
            fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            string strEmpty = string.Empty;

            // The fill methods compute their skip count from this width, leaving 43 data columns
            // after the two leading ones.
            fpSpread1.Sheets[0].ColumnCount = 45;

            for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                // Columns 0 and 1 are not reset here. Data columns start at index 2.
                for (int j = 2; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    // Row 0 holds the period headers, underlined in the label color; the other
                    // rows are body cells.
                    if (i == 0)
                    {
                        fpSpread1.Sheets[0].Cells[i, j].Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadLabelsColor;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadBodyForeColor;
                    }
                    fpSpread1.Sheets[0].Cells[i, j].Value = strEmpty;
                    fpSpread1.Sheets[0].Cells[i, j].BackColor = newBackColor;
                    if (i > 0)
                    {
                        // Body cells get a GeneralCellType if they have none, so the "#.00" format
                        // can be set on them, e.g. 2.5 shows as "2.50".
                        if (fpSpread1.Sheets[0].Cells[i, j].CellType == null)
                        {
                            fpSpread1.Sheets[0].Cells[i, j].CellType = new GeneralCellType();
                        }
                        ((GeneralCellType)(fpSpread1.Sheets[0].Cells[i, j].CellType)).FormatString = "#.00";
                    }
                    fpSpread1.Sheets[0].Cells[i, j].VerticalAlignment = CellVerticalAlignment.Center;
                    fpSpread1.Sheets[0].Cells[i, j].HorizontalAlignment = CellHorizontalAlignment.Center;
                }
            }
            // Suspend/Resume wraps the cell-by-cell changes so the spread lays itself out once.
            fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// GetTypeOfBottomScaling picks the column granularity from the baseDate–endDate range.
        /// </summary>
        private void FillSpread(DataRow[] reqDate, DataRow[] reqValue)
        {
            string sType = GetTypeOfBottomScaling(baseDate, endDate);
            switch (sType)
            {
                case "Y":
                    FillSpreadYearly(reqDate, reqValue);
                    break;
                case "Q":
                    FillSpreadQuterly(reqDate, reqValue);
                    break;
                case "M":
                    FillSpreadMonthly(reqDate, reqValue);
                    break;
                // M2, W and D codes all use the monthly layout.
                case "M2":
                    FillSpreadMonthly(reqDate, reqValue);
                    break;
                case "W":
                    FillSpreadMonthly(reqDate, reqValue);
                    break;
                case "D":
                    FillSpreadMonthly(reqDate, reqValue);
                    break;
                // Unknown codes fall back to the yearly layout.
                default:
                    FillSpreadYearly(reqDate, reqValue);
                    break;
            }
        }

        /// <summary>
        /// Builds one spread column per calendar year between baseDate and endDate. Dates are read
        /// from reqDate[k]["value"] when reqDate has rows, otherwise from
        /// reqValue[k]["dateOfValue"]. Does nothing if reqValue is null.
        /// </summary>
        private void FillSpreadYearly(DataRow[] reqDate, DataRow[] reqValue)
        {
            if (reqValue == null)
            {
                return;
            }
            ClearSpread();
            fpSpread1.SuspendLayout();
            fpSpread1.Sheets[0].Cells[0, 0].Value = "Year";
            string sFormat = "N";
            // "EnterpriseValue" cells use a whole-number format with thousands separators, e.g.
            // 1234567 shows as "1,234,567".
            if (action.initStateKey == "EnterpriseValue")
            {
                sFormat = "#,###0";
            }
            // The sheet is editable while cells are written and switched to read-only at the end.
            fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
            // A schema copy of the value rows is filled so FillColumn can search all values by
            // date.
            DataTable linesTable = (DataTable)reqValue[0].Table.Clone();
            for (int i = 0; i < reqValue.Length; i++)
            {
                // When separate dates are given, each date is written into the caller's value row
                // at the same index. This assumes the two arrays are aligned and that reqDate has
                // at least as many rows as reqValue.
                if (reqDate != null && reqDate.Length > 0)
                {
                    reqValue[i]["dateOfValue"] = reqDate[i]["value"];
                }
                linesTable.ImportRow(reqValue[i]);
            }
            // First pass: counts year-ends from the last row to the first. A valid date counts
            // when its Dec 31 is later than the last counted one, e.g. dates in 2019, 2019 and
            // 2020 in that visiting order count 2.
            int numOfYears = 0;
            // Years before 1990 are never counted in this pass.
            DateTime dtFrom = new DateTime(1990, 1, 1);
            DateTime dtTo = DateTime.Now;
            int nMax = 0;
            if (reqDate != null)
            {
                nMax = reqDate.Length;
            }
            else
            {
                nMax = reqValue.Length;
            }
            for (int k = nMax - 1; k >= 0; k--)
            {
                string sDate = null;
                if (reqDate != null && reqDate.Length > 0)
                {
                    sDate = (string)reqDate[k]["value"];
                }
                else
                {
                    sDate = (string)reqValue[k]["dateOfValue"];
                }
                if (CommonFunctions.ValidateDate(sDate))
                {
                    dtTo = Convert.ToDateTime(sDate);
                    dtTo = new DateTime(dtTo.Year, 12, 31);
                    if (dtTo > dtFrom)
                    {
                        numOfYears++;
                        dtFrom = dtTo;
                    }
                }
            }
            // Years beyond the 43 data columns are skipped as the oldest years in range, e.g. 50
            // counted years skip the first 7 that would otherwise get a column.
            int nBadNum = numOfYears - (fpSpread1.Sheets[0].ColumnCount - 2);
            int horCounter = 1;
            int numOfHorVal = 1;
            // Second pass starts from 1975, so any year-end from 1976 onward can open a column.
            dtFrom = new DateTime(1975, 1, 1);
            dtTo = DateTime.Now;
            for (int k = nMax - 1; k >= 0; k--)
            {
                string sDate = null;
                if (reqDate != null && reqDate.Length > 0)
                {
                    sDate = (string)reqDate[k]["value"];
                }
                else
                {
                    sDate = (string)reqValue[k]["dateOfValue"];
                }
                if (CommonFunctions.ValidateDate(sDate))
                {
                    dtTo = Convert.ToDateTime(sDate);
                    // Years up to baseDate's year only move the period start, so the first column
                    // covers values after baseDate's year-end. Years past endDate's year are
                    // ignored.
                    if (dtTo.Year <= baseDate.Year)
                    {
                        dtFrom = new DateTime(dtTo.Year, 12, 31);
                    }
                    else if (dtTo.Year <= endDate.Year)
                    {
                        dtTo = new DateTime(dtTo.Year, 12, 31);
                        if (dtTo > dtFrom)
                        {
                            // While skips remain, a new year advances the period start without
                            // making a column.
                            if (nBadNum > 0)
                            {
                                nBadNum--;
                                dtFrom = dtTo;
                            }
                            else
                            {
                                // horCounter starts at 1, so the first year lands in column 2.
                                // Each column gets its year as the header, and FillColumn receives
                                // the period from dtFrom to dtTo.
                                horCounter++;
                                numOfHorVal++;
                                fpSpread1.Sheets[0].Cells[0, horCounter].Value = dtTo.ToString("yyyy");
                                fpSpread1.Sheets[0].Cells[0, horCounter].HorizontalAlignment = CellHorizontalAlignment.Right;

                                FillColumn(sFormat, linesTable, dtFrom, dtTo, horCounter);

                                dtFrom = dtTo;
                            }
                        }
                    }
                }
            }
            // Trims the sheet to the columns used: with three years written, numOfHorVal is 4 and
            // the sheet keeps columns 0 to 4.
            fpSpread1.Sheets[0].ColumnCount = numOfHorVal + 1;
            bottomPanel_Resize(null, null);
            // Makes the newest period the active cell and scrolls it to the right edge.
            fpSpread1.Sheets[0].SetActiveCell(0, numOfHorVal);
            fpSpread1.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Right);
            fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Builds one spread column per calendar quarter. Quarter ends come from getEndOfQuoter
        /// with GetNumberOfQuoter. The first pass counts quarters the same way the yearly fill
        /// counts years.
        /// </summary>
        private void FillSpreadQuterly(DataRow[] reqDate, DataRow[] reqValue)
        {
            if (reqValue == null)
            {
                return;
            }
            ClearSpread();
            fpSpread1.SuspendLayout();
            fpSpread1.Sheets[0].Cells[0, 0].Value = "Quarter";
            string sFormat = "N";
            if (action.initStateKey == "EnterpriseValue")
            {
                sFormat = "#,###0";
            }
            fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
            DataTable linesTable = (DataTable)reqValue[0].Table.Clone();
            for (int i = 0; i < reqValue.Length; i++)
            {
                if (reqDate != null && reqDate.Length > 0)
                {
                    reqValue[i]["dateOfValue"] = reqDate[i]["value"];
                }
                linesTable.ImportRow(reqValue[i]);
            }
            int numOfYears = 0;
            // The counting floor is the end of the first quarter of 1975.
            DateTime dtFrom = getEndOfQuoter(1, 1975);
            DateTime dtTo = getEndOfQuoter(GetNumberOfQuoter(DateTime.Now.Month), DateTime.Now.Year);
            int nMax = 0;
            if (reqDate != null)
            {
                nMax = reqDate.Length;
            }
            else
            {
                nMax = reqValue.Length;
            }
            for (int k = nMax - 1; k >= 0; k--)
            {
                string sDate = null;
                if (reqDate != null && reqDate.Length > 0)
                {
                    sDate = (string)reqDate[k]["value"];
                }
                else
                {
                    sDate = (string)reqValue[k]["dateOfValue"];
                }
                if (CommonFunctions.ValidateDate(sDate))
                {
                    dtTo = Convert.ToDateTime(sDate);
                    dtTo = getEndOfQuoter(GetNumberOfQuoter(dtTo.Month), dtTo.Year);
                    if (dtTo > dtFrom)
                    {
                        numOfYears++;
                        dtFrom = dtTo;
                    }
                }
            }
            // The skip count is worked out as in the yearly fill, but this second pass does not
            // consult it, so every new quarter in range adds a column.
            int nBadNum = numOfYears - (fpSpread1.Sheets[0].ColumnCount - 2);
            int horCounter = 1;
            int numOfHorVal = 1;
            dtFrom = getEndOfQuoter(1, 1975);
            dtTo = getEndOfQuoter(GetNumberOfQuoter(DateTime.Now.Month), DateTime.Now.Year);
            for (int k = nMax - 1; k >= 0; k--)
            {
                string sDate = null;
                if (reqDate != null && reqDate.Length > 0)
                {
                    sDate = (string)reqDate[k]["value"];
                }
                else
                {
                    sDate = (string)reqValue[k]["dateOfValue"];
                }
                if (CommonFunctions.ValidateDate(sDate))
                {
                    dtTo = Convert.ToDateTime(sDate);
                    // Quarters before baseDate's quarter, as judged by CompareQuoters, only move
                    // the period start. The upper bound checks the year only, so any quarter of
                    // endDate's year is kept.
                    if (CompareQuoters(dtTo, baseDate) < 0)
                    {
                        dtFrom = getEndOfQuoter(GetNumberOfQuoter(dtTo.Month), dtTo.Year);
                    }
                    else if (dtTo.Year <= endDate.Year)
                    {
                        // The date is snapped to its quarter end so that several rows in one
                        // quarter produce one column.
                        dtTo = getEndOfQuoter(GetNumberOfQuoter(dtTo.Month), dtTo.Year);
                        if (dtTo > dtFrom)
                        {
                            horCounter++;
                            numOfHorVal++;
                            // Header reads "Q", the quarter number, "/" and a two-digit year, e.g.
                            // "Q3/21" for a 2021 date that GetNumberOfQuoter places in quarter 3.
                            string dt = "Q" + GetNumberOfQuoter(dtTo.Month).ToString() + "/" + dtTo.ToString("yy");
                            fpSpread1.Sheets[0].Cells[0, horCounter].Value = dt;
                            fpSpread1.Sheets[0].Cells[0, horCounter].HorizontalAlignment = CellHorizontalAlignment.Right;

                            FillColumn(sFormat, linesTable, dtFrom, dtTo, horCounter);

                            dtFrom = dtTo;
                        }
                    }
                }
            }
            fpSpread1.Sheets[0].ColumnCount = numOfHorVal + 1;
            bottomPanel_Resize(null, null);
            fpSpread1.Sheets[0].SetActiveCell(0, numOfHorVal);
            fpSpread1.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Right);
            fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Builds one spread column per calendar month between baseDate and endDate. It also serves
        /// the M2, W and D scaling codes.
        /// </summary>
        private void FillSpreadMonthly(DataRow[] reqDate, DataRow[] reqValue)
        {
            if (reqValue == null)
            {
                return;
            }
            ClearSpread();
            fpSpread1.SuspendLayout();
            fpSpread1.Sheets[0].Cells[0, 0].Value = "Month";
            string sFormat = "N";
            if (action.initStateKey == "EnterpriseValue")
            {
                sFormat = "#,###0";
            }
            fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
            DataTable linesTable = (DataTable)reqValue[0].Table.Clone();
            for (int i = 0; i < reqValue.Length; i++)
            {
                if (reqDate != null && reqDate.Length > 0)
                {
                    reqValue[i]["dateOfValue"] = reqDate[i]["value"];
                }
                linesTable.ImportRow(reqValue[i]);
            }
            // The first pass counts distinct year-ends, as in the yearly fill, and the skip count
            // below is derived from that number.
            int numOfYears = 0;
            DateTime dtFrom = new DateTime(1975, 1, 31);
            DateTime dtTo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
            int nMax = 0;
            if (reqDate != null)
            {
                nMax = reqDate.Length;
            }
            else
            {
                nMax = reqValue.Length;
            }
            for (int k = nMax - 1; k >= 0; k--)
            {
                string sDate = null;
                if (reqDate != null && reqDate.Length > 0)
                {
                    sDate = (string)reqDate[k]["value"];
                }
                else
                {
                    sDate = (string)reqValue[k]["dateOfValue"];
                }
                if (CommonFunctions.ValidateDate(sDate))
                {
                    dtTo = Convert.ToDateTime(sDate);
                    dtTo = new DateTime(dtTo.Year, 12, 31);
                    if (dtTo > dtFrom)
                    {
                        numOfYears++;
                        dtFrom = dtTo;
                    }
                }
            }
            int nBadNum = numOfYears - (fpSpread1.Sheets[0].ColumnCount - 2);
            int horCounter = 1;
            int numOfHorVal = 1;
            dtFrom = new DateTime(1975, 1, 31);
            dtTo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
            for (int k = nMax - 1; k >= 0; k--)
            {
                string sDate = null;
                if (reqDate != null && reqDate.Length > 0)
                {
                    sDate = (string)reqDate[k]["value"];
                }
                else
                {
                    sDate = (string)reqValue[k]["dateOfValue"];
                }
                if (CommonFunctions.ValidateDate(sDate))
                {
                    dtTo = Convert.ToDateTime(sDate);
                    // Unlike the yearly and quarterly fills, the bounds here compare full dates:
                    // rows on or before baseDate only set the period start to their month end, and
                    // rows after endDate are ignored.
                    if (DateTime.Compare(dtTo, baseDate) <= 0)
                    {
                        dtFrom = new DateTime(dtTo.Year, dtTo.Month, DateTime.DaysInMonth(dtTo.Year, dtTo.Month));
                    }
                    else if (DateTime.Compare(dtTo, endDate) <= 0)
                    {
                        // Snapping to the month's last day makes several rows in one month produce
                        // one column.
                        dtTo = new DateTime(dtTo.Year, dtTo.Month, DateTime.DaysInMonth(dtTo.Year, dtTo.Month));
                        if (dtTo > dtFrom)
                        {
                            if (nBadNum > 0)
                            {
                                nBadNum--;
                                dtFrom = dtTo;
                            }
                            else
                            {
                                horCounter++;
                                numOfHorVal++;
                                // "M/yy" gives e.g. "3/21" for March 2021; in a custom format "/"
                                // is the current culture's date separator.
                                fpSpread1.Sheets[0].Cells[0, horCounter].Value = dtTo.ToString("M/yy");
                                fpSpread1.Sheets[0].Cells[0, horCounter].HorizontalAlignment = CellHorizontalAlignment.Right;

                                FillColumn(sFormat, linesTable, dtFrom, dtTo, horCounter);

                                dtFrom = dtTo;
                            }
                        }
                    }
                }
            }
            fpSpread1.Sheets[0].ColumnCount = numOfHorVal + 1;
            bottomPanel_Resize(null, null);
            fpSpread1.Sheets[0].SetActiveCell(0, numOfHorVal);
            fpSpread1.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Right);
            fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpread1.ResumeLayout(true);
        }

        #endregion
    }
}
