/*
 * Sets the top chart's axis titles, label formats and two-line header for the three display states
 * (absolute, benchmark, relative), refreshes that chart's data, and exports its series as CSV
 * text. FillDataByKeys drives a refresh: it reads the date range from response rows, clears cached
 * request data between baseDate and endDate, recalculates, then correctTop fills the lines, picks
 * a state and applies captions, presentation, axis labels and titles. Most members share
 * holderTopState, viaInit, the two axis title annotations pageNumber1 (left) and pageNumber2
 * (right) and the chart's header lines. The export switches holderTopState through every state to
 * rebuild the header for each block, then restores it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinExplorerBar;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;

using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.Properties;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
	public partial class RelativeFundamentalHistoryLevelEPSHolder : BaseHolderControl
	{
		/// <summary>
		/// Sets each axis title and label format from holderTopState, then lets
		/// HideDisplayLabelOnAxes blank or copy the titles. Benchmark uses "##0", so 103.7 shows as
		/// 104; the other states use "##0.##", so 1.256 shows as 1.26 and 12 as 12.
		/// </summary>
		private void CorrectAxesLebels()
		{
			pageNumber2.Shape.Visible = false;
			pageNumber1.Shape.Visible = false;
			switch (holderTopState)
			{
				case RelativeTopState.hrvAbsolute:
					AxesLabelsAbsolute();
					break;
				case RelativeTopState.hrvBenchmark:
					pageNumber1.Text = "Index";
					pageNumber2.Text = "Index";
					topChart.Axes.Left.Labels.ValueFormat = "##0";
					topChart.Axes.Right.Labels.ValueFormat = "##0";
					break;
				case RelativeTopState.hrvRelative:
					topChart.Axes.Left.Labels.ValueFormat = "##0.##";
					topChart.Axes.Right.Labels.ValueFormat = "##0.##";
					pageNumber1.Text = "Rel";
					pageNumber2.Text = "Rel";
					break;
			}

			pageNumber1.AutoSize = false;
			pageNumber2.AutoSize = false;
			pageNumber2.Shape.Shadow.Visible = false;
			pageNumber1.Shape.Shadow.Visible = false;

			// This must run after the texts above are set, because it reads them to decide which
			// title to clear or copy across.
			HideDisplayLabelOnAxes();
		}
		/// <summary>
		/// The right title depends only on ShowPriceToPerShareScale. The left title is set only for
		/// the "PriceEPSBNRIEstimate" key; for any other key pageNumber1 keeps whatever text it had
		/// before.
		/// </summary>
		private void AxesLabelsAbsolute()
		{
			// avoid settings left axes title changing via ShowPriceToPerShareScale settings
			if (Settings.Default.ShowPriceToPerShareScale)
			{
				pageNumber2.Text = "Price $ | EPS*10";
			}
			else
			{
				pageNumber2.Text = "Price $";
			}

			topChart.Axes.Right.Labels.ValueFormat = "##0.##";
			topChart.Axes.Left.Labels.ValueFormat = "##0.##";
			switch (action.initStateKey)
			{
				case "PriceEPSBNRIEstimate":
					pageNumber1.Text = "$/share";
					topChart.Axes.Left.Labels.ValueFormat = "##0.##";
					break;
			}
		}



		private void HideDisplayLabelOnAxes()
		{
			if (!viaInit)
			{
				if ((line9.Active == false && line7.Active == false && line8.Active == false) || topChart.Axes.Right.Visible == false)
				{
					pageNumber2.Text = "";
				}

				if ((line1.Active == false && line2.Active == false && line3.Active == false && line11.Active == false && line4.Active == false && line10.Active == false) || topChart.Axes.Left.Visible == false)
				{
					pageNumber1.Text = "";
				}

				if (pageNumber2.Text == "" && pageNumber1.Text != "")
				{
					((TextShape)topChart.Axes.Right.Labels).Font.Brush.Color = Settings.Default.relMericColor;
					((TextShape)pageNumber2.Shape).Font.Brush.Color = Settings.Default.relMericColor;
					if (this.whoI == whoIam.partOfReport && Settings.Default.CurrentBasePalette != "lightDefault")
					{
						((TextShape)topChart.Axes.Right.Labels).Font.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.relMericColor;
						((TextShape)pageNumber2.Shape).Font.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.relMericColor;
					}
					pageNumber2.Text = pageNumber1.Text;

				}
				else if (pageNumber2.Text != "" && pageNumber1.Text == "")
				{
					((TextShape)topChart.Axes.Left.Labels).Font.Brush.Color = Settings.Default.relPriceColor;
					((TextShape)pageNumber1.Shape).Font.Brush.Color = Settings.Default.relPriceColor;
					if (this.whoI == whoIam.partOfReport && Settings.Default.CurrentBasePalette != "lightDefault")
					{
						((TextShape)topChart.Axes.Left.Labels).Font.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.relPriceColor;
						((TextShape)pageNumber1.Shape).Font.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.relPriceColor;
					}
				}
				else
				{
					((TextShape)topChart.Axes.Right.Labels).Font.Brush.Color = Settings.Default.relPriceColor;
					((TextShape)topChart.Axes.Left.Labels).Font.Brush.Color = Settings.Default.relMericColor;

					((TextShape)pageNumber1.Shape).Font.Brush.Color = Settings.Default.relMericColor;
					((TextShape)pageNumber2.Shape).Font.Brush.Color = Settings.Default.relPriceColor;

					if (this.whoI == whoIam.partOfReport && Settings.Default.CurrentBasePalette != "lightDefault")
					{
						((TextShape)topChart.Axes.Right.Labels).Font.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.relPriceColor;
						((TextShape)topChart.Axes.Left.Labels).Font.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.relMericColor;

						((TextShape)pageNumber1.Shape).Font.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.relMericColor;
						((TextShape)pageNumber2.Shape).Font.Brush.Color = commonManagement.CommonFunctions.commonReportPalete.relPriceColor;
					}
				}
			}
			// This check runs even during init, so a hidden header always leaves both axis titles
			// empty.
			if (!topChart.Header.Visible)
			{
				pageNumber2.Text = "";
				pageNumber1.Text = "";

			}
		}

		/// <summary>
		/// With no writer, the data goes to a new CSV under userRootDir\Temp whose name ends in the
		/// current tick count, so repeated exports get separate files, and that file is then handed
		/// to CallExcelWithExportData. With a writer, the data is appended to it, nothing is
		/// opened, and the writer stays open for the caller.
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			if (exportWriterCollector == null)
			{
				string resFile = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
					ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());

				// The writer uses ASCIIEncoding, so characters outside ASCII in titles or names
				// are written as '?'.
				System.Text.Encoding ascii = new System.Text.ASCIIEncoding();

				// Every space is stripped from the file name; any spaces in userRootDir are
				// kept, so the file is written to the existing folder.
				resFile = Path.Combine(Path.GetDirectoryName(resFile), Path.GetFileName(resFile).Replace(" ", ""));

				// The writer is disposed before the path is passed on, so its buffered text is on
				// disk by then.
				using (StreamWriter frmOut = new StreamWriter(resFile, true, ascii))
				{
					AddDataToExcel(frmOut);

				}

				CallExcelWithExportData(resFile);
			}
			else
			{
				AddDataToExcel(exportWriterCollector);
			}
		}

		/// <summary>
		/// Writes three blocks: absolute, benchmark and relative. Each block sets holderTopState
		/// and calls InitTitles so the two header lines written match that block, then writes its
		/// series. Each estimate series is labelled with its actual series' title plus " Estimate".
		/// InitTitles rewrites the live chart header, so the closing restore and InitTitles call
		/// are needed to put the on-screen header back.
		/// </summary>
		private void AddDataToExcel(StreamWriter exportWriter)
		{
			//record ticker and peer line
			RelativeTopState tempState = holderTopState;
			holderTopState = RelativeTopState.hrvAbsolute;
			InitTitles();
			exportWriter.WriteLine();
			exportWriter.WriteLine(topChart.Header.Lines[0]);
			exportWriter.WriteLine(topChart.Header.Lines[1]);
			ExportSeriesDataToExcel(exportWriter, line7, line7.Title, false, 1);
			ExportSeriesDataToExcel(exportWriter, line1, line1.Title, true, 1);
			ExportSeriesDataToExcel(exportWriter, line4, line1.Title + " Estimate", true, 1);
			ExportSeriesDataToExcel(exportWriter, line5, line5.Title, false, 1);
			ExportSeriesDataToExcel(exportWriter, line6, line5.Title + " Estimate", true, 1);

			holderTopState = RelativeTopState.hrvBenchmark;
			InitTitles();
			exportWriter.WriteLine();
			exportWriter.WriteLine(topChart.Header.Lines[0]);
			exportWriter.WriteLine(topChart.Header.Lines[1]);
			ExportSeriesDataToExcel(exportWriter, line8, line8.Title, false, 1);
			ExportSeriesDataToExcel(exportWriter, line2, line2.Title, false, 1);
			ExportSeriesDataToExcel(exportWriter, line10, line2.Title + " Estimate", true, 1);

			holderTopState = RelativeTopState.hrvRelative;
			InitTitles();
			exportWriter.WriteLine();
			exportWriter.WriteLine(topChart.Header.Lines[0]);
			exportWriter.WriteLine(topChart.Header.Lines[1]);
			ExportSeriesDataToExcel(exportWriter, line9, line9.Title, false, 1);
			ExportSeriesDataToExcel(exportWriter, line3, line3.Title, false, 1);
			ExportSeriesDataToExcel(exportWriter, line11, line3.Title + " Estimate", true, 1);

			//restore initial state
			holderTopState = tempState;
			InitTitles();
		}

		/// <summary>
		/// The order matters: the date range comes first, the cached data is cleared within it, the
		/// zoom and relative values are computed from that data, and only then are views and axis
		/// labels set.
		/// </summary>
		private void FillDataByKeys()
		{
			InitBaseDate();
			InitDataByBaseDate();
			InitDataByZoom();
			CalculateRelativeValues();
			CorrectViews();
			CorrectAxesLebels();
		}
		private void CorrectViews()
		{
			correctTop();
		}

		/// <summary>
		/// The first row's value becomes maxDate and the last row's becomes minDate, so the rows
		/// are expected newest first. Each bound changes only if its string passes ValidateDate.
		/// With no rows, both bounds keep their earlier values.
		/// </summary>
		private void InitBaseDate()
		{
			DataRow[] tickerRows = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
			if (tickerRows.Length > 0)
			{
				if (CommonFunctions.ValidateDate((string)(tickerRows[0]["value"])))
				{
					maxDate = Convert.ToDateTime(tickerRows[0]["value"]);
				}
				if (CommonFunctions.ValidateDate((string)(tickerRows[tickerRows.Length - 1]["value"])))
				{
					minDate = Convert.ToDateTime(tickerRows[tickerRows.Length - 1]["value"]);
				}
			}
		}

		/// <summary>
		/// Clears six slices, the key part, PriceClose and PriceAndDividend for both the ticker and
		/// comparison cells, bounded by baseDate and endDate. A failure is shown in a message box
		/// and not rethrown, so FillDataByKeys goes on with the remaining steps.
		/// </summary>
		private void InitDataByBaseDate()
		{
			try
			{
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "PriceClose", "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "PriceClose", "cmpFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "PriceAndDividend", "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "PriceAndDividend", "cmpFakeCell");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void SetLegendsWidth()
		{
			topChart.Legend.ColumnWidthAuto = true;
		}


		/// <summary>
		/// After the lines are filled, the state falls back to absolute when there is no comparison
		/// (compareCode "NONE") or neither relative series (line9, line3) has any points.
		/// </summary>
		private void correctTop()
		{
			FillRelativeLines();

			correctTopView("tkrFakeCell");
			correctTopView("cmpFakeCell");

			SetLegendsWidth();

			if (context.compareCode == "NONE" || (line9.XValues.Count == 0 && line3.XValues.Count == 0))
			{
				holderTopState = RelativeTopState.hrvAbsolute;
			}

			CorrectButtonsCaptionsOnToolBar();

			DisplayCorrectPresentation();

			CorrectAxesLebels();

			// On the first pass HideDisplayLabelOnAxes skips its work because viaInit is set, so
			// the flag is cleared and captions, presentation and axis labels are applied again.
			if (viaInit)
			{
				viaInit = false;
				CorrectButtonsCaptionsOnToolBar();
				DisplayCorrectPresentation();
				CorrectAxesLebels();
			}

			InitTitles();
		}

		private void InitTitles()
		{
			string tickerName = CommonFunctions.GetTickerName(context.ticker);
			if (!tickerName.Contains(context.ticker))
			{
				tickerName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);
			}
			string compareName = CommonFunctions.GetTickerName(context.compareTicker);
			if (!compareName.Contains(context.compareTicker))
			{
				compareName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.compareTicker), context.compareTicker);
			}

			if (Settings.Default.ShowEPSActualAndEstimateLine)
			{
				topChart.Header.Lines[0] = action.title;
			}
			else
			{
				topChart.Header.Lines[0] = "Price & Earnings";
			}

			if (frequencyMain == KeyStatsCommonRequest.Frequency.quarterly)
			{
				if (topChart.Header.Lines[0].ToUpper().IndexOf(" TTM") != -1)
				{
					topChart.Header.Lines[0] = topChart.Header.Lines[0].Replace("TTM", "Quarterly");
				}
				else
				{
					topChart.Header.Lines[0] = topChart.Header.Lines[0] + " ( Quarterly )";
				}
			}
			else if (frequencyMain == KeyStatsCommonRequest.Frequency.annual)
			{
				if (topChart.Header.Lines[0].ToUpper().IndexOf(" TTM") != -1)
				{
					topChart.Header.Lines[0] = topChart.Header.Lines[0].Replace("TTM", "Annual");
				}
				else
				{
					topChart.Header.Lines[0] += " ( Annual )";
				}
			}

			switch (holderTopState)
			{
				case RelativeTopState.hrvAbsolute:
					if (Settings.Default.ShowEPSActualAndEstimateLine != true && Settings.Default.ShowPriceToPerShareScale != true)
					{
						topChart.Header.Lines[0] = "Price";
					}

					//name of stock only
					string fullCompositeNameA = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
					// An empty composite name falls back to the ticker name built at the start.
					string fullCompositeNameALoc = fullCompositeNameA.Length == 0 ? tickerName : fullCompositeNameA;
					topChart.Header.Lines[1] = string.Format("{0}", fullCompositeNameALoc);
					break;
				case RelativeTopState.hrvBenchmark:
					switch (context.compareCode)
					{
						case "XIND":	//InnerIndustry CompareCode
							topChart.Header.Lines[1] = CommonFunctions.GetXIndustryName(this);
							break;
						case "MIND":	//MacroIndustry CompareCode
							topChart.Header.Lines[1] = CommonFunctions.GetMIndustryName(this);
							break;
						case "SECT":	//Sector CompareCode
							topChart.Header.Lines[1] = CommonFunctions.GetXSectorName(this);
							break;
						case "GSECT":	//Sector CompareCode
							topChart.Header.Lines[1] = CommonFunctions.GetGSectorName(this);
							break;
						case "SP500":	//S&P500 CompareCode
							topChart.Header.Lines[1] = "S&P 500";
							break;
						case "SP500MW":	//S&P500 Market Weighted CompareCode
							topChart.Header.Lines[1] = "S&P 500";
							break;
						case "PeerGroup":
							topChart.Header.Lines[1] = "Peer Group";
							break;
						case "NONE":	//"Just Ticker Name" CompareCode
							topChart.Header.Lines[1] = tickerName;
							break;
						default:	//CompareCode "As Ticker Name" or None of ours
							string fullCompositeNameB = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
							string fullCompositeNameBLoc = fullCompositeNameB.Length == 0 ? compareName : fullCompositeNameB;
							topChart.Header.Lines[1] = string.Format("{0}", fullCompositeNameBLoc);
							break;

					}
					break;
				case RelativeTopState.hrvRelative:
					switch (context.compareCode)
					{
						case "XIND":	//InnerIndustry CompareCode
							topChart.Header.Lines[1] = tickerName + "   relative to  " + CommonFunctions.GetXIndustryName(this);
							break;
						case "MIND":	//MacroIndustry CompareCode
							topChart.Header.Lines[1] = tickerName + "   relative to  " + CommonFunctions.GetMIndustryName(this);
							break;
						case "SECT":	//Sector CompareCode
							topChart.Header.Lines[1] = tickerName + "   relative to  " + CommonFunctions.GetXSectorName(this);
							break;
						case "GSECT":	//Sector CompareCode
							topChart.Header.Lines[1] = tickerName + "   relative to  " + CommonFunctions.GetGSectorName(this);
							break;
						case "SP500":	//S&P500 CompareCode
							topChart.Header.Lines[1] = tickerName + "   relative to  S&P 500";
							break;
						case "SP500MW":	//S&P500 Market Weighted CompareCode
							topChart.Header.Lines[1] = tickerName + "   relative to  S&P 500";
							break;
						case "PeerGroup":
							topChart.Header.Lines[1] = tickerName + "   relative to  Peer Group";
							break;
						case "NONE":	//"Just Ticker Name" CompareCode
							topChart.Header.Lines[1] = tickerName;
							break;
						default:	//CompareCode "As Ticker Name" or None of ours
							// This reuses the variable declared in the absolute case, since switch
							// sections share one scope; it is assigned here because that earlier
							// assignment does not run on this path.
							fullCompositeNameA = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
							string fullCompositeNameB = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);

							fullCompositeNameALoc = fullCompositeNameA.Length == 0 ? tickerName : fullCompositeNameA;
							string fullCompositeNameBLoc = fullCompositeNameB.Length == 0 ? compareName : fullCompositeNameB;
							topChart.Header.Lines[1] = string.Format("{0}   relative to  {1}", fullCompositeNameALoc, fullCompositeNameBLoc);
							break;
					}
					break;
			}
			// Series titles are reset on every call. The price lines are always "Price" and the
			// metric lines take action.title, which the export relies on for its labels.
			line7.Title = "Price";
			line1.Title = action.title;

			line9.Title = "Price";
			line3.Title = action.title;

			line8.Title = "Price";
			line2.Title = action.title;

			// The EPS line's title follows the image index of the toolbar's "Q" tool: index 14
			// gives "EPS TTM*10", and any other index gives "EPS Q*10".
			if ((int)ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image == 14)
			{
				line5.Title = "EPS TTM*10";
			}
			else
			{
				line5.Title = "EPS Q*10";
			}


			// Legend column widths are set to automatic again after the titles change, so the
			// legend fits the new text.
			SetLegendsWidth();
		}
	}
}
