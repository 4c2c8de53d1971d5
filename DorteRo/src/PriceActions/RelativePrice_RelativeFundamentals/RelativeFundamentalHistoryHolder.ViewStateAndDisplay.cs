/*
 * Covers the view-state and display side of a chart holder that plots a ticker's relative or
 * absolute fundamentals against price. It saves the current view (history period, scale, view
 * mode, frequency, header, legend, label angle, estimates) as a flat OutRequest XML string, and
 * reads it back from an XmlNode. It also applies palette colours, and prints or copies the chart,
 * adding the statistics grid when the PrintStatistic setting is on. For display, Display sets the
 * history interval and then calls DoDisplay, which requests data from the web server and fills the
 * chart. RefreshByContext first rebuilds the request manager through InitRequests, which InitState
 * also calls after clearing the series. Shared fields such as frequency, baseDate, endDate,
 * holderTopState and requestManager carry state between these steps.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;


namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
    public partial class RelativeFundamentalHistoryHolder : DorteRo.BaseControls.BaseHolderControl
	{
        #region Common methods

		/// <summary>
		/// Uses the report palette's back colour when the holder is part of a report and the common
		/// palette otherwise. That colour goes to every toolbar tool, the toolbar manager and the
		/// top panel, and the matching palette goes to the chart and the statistics grid.
		/// </summary>
		public override void SetThemesAndColorPalette()
		{
            Color c = CommonFunctions.commonPalete.backColor;
            if (whoI == whoIam.partOfReport)
            {
                c = CommonFunctions.commonReportPalete.backColor;
            }

            // Sets both the normal and the disabled back colour so disabled tools match. Instance
            // appearances are only touched when InstanceProps exists.
            for (int i = 0; i < ToolbarsManager.Tools.Count; i++)
            {
                ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = c;
                ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = c;
                if (ToolbarsManager.Tools[i].InstanceProps != null)
                {
                    ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = c;
                    ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = c;
                }
            }
            ToolbarsManager.Appearance.BackColor = c;
            topPanel.BackColor = c;

            SetPaletteToChart(topChart, whoI != whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);
 
            seriesStatistics.SetThemesAndColorPalette(whoI);
		}

        /// <summary>
        /// Builds the XML by plain concatenation under an OutRequest root, using the element names
        /// that RestoreCurrentViewStateFromDescription looks up. HistoryPeriod is written as
        /// stored, for example "year10", or a custom "from;to" string.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			sb.Append("<OutRequest>");
			sb.AppendFormat("<history>{0}</history>", this.context.HistoryPeriod);
            // Every scale other than isLogarithmicE is written as LINEAR.
            string scale = "LINEAR";
            if (GetScale() == BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE)
            {
                scale = "LOG";
            }
            sb.AppendFormat("<scale>{0}</scale>", scale);
            // RELATIVE stays the value for any state not listed in the switch, as MONTHLY does for
            // frequency below.
            string viewId = "RELATIVE";
            switch (this.holderTopState)
            {
                case RelativeTopState.hrvBenchmark:
                    viewId = "BENCHMARK";
                    break;
                case RelativeTopState.hrvRelative:
                    viewId = "RELATIVE";
                    break;
                case RelativeTopState.hrvAbsolute:
                    viewId = "ABSOLUTE";
                    break;
            }
            sb.AppendFormat("<viewId>{0}</viewId>", viewId);

            string frequencyStr = "MONTHLY";
            switch (this.frequency)
            {
                case KeyStatsCommonRequest.Frequency.monthly:
                    frequencyStr = "MONTHLY";
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    frequencyStr = "WEEKLY";
                    break;
                case KeyStatsCommonRequest.Frequency.daily:
                    frequencyStr = "DAILY";
                    break;
            }
            sb.AppendFormat("<frequency>{0}</frequency>", frequencyStr);

            // Boolean.ToString gives "True" or "False". The restore code compares the lower-cased
            // text with "false", so these values round-trip.
            sb.AppendFormat("<headerVisible>{0}</headerVisible>", this.topChart.Header.Visible.ToString());
            sb.AppendFormat("<legendVisible>{0}</legendVisible>", this.topChart.Legend.Visible.ToString());
            // The angle is written as integer text, which the restore code reads back with
            // Int32.TryParse.
            sb.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", this.topChart.Axes.Bottom.Labels.Angle.ToString());
            sb.AppendFormat("<ShowEstimates>{0}</ShowEstimates>", ShowEstimates);
            sb.Append("</OutRequest>");

			return sb.ToString();
		}

        /// <summary>
        /// Description parameters
        /// Description: History Period
        /// Values: YEAR5, YEAR10, YEAR20, Custom (date Custom)
        /// request attribute: history 
        ///
        /// Description: scale
        /// Values: Linear, Log
        /// request attribute: scale
        ///
        /// Description: view
        /// Values: Relative, Absolute, Benchmark
        /// request attribute: viewId
        ///
        /// Description: Frequency
        /// Values: MONTHLY, DAILY, WEEKLY
        /// request attribute: frequency
        ///
        /// Description: headerVisible
        /// Values: true, false
        /// request attribute: headerVisible
        ///
        /// Description: legendVisible
        /// Values: true, false
        /// request attribute: legendVisible
        ///
        /// Description: bottomLabelsAngle
        /// Values: 30, 45, 60
        /// request attribute: bottomLabelsAngle
        ///
        /// Description: ShowEstimates
        /// Values: true, false
        /// request attribute: ShowEstimates
        ///
        /// </summary>
        /// <param name="description"></param>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
		{
			// A null description returns at once and leaves every setting unchanged.
			if (description == null)
				return;

			string historyStr = "";
            string scaleStr = "";
            string viewStr = "";
			XmlNode curNode;

            DateTime today = DateTime.Now;
            // Every branch of the history block replaces minimalDate before it is copied into
            // baseDate, so this initial value is never used as the base date.
            DateTime minimalDate = ConstantsHolder.standardMinimumDate;

            #region Get parameters from user

            #region Get "HISTORY" parameter

            curNode = description.SelectSingleNode("OutRequest/history");
            if (curNode != null && curNode.InnerText.Trim() != string.Empty)
            {
                historyStr = curNode.InnerText.Trim();
                // The frequency is derived from the upper-cased interval before the switch. The
                // custom-date branch derives it again from the text as given.
                frequency = CommonFunctions.GetFrequencyByInterval(historyStr.ToUpper());
                switch (historyStr.ToUpper())
                {
                    // Each preset is stored lower-cased and counts back from the current time. For
                    // example, "YEAR5" is stored as "year5" and sets the start five years before
                    // now.
                    case "YEAR1":
                        context.HistoryPeriod = historyStr.ToLower();
                        minimalDate = today.AddYears(-1);
                        break;
                    case "YEAR2":
                        context.HistoryPeriod = historyStr.ToLower();
                        minimalDate = today.AddYears(-2);
                        break;
                    case "YEAR3":
                        context.HistoryPeriod = historyStr.ToLower();
                        minimalDate = today.AddYears(-3);
                        break;
                    case "YEAR5":
                        context.HistoryPeriod = historyStr.ToLower();
                        minimalDate = today.AddYears(-5);
                        break;
                    case "YEAR10":
                        context.HistoryPeriod = historyStr.ToLower();
                        minimalDate = today.AddYears(-10);
                        break;
                    case "YEAR15":
                        context.HistoryPeriod = historyStr.ToLower();
                        minimalDate = today.AddYears(-15);
                        break;
                    case "YEAR20":
                        context.HistoryPeriod = historyStr.ToLower();
                        minimalDate = today.AddYears(-20);
                        break;
                    case "YEAR25":
                        context.HistoryPeriod = historyStr.ToLower();
                        minimalDate = today.AddYears(-25);
                        break;
                    case "YEAR30":
                        context.HistoryPeriod = historyStr.ToLower();
                        minimalDate = today.AddYears(-30);
                        break;
                    // MAX uses the fixed standardCustomMinimumDate as its start instead of a count
                    // of years.
                    case "MAX":
                        context.HistoryPeriod = historyStr.ToLower();
                        minimalDate = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    default:
                        // Any other text is treated as a custom range "from;to". If the first part
                        // does not parse as a date, the year10 defaults apply. A missing second
                        // part leaves endDate untouched here; SetIfApplicableEndDate recomputes it
                        // from HistoryPeriod on every DoDisplay.
                        string[] dates = historyStr.Split(new char[] { ';' });
                        if (CommonFunctions.TryParseHistoryDate(dates[0], out DateTime savedFrom))
                        {
                            context.HistoryPeriod = historyStr.ToLower();
                            frequency = CommonFunctions.GetFrequencyByInterval(historyStr);
                            minimalDate = savedFrom;
                            if (dates.Length > 1)
                            {
                                if (CommonFunctions.TryParseHistoryDate(dates[1], out DateTime savedTo))
                                {
                                    endDate = savedTo;
                                    customEndDate = true;
                                }
                                else
                                {
                                    endDate = System.DateTime.Today;
                                    customEndDate = false;
                                }
                            }
                        }
                        else
                        {
                            // use default values
                            context.HistoryPeriod = "year10";
                            minimalDate = today.AddYears(-10);
                            frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
                        }
                        break;
                }
                // The base date takes the start computed by whichever branch ran.
                baseDate = minimalDate;
            }
            else
            {
                // use default values
                context.HistoryPeriod = "year10";
                // A missing or blank history element falls back to ten years, the same as an
                // unparsable custom range.
                minimalDate = today.AddYears(-10);
                baseDate = minimalDate;
                frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
            }

            #endregion

            #region Get "SCALE" parameter

            // The scale changes only when the stored value differs from the current one. Values
            // other than LOG or LINEAR keep the current scale.
            curNode = description.SelectSingleNode("OutRequest/scale");
            if (curNode != null && curNode.InnerText.Trim() != string.Empty)
            {
                scaleStr = curNode.InnerText.Trim();
                switch (scaleStr.ToUpper())
                {
                    case "LOG":
                        // LOG switches only from isLinear, so any other non-linear scale already
                        // set is left as it is.
                        if (GetScale() == TypeOfScale.isLinear)
                        {
                            SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
                        }
                        break;
                    case "LINEAR":
                        if (GetScale() != TypeOfScale.isLinear)
                        {
                            SetScale(this.topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                        }
                        break;

                }
            }

            #endregion

            #region Get "HOLDER PRESENTATION" parameter

            // viaInit is cleared only when a viewId is present. A missing viewId leaves viaInit as
            // it was, and the empty string then selects the relative view.
            curNode = description.SelectSingleNode("OutRequest/viewId");
            if (curNode != null && curNode.InnerText.Trim() != string.Empty)
            {
                viewStr = curNode.InnerText.Trim();
				viaInit = false;
            }
			switch(viewStr.ToUpper())
			{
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
            #endregion

            #region Get "PALETTE" parameter
            // paletteName is read here but never written by CreateDescriptionOfCurrentViewState.
            // When present, a new Palette is created and initialised from that name.
            curNode = description.SelectSingleNode("OutRequest/paletteName");
            if (curNode != null && curNode.InnerText.Trim() != string.Empty)
            {
                string paletteName = curNode.InnerText.Trim();
                paletteForExternalRequest = new Palette();
                paletteForExternalRequest.InitPalette(paletteName, true);
            }
            #endregion

            #region Get "HEADER VISIBLE" parameter
            // Only "false" changes anything. Any other value leaves the header visibility as it
            // already is and does not force it on; the legend element below follows the same rule.
            curNode = description.SelectSingleNode("OutRequest/headerVisible");
            if (curNode != null && curNode.InnerText.Trim() != string.Empty)
            {
                if (curNode.InnerText.Trim().ToLower() == "false")
                {
                    this.topChart.Header.Visible = false;
                }
            }
            #endregion

            #region Get "LEGEND VISIBLE" parameter
            curNode = description.SelectSingleNode("OutRequest/legendVisible");
            if (curNode != null && curNode.InnerText.Trim() != string.Empty)
            {
                if (curNode.InnerText.Trim().ToLower() == "false")
                {
                    this.topChart.Legend.Visible = false;
                }
            }
            #endregion

            #region Get "BOTTOM LABELS ANGLE" parameter
            curNode = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            if (curNode != null && curNode.InnerText.Trim() != string.Empty)
            {
                int angle = 0;
                // If the text does not parse, TryParse leaves the angle at 0, so the labels become
                // horizontal.
                Int32.TryParse(curNode.InnerText.Trim(), out angle);
                this.topChart.Axes.Bottom.Labels.Angle = angle;
            }
            #endregion
            #region Get "ShowEstimates" parameter
            curNode = description.SelectSingleNode("OutRequest/ShowEstimates");
            // Any non-empty value other than "false" turns estimates on.
            if (curNode != null && curNode.InnerText.Trim() != string.Empty)
            {
                if (curNode.InnerText.Trim().ToLower() == "false")
                {
                    this.ShowEstimates = false;
                }
                else
                {
                    this.ShowEstimates = true;
                }
            }
            #endregion

            #endregion end- Get parameters from user
		}

        /// <summary>
        /// Maps MONTHLY, WEEKLY or DAILY to the frequency field, ignoring case. Any other string
        /// leaves the current frequency unchanged.
        /// </summary>
        private void SetExternalFrequency(string freq)
        {
            switch (freq.ToUpper())
            {
                case "MONTHLY":
                    this.frequency = KeyStatsCommonRequest.Frequency.monthly;
                    break;
                case "WEEKLY":
                    this.frequency = KeyStatsCommonRequest.Frequency.weekly;
                    break;
                case "DAILY":
                    this.frequency = KeyStatsCommonRequest.Frequency.daily;
                    break;
            }
        }


        /// <summary>
        /// The minimum size is the first toolbar's width plus a 10-pixel margin.
        /// </summary>
        public override int GetMinimumDimention()
        {
            return (this.ToolbarsManager.Toolbars[0].Width + 10);
        }

        /// <summary>
        /// Only the first of the four region flags is true, with the caption "Chart". This matches
        /// DoCopyToClipBoard, which acts only on topLeft.
        /// </summary>
        public override void InitClipboardSelection(DorteRo.BaseControls.ClipboardSelection clipboardSelection)
		{
            clipboardSelection.holder = this as DorteRo.BaseControls.BaseHolderControl;
			clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
        }
        /// <summary>
        /// The two axis caption tools are turned off while the chart draws itself and are then
        /// drawn directly with DrawString. This keeps them out of the chart image. They are turned
        /// back on at the end of the try block. Any exception is swallowed.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {

                this.pageNumber1.Active = false;
                this.pageNumber2.Active = false;

                if (!Properties.Settings.Default.PrintStatistic)
                {
                    this.topChart.Chart.Draw(graphics, place);
                }
                else
                {
                    FarPoint.Win.Spread.PrintInfo pl = new FarPoint.Win.Spread.PrintInfo();
                    pl.ShowColumnHeaders = true;
                    pl.ShowRowHeaders = false;
                    pl.ShowBorder = false;
                    // The statistics grid prints at 95% of its on-screen zoom, with column headers
                    // but no row headers or border.
                    pl.ZoomFactor = this.seriesStatistics.fpSpreadStatistics.ZoomFactor*0.95f;
                    this.seriesStatistics.fpSpreadStatistics.SetPrintInfo(pl, 0);
                    
                    // The chart keeps the full width and loses the splitter position from the
                    // height, and the grid goes directly below it at its own size. For example, a
                    // place 600 high with SplitPosition 200 gives a chart 400 high, and the grid
                    // starts at place.Y + 400.
                    Rectangle chartRct = new Rectangle(new Point(place.X, place.Y), new Size(place.Width, place.Height - splitterStatistic.SplitPosition)); 
                    Rectangle statisticRct = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + chartRct.Height), new Size(seriesStatistics.Width, seriesStatistics.Height)); 

                    this.topChart.Chart.Draw(graphics, chartRct);
                    this.seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, statisticRct, 0, 1);
                }
                graphics.DrawString(this.pageNumber1.Text, new Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), Brushes.Black, (float)place.X + 15, (float)place.Y + 5);
                // The right-hand caption's x position is estimated as text length × font size / 2
                // plus a 30-pixel margin back from the right edge. For example, "Price $" (7
                // characters) at size 8 on an 800-wide place starts at place.X + 800 − 28 − 30 =
                // place.X + 742.
                graphics.DrawString(this.pageNumber2.Text, new Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), Brushes.Black, (float)(place.X + place.Width - this.pageNumber2.Text.Length * ((TextShape)this.pageNumber2.Shape).Font.Size / 2 - 30), (float)place.Y + 5);

                this.pageNumber1.Active = true;
                this.pageNumber2.Active = true;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Shows the clipboard dialog modally, already set up through InitClipboardSelection, and
        /// disposes it once it closes.
        /// </summary>
        public override void CopyToClipBoard()
		{
            DorteRo.commonGUI.ClipBoard clipBoard = new DorteRo.commonGUI.ClipBoard(action);
            this.InitClipboardSelection(clipBoard.clipboardSelection);
            clipBoard.ShowDialog();
            clipBoard.Dispose();
		}
        /// <summary>
        /// Only topLeft is honoured. With PrintStatistic on it captures the whole top panel, chart
        /// and grid together; otherwise it captures the chart control alone.
        /// </summary>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
            IntPtr h = IntPtr.Zero;
            if (topLeft)
            {
                if (!Properties.Settings.Default.PrintStatistic)
                {
                    h = this.topChart.Handle;
                    CommonFunctions.CopyToClipboard(this.topChart.Handle, this.topChart.Width, this.topChart.Height, true);
                }
                else
                {
                    h = this.topPanel.Handle;
                    CommonFunctions.CopyToClipboard(this.topPanel.Handle, this.topPanel.Width, this.topPanel.Height, true);
                }
            }
		}
		/// <summary>
		/// Each call adds one Click subscription. EndEdit removes it with a new delegate, which
		/// works because delegates compare equal by target and method.
		/// </summary>
		public override void StartEdit()
		{
			this.ToolbarsManager.Visible = true;
            this.contextMenuStripChart.Enabled = true;
            this.topChart.Click += new System.EventHandler(topChart_Click);
		}
        public override void EndEdit()
        {
            this.ToolbarsManager.Visible = false;
            this.contextMenuStripChart.Enabled = false;
            this.topChart.Click -= new System.EventHandler(topChart_Click);
            // In a report without printed statistics, the statistics pane is collapsed to zero,
            // disabled and hidden once editing ends.
            if (whoI == whoIam.partOfReport)
            {
                if (!Properties.Settings.Default.PrintStatistic)
                {
                    this.splitterStatistic.SplitPosition = 0;
                    this.splitterStatistic.Enabled = false;
                    this.splitterStatistic.Visible = false;
                    this.seriesStatistics.Visible = false;
                }
            }
        }

        /// <summary>
        /// The action is stored first because DoDisplay reads its initStateKey for the data
        /// request.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            action = ad;
            SetHistoryInterval(true);
            DoDisplay();
        }

        /// <summary>
        /// An independent holder keeps its own frequency and base date. Otherwise the frequency is
        /// derived from the context's HistoryPeriod, written back to the context and applied to the
        /// chart's time increment before the base date is computed.
        /// </summary>
        public override void SetHistoryInterval(bool setBaseDate)
        {
            if (whoI == whoIam.independetHolder)
            {
                return;
            }
            frequency = CommonFunctions.GetFrequencyByInterval(this.context.HistoryPeriod);
            this.context.HistoryFrequency = this.frequency;
            CommonFunctions.SetTimeIncrement(topChart, frequency);
            baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
        }

		/// <summary>
		/// The statistics step is created only when putToHistory is true, and it is finished under
		/// the same condition. The order is: clear drawings, rebuild the request for the current
		/// action, redisplay, then restore the saved presentation. The restore step is skipped in
		/// custom views.
		/// </summary>
		public override void RefreshByContext(bool putToHistory)
		{
            StepPerformance step = null;
            
            if (putToHistory)
			{
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("Refresh By Context");
			}
			lansaroDrawings.ClearDrawings();
			this.InitRequests(action.initStateKey);
			DoDisplay();
			if (whoI != whoIam.partOfCustomView && whoI != whoIam.partOfCustomViewOnDesignTime)
			{
				RestorePresentation(string.Empty, true, null, true);
			}
			if (putToHistory)
			{
                step.FinishStep();
                DorteRo.commonManagement.StatisticsManager.currentAction.FinishAction();
			}
		}

        /// <summary>
        /// The drawings' context menu is set up only on the first call, while its contextMenuStrip
        /// is still null. The end date is settled before layout is suspended, and colours come from
        /// the settings. In a report they are overridden by the report palette unless the base
        /// palette is "lightDefault".
        /// </summary>
        public override void DoDisplay()
        {
            bool initDrawings = false;
            if (lansaroDrawings.contextMenuStrip == null)
            {
                lansaroDrawings.InitContextMenu(this.contextMenuStripChart);
                initDrawings = true;
            }

            SetIfApplicableEndDate();

            topChart.SuspendLayout();


            CorrectButtonsCaptionsOnToolBar();
            this.BringToFront();
            this.Cursor = Cursors.WaitCursor;

            this.line9.Color = Properties.Settings.Default.relPriceColor;
            this.line7.Color = Properties.Settings.Default.relPriceColor;
            this.line8.Color = Properties.Settings.Default.relPriceColor;
            this.line2.Color = Properties.Settings.Default.relMericColor;
            this.line1.Color = Properties.Settings.Default.relMericColor;
            this.line4.Color = Properties.Settings.Default.relMericColor;
            this.line2.Color = Properties.Settings.Default.relMericColor;
            this.line10.Color = Properties.Settings.Default.relMericColor;
            this.line3.Color = Properties.Settings.Default.relMericColor;
            this.line11.Color = Properties.Settings.Default.relMericColor;

            this.topChart.Axes.Right.Labels.Font.Brush.Color = Properties.Settings.Default.relPriceColor;
            this.topChart.Axes.Left.Labels.Font.Brush.Color = Properties.Settings.Default.relMericColor;
            this.pageNumber1.Shape.Font.Brush.Color = Properties.Settings.Default.relMericColor;
            this.pageNumber2.Shape.Font.Brush.Color = Properties.Settings.Default.relPriceColor;

            if (whoI == whoIam.partOfReport)
            {
                if (Properties.Settings.Default.CurrentBasePalette != "lightDefault")
                {
                    this.line9.Color = CommonFunctions.commonReportPalete.relPriceColor;
                    this.line7.Color = CommonFunctions.commonReportPalete.relPriceColor;
                    this.line8.Color = CommonFunctions.commonReportPalete.relPriceColor;
                    this.line2.Color = CommonFunctions.commonReportPalete.relMericColor;
                    this.line1.Color = CommonFunctions.commonReportPalete.relMericColor;
                    this.line4.Color = CommonFunctions.commonReportPalete.relMericColor;
                    this.line2.Color = CommonFunctions.commonReportPalete.relMericColor;
                    this.line10.Color = CommonFunctions.commonReportPalete.relMericColor;
                    this.line3.Color = CommonFunctions.commonReportPalete.relMericColor;
                    this.line11.Color = CommonFunctions.commonReportPalete.relMericColor;

                    this.topChart.Axes.Right.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
                    this.topChart.Axes.Left.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
                    this.pageNumber1.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
                    this.pageNumber2.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
                }
            }

            // A comparison counts as a peer group when a compare code other than NONE has a
            // non-empty ticker, or when the code is "PeerGroup". For example, "PeerGroup" with an
            // empty ticker still qualifies. In either case the view is forced to absolute.
            bool isPeerGroup = ((context.compareCode != "NONE" && context.compareTicker.Length > 0) || (context.compareCode == "PeerGroup"));
            if (isPeerGroup)
            {
                holderTopState = RelativeTopState.hrvAbsolute;
            }
            
            // If the request fails, the chart data is left as it was. The cursor is still reset,
            // layout resumed and drawings refreshed.
            bool requestWasSuccessful = requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker, action.initStateKey, frequency, frequency, frequency);
            if (requestWasSuccessful)
            {
                // The data and statistics are filled while the chart is on a linear scale. A log
                // scale is then set again with the same arguments, after which the scaling,
                // recession shading and time increment are adjusted for the new data.
                bool IsLogarithmic = GetScale() == TypeOfScale.isLogarithmicE;
                if (IsLogarithmic)
                    SetScale(this.topChart, TypeOfScale.isLinear, true, true, false, false, 1);

                FillDataByKeys();
                FillStatistics();
                
                if (IsLogarithmic)
                    SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);

                CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(this.topChart, frequency);
                CommonFunctions.SetRecessionShading(topChart);
                CommonFunctions.AdjustedTimeIncrement(topChart);            }

            this.Cursor = Cursors.Default;

            topChart.ResumeLayout();
            topChart.Select();

            lansaroDrawings.RefreshAllDrawings();
        }

        /// <summary>
        /// Resets to today with no custom end unless HistoryPeriod has a second ';'-separated part
        /// that parses as a date. For example, "from;to" with a valid "to" sets endDate to it and
        /// customEndDate to true.
        /// </summary>
        private void SetIfApplicableEndDate()
        {
            endDate = System.DateTime.Today;
            customEndDate = false;
            string[] dates = context.HistoryPeriod.Split(new char[] { ';' });
            if (dates.Length > 1)
            {
                if (CommonFunctions.TryParseHistoryDate(dates[1], out DateTime savedTo))
                {
                    endDate = savedTo;
                    customEndDate = true;
                }
            }
        }
        /// <summary>
        /// Clears all nine line series. A "LOG" scale in the action switches the chart to log, and
        /// the menu item then offers "Linear Scale". The view always restarts as absolute with
        /// viaInit set. A null action gives an empty key, and the request manager is rebuilt from
        /// that key either way.
        /// </summary>
        public override void InitState(ActionDescription ad)
		{
                this.line1.Clear();
                this.line2.Clear();
                this.line3.Clear();
                this.line4.Clear();
                this.line10.Clear();
                this.line11.Clear();
                this.line7.Clear();
                this.line8.Clear();
                this.line9.Clear();
                string initState = string.Empty;
            if (ad != null)
			{
				initState = ad.initStateKey;
			}
			if (ad != null && ad.mainChartScale == "LOG")
			{ 
				SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                this.scaleToolStripMenuItem.Text = "Linear Scale";
			}
            holderTopState = RelativeTopState.hrvAbsolute;
            viaInit = true;

            if (this.keyFirstPart != initState)
            {
                keyFirstPart = initState;
            }
			InitRequests(keyFirstPart);
            // The title is taken from the action description only when one is given, since
            // earlier lines allow it to be null.
            if (ad != null)
            {
                topChart.Header.Lines[0] = ad.title;
            }
            CorrectButtonsCaptionsOnToolBar();

            InitTitles();
		}

        /// <summary>
        /// Replaces any previous request manager with a new one on every call. The raw TS request
        /// XML is collected only when FormatLocalRawTSRequest returns non-empty text; otherwise the
        /// new manager holds no request.
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            this.requestManager = null;
            this.requestManager = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;

            string request = null;
            request = this.FormatLocalRawTSRequest(initStateKey);
            if (request != null && request.Length > 0)
            {
                requestManager.CollectRawTSRequestFromXML(request);
            }
        }
        /// <summary>
        /// Both axis caption shapes are hidden and the value formats reset on each call. Absolute
        /// and benchmark views label the right axis "Price $" and the left "%", with a different
        /// left format for PriceReinvestmentRateTTM. The relative view uses "Rel" for both; any
        /// other state keeps the previous texts.
        /// </summary>
        private void CorrectAxesLebels()
        {
            pageNumber2.Shape.Visible = false;
            pageNumber1.Shape.Visible = false;

            topChart.Axes.Right.Labels.ValueFormat = "##0.#0";
            this.topChart.Axes.Left.Labels.ValueFormat = "##0.00";

            switch (holderTopState)
            {
                case RelativeTopState.hrvAbsolute:
                    pageNumber2.Text = "Price $";
                    this.pageNumber1.Text = "%";
                    if (action.initStateKey == "PriceReinvestmentRateTTM")
                    {
                        this.topChart.Axes.Left.Labels.ValueFormat = "##0.##0";
                    }
                    break;
                case RelativeTopState.hrvBenchmark:
                    pageNumber2.Text = "Price $";
                    this.pageNumber1.Text = "%";
                    if (action.initStateKey == "PriceReinvestmentRateTTM")
                    {
                        this.topChart.Axes.Left.Labels.ValueFormat = "##0.##0";
                    }
                    break;
                case RelativeTopState.hrvRelative:
                    this.pageNumber1.Text = "Rel";
                    this.pageNumber2.Text = "Rel";
                    break;
            }
            
            pageNumber1.AutoSize = false;
            pageNumber2.AutoSize = false;
            pageNumber2.Shape.Shadow.Visible = false;
            pageNumber1.Shape.Shadow.Visible = false;
            this.HideDisplayLabelOnAxes();
        }
        #endregion
    }
}
