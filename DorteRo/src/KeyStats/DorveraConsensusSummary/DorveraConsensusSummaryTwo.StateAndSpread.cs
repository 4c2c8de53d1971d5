/*
 * Shows a consensus summary table in the FarPoint grid fpSpread1 and fills it from a web response
 * in which each row names its target cell in A1 form. InitState and RefreshByContext rebuild
 * requestManager with two XML data descriptions, chosen from the context's quarter and year flags.
 * DoDisplay then sends the request, and on success FillSpread clears the grid, writes the header
 * cells and places each response value after formatting or transforming it. requestManager is the
 * shared state, so a description set must be built before DoDisplay runs. The other overrides
 * print, export, copy and resize that same grid, and a right double-click opens the raw response
 * rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCenter;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.KeyStats.DorveraConsensusSummary
{
    public partial class DorveraConsensusSummaryTwo : BaseHolderControl
    {
        public override void InitState(ActionDescription ad)
        {
            // The grid is cleared before the requests are rebuilt, so values from the previous
            // state don't stay on screen.
            string initStateKey = ad.initStateKey;
            ClearSpread();
            InitRequests(initStateKey);
        }

        private void InitRequests(string initStateKey)
        {
            // A fresh manager is made on every call, so descriptions added for an earlier context
            // are dropped rather than added to.
            requestManager = null;
            requestManager = new KeyStatsCommonRequest();
            requestManager.mainForm = base.mainForm;
            BaseContextControl contextControl = base.mainForm.executeManager.GetContextControl();
            Stream stream = null;
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            stream = executingAssembly.GetManifestResourceStream("DorteRo.KeyStats.DorveraConsensusSummary.DataDescriptionForZCS_TwoQuotersEqual.xml");
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(stream);
            StringBuilder stringBuilder = new StringBuilder(xmlDocument.OuterXml);
            // Exactly one quarter description and one year description are added. The Equal file
            // is used when the last completed period is the last reported one, and the NotEqual
            // file otherwise. FillSpread tests the same quarter flag again to pick its time-of-day
            // key.
            if (contextControl.LastComplitedQuoterEqualToLastReported)
            {
                requestManager.AddRequest("DorteRo.KeyStats.DorveraConsensusSummary.DataDescriptionForZCS_TwoQuotersEqual.xml");
            }
            else
            {
                requestManager.AddRequest("DorteRo.KeyStats.DorveraConsensusSummary.DataDescriptionForZCS_TwoQuotersNotEqual.xml");
            }
            if (contextControl.LastComplitedYearEqualToLastReported)
            {
                requestManager.AddRequest("DorteRo.KeyStats.DorveraConsensusSummary.DataDescriptionForZCS_TwoYearsEqual.xml");
            }
            else
            {
                requestManager.AddRequest("DorteRo.KeyStats.DorveraConsensusSummary.DataDescriptionForZCS_TwoYearsNotEqual.xml");
            }
        }

        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            // Only the first view is offered, labelled "Table", which matches the single top-left
            // area reported by GetCurrentViewLayout.
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table", string.Empty, string.Empty, string.Empty);
        }

        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            // The control has one grid, so only the top-left area is reported; PrintTo and
            // DoCopyToClipBoard act only when topLeft is set.
            topLeft = true;
            topRight = false;
            bottomLeft = false;
            bottomRight = false;
        }

        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // Any exception while printing is swallowed, so the page is left without the table
            // instead of the print failing.
            try
            {
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.FormatFlags = StringFormatFlags.LineLimit;
                PrintInfo printInfo = new PrintInfo();
                printInfo.ShowColumnHeaders = false;
                printInfo.ShowRowHeaders = false;
                // Prints at 95% of the on-screen zoom with no row or column headers, which leaves
                // room for the left margin added below.
                printInfo.ZoomFactor = fpSpread1.ZoomFactor * 0.95f;
                fpSpread1.SetPrintInfo(printInfo, 0);
                int offset = 0;
                // A grid narrower than the target is centred: with a place width of 800 and a grid
                // width of 600, offset is 100, so X moves right by 100 and the width becomes 600.
                if ((float)fpSpread1.Width < (float)place.Width)
                {
                    offset = (place.Width - fpSpread1.Width) / 2;
                    place.X = place.Left + offset;
                    place.Width = fpSpread1.Width;
                }
                if ((float)fpSpread1.Height < (float)place.Height)
                {
                    offset = 0;
                    place.Y = place.Top + offset;
                    place.Height -= offset;
                }
                if (topLeft)
                {
                    // Shifts right by 5 pixels plus half of 5% of the width; a width of 600 gives
                    // 5 + 15 = 20.
                    double leftMargin = 5.0 + (double)place.Width * 0.05 / 2.0;
                    place.X += (int)Math.Ceiling(leftMargin);
                    fpSpread1.OwnerPrintDraw(graphics, place, 0, 1);
                }
            }
            catch (Exception)
            {
            }
        }

        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            try
            {
                // With no writer, the table goes to its own CSV file under the user's Temp folder
                // and is opened in Excel. With a writer, it is only appended there, so a caller
                // can gather several controls into one file. Exceptions on either path are
                // swallowed.
                if (exportWriterCollector == null)
                {
                    // The name joins the state key, ticker, compare code, compare ticker and the
                    // current tick count, so repeated exports don't reuse a name.
                    string fileName = $"{ConstantsHolder.userRootDir}\\Temp\\exportDataToExcel_{action.initStateKey}_{context.ticker}_{context.compareCode}_{context.compareTicker}_{DateTime.Now.Ticks}.csv";
                    Encoding encoding = new ASCIIEncoding();
                    StringBuilder sb = new StringBuilder();
                    // Spaces are removed from the file-name part only; the directory part is kept
                    // as it is.
                    fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
                    // The writer is disposed before Excel is started, so the file is flushed and
                    // closed when it is opened; text is written as ASCII in append mode.
                    using (StreamWriter exportWriter = new StreamWriter(fileName, append: true, encoding))
                    {
                        CollectDataToExcel(exportWriter);
                    }
                    CallExcelWithExportData(fileName);
                }
                else
                {
                    CollectDataToExcel(exportWriterCollector);
                }
            }
            catch (Exception)
            {
            }
        }

        private void CollectDataToExcel(StreamWriter exportWriter)
        {
            // Both export paths share this call, which writes fpSpread1's cells through the base
            // class export helper.
            ExportTableDataToExcel(exportWriter, null, fpSpread1, false, false);
        }

        public override void CopyToClipBoard()
        {
            ClipBoard clipBoard = new ClipBoard(action);
            InitClipboardSelection(clipBoard.clipboardSelection);
            // The dialog is modal, and a form shown with ShowDialog is not disposed on close,
            // hence the explicit Dispose after it returns.
            clipBoard.WithHeader = false;
            clipBoard.ShowDialog();
            clipBoard.Dispose();
        }

        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            if (topLeft)
            {
                IntPtr hWnd = rightPanel.Handle;
                // Scroll bars are hidden and the grid redrawn before rightPanel is captured, so
                // the copied image shows only the table; the AsNeeded policy is restored
                // afterwards.
                fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
                fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
                fpSpread1.Refresh();
                CommonFunctions.CopyToClipboard(hWnd, rightPanel.Width, rightPanel.Height, true);
                fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                fpSpread1.Refresh();
            }
        }

        public override void Display(ActionDescription ad)
        {
            // Display doesn't rebuild requests. It reuses the requestManager built by InitState or
            // RefreshByContext, which DoDisplay needs to be non-null.
            action = ad;
            DoDisplay();
        }

        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance stepPerformance = null;
            // History and timing are recorded only when putToHistory is set, and stepPerformance
            // is non-null only then, so both blocks must keep the same condition.
            if (putToHistory)
            {
                base.mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(base.mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                stepPerformance = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            // Requests are rebuilt because the context's quarter and year flags may have changed,
            // and these flags pick the description files.
            InitRequests(action.initStateKey);
            DoDisplay();
            if (putToHistory)
            {
                stepPerformance.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        public override void DoDisplay()
        {
            ClearSpread();
            BringToFront();
            Cursor = Cursors.WaitCursor;
            string value = "NONE";
            string symbol = string.Empty;
            // Asks the server for the zlrMix data of the current ticker; when the call fails, the
            // grid stays as ClearSpread left it.
            if (requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, value, symbol, "DorveraConsensusSummaryTwo", null))
            {
                FillDataByKeys();
            }
            Cursor = Cursors.Default;
        }

        private void FillDataByKeys()
        {
            correctTopView("tkrFakeCell");
        }

        private void correctTopView(string cellName)
        {
            // Fetches every ConsensusSummaryTwo row, with no name or cell filter.
            DataRow[] responseByKey = requestManager.GetResponseByKey("ConsensusSummaryTwo", null, null, null, null);
            FillSpread(responseByKey);
        }

        private void ClearSpread()
        {
            // Layout is suspended while many cells change and resumed once at the end.
            fpSpread1.SuspendLayout();
            fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            string value = string.Empty;
            // Cells take 0-based indices, so rows 6 to 37 are sheet rows 7 to 38, and columns 3 to
            // 6 and 10 to 11 are D to G and K to L.
            for (int i = 6; i <= 37; i++)
			{
			    for (int j = 3; j <= 6; j++)
			    {
			        fpSpread1.Sheets[0].Cells[i, j].Value = value;
			    }
			}
			for (int i = 6; i <= 37; i++)
			{
			    for (int j = 10; j <= 11; j++)
			    {
			        fpSpread1.Sheets[0].Cells[i, j].Value = value;
			    }
			}
			// The header cells B2, B3, L2 and L3 are blanked too. L4, the time of day, is not
			// blanked here, but FillSpread always rewrites it.
			fpSpread1.Sheets[0].Cells[1, 1].Value = value;
            fpSpread1.Sheets[0].Cells[2, 1].Value = value;
            fpSpread1.Sheets[0].Cells[1, 11].Value = value;
            fpSpread1.Sheets[0].Cells[2, 11].Value = value;
            fpSpread1.ResumeLayout(performLayout: true);
        }

        private void InidArray(double[] array)
        {
            for (int i = 0; i < array.Length; i++)
            {
                // NaN marks a slot with no value; CalculatePercentChange leaves its target cell
                // empty for NaN input.
                array[i] = double.NaN;
            }
        }

        private void FillSpread(DataRow[] response)
        {
            // ClearSpread runs again here, so stale values are gone even when FillSpread is
            // reached directly.
            ClearSpread();
            double[] arrEPSQ1 = new double[5];
            double[] arrEPSQ2 = new double[5];
            double[] arrEPSF1 = new double[5];
            double[] arrEPSF2 = new double[5];
            double[] arrEPSF3 = new double[5];
            InidArray(arrEPSQ1);
            InidArray(arrEPSQ2);
            InidArray(arrEPSF1);
            InidArray(arrEPSF2);
            InidArray(arrEPSF3);
            fpSpread1.SuspendLayout();
            // Falls back to 12 when the fiscal month end doesn't pass ValidateValue.
            int fiscalMonth = 12;
            string fiscalMonthEnd = CommonFunctions.GetFiscalMonthEnd(this);
            if (CommonFunctions.ValidateValue(fiscalMonthEnd))
            {
                fiscalMonth = Convert.ToInt32(fiscalMonthEnd.Trim());
            }
            else
            {
                fiscalMonth = 12;
            }
            // Only the month name is used, so the year passed is arbitrary: a fiscal month of 6
            // shows "June". A month outside 1 to 12 would make the DateTime constructor throw.
            fpSpread1.Sheets[0].Cells[1, 11].Value = new DateTime(2011, fiscalMonth, 1).ToString("MMMM");
            BaseContextControl contextControl = base.mainForm.executeManager.GetContextControl();
            fpSpread1.Sheets[0].Cells[2, 11].Value = contextControl.NextReportDate;
            string tickerTitle = string.Empty;
            // In Composites mode B2 shows the full composite name; otherwise it shows the company
            // name followed by the ticker in brackets.
            if (base.mainForm.navigationMode == MainForm.NavigationMode.Composites)
            {
                tickerTitle = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
            }
            else
            {
                tickerTitle = CommonFunctions.GetCompanyName(context.ticker, false) + " (" + context.ticker + ")";
            }
            fpSpread1.Sheets[0].Cells[1, 1].Value = tickerTitle;
            // Recalculates the sheet's formulas now that the header cells have changed.
            fpSpread1.Sheets[0].Recalculate();
            string date = null;
            string lastUpdateTime = null;
            string lastPrice = null;
            DataRow[] responseByKey = requestManager.GetResponseByKey("SubTitle", "LastUpdateTime", null, "tkrFakeCell", "V");
            if (responseByKey.Length != 0)
            {
                lastUpdateTime = (string)responseByKey[0]["value"];
            }
            responseByKey = requestManager.GetResponseByKey("SubTitle", "LastTrade", null, "tkrFakeCell", "V");
            if (responseByKey.Length != 0)
            {
                lastPrice = (string)responseByKey[0]["value"];
            }
            // B3 holds today's date and, when a valid last price exists, the price with two
            // decimals, so 12.345 becomes $12.35. When lastUpdateTime is "N/A" the time is left
            // out; otherwise it is added with an EST suffix.
            if (lastUpdateTime != null && lastPrice != null && CommonFunctions.ValidateValue(lastPrice))
            {
                date = ((!(lastUpdateTime != "N/A")) ? $"{DateTime.Now.ToShortDateString()} ${double.Parse(lastPrice).ToString("#0.00")}" : $"{DateTime.Now.ToShortDateString()} {lastUpdateTime} EST  ${double.Parse(lastPrice).ToString("#0.00")}");
            }
            else
            {
                date = $"{DateTime.Now.ToShortDateString()}";
            }
            fpSpread1.Sheets[0].Cells[2, 1].Value = date;
            string myValue = null;
            string myFormat = null;
            string serverFormat = null;
            string key = null;
            int col = -1;
            int row = -1;
            string myAddress = string.Empty;
            string transformKey = string.Empty;
            for (int i = 0; i < response.Length; i++)
            {
                // Each response row names its target cell in A1 form, and rows with an empty
                // address are skipped.
                myAddress = (string)response[i]["tkrCell"];
                if (!(myAddress == ""))
                {
                    myValue = (string)response[i]["value"];
                    serverFormat = (string)response[i]["srvFrm"];
                    myFormat = (string)response[i]["frm"];
                    transformKey = (string)response[i]["trnsf"];
                    key = (string)response[i]["name"];
                    // Empty values, or values containing "ERROR" in any case, become "N/A", which
                    // later leaves the cell empty.
                    if (myValue.Length == 0 || myValue.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        myFormat = "";
                        myValue = "N/A";
                    }
                    else if (myFormat == "" || myFormat == null)
                    {
                        // Without an explicit format, the server code picks one: 1 gives whole
                        // numbers, 2 gives one decimal and 3 gives no formatting. Other codes
                        // leave myFormat unchanged.
                        switch (serverFormat)
                        {
                            case "1":
                                myFormat = "#0";
                                break;
                            case "2":
                                myFormat = "#0.0";
                                break;
                            case "3":
                                myFormat = "";
                                break;
                        }
                    }
                    else if (myFormat == "Aw")
                    {
                        // An "Aw" format is cleared, so the value is written as received.
                        myFormat = "";
                    }
                    double result = double.NaN;
                    double.TryParse(myValue, out result);
                    try
                    {
                        // The address "D7" gives row 7, then 6 after the decrement, and column 'D'
                        // gives 3, so the value lands in Cells[6, 3]. Only single-letter columns A
                        // to Z are mapped.
                        row = Convert.ToInt32(myAddress.Substring(1));
                    }
                    catch (Exception)
                    {
                    }
                    row--;
                    col = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(myAddress[0]);
                    string convertedValue = "";
                    // The .NET % specifier multiplies by 100, so percent values are divided by 100
                    // first: 12.5 becomes 0.125 and prints as 12.5%.
                    bool bPercent = string.CompareOrdinal(myFormat, "#0.0%") == 0;
                    if (myValue.IndexOf("N/A") == -1)
                    {
                        // A transform key sends the value through Transform, which also clears the
                        // cell's formula. Transform never returns null, so the cell is always
                        // written.
                        if (transformKey != string.Empty)
                        {
                            convertedValue = Transform(row, col, myValue, transformKey);
                            if (convertedValue != null)
                            {
                                fpSpread1.Sheets[0].Cells[row, col].Value = convertedValue;
                            }
                        }
                        else
                        {
                            if (myFormat.Length != 0)
                            {
                                // Values that fail ValidateValue are written unformatted. A valid
                                // 1234.56 with "#0.0" shows 1234.6.
                                if (CommonFunctions.ValidateValue(myValue))
                                {
                                    if (bPercent)
                                    {
                                        convertedValue = (Convert.ToDouble(myValue) / 100.0).ToString(myFormat);
                                    }
                                    else
                                    {
                                        convertedValue = Convert.ToDouble(myValue).ToString(myFormat);
                                    }
                                }
                                else
                                {
                                    convertedValue = myValue;
                                }
                            }
                            else
                            {
                                convertedValue = myValue;
                            }
                            fpSpread1.Sheets[0].Cells[row, col].Value = convertedValue;
                        }
                    }
                    else
                    {
                        // Values containing N/A, including the error cases above, leave the cell
                        // empty.
                        fpSpread1.Sheets[0].Cells[row, col].Value = convertedValue;
                    }
                }
            }
            string timeOfDay = null;
            // The time-of-day key follows the quarter flag that picked the quarter description,
            // using TimeOfDayReported when the periods match.
            if (contextControl.LastComplitedQuoterEqualToLastReported)
            {
                responseByKey = requestManager.GetResponseByKey("ConsensusSummaryTOD", "TimeOfDayReported", null, "tkrFakeCell", "V");
                if (responseByKey.Length != 0)
                {
                    timeOfDay = (string)responseByKey[0]["value"];
                }
            }
            else
            {
                responseByKey = requestManager.GetResponseByKey("ConsensusSummaryTOD", "TimeOfDayNotReported", null, "tkrFakeCell", "V");
                if (responseByKey.Length != 0)
                {
                    timeOfDay = (string)responseByKey[0]["value"];
                }
            }
            if (timeOfDay != null)
            {
                // The server codes BTO, AMC and DMT map to readable text in L4; any other code
                // shows an empty cell.
                switch (timeOfDay)
                {
                    case "BTO":
                        timeOfDay = "Before Open";
                        break;
                    case "AMC":
                        timeOfDay = "After Close";
                        break;
                    case "DMT":
                        timeOfDay = "During Day";
                        break;
                    default:
                        timeOfDay = "";
                        break;
                }
                fpSpread1.Sheets[0].Cells[3, 11].Value = timeOfDay;
            }
            else
            {
                fpSpread1.Sheets[0].Cells[3, 11].Value = string.Empty;
            }
            fpSpread1.ResumeLayout(performLayout: true);
            // The sheet is made read-only once it is filled.
            fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
        }

        private void CopyValueTo(string address, string fvalue)
        {
            // Converts an A1 address the same way as FillSpread: "K12" gives row 11 and column 10.
            int col = 0;
            int row = 0;
            try
            {
                row = Convert.ToInt32(address.Substring(1));
            }
            catch (Exception)
            {
            }
            row--;
            col = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(address[0]);
            fpSpread1.Sheets[0].Cells[row, col].Value = fvalue;
        }

        private void CalculatePercentChange(double from, double to, int rowDest, int colDest)
        {
            double percentChange = double.NaN;
            // Both values must be present and larger than 0.0001 in size, so a zero or near-zero
            // value on either side leaves the cell empty instead of dividing by almost nothing.
            if (!double.IsNaN(from) && !double.IsNaN(to) && Math.Abs(from) > 0.0001 && Math.Abs(to) > 0.0001)
            {
                // Dividing by the absolute base keeps the sign showing the direction: from 2 to 3
                // gives 50.00, and from -2 to -1 also gives 50.00.
                percentChange = (to - from) / Math.Abs(from) * 100.0;
            }
            if (!double.IsNaN(percentChange))
            {
                fpSpread1.Sheets[0].Cells[rowDest, colDest].Value = percentChange.ToString("#0.00");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[rowDest, colDest].Value = string.Empty;
            }
        }

        private string Transform(int row, int col, string svalue, string transformKey)
        {
            DateTime now = DateTime.Now;
            string formatedDate = null;
            string monthText = null;
            string yearText = null;
            int year = 0;
            int yearNumber = 0;
            // The formula is cleared first, so the text written by the caller isn't replaced by a
            // formula result.
            fpSpread1.Sheets[0].Cells[row, col].Formula = "";



            switch (transformKey)
            {
                // The value needs at least ten characters; the first four are the year and the
                // next two the month. The result is shown as a short month name and a four-digit
                // year.
                case "Q":
                    {
                        if (svalue.Trim().Length < 10)
                        {
                            break;
                        }

                        monthText = svalue.Substring(4, 2);
                        yearText = svalue.Substring(0, 4);
                        int monthNumber = 12;

                        // If either part fails validation, formatedDate stays null and an empty
                        // string is returned; a month outside 1 to 12 would make the DateTime
                        // constructor throw.
                        if (!CommonFunctions.ValidateValue(monthText) || !CommonFunctions.ValidateValue(yearText))
                        {

                            break;
                        }

                        monthNumber = Convert.ToInt32(monthText.Trim());
                        // Here yearText, the four leading characters, supplies the year argument of
                        // the DateTime constructor, and monthText supplies the month.
                        yearNumber = Convert.ToInt32(yearText.Trim());
                        DateTime dt = new DateTime(yearNumber, monthNumber, 1);
                        formatedDate = dt.ToString("MMM yyyy");
                        break;
                    }

                // Handled exactly as Q.
                case "F":
                    {
                        if (svalue.Trim().Length < 10)
                        {
                            break;
                        }

                        monthText = svalue.Substring(4, 2);
                        yearText = svalue.Substring(0, 4);
                        int monthNumber = 12;
                        if (!CommonFunctions.ValidateValue(monthText) || !CommonFunctions.ValidateValue(yearText))
                        {
                            break;
                        }

                        monthNumber = Convert.ToInt32(monthText.Trim());
                        yearNumber = Convert.ToInt32(yearText.Trim());
                        DateTime dt = new DateTime(yearNumber, monthNumber, 1);
                        formatedDate = dt.ToString("MMM yyyy");
                        break;
                    }

                case "Date":
                    {
                        // Values shorter than six characters after trimming become empty.
                        if (svalue.Trim().Length < 6)
                        {
                            svalue = string.Empty;
                        }
                        else
                        {
                            // Everything from the first dot onward is cut off before the length
                            // checks.
                            int dotIndex = svalue.IndexOf('.');
                            if (dotIndex != -1)
                            {
                                svalue = svalue.Substring(0, dotIndex);
                            }

                            // Six characters are read as a two-digit year, month and day and
                            // become month/day/20 plus the year. Eight or more are read as a
                            // four-digit year, month and day and become month/day/year. Other
                            // lengths pass through unchanged, and a result that fails ValidateDate
                            // becomes empty.
                            if (svalue.Trim().Length == 6)
                            {
                                if (CommonFunctions.ValidateDate(svalue.Substring(2, 2) + "/" + svalue.Substring(4, 2) + "/20" + svalue.Substring(0, 2)))
                                {
                                    svalue = svalue.Substring(2, 2) + "/" + svalue.Substring(4, 2) + "/20" + svalue.Substring(0, 2);
                                }
                                else
                                {
                                    svalue = string.Empty;
                                }
                            }
                            else if (svalue.Trim().Length >= 8)
                            {
                                if (CommonFunctions.ValidateDate(svalue.Substring(4, 2) + "/" + svalue.Substring(6, 2) + "/" + svalue.Substring(0, 4)))
                                {
                                    svalue = svalue.Substring(4, 2) + "/" + svalue.Substring(6, 2) + "/" + svalue.Substring(0, 4);
                                }
                                else
                                {
                                    svalue = string.Empty;
                                }
                            }

                        }

                        formatedDate = svalue;
                        break;
                    }
                default:
                    // Unknown keys return the value untouched.
                    formatedDate = svalue;
                    break;
            }

            // Null becomes empty here, so Transform never returns null and FillSpread's null check
            // always passes.
            if (formatedDate == null)
            {
                formatedDate = string.Empty;
            }

            return formatedDate;
        }

        private void rightPanel_Resize(object sender, EventArgs e)
        {
            int newWidth = 0;
            int newHeight = 0;
            Rectangle spreadBounds = fpSpread1.Bounds;
            Rectangle panelBounds = rightPanel.Bounds;
            double zoom = 1.0;
            double heightGrowth = 0.0;
            double widthGrowth = 0.0;
            // startW and startH are the reference size, and growth is the fractional change from
            // it: a reference width of 400 and a panel width of 600 give 0.5.
            heightGrowth = ((double)panelBounds.Height - startH) / startH;
            widthGrowth = ((double)panelBounds.Width - startW) / startW;
            // When both sides grow, the smaller growth is used; when one grows and one shrinks,
            // the shrinking side decides; when both shrink, the larger shrink decides. Width +0.5
            // and height +0.2 give 1.2, while width +0.5 and height -0.1 give 0.9. A growth of
            // exactly zero on either side matches no branch and leaves the zoom at 1.0.
            if (heightGrowth > 0.0 && widthGrowth > 0.0)
            {
                zoom += Math.Min(heightGrowth, widthGrowth);
            }
            else if (heightGrowth > 0.0 && widthGrowth < 0.0)
            {
                zoom += widthGrowth;
            }
            else if (heightGrowth < 0.0 && widthGrowth > 0.0)
            {
                zoom += heightGrowth;
            }
            else if (heightGrowth < 0.0 && widthGrowth < 0.0)
            {
                zoom -= Math.Max(Math.Abs(heightGrowth), Math.Abs(widthGrowth));
            }

            // Keeps the zoom between 0.1 and 3.99.
            if (zoom > 4.0)
            {
                zoom = 3.99;
            }
            else if (zoom < 0.1)
            {
                zoom = 0.1;
            }
            // The grid is sized to the reference size times the zoom, but never beyond the panel.
            newWidth = (int)((double)startW * zoom);
            newHeight = (int)((double)startH * zoom);
            if ((float)panelBounds.Width < (float)newWidth)
            {
                spreadBounds.Width = panelBounds.Width;
            }
            else
            {
                spreadBounds.Width = newWidth;
            }
            if ((float)panelBounds.Height < (float)newHeight)
            {
                spreadBounds.Height = panelBounds.Height;
            }
            else
            {
                spreadBounds.Height = newHeight;
            }
            fpSpread1.Bounds = spreadBounds;
            fpSpread1.AllowUserZoom = true;
            fpSpread1.ZoomFactor = (float)zoom;
            fpSpread1.AllowUserZoom = false;
            // Centres the grid in the panel; since the grid is capped to the panel size, neither
            // offset is negative.
            fpSpread1.Left = (panelBounds.Width - fpSpread1.Width) / 2;
            fpSpread1.Top = (panelBounds.Height - fpSpread1.Height) / 2;
        }

        private void DorveraConsensusSummaryTwo_Resize(object sender, EventArgs e)
        {
            // Form and panel resizes share the same layout code.
            rightPanel_Resize(sender, e);
        }

        private void fpSpread1_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Only a right-button double-click opens the request description.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            DataTable dataTable = null;
            int i = 0;
            int index = -1;
            // Converts the clicked 0-based cell to the A1 address that response rows carry in
            // tkrCell: row 6, column 3 gives "D7".
            int row = e.Row + 1;
            char colChar = "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[e.Column];
            string findValue = $"{colChar}{row}";
            RequestPresentation requestPresentation = new RequestPresentation();
            requestPresentation.Text = "Consensus Summary II Request Description";
            DataRow[] responseByKey = requestManager.GetResponseByKey("ConsensusSummaryTwo", null, null, null, null);
            if (responseByKey.Length != 0)
            {
                // The copy is cloned from the rows' own table, so it has the same columns. With no
                // rows, dataTable stays null, the loop doesn't run and no dialog is shown.
                dataTable = responseByKey[0].Table.Clone();
            }

            i = 0;
            while (i < responseByKey.Length)
            {
                dataTable.Rows.Add(responseByKey[i].ItemArray);
                // Matching ignores case, and if several rows name the same cell the last one wins.
                // Rows are added in order, so index is also that row's position in the grid.
                if (string.Compare((string)responseByKey[i]["tkrCell"], findValue, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    index = i;
                }

                i++;
            }

            if (dataTable != null && dataTable.Rows.Count != 0)
            {
                requestPresentation.ultraGrid1.DataSource = dataTable;
                // When no row names the clicked cell, the dialog opens with no row preselected.
                if (index != -1)
                {
                    requestPresentation.ultraGrid1.ActiveRow = requestPresentation.ultraGrid1.Rows[index];
                    requestPresentation.ultraGrid1.ActiveRow.Selected = true;
                }

                requestPresentation.ShowDialog();
            }
        }
    }
}
