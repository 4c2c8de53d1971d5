/*
 * Rebuilds the price chart from the data cached by the request managers. FillDataByKeys is the
 * entry point: it empties the chart series, then runs InitBaseDate, InitDataByBaseDate,
 * InitDataByZoom and CalculateRelativeValues in that order. It then loads the previous close and,
 * for intraday charts, the latest quote, and ends with CorrectViews. InitBaseDate sets the shared
 * minTimeMTD/QTD/YTD fields and baseDate, and later steps read baseDate to clear data ranges and
 * to date the chart title. InitTitles builds the header lines and the legend titles of the series
 * from the context's ticker, compare code and navigation mode.
 */
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System;
using System.Data;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.Technical
{
	public partial class TechnicalLevelHolder : BaseHolderControl
	{
		public void FillDataByKeys()
		{
			// The returned step is replaced by the next AddStep result before it is finished.
			StepPerformance stepPerformance = StatisticsManager.currentAction.AddStep("Clear");
			points1.Clear();
			points1.Active = false;
			line1.Clear();
			line2.Clear();
			line3.Clear();
			line4.Clear();
			line5.Clear();
			line6.Clear();
			line7.Clear();
			line8.Clear();
			line10.Clear();
			line11.Clear();
			line12.Clear();
			line13.Clear();
			line14.Clear();
			line15.Clear();
			line16.Clear();
			line17.Clear();
			line18.Clear();
			line19.Clear();
			line20.Clear();
			line21.Clear();
			line22.Clear();
			line23.Clear();
			line24.Clear();
			line25.Clear();
			line26.Clear();
			line27.Clear();
			// Only line12 through line27 are deactivated; the earlier lines stay active and are
			// just emptied.
			line12.Active = false;
			line13.Active = false;
			line14.Active = false;
			line15.Active = false;
			line16.Active = false;
			line17.Active = false;
			line18.Active = false;
			line19.Active = false;
			line20.Active = false;
			line21.Active = false;
			line22.Active = false;
			line23.Active = false;
			line24.Active = false;
			line25.Active = false;
			line26.Active = false;
			line27.Active = false;
			// InitBaseDate must run first, because InitDataByBaseDate and the later steps read the
			// baseDate it sets.
			InitBaseDate();
			InitDataByBaseDate();
			InitDataByZoom();
			CalculateRelativeValues();
			DataRow[] responseByKey = null;
			responseByKey = requestIntradayManager.GetResponseByKey("DBQUOTEPRICE", "PriceLastClose", null, "tkrFakeCell", "V");
			// When the intraday cache has no last close, the price comes from
			// CommonFunctions.GetDBCMPrice instead.
			if (responseByKey.Length != 0)
			{
				previousClosePrice = (string)responseByKey[0]["value"];
			}
			else
			{
				previousClosePrice = CommonFunctions.GetDBCMPrice(this);
			}
			exchangeName = CommonFunctions.GetExchangeName(this);
			if (frequency == KeyStatsCommonRequest.Frequency.intraDay)
			{
				CommonFunctions.FillIntraDayPrice(line4, line5, IntraDayPrice, previousClosePrice, context.ticker);
				// The latest quote is appended only before 16:00 US Eastern time, the regular
				// close of the trading session.
				if (TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time")).Hour < 16)
				{
					DataRow[] drTime = null;
					DataRow[] drPrice = null;
					drPrice = requestIntradayManager.GetResponseByKey("DBQUOTEPRICE", "Price", null, "tkrFakeCell", "V");
					drTime = requestIntradayManager.GetResponseByKey("DBQUOTEPRICE", "Time", null, "tkrFakeCell", "V");
					// Both rows must exist and pass validation before either value is converted,
					// so Convert never sees an empty or malformed string here.
					if (drPrice != null && drPrice.Length != 0 && drTime != null && drTime.Length != 0 && CommonFunctions.ValidateDate((string)drTime[0]["value"]) && CommonFunctions.ValidateValue((string)drPrice[0]["value"]))
					{
						double price = Convert.ToDouble((string)drPrice[0]["value"]);
						// Prices below 0.01, NaN and infinities are dropped so one bad quote
						// cannot stretch the price axis.
						if (!double.IsNaN(price) && !double.IsInfinity(price) && price >= 0.01)
						{
							DateTime dt = Convert.ToDateTime((string)drTime[0]["value"]);
							line5.Add(dt, price);
						}
					}
				}
			}
			// With no comparison selected, the chart is forced back to absolute mode and the top
			// button and state are updated to match.
			if (string.CompareOrdinal(context.compareCode, "NONE") == 0)
			{
				relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
				CorrectRelativeTopButton();
				SetTopState();
			}
			stepPerformance = StatisticsManager.currentAction.AddStep("CorrectViews");
			CorrectViews();
			stepPerformance.FinishStep();
			stepPerformance = StatisticsManager.currentAction.AddStep(" /topChart.Refresh();");
			stepPerformance.FinishStep();
		}

		/// <summary>
		/// Resets the news markers and plots them again only for daily charts of company news, when
		/// the top state is not a relative line and the holder is not embedded in a report.
		/// </summary>
		private void InitNewsPoints()
		{
			displayedEvents.Clear();
			points1.Clear();
			if (DorteRo.AdditionalServices.Default.DisplayCompanyNews && holderTopState != HolderTopState.hsLineRelative && frequency == KeyStatsCommonRequest.Frequency.daily && whoI != whoIam.partOfReport)
			{
				SetNewsPoints();
			}
		}

		/// <summary>
		/// Places one marker per news event on the right axis, 1% above its maximum, so the markers
		/// sit just above the price line.
		/// </summary>
		private void SetNewsPoints()
		{
			// Rows are sorted by date ascending, and the filter drops rows dated on or before
			// 1/1/00.
			DataRow[] events = CompanyNews.Select(" Date > '1/1/00' ", "Date ASC");
			int eventNumber = -1;
			int lastEventNumber = -1;
			double yValue = 0.0;
			points1.VertAxis = VerticalAxis.Right;
			yValue = topChart.Chart.Axes.Right.MaxYValue;
			for (int i = 0; i < events.Length; i++)
			{
				eventNumber = (int)events[i]["Event"];
				// Only the first row of each run of consecutive rows that share an Event number is
				// considered. For example, rows with events 7, 7, 9 give markers for 7 and 9 only.
				if (lastEventNumber != eventNumber)
				{
					lastEventNumber = eventNumber;
					// Events dated outside the current bottom axis range are skipped, so only news
					// in the visible period gets a marker.
					if (DateTime.Compare((DateTime)events[i]["Date"], Utils.DateTime(topChart.Axes.Bottom.MaxXValue)) <= 0 && DateTime.Compare((DateTime)events[i]["Date"], Utils.DateTime(topChart.Axes.Bottom.MinXValue)) >= 0)
					{
						points1.Add((DateTime)events[i]["Date"], yValue * 1.01);
						displayedEvents.Add((DateTime)events[i]["Date"], eventNumber);
					}
				}
			}
			points1.Active = true;
		}

		private void CorrectViews()
		{
			correctTop();
		}

		/// <summary>
		/// Derives the month-, quarter- and year-to-date start dates from the ticker's dated rows
		/// and picks baseDate from context.HistoryPeriod. Any exception is shown in a message box
		/// rather than passed to the caller.
		/// </summary>
		private void InitBaseDate()
		{
			try
			{
				DataRow[] dateRows = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
				DataRow[] valueRows = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");
				// Row 0 is taken as the latest date and the last row as the earliest, so this code
				// relies on rows arriving newest first.
				if (dateRows.Length != 0)
				{
					if (CommonFunctions.ValidateDate((string)dateRows[0]["value"]))
					{
						maxDate = Convert.ToDateTime(dateRows[0]["value"]);
					}
					if (CommonFunctions.ValidateDate((string)dateRows[dateRows.Length - 1]["value"]))
					{
						minDate = Convert.ToDateTime(dateRows[dateRows.Length - 1]["value"]);
					}
					SetStandardTimeToDay();
					int mtd = 0;
					int qtd = 0;
					int ytd = 0;
					bool flagMTD = false;
					bool flagQTD = false;
					bool flagYTD = false;
					DateTime tempDate = DateTime.Today;
					// Rows are walked from newest to oldest. For each period the loop counts rows
					// on or after its calendar start. At the first row that falls before the
					// start, that row's date becomes the period start, which is the last trading
					// date of the previous period.
					for (int i = 0; i < dateRows.Length; i++)
					{
						if (!CommonFunctions.ValidateDate((string)dateRows[i]["value"]))
						{
							continue;
						}
						if (!flagMTD)
						{
							tempDate = Convert.ToDateTime(dateRows[i]["value"]);
							if (DateTime.Compare(tempDate, minTimeMTD) >= 0)
							{
								mtd++;
							}
							else
							{
								// Worked example: today is March 15, so minTimeMTD starts as March
								// 1. Rows dated March 14 down to March 2 increase mtd, and the
								// next row, February 28, becomes minTimeMTD.
								if (mtd > 0)
								{
									minTimeMTD = tempDate;
								}
								else
								{
									// If even the newest row is before the month start (mtd is 0),
									// the start is set to the end of the month before that row.
									// For example, a February 20 row gives January 31, which
									// MoveToLastWorkMonthDay then adjusts.
									tempDate = tempDate.AddMonths(-1);
									tempDate = new DateTime(tempDate.Year, tempDate.Month, DateTime.DaysInMonth(tempDate.Year, tempDate.Month));
									tempDate = MoveToLastWorkMonthDay(tempDate);
									minTimeMTD = tempDate;
								}
								flagMTD = true;
							}
						}
						if (!flagQTD)
						{
							tempDate = Convert.ToDateTime(dateRows[i]["value"]);
							if (DateTime.Compare(tempDate, minTimeQTD) >= 0)
							{
								qtd++;
							}
							else
							{
								if (qtd > 0)
								{
									minTimeQTD = tempDate;
								}
								else
								{
									// Same fallback as MTD but three months back: a row dated May
									// 10 with qtd at 0 gives February 28 or 29 before the
									// MoveToLastWorkMonthDay adjustment.
									tempDate = tempDate.AddMonths(-3);
									tempDate = new DateTime(tempDate.Year, tempDate.Month, DateTime.DaysInMonth(tempDate.Year, tempDate.Month));
									tempDate = MoveToLastWorkMonthDay(tempDate);
									minTimeQTD = tempDate;
								}
								flagQTD = true;
							}
						}
						// Once YTD is settled, every later row skips to the next one, including
						// the break check below.
						if (flagYTD)
						{
							continue;
						}
						tempDate = Convert.ToDateTime(dateRows[i]["value"]);
						if (DateTime.Compare(tempDate, minTimeYTD) >= 0)
						{
							ytd++;
						}
						else
						{
							if (ytd > 0)
							{
								minTimeYTD = tempDate;
							}
							else
							{
								// With no rows in the current year, the fallback goes to the end
								// of the same month one year before the first row.
								tempDate = tempDate.AddYears(-1);
								tempDate = new DateTime(tempDate.Year, tempDate.Month, DateTime.DaysInMonth(tempDate.Year, tempDate.Month));
								tempDate = MoveToLastWorkMonthDay(tempDate);
								minTimeYTD = tempDate;
							}
							flagYTD = true;
						}
						// The loop stops as soon as all three period starts have been settled, so
						// older rows are not read.
						if (flagMTD && flagQTD && flagYTD)
						{
							break;
						}
					}
					// Any HistoryPeriod other than mtd, qtd or ytd leaves baseDate unchanged.
					switch (context.HistoryPeriod)
					{
					case "mtd":
						baseDate = minTimeMTD;
						break;
					case "qtd":
						baseDate = minTimeQTD;
						break;
					case "ytd":
						baseDate = minTimeYTD;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Seeds the period starts with calendar boundaries for today: first of the month, first of
		/// the quarter, and January 1. For example, August 20 gives August 1, July 1 and January 1.
		/// </summary>
		private void SetStandardTimeToDay()
		{
			DateTime today = DateTime.Today;
			minTimeMTD = new DateTime(today.Year, today.Month, 1);
			minTimeQTD = DateTime.Today;
			int month = today.Month;
			if (month >= 1 && month <= 3)
			{
				minTimeQTD = new DateTime(today.Year, 1, 1);
			}
			else if (month >= 4 && month <= 6)
			{
				minTimeQTD = new DateTime(today.Year, 4, 1);
			}
			else if (month >= 7 && month <= 9)
			{
				minTimeQTD = new DateTime(today.Year, 7, 1);
			}
			else if (month >= 10 && month <= 12)
			{
				minTimeQTD = new DateTime(today.Year, 10, 1);
			}
			minTimeYTD = new DateTime(today.Year, 1, 1);
		}

		/// <summary>
		/// Clears the cached request data between baseDate and endDate for each key the chart uses,
		/// both for the ticker and the compare cells. Any exception is shown in a message box.
		/// </summary>
		private void InitDataByBaseDate()
		{
			try
			{
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "PriceAndDividend", "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "PriceAndDividend", "cmpFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "EpsSurp", "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "SalesSurp", "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "Insider", "tkrFakeCell");
				requestSplitsManager.ClearDataByMinMaxDate(baseDate, endDate, "SplitsAdd", "SplitsDBCM", "tkrFakeCell");
				// Daily charts use a single combined dividend key. Weekly and all other
				// frequencies clear the separate ex-date and value keys.
				switch (frequency)
				{
				case KeyStatsCommonRequest.Frequency.daily:
					requestDividendsManager.ClearDataByMinMaxDate(baseDate, endDate, "DividendsAdd", "DividendsExDatePlusValue", "tkrFakeCell");
					break;
				case KeyStatsCommonRequest.Frequency.weekly:
					requestDividendsManager.ClearDataByMinMaxDate(baseDate, endDate, "DividendsAdd", "DividendsExDate", "tkrFakeCell");
					requestDividendsManager.ClearDataByMinMaxDate(baseDate, endDate, "DividendsAdd", "DividendsValue", "tkrFakeCell");
					break;
				default:
					requestDividendsManager.ClearDataByMinMaxDate(baseDate, endDate, "DividendsAdd", "DividendsExDate", "tkrFakeCell");
					requestDividendsManager.ClearDataByMinMaxDate(baseDate, endDate, "DividendsAdd", "DividendsValue", "tkrFakeCell");
					break;
				}
				requestAddCommpareManager.ClearDataByMinMaxDate(baseDate, endDate, null, null, null);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Order matters: titles are set before the ticker and compare views are corrected, and the
		/// relative line is calculated before the final presentation is shown.
		/// </summary>
		private void correctTop()
		{
			InitTitles();
			CorrectTitlesByState();
			correctTopView("tkrFakeCell");
			correctTopView("cmpFakeCell");
			SetLegendsWidth();
			CalculateRelativeLine();
			DisplayCorrectPresentation();
		}

		private void SetLegendsWidth()
		{
			topChart.Legend.ColumnWidthAuto = true;
		}

		/// <summary>
		/// Builds the two header lines and the legend titles. line2 holds the comparison series
		/// title, and the other titles are derived from it at the end.
		/// </summary>
		private void InitTitles()
		{
			string tickerName = CommonFunctions.GetTickerName(context.ticker);
			// The ticker is appended in parentheses only when the display name does not already
			// contain it. For example, "Acme Corp" with ticker ACM becomes "Acme Corp (ACM)".
			if (!tickerName.Contains(context.ticker))
			{
				tickerName = $"{CommonFunctions.GetTickerName(context.ticker)} ({context.ticker})";
			}
			string compareName = CommonFunctions.GetTickerName(context.compareTicker);
			if (!compareName.Contains(context.compareTicker))
			{
				compareName = $"{CommonFunctions.GetTickerName(context.compareTicker)} ({context.compareTicker})";
			}
			string benchmarkName = null;
			if (frequency == KeyStatsCommonRequest.Frequency.intraDay)
			{
				Utils.DateTime(line5.XValues.Maximum);
				// Intraday charts show a single-line header with no comparison, and line2's title
				// is left as it was.
				topChart.Header.Lines[0] = tickerName + " - Intraday Price";
				topChart.Header.Lines[1] = "";
			}
			else
			{
				string keyId = action.initStateKey;
				if (keyId == "PricePerformance")
				{
					string titleSuffix = "";
					if (showSalesSurp)
					{
						titleSuffix = " and Sales Surprise";
					}
					else if (showEpsSurp)
					{
						titleSuffix = " and EPS Surprise";
					}
					else if (showInsider)
					{
						titleSuffix = " and " + InsideTradesTitle;
					}
					// "Total Return" is used when price-plus-dividends is shown and the holder is
					// not part of a view. Otherwise the dollar top state gives "Price Return
					// Performance", and any other state gives plain "Price".
					string titlePrefix = ((showPricePlusDividends && whoI != whoIam.partOfView) ? "Total Return Performance Since " : ((topState == stateOfTopChart.topDollar) ? "Price Return Performance Since " : "Price Since "));
					DateTime dateTime = baseDate;
					// The visible start of the bottom axis is preferred over baseDate once the
					// axis has a positive minimum, so the title date follows zooming.
					if (topChart.Axes.Bottom.MinXValue > 0.0)
					{
						dateTime = Utils.DateTime(topChart.Axes.Bottom.MinXValue);
					}
					topChart.Header.Lines[0] = titlePrefix + dateTime.ToString("MM/dd/yy") + titleSuffix;
				}
				else
				{
					topChart.Header.Lines[0] = action.title;
				}
				string compareCode = context.compareCode;
				// In ETF navigation these compare codes are treated as NONE for the titles only.
				// context.compareCode itself is not changed.
				if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
				{
					switch (context.compareCode)
					{
					case "XIND":
					case "MIND":
					case "SECT":
					case "GSECT":
					case "PeerGroup":
					case "MFTKR":
					case "ETFTKR":
						compareCode = "NONE";
						break;
					}
				}
				switch (compareCode)
				{
				case "XIND":
					topChart.Header.Lines[1] = tickerName + "   vs.  " + CommonFunctions.GetXIndustryName(this);
					line2.Title = CommonFunctions.GetXIndustryName(this);
					break;
				case "MIND":
					topChart.Header.Lines[1] = tickerName + "   vs.  " + CommonFunctions.GetMIndustryName(this);
					line2.Title = CommonFunctions.GetMIndustryName(this);
					break;
				case "SECT":
					topChart.Header.Lines[1] = tickerName + "   vs.  " + CommonFunctions.GetXSectorName(this);
					line2.Title = CommonFunctions.GetXSectorName(this);
					break;
				case "GSECT":
					topChart.Header.Lines[1] = tickerName + "   vs.  " + CommonFunctions.GetGSectorName(this);
					line2.Title = CommonFunctions.GetGSectorName(this);
					break;
				case "SP500":
					if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
					{
						string etfName = CommonFunctions.GetEtfName(context.mainETFTicker);
						topChart.Header.Lines[1] = etfName + " (" + context.mainETFTicker + ")   vs.  S&P 500";
					}
					else
					{
						topChart.Header.Lines[1] = tickerName + "   vs.  S&P 500";
					}
					line2.Title = "S&P 500 ETF Mkt (SP5M)";
					break;
				case "SP500MW":
					if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
					{
						string etfName3 = CommonFunctions.GetEtfName(context.mainETFTicker);
						topChart.Header.Lines[1] = etfName3 + " (" + context.mainETFTicker + ")   vs.  S&P 500";
					}
					else
					{
						topChart.Header.Lines[1] = tickerName + "   vs.  S&P 500";
					}
					line2.Title = "S&P 500 (SP500)";
					break;
				case "PeerGroup":
					topChart.Header.Lines[1] = tickerName + "   vs.  Peer Group";
					line2.Title = "Peer Group";
					break;
				case "MFTKR":
					topChart.Header.Lines[1] = tickerName + "   vs.  " + context.compareMFTicker;
					line2.Title = context.compareMFTicker;
					break;
				case "ETFTKR":
					topChart.Header.Lines[1] = tickerName + "   vs.  " + context.compareETFTicker;
					line2.Title = context.compareETFTicker;
					break;
				case "NONE":
					if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
					{
						string etfName2 = CommonFunctions.GetEtfName(context.mainETFTicker);
						topChart.Header.Lines[1] = etfName2 + " (" + context.mainETFTicker + ")";
					}
					else
					{
						topChart.Header.Lines[1] = tickerName;
					}
					break;
				case "ECONTKR":
					benchmarkName = requestManager.GetEconomicName(context.economicCompareTicker);
					// Economic series names are cut to 30 characters to keep the header and legend
					// short.
					if (benchmarkName.Length > 30)
					{
						benchmarkName = benchmarkName.Substring(0, 30);
					}
					if (mainForm.navigationMode == MainForm.NavigationMode.Stocks)
					{
						topChart.Header.Lines[1] = tickerName + "   vs.  " + benchmarkName;
					}
					else if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
					{
						string etfName4 = CommonFunctions.GetEtfName(context.mainETFTicker);
						topChart.Header.Lines[1] = etfName4 + " (" + context.mainETFTicker + ")   vs.  " + benchmarkName;
					}
					line2.Title = benchmarkName;
					break;
				default:
					// Codes that are not index codes fall back to composite names in Stocks and
					// Composites modes. When a ticker has no full composite name, its display name
					// is used instead.
					if (requestManager.ItIsIndexesCode(context.compareCode))
					{
						benchmarkName = requestManager.GetIndexName(context.compareCode);
						if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
						{
							string etfName5 = CommonFunctions.GetEtfName(context.mainETFTicker);
							topChart.Header.Lines[1] = etfName5 + " (" + context.mainETFTicker + ")   vs.  " + benchmarkName;
						}
						else
						{
							topChart.Header.Lines[1] = tickerName + "   vs.  " + benchmarkName;
						}
						line2.Title = benchmarkName;
					}
					else if (mainForm.navigationMode == MainForm.NavigationMode.Stocks || mainForm.navigationMode == MainForm.NavigationMode.Composites)
					{
						string fullCompositeNameByTicker = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
						string fullCompositeNameByTicker2 = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
						string tickerFullName = ((fullCompositeNameByTicker.Length != 0) ? fullCompositeNameByTicker : tickerName);
						string compareFullName = ((fullCompositeNameByTicker2.Length != 0) ? fullCompositeNameByTicker2 : compareName);
						topChart.Header.Lines[1] = tickerFullName + "   vs.  " + compareFullName;
						line2.Title = compareName;
					}
					else if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
					{
						string etfName6 = CommonFunctions.GetEtfName(context.mainETFTicker);
						topChart.Header.Lines[1] = etfName6 + " (" + context.mainETFTicker + ")";
					}
					break;
				}
			}
			// line3 and line6 must take line2's plain title before the " % Growth" suffix is added
			// below.
			line6.Title = line2.Title;
			line7.Title = tickerName;
			if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
			{
				// In ETF mode the main ETF ticker replaces the stock's display name in the
				// relative-line and price-line titles.
				line3.Title = context.mainETFTicker + " relative to " + line2.Title;
				line7.Title = context.mainETFTicker;
			}
			else
			{
				line3.Title = tickerName + " relative to " + line2.Title;
			}
			line2.Title = line2.Title + " % Growth";
			if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
			{
				CommonFunctions.GetEtfName(context.mainETFTicker);
				line1.Title = context.mainETFTicker + " % Growth";
			}
			else
			{
				line1.Title = tickerName + " % Growth";
			}
			line4.Title = "Previous Close Price";
			line5.Title = "Price";
			SetLegendsWidth();
		}
	}
}
