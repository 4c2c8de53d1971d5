/*
 * Builds the top price chart. correctTopView clears and deactivates every price, overlay,
 * indicator and PMI bar series, reloads close and OHLC rows from requestManager, may append a live
 * quote at the current time, and activates the price series that matches priceTypeState. It then
 * loads a second set of close, high and low rows from requestManagerForDPforTchIndAndOvr into the
 * hidden line15 and passes those rows to DisplayOverlays and DisplayIndicators. Those two route
 * each selected study to fixed series: line2–line7 and points1/points2 for overlays,
 * line9/line10/bar3D1/bar1–bar4 for the first indicator, and line12/line13/bar3D2/bar5–bar8 for
 * the second. DisplayTRIX reads line15 directly, while the Aroon methods parse the row arrays
 * themselves, and each sets a line's Active flag only after adding points. correctTopView stacks
 * indicator axes from those Active flags, so the display calls must run before its layout step.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;

using DorteRo.BaseControls;
using DorteRo.KeyStats;
using DorteRo.commonManagement;


namespace DorteRo.PriceActions.Technical
{
	public partial class PMITechnicalAnalisisHolder : BaseHolderControl
	{
		#region Price Drawing Operations

		/// <summary>
		/// Rebuilds the whole top chart for cellName. It resets all series, loads prices, draws
		/// overlays and indicators, lays out the indicator axes, clips the series to the slider and
		/// zoom ranges, and then refreshes. Every series is cleared first, so a repeated call never
		/// stacks points from an earlier call.
		/// </summary>
		private void correctTopView(string cellName)		
		{
			// turn off old axises
			axis1.Visible = false;
			axis2.Visible = false;
			axis3.Visible = false;
			axis4.Visible = false;

			// Captions are blanked here because DisplayTRIX and DisplayAROONOSC set a caption only
			// when they add points, so a study that draws nothing leaves no old title behind.
			axis2.Title.Caption = "";
			axis3.Title.Caption = "";

			// change size
			topChart.Axes.Right.EndPosition = 100;
			line1.Clear();
			line8.Clear();
			line8.Active = false;
      candle1.Clear();
			candle2.Clear();
			volume1.Clear();
			
			// clear all overlays
			line2.Clear();
			line3.Clear();
			line4.Clear();
			line5.Clear();
			line6.Clear();
			line7.Clear();

			// clear all indicators
			points1.Clear();
      points2.Clear();
      points3.Clear();
      points4.Clear();
			line9.Clear();
			line10.Clear();
			line11.Clear();
			line12.Clear();
      line13.Clear();
			line14.Clear();
			bar3D1.Clear();
			bar3D2.Clear();

      // Make them all inactive so they won't be displayed
      line2.Active = false;
      line3.Active = false;
      line4.Active = false;
      line5.Active = false;
      line6.Active = false;
      line7.Active = false;
      line9.Active = false;
      line10.Active = false;
      line11.Active = false;
      line12.Active = false;
      line13.Active = false;
      line14.Active = false;
      points1.Active = false;
      points2.Active = false;
      bar3D1.Active = false;
      bar3D2.Active = false;
	  points3.Active = false;
      points4.Active = false;

			// PMI
			bar1.Clear();
			bar2.Clear();
			bar3.Clear();
			bar4.Clear();
			bar5.Clear();
			bar6.Clear();
			bar7.Clear();
			bar8.Clear();

      // The PMI bars start inactive and stay hidden unless the indPMI case in DisplayIndicators
      // draws into them.
      bar1.Active = false;
      bar2.Active = false;
      bar3.Active = false;
      bar4.Active = false;
      bar5.Active = false;
      bar6.Active = false;
      bar7.Active = false;
      bar8.Active = false;	

			DataRow[] valuesValueFake = null;
			DataRow[] valuesDateFake = null;
			DataRow[] valuesOpenValue = null;
			DataRow[] valuesHighValue = null;
			DataRow[] valuesLowValue = null; 
			DataRow[] valuesDatePriceLower = null; 
			DataRow[] valuesPriceCloseLower = null;

			// Get Candlesticks and OHLC Bar prices
			valuesDatePriceLower = requestManager.GetResponseByKey(keyFirstPart, ibesMeasures.PriceClose.ToString(), null, cellName, "D");
			valuesPriceCloseLower = requestManager.GetResponseByKey(keyFirstPart, ibesMeasures.PriceClose.ToString(), null, cellName, "V");
			
			DataRow[] valuesOpenDate = requestManager.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "D");
			valuesOpenValue = requestManager.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");
			DataRow[] valuesHighDate = requestManager.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "D");
			valuesHighValue = requestManager.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");
			DataRow[] valuesLowDate = requestManager.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "D");
			valuesLowValue = requestManager.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");

			// Price series are filled only when both close arrays have rows. Otherwise line1 and
			// the candles stay empty, but the switch below still sets their Active flags.
			if (valuesDatePriceLower!=null &&	valuesDatePriceLower.Length!=0 && valuesPriceCloseLower!=null && valuesPriceCloseLower.Length!=0)
			{
				// Check if we have self-made quotes
				bool isHaveATCQuote = false;
				bool isDoneWait = false;
				string valueATCQuote = "0.0";
				string valueATCQuoteOpen = "0.0";
				string valueATCQuoteHigh = "0.0";
				string valueATCQuoteLow = "0.0";
				
				valueATCQuote = CommonFunctions.GetDBQUOTEPrice(this);
				valueATCQuoteOpen = CommonFunctions.GetDBQUOTEPriceOpen(this);
				valueATCQuoteHigh = CommonFunctions.GetDBQUOTEPriceHigh(this);
				valueATCQuoteLow = CommonFunctions.GetDBQUOTEPriceLow(this);
			
				// ATC price
				string atcPriceDate = (string)valuesDatePriceLower[0]["value"];
				string xClosePriceChart = valuesDatePriceLower.Length > 1 ? (string)valuesDatePriceLower[1]["value"] : atcPriceDate;
                
				// If either date fails validation, isDoneWait stays false and no live quote is
				// added.
				if (CommonFunctions.ValidateDate(atcPriceDate) && CommonFunctions.ValidateDate(xClosePriceChart))
				{
					DateTime atcPriceTime = Convert.ToDateTime(atcPriceDate);
					DateTime closePriceChart = Convert.ToDateTime(xClosePriceChart);

					if (frequency == KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly)
					{
						// Weekly example: if row 0 falls on a Wednesday and row 1 on a Friday, no
						// quote is appended; any other pair of weekdays sets isDoneWait.
						if (atcPriceTime.DayOfWeek != DayOfWeek.Friday && closePriceChart.DayOfWeek == DayOfWeek.Friday)
						{
							// Here, add correct data
							isHaveATCQuote = false;	
						}
						else
						{
							isDoneWait = true;
						}
					}
					else if (frequency == KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly)
					{
						// Monthly example: a row 0 date of Jan 31 equals DaysInMonth (31) and sets
						// isDoneWait, while Jan 30 does not.
						if (atcPriceTime.Day != DateTime.DaysInMonth(atcPriceTime.Year, atcPriceTime.Month))
						{
							isHaveATCQuote = false;	
						}
						else
						{
							isDoneWait = true;
						}
					}
					else
					{
						// Daily and any other frequency always allow the live quote once both
						// dates are valid.
						isDoneWait = true;
					}
				}
				
				// Add last ATC quote
				if (isHaveATCQuote)
				{
					if (valueATCQuote != "0.0")
					{
						valuesPriceCloseLower[0]["value"] = valueATCQuote;
						valuesDatePriceLower[0]["value"]  = System.DateTime.Now.ToString("MM/dd/yy");	
					}

					if (valueATCQuoteOpen != "0.0")
					{
						valuesOpenValue[0]["value"] = valueATCQuoteOpen;
						valuesOpenDate[0]["value"]  = System.DateTime.Now.ToString("MM/dd/yy");	
					}

					if (valueATCQuoteHigh != "0.0")
					{
						valuesHighValue[0]["value"] = valueATCQuoteHigh;
						valuesHighDate[0]["value"]  = System.DateTime.Now.ToString("MM/dd/yy");	
					}

					if (valueATCQuoteLow != "0.0")
					{
						valuesLowValue[0]["value"] = valueATCQuoteLow;
						valuesLowDate[0]["value"]  = System.DateTime.Now.ToString("MM/dd/yy");	
					}
				}
				
				// Both candle series need all six open, high and low arrays to have rows. If any
				// is missing, the view falls back to a plain line.
				if (valuesOpenDate!=null && valuesOpenDate.Length!=0 &&
					valuesOpenValue!=null && valuesOpenValue.Length!=0 &&
					valuesHighDate!=null && valuesHighDate.Length!=0 &&
					valuesHighValue!=null && valuesHighValue.Length!=0 &&
					valuesLowDate!=null && valuesLowDate.Length!=0 &&
					valuesLowValue!=null && valuesLowValue.Length!=0)
				{
					// candle1 gets the CandleBar style and candle2 the CandleStick style from the
					// same rows, so switching the price type only changes which one is active.
					// Both take their X values from the close dates.
					CommonFunctions.DisplayCompanyOHLCPriceData(candle1, Steema.TeeChart.Styles.CandleStyles.CandleBar, valuesDatePriceLower , valuesOpenValue , valuesHighValue , valuesLowValue , valuesPriceCloseLower);
					CommonFunctions.DisplayCompanyOHLCPriceData(candle2, Steema.TeeChart.Styles.CandleStyles.CandleStick, valuesDatePriceLower , valuesOpenValue , valuesHighValue , valuesLowValue , valuesPriceCloseLower);
				}
				else
				{
					// Forcing prcLine makes the switch below activate line1, and index 2 keeps the
					// combo box selection in step with that state.
					priceTypeState = ContextBase.PricePresentAs.prcLine;
					priceTypeCB.SelectedIndex = 2;
				}

				// Add correct data from network
				CommonFunctions.DisplayCompanyData(line1 , valuesDatePriceLower , valuesPriceCloseLower , false);
				
				// Add new ATC quote
				if (isDoneWait)
				{
					// This is a string comparison, so only the exact text "0.0" means no quote; a
					// value such as "0" would still be converted and plotted.
					if (valueATCQuote != "0.0")
					{
						// The live point goes in after the loaded rows, stamped with DateTime.Now
						// rather than a date from the data.
						line1.Add(System.DateTime.Now, Convert.ToDouble(valueATCQuote));

          // A live candle needs all four quote fields; if any is "0.0", only the close point is
          // added to line1.
          if (valueATCQuoteOpen != "0.0" && valueATCQuoteHigh != "0.0" && valueATCQuoteLow != "0.0")
          {
						candle1.Add(System.DateTime.Now, Convert.ToDouble(valueATCQuoteOpen), Convert.ToDouble(valueATCQuoteHigh), Convert.ToDouble(valueATCQuoteLow), Convert.ToDouble(valueATCQuote));
						candle2.Add(System.DateTime.Now, Convert.ToDouble(valueATCQuoteOpen), Convert.ToDouble(valueATCQuoteHigh), Convert.ToDouble(valueATCQuoteLow), Convert.ToDouble(valueATCQuote));
          }
					}
				}
			}

			// Exactly one of the three price series ends up active for these states. Any other
			// priceTypeState leaves their Active flags as they were.
			switch (priceTypeState)
			{
				case ContextBase.PricePresentAs.prcCandlesticks:
					line1.Active = false;
					candle2.Active = true;
					candle1.Active = false;
					break;
				case ContextBase.PricePresentAs.prcOHLCBars:
					line1.Active = false;
					candle2.Active = false;
					candle1.Active = true;
					break;
				case ContextBase.PricePresentAs.prcLine:
					line1.Active = true;
					candle1.Active = false;
					candle2.Active = false;
					break;
			}

			// Get fake measure values to display need overlays and indicators on the chart
			line15.Clear();

			// Overlay and indicator rows come from this second request manager, so their dates can
			// cover a different range from the price rows loaded into line1.
			valuesDateFake = requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "D");
			valuesValueFake = requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "V");
			valuesOpenValue = requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");
			valuesHighValue = requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");
			valuesLowValue = requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");

			if (valuesDateFake != null && valuesDateFake.Length != 0)
			{
				CommonFunctions.DisplayCompanyData(line15 , valuesDateFake , valuesValueFake , false);
			}

			// display none fake series
			line15.Active = false;

			DisplayOverlays(valuesDateFake, valuesValueFake, valuesHighValue, valuesLowValue);
			DisplayIndicators(valuesDateFake, valuesValueFake, valuesHighValue, valuesLowValue);
			
			// correct top chart view depending of what we display: price, overlay, indicator, volume
			int iAxisSize = 30;
			int iSeparation = 2;
			int iCurEnd = 100;

			// second indicator
			if ((secondIndState != ContextBase.IndicatorType.indNone) && line12.Active)
			{
				axis3.Visible = true;
				axis3.StartPosition = iCurEnd - iAxisSize;
				axis3.EndPosition = iCurEnd;

				iCurEnd = iCurEnd - (iAxisSize + iSeparation);
			}
			else
			{
				axis3.Visible = false;
			}

			// first indicator
			if ((firstIndState != ContextBase.IndicatorType.indNone) && line9.Active)
			{
				axis2.Visible = true;
				axis2.StartPosition = iCurEnd - iAxisSize;
				axis2.EndPosition = iCurEnd;

				iCurEnd = iCurEnd - (iAxisSize + iSeparation);
			}
			else
			{
				axis2.Visible = false;
			}

			// volume
			volume1.Active = false;

			axis1.Visible = false;
			topChart.Axes.Right.EndPosition = iCurEnd;

			// clear points that are outside our DateTimeSlider (if DateTimeSlider is on)
			ClearChartByBaseDate();
			ClearChartByEndDate();

			// clear points that are outside our ZoomWindow (if ZoomWindow is on)
			ClearChartByZoom();

			// clear overlays and indicators that were calculated using price data
			// if we want to have different main price after displaying data and calculating indicators
			ClearOverlaysAndIndicatorsByMainPrice();

			// points4 is built after clipping, so its two zero-valued points span the first and
			// last X still present on line1.
			points3.Clear();
			points4.Clear();
			if (line1.XValues.Count>0)
			{
				points4.Add(line1.XValues[0], 0);
				points4.Add(line1.XValues[line1.XValues.Count-1], 0);
			}

			topChart.Refresh();
		}

		/// <summary>
		/// Draws up to two overlays on the price area, chosen by firstOverlayState and
		/// secondOverlayState. The first uses line2–line4 or points1, the second line5–line7 or
		/// points2, so both can be shown at once without sharing series.
		/// </summary>
		private void DisplayOverlays(DataRow[] reqDate, DataRow[] reqCloseValue, DataRow[] reqHighValue, DataRow[] reqLowValue)
		{
			// Legend entries are restored on every call because the Bollinger cases below hide
			// some of them, and that setting would otherwise carry over to a later overlay choice.
			line2.ShowInLegend = true;
			line3.ShowInLegend = true;
			line4.ShowInLegend = true;
			line5.ShowInLegend = true;
			line6.ShowInLegend = true;
			line7.ShowInLegend = true;

			switch (firstOverlayState)
			{
				case ContextBase.OverlayType.ovSMA:
					DisplaySMA(line2 , reqDate , true);
					break;
				case ContextBase.OverlayType.ovEMA:
					DisplayEMA(line2 , reqDate , true);
					break;
				case ContextBase.OverlayType.ovBollingerBand:
					// For Bollinger bands, only line3 of the three lines stays in the legend;
					// line2 and line4 are hidden from it.
					line2.ShowInLegend = false;
					line4.ShowInLegend = false;
					DisplayBBANDS(line2, line3, line4 , reqDate , true);
					break;
				case ContextBase.OverlayType.ovSAR:
					// Parabolic SAR needs high and low rows; if either is null, the overlay is
					// silently skipped and points1 stays inactive.
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayParabolicSAR(points1, reqDate , reqCloseValue , reqHighValue , reqLowValue , true);
					}
					break;
				case ContextBase.OverlayType.ovLinRegr:
					DisplayLinearRegression(line2 , reqDate , true);
					break;
				case ContextBase.OverlayType.ovHTTrendLine:
					DisplayHilbertTransformTrendline(line2 , reqDate);
					break;
				// Nothing is drawn here; the overlay series were already cleared and deactivated
				// by correctTopView.
				case ContextBase.OverlayType.ovNone:
					// clear everything
					break;
			}

			// The second overlay mirrors the first, using line5/line6/line7 and points2 and
			// passing false instead of true.
			switch (secondOverlayState)
			{
				case ContextBase.OverlayType.ovSMA:
					DisplaySMA(line5 , reqDate , false);
					break;
				case ContextBase.OverlayType.ovEMA:
					DisplayEMA(line5 , reqDate , false);
					break;
				case ContextBase.OverlayType.ovBollingerBand:
					line5.ShowInLegend = false;
                    line7.ShowInLegend = false;
					DisplayBBANDS(line5, line6, line7 , reqDate , false);
					break;
				case ContextBase.OverlayType.ovSAR:
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayParabolicSAR(points2, reqDate , reqCloseValue , reqHighValue , reqLowValue , false);
					}
					break;
				case ContextBase.OverlayType.ovLinRegr:
					DisplayLinearRegression(line5 , reqDate , false);
					break;
				case ContextBase.OverlayType.ovHTTrendLine:
					DisplayHilbertTransformTrendline(line5,reqDate);
					break;
				case ContextBase.OverlayType.ovNone:
					// clear everything
					break;
			}
		}
		/// <summary>
		/// Draws up to two indicators chosen by firstIndState and secondIndState. The first goes to
		/// line9, plus line10/bar3D1 or bar1–bar4; the second goes to line12, plus line13/bar3D2 or
		/// bar5–bar8. correctTopView then sizes axis2 and axis3 from whether line9 and line12
		/// became active.
		/// </summary>
		private void DisplayIndicators(DataRow[] reqDate, DataRow[] reqCloseValue, DataRow[] reqHighValue, DataRow[] reqLowValue)
		{
			// Show indicator chart lines and pointers
			line9.LinePen.Visible = true; line9.Pointer.Visible = true;
			// line12 is put back on the bottom axis with no custom horizontal axis, and its pen
			// and pointer are shown, before any second indicator draws into it.
			line12.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Bottom; line12.CustomHorizAxis = null;
			line12.LinePen.Visible = true; line12.Pointer.Visible = true;

			switch (firstIndState)
			{
				case ContextBase.IndicatorType.indRSI:
					DisplayRSI(line9 , reqDate , true);
					break;
				case ContextBase.IndicatorType.indMACD:
					DisplayMACD(line9 , line10 , bar3D1 , reqDate , true);
					break;
				case ContextBase.IndicatorType.indPPO:
					DisplayPPO(line9 , reqDate , true);
					break;
				case ContextBase.IndicatorType.indCCI:
					// Indicators that use high and low prices are skipped when either array is
					// null, leaving line9 inactive and its axis hidden.
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayCCI(line9 , reqDate , reqCloseValue, reqHighValue , reqLowValue , true);
					}
					break;
				case ContextBase.IndicatorType.indROC:
					DisplayROC(line9 , reqDate , true);
					break;
				case ContextBase.IndicatorType.indULTOSC:
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayULTOSC(line9 , reqDate , reqCloseValue, reqHighValue , reqLowValue , true);
					}
					break;
				case ContextBase.IndicatorType.indTRIX:
					DisplayTRIX(line9, reqDate , true);
					break;
				case ContextBase.IndicatorType.indSTOCHF:
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayStochasticFast(line9 , line10 , reqDate , reqCloseValue, reqHighValue , reqLowValue , true);
					}								
					break;
				case ContextBase.IndicatorType.indAROON:
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayAROON(line9 , line10 , reqDate , reqCloseValue, reqHighValue , reqLowValue , true);
					}								
					break;
				case ContextBase.IndicatorType.indAROONOSC:
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayAROONOSC(line9 , reqDate , reqCloseValue, reqHighValue , reqLowValue , true);
					}
					break;
				case ContextBase.IndicatorType.indWilliamsR:
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayWilliamsR(line9 , reqDate , reqCloseValue, reqHighValue , reqLowValue , true);
					}
					break;
				case ContextBase.IndicatorType.indPMI:
					// PMI passes the bars in the order bar2, bar1, bar3, bar4; the second
					// indicator uses bar6, bar5, bar7, bar8 in the same positions.
					DisplayPMI(line9, bar2, bar1, bar3, bar4 , true);
					break;
				case ContextBase.IndicatorType.indNone:
					// clear everything
					break;
			}
			
			// The second indicator mirrors the first, writing to line12, line13, bar3D2 and
			// bar5–bar8 and passing false.
			switch (secondIndState)
			{
				case ContextBase.IndicatorType.indRSI:
					DisplayRSI(line12 , reqDate , false);
					break;
				case ContextBase.IndicatorType.indMACD:
					DisplayMACD(line12 , line13 , bar3D2 , reqDate , false);
					break;
				case ContextBase.IndicatorType.indPPO:
					DisplayPPO(line12 , reqDate , false);
					break;
				case ContextBase.IndicatorType.indCCI:
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayCCI(line12 , reqDate , reqCloseValue, reqHighValue , reqLowValue , false);
					}
					break;
				case ContextBase.IndicatorType.indROC:
					DisplayROC(line12 , reqDate , false);
					break;
				case ContextBase.IndicatorType.indULTOSC:
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayULTOSC(line12 , reqDate , reqCloseValue, reqHighValue , reqLowValue , false);
					}
					break;
				case ContextBase.IndicatorType.indTRIX:
					DisplayTRIX(line12 , reqDate , false);
					break;
				case ContextBase.IndicatorType.indSTOCHF:
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayStochasticFast(line12 , line13 , reqDate , reqCloseValue, reqHighValue , reqLowValue , false);
					}								
					break;
				case ContextBase.IndicatorType.indAROON:
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayAROON(line12 , line13 , reqDate , reqCloseValue, reqHighValue , reqLowValue , false);
					}								
					break;
				case ContextBase.IndicatorType.indAROONOSC:
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayAROONOSC(line12 , reqDate , reqCloseValue, reqHighValue , reqLowValue , false);
					}
					break;
				case ContextBase.IndicatorType.indWilliamsR:
					if (reqHighValue != null && reqLowValue != null)
					{
						DisplayWilliamsR(line12 , reqDate , reqCloseValue, reqHighValue , reqLowValue , false);
					}
					break;
				case ContextBase.IndicatorType.indPMI:
					DisplayPMI(line12, bar6, bar5, bar7, bar8, false);
					break;
				case ContextBase.IndicatorType.indNone:
					// clear everything
					break;
			}
		}

		/// <summary>
		/// Computes TRIX from the close values already loaded into line15 and plots it on lineTRIX
		/// using line15's X values. isFirst picks the period control and which axis caption is set.
		/// </summary>
		private void DisplayTRIX(Steema.TeeChart.Styles.Line lineTRIX , DataRow[] reqDate , bool isFirst)
		{
			int startIdx = 0;
			int endIdx = line15.YValues.Count - 1;
			// Only the first Count values are copied into dblTemp, so the library works on an
			// array sized exactly to the data.
			double[] inReal = line15.YValues.Value;
			double[] dblTemp = new double[line15.YValues.Count];
			System.Array.Copy(inReal, dblTemp, line15.YValues.Count);
			// The period comes from the first or second indicator's first parameter control,
			// matching the series being drawn.
			int optInTimePeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
			int outBegIdx = 0;
			int outNbElement = 0;
			double[] outReal = new double[line15.YValues.Count];

			// Input spans indices 0 to Count-1. outBegIdx is the first input index with a result,
			// and outNbElement is how many results fill outReal from index 0.
			TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Trix(startIdx,endIdx, dblTemp, optInTimePeriod,out outBegIdx,out outNbElement,outReal);

			// add indicator points if calculation is done successfully and we have some points calculated by TA_lib
			if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
			{
				int idx = 0;
				int iCount = line15.XValues.Count;
				// Output k is plotted at line15's X for input index outBegIdx + k. For example,
				// with outBegIdx 13 and outNbElement 87, outReal[0] lands at X[13] and outReal[86]
				// at X[99].
				for (int iDateIdx = outBegIdx; iDateIdx < iCount; iDateIdx++)
				{
					if (idx < outNbElement)
					{
						lineTRIX.Add(line15.XValues[iDateIdx], outReal[idx]);

						idx++;
					}
				}
			}

			// Title, Active and caption are set only when points were added, so a failed or empty
			// calculation leaves the axis hidden by correctTopView.
			if (lineTRIX.XValues.Count > 0)
			{
				lineTRIX.Title = String.Format("TRIX {0}", optInTimePeriod);
				lineTRIX.Active = true;

				if (isFirst)
				{
					axis2.Title.Caption = "TRIX";
				}
				else
				{
					axis3.Title.Caption = "TRIX";
				}
			}
		}

		/// <summary>
		/// Calculates Aroon Down and Aroon Up from high and low prices. Rows are kept only when the
		/// date, close, high and low are all valid, and only when the close, high and low arrays
		/// reach that row.
		/// </summary>
		private void DisplayAROON(Steema.TeeChart.Styles.Line lineDOWN, Steema.TeeChart.Styles.Line lineUP, DataRow[] reqDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
		{
            // This first pass only counts usable rows, so the arrays below can be sized exactly.
            int iDateIdx = 0;
            int iCount = 0;
            string curDate = null, curClose = null;
			string curHigh = null, curLow = null;
            // Rows are walked from last to first, so the arrays are filled in reverse row order
            // and fullDatesArray[0] holds the last row's date.
            for (iDateIdx = (reqDate.Length - 1); iDateIdx >= 0; iDateIdx--)
            {
                curDate = (string) reqDate[iDateIdx]["value"];
				// A row is used only if its index exists in the close, high and low arrays. For
				// example, with 5 date rows but 4 close rows, row 4 is skipped.
				if (iDateIdx < reqCloseValue.Length && iDateIdx < reqHightValue.Length && iDateIdx < reqLowValue.Length)
				{
					curClose = (string) reqCloseValue[iDateIdx]["value"];
					curHigh = (string) reqHightValue[iDateIdx]["value"];
					curLow = (string) reqLowValue[iDateIdx]["value"];

					// Close is validated even though Aroon does not use it, so a row with a bad
					// close is dropped from the calculation.
					if (CommonFunctions.ValidateDate(curDate) &&				
						CommonFunctions.ValidateValue(curClose) && 
						CommonFunctions.ValidateValue(curHigh) && 
						CommonFunctions.ValidateValue(curLow))
					{
						iCount++;
					}
				}
            }

            // The second pass applies the same four checks, only in a different order, so it fills
            // exactly iCount entries and idx ends equal to iCount.
            DateTime[] fullDatesArray = new DateTime[iCount];
            double[] fullHighValuesArray = new double[iCount];
            double[] fullLowValuesArray = new double[iCount];

            int idx = 0;
            for (iDateIdx = (reqDate.Length - 1); iDateIdx >= 0; iDateIdx--)
            {
				curDate = (string) reqDate[iDateIdx]["value"];
				if (iDateIdx < reqCloseValue.Length && iDateIdx < reqHightValue.Length && iDateIdx < reqLowValue.Length)
				{
					curClose = (string) reqCloseValue[iDateIdx]["value"];
					curHigh = (string) reqHightValue[iDateIdx]["value"];
					curLow = (string) reqLowValue[iDateIdx]["value"];

					if (CommonFunctions.ValidateDate(curDate) &&				
						CommonFunctions.ValidateValue(curHigh) && 
						CommonFunctions.ValidateValue(curClose) && 
						CommonFunctions.ValidateValue(curLow))
					{
						fullDatesArray[idx] = Convert.ToDateTime(curDate);
						fullHighValuesArray[idx] = Convert.ToDouble(curHigh);
						fullLowValuesArray[idx] = Convert.ToDouble(curLow);

						idx++;
					}
				}
            }

            // ok, we have our arrays
            // calculate needed part
            int s_startIdx = 0, s_endIdx = idx - 1;
            // The period comes from the first or second indicator's first parameter control,
            // chosen by isFirst.
            int s_optTimePeriod = isFirst ? (int) firstIndPrm1.Value : (int) secondIndPrm1.Value;
            int out_outBegIdx = 0, out_outNbElement = 0;
            double[] out_outRealDOWN = new double[idx];
            double[] out_outRealUP = new double[idx];

            // Aroon takes only the high and low arrays over indices 0 to idx-1 and writes the Down
            // and Up results in step, both starting at out_outBegIdx.
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Aroon(s_startIdx, s_endIdx,
                fullHighValuesArray, fullLowValuesArray,
                s_optTimePeriod, out out_outBegIdx, out out_outNbElement,
                out_outRealDOWN, out_outRealUP);

			// add indicator points if calculation is done successfully and we have some points calculated by TA_lib
			if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
			{
                idx = 0;
                iCount = s_endIdx + 1;
                // Result k pairs with fullDatesArray[out_outBegIdx + k]. The dates are in the
                // reversed order built above, not the original row order.
                for (iDateIdx = out_outBegIdx; iDateIdx < iCount; iDateIdx++)
                {
					if (idx < out_outNbElement)
					{
						// add the calculated points to the lines
						lineDOWN.Add(fullDatesArray[iDateIdx], out_outRealDOWN[idx]);
						lineUP.Add(fullDatesArray[iDateIdx], out_outRealUP[idx]);
						
						idx++;
					}
                }
			}

            // Each line gets its title and is activated only if it received points.
            if (lineDOWN.XValues.Count > 0)
            {
                lineDOWN.Title = String.Format("AROON Down {0}", s_optTimePeriod);
                lineDOWN.Active = true;
            }
            if (lineUP.XValues.Count > 0)
            {
                lineUP.Title = String.Format("AROON Up {0}", s_optTimePeriod);
                lineUP.Active = true;
            }
			// The axis caption is set even when no points were added, but the axis stays hidden
			// because correctTopView also checks line9 or line12 Active.
			if (isFirst)
			{
				axis2.Title.Caption = "AROON";
			}
			else
			{
				axis3.Title.Caption = "AROON";
			}
		}

		/// <summary>
		/// Calculates the Aroon oscillator into a single line. Rows are chosen and parsed the same
		/// way as in DisplayAROON: two reverse passes over the rows that are valid and present in
		/// all arrays. Title, Active and axis caption are set only when points were produced.
		/// </summary>
		private void DisplayAROONOSC(Steema.TeeChart.Styles.Line lineAROONOSC , DataRow[] reqDate , DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
		{
            int iDateIdx = 0;
            int iCount = 0;
            string curDate = null, curClose = null;
			string curHigh = null, curLow = null;
            for (iDateIdx = (reqDate.Length - 1); iDateIdx >= 0; iDateIdx--)
            {
                curDate = (string) reqDate[iDateIdx]["value"];
				if (iDateIdx < reqCloseValue.Length && iDateIdx < reqHightValue.Length && iDateIdx < reqLowValue.Length)
				{
					curClose = (string) reqCloseValue[iDateIdx]["value"];
					curHigh = (string) reqHightValue[iDateIdx]["value"];
					curLow = (string) reqLowValue[iDateIdx]["value"];

					if (CommonFunctions.ValidateDate(curDate) &&				
						CommonFunctions.ValidateValue(curClose) && 
						CommonFunctions.ValidateValue(curHigh) && 
						CommonFunctions.ValidateValue(curLow))
					{
						iCount++;
					}
				}
            }

            DateTime[] fullDatesArray = new DateTime[iCount];
            double[] fullHighValuesArray = new double[iCount];
            double[] fullLowValuesArray = new double[iCount];

            int idx = 0;
            for (iDateIdx = (reqDate.Length - 1); iDateIdx >= 0; iDateIdx--)
            {
				curDate = (string) reqDate[iDateIdx]["value"];
				if (iDateIdx < reqCloseValue.Length && iDateIdx < reqHightValue.Length && iDateIdx < reqLowValue.Length)
				{
					curClose = (string) reqCloseValue[iDateIdx]["value"];
					curHigh = (string) reqHightValue[iDateIdx]["value"];
					curLow = (string) reqLowValue[iDateIdx]["value"];

					if (CommonFunctions.ValidateDate(curDate) &&				
						CommonFunctions.ValidateValue(curHigh) && 
						CommonFunctions.ValidateValue(curClose) && 
						CommonFunctions.ValidateValue(curLow))
					{
						fullDatesArray[idx] = Convert.ToDateTime(curDate);
						fullHighValuesArray[idx] = Convert.ToDouble(curHigh);
						fullLowValuesArray[idx] = Convert.ToDouble(curLow);

						idx++;
					}
				}
            }

            // ok, we have our arrays
            // calculate needed part
            int s_startIdx = 0, s_endIdx = idx - 1;
            int s_optTimePeriod = isFirst ? (int) firstIndPrm1.Value : (int) secondIndPrm1.Value;
            int out_outBegIdx = 0, out_outNbElement = 0;
            double[] out_outReal = new double[line15.YValues.Count];

            // The oscillator uses only high and low over indices 0 to idx-1. Result k is plotted
            // at fullDatesArray[out_outBegIdx + k] in the loop below.
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.AroonOsc(s_startIdx, s_endIdx,
                fullHighValuesArray, fullLowValuesArray,
                s_optTimePeriod, out out_outBegIdx, out out_outNbElement,
                out_outReal);

			// add indicator points if calculation is done successfully and we have some points calculated by TA_lib
			if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
			{
                idx = 0;
                iCount = s_endIdx + 1;
                for (iDateIdx = out_outBegIdx; iDateIdx < iCount; iDateIdx++)
                {
					if (idx < out_outNbElement)
					{
						// add the calculated points to the line
						lineAROONOSC.Add(fullDatesArray[iDateIdx], out_outReal[idx]);
						
						idx++;
					}
                }
			}

			// Unlike DisplayAROON, the caption is set only when the line has points.
			if (lineAROONOSC.XValues.Count > 0)
			{
				lineAROONOSC.Title = String.Format("AROONOSC {0}", s_optTimePeriod);
				lineAROONOSC.Active = true;

				if (isFirst)
				{
					axis2.Title.Caption = "AROONOSC";
				}
				else
				{
					axis3.Title.Caption = "AROONOSC";
				}
			}
		}
		#endregion
	}
}
