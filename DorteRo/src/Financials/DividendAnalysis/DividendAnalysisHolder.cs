/*
 * Shows a dividend table for the current ticker in fpSpread1, and prints it, copies it to the
 * clipboard or exports it to CSV. DoDisplay rebuilds the request manager through InitRequests and
 * sends a mixed request, then a time-series request. Only when both succeed does it run
 * FillDataByKeys. That path rewrites the response tables in place: CorrectPayout puts the first
 * PayoutDBCM row ahead of the Payout rows, and CorrectByDailyDividend and CorrectByExDateByDBDP
 * put monthly rows built from DailyDividend ahead of the Dividend and ExDate rows.
 * ConvertToQuoters then merges Dividend and ExDate rows into fiscal quarters, and FillSpread runs
 * last. Every step reads requestManager under action.initStateKey, so the rewriting must follow
 * the requests and precede FillSpread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.Financials.DividendAnalysis
{
    public partial class DividendAnalysisHolder : DorteRo.BaseControls.BaseHolderControl
    {
        /// <summary>
        /// Only resets the view and prepares fresh requests for the given action's key; nothing is
        /// fetched or drawn until DoDisplay runs.
        /// </summary>
        public override void InitState( ActionDescription ad)
        {
            string initStateKey = ad.initStateKey;

            ClearSpread();

            InitRequests(initStateKey);
        }

        /// <summary>
        /// Builds a new request manager for initStateKey from two embedded XML descriptions plus an
        /// optional local raw time-series description. Any responses held by the previous manager
        /// are dropped with it. DoDisplay calls this every time, so the data is re-read whenever
        /// the ticker or action changes.
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            this.requestManager = null;

            this.requestManager = new KeyStatsCommonRequest();
            // The manager needs mainForm before any request is added, so this assignment comes
            // first.
            this.requestManager.mainForm = this.mainForm;

            // The first description defines the keyed requests that DoDisplay sends; the second
            // adds raw time-series requests that are sent by TS_RequestToWebServer.
            this.requestManager.AddRequest("DorteRo.Financials.DividendAnalysis.DividendHelperDescription.xml");
            this.requestManager.CollectRawTSRequest("DorteRo.Financials.DividendAnalysis.DBCMAdditionalTSDataDescription.xml");

            string fileName = null;
          
            fileName = FormatLocalRawTSRequest(initStateKey);

            // A local description is loaded only when FormatLocalRawTSRequest returns a non-empty
            // file name; null and "" both skip it.
            if (fileName != null && fileName.Length > 0)
            {
                this.requestManager.CollectRawTSRequestFromXML(fileName);
            }
        }
       

        /// <summary>
        /// Sets up the clipboard dialog with a single selectable view labelled "Table", matching
        /// the one view reported by GetCurrentViewLayout.
        /// </summary>
        public override void InitClipboardSelection(DorteRo.BaseControls.ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;

            clipboardSelection.Init();

            // Only the first flag is true, so just the top-left (table) choice is offered; the
            // other three views have empty labels.
            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
        }

        /// <summary>
        /// This holder has only one area, the top-left table, so the other three quadrants are
        /// always reported as absent.
        /// </summary>
        public override void GetCurrentViewLayout( ref Boolean topLeft, 
                                                        ref Boolean topRight, 
                                                        ref Boolean bottomLeft, 
                                                        ref Boolean bottomRight)
        {
            topLeft = true;
            topRight = false;
            bottomLeft = false;
            bottomRight = false;
        }

        /// <summary>
        /// Draws the spread into place on a print page without headers or border, at 95% of its
        /// on-screen zoom, centred horizontally when the spread is narrower than the page area.
        /// Only the topLeft flag produces output. Any exception is caught and discarded, so a
        /// failure ends the drawing silently.
        /// </summary>
        public override void PrintTo(   Graphics graphics, 
                                                Rectangle place, 
                                                bool topLeft, 
                                                bool topRight, 
                                                bool bottomLeft, 
                                                bool bottomRight)
        {
            try
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.LineLimit;

                FarPoint.Win.Spread.PrintInfo info = new FarPoint.Win.Spread.PrintInfo();
                info.ShowColumnHeaders = false;
                info.ShowRowHeaders = false;
                info.ShowBorder = false;
                // Scaling by 0.95 keeps the printed table slightly smaller than on screen; with a
                // ZoomFactor of 1.0 the page is drawn at 0.95.
                info.ZoomFactor = fpSpread1.ZoomFactor * 0.95f;
                fpSpread1.SetPrintInfo(info, 0);

                int X = 0;
                // Worked case: place.Width 800 and a spread 600 wide give X = 100, so the area
                // moves 100 to the right and shrinks to 600, centring the table.
                if (fpSpread1.Width < place.Width)
                {
                    X = (place.Width - fpSpread1.Width) / 2;
                    place.X = place.Left + X;
                    place.Width = fpSpread1.Width;
                }
                if(fpSpread1.Height < place.Height)
                {
                    X = 0;
                    place.Y = place.Top + X;
                    place.Height = place.Height - X;
                }

                if (topLeft)
                {
                    // The extra left shift is 5 plus 2.5% of the area width, rounded up; for a
                    // width of 600 that is 5 + 15 = 20 pixels.
                    double dd = 5 + (place.Width) * 0.05/2;
                    place.X = place.X + (int)Math.Ceiling(dd);
                    // Renders sheet 0, page 1 of the spread into the adjusted rectangle on the
                    // supplied Graphics.
                    fpSpread1.OwnerPrintDraw(graphics, place, 0, 1);
                }
            }
            catch (Exception eX)
            {
            }
        }

        /// <summary>
        /// Opens the modal clipboard dialog for this holder. Its choices come back into
        /// DoCopyToClipBoard through the selection set up by InitClipboardSelection, and the dialog
        /// is disposed once it closes.
        /// </summary>
        public override void CopyToClipBoard()
        {
            ClipBoard clipBoard = new ClipBoard(this.action);

            this.InitClipboardSelection(clipBoard.clipboardSelection);

            clipBoard.ShowDialog();

            clipBoard.Dispose();
        }

        /// <summary>
        /// Copies a screen image of the panel holding the table. Nothing happens unless the
        /// top-left view was chosen.
        /// </summary>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            if (topLeft)
            {
                IntPtr hwnd1 = rightPanel.Handle;

                // Scroll bars are hidden and the spread repainted before the capture so they do
                // not show in the copied image.
                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpSpread1.Refresh();
                // The capture covers rightPanel's full client size through its window handle, so
                // whatever that panel shows is what reaches the clipboard.
                CommonFunctions.CopyToClipboard(hwnd1, rightPanel.Width, rightPanel.Height, true);
                // After the copy both scroll bars are set to AsNeeded and the spread is repainted
                // again.
                fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                fpSpread1.Refresh();
            }
        }

        /// <summary>
        /// With a null writer, writes the table to a new CSV file under the user root's Temp folder
        /// and opens it through CallExcelWithExportData. With a writer, appends the table to that
        /// writer, which stays open and owned by the caller so several holders can share one
        /// export. Exceptions are caught and discarded.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            try
            {
                if (exportWriterCollector == null)
                {
                    // The name joins the action key, ticker, compare code, compare ticker and the
                    // current tick count; the tick count keeps repeated exports of the same view
                    // from sharing a file.
                    string exportFilePath = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                                                        ConstantsHolder.userRootDir,
                                                        action.initStateKey,
                                                        context.ticker,
                                                        context.compareCode,
                                                        context.compareTicker,
                                                        DateTime.Now.Ticks.ToString()
                                                        );

                    // ASCII encoding replaces any non-ASCII character in the table with '?' in the
                    // file.
                    Encoding encoding = new System.Text.ASCIIEncoding();
                    // Spaces are removed from the file name, including any in the ticker, but not
                    // from the root folder.
                    exportFilePath = Path.Combine(Path.GetDirectoryName(exportFilePath), Path.GetFileName(exportFilePath).Replace(" ", ""));
                    // The writer appends if the file exists. It is closed by the using block
                    // before the file is handed on, so all rows are flushed before the file is
                    // opened.
                    using (StreamWriter exportWriter = new StreamWriter(exportFilePath, true, encoding))
                    {
                        CollectDataToExcel(exportWriter);
                    }
                    CallExcelWithExportData(exportFilePath);
                }
                else
                {
                    // The shared writer is not flushed or closed here; the caller does that after
                    // collecting every holder's data.
                    CollectDataToExcel(exportWriterCollector);
                }
            }
            catch (Exception eX)
            {
            }
        }
 
        /// <summary>
        /// Exports fpSpread1 as one table, with null as the second argument and both flags false.
        /// </summary>
        private void CollectDataToExcel(System.IO.StreamWriter exportWriter)
        {
            ExportTableDataToExcel(exportWriter, null, fpSpread1, false, false);
        }

        /// <summary>
        /// The action must be stored first because DoDisplay reads action.initStateKey to build its
        /// requests.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            this.action = ad;

            DoDisplay();
        }

        /// <summary>
        /// Re-reads and redraws for the current context. When putToHistory is true it also records
        /// the action in history and times the refresh as a "Refresh By Context" step.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance prf = null;
            // prf is set only in this branch, and the matching branch below is the only place it
            // is finished, so both blocks must keep the same condition.
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);

                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(this.action));

                prf = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }


            // DoDisplay rebuilds the requests itself as well, so the data is read from the manager
            // it builds.
            InitRequests(action.initStateKey);

            DoDisplay();
            
            if (putToHistory)
            {
                // The step is finished before the action, closing the timing opened above in
                // reverse order.
                prf.FinishStep();

                StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// Fetches and shows the dividend table for context.ticker. It clears the spread, shows a
        /// wait cursor, sends two web requests in sequence and fills the spread only if both report
        /// success. On a failed request the spread stays empty and the cursor goes back to default.
        /// </summary>
        public override void DoDisplay()
        {
            InitRequests(action.initStateKey);  // if ticker or action was changed => we should read data again
           
            ClearSpread();
            
            this.BringToFront();

            this.Cursor = Cursors.WaitCursor;

            // "NONE" is passed as the database name to both requests, and processingBranch is not
            // passed to either call.
            string dbName = "NONE";
            string processingBranch = string.Empty;

            // The mixed request must succeed before the time-series request is tried; a false
            // result skips both the second request and the fill.
            if (requestManager.RequestToWebServer(  KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix,
                                                            context.ticker,
                                                            dbName,
                                                            "",
                                                            "DividendAnalysisHolder",
                                                            null))
            {
                // Requests the ticker's time series ("TKR") with the default frequency for all
                // three frequency arguments.
                if (requestManager.TS_RequestToWebServer(context.ticker,
                                                            "TKR",
                                                            dbName,
                                                            "",
                                                            "DividendAnalysisHolder",
                                                            KeyStatsCommonRequest.Frequency.byDef,
                                                            KeyStatsCommonRequest.Frequency.byDef,
                                                            KeyStatsCommonRequest.Frequency.byDef))
                {
                    // Runs only when both responses are available, because every later step reads
                    // response tables from requestManager.
                    FillDataByKeys();
                }
            }

            // The cursor goes back to default on success and on a failed request alike.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the table using "tkrFakeCell" as the cell name passed to correctTopView.
        /// </summary>
        private void FillDataByKeys()
        {
            correctTopView("tkrFakeCell");
        }

        /// <summary>
        /// The order is fixed: the corrections add monthly rows, the quarterly conversion then
        /// merges those rows into fiscal quarters, and only then is the spread filled from the
        /// rewritten tables.
        /// </summary>
        private void correctTopView(string cellName)
        {
            CorrectDataByDBCM_DBDP();
            ConvertToQuoters();

            FillSpread();
        }

        /// <summary>
        /// Gets the fiscal calendar for this holder and rewrites the Dividend and ExDate series
        /// into fiscal quarters using its last fiscal month.
        /// </summary>
        private void ConvertToQuoters()
        {
            string date_1 = null;
            string date_2 = null;
            string date_3 = null;
            string date_4 = null;

            int index_1 = 3;
            int index_2 = 6;
            int index_3 = 9;
            int index_4 = 12;

            // lastFiscalMonth starts at 12 and is passed by reference, so it stays at 12 unless
            // CalculateFiscalQuoters changes it.
            int lastFiscalMonth = 12;
            DateTime exDateLast = DateTime.Now;

            CommonFunctions.CalculateFiscalQuoters(this, ref lastFiscalMonth, out date_1, out date_2, out date_3, out date_4,
                        ref index_1, ref index_2, ref index_3, ref index_4);

            // Dividend and ExDate are converted with the same lastFiscalMonth so both series end
            // on the same quarter dates.
            ConvertToQuotersByName("Dividend", lastFiscalMonth);
            ConvertToQuotersByName("ExDate", lastFiscalMonth);
        }

        /// <summary>
        /// Runs the three in-place corrections. Each finds its rows through requestManager under
        /// action.initStateKey.
        /// </summary>
        private void CorrectDataByDBCM_DBDP()
        {
            CorrectPayout();
            CorrectByDailyDividend();
            CorrectByExDateByDBDP();
        }

        /// <summary>
        /// Returns the fiscal quarter end on or after dateCheck. The four quarter ends come from
        /// the fiscal year end that CommonFunctions.GetEndOfFiscalYear gives for dateCheck and
        /// lastFiscalMonth. If that date is 12/31/23, the quarter ends are 03/31/23, 06/30/23,
        /// 09/30/23 and 12/31/23, and a dateCheck of 05/15/23 returns 06/30/23.
        /// </summary>
        private DateTime GetEndOfQuater(DateTime dateCheck, int lastFiscalMonth)
        {
            DateTime date_4 = CommonFunctions.GetEndOfFiscalYear(dateCheck, lastFiscalMonth);
            DateTime date_1 = date_4.AddMonths(-9);
            // AddMonths keeps the day where it can, so each result is moved to its month's last
            // day; 02/28/23 minus nine months gives 05/28/22, which becomes 05/31/22.
            date_1 = new DateTime(date_1.Year, date_1.Month, DateTime.DaysInMonth(date_1.Year, date_1.Month));
            DateTime date_2 = date_4.AddMonths(-6);
            date_2 = new DateTime(date_2.Year, date_2.Month, DateTime.DaysInMonth(date_2.Year, date_2.Month));
            DateTime date_3 = date_4.AddMonths(-3);
            date_3 = new DateTime(date_3.Year, date_3.Month, DateTime.DaysInMonth(date_3.Year, date_3.Month));

            // The checks run in calendar order and each is inclusive, so a date exactly on a
            // quarter end belongs to that quarter; anything after the third quarter end returns
            // date_4.
            if (DateTime.Compare(dateCheck, date_1) <= 0)
                return date_1;
            else if (DateTime.Compare(dateCheck, date_2) <= 0)
                return date_2;
            else if (DateTime.Compare(dateCheck, date_3) <= 0)
                return date_3;
            else
                return date_4;
        }
        /// <summary>
        /// Replaces the "D"/"V" rows for this name with one row per fiscal quarter. The rows are
        /// walked in the order the response holds them. A row is emitted when the next row's
        /// quarter end differs from the current row's, or at the last row, so only runs of adjacent rows in the
        /// same quarter are merged. The date of an emitted row is the quarter end, written as
        /// MM/dd/yy. Every new row copies all of its columns from the first existing row and then
        /// overwrites only "value". If there are no date rows, nothing changes.
        /// </summary>
        private void ConvertToQuotersByName(string name, int lastFiscalMonth)
        {
            string keyForTable = action.initStateKey;
            string fiscalPeriod = string.Empty;

            string keyData = null;

            object[] items = null;
            int i = 0;

            // Date ("D") and value ("V") rows for a name are treated as parallel arrays: row j of
            // each describes the same observation.
            System.Data.DataRow[] dates = requestManager.GetResponseByKey(keyForTable, name, null, null, "D");
            System.Data.DataRow[] values = requestManager.GetResponseByKey(keyForTable, name, null, null, "V");

            System.Data.DataRow row_1 = null;
            System.Data.DataRow row_2 = null;
            System.Data.DataTable table = null;

            List<System.Data.DataRow> list_DateDBCM_M = new List<System.Data.DataRow>();
            List<System.Data.DataRow> list_ValueDBCM_M = new List<System.Data.DataRow>();

            if (dates.Length != 0)
            {
                double valueDividend = 0.0;
                string valueExDate = string.Empty;

                string date_2 = string.Empty;
                DateTime date_Dividend = DateTime.Now;
                DateTime date_2_D = DateTime.Now;


                // The loop is bounded by the value count and reads dates[j] and dates[j + 1], so
                // there must be at least as many date rows as value rows.
                for (int j = 0; j < values.Length; j++)
                {
                    // For the last row there is no next date, so date_2 takes the row's own date
                    // and the row is closed by the last-row check below.
                    if (j < values.Length - 1)
                        date_2 = (string)dates[j + 1]["value"];
                    else
                        date_2 = (string)dates[j]["value"];

                    // Any name other than "Dividend" or "ExDate" returns on the first pass, before
                    // any row is removed, leaving the tables unchanged.
                    if (name == "Dividend")
                    {
                        keyData = (string)values[j]["value"];

                        // Values that fail ValidateValue add nothing, but their date still takes
                        // part in the quarter grouping.
                        if (CommonFunctions.ValidateValue(keyData))
                        {
                            double dd_1 = Convert.ToDouble(keyData);
                            valueDividend = valueDividend + dd_1;
                        }

                        keyData = (string)dates[j]["value"];
                        date_Dividend = Convert.ToDateTime(keyData);
                        date_2_D = Convert.ToDateTime(date_2);
                        date_Dividend = GetEndOfQuater(date_Dividend, lastFiscalMonth);
                        date_2_D = GetEndOfQuater(date_2_D, lastFiscalMonth);

                        // Worked case with quarter ends on 03/31/23 and 06/30/23: dividends of
                        // 0.10 on 01/15/23 and 0.12 on 02/15/23, followed by a row dated 04/15/23.
                        // At j = 0 the next quarter end is the same, so nothing is emitted. At j =
                        // 1 the next quarter end is 06/30/23, so a row 03/31/23 with 0.220 is
                        // emitted.
                        if (date_2_D.Month != date_Dividend.Month || date_2_D.Year != date_Dividend.Year || j == values.Length - 1)
                        {
                            // Every column of the template row must hold a string, because each
                            // item is cast to string before copying.
                            row_1 = dates[0].Table.NewRow();
                            items = new object[dates[0].ItemArray.Length];
                            i = 0;
                            while (i < dates[0].ItemArray.Length)
                            {
                                items[i] = string.Copy((string)dates[0].ItemArray[i]);
                                i = i + 1;
                            }
                            row_1.ItemArray = items;
                            row_1["value"] = date_Dividend.ToString("MM/dd/yy");
                            list_DateDBCM_M.Add(row_1);

                            table = values[0].Table;
                            row_2 = table.NewRow();
                            items = new object[values[0].ItemArray.Length];
                            for (int j1 = 0; j1 < values[0].ItemArray.Length; j1++)
                            {
                                items[j1] = string.Copy((string)values[0].ItemArray[j1]);
                            }
                            row_2.ItemArray = items;
                            row_2["value"] = valueDividend.ToString("#0.000");

                            list_ValueDBCM_M.Add(row_2);

                            // The sum restarts at zero after each emitted quarter so the next run
                            // begins fresh.
                            valueDividend = 0.0;
                        }
                    }
                    else if (name == "ExDate")
                    {
                        keyData = (string)values[j]["value"];
                        // A value is kept only if it is exactly 8 characters as yyyyMMdd, and it
                        // is validated after being rearranged into MM/dd/yyyy.
                        if (keyData.Length == 8)
                        {
                            // Each valid value overwrites the previous one, so the quarter keeps
                            // the last valid ex-date met in walk order, still in the raw
                            // 8-character form.
                            if (CommonFunctions.ValidateDate(keyData.Substring(4, 2) + "/" + keyData.Substring(6, 2) + "/" + keyData.Substring(0, 4)))
                                valueExDate = string.Copy(keyData);
                        }

                        keyData = (string)dates[j]["value"];
                        date_Dividend = Convert.ToDateTime(keyData);
                        date_2_D = Convert.ToDateTime(date_2);
                        date_Dividend = GetEndOfQuater(date_Dividend, lastFiscalMonth);
                        date_2_D = GetEndOfQuater(date_2_D, lastFiscalMonth);

                        if (date_2_D.Month != date_Dividend.Month || date_2_D.Year != date_Dividend.Year || j == values.Length - 1)
                        {
                            row_1 = dates[0].Table.NewRow();
                            items = new object[dates[0].ItemArray.Length];
                            i = 0;
                            while (i < dates[0].ItemArray.Length)
                            {
                                items[i] = string.Copy((string)dates[0].ItemArray[i]);
                                i = i + 1;
                            }
                            row_1.ItemArray = items;
                            row_1["value"] = date_Dividend.ToString("MM/dd/yy");
                            list_DateDBCM_M.Add(row_1);

                            table = values[0].Table;
                            row_2 = table.NewRow();
                            items = new object[values[0].ItemArray.Length];
                            for (int j1 = 0; j1 < values[0].ItemArray.Length; j1++)
                            {
                                items[j1] = string.Copy((string)values[0].ItemArray[j1]);
                            }
                            row_2.ItemArray = items;
                            // A quarter with no valid ex-date gets an empty string as its value.
                            row_2["value"] = valueExDate;

                            list_ValueDBCM_M.Add(row_2);

                            valueExDate = string.Empty;
                        }
                    }
                    else
                        return;
                }

                // The old rows are removed and the merged rows added afterwards, so each table
                // ends up holding only the quarterly rows in the order they were emitted.
                i = 0;
                System.Data.DataTable datesTable = dates[0].Table;
                for (i = 0; i < dates.Length; i++)
                    datesTable.Rows.Remove(dates[i]);
                table = values[0].Table;
                for (i = 0; i < values.Length; i++)
                    table.Rows.Remove(values[i]);

                datesTable.BeginLoadData();
                for (i = 0; i < list_DateDBCM_M.Count; i++)
                    datesTable.Rows.Add(list_DateDBCM_M[i]);
                for (i = 0; i < list_ValueDBCM_M.Count; i++)
                    table.Rows.Add(list_ValueDBCM_M[i]);

                datesTable.EndLoadData();

                // Accepting changes marks the rebuilt date rows as unchanged.
                datesTable.AcceptChanges();
            }
        }

        /// <summary>
        /// Puts the first PayoutDBCM observation at the front of the Payout series. It is skipped
        /// unless both Payout and PayoutDBCM have date rows.
        /// </summary>
        private void CorrectPayout()
        {
            string tag = "Payout";
            string keyForTable = action.initStateKey;

            string tagDBCM = tag + "DBCM";
            string dateNew = string.Empty;
            string dateOld = string.Empty;

            string valueNew = null;
            object[] items = null;
            int j = 0;

            System.Data.DataRow[] responseDateNew = requestManager.GetResponseByKey(keyForTable, tagDBCM, null, null, "D");
            System.Data.DataRow[] responseValueNew = requestManager.GetResponseByKey(keyForTable, tagDBCM, null, null, "V");

            System.Data.DataRow[] responseDateOld = requestManager.GetResponseByKey(keyForTable, tag, null, null, "D");
            System.Data.DataRow[] responseValueOld = requestManager.GetResponseByKey(keyForTable, tag, null, null, "V");

            List<System.Data.DataRow> list_DateDBCM_M = new List<System.Data.DataRow>();
            List<System.Data.DataRow> list_ValueDBCM_M = new List<System.Data.DataRow>();

            System.Data.DataRow new_Row_Date = null;
            System.Data.DataRow new_Row_Value = null;
            System.Data.DataTable valuesTable = null;

            if (responseDateOld.Length != 0 && responseDateNew.Length != 0)
            {
                // dateOld is the date of the first Payout row; new rows dated on or before it
                // count as covering that many Payout rows.
                dateOld = string.Copy((string)responseDateOld[0]["value"]);

                // Builds exactly one new date row and one new value row from the first PayoutDBCM
                // entry, with the other columns copied from the first Payout rows.
                PrepareDataForPayout(ref dateNew, ref valueNew, ref items, ref j, responseDateNew, responseValueNew, responseDateOld, responseValueOld,
                            list_DateDBCM_M, list_ValueDBCM_M, ref new_Row_Value, ref new_Row_Date, ref valuesTable);

                List<System.Data.DataRow> newDate = new List<System.Data.DataRow>();
                List<System.Data.DataRow> newValue = new List<System.Data.DataRow>();

                int count = 0;
                for (int i = 0; i < list_DateDBCM_M.Count; i++)
                {
                    newDate.Add(list_DateDBCM_M[i]);
                    newValue.Add(list_ValueDBCM_M[i]);

                    // Example: new date 12/31/23 against a first Payout date of 12/31/23 gives
                    // count 1, so the first Payout row is replaced. A new date of 03/31/24 gives
                    // count 0, so the new row is only added in front.
                    if (DateTime.Compare(Convert.ToDateTime(dateOld), Convert.ToDateTime((string)list_DateDBCM_M[i]["value"])) >= 0)
                        count++;
                }

                j = 0;
                System.Data.DataTable valuesTable1 = responseDateOld[0].Table;
            
                valuesTable1.BeginLoadData();

                // The first count old rows are taken as the ones covered by the new rows and are
                // removed outright.
                for (j = 0; j < count; j++)
                {
                    valuesTable1.Rows.Remove(responseDateOld[j]);
                }
                
                // Each remaining old row is copied into a fresh row and the original removed.
                // Re-adding the copies after the new rows places the new observations first in the
                // table.
                for (j = count; j < responseDateOld.Length; j++)
                {
                    new_Row_Value = valuesTable1.NewRow();
                    items = new object[responseDateOld[j].ItemArray.Length];
                    for (int i = 0; i < responseDateOld[j].ItemArray.Length; i++)
                    {
                        items[i] = string.Copy((string)responseDateOld[j].ItemArray[i]);
                    }
                    new_Row_Value.ItemArray = items;

                    newDate.Add(new_Row_Value);
                    valuesTable1.Rows.Remove(responseDateOld[j]);
               }

                // The value rows get the same treatment, which keeps the date and value tables in
                // step row for row.
                System.Data.DataTable valuesTable2 = responseValueOld[0].Table;
                j = 0;
                for (j = 0; j < count; j++)
                {
                    valuesTable2.Rows.Remove(responseValueOld[j]);
                }
                
                for (j = count; j < responseValueOld.Length; j++)
                {
                    new_Row_Date = valuesTable2.NewRow();
                    items = new object[responseValueOld[j].ItemArray.Length];
                    for (int i = 0; i < responseValueOld[j].ItemArray.Length; i++)
                    {
                        items[i] = string.Copy((string)responseValueOld[j].ItemArray[i]);
                    }
                    new_Row_Date.ItemArray = items;

                    newValue.Add(new_Row_Date);
                    valuesTable2.Rows.Remove(responseValueOld[j]);
                }

                // Rows.Add appends, so the final order is new rows, then the kept old rows in
                // their original order.
                j = 0;
                for (j = 0; j < newDate.Count; j++)
                {
                    valuesTable1.Rows.Add(newDate[j]);
                }
                j = 0;
                for (j = 0; j < newValue.Count; j++)
                {
                    valuesTable2.Rows.Add(newValue[j]);
                }

               // EndLoadData and AcceptChanges are applied to the date table.
               valuesTable1.EndLoadData();

               valuesTable1.AcceptChanges();
            }
        }

        /// <summary>
        /// Adds monthly ExDate rows derived from DailyDividend ahead of the existing ExDate rows.
        /// Each month's value is the date of the last DailyDividend row in that month's run that
        /// has a positive amount. Nothing changes unless both series have date rows.
        /// </summary>
        private void CorrectByExDateByDBDP()
        {
            string tag = "ExDate";
            string keyForTable = action.initStateKey;

            string tagDBDP = "DailyDividend";
            string dateNew = string.Empty;
            string dateOld = string.Empty;

            string valueNew = null;
            object[] items = null;
            int j = 0;

            System.Data.DataRow[] responseDateNew = requestManager.GetResponseByKey(keyForTable, tagDBDP, null, null, "D");
            System.Data.DataRow[] responseValueNew = requestManager.GetResponseByKey(keyForTable, tagDBDP, null, null, "V");

            System.Data.DataRow[] responseDateOld = requestManager.GetResponseByKey(keyForTable, tag, null, null, "D");
            System.Data.DataRow[] responseValueOld = requestManager.GetResponseByKey(keyForTable, tag, null, null, "V");

            List<System.Data.DataRow> list_DateDBCM_M = new List<System.Data.DataRow>();
            List<System.Data.DataRow> list_ValueDBCM_M = new List<System.Data.DataRow>();

            System.Data.DataRow new_Row_Date = null;
            System.Data.DataRow new_Row_Value = null;
            System.Data.DataTable valuesTable = null;

            if (responseDateOld.Length != 0 && responseDateNew.Length != 0)
            {
                dateOld = string.Copy((string)responseDateOld[0]["value"]);

                int index = 0;
                string date_DBDP = (string)responseDateNew[0]["value"];

                string date1 = string.Empty;
                DateTime dtDate1 = DateTime.Now;
                DateTime dtDate1Res = Convert.ToDateTime(date_DBDP);

                // dt1 is the first day of the month before the first DailyDividend date; a first
                // date of 03/14/24 gives 02/01/24.
                DateTime dt1 = dtDate1Res.AddMonths(-1);
                dt1 = new DateTime(dt1.Year, dt1.Month, 1);

                // The scan stops at the first row dated exactly dt1, or one row before the first
                // row dated earlier than dt1. Rows before that index are used. If no row reaches
                // dt1, index stays 0 and no monthly rows are built.
                for (int i = 0; i < responseDateNew.Length; i++)
                {
                    date1 = (string)responseDateNew[i]["value"];
                    dtDate1 = Convert.ToDateTime(date1);

                    if (DateTime.Compare(dt1, dtDate1) == 0)
                    {
                        index = i;
                        break;
                    }
                    else if (DateTime.Compare(dt1, dtDate1) > 0)
                    {
                        index = i - 1;
                        break;
                    }
                }

                string exDate_Last = string.Empty;
                string keyData = string.Empty;
                string keyData2 = string.Empty;

                DateTime date_EXD = DateTime.Now;
                DateTime date_2_D = DateTime.Now;

                for (int j1 = 0; j1 < index; j1++)
                {
                    // On the last usable row keyData2 keeps the previous row's date; in every
                    // other row it is the next row's date.
                    if (j1 < responseValueNew.Length - 1)
                        keyData2 = (string)responseDateNew[j1 + 1]["value"];

                    keyData = (string)responseValueNew[j1]["value"];
                    // Only a value that parses and is greater than zero records its row date;
                    // later positive rows in the same run overwrite it.
                    if (CommonFunctions.ValidateValue(keyData))
                    {
                        if (Convert.ToDouble(keyData) > 0.0)
                            exDate_Last = string.Copy((string)responseDateNew[j1]["value"]);
                    }

                    keyData = (string)responseDateNew[j1]["value"];

                    date_EXD = Convert.ToDateTime(keyData);
                    // The row date is moved to its month's last day, and that month end becomes
                    // the emitted date in MM/dd/yy form.
                    DateTime tmpDateDBDP = new DateTime(date_EXD.Year, date_EXD.Month, DateTime.DaysInMonth(date_EXD.Year, date_EXD.Month));
                    date_2_D = Convert.ToDateTime(keyData2);
                    keyData = tmpDateDBDP.ToString("MM/dd/yy");

                    // A month is closed when the next row's month differs; only the month number
                    // is compared, not the year.
                    if (date_2_D.Month != tmpDateDBDP.Month || j1 == responseValueNew.Length - 1)
                    {
                        new_Row_Date = responseDateOld[0].Table.NewRow();
                        items = new object[responseDateOld[0].ItemArray.Length];
                        j = 0;
                        while (j < responseDateOld[0].ItemArray.Length)
                        {
                            items[j] = string.Copy((string)responseDateOld[0].ItemArray[j]);
                            j = j + 1;
                        }
                        new_Row_Date.ItemArray = items;
                        new_Row_Date["value"] = keyData;
                        list_DateDBCM_M.Add(new_Row_Date);

                        valuesTable = responseValueOld[0].Table;
                        new_Row_Value = valuesTable.NewRow();
                        items = new object[responseValueOld[0].ItemArray.Length];
                        for (int j1a = 0; j1a < responseValueOld[0].ItemArray.Length; j1a++)
                        {
                            items[j1a] = string.Copy((string)responseValueOld[0].ItemArray[j1a]);
                        }
                        new_Row_Value.ItemArray = items;
                        // A month with no positive daily value gets an empty ex-date.
                        new_Row_Value["value"] = exDate_Last;

                        list_ValueDBCM_M.Add(new_Row_Value);

                        exDate_Last = string.Empty;
                    }
                }

                List<System.Data.DataRow> newDate = new List<System.Data.DataRow>();
                List<System.Data.DataRow> newValue = new List<System.Data.DataRow>();

                // As in CorrectPayout, count is the number of new monthly rows dated on or before
                // the first old ExDate date.
                int count = 0;
                for (int i = 0; i < list_DateDBCM_M.Count; i++)
                {
                    newDate.Add(list_DateDBCM_M[i]);
                    newValue.Add(list_ValueDBCM_M[i]);

                    if (DateTime.Compare(Convert.ToDateTime(dateOld), Convert.ToDateTime((string)list_DateDBCM_M[i]["value"])) >= 0)
                        count++;
                }

                j = 0;
                System.Data.DataTable valuesTable1 = responseDateOld[0].Table;

                valuesTable1.BeginLoadData();

                // The first count old ExDate rows are dropped as covered by the monthly rows; the
                // rest are copied, removed and appended after the new rows.
                for (j = 0; j < count; j++)
                {
                    valuesTable1.Rows.Remove(responseDateOld[j]);
                }

                for (j = count; j < responseDateOld.Length; j++)
                {
                    new_Row_Value = valuesTable1.NewRow();
                    items = new object[responseDateOld[j].ItemArray.Length];
                    for (int i = 0; i < responseDateOld[j].ItemArray.Length; i++)
                    {
                        items[i] = string.Copy((string)responseDateOld[j].ItemArray[i]);
                    }
                    new_Row_Value.ItemArray = items;

                    newDate.Add(new_Row_Value);
                    valuesTable1.Rows.Remove(responseDateOld[j]);
                }

                System.Data.DataTable valuesTable2 = responseValueOld[0].Table;
                j = 0;
                for (j = 0; j < count; j++)
                {
                    valuesTable2.Rows.Remove(responseValueOld[j]);
                }

                for (j = count; j < responseValueOld.Length; j++)
                {
                    new_Row_Date = valuesTable2.NewRow();
                    items = new object[responseValueOld[j].ItemArray.Length];
                    for (int i = 0; i < responseValueOld[j].ItemArray.Length; i++)
                    {
                        items[i] = string.Copy((string)responseValueOld[j].ItemArray[i]);
                    }
                    new_Row_Date.ItemArray = items;

                    newValue.Add(new_Row_Date);
                    valuesTable2.Rows.Remove(responseValueOld[j]);
                }

                j = 0;
                for (j = 0; j < newDate.Count; j++)
                {
                    valuesTable1.Rows.Add(newDate[j]);
                }
                j = 0;
                for (j = 0; j < newValue.Count; j++)
                {
                    valuesTable2.Rows.Add(newValue[j]);
                }

                valuesTable1.EndLoadData();

                valuesTable1.AcceptChanges();
            }
        }

        /// <summary>
        /// Adds monthly Dividend rows, each the sum of a month's DailyDividend values, ahead of the
        /// existing Dividend rows, replacing the old rows they cover. Nothing changes unless both
        /// series have date rows. ConvertToQuoters later merges these monthly rows into quarters.
        /// </summary>
        private void CorrectByDailyDividend()
        {
            string tag = "Dividend";
            string keyForTable = action.initStateKey;

            string tagDBDP = "DailyDividend";
            string dateNew = string.Empty;
            string dateOld = string.Empty;

            string valueNew = null;
            object[] items = null;
            int j = 0;

            System.Data.DataRow[] responseDateValueNew = requestManager.GetResponseByKey(keyForTable, tagDBDP, null, null, "D");
            System.Data.DataRow[] responseValueValueNew = requestManager.GetResponseByKey(keyForTable, tagDBDP, null, null, "V");

            System.Data.DataRow[] responseDateOld = requestManager.GetResponseByKey(keyForTable, tag, null, null, "D");
            System.Data.DataRow[] responseValueOld = requestManager.GetResponseByKey(keyForTable, tag, null, null, "V");

            List<System.Data.DataRow> list_DateDBCM_M = new List<System.Data.DataRow>();
            List<System.Data.DataRow> list_ValueDBCM_M = new List<System.Data.DataRow>();

            System.Data.DataRow new_Row_Date = null;
            System.Data.DataRow new_Row_Value = null;
            System.Data.DataTable valuesTable = null;

            if (responseDateOld.Length != 0 && responseDateValueNew.Length != 0)
            {
                dateOld = string.Copy((string)responseDateOld[0]["value"]);

                int index = 0;
                string date_DBDP = (string)responseDateValueNew[0]["value"];

                string date1 = string.Empty;
                DateTime dtDate1 = DateTime.Now;
                DateTime dtDate1Res = Convert.ToDateTime(date_DBDP);

                // The cut-off is the first day of the month before the first DailyDividend date,
                // found the same way as in CorrectByExDateByDBDP.
                DateTime dt1 = dtDate1Res.AddMonths(-1);
                dt1 = new DateTime(dt1.Year, dt1.Month, 1);

                for (int i = 0; i < responseDateValueNew.Length; i++)
                {
                    date1 = (string)responseDateValueNew[i]["value"];
                    dtDate1 = Convert.ToDateTime(date1);

                    if (DateTime.Compare(dt1, dtDate1) == 0)
                    {
                        index = i;
                        break;
                    }
                    else if (DateTime.Compare(dt1, dtDate1) > 0)
                    {
                        index = i - 1;
                        break;
                    }
                }

                double valueDividendDBDP = 0.0;
                string valueExDate2 = string.Empty;

                string keyData = string.Empty;
                string keyData2 = string.Empty;

                DateTime date_Dividend = DateTime.Now;
                DateTime date_2_D = DateTime.Now;


                // Only rows before index are summed, so with index 0 no monthly rows are built and
                // the count below is zero.
                for (int j1 = 0; j1 < index; j1++)
                {
                    if (j1 < responseValueValueNew.Length - 1)
                        keyData2 = (string)responseDateValueNew[j1 + 1]["value"];

                    if (tag == "Dividend")
                    {
                        keyData = (string)responseValueValueNew[j1]["value"];

                        if (CommonFunctions.ValidateValue(keyData))
                        {
                            double dd_1 = Convert.ToDouble(keyData);
                            // Example: daily values 0.00, 0.25 and 0.00 dated in February 2024
                            // give one row 02/29/24 with value 0.250.
                            valueDividendDBDP = valueDividendDBDP + dd_1;
                        }

                        keyData = (string)responseDateValueNew[j1]["value"];
                        date_Dividend = Convert.ToDateTime(keyData);
                        DateTime tmpDateDBDP = new DateTime(date_Dividend.Year, date_Dividend.Month, DateTime.DaysInMonth(date_Dividend.Year, date_Dividend.Month));
                        date_2_D = Convert.ToDateTime(keyData2);
                        keyData = tmpDateDBDP.ToString("MM/dd/yy");

                        // A month is emitted when the next row falls in a different month number;
                        // the running sum is then written with three decimals and reset.
                        if (date_2_D.Month != tmpDateDBDP.Month || j1 == responseValueValueNew.Length - 1)
                        {
                            new_Row_Date = responseDateOld[0].Table.NewRow();
                            items = new object[responseDateOld[0].ItemArray.Length];
                            j = 0;
                            while (j < responseDateOld[0].ItemArray.Length)
                            {
                                items[j] = string.Copy((string)responseDateOld[0].ItemArray[j]);
                                j = j + 1;
                            }
                            new_Row_Date.ItemArray = items;
                            new_Row_Date["value"] = keyData;
                            list_DateDBCM_M.Add(new_Row_Date);

                            valuesTable = responseValueOld[0].Table;
                            new_Row_Value = valuesTable.NewRow();
                            items = new object[responseValueOld[0].ItemArray.Length];
                            for (int j1a = 0; j1a < responseValueOld[0].ItemArray.Length; j1a++)
                            {
                                items[j1a] = string.Copy((string)responseValueOld[0].ItemArray[j1a]);
                            }
                            new_Row_Value.ItemArray = items;
                            new_Row_Value["value"] = valueDividendDBDP.ToString("#0.000");

                            list_ValueDBCM_M.Add(new_Row_Value);

                            valueDividendDBDP = 0.0;
                        }
                    }
                }

                List<System.Data.DataRow> newDate = new List<System.Data.DataRow>();
                List<System.Data.DataRow> newValue = new List<System.Data.DataRow>();

                // count is the number of new monthly rows dated on or before the first old
                // Dividend date; that many old rows are removed from the front.
                int count = 0;
                for (int i = 0; i < list_DateDBCM_M.Count; i++)
                {
                    newDate.Add(list_DateDBCM_M[i]);
                    newValue.Add(list_ValueDBCM_M[i]);

                    if (DateTime.Compare(Convert.ToDateTime(dateOld), Convert.ToDateTime((string)list_DateDBCM_M[i]["value"])) >= 0)
                        count++;
                }

                j = 0;
                System.Data.DataTable valuesTable1 = responseDateOld[0].Table;

                valuesTable1.BeginLoadData();

                // The old rows left after count are copied and re-added behind the monthly rows so
                // the newest data comes first.
                for (j = 0; j < count; j++)
                {
                    valuesTable1.Rows.Remove(responseDateOld[j]);
                }

                for (j = count; j < responseDateOld.Length; j++)
                {
                    new_Row_Value = valuesTable1.NewRow();
                    items = new object[responseDateOld[j].ItemArray.Length];
                    for (int i = 0; i < responseDateOld[j].ItemArray.Length; i++)
                    {
                        items[i] = string.Copy((string)responseDateOld[j].ItemArray[i]);
                    }
                    new_Row_Value.ItemArray = items;

                    newDate.Add(new_Row_Value);
                    valuesTable1.Rows.Remove(responseDateOld[j]);
                }

                System.Data.DataTable valuesTable2 = responseValueOld[0].Table;
                j = 0;
                for (j = 0; j < count; j++)
                {
                    valuesTable2.Rows.Remove(responseValueOld[j]);
                }

                for (j = count; j < responseValueOld.Length; j++)
                {
                    new_Row_Date = valuesTable2.NewRow();
                    items = new object[responseValueOld[j].ItemArray.Length];
                    for (int i = 0; i < responseValueOld[j].ItemArray.Length; i++)
                    {
                        items[i] = string.Copy((string)responseValueOld[j].ItemArray[i]);
                    }
                    new_Row_Date.ItemArray = items;

                    newValue.Add(new_Row_Date);
                    valuesTable2.Rows.Remove(responseValueOld[j]);
                }

                j = 0;
                for (j = 0; j < newDate.Count; j++)
                {
                    valuesTable1.Rows.Add(newDate[j]);
                }
                j = 0;
                for (j = 0; j < newValue.Count; j++)
                {
                    valuesTable2.Rows.Add(newValue[j]);
                }

                valuesTable1.EndLoadData();

                valuesTable1.AcceptChanges();
            }
        }

        /// <summary>
        /// Builds one replacement date row and one value row from the first PayoutDBCM entry and
        /// adds them to the two lists. All other columns are copied from the first Payout date and
        /// value rows, which must exist and hold only strings. Results flow back through the ref
        /// arguments, including valuesTable and the loop counter j.
        /// </summary>
        private static void PrepareDataForPayout(   ref string dateDBCM, 
                                                            ref string valueDBCM, 
                                                            ref object[] items, 
                                                            ref int j, 
                                                            System.Data.DataRow[] responseDateNew, 
                                                            System.Data.DataRow[] responseValueNew, 
                                                            System.Data.DataRow[] responseDateOld, 
                                                            System.Data.DataRow[] responseValueOld, 
                                                            List<System.Data.DataRow> list_DateDBCM_M, 
                                                            List<System.Data.DataRow> list_ValueDBCM_M, 
                                                            ref System.Data.DataRow newRowValue, 
                                                            ref System.Data.DataRow newRowDate, 
                                                            ref System.Data.DataTable valuesTable)
        {
            // Only the first DBCM entry is used; any later DBCM rows are ignored here.
            dateDBCM = (string)responseDateNew[0]["value"];
            valueDBCM = (string)responseValueNew[0]["value"];

            j = 0;
            // The new row is created from the Payout table but not added to it; CorrectPayout adds
            // it after removing the covered rows.
            newRowDate = responseDateOld[0].Table.NewRow();
            items = new object[responseDateOld[0].ItemArray.Length];
            while (j < responseDateOld[0].ItemArray.Length)
            {
                items[j] = string.Copy((string)responseDateOld[0].ItemArray[j]);
                j = j + 1;
            }
            newRowDate.ItemArray = items;
            newRowDate["value"] = dateDBCM;
            list_DateDBCM_M.Add(newRowDate);

            // The value row comes from the Payout value table, so it has the same columns as the
            // other Payout value rows it will sit beside.
            valuesTable = responseValueOld[0].Table;
            newRowValue = valuesTable.NewRow();
            items = new object[responseValueOld[0].ItemArray.Length];
            for (int i = 0; i < responseValueOld[0].ItemArray.Length; i++)
            {
                items[i] = string.Copy((string)responseValueOld[0].ItemArray[i]);
            }
            newRowValue.ItemArray = items;
            newRowValue["value"] = valueDBCM;

            list_ValueDBCM_M.Add(newRowValue);
        }
    }
}
