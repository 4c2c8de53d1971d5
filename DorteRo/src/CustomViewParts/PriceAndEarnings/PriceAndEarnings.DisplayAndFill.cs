/*
 * Shows price and EPS figures for the current ticker in one FarPoint spread. The same code also
 * handles theming, CSV export, printing, clipboard copy and zoom on resize. Display and
 * RefreshByContext both run DoDisplay. DoDisplay calls InitRequests, which builds a fresh
 * KeyStatsCommonRequest from an embedded XML template with a computed quarter-end date, then sends
 * it. If the request succeeds, FillDataByKeys passes the keyed response rows to FillSpread, which
 * places each value by its letter-and-number cell address. Some values go through Transform and
 * FormatDiff on the way. Transform reads further rows from requestManagerMain, so it depends on
 * the request issued just before.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;

using static DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest;
namespace DorteRo.CustomViewParts.PriceAndEarnings
{
    /// <summary>
    /// Displays price and EPS data for the selected ticker in a single table.
    /// </summary>
    public partial class PriceAndEarnings : BaseHolderControl
    {
        /// <summary>
        /// Chooses the screen palette, or the report palette when the control is part of a report,
        /// then colours every cell of sheet 0 and the surrounding panel.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            Color backColor = CommonFunctions.commonPalete.backColor;

            Color colorLabels = CommonFunctions.commonPalete.spreadLabelsColor;
            Color colorData = CommonFunctions.commonPalete.spreadBodyForeColor;
            if (this.whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                colorLabels = CommonFunctions.commonReportPalete.spreadLabelsColor;
                colorData = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            int indexR = 0, indexC = 0;

            fpSpreadPriceEPS.Sheets[0].GrayAreaBackColor = backColor;
            for (indexR = 0; indexR < fpSpreadPriceEPS.Sheets[0].RowCount; indexR++)
            {
                for (indexC = 0; indexC < fpSpreadPriceEPS.Sheets[0].ColumnCount; indexC++)
                {
                    // Row 0 and column 1 are treated as label cells and take the label colour;
                    // every other cell takes the data colour, and all cells share the background
                    // colour.
                    if ((indexR == 0) || (indexC == 1))
                    {
                        fpSpreadPriceEPS.Sheets[0].Cells[indexR, indexC].ForeColor = colorLabels;
                    }
                    else
                    {
                        fpSpreadPriceEPS.Sheets[0].Cells[indexR, indexC].ForeColor = colorData;
                    }
                    fpSpreadPriceEPS.Sheets[0].Cells[indexR, indexC].BackColor = backColor;
                }
            }
            panelLeft.BackColor = backColor;
        }
        /// <summary>
        /// Export Data To the csv and calls a function that opens the excel
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            // A null writer means a standalone export: the data goes to a new CSV file, which is
            // then opened. A non-null writer belongs to a report that collects several parts, so
            // this method neither opens Excel nor disposes that writer.
            if (exportWriterCollector == null)
            { // called from mainForm
                // The action key, ticker, compare values and current tick count go into the name,
                // so repeated exports of the same view get distinct files.
                string exportfileName = ConstantsHolder.userRootDir + @"\Temp\exportDataToExcel_" + this.action.initStateKey + "_" + this.context.ticker + "_" + this.context.compareCode + "_" + this.context.compareTicker + "_" + System.DateTime.Now.Ticks.ToString() + ".csv";
                Encoding enc = new System.Text.ASCIIEncoding();
                StringBuilder recordOfData = new StringBuilder();
                // Spaces are removed only from the file-name part; the directory path is kept as
                // built.
                exportfileName = Path.Combine(Path.GetDirectoryName(exportfileName), Path.GetFileName(exportfileName).Replace(" ", ""));

                // The file opens in append mode with ASCII encoding, so any non-ASCII character in
                // the data is written as '?'.
                using (StreamWriter exportWriter = new System.IO.StreamWriter(exportfileName, true, enc))
                {
                    AddDataToExcel(exportWriter);
                }
                // Excel is called only after the using block has closed the writer, so the file is
                // complete and flushed when it is opened.
                CallExcelWithExportData(exportfileName);
            }
            else
            { // called from report
                AddDataToExcel(exportWriterCollector);
            }
        }
        /// <summary>
        /// Write all data to CSV
        /// </summary>			
        private void AddDataToExcel(StreamWriter exportWriter)
        {
            ExportTableDataToExcel(exportWriter, null, this.fpSpreadPriceEPS, false, false);
        }

        /// <summary>
        /// After an action displayed, this function can initialize the component to display same data
        /// </summary>
        /// <param name="ad"> ActionDescription for the display</param>
        public override void InitState(ActionDescription ad)
        {
        }
        /// <summary>
        /// sets minimum times to convenient value (overrides minTimeMTD, minTimeQTD, minTimeYTD)
        /// </summary>
        private void SetStandardTimeToDay()
        {
            // Sets the month, quarter and year start dates from today. For example, on 14 August,
            // minTimeMTD is 1 August, minTimeQTD is 1 July and minTimeYTD is 1 January. The value
            // set next is always replaced, because exactly one of the four month ranges below
            // matches.
            DateTime d = DateTime.Today;
            this.minTimeMTD = new DateTime(d.Year, d.Month, 1);
            this.minTimeQTD = DateTime.Today;

            int m = d.Month;

            if ((m >= 1) && (m <= 3))
            {
                this.minTimeQTD = new DateTime(d.Year, 1, 1);
            }
            if ((m >= 4) && (m <= 6))
            {
                this.minTimeQTD = new DateTime(d.Year, 4, 1);
            }
            if ((m >= 7) && (m <= 9))
            {
                this.minTimeQTD = new DateTime(d.Year, 7, 1);
            }
            if ((m >= 10) && (m <= 12))
            {
                this.minTimeQTD = new DateTime(d.Year, 10, 1);
            }
            this.minTimeYTD = new DateTime(d.Year, 1, 1);
        }
        /// <summary>
        ///	Init requests for different types of component work 
        /// </summary>
        private void InitRequests()
        {
            // This must run first: the first-day-of-quarter check further down compares today with
            // minTimeQTD, which is set here.
            this.SetStandardTimeToDay();

            // Each display starts from a new request manager, so responses from a previous ticker
            // are not reused.
            requestManagerMain = null;

            requestManagerMain = new KeyStatsCommonRequest();

            requestManagerMain.mainForm = mainForm;

            string tickerWithoutC = CommonFunctions.GetCompositeStandardTickerByCustomTicker(context.ticker);
            System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            Stream readFile = null;
            // The plain template is used only when the ticker has no composite mapping (an empty
            // result) and does not contain "sp5m" in any letter case. Otherwise the composite
            // template is loaded. The resource names must match the embedded files, or doc.Load
            // receives no stream.
            if ((tickerWithoutC.Length == 0) && (context.ticker.ToLower().IndexOf("sp5m") == -1))
            {
                readFile = thisExe.GetManifestResourceStream("DorteRo.CustomViewParts.PriceAndEarnings.PriceAndEarnings.xml");
            }
            else
            {
                readFile = thisExe.GetManifestResourceStream("DorteRo.CustomViewParts.PriceAndEarnings.PriceAndEarningsComposite.xml");
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(readFile);

            DateTime now = DateTime.Now;
            // Starting from 31 December of this year, the date steps back three months at a time
            // while it is still on or after now. The result is the last quarter end before now.
            // For example, on 14 August, Dec 31 minus 3 months is 30 September, which is not past,
            // so it steps again to 30 June and stops.
            DateTime yearConst = new DateTime(now.Year, 12, 31);
            // now minus 3 months or more 
            int nSub = (-1) * 3;

            while (DateTime.Compare(yearConst.AddMonths(nSub), DateTime.Now) >= 0)
            {
                nSub = nSub - 3;
            }
            DateTime lastDayStarter = yearConst.AddMonths(nSub);
            // Snaps the result to the last day of its month.
            lastDayStarter = new DateTime(lastDayStarter.Year, lastDayStarter.Month, DateTime.DaysInMonth(lastDayStarter.Year, lastDayStarter.Month));
            DateTime today = System.DateTime.Today;
            // On the first day of a quarter, the previous quarter end is treated as not yet
            // completed. For example, on 1 October the loop gives 30 September; this branch moves
            // back to 30 June and then, if that is a Saturday or Sunday, to the Friday before.
            if (DateTime.Compare(today, this.minTimeQTD) == 0)
            {
                lastDayStarter = lastDayStarter.AddMonths(-3);
                lastDayStarter = new DateTime(lastDayStarter.Year, lastDayStarter.Month, DateTime.DaysInMonth(lastDayStarter.Year, lastDayStarter.Month));
                lastDayStarter = MoveToLastWorkMonthDay(lastDayStarter); 
            }

            // In a custom format, "/" is the current culture's date separator, so the text placed
            // into the XML follows the machine's regional settings.
            string timeStempIntra = lastDayStarter.ToString("MM/dd/yy");

            // Every "LASTCOMPLITED" placeholder in the template text is replaced before the XML is
            // handed to the request manager.
            string xmlResult = doc.OuterXml.Replace("LASTCOMPLITED", timeStempIntra);
            requestManagerMain.AddRequestFromXML(xmlResult);
        }

        /// <summary>
        /// Moves a weekend date back to the Friday before it: Sunday minus 2 days, Saturday minus
        /// 1. Weekdays are returned unchanged, and holidays are not considered.
        /// </summary>
        private static DateTime MoveToLastWorkMonthDay(DateTime minTime)
        {
            // is saterday or sunday?
            if (minTime.DayOfWeek == DayOfWeek.Sunday)
            {
                minTime = minTime.AddDays(-2);
            }
            if (minTime.DayOfWeek == DayOfWeek.Saturday)
            {
                minTime = minTime.AddDays(-1);
            }
            return minTime;
        }
        /// <summary>
        /// Get and Display data based on action from main form. Do not put out-dated values to history
        /// </summary>		
        public override void Display(ActionDescription ad)
        {
            // Unlike RefreshByContext(true), this path records no history entry and no performance
            // step.
            action = ad; // because DoDisplay() uses action

            DoDisplay();
        }
        /// <summary>
        /// Get and Display data based on context.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance refreshSP = null;

            // History and performance tracking happen only when putToHistory is true. Otherwise
            // refreshSP stays null, and the second block is skipped under the same flag, so
            // FinishStep is never called on null.
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);

                StatisticsManager.SetActionPrformance(this.mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(this.action));
                refreshSP = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            DoDisplay();

            if (putToHistory)
            {
                refreshSP.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }
        /// <summary>
        /// Initializes selection for copy
        /// </summary>
        /// <param name="clipboardSelection"></param>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            // The holder is assigned before Init, so the selection is initialised for this
            // control.
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false,
                "Table", "", "", ""); // Only Table section for this type of control
        }
        /// <summary>
        /// draws own parts to graphics
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="place"> rectangle in graphics where should draw parts </param>
        /// <param name="topLeft">should draw own top left</param>
        /// <param name="topRight">should draw own top right</param>
        /// <param name="bottomLeft">should draw own bottom left</param>
        /// <param name="bottomRight">should draw own bottom right</param>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // Turns off row headers, column headers and the border, then draws page 1 of sheet 0
            // into the given rectangle. Any exception is swallowed, so a failed print leaves that
            // area blank instead of stopping the print.
            try
            {
                PrintInfo pi = new PrintInfo();
                pi.ShowColumnHeaders = false;
                pi.ShowRowHeaders = false;
                pi.ShowBorder = false;
                this.fpSpreadPriceEPS.SetPrintInfo(pi, 0);
                fpSpreadPriceEPS.OwnerPrintDraw(graphics, place, 0, 1);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Copies data to clipboard	
        /// </summary>
        public override void CopyToClipBoard()  // copy all
        {
            // Passes the panel's window handle and current size to the shared clipboard helper, so
            // the copy reflects the panel as it is now sized.
            IntPtr handle = this.panelLeft.Handle;

            CommonFunctions.CopyToClipboard(handle, this.panelLeft.Width, this.panelLeft.Height, true);
        }
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr handle = System.IntPtr.Zero;
            // Only the top-left section maps to this control's panel; the other three flags have
            // no effect here.
            if (topLeft)
            {
                handle = this.panelLeft.Handle;
                CommonFunctions.CopyToClipboard(this.panelLeft.Handle, this.panelLeft.Width, this.panelLeft.Height, true);
            }
        }
        /// <summary>
        /// Process of Displaying a tab
        /// </summary>		
        public override void DoDisplay()
        {
            // The spread is filled only when the web request reports success; otherwise it keeps
            // whatever it showed before.
            InitRequests();

            if (requestManagerMain.RequestToWebServer(DorveraLinkRequestType.zlrMix, context.ticker, "NONE", string.Empty, "PriceAndEarnings", null))
            {
                FillDataByKeys();
            }
        }
        private void ClearSpreads()
        {
        }
        private void FillDataByKeys()
        {
            // Layout is suspended and the sheet is made read-only while cells are written, then
            // restored to single-select and laid out once at the end.
            fpSpreadPriceEPS.SuspendLayout();

            // This local context is read from the execute manager and hides the control's own
            // context field inside this method.
            BaseContextControl context = mainForm.executeManager.GetContextControl();
            DateTime lastReportedFiscalYearDate = context.LastReportedFiscalYearDate;
            DateTime lastComplitedFiscalYearDate = context.LastComplitedFiscalYearDate;
            // The not-yet-reported rows are written only when the last reported and last completed
            // fiscal year dates differ. They are filled second, so any cell address they share
            // with the first set is overwritten.
            bool showNextFiscalYear = (DateTime.Compare(lastReportedFiscalYearDate, lastComplitedFiscalYearDate) != 0);

            fpSpreadPriceEPS.Sheets[0].OperationMode = OperationMode.ReadOnly;
			
            ClearSpreads();

            DataRow[] response = requestManagerMain.GetResponseByKey("PriceEPS", null, null, null, null);
            FillSpread(response, fpSpreadPriceEPS);
            if (showNextFiscalYear)
            {
                response = requestManagerMain.GetResponseByKey("PriceEPS_NOT_REP", null, null, null, null);
                FillSpread(response, fpSpreadPriceEPS);
            }
            fpSpreadPriceEPS.Sheets[0].OperationMode = OperationMode.SingleSelect;
            fpSpreadPriceEPS.ResumeLayout(true);

        }
        /// <summary>
        /// Sets value to appropriate cell
        /// </summary>	
        private void FillSpread(DataRow[] response, FpSpread spread)
        {
            // Each response row carries a cell address (tkrCell), a raw value, a server format
            // code, a display format and an optional transform key. Rows with an empty address are
            // skipped.
            string sValue = null, format = null, srvFormat = null;
            int col = -1, row = -1;

            string cell = string.Empty;
            string transformKey = string.Empty;
            for (int i = 0; i < response.Length; i++)
            {
                cell = (string)response[i]["tkrCell"];
                if (cell == "")
                    continue;
                sValue = (string)response[i]["value"];
                srvFormat = (string)response[i]["srvFrm"];
                format = (string)response[i]["frm"];
                transformKey = (string)response[i]["trnsf"];
                // An empty value, or one containing "ERROR" in any case, becomes "N/A". Because of
                // the "N/A" check further down, that cell ends up set to null and shows as blank,
                // not as text.
                if ((sValue.Length == 0) || (sValue.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1))
                {
                    format = "";
                    sValue = "N/A";
                }
                else
                {
                    // With no display format, the server code chooses one: "1" gives "#0", "2"
                    // gives "#0.0", and "3" gives no format. An explicit "Aw" format is likewise
                    // treated as no format.
                    if ((format == "") || (format == null))
                    {
                        switch (srvFormat)
                        {
                            case "1":
                                format = "#0";
                                break;
                            case "2":
                                format = "#0.0";
                                break;
                            case "3":
                                format = "";
                                break;
                        }
                    }
                    else
                    {
                        if (format == "Aw")
                        {
                            format = "";
                        }
                    }
                }
                // The address is one column letter followed by a 1-based row number. For example,
                // "C12" gives row 11 and column 2. Only single letters A to Z are recognised.
                row = Convert.ToInt32(cell.Substring(1));
                row--;
                col = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(cell[0]);
                bool inPercent = false;

                string transValue = null;

                // A format containing '%' makes .NET multiply by 100, so the value is divided by
                // 100 first. For example, "12.5" with "0.0%" becomes 0.125 and displays as
                // "12.5%".
                inPercent = (format.IndexOf('%') != -1);
                if (sValue.IndexOf("N/A") == -1)
                {
                    // A transform key takes precedence over any format. Values that fail
                    // CommonFunctions.ValidateValue, or that have no format, are written as the
                    // raw string.
                    if (transformKey != string.Empty)
                        transValue = Transform(row, col, sValue, transformKey);
                    else
                    {
                        if (format.Length != 0)
                        {
                            if (CommonFunctions.ValidateValue(sValue))
                            {
                                if (inPercent == false)
                                {
                                    transValue = Convert.ToDouble(sValue).ToString(format);
                                }
                                else
                                    transValue = (Convert.ToDouble(sValue) / 100).ToString(format);
                            }
                            else
                                transValue = sValue;
                        }
                        else
                            transValue = sValue;
                    }
                }
                spread.Sheets[0].Cells[row, col].Value = transValue;
            }
        }
        /// <summary>
        /// Apply transformation functions to spread data 
        /// </summary>
        private string Transform(int row, int col, string svalue, string transformKey)
        {
            // Converts a raw value according to its transform key. FYE and YYYY take the text
            // before the first '.', read four year digits and two month digits, and format the
            // result as "MMM-yyyy" or "yyyy". YYYYONLY parses the value with the current culture
            // and prefixes three spaces. Unknown keys return the value unchanged.
            DateTime date = System.DateTime.Now;
            DataRow[] response = null;
            double diff = 0;
            string transValue = null;
            string yearMonth = null;
            try
            {
                switch (transformKey)
                {
                    case "FYE":
						if (svalue.Trim().Length == 0)
						{
							break;
						}
                        // If the value has no '.', IndexOf returns -1, Substring throws, and the
                        // catch below turns the cell into an empty string.
                        yearMonth = svalue.Substring(0, svalue.IndexOf('.'));
                        date = new DateTime(Convert.ToInt32(yearMonth.Substring(0, 4)), Convert.ToInt32(yearMonth.Substring(4, 2)), 1);
                        transValue = date.ToString("MMM-yyyy");
                        break;
                    case "YYYY":
						if (svalue.Trim().Length == 0)
						{
							break;
						}
                        yearMonth = svalue.Substring(0, svalue.IndexOf('.'));
                        date = new DateTime(Convert.ToInt32(yearMonth.Substring(0, 4)), Convert.ToInt32(yearMonth.Substring(4, 2)), 1);
                        transValue = date.ToString("yyyy");
                        break;
                    case "YYYYONLY":
						if (svalue.Trim().Length == 0)
						{
							break;
						}
                        date = Convert.ToDateTime(svalue);
                        transValue = "   " + date.ToString("yyyy");
                        break;
                    case "Diff":
                        // Each Diff case reads the "V" row for its paired key, subtracts this
                        // cell's value from it, and formats the result with that row's format. For
                        // example, a YearV of 25 and a value of 20 give 5, which a "0.0%" format
                        // shows as "5.0%". If either value fails validation, the cell is left
                        // empty. If no row is found, response[0] throws and the catch applies.
                        response = requestManagerMain.GetResponseByKey("PriceEPS", "YearV", null, null, "V");
                        string strYear = (string)response[0]["value"];
						if (!CommonFunctions.ValidateValue(strYear) || !CommonFunctions.ValidateValue(svalue))
						{
							break;
						}
                        diff = (double.Parse(strYear) - double.Parse(svalue));
                        transValue = FormatDiff(response, ref diff);
                        break;
                    case "Diff1":
                        response = requestManagerMain.GetResponseByKey("PriceEPS", "Year1V", null, null, "V");
                        string strYear1 = (string)response[0]["value"];
						if (!CommonFunctions.ValidateValue(strYear1) || !CommonFunctions.ValidateValue(svalue))
						{
							break;
						}
                        diff = (double.Parse(strYear1) - double.Parse(svalue));
                        transValue = FormatDiff(response, ref diff);
                        break;
                    case "Diff2":
                        response = requestManagerMain.GetResponseByKey("PriceEPS", "Year2V", null, null, "V");
                        string strYear2 = (string)response[0]["value"];
						if (!CommonFunctions.ValidateValue(strYear2) || !CommonFunctions.ValidateValue(svalue))
						{
							break;
						}
                        diff = (double.Parse(strYear2) - double.Parse(svalue));
                        transValue = FormatDiff(response, ref diff);
                        break;
                    case "DiffDay":
                        response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgIntraDay", null, null, "V");
                        string strIntraDay = (string)response[0]["value"];
						if (!CommonFunctions.ValidateValue(strIntraDay) || !CommonFunctions.ValidateValue(svalue))
						{
							break;
						}
                        diff = (double.Parse(strIntraDay) - double.Parse(svalue));
                        transValue = FormatDiff(response, ref diff);
                        break;
                    case "Diff1Week":
                        response = requestManagerMain.GetResponseByKey("PriceEPS", "Chg1Week", null, null, "V");
                        string str1Week = (string)response[0]["value"];
						if (!CommonFunctions.ValidateValue(str1Week) || !CommonFunctions.ValidateValue(svalue))
						{
							break;
						}
                        diff = (double.Parse(str1Week) - double.Parse(svalue));
                        transValue = FormatDiff(response, ref diff);
                        break;
                    case "Diff4Week":
                        response = requestManagerMain.GetResponseByKey("PriceEPS", "Chg4Week", null, null, "V");
                        string str4Week = (string)response[0]["value"];
						if (!CommonFunctions.ValidateValue(str4Week) || !CommonFunctions.ValidateValue(svalue))
						{
							break;
						}
                        diff = (double.Parse(str4Week) - double.Parse(svalue));
                        transValue = FormatDiff(response, ref diff);
                        break;
                    case "DiffQTD":
                        response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgQTD", null, null, "V");
                        string strQTD = (string)response[0]["value"];
						if (!CommonFunctions.ValidateValue(strQTD) || !CommonFunctions.ValidateValue(svalue))
						{
							break;
						}
                        diff = (double.Parse(strQTD) - double.Parse(svalue));
                        transValue = FormatDiff(response, ref diff);
                        break;
                    case "DiffYTD":
                        response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgYTD", null, null, "V");
                        string strYTD = (string)response[0]["value"];
						if (!CommonFunctions.ValidateValue(strYTD) || !CommonFunctions.ValidateValue(svalue))
						{
							break;
						}
                        diff = (double.Parse(strYTD) - double.Parse(svalue));
                        transValue = FormatDiff(response, ref diff);
                        break;
                    default:
                        transValue = svalue;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the key and the raw value, and the cell receives an
                // empty string so filling continues with the next row.
                CommonFunctions.ExceptionReport(ex, string.Format("Price And Earnings: Try transform, Key = {0}, Value={1}"
                    , transformKey
                    , svalue));
                transValue = string.Empty;
            }
            // Cases that stop early leave transValue null, and the cell gets an empty string instead.
            if (transValue == null)
                transValue = string.Empty;
            return transValue;
        }

        /// <summary>
        /// Formats a difference using the first response row's format. Percent formats divide by
        /// 100 first, because '%' multiplies by 100. With an empty format, "#.00" is used, so 0.5
        /// gives ".50" and 0 gives ".00".
        /// </summary>
        private static string FormatDiff(DataRow[] response, ref double diff)
        {
            string formatted = null;
            // The format is taken from the first row only, and any other rows are ignored.
            string format = (string)response[0]["frm"];
            bool inPercent = false;
            inPercent = (format.IndexOf('%') != -1);
            if (format.Length != 0)
            {
                // diff is passed by ref, so the caller's variable also holds the value divided by 100.
                if (inPercent == true)
                {
                    diff = diff / 100;
                    formatted = diff.ToString(format);
                }
                else
                    formatted = diff.ToString(format);
            }
            else
                formatted = diff.ToString("#.00");
            return formatted;
        }
        /// <summary>
        /// Scales the spread around a base size of 558 by 206 pixels at zoom 1, using each
        /// dimension's excess or shortfall as a fraction of that base. If both dimensions are
        /// larger, the spread grows by the smaller ratio. If one is larger and one smaller, it
        /// shrinks by the smaller one's ratio. If both are smaller, it shrinks by the larger
        /// shortfall.
        /// </summary>
        private void panelLeft_Resize(object sender, EventArgs e)
        {
            // Scrolling is turned off because the spread is sized to fit inside the panel.
            panelLeft.AutoScroll = false;
            int maxWidth = 558;
            int maxHeight = 206;
            Rectangle place = fpSpreadPriceEPS.Bounds;
            Rectangle panRect = panelLeft.ClientRectangle;

            double zoomFactor = 1;

            // For example, an 837 by 412 panel gives zoomC 0.5 and zoomR 1.0, so the factor
            // becomes 1.5 and the target size is 837 by 309. If either ratio is exactly 0, no
            // branch matches and the factor stays at 1.
            double zoomR = (panRect.Height - maxHeight) / (double)maxHeight;
            double zoomC = (panRect.Width - maxWidth) / (double)maxWidth;
            if (zoomR > 0 && zoomC > 0)
            {
                zoomFactor += Math.Min(zoomR, zoomC);
            }
            else if (zoomR > 0 && zoomC < 0)
            {
                zoomFactor += zoomC;
            }
            else if (zoomR < 0 && zoomC > 0)
            {
                zoomFactor += zoomR;
            }
            else if (zoomR < 0 && zoomC < 0)
            {
                zoomFactor -= Math.Max(Math.Abs(zoomR), Math.Abs(zoomC));
            }
            // The factor is kept between 0.1 and 3.99.
            if (zoomFactor > 4)
            {
                zoomFactor = 3.99;
            }
            else if (zoomFactor < 0.1)
            {
                zoomFactor = 0.1;
            }
            maxWidth = (int)(maxWidth * zoomFactor);
            maxHeight = (int)(maxHeight * zoomFactor);

            // The scaled size is capped at the panel's client size in each dimension.
            if (panRect.Width < maxWidth)
                place.Width = panRect.Width;
            else
                place.Width = maxWidth;

            if (panRect.Height < maxHeight)
                place.Height = panRect.Height;
            else
                place.Height = maxHeight;

            fpSpreadPriceEPS.Bounds = place;
            // User zoom is allowed only while the computed factor is applied, and is switched off
            // again afterwards.
            fpSpreadPriceEPS.AllowUserZoom = true;
            fpSpreadPriceEPS.ZoomFactor = (float)zoomFactor;
            fpSpreadPriceEPS.AllowUserZoom = false;

            // Centres the spread in the panel. The offsets cannot be negative, because the size
            // was already capped to the panel.
            fpSpreadPriceEPS.Left = (panRect.Width - fpSpreadPriceEPS.Width) / 2;
            fpSpreadPriceEPS.Top = (panRect.Height - fpSpreadPriceEPS.Height) / 2;
        }
    }
}
