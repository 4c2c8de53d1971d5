/*
 * Shows a small grid of custom metrics for the current ticker in a FarPoint spread, and supports
 * theming, printing, clipboard copy and CSV export of that grid. Display and RefreshByContext both
 * run DoDisplay. DoDisplay rebuilds requestManagerMain from an embedded XML resource and rewrites
 * the B3, B4, E3 and E4 requests from a metrics row matched by ticker, then XIndustry, MIndustry,
 * Sector and finally 'RestTickers'. It then sends the request and, on success, fills the sheet.
 * FillSpread maps each response row's cell reference to a sheet position and formats its value,
 * while Transform and FormatDiff turn raw values into date or difference text. panelLeft_Resize
 * zooms and centres the spread inside panelLeft.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using System.IO;
using System.Text;
using FarPoint.Win.Spread;

using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using System.Linq;
using System.Drawing;

namespace DorteRo.CustomViewParts.CustomMetrics
{
    public partial class CustomMetrics : BaseHolderControl
    {
        /// <summary>
        /// Uses the screen palette, or the report palette when whoI says the control is part of a
        /// report. Row 0 and column 1 take the label fore color and every other cell the body fore
        /// color. Every cell, the gray area and panelLeft share one back color.
        /// </summary>
        public override void  SetThemesAndColorPalette()
        {
            Color backColor = CommonFunctions.commonPalete.backColor;
            Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color spreadBodyColor = CommonFunctions.commonPalete.spreadBodyForeColor;
            if (whoI == BaseControls.BaseHolderControl.whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            int row = 0;
            int col = 0;

            fpSpreadCustomMetrics.Sheets[0].GrayAreaBackColor = backColor;

            for (row = 0; row < fpSpreadCustomMetrics.Sheets[0].RowCount; row++)
            {
                for (col = 0; col < fpSpreadCustomMetrics.Sheets[0].ColumnCount; col++)
                {
                    if (row == 0 || col == 1)
                    {
                        fpSpreadCustomMetrics.Sheets[0].Cells[row,col].ForeColor = spreadLabelsColor;
                    }
                    else
                    {
                        fpSpreadCustomMetrics.Sheets[0].Cells[row, col].ForeColor = spreadBodyColor;
                    }
                    fpSpreadCustomMetrics.Sheets[0].Cells[row, col].BackColor = backColor;
                }
            }

            panelLeft.BackColor = backColor;
        }

        /// <summary>
        /// With no writer, writes the sheet to a new CSV file in the Temp folder under
        /// ConstantsHolder.userRootDir and passes its name to CallExcelWithExportData. With a
        /// writer, appends the sheet to that stream and leaves it open for the caller.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            if (exportWriterCollector == null)
            {
                // The name joins the init-state key, ticker, compare code, compare ticker and the
                // current tick count, so repeated exports with the same context get different
                // names.
                string fileName = ConstantsHolder.userRootDir
                    + @"\Temp\" + "exportDataToExcel_"
                    + action.initStateKey + "_"
                    + context.ticker + "_"
                    + context.compareCode + "_"
                    + context.compareTicker + "_"
                    + DateTime.Now.Ticks.ToString()
                    + ".csv";

                // ASCIIEncoding writes each non-ASCII character, for example in a metric name, as
                // '?'.
                Encoding encoding = new ASCIIEncoding();
                StringBuilder exportData = new StringBuilder();
                // Spaces are removed from the file name part, including the ticker parts; the
                // directory is kept as it is.
                fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
                // The file opens in append mode and the writer is disposed before
                // CallExcelWithExportData gets the name, so the content is flushed to disk first.
                using (StreamWriter sw = new StreamWriter(fileName, true, encoding))
                {
                    AddDataToExcel(sw);
                }

                CallExcelWithExportData(fileName);
            }
            else
            {
                AddDataToExcel(exportWriterCollector);
            }
        }

        private void AddDataToExcel(StreamWriter exportWriter)
        {
            ExportTableDataToExcel(exportWriter, null, fpSpreadCustomMetrics, false, false);
        }

        public override void InitState(ActionDescription ad)
        {

        }

        /// <summary>
        /// Replaces requestManagerMain with a new request manager built from the embedded XML.
        /// Every display therefore starts from the requests as the resource defines them, before
        /// CorrectCustomMetricsRequests adjusts them.
        /// </summary>
        private void InitRequests()
        {
            requestManagerMain = null;
            requestManagerMain = new KeyStatsCommonRequest();
            requestManagerMain.mainForm = mainForm;

            Assembly assembly = Assembly.GetExecutingAssembly();
            // The name must match the embedded resource's full name exactly; if it is not found,
            // the stream is null and Load fails.
            Stream stream = assembly.GetManifestResourceStream("DorteRo.CustomViewParts.CustomMetrics.RequestCustomMetrics.xml");
            XmlDocument requestManagerDoc = new System.Xml.XmlDocument();
            requestManagerDoc.Load(stream);
            string xml = requestManagerDoc.OuterXml;

            requestManagerMain.AddRequestFromXML(xml);
        }

        /// <summary>
        /// Stores the action, which RefreshByContext and ExportDataToExcel read later, then loads
        /// and shows the data.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            action = ad;            
            DoDisplay();
        }

        /// <summary>
        /// When putToHistory is true, records action and context in history and times the reload as
        /// a statistics step; when false, it only reloads.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance step = null;
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            DoDisplay();

            // step is non-null only when putToHistory was true, and this repeated check relies on
            // that.
            if (putToHistory)
            {
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// Binds the selection to this control before Init and InitView run, and labels the view
        /// "Table".
        /// </summary>
        public override void InitClipboardSelection(BaseControls.ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
        }

        /// <summary>
        /// Draws sheet 0 into the given rectangle at the spread's current zoom, without row
        /// headers, column headers or border. Any exception from setup or drawing is swallowed, so
        /// the caller carries on.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                PrintInfo printInfo = new PrintInfo();
                printInfo.ShowColumnHeaders = false;
                printInfo.ShowRowHeaders = false;
                printInfo.ShowBorder = false;
                printInfo.ZoomFactor = fpSpreadCustomMetrics.ZoomFactor;

                fpSpreadCustomMetrics.SetPrintInfo(printInfo, 0);

                fpSpreadCustomMetrics.OwnerPrintDraw(graphics, place, 0, 1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies an image of panelLeft to the clipboard, taken from its window handle at its
        /// current size.
        /// </summary>
        public override void CopyToClipBoard()
        {
            IntPtr intPtrToDraw = panelLeft.Handle;

            CommonFunctions.CopyToClipboard(intPtrToDraw, panelLeft.Width, panelLeft.Height, true);
        }

        /// <summary>
        /// Only topLeft has an effect: it copies panelLeft the same way as the overload without
        /// flags, and with topLeft false the clipboard is left untouched.
        /// </summary>
        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr intPtrToDraw = IntPtr.Zero;

            if (topLeft)
            {
                intPtrToDraw = panelLeft.Handle;
                CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
            }
        }

        /// <summary>
        /// The order matters: InitRequests creates requestManagerMain, CorrectCustomMetricsRequests
        /// edits it and RequestToWebServer sends it. If the request returns false, the sheet is
        /// neither cleared nor refilled and keeps its previous contents.
        /// </summary>
        public override void DoDisplay()
        {
            InitRequests();
            CorrectCustomMetricsRequests();

                if (requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, context.compareCode, context.compareTicker, "CustomMetrics", null))
                {
                    FillDataByKeys();
                }            
        }

        /// <summary>
        /// Rewrites the request entries keyed B3, B4, E3 and E4 from metric rows. The set passed
        /// true comes from defaultCustomMetricsDoc. The set passed false comes from
        /// customMetricsDoc only for a PeerGroup comparison or when customMetricExists is set. If
        /// no row is found, those requests stay as the resource defined them.
        /// </summary>
        private void CorrectCustomMetricsRequests()
        {
            string[] keysToReplace = { "B3", "B4", "E3", "E4" };

            BaseContextControl bc = mainForm.executeManager.GetContextControl();
            DataRow[] customMetricsFirst = null;           

            // correct first metrics
            GetCustomMetricsInfo(bc, out customMetricsFirst, true);
            if (customMetricsFirst != null && customMetricsFirst.Length > 0)
            { 
                // When several rows match, only the first one is used.
                requestManagerMain.CorrectCustomMetricsRequests(customMetricsFirst[0], context, true, keysToReplace);
            }

            // correct second metrics
            if (context.compareCode == "PeerGroup" || customMetricExists)
            {
                DataRow[] customMetricsSecond = null;
                GetCustomMetricsInfo(bc, out customMetricsSecond, false);
                if (customMetricsSecond != null && customMetricsSecond.Length > 0)
                {
                    requestManagerMain.CorrectCustomMetricsRequests(customMetricsSecond[0], context, false, keysToReplace);
                }
            }
            else
            {
                // Without a peer group or user metric, the second set reuses the default row, so
                // both sets carry the same metrics.
                if (customMetricsFirst != null && customMetricsFirst.Length > 0)
                {
                    requestManagerMain.CorrectCustomMetricsRequests(customMetricsFirst[0], context, false, keysToReplace);
                }
            }
        }

        /// <summary>
        /// Searches the default table or the user table, most specific match first: ticker, then
        /// XIndustry, MIndustry, Sector, and finally the row whose Ticker is 'RestTickers'. For
        /// example, a ticker with no row of its own but a matching MIndustry row gets that row,
        /// even if a Sector row also matches.
        /// </summary>
        private void GetCustomMetricsInfo(BaseContextControl bc, out DataRow[] customMetrics, bool defaultMetric)
        {
            customMetrics = null;

            DataTable treeTable = null;
            if (defaultMetric)
            {
                treeTable = defaultCustomMetricsDoc.Tables["metrics"];
            }
            else
            {
                treeTable = customMetricsDoc.Tables["metrics"];
            }

            // Without a "metrics" table, customMetrics stays null, which the caller checks for. If
            // even the 'RestTickers' row is absent, the result is an empty array.
            if (treeTable != null)
            {
                string pQuery = string.Format("Ticker='{0}'", EscapeFilterValue(context.ticker));
                customMetrics = treeTable.Select(pQuery);
                if (customMetrics.Length == 0)
                {
                    pQuery = string.Format("XIndustry='{0}'", EscapeFilterValue(bc.XIndustry));
                    customMetrics = treeTable.Select(pQuery);
                }

                if (customMetrics.Length == 0)
                {
                    pQuery = string.Format("MIndustry='{0}'", EscapeFilterValue(bc.MIndustry));
                    customMetrics = treeTable.Select(pQuery);
                }

                if (customMetrics.Length == 0)
                {
                    pQuery = string.Format("Sector='{0}'", EscapeFilterValue(bc.Sector));
                    customMetrics = treeTable.Select(pQuery);
                }

                if (customMetrics.Length == 0)
                {
                    customMetrics = treeTable.Select("Ticker='RestTickers'");
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so DataTable.Select reads the value as one string literal: A'B
        /// becomes A''B. A null value becomes an empty string.
        /// </summary>
        private static string EscapeFilterValue(object value)
        {
            string text = Convert.ToString(value);
            return text.Replace("'", "''");
        }

        /// <summary>
        /// Blanks values from row 1 and column 2 onward. Row 0 and columns 0 and 1 keep their
        /// previous content, although FillSpread also writes names and values into columns 0 and 1.
        /// </summary>
        private void ClearSpreads()
        {
            string blankstring = string.Empty;
            int row = 0;
            int col = 0;
            for (row = 1; row < fpSpreadCustomMetrics.Sheets[0].RowCount; row++)
            {
                for (col = 2; col < fpSpreadCustomMetrics.Sheets[0].ColumnCount; col++)
                {
                    fpSpreadCustomMetrics.Sheets[0].Cells[row, col].Value = blankstring;
                }
            }
        }

        /// <summary>
        /// The sheet is filled with layout suspended and in Normal mode, then set to ReadOnly so
        /// the user cannot edit the results. ResumeLayout(true) applies the pending layout at once.
        /// </summary>
        private void FillDataByKeys()
        {
            fpSpreadCustomMetrics.SuspendLayout();
            fpSpreadCustomMetrics.Sheets[0].OperationMode = OperationMode.Normal;
            ClearSpreads();

            // Every response row under the CustomMetrics key is passed on, and each row names its
            // target cell in tkrCell.
            DataRow[] CustomMetrics = requestManagerMain.GetResponseByKey("CustomMetrics", null, null, null, null);
            FillSpread(CustomMetrics, fpSpreadCustomMetrics);
            fpSpreadCustomMetrics.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpreadCustomMetrics.ResumeLayout(true);
        }

        /// <summary>
        /// Reads tkrCell as one letter followed by a row number. The letter's position in A–Z
        /// becomes the column and the number minus one becomes the row, despite the names irow for
        /// the column and icol for the row. So "B3" lands in row 2, column 1.
        /// </summary>
        private void FillSpread(DataRow[] response, FpSpread spread)
        {
            string svalue = null, frm = null, servFrm = null;
            int irow = -1, icol = -1;
            string tkrcell = string.Empty, trns = string.Empty;
            for (int j = 0; j < response.Length; j++)
            {
                tkrcell = (string)response[j]["tkrCell"];
                // Empty references are skipped. D28, D29, G28 and G29 are moved onto A3, A4, D3
                // and D4, and any other reference is used as given.
                switch (tkrcell)
                {
                    case "":
                        continue;
                    case "D28":
                        tkrcell = "A3";
                        break;
                    case "D29":
                        tkrcell = "A4";
                        break;
                    case "G28":
                        tkrcell = "D3";
                        break;
                    case "G29":
                        tkrcell = "D4";
                        break;
                }
                svalue = (string)response[j]["value"];
                servFrm = (string)response[j]["srvFrm"];
                frm = (string)response[j]["frm"];
                trns = (string)response[j]["trnsf"];
                // Empty values, and values containing "ERROR" in any case, become N/A with no
                // format. N/A text is never written: newVal stays null and the cell ends up blank.
                if ((svalue.Length == 0) || (svalue.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1))
                {
                    frm = "";
                    svalue = "N/A";
                }
                else
                {
                    // Without a format of its own, srvFrm picks one: "1" gives whole numbers (12.6
                    // shows 13), "2" gives one decimal (12.66 shows 12.7) and "3" gives none. Any
                    // other srvFrm leaves frm unchanged.
                    if ((frm == "") || (frm == null))
                        switch (servFrm)
                        {
                            case "1":
                                frm = "#0";
                                break;
                            case "2":
                                frm = "#0.0";
                                break;
                            case "3":
                                frm = "";
                                break;
                        }
                    else
                    {
                        // The "Aw" format counts as no format, so the raw text is shown.
                        if (frm == "Aw")
                            frm = "";
                    }
                }
                // For "E4", the digit 4 gives row index 3 and 'E' gives column index 4.
                icol = Convert.ToInt32(tkrcell.Substring(1));
                icol--;//For getting cell referance
                irow = ("ABCDEFGHIJKLMNOPQRSTUVWXYZ").IndexOf(tkrcell[0]);
                string newVal = null;
                // The '%' format specifier multiplies by 100, so the value is divided by 100
                // first: "12.5" with "0.0%" shows "12.5%".
                bool isPercentFormat = (frm.IndexOf('%') == -1 ? false : true);
                if (svalue.IndexOf("N/A") == -1)
                {
                    if (frm.Length > 0)
                    {
                        // Text that ValidateValue rejects is shown as it is, not converted.
                        if (CommonFunctions.ValidateValue(svalue))
                        {
                            if (!isPercentFormat)
                            {
                                newVal = Convert.ToDouble(svalue).ToString(frm);
                            }
                            else
                            {
                                newVal = (Convert.ToDouble(svalue) / 100).ToString(frm);
                            }
                        }
                        else
                        {
                            newVal = svalue;
                        }
                    }
                    else
                    {
                        newVal = svalue;
                    }
                }
                spread.Sheets[0].Cells[icol, irow].Value = newVal;
                // A value placed in B3, B4, E3 or E4 also writes the row's name into the cell to
                // its left: A3, A4, D3 or D4. Those cells are also the targets of D28, D29, G28
                // and G29, so whichever response row comes later wins.
                if (icol == 2 || icol == 3)
                {
                    if (irow == 1 || irow == 4)
                    {
                        string sName = (string)response[j]["name"];

                        spread.Sheets[0].Cells[icol, irow - 1].Value = sName;
                    }
                }
            }
        }

        /// <summary>
        /// Turns a raw value into display text according to transformKey. Date keys reformat a
        /// year-month value, Diff keys subtract svalue from a PriceEPS response value, and any
        /// other key returns svalue unchanged. A case that produces nothing returns an empty string
        /// rather than null.
        /// </summary>
        private string Transform(int row, int col, string svalue, string transformKey)
        {
            DateTime tempDateTime = DateTime.Now;
            DataRow[] responses = null;
            double diff = 0.0;
            string finalValue = null;
            string preProcessedValue = null;
            switch (transformKey)
            {
                case "FYE":
                    if (svalue.Trim().Length > 0)
                    {
                        // The value is expected as yyyyMM digits before a '.'. For example,
                        // "201312.0" becomes "12/01/2013" and then "Dec-2013"; parsing follows the
                        // invariant culture. A value without '.' makes Substring throw.
                        preProcessedValue = svalue.Substring(0, svalue.IndexOf('.'));
                        tempDateTime = Convert.ToDateTime(preProcessedValue.Substring(4, 2) + "/" + "01/" + preProcessedValue.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                        finalValue = tempDateTime.ToString("MMM-yyyy");
                    }
                    break;
                // Parses like FYE but keeps only the year, so "201312.0" gives "2013".
                case "YYYY":
                    if (svalue.Trim().Length > 0)
                    {
                        preProcessedValue = svalue.Substring(0, svalue.IndexOf('.'));
                        tempDateTime = Convert.ToDateTime(preProcessedValue.Substring(4, 2) + "/" + "01/" + preProcessedValue.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                        finalValue = tempDateTime.ToString("yyyy");
                    }
                    break;
                // Parses the whole value as a date in the current culture and pads the year with
                // three leading spaces, for example "   2013".
                case "YYYYONLY":
                    if (svalue.Trim().Length > 0)
                    {
                        tempDateTime = Convert.ToDateTime(svalue);
                        finalValue = "   " + tempDateTime.ToString("yyyy");
                    }
                    break;
                // Each Diff case reads the first PriceEPS row for its column, subtracts svalue
                // from that row's value and formats the result with that row's frm. If either
                // value fails ValidateValue, the result is empty. For example, 10.50 minus 10.00
                // with frm "0.00" gives "0.50".
                case "Diff":
                    responses = requestManagerMain.GetResponseByKey("PriceEPS", "YearV", null, null, "V");
                    string soval1 = (string)responses[0]["value"];
                    if (CommonFunctions.ValidateValue(soval1) && CommonFunctions.ValidateValue(svalue))
                    {                        
                        diff = double.Parse(soval1) - double.Parse(svalue);
                        finalValue = FormatDiff(responses, ref diff);
                    }
                    break;
                case "Diff1":
                    responses = requestManagerMain.GetResponseByKey("PriceEPS", "Year1V", null, null, "V");
                    string soval2 = (string)responses[0]["value"];
                    if (CommonFunctions.ValidateValue(soval2) && CommonFunctions.ValidateValue(svalue))
                    {
                        diff = double.Parse(soval2) - double.Parse(svalue);
                        finalValue = FormatDiff(responses, ref diff);
                    }
                    break;
                case "Diff2":
                    responses = requestManagerMain.GetResponseByKey("PriceEPS", "Year2V", null, null, "V");
                    string soval3 = (string)responses[0]["value"];
                    if (CommonFunctions.ValidateValue(soval3) && CommonFunctions.ValidateValue(svalue))
                    {
                        diff = double.Parse(soval3) - double.Parse(svalue);
                        finalValue = FormatDiff(responses, ref diff);
                    }
                    break;
                case "DiffDay":
                    responses = requestManagerMain.GetResponseByKey("PriceEPS", "ChgIntraDay", null, null, "V");
                    string soval4 = (string)responses[0]["value"];
                    if (CommonFunctions.ValidateValue(soval4) && CommonFunctions.ValidateValue(svalue))
                    {
                        diff = double.Parse(soval4) - double.Parse(svalue);
                        finalValue = FormatDiff(responses, ref diff);
                    }
                    break;
                case "Diff1Week":
                    responses = requestManagerMain.GetResponseByKey("PriceEPS", "Chg1Week", null, null, "V");
                    string soval5 = (string)responses[0]["value"];
                    if (CommonFunctions.ValidateValue(soval5) && CommonFunctions.ValidateValue(svalue))
                    {
                        diff = double.Parse(soval5) - double.Parse(svalue);
                        finalValue = FormatDiff(responses, ref diff);
                    }
                    break;
                case "Diff4Week":
                    responses = requestManagerMain.GetResponseByKey("PriceEPS", "Chg4Week", null, null, "V");
                    string soval6 = (string)responses[0]["value"];
                    if (CommonFunctions.ValidateValue(soval6) && CommonFunctions.ValidateValue(svalue))
                    {
                        diff = double.Parse(soval6) - double.Parse(svalue);
                        finalValue = FormatDiff(responses, ref diff);
                    }
                    break;
                case "DiffQTD":
                    responses = requestManagerMain.GetResponseByKey("PriceEPS", "ChgQTD", null, null, "V");
                    string soval7 = (string)responses[0]["value"];
                    if (CommonFunctions.ValidateValue(soval7) && CommonFunctions.ValidateValue(svalue))
                    {
                        diff = double.Parse(soval7) - double.Parse(svalue);
                        finalValue = FormatDiff(responses, ref diff);
                    }
                    break;
                case "DiffYTD":
                    responses = requestManagerMain.GetResponseByKey("PriceEPS", "ChgYTD", null, null, "V");
                    string soval8 = (string)responses[0]["value"];
                    if (CommonFunctions.ValidateValue(soval8) && CommonFunctions.ValidateValue(svalue))
                    {
                        diff = double.Parse(soval8) - double.Parse(svalue);
                        finalValue = FormatDiff(responses, ref diff);
                    }
                    break;
                default:
                    finalValue = svalue; 
                    break;
            }

            if (finalValue == null)
            {
                finalValue = string.Empty;
            }

            return finalValue;
        }

        /// <summary>
        /// Formats del with the first row's frm, dividing by 100 first for a percent format because
        /// '%' multiplies by 100: 2.5 with "0.0%" gives "2.5%". del is passed by ref, so the
        /// caller's diff is divided as well.
        /// </summary>
        private static string FormatDiff(DataRow[] response, ref double del)
        {
            string finalValue = null;
            string frmT;
            frmT = (string)response[0]["frm"];
            bool isPercentFormat = (frmT.IndexOf('%') == -1 ? false : true);
            // An empty format uses "#.00", so 0.5 becomes ".50".
            if (frmT.Length > 0)
            {
                if (isPercentFormat)
                {
                    del = del / 100;
                    finalValue = del.ToString(frmT);
                }
                else
                {
                    finalValue = del.ToString(frmT);
                }
            }
            else
            {
                finalValue = del.ToString("#.00");
            }

            return finalValue;
        }

        /// <summary>
        /// Fits the spread inside panelLeft. A zoom factor comes from how the panel's client size
        /// differs from startW and startH. The sheet's size is scaled by that factor, capped at the
        /// client size, and the spread is centred.
        /// </summary>
        private void panelLeft_Resize(object sender, EventArgs e)
        {
            int summaryWidth = 0;
            int summaryHeight = 0;

            // Column widths and row heights are summed at zoom 1, then scaled below.
            for (int i = 0; i < fpSpreadCustomMetrics.Sheets[0].ColumnCount; i++)
            {
                summaryWidth += (int)(fpSpreadCustomMetrics.Sheets[0].Columns[i].Width);
            }

            for (int i = 0; i < fpSpreadCustomMetrics.Sheets[0].RowCount; i++)
            {
                summaryHeight += (int)(fpSpreadCustomMetrics.Sheets[0].Rows[i].Height);
            }

            Rectangle rc = fpSpreadCustomMetrics.Bounds;
            Rectangle rcClient = panelLeft.ClientRectangle;
            double zoomFactor = 1.0d;
            double newHeightScale = 0.0d;
            double newWidthScale = 0.0d;

            // Each scale is the relative change from the start size: a client height of 800
            // against a startH of 400 gives 1.0.
            newHeightScale = (rcClient.Height - startH) / startH;
            newWidthScale = (rcClient.Width - startW) / startW;

            // If both sides grew, the zoom grows by the smaller change. If one grew and one
            // shrank, it shrinks by the shrinking side's change. If both shrank, it shrinks by the
            // larger change. With width 1200 against a startW of 400 (2.0) and the height above
            // (1.0), the zoom becomes 2.0. If either scale is exactly 0, no branch applies and the
            // zoom stays 1.0.
            if (newHeightScale > 0 && newWidthScale > 0)
            {
                zoomFactor = zoomFactor + Math.Min(newHeightScale, newWidthScale);
            }
            else if (newHeightScale > 0 && newWidthScale < 0)
            {
                zoomFactor = zoomFactor + newWidthScale;
            }
            else if (newHeightScale < 0 && newWidthScale > 0)
            {
                zoomFactor = zoomFactor + newHeightScale;
            }
            else if (newHeightScale < 0 && newWidthScale < 0)
            {
                zoomFactor = zoomFactor - Math.Max(Math.Abs(newHeightScale), Math.Abs(newWidthScale));
            }

            // The zoom is held between 0.1 and 3.99, but a value of exactly 4.0 passes unchanged.
            if (zoomFactor > 4.0)
            {
                zoomFactor = 3.99;
            }
            else if (zoomFactor < 0.1)
            {
                zoomFactor = 0.1;
            }

            summaryWidth = (int)(summaryWidth * zoomFactor);
            summaryHeight = (int)(summaryHeight * zoomFactor);

            // Each side takes the smaller of the scaled content and the client size: 300 px of
            // columns at zoom 2.0 gives 600, which fits a 1200 px client.
            if (rcClient.Width < summaryWidth)
            {
                rc.Width = rcClient.Width;
            }
            else
            {
                rc.Width = summaryWidth;
            }

            if (rcClient.Height < summaryHeight)
            {
                rc.Height = rcClient.Height;
            }
            else
            {
                rc.Height = summaryHeight;
            }

            fpSpreadCustomMetrics.Bounds = rc;

            // AllowUserZoom is true only around the assignment, so user zoom is off afterwards.
            fpSpreadCustomMetrics.AllowUserZoom = true;
            fpSpreadCustomMetrics.ZoomFactor = (float)zoomFactor;
            fpSpreadCustomMetrics.AllowUserZoom = false;

            // With the 600 px width above in a 1200 px client, Left becomes (1200 - 600) / 2 =
            // 300.
            fpSpreadCustomMetrics.Left = (rcClient.Width - fpSpreadCustomMetrics.Width) / 2;
            fpSpreadCustomMetrics.Top = (rcClient.Height - fpSpreadCustomMetrics.Height) / 2;
        }
    }
}
