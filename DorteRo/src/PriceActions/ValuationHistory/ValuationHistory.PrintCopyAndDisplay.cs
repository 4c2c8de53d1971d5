/*
 * Prints, copies to the clipboard and redraws the valuation history view, and maps its two visible
 * areas (chart and table) to the caller's quadrant flags. PrintTo draws the chart, an optional
 * statistics grid and the table into a caller-given rectangle. While it runs, it sets
 * nowIsPrintTime and appends a " Current: " suffix to candle1's title, and both are undone in its
 * finally block. RefreshByContext can record history and timing before it calls DoDisplay.
 * DoDisplay styles the series, requests data, fills the chart and statistics, and ends with
 * AjasMinMax, which may clamp the left axis to stored limits. InitView, GetView and
 * GetCurrentViewLayout tie the top-left and bottom-left flags to the split container's panels, and
 * the right-hand flags are always false.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonGUI;
using DorteRo.commonManagement;

using Steema.TeeChart.Tools;

namespace DorteRo.PriceActions.ValuationHistory
{
    public partial class ValuationHistory : BaseHolderControl
    {
        /// <summary>
        /// Only the first three members have explicit values, so hsBarCompany, hsLineAbsolute and
        /// hsLineRelative take 3, 4 and 5. RefreshByContext tests holderTopState against hsPoints
        /// and hsBarRelative.
        /// </summary>
        enum HolderTopState
        {
            hsPoints = 0,
            hsBar = 1,
            hsBarRelative = 2,
            hsBarCompany,
            hsLineAbsolute,
            hsLineRelative
        };

        /// <summary>
        /// rstNotRelative and rstRelative are 0 and 1, and hrvAbsolute and hrvRelative follow as 2
        /// and 3. DoDisplay checks rstNotRelative before it toggles the relative view.
        /// </summary>
        enum RelativeTopButtonState
        {
            rstNotRelative = 0,
            rstRelative = 1,
            hrvAbsolute,
            hrvRelative,
        };

        /// <summary>
        /// Picks one of three layouts. It draws the chart only when topLeft is set without
        /// bottomLeft, and the table only when bottomLeft is set without topLeft. Otherwise it
        /// draws both, and that includes the case where neither flag is set. Any exception is
        /// swallowed, and the finally block still restores the title and the print flag.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                // This shared flag stays true only while drawing runs and is cleared in finally,
                // even when a draw step throws.
                nowIsPrintTime = true;

                topChart.Refresh();

                // annotation1 is switched off here and this method does not turn it back on.
                annotation1.Active = false;
                // The suffix is added only when both the ratio and the price are known numbers.
                // Any old suffix is cut off first, so repeated prints never stack it. For example,
                // "Title Current: 12" becomes "Title", then "Title Current: " plus the ratio
                // formatted with ValueFormat.
                if (!double.IsNaN(currentRatio) && !double.IsNaN(currentPrice))
                {
                    int startPos = candle1.Title.IndexOf(" Current: ");
                    if (startPos != -1)
                    {
                        candle1.Title = candle1.Title.Substring(0, startPos);
                    }
                    candle1.Title += " Current: " + currentRatio.ToString(candle1.ValueFormat);
                }

                // The label text is centred, and LineLimit keeps partly clipped lines from being
                // drawn.
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.LineLimit;

                // The main table prints without headers or border, on sheet 0, at 95% of its
                // screen zoom. A zoom of 1.0, for example, prints at 0.95.
                FarPoint.Win.Spread.PrintInfo pi1 = new FarPoint.Win.Spread.PrintInfo();
                pi1.ShowColumnHeaders = false;
                pi1.ShowRowHeaders = false;
                pi1.ShowBorder = false;
                pi1.ZoomFactor = fpSpread1.ZoomFactor * 0.95F;
                fpSpread1.SetPrintInfo(pi1, 0);

                // The statistics grid keeps its column headers but otherwise uses the same 95%
                // zoom scaling as the main table.
                FarPoint.Win.Spread.PrintInfo pi2 = new FarPoint.Win.Spread.PrintInfo();
                pi2.ShowColumnHeaders = true;
                pi2.ShowRowHeaders = false;
                pi2.ShowBorder = false;
                pi2.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95F;
                seriesStatistics.fpSpreadStatistics.SetPrintInfo(pi2, 0);

                double panelIndent = 0;
                // Top-only layout: the chart is placed at place itself, with no panel offset.
                if (topLeft && !bottomLeft)
                {
                    // The chart gets the whole rectangle when statistics printing is off or when
                    // candle1 or candle3 is active. Otherwise the statistics grid is drawn under a
                    // shortened chart.
                    if (!Properties.Settings.Default.PrintStatistic || candle1.Active || candle3.Active)
                    {
                        topChart.Chart.Draw(graphics, place);
                    }
                    else
                    {
                        // The chart height loses the statistics splitter's position. For example,
                        // a panel 400 high with SplitPosition 120 leaves 280 for the chart.
                        Rectangle topChartPlace = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top),
                            new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));
                        // The grid starts right below the chart area, at place.Y plus the chart
                        // height.
                        Rectangle statisticPlace = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + topChartPlace.Height),
                            new Size(seriesStatistics.Width, seriesStatistics.Height));

                        topChart.Chart.Draw(graphics, topChartPlace);

                        // The indent is 5 plus 2.5% of the width. A width of 600 gives 20, and 601
                        // gives 20.025, which Ceiling turns into 21.
                        panelIndent = 5 + statisticPlace.Width * 0.05 / 2;
                        statisticPlace.X += (int)Math.Ceiling(panelIndent);

                        seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, statisticPlace, 0, 1);
                    }
                }
                else if (!topLeft && bottomLeft != false)
                {
                    // Bottom-only layout: the label and table use their own Left and Top offsets,
                    // with no Panel2 offset added, unlike the combined layout.
                    graphics.DrawString(rightLabel.Text, rightLabel.Font, Brushes.Black,
                        new RectangleF(new PointF(place.X + rightLabel.Left, place.Y + rightLabel.Top), new SizeF(rightLabel.Width, rightLabel.Height)), sf);

                    Rectangle fpPlace = new Rectangle(
                        new Point(place.X + fpSpread1.Left, place.Y + fpSpread1.Top),
                        new Size(fpSpread1.Width, fpSpread1.Height));
                    // Makes row 0 of the last column active and scrolls it to the top right, so
                    // the printed table shows the rightmost columns.
                    fpSpread1.Sheets[0].SetActiveCell(0, fpSpread1.Sheets[0].ColumnCount - 1);
                    fpSpread1.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Right);

                    // This is the same indent rule as for the statistics grid: 5 plus 2.5% of the
                    // table width, rounded up.
                    panelIndent = 5 + fpPlace.Width * 0.05 / 2;
                    fpPlace.X += (int)Math.Ceiling(panelIndent);

                    CommonFunctions.PrintTableTo(fpSpread1, graphics, fpPlace);
                }
                else
                {
                    // Combined layout: with no statistics, the chart gets the full Panel1 height.
                    if (!Properties.Settings.Default.PrintStatistic || candle1.Active || candle3.Active)
                    {
                        Rectangle topChartPlace = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top),
                            new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height));

                        topChart.Chart.Draw(graphics, topChartPlace);
                    }
                    else
                    {
                        Rectangle topChartPlace = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top),
                            new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));
                        Rectangle statisticPlace = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + topChartPlace.Height),
                            new Size(seriesStatistics.Width, seriesStatistics.Height));

                        topChart.Chart.Draw(graphics, topChartPlace);

                        panelIndent = 5 + statisticPlace.Width * 0.05 / 2;
                        statisticPlace.X += (int)Math.Ceiling(panelIndent);

                        seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, statisticPlace, 0, 1);
                    }

                    // In the combined layout, the label and table are shifted by Panel2's Left and
                    // Top, because both panels share the one print rectangle.
                    graphics.DrawString(rightLabel.Text, rightLabel.Font, Brushes.Black,
                        new RectangleF(new PointF(place.X + splitContainer1.Panel2.Left + rightLabel.Left, place.Y + splitContainer1.Panel2.Top + rightLabel.Top), new SizeF(rightLabel.Width, rightLabel.Height)), sf);

                    Rectangle fpPlace = new Rectangle(
                        new Point(place.X + splitContainer1.Panel2.Left + fpSpread1.Left, place.Y + splitContainer1.Panel2.Top + fpSpread1.Top),
                        new Size(fpSpread1.Width, fpSpread1.Height));
                    fpSpread1.Sheets[0].SetActiveCell(0, fpSpread1.Sheets[0].ColumnCount - 1);
                    fpSpread1.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Right);

                    panelIndent = 5 + fpPlace.Width * 0.05 / 2;
                    fpPlace.X += (int)Math.Ceiling(panelIndent);

                    CommonFunctions.PrintTableTo(fpSpread1, graphics, fpPlace);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on success and on failure, so the screen title never keeps the printed "
                // Current: " suffix.
                int deletePos = candle1.Title.IndexOf(" Current: ");
                if (deletePos != -1)
                {
                    candle1.Title = candle1.Title.Substring(0, deletePos);
                }
                nowIsPrintTime = false;
            }
        }

        /// <summary>
        /// Reports the visible panels as the left quadrants; the right quadrants are always false.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topLeft = !splitContainer1.Panel1Collapsed;
            topRight = false;
            bottomLeft = !splitContainer1.Panel2Collapsed;
            bottomRight = false;
        }

        /// <summary>
        /// The clipboard dialog is modal and is disposed once it closes.
        /// </summary>
        public override void CopyToClipBoard()
        {
            annotation1.Active = false;
            ClipBoard clipboard = new ClipBoard(action);
            // The selection is set up before the dialog is shown, so the dialog opens with it
            // filled in.
            InitClipboardSelection(clipboard.clipboardSelection);
            clipboard.ShowDialog();
            clipboard.Dispose();
        }

        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            upDownModelManageUserControl1.Visible = false;

            // Holds the handle of the last area captured and is only used inside this method.
            IntPtr copyControlHandle = IntPtr.Zero;

            if (topLeft)
            {
                // With statistics printing on, the whole topPanel is captured instead of the chart
                // alone. Unlike PrintTo, active candle series do not change this choice.
                if (!Properties.Settings.Default.PrintStatistic)
                {
                    copyControlHandle = topChart.Handle;
                    CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
                }
                else
                {
                    copyControlHandle = topPanel.Handle;
                    CommonFunctions.CopyToClipboard(topPanel.Handle, topPanel.Width, topPanel.Height, true);
                }
            }
            if (bottomLeft)
            {
                // The horizontal scroll bar is turned off and repainted before capture, then set
                // back to AsNeeded and repainted again.
                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpSpread1.Refresh();
                copyControlHandle = bottomPanel.Handle;
                CommonFunctions.CopyToClipboard(copyControlHandle, bottomPanel.Width, bottomPanel.Height, true);
                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                fpSpread1.Refresh();
            }

            upDownModelManageUserControl1.Visible = true;
            upDownModelManageUserControl1.Select();

            // Processes pending window messages so the restored controls repaint before this
            // returns.
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the full reload through DoDisplay. History and timing are recorded only when
        /// putToHistory is true.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            // step stays null when putToHistory is false. The closing block at 244 checks the same
            // flag, so FinishStep is never reached with null.
            StepPerformance step = null;

            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);

                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            string resetScaleText = string.Empty;
            // Loads the stored axis limits into panel1_mainChartMin and panel1_mainChartMax by
            // reference, before the drawings are cleared and the data reloaded.
            RestoreCurrentLimits(resetScaleText, context.ticker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, action, false);
            lansaroDrawings.ClearDrawings();

            // DoDisplay calls InitRequests again itself, so each refresh sets up the requests
            // twice.
            InitRequests(action.initStateKey);
            DoDisplay();
            // Saved presentation is restored only when this view stands alone, not inside a custom
            // view.
            if ((whoI != whoIam.partOfCustomView) && (whoI != whoIam.partOfCustomViewOnDesignTime))
            {
                RestorePresentation(string.Empty, true, null, true);

                // Drawings are hidden in the points and relative bar states.
                if (holderTopState == HolderTopState.hsPoints || holderTopState == HolderTopState.hsBarRelative)
                {
                    lansaroDrawings.HideAll();
                }
            }

            if (putToHistory)
            {
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// Order matters: interval view cleared, styles and colours set, toolbar state set, data
        /// requested and filled, axis limits adjusted, layout resumed, and the interval view
        /// restored last.
        /// </summary>
        public override void DoDisplay()
        {
            // Remembers whether the interval-change view was showing, so it can be put back at the
            // end after clearing.
            returnToInterval = intervalChangeIsDisplayed;
            ClearIntervalChange();

            marksTip1.MouseDelay = 5;
            marksTip2.MouseDelay = 5;
            marksTip3.MouseDelay = 5;
            marksTip4.MouseDelay = 5;

            // The drawings context menu is set up only once, on the first display.
            if (lansaroDrawings.contextMenuStrip == null)
            {
                lansaroDrawings.InitContextMenu(contextMenuStripChart);
            }
            
            SetIfApplicableEndDate();
          
  
            // UI changed
            topChart.SuspendLayout();
            // The axis starts automatic, and AjasMinMax may later fix explicit limits.
            topChart.Axes.Left.Automatic = true;

            string resetScale = string.Empty;
            RestoreCurrentLimits(resetScale, context.ticker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, action, false);

            // Layout is suspended on both controls until the ResumeLayout calls near the end.
            fpSpread1.SuspendLayout();

            ClearInternalHolders();
            CorrectButtonsCaptionsOnToolBar();

            BringToFront();
            // The wait cursor is reset after the data block whether or not the request succeeded.
            Cursor = Cursors.WaitCursor;

            candle1.Brush.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            candle1.Brush.Gradient.Visible = true;

            candle3.Brush.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            candle3.Brush.Gradient.Visible = true;

            points1.Pointer.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            points1.Pointer.Brush.Gradient.Visible = true;
            points2.Pointer.Brush.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            points2.Pointer.Brush.Gradient.Visible = true;

            // With no external palette, line and candle colours come from settings, and reports
            // override them unless the base palette is "lightDefault". With an external palette,
            // candle3 and candle4 take its relative colour instead.
            if (paletteForExternalRequest == null)
            {
                line1.Color = Properties.Settings.Default.valMetricColor;
                line2.Color = Properties.Settings.Default.valCompareColor;
                line4.Color = Properties.Settings.Default.valMetricColor;
                line5.Color = Properties.Settings.Default.valCompareColor;
                line3.Color = Properties.Settings.Default.valMetricColor;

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

                if (whoI == whoIam.partOfReport && Properties.Settings.Default.CurrentBasePalette != "lightDefault")
                {
                    line1.Color = CommonFunctions.commonReportPalete.valMetricColor;
                    line2.Color = CommonFunctions.commonReportPalete.valCompareColor;
                    line4.Color = CommonFunctions.commonReportPalete.valMetricColor;
                    line5.Color = CommonFunctions.commonReportPalete.valCompareColor;
                    line3.Color = CommonFunctions.commonReportPalete.valMetricColor;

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
                }
            }
            else
            {
                SetPaletteToChart(topChart, paletteForExternalRequest, true);

                line1.Brush.Color = paletteForExternalRequest.tvMetricColor;
                line2.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;
                line4.Brush.Color = paletteForExternalRequest.tvMetricColor;
                line5.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;
                line3.Brush.Color = paletteForExternalRequest.tvRelativeColor;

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

            }
            // Gradient colours are fixed after the palette step, so no palette changes them.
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

            // && binds tighter than ||. The tool shows when a compare code other than "NONE" has a
            // non-empty compare ticker, or when the code is "PeerGroup". For example, "PeerGroup"
            // with an empty ticker shows it, and "NONE" hides it.
            ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.Visible = context.compareCode != "NONE" && context.compareTicker.Length > 0 || context.compareCode == "PeerGroup";
            // ShillerPE always hides the compare tool, and its request below sends "NONE" and an
            // empty compare ticker.
            if (action.initStateKey == "ShillerPE")
            {
                ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.Visible = false;
            }

            bool careBenchmarkPrev = !ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.Visible;

            InitRequests(action.initStateKey);
            // Charts are filled only when this request reports success; otherwise the code skips
            // straight to the axis and layout steps.
            if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", action.initStateKey == "ShillerPE" ? "NONE" : context.compareCode,
                action.initStateKey == "ShillerPE" ? "" : context.compareTicker,
                action.initStateKey, frequency, frequency, frequency))
            {
                // data processing                                  
                if (requestSalesAEManager != null)
                {
                    // The extra requests use the state key with "ValHelp" and "Help" appended, and
                    // the second one is always monthly.
                    requestSalesAEManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, context.compareCode, context.compareTicker, action.initStateKey + "ValHelp", null);

                    KeyStatsCommonRequest.Frequency fr = KeyStatsCommonRequest.Frequency.monthly;
                    requestSalesAEManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker,
                        action.initStateKey + "Help", fr, fr, fr);

                }

                // A natural-log scale is switched to linear while data and statistics are filled,
                // then set back once filling is done.
                bool delLog = GetScale() == TypeOfScale.isLogarithmicE;
                if (delLog)
                {
                    SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                }
                FillDataByKeys();

                DisplayCorrectPresentation();
                FillStatistics();

                if (delLog)
                {
                    SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
                }
            }

            Cursor = Cursors.Default;

            // Runs after the data fill, so the min/max it reads come from the freshly loaded
            // series.
            AjasMinMax();
            CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);

            // The right-hand gap is 50 when line captions are shown and 20 otherwise; the left gap
            // is always 20.
            topChart.Axes.Bottom.MaximumOffset = AdditionalServices.Default.ShowLineCaptions ? 50 : 20;
            topChart.Axes.Bottom.MinimumOffset = 20;


            CommonFunctions.SetRecessionShading(topChart);
            CommonFunctions.AdjustedTimeIncrement(topChart);

            // Reopens the interval-change view if it was showing before the clear at the start.
            if (returnToInterval)
            {
                InitIntervalChangeView(null, null);
            }
            topChart.ResumeLayout(true);
            fpSpread1.ResumeLayout(true);

            topChart.Select();
            fpSpread1.Visible = true;

            SetModelManageOnThePlace();

            if (upDownModelManageUserControl1.Visible)
            {
                upDownModelManageUserControl1.Select();
            }

            // A hidden compare tool combined with the non-relative state triggers the switch.
            if (careBenchmarkPrev && relativeTopButtonState == RelativeTopButtonState.rstNotRelative)
            {
                SwitchAbsRelativeAndVers();
            }
        }

        /// <summary>
        /// Defaults to today with no custom end. When HistoryPeriod has a second ';' token that
        /// parses as a date, that date becomes the end and customEndDate is set. For example, "A;B"
        /// tries to parse B.
        /// </summary>
        void SetIfApplicableEndDate()
        {
            endDate = DateTime.Today;
            customEndDate = false;
            string[] tok = context.HistoryPeriod.Split(new char[] { ';' });
            if (tok.Length > 1)
            {
                DateTime parsedEnd;
                if (CommonFunctions.TryParseHistoryDate(tok[1], out parsedEnd))
                {
                    endDate = parsedEnd;
                    customEndDate = true;
                }
            }
        }


        /// <summary>
        /// Clamps the left axis to the stored panel limits, but only when the loaded data goes
        /// beyond them.
        /// </summary>
        void AjasMinMax()
        {
            topChart.Axes.Left.Automatic = true;
            // With the setting off, the axis just stays automatic.
            if (!Properties.Settings.Default.ClipChartsRegionByMinMax)
            {
                return;
            }
            double wMin = double.NaN;
            double wMax = double.NaN;

            for (int i = 0; i < topChart.Series.Count; i++)
            {
                if (topChart.Series[i].Active && topChart.Series[i].Count > 0)
                {
                    // The first active non-empty series seeds the range, and later ones only widen
                    // it.
                    if (double.IsNaN(wMin) && double.IsNaN(wMax))
                    {
                        wMin = topChart.Series[i].MinYValue();
                        wMax = topChart.Series[i].MaxYValue();
                    }
                    else
                    {
                        wMin = Math.Min(wMin, topChart.Series[i].MinYValue());
                        wMax = Math.Max(wMax, topChart.Series[i].MaxYValue());
                    }
                }
            }

            // Both stay NaN when no series is active with points, and then only the repaint runs.
            if (!double.IsNaN(wMin) && !double.IsNaN(wMax))
            {
                // On a non-linear scale, the deltas are taken off so the range compares to the
                // stored limits on the same basis, and they are added back at 509-510.
                if (GetScale() != TypeOfScale.isLinear)
                {
                    wMin = wMin - commonDeltaPanelOne - standardDelta;
                    wMax = wMax - commonDeltaPanelOne - standardDelta;
                }

                // Limits of 0 and 0 count as no stored limits.
                if (panel1_mainChartMax != 0 || panel1_mainChartMin != 0)
                {
                    // Example on a linear scale: data 5..40 with limits 10..30 sets the axis to
                    // 10..30. Data 12..25 leaves the axis automatic.
                    if (wMax > panel1_mainChartMax || wMin < panel1_mainChartMin)
                    {
                        if (GetScale() != TypeOfScale.isLinear)
                        {
                            wMin = wMin < panel1_mainChartMin ? panel1_mainChartMin + commonDeltaPanelOne + standardDelta : wMin + commonDeltaPanelOne + standardDelta;
                            wMax = wMax > panel1_mainChartMax ? panel1_mainChartMax + commonDeltaPanelOne + standardDelta : wMax + commonDeltaPanelOne + standardDelta;
                        }
                        else
                        {
                            wMin = wMin < panel1_mainChartMin ? panel1_mainChartMin : wMin;
                            wMax = wMax > panel1_mainChartMax ? panel1_mainChartMax : wMax;
                        }
                        topChart.Axes.Left.SetMinMax(wMin, wMax);
                    }
                }
            }
            topChart.Invalidate();
        }

        /// <summary>
        /// Both panels are shown first. A panel is collapsed only when the other left flag is set;
        /// if neither is set, both stay visible.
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
        /// Returns the same mapping as GetCurrentViewLayout.
        /// </summary>
        public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topRight = false;
            bottomRight = false;
            topLeft = !splitContainer1.Panel1Collapsed;
            bottomLeft = !splitContainer1.Panel2Collapsed;
        }
    }
}
