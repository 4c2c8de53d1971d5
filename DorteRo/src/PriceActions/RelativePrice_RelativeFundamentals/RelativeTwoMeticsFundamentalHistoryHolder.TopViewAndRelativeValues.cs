/*
 * Builds a chart of a ticker and a comparison for ROE and a PE key, then computes
 * ticker-to-comparison relative series and exports them as CSV. FillDataByKeys runs the steps in
 * order: it resets the date range and cached data, computes the relative tables tblRelative and
 * tblPriceRelative, then calls correctTop. correctTop turns those tables into line3 and line9,
 * fills the ticker and comparison series through correctTopView, and chooses the view state. The
 * instance state is shared by every method: holderTopState, keyFirstPart, the topChart header and
 * the line series. InitTitles reads holderTopState, which is why the export switches that state
 * before each section and restores it afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Border = Steema.TeeChart.Styles.Border;
using Font = System.Drawing.Font;
using Series = Steema.TeeChart.Styles.Series;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
	public partial class RelativeTwoMeticsFundamentalHistoryHolder : DorteRo.BaseControls.BaseHolderControl
	{
		/// <summary>
		/// With a null writer, writes a new CSV file and hands it to CallExcelWithExportData;
		/// otherwise appends to the caller's writer and leaves it open for the caller.
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
            if (exportWriterCollector == null) // SINGLE EXPORT 
            {
                // The timestamp ticks make every export file name unique; spaces are stripped from
                // the file name; the user root directory is kept as it is.
                string fileName = string.Format(@"{0}\Temp\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode, context.compareTicker, System.DateTime.Now.Ticks);
                // ASCIIEncoding writes any non-ASCII character in titles or values as '?'.
                Encoding enc = new ASCIIEncoding();
                fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));

                // Opens in append mode, but the unique name means the file is always new; the
                // using block closes and flushes it before the file is passed on.
                using (StreamWriter exportWriter = new StreamWriter(fileName, true, enc))
                {
                    AddDataToExcel(exportWriter);
                }
                CallExcelWithExportData(fileName);
            }
            else // COLLECTOR EXPORT
                AddDataToExcel(exportWriterCollector);
        }

        private void AddDataToExcel(StreamWriter exportWriter)
        {
         
                DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState initialHolderTopState = holderTopState;
                holderTopState = DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvAbsolute;
                InitTitles();
                exportWriter.WriteLine();
                exportWriter.WriteLine(topChart.Header.Lines[0]);
                exportWriter.WriteLine(topChart.Header.Lines[1]);
                // Absolute section: line7 (PE), line1 (ROE) and line4 (ROE estimate). The fourth
                // argument is true only for line1 and line4.
                ExportSeriesDataToExcel(exportWriter, line7, line7.Title, false, 1);
                ExportSeriesDataToExcel(exportWriter, line1, line1.Title, true, 1);
                // InitTitles never sets a title on line4, line10 or line11, so each estimate
                // series is labelled with its actual series title plus " Estimate".
                ExportSeriesDataToExcel(exportWriter, line4, line1.Title + " Estimate", true, 1);
                holderTopState = DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvBenchmark;
                InitTitles();
                exportWriter.WriteLine();
                exportWriter.WriteLine(topChart.Header.Lines[0]);
                exportWriter.WriteLine(topChart.Header.Lines[1]);
                ExportSeriesDataToExcel(exportWriter, line8, line8.Title, false, 1);
                ExportSeriesDataToExcel(exportWriter, line2, line2.Title, false, 1);
                ExportSeriesDataToExcel(exportWriter, line10, line2.Title + " Estimate", false, 1);
                holderTopState = DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvRelative;
                InitTitles();
                exportWriter.WriteLine();
                exportWriter.WriteLine(topChart.Header.Lines[0]);
                exportWriter.WriteLine(topChart.Header.Lines[1]);
                ExportSeriesDataToExcel(exportWriter, line9, line9.Title, false, 1);
                ExportSeriesDataToExcel(exportWriter, line3, line3.Title, false, 1);
                ExportSeriesDataToExcel(exportWriter, line11, line3.Title + " Estimate", false, 1);
                // The statistics spread is written once, after the relative section.
                ExportTableDataToExcel(exportWriter, "", seriesStatistics.fpSpreadStatistics, true, false);
                holderTopState = initialHolderTopState;
                InitTitles();
           
        }

        /// <summary>
        /// Order matters: CalculateRelativeValues must finish before CorrectViews, because
        /// correctTop builds line3 and line9 from the tables it stores.
        /// </summary>
        private void FillDataByKeys()
		{
			InitBaseDate();
			InitDataByBaseDate();
			InitDataByZoom();
			CalculateRelativeValues();
			CorrectViews();
		}

		private void CorrectViews()
		{
			correctTop();
		}

		private void InitBaseDate()
		{
			// Treats the first date row as the latest date and the last row as the earliest; with
			// one row both get the same date, and a date that fails validation leaves the previous
			// value in place.
			DataRow[] rows = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");

			if (rows.Length != 0)
			{
				if (DorteRo.commonManagement.CommonFunctions.ValidateDate((string)rows[0]["value"]))
				{
					maxDate = Convert.ToDateTime(rows[0]["value"]);
				}

				if (DorteRo.commonManagement.CommonFunctions.ValidateDate((string)rows[rows.Length - 1]["value"]))
				{
					minDate = Convert.ToDateTime(rows[rows.Length - 1]["value"]);
				}
			}
		}
		
		private void InitDataByBaseDate()
		{   
			string keyNameOfPriceKey = null;
			// Maps the combined key to its PE key; for any other keyFirstPart the name stays null
			// and is passed on as null.
			switch (keyFirstPart)
			{
			case "ReturnonEquityTTM_PEActual":
				keyNameOfPriceKey = "PEActual";
				break;

			case "ReturnonEquityTTM_PEEstimateF1":
				keyNameOfPriceKey = "PEEstimateF1";
				break;
			}

			try
			{
				// Clears the baseDate to endDate data for ROE and PE in both the ticker and
				// comparison cells.
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyNameOfPriceKey, "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyNameOfPriceKey, "cmpFakeCell");
			}
			catch (Exception ex)
			{
				// Any failure is shown and swallowed, so the remaining clear calls after the
				// failing one are skipped and filling continues.
				MessageBox.Show(ex.ToString());
			}

		}

		private void SetLegendsWidth()
		{
			topChart.Legend.ColumnWidthAuto = true;
		}

		private void correctTop()
		{
			FillRelativeLines();
			// Ticker before comparison: the comparison pass uses line4 from the ticker pass and
			// line3 from FillRelativeLines.
			correctTopView("tkrFakeCell");
			correctTopView("cmpFakeCell");
			SetLegendsWidth();

            // Forces the absolute view when there is no comparison or no relative data in either
            // line, whatever the current state.
            if (context.compareCode == "NONE" ||
                ((line9.XValues.Count == 0) && (line3.XValues.Count == 0)))
            {
                holderTopState = RelativeTopState.hrvAbsolute;
            }

            CorrectButtonsCaptionsOnToolBar();
			DisplayCorrectPresentation();
			CorrectAxesLebels();

			if (viaInit)
			{
                if (context.compareCode != "NONE" &&
                    ((line9.XValues.Count > 0) || (line3.XValues.Count > 0)))
					holderTopState = RelativeTopState.hrvRelative;
				else
					holderTopState = RelativeTopState.hrvAbsolute;

				viaInit = false;

				CorrectButtonsCaptionsOnToolBar();
				DisplayCorrectPresentation();
				CorrectAxesLebels();
			}

			InitTitles();

			CorrectAxesLebels();
		}

		private void InitTitles()
		{
			string tickerName = CommonFunctions.GetTickerName(context.ticker);

			// Adds the ticker only when the name lacks it, e.g. name "Alpha Inc", ticker "ALP"
			// gives "Alpha Inc (ALP)".
			if (!tickerName.Contains(context.ticker))
			{
				tickerName = tickerName + " (" + context.ticker + ")";
			}

			string compareTickerName = CommonFunctions.GetTickerName(context.compareTicker);

			if (!compareTickerName.Contains(context.compareTicker))
			{
				compareTickerName = compareTickerName + " (" + context.compareTicker + ")";
			}

			string tickerFullCompositeName;
			string compareFullCompositeName;

			switch (holderTopState)
			{
				case DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvAbsolute:
					{
						tickerFullCompositeName = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
						// An empty full composite name falls back to the decorated ticker name.
						string tickerTitle = tickerFullCompositeName.Length == 0 ? tickerName : tickerFullCompositeName;
						topChart.Header.Lines[1] = tickerTitle;
					}
					break;
				case DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvBenchmark:
					{
						// Benchmark codes map to industry or sector names or fixed labels; any
						// other code is treated as a comparison ticker.
						switch (context.compareCode)
						{
							case "XIND":
								topChart.Header.Lines[1] = CommonFunctions.GetXIndustryName(this);
								break;
							case "MIND":
								topChart.Header.Lines[1] = CommonFunctions.GetMIndustryName(this);
								break;
							case "SECT":
								topChart.Header.Lines[1] = CommonFunctions.GetXSectorName(this);
								break;
							case "GSECT":
								topChart.Header.Lines[1] = CommonFunctions.GetGSectorName(this);
								break;
							case "SP500":
								topChart.Header.Lines[1] = "S&P 500";
								break;
							case "SP500MW":
								topChart.Header.Lines[1] = "S&P 500";
								break;
							case "PeerGroup":
								topChart.Header.Lines[1] = "Peer Group";
								break;
							case "NONE":
								topChart.Header.Lines[1] = tickerName;
								break;
							default:
								// Same fallback as the absolute case, applied to the comparison
								// ticker.
								string tickerCompareTitle = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
								compareFullCompositeName = tickerCompareTitle.Length == 0 ? compareTickerName : tickerCompareTitle;
								topChart.Header.Lines[1] = compareFullCompositeName;
								break;
						}
						break;
					}
				case DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeTwoMeticsFundamentalHistoryHolder.RelativeTopState.hrvRelative:
					{
						switch (context.compareCode)
						{
							case "XIND":
								// Relative titles take the form "<ticker>   relative to
								// <benchmark>", with the spacing kept as written.
								topChart.Header.Lines[1] = tickerName + "   relative to  " + CommonFunctions.GetXIndustryName(this);
								break;
							case "MIND":
								topChart.Header.Lines[1] = tickerName + "   relative to  " + CommonFunctions.GetMIndustryName(this);
								break;
							case "SECT":
								topChart.Header.Lines[1] = tickerName + "   relative to  " + CommonFunctions.GetXSectorName(this);
								break;
							case "GSECT":
								// Unlike the other cases, GSECT starts with the bare ticker rather
								// than the decorated name.
								topChart.Header.Lines[1] = context.ticker + "   relative to  " + CommonFunctions.GetGSectorName(this);
								break;
							case "SP500":
								topChart.Header.Lines[1] = tickerName + "   relative to  S&P 500";
								break;
							case "SP500MW":
								topChart.Header.Lines[1] = tickerName + "   relative to  S&P 500";
								break;
							case "PeerGroup":
								topChart.Header.Lines[1] = tickerName + "   relative to  Peer Group";
								break;
							case "NONE":
								topChart.Header.Lines[1] = tickerName;
								break;
							default:
								// Each side separately prefers its full composite name over its
								// decorated ticker name.
								tickerFullCompositeName = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
								string compareFullCompositeTitle = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
								string holderTitle = tickerFullCompositeName.Length == 0 ? tickerName : tickerFullCompositeName;
								compareFullCompositeName = compareFullCompositeTitle.Length == 0 ? compareTickerName : compareFullCompositeTitle;
								topChart.Header.Lines[1] = holderTitle + "   relative to  " + compareFullCompositeName;
								break;
						}
						break;
					}
			}

			// ROE titles are reset on every call.
			line1.Title = "ROE";
			line3.Title = "ROE";
			line2.Title = "ROE";

			// PE titles are set only for the two known keys; for any other key they keep whatever
			// titles they had.
			switch (keyFirstPart)
			{
				case "ReturnonEquityTTM_PEActual":
					line7.Title = "PE TTM";
					line9.Title = "PE TTM";
					line8.Title = "PE TTM";
					break;

				case "ReturnonEquityTTM_PEEstimateF1":
					line7.Title = "PE F1";
					line9.Title = "PE F1";
					line8.Title = "PE F1";
					break;
			}

			SetLegendsWidth();   		
		}

		/// <summary>
		/// Refills the actual and consensus series for one cell. The ticker cell fills line1, line4
		/// and line7. The comparison cell fills line2, line8, line10 and line11; line11 reads line4
		/// and line3, which must already be filled.
		/// </summary>
		private void correctTopView(string cellName)
		{
			switch (cellName)
			{
				// line3 and line9 are not cleared here; FillRelativeLines owns them.
				case "tkrFakeCell":
					line1.Clear();
					line4.Clear();
					line7.Clear();
					break;
				case "cmpFakeCell":
					line2.Clear();
					line8.Clear();
					line10.Clear();
					line11.Clear();

					// With no comparison, every comparison and relative series is deactivated and
					// the header shows only the ticker, and the method returns before any data is
					// fetched.
					if (context.compareCode == "NONE")
					{
						line2.Active = false;
						line3.Active = false;
						line8.Active = false;
						line9.Active = false;
						line10.Active = false;
						line11.Active = false;
						string tickerName = CommonFunctions.GetTickerName(context.ticker);

						if (!tickerName.Contains(context.ticker))
						{
							tickerName = tickerName + " (" + context.ticker + ")";
						}

						topChart.Header.Lines[1] = tickerName;
						return;
					}
					break;
			}

			int nRow = 0;
			string date = null;
			string value = null;

			DataRow[] dateResultRows = null;
			DataRow[] valueResultRows = null;

			// Dates ("D") and values ("V") come back as separate arrays that are paired by index.
			dateResultRows = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "D");
			valueResultRows = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "V");

			DataRow[] dateResultRows_PEActual = null;
			DataRow[] valueResultRows_PEActual = null;
			string keyNameOfPriceKey = null;

			switch (keyFirstPart)
			{
				case "ReturnonEquityTTM_PEActual":
					keyNameOfPriceKey = "PEActual";
					break;
				case "ReturnonEquityTTM_PEEstimateF1":
					keyNameOfPriceKey = "PEEstimateF1";
					break;
			}
			dateResultRows_PEActual = requestManager.GetResponseByKey(keyFirstPart, keyNameOfPriceKey, null, cellName, "D");
			valueResultRows_PEActual = requestManager.GetResponseByKey(keyFirstPart, keyNameOfPriceKey, null, cellName, "V");

			switch (cellName)
			{
				case "tkrFakeCell":

					// A series is drawn only when both its date and value arrays are non-empty;
					// the ticker cell gets PE into line7 and ROE into line1.
					if ((dateResultRows_PEActual.Length != 0) && (valueResultRows_PEActual.Length != 0))
					{
                        CommonFunctions.DisplayCompanyData(line7, dateResultRows_PEActual, valueResultRows_PEActual, false);
					}

					if ((dateResultRows.Length != 0) && (valueResultRows.Length != 0))
					{
                        CommonFunctions.DisplayCompanyData(line1, dateResultRows, valueResultRows, false);
					}
					
					break;
				case "cmpFakeCell":
					// The comparison cell gets ROE into line2 and PE into line8.
					if ((dateResultRows.Length != 0) && (valueResultRows.Length != 0))
					{
                        CommonFunctions.DisplayCompanyData(line2, dateResultRows, valueResultRows, false);                  
					}

					if ((dateResultRows_PEActual.Length != 0) && (valueResultRows_PEActual.Length != 0))
					{
                        CommonFunctions.DisplayCompanyData(line8, dateResultRows_PEActual, valueResultRows_PEActual, false);
					}
					break;
			}

			#region CONCENSUS PROCESSING

			// Consensus estimates are added only when ActivateConsensus returns true and no custom
			// end date is set.
			bool isActiveConsensus = ActivateConsensus();

			if (isActiveConsensus && !customEndDate)
			{
				dateResultRows = requestManager.GetConcensusResponseByKey(keyFirstPart, consensusName, null, cellName, "D");
				valueResultRows = requestManager.GetConcensusResponseByKey(keyFirstPart, consensusName, null, cellName, "V");

				if (dateResultRows.Length != 0 && valueResultRows.Length != 0)
				{
					// Value rows are indexed by the date index, so the value array must be at
					// least as long as the date array. Pairs with an invalid date or value are
					// skipped.
					for (nRow = 0; nRow < dateResultRows.Length; nRow++)
					{
						date = (string)dateResultRows[nRow]["value"];
						value = (string)valueResultRows[nRow]["value"];

						if (DorteRo.commonManagement.CommonFunctions.ValidateDate(date) && DorteRo.commonManagement.CommonFunctions.ValidateValue(value))
						{
							switch (cellName)
							{
								case "tkrFakeCell":
									line4.Add(Convert.ToDateTime(date), Convert.ToDouble(value));
									break;
								case "cmpFakeCell":
									line10.Add(Convert.ToDateTime(date), Convert.ToDouble(value));
									break;
							}
						}
					}

					int yValueIndex = 0;
					int xValueIndex = 0;

					switch (cellName)
					{
						case "tkrFakeCell":
							// Removes every estimate point dated on or before the last actual
							// point, then appends that actual point so the estimate line continues
							// from it. E.g. actual ends in March and estimates are Jan, Mar and
							// Jun: Jan and Mar go, Jun stays, and March's actual is added.
							if (line1.YValues.Count > 0)
							{
								yValueIndex = line1.YValues.Count - 1;
								xValueIndex = line4.XValues.Count - 1;
                                // Walking backwards keeps the remaining indexes valid after each
                                // RemoveAt.
                                while (xValueIndex >= 0)
                                {
                                    if (line1.XValues[yValueIndex] >= line4.XValues[xValueIndex])
									{
										line4.XValues.RemoveAt(xValueIndex);
										line4.YValues.RemoveAt(xValueIndex);
									}
									xValueIndex--;
								}
								line4.Add(line1.XValues[yValueIndex], line1.YValues[yValueIndex]);
							}
							break;
						case "cmpFakeCell":

							// Same trimming for the comparison estimate against the last point of
							// line2.
							if (line2.YValues.Count > 0)
							{
								yValueIndex = line2.YValues.Count - 1;
								xValueIndex = line10.XValues.Count - 1;

								while (xValueIndex >= 0)
								{
									if (line2.XValues[yValueIndex] >= line10.XValues[xValueIndex])
									{
										line10.XValues.RemoveAt(xValueIndex);
										line10.YValues.RemoveAt(xValueIndex);
									}
									xValueIndex--;
								}
								line10.Add(line2.XValues[yValueIndex], line2.YValues[yValueIndex]);
							}
							break;
					}
				}
			}

			// Only the comparison pass can align the two estimate lines, because line4 is already
			// filled by then.
			if (cellName == "cmpFakeCell")
			{
				int index = 0;
				if (line4.XValues.Count > 0)
				{
					int pos = line4.XValues.Count - 1;
					// tickerDate is taken from the point at line4's last index.
					DateTime tickerDate = Utils.DateTime(line4.XValues[pos]), conse;
					index = line10.XValues.Count - 1;

					for (; index >= 0; index--)
					{
						conse = Utils.DateTime(line10.XValues[index]);

                        // Drops comparison estimates more than 20 days after that ticker date;
                        // e.g. with June 30, an Aug 1 point (32 days later) goes and a Jul 10
                        // point stays.
                        if (System.DateTime.Compare(tickerDate, conse) < 0)
                        {
                            if ((conse - tickerDate).TotalDays > 20)
                            {
                                line10.XValues.RemoveAt(index);
                                line10.YValues.RemoveAt(index);
                            }
                        }
					}
				}
				else
				{
					// With no ticker estimate, the comparison estimate is cleared as well.
					line10.Clear();
				}

				// Both estimate lines need more than one point before a relative estimate is
				// built.
				if (line4.XValues.Count > 1 && line10.XValues.Count > 1)
				{
					index = line4.XValues.Count - 1;

					// The loop stops at index 1, so the point at line4 index 0 never gets a
					// relative point.
					for (; index >= 1; index--)
					{
						double cmpKey = line4.XValues[index];

						// -1 means no matching comparison point; a zero comparison value is
						// skipped to avoid dividing by zero.
						int foundIndex = DorteRo.commonManagement.CommonFunctions.GetIndexForCalculateRelative(cmpKey, line10.XValues, 0);

						if ((foundIndex != -1) && line10.YValues[foundIndex] != 0)
						{
							// Relative estimate = ticker estimate / comparison estimate, e.g. 12 /
							// 8 = 1.5.
							line11.Add(cmpKey, line4.YValues[index] / line10.YValues[foundIndex]);
						}
					}

					// Appends the last actual relative point from line3, so line11 always ends on
					// it.
					if (line11.XValues.Count > 0 && line3.XValues.Count > 0)
					{
						line11.Add(
						  line3.XValues[line3.XValues.Count - 1],
						  line3.YValues[line3.YValues.Count - 1]);
					}
				}
			}
			#endregion
		}

		private void CalculateRelativeValues()
		{
			// Resetting both tables first means an early return leaves them null, and
			// FillRelativeLineByKey then leaves line3 and line9 empty.
			tblRelative = null;
			tblPriceRelative = null;

			CalculateRelativeValuesByKeyAsIndex(keyFirstPart, keyFirstPart, out tblRelative);

			string keyNameOfPriceKey = null;
			switch (keyFirstPart)
			{
				case "ReturnonEquityTTM_PEActual":
					keyNameOfPriceKey = "PEActual";
					break;
				case "ReturnonEquityTTM_PEEstimateF1":
					keyNameOfPriceKey = "PEEstimateF1";
					break;
			}
			CalculateRelativeValuesByKeyAsIndex(keyFirstPart, keyNameOfPriceKey, out tblPriceRelative);
		}

		/// <summary>
		/// Pairs each ticker date with a comparison date and stores the ratio of their growth
		/// indices as a string in a new table. Unmatched ticker dates get no row, and matched dates
		/// with bad input get "N/A".
		/// </summary>
		private void CalculateRelativeValuesByKeyAsIndex(string group, string name, out System.Data.DataTable tableRelative)
		{
			tableRelative = null;
			DataRow[] tkrRows = null;
			DataRow[] tkrVRows = null;
			DataRow[] cmpRows = null;
			DataRow[] cmpVRows = null;

			tkrRows = requestManager.GetResponseByKey(group, name, null, "tkrFakeCell", "D");
			tkrVRows = requestManager.GetResponseByKey(group, name, null, "tkrFakeCell", "V");
			cmpRows = requestManager.GetResponseByKey(group, name, null, "cmpFakeCell", "D");
			cmpVRows = requestManager.GetResponseByKey(group, name, null, "cmpFakeCell", "V");

			DataRow[] tkrGV = null;
			DataRow[] cmpGV = null;

			int cmpStart = 0;
			int tkrStart = 0;
			int cmpEnd = 0;
			int tkrEnd = 0;

			// Needs ticker dates, ticker values and comparison dates; otherwise the table stays
			// null.
			if ((tkrRows != null && tkrRows.Length > 0) && (tkrVRows.Length > 0) && (cmpRows != null && cmpRows.Length > 0))
			{
				// These calls set the start and end indexes that limit which rows are paired.
				DorteRo.commonManagement.CommonFunctions.GetStartPeriods(tkrRows, cmpRows, ref cmpStart, ref tkrStart);
				DorteRo.commonManagement.CommonFunctions.GetEndPeriods(tkrRows, cmpRows, ref cmpEnd, ref tkrEnd);

				// Clone copies only the schema, so the result table starts empty.
				tableRelative = tkrRows[0].Table.Clone();

				tkrGV = new DataRow[tkrVRows.Length];
				// Growth values are written into arrays aligned by index with the date rows; null
				// entries are skipped in the loop below.
				DorteRo.commonManagement.CommonFunctions.ConvertToGrowthValues(tkrRows, tkrVRows, tkrGV);

				cmpGV = new DataRow[cmpVRows.Length];
				DorteRo.commonManagement.CommonFunctions.ConvertToGrowthValues(cmpRows, cmpVRows, cmpGV);
			}

			if (tableRelative == null || tkrGV == null || tkrGV.Length == 0)
			{
				return;
			}
           
			int nRow = tkrRows.Length;
			string tkrValueString = null;
			string cmpValueString = null;

			int foundValue = cmpStart;

			string tkrDate = null;

			for (int k = 0; k < nRow; k++)
			{
				// Only ticker rows whose index falls in the [tkrStart, tkrEnd] window
				// and that have a growth value are paired.
				if (k >= tkrStart && k <= tkrEnd && tkrGV[k] != null)
				{
					tkrDate = (string)tkrRows[k]["value"];
					// While foundValue still equals cmpStart no match has advanced the search yet,
					// so it starts from cmpStart; later lookups resume from the last match, which
					// assumes both row sets share one date order.
					if (foundValue == cmpStart)
					{
						foundValue = DorteRo.commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(tkrDate, cmpRows, cmpStart);
					}
					else if (foundValue != -1)
					{
						foundValue = DorteRo.commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(tkrDate, cmpRows, foundValue);
					}

					if (foundValue != -1)
					{
						// The row is added as "N/A" before the values are checked, so every
						// matched date gets a row even when its values are invalid.
						DataRow newValue = tableRelative.NewRow();
						newValue["value"] = "N/A";
						newValue["dateOfValue"] = tkrDate;
						tableRelative.Rows.Add(newValue);
						tkrValueString = (string)tkrGV[k]["value"];
						cmpValueString = (string)cmpGV[foundValue]["value"];

						if (DorteRo.commonManagement.CommonFunctions.ValidateValue(tkrValueString))
						{
							if (DorteRo.commonManagement.CommonFunctions.ValidateValue(cmpValueString))
							{
								double growthTkrValue = Convert.ToDouble(tkrValueString);
								double growthCmpValue = Convert.ToDouble(cmpValueString);
								double relative = 0;
								// Each growth value g is turned into the index 100·g + 100. E.g.
								// ticker 0.10 and comparison 0.05 give 110 / 105 ≈ 1.0476 before
								// CorrectRelativeResult. A comparison value of -1 makes the
								// divisor zero, so the row stays "N/A".
								if (growthCmpValue * 100 + 100 == 0)
								{
									newValue["value"] = "N/A";
								}
								else
								{
									relative = (growthTkrValue * 100 + 100) / (growthCmpValue * 100 + 100);
                                    
									newValue["value"] = DorteRo.commonManagement.CommonFunctions.CorrectRelativeResult(relative).ToString();
								}
							}
							else
							{
								newValue["value"] = "N/A";
							}
						}
						else
						{
							newValue["value"] = "N/A";
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the same date pairing as the growth version, but works on raw values and leaves the
		/// ratio to CalculateRelativeValue, which writes into the new row.
		/// </summary>
		private void CalculateRelativeValuesByKey(string group, string name, out System.Data.DataTable tblRelative)
		{
			tblRelative = null;
			DataRow[] dateTkrRows = null;
			DataRow[] valueTkrRows = null;
			DataRow[] dateCmpRows = null;
			DataRow[] valueCmpRows = null;

			dateTkrRows = requestManager.GetResponseByKey(group, name, null, "tkrFakeCell", "D");
			valueTkrRows = requestManager.GetResponseByKey(group, name, null, "tkrFakeCell", "V");

			dateCmpRows = requestManager.GetResponseByKey(group, name, null, "cmpFakeCell", "D");
			valueCmpRows = requestManager.GetResponseByKey(group, name, null, "cmpFakeCell", "V");

			int cmpStart = 0;
			int tkrStart = 0;
			int cmpEnd = 0;
			int tkrEnd = 0;

			// Unlike the growth version, this also requires comparison value rows before building
			// the table.
			if (dateTkrRows != null && dateTkrRows.Length > 0 && valueTkrRows.Length > 0 && dateCmpRows != null && dateCmpRows.Length > 0 && valueCmpRows.Length > 0)
			{
				DorteRo.commonManagement.CommonFunctions.GetStartPeriods(dateTkrRows, dateCmpRows, ref cmpStart, ref tkrStart);
				DorteRo.commonManagement.CommonFunctions.GetEndPeriods(dateTkrRows, dateCmpRows, ref cmpEnd, ref tkrEnd);

				if (dateTkrRows.Length > 0)
				{
					tblRelative = dateTkrRows[0].Table.Clone();
				}
			}

			if (tblRelative == null)
			{
				return;
			}
            
			int nRow = dateTkrRows.Length;
			string tkrValueString = null;
			string cmpValueString = null;

			int index = cmpStart;

			string tkrDate = null;

			for (int k = 0; k < nRow; k++)
			{
				if (k >= tkrStart && k <= tkrEnd && valueTkrRows[k] != null)
				{
					tkrDate = (string)dateTkrRows[k]["value"];
					if (index == cmpStart)
					{
						index = DorteRo.commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(tkrDate, dateCmpRows, cmpStart);
					}
					else if (index != -1)
					{
						index = DorteRo.commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(tkrDate, dateCmpRows, index);
					}

					if (index != -1)
					{
						DataRow newValue = tblRelative.NewRow();
						newValue["value"] = "N/A";
						newValue["dateOfValue"] = tkrDate;
						tblRelative.Rows.Add(newValue);

						tkrValueString = (string)valueTkrRows[k]["value"];
						cmpValueString = (string)valueCmpRows[index]["value"];

						// The comparison value comes before the ticker value in this call.
						DorteRo.commonManagement.CommonFunctions.CalculateRelativeValue(cmpValueString, tkrValueString, newValue, null);
					}
				}
			}
		}

		/// <summary>
		/// The ROE relative table feeds line3 and the PE relative table feeds line9.
		/// </summary>
		private void FillRelativeLines()
		{
			FillRelativeLineByKey(line3, keyFirstPart, keyFirstPart, tblRelative);
			string keyNameOfPriceKey = null;
			switch (keyFirstPart)
			{
				case "ReturnonEquityTTM_PEActual":
					keyNameOfPriceKey = "PEActual";
					break;
				case "ReturnonEquityTTM_PEEstimateF1":
					keyNameOfPriceKey = "PEEstimateF1";
					break;
			}
			FillRelativeLineByKey(line9, keyFirstPart, keyNameOfPriceKey, tblPriceRelative);
		}

		private void FillRelativeLineByKey(Steema.TeeChart.Styles.Line line, string group, string name, System.Data.DataTable tableRelative)
		{
            // The line is cleared before the null check, so a missing table leaves an empty line,
            // which correctTop reads as no relative data.
            line.Clear();

			if (tableRelative == null)
                return;

			// Select with no filter returns every row of the table.
			DataRow[] rows = tableRelative.Select();
			string date = null;
			string value = null;
			double doubleValue = 0;

			for (int i = 0; i < rows.Length; i++)
			{
				date = (string)rows[i]["dateOfValue"];
				value = (string)rows[i]["value"];
				// Rows failing either validation are skipped, as are values that parse to infinity
				// or NaN.
				if (DorteRo.commonManagement.CommonFunctions.ValidateValue(value) && DorteRo.commonManagement.CommonFunctions.ValidateDate(date))
				{
					DateTime key = Convert.ToDateTime(date);
					doubleValue = Convert.ToDouble(value);
					if (!double.IsInfinity(doubleValue) && !double.IsNaN(doubleValue))
					{
						line.Add(key, doubleValue);
					}
				}
			}
		}
	}
}
