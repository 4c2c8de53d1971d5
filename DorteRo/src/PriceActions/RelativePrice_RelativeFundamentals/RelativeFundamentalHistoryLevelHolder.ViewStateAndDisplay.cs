/*
 * Saves, restores and draws the view of a chart holder that sets a ticker's fundamentals against a
 * comparison series. View state travels as an OutRequest XML string.
 * CreateDescriptionOfCurrentViewState writes the history, scale, view, frequency and chart flags.
 * RestoreCurrentViewStateFromDescription reads them back into the context, the frequency fields,
 * baseDate and endDate. Display and RefreshByContext both lead to DoDisplay, which sets the end
 * date and colours, asks requestManager for data, and fills the chart and statistics; InitState or
 * RefreshByContext must build requestManager through InitRequests first. The top view is kept in
 * holderTopState and stored in the saved layout as two forecast-ratio flags.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
using DorteRo.BaseControls;


namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
	public partial class RelativeFundamentalHistoryLevelHolder : BaseHolderControl
	{
		/// <summary>
		/// Report holders take the report palette's background and all other holders take the
		/// common one. The colour goes to each toolbar tool, to the toolbar itself, to the top
		/// panel, the chart and the statistics pane.
		/// </summary>
		public override void SetThemesAndColorPalette()
		{
			var BackgoundColor = CommonFunctions.commonPalete.backColor;
			if (whoI == whoIam.partOfReport)
			{
				BackgoundColor = CommonFunctions.commonReportPalete.backColor;
			}

			for (int ii = 0; ii < ToolbarsManager.Tools.Count; ii++)
			{
				ToolbarsManager.Tools[ii].SharedProps.AppearancesSmall.Appearance.BackColor = BackgoundColor;
				ToolbarsManager.Tools[ii].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = BackgoundColor;
				// A tool may have no instance properties, so only its shared appearance is
				// coloured then.
				if (ToolbarsManager.Tools[ii].InstanceProps != null)
				{
					ToolbarsManager.Tools[ii].InstanceProps.AppearancesSmall.Appearance.BackColor = BackgoundColor;
					ToolbarsManager.Tools[ii].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = BackgoundColor;
				}
			}
			ToolbarsManager.Appearance.BackColor = BackgoundColor;
			topPanel.BackColor = BackgoundColor;
			SetPaletteToChart(topChart, whoI != whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);
			seriesStatistics.SetThemesAndColorPalette(whoI);
		}

		/// <summary>
		/// Builds the XML that RestoreCurrentViewStateFromDescription reads, for example
		/// &lt;OutRequest&gt;&lt;history&gt;year5&lt;/history&gt;&lt;scale&gt;LINEAR&lt;/scale&gt;&lt;viewId&gt;RELATIVE&lt;/viewId&gt;&lt;frequency&gt;ANNUAL&lt;/frequency&gt;…&lt;/OutRequest&gt;.
		/// </summary>
		public override string CreateDescriptionOfCurrentViewState()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("<OutRequest>");
			result.AppendFormat("<history>{0}</history>", context.HistoryPeriod);
			// Only the natural-log scale is written as LOG; any other scale is saved as LINEAR.
			string sourceScale = "LINEAR";
			if (GetScale() == TypeOfScale.isLogarithmicE)
			{
				sourceScale = "LOG";
			}
			result.AppendFormat("<scale>{0}</scale>", sourceScale);
			// RELATIVE is also the value for any state the switch does not list.
			string sourceViewButtonsState = "RELATIVE";
			switch (holderTopState)
			{
				case RelativeTopState.hrvBenchmark:
					sourceViewButtonsState = "BENCHMARK";
					break;
				case RelativeTopState.hrvRelative:
					sourceViewButtonsState = "RELATIVE";
					break;
				case RelativeTopState.hrvAbsolute:
					sourceViewButtonsState = "ABSOLUTE";
					break;
			}

			result.AppendFormat("<viewId>{0}</viewId>", sourceViewButtonsState);
			// The same variable is reused for the frequency text, and MONTHLY covers any frequency
			// the switch does not list.
			sourceViewButtonsState = "MONTHLY";
			switch (frequencyMain)
			{
				case KeyStatsCommonRequest.Frequency.annual:
					sourceViewButtonsState = "ANNUAL";
					break;
				case KeyStatsCommonRequest.Frequency.quarterly:
					sourceViewButtonsState = "QUARTERLY";
					break;
				case KeyStatsCommonRequest.Frequency.monthly:
					sourceViewButtonsState = "MONTHLY";
					break;
				case KeyStatsCommonRequest.Frequency.weekly:
					sourceViewButtonsState = "WEEKLY";
					break;
				case KeyStatsCommonRequest.Frequency.daily:
					sourceViewButtonsState = "DAILY";
					break;
			}
			
			result.AppendFormat("<frequency>{0}</frequency>", sourceViewButtonsState);
			// Booleans are written as "True" or "False"; the restore lower-cases them before
			// comparing, so the round trip still works.
			result.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());
			result.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());
			result.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());
			result.AppendFormat("<ShowEstimates>{0}</ShowEstimates>", ShowEstimates);
			result.Append("</OutRequest>");
			return result.ToString();
		}

		/// <summary>
		/// Each element is read on its own, and a missing or blank element leaves that part of the
		/// view as it is, except for history and viewId, which fall back to ten years and the
		/// relative view.
		/// </summary>
		public override void RestoreCurrentViewStateFromDescription(XmlNode description)
		{
			if (description == null) return;
			string historyInterval = string.Empty;
			string scale = string.Empty;
			string viewId = string.Empty;
			string frequency = string.Empty;
			XmlNode node = null;
			// This local shadows the field of the same name, and the field is only written from it
			// once the period has been chosen.
			DateTime baseDate = ConstantsHolder.standardMinimumDate;
			DateTime now = DateTime.Now;
			
			node = description.SelectSingleNode("OutRequest/history");
            if (node != null && node.InnerText.Trim() != string.Empty)
			{
				historyInterval = node.InnerText.Trim();
				// The frequency comes from the upper-cased interval text before the switch, so
				// each named period has a frequency before its base date is set.
				frequencyMain = CommonFunctions.GetFrequencyByInterval(historyInterval.ToUpper());
				switch (historyInterval.ToUpper())
				{
					case "YEAR1":
						context.HistoryPeriod = historyInterval.ToLower();
						// Named periods count whole years back from the current time, so YEAR5
						// read now gives a base date five years ago and the history period
						// "year5".
						baseDate = now.AddYears(-1);
						break;
					case "YEAR2":
						context.HistoryPeriod = historyInterval.ToLower();
						baseDate = now.AddYears(-2);
						break;
					case "YEAR3":
						context.HistoryPeriod = historyInterval.ToLower();
						baseDate = now.AddYears(-3);
						break;
					case "YEAR5":
						context.HistoryPeriod = historyInterval.ToLower();
						baseDate = now.AddYears(-5);
						break;
					case "YEAR10":
						context.HistoryPeriod = historyInterval.ToLower();
						baseDate = now.AddYears(-10);
						break;
					case "YEAR15":
						context.HistoryPeriod = historyInterval.ToLower();
						baseDate = now.AddYears(-15);
						break;
					case "YEAR20":
						context.HistoryPeriod = historyInterval.ToLower();
						baseDate = now.AddYears(-20);
						break;
					case "YEAR25":
						context.HistoryPeriod = historyInterval.ToLower();
						baseDate = now.AddYears(-25);
						break;
					case "YEAR30":
						context.HistoryPeriod = historyInterval.ToLower();
						baseDate = now.AddYears(-30);
						break;
					case "MAX":
						context.HistoryPeriod = historyInterval.ToLower();
						// MAX uses the custom minimum date constant and not a year count.
						baseDate = ConstantsHolder.standardCustomMinimumDate;
						break;
					default:
                        // Any other text is read as a custom range "from;to". The first part must
                        // parse as a date, and the second part, when present, sets the end date.
                        string[] parts = historyInterval.Split(';');
                        if (CommonFunctions.TryParseHistoryDate(parts[0], out DateTime savedFrom))
						{
							context.HistoryPeriod = historyInterval.ToLower();
							frequencyMain = CommonFunctions.GetFrequencyByInterval(historyInterval);
                            baseDate = savedFrom;
                            if (parts.Length > 1)
                            {
                                if (CommonFunctions.TryParseHistoryDate(parts[1], out DateTime savedTo))
                                {
                                    // A parsed end date marks the range as custom-ended; an
                                    // unparsable one reverts to today. With no second part,
                                    // endDate and customEndDate are not changed here.
                                    endDate = savedTo;
                                    customEndDate = true;
                                }
                                else
                                {
                                    endDate = DateTime.Today;
                                    customEndDate = false;
                                }
                            }
						}
						else
						{
							// Text that is neither a named period nor a parsable date falls back
							// to ten years.
							context.HistoryPeriod = "year10";
							baseDate = now.AddYears(-10);
							frequencyMain = CommonFunctions.GetFrequencyByInterval("YEAR10");
						}
						frequencyCompare = frequencyMain;
						break;
				}
				frequencyCompare = frequencyMain;
				this.baseDate = baseDate;
			}
			else
			{
				// A missing or blank history element gives the same ten-year default as unparsable
				// history text.
				context.HistoryPeriod = "year10";
				baseDate = now.AddYears(-10);
				frequencyMain = CommonFunctions.GetFrequencyByInterval("YEAR10");
				this.baseDate = baseDate;
				frequencyCompare = frequencyMain;
			}

			node = description.SelectSingleNode("OutRequest/scale");
			// SetScale is called only when the saved scale differs from the current one, so
			// restoring LOG on a chart that is already logarithmic does nothing. Other scale texts
			// are ignored.
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				scale = node.InnerText.Trim();
				switch (scale.ToUpper())
				{
					case "LOG":
						if (GetScale() == TypeOfScale.isLinear)
						{
							SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
						}
						break;
					case "LINEAR":
						if (GetScale() != TypeOfScale.isLinear)
						{
							SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
						}
						break;
				}
			}

			node = description.SelectSingleNode("OutRequest/viewId");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                viewId = node.InnerText.Trim();
                // viaInit is cleared only when a view id is actually present in the description.
                viaInit = false;
            }

			// An empty or unknown view id falls through to the relative view, the same as
			// RELATIVE.
			switch (viewId.ToUpper()) {
				case "BENCHMARK":
					SetPresentationByState(RelativeTopState.hrvBenchmark);
					break;
				case "ABSOLUTE":
					SetPresentationByState(RelativeTopState.hrvAbsolute);
					break;
				case "RELATIVE":
					SetPresentationByState(RelativeTopState.hrvRelative);
					break;
				default:
					SetPresentationByState(RelativeTopState.hrvRelative);
					break;
			}

			// A palette name, when present, builds a new palette kept for external requests.
			// CreateDescriptionOfCurrentViewState does not write this element.
			node = description.SelectSingleNode("OutRequest/paletteName");
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				string paletteName = node.InnerText.Trim();
				paletteForExternalRequest = new Palette();
				paletteForExternalRequest.InitPalette(paletteName, true);
			}

			node = description.SelectSingleNode("OutRequest/headerVisible");
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				// Only the text "false" hides the header; any other value leaves its visibility
				// unchanged rather than forcing it on. The legend below is handled the same way.
				if (node.InnerText.Trim().ToLower() == "false")
				{
					topChart.Header.Visible = false;
				}
			}
			node = description.SelectSingleNode("OutRequest/legendVisible");
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				if (node.InnerText.Trim().ToLower() == "false")
				{
					topChart.Legend.Visible = false;
				}
			}
			node = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				int angle = 0;
				// Text that does not parse as an integer sets the label angle to 0.
				Int32.TryParse(node.InnerText.Trim(), out angle);
				topChart.Axes.Bottom.Labels.Angle = angle;
			}
			node = description.SelectSingleNode("OutRequest/ShowEstimates");
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				// Any non-blank value other than "false", in any letter case, turns estimates on.
				if (node.InnerText.Trim().ToLower() == "false")
				{
					ShowEstimates = false;
				}
				else
				{
					ShowEstimates = true;
				}
			}
		}

		/// <summary>
		/// Maps frequency text onto frequencyMain. Unknown text leaves frequencyMain unchanged, and
		/// the comparison frequency is made equal to it in every case.
		/// </summary>
		private void SetExternalFrequency(string freq)
		{
			switch (freq.ToUpper())
			{
				case "ANNUAL":
					frequencyMain = KeyStatsCommonRequest.Frequency.annual;
					break;
				case "QUARTERLY":
					frequencyMain = KeyStatsCommonRequest.Frequency.quarterly;
					break;
				case "MONTHLY":
					frequencyMain = KeyStatsCommonRequest.Frequency.monthly;
					break;
				case "WEEKLY":
					frequencyMain = KeyStatsCommonRequest.Frequency.weekly;
					break;
				case "DAILY":
					frequencyMain = KeyStatsCommonRequest.Frequency.daily;
					break;
			}
			frequencyCompare = frequencyMain;
		}

		public override int GetMinimumDimention()
		{
			// The minimum size is the first toolbar's width plus a 10-pixel margin.
			return ToolbarsManager.Toolbars[0].Width + 10;
        }
        
        /// <summary>
        /// The top view is saved as two flags: relative sets the absolute-forecast flag, benchmark
        /// sets the index-forecast flag, and absolute leaves both false. RestorePresentation
        /// decodes the flags in this form. The other flags and numbers passed here are fixed for
        /// this holder.
        /// </summary>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
		{
			bool showAbsForecastRatio = holderTopState == RelativeTopState.hrvRelative;
			bool showIndexForecastRatio = holderTopState == RelativeTopState.hrvBenchmark;
			bool showNaturalUnits = false;
			bool showPriceMericLines = true;
			bool showPriceAndPriceMericLines = true;
			bool showBullPercent = false;
			bool showBearPercent = false;
			bool showRecommendation = false;
			bool showTrendLine = false;
			// The current drawings are serialised so they are saved with the layout.
			string drawingsDescription = lansaroDrawings.GetDescription();
			string compareTicker = context != null ? context.ticker : null ;
			UpdateCurrentPresentationLayout(parentGUID, showAbsForecastRatio, showIndexForecastRatio, showNaturalUnits, showPriceMericLines, showPriceAndPriceMericLines, showBullPercent, showBearPercent, showRecommendation, showTrendLine, compareTicker, 0d, 0d, 1, false, ShowEstimates, false, false, false, drawingsDescription, false);
			if (holderIsMainContainer) // извещить GUI
			{
				SaveCurrentPresentationLayout();
			}

		}


		public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
		{
			if (holderIsMainContainer) // получить данные GUI
			{
				LoadSavedPresentationLayout();
			}
			bool showAbsForecastRatio = false;
			bool showIndexForecastRatio = false;
			bool showNaturalUnits = false;
			bool showPriceMericLines = true;
			bool showPriceAndPriceMericLines = false;
			bool showBullPercent = true;
			bool showBearPercent = false;
			bool showRecommendation = false;
			bool showTrendLine = false;
			bool showSoldDepResult = false;
			// The chart limits are seeded from the action before being passed by reference, so
			// they keep those values if the restore leaves them untouched.
			panel1_mainChartMin = action.mainChartMin;
			panel1_mainChartMax = action.mainChartMax;
			string compareTicker = context != null ? context.ticker : null;
			string drawingsDescription = string.Empty;
			bool toShowCorpAction = false;
			bool toShowCorpActionPrice = false;
			bool toShowTrendLineOverTrendFLine = false;
			// Every flag starts at a default and is overwritten by reference from the saved
			// layout.
			RestoreCurrentPresentationLayout(parentGUID, ref showAbsForecastRatio, ref showIndexForecastRatio, ref showNaturalUnits, ref showPriceMericLines, ref showPriceAndPriceMericLines, ref showBullPercent, ref showBearPercent, ref showRecommendation, ref showTrendLine, compareTicker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, false, ref showSoldDepResult, ref ShowEstimates, ref toShowCorpAction, ref toShowCorpActionPrice, ref toShowTrendLineOverTrendFLine, ref drawingsDescription);
			
			// The saved flags are mapped back as UpdatePresentation writes them: the index flag
			// gives benchmark, then the absolute-forecast flag gives relative, and neither gives
			// absolute. When only drawings are restored the view state is left alone.
			if (!onlyDrawings)
			{
				if (showIndexForecastRatio)
				{
					holderTopState = RelativeTopState.hrvBenchmark;
				}
				else if (showAbsForecastRatio)
				{
					holderTopState = RelativeTopState.hrvRelative;
				}
				else if ((!showAbsForecastRatio) && (!showIndexForecastRatio))
				{
					holderTopState = RelativeTopState.hrvAbsolute;
				}

				CorrectButtonsCaptionsOnToolBar();
			}

			// Drawings are restored whether or not onlyDrawings is set; an empty description is
			// what reaches this call when the layout supplies none.
			lansaroDrawings.RestoreFromDescription(drawingsDescription);

		}

		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			// The holder must be set on the selection before Init and InitView run. Only the first
			// area is enabled, with the caption "Chart".
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
		}

		/// <summary>
		/// The page-number annotations are switched off while the chart draws and then written
		/// directly onto the graphics, top-left and top-right. They are switched back on
		/// afterwards. Any exception in this block is discarded.
		/// </summary>
		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			try
			{
				pageNumber1.Active = false;
				pageNumber2.Active = false;
				if (!Properties.Settings.Default.PrintStatistic)
				{
					topChart.Chart.Draw(graphics, place);
				}
				else
				{
					FarPoint.Win.Spread.PrintInfo printHeader = new FarPoint.Win.Spread.PrintInfo();
					printHeader.ShowColumnHeaders = true;
					printHeader.ShowRowHeaders = false;
					printHeader.ShowBorder = false;
					// The printed table uses 95 % of the on-screen spread zoom.
					printHeader.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;
					
					seriesStatistics.fpSpreadStatistics.SetPrintInfo(printHeader, 0);
                    // With statistics printed, the chart keeps the page height minus the splitter
                    // position. The spread is drawn directly below it, offset by the statistics
                    // pane's left edge and at that pane's own size.
                    Rectangle chartPlace = new Rectangle(new Point(place.X, place.Y), new Size(place.Width, place.Height - splitterStatistic.SplitPosition));
					Rectangle spreadPlace = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + chartPlace.Height), new Size(seriesStatistics.Width, seriesStatistics.Height));
                    
					topChart.Chart.Draw(graphics, chartPlace);
					
					seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, spreadPlace, 0, 1);
				}
				graphics.DrawString(pageNumber1.Text, new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))), Brushes.Black, place.X + 15, place.Y + 5);
				// The right label's x is estimated from its length: 10 characters at size 8 sit 10
				// × 8 / 2 + 30 = 70 pixels left of the right edge.
				graphics.DrawString(pageNumber2.Text, new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))), Brushes.Black, place.X + place.Width - pageNumber2.Text.Length * pageNumber2.Shape.Font.Size / 2 - 30, place.Y + 5);
				pageNumber1.Active = true;
				pageNumber2.Active = true;
			}
			catch (Exception)
			{
			}
		}

		public override void CopyToClipBoard()
		{
			// The clipboard dialog is shown modally and is disposed once it closes.
			ClipBoard cc = new ClipBoard(action);
			InitClipboardSelection(cc.clipboardSelection);
			cc.ShowDialog();
			cc.Dispose();
		}
		
		/// <summary>
		/// Only the top-left flag has any effect. It copies the chart alone, or the whole top panel
		/// with the statistics when statistics printing is on.
		/// </summary>
		public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			if (topLeft)
			{
				if (!Properties.Settings.Default.PrintStatistic)
				{
					CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
				}
				else
				{
					CommonFunctions.CopyToClipboard(topPanel.Handle, topPanel.Width, topPanel.Height, true);
				}
			}

		}

		public override void StartEdit()
		{
			ToolbarsManager.Visible = true;
			contextMenuStripChart.Enabled = true;
			// Start and end of editing must be paired. Each StartEdit adds another Click
			// subscription, and EndEdit removes one, because delegate removal matches on target
			// and method.
			topChart.Click += new System.EventHandler(topChart_Click);
		}

		public override void EndEdit()
		{
			ToolbarsManager.Visible = false;
			contextMenuStripChart.Enabled = false;
			topChart.Click -= new System.EventHandler(topChart_Click);
			// A report holder whose statistics are not printed has its statistics pane and
			// splitter collapsed and hidden when editing ends.
			if ((whoI == whoIam.partOfReport) && (!Properties.Settings.Default.PrintStatistic))
			{
				splitterStatistic.SplitPosition = 0;
				splitterStatistic.Enabled = false;
				splitterStatistic.Visible = false;
				seriesStatistics.Visible = false;
			}

		}

		public override void Display(ActionDescription ad)
		{
			action = ad;
			// The history interval is recomputed before drawing, so the frequencies and base date
			// match the context.
			SetHistoryInterval(true);
			DoDisplay();
		}

		public override void SetHistoryInterval(bool setBaseDate)
		{
			// An independent holder keeps its own frequencies and base date and ignores the
			// context period.
			if (whoI == whoIam.independetHolder)
			{
				return;
			}
			// All four frequency fields and the context's frequency are set to the one value
			// derived from the period, and the chart's time step follows it.
			frequencyMain = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
			context.HistoryFrequency = frequencyMain;
			frequencyCompare = frequencyMain;
			frequencyOriginal = frequencyMain;
			CommonFunctions.SetTimeIncrement(topChart, frequencyMain);
			baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
		}

		public override void RefreshByContext(bool putToHistory)
		{
			// stepPerformance is created only when putToHistory is true, and it is finished only
			// under the same condition.
			StepPerformance stepPerformance = null;
			if (putToHistory)
			{
				mainForm.executeManager.AddHistory(action, context);
				StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				stepPerformance = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}
			
			// Drawings are cleared and the request is rebuilt from the action's key before
			// redrawing. The drawings are then reloaded from the saved layout without touching the
			// view state, because onlyDrawings is true.
			lansaroDrawings.ClearDrawings();
			InitRequests(action.initStateKey);
			DoDisplay();
			if 
	            (	(whoI != whoIam.partOfCustomView) &&
			        (whoI != whoIam.partOfCustomViewOnDesignTime)
	            )
			{
				RestorePresentation(string.Empty, true, null, true);
			}

			if (putToHistory)
			{
				stepPerformance.FinishStep();
				StatisticsManager.currentAction.FinishAction();
			}
		}

		public override void DoDisplay()
		{
			// The drawings' context menu is set up once, on the first display.
			if (lansaroDrawings.contextMenuStrip == null)
			{
				lansaroDrawings.InitContextMenu(contextMenuStripChart);
			}

			// The end date is taken from the history period before the data request so that a
			// custom range end is used.
			SetIfApplicableEndDate();
			
			// Layout stays suspended until the end of the method, whether or not the request
			// succeeds.
			topChart.SuspendLayout();
			CorrectButtonsCaptionsOnToolBar();
			
			this.BringToFront();
			this.Cursor = Cursors.WaitCursor;

			// Price-coloured series, the right axis labels and the second page label use
			// relPriceColor; the other series, the left axis and the first page label use
			// relMericColor.
			line9.Color = Properties.Settings.Default.relPriceColor;
			line7.Color = Properties.Settings.Default.relPriceColor;
			line8.Color = Properties.Settings.Default.relPriceColor;
			line2.Color = Properties.Settings.Default.relMericColor;
			line1.Color = Properties.Settings.Default.relMericColor;
			line4.Color = Properties.Settings.Default.relMericColor;
			line2.Color = Properties.Settings.Default.relMericColor;
			line10.Color = Properties.Settings.Default.relMericColor;
			line3.Color = Properties.Settings.Default.relMericColor;
			line11.Color = Properties.Settings.Default.relMericColor;
			
			topChart.Axes.Right.Labels.Font.Brush.Color = Properties.Settings.Default.relPriceColor;
			topChart.Axes.Left.Labels.Font.Brush.Color = Properties.Settings.Default.relMericColor;
			pageNumber1.Shape.Font.Brush.Color = Properties.Settings.Default.relMericColor;
			pageNumber2.Shape.Font.Brush.Color = Properties.Settings.Default.relPriceColor;
			
			// Report holders override these colours with the report palette unless the base
			// palette is "lightDefault".
			if ((whoI == whoIam.partOfReport) && (Properties.Settings.Default.CurrentBasePalette != "lightDefault"))
			{
				line9.Color = CommonFunctions.commonReportPalete.relPriceColor;
				line7.Color = CommonFunctions.commonReportPalete.relPriceColor;
				line8.Color = CommonFunctions.commonReportPalete.relPriceColor;
				line2.Color = CommonFunctions.commonReportPalete.relMericColor;
				line1.Color = CommonFunctions.commonReportPalete.relMericColor;
				line4.Color = CommonFunctions.commonReportPalete.relMericColor;
				line2.Color = CommonFunctions.commonReportPalete.relMericColor;
				line10.Color = CommonFunctions.commonReportPalete.relMericColor;
				line3.Color = CommonFunctions.commonReportPalete.relMericColor;
				line11.Color = CommonFunctions.commonReportPalete.relMericColor;
				
				topChart.Axes.Right.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
				topChart.Axes.Left.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
				pageNumber1.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
				pageNumber2.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
			}
			
			// With no comparison code ("NONE") and an empty comparison ticker there is nothing to
			// compare, so the view is forced to absolute.
			bool relativeIsMissed = (context.compareCode == "NONE") && (context.compareTicker.Length == 0);
			if (relativeIsMissed)
			{
				holderTopState = RelativeTopState.hrvAbsolute;
			}
			if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker, action.initStateKey, frequencyMain, frequencyCompare, frequencyOriginal))
			{
				// A logarithmic chart is switched to linear while the series and statistics are
				// filled and then switched back, so the scale the user sees does not change.
				bool logScale = this.GetScale() == TypeOfScale.isLogarithmicE;
				if (logScale)
				{
					this.SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
				}
				FillDataByKeys();
				FillStatistics();
				if (logScale)
				{
					this.SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
				}
				// The time increment is adjusted both before and after scaling and recession
				// shading.
				CommonFunctions.AdjustedTimeIncrement(topChart);
				CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequencyMain);
				CommonFunctions.SetRecessionShading(topChart);
				CommonFunctions.AdjustedTimeIncrement(topChart);
			}
			this.Cursor = Cursors.Default;
			topChart.ResumeLayout(true);
			topChart.Select();
		}
		
		/// <summary>
		/// Each call first resets to today with no custom end. Only a second ';' part that parses
		/// as a date sets a custom end, as in "from;to".
		/// </summary>
		private void SetIfApplicableEndDate()
		{
			endDate = DateTime.Today;
			customEndDate = false;
			string[] parts = context.HistoryPeriod.Split(';');
			if (parts.Length > 1)
			{
				if (CommonFunctions.TryParseHistoryDate(parts[1], out DateTime savedTo))
				{
					endDate = savedTo;
					customEndDate = true;
				}
			}
		}

		public override void InitState(ActionDescription ad)
		{
			// All nine series are emptied before the state is rebuilt.
			line1.Clear();
			line2.Clear();
			line3.Clear();
			line11.Clear();
			line4.Clear();
			line10.Clear();
			line7.Clear();
			line8.Clear();
			line9.Clear();

			// A null action leaves the key empty, so no raw request is collected and the default
			// scale stays.
			string initKey = string.Empty;
			if (ad != null)
			{
				initKey = ad.initStateKey;
				// For a logarithmic start the menu item is relabelled to offer the linear scale
				// instead.
				if (ad.mainChartScale == "LOG")
				{
					SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
					scaleToolStripMenuItem.Text = "Linear Scale";
				}
			}

			// Every initialisation starts in the absolute view and marks the state as coming from
			// init. RestoreCurrentViewStateFromDescription clears that mark when a view id is
			// restored.
			holderTopState = RelativeTopState.hrvAbsolute;
			viaInit = true;

			keyFirstPart = initKey;

			InitRequests(initKey);
			CorrectButtonsCaptionsOnToolBar();
			
			this.InitTitles();
		}
		private void InitRequests(string initStateKey)
		{
			// Each call replaces the request manager with a new one that aggregates by index.
			requestManager = null;
			requestManager = new KeyStatsCommonRequest();
			requestManager.mainForm = mainForm;
			requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atIndex;
			string rawTSRequest = null;
			rawTSRequest = FormatLocalRawTSRequest(initStateKey);
			// A raw request is loaded only when the key yields non-empty text; otherwise the new
			// manager is left without one.
			if (rawTSRequest != null && rawTSRequest.Length != 0)
			{
				requestManager.CollectRawTSRequestFromXML(rawTSRequest);
			}
		}
	}
}
