/*
 * Shows one fundamental metric's history for a ticker as a chart with a data table, optionally
 * against a compare code and ticker, and exports what is shown. InitState must run first: it
 * clears the six line series, reads the action's key, scale and title, builds the request manager
 * and picks the left-axis label format. DoDisplay then colours the series, sends the request, and
 * only if it succeeds fills data and statistics and rescales the chart. InitView and GetView map
 * four panel flags onto the split container's two panels, and the export writes header lines,
 * series and both tables to CSV.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using D = Steema.TeeChart.Styles.Candle;
using DorteRo.commonManagement;
using FarPoint.Win.Spread.CellType;

namespace DorteRo.PriceActions.FundamentalHistory
{
	public partial class FundamentalHistoryHolder : DorteRo.BaseControls.BaseHolderControl
	{
		/// <summary>
		/// Uses the requestManager built in InitState, so calling this before InitState has run
		/// fails on a null manager.
		/// </summary>
		public override void DoDisplay()
		{
			bottomAxisByFiscalTime = true;
			// The drawing context menu is built only on the first display and reused on later
			// ones.
			if (lansaroDrawings.contextMenuStrip == null)
			{
				lansaroDrawings.InitContextMenu(contextMenuStripChart);
			}
			// Recomputed on every display, so a history period changed in the context takes effect
			// here.
			SetIfApplicableEndDate();
			// Chart and spread layout stay suspended until the end of the method and are resumed
			// whether or not the request below succeeds.
			topChart.SuspendLayout();
			fpSpread1.SuspendLayout();
			CorrectButtonsCaptionsOnToolBar();
			this.BringToFront();
			Cursor = Cursors.WaitCursor;
			candle1.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
			candle1.Brush.Gradient.Visible = true;
			candle3.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
			candle3.Brush.Gradient.Visible = true;
			points1.Pointer.Gradient.Direction = LinearGradientMode.Horizontal;
			points1.Pointer.Brush.Gradient.Visible = true;
			points2.Pointer.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
			points2.Pointer.Brush.Gradient.Visible = true;
			// Series colours come from one of three sources. With no external palette, user
			// settings are applied and then replaced by the report palette when that applies; with
			// an external palette, candle1/candle2 take its metric colour and candle3/candle4 its
			// relative colour.
			if (paletteForExternalRequest == null)
			{
				// settings
				candle1.UpCloseColor = Properties.Settings.Default.valMetricColor;
				candle1.DownCloseColor = Properties.Settings.Default.valMetricColor;
				candle2.UpCloseColor = Properties.Settings.Default.valMetricColor;
				candle2.DownCloseColor = Properties.Settings.Default.valMetricColor;
				candle1.Brush.Color = Properties.Settings.Default.valMetricColor;

				candle3.UpCloseColor = Properties.Settings.Default.valMetricColor;
				candle3.DownCloseColor = Properties.Settings.Default.valMetricColor;
				candle4.UpCloseColor = Properties.Settings.Default.valMetricColor;
				candle4.DownCloseColor = Properties.Settings.Default.valMetricColor;
				candle3.Brush.Color = Properties.Settings.Default.valMetricColor;

				line1.Color = Properties.Settings.Default.fundMetricGrColor;
				line2.Color = Properties.Settings.Default.fundCompareGrColor;
				line3.Color = Properties.Settings.Default.fundMetricGrColor;
				line6.Color = Properties.Settings.Default.fundMetricGrColor;
				line4.Color = Properties.Settings.Default.fundMetricGrColor;
				line5.Color = Properties.Settings.Default.fundCompareGrColor;

				//--- all colors from Report settings
				if (whoI == whoIam.partOfReport
					&& Properties.Settings.Default.CurrentBasePalette != "lightDefault")
				{
					candle1.UpCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
					candle1.DownCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
					candle2.UpCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
					candle2.DownCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
					candle1.Brush.Color = CommonFunctions.commonReportPalete.valMetricColor;

					candle3.UpCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
					candle3.DownCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
					candle4.UpCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
					candle4.DownCloseColor = CommonFunctions.commonReportPalete.valMetricColor;
					candle3.Brush.Color = CommonFunctions.commonReportPalete.valMetricColor;

					line1.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;
					line2.Color = CommonFunctions.commonReportPalete.fundCompareGrColor;
					line3.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;
					line6.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;
					line4.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;
					line5.Color = CommonFunctions.commonReportPalete.fundCompareGrColor;
				}
			}
			else
			{
				// The external palette is applied to the chart as a whole before the per-series
				// colours are set.
				SetPaletteToChart(topChart, paletteForExternalRequest, true);
				candle1.UpCloseColor = paletteForExternalRequest.tvMetricColor;
				candle1.DownCloseColor = paletteForExternalRequest.tvMetricColor;
				candle2.UpCloseColor = paletteForExternalRequest.tvMetricColor;
				candle2.DownCloseColor = paletteForExternalRequest.tvMetricColor;
				candle1.Brush.Color = paletteForExternalRequest.tvMetricColor;

				candle3.UpCloseColor = paletteForExternalRequest.tvRelativeColor;
				candle3.DownCloseColor = paletteForExternalRequest.tvRelativeColor;
				candle4.UpCloseColor = paletteForExternalRequest.tvRelativeColor;
				candle4.DownCloseColor = paletteForExternalRequest.tvRelativeColor;
				candle3.Brush.Color = paletteForExternalRequest.tvRelativeColor;

				line1.Brush.Color = paletteForExternalRequest.fundMetricGrColor;
				line2.Brush.Color = paletteForExternalRequest.fundCompareGrColor;
				line3.Brush.Color = paletteForExternalRequest.fundMetricGrColor;
				line6.Brush.Color = paletteForExternalRequest.fundMetricGrColor;
				line4.Brush.Color = paletteForExternalRequest.fundMetricGrColor;
				line5.Brush.Color = paletteForExternalRequest.fundCompareGrColor;
			}
			// The gradient colours below do not depend on the palette choice: candles run green to
			// white to green, point series end in dark red with a white middle.
			candle1.Brush.Gradient.StartColor = Color.Green;

			candle3.Brush.Gradient.StartColor = Color.Green;

			points1.Pointer.Brush.Gradient.StartColor = Color.FromArgb(255, 128, 0);
			points1.Pointer.Brush.Gradient.StartColor = Color.DarkRed;

			points2.Pointer.Brush.Gradient.StartColor = Color.DarkRed;
			candle1.Brush.Gradient.MiddleColor = Color.White;

			candle3.Brush.Gradient.MiddleColor = Color.White;

			points1.Pointer.Brush.Gradient.MiddleColor = Color.White;
			points2.Pointer.Brush.Gradient.MiddleColor = Color.White;
			candle1.Brush.Gradient.EndColor = Color.Green;
			candle3.Brush.Gradient.EndColor = Color.Green;
			points1.Pointer.Brush.Gradient.EndColor = Color.DarkRed;
			points2.Pointer.Brush.Gradient.EndColor = Color.DarkRed;

			// The compare tool "2" is shown for a compare code other than "NONE" with a non-empty
			// compare ticker, or for "PeerGroup" even with an empty ticker. Example: code "SPX"
			// with ticker "" hides it; "PeerGroup" with ticker "" shows it.
			ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.Visible = (context.compareCode != "NONE" && context.compareTicker.Length != 0) || context.compareCode == "PeerGroup";
			// Read once here so that the relative-mode check at the end of the method uses the
			// visibility set before the data request.
			bool thereIsNoCompare = !(ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.Visible);
			// When this returns false, colours, layout and visibility are still applied, but the
			// series are not refilled and the axes are not rescaled.
			if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker, action.initStateKey, frequency, frequency, frequency))
			{
				// In natural-log scale the chart is switched to linear while data and statistics
				// are filled, then switched back, so the fill always runs against a linear axis.
				bool inLog = (this.GetScale() == TypeOfScale.isLogarithmicE);
				if (inLog)
				    SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
				FillDataByKeys();
				FillStatistics();
				if (inLog)
				    SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);

				// Min and max are settled before the scaling and event setup, and recession
				// shading and time increments are applied to the chart after them.
				AjasMinMax();
				CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);

				TChart ch = topChart;
				CommonFunctions.SetRecessionShading(ch);
				CommonFunctions.AdjustedTimeIncrement(ch);
				// Leaves a larger offset at the end of the bottom axis (50 instead of 20) when
				// line captions are shown.
				ch.Axes.Bottom.MaximumOffset = AdditionalServices.Default.ShowLineCaptions ? 50 : 20;
			}
			Cursor = Cursors.Default;
			topChart.ResumeLayout(true);
			fpSpread1.ResumeLayout(true);
			topChart.Select();
			fpSpread1.Visible = true;
			// The resize handler is called directly with null sender and arguments to lay out the
			// bottom panel once the spread is visible.
			bottomPanel_Resize(null, null);
			//--- after display -----

			if (thereIsNoCompare)
			{
				// With no comparison shown, a top state that is relative (line or bar) is applied
				// again through DoRelative after the display.
				if (holderTopState == HolderTopState.hsLineRelative
					|| holderTopState == HolderTopState.hsBarRelative)
				{
					DoRelative();
				}
			}
		}

		/// <summary>
		/// The end date defaults to today with no custom flag. If the second ';'-separated field of
		/// HistoryPeriod parses as a history date, that date becomes the end date and customEndDate
		/// is set. A period with no ';' keeps today.
		/// </summary>
		private void SetIfApplicableEndDate()
		{
			endDate = DateTime.Today;
			customEndDate = false;
			string[] fields = context.HistoryPeriod.Split(';');
			if (fields.Length > 1 && commonManagement.CommonFunctions.TryParseHistoryDate(fields[1], out DateTime savedTo))
			{
				endDate = savedTo;
				customEndDate = true;
			}
		}		


		/// <summary>
		/// Clears all six line series and hides the spread until DoDisplay shows it again. A null
		/// ad gives an empty key and leaves the scale and header title unchanged.
		/// </summary>
		public override void InitState(ActionDescription ad)
		{
			line1.Clear();
			line2.Clear();
			line3.Clear();
			line4.Clear();
			line5.Clear();
			line6.Clear();
			fpSpread1.Visible = false;
			string initStateKey = String.Empty;
			if (ad != null)
			{
				initStateKey = ad.initStateKey;
				// Only "LOG" changes the scale here; any other value leaves the current scale and
				// menu text as they are.
				if (ad.mainChartScale == "LOG")
				{
					this.SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
					scaleToolStripMenuItem.Text = "Linear Scale";
				}
			}

			// SetAxesFormat must run before the title choice below, because that choice reads
			// leftAxesIsPercent.
			keyFirstPart = initStateKey;
			InitRequests(initStateKey);
			SetAxesFormat(initStateKey);
			if (ad == null) { }
			else if (leftAxesIsPercent)
			{
				// This uses ad, which is non-null here; both branches
				// give the same title.
				if (ad.title.IndexOf('%') == -1) topChart.Header.Lines[0] = ad.title;
				else topChart.Header.Lines[0] = ad.title;
			}
			else if (ad.title == "Free Cash Flow to Equity - Annual") topChart.Header.Lines[0] = "FCF to Equity - Annual";
			else topChart.Header.Lines[0] = ad.title;
			CorrectTitlesByState();
			CorrectButtonsCaptionsOnToolBar();
			// The details menu item is shown exactly when it is enabled at this point.
			detailsToolStripMenuItem.Visible = detailsToolStripMenuItem.Enabled;
		}

		/// <summary>
		/// Matches the key by exact, case-sensitive string comparison. A key not listed leaves both
		/// the label format and leftAxesIsPercent unchanged.
		/// </summary>
		private void SetAxesFormat(string initStateKey)
		{
			switch (initStateKey)
			{
				case "EarningRetentionTTM":
				case "CashFlowReturnOnInvestment":
				case "EquityRiskPremium":
				case "PreTax":
				case "PreTaxF12M":
				case "Operating":
				case "RandDSales":
				case "AssetstoEquity":
				case "FreeCashFlowToEquityAnnual":
				case "PretaxReturnonAssetsTTM":
				case "ReturnonAssetsTTM":
				case "ReturnonCapitalTTM":
				case "ReturnonInvestedCapitalTTM":
				case "ReturnonEquityTTM":
				case "ReturnonTangibleEquity":
                    // One decimal place. Only this group and the next clear leftAxesIsPercent;
                    // later groups keep its previous value.
                    topChart.Axes.Left.Labels.ValueFormat = "#0.0";
					leftAxesIsPercent = false;
					break;

				case "EBITTTMMargin":
				case "EBITDAMarginTTM":
				case "EBITDAMarginF12M":
				case "GrossMarginsTTM":
				case "CashFlowMargin":
				case "FreeCashFlowMargin":
				case "NetProfitMarginTTM":
				case "PayoutRatio":
                    // Two fixed decimals, e.g. 0.5 shows as "0.50".
                    topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					leftAxesIsPercent = false;
					break;

				case "TotalDebtToCapital ":
				case "NetDebtToCapital ":
				case "LTDebtToCapital ":
				case "LTDebtToEquity":
				case "TotalDebtToTotalEquity":
				case "TotalDebtTotalAssets":
				case "ReinvestmentRateTTM":
				case "CurrentRatio":
				case "QuickRatio":
				case "AvgDaysinReceivablesTTM":
				case "InventoryTurnoverTTM":
				case "AssetTurnover":
				case "TotalDebtToEBITDA":
				case "NetDebtToEBITDA":
				case "NetDebtToEBITDAF12M":
                    // Thousands separators with two forced decimals, e.g. 1234.5 shows as
                    // "1,234.50".
                    topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0";
					break;

				case "CapexToDepreciation":
				case "CapexRevenue":
                case "CapexOperatingCashFlow":
                case "AssetReplacementRatio":
				case "TTMRDExpTTMSales":
				case "EBITDAInterest":
                    topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					break;

				case "CapexFCF":
                    topChart.Axes.Left.Labels.ValueFormat = "#0.0";
					break;

				case "CapexTotalAssets":
                    // Three decimals, e.g. 0.1234 shows as "0.123".
                    topChart.Axes.Left.Labels.ValueFormat = "#0.000";
					break;
				
			}
		}


		/// <summary>
		/// Each call replaces the request manager with a fresh one tied to the main form. A raw
		/// request from FormatLocalRawTSRequest is loaded only when it is non-null and non-empty.
		/// </summary>
		private void InitRequests(string initStateKey)
		{
			requestManager = null;
			requestManager = new KeyStatsCommonRequest();
			requestManager.mainForm = this.mainForm;

			string rawRequest = null;
			rawRequest = FormatLocalRawTSRequest(initStateKey);
			if (rawRequest != null && rawRequest.Length > 0)
			{
				requestManager.CollectRawTSRequestFromXML(rawRequest);
			}
		}


		/// <summary>
		/// Only the left flags matter, and both panels start expanded. If neither left flag is set,
		/// both stay expanded; topLeft alone collapses the bottom panel, and bottomLeft alone
		/// collapses the top one.
		/// </summary>
		public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			splitContainer1.Panel1Collapsed = false;
			splitContainer1.Panel2Collapsed = false;

			if (topLeft || bottomLeft)
			{
				if (!topLeft)
				{
					splitContainer1.Panel1Collapsed = true;
				}

				if (!bottomLeft)
				{
					splitContainer1.Panel2Collapsed = true;
				}
			}
		}

		/// <summary>
		/// Right-side flags are always reported false; the left ones mirror whether each split
		/// panel is expanded.
		/// </summary>
		public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			topRight = false;
			bottomRight = false;
			topLeft = !splitContainer1.Panel1Collapsed;
			bottomLeft = !splitContainer1.Panel2Collapsed;
		}

		/// <summary>
		/// With no collector, the data goes to its own temp CSV under the user root's Temp folder.
		/// The file is named from the action key, ticker, compare code and ticker, and the current
		/// tick count, and is then opened through CallExcelWithExportData. With a collector, the
		/// data is appended to it and nothing is opened.
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			if (exportWriterCollector == null)
			{
				string tempFile = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir,
					action.initStateKey, context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());
				// Characters outside ASCII are written as '?'.
				System.Text.Encoding ascii = new System.Text.ASCIIEncoding();
				System.Text.StringBuilder textBuffer = new System.Text.StringBuilder();
				// Spaces are removed from the file name (the user root directory is kept), so
				// the file is created and opened under the same space-free name.
				tempFile = Path.Combine(Path.GetDirectoryName(tempFile), Path.GetFileName(tempFile).Replace(" ", ""));
				// Opened in append mode and closed by the using block before
				// CallExcelWithExportData runs, so all data is written to disk first.
				using (StreamWriter exportWriter = new StreamWriter(tempFile, true, ascii))
				{
					//--- write header lines ---
					AddDataToExcel(exportWriter);
				}
				CallExcelWithExportData(tempFile);
			}
			else
			{
				//--- write header line ---
				AddDataToExcel(exportWriterCollector);
			}


		}

		/// <summary>
		/// Writes a blank line and the first two header lines, so the header needs at least two
		/// lines. Each line series follows with its estimate series, titled with the base title
		/// plus " Estimate", in the pairs 1/4, 2/5 and 3/6. Last come the main spread under the
		/// right label's text and the statistics spread with an empty title.
		/// </summary>
		private void AddDataToExcel(StreamWriter exportWriter)
		{
			exportWriter.WriteLine();
			exportWriter.WriteLine(topChart.Header.Lines[0]);
			exportWriter.WriteLine(topChart.Header.Lines[1]);


			ExportSeriesDataToExcel(exportWriter, line1, null, false);
			ExportSeriesDataToExcel(exportWriter, line4, line1.Title + " Estimate", true);
			ExportSeriesDataToExcel(exportWriter, line2, null, false);
			ExportSeriesDataToExcel(exportWriter, line5, line2.Title + " Estimate", true);
			ExportSeriesDataToExcel(exportWriter, line3, null, false);
			ExportSeriesDataToExcel(exportWriter, line6, line3.Title + " Estimate", true);
			ExportTableDataToExcel(exportWriter, rightLabel.Text, fpSpread1);
			ExportTableDataToExcel(exportWriter, "", seriesStatistics.fpSpreadStatistics, true);
		}


	}
}
