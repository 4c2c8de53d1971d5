/*
 * Loads EPS, revenue, share-count and estimate series for the context ticker and shows them in
 * four FarPoint spreads laid over a framing spread, fpSpread1: two hold values and two hold growth
 * over four periods. InitState and RefreshByContext rebuild the requests through InitRequests,
 * which fills an embedded XML template with a start date and share item tokens. DoDisplay then
 * sends the requests, and only if both web calls succeed do FillDataByKeys and correctTopView
 * fill, trim and scroll the spreads. The displayAsSize flag chooses between EPS multiplied by
 * share count and revenue divided by share count, and it is the only state written out for macros.
 * Printing, Excel export and clipboard copy read the filled spreads and hide rows, columns or
 * controls while they work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using FarPoint.Win.Spread;
using System.Xml;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Reflection;
using System.Resources;
using DorteRo.PriceActions;

namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
	public partial class EpsAndRevenueAnalysisTwo : BaseHolderControl
	{

		#region Public Methods

		/// <summary>
		/// init state of Control
		/// </summary>
		/// <param name="ad"></param>
		public override void InitState(ActionDescription ad)
		{
			string initStateKey = ad.initStateKey;
			// Spreads and header cells are emptied before the requests are rebuilt, so values from
			// the earlier state are not left on screen.
			ClearSpreads();

			InitRequests(initStateKey);
		}

		#region global method

		/// <summary>
		/// Builds a fresh request set: it picks a start date and four share item tokens from the
		/// fiscal quarter state, substitutes them into the embedded estimate template, and then
		/// adds the revenue/shares time-series description and a locally prepared EPS time-series
		/// request.
		/// </summary>
		private void InitRequests(string initStateKey)
		{
			// These token values apply when the last completed quarter is also the last reported
			// one; the else branch below shifts each of them down one step.
			SHAREST201OR200 = "201";
			SHAREST202OR201 = "202";
			SHAREST203OR202 = "203";
			SHAREST691OR203 = "691";

			// A new manager is created on every call, so requests and responses from an earlier
			// ticker or refresh are not carried over.
			requestManager = null;
			requestManager = new KeyStatsCommonRequest();

			requestManager.mainForm = this.mainForm;

			startDate = DateTime.Now;
			BaseContextControl controlContext = mainForm.executeManager.GetContextControl();
			// When the latest completed quarter has not been reported yet, the start date falls
			// back one quarter from the completed quarter instead of using the reported date.
			if (controlContext.LastComplitedQuoterEqualToLastReported == true)
			{
				startDate = controlContext.LastReportedFiscalQuoterDate;

			}
			else
			{
				startDate = controlContext.LastComplitedFiscalQuoterDate;
				startDate = startDate.AddMonths(-3); // three monthes back in the past

				// AddMonths keeps the day where it can, so the date is snapped to the month's last
				// day. For example, a quarter ending on 30 June goes back to 30 March and is moved
				// to 31 March.
				startDate = new DateTime(startDate.Year, startDate.Month, DateTime.DaysInMonth(startDate.Year, startDate.Month));
				SHAREST201OR200 = "200";
				SHAREST202OR201 = "201";
				SHAREST203OR202 = "202";
				SHAREST691OR203 = "203";
			}

			// The start date goes into the template as two-digit month/day/year text through the
			// #START placeholder.
			START = startDate.ToString("MM/dd/yy");

			System.IO.Stream stream = null;
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			// The resource name must match an embedded resource exactly; for an unknown name
			// GetManifestResourceStream returns null and the Load below cannot read it.
			stream = myAssembly.GetManifestResourceStream("DorteRo.KeyStats.EpsAndRevenueAnalysis.EstimateRevenueAndEPS.xml");

			// Load the XML document
			XmlDocument document = new XmlDocument();
			document.Load(stream);

			// The placeholders are replaced as plain text in the serialized XML, so every
			// occurrence is replaced, whether it sits in an element or an attribute.
			StringBuilder sb = new StringBuilder(document.OuterXml);
			sb.Replace("#START", START);
			sb.Replace("SHAREST201OR200", SHAREST201OR200);
			sb.Replace("SHAREST202OR201", SHAREST202OR201);
			sb.Replace("SHAREST203OR202", SHAREST203OR202);
			sb.Replace("SHAREST691OR203", SHAREST691OR203);

			requestManager.AddRequestFromXML(sb.ToString());

			// The revenue and shares series come from a second embedded description, which is
			// added after the estimate requests.
			requestManager.CollectRawTSRequest("DorteRo.KeyStats.EpsAndRevenueAnalysis.RevenueAndSharesRequestDescription.xml");

			String rawDescriptionOfTSRequest = null;
			// An empty or null result adds no local time-series request, and the EPS series then
			// depends only on what the other descriptions request.
			rawDescriptionOfTSRequest = FormatLocalRawTSRequest(initStateKey);
			if (rawDescriptionOfTSRequest != null && rawDescriptionOfTSRequest.Length > 0)
				requestManager.CollectRawTSRequestFromXML(rawDescriptionOfTSRequest);
		}


		/// <summary>
		/// Prepares the raw time-series request for the EPS actuals: one data item and one output
		/// item under the GrowthAndMarginTwo key, passed to overlaysWrapper with a cloned context.
		/// </summary>
		private string FormatLocalRawTSRequest(string initStateKey)
		{
			String[] dataItemMnemonic = null;
			String[] ActualsOutputItemMnemonic = null;

			if (initStateKey == "GrowthAndMarginTwo")
			{
				dataItemMnemonic = new String[] { "732" };
				ActualsOutputItemMnemonic = new String[] { "EPSBeforeNRIQtr" };
			}
			else
			{
				dataItemMnemonic = new String[] { "732" };
				ActualsOutputItemMnemonic = new String[] { "EPSBeforeNRIQtr" };
			}

			// The compare code is changed on a clone rather than on context itself, so the
			// control's own compare settings stay as they were for the other requests.
			ContextBase localContext = context.Clone();
			localContext.compareCode = "NONE"; // In service TS all requests are without compare

			String result = overlaysWrapper.PrepareRawTSRequest(dataItemMnemonic, ActualsOutputItemMnemonic, "GrowthAndMarginTwo", localContext, null);

			return result;
		}



		#endregion global method

		/// <summary>
		/// Offers only the table view in the clipboard dialog, matching the single top-left view
		/// reported by GetCurrentViewLayout.
		/// </summary>
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();

			clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
		}

		/// <summary>
		/// Get the state of the visibility of the views
		/// </summary>
		/// <param name="topLeft"></param>
		/// <param name="topRight"></param>
		/// <param name="bottomLeft"></param>
		/// <param name="bottomRight"></param>
		public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			// Only the top-left view exists, so PrintTo and DoCopyToClipBoard act only when
			// topLeft is set.
			topLeft = true;
			topRight = false;
			bottomLeft = false;
			bottomRight = false;
		}


		/// <summary>
		/// create description of visual state of this control
		/// this description is used fot create macros
		/// </summary>
		/// <returns>xml description of state of control</returns>
		public override string CreateDescriptionOfCurrentViewState()
		{
			// bool formatting writes True or False, so the result looks like
			// <OutRequest><displayAsSize>True</displayAsSize></OutRequest>.
			// RestoreCurrentViewStateFromDescription reads it back case-insensitively.
			StringBuilder descr = new StringBuilder();
			descr.Append("<OutRequest>");

			descr.AppendFormat("<displayAsSize>{0}</displayAsSize>", displayAsSize);

			descr.Append("</OutRequest>");

			return descr.ToString();
		}

		public override void RestoreCurrentViewStateFromDescription(XmlNode description)
		{
			if (description == null)
				return;

			XmlNode node = null;

			node = description.SelectSingleNode("OutRequest/displayAsSize");
			// Only a true value acts. A false, empty or missing node leaves the current display
			// mode unchanged rather than switching it off.
			if (node != null && node.InnerText.Trim() != string.Empty && node.InnerText.Trim().ToLower() == "true")
			{
				PrepareToDisplayAsSize();
			}
		}

		/// <summary>
		/// Prints the control with the Fpspread print function.
		/// The function does it through temporary creation and setting the page.
		/// </summary>
		/// <param name="graphics"></param>
		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			// Any exception stops drawing at the point where it occurs and is not passed to the
			// caller.
			try
			{
				// Columns are hidden for printing before the layout pass, so the resize and the
				// cell rectangles below are measured with the printed column set.
				HideColumnsOnPrint(fpSpreadEPS);
				HideColumnsOnPrint(fpSpreadEpsChg);
				HideColumnsOnPrint(fpSpreadRevenue);
				HideColumnsOnPrint(fpSpreadRevenueChg);

				// Forces the panel layout to run so fpSpread1's size and cell positions are
				// current before they are used as the page geometry.
				rightPanel_Resize(null, null);

				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.FormatFlags = StringFormatFlags.LineLimit;

				FarPoint.Win.Spread.PrintInfo printInfo = new FarPoint.Win.Spread.PrintInfo();
				printInfo.ShowColumnHeaders = false;
				printInfo.ShowRowHeaders = false;
				printInfo.ShowBorder = false;

				// The print zoom is the on-screen zoom reduced by 5% and clamped to 0.1–4. For
				// example, an on-screen zoom of 1.0 prints at 0.95.
				float zoom = fpSpread1.ZoomFactor * 0.95F;
				if (zoom < 0.1f)
					zoom = 0.1f;
				if (4f < zoom)
					zoom = 4f;
				printInfo.ZoomFactor = zoom;

				fpSpread1.SetPrintInfo(printInfo, 0);
				int h = 0;
				// A frame narrower than the page is centred horizontally. For example, a page 1000
				// wide and a spread 800 wide give h = 100, so drawing starts 100 in and is 800
				// wide.
				if (fpSpread1.Width < place.Width)
				{
					h = (place.Width - fpSpread1.Width) / 2;
					place.X = place.Left + h;
					place.Width = fpSpread1.Width;
				}
				if (fpSpread1.Height < place.Height)
				{
					h = 0;
					place.Y = place.Top + h;
					place.Height = place.Height - h;
				}

				if (topLeft)
				{

					float heightOfAllSpread = 0;
					for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
					{
						heightOfAllSpread += fpSpread1.Sheets[0].Rows[i].Height;
					}

					// The frame spread is drawn first; the four data spreads are then drawn over
					// the cells of the frame that host them.
					fpSpread1.OwnerPrintDraw(graphics, place, 0, 1);

					Rectangle part_rect;
					// The height of the title cell at row 3, column 1 is used below as the unit
					// for shifting the data spreads vertically.
					Rectangle titleRect = fpSpread1.GetCellRectangle(0, 0, 3, 1);


					Rectangle cellRect = fpSpread1.GetCellRectangle(0, 0, 4, 1);
					part_rect = new Rectangle();
					// The EPS and revenue value tables, anchored at row 4, columns 1 and 10, are
					// moved down by a third of the title cell height.
					part_rect.Y = cellRect.Y + place.Y + titleRect.Height / 3;
					part_rect.X = cellRect.X + place.X;
					part_rect.Width = cellRect.Width;
					part_rect.Height = cellRect.Height;

					fpSpreadEPS.SetPrintInfo(printInfo, 0);
					fpSpreadEPS.OwnerPrintDraw(graphics, part_rect, 0, 1);

					#region Revenue/ EPS
					//revanue
					cellRect = fpSpread1.GetCellRectangle(0, 0, 4, 10);
					part_rect = new Rectangle();

					part_rect.Y = cellRect.Y + place.Y + titleRect.Height / 3;
					// Revenue tables add place.X to the cell X, as the EPS tables do.
					part_rect.X = cellRect.X + place.X;
					part_rect.Width = cellRect.Width;
					part_rect.Height = cellRect.Height;

					fpSpreadRevenue.SetPrintInfo(printInfo, 0);
					fpSpreadRevenue.OwnerPrintDraw(graphics, part_rect, 0, 1);
					#endregion
					#region Revenue/EPS Growth
					cellRect = fpSpread1.GetCellRectangle(0, 0, 16, 1);
					part_rect = new Rectangle();

					// The growth tables, anchored at row 16, columns 1 and 10, are moved up by
					// half the title cell height, unlike the value tables above.
					part_rect.Y = cellRect.Y + place.Y - titleRect.Height / 2;
					part_rect.X = cellRect.X + place.X;
					part_rect.Width = cellRect.Width;
					part_rect.Height = cellRect.Height;

					fpSpreadEpsChg.SetPrintInfo(printInfo, 0);
					fpSpreadEpsChg.OwnerPrintDraw(graphics, part_rect, 0, 1);

					cellRect = fpSpread1.GetCellRectangle(0, 0, 16, 10);
					part_rect = new Rectangle();

					part_rect.Y = cellRect.Y + place.Y - titleRect.Height / 2;
					part_rect.X = cellRect.X + place.X;
					part_rect.Width = cellRect.Width;
					part_rect.Height = cellRect.Height;

					fpSpreadRevenueChg.SetPrintInfo(printInfo, 0);
					fpSpreadRevenueChg.OwnerPrintDraw(graphics, part_rect, 0, 1);
					#endregion
				}
			}
			catch (Exception)
			{
			}

		}

		/// <summary>
		/// Exports the Data To Excel.
		/// First it collects the data to the buffer.
		/// Second it calls the excel for showing the data 
		/// by loading buffer by temp file.
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			try
			{
				// With no supplied writer, the data goes to a new CSV file that is then opened
				// through CallExcelWithExportData. With a writer, the data is only appended to it.
				if (exportWriterCollector == null)
				{
					// The file name combines the action key, ticker, compare code, compare ticker
					// and the current tick count, so repeated exports get different names.
					String tempFile = String.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv"
															, ConstantsHolder.userRootDir
															, action.initStateKey
															, context.ticker
															, context.compareCode
															, context.compareTicker
															, DateTime.Now.Ticks.ToString());


					Encoding encoding = new System.Text.ASCIIEncoding();
					StringBuilder sb = new StringBuilder();


					// Spaces are stripped only from the file name part; the directory under
					// userRootDir is kept as is.
					tempFile = Path.Combine(Path.GetDirectoryName(tempFile), Path.GetFileName(tempFile).Replace(" ", ""));
					// The file is opened in append mode with ASCII encoding, and the using block
					// closes it before the file is handed on.
					using (StreamWriter sw = new StreamWriter(tempFile, true, encoding))
					{
						CollectDataToExcel(sw);
					}
					CallExcelWithExportData(tempFile);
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

		/// <summary>
		/// Collect data to Excel print file.
		/// </summary>
		/// <param name="exportWriter">Writer for collecting the data to export.</param>
		private void CollectDataToExcel(System.IO.StreamWriter exportWriter)
		{
			// Writes the frame header and then each data table in screen order. Rows from index 3
			// onward of the frame are hidden only while the frame itself is exported.
			for (int o = 3; o < fpSpread1.Sheets[0].Rows.Count; o++)
			{
				fpSpread1.Sheets[0].Rows[o].Visible = false;
			}
			ExportTableDataToExcel(exportWriter, null, fpSpread1, false, false);

			for (int o = 3; o < fpSpread1.Sheets[0].Rows.Count; o++)
			{
				fpSpread1.Sheets[0].Rows[o].Visible = true;
			}
			// The EPS and revenue section titles are read from frame cells (3,1) and (3,10), the
			// cells that hold those tables' headings; the growth sections get a fixed title.
			ExportTableDataToExcel(exportWriter, (string)fpSpread1.Sheets[0].Cells[3, 1].Value, fpSpreadEPS, false, false);
			ExportTableDataToExcel(exportWriter, "Growth Y/Y %", fpSpreadEpsChg, false, false);
			ExportTableDataToExcel(exportWriter, (string)fpSpread1.Sheets[0].Cells[3, 10].Value, fpSpreadRevenue, false, false);
			ExportTableDataToExcel(exportWriter, "Growth Y/Y %", fpSpreadRevenueChg, false, false);
		}
		/// <summary>
		/// Copy all spread to clipboard. 
		/// It is used for copying the information
		/// to clipboard for pasting to word format.
		/// </summary>
		public override void CopyToClipBoard()
		{
			// Shows a modal clipboard dialog set up by InitClipboardSelection without a header,
			// and disposes of it once the dialog closes.
			ClipBoard clipboard = new ClipBoard(action);

			InitClipboardSelection(clipboard.clipboardSelection);
			clipboard.WithHeader = false;
			clipboard.ShowDialog();
			clipboard.Dispose();
		}

		public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			// Copies a screen capture of rightPanel. The buttons, the page scrollbar, the spread
			// scrollbars and the frame's last row are hidden for the capture and shown again
			// afterwards.
			if (topLeft == true)
			{
				panelButtons.Visible = false;
				IntPtr hwnd = rightPanel.Handle;

				hScrollBarPageManagement.Visible = false;
				fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
				fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

				// The frame's last row is hidden only for the capture, and Refresh repaints it so
				// the hidden state is what gets captured.
				fpSpread1.Sheets[0].Rows[fpSpread1.Sheets[0].Rows.Count - 1].Visible = false;
				fpSpread1.Refresh();

				// The capture is taken from the panel handle at the panel's current width and
				// height.
				CommonFunctions.CopyToClipboard(hwnd, this.rightPanel.Width, this.rightPanel.Height, true);

				fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
				fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

				fpSpread1.Sheets[0].Rows[fpSpread1.Sheets[0].Rows.Count - 1].Visible = true;

				hScrollBarPageManagement.Visible = true;
				panelButtons.Visible = true;
				fpSpread1.Refresh();
			}

		}


		/// <summary>
		/// this method is used to visualize pane by action item info
		/// </summary>
		/// <param name="ad">description of action</param>
		public override void Display(ActionDescription ad)
		{
			// Display keeps the action and shows data through the existing requestManager without
			// rebuilding the requests; InitRequests, run from InitState or RefreshByContext, is
			// what creates that manager.
			action = ad; // put action for saving in history ...
			DoDisplay();
		}

		#region set values to components on control
		public override void RefreshByContext(bool putToHistory)
		{
			StepPerformance step = null;
			// History and statistics are recorded only when putToHistory is set, and step is
			// non-null only in that case, which is why FinishStep is guarded by the same test.
			if (putToHistory)
			{
				mainForm.executeManager.AddHistory(action, context);

				DorteRo.commonManagement.StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));

				step = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("Refresh By Context");
			}


			// The flag is true only during this refresh. FillDataByKeys reads it to jump the view
			// to the last eight columns instead of keeping the user's scroll position.
			refrByCont = true;

			// The requests are rebuilt from the current context, for example a new ticker, before
			// they are sent again.
			InitRequests(action.initStateKey);
			this.DoDisplay();

			if (putToHistory)
			{
				step.FinishStep();
				DorteRo.commonManagement.StatisticsManager.currentAction.FinishAction();
			}
			refrByCont = false;
		}
		public override void DoDisplay()
		{
			// Resets the spreads and reopens every column, since earlier printing or scrolling may
			// have hidden some, and then requests and fills the data.
			ClearSpreads();
			OpenAllColumns(fpSpreadEPS);
			OpenAllColumns(fpSpreadEpsChg);
			OpenAllColumns(fpSpreadRevenue);
			OpenAllColumns(fpSpreadRevenueChg);

			this.BringToFront();
			this.Cursor = (Cursors.WaitCursor);

			string compareTicker = "NONE";
			string analystSummaryTicker = string.Empty;

			// && short-circuits, so the time-series request is sent only after the first request
			// succeeds. If either fails, the spreads stay as ClearSpreads left them.
			if
			(
				requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, compareTicker, analystSummaryTicker, "GrowthAndMarginTwo", null)
				&& requestManager.TS_RequestToWebServer(context.ticker, "TKR", compareTicker, analystSummaryTicker, "GrowthAndMarginTwo", frequency, frequency, frequency)
			)
			{
				FillDataByKeys();
			}

			// The layout is recomputed whether or not data arrived, and the wait cursor is cleared
			// in both cases.
			rightPanel_Resize(null, null);
			this.Cursor = (Cursors.Default);
		}



		private void FillDataByKeys()
		{
			// All four spreads are filled and trimmed to the same column count first, so the
			// scroll and position logic below can use the EPS spread's count for all of them.
			correctTopView("tkrFakeCell");

			#region Sets the star column back to the left boundary with a small scroll back motion if needed
			int leftColumn = fpSpreadEPS.Sheets[0].ColumnCount - 8;
			int setColumn = 8;

			// After a context refresh the view pages by 8 columns. Otherwise it keeps the current
			// viewport width as the page size.
			if (refrByCont == true)
			{
				leftColumn = fpSpreadEPS.Sheets[0].ColumnCount - 8;
				setColumn = 8;
			}
			else
			{
				leftColumn = fpSpreadEPS.GetViewportLeftColumn(0);
				// setColumn is the number of visible columns; it is kept at least 1 so the
				// division below does not fail.
				setColumn = Math.Max(1, fpSpreadEPS.GetViewportRightColumn(0) - leftColumn);
			}

			// The page scrollbar counts pages over all columns except the first two and starts on
			// the last page. For example, 42 columns with 8 per page give a maximum and value of
			// (42-2)/8 = 5.
			hScrollBarPageManagement.Maximum = (fpSpreadEPS.Sheets[0].ColumnCount - 2) / setColumn;
			hScrollBarPageManagement.Minimum = 0;
			hScrollBarPageManagement.Value = (fpSpreadEPS.Sheets[0].ColumnCount - 2) / setColumn;

			// Each table is positioned from the EPS column count minus 7, which is valid for all
			// four tables only because correctTopView has trimmed them to the same number of
			// columns.
			CorrectTitleAndPosition(fpSpreadEPS, HorizontalPosition.Left, fpSpreadEPS.Sheets[0].ColumnCount - 7);
			CorrectTitleAndPosition(fpSpreadEpsChg, HorizontalPosition.Left, fpSpreadEPS.Sheets[0].ColumnCount - 7);
			CorrectTitleAndPosition(fpSpreadRevenue, HorizontalPosition.Left, fpSpreadEPS.Sheets[0].ColumnCount - 7);
			CorrectTitleAndPosition(fpSpreadRevenueChg, HorizontalPosition.Left, fpSpreadEPS.Sheets[0].ColumnCount - 7);
			#endregion Sets the star column back to the left boundary with a small scroll back motion if needed

			#region Hide columns
			// A synthetic large-increment scroll event (old value 1, new value 2) runs the scroll
			// handler's column hiding once, as if the user had paged.
			ScrollEventArgs scrollEventArgs = new ScrollEventArgs(ScrollEventType.LargeIncrement, 1, 2);
			HideViewColumnsOnScroll(fpSpreadEPS, scrollEventArgs);
			HideViewColumnsOnScroll(fpSpreadEpsChg, scrollEventArgs);
			HideViewColumnsOnScroll(fpSpreadRevenue, scrollEventArgs);
			HideViewColumnsOnScroll(fpSpreadRevenueChg, scrollEventArgs);
			#endregion Hide columns
		}


		/// <summary>
		/// Fills the frame titles and the four data spreads. It reads fiscal dates, builds share,
		/// EPS and revenue series through the calculators, scales them according to displayAsSize,
		/// converts copies into four-step growth, trims all spreads to a common width and writes
		/// the title, subtitle and fiscal cells.
		/// </summary>
		private void correctTopView(String cellName)
		{


			Dictionary<int, double> dict = new Dictionary<int, double>();
			Dictionary<int, double> dictOneD = new Dictionary<int, double>();

			BaseContextControl controlContext = DorteRo.commonManagement.CommonFunctions.main.executeManager.GetContextControl();

			// The last row of this EPS response supplies the date from which the fiscal-year
			// bounds below are computed.
			DataRow[] rowBaseDate = requestManager.GetResponseByKey("GrowthAndMarginTwo", "EPSBeforeNRIQtr", null, "tkrFakeCell", "D");
			String fiscalMonthEnd = CommonFunctions.GetFiscalMonthEnd(this);
			// The fiscal year is taken to end in December when no valid fiscal month end is
			// available.
			if (CommonFunctions.ValidateValue(fiscalMonthEnd) == true)
				lastFiscalMonth = Convert.ToInt32(fiscalMonthEnd.Trim());
			else
				lastFiscalMonth = 12;

			if (rowBaseDate.Length > 0)
			{
				DateTime lastAnnualDataDate = Convert.ToDateTime((string)rowBaseDate[rowBaseDate.Length - 1]["value"]);
				baseDateFiscalYear = DorteRo.commonManagement.CommonFunctions.GetEndOfFiscalYear(lastAnnualDataDate.AddYears(-1), lastFiscalMonth);
				endDateFiscalYearEnd = DorteRo.commonManagement.CommonFunctions.GetEndOfFiscalYear(DateTime.Today, lastFiscalMonth);
			}

			DataRow[] compaundYearAnnualEPS = null;
			DataRow[] compaundYearAnnualSize = null;
			DataRow[] compaundYearAnnualREV = null;
			DataRow[] compaundYearAnnualRevenue = null;
			DataRow[] compaundQuaterEPS = null;
			DataRow[] compaundQuaterSize = null;

			int nareCountEPS = -1;
			int nareCountSize = -1;

			int nareCountRevenue = -1;

			SharesCalculator sc = new SharesCalculator();

			// If the share or EPS series cannot be built, the method returns here, leaving the
			// spreads and header cells as ClearSpreads left them.
			if (sc.GenerateCompaundTimeSerias(out compaundQuaterSize, out compaundYearAnnualSize, ref nareCountSize
															, requestManager, context, action.initStateKey) == false) return;


			EPSCalculator epsCalculator = new EPSCalculator();

			if (epsCalculator.GenerateCompaundTimeSerias(out compaundQuaterEPS, out compaundYearAnnualEPS, ref nareCountEPS
															, requestManager, context, action.initStateKey) == false) return;


			// Each estimate stays NaN when its row is missing or its value does not validate. NaN
			// estimates are skipped by the scaling below.
			double fy0EstimateEPS = Double.NaN;
			DataRow[] fy0EstimateEPSRow = requestManager.GetResponseByKey("EstEPS", "FY0Estimate", null, "tkrFakeCell", "V");
			if (fy0EstimateEPSRow.Length > 0 && CommonFunctions.ValidateValue(((string)fy0EstimateEPSRow[0]["value"])) == true)
			{
				fy0EstimateEPS = Convert.ToDouble((string)fy0EstimateEPSRow[0]["value"]);
			}

			double fy1EstimateEPS = Double.NaN;
			DataRow[] fy1EstimateRowEPS = requestManager.GetResponseByKey("EstEPS", "FY1Estimate", null, "tkrFakeCell", "V");
			if (fy1EstimateRowEPS.Length > 0 && CommonFunctions.ValidateValue(((string)fy1EstimateRowEPS[0]["value"])) == true)
			{
				fy1EstimateEPS = Convert.ToDouble((string)fy1EstimateRowEPS[0]["value"]);
			}

			double fy2EstimateEPS = Double.NaN;
			DataRow[] fy2EstimateRowEPS = requestManager.GetResponseByKey("EstEPS", "FY2Estimate", null, "tkrFakeCell", "V");
			if (fy2EstimateRowEPS.Length > 0 && CommonFunctions.ValidateValue(((string)fy2EstimateRowEPS[0]["value"])) == true)
			{
				fy2EstimateEPS = Convert.ToDouble((string)fy2EstimateRowEPS[0]["value"]);
			}

			double fy3EstimateEPS = Double.NaN;
			DataRow[] fy3EstimateRowEPS = requestManager.GetResponseByKey("EstEPS", "FY3Estimate", null, "tkrFakeCell", "V");
			if (fy3EstimateRowEPS.Length > 0 && CommonFunctions.ValidateValue(((string)fy3EstimateRowEPS[0]["value"])) == true)
			{
				fy3EstimateEPS = Convert.ToDouble((string)fy3EstimateRowEPS[0]["value"]);
			}

			double fy3EstimateRevenue = Double.NaN;
			DataRow[] fy3EstimateRowRevenue = requestManager.GetResponseByKey("EstRevenue", "FY3Estimate", null, "tkrFakeCell", "V");
			if (fy3EstimateRowRevenue.Length > 0 && CommonFunctions.ValidateValue(((string)fy3EstimateRowRevenue[0]["value"])) == true)
			{
				fy3EstimateRevenue = Convert.ToDouble((string)fy3EstimateRowRevenue[0]["value"]);
			}

			double fy0EstimateRevenue = Double.NaN;
			DataRow[] fy0EstimateRowRevenue = requestManager.GetResponseByKey("EstRevenue", "FY0Estimate", null, "tkrFakeCell", "V");
			if (fy0EstimateRowRevenue.Length > 0 && CommonFunctions.ValidateValue(((string)fy0EstimateRowRevenue[0]["value"])) == true)
			{
				fy0EstimateRevenue = Convert.ToDouble((string)fy0EstimateRowRevenue[0]["value"]);
			}

			double fy1EstimateRevenue = Double.NaN;
			DataRow[] fy1EstimateRowRevenue = requestManager.GetResponseByKey("EstRevenue", "FY1Estimate", null, "tkrFakeCell", "V");
			if (fy1EstimateRowRevenue.Length > 0 && CommonFunctions.ValidateValue(((string)fy1EstimateRowRevenue[0]["value"])) == true)
			{
				fy1EstimateRevenue = Convert.ToDouble((string)fy1EstimateRowRevenue[0]["value"]);
			}

			double fy2EstimateRevenue = Double.NaN;
			DataRow[] fy2EstimateRowRevenue = requestManager.GetResponseByKey("EstRevenue", "FY2Estimate", null, "tkrFakeCell", "V");
			if (fy2EstimateRowRevenue.Length > 0 && CommonFunctions.ValidateValue(((string)fy2EstimateRowRevenue[0]["value"])) == true)
			{
				fy2EstimateRevenue = Convert.ToDouble((string)fy2EstimateRowRevenue[0]["value"]);
			}


			if (compaundQuaterEPS.Length > 0)
			{
				bool ifHaveBigValue;
				// In size mode each annual EPS value is multiplied by the share value at the same
				// index. Pairs that do not validate become N/A.
				if (displayAsSize == true)
				{
					DataRow[] actualsSize = requestManager.GetResponseByKey("IncomeBNRI", "EPSSize", null, "tkrFakeCell", "V");
					double xSize = double.NaN;
					string valueSize = null;
					string valueEPS = null;
					// This loop reads the share series at the same index, so it must be at least
					// as long as the EPS series.
					for (int i = 0; i < compaundYearAnnualEPS.Length; i++)
					{
						valueEPS = (string)compaundYearAnnualEPS[i]["value"];
						valueSize = (string)compaundYearAnnualSize[i]["value"];

						if (CommonFunctions.ValidateValue(valueSize) == true && CommonFunctions.ValidateValue(valueEPS) == true)
						{
							// xSize is NaN only until the first valid pair, so the FY0–FY3
							// estimates are scaled once, by the share value of the earliest valid
							// index.
							if (double.IsNaN(xSize) == true)
							{
								if (!double.IsNaN(fy3EstimateEPS))
								{
									fy3EstimateEPS = fy3EstimateEPS * Convert.ToDouble(valueSize);
								}
								if (!double.IsNaN(fy2EstimateEPS))
								{
									fy2EstimateEPS = fy2EstimateEPS * Convert.ToDouble(valueSize);
								}
								if (!double.IsNaN(fy1EstimateEPS))
								{
									fy1EstimateEPS = fy1EstimateEPS * Convert.ToDouble(valueSize);
								}
								if (!double.IsNaN(fy0EstimateEPS))
								{
									fy0EstimateEPS = fy0EstimateEPS * Convert.ToDouble(valueSize);
								}
							}
							// For example, an EPS of 2.50 with a share value of 400 is stored as
							// 1000.
							xSize = Convert.ToDouble(valueEPS) * Convert.ToDouble(valueSize);
							compaundYearAnnualEPS[i]["value"] = xSize.ToString();
						}
						else
						{
							compaundYearAnnualEPS[i]["value"] = "N/A";
						}
					}

				}
				// Any valid value above 100 switches the per-share format to whole numbers with
				// separators; for example, 150.3 is then shown as 150.
				ifHaveBigValue = false;

				for (int i = 0; i < compaundYearAnnualEPS.Length; ++i)
				{
					string ValueEPS = (string)compaundYearAnnualEPS[i]["value"];

					if (CommonFunctions.ValidateValue(ValueEPS) == true && (Convert.ToDouble(ValueEPS) > 100))
					{
						ifHaveBigValue = true;
						break;
					}
				}

				// Size mode always uses whole numbers. Otherwise two decimals are used unless a
				// large value was found above.
				FillSpread_ActualAndEstimated(compaundQuaterEPS, compaundYearAnnualEPS, nareCountEPS
															, fpSpreadEPS, displayAsSize == true ? "#,##0"
																															: ifHaveBigValue == false ? "#0.00"
																																												: "#,##0"
															, false, dict, false
															, fy0EstimateEPS, fy1EstimateEPS, fy2EstimateEPS, fy3EstimateEPS);

				// This overwrites the annual EPS values in place, so the value spread must be
				// filled before it and the growth spread after it.
				ConvertToQQ4Growth(compaundYearAnnualEPS);

				FillSpread_ActualAndEstimated(compaundQuaterEPS, compaundYearAnnualEPS, nareCountEPS
															, fpSpreadEpsChg, "#0.00"
															, true, dict, true
															, fy0EstimateEPS, fy1EstimateEPS, fy2EstimateEPS, fy3EstimateEPS);
			}
			else
			{
				ClearSpread_ActualAndEstimated(fpSpreadEPS);
				ClearSpread_ActualAndEstimated(fpSpreadEpsChg);
			}


			RevenueCalculator revenueCalculator = new RevenueCalculator();
			// A failed revenue series returns here, after the EPS spreads are filled but before
			// the column trimming and header cells are done.
			if (revenueCalculator.GenerateCompaundTimeSerias(out compaundYearAnnualRevenue, out compaundYearAnnualREV, ref nareCountRevenue
															, requestManager, context, action.initStateKey) == false) return;

			if (compaundYearAnnualRevenue.Length > 0)
			{
				bool ifHaveBigValue;
				// Outside size mode, revenue is shown per share: each annual revenue value is
				// divided by the share value at the same index, so the share series must be at
				// least as long as the revenue series.
				if (!displayAsSize)
				{
					double x = double.NaN;
					string value = null;
					string valueRevenue = null;
					for (int i = 0; i < compaundYearAnnualREV.Length; i++)
					{
						valueRevenue = (string)compaundYearAnnualREV[i]["value"];
						value = (string)compaundYearAnnualSize[i]["value"];

						// Share values below 1 are treated like invalid ones and give N/A, which
						// also keeps zero out of the divisor.
						if (CommonFunctions.ValidateValue(value) == true && CommonFunctions.ValidateValue(valueRevenue) == true && Convert.ToDouble(value) >= 1)
						{
							if (double.IsNaN(x) == true)
							{
								if (!double.IsNaN(fy3EstimateRevenue))
								{
									fy3EstimateRevenue = fy3EstimateRevenue / Convert.ToDouble(value);
								}
								if (!double.IsNaN(fy2EstimateRevenue))
								{
									fy2EstimateRevenue = fy2EstimateRevenue / Convert.ToDouble(value);
								}
								if (!double.IsNaN(fy1EstimateRevenue))
								{
									fy1EstimateRevenue = fy1EstimateRevenue / Convert.ToDouble(value);
								}
								if (!double.IsNaN(fy0EstimateRevenue))
								{
									fy0EstimateRevenue = fy0EstimateRevenue / Convert.ToDouble(value);
								}

							}

							// For example, revenue of 5000 with a share value of 250 is stored as
							// 20.
							x = Convert.ToDouble(valueRevenue) / Convert.ToDouble(value);
							compaundYearAnnualREV[i]["value"] = x.ToString();
						}
						else
						{
							compaundYearAnnualREV[i]["value"] = "N/A";
						}
					}
				}
				ifHaveBigValue = false;

				for (int i = 0; i < compaundYearAnnualREV.Length; ++i)
				{
					string value = (string)compaundYearAnnualREV[i]["value"];

					if (CommonFunctions.ValidateValue(value) == true && (Convert.ToDouble(value) > 100))
					{
						ifHaveBigValue = true;
						break;
					}
				}

				// Per-share revenue keeps two decimals unless a value above 100 was found. In size
				// mode, revenue is always shown as a whole number.
				FillSpread_ActualAndEstimated(compaundYearAnnualRevenue, compaundYearAnnualREV, nareCountRevenue
															, fpSpreadRevenue, !displayAsSize ? ifHaveBigValue ? "#,##0" : "#,##0.00" : "#,##0"
															, false, dictOneD, false
															, fy0EstimateRevenue, fy1EstimateRevenue, fy2EstimateRevenue, fy3EstimateRevenue);
				ConvertToQQ4Growth(compaundYearAnnualREV);

				// The growth spread uses nareCountRevenue, as the revenue spread does.
				FillSpread_ActualAndEstimated(compaundYearAnnualRevenue, compaundYearAnnualREV, nareCountRevenue
															, fpSpreadRevenueChg, "#0.00"
															, true, dictOneD, true
															, fy0EstimateRevenue, fy1EstimateRevenue, fy2EstimateRevenue, fy3EstimateRevenue);
			}
			else
			{
				ClearSpread_ActualAndEstimated(fpSpreadRevenue);
				ClearSpread_ActualAndEstimated(fpSpreadRevenueChg);
			}

			// The four spreads can come back with different column counts; each is cut down to the
			// smallest count so their columns line up.
			int countColumns1 = fpSpreadEPS.Sheets[0].ColumnCount;
			int countColumns2 = fpSpreadEpsChg.Sheets[0].ColumnCount;
			int countColumns3 = fpSpreadRevenue.Sheets[0].ColumnCount;
			int countColumns4 = fpSpreadRevenueChg.Sheets[0].ColumnCount;
			int minCountOfColumns = Math.Min(countColumns1, countColumns2);
			int minCountOfColumns1 = Math.Min(countColumns3, countColumns4);
			int finalCountOfColumns = Math.Min(minCountOfColumns, minCountOfColumns1);

			CorrectNumbersOfColumn(countColumns1, finalCountOfColumns, fpSpreadEPS);
			CorrectNumbersOfColumn(countColumns2, finalCountOfColumns, fpSpreadEpsChg);
			CorrectNumbersOfColumn(countColumns3, finalCountOfColumns, fpSpreadRevenue);
			CorrectNumbersOfColumn(countColumns4, finalCountOfColumns, fpSpreadRevenueChg);

			String topTitle = String.Empty;
			// In composites navigation the title is the composite's full name. Otherwise it is the
			// company name followed by the ticker in parentheses.
			if (mainForm.navigationMode == MainForm.NavigationMode.Composites)
			{
				topTitle = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
			}
			else
			{
				topTitle = CommonFunctions.GetCompanyName(context.ticker, false) + " (" + context.ticker + ")";
			}
			fpSpread1.Sheets[0].Cells[1, 1].Value = topTitle;

			String subtitle = null;
			String updateTime = null;
			string lastTrade = null;
			//and the subtitle
			DataRow[] timeRow = requestManager.GetResponseByKey("SubTitle", "LastUpdateTime", null, "tkrFakeCell", "V");
			if (timeRow.Length > 0)
			{
				updateTime = (string)timeRow[0]["value"];
			}
			timeRow = requestManager.GetResponseByKey("SubTitle", "LastTrade", null, "tkrFakeCell", "V");
			if (timeRow.Length > 0)
			{
				lastTrade = (string)timeRow[0]["value"];
			}

			// The subtitle always starts with today's short date. It adds the update time and the
			// last trade price when both exist, the price is valid and the time is not N/A; with a
			// time of N/A only the price is added.
			if (updateTime != null && lastTrade != null && CommonFunctions.ValidateValue(lastTrade) == true)
			{
				if (updateTime != "N/A")
				{
					// For example, a last trade of 12.5 is shown as $12.50 after the date and EST
					// time.
					subtitle = string.Format("{0} {1} EST  ${2}", DateTime.Now.ToShortDateString(), updateTime, double.Parse(lastTrade).ToString("#0.00"));
				}
				else
				{
					subtitle = string.Format("{0} ${1}", DateTime.Now.ToShortDateString(), double.Parse(lastTrade).ToString("#0.00"));
				}

			}
			else
			{
				subtitle = string.Format("{0}", DateTime.Now.ToShortDateString());
			}
			fpSpread1.Sheets[0].Cells[2, 1].Value = subtitle;

			// lastFiscalMonth is read again here because correctTopView may have returned before
			// reaching this point on an earlier pass; the invalid case again falls back to
			// December.
			lastFiscalMonth = 12;

			String fiscalMonthEnd1 = CommonFunctions.GetFiscalMonthEnd(this);
			if (CommonFunctions.ValidateValue(fiscalMonthEnd1) == true)
				lastFiscalMonth = Convert.ToInt32(fiscalMonthEnd1.Trim());
			else
				lastFiscalMonth = 12;

			// Only the month name is used; the fixed year and day just make a valid DateTime for
			// lastFiscalMonth.
			fpSpread1.Sheets[0].Cells[1, 17].Value = (new DateTime(2011, lastFiscalMonth, 1)).ToString("MMMM");
			fpSpread1.Sheets[0].Cells[2, 17].Value = (controlContext.NextReportDate);

			// The frame is made read-only after all header cells are written.
			fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
		}

		/// <summary>
		/// Removes countCurr - min columns, starting at column index 2, so the first two columns
		/// always stay.
		/// </summary>
		private void CorrectNumbersOfColumn(int countCurr, int min, FarPoint.Win.Spread.FpSpread spread)
		{
			int correctColumnCounts = countCurr - min;
			if (correctColumnCounts > 0)
			{
				// Removal runs from the highest index down, so earlier removals do not shift the
				// indices still to be removed. For example, 30 columns trimmed to 27 remove
				// indices 4, 3 and 2.
				for (int i = correctColumnCounts + 1; i > 1; i--)
				{
					spread.Sheets[0].Columns.Remove(i, 1);
				}
			}


		}

		/// <summary>
		/// Convert annual compaund values to 4 quaters growth.
		/// </summary>
		/// <param name="compaundQValue"></param>
		private void ConvertToQQ4Growth
		(
			DataRow[] compaundQValue
		)
		{

			// Replaces each value in place with the growth from it to the value four positions
			// later. The ascending loop matters: entry i+4 is still the original value when entry
			// i is computed, because it is only overwritten later.
			int i = 0;
			double x = 0;

			string value = null;
			string valueMinus = null;

			for (i = 1 - 1; i < compaundQValue.Length; ++i)
			{
				// The last four entries have no value four positions ahead and become N/A. For
				// example, a series of 10 entries gets N/A at indices 6 to 9.
				if (i >= compaundQValue.Length - 4)
				{
					compaundQValue[i]["value"] = "N/A";
				}
				else
				{
					valueMinus = (string)compaundQValue[i]["value"];
					value = (string)compaundQValue[i + 4]["value"];

					if (CommonFunctions.ValidateValue(value) == true && CommonFunctions.ValidateValue(valueMinus) == true)
					{
						x = DorteRo.commonManagement.CommonFunctions.CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(valueMinus), Convert.ToDouble(value));
						// A result of 99999 from the growth calculation is shown as N/A instead of
						// a number.
						if (x == 99999)
						{
							compaundQValue[i]["value"] = "N/A";
						}
						else
						{
							compaundQValue[i]["value"] = x.ToString();
						}

					}
					else
					{
						compaundQValue[i]["value"] = "N/A";
					}
				}
			}
		}
		#endregion set values to components on control

		/// <summary>
		/// DoEvents processes pending window messages so the button panel is drawn at once, before
		/// the editing work continues.
		/// </summary>
		public override void StartEdit()
		{
			panelButtons.Visible = true;
			Application.DoEvents();
		}

		public override void EndEdit()
		{
			panelButtons.Visible = false;
		}

		#endregion Public Methods

		#region Private Methods
		/// <summary>
		/// Empties the frame's title, subtitle and fiscal header cells and all four data spreads;
		/// these are the same cells correctTopView writes.
		/// </summary>
		private void ClearSpreads()
		{
			// The layout is suspended while the header cells change and resumed with a layout
			// pass, so the frame is laid out once for all four edits.
			fpSpread1.SuspendLayout();
			fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

			string x = string.Empty;
			fpSpread1.Sheets[0].Cells[1, 1].Value = x;
			fpSpread1.Sheets[0].Cells[2, 1].Value = x;
			fpSpread1.Sheets[0].Cells[1, 17].Value = x;
			fpSpread1.Sheets[0].Cells[2, 17].Value = x;
			fpSpread1.ResumeLayout(true);

			ClearSpread_ActualAndEstimated(fpSpreadEPS);
			ClearSpread_ActualAndEstimated(fpSpreadEpsChg);
			ClearSpread_ActualAndEstimated(fpSpreadRevenue);
			ClearSpread_ActualAndEstimated(fpSpreadRevenueChg);
		}
		#endregion
	}
}
