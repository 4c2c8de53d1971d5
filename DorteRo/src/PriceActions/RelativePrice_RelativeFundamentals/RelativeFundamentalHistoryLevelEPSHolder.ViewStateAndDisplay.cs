/*
 * Saves and restores a relative EPS-history chart holder's view as a small OutRequest XML
 * fragment, and applies theming, printing, clipboard copy and edit mode to its chart. It also
 * loads and displays the data. Display and RefreshByContext both end in DoDisplay, which resolves
 * the end date, colours the series, asks requestManager for the time series and then fills the
 * chart and statistics. InitState and RefreshByContext rebuild requestManager through InitRequests
 * before any display. The methods share context, frequencyMain and frequencyCompare, baseDate,
 * endDate with customEndDate, holderTopState and itIsLagging, so restoring a description before
 * DoDisplay decides what gets requested and drawn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
    public partial class RelativeFundamentalHistoryLevelEPSHolder : BaseHolderControl
    {
        /// <summary>
        /// Uses the report palette when the holder is part of a report and the common palette
        /// otherwise. The background goes on every toolbar tool, the toolbar manager and the top
        /// panel, then the palette goes on the chart and the statistics grid.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            Color bkColor = CommonFunctions.commonPalete.backColor;
            if (whoI == whoIam.partOfReport)
                bkColor = CommonFunctions.commonReportPalete.backColor;

            for (int i = 0; i < ToolbarsManager.Tools.Count; i++)
            {
                ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = bkColor;
                ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = bkColor;
                // Instance appearances exist only for some tools, so they are set only when
                // InstanceProps is not null; the shared appearances are set for every tool.
                if (ToolbarsManager.Tools[i].InstanceProps != null)
                {
                    ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = bkColor;
                    ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = bkColor;
                }
            }
            ToolbarsManager.Appearance.BackColor = bkColor;
            topPanel.BackColor = bkColor;

            // Chooses the palette by the same report test as bkColor, so the chart matches the
            // toolbar background.
            SetPaletteToChart(topChart, whoI == whoIam.partOfReport ? CommonFunctions.commonReportPalete : CommonFunctions.commonPalete, false);
            seriesStatistics.SetThemesAndColorPalette(whoI);
        }

        /// <summary>
        /// Writes the view state under an OutRequest root. Each element name must match a path that
        /// RestoreCurrentViewStateFromDescription selects. For example, a lagging view gives
        /// &lt;view&gt;True&lt;/view&gt;, and restore turns lagging on for any text other than
        /// "false".
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<OutRequest>");

            sb.AppendFormat("<history>{0}</history>", context.HistoryPeriod);

            // Any scale other than natural log is written as LINEAR.
            string sKey = "LINEAR";
            if (GetScale() == TypeOfScale.isLogarithmicE) sKey = "LOG";
            sb.AppendFormat("<scale>{0}</scale>", sKey);

            sb.AppendFormat("<view>{0}</view>", itIsLagging.ToString());
            
            // RELATIVE is the value when holderTopState matches none of the three cases.
            sKey = "RELATIVE";
            switch (holderTopState)
            {
                case RelativeTopState.hrvBenchmark:
                    sKey = "BENCHMARK";
                    break;
                case RelativeTopState.hrvRelative:
                    sKey = "RELATIVE";
                    break;
                case RelativeTopState.hrvAbsolute:
                    sKey = "ABSOLUTE";
                    break;
            }
            sb.AppendFormat("<viewId>{0}</viewId>", sKey);


            // Restore does not read the frequency element, because it derives frequency again from
            // the history value. SetExternalFrequency accepts these same names.
            sKey = "MONTHLY";
            switch (frequencyMain)
            {
                case KeyStatsCommonRequest.Frequency.annual:
                    sKey = "ANNUAL";
                    break;
                case KeyStatsCommonRequest.Frequency.quarterly:
                    sKey = "QUARTERLY";
                    break;
                case KeyStatsCommonRequest.Frequency.monthly:
                    sKey = "MONTHLY";
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    sKey = "WEEKLY";
                    break;
                case KeyStatsCommonRequest.Frequency.daily:
                    sKey = "DAILY";
                    break;
            }
            sb.AppendFormat("<frequency>{0}</frequency>", sKey);

            // Boolean values are written as "True" or "False" by bool.ToString.
            sb.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());
            sb.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());

            sb.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());

            sb.Append("</OutRequest>");

            return sb.ToString();
        }

        /// <summary>
        /// Reads the fragment in a fixed order. History comes first and sets frequencies and
        /// baseDate, then scale, lag flag and view state, then an optional palette, header and
        /// legend visibility and label angle. A null description changes nothing. A missing or
        /// blank history falls back to ten years.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            if (description == null)
                return;
            string historyPeriod = string.Empty;
            string scale = string.Empty;
            string viewKey = string.Empty;
            XmlNode node = null;
            DateTime IntervalBaseDate;
            // Now is read once, so every named period counts back from the same instant, time of
            // day included.
            DateTime todayDate = DateTime.Now;

            IntervalBaseDate = Constants.ConstantsHolder.standardMinimumDate;

            // A named period such as "YEAR5" puts baseDate five years before now and stores the
            // period lower-cased. MAX uses the custom minimum date instead of an offset.
            node = description.SelectSingleNode("OutRequest/history");
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                historyPeriod = node.InnerText.Trim();
                // Frequency comes from the upper-cased text. The custom-range branch below works
                // it out again from the text as saved.
                frequencyMain = CommonFunctions.GetFrequencyByInterval(historyPeriod.ToUpper());
                switch (historyPeriod.ToUpper())
                {
                    case "YEAR1": context.HistoryPeriod = historyPeriod.ToLower(); IntervalBaseDate = todayDate.AddYears(-1); break;
                    case "YEAR2": context.HistoryPeriod = historyPeriod.ToLower(); IntervalBaseDate = todayDate.AddYears(-2); break;
                    case "YEAR3": context.HistoryPeriod = historyPeriod.ToLower(); IntervalBaseDate = todayDate.AddYears(-3); break;
                    case "YEAR5": context.HistoryPeriod = historyPeriod.ToLower(); IntervalBaseDate = todayDate.AddYears(-5); break;
                    case "YEAR10": context.HistoryPeriod = historyPeriod.ToLower(); IntervalBaseDate = todayDate.AddYears(-10); break;
                    case "YEAR15": context.HistoryPeriod = historyPeriod.ToLower(); IntervalBaseDate = todayDate.AddYears(-15); break;
                    case "YEAR20": context.HistoryPeriod = historyPeriod.ToLower(); IntervalBaseDate = todayDate.AddYears(-20); break;
                    case "YEAR25": context.HistoryPeriod = historyPeriod.ToLower(); IntervalBaseDate = todayDate.AddYears(-25); break;
                    case "YEAR30": context.HistoryPeriod = historyPeriod.ToLower(); IntervalBaseDate = todayDate.AddYears(-30); break;
                    case "MAX": context.HistoryPeriod = historyPeriod.ToLower(); IntervalBaseDate = Constants.ConstantsHolder.standardCustomMinimumDate; break;

                    // A custom range is "from" or "from;to". If both parts parse, baseDate is
                    // from, endDate is to and customEndDate is true. An unparsable "to" resets the
                    // end to today. With one part, endDate is left as it was. An unparsable "from"
                    // falls back to ten years.
                    default:
                        string[] parts = historyPeriod.Split(';');
                        if (CommonFunctions.TryParseHistoryDate(parts[0], out DateTime savedFrom))
                        {
                            context.HistoryPeriod = historyPeriod.ToLower();
                            frequencyMain = CommonFunctions.GetFrequencyByInterval(historyPeriod);
                            IntervalBaseDate = savedFrom;
                            if (parts.Length > 1)
                            {
                                if (CommonFunctions.TryParseHistoryDate(parts[1], out DateTime savedTo))
                                {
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
                            context.HistoryPeriod = "year10";
                            IntervalBaseDate = todayDate.AddYears(-10);
                            frequencyMain = CommonFunctions.GetFrequencyByInterval("YEAR10");
                        }
                        frequencyCompare = frequencyMain;
                        break;
                }
            
                // The compare series always uses the main frequency, so both series are requested
                // on the same interval.
                frequencyCompare = frequencyMain;
                baseDate = IntervalBaseDate;
            }
            else
            {
                context.HistoryPeriod = "year10";
                IntervalBaseDate = todayDate.AddYears(-10);
                frequencyMain = CommonFunctions.GetFrequencyByInterval("YEAR10");
                baseDate = IntervalBaseDate;
                frequencyCompare = frequencyMain;
            }

            // Scale changes only when the saved value differs from the current scale, and any
            // value other than LOG or LINEAR leaves it unchanged.
            node = description.SelectSingleNode("OutRequest/scale");
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                scale = node.InnerText.Trim();
                switch (scale.ToUpper())
                {
                    case "LOG":
                        if (GetScale() == TypeOfScale.isLinear)
                            SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                        break;

                    case "LINEAR":
                        if (GetScale() != TypeOfScale.isLinear)
                            SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                        break;

                    default:
                        break;
                }
            }

            // Any non-blank value other than "false" (any case) turns lagging on, and a missing or
            // blank element turns it off. DoDisplay applies the flag later.
            node = description.SelectSingleNode("OutRequest/view");
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                if (node.InnerText.Trim().ToLower() == "false")
                    itIsLagging = false;
                else
                    itIsLagging = true;
            }
            else
                itIsLagging = false;

            // viaInit is cleared only when a viewId is present. A missing viewId leaves viewKey
            // empty, which falls to the relative view below.
            node = description.SelectSingleNode("OutRequest/viewId");
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                viewKey = node.InnerText.Trim();
                viaInit = false;
            }

            switch (viewKey.ToUpper())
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

            // paletteName is read here although CreateDescriptionOfCurrentViewState never writes
            // it, so only descriptions built elsewhere set paletteForExternalRequest.
            node = description.SelectSingleNode("OutRequest/paletteName");
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                string paletteKey = node.InnerText.Trim();
                paletteForExternalRequest = new Palette();
                paletteForExternalRequest.InitPalette(paletteKey, true);
            }

            // Header and legend can only be hidden here: "true" or any other text leaves their
            // current visibility.
            node = description.SelectSingleNode("OutRequest/headerVisible");
            if (node != null && node.InnerText.Trim() != String.Empty)
                if (node.InnerText.Trim().ToLower() == "false")
                    topChart.Header.Visible = false;

            node = description.SelectSingleNode("OutRequest/legendVisible");
            if (node != null && node.InnerText.Trim() != String.Empty)
                if (node.InnerText.Trim().ToLower() == "false")
                    topChart.Legend.Visible = false;

            // A value that is not an integer leaves TryParse at 0, so the bottom labels end up
            // horizontal rather than unchanged.
            node = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                int value = 0;
                int.TryParse(node.InnerText.Trim(), out value);
                topChart.Axes.Bottom.Labels.Angle = value;
            }
        }

        /// <summary>
        /// Maps the frequency names that CreateDescriptionOfCurrentViewState writes back to the
        /// enum, ignoring case. An unknown name keeps frequencyMain but still copies it to
        /// frequencyCompare. A null string throws.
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

        /// <summary>
        /// The holder cannot shrink below the first toolbar's width plus a 10-pixel margin, so
        /// Toolbars must hold at least one toolbar.
        /// </summary>
        public override int GetMinimumDimention()
        {
            return ToolbarsManager.Toolbars[0].Width + 10;
        }

        /// <summary>
        /// Stores the current layout. showCompare is true only in the relative view and
        /// compareStatsOnly only in the benchmark view, so the absolute view saves both as false.
        /// RestorePresentation reads the state back from that pair, and the layout is saved only
        /// for the main container.
        /// </summary>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
            lagOneYear = itIsLagging;
            bool showCompare = (holderTopState == RelativeTopState.hrvRelative) ? true : false;
            bool compareStatsOnly = (holderTopState == RelativeTopState.hrvBenchmark) ? true : false;
            bool showLogScale = false;
            bool showStatistic = true;
            bool showToolBar = true;
            bool canCrossHair = false;
            bool canSwapAxis = false;
            bool hideAxisIfDefault = false;
            bool showZero = false;
            // The user's chart drawings are stored as a string with the layout.
            string drawings = zrsDrawings.GetDescription();
            string ticker = (context != null) ? context.ticker : null;
            
            UpdateCurrentPresentationLayout(parentGUID, showCompare, compareStatsOnly, showLogScale, showStatistic, showToolBar, 
                canCrossHair, canSwapAxis, hideAxisIfDefault, showZero, ticker, panel1_mainChartMin, panel1_mainChartMax, 1, 
                lagOneYear, false, false, false, false, drawings, false);

            if (holderIsMainContainer)
                SaveCurrentPresentationLayout();
        }

        /// <summary>
        /// These locals are defaults that RestoreCurrentPresentationLayout overwrites by reference
        /// from the saved layout. The chart minimum and maximum start from the action's values.
        /// </summary>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
        {
            if (holderIsMainContainer)
                LoadSavedPresentationLayout();

            lagOneYear = false;
            bool showCompare = false;
            bool compareStatsOnly = false;
            bool showLogScale = false;
            bool showStatistic = true;
            bool showToolBar = false;
            bool canCrossHair = true;
            bool canSwapAxis = false;
            bool hideAxisIfDefault = false;
            bool showZero = false;
            bool resetCopareTicker = false;
            panel1_mainChartMin = action.mainChartMin;
            panel1_mainChartMax = action.mainChartMax;
            string ticker = (context != null) ? context.ticker : null;
            string drawings = string.Empty;
            bool showCarryForward = false;
            bool showTangentLines = false;
            bool showLagMeasurementLines = false;
            
            RestoreCurrentPresentationLayout(parentGUID, ref showCompare, ref compareStatsOnly, ref showLogScale, ref showStatistic,
                ref showToolBar, ref canCrossHair, ref canSwapAxis, ref hideAxisIfDefault, ref showZero,
                ticker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, false, ref lagOneYear,
                ref resetCopareTicker, ref showCarryForward, ref showTangentLines, ref showLagMeasurementLines, ref drawings);

            // When only drawings are restored, the view state and lag flag stay as they are. The
            // view is chosen from the saved flags as UpdatePresentation writes them: stats-only
            // means benchmark, compare means relative, and neither means absolute.
            if(!onlyDrawings)
            {
                if (compareStatsOnly)
                    holderTopState = RelativeTopState.hrvBenchmark;
                else if (showCompare)
                    holderTopState = RelativeTopState.hrvRelative;
                else if(!showCompare && !compareStatsOnly)
                    holderTopState = RelativeTopState.hrvAbsolute;

                itIsLagging = lagOneYear;

                // Toolbar captions must follow the newly restored view state and lag flag.
                CorrectButtonsCaptionsOnToolBar();
            }

            // Drawings are restored in both modes; with no saved layout, drawings stays empty.
            zrsDrawings.RestoreFromDescription(drawings);
        }

        /// <summary>
        /// The holder is assigned before Init, then the selection is limited to a single chart area
        /// labelled "Chart".
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
        }

        /// <summary>
        /// Turns off the two page-number tools while the chart draws itself, then draws their text
        /// directly at the top corners. The right one sits at right edge − length × font size / 2 −
        /// 30; for example, 800 wide, 10 characters, size 8 gives 800 − 40 − 30 = 730. Any
        /// exception is caught and dropped.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                pageNumber1.Active = false;
                pageNumber2.Active = false;

                this.topChart.Chart.Draw(graphics, place);

                graphics.DrawString(pageNumber1.Text, new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))), Brushes.Black, place.X + 15, place.Y + 5);
                graphics.DrawString(pageNumber2.Text, new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))), Brushes.Black, place.X + place.Width - pageNumber2.Text.Length * pageNumber2.Shape.Font.Size / 2 - 30, place.Y + 5);

                pageNumber1.Active = true;
                pageNumber2.Active = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows the copy dialog modally and disposes it once it closes.
        /// </summary>
        public override void CopyToClipBoard()
        {
            ClipBoard copyForm = new ClipBoard(action);
            InitClipboardSelection(copyForm.clipboardSelection);
            copyForm.ShowDialog();
            copyForm.Dispose();
        }

        /// <summary>
        /// Only the top-left area is copied. With PrintStatistic off only the chart is captured,
        /// and with it on the whole top panel is captured, statistics included.
        /// </summary>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr ptr = IntPtr.Zero;
            if(topLeft)
            {
                if(!Settings.Default.PrintStatistic)
                {
                    ptr = topChart.Handle;
                    CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
                }
                else
                {
                    ptr = topPanel.Handle;
                    CommonFunctions.CopyToClipboard(topPanel.Handle, topPanel.Width, topPanel.Height, true);
                }
            }
        }

        /// <summary>
        /// Edit mode shows the toolbar, enables the chart context menu and listens for chart
        /// clicks. EndEdit undoes each step.
        /// </summary>
        public override void StartEdit()
        {
            ToolbarsManager.Visible = true;
            this.contextMenuStripChart.Enabled = true;
            topChart.Click +=new EventHandler(topChart_Click);
        }

        public override void EndEdit()
        {
            ToolbarsManager.Visible = false;
            this.contextMenuStripChart.Enabled = false;
            // Removal works with a new delegate because delegates with the same target and method
            // compare equal.
            topChart.Click -=  new EventHandler(topChart_Click);
            // In a report, leaving edit mode also collapses and hides the statistics splitter and
            // grid.
            if (whoI == whoIam.partOfReport)
            {
                splitterStatistic.SplitPosition = 0;
                splitterStatistic.Enabled = false;
                splitterStatistic.Visible = false;
                seriesStatistics.Visible = false;
            }
        }

		/// <summary>
		/// Takes the action's chart limits, works out frequency and base date from the current
		/// context, then loads and draws the data.
		/// </summary>
		public override void Display(ActionDescription ad)
		{
            action = ad;
			panel1_mainChartMin = action.mainChartMin;
			panel1_mainChartMax = action.mainChartMax;

			SetHistoryInterval(true);
			DoDisplay();
		}

        /// <summary>
        /// Independent holders keep their own frequencies and base date. Otherwise every frequency
        /// field follows the context's history period, which is written back to context, and the
        /// chart time step is set to match.
        /// </summary>
        public override void SetHistoryInterval(bool setBaseDate)
        {
            if (whoI == whoIam.independetHolder) return;
            frequencyMain = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
            context.HistoryFrequency = frequencyMain;
            frequencyCompare = frequencyMain;
            frequencyOriginal = frequencyMain;
            CommonFunctions.SetTimeIncrement(topChart, frequencyMain);
            baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
        }

		/// <summary>
		/// When putToHistory is true, the action is recorded in history and a performance step
		/// opens and closes around the redraw; stat is non-null only then. Drawings are cleared and
		/// requests rebuilt before display. Afterwards, holders outside a custom view get their
		/// saved drawings back without changing the view state.
		/// </summary>
		public override void RefreshByContext(bool putToHistory)
		{
            StepPerformance stat = null;

            if(putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                stat = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            zrsDrawings.ClearDrawings();
            InitRequests(action.initStateKey);
            DoDisplay();

                if(whoI != whoIam.partOfCustomView && whoI != whoIam.partOfCustomViewOnDesignTime)
                    RestorePresentation(String.Empty, true, null, true);

            if(putToHistory)
            {
                stat.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
		}

		public override void DoDisplay()
		{
            if (zrsDrawings.contextMenuStrip == null)
                zrsDrawings.InitContextMenu(contextMenuStripChart);

            // endDate is recomputed from context on every display, so a range set earlier by
            // restore is always replaced here.
            SetIfApplicableEndDate();

            // Layout is suspended until the end of the method, whether or not the request
            // succeeds.
            topChart.SuspendLayout();
            topChart.Axes.Left.Automatic = true;
            topChart.Axes.Right.Automatic = true;
            CorrectButtonsCaptionsOnToolBar();
            this.BringToFront();
            this.Cursor = Cursors.WaitCursor;

            line9.Color = Settings.Default.relPriceColor;
            line7.Color = Settings.Default.relPriceColor;
            line8.Color = Settings.Default.relPriceColor;
            line2.Color = Settings.Default.relMericColor;
            line1.Color = Settings.Default.relMericColor;
            line4.Color = Settings.Default.relMericColor;
            line2.Color = Settings.Default.relMericColor;
            line10.Color = Settings.Default.relMericColor;
            line3.Color = Settings.Default.relMericColor;
            line11.Color = Settings.Default.relMericColor;
            topChart.Axes.Right.Labels.Font.Brush.Color = Settings.Default.relPriceColor;
            topChart.Axes.Left.Labels.Font.Brush.Color = Settings.Default.relMericColor;
            pageNumber1.Shape.Font.Brush.Color = Settings.Default.relMericColor;
            pageNumber2.Shape.Font.Brush.Color = Settings.Default.relPriceColor;

            // Reports whose base palette is not "lightDefault" take the same colour split from the
            // report palette.
            if (whoI == whoIam.partOfReport && Settings.Default.CurrentBasePalette != "lightDefault" )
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

            // When the request fails, the chart keeps whatever it already showed, and the cursor
            // and layout are still restored below.
            if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker,
                action.initStateKey, frequencyMain, frequencyCompare, frequencyOriginal))
			{

                // A log scale is switched to linear while data and statistics are filled, then set
                // back to log.
                bool needResetOfLog = (GetScale() == TypeOfScale.isLogarithmicE) ? true : false;
                if (needResetOfLog)
                    SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);

				FillDataByKeys();
                FillStatistics();

                if (needResetOfLog)
                    SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);

				AjasMinMax();
				CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequencyMain);
				CommonFunctions.SetRecessionShading(topChart);

				CommonFunctions.AdjustedTimeIncrement(topChart);

                // The flag is cleared before DoLagging is called, so the saved lag is applied
                // during this display.
                if (itIsLagging)
                {
                    itIsLagging = false;
                    DoLagging();
                }
			}
            this.Cursor = Cursors.Default;
            topChart.ResumeLayout(true);
            topChart.Select();
            topChart.Invalidate();
		}

        /// <summary>
        /// Resets the end to today unless the history period has a second ';' part that parses as a
        /// date. For example, "from;to" with a valid "to" sets endDate to it and customEndDate to
        /// true.
        /// </summary>
        private void SetIfApplicableEndDate()
        {
            endDate = DateTime.Today;
            customEndDate = false;
            string[] parts = context.HistoryPeriod.Split(';');
            if (parts.Length > 1)
                if (CommonFunctions.TryParseHistoryDate(parts[1], out DateTime savedTo))
                {
                    endDate = savedTo;
                    customEndDate = true;
                }
        }

		/// <summary>
		/// Empties every series and starts in the absolute view with viaInit set. A null
		/// description gives an empty request key. A LOG scale switches the chart to log, and the
		/// menu item then offers "Linear Scale".
		/// </summary>
		public override void InitState(ActionDescription ad)
		{
			line1.Clear();
			line5.Clear();
			line6.Clear();
			line2.Clear();
			line3.Clear();
			line11.Clear();
			line4.Clear();
			line10.Clear();
            line7.Clear();
            line8.Clear();
            line9.Clear();
			string keyNew = String.Empty;
            if (ad != null)
            {
                keyNew = ad.initStateKey;
                if (ad.mainChartScale == "LOG")
                {
                    SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                    scaleToolStripMenuItem.Text = "Linear Scale";
                }
            }
            holderTopState = RelativeTopState.hrvAbsolute;
            viaInit = true;
			keyFirstPart = keyNew;
			int mon = Settings.Default.CountColumnByHist;
			InitRequests(keyNew);
			CorrectButtonsCaptionsOnToolBar();

			InitTitles();
		}

		/// <summary>
		/// Replaces requestManager with a fresh index-aggregating manager on each call, so earlier
		/// requests are dropped. The raw series request is loaded from XML only when the formatted
		/// text is non-empty.
		/// </summary>
		private void InitRequests(string initStateKey)
		{
            requestManager = null;
            requestManager = new KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;
            requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atIndex;

			string rawTSRequest = null;
            rawTSRequest = FormatLocalRawTSRequest(initStateKey);
            if (rawTSRequest != null && rawTSRequest.Length != 0) requestManager.CollectRawTSRequestFromXML(rawTSRequest);
		}
    }
}
