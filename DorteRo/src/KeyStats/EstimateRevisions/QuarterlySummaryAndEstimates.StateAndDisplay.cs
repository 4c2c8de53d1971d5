/*
 * Drives a FarPoint spread grid of quarterly actual and estimated figures: building requests,
 * loading and clearing data, keeping the title rows placed, printing, copying to the clipboard and
 * exporting CSV. InitState clears the grid, builds a fresh request manager and wires the
 * horizontal scroll handler. Display or RefreshByContext then calls DoDisplay, which sends two web
 * requests and fills the grid only when both succeed. Scrolling moves the shared activeColumn
 * field, and FillSubTitles redraws rows 1 and 2 around it. CorrectByDBCM rewrites one response
 * series' tables so that rows built from another series come first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;
using DorteRo.Constants;

namespace DorteRo.KeyStats.EstimateRevisions
{
    public partial class QuarterlySummaryAndEstimates : BaseHolderControl
    {
        /// <summary>
        /// Runs on every event type except ThumbTrack, so titles are redrawn once the scroll
        /// settles rather than on each drag step. activeColumn is capped at ColumnCount - 12 so the
        /// 12-column title block from FillSubTitles still fits; with 30 columns a NewValue of 25
        /// gives 18, while 10 stays 10.
        /// </summary>
        private void HorizontalScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type != ScrollEventType.ThumbTrack)
            {
                if (e.NewValue > (fpSpread1.Sheets[0].ColumnCount - 1) - 11)
                    activeColumn = fpSpread1.Sheets[0].ColumnCount - 1 - 11;
                else
                    activeColumn = e.NewValue;

                FillSubTitles();
            }
        }

        /// <summary>
        /// Rebuilds title rows 1 and 2 relative to activeColumn. Name and left subtitle span
        /// columns 0 to activeColumn+3, the labels span six columns from activeColumn+4, and the
        /// values span two from activeColumn+10. The block ends at activeColumn+11, which is
        /// ColumnCount-1 at the scroll cap. With activeColumn 18 and 30 columns, labels sit at 22
        /// and values at 28.
        /// </summary>
        private void FillSubTitles()
        {
            fpSpread1.SuspendLayout();

            string blank = string.Empty;
            // Every cell in both rows is reset, including ColumnSpan back to 1, because spans left
            // by an earlier call with a different activeColumn would otherwise overlap the new
            // layout.
            for (int r = 1; r < 3; r++)
                for (int c = 0; c < fpSpread1.Sheets[0].ColumnCount; c++)
                {
                    fpSpread1.Sheets[0].Cells[r, c].Value = blank;
                    fpSpread1.Sheets[0].Cells[r, c].ForeColor = Color.Black;
                    fpSpread1.Sheets[0].Cells[r, c].ColumnSpan = 1;
                    // A raised white border on every title cell keeps grid lines from showing in
                    // the title area.
                    fpSpread1_Sheet1.Cells.Get(r, c).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Raised, Color.White));
                }

            fpSpread1_Sheet1.Cells.Get(1, 0).Value = compName;
            fpSpread1_Sheet1.Cells.Get(1, 0).ColumnSpan = activeColumn + 4;
            fpSpread1_Sheet1.Cells.Get(2, 0).Value = leftSubTitle;
            fpSpread1_Sheet1.Cells.Get(2, 0).ColumnSpan = activeColumn + 4;

            // Label column. Row 2 holds the report-date label and row 1 the fiscal year end label,
            // both right-aligned so they sit next to their values at startCol + 6.
            int startCol = activeColumn + 4;
            fpSpread1_Sheet1.Cells.Get(2, startCol).BackColor = Color.White;
            fpSpread1_Sheet1.Cells.Get(2, startCol).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Raised, Color.White));
            fpSpread1_Sheet1.Cells.Get(2, startCol).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
            fpSpread1_Sheet1.Cells.Get(2, startCol).ColumnSpan = 6;
            fpSpread1_Sheet1.Cells.Get(2, startCol).Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            fpSpread1_Sheet1.Cells.Get(2, startCol).ForeColor = Color.Black;
            fpSpread1_Sheet1.Cells.Get(2, startCol).HorizontalAlignment = CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(2, startCol).Value = "Next Expected Report Date:";
            fpSpread1_Sheet1.Cells.Get(2, startCol).VerticalAlignment = CellVerticalAlignment.Center;

            fpSpread1_Sheet1.Cells.Get(1, startCol).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
            fpSpread1_Sheet1.Cells.Get(1, startCol).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Raised, Color.White));
            fpSpread1_Sheet1.Cells.Get(1, startCol).ColumnSpan = 6;
            fpSpread1_Sheet1.Cells.Get(1, startCol).Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            fpSpread1_Sheet1.Cells.Get(1, startCol).ForeColor = Color.Black;
            fpSpread1_Sheet1.Cells.Get(1, startCol).HorizontalAlignment = CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(1, startCol).Value = "    Fiscal Year End:";
            fpSpread1_Sheet1.Cells.Get(1, startCol).VerticalAlignment = CellVerticalAlignment.Bottom;

            fpSpread1_Sheet1.Cells.Get(1, startCol + 6).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
            fpSpread1_Sheet1.Cells.Get(1, startCol + 6).Value = fyeMonth;
            fpSpread1_Sheet1.Cells.Get(1, startCol + 6).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(1, startCol + 6).VerticalAlignment = CellVerticalAlignment.Bottom;
            fpSpread1_Sheet1.Cells.Get(1, startCol + 6).HorizontalAlignment = CellHorizontalAlignment.Left;

            fpSpread1_Sheet1.Cells.Get(2, startCol + 6).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
            fpSpread1_Sheet1.Cells.Get(2, startCol + 6).Value = rightSubTitle;
            fpSpread1_Sheet1.Cells.Get(2, startCol + 6).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(2, startCol + 6).VerticalAlignment = CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, startCol + 6).HorizontalAlignment = CellHorizontalAlignment.Left;
            fpSpread1.ResumeLayout(true);
        }
        #region Common overloading functional
        /// <summary>
        /// Clears the data area and replaces the request manager before the grid is displayed.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            string corKey = ad.initStateKey;

            //20090506 for bug #5944 //20090423 #5934,#5927,#5896
            ClearSpread_ActualAndEstimated();
            InitRequests(corKey);

            //20090301 for bug #5154
            this.fpSpread1.HorizontalScrollBar.Scroll -= new ScrollEventHandler(HorizontalScrollBar_Scroll);
            // The handler is removed before it is added so that repeated InitState calls leave a
            // single Scroll subscription, and FillSubTitles runs once per scroll rather than once
            // per earlier call.
            this.fpSpread1.HorizontalScrollBar.Scroll += new ScrollEventHandler(HorizontalScrollBar_Scroll);
            fpSpread1.HorizontalScrollBar.ButtonClick += new FpScrollBarButtonClickEventHandler(HorizontalScrollBar_ButtonClick);
        }

        void HorizontalScrollBar_ButtonClick(object sender, FpScrollBarButtonClickEventArgs e)
        {

        }

        /// <summary>
        /// A new KeyStatsCommonRequest replaces the previous one, so requests registered by an
        /// earlier call are not carried over. The description file chosen by needUseItem217 must
        /// match the table name DoDisplay picks from the same flag.
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            #region it is for KeyStatsCommonZLRequest
            requestManager = null;
            requestManager = new KeyStatsCommonRequest();
            requestManager.mainForm = this.mainForm;
            requestManager.AddRequest("DorteRo.KeyStats.EarningsPerShare.QuarterlyDataDescription.xml");

            //20100622 for bug #10433
            BaseContextControl context = this.mainForm.executeManager.GetContextControl();

            // Same flag that DoDisplay uses to choose between the QuarterlySummaryAndEstimates and
            // QuarterlySummaryAndEstimates217 tables.
            if (!context.needUseItem217)
                requestManager.CollectRawTSRequest("DorteRo.KeyStats.EstimateRevisions.NetIncomeQuoterlyRequestDescription.xml");
            else
                requestManager.CollectRawTSRequest("DorteRo.KeyStats.EstimateRevisions.NetIncomeQuoterlyRequestDescription217.xml");

            //20100323 bug #9254-api has been changed
            string addLocalRawTSRequest = null;
            addLocalRawTSRequest = FormatLocalRawTSRequest(initStateKey);
            // A local request is appended only when FormatLocalRawTSRequest returns a non-empty
            // string; null or "" adds nothing.
            if ((addLocalRawTSRequest != null) && (addLocalRawTSRequest.Length > 0))
                requestManager.CollectRawTSRequestFromXML(addLocalRawTSRequest);

            #endregion
        }

        /// <summary>
        /// holder is set before Init. InitView enables only the first view, labelled "Table",
        /// matching the single top-left quadrant that GetCurrentViewLayout reports.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();

            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
        }

        #region it is for grid print & copy functionality
        /// <summary>
        /// Only the top-left quadrant exists for this control, so print and copy callers receive
        /// topLeft true and the other three flags false.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topLeft = true;
            topRight = false;
            bottomLeft = false;
            bottomRight = false;
        }

        /// <summary>
        /// Reapplies the white title-row borders, prints at 95% of the screen zoom without headers
        /// or border, and narrows the target rectangle to the grid's width, centred horizontally.
        /// Any exception during setup or drawing is caught and ignored, so printing never throws
        /// from here.
        /// </summary>
        public override void PrintTo(System.Drawing.Graphics graphics, System.Drawing.Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                for (int r = 1; r < 3; r++)
                    for (int c = 0; c < fpSpread1.Sheets[0].ColumnCount; c++)
                    {
                        fpSpread1_Sheet1.Cells.Get(r, c).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Raised, Color.White));
                    }

                StringFormat centerStringFormat = new StringFormat();
                centerStringFormat.Alignment = StringAlignment.Center;
                centerStringFormat.FormatFlags = StringFormatFlags.LineLimit;
                PrintInfo printInfo = new PrintInfo();
                printInfo.ShowColumnHeaders = false;
                printInfo.ShowRowHeaders = false;
                printInfo.ShowBorder = false;
                // With a screen zoom of 1.0 the sheet prints at 0.95.
                printInfo.ZoomFactor = this.fpSpread1.ZoomFactor * 0.95f;
                fpSpread1.SetPrintInfo(printInfo, 0);

                int margins = 0;

                if (fpSpread1.Width < place.Width)
                {
                    // Centres the grid. With a page width of 800 and a grid width of 600, margins
                    // is 100, X moves right by 100 and the width becomes 600.
                    margins = (place.Width - fpSpread1.Width) / 2;
                    place.X = place.Left + margins;
                    place.Width = fpSpread1.Width;
                }

                if (fpSpread1.Height < place.Height)
                {
                    margins = 0;
                    place.Y = place.Top + margins;
                    place.Height = place.Height - margins;
                }

                if (topLeft)
                {
                    // Extra right shift of 5 plus 2.5% of the width, rounded up. With a width of
                    // 600, wh is 5 + 15 = 20, so X moves a further 20.
                    double wh = 5 + place.Width * 0.05 / 2;

                    place.X = place.X + (int)Math.Ceiling(wh);
                    fpSpread1.OwnerPrintDraw(graphics, place, 0, 1);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The dialog is built from the current action, configured through InitClipboardSelection,
        /// shown modally and disposed once it closes.
        /// </summary>
        public override void CopyToClipBoard()
        {
            ClipBoard cb = new ClipBoard(this.action);
            InitClipboardSelection(cb.clipboardSelection);
            cb.ShowDialog();
            cb.Dispose();
        }

        /// <summary>
        /// Scroll bars are hidden and the grid repainted before rightPanel is captured so they
        /// don't appear in the image. Both policies are then set to AsNeeded whatever they were
        /// before.
        /// </summary>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            if (topLeft)
            {
                IntPtr handle2 = rightPanel.Handle;
                fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
                fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
                fpSpread1.Refresh();
                CommonFunctions.CopyToClipboard(handle2, rightPanel.Width, rightPanel.Height, true);
                fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                fpSpread1.Refresh();
            }
        }
        #endregion

        #region it is for Excel export
        /// <summary>
        /// With no collector, writes a new ASCII CSV under userRootDir\Temp, named from the init
        /// key, ticker, compare code, compare ticker and current ticks, then opens it with
        /// CallExcelWithExportData. With a collector, appends to the caller's writer, which the
        /// caller keeps owning. Any exception is caught and ignored.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            try
            {
                if (exportWriterCollector == null)
                {
                    string exportPath = String.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", Constants.ConstantsHolder.userRootDir, this.action.initStateKey,
                        this.context.ticker, this.context.compareCode, this.context.compareTicker, DateTime.Now.Ticks.ToString());
                    System.Text.Encoding enc = new System.Text.ASCIIEncoding();
                    System.Text.StringBuilder str = new System.Text.StringBuilder();

                    // Spaces are removed from the file name only, not from the directory path, so
                    // a ticker such as "AB C" contributes "ABC".
                    exportPath = Path.Combine(Path.GetDirectoryName(exportPath), Path.GetFileName(exportPath).Replace(" ", ""));
                    // The writer is disposed before the file is handed on, so the data is flushed
                    // and the file closed before it is opened.
                    using (StreamWriter writer = new StreamWriter(exportPath, true, enc))
                        CollectDataToExcel(writer);

                    CallExcelWithExportData(exportPath);
                }
                else
                    CollectDataToExcel(exportWriterCollector);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Dumps the whole spread through the base ExportTableDataToExcel helper.
        /// </summary>
        private void CollectDataToExcel(StreamWriter exportWriter)
        {
            this.ExportTableDataToExcel(exportWriter, null, fpSpread1, false, false);
        }
        #endregion
        #endregion
        #region it has no any relationship with KeyStatsCommon::BaseUserControl
        /// <summary>
        /// action must be set before DoDisplay, because refreshes, exports and CorrectByDBCM read
        /// its initStateKey.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            action = ad;
            this.DoDisplay();
        }

        /// <summary>
        /// Rebuilds requests from the stored action because the context may have changed. When
        /// putToHistory is set, it records the action in history and times the refresh as a step.
        /// sp is created and finished only under that same flag, so it is never used while null.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance sp = null;

            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                sp = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            InitRequests(action.initStateKey);
            this.DoDisplay();

            if (putToHistory)
            {
                sp.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// Clears old data, picks the response table by needUseItem217 to match InitRequests, and
        /// shows a wait cursor while requesting. Because of &amp;&amp;, the time-series request is
        /// sent only after the first request succeeds, and the grid fills only if both return true.
        /// </summary>
        public override void DoDisplay()
        {
            ClearSpread_ActualAndEstimated();
            string tableName = null;


            //20100622 for bug #10433
            BaseContextControl context = this.mainForm.executeManager.GetContextControl();

            if (!context.needUseItem217)
                tableName = "QuarterlySummaryAndEstimates";
            else
                tableName = "QuarterlySummaryAndEstimates217";

            this.BringToFront();
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            string exchangeValue = "NONE";
            string zl2 = String.Empty;

            if (requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, this.context.ticker, exchangeValue, "", tableName, null) &&
                requestManager.TS_RequestToWebServer(this.context.ticker, "TKR", exchangeValue,
                "", tableName, KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef))
                FillDataByKeys();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Fills the data area through correctTopView, which calls FillSpread_ActualAndEstimated.
        /// </summary>
        private void FillDataByKeys()
        {
            correctTopView("tkrFakeCell");
        }

        private void correctTopView(string cellName)
        {
            #region it is row with actual and estimated
            FillSpread_ActualAndEstimated();
            #endregion
        }

        /// <summary>
        /// Clears values and resets the colour from row 4 and column 2 onward. In column 0, only
        /// rows 4, 8, 12 and 16 are cleared, and in row 3 only the even columns 2 to 12. Rows 0 to
        /// 2 and column 1 are left alone; the title rows are managed by FillSubTitles.
        /// </summary>
        private void ClearSpread_ActualAndEstimated()
        {
            fpSpread1.SuspendLayout();
            fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            string blank = string.Empty;
            for (int r = 4; r < fpSpread1.Sheets[0].RowCount; r++) //20100422 for bug #9679
                for (int c = 2; c < fpSpread1.Sheets[0].ColumnCount; c++)
                {
                    fpSpread1.Sheets[0].Cells[r, c].Value = blank;
                    fpSpread1.Sheets[0].Cells[r, c].ForeColor = Color.Black;
                }

            fpSpread1.Sheets[0].Cells[4, 0].Value = blank;
            fpSpread1.Sheets[0].Cells[8, 0].Value = blank;
            fpSpread1.Sheets[0].Cells[12, 0].Value = blank;
            fpSpread1.Sheets[0].Cells[16, 0].Value = blank;

            fpSpread1.Sheets[0].Cells[3, 2].Value = blank;
            fpSpread1.Sheets[0].Cells[3, 4].Value = blank;
            fpSpread1.Sheets[0].Cells[3, 6].Value = blank;
            fpSpread1.Sheets[0].Cells[3, 8].Value = blank;
            fpSpread1.Sheets[0].Cells[3, 10].Value = blank;
            fpSpread1.Sheets[0].Cells[3, 12].Value = blank;

            fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Merges the nameDBCM series into the tsName series' response tables. Each nameDBCM date
        /// and value becomes a new row copied from the tsName row at the same index, with only
        /// "value" replaced. The first br tsName rows are dropped, and the rest are re-added after
        /// the new rows. Assumes tsName has at least as many rows as nameDBCM, that both "V" arrays
        /// are no shorter than the "D" arrays, and that every column holds a string. Nothing
        /// changes if either date array is empty.
        /// </summary>
        private void CorrectByDBCM(string nameDBCM, string tsName)
        {
            #region it is for database
            //Finalize all datatables::it is for DBC/DBCM data
            string initStateKey = this.action.initStateKey;
            string curDate = string.Empty;
            string firstDelayDate = string.Empty;
            string curAmount = null;
            object[] arr = null;
            int br = 0;
            int i = 0;
            int j = 0;

            DataRow[] dateResponseRows = requestManager.GetResponseByKey(initStateKey, nameDBCM, null, null, "D");
            DataRow[] valueResponseRows = requestManager.GetResponseByKey(initStateKey, nameDBCM, null, null, "V");

            DataRow[] dateDelayResponseRows = requestManager.GetResponseByKey(initStateKey, tsName, null, null, "D");
            DataRow[] valueDelayResponseRows = requestManager.GetResponseByKey(initStateKey, tsName, null, null, "V");

            List<DataRow> newDates = new List<DataRow>();
            List<DataRow> newValues = new List<DataRow>();

            DataRow newValueRespRow = null;
            DataRow newDateRespRow = null;
            DataTable dtForValue = null;

            if ((dateDelayResponseRows.Length > 0) && (dateResponseRows.Length > 0))
            {
                // Only the first tsName date is kept. It is the cutoff used to count br below.
                firstDelayDate = String.Copy((string)dateDelayResponseRows[0]["value"]);
                for (i = 0; i < dateResponseRows.Length; i++)
                {
                    curDate = (string)dateResponseRows[i]["value"];
                    curAmount = (string)valueResponseRows[i]["value"];
                    j = 0;

                    #region it is for date response
                    newDateRespRow = dateDelayResponseRows[0].Table.NewRow();
                    // The array is sized from the tsName row at index i, so index i must exist in
                    // dateDelayResponseRows.
                    arr = new object[dateDelayResponseRows[i].ItemArray.Length];
                    // real coping values
                    for (j = 0; j < dateDelayResponseRows[i].ItemArray.Length; j++)
                        arr[j] = String.Copy((string)dateDelayResponseRows[i].ItemArray[j]);
                    newDateRespRow.ItemArray = arr;
                    newDateRespRow["value"] = curDate;
                    newDates.Add(newDateRespRow);
                    #endregion
                    #region it is for amount response
                    dtForValue = valueDelayResponseRows[i].Table;
                    newValueRespRow = dtForValue.NewRow();
                    arr = new object[valueDelayResponseRows[i].ItemArray.Length];
                    for (int k = 0; k < valueDelayResponseRows[i].ItemArray.Length; k++)
                        arr[k] = String.Copy((string)valueDelayResponseRows[i].ItemArray[k]);
                    newValueRespRow.ItemArray = arr;
                    newValueRespRow["value"] = curAmount;
                    newValues.Add(newValueRespRow);
                    #endregion
                }

                List<DataRow> origDate = new List<DataRow>();
                List<DataRow> origValue = new List<DataRow>();
                br = 0;

                #region place new rows to beginning
                for (int k = 0; k < newDates.Count; k++)
                {
                    origDate.Add(newDates[k]);
                    origValue.Add(newValues[k]);

                    // br counts the new dates on or before the first tsName date, parsed with the
                    // current culture. If the new dates are Q1, Q2, Q3 and the first tsName date
                    // is Q2, br is 2, so tsName rows 0 and 1 are dropped below.
                    if (DateTime.Compare(Convert.ToDateTime(firstDelayDate), Convert.ToDateTime((String)newDates[k]["value"])) >= 0)
                        br++;
                }

                j = 0;

                #region at first remove all equivalent dates
                // All edits go between BeginLoadData and EndLoadData on the date table, so
                // notifications and constraints are held until the end.
                DataTable dt = dateDelayResponseRows[0].Table;
                dt.BeginLoadData();
                for (j = 0; j < br; j++)
                    dt.Rows.Remove(dateDelayResponseRows[j]);

                // Each kept row is copied and the original removed, so that re-adding in list
                // order puts every new row ahead of the kept tsName rows.
                for (j = br; j < dateDelayResponseRows.Length; j++)
                {
                    newDateRespRow = dt.NewRow();
                    arr = new object[dateDelayResponseRows[j].ItemArray.Length];
                    for (int k = 0; k < dateDelayResponseRows[j].ItemArray.Length; k++)
                        arr[k] = String.Copy((string)dateDelayResponseRows[j].ItemArray[k]);

                    newDateRespRow.ItemArray = arr;

                    origDate.Add(newDateRespRow);
                    dt.Rows.Remove(dateDelayResponseRows[j]);
                }

                // The value table is rebuilt the same way with the same br, keeping value rows
                // aligned with date rows by index.
                dtForValue = valueDelayResponseRows[0].Table;
                for (j = 0; j < br; j++)
                    dtForValue.Rows.Remove(valueDelayResponseRows[j]);

                for (j = br; j < valueDelayResponseRows.Length; j++)
                {
                    newValueRespRow = dtForValue.NewRow();
                    arr = new object[valueDelayResponseRows[j].ItemArray.Length];
                    for (int k = 0; k < valueDelayResponseRows[j].ItemArray.Length; k++)
                        arr[k] = String.Copy((string)valueDelayResponseRows[j].ItemArray[k]);

                    newValueRespRow.ItemArray = arr;

                    origValue.Add(newValueRespRow);
                    dtForValue.Rows.Remove(valueDelayResponseRows[j]);
                }
                #endregion

                #region at second add new values
                // Every original row has been removed by now, so Add appends in list order: new
                // rows first, then the kept rows.
                for (j = 0; j < origDate.Count; j++)
                    dt.Rows.Add(origDate[j]);

                for (j = 0; j < origValue.Count; j++)
                    dtForValue.Rows.Add(origValue[j]);
                #endregion

                #region try to persist date and amount values
                dt.EndLoadData();

                // Accepts changes on the date table only; the value table keeps its rows in the
                // Added state.
                dt.AcceptChanges();
                #endregion
                #endregion
            }
            #endregion
        }
        #endregion
    }

}
