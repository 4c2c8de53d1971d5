/*
 * Loads, trims and redraws the top chart of a relative fundamental history holder, and sets its
 * axis captions, header titles and Excel export. FillDataByKeys runs the sequence: it reads the
 * date range from ticker responses, trims cached data to baseDate..endDate, builds the relative
 * tables, then correctTop refills the series. requestManager responses are keyed by keyFirstPart
 * or "PriceClose", by "tkrFakeCell" or "cmpFakeCell", and by "D" for dates or "V" for values. The
 * shared holderTopState field picks the header text written by InitTitles. The viaInit flag marks
 * the first pass through correctTop.
 */
#region Using directives

using System;
using System.Data;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Editors;

using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.BaseControls;
using DorteRo.KeyStats;
using DorteRo.Properties;
using DorteRo.PriceActions;
using System.IO;
#endregion

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
	public partial class RelativeFundamentalHistoryHolder : DorteRo.BaseControls.BaseHolderControl
	{
		/// <summary>
		/// Instance entry point that feeds this holder's own fields to the static overload. The
		/// right side counts as empty when line9, line7 and line8 are all inactive. The left side
		/// counts as empty when line1, line2, line3, line4 and line10 are all inactive.
		/// </summary>
		private void HideDisplayLabelOnAxes()
		{
			HideDisplayLabelOnAxes(viaInit, topChart, pageNumber1, pageNumber2,
				line9.Active == false && line7.Active == false && line8.Active == false,
				line1.Active == false && line2.Active == false && line3.Active == false && line4.Active == false && line10.Active == false,
				whoI == whoIam.partOfReport);
		}

		/// <summary>
		/// The same for a holder whose right-axis lines (rightLinesInactive) or left-axis lines
		/// (leftLinesInactive) are all inactive; the two-metric holder draws its captions here too.
		/// </summary>
		internal static void HideDisplayLabelOnAxes(bool viaInit, TChart topChart, PageNumber pageNumber1, PageNumber pageNumber2, bool rightLinesInactive, bool leftLinesInactive, bool partOfReport)
		{
			// During initial loading the caption and colour logic is skipped, and only the
			// header-visibility check at the end applies.
			if(!viaInit)
			{
				if(rightLinesInactive ||
				   topChart.Axes.Right.Visible == false)
				{
					pageNumber2.Text = "";
				}

				if(leftLinesInactive ||
				   topChart.Axes.Left.Visible == false)
				{
					pageNumber1.Text = "";
				}
			
				// When only the left caption survives, it is copied into the right one, and the
				// right axis takes the metric colour so that both sides match.
				if(pageNumber2.Text == "" && pageNumber1.Text != "")
				{
					topChart.Axes.Right.Labels.Font.Brush.Color = Settings.Default.relMericColor;
					pageNumber2.Shape.Font.Brush.Color = Settings.Default.relMericColor;
					
					// For a report whose base palette is not "lightDefault", the report palette
					// colours replace the settings colours just assigned.
					if(partOfReport && Settings.Default.CurrentBasePalette != "lightDefault")
					{
						topChart.Axes.Right.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
						pageNumber2.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
					}
					
					pageNumber2.Text = pageNumber1.Text;
				}
				else if(pageNumber2.Text != "" && pageNumber1.Text == "")
				{
					topChart.Axes.Left.Labels.Font.Brush.Color = Settings.Default.relPriceColor;
					pageNumber1.Shape.Font.Brush.Color = Settings.Default.relPriceColor;

					if(partOfReport && Settings.Default.CurrentBasePalette != "lightDefault")
					{
						topChart.Axes.Left.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
						pageNumber1.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
					}
					
					pageNumber1.Text = pageNumber2.Text;
				}
				else
				{
					topChart.Axes.Right.Labels.Font.Brush.Color = Settings.Default.relPriceColor;
					topChart.Axes.Left.Labels.Font.Brush.Color = Settings.Default.relMericColor;
					pageNumber1.Shape.Font.Brush.Color = Settings.Default.relMericColor;
					pageNumber2.Shape.Font.Brush.Color = Settings.Default.relPriceColor;

					if(partOfReport && Settings.Default.CurrentBasePalette != "lightDefault")
					{
						topChart.Axes.Right.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
						topChart.Axes.Left.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
						pageNumber1.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
						pageNumber2.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
					}
				}
			}
			
			// A hidden header always clears both captions, whether or not viaInit is set.
			if(!topChart.Header.Visible)
			{
				pageNumber2.Text = "";
				pageNumber1.Text = "";
			}
		}

		/// <summary>
		/// With a null writer, the data goes to a new CSV file that Excel is then asked to open.
		/// Otherwise it is appended to the caller's writer, which the caller keeps and closes.
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			if(exportWriterCollector == null)
			{
				// The name holds initStateKey, ticker, compare code, compare ticker and
				// DateTime.Now.Ticks, so repeated exports of the same view get different files.
				string fileName = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",ConstantsHolder.userRootDir,action.initStateKey,context.ticker,context.compareCode,context.compareTicker,DateTime.Now.Ticks);
				// ASCIIEncoding writes any non-ASCII character, such as one in a company name, as
				// '?'.
				System.Text.Encoding encoding = new System.Text.ASCIIEncoding();

				// Spaces are stripped from the file name; the root directory part is kept.
				fileName = Path.Combine(Path.GetDirectoryName(fileName),Path.GetFileName(fileName).Replace(" ",""));
				// The using block closes and flushes the file before CallExcelWithExportData runs,
				// so Excel sees complete content.
				using(StreamWriter exportWriter = new StreamWriter(fileName,true,encoding))
				{
					AddDataToExcel(exportWriter);
				}

				CallExcelWithExportData(fileName);
			}
			else
			{
				AddDataToExcel(exportWriterCollector);
			}
		}
		
		/// <summary>
		/// Writes three blocks: absolute, benchmark and relative. Each has a blank line, the two
		/// header lines and three series. holderTopState is switched so that InitTitles produces
		/// each block's header, and the saved state is restored at the end.
		/// </summary>
		private void AddDataToExcel(StreamWriter exportWriter)
		{
			RelativeTopState backpackState = holderTopState;
			holderTopState = RelativeTopState.hrvAbsolute;
			InitTitles();
			
			exportWriter.WriteLine();

			// InitTitles only rewrites Lines[1], so Lines[0] keeps whatever text the chart already
			// holds.
			exportWriter.WriteLine(topChart.Header.Lines[0]);
			exportWriter.WriteLine(topChart.Header.Lines[1]);
			
			ExportSeriesDataToExcel(exportWriter, line7, line7.Title, false, 1);
			ExportSeriesDataToExcel(exportWriter, line1, line1.Title, true, 1);
			// Estimate series have no title of their own here, so their column name is derived
			// from the metric title plus " Estimate".
			ExportSeriesDataToExcel(exportWriter, line4, line1.Title + " Estimate", true, 1);
			
			holderTopState = RelativeTopState.hrvBenchmark;
			InitTitles();
			
			exportWriter.WriteLine();
			
			exportWriter.WriteLine(topChart.Header.Lines[0]);
			exportWriter.WriteLine(topChart.Header.Lines[1]);
			
			ExportSeriesDataToExcel(exportWriter, line8, line8.Title, false, 1);
			ExportSeriesDataToExcel(exportWriter, line2, line2.Title, false, 1);
			ExportSeriesDataToExcel(exportWriter, line10, line2.Title + " Estimate", false, 1);
			
			holderTopState = RelativeTopState.hrvRelative;
			InitTitles();
			
			exportWriter.WriteLine();

			exportWriter.WriteLine(topChart.Header.Lines[0]);
			exportWriter.WriteLine(topChart.Header.Lines[1]);
			
			ExportSeriesDataToExcel(exportWriter, line9, line9.Title, false, 1);
			ExportSeriesDataToExcel(exportWriter, line3, line3.Title, false, 1);
			ExportSeriesDataToExcel(exportWriter, line11, line3.Title + " Estimate", false, 1);

			// The statistics grid follows the relative block, before the state is restored.
			ExportTableDataToExcel(exportWriter, "", this.seriesStatistics.fpSpreadStatistics, true, false);

			// InitTitles runs again so that the on-screen header matches the restored state and
			// not the last exported one.
			holderTopState = backpackState;
			InitTitles();
		}

		/// <summary>
		/// The order matters: the date range feeds the trimming, the trimmed data feeds the
		/// relative tables, and correctTop redraws from all of them.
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

		/// <summary>
		/// The first "D" row's date becomes maxDate and the last row's becomes minDate, so the rows
		/// are expected newest first. An empty result or an invalid date leaves the previous value
		/// in place.
		/// </summary>
		private void InitBaseDate()
		{
			DataRow[] datesFakeCell = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
			
			if(datesFakeCell.Length != 0)
			{
				if(CommonFunctions.ValidateDate((string)datesFakeCell[0]["value"]))
				{
					maxDate = Convert.ToDateTime(datesFakeCell[0]["value"]);
				}
				if(CommonFunctions.ValidateDate((string)datesFakeCell[datesFakeCell.Length - 1]["value"]))
				{
					minDate = Convert.ToDateTime(datesFakeCell[datesFakeCell.Length - 1]["value"]);
				}
			}
		}

		/// <summary>
		/// Applies the baseDate..endDate range to four data sets: metric and PriceClose, each for
		/// both cells. An exception is only shown in a message box, so FillDataByKeys carries on
		/// with whatever data remains.
		/// </summary>
		private void InitDataByBaseDate()
		{
			try
			{
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "cmpFakeCell");

				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "PriceClose", "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "PriceClose", "cmpFakeCell");
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}
		
		private void SetLegendsWidth()
		{
			topChart.Legend.ColumnWidthAuto = true;
		}

		/// <summary>
		/// FillRelativeLines runs first, then the ticker pass, then the comparison pass. The
		/// comparison pass reads line4, which the ticker pass has just filled, so the two calls
		/// must stay in this order.
		/// </summary>
		private void correctTop()
		{
			FillRelativeLines();
			correctTopView("tkrFakeCell");
			correctTopView("cmpFakeCell");
			
			SetLegendsWidth();
			
			CorrectButtonsCaptionsOnToolBar();
			
			// With no comparison, or with both relative lines empty, the view is forced to
			// absolute before it is displayed.
			if(context.compareCode == "NONE" || ((line9.XValues.Count == 0) && (line3.XValues.Count == 0)))
			{
				holderTopState = RelativeTopState.hrvAbsolute;
			}
			
			DisplayCorrectPresentation();
			CorrectAxesLebels();
			
			// On the first load, the state is chosen after one display pass: relative if any
			// relative data exists, otherwise absolute. viaInit is then cleared, and the toolbar,
			// presentation and axes are redone for that state.
			if(viaInit)
			{
				if(context.compareCode != "NONE")
				{
					if((line9.XValues.Count > 0) || (line3.XValues.Count > 0))
					{ 
						holderTopState = RelativeTopState.hrvRelative;
					}
					else
					{
						holderTopState = RelativeTopState.hrvAbsolute;
					}
				}
				else
				{
					holderTopState = RelativeTopState.hrvAbsolute;
				}
				
				viaInit = false;
				
				CorrectButtonsCaptionsOnToolBar();
				
				DisplayCorrectPresentation();
				CorrectAxesLebels();
			}
			InitTitles();
		}
		
		/// <summary>
		/// Builds the ticker and compare-ticker display names, then sets header Lines[1] from
		/// holderTopState and context.compareCode. A name that lacks its ticker gets the ticker
		/// appended; for example, "Name Inc" with "NMI" becomes "Name Inc (NMI)".
		/// </summary>
		private void InitTitles()
		{
			string tickerName = CommonFunctions.GetTickerName(context.ticker);
			
			if(!tickerName.Contains(context.ticker))
			{
				tickerName = string.Format("{0} ({1})",CommonFunctions.GetTickerName(context.ticker), context.ticker);
			}
			
			string compareTickerName = CommonFunctions.GetTickerName(context.compareTicker);
			
			if(!compareTickerName.Contains(context.compareTicker))
			{
				compareTickerName = string.Format("{0} ({1})",CommonFunctions.GetTickerName(context.compareTicker), context.compareTicker);
			}
			
			switch (holderTopState)
			{
				// Absolute view prefers the full composite name and falls back to tickerName when
				// that name is empty.
				case RelativeTopState.hrvAbsolute:
					string tickerNameWithCompositeName = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
					string tickerNameWithCompositeNameOrTickerName = tickerNameWithCompositeName.Length == 0 ? tickerName : tickerNameWithCompositeName;
					topChart.Header.Lines[1] = tickerNameWithCompositeNameOrTickerName;
					break;

				// Benchmark view shows only the comparison: a helper name for industry and sector
				// codes, "S&P 500" for both S&P codes, and the ticker itself for "NONE". Any other
				// code is treated as a compare ticker.
				case RelativeTopState.hrvBenchmark:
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
						string compareTickerNameWithCompositeName = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
						string compareTickerNameWithCompositeNameOrTickerName = compareTickerNameWithCompositeName.Length == 0 ? compareTickerName : compareTickerNameWithCompositeName;	
						topChart.Header.Lines[1] = compareTickerNameWithCompositeNameOrTickerName;
						break;
					}
					break;

				// Relative view joins both names as "A   relative to  B", with three spaces before
				// and two after. The default branch uses composite names where they exist.
				case RelativeTopState.hrvRelative:
					switch (context.compareCode)
					{
						case "XIND":
							topChart.Header.Lines[1] = tickerName + "   relative to  " + CommonFunctions.GetXIndustryName(this);
							break;
						case "MIND":
							topChart.Header.Lines[1] = tickerName + "   relative to  " + CommonFunctions.GetMIndustryName(this);
							break;
						case "SECT":
							topChart.Header.Lines[1] = tickerName + "   relative to  " + CommonFunctions.GetXSectorName(this);
							break;
						case "GSECT":
							topChart.Header.Lines[1] = tickerName + "   relative to  " + CommonFunctions.GetGSectorName(this);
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
							string localTickerNameWithCompositeName = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
							string localCompareTickerNameWithCompositeName = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
							string localTickerNameWithCompositeNameOrTickerName = localTickerNameWithCompositeName.Length == 0 ? tickerName : localTickerNameWithCompositeName;
							string localCompareTickerNameWithCompositeNameOrTickerName = localCompareTickerNameWithCompositeName.Length == 0 ? compareTickerName : localCompareTickerNameWithCompositeName;
							topChart.Header.Lines[1] = localTickerNameWithCompositeNameOrTickerName + "   relative to  " + localCompareTickerNameWithCompositeNameOrTickerName;
							break;
					}
					break;
			}

			line7.Title = "Price";
			line1.Title = action.title;
			line9.Title = "Price";
			line3.Title = action.title;
			line8.Title = "Price";
			line2.Title = action.title;

			SetLegendsWidth();
		}
		
		/// <summary>
		/// Rebuilds the series for one cell. "tkrFakeCell" fills ticker price line7, metric line1
		/// and estimate line4. "cmpFakeCell" fills comparison price line8, metric line2, estimate
		/// line10 and relative estimate line11.
		/// </summary>
		private void correctTopView(string cellName)
		{
			switch (cellName)
			{
				case "tkrFakeCell" :
					line1.Clear();
					line4.Clear();
					line7.Clear();
					break;
				case "cmpFakeCell" :
					line2.Clear();
					line11.Clear();
					line8.Clear();
					line10.Clear();

					// Without a comparison, every comparison and relative line is switched off.
					// The header becomes "name (ticker)" even if the name already contains the
					// ticker, and the method stops here.
					if(context.compareCode == "NONE")
					{
						line2.Active = false;
						line3.Active = false;
						line8.Active = false;
						line9.Active = false;
					    line10.Active = false;
						line11.Active = false;
						
						string tickerNameWithCompositeNameOrTickerName = string.Format("{0} ({1})",CommonFunctions.GetTickerName(context.ticker), context.ticker);
						topChart.Header.Lines[1] = tickerNameWithCompositeNameOrTickerName;
						return;
					}

					break;
			}			

			int i = 0;
			string dateValue = null;
			string yValue = null;
			
			DataRow[] datesTestCell = null;
			DataRow[] valuesTestCell = null;
			
			// The "D" and "V" arrays are paired by index, with row i of each describing the same
			// point.
			datesTestCell = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "D");
			valuesTestCell = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "V");
			
			DataRow[] datesPriceClose = null;
			DataRow[] valuesPriceClose = null;
			
			datesPriceClose = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "D");
			valuesPriceClose = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "V");
			
			switch (cellName)
			{
				case "tkrFakeCell": {
					if(datesPriceClose.Length != 0 && valuesPriceClose.Length != 0)
					{
						CommonFunctions.DisplayCompanyData(line7 ,datesPriceClose ,valuesPriceClose, false);
					}

					if(datesTestCell.Length != 0 && valuesTestCell.Length != 0)
					{
						CommonFunctions.DisplayCompanyData(line1 ,datesTestCell ,valuesTestCell, false);
					}
					break;
					}
				case "cmpFakeCell": {
					if(datesTestCell.Length != 0 && valuesTestCell.Length != 0)
					{
						CommonFunctions.DisplayCompanyData(line2 ,datesTestCell ,valuesTestCell, false);
					}
					
					if(datesPriceClose.Length != 0 && valuesPriceClose.Length != 0)
					{
						CommonFunctions.DisplayCompanyData(line8 ,datesPriceClose ,valuesPriceClose, false);
					}
					
					break;
					}
			}
			
			// Consensus estimates are loaded only when ActivateConsensus allows it and the end
			// date was not set by the user.
			bool needConsensus = ActivateConsensus();
			
			if(needConsensus && !customEndDate)
			{
				datesTestCell = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "D");
				valuesTestCell = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart, consensusName, cellName, "V");

				if(datesTestCell.Length != 0 && valuesTestCell.Length != 0)
				{
					int len = datesTestCell.Length;					
					// The values array is indexed by the dates count, so both consensus responses
					// must be the same length. Pairs with an invalid date or value are skipped.
					for (i = 0; i < len; i++)
					{
						dateValue = (string)datesTestCell[i]["value"];
						yValue = (string)valuesTestCell[i]["value"];

						if( CommonFunctions.ValidateDate(dateValue) && CommonFunctions.ValidateValue(yValue))
						{
							switch (cellName)
							{
								case "tkrFakeCell" :
									line4.Add(Convert.ToDateTime(dateValue), Convert.ToDouble(yValue));
									break;
								case "cmpFakeCell" :
									line10.Add(Convert.ToDateTime(dateValue), Convert.ToDouble(yValue));
									break;
							}
						}
					}
	
					// Each estimate point dated on or before the last actual point is removed, and
					// that actual point is appended so the estimate line starts from it. For
					// example, with the actual last at x=100 and estimates at 90, 100 and 110, the
					// points 90 and 100 go and (100, actual y) is added. The loop walks backwards,
					// so RemoveAt never shifts an index it has yet to visit.
					int indexCurrent = 0;
					int indexConsensus = 0;
					
					switch (cellName)
					{
						case "tkrFakeCell":	{
							if(line1.YValues.Count > 0)
							{
								indexCurrent = line1.YValues.Count - 1;
								indexConsensus = line4.XValues.Count - 1;
								
								while(indexConsensus >= 0)
								{
									if(line1.XValues[indexCurrent] >= line4.XValues[indexConsensus])
									{
										line4.XValues.RemoveAt(indexConsensus);
										line4.YValues.RemoveAt(indexConsensus);
									}
									indexConsensus--;
								}
								line4.Add(line1.XValues[indexCurrent], line1.YValues[indexCurrent]);
							}
							break;
							}
						case "cmpFakeCell": {
							if(line2.YValues.Count > 0)
							{
								indexCurrent = line2.YValues.Count - 1;
								indexConsensus = line10.XValues.Count - 1;
								while(indexConsensus >= 0)
								{
									if(line2.XValues[indexCurrent] >= line10.XValues[indexConsensus])
									{
										line10.XValues.RemoveAt(indexConsensus);
										line10.YValues.RemoveAt(indexConsensus);
									}
									indexConsensus--;
								}
								line10.Add(line2.XValues[indexCurrent], line2.YValues[indexCurrent]);	
							}
							break;
							}
					}
				}
			}
			
			// Comparison estimates lying more than 20 days past the ticker's last estimate point
			// are dropped. If the ticker has no estimates, the comparison estimates are cleared.
			if(cellName == "cmpFakeCell")
			{
				int j = 0;
				
				if(line4.XValues.Count > 0)
				{		
					int ln4 = line4.XValues.Count - 1;
					DateTime day4 = Steema.TeeChart.Utils.DateTime(line4.XValues[ln4]);
			
					j = line10.XValues.Count - 1;
			
					while(j >= 0)
					{
						DateTime day10 = Steema.TeeChart.Utils.DateTime(line10.XValues[j]);
						
						if (DateTime.Compare(day4, day10) < 0)
						{
							if ((day10 - day4).TotalDays > 20)
							{
								line10.XValues.RemoveAt(j);
								line10.YValues.RemoveAt(j);
							}
						}
						j--;
					}
				}
				else
				{
					line10.Clear();
				}
				
				// Builds line11 as ticker estimate divided by the matching comparison estimate. It
				// walks line4 from its last index down to 1, so index 0 is never used. A match of
				// -1 or a zero divisor is skipped; for example, 12 over 8 gives 1.5.
				if((line4.XValues.Count > 1) && (line10.XValues.Count > 1))
				{
					j = line4.XValues.Count - 1;
					while(j >= 1)
					{
						double val4 = line4.XValues[j];
						int m = CommonFunctions.GetIndexForCalculateRelative(val4, line10.XValues, 0);
						if(m != -1 && line10.YValues[m] != 0)
						{
							line11.Add(val4, line4.YValues[j]/ line10.YValues[m]);
						}
						
						j--;
					}
				
					// The last point of relative line3 is appended to line11, but only when at
					// least one ratio was added and line3 has data.
					if(line11.XValues.Count > 0 && line3.XValues.Count > 0)
					{
						line11.Add(line3.XValues[line3.XValues.Count - 1], line3.YValues[line3.YValues.Count - 1]);
					}
				}
			}
		}

		/// <summary>
		/// Both tables are reset to null first, so a calculation that cannot run leaves null rather
		/// than stale rows.
		/// </summary>
		private void CalculateRelativeValues()
		{
			tblRelative = null;
			tblPriceRelative = null;

			CalculateRelativeValuesByKeyAsIndex(keyFirstPart, keyFirstPart, out tblRelative);
			CalculateRelativeValuesByKeyAsIndex(keyFirstPart, "PriceClose", out tblPriceRelative);
		}

		/// <summary>
		/// Builds a table of ticker-to-comparison growth ratios, one row per ticker date matched in
		/// the comparison dates. The output stays null unless the ticker dates and values and the
		/// comparison dates and values are all non-empty.
		/// </summary>
		private void CalculateRelativeValuesByKeyAsIndex(string group, string name, out DataTable tableRelative)
		{
			tableRelative = null;
		
			DataRow[] TestCell_rowsForDate = null;
			DataRow[] TestCell_rowsForValues = null;
			DataRow[] CompareCell_rowsForDate = null;
			DataRow[] CompareCell_rowsForValues = null;
			
			TestCell_rowsForDate = requestManager.GetResponseByKey(group,name, null, "tkrFakeCell", "D");
			TestCell_rowsForValues = requestManager.GetResponseByKey(group,name, null, "tkrFakeCell", "V");
			CompareCell_rowsForDate = requestManager.GetResponseByKey(group,name, null, "cmpFakeCell", "D");
			CompareCell_rowsForValues = requestManager.GetResponseByKey(group,name, null, "cmpFakeCell", "V");
			
			DataRow[] tickerGrowthValues = null;
			DataRow[] cmpGrowthValues = null;
			int cmpStartIndex = 0;
			int tickerStartIndex = 0;
			int cmpEndIndex = 0;
			int tickerEndIndex = 0;

			if(TestCell_rowsForDate != null && TestCell_rowsForDate.Length != 0 && TestCell_rowsForValues.Length != 0
			   && CompareCell_rowsForDate != null && CompareCell_rowsForDate.Length != 0)
			{
				CommonFunctions.GetStartPeriods(TestCell_rowsForDate, CompareCell_rowsForDate, ref cmpStartIndex, ref tickerStartIndex);
				CommonFunctions.GetEndPeriods(TestCell_rowsForDate, CompareCell_rowsForDate, ref cmpEndIndex, ref tickerEndIndex);

				// Clone copies only the schema of the response table, so the new table starts
				// empty but has the "value" and "dateOfValue" columns.
				tableRelative =  TestCell_rowsForDate[0].Table.Clone();
				tickerGrowthValues = new DataRow[TestCell_rowsForValues.Length];
				
				CommonFunctions.ConvertToGrowthValues(TestCell_rowsForDate, TestCell_rowsForValues, tickerGrowthValues);
				
				cmpGrowthValues = new DataRow[CompareCell_rowsForValues.Length];
				
				CommonFunctions.ConvertToGrowthValues(CompareCell_rowsForDate, CompareCell_rowsForValues, cmpGrowthValues);
			}
			
			if(tableRelative == null || CompareCell_rowsForValues.Length == 0 || tickerGrowthValues == null)
			{
				return;
			}
			
			int testCell_NumOfResults = TestCell_rowsForDate.Length;
			
			string cmpCurrVal = null;
			string tickerCurrVal = null;
			int cmpIndex = cmpStartIndex;
			string tickerCurrDate = null;
			
			for(int i = 0; i < testCell_NumOfResults; i++)
			{
				// The test-cell index i is bounded by its window tickerStartIndex..tickerEndIndex, and
				// slots that ConvertToGrowthValues left null are skipped.
				if(i >= tickerStartIndex && i <= tickerEndIndex && tickerGrowthValues[i] != null)
				{
					tickerCurrDate = (string)TestCell_rowsForDate[i]["value"];

					// The first search starts at cmpStartIndex. Later searches resume from the last match
					// cmpIndex, which relies on both date lists being in the same order. Once cmpIndex becomes
					// -1, no further rows are added for the remaining dates.
					if(cmpIndex == cmpStartIndex)
					{
						cmpIndex = CommonFunctions.GetIndexForCalculateRelativeFast(tickerCurrDate , CompareCell_rowsForDate, cmpStartIndex);
					}
					else if(cmpIndex != -1)
					{
						cmpIndex = CommonFunctions.GetIndexForCalculateRelativeFast(tickerCurrDate , CompareCell_rowsForDate, cmpIndex);
					}

					if(cmpIndex != -1)
					{
						// Each matched date gets a row preset to "N/A". The row is overwritten
						// only when both growth values are valid and the divisor is non-zero.
						DataRow rowOnTable = tableRelative.NewRow();
						rowOnTable["value"] = "N/A";
						rowOnTable["dateOfValue"] = tickerCurrDate;
						tableRelative.Rows.Add(rowOnTable);

						tickerCurrVal = (string)tickerGrowthValues[i]["value"];
						cmpCurrVal = (string)cmpGrowthValues[cmpIndex]["value"];
					
						if(CommonFunctions.ValidateValue(tickerCurrVal) == true)
						{
							if(CommonFunctions.ValidateValue(cmpCurrVal) == true)
							{
								double TestCell_value = Convert.ToDouble(tickerCurrVal);
								double CompareCell_value = Convert.ToDouble(cmpCurrVal);
								double returnRelativeValue = 0;
								
								if(CompareCell_value * 100 + 100 == 0)
								{
									rowOnTable["value"] = "N/A";
								}
								else
								{
									// The ratio of the two growth factors, with growth given as a
									// fraction. For example, ticker 0.10 and comparison 0.05 give
									// 110/105 ≈ 1.0476, which CorrectRelativeResult then adjusts.
									// A comparison growth of -1 makes the divisor zero and is
									// caught just above.
									returnRelativeValue = (TestCell_value * 100 + 100) / (CompareCell_value * 100 + 100);
									rowOnTable["value"] = (CommonFunctions.CorrectRelativeResult(returnRelativeValue)).ToString();
								}
							}
							else
							{
								rowOnTable["value"] = "N/A";
							}
						}
						else
						{
							rowOnTable["value"] = "N/A";
						}
					}
				}
			}
		}
	}
}
