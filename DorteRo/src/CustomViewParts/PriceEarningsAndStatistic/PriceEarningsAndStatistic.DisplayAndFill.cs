/*
 * Builds and shows a grid of price and earnings statistics for the current ticker, and handles its
 * colouring, printing, clipboard copy, CSV export and resizing. DoDisplay runs the main path:
 * InitRequests sets the quarter, month and year start dates and loads an XML request template with
 * a date patched in, the request is sent, and FillDataByKeys writes the response rows into the
 * sheet through FillSpread and Transform. Display and RefreshByContext both end in DoDisplay, so
 * requestManagerMain is rebuilt on each display and is shared by the fill, transform and diff code
 * that runs after it.
 */
namespace DorteRo.CustomViewParts.PriceEarningsAndStatistic
{
   using FarPoint.Win.Spread;
   using System;
   using System.Data;
   using System.Drawing;
   using System.IO;
   using System.Reflection;
   using System.Text;
   using System.Windows.Forms;
   using System.Xml;
   using DorteRo.BaseControls;
   using DorteRo.commonManagement;
   using DorteRo.Constants;
   using DorteRo.KeyStats.KeyStatsCommon;

   public partial class PriceEarningsAndStatistic : BaseHolderControl
   {
      /// <summary>
      /// Uses the report palette instead of the screen palette when the control is part of a
      /// report, then walks every cell of the first sheet. Row 0, columns 0, 6 and 12, and the
      /// single cell at row 9, column 3 get the label colour, and all other cells get the body
      /// colour.
      /// </summary>
      public override void SetThemesAndColorPalette()
      {
         Color commonBackColor = CommonFunctions.commonPalete.backColor;
         Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
         Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
         if (this.whoI == BaseHolderControl.whoIam.partOfReport)
         {
            commonBackColor = CommonFunctions.commonReportPalete.backColor;
            spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
            spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
         }
         int row = 0;
         int column = 0;
         this.fpSpreadPriceEPS.Sheets[0].GrayAreaBackColor = commonBackColor;
         for (row = 0; row < this.fpSpreadPriceEPS.Sheets[0].RowCount; row++)
         {
            column = 0;
            while (column < this.fpSpreadPriceEPS.Sheets[0].ColumnCount)
            {
               if (row == 0 || column == 0 || column == 6 || column == 12
                || (row == 9 && column == 3))
               {
                  this.fpSpreadPriceEPS.Sheets[0].Cells[row, column].ForeColor = spreadLabelsColor;
               }
               else
               {
                  this.fpSpreadPriceEPS.Sheets[0].Cells[row, column].ForeColor = spreadBodyForeColor;
               }
               this.fpSpreadPriceEPS.Sheets[0].Cells[row, column].BackColor = commonBackColor;
               column++;
            }
         }
         this.panelLeft.BackColor = commonBackColor;
      }

      /// <summary>
      /// With a null writer, writes the sheet to a new CSV file in the Temp folder under the user
      /// root and then opens it. The file name has a tick-count suffix, so each export gets its own
      /// file. With a writer supplied, the sheet is appended to that shared collector and nothing
      /// is opened.
      /// </summary>
      public override void ExportDataToExcel(StreamWriter exportWriterCollector)
      {
         if (exportWriterCollector == null)
         {
            //create a report file
            string path = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                         ConstantsHolder.userRootDir,
                         this.action.initStateKey,
                         this.context.ticker,
                         this.context.compareCode,
                         this.context.compareTicker,
                         DateTime.Now.Ticks.ToString());
            System.Text.Encoding enc = new System.Text.ASCIIEncoding();
            StringBuilder sb = new StringBuilder();
            // Spaces are removed from the part of the path after the root directory.
            path = ConstantsHolder.userRootDir + path.Substring(ConstantsHolder.userRootDir.Length).Replace(" ", "");
            // The writer is closed by the using block before CallExcelWithExportData runs, so the
            // file is flushed and released before it is opened.
            using (StreamWriter sw = new StreamWriter(path, true, enc))
            {
               this.AddDataToExcel(sw);
            }
            this.CallExcelWithExportData(path);
         }
         else
         {
            this.AddDataToExcel(exportWriterCollector);
         }
      }

      private void AddDataToExcel(StreamWriter exportWriter)
      {
         // Writes the single spread fpSpreadPriceEPS through the base class table exporter, with
         // no second table and both flags off.
         this.ExportTableDataToExcel(exportWriter, null, this.fpSpreadPriceEPS, false, false);
      }

      public override void InitState(ActionDescription ad)
      {
      }

      /// <summary>
      /// Sets the start dates for month-to-date, quarter-to-date and year-to-date. For a day in
      /// May, minTimeMTD is May 1, minTimeQTD is April 1, and minTimeYTD is January 1, all in the
      /// current year.
      /// </summary>
      private void SetStandardTimeToDay()
      {
         DateTime today = DateTime.Today;
         this.minTimeMTD = new DateTime(today.Year, today.Month, 1);
         this.minTimeQTD = DateTime.Today;
         int month = today.Month;
         if ((month >= 1) && (month <= 3))
         {
            this.minTimeQTD = new DateTime(today.Year, 1, 1);
         }
         else if ((month >= 4) && (month <= 6))
         {
            this.minTimeQTD = new DateTime(today.Year, 4, 1);
         }
         else if ((month >= 7) && (month <= 9))
         {
            this.minTimeQTD = new DateTime(today.Year, 7, 1);
         }
         else if ((month >= 10) && (month <= 12))
         {
            this.minTimeQTD = new DateTime(today.Year, 10, 1);
         }
         this.minTimeYTD = new DateTime(today.Year, 1, 1);
      }

      /// <summary>
      /// Builds a new request manager for the current ticker from an embedded XML template and
      /// replaces the LASTCOMPLITED token in it with the last day of the most recent finished
      /// quarter. SetStandardTimeToDay must run first, because minTimeQTD is read further down.
      /// </summary>
      private void InitRequests()
      {
         this.SetStandardTimeToDay();
         this.requestManagerMain = null;
         this.requestManagerMain = new KeyStatsCommonRequest();
         this.requestManagerMain.mainForm = this.mainForm;
         string compositeStandardTickerByCustomTicker = CommonFunctions.GetCompositeStandardTickerByCustomTicker(this.context.ticker);
         Assembly executingAssembly = Assembly.GetExecutingAssembly();
         Stream manifestResourceStream = null;
         // The plain template is used only when no composite standard ticker is found and the
         // ticker does not contain "sp5m" in any letter case. Otherwise the composite template is
         // loaded.
         if ((compositeStandardTickerByCustomTicker.Length == 0) && (context.ticker.ToLower().IndexOf("sp5m") == -1))
         {
            manifestResourceStream = executingAssembly.GetManifestResourceStream("DorteRo.CustomViewParts.PriceEarningsAndStatistic.PriceEarningsAndStatistic.xml");
         }
         else
         {
            manifestResourceStream = executingAssembly.GetManifestResourceStream("DorteRo.CustomViewParts.PriceEarningsAndStatistic.PriceEarningsAndStatisticComposite.xml");
         }
         XmlDocument document = new XmlDocument();
         document.Load(manifestResourceStream);
         DateTime now = DateTime.Now;
         DateTime yearConst = new DateTime(now.Year, 12, 31);
         int nSub = -3;
         // Steps back from December 31 of this year in three-month steps until the date is earlier
         // than now. On 10 May the loop tries Sep 30 and Jun 30, stops at Mar 31, and that becomes
         // the quarter end.
         while (DateTime.Compare(yearConst.AddMonths(nSub), DateTime.Now) >= 0)
         {
            nSub -= 3;
         }
         DateTime lastDayStarter = yearConst.AddMonths(nSub);
         // Forces the date to the last day of its month. AddMonths keeps the day number when it
         // can, so a later step from Jun 30 would give Mar 30 without this.
         lastDayStarter = new DateTime(lastDayStarter.Year, lastDayStarter.Month, DateTime.DaysInMonth(lastDayStarter.Year, lastDayStarter.Month));
         DateTime today = DateTime.Today;
         // On the first day of a quarter, the quarter just ended is treated as not yet finished,
         // so the date moves one more quarter back. For example, on April 1 it moves from Mar 31
         // to the previous Dec 31. It is then moved off a weekend.
         if (DateTime.Compare(today, this.minTimeQTD) == 0)
         {
            lastDayStarter = lastDayStarter.AddMonths(-3);
            lastDayStarter = new DateTime(lastDayStarter.Year, lastDayStarter.Month, DateTime.DaysInMonth(lastDayStarter.Year, lastDayStarter.Month));

            lastDayStarter = PriceEarningsAndStatistic.MoveToLastWorkMonthDay(lastDayStarter);
         }
         // The date is written as MM/dd/yy with a two-digit year. The replace works on the whole
         // serialized XML, so every occurrence of the token is changed.
         string timeStempIntra = lastDayStarter.ToString("MM/dd/yy");
         string xml = document.OuterXml.Replace("LASTCOMPLITED", timeStempIntra);
         this.requestManagerMain.AddRequestFromXML(xml);
      }

      /// <summary>
      /// Moves a weekend date back to the Friday before it. Sunday goes back two days and Saturday
      /// one day, and weekdays are returned unchanged.
      /// </summary>
      private static DateTime MoveToLastWorkMonthDay(DateTime minTime)
      {
         if (minTime.DayOfWeek == DayOfWeek.Sunday)
         {
            minTime = minTime.AddDays(-2);
         }
         else if (minTime.DayOfWeek == DayOfWeek.Saturday)
         {
            minTime = minTime.AddDays(-1);
         }
         return minTime;
      }

      public override void Display(ActionDescription ad)
      {
         // The action is stored before drawing because the export file name, the history entry and
         // the performance title all read this.action later.
         this.action = ad;
         this.DoDisplay();
      }

      public override void RefreshByContext(bool putToHistory)
      {
         StepPerformance current = null;
         // The history entry and the performance step are recorded only when putToHistory is true.
         // current stays null otherwise, and the same flag guards FinishStep below.
         if (putToHistory)
         {
            this.mainForm.executeManager.AddHistory(this.action, this.context);
            StatisticsManager.SetActionPrformance(this.mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(this.action));
            current = StatisticsManager.currentAction.AddStep("Refresh By Context");
         }
         this.DoDisplay();
         if (putToHistory)
         {
            current.FinishStep();
            StatisticsManager.currentAction.FinishAction();
         }

      }

      public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
      {
         clipboardSelection.holder = this;
         clipboardSelection.Init();
         // The holder is assigned before Init, and the view is then set up as a table.
         clipboardSelection.InitView(true, false, false, false, "Table", ClipboardSelection.VIEW_TABLE, ClipboardSelection.VIEW_GRAPHIC, ClipboardSelection.VIEW_GRAPHIC);
      }

      /// <summary>
      /// Prints the spread at 95% of its screen zoom into the given rectangle. For example, with a
      /// 1000-wide place and an 800-wide spread, X moves right by 100 and the width becomes 800.
      /// Then shift = 5 + 800 × 0.05 / 2 = 25 moves X a further 25. Any exception while printing is
      /// caught and ignored, so nothing is drawn in that case.
      /// </summary>
      public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
      {
         try
         {
            PrintInfo info = new PrintInfo();
            info.ShowColumnHeaders = false;
            info.ShowRowHeaders = false;
            info.ShowBorder = false;
            info.ZoomFactor = this.fpSpreadPriceEPS.ZoomFactor * 0.95f;
            this.fpSpreadPriceEPS.SetPrintInfo(info, 0);
            // The rectangle is shrunk to the spread size and centred only on an axis where the
            // spread is smaller. A larger spread keeps the full place on that axis.
            if (this.fpSpreadPriceEPS.Width < place.Width)
            {
               place.X += (place.Width - this.fpSpreadPriceEPS.Width) / 2;
               place.Width = this.fpSpreadPriceEPS.Width;
            }
            if (this.fpSpreadPriceEPS.Height < place.Height)
            {
               place.Y += (place.Height - this.fpSpreadPriceEPS.Height) / 2;
               place.Height = this.fpSpreadPriceEPS.Height;
            }
            double shift = 5 + ((place.Width * 0.05) / 2);
            place.X += (int)Math.Ceiling(shift);
            this.fpSpreadPriceEPS.OwnerPrintDraw(graphics, place, 0, 1);
         }
         catch (Exception)
         {
         }
      }

      public override void CopyToClipBoard()
      {

         // Passes the left panel's window handle and its current size to the shared clipboard
         // helper.
         IntPtr handle = this.panelLeft.Handle;
         CommonFunctions.CopyToClipboard(
                                         handle,
                                         this.panelLeft.Width,
                                         this.panelLeft.Height,
                                         true);
      }

      /// <summary>
      /// Only the topLeft flag has an effect. The other three corners are ignored, and with topLeft
      /// false nothing is copied.
      /// </summary>
      public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
      {
         IntPtr handle = new IntPtr();
         if (topLeft)
         {
            handle = this.panelLeft.Handle;
            CommonFunctions.CopyToClipboard(this.panelLeft.Handle, this.panelLeft.Width, this.panelLeft.Height, true);
         }
      }

      public override void DoDisplay()
      {
         // Composite status is taken from the composite-name lookup. InitRequests chooses its
         // template through a separate lookup and the ticker text.
         this.itIsComposite = CommonFunctions.GetCompositeNameByTicker(this.context.ticker) != string.Empty;
         this.InitRequests();
         // The grid is filled only when the web request reports success. On failure the sheet
         // keeps whatever it showed before.
         if (this.requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, this.context.ticker, "NONE", string.Empty, "PriceEarningsAndStatistic", null))
         {
            this.FillDataByKeys();
         }
      }

      private void ClearSpreads()
      {
      }

      /// <summary>
      /// Fills the sheet from the "PriceEPS" response. Cell edits are made with the sheet in Normal
      /// mode, and the sheet is set back to ReadOnly at the end with layout suspended in between.
      /// When the last reported and last completed fiscal year dates differ, the "PriceEPS_NOT_REP"
      /// rows are written over the first set.
      /// </summary>
      private void FillDataByKeys()
      {
          BaseContextControl cc = this.mainForm.executeManager.GetContextControl();
          DateTime pLastReportedFiscalYearDate = cc.LastReportedFiscalYearDate;
          DateTime pLastComplitedFiscalYearDate = cc.LastComplitedFiscalYearDate;
          bool pReportedIsDifferentWithComlited = DateTime.Compare(pLastReportedFiscalYearDate, pLastComplitedFiscalYearDate) != 0;

         this.fpSpreadPriceEPS.SuspendLayout();
         this.fpSpreadPriceEPS.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;

         DataRow[] rows = this.requestManagerMain.GetResponseByKey("PriceEPS", null, null, null, null);
         this.FillSpread(rows, this.fpSpreadPriceEPS);
         if (pReportedIsDifferentWithComlited == true)
         {
            rows = this.requestManagerMain.GetResponseByKey("PriceEPS_NOT_REP", null, null, null, null);
            this.FillSpread(rows, this.fpSpreadPriceEPS);
            // After the second fill, the cells I4, I5, I7 and I8 (column 8 is I) are blanked.
            this.fpSpreadPriceEPS.Sheets[0].Cells[3, 8].Value = "";
            this.fpSpreadPriceEPS.Sheets[0].Cells[4, 8].Value = "";
            this.fpSpreadPriceEPS.Sheets[0].Cells[6, 8].Value = "";
            this.fpSpreadPriceEPS.Sheets[0].Cells[7, 8].Value = "";
         }

         // For composites, the intraday row label and three of its cells are cleared, and the
         // label cell at row 9, column 6 is shortened to "PE". Otherwise both labels are given
         // their intraday text.
         if (this.itIsComposite)
         {
            this.fpSpreadPriceEPS.Sheets[0].Cells[1, 0].Value = "";
            this.fpSpreadPriceEPS.Sheets[0].Cells[1, 2].Value = "";
            this.fpSpreadPriceEPS.Sheets[0].Cells[1, 3].Value = "";
            this.fpSpreadPriceEPS.Sheets[0].Cells[1, 4].Value = "";
            this.fpSpreadPriceEPS.Sheets[0].Cells[9, 6].Value = "   PE";
         }
         else
         {
            this.fpSpreadPriceEPS.Sheets[0].Cells[1, 0].Value = "   Intraday";
            this.fpSpreadPriceEPS.Sheets[0].Cells[9, 6].Value = "   PE Intraday";
         }

         this.fpSpreadPriceEPS.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
         this.fpSpreadPriceEPS.ResumeLayout(true);
      }


      /// <summary>
      /// Writes each response row into the cell named by its tkrCell reference, such as "C5", and
      /// skips rows whose reference is empty. The value goes through the transform if trnsf is set.
      /// Otherwise it is formatted with frm, or with a format picked from srvFrm when frm is null
      /// or empty. If neither applies, the raw text is used.
      /// </summary>
      private void FillSpread(DataRow[] response, FpSpread spread)
      {
         string format = null;
         string value = null;
         string format_srv = null;
         int column = -1;
         int row = -1;
         string cell = string.Empty;
         string transform = string.Empty;
         for (int record = 0; record < response.Length; record++)
         {
            cell = (string)response[record]["tkrCell"];
            if (cell != "")
            {
               value = (string)response[record]["value"];
               format_srv = (string)response[record]["srvFrm"];
               format = (string)response[record]["frm"];
               transform = (string)response[record]["trnsf"];

               // An empty value or one containing "ERROR" in any case becomes "N/A". Any value
               // containing "N/A" leaves cellValue null further down, so that cell is cleared.
               if ((value.Length == 0) || (value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1))
               {
                  format = "";
                  value = "N/A";
               }
               else
               {
                  switch (format)
                  {
                     case "":
                     case null:
                        // The srvFrm codes give these formats: "1" means whole numbers, "2" means
                        // one decimal place, and "3" means no numeric formatting.
                        switch (format_srv)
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
                        break;

                     default:
                        // The frm code "Aw" is treated as no format.
                        if (format == "Aw")
                        {
                           format = "";
                        }
                        break;
                  }
               }
               // A reference is one letter followed by a 1-based row number. For example, "C5"
               // gives row 4 and column 2. Only columns A to Z can be addressed.
               row = System.Convert.ToInt32(cell.Substring(1)) - 1;
               column = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(cell[0]);

               // A format containing '%' multiplies by 100 when displayed, so the value is divided
               // by 100 first. A value of 12.5 with the format "0.0%" gives 0.125, shown as
               // "12.5%".
               bool percent = (format.IndexOf('%') == -1) ? false : true;
               string cellValue = null;
               if (value.IndexOf("N/A") == -1)
               {
                  // A transform takes priority over the format. When CommonFunctions.ValidateValue
                  // rejects the value, the raw text is shown.
                  if (transform != string.Empty)
                  {
                     cellValue = Transform(row, column, value, transform);
                  }
                  else if (format.Length != 0)
                  {
                     if (CommonFunctions.ValidateValue(value))
                     {
                        if (!percent)
                        {
                           cellValue = System.Convert.ToDouble(value).ToString(format);
                        }
                        else
                        {
                           cellValue = (System.Convert.ToDouble(value) / 100.0).ToString(format);
                        }
                     }
                     else
                     {
                        cellValue = value;
                     }
                  }
                  else
                  {
                     cellValue = value;
                  }
               }
               spread.Sheets[0].Cells[row, column].Value = cellValue;
            }
         }
      }

      /// <summary>
      /// Converts one raw value according to its transform key. "FYE" and "YYYY" read the text
      /// before the first '.' as yyyyMM, so "200906.00" gives "Jun-2009" or "2009". "YYYYONLY"
      /// parses a full date and shows the year with three leading spaces. The Diff keys subtract
      /// the value from another row of the same "PriceEPS" response. Unknown keys return the value
      /// unchanged.
      /// </summary>
      private string Transform(int row, int col, string svalue, string transformKey)
      {
         DateTime iDate = DateTime.Now;
         DataRow[] rows = null;
         double delta = 0;
         string result = null;
         string dateString = null;

         switch (transformKey)
         {
            case "FYE":
               // Blank input leaves result null, and it is turned into an empty string at the end.
               if (svalue.Trim().Length == 0)
               {
                  break;
               }
               dateString = svalue.Substring(0, svalue.IndexOf('.'));
               iDate = System.Convert.ToDateTime(dateString.Substring(4, 2) + "/01/" + dateString.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
               result = iDate.ToString("MMM-yyyy");
               break;
            case "YYYY":
               if (svalue.Trim().Length == 0)
               {
                  break;
               }
               dateString = svalue.Substring(0, svalue.IndexOf('.'));
               iDate = System.Convert.ToDateTime(dateString.Substring(4, 2) + "/01/" + dateString.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
               result = iDate.ToString("yyyy");
               break;
            case "YYYYONLY":
               if (svalue.Trim().Length == 0)
               {
                  break;
               }
               iDate = System.Convert.ToDateTime(svalue);
               result = "   " + iDate.ToString("yyyy");
               break;

            case "Diff":
               // Each Diff case reads the first row matching its reference key with "V" as the
               // last filter. It subtracts svalue from that row's value and formats the result
               // with the reference row's frm. For example, 15.2 − 12.0 gives 3.2, which "0.0%"
               // shows as "3.2%".
               rows = this.requestManagerMain.GetResponseByKey("PriceEPS", "YearV", null, null, "V");
               string year = (string)rows[0]["value"];
               // When either number fails validation, result stays null and the cell is left
               // empty.
               if (
                   CommonFunctions.ValidateValue(year) &&
                   CommonFunctions.ValidateValue(svalue)
                   )
               {
                  delta = System.Double.Parse(year) - System.Double.Parse(svalue);
                  result = PriceEarningsAndStatistic.FormatDiff(rows, ref delta);
               }
               break;

            case "Diff1":
               rows = this.requestManagerMain.GetResponseByKey("PriceEPS", "Year1V", null, null, "V");
               string year1 = (string)rows[0]["value"];
               if (
                   CommonFunctions.ValidateValue(year1) &&
                   CommonFunctions.ValidateValue(svalue)
                   )
               {
                  delta = System.Double.Parse(year1) - System.Double.Parse(svalue);
                  result = PriceEarningsAndStatistic.FormatDiff(rows, ref delta);
               }
               break;

            case "Diff2":
               rows = this.requestManagerMain.GetResponseByKey("PriceEPS", "Year2V", null, null, "V");
               string year2 = (string)rows[0]["value"];
               if (
                   CommonFunctions.ValidateValue(year2) &&
                   CommonFunctions.ValidateValue(svalue)
                   )
               {
                  delta = System.Double.Parse(year2) - System.Double.Parse(svalue);
                  result = PriceEarningsAndStatistic.FormatDiff(rows, ref delta);
               }
               break;

            case "DiffDay":
               rows = this.requestManagerMain.GetResponseByKey("PriceEPS", "ChgIntraDay", null, null, "V");
               string chgIntraDay = (string)rows[0]["value"];
               if (
                   CommonFunctions.ValidateValue(chgIntraDay) &&
                   CommonFunctions.ValidateValue(svalue)
                   )
               {
                  delta = System.Double.Parse(chgIntraDay) - System.Double.Parse(svalue);
                  result = PriceEarningsAndStatistic.FormatDiff(rows, ref delta);
               }
               break;

            case "Diff1Week":
               rows = this.requestManagerMain.GetResponseByKey("PriceEPS", "Chg1Week", null, null, "V");
               string chg1Week = (string)rows[0]["value"];
               if (
                   CommonFunctions.ValidateValue(chg1Week) &&
                   CommonFunctions.ValidateValue(svalue)
                   )
               {
                  delta = System.Double.Parse(chg1Week) - System.Double.Parse(svalue);
                  result = PriceEarningsAndStatistic.FormatDiff(rows, ref delta);
               }
               break;

            case "Diff4Week":
               rows = this.requestManagerMain.GetResponseByKey("PriceEPS", "Chg4Week", null, null, "V");
               string chg4Week = (string)rows[0]["value"];
               if (
                   CommonFunctions.ValidateValue(chg4Week) &&
                   CommonFunctions.ValidateValue(svalue)
                   )
               {
                  delta = System.Double.Parse(chg4Week) - System.Double.Parse(svalue);
                  result = PriceEarningsAndStatistic.FormatDiff(rows, ref delta);
               }
               break;

            case "DiffQTD":
               rows = this.requestManagerMain.GetResponseByKey("PriceEPS", "ChgQTD", null, null, "V");
               string chgQTD = (string)rows[0]["value"];
               if (
                   CommonFunctions.ValidateValue(chgQTD) &&
                   CommonFunctions.ValidateValue(svalue)
                   )
               {
                  delta = System.Double.Parse(chgQTD) - System.Double.Parse(svalue);
                  result = PriceEarningsAndStatistic.FormatDiff(rows, ref delta);
               }
               break;

            case "DiffYTD":
               rows = this.requestManagerMain.GetResponseByKey("PriceEPS", "ChgYTD", null, null, "V");
               string chgYTD = (string)rows[0]["value"];
               if (
                   CommonFunctions.ValidateValue(chgYTD) &&
                   CommonFunctions.ValidateValue(svalue)
                   )
               {
                  delta = System.Double.Parse(chgYTD) - System.Double.Parse(svalue);
                  result = PriceEarningsAndStatistic.FormatDiff(rows, ref delta);
               }
               break;

            default:
               result = svalue;
               break;
         }
         // Null is replaced so callers always get a string, for example after blank input or a
         // failed validation.
         if (result == null)
         {
            result = string.Empty;
         }
         return result;
      }

      /// <summary>
      /// Formats a difference with the first response row's frm. A percent format divides del by
      /// 100 first, and the change is visible to the caller through ref. An empty format uses
      /// "#.00", which drops a leading zero, so 0.5 becomes ".50".
      /// </summary>
      private static string FormatDiff(DataRow[] response, ref double del)
      {
         string sValue = null;
         string format = null;

         format = (string)response[0]["frm"];
         bool percent = (format.IndexOf('%') == -1) ? false : true;

         if (format.Length != 0)
         {
            if (percent)
            {
               del = del / 100.00;
               sValue = del.ToString(format);
            }
            else
            {
               sValue = del.ToString(format);
            }
         }
         else
         {
            sValue = del.ToString("#.00");
         }

         return sValue;
      }

      /// <summary>
      /// Zooms the spread so that its 957 × 240 base size fits the panel, then centres it. The zoom
      /// grows by the smaller spare ratio when both sides have room, shrinks by the larger
      /// shortfall when both are short, and follows the short side in mixed cases. For example, a
      /// 1435 × 480 panel gives zoomH = 1 and zoomW ≈ 0.4995, so the zoom is about 1.5 and the
      /// spread becomes 1435 × 359.
      /// </summary>
      private void panelLeft_Resize(object sender, EventArgs e)
      {
         this.panelLeft.AutoScroll = false;
         int spreadWidth = 957;
         int spreadHeight = 240;

         Rectangle ctrlRect = this.fpSpreadPriceEPS.Bounds;
         Rectangle containerRect = this.panelLeft.ClientRectangle;
         double zoomFactor = 1.0;

         double zoomH = ((double)containerRect.Height - spreadHeight) / spreadHeight;
         double zoomW = ((double)containerRect.Width - spreadWidth) / spreadWidth;
         // If either ratio is exactly zero, no branch matches and the zoom stays at 1.0.
         if (zoomH > 0 && zoomW > 0)
         {
            zoomFactor += Math.Min(zoomH, zoomW);
         }
         else if (zoomH > 0 && zoomW < 0)
         {
            zoomFactor += zoomW;
         }
         else if (zoomH < 0 && zoomW > 0)
         {
            zoomFactor += zoomH;
         }
         else if (zoomH < 0 && zoomW < 0)
         {
            zoomFactor -= Math.Max(Math.Abs(zoomH), Math.Abs(zoomW));
         }

         // The zoom is kept between 0.1 and 3.99.
         if (zoomFactor > 4)
         {
            zoomFactor = 3.99;
         }
         else if (zoomFactor < 0.1)
         {
            zoomFactor = 0.1;
         }
         spreadWidth = (int)(spreadWidth * zoomFactor);
         spreadHeight = (int)(spreadHeight * zoomFactor);
         // The control bounds never exceed the panel's client area. The spread's own zoom then
         // decides how much content is visible inside.
         if (containerRect.Width < spreadWidth)
         {
            ctrlRect.Width = containerRect.Width;
         }
         else
         {
            ctrlRect.Width = spreadWidth;
         }
         if (containerRect.Height < spreadHeight)
         {
            ctrlRect.Height = containerRect.Height;
         }
         else
         {
            ctrlRect.Height = spreadHeight;
         }

         this.fpSpreadPriceEPS.Bounds = ctrlRect;
         // User zoom is turned on only while ZoomFactor is set and is switched off again, so the
         // user cannot change the zoom in the grid.
         this.fpSpreadPriceEPS.AllowUserZoom = true;
         this.fpSpreadPriceEPS.ZoomFactor = (float)zoomFactor;
         this.fpSpreadPriceEPS.AllowUserZoom = false;

         // Centres the spread in the panel. A negative offset cannot occur because the bounds were
         // capped above.
         this.fpSpreadPriceEPS.Left = (containerRect.Width - this.fpSpreadPriceEPS.Width) / 2;
         this.fpSpreadPriceEPS.Top = (containerRect.Height - this.fpSpreadPriceEPS.Height) / 2;
      }
   }
}
