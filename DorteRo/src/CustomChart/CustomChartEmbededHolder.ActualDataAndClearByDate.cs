/*
 * Fills the chart's main series for the current group from request-manager responses, then trims
 * series points that fall outside the chart's date window. FillActualData finds the main series,
 * fills it as a line through DisplayLineByContextAS or as an open-high-low-close candle, and then
 * refreshes technical overlays and volume when those are enabled. ClearVolumeByBaseDate and
 * ClearTechByBaseDate drop leading points dated before baseDate, and ClearTechByEndDate drops
 * trailing points dated after endDate. The trimming assumes each series' X values ascend by date,
 * and that series trimmed together hold matching points, because one count taken from the first
 * series is applied to the whole group.
 */
namespace DorteRo.CustomChart
{
	#region Using Directives
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using Steema.TeeChart;
	using DorteRo.BaseControls;
	using DorteRo.commonManagement;
	using DorteRo.KeyStats.KeyStatsCommon;
	using DorteRo.Properties;
	using Microsoft.VisualBasic;
	using System.Linq;

	#endregion Using Directives

	public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
	{
		#region Methods

		/// <summary>
		/// Responses come from the request manager stored under keyFirstPart plus the current group
		/// ID, and the last argument asks for dates ("D") or values ("V"). mainBaseSeries is reset
		/// to null first, so it is set again only if the technical or volume branch below assigns
		/// it.
		/// </summary>
		private void FillActualData(string cellName, Dictionary<string, Steema.TeeChart.Styles.Series> dictionary)
		{
			this.mainBaseSeries = null;
			string localKeyReq = this.keyFirstPart + this.localContext.currentGroupID;
			string localMainKey = ("Main" + this.localContext.currentGroupID);
			// When the dictionary has no "Main" entry for this group, the method only resets
			// mainBaseSeries and returns.
			if (dictionary.ContainsKey(localMainKey))
			{
				// Anything that is not a Line is cast to Candle in the else branch, so this key is
				// expected to hold one of those two series types.
				if (dictionary[localMainKey] is Steema.TeeChart.Styles.Line)
				{
					DataRow[] reqDate;
					DataRow[] reqValue;
					Steema.TeeChart.Styles.Line localLine = (Steema.TeeChart.Styles.Line)dictionary[localMainKey];
					reqDate = this.dictOfRequestManagers[localKeyReq].GetResponseByKey(localMainKey, localMainKey, null, cellName, "D");
					reqValue = this.dictOfRequestManagers[localKeyReq].GetResponseByKey(localMainKey, localMainKey, null, cellName, "V");

					// The line is cleared and refilled only when both the date and the value
					// responses have rows; otherwise its previous points stay on the chart.
					if ((reqDate.Length > 0) && (reqValue.Length > 0))
					{
						localLine.Clear();
						// In value mode with price plus dividend, and not in returns performance,
						// the line shows total return built from the price-and-dividend and
						// price-only responses. It falls back to the plain main response when
						// either of those is missing.
						if ( this.localContext.displayAs == ContextBase.DisplayAs.value  && this.localContext.itIsPricePlusDividend && this.itIsReturnsPerformance==false )
						{
							// in this case - itIsPricePlusDividend merge data from two requests
							DataRow[] reqDatePnD = null;
							DataRow[] reqValuePnD = null;
							DataRow[] reqDatePO = null;
							DataRow[] reqValuePO = null;

							reqDatePnD = this.dictOfRequestManagers[localKeyReq].GetResponseByKey("PriceAndDividend", "PriceAndDividend", null, "tkrFakeCell", "D");
							reqValuePnD = this.dictOfRequestManagers[localKeyReq].GetResponseByKey("PriceAndDividend", "PriceAndDividend", null, "tkrFakeCell", "V");
							reqDatePO = this.dictOfRequestManagers[localKeyReq].GetResponseByKey("PriceOnly", "PriceOnly", null, "tkrFakeCell", "D");
							reqValuePO = this.dictOfRequestManagers[localKeyReq].GetResponseByKey("PriceOnly", "PriceOnly", null, "tkrFakeCell", "V");
							if( reqDatePO != null && reqDatePO.Length > 0 && reqDatePnD != null && reqValuePnD.Length > 0 )
							{
								CommonFunctions.DisplayTotalReturnPerformance(localLine, reqDatePnD, reqValuePnD, reqDatePO, reqValuePO);
							}
							else
							{
								this.DisplayLineByContextAS(reqDate, reqValue, localLine); 
							}
						}
						else
						{
							// In the other modes, price plus dividend switches the source to the
							// price-and-dividend response, except in the tickerMF state, which
							// fetches the main response again.
							if (this.localContext.itIsPricePlusDividend)
							{
								if (this.localContext.internalState != ContextBase.InternalState.tickerMF)
								{
									reqDate = this.dictOfRequestManagers[localKeyReq].GetResponseByKey("PriceAndDividend", "PriceAndDividend", null, "tkrFakeCell", "D");
									reqValue = this.dictOfRequestManagers[localKeyReq].GetResponseByKey("PriceAndDividend", "PriceAndDividend", null, "tkrFakeCell", "V");
								}
								else
								{
									reqDate = this.dictOfRequestManagers[localKeyReq].GetResponseByKey(localMainKey, localMainKey, null, cellName, "D");
									reqValue = this.dictOfRequestManagers[localKeyReq].GetResponseByKey(localMainKey, localMainKey, null, cellName, "V");
								}
							}
							this.DisplayLineByContextAS(reqDate, reqValue, localLine); 							
							// For "EPS10" every Y value is multiplied by 10 after the display
							// transform has run, so a stored 1.25 is plotted as 12.5. In
							// performance or change modes the transformed values are scaled as
							// well.
							if (this.keyFirstPart == "EPS10")
							{
								int j = 0; for (j = 0; j < localLine.YValues.Count; j++) { localLine.YValues[j] *= 10; }
							}
						}
					}
				}
				else
				{
					//this is a Candle
					Steema.TeeChart.Styles.Candle localCandle = (Steema.TeeChart.Styles.Candle)dictionary[localMainKey];
					// The point list and each of the four price lists are cleared before the
					// refill, so values from an earlier fill cannot mix with the new ones.
					localCandle.Clear();
					localCandle.OpenValues.Clear();
					localCandle.CloseValues.Clear();
					localCandle.HighValues.Clear();
					localCandle.LowValues.Clear();

					DataRow[] reqDate;
					DataRow[] reqValue;
					DataRow[] reqDateOpen;
					DataRow[] reqValOpen;
					DataRow[] reqDateHigh;
					DataRow[] reqValueHigh;
					DataRow[] reqDateLow;
					DataRow[] reqValueLow;
				
					// The main response supplies the dates and the close values, while open, high
					// and low come from their own requests on the fake cell.
					reqDate = this.dictOfRequestManagers[localKeyReq].GetResponseByKey(localMainKey, localMainKey, null, cellName, "D");
					reqValue = this.dictOfRequestManagers[localKeyReq].GetResponseByKey(localMainKey, localMainKey, null, cellName, "V");


					reqDateOpen = this.dictOfRequestManagers[localKeyReq].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "D");
					reqValOpen = this.dictOfRequestManagers[localKeyReq].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
					reqDateHigh = this.dictOfRequestManagers[localKeyReq].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "D");
					reqValueHigh = this.dictOfRequestManagers[localKeyReq].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
					reqDateLow = this.dictOfRequestManagers[localKeyReq].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "D");
					reqValueLow = this.dictOfRequestManagers[localKeyReq].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");

					// Palette colors are applied only under "lightDefault"; with any other palette
					// the candle keeps whatever colors it already has.
					if (Settings.Default.CurrentBasePalette == "lightDefault")
					{
						localCandle.Brush.Color = CommonFunctions.commonReportPalete.taPriceColor;
						localCandle.HighLowPen.Color = CommonFunctions.commonReportPalete.taHiLoColor;
						localCandle.UpCloseColor = CommonFunctions.commonReportPalete.taUpCloseColor;
						localCandle.DownCloseColor = CommonFunctions.commonReportPalete.taDownCloseColor;
					}

					// All eight arrays must have rows. If any is empty, the candle stays cleared
					// and its Active flag is left as it was.
					if ((reqDate.Length > 0) && (reqValue.Length > 0)
						&& (reqDateOpen.Length > 0) && (reqValOpen.Length > 0)
						&& (reqDateHigh.Length > 0) && (reqValueHigh.Length > 0)
						&& (reqDateLow.Length > 0) && (reqValueLow.Length > 0))
					{
						// The prcOHLCBars setting draws bars, and every other setting draws
						// candlesticks from the same data.
						if (this.localContext.pricePresentAs == ContextBase.PricePresentAs.prcOHLCBars)
							CommonFunctions.DisplayCompanyOHLCPriceData(localCandle, Steema.TeeChart.Styles.CandleStyles.CandleBar, reqDate, reqValOpen, reqValueHigh, reqValueLow, reqValue);
						else
							CommonFunctions.DisplayCompanyOHLCPriceData(localCandle, Steema.TeeChart.Styles.CandleStyles.CandleStick, reqDate, reqValOpen, reqValueHigh, reqValueLow, reqValue);

						localCandle.Active = true;
					}
				}

				// These margins feed UpdateTechOvrAndInd. rightAxisMargin starts at the right axis
				// end position and takes the value that call returns.
				int marginY=19;
				int marginX=2;
				int rightAxisMargin = (int)topChart.Axes.Right.EndPosition;
				// Technicals are rebuilt only when they are attached to this main key. The order
				// matters: mainBaseSeries is set first, then interval prices are prepared, then
				// the indicator inputs, and only then are overlays and indicators updated from
				// them.
				if (this.currentTechnicalMainKey == localMainKey) 
				{
					this.mainBaseSeries = this.dictOfMainSeries[localMainKey];
					this.PrepareIntervalPriceData(currentTechnicalMainKey);
					PreparePriceDataForTecnicalIndicatorsAndOverlays(this.currentTechnicalMainKey);
					rightAxisMargin = UpdateTechOvrAndInd(this.currentTechnicalMainKey, marginY, marginX, rightAxisMargin);
				}

				if (this.localContext.viewVolume)
				{
					// PrepareVolumeData is expected to fill reqDailyVolumeDate and
					// reqDailyVolumeValue. If the date array is null, the volume series and its
					// axis are hidden. If it is non-null but empty, neither branch runs, so the
					// volume stays cleared without its visibility changing.
					mainBaseSeries = this.dictOfMainSeries[localMainKey];
					ClearVolume();
					PrepareVolumeData(localMainKey);
					if ((this.reqDailyVolumeDate != null))
					{
						if ((this.reqDailyVolumeDate.Length > 0) && (this.reqDailyVolumeValue.Length > 0))
						{
							CommonFunctions.DisplayCompanyVolumeData(this.volume1, this.reqDailyVolumeDate, this.reqDailyVolumeValue);
							// Trimming runs after the volume is displayed, so volume bars dated
							// before baseDate are removed and the volume lines up with the price
							// window.
							this.ClearVolumeByBaseDate();
							this.volume1.Active = true;
							this.axis1.Title.Caption = string.Format("Volume ({0})", this.localContext.ticker);
							ClearOverlaysAndIndicatorsByMainPrice(true,false);
						}
					}
					else
					{
						this.volume1.Active = false;
						this.axis1.Visible = false;
					}
				}
			}
		}
	
		/// <summary>
		/// Picks a transform from displayAs and itIsReturnsPerformance and writes the result into
		/// line. Display modes not listed here leave line unchanged. The 3 or 12 passed to the
		/// period helpers is the period count they receive.
		/// </summary>
		private void DisplayLineByContextAS(DataRow[] reqDate, DataRow[] reqValue, Steema.TeeChart.Styles.Line line)
		{
			bool isMonthly = false;
			Steema.TeeChart.Styles.Line auxLine = null;
			switch (this.localContext.displayAs)
			{
				case ContextBase.DisplayAs.performance:
					if (this.itIsReturnsPerformance == false)
					{
						CommonFunctions.DisplayGrowthLine(line, reqDate, reqValue, false);
					}
					else
					{
						CommonFunctions.DisplayReturnsGrowthLine(line, reqDate, reqValue, false,false);
					}
					break;
				case ContextBase.DisplayAs.value:
					if (this.itIsReturnsPerformance == false)
					{
						CommonFunctions.DisplayCompanyData(line, reqDate, reqValue, false);
					}
					else
					{
						CommonFunctions.DisplayReturnsIndexLine(line, reqDate, reqValue, this.localContext.displayAs);
					}
					break;
				case ContextBase.DisplayAs.prcChangeP2P:
					if (this.itIsReturnsPerformance == false)
					{
						CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, line, reqDate, reqValue, false);
					}
					else
					{
						CommonFunctions.DisplayReturnsIndexLine(line, reqDate, reqValue, this.localContext.displayAs);
					}
					break;
				case ContextBase.DisplayAs.prcChangeP2PminYear:
					CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, line, reqDate, reqValue, false);
					break;
				case ContextBase.DisplayAs.changeP2P:
					CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(3, line, reqDate, reqValue, false);
					break;
				case ContextBase.DisplayAs.changeP2PminYear:
					CommonFunctions.DisplayCompanyDataAbsoluteChangePeriod2Period(12, line, reqDate, reqValue, false);
					break;
					// Computes the 3-period percentage change into a scratch line. Then, for each
					// point from last to first, it finds the nearest earlier point dated on or
					// before three months back and adds the difference of their two changes at the
					// current date. Points with no such earlier point add nothing, and points are
					// added in descending date order.
					case ContextBase.DisplayAs.absExcess3MoPrc:
					auxLine = new Steema.TeeChart.Styles.Line();
					isMonthly = CommonFunctions.TSIsMonthly(reqDate, false);
					CommonFunctions.DisplayCompanyDataPrcPeriod2Period(3, auxLine, reqDate, reqValue, false);
					for (int index = auxLine.YValues.Count - 1; index >= 0; index--)
					{
						DateTime currentdateValue = Convert.ToDateTime(Utils.DateTimeToStr(auxLine.XValues[index]));
						// minor is moved to the last day of its month when its day exceeds that
						// month's length or the series is monthly. For example, with monthly data
						// a point on the 15th looks back to the 15th three months earlier, and
						// that becomes the month end, so a month-end point there can still match.
						DateTime minor = currentdateValue.AddMonths(-3);
						//Agregado porque sino no catchea el valor de febrero y tampoco los monthly
						if ((DateTime.DaysInMonth(minor.Year, minor.Month) < minor.Day) || isMonthly) { minor = new DateTime(minor.Year, minor.Month, DateTime.DaysInMonth(minor.Year, minor.Month)); }
						// Scanning backwards from the previous index makes the first date on or
						// before minor the closest qualifying one. The break limits each current
						// point to one added value, and the scan costs up to quadratic time on
						// long series.
						for (int index2 = index - 1; index2 >= 0; index2--)
						{
							DateTime compareToDate = Convert.ToDateTime(Utils.DateTimeToStr(auxLine.XValues[index2]));
							if (DateTime.Compare(compareToDate, minor) <= 0)
							{
								line.Add(currentdateValue, auxLine.YValues[index] - auxLine.YValues[index2]);
								break;
							}
						}
					}
					break;
					// Same procedure as the three-month case, using the 12-period percentage
					// change and a twelve-month lookback.
					case ContextBase.DisplayAs.absExcess1YrPrcChange:
					auxLine = new Steema.TeeChart.Styles.Line();
					isMonthly = CommonFunctions.TSIsMonthly(reqDate, false);
					CommonFunctions.DisplayCompanyDataPrcPeriod2Period(12, auxLine, reqDate, reqValue, false);
					for (int index = auxLine.YValues.Count - 1; index >= 0; index--)
					{
						DateTime currentdateValue = Convert.ToDateTime(Utils.DateTimeToStr(auxLine.XValues[index]));
						DateTime minor = currentdateValue.AddMonths(-12);
						//Agregado porque sino no catchea el valor de febrero y tampoco los monthly
						if ((DateTime.DaysInMonth(minor.Year, minor.Month) < minor.Day) || isMonthly) { minor = new DateTime(minor.Year, minor.Month, DateTime.DaysInMonth(minor.Year, minor.Month)); }
						for (int index2 = index - 1; index2 >= 0; index2--)
						{
							DateTime compareToDate = Convert.ToDateTime(Utils.DateTimeToStr(auxLine.XValues[index2]));
							if (DateTime.Compare(compareToDate, minor) <= 0)
							{
								line.Add(currentdateValue, auxLine.YValues[index] - auxLine.YValues[index2]);
								break;
							}
						}
					}
					break;
			}
		}

		/// <summary>
		/// Counts leading volume points dated before baseDate, stopping at the first point on or
		/// after it, then removes that many Y and X values from the front. For example, with dates
		/// d1 &lt; d2 &lt; baseDate &lt;= d3, two points are removed. If every point is before
		/// baseDate, all of them go, and an empty series is left unchanged.
		/// </summary>
		private void ClearVolumeByBaseDate()
		{
			int indexToRemove=0;
			int i = 0;
			DateTime tmpDate = DateTime.Now;
			for (i = 0; i < this.volume1.XValues.Count;i++)
			{
				tmpDate = Utils.DateTime(this.volume1.XValues[i]);
				if ( DateTime.Compare(this.baseDate, tmpDate)<=0 )
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.volume1.YValues.RemoveRange(0, indexToRemove);
				this.volume1.XValues.RemoveRange(0, indexToRemove);
			}
		}


		/// <summary>
		/// Applies the same leading cut to each indicator series. Where series are grouped, the
		/// count comes from the first series of the group and is applied to its companions: line2
		/// with line3 and line4, line5 with line6 and line7, line9 with line10, line11 and bar3D1,
		/// and line12 with line13, line14 and bar3D2.
		/// </summary>
		private void ClearTechByBaseDate()
		{
			int indexToRemove = 0;
			int i = 0;
			DateTime tmpDate = DateTime.Now;
			for (i = 0; i < this.line1.XValues.Count; i++)
			{
				tmpDate = Utils.DateTime(this.line1.XValues[i]);
				if (DateTime.Compare(this.baseDate, tmpDate) <= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.line1.YValues.RemoveRange(0, indexToRemove);
				this.line1.XValues.RemoveRange(0, indexToRemove);
			}

			// The counter is reset before each group, so each group's cut depends only on its own
			// first series.
			indexToRemove = 0;
			for (i = 0; i < this.volume1.XValues.Count; i++)
			{
				tmpDate = Utils.DateTime(this.volume1.XValues[i]);
				if (DateTime.Compare(this.baseDate, tmpDate) <= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.volume1.YValues.RemoveRange(0, indexToRemove);
				this.volume1.XValues.RemoveRange(0, indexToRemove);
			}

			indexToRemove = 0;
			for (i = 0; i < this.line2.XValues.Count; i++)
			{
				tmpDate = Utils.DateTime(this.line2.XValues[i]);
				if (DateTime.Compare(this.baseDate, tmpDate) <= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.line2.YValues.RemoveRange(0, indexToRemove);
				this.line2.XValues.RemoveRange(0, indexToRemove);
				// The companions are cut by line2's count without checking their own dates, so
				// they must hold the same dated points as line2.
				this.line3.YValues.RemoveRange(0, indexToRemove);
				this.line3.XValues.RemoveRange(0, indexToRemove);
				this.line4.YValues.RemoveRange(0, indexToRemove);
				this.line4.XValues.RemoveRange(0, indexToRemove);
			}

			indexToRemove = 0;
			for (i = 0; i < this.points1.XValues.Count; i++)
			{
				tmpDate = Utils.DateTime(this.points1.XValues[i]);
				if (DateTime.Compare(this.baseDate, tmpDate) <= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.points1.YValues.RemoveRange(0, indexToRemove);
				this.points1.XValues.RemoveRange(0, indexToRemove);
			}

			indexToRemove = 0;
			for (i = 0; i < this.line5.XValues.Count; i++)
			{
				tmpDate = Utils.DateTime(this.line5.XValues[i]);
				if (DateTime.Compare(this.baseDate, tmpDate) <= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.line5.YValues.RemoveRange(0, indexToRemove);
				this.line5.XValues.RemoveRange(0, indexToRemove);
				this.line6.YValues.RemoveRange(0, indexToRemove);
				this.line6.XValues.RemoveRange(0, indexToRemove);

				this.line7.YValues.RemoveRange(0, indexToRemove);
				this.line7.XValues.RemoveRange(0, indexToRemove);
			}

			indexToRemove = 0;
			for (i = 0; i < this.points2.XValues.Count; i++)
			{
				tmpDate = Utils.DateTime(this.points2.XValues[i]);
				if (DateTime.Compare(this.baseDate, tmpDate) <= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.points2.YValues.RemoveRange(0, indexToRemove);
				this.points2.XValues.RemoveRange(0, indexToRemove);
			}

			indexToRemove = 0;
			for (i = 0; i < this.line9.XValues.Count; i++)
			{
				tmpDate = Utils.DateTime(this.line9.XValues[i]);
				if (DateTime.Compare(this.baseDate, tmpDate) <= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.line9.YValues.RemoveRange(0, indexToRemove);
				this.line9.XValues.RemoveRange(0, indexToRemove);
				this.line10.YValues.RemoveRange(0, indexToRemove);
				this.line10.XValues.RemoveRange(0, indexToRemove);
				this.line11.YValues.RemoveRange(0, indexToRemove);
				this.line11.XValues.RemoveRange(0, indexToRemove);
				this.bar3D1.YValues.RemoveRange(0, indexToRemove);
				this.bar3D1.XValues.RemoveRange(0, indexToRemove);
				// Per-point bar colors are trimmed only when any exist, which keeps the remaining
				// colors matched to the remaining bars.
				if( this.bar3D1.Colors.Count > 0 )
					this.bar3D1.Colors.RemoveRange(0, indexToRemove);
			}

			indexToRemove = 0;
			for (i = 0; i < this.line12.XValues.Count; i++)
			{
				tmpDate = Utils.DateTime(this.line12.XValues[i]);
				if (DateTime.Compare(this.baseDate, tmpDate) <= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.line12.YValues.RemoveRange(0, indexToRemove);
				this.line12.XValues.RemoveRange(0, indexToRemove);
				this.line13.YValues.RemoveRange(0, indexToRemove);
				this.line13.XValues.RemoveRange(0, indexToRemove);
				this.line14.YValues.RemoveRange(0, indexToRemove);
				this.line14.XValues.RemoveRange(0, indexToRemove);
				this.bar3D2.YValues.RemoveRange(0, indexToRemove);
				this.bar3D2.XValues.RemoveRange(0, indexToRemove);
				if( this.bar3D2.Colors.Count > 0 )
					this.bar3D2.Colors.RemoveRange(0, indexToRemove);
			}
		}

		/// <summary>
		/// Mirrors the base-date trim at the tail. It scans each series from the end, counts points
		/// dated after endDate, and removes that many from the back; line15 is included here but
		/// not in the base-date trim. For example, with five points and endDate between the third
		/// and fourth, two points are removed starting at index Count - 2.
		/// </summary>
		private void ClearTechByEndDate()
		{
			int indexToRemove = 0;
			int i = 0;
			// No trimming happens when endDate equals today exactly. The comparison includes the
			// time of day, and DateTime.Today is midnight.
			if (DateTime.Compare(this.endDate, DateTime.Today) == 0)
			{
				return;
			}
			DateTime tmpDate = DateTime.Now;
			for (i = this.line15.XValues.Count - 1; i >= 0; i--)
			{
				tmpDate = Utils.DateTime(this.line15.XValues[i]);
				if (DateTime.Compare(this.endDate, tmpDate) >= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				// Both start indexes use XValues.Count. Y is removed first, so X still has its
				// full count when Y's start is computed; reversing the two calls would shift Y's
				// start by the amount already cut from X.
				this.line15.YValues.RemoveRange(this.line15.XValues.Count - indexToRemove, indexToRemove);
				this.line15.XValues.RemoveRange(this.line15.XValues.Count - indexToRemove, indexToRemove);
			}

			indexToRemove = 0;
			for (i = this.line1.XValues.Count - 1; i >= 0; i--)
			{
				tmpDate = Utils.DateTime(this.line1.XValues[i]);
				if (DateTime.Compare(this.endDate, tmpDate) >= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.line1.YValues.RemoveRange(this.line1.XValues.Count - indexToRemove, indexToRemove);
				this.line1.XValues.RemoveRange(this.line1.XValues.Count - indexToRemove, indexToRemove);
			}

			indexToRemove = 0; 
			for (i = this.volume1.XValues.Count - 1; i >= 0; i--)
			{
				tmpDate = Utils.DateTime(this.volume1.XValues[i]);
				if (DateTime.Compare(this.endDate, tmpDate) >= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.volume1.YValues.RemoveRange(this.volume1.XValues.Count - indexToRemove, indexToRemove);
				this.volume1.XValues.RemoveRange(this.volume1.XValues.Count - indexToRemove, indexToRemove);
			}

			indexToRemove = 0;
			for (i = this.line2.XValues.Count - 1; i >= 0; i--)
			{
				tmpDate = Utils.DateTime(this.line2.XValues[i]);
				if (DateTime.Compare(this.endDate, tmpDate) >= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.line2.YValues.RemoveRange(this.line2.XValues.Count - indexToRemove, indexToRemove);
				this.line2.XValues.RemoveRange(this.line2.XValues.Count - indexToRemove, indexToRemove);
				// Each companion computes its start from its own X count, so the cut is taken from
				// that series' own end.
				this.line3.YValues.RemoveRange(this.line3.XValues.Count - indexToRemove, indexToRemove);
				this.line3.XValues.RemoveRange(this.line3.XValues.Count - indexToRemove, indexToRemove);
				this.line4.YValues.RemoveRange(this.line4.XValues.Count - indexToRemove, indexToRemove);
				this.line4.XValues.RemoveRange(this.line4.XValues.Count - indexToRemove, indexToRemove);
			}

			indexToRemove = 0;
			for (i = this.points1.XValues.Count - 1; i >= 0; i--)
			{
				tmpDate = Utils.DateTime(this.points1.XValues[i]);
				if (DateTime.Compare(this.endDate, tmpDate) >= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.points1.YValues.RemoveRange(this.points1.XValues.Count - indexToRemove, indexToRemove);
				this.points1.XValues.RemoveRange(this.points1.XValues.Count - indexToRemove, indexToRemove);
			}

			indexToRemove = 0;
			for (i = this.line5.XValues.Count - 1; i >= 0; i--)
			{
				tmpDate = Utils.DateTime(this.line5.XValues[i]);
				if (DateTime.Compare(this.endDate, tmpDate) >= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.line5.YValues.RemoveRange(this.line5.XValues.Count - indexToRemove, indexToRemove);
				this.line5.XValues.RemoveRange(this.line5.XValues.Count - indexToRemove, indexToRemove);
				this.line6.YValues.RemoveRange(this.line6.XValues.Count - indexToRemove, indexToRemove);
				this.line6.XValues.RemoveRange(this.line6.XValues.Count - indexToRemove, indexToRemove);
				this.line7.YValues.RemoveRange(this.line7.XValues.Count - indexToRemove, indexToRemove);
				this.line7.XValues.RemoveRange(this.line7.XValues.Count - indexToRemove, indexToRemove);
			}

			indexToRemove = 0;
			for (i = this.points2.XValues.Count - 1; i >= 0; i--)
			{
				tmpDate = Utils.DateTime(this.points2.XValues[i]);
				if (DateTime.Compare(this.endDate, tmpDate) >= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.points2.YValues.RemoveRange(this.points2.XValues.Count - indexToRemove, indexToRemove);
				this.points2.XValues.RemoveRange(this.points2.XValues.Count - indexToRemove, indexToRemove);
			}

			indexToRemove = 0;
			for (i = this.line9.XValues.Count - 1; i >= 0; i--)
			{
				tmpDate = Utils.DateTime(this.line9.XValues[i]);
				if (DateTime.Compare(this.endDate, tmpDate) >= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.line9.YValues.RemoveRange(this.line9.XValues.Count - indexToRemove, indexToRemove);
				this.line9.XValues.RemoveRange(this.line9.XValues.Count - indexToRemove, indexToRemove);
				this.line10.YValues.RemoveRange(this.line10.XValues.Count - indexToRemove, indexToRemove);
				this.line10.XValues.RemoveRange(this.line10.XValues.Count - indexToRemove, indexToRemove);
				this.line11.YValues.RemoveRange(this.line11.XValues.Count - indexToRemove, indexToRemove);
				this.line11.XValues.RemoveRange(this.line11.XValues.Count - indexToRemove, indexToRemove);
				// Unlike the base-date trim, this tail cut touches only the bar's Y and X values
				// and leaves its color list as it is.
				this.bar3D1.YValues.RemoveRange(this.bar3D1.XValues.Count - indexToRemove, indexToRemove);
				this.bar3D1.XValues.RemoveRange(this.bar3D1.XValues.Count - indexToRemove, indexToRemove);
			}

			indexToRemove = 0;
			for (i = this.line12.XValues.Count - 1; i >= 0; i--)
			{
				tmpDate = Utils.DateTime(this.line12.XValues[i]);
				if (DateTime.Compare(this.endDate, tmpDate) >= 0)
				{
					break;
				}
				indexToRemove++;
			}
			if (indexToRemove > 0)
			{
				this.line12.YValues.RemoveRange(this.line12.XValues.Count - indexToRemove, indexToRemove);
				this.line12.XValues.RemoveRange(this.line12.XValues.Count - indexToRemove, indexToRemove);
				this.line13.YValues.RemoveRange(this.line13.XValues.Count - indexToRemove, indexToRemove);
				this.line13.XValues.RemoveRange(this.line13.XValues.Count - indexToRemove, indexToRemove);
				this.line14.YValues.RemoveRange(this.line14.XValues.Count - indexToRemove, indexToRemove);
				this.line14.XValues.RemoveRange(this.line14.XValues.Count - indexToRemove, indexToRemove);
				this.bar3D2.YValues.RemoveRange(this.bar3D2.XValues.Count - indexToRemove, indexToRemove);
				this.bar3D2.XValues.RemoveRange(this.bar3D2.XValues.Count - indexToRemove, indexToRemove);
			}
        }
        #endregion
    }
}
