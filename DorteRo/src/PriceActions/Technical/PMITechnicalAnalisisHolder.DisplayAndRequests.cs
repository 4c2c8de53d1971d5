using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using System.IO;
using FarPoint.Win.Spread;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using DorteRo.BaseControls;
using DorteRo.PriceActions.Technical;

namespace DorteRo.PriceActions.Technical
{
	public partial class PMITechnicalAnalisisHolder : BaseHolderControl {

		/// <summary>
		/// Перегрузка абстрактного метода DoDisplay(), который вызывается каждый раз при инициализации окна.
		/// </summary>
		public override void DoDisplay() {
			/// <summary>
			/// Когда форма показывается первый раз, остальные две панели видны, поэтому необходимо сначала их
			/// не показаные делать нормальными, а потом прятать
			/// </summary>
			if (!fromSetHistory) {			// if it is true the following actions should not done, since it will be done in right order in setInterval
				panelControls.Visible = false;
			}


			CorrectButtonsCaptionsOnToolBar();
			CorrectDisplayAndOverlaysOptions();

			InitRequests(action.initStateKey);

			// Saved before ClearIntervalChange, which hides the interval change view; read again
			// after the requests finish.
			returnToInterval = intervalChangeIsDisplayed;
			ClearIntervalChange();


			this.BringToFront();
			Cursor = Cursors.WaitCursor;

			// The secondary axis titles take their colour from line9 and line12 so each axis
			// matches its series.
			axis2.Title.Font.Color = line9.Brush.Color;
			axis3.Title.Font.Color = line12.Brush.Color;
	
			if (paletteForExternalRequest == null) {
				line1.Color = Properties.Settings.Default.taPriceColor;

				candle1.Brush.Color = Properties.Settings.Default.taPriceColor;
				candle2.Brush.Color = Properties.Settings.Default.taPriceColor;

				line2.Color = Properties.Settings.Default.taOverlayIColor;
				line3.Color = Properties.Settings.Default.taOverlayIColor;
				line4.Color = Properties.Settings.Default.taOverlayIColor;
				points1.Pointer.Brush.Color = Properties.Settings.Default.taOverlayIColor;

				line5.Color = Properties.Settings.Default.taOverlayIIColor;
				line6.Color = Properties.Settings.Default.taOverlayIIColor;
				line7.Color = Properties.Settings.Default.taOverlayIIColor;
				points2.Pointer.Brush.Color = Properties.Settings.Default.taOverlayIIColor;


				line8.Color = Properties.Settings.Default.perfPriceCompareColor;


				topChart.Axes.Right.Labels.Font.Brush.Color = Properties.Settings.Default.taPriceColor;
				axis1.Labels.Font.Brush.Color = volume1.Brush.Color;
		
				// The report palette replaces the settings colours only inside a report whose base
				// palette is not "lightDefault"; otherwise the user settings stay in force.
				if (whoI == whoIam.partOfReport && Properties.Settings.Default.CurrentBasePalette != "lightDefault") {
					
					line1.Color = commonManagement.CommonFunctions.commonReportPalete.taPriceColor;

					candle1.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.taPriceColor;
					candle2.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.taPriceColor;

					line2.Color = commonManagement.CommonFunctions.commonReportPalete.taOverlayIColor;
					line3.Color = commonManagement.CommonFunctions.commonReportPalete.taOverlayIColor;
					line4.Color = commonManagement.CommonFunctions.commonReportPalete.taOverlayIColor;
					points1.Pointer.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.taOverlayIColor;

					line5.Color = commonManagement.CommonFunctions.commonReportPalete.taOverlayIIColor;
					line6.Color = commonManagement.CommonFunctions.commonReportPalete.taOverlayIIColor;
					line7.Color = commonManagement.CommonFunctions.commonReportPalete.taOverlayIIColor;
					points2.Pointer.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.taOverlayIIColor;


					candle2.HighLowPen.Color = commonManagement.CommonFunctions.commonReportPalete.taHiLoColor;
					candle1.HighLowPen.Color = commonManagement.CommonFunctions.commonReportPalete.taHiLoColor;
					candle2.UpCloseColor = commonManagement.CommonFunctions.commonReportPalete.taUpCloseColor;
					candle1.UpCloseColor = commonManagement.CommonFunctions.commonReportPalete.taUpCloseColor;
					candle2.DownCloseColor = commonManagement.CommonFunctions.commonReportPalete.taDownCloseColor;
					candle1.DownCloseColor = commonManagement.CommonFunctions.commonReportPalete.taDownCloseColor;


					line8.Color = commonManagement.CommonFunctions.commonReportPalete.perfPriceCompareColor;
					topChart.Axes.Right.Labels.Font.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.taPriceColor;
					axis1.Labels.Font.Brush.Color = volume1.Brush.Color;
				}
			}
			else {
				// An external palette bypasses both settings and report colours; here series
				// colours are set through Brush rather than Color.
				SetPaletteToChart(topChart, paletteForExternalRequest, true);

				line1.Brush.Color = paletteForExternalRequest.taPriceColor;

				candle1.Brush.Color = paletteForExternalRequest.taPriceColor;
				candle2.Brush.Color = paletteForExternalRequest.taPriceColor;


				line2.Brush.Color = paletteForExternalRequest.taOverlayIColor;
				line3.Brush.Color = paletteForExternalRequest.taOverlayIColor;
				line4.Brush.Color = paletteForExternalRequest.taOverlayIColor;
				points1.Pointer.Brush.Color = paletteForExternalRequest.taOverlayIColor;

				line5.Brush.Color = paletteForExternalRequest.taOverlayIIColor;
				line6.Brush.Color = paletteForExternalRequest.taOverlayIIColor;
				line7.Brush.Color = paletteForExternalRequest.taOverlayIIColor;
				points2.Pointer.Brush.Color = paletteForExternalRequest.taOverlayIIColor;


				candle2.HighLowPen.Color = paletteForExternalRequest.taHiLoColor;
				candle1.HighLowPen.Color = paletteForExternalRequest.taHiLoColor;
				candle2.UpCloseColor = paletteForExternalRequest.taUpCloseColor;
				candle1.UpCloseColor = paletteForExternalRequest.taUpCloseColor;
				candle2.DownCloseColor = paletteForExternalRequest.taDownCloseColor;
				candle1.DownCloseColor = paletteForExternalRequest.taDownCloseColor;
			}


			

			string ticker = context.ticker;								//main ticker
			string compareType = "NONE";								//this is send to special method for correct choosing of interval. It is NONE now
			string compareTicker = string.Empty;						//this is send to specialмmethod for correct choosing of interval. It is empty string here.



			if (requestManager.TS_RequestToWebServer(ticker, "TKR", compareType, compareTicker, action.initStateKey, frequency, frequency, frequency)) {
				// This second request uses "SP5M" as the compare ticker, while the main request
				// sends compareType "NONE" with an empty compare ticker.
				if (requestManagerForDPforTchIndAndOvr.TS_RequestToWebServer(ticker, "TKR", "TKR", "SP5M", action.initStateKey, frequency, frequency, frequency)	) {
					// The weekly PMI request depends on both earlier requests succeeding; if any
					// of the three fails, the chart is not filled, scaled or shaded, though the
					// cursor is still restored below.
					if (requestManagerForPMI_WeeklyPriceForTchInd.TS_RequestToWebServer(ticker, "TKR", compareType, compareTicker, action.initStateKey + "_PMI_", KeyStatsCommonRequest.Frequency.weekly, KeyStatsCommonRequest.Frequency.weekly, KeyStatsCommonRequest.Frequency.weekly)) {
			
						if (intervalChangeView) {
							requestIntervalChangeManager.TS_RequestToWebServer(ticker, "TKR", "TKR", "SP5M", action.initStateKey + "IntervalChange", frequency, frequency, frequency);
						}


						// Filling must come before scaling and shading, because those read the
						// series that FillDataByKeys populates.
						FillDataByKeys();
						CorrectOverlaysToolTips();
						CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);

						commonManagement.CommonFunctions.SetRecessionShading(topChart);

						commonManagement.CommonFunctions.AdjustedTimeIncrement(topChart);
					}	
				}
			}


			// returnToInterval was captured before ClearIntervalChange reset the view, so the
			// interval change view can be restored after the data is loaded.
			if (returnToInterval) {						//if we return ot the previous state of interval change we should show intervalChange view and not to show others.
				InitIntervalChangeView(null, null);
			}


			CorrectSubHeaderPos();

			Cursor = Cursors.Default;
			topChart.Select();
		}


		/// <summary>
		/// Initialization of the view. It is calls from setHistory. It is used for switching between daily, weekly and monthly intervals.
		/// </summary>
		/// <param name="ad"></param>
		public override void InitState(ActionDescription ad) {

			string actionInitStateKey = string.Empty;

			if (ad != null) {

				actionInitStateKey = ad.initStateKey;
			}


			// Every price, candle, volume, overlay and point series is emptied before the new
			// interval is requested, so old points never mix with new ones.
			line1.Clear();
			line2.Clear();
			line3.Clear();
			line1.Clear();
			candle1.Clear();
			candle2.Clear();
			volume1.Clear();
			line2.Clear();
			line3.Clear();
			line4.Clear();
			line5.Clear();
			line6.Clear();
			line7.Clear();
			points1.Clear();
			points2.Clear();

			keyFirstPart = actionInitStateKey;

			int columnNum = Properties.Settings.Default.CountColumnByHist;

			InitRequests(actionInitStateKey);

			// "PriceMomentumIndex" gets a fixed header; any other key uses ad.title when ad is
			// given, otherwise the header is left as it is.
			if (actionInitStateKey == "PriceMomentumIndex") {
				topChart.Header.Lines[0] = "PMI - Price Momentum Index";
			}
			else if (ad != null) {
				topChart.Header.Lines[0] = ad.title;
			}

			CorrectButtonsCaptionsOnToolBar();
		}

		/// <summary>
		/// Инициализирует запросы.		
		/// </summary>
		/// <param name="initStateKey"></param>
		private void InitRequests(string initStateKey) {


			/// <summary>
			/// obnulyaem request managers
			/// </summary>
			requestManager							= null;
			// Every manager is recreated on each call, so responses from an earlier ticker or
			// interval cannot leak into the new request.
			requestManagerForDPforTchIndAndOvr		= null;
			requestIntervalChangeManager			= null;
			requestManagerForPMI_WeeklyPriceForTchInd = null;

			requestManager								= new KeyStatsCommonRequest();
			requestManagerForDPforTchIndAndOvr			= new KeyStatsCommonRequest();
			requestIntervalChangeManager				= new KeyStatsCommonRequest();
			requestManagerForPMI_WeeklyPriceForTchInd = new KeyStatsCommonRequest();
			

			requestManager.mainForm = mainForm;
			requestManagerForDPforTchIndAndOvr.mainForm = mainForm;
			requestManagerForPMI_WeeklyPriceForTchInd.mainForm = mainForm;
			requestIntervalChangeManager.mainForm = mainForm;



			string requestStr = null;

			requestStr = FormatLocalRawTSRequest(initStateKey);

			if (requestStr != null) {
				if (requestStr.Length != 0) {	
					// The main and overlay managers share one raw request; the PMI request is
					// built only when that string is non-empty.
					requestManager.CollectRawTSRequestFromXML(requestStr);
					requestManagerForDPforTchIndAndOvr.CollectRawTSRequestFromXML(requestStr);

					requestStr = FormatLocalRawTSRequestForPMI(initStateKey);

					if (requestStr != null) {
						if (requestStr.Length != 0) {
							requestManagerForPMI_WeeklyPriceForTchInd.CollectRawTSRequestFromXML(requestStr);
						}
					}
				}
			}

			// The interval change request is prepared only while that view is active, matching the
			// guarded request in DoDisplay.
			if (intervalChangeView) {

				string requestStr2 = null;
				requestStr2 = FormatLocalRawTSRequestForIntervalChange(initStateKey);

				if (requestStr2 != null) {
					if (requestStr2.Length != 0) {	
						requestIntervalChangeManager.CollectRawTSRequestFromXML(requestStr2);
					}
				}
			}
		}

		#region ExportDataToExcel

		/// <summary>
		/// This function is used "manually" when we want to memorize how the data looks like
		/// we use it for delveraing the charts and tables. I did not use it for that time
		/// </summary>
		/// <param name="exportWriterCollector"></param>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector) {

			if (exportWriterCollector == null) {
				// The file name holds the state key, ticker, compare fields and current tick count
				// so each export gets its own name; spaces are removed afterwards.
				string filename = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir, action.initStateKey , context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());				
				// The writer uses ASCII encoding despite the variable name, so characters outside
				// ASCII are written as '?'.
				System.Text.Encoding unicode = new System.Text.ASCIIEncoding();
				System.Text.StringBuilder DataStringComputed = new System.Text.StringBuilder();
					
				filename = Path.Combine(Path.GetDirectoryName(filename), Path.GetFileName(filename).Replace(" ", ""));

				// The writer is closed before the spreadsheet program opens the file, so all data
				// is flushed and the file is not locked.
				using (StreamWriter writer = new StreamWriter(filename, true, unicode)) {
					AddDataToExcel(writer);

				}


				CallExcelWithExportData(filename);
			}
			else {
				// With a shared writer, data is appended to the caller's stream and no file is
				// opened.
				AddDataToExcel(exportWriterCollector);
			}



		}

		private void AddDataToExcel(StreamWriter exportWriter){



			exportWriter.WriteLine();
			exportWriter.WriteLine(topChart.Header.Lines[0]);
			exportWriter.WriteLine(topChart.Header.Lines[1]);



			//there are two cases.
			//when there are 4 weeks - only candle2 is visible
			//when there are more - only candle1 is visible
			if (candle1.Active) {
				ExportSeriesDataToExcel(exportWriter, candle1);
			}
			if (candle2.Active) {
				ExportSeriesDataToExcel(exportWriter, candle2);
			}

			if (line1.Active) {
				ExportSeriesDataToExcel(exportWriter, line1);
			}

			if (line2.Active) {
				ExportSeriesDataToExcel(exportWriter, line2);
			}

			if (line3.Active) {
				ExportSeriesDataToExcel(exportWriter, line3);
			}


			if (line4.Active) {
				ExportSeriesDataToExcel(exportWriter, line4);
			}

			if (line5.Active) {
				ExportSeriesDataToExcel(exportWriter, line5);
			}

			if (line6.Active) {
				ExportSeriesDataToExcel(exportWriter, line6);
			}

			if (line7.Active) {
				ExportSeriesDataToExcel(exportWriter, line7);
			}


			// line9 is always exported, unlike the other series, which are written only while
			// active.
			ExportSeriesDataToExcel(exportWriter, line9, "Price Momentum Index ( " + line9.Title + " )");


		}



		#endregion ExportDataToExcel


		/// <summary>
		/// Заполнение таблиц и графического представления данных.
		/// </summary>
		private void FillDataByKeys() {


			// Если это первое открытие формы, то загружаем настройки из файла(если такой есть)
			if ((itIsFirstTime == true) && (whoI != whoIam.independetHolder) && (whoI != whoIam.partOfReport)) {
				LoadSavedViewStateFromFile();
			}
			// Выключаем флаг, отвечающий за первое открытие формы
			itIsFirstTime = false;

			// Clearing zeros must come before InitBaseDate and the views, which read the same
			// response rows.
			ClearPriceData();
			InitBaseDate();

			previousClosePrice = commonManagement.CommonFunctions.GetDBCMPrice(this);
			exchangeName = commonManagement.CommonFunctions.GetExchangeName(this);

			CorrectViews();
		}

		/// <summary>
		/// Корректирует представление попапов.
		/// </summary>
		private void CorrectAxesLebels() {
			label2.Visible = (whoI == whoIam.partOfReport) ? false : true;
		}

		/// <summary>
		/// Корректирует представление (представление объекта может быть изменено при переходе от одного показателя к другому, например если одни показатели демонстрируются в виде таблицы, - остальные в виде графика).
		/// </summary>
		private void CorrectViews() {

			correctTop();
			CorrectAxesLebels();
		}


		/// <summary>
		/// Устанавливает даты, для ограничения на прокрутку для верхнего и нижнего графиков
		/// </summary>
		private void InitBaseDate() {

			try {
				// The "D" column holds the dates of the close series; an exception here only shows
				// a message box and scrolling limits keep their previous values.
				DataRow[] priceAsOfDate	= requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "D");

				if (priceAsOfDate.Length != 0) {

					// Rows come newest first: the first row gives maxDate and the last row gives
					// minDate. A date that fails validation leaves the earlier bound unchanged.
					if (commonManagement.CommonFunctions.ValidateDate((string)priceAsOfDate[0]["value"])) {
						maxDate	= Convert.ToDateTime(priceAsOfDate[0]["value"]);
					}
					if (commonManagement.CommonFunctions.ValidateDate((string)priceAsOfDate[priceAsOfDate.Length - 1]["value"])) {
						minDate	= Convert.ToDateTime(priceAsOfDate[priceAsOfDate.Length - 1]["value"]);
					}
				}
			}
			catch (Exception e) {
				MessageBox.Show(e.ToString());
			}
		}

		/// <summary>
		/// Временный метод для очистки формата графика котировок (если на графике отображается только STOCK например). 			
		/// </summary>
		private void ClearPriceData() {

			// Zero prices are replaced with "N/A" in the cached responses before anything reads
			// them, so a missing quote is not plotted as a drop to zero.
			DataRow[] valueClose		= requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "V");
			DataRow[] valueOpen			= requestManager.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");
			DataRow[] valueHigh			= requestManager.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");
			DataRow[] valueLow			= requestManager.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");

			try {
				ClearData(valueClose);
				ClearData(valueOpen);
				ClearData(valueHigh);
				ClearData(valueLow);
			}
			catch (Exception e) {
				MessageBox.Show(e.ToString());
			}
			valueClose	= requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "V");
			valueOpen	= requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");
			valueHigh	= requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");
			valueLow	= requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");

			try {
				ClearData(valueClose);
				ClearData(valueOpen);
				ClearData(valueHigh);
				ClearData(valueLow);
			}
			catch (Exception e) {
				MessageBox.Show(e.ToString());
			}

			// The weekly PMI price series is stored under the fixed key "PMIIndicator", not under
			// keyFirstPart, so it is cleared by that key regardless of the current view.
			valueClose	= requestManagerForPMI_WeeklyPriceForTchInd.GetResponseByKey("PMIIndicator", "PriceClose", null, "tkrFakeCell", "V");

			try {
				ClearData(valueClose);
			}
			catch (Exception e) {
				MessageBox.Show(e.ToString());
			}
		}



		/// <summary>
		/// Затирает "0" в данных, если есть такие.
		/// </summary>
		/// <param name="value"></param>
		private void ClearData(DataRow[] value) {

			int i = 0;

			if (value.Length != 0) {
				i = value.Length - 1;
					for (; i >= 0; i--) {
						// Only rows whose text validates as a number and parses to exactly 0
						// become "N/A"; non-numeric or already "N/A" cells are left as they are,
						// so an empty array passes untouched.
						if ((commonManagement.CommonFunctions.ValidateValue((string)value[i]["value"])) && (Convert.ToDouble(value[i]["value"]) == 0)) {
							value[i]["value"] = "N/A";
						}						
					}
			}
		}
		/// <summary>
		/// Корректирует показатели - объект и данные DataGrid.
		/// </summary>
		private void correctTop() {
			/// <summary>
			/// Устанавливаем title для легенды, графика и т.д. перед отображением страницы
			/// </summary>
			InitTitles();

			correctTopView("tkrFakeCell");
			SetLegendsWidth();
			DisplayCorrectPresentation();	
			CorrectAxesLebels();
		}


		/// <summary>
		/// устанавливает ширину легенды:
		/// Legend.ColumnWidthAuto = false для того чтобы сказать, что ColumnWidths теперь управляются руками, а не tchart;
		/// </summary>
		private void SetLegendsWidth() {

			topChart.Legend.ColumnWidthAuto = false;

			if (dataIsDisplayed == false) {
				// ColumnWidthAuto is off, so these widths are final; with line1 titled "Price
				// Daily" (11 chars) and a 4-letter ticker, the first column is 46 without data and
				// 91 with it.
				topChart.Legend.ColumnWidths[0] = 	line1.Title.Length + ((context.ticker.Length <= 2) ? 35 : 35);
				topChart.Legend.ColumnWidths[1] = 	line1.Title.Length + ((context.ticker.Length <= 2) ? 35 : 40);
			}
			else {
				topChart.Legend.ColumnWidths[0] = 	line1.Title.Length + ((context.ticker.Length <= 2) ? 70 : 80);
				topChart.Legend.ColumnWidths[1] = 	line1.Title.Length + ((context.ticker.Length <= 2) ? 20 : 20);

			}
		}

		/// <summary>
		/// Устанавливаем title для легенды, графика и т.д. перед отображением страницы
		/// </summary>
		private void InitTitles() {

			string tickerTitle = commonManagement.CommonFunctions.GetTickerName(context.ticker);

			// The ticker is appended to the name only when the name does not already contain it,
			// e.g. "Name (ABC)".
			if (!tickerTitle.Contains(context.ticker)) { 
				tickerTitle	= String.Format("{0} ({1})", commonManagement.CommonFunctions.GetTickerName(context.ticker), context.ticker);
			}

			
			if (frequency == KeyStatsCommonRequest.Frequency.intraDay) {

				DateTime xDate = Steema.TeeChart.Utils.DateTime(line5.XValues.Maximum);
				topChart.Header.Lines[0] = "PMI - Price Momentum Index";

			}
			else {
				string actionInitStateKey = action.initStateKey;

				if (actionInitStateKey == "PriceMomentumIndex") {
					topChart.Header.Lines[0] = "PMI - Price Momentum Index";
				}
				else {
					topChart.Header.Lines[0] = action.title;
				}

			}



			if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers) {
				string etfName = commonManagement.CommonFunctions.GetEtfName(context.mainETFTicker);

				topChart.Header.Lines[1] = etfName + " (" + context.mainETFTicker + ")";
			}
			else {
				topChart.Header.Lines[1] = String.Format("{0} ( {1} )", commonManagement.CommonFunctions.GetCompanyName(context.ticker, false), context.ticker);
			}

			// Volume cannot be toggled when the subtitle mentions "Indices".
			volumeCheckBox.Enabled = (topChart.Header.Lines[1].IndexOf("Indices") == -1);


			line3.Title = tickerTitle;
			line2.Title = "";
			line1.Title = "Price " + GetFrequencyName();
			line8.Title = "Previous Close Price";

			candle1.Title = "Price " + GetFrequencyName();
			candle2.Title = "Price " + GetFrequencyName();

			SetLegendsWidth();
		}
	}
}
