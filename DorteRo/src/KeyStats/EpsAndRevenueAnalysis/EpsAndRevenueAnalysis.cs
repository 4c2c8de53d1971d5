/*
 * Shows a one-sheet table of EPS, revenue and share figures for the context ticker, and supports
 * printing, CSV export and clipboard copy of it. InitState and RefreshByContext call InitRequests,
 * which loads an embedded XML request description and fills its placeholders. Date placeholders
 * get quarter-end dates counted back from a start quarter, and estimate-code placeholders get one
 * of two code sets. The result is registered with a fresh KeyStatsCommonRequest. DoDisplay then
 * sends the web requests through that shared requestManager and, if they succeed, passes the rows
 * keyed EpsAndRevenueTable to FillSpread, so InitRequests must have run before Display or
 * DoDisplay.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Reflection;
using System.Xml;
using System.Text;
using System.IO;
using FarPoint.Win.Spread;
using Infragistics.Win;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Runtime.InteropServices;


namespace DorteRo.KeyStats.EpsAndRevenueAnalysis {
	public partial class EpsAndRevenueAnalysis: BaseHolderControl {
		/// <summary>
		/// Blanks the table first, then rebuilds the requests for the given state key; no data is
		/// fetched here.
		/// </summary>
		public override void InitState(ActionDescription ad) {
			string initStateKey = ad.initStateKey;
			ClearSpread();
			InitRequests(initStateKey);


		}
		private void InitRequests(string initStateKey) {
			// These defaults are the newer estimate codes, kept when the last completed quarter is
			// also the last reported one; the else branch below moves every placeholder back one
			// code, so REVEST222OR214 becomes 214 instead of 222.
			REVEST222OR214 = "222"; REVEST230OR222 = "230"; REVEST238OR230 = "238"; REVEST240OR238 = "240";
			EPSEST42OR39 = "42"; EPSEST46OR42 = "46"; EPSEST130OR46 = "130"; EPSEST132OR130 = "132";
			SHAREST201OR200 = "201"; SHAREST202OR201 = "202"; SHAREST203OR202 = "203"; SHAREST691OR203 = "691";
			// A new request manager replaces any earlier one, so requests built for a previous
			// context or state key are dropped rather than accumulated.
			requestManager = null;
			requestManager = new KeyStatsCommonRequest();
			requestManager.mainForm = mainForm;

			BaseContextControl contextControl = mainForm.executeManager.GetContextControl();
			Stream dataDescriptionStream = null;
			Assembly assemblyXMLs;
			assemblyXMLs = Assembly.GetExecutingAssembly();
			// The context flag chooses between two embedded description resources, whose names
			// must match the embedded files exactly.
			if (!contextControl.needUseItem217) {
				dataDescriptionStream = assemblyXMLs.GetManifestResourceStream("DorteRo.KeyStats.EpsAndRevenueAnalysis.DataDescription.xml");
			}
			else {
				dataDescriptionStream = assemblyXMLs.GetManifestResourceStream("DorteRo.KeyStats.EpsAndRevenueAnalysis.DataDescription217.xml");
			}
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(dataDescriptionStream);
			// The XML is edited as plain text so the placeholder tokens can be substituted
			// wherever they appear before the text reaches the request manager.
			StringBuilder xmlContent = new StringBuilder(xmlDocument.OuterXml);

			startDate = DateTime.Now;
			// When the last completed quarter has already been reported, the reported quarter date
			// is used as the anchor unchanged.
			if (contextControl.LastComplitedQuoterEqualToLastReported) {
				startDate = contextControl.LastReportedFiscalQuoterDate;
			}
			else {
				// Otherwise the anchor is one quarter before the last completed one, moved to
				// month end, and the older code set is used, so anchor and codes both step back by
				// one: 09/30/23 becomes 06/30/23.
				startDate = contextControl.LastComplitedFiscalQuoterDate;
				startDate = startDate.AddMonths(-3);
				startDate = new DateTime(startDate.Year, startDate.Month, DateTime.DaysInMonth(startDate.Year, startDate.Month));
				REVEST222OR214 = "214"; REVEST230OR222 = "222"; REVEST238OR230 = "230"; REVEST240OR238 = "238";
				EPSEST42OR39 = "39"; EPSEST46OR42 = "42"; EPSEST130OR46 = "46"; EPSEST132OR130 = "130";
				SHAREST201OR200 = "200"; SHAREST202OR201 = "201"; SHAREST203OR202 = "202"; SHAREST691OR203 = "203";
			}

			// START keeps the anchor's own day, with a two-digit year, while each STARTnq below is
			// the last day of the month n quarters earlier.
			START = startDate.ToString("MM/dd/yy");
			// AddMonths keeps the day number where it can, so the month-end snap is needed: from
			// 06/30/23, AddMonths(-3) gives 03/30/23 and DaysInMonth turns it into 03/31/23.
			START1q = new DateTime(startDate.AddMonths(-3).Year, startDate.AddMonths(-3).Month, DateTime.DaysInMonth(startDate.AddMonths(-3).Year, startDate.AddMonths(-3).Month)).ToString("MM/dd/yy");
			START2q = new DateTime(startDate.AddMonths(-6).Year, startDate.AddMonths(-6).Month, DateTime.DaysInMonth(startDate.AddMonths(-6).Year, startDate.AddMonths(-6).Month)).ToString("MM/dd/yy");
			START3q = new DateTime(startDate.AddMonths(-9).Year, startDate.AddMonths(-9).Month, DateTime.DaysInMonth(startDate.AddMonths(-9).Year, startDate.AddMonths(-9).Month)).ToString("MM/dd/yy");
			START4q = new DateTime(startDate.AddMonths(-12).Year, startDate.AddMonths(-12).Month, DateTime.DaysInMonth(startDate.AddMonths(-12).Year, startDate.AddMonths(-12).Month)).ToString("MM/dd/yy");
			START5q = new DateTime(startDate.AddMonths(-15).Year, startDate.AddMonths(-15).Month, DateTime.DaysInMonth(startDate.AddMonths(-15).Year, startDate.AddMonths(-15).Month)).ToString("MM/dd/yy");
			START6q = new DateTime(startDate.AddMonths(-18).Year, startDate.AddMonths(-18).Month, DateTime.DaysInMonth(startDate.AddMonths(-18).Year, startDate.AddMonths(-18).Month)).ToString("MM/dd/yy");
			START7q = new DateTime(startDate.AddMonths(-21).Year, startDate.AddMonths(-21).Month, DateTime.DaysInMonth(startDate.AddMonths(-21).Year, startDate.AddMonths(-21).Month)).ToString("MM/dd/yy");
			START8q = new DateTime(startDate.AddMonths(-24).Year, startDate.AddMonths(-24).Month, DateTime.DaysInMonth(startDate.AddMonths(-24).Year, startDate.AddMonths(-24).Month)).ToString("MM/dd/yy");
			START9q = new DateTime(startDate.AddMonths(-27).Year, startDate.AddMonths(-27).Month, DateTime.DaysInMonth(startDate.AddMonths(-27).Year, startDate.AddMonths(-27).Month)).ToString("MM/dd/yy");
			START10q = new DateTime(startDate.AddMonths(-30).Year, startDate.AddMonths(-30).Month, DateTime.DaysInMonth(startDate.AddMonths(-30).Year, startDate.AddMonths(-30).Month)).ToString("MM/dd/yy");
			START11q = new DateTime(startDate.AddMonths(-33).Year, startDate.AddMonths(-33).Month, DateTime.DaysInMonth(startDate.AddMonths(-33).Year, startDate.AddMonths(-33).Month)).ToString("MM/dd/yy");
			START12q = new DateTime(startDate.AddMonths(-36).Year, startDate.AddMonths(-36).Month, DateTime.DaysInMonth(startDate.AddMonths(-36).Year, startDate.AddMonths(-36).Month)).ToString("MM/dd/yy");
			START13q = new DateTime(startDate.AddMonths(-39).Year, startDate.AddMonths(-39).Month, DateTime.DaysInMonth(startDate.AddMonths(-39).Year, startDate.AddMonths(-39).Month)).ToString("MM/dd/yy");
			START14q = new DateTime(startDate.AddMonths(-42).Year, startDate.AddMonths(-42).Month, DateTime.DaysInMonth(startDate.AddMonths(-42).Year, startDate.AddMonths(-42).Month)).ToString("MM/dd/yy");
			START15q = new DateTime(startDate.AddMonths(-45).Year, startDate.AddMonths(-45).Month, DateTime.DaysInMonth(startDate.AddMonths(-45).Year, startDate.AddMonths(-45).Month)).ToString("MM/dd/yy");
			START16q = new DateTime(startDate.AddMonths(-48).Year, startDate.AddMonths(-48).Month, DateTime.DaysInMonth(startDate.AddMonths(-48).Year, startDate.AddMonths(-48).Month)).ToString("MM/dd/yy");
			START17q = new DateTime(startDate.AddMonths(-51).Year, startDate.AddMonths(-51).Month, DateTime.DaysInMonth(startDate.AddMonths(-51).Year, startDate.AddMonths(-51).Month)).ToString("MM/dd/yy");
			START18q = new DateTime(startDate.AddMonths(-54).Year, startDate.AddMonths(-54).Month, DateTime.DaysInMonth(startDate.AddMonths(-54).Year, startDate.AddMonths(-54).Month)).ToString("MM/dd/yy");
			START19q = new DateTime(startDate.AddMonths(-57).Year, startDate.AddMonths(-57).Month, DateTime.DaysInMonth(startDate.AddMonths(-57).Year, startDate.AddMonths(-57).Month)).ToString("MM/dd/yy");
			START20q = new DateTime(startDate.AddMonths(-60).Year, startDate.AddMonths(-60).Month, DateTime.DaysInMonth(startDate.AddMonths(-60).Year, startDate.AddMonths(-60).Month)).ToString("MM/dd/yy");
			START21q = new DateTime(startDate.AddMonths(-63).Year, startDate.AddMonths(-63).Month, DateTime.DaysInMonth(startDate.AddMonths(-63).Year, startDate.AddMonths(-63).Month)).ToString("MM/dd/yy");
			START22q = new DateTime(startDate.AddMonths(-66).Year, startDate.AddMonths(-66).Month, DateTime.DaysInMonth(startDate.AddMonths(-66).Year, startDate.AddMonths(-66).Month)).ToString("MM/dd/yy");
			START23q = new DateTime(startDate.AddMonths(-69).Year, startDate.AddMonths(-69).Month, DateTime.DaysInMonth(startDate.AddMonths(-69).Year, startDate.AddMonths(-69).Month)).ToString("MM/dd/yy");
			START24q = new DateTime(startDate.AddMonths(-72).Year, startDate.AddMonths(-72).Month, DateTime.DaysInMonth(startDate.AddMonths(-72).Year, startDate.AddMonths(-72).Month)).ToString("MM/dd/yy");
			START25q = new DateTime(startDate.AddMonths(-75).Year, startDate.AddMonths(-75).Month, DateTime.DaysInMonth(startDate.AddMonths(-75).Year, startDate.AddMonths(-75).Month)).ToString("MM/dd/yy");
			START26q = new DateTime(startDate.AddMonths(-78).Year, startDate.AddMonths(-78).Month, DateTime.DaysInMonth(startDate.AddMonths(-78).Year, startDate.AddMonths(-78).Month)).ToString("MM/dd/yy");
			START27q = new DateTime(startDate.AddMonths(-81).Year, startDate.AddMonths(-81).Month, DateTime.DaysInMonth(startDate.AddMonths(-81).Year, startDate.AddMonths(-81).Month)).ToString("MM/dd/yy");

			// Only quarter offsets 1–27, 40–43, 60–63 and 80–83 are computed; 40, 60 and 80
			// quarters are 10, 15 and 20 years back, so START40q for an anchor of 06/30/23 is
			// 06/30/13.
			START40q = new DateTime(startDate.AddMonths(-120).Year, startDate.AddMonths(-120).Month, DateTime.DaysInMonth(startDate.AddMonths(-120).Year, startDate.AddMonths(-120).Month)).ToString("MM/dd/yy");
			START41q = new DateTime(startDate.AddMonths(-123).Year, startDate.AddMonths(-123).Month, DateTime.DaysInMonth(startDate.AddMonths(-123).Year, startDate.AddMonths(-123).Month)).ToString("MM/dd/yy");
			START42q = new DateTime(startDate.AddMonths(-126).Year, startDate.AddMonths(-126).Month, DateTime.DaysInMonth(startDate.AddMonths(-126).Year, startDate.AddMonths(-126).Month)).ToString("MM/dd/yy");
			START43q = new DateTime(startDate.AddMonths(-129).Year, startDate.AddMonths(-129).Month, DateTime.DaysInMonth(startDate.AddMonths(-129).Year, startDate.AddMonths(-129).Month)).ToString("MM/dd/yy");

			START60q = new DateTime(startDate.AddMonths(-180).Year, startDate.AddMonths(-180).Month, DateTime.DaysInMonth(startDate.AddMonths(-180).Year, startDate.AddMonths(-180).Month)).ToString("MM/dd/yy");
			START61q = new DateTime(startDate.AddMonths(-183).Year, startDate.AddMonths(-183).Month, DateTime.DaysInMonth(startDate.AddMonths(-183).Year, startDate.AddMonths(-183).Month)).ToString("MM/dd/yy");
			START62q = new DateTime(startDate.AddMonths(-186).Year, startDate.AddMonths(-186).Month, DateTime.DaysInMonth(startDate.AddMonths(-186).Year, startDate.AddMonths(-186).Month)).ToString("MM/dd/yy");
			START63q = new DateTime(startDate.AddMonths(-189).Year, startDate.AddMonths(-189).Month, DateTime.DaysInMonth(startDate.AddMonths(-189).Year, startDate.AddMonths(-189).Month)).ToString("MM/dd/yy");

			START80q = new DateTime(startDate.AddMonths(-240).Year, startDate.AddMonths(-240).Month, DateTime.DaysInMonth(startDate.AddMonths(-240).Year, startDate.AddMonths(-240).Month)).ToString("MM/dd/yy");
			START81q = new DateTime(startDate.AddMonths(-243).Year, startDate.AddMonths(-243).Month, DateTime.DaysInMonth(startDate.AddMonths(-243).Year, startDate.AddMonths(-243).Month)).ToString("MM/dd/yy");
			START82q = new DateTime(startDate.AddMonths(-246).Year, startDate.AddMonths(-246).Month, DateTime.DaysInMonth(startDate.AddMonths(-246).Year, startDate.AddMonths(-246).Month)).ToString("MM/dd/yy");
			START83q = new DateTime(startDate.AddMonths(-249).Year, startDate.AddMonths(-249).Month, DateTime.DaysInMonth(startDate.AddMonths(-249).Year, startDate.AddMonths(-249).Month)).ToString("MM/dd/yy");


			// #STARTMIN1q cannot match inside #STARTMIN10q because the character after the 1
			// differs, so the order among these replacements does not matter.
			xmlContent.Replace("#STARTMIN1q", START1q);
			xmlContent.Replace("#STARTMIN2q", START2q);
			xmlContent.Replace("#STARTMIN3q", START3q);
			xmlContent.Replace("#STARTMIN4q", START4q);
			xmlContent.Replace("#STARTMIN5q", START5q);
			xmlContent.Replace("#STARTMIN6q", START6q);
			xmlContent.Replace("#STARTMIN7q", START7q);
			xmlContent.Replace("#STARTMIN8q", START8q);
			xmlContent.Replace("#STARTMIN9q", START9q);
			xmlContent.Replace("#STARTMIN10q", START10q);
			xmlContent.Replace("#STARTMIN11q", START11q);
			xmlContent.Replace("#STARTMIN12q", START12q);
			xmlContent.Replace("#STARTMIN13q", START13q);
			xmlContent.Replace("#STARTMIN14q", START14q);
			xmlContent.Replace("#STARTMIN15q", START15q);
			xmlContent.Replace("#STARTMIN16q", START16q);
			xmlContent.Replace("#STARTMIN17q", START17q);
			xmlContent.Replace("#STARTMIN18q", START18q);
			xmlContent.Replace("#STARTMIN19q", START19q);
			xmlContent.Replace("#STARTMIN20q", START20q);
			xmlContent.Replace("#STARTMIN21q", START21q);
			xmlContent.Replace("#STARTMIN22q", START22q);
			xmlContent.Replace("#STARTMIN23q", START23q);
			xmlContent.Replace("#STARTMIN24q", START24q);
			xmlContent.Replace("#STARTMIN25q", START25q);
			xmlContent.Replace("#STARTMIN26q", START26q);
			xmlContent.Replace("#STARTMIN27q", START27q);

			xmlContent.Replace("#STARTMIN40q", START40q);
			xmlContent.Replace("#STARTMIN41q", START41q);
			xmlContent.Replace("#STARTMIN42q", START42q);
			xmlContent.Replace("#STARTMIN43q", START43q);
			xmlContent.Replace("#STARTMIN60q", START60q);
			xmlContent.Replace("#STARTMIN61q", START61q);
			xmlContent.Replace("#STARTMIN62q", START62q);
			xmlContent.Replace("#STARTMIN63q", START63q);
			xmlContent.Replace("#STARTMIN80q", START80q);
			xmlContent.Replace("#STARTMIN81q", START81q);
			xmlContent.Replace("#STARTMIN82q", START82q);
			xmlContent.Replace("#STARTMIN83q", START83q);

			// #START must be replaced after every #STARTMIN token because it is a prefix of each
			// of them; replacing it first would turn #STARTMIN1q into the anchor date followed by
			// MIN1q.
			xmlContent.Replace("#START", START);
			// The estimate-code tokens are replaced by bare numbers, which cannot form another
			// token, so their order is free.
			xmlContent.Replace("REVEST222OR214", REVEST222OR214);
			xmlContent.Replace("REVEST230OR222", REVEST230OR222);
			xmlContent.Replace("REVEST238OR230", REVEST238OR230);
			xmlContent.Replace("REVEST240OR238", REVEST240OR238);
			xmlContent.Replace("EPSEST42OR39", EPSEST42OR39);
			xmlContent.Replace("EPSEST46OR42", EPSEST46OR42);
			xmlContent.Replace("EPSEST130OR46", EPSEST130OR46);
			xmlContent.Replace("EPSEST132OR130", EPSEST132OR130);
			xmlContent.Replace("SHAREST201OR200", SHAREST201OR200);
			xmlContent.Replace("SHAREST202OR201", SHAREST202OR201);
			xmlContent.Replace("SHAREST203OR202", SHAREST203OR202);
			xmlContent.Replace("SHAREST691OR203", SHAREST691OR203);

			// The fully substituted XML is registered in one call, and DoDisplay's
			// RequestToWebServer call later works from it.
			requestManager.AddRequestFromXML(xmlContent.ToString());

			string secQueryKey = null;

			// A raw time-series request is collected only when FormatLocalRawTSRequest returns a
			// non-empty key for this state key; a null or empty key skips that step.
			secQueryKey = FormatLocalRawTSRequest(initStateKey);
			if (secQueryKey != null && secQueryKey.Length > 0) {
				requestManager.CollectRawTSRequestFromXML(secQueryKey);
			}
		}

		public override void InitClipboardSelection(ClipboardSelection clipboardSelection) {
			// The holder is set before Init; InitView enables only the first view, labelled Table,
			// matching the single top-left area reported by GetCurrentViewLayout.
			clipboardSelection.holder = this;

			clipboardSelection.Init();

			clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
		}

		public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight) {
			// Only the top-left area exists in this view, and the other three are always reported
			// off, so PrintTo and DoCopyToClipBoard act only on their topLeft flag.
			topLeft = true;
			topRight = false;
			bottomLeft = false;
			bottomRight = false;
		}

		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight) {
			// Any exception raised while printing is caught and discarded, so the caller receives
			// no error.
			try {
				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.FormatFlags = StringFormatFlags.LineLimit;

				PrintInfo myPrintInfo = new PrintInfo();

				myPrintInfo.ShowColumnHeaders = false;
				myPrintInfo.ShowRowHeaders = false;
				myPrintInfo.ShowBorder = false;

				// Printing uses 95% of the on-screen zoom, so a zoom of 1.0 prints at 0.95; these
				// settings apply to sheet 0.
				myPrintInfo.ZoomFactor = this.fpSpread1.ZoomFactor * 0.95f;
				fpSpread1.SetPrintInfo(myPrintInfo, 0);

				int sw = 0;
				// When the grid is narrower than the page area, the area is narrowed to the grid
				// width and centred: an 800-wide area and a 600-wide grid give an offset of 100.
				if (this.fpSpread1.Width < place.Width) {
					sw = (place.Width - this.fpSpread1.Width) / 2;
					place.X = place.Left + sw;
					place.Width = this.fpSpread1.Width;
				}

				if (this.fpSpread1.Height < place.Height) {
					sw = 0;
					place.Y = place.Top + sw;
					place.Height += -sw;
				}

				if (topLeft) {//TopLeft
					// The drawing is shifted right by 5 plus 2.5% of the area width, rounded up;
					// for a 600-wide area that is 5 + 15 = 20.
					double remPlace = 5 + place.Width * 0.05 / 2.0;
					place.X += (int)Math.Ceiling(remPlace);
					fpSpread1.OwnerPrintDraw(graphics, place, 0, 1);
				}
			}
			catch (Exception) {
			}
		}
		public override void ExportDataToExcel(StreamWriter exportWriterCollector) {
			try {
				// A null writer means a separate export: the table goes to a new CSV file in the
				// user's Temp folder, named from the state key, ticker, compare code, compare
				// ticker and current tick count, and that file is then opened with
				// CallExcelWithExportData.
				if (exportWriterCollector == null) {
					string fileName = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());
					Encoding fileEncoding = new System.Text.ASCIIEncoding();
					StringBuilder data = new StringBuilder();

					// Spaces that come from the ticker or compare fields are stripped from the
					// file name; the user root directory is kept as it is.
					fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
					// The file is written in ASCII and in append mode, and the using block closes
					// the writer before the file is handed to CallExcelWithExportData, so all data
					// is flushed first.
					using (StreamWriter sw = new StreamWriter(fileName, true, fileEncoding)) {
						CollectDataToExcel(sw);
					}
					CallExcelWithExportData(fileName);
				}
				else {
					// When a caller's writer is supplied, the table is written into it, the caller
					// keeps ownership of the writer, and no file is opened here.
					CollectDataToExcel(exportWriterCollector);
				}
			}
			catch (Exception) {
			}
		}
		private void CollectDataToExcel(StreamWriter exportWriter) {
			// Both export paths pass fpSpread1 to ExportTableDataToExcel with the same arguments,
			// so a file export and a collector export write the same table.
			ExportTableDataToExcel(exportWriter, null, fpSpread1, false, false);
		}

		#region Copy To Clipboard
		/// <summary>
		/// Copy Current View to Clipboard
		/// </summary>
		public override void CopyToClipBoard() {
			// The dialog is built for the current action, set up through InitClipboardSelection
			// and shown modally without a header, and it is disposed after ShowDialog returns.
			ClipBoard clipBoardForm = new ClipBoard(action);
			InitClipboardSelection(clipBoardForm.clipboardSelection);
			clipBoardForm.WithHeader = false;
			clipBoardForm.ShowDialog();
			clipBoardForm.Dispose();
		}

		public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight) {
			if (topLeft) {
				IntPtr windowHandle = this.rightPanel.Handle;

				// Scroll bars are hidden and the grid repainted before the panel is captured, so
				// they do not appear in the copied image; afterwards both bars return to AsNeeded,
				// which leaves the horizontal bar on AsNeeded even though ClearSpread set it to
				// Never.
				this.fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
				this.fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
				this.fpSpread1.Refresh();

				DorteRo.commonManagement.CommonFunctions.CopyToClipboard(windowHandle, rightPanel.Width, rightPanel.Height, true);

				this.fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
				this.fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
				this.fpSpread1.Refresh();
			}
		}
		#endregion

		public override void Display(ActionDescription ad) {
			// The action is stored before DoDisplay because the export and clipboard code read it;
			// requests are not rebuilt here, so InitRequests must already have run.
			action = ad;
			DoDisplay();
		}

		public override void RefreshByContext(bool putToHistory) {
			StepPerformance sp = null;
			// History, the performance title and a timing step are recorded only when putToHistory
			// is true; sp stays null otherwise, and the closing block checks the same flag.
			if (putToHistory) {
				mainForm.executeManager.AddHistory(action, context);
				StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				sp = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}
			// Requests are rebuilt before the display so the dates and codes follow the current
			// context's quarter information.
			InitRequests(action.initStateKey);
			DoDisplay();

			if (putToHistory) {
				sp.FinishStep();
				StatisticsManager.currentAction.FinishAction();
			}
		}

		/// <summary>
		/// Просто отображает страницу
		/// </summary>
		public override void DoDisplay() {
			ClearSpread();
			BringToFront();
			Cursor = Cursors.WaitCursor;
			// correctedTicker starts as NONE and requestedURLInfo as empty; both are passed by
			// value, so their values here never change.
			string correctedTicker = "NONE";
			string requestedURLInfo = String.Empty;
			// The table is filled only if both the mixed request and the time-series request for
			// the ticker succeed; otherwise the grid stays as ClearSpread left it. The same
			// frequency field is passed for all three frequency arguments.
			if (requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, correctedTicker, requestedURLInfo, "GrowthAndMargin", null)) {
				if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", correctedTicker, requestedURLInfo, "GrowthAndMargin", frequency, frequency, frequency)) {
					FillDataByKeys();
				}
			}
			// The cursor is reset whether or not data arrived.
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Заполняет ячейки по ключам
		/// </summary>
		private void FillDataByKeys() {
			correctTopView("tkrFakeCell");
		}

		private void correctTopView(string cellName) {
			DataRow[] rowsInfo;

			// All rows for the EpsAndRevenueTable key are fetched with no filters and handed to
			// FillSpread.
			rowsInfo = requestManager.GetResponseByKey("EpsAndRevenueTable", null, null, null, null);
			FillSpread(rowsInfo);
		}

		private void ClearSpread() {
			// Layout is suspended while many cells change and is resumed once at the end, so the
			// grid is laid out a single time.
			fpSpread1.SuspendLayout();
			fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;

			string nothing = String.Empty;
			// Rows 5–12 hold labels in columns 0 and 1, but only column 0 has its colour reset,
			// and row 13 keeps its labels.
			for (int i = 5; i <= 12; i++) {
				fpSpread1.Sheets[0].Cells[i, 0].Value = nothing;
				fpSpread1.Sheets[0].Cells[i, 1].Value = nothing;
				fpSpread1.Sheets[0].Cells[i, 0].ForeColor = Color.Black;
			}
			// Rows 5–13 are blanked in black from column 2 to the last column.
			for (int i = 5; i <= 13; i++) {
				for (int j = 2; j < fpSpread1.Sheets[0].ColumnCount; j++) {
					fpSpread1.Sheets[0].Cells[i, j].Value = nothing;
					fpSpread1.Sheets[0].Cells[i, j].ForeColor = Color.Black;
				}
			}
			// In rows 14–18, columns 2, 4, 9, 11, 12, 14 and 15 take TableEstimateColor and every
			// other column is set to black, so values written there later appear in the estimate
			// colour.
			for (int i = 14; i <= 18; i++) {
				for (int j = 2; j < fpSpread1.Sheets[0].ColumnCount; j++) {
					fpSpread1.Sheets[0].Cells[i, j].Value = nothing;
					switch (j) {
						case 2:
						case 4:
						case 9:
						case 11:
						case 12:
						case 14:
						case 15:
						fpSpread1.Sheets[0].Cells[i, j].ForeColor = DorteRo.Properties.Settings.Default.TableEstimateColor;
							break;
						default:
							fpSpread1.Sheets[0].Cells[i, j].ForeColor = Color.Black;
							break;
					}
				}
			}
			// The row labels in rows 14–17 take the estimate colour in column 0; in row 18 only
			// column 1 is cleared, further below.
			for (int i = 14; i <= 17; i++) {
				fpSpread1.Sheets[0].Cells[i, 0].Value = nothing;
				fpSpread1.Sheets[0].Cells[i, 1].Value = nothing;
				fpSpread1.Sheets[0].Cells[i, 0].ForeColor = DorteRo.Properties.Settings.Default.TableEstimateColor;
			}
			// Rows 21–26 are cleared only in columns 3 to 11.
			for (int i = 21; i <= 26; i++) {
				for (int j = 3; j <= 11; j++) {
					fpSpread1.Sheets[0].Cells[i, j].Value = nothing;
					fpSpread1.Sheets[0].Cells[i, j].ForeColor = Color.Black;
				}
			}
			fpSpread1.Sheets[0].Cells[18, 1].Value = nothing;
			// These column-11 cells must be set after the loop above, which paints rows 21, 22, 25
			// and 26 of column 11 black; moving these lines earlier would lose the estimate colour
			// there. Row 20 lies outside that loop and is cleared only here.
			fpSpread1.Sheets[0].Cells[20, 11].Value = nothing;
			fpSpread1.Sheets[0].Cells[20, 11].ForeColor = DorteRo.Properties.Settings.Default.TableEstimateColor;
			fpSpread1.Sheets[0].Cells[21, 11].Value = nothing;
			fpSpread1.Sheets[0].Cells[21, 11].ForeColor = DorteRo.Properties.Settings.Default.TableEstimateColor;
			fpSpread1.Sheets[0].Cells[22, 11].Value = nothing;
			fpSpread1.Sheets[0].Cells[22, 11].ForeColor = DorteRo.Properties.Settings.Default.TableEstimateColor;
			fpSpread1.Sheets[0].Cells[25, 11].Value = nothing;
			fpSpread1.Sheets[0].Cells[25, 11].ForeColor = DorteRo.Properties.Settings.Default.TableEstimateColor;
			fpSpread1.Sheets[0].Cells[26, 11].Value = nothing;
			fpSpread1.Sheets[0].Cells[26, 11].ForeColor = DorteRo.Properties.Settings.Default.TableEstimateColor;

			fpSpread1.ResumeLayout(true);

		}
	}
}
