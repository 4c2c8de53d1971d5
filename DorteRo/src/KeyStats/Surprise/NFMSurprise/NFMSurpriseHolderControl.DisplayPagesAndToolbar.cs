/*
 * Shows earnings-surprise data for the context's ticker as a paged grid and two bar charts, and
 * handles the toolbar and splitters around them. RefreshByContext can record history and a timing
 * step, then calls DoDisplay. DoDisplay sends two web requests and, only when both succeed, fills
 * the technical-level holder and then this control's data. FillDataByKeys first has MarkData
 * rewrite the response rows so each one carries a page group key, a '#n' period and a grid column.
 * FillSpread then draws one page of up to seven periods into fpSpread1 and the charts. The
 * scrollbar and currentPageNumber stay in step through the formula 5 - x, and splitter positions
 * are stored as fractions so that resizing keeps the proportions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.commonManagement;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;
using Steema.TeeChart;
using DorteRo.commonGUI;
using DorteRo.Properties;

namespace DorteRo.KeyStats.Surprise.NFMSurprise
{
    public partial class NFMSurpriseHolderControl : BaseControls.BaseHolderControl
    {
        /// <summary>
        /// Every refresh starts on page 1. When putToHistory is true, the action is recorded in
        /// history and a performance step is opened; that step is closed only after DoDisplay
        /// returns, so it covers the requests and the drawing. step stays null when putToHistory is
        /// false, which is why both of its uses are guarded by the same flag.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            currentPageNumber = 1;
            StepPerformance step = null;
            if (putToHistory == true)
            {
                mainForm.executeManager.AddHistory(action, context);
                // The readable title path of the action names the performance entry that the step
                // below is added to.
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            // The holder works from context.Clone() with compareCode set to "NONE", so it displays
            // without a comparison even when this control's context has one.
            technicalLevelHolder1.context = context.Clone();
            technicalLevelHolder1.context.compareCode = "NONE";
            InitRequests(action.initStateKey);
            DoDisplay();
            if (putToHistory == true)
            {
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// Refreshes the toolbar state and the info area. When an external palette is set, it
        /// recolours the chart chosen by viewId and forces black text on both charts. The two
        /// requests are joined with &amp;&amp;, so the time-series request is sent only if the
        /// first one succeeds, and the grid and charts are refilled only when both report success.
        /// Layout corrections and chart scaling run in either case, and the wait cursor is reset at
        /// the end.
        /// </summary>
        public override void DoDisplay()
        {
            CorrectButtonsCaptionsOnToolBar();
            FillNFMInfo();
            this.BringToFront();
            this.Cursor = Cursors.WaitCursor;
            if (paletteForExternalRequest != null)
            {
                // viewId is upper-cased before matching, so any casing of the view name selects
                // its chart. An unknown view applies no palette, but the black text below is still
                // set.
                switch (viewId.ToUpper())
                {
                    case "SURPRISEDOLLAR":
                        SetPaletteToChart(earningsSurpriseDollartChart, paletteForExternalRequest, true);
                        break;
                    case "SURPRISEPERCENT":
                        SetPaletteToChart(earningsSurprisePersenttChart, paletteForExternalRequest, true);
                        break;

                }
                earningsSurpriseDollartChart.Legend.Font.Brush.Color = Color.Black;
                earningsSurprisePersenttChart.Legend.Font.Brush.Color = Color.Black;
                bar1.Marks.Font.Brush.Color = Color.Black;
                bar2.Marks.Font.Brush.Color = Color.Black;
                earningsSurpriseDollartChart.Axes.Bottom.Labels.Font.Brush.Color = Color.Black; //Date on X
                earningsSurprisePersenttChart.Axes.Bottom.Labels.Font.Brush.Color = Color.Black;
            }
            // The technical-level holder is displayed and resized whether or not the requests
            // below succeed.
            technicalLevelHolder1.DoDisplay();				technicalLevelHolder1.TechnicalLevelHolder_Resize(null, null);
            if (requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, context.compareCode, context.compareTicker, action.initStateKey, null)
                    && requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker, action.initStateKey, KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef))
            {
                // Runs only when both requests succeed. The holder's data and messages are filled
                // first, and this control's paged grid and charts are filled last by
                // FillDataByKeys.
                GetDataBySelectedItem();
                technicalLevelHolder1.FillDataByKeys();
                technicalLevelHolder1.FillPointsMSG();
                FillDataByKeys();
            }
            // Splitter proportions and chart scaling are reapplied even when a request failed.
            splitContainer1_Resize(null, null);
            CorrectOnlyVerticalScalingAndSetResizeAndBeforePaintEvents(earningsSurprisePersenttChart);
            CorrectOnlyVerticalScalingAndSetResizeAndBeforePaintEvents(earningsSurpriseDollartChart);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Empties the shared CommonFunctions.codeOfNFM and clears the technical-level holder
        /// before the base control does its own clearing.
        /// </summary>
        public override void Clear()
        {
            CommonFunctions.codeOfNFM = string.Empty;
            technicalLevelHolder1.Clear(); ;
            base.Clear();
        }

        /// <summary>
        /// Assigns the response rows to pages, syncs the scrollbar and draws the current page. The
        /// scrollbar runs opposite to the page number: page 1 sets value 4 and page 4 sets value 1,
        /// and hScrollBarPageManagement_Scroll applies the same 5 - x mapping in reverse.
        /// </summary>
        private void FillDataByKeys()
        {
            PrepereDataForPagePresentation();
            hScrollBarPageManagement.Value = 5 - currentPageNumber;
            FillSpread(currentPageNumber);
            // The pair of assignments leaves the splitter where it was. The one-pixel move in
            // between resizes the panels, so the controls inside them run their resize handling
            // again after the new data is in place.
            splitContainer2.SplitterDistance = splitContainer2.SplitterDistance + 1;
            splitContainer2.SplitterDistance = splitContainer2.SplitterDistance - 1;

        }

        private void fpSpread1_Resize(object sender, EventArgs e)
        {
            CommonFunctions.AdjustSpreadHScrollSizeByHorizontalOrVertical(fpSpread1, 10, 10, resizeSpreadByHeight, resizeSpreadByWidth);
        }

        /// <summary>
        /// Blanks and restyles the ten rows and columns C to I (indexes 2 to 8) that FillSpread
        /// writes to. Row 0 is bold and row 1 is bold and underlined, both in the label colour; the
        /// other rows use the body colour. Every cell gets the background colour and an empty
        /// value. When the control is part of a report, the report palette replaces the screen
        /// palette. Layout is suspended for the loop and resumed once at the end.
        /// </summary>
        private void ClearSpread()
        {
            fpSpread1.SuspendLayout();
            Color _backColor, _labelsColor, _bodyForeColor;
            _backColor = CommonFunctions.commonPalete.backColor;
            _labelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            _bodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
            if (whoI == BaseHolderControl.whoIam.partOfReport)
            {
                _backColor = CommonFunctions.commonReportPalete.backColor;
                _labelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                _bodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }
            string value = string.Empty;
            for (int i = 0; i < 10; i++)
            {
                for (int j = 2; j < 9; j++)
                {
                    if (i == 0)
                    {
                        fpSpread1.Sheets[0].Cells[i, j].Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = _labelsColor;
                    }
                    else if (i == 1)
                    {
                        fpSpread1.Sheets[0].Cells[i, j].Font = new Font("Arial", 9F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = _labelsColor;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = _bodyForeColor;
                    }
                    fpSpread1.Sheets[0].Cells[i, j].BackColor = _backColor;
                    fpSpread1.Sheets[0].Cells[i, j].Value = value;
                }
            }
            fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Pages every field and row type that the grid shows. Period and ReportDate are marked for
        /// both D and V rows, so FillSpread can find all of them by page group key.
        /// </summary>
        private void PrepereDataForPagePresentation()
        {
            MarkData("Period", "D");
            MarkData("Period", "V");
            MarkData("ReportDate", "D");
            MarkData("ReportDate", "V");
            MarkData("EstConsensus", "V");
            MarkData("Reported", "V");
            MarkData("SurpriseDollar", "V");
            MarkData("SurprisePers", "V");
            MarkData("#Estimates(AnalystsInConsensus)", "V");
        }

        /// <summary>
        /// Removes every row in the "elm" response table whose grpKey starts with SurpriseNFM. This
        /// covers both the unpaged key and the page keys SurpriseNFM1 to SurpriseNFM4 that MarkData
        /// writes. Delete only marks each row; the rows leave the table at AcceptChanges.
        /// </summary>
        private void ClearData()
        {
            DataTable elmTable = requestManager.responseStorageDoc.Tables["elm"];
            DataRow[] rows = null;
            string expr = " grpKey LIKE 'SurpriseNFM%' ";
            rows = elmTable.Select(expr);
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                rows[i].Delete();
            }
            requestManager.responseStorageDoc.Tables["elm"].AcceptChanges();
        }

        /// <summary>
        /// Spreads the rows returned for one field over up to four pages of seven columns, in the
        /// order GetResponseByKey returns them. Each row gets a '#period' in date, a grpKey ending
        /// in its page number, and a tkrCell whose column letter is replaced. For example, the
        /// first row becomes #1 on SurpriseNFM1 in column I, the seventh becomes #7 in column C,
        /// and the eighth becomes #8 on SurpriseNFM2 in column I. Nothing changes when no rows come
        /// back.
        /// </summary>
        private void MarkData(string name, string type)
        {
            int countOfRows = 4;
            char[] symbolsOfCells = new char[] { 'C', 'D', 'E', 'F', 'G', 'H', 'I' };
            string grpKey = "SurpriseNFM";
            DataRow[] rows = requestManager.GetResponseByKey(grpKey, name, null, null, type);
            if (rows.Length == 0)
            {
                return;
            }
            int rowCounter = 0;
            for (int curRow = 1; curRow <= countOfRows; curRow++)
            {
                for (int curCol = symbolsOfCells.Length - 1; curCol >= 0; curCol--)
                {
                    // Periods count from 1 across pages. curRow 1 with curCol 6 gives 7 - 6 + 0 =
                    // 1, and curRow 2 with curCol 0 gives 7 - 0 + 7 = 14.
                    int period = 7 - curCol + (curRow - 1) * 7;
                    // Once the period passes maxPeriods, the inner loop stops. Every later page
                    // starts at a higher period, so it stops at once too and no more rows are
                    // marked.
                    if (period > maxPeriods)
                    {
                        break;
                    }
                    string key = string.Format("#{0}", period);
                    rows[rowCounter]["date"] = key;
                    rows[rowCounter]["grpKey"] = grpKey + curRow.ToString();
                    // Only the first character of tkrCell is replaced while the row number after
                    // it is kept; for example, "C5" at column index 4 becomes "G5".
                    rows[rowCounter]["tkrCell"] = symbolsOfCells[curCol] + ((string)rows[rowCounter]["tkrCell"]).Substring(1);
                    // After the last row is marked the method returns, so fewer rows than periods
                    // leaves the remaining columns unmarked; rowCounter never passes the end of
                    // rows.
                    if (rowCounter < rows.Length - 1)
                    {
                        rowCounter++;
                    }
                    else
                    {
                        return;
                    }
                }//for(int curCol = symbolsOfCells.Length - 1; curCol >= 0; curCol--)
            } // for(int curRow = 1; curRow <= countOfRows; curRow++)
        }

        /// <summary>
        /// Draws one page into the grid and rebuilds both charts from it. The page's rows are read
        /// backwards. Each row's tkrCell gives its cell (for example, "D5" is row index 4, column
        /// index 3), and its '#n' date gives its chart slot, (n - 1) % 7. Report dates go to row 6,
        /// and dollar and percent price impacts go to rows 7 and 8. The sheet is switched to Normal
        /// while cells are written and back to ReadOnly at the end.
        /// </summary>
        private void FillSpread(int pageNumber)
        {
            ClearSpread();
            fpSpread1.SuspendLayout();

            string cellText = null;
            string yearText = null;
            string frm = null;
            string key = null;
            string typeRow = null;
            int commColOfCurCell = -1;
            int commRowOfCurCell = -1;
            string symbol = null;
            int lastOrder = 0;
            bool bReportDate = false;
            int iOrder = -1;
            // There are seven chart slots, one per column on the page. DateTime.MinValue and -9999
            // mark a slot with no date or no value, and such slots are not plotted.
            DateTime[] xAxisDates = new DateTime[7];
            double[] yAxisDolarSurprise = new double[7];
            double[] yAxisPersentSurprise = new double[7];
            for (int i = 0; i < xAxisDates.Length; i++)
            {
                xAxisDates[i] = DateTime.MinValue;
            }
            for (int i = 0; i < yAxisDolarSurprise.Length; i++)
            {
                yAxisDolarSurprise[i] = -9999d;
            }
            for (int i = 0; i < yAxisPersentSurprise.Length; i++)
            {
                yAxisPersentSurprise[i] = -9999d;
            }
            string tkrCellLocal = string.Empty;
            string grpKey = "SurpriseNFM" + pageNumber.ToString();
            DataRow[] linesKeyAll = requestManager.GetResponseByKey(grpKey, null, null, null, null);
            // Impacts come from this page's V report dates and the daily price D and V rows; array
            // slot i belongs to grid column 8 - i.
            double[] impactsDolar = CalculateImpactsDollar(requestManager.GetResponseByKey(grpKey, "ReportDate", null, null, "V"), requestManager.GetResponseByKey("DailyPrice", null, null, null, "D"), requestManager.GetResponseByKey("DailyPrice", null, null, null, "V"));
            double[] impactsPercent = CalculateImpactsPercent(requestManager.GetResponseByKey(grpKey, "ReportDate", null, null, "V"), requestManager.GetResponseByKey("DailyPrice", null, null, null, "D"), requestManager.GetResponseByKey("DailyPrice", null, null, null, "V")); fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
            for (int i = linesKeyAll.Length - 1; i >= 0; i--)
            {
                bReportDate = false;
                tkrCellLocal = (string)linesKeyAll[i]["tkrCell"];
                // Rows without a cell address are skipped entirely, including for the charts.
                if (tkrCellLocal == "")
                    continue;
                cellText = (string)linesKeyAll[i]["value"];
                frm = (string)linesKeyAll[i]["frm"];
                key = (string)linesKeyAll[i]["name"];
                typeRow = (string)linesKeyAll[i]["type"];
                DateTime dDateForGraphics = DateTime.Now;
                DateTime dDate = DateTime.Now;
                iOrder = -1;
                string date = (string)linesKeyAll[i]["date"];
                if (date.IndexOf('#') != -1)
                {
                    // '#9' gives (9 - 1) % 7 = 1, the same slot as '#2' on page 1, so the slot
                    // numbers repeat on each page.
                    iOrder = (Convert.ToInt32(date.Substring(1)) - 1) % 7;
                    if (lastOrder != iOrder)
                    {
                        lastOrder = iOrder;
                    }

                }
                // Any text containing ERROR or N/A, in any case, is shown as plain "N/A", and its
                // dates are cleared.
                if (cellText.IndexOf("ERROR", System.StringComparison.OrdinalIgnoreCase) != -1 || cellText.IndexOf("N/A", System.StringComparison.OrdinalIgnoreCase) != -1)
                {
                    cellText = "N/A";
                    dDateForGraphics = DateTime.MinValue;
                    dDate = DateTime.MinValue;
                }
                commRowOfCurCell = Convert.ToInt32(tkrCellLocal.Substring(1));
                commRowOfCurCell--;//because indexes is 0 based, but place of cell at spread is 1 based.
                symbol = tkrCellLocal.Substring(0, 1);
                // The column is the letter's position in the alphabet, so 'D' gives 3; only a
                // single leading letter is read.
                commColOfCurCell = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(symbol);
                yearText = null;
                if (cellText.IndexOf("N/A", System.StringComparison.OrdinalIgnoreCase) != -1 || cellText.IndexOf("ERROR", System.StringComparison.OrdinalIgnoreCase) != -1)
                {
                    // A missing report date clears its chart slot so it is not plotted. Its N/A is
                    // written to row 6, the same row where valid report dates go.
                    if (string.CompareOrdinal(key, "ReportDate") == 0 && string.CompareOrdinal(typeRow, "V") == 0)
                    {
                        xAxisDates[iOrder] = DateTime.MinValue;
                        fpSpread1.Sheets[0].Cells[6, commColOfCurCell].Value = cellText;
                    }
                    else
                    {
                        // Percent-typed cells are switched to text before the "N/A" string is
                        // stored in them.
                        if (fpSpread1.Sheets[0].Cells[commRowOfCurCell, commColOfCurCell].CellType is PercentCellType)
                        {
                            fpSpread1.Sheets[0].Cells[commRowOfCurCell, commColOfCurCell].CellType = new TextCellType();
                        }
                        fpSpread1.Sheets[0].Cells[commRowOfCurCell, commColOfCurCell].Value = cellText;
                    }
                    continue;
                }
                // Only 10-character report dates are parsed. They are shown as MM/dd, and the full
                // date is kept for the chart's x axis.
                if (string.CompareOrdinal(key, "ReportDate") == 0 && string.CompareOrdinal(typeRow, "V") == 0 && cellText.Length == 10)
                {
                    bReportDate = true;
                    frm = "MM/dd";
                    DateTime dTemp = Convert.ToDateTime(cellText);
                    dDateForGraphics = dTemp;
                    cellText = dTemp.ToString(frm);
                    if (fpSpread1.Sheets[0].Cells[commRowOfCurCell, commColOfCurCell].CellType is TextCellType == false)
                    {
                        fpSpread1.Sheets[0].Cells[commRowOfCurCell, commColOfCurCell].CellType = new TextCellType();
                    }
                }
                // Estimate, reported and dollar-surprise values above 50 in magnitude are shown
                // with "#,###" and no decimals, so 1234.4 becomes 1,234. Smaller values keep the
                // row's own format. Text that is not a valid number becomes N/A.
                if (string.CompareOrdinal(key, "EstConsensus") == 0 || string.CompareOrdinal(key, "Reported") == 0 || string.CompareOrdinal(key, "SurpriseDollar") == 0)
                {
                    if (CommonFunctions.ValidateValue(cellText))
                    {
                        frm = (Math.Abs(Convert.ToDouble(cellText)) > 50d) ? "#,###" : frm;
                        cellText = Convert.ToDouble(cellText).ToString(frm);
                    }
                    else
                    {
                        cellText = "N/A";
                    }
                }
                // Month/Year periods span two grid rows: the month name goes in this row and the
                // year in the row below (yearText).
                if (string.CompareOrdinal(key, "Period") == 0 && frm == "Month/Year")
                {
                    if (CommonFunctions.ValidateDate(cellText))
                    {
                        dDateForGraphics = Convert.ToDateTime(cellText);
                        // A valid period shows its abbreviated month name here, and its four-digit
                        // year is written to the next row below.
                        cellText = dDateForGraphics.ToString("MMM");
                        yearText = dDateForGraphics.ToString("yyyy");
                        if (fpSpread1.Sheets[0].Cells[commRowOfCurCell, commColOfCurCell].CellType is TextCellType == false)
                        {
                            fpSpread1.Sheets[0].Cells[commRowOfCurCell, commColOfCurCell].CellType = new TextCellType();
                        }
                    }
                    else
                    {
                        cellText = "N/A";
                        yearText = null;
                        if (string.CompareOrdinal(key, "ReportDate") == 0 && string.CompareOrdinal(typeRow, "V") == 0)
                        {
                            xAxisDates[iOrder] = DateTime.MinValue;
                            fpSpread1.Sheets[0].Cells[6, commColOfCurCell].Value = cellText;
                        }
                        else
                        {
                            if (fpSpread1.Sheets[0].Cells[commRowOfCurCell, commColOfCurCell].CellType is PercentCellType)
                            {
                                fpSpread1.Sheets[0].Cells[commRowOfCurCell, commColOfCurCell].CellType = new TextCellType();
                            }
                            fpSpread1.Sheets[0].Cells[commRowOfCurCell, commColOfCurCell].Value = cellText;
                        }
                        continue;
                    }

                }

                // The '%' is removed from the format because .NET multiplies by 100 for it. The
                // value is already a percentage, so 12.5 with "0.0%" is shown as 12.5, not 1250.0.
                if (frm.IndexOf('%') != -1)
                {
                    if (CommonFunctions.ValidateValue(cellText))
                    {
                        cellText = Convert.ToDouble(cellText).ToString(frm.Replace("%", ""));
                    }
                    else
                    {
                        cellText = "N/A";
                    }
                    fpSpread1.Sheets[0].Cells[commRowOfCurCell, commColOfCurCell].Value = string.Format("{0}", cellText);

                }
                else if (!bReportDate)
                {
                    fpSpread1.Sheets[0].Cells[commRowOfCurCell, commColOfCurCell].Value = cellText;
                }
                else
                {
                    // Report dates go to row 6, not to the row named in their tkrCell.
                    fpSpread1.Sheets[0].Cells[6, commColOfCurCell].Value = cellText;
                }



                if (yearText != null)
                {
                    fpSpread1.Sheets[0].Cells[commRowOfCurCell + 1, commColOfCurCell].Value = yearText;
                }
                // Chart slots take the parsed report date and the already formatted surprise text.
                // A slot keeps its sentinel when that text is not a valid number.
                switch (key)
                {
                    case "ReportDate":
                        if (string.CompareOrdinal(typeRow, "V") == 0)
                        {
                            xAxisDates[iOrder] = dDateForGraphics;
                        }
                        break;

                    case "SurpriseDollar":
                        if (CommonFunctions.ValidateValue(cellText))
                        {
                            yAxisDolarSurprise[iOrder] = Convert.ToDouble(cellText);
                        }
                        break;

                    case "SurprisePers":
                        if (CommonFunctions.ValidateValue(cellText))
                        {
                            yAxisPersentSurprise[iOrder] = Convert.ToDouble(cellText);
                        }
                        break;
                    default:
                        break;
                }


            }
            for (int i = 0; i < impactsDolar.Length; i++)
            {
                string txt = fpSpread1.Sheets[0].GetText(1, (8 - i));
                if (txt == null || txt.Trim().Length == 0)
                {
                    continue;
                }
                if (impactsDolar[i] != -9999d)
                {
                    // Dollar impacts go to row 7 and percent impacts to row 8, both with two
                    // decimals. The -9999 sentinel is shown as N/A.
                    fpSpread1.Sheets[0].Cells[7, 8 - i].Value = impactsDolar[i].ToString("#0.00");
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[7, 8 - i].Value = "N/A";
                }
            }
            for (int i = 0; i < impactsPercent.Length; i++)
            {
                string txt = fpSpread1.Sheets[0].GetText(1, (8 - i));
                if (txt == null || txt.Trim().Length == 0)
                {
                    continue;
                }
                if (impactsPercent[i] != -9999d)
                {
                    fpSpread1.Sheets[0].Cells[8, 8 - i].Value = string.Format("{0}", impactsPercent[i].ToString("#0.00"));
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[8, 8 - i].Value = "N/A";
                }
            }

            bar1.Clear();
            bar2.Clear();
            line1.Clear();
            line2.Clear();
            // Slots are added from 6 down to 0. A point needs a date in its slot plus a value, and
            // each chart checks its own value array.
            for (int i = xAxisDates.Length - 1; i >= 0; i--)
            {
                if (xAxisDates[i] != DateTime.MinValue)
                {
                    if (yAxisPersentSurprise[i] != -9999d)
                    {
                        bar2.Add(xAxisDates[i], yAxisPersentSurprise[i]);
                    }
                    if (yAxisDolarSurprise[i] != -9999d)
                    {
                        bar1.Add(xAxisDates[i], yAxisDolarSurprise[i]);
                    }
                }
            }
            // Axis text is black for reports, for an external palette and for the lightDefault
            // palette, and white otherwise.
            Color _fontColor = (whoI == BaseHolderControl.whoIam.partOfReport || paletteForExternalRequest != null || CommonFunctions.commonPalete.paletteName == "lightDefault") ? Color.Black : Color.White;
            // The bottom-axis labels are replaced by one custom label per plotted point, written
            // as M/d/yy.
            bar2.Chart.Axes.Bottom.Labels.Items.Clear();
            for (int i = bar2.XValues.Count - 1; i >= 0; i--)
            {
                AxisLabelItem item = new AxisLabelItem(bar2.Chart);
                item.Value = bar2.XValues[i];
                item.Text = Utils.DateTime(bar2.XValues[i]).ToString("M/d/yy");
                item.Font.Brush.Color = _fontColor;
                item.Transparent = true;
                bar2.Chart.Axes.Bottom.Labels.Items.Add(item);
            }

            bar1.Chart.Axes.Bottom.Labels.Items.Clear();
            for (int i = bar1.XValues.Count - 1; i >= 0; i--)
            {
                AxisLabelItem item = new AxisLabelItem(bar1.Chart);
                item.Value = bar1.XValues[i];
                item.Text = Utils.DateTime(bar1.XValues[i]).ToString("M/d/yy");
                item.Font.Brush.Color = _fontColor;
                item.Transparent = true;
                bar1.Chart.Axes.Bottom.Labels.Items.Add(item);
            }
            // Each line series gets a zero-valued point at every bar's x value, which draws a zero
            // baseline across the plotted dates.
            for (int i = 0; i < bar1.XValues.Count; i++)
            {
                line1.Add(bar1.XValues[i], 0);
            }
            for (int i = 0; i < bar2.XValues.Count; i++)
            {
                line2.Add(bar2.XValues[i], 0);
            }
            fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Takes each report date that is 10 characters long and valid, and keeps characters 0-1,
        /// 3-4 and 8-9, so ab/cd/efgh becomes ab/cd/gh. It finds that exact text among the daily
        /// price dates and stores the price at j - 1 minus the price at j + 1, so 52 and 50 give
        /// 2.00. Slot i follows response index i and stays -9999 when there is no match or a
        /// neighbour is missing. The date and value arrays are read with the same j, so they must
        /// be parallel.
        /// </summary>
        private double[] CalculateImpactsDollar(DataRow[] response, DataRow[] linesDateOfPrice, DataRow[] linesValueOfPrice)
        {
            double[] impactsDolar = new double[7];
            for (int i = 0; i < 7; i++)
            {
                impactsDolar[i] = -9999d;
            }
            int j = 0;
            int z = 0;
            string value = null;

            for (int i = 0; i < response.Length; i++)
            {
                value = (string)response[i]["value"];
                if (value.Length != 10 || CommonFunctions.ValidateDate(value) == false)
                {
                    continue;
                }
                string date = value.Substring(0, 2) + "/" + value.Substring(3, 2) + "/" + value.Substring(8, 2);
                if (CommonFunctions.ValidateDate(date) == false)
                {
                    continue;
                }
                //j from point of last operation
                for (j = z; j < linesDateOfPrice.Length; j++)
                {
                    // The search resumes at the previous match z, so report dates must come in the
                    // same order as the price dates. A date that lies before an earlier match is
                    // not found, and its slot stays -9999.
                    if (string.CompareOrdinal((string)linesDateOfPrice[j]["value"], date) == 0)
                    {
                        // Both neighbouring prices must exist and parse, so a match on the first
                        // or last price row gives no impact.
                        if (j - 1 >= 0 && j + 1 < linesValueOfPrice.Length
                                && CommonFunctions.ValidateValue((string)linesValueOfPrice[j - 1]["value"])
                                && CommonFunctions.ValidateValue((string)linesValueOfPrice[j + 1]["value"]))
                        {
                            impactsDolar[i] = Convert.ToDouble(linesValueOfPrice[j - 1]["value"]) - Convert.ToDouble(linesValueOfPrice[j + 1]["value"]);
                        }
                        z = j;
                        break;
                    }
                }
            }

            return impactsDolar;
        }

        /// <summary>
        /// Matches dates the same way as CalculateImpactsDollar. The price difference is divided by
        /// the absolute price at j + 1 and scaled by 100, so 52 and 50 give 100 * 2 / 50 = 4.00.
        /// </summary>
        private double[] CalculateImpactsPercent(DataRow[] response, DataRow[] linesDateOfPrice, DataRow[] linesValueOfPrice)
        {
            double[] impactsPercent = new double[7];
            for (int i = 0; i < 7; i++)
            {
                impactsPercent[i] = -9999d;
            }
            int j = 0;
            int z = 0;
            string value = null;

            for (int i = 0; i < response.Length; i++)
            {
                value = (string)response[i]["value"];
                if (value.Length != 10 || CommonFunctions.ValidateDate(value) == false)
                {
                    continue;
                }
                string date = value.Substring(0, 2) + "/" + value.Substring(3, 2) + "/" + value.Substring(8, 2);
                if (CommonFunctions.ValidateDate(date) == false)
                {
                    continue;
                }
                //j from point of last operation
                for (j = z; j < linesDateOfPrice.Length; j++)
                {
                    if (string.CompareOrdinal((string)linesDateOfPrice[j]["value"], date) == 0)
                    {
                        if (j - 1 >= 0 && j + 1 < linesValueOfPrice.Length
                                && CommonFunctions.ValidateValue((string)linesValueOfPrice[j - 1]["value"])
                                && CommonFunctions.ValidateValue((string)linesValueOfPrice[j + 1]["value"]))
                        {
                            impactsPercent[i] = 100 * (Convert.ToDouble(linesValueOfPrice[j - 1]["value"]) - Convert.ToDouble(linesValueOfPrice[j + 1]["value"])) / Math.Abs(Convert.ToDouble(linesValueOfPrice[j + 1]["value"]));
                        }
                        z = j;
                        break;
                    }
                }
            }

            return impactsPercent;
        }

        private void earningsSurpriseDollartChart_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Maps the scrollbar value back to a page: value 4 shows page 1 and value 1 shows page 4.
        /// Only the grid and charts are redrawn from the stored rows; no request is sent.
        /// </summary>
        private void hScrollBarPageManagement_Scroll(object sender, ScrollEventArgs e)
        {
            currentPageNumber = 5 - e.NewValue;
            FillSpread(currentPageNumber);
        }

        /// <summary>
        /// Reapplies the stored splitter fractions after a size change: splitContainer1 uses its
        /// height and the other two their width. For example, a fraction of 0.25 in a
        /// 600-pixel-high splitContainer1 puts the splitter at 150. Containers 20 pixels high or
        /// less, or with a collapsed panel, are left alone.
        /// </summary>
        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            if (splitContainer1.Height > 20 && !splitContainer1.Panel1Collapsed && !splitContainer1.Panel2Collapsed)
            {
                splitContainer1.SplitterDistance = (int)(splitContainer1.Height * spliter1RelativePosition);
            }
            if (splitContainer2.Height > 20 && !splitContainer2.Panel1Collapsed && !splitContainer2.Panel2Collapsed)
            {
                splitContainer2.SplitterDistance = (int)(splitContainer2.Width * spliter2RelativePosition);
            }
            if (splitContainer3.Height > 20 && !splitContainer3.Panel1Collapsed && !splitContainer3.Panel2Collapsed)
            {
                splitContainer3.SplitterDistance = (int)(splitContainer3.Width * spliter3RelativePosition);
            }
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            spliter1RelativePosition = Convert.ToDouble(splitContainer1.SplitterDistance) / splitContainer1.Height;
        }

        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Same as above, but as a fraction of the width, which splitContainer1_Resize
            // multiplies back by the width.
            spliter2RelativePosition = Convert.ToDouble(splitContainer2.SplitterDistance) / splitContainer2.Width;
        }
        private void splitContainer3_SplitterMoved(object sender, SplitterEventArgs e)
        {
            spliter3RelativePosition = Convert.ToDouble(splitContainer3.SplitterDistance) / splitContainer3.Width;
        }
        private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool "1" opens the navigation dialog. Tool "2" switches between the EPS and sales
            // surprise views by sending the local request key tied to the current initStateKey.
            // Any other key or view does nothing.
            switch (e.Tool.Key)
            {
                case "1":
                    ShowMore(sender, e);
                    break;
                case "2":
                    switch (action.initStateKey)
                    {
                        case "EPSSurprise":
                            DoLocalRequest("Name39ad31fde9994406ac3d88058ca57951");
                            break;
                        case "SalesSurprise":
                            DoLocalRequest("Nameb1900f33d1734ad3b6a1deccb075a44a");
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Does nothing without mainForm. Otherwise it builds a navigation tree in a dialog from
        /// the first three characters of action.path and preselects the current element. On OK it
        /// sends a local request for the chosen key. The dialog is disposed whatever the result.
        /// </summary>
        public void ShowMore(object sender, EventArgs e)
        {
            if (mainForm != null)
            {
                ZrsLocalMap localMap = null;
                localMap = new ZrsLocalMap();
                mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(localMap.leftUltraExplorerBar, action.path.Substring(0, 3), true, whoI == BaseHolderControl.whoIam.partOfCustomView, true);
                localMap.Init();
                localMap.currentKey = action.executeElementInd;
                if (localMap.ShowDialog() == DialogResult.OK)
                {
                    DoLocalRequest(localMap.key);
                }
                localMap.Dispose();
                localMap = null;
            }
        }


        /// <summary>
        /// Tool "2" is labelled with the view it switches to, so its tooltip and image name the
        /// other view. Tool "1" is hidden in reports. minimumToolBarSize uses -1 to mean not yet
        /// measured, so the toolbar width plus 10 is taken only on the first call that finds -1.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
            if (mainForm != null && action != null)
            {
                // action.path must have at least three characters here.
                ToolbarsManager.Toolbars[0].Tools["1"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 3));
            }
            if (action != null)
            {
                switch (action.initStateKey)
                {
                    case "EPSSurprise":
                        ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.ToolTipText = "Sales Surprise";
                        ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.AppearancesSmall.Appearance.Image = 1;
                        break;
                    case "SalesSurprise":
                        ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.ToolTipText = "EPS Earnings Surprise";
                        ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.AppearancesSmall.Appearance.Image = 2;
                        break;
                }
            }
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["1"].SharedProps.Visible = false;
            }
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }
        }

        /// <summary>
        /// Reports always dock the toolbar at the top. Otherwise the saved ActionbuttonsOnPage
        /// setting decides, and any value other than onTop docks it on the right.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                return;
            }
            switch (Settings.Default.ActionbuttonsOnPage)
            {
                case (int)BaseHolderControl.ActionbuttonsOnPage.onTop:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                    break;
                case (int)BaseHolderControl.ActionbuttonsOnPage.onRight:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
                default:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
            }
        }
    }//class
}
