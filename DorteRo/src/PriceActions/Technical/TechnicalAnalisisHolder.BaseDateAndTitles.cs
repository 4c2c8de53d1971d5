/*
 * Works out the month-, quarter- or year-to-date base date, patches zero or unreadable price and
 * volume values, and fills in the chart headings and series titles. InitBaseDate resets the period
 * starts through SetStandardTimeToDay, then walks the close-date rows to move each start back to
 * the last listed date before it, and stores the chosen one in baseDate. InitTitles reads baseDate
 * for its heading, so that heading shows InitBaseDate's result only if InitBaseDate has run first.
 * ClearPriceData passes the rows from three request managers through ClearData, which rewrites
 * values in place.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Steema.TeeChart;

using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonGUI;
using DorteRo.commonManagement;

using Steema.TeeChart.Export;
using System.Runtime.CompilerServices;

namespace DorteRo.PriceActions.Technical
{
	/// <summary>
	/// This object is the control used as a holder for the Technical Analysis.
	/// </summary>
	public partial class TechnicalAnalisisHolder : BaseHolderControl
	{
		/// <summary>
		/// Sets minDate, maxDate, the three period starts and, for "mtd", "qtd" or "ytd" history,
		/// baseDate; any exception is shown in a message box instead of being thrown.
		/// </summary>
		private void InitBaseDate()
		{
			try
			{
				DataRow[] dr = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "D");
				// Rows are read newest first: index 0 gives maxDate and the last index gives
				// minDate. An empty response changes no field.
				if (dr.Length != 0)
				{
					//  Get the first and last available date
					if (CommonFunctions.ValidateDate((String)dr[0]["value"])) maxDate = Convert.ToDateTime(dr[0]["value"]);
					if (CommonFunctions.ValidateDate((String)dr[dr.Length - 1]["value"])) minDate = Convert.ToDateTime(dr[dr.Length - 1]["value"]);
					SetStandardTimeToDay();
					int mtd = 0, qtd = 0, ytd = 0;
					bool flagMTD = false, flagQTD = false, flagYTD = false;
					DateTime tempDate = DateTime.Today;
					// Each period counts dates on or after its start until the first earlier date.
					// Rows for the 5th, 4th and 1st of this month followed by the 28th of last
					// month give mtd = 3, so minTimeMTD becomes that 28th. If the rows run out
					// first, the start stays as SetStandardTimeToDay set it.
					for (int i = 0; i < dr.Length; i++)
					{
						if (CommonFunctions.ValidateDate((String)dr[i]["value"]))
						{
							if (!flagMTD)
							{
								tempDate = Convert.ToDateTime(dr[i]["value"]);
								if (DateTime.Compare(tempDate, minTimeMTD) >= 0)
								{
									mtd = mtd + 1;
								}
								else
								{
									if (mtd > 0)
									{
										minTimeMTD = tempDate;
									}
									else
									{
										// No row falls in the month, so the fallback starts from
										// this row's date. A first row dated the 20th of last
										// month goes back one more month, then to that month's
										// last day, before MoveToLastWorkMonthDay is applied.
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
								tempDate = Convert.ToDateTime(dr[i]["value"]);
								if (DateTime.Compare(tempDate, minTimeQTD) >= 0)
								{
									qtd = qtd + 1;
								}
								else
								{
									if (qtd > 0)
									{
										minTimeQTD = tempDate;
									}
									else
									{
										tempDate = tempDate.AddMonths(-3);
										tempDate = new DateTime(tempDate.Year, tempDate.Month, DateTime.DaysInMonth(tempDate.Year, tempDate.Month));
										tempDate = MoveToLastWorkMonthDay(tempDate);
										minTimeQTD = tempDate;
									}
									flagQTD = true;
								}
							}

							if (!flagYTD)
							{
								tempDate = Convert.ToDateTime(dr[i]["value"]);
								if (DateTime.Compare(tempDate, minTimeYTD) >= 0)
								{
									ytd = ytd + 1;
								}
								else
								{
									if (ytd > 0)
									{
										minTimeYTD = tempDate;
									}
									else
									{
										tempDate = tempDate.AddYears(-1);
										tempDate = new DateTime(tempDate.Year, tempDate.Month, DateTime.DaysInMonth(tempDate.Year, tempDate.Month));
										tempDate = MoveToLastWorkMonthDay(tempDate);
										minTimeYTD = tempDate;
									}
									flagYTD = true;
								}
							}

							// Later rows can change nothing once all three periods are settled.
							if (flagMTD == true && flagQTD == true && flagYTD == true)
							{
								break;
							}
						}
					}

					// Any other HistoryPeriod value leaves baseDate as it was.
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
			catch (Exception e)
			{
				MessageBox.Show(e.ToString());
			}

		}
		private void SetStandardTimeToDay()
		{
			// When today is in May, this gives 1 May for the month, 1 April for the quarter and 1
			// January for the year. The Today default for the quarter is always replaced, because
			// the four ranges cover months 1 to 12.
			DateTime dd = DateTime.Today;
			minTimeMTD = new DateTime(dd.Year,dd.Month,1);
			minTimeQTD = DateTime.Today;

			int month = dd.Month;
				
			if( 1 <= month && month<= 3 )
			{
				minTimeQTD = new DateTime(dd.Year, 1, 1);					
			}
			else if (4<= month && month <= 6)
			{
				minTimeQTD = new DateTime(dd.Year, 4, 1);
			}
			else if (7<= month && month <= 9)
			{
				minTimeQTD = new DateTime(dd.Year, 7, 1);					
			}
			else if(10 <= month && month <=12)
			{
				minTimeQTD = new DateTime(dd.Year, 10, 1);					
			}

			minTimeYTD = new DateTime(dd.Year, 1, 1);
		}

		// clear PriceClose value
		private void ClearPriceData()
		{            
			// These lookups sit outside the try, so an exception from them leaves ClearPriceData
			// and skips the later sets.
			DataRow[] dr = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "V");
			DataRow[] dr1 = requestManager.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");
			DataRow[] dr2 = requestManager.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");
			DataRow[] dr3 = requestManager.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");
			DataRow[] dr4 = requestManager.GetResponseByKey(keyFirstPart, "Volume", null, "tkrFakeCell", "V");
            // Each of the three sets has its own try, so a failure in one set still lets the next
            // set be cleaned.
            try
            {
                ClearData(dr, true);
                ClearData(dr1, true);
                ClearData(dr2, true);
                ClearData(dr3, true);
                ClearData(dr4, true);
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.ToString());
			}

            dr = requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "V");
            dr1 = requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");
            dr2 = requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");
            dr3 = requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");
            dr4 = requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "Volume", null, "tkrFakeCell", "V");
            try
            {
                ClearData(dr, true);
                ClearData(dr1, true);
                ClearData(dr2, true);
                ClearData(dr3, true);
                ClearData(dr4, true);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

            // Only the close series is cleaned for the PMIIndicator key.
            dr = requestManagerForPMI_WeeklyPriceForTchInd.GetResponseByKey("PMIIndicator", "PriceClose", null, "tkrFakeCell", "V");
            try
            {
                ClearData(dr, true);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
		}

        // clear each value object
        void ClearData(DataRow[] value, bool fill)
		{
			int i = 0;
			if (value.Length != 0)
			{
				// The walk runs from the last index down, so value[i + 1] has already been
				// processed. A run of gaps therefore takes the nearest valid value at a higher
				// index. The test i < value.Length - 2 keeps the last two rows from being filled.
				for (i = value.Length - 1;i >= 0;i--)
				{
					if (CommonFunctions.ValidateValue((String)value[i]["value"]))
					{
						// In a row of 5, a zero at index 1 takes the value at index 2 when that
						// value is valid. A zero at index 3 or 4, or a zero whose next value is
						// invalid, becomes "N/A".
						if (Convert.ToDouble(value[i]["value"]) == 0 && fill != false && i < value.Length - 2 && CommonFunctions.ValidateValue((String)value[i + 1]["value"]))
						{
							value[i]["value"] = value[i + 1]["value"];
						}
						else if (Convert.ToDouble(value[i]["value"]) == 0)
						{
							value[i]["value"] = "N/A";
						}
					}
					else
					{
						// An unreadable value is filled by the same rule as a zero, but when the
						// fill cannot apply it stays as it is instead of becoming "N/A".
						if (fill && i < value.Length - 2 && CommonFunctions.ValidateValue((String)value[i + 1]["value"]))
						{
							value[i]["value"] = value[i + 1]["value"];
						}
					}
				}
			}
		}

        #region Information Display 

        // Fix the top part of the screen 
        private void correctTop()
		{
			// The heading text is written by InitTitles, after correctTopView and before the
			// presentation and axis-label updates.
			correctTopView("tkrFakeCell");
            InitTitles();
            SetLegendsWidth();
			DisplayCorrectPresentation();
			CorrectAxesLebels();
		}

        // Set legend's display width
        private void SetLegendsWidth()
        {
            topChart.Legend.ColumnWidthAuto = true;
        }
        // Initialize chart's titles
        private void InitTitles()
        {
            DateTime beginDate = baseDate;
            // When baseDate still equals the standard custom minimum date, the heading uses the
            // bottom axis's first plotted X value, converted from a TeeChart double to a DateTime.
            if (topChart.Axes.Bottom.MinXValue > 0 && DateTime.Compare(beginDate, ConstantsHolder.standardCustomMinimumDate) == 0)
            {
                beginDate = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
            }

            // Title part
            if (frequency == KeyStatsCommonRequest.Frequency.intraDay)
            {
                var endDate = Steema.TeeChart.Utils.DateTime(line5.XValues.Maximum);

                topChart.Header.Lines[0] = "Technical Analysis - Intraday Price";
            }
            else
            {
                if (action.initStateKey == "TechnicalAnalysis")
                {
                    topChart.Header.Lines[0] = "Technical Analysis Since " + beginDate.ToString("MM/dd/yy");
                }
                else
                {
                    topChart.Header.Lines[0] = action.title;
                }
            }

            // In ETF navigation the second heading line names the main ETF ticker. In every other
            // mode it names the context ticker.
            if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
            {
                String etfFullName = CommonFunctions.GetEtfName(context.mainETFTicker);
                topChart.Header.Lines[1] = etfFullName + " (" + context.mainETFTicker + ")";
            }
            else
            {
                String tickerFullName = CommonFunctions.GetTickerName(context.ticker);
                // The ticker is appended in parentheses only when the looked-up name does not
                // already contain it, so it never appears twice.
                if (!tickerFullName.Contains(context.ticker))
                    tickerFullName = String.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);

                topChart.Header.Lines[1] = tickerFullName;
            }

            // Indice ticker doesn't have volume property
            volumeCheckBox.Enabled = (topChart.Header.Lines[1].IndexOf("Indices") == -1);

            // Title for line and candle series
            line1.Title = "Price " + GetFrequencyName();
            line8.Title = "Previous Close Price";// Previous Close Price
            candle1.Title = "Price " + GetFrequencyName();
            candle2.Title = "Price " + GetFrequencyName();
            volume1.Title = "Volume";

            SetLegendsWidth();
        }
        #endregion
	}
}
