/*
 * Builds the return-on-capital holder's output paths: printing its panels, copying panel snapshots
 * to the clipboard, refreshing data and switching between the ROE, ROA and ROI views. The layout
 * has a top chart with an optional statistics grid under it, plus a bottom-left panel and a
 * bottom-right panel, nested in two split containers. PrintTo, InitView, GetView and
 * CopyToClipBoard all read this layout from the same four position flags, and topRight plays no
 * part in any of them. Data flows from InitState or RefreshByContext through InitRequests, which
 * rebuilds the request manager, then through DoDisplay, which fetches, fills and rescales the
 * chart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;


using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Properties;

using DorteRo.BaseControls; 

using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.KeyStats.ReturnOnCapital
{
    public partial class ReturnOnCapitalHolderControl : BaseHolderControl
    {
        #region -------------------General Control Standards-----------------

        /// <summary>
        /// Print this holder to a standard printer
        ///</summary>
        public override void PrintTo(Graphics graphics, Rectangle place,
            bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // Exceptions thrown while setting up or drawing are caught and discarded, so the
            // caller gets no signal and the page may be left partly drawn.
            try
            {
                // The label captions are drawn centred within their label rectangles, and
                // LineLimit keeps a partly fitting last line of text from being drawn.
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center; // horizontal center
                stringFormat.FormatFlags =  StringFormatFlags.LineLimit;

                // Each of the three grids gets print settings for its sheet 0 without headers or a
                // border. Only the statistics grid keeps its column headers.
                FarPoint.Win.Spread.PrintInfo printInfo = new FarPoint.Win.Spread.PrintInfo(); 
                printInfo.ShowColumnHeaders = false;
                printInfo.ShowRowHeaders = false;
                printInfo.ShowBorder = false;
                // The table is printed at 95% of its on-screen zoom. For example, a screen zoom of
                // 1.0 prints at 0.95.
                printInfo.ZoomFactor = fpSpread1.ZoomFactor * 0.95f;
                fpSpread1.SetPrintInfo(printInfo, 0);	//Set the print information for Sheet1 (index 0).
                FarPoint.Win.Spread.PrintInfo printInfo2 = new FarPoint.Win.Spread.PrintInfo(); 
                printInfo2.ShowColumnHeaders = false;
                printInfo2.ShowRowHeaders = false;
                printInfo2.ShowBorder = false;
                printInfo2.ZoomFactor = fpSpread2.ZoomFactor;
                fpSpread2.SetPrintInfo(printInfo2, 0);
                FarPoint.Win.Spread.PrintInfo printInfo3 = new FarPoint.Win.Spread.PrintInfo(); 
                printInfo3.ShowColumnHeaders = true;
                printInfo3.ShowRowHeaders = false;
                printInfo3.ShowBorder = false;
                printInfo3.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;
                seriesStatistics.fpSpreadStatistics.SetPrintInfo(printInfo3, 0);
                // The flag combination picks the branch. Bottom-left plus bottom-right without the
                // chart prints both tables at the offsets their split panels have on screen. Any
                // combination not matched by the three branches after this one falls through to
                // the final else.
                if ( (topLeft == false) && (bottomLeft == true) && (bottomRight == true) ) 
                {
                    graphics.DrawString(rightLabel.Text, rightLabel.Font, Brushes.Black, new RectangleF(new PointF(place.X + splitContainer2.Panel2.Left + rightLabel.Left, place.Y + splitContainer1.Panel2.Top + rightLabel.Top), new SizeF(rightLabel.Width, rightLabel.Height)), stringFormat);
                    Rectangle rightPlace = new Rectangle(new Point(place.X + splitContainer2.Panel2.Left + fpSpread1.Left, place.Y + splitContainer1.Panel2.Top + fpSpread1.Top), new Size(fpSpread1.Width, fpSpread1.Height));
                    // Shifts the table right by 5 pixels plus 2.5% of its width, rounded up. A
                    // 400-pixel-wide table moves 5 + 10 = 15 pixels.
                    double deviationFactor = 5 + rightPlace.Width * 0.05 / 2;
                    rightPlace.X = rightPlace.X + (int)Math.Ceiling(deviationFactor);
                    CommonFunctions.PrintTableTo(fpSpread1, graphics, rightPlace);
                    
                    graphics.DrawString(ultraLabel3.Text, ultraLabel3.Font, Brushes.Black, new RectangleF(new PointF(place.X + splitContainer2.Panel1.Left + ultraLabel3.Left, place.Y + splitContainer2.Panel1.Top + ultraLabel3.Top), new SizeF(ultraLabel3.Width, ultraLabel3.Height)), stringFormat);
                    Rectangle bottomLeftPlace = new Rectangle(new Point(place.X + splitContainer2.Panel1.Left + fpSpread2.Left, place.Y + splitContainer2.Panel1.Top + fpSpread2.Top), new Size(fpSpread2.Width, fpSpread2.Height));
                    // This shift has no fixed 5-pixel part. A 400-pixel-wide grid moves by
                    // ceil(10) = 10 pixels.
                    deviationFactor = bottomLeftPlace.Width * 0.05 / 2;
                    bottomLeftPlace.X = bottomLeftPlace.X + (int)Math.Ceiling(deviationFactor);
                    CommonFunctions.PrintTableTo(fpSpread2, graphics, bottomLeftPlace);
                }
                else if ( (topLeft == true) && (bottomLeft == false) && (bottomRight == false) ) 
                {
                    // With statistics printing off, the chart alone fills the whole target
                    // rectangle.
                    if (Settings.Default.PrintStatistic == false)
                    {
                        topChart.Chart.Draw(graphics, place);
                    }
                    else
                    {
                        // The chart's height is reduced by the statistics splitter position, and
                        // the statistics grid is drawn starting at the bottom edge of that reduced
                        // chart area.
                        Rectangle topPlace = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));
                        Rectangle newplace = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + topPlace.Height), new Size(seriesStatistics.Width, seriesStatistics.Height));
                        topChart.Chart.Draw(graphics, topPlace);
                        seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, newplace, 0, 1);
                    }
                }
                else if ( (topLeft == false) && (bottomLeft == true) && (bottomRight == false) ) 
                {
                    // When only one bottom panel is printed, the split-container offsets are left
                    // out, so the label and table sit relative to the target rectangle itself, and
                    // the label spans its full width.
                    graphics.DrawString(ultraLabel3.Text, ultraLabel3.Font, Brushes.Black, new RectangleF(new PointF(place.X + ultraLabel3.Left, place.Y + ultraLabel3.Top), new SizeF(place.Width, ultraLabel3.Height)), stringFormat);
                    Rectangle bottomLeftPlace = new Rectangle(new Point(place.X + fpSpread2.Left, place.Y + fpSpread2.Top), new Size(fpSpread2.Width, fpSpread2.Height));
                    double deviationFactor = 5 + bottomLeftPlace.Width * 0.05 / 2;
                    bottomLeftPlace.X = bottomLeftPlace.X + (int)Math.Ceiling(deviationFactor);
                    CommonFunctions.PrintTableTo(fpSpread2, graphics, bottomLeftPlace);
                }
                else if ( (topLeft == false) && (bottomLeft == false) && (bottomRight == true) ) 
                {
                    graphics.DrawString(rightLabel.Text, rightLabel.Font, Brushes.Black, new RectangleF(new PointF(place.X + rightLabel.Left, place.Y + rightLabel.Top), new SizeF(rightLabel.Width, rightLabel.Height)), stringFormat);
                    Rectangle rightPlace = new Rectangle(new Point(place.X + fpSpread1.Left, place.Y + fpSpread1.Top), new Size(fpSpread1.Width, fpSpread1.Height));
                    double deviationFactor = 5 + rightPlace.Width * 0.05 / 2;
                    rightPlace.X = rightPlace.X + (int)Math.Ceiling(deviationFactor);
                    CommonFunctions.PrintTableTo(fpSpread1, graphics, rightPlace);
                }
                else
                {
                    // Reached with the chart and both tables, or with any other mix not matched
                    // above, including all flags false. In every such case the chart and both
                    // tables are printed.
                    if (Settings.Default.PrintStatistic == false)
                    {
                        // Without statistics, the chart takes the full height of the top split
                        // panel.
                        Rectangle topPlace1 = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height));
                        topChart.Chart.Draw(graphics, topPlace1);
                    }
                    else
                    {
                        Rectangle topPlace = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));
                        Rectangle newplace = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + topPlace.Height), new Size(seriesStatistics.Width, seriesStatistics.Height));
                        topChart.Chart.Draw(graphics, topPlace);
                        seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, newplace, 0, 1);
                    }

                    // Draw the Right Text
                    graphics.DrawString(rightLabel.Text, rightLabel.Font, Brushes.Black, new RectangleF(new PointF(place.X + splitContainer2.Panel2.Left + rightLabel.Left, place.Y + splitContainer1.Panel2.Top + rightLabel.Top), new SizeF(rightLabel.Width, rightLabel.Height)), stringFormat);
                    Rectangle rightPlace = new Rectangle(new Point(place.X + splitContainer2.Panel2.Left + fpSpread1.Left, place.Y + splitContainer1.Panel2.Top + fpSpread1.Top), new Size(fpSpread1.Width, fpSpread1.Height));
                    double deviationFactor = 5 + rightPlace.Width * 0.05 / 2;
                    rightPlace.X = rightPlace.X + (int)Math.Ceiling(deviationFactor);
                    CommonFunctions.PrintTableTo(fpSpread1, graphics, rightPlace);
                    
                    // Draw the Middle Text
                    graphics.DrawString(ultraLabel3.Text, ultraLabel3.Font, Brushes.Black, new RectangleF(new PointF(place.X + splitContainer1.Panel1.Left + ultraLabel3.Left, place.Y + splitContainer1.Panel2.Top + ultraLabel3.Top), new SizeF(ultraLabel3.Width, ultraLabel3.Height)), stringFormat);
                    Rectangle bottomLeftPlace = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left + fpSpread2.Left, place.Y + splitContainer1.Panel2.Top + fpSpread2.Top), new Size(fpSpread2.Width, fpSpread2.Height));
                    // As in the two-table branch above, the bottom-left table is shifted without
                    // the fixed 5 pixels.
                    deviationFactor = bottomLeftPlace.Width * 0.05 / 2;
                    bottomLeftPlace.X = bottomLeftPlace.X + (int)Math.Ceiling(deviationFactor);
                    CommonFunctions.PrintTableTo(fpSpread2, graphics, bottomLeftPlace);
                }
            }
            catch(Exception)                                        
            {
            }

        } // end of Print
        // ================== Copy to Clipboard =================
        /// <summary>
        /// Put the control snapshot to the ClipBoard
        ///</summary>
        public override void CopyToClipBoard()
        {
            // The dialog works on its own clipboard selection, which is seeded from this holder
            // before it is shown. The dialog is disposed once it closes because it is shown
            // modally.
            ClipBoard clipBoard = new ClipBoard(action);
            InitClipboardSelection(clipBoard.clipboardSelection);
            clipBoard.ShowDialog();
            clipBoard.Dispose();
        } // end of CopyToClipBoard

        /// <summary>
        /// Copy the snapshot of the holder to the clipboard. when the parameters is false the corresponding frame is
        /// removed from snapshot.
        /// Used by the corporate reports to cutout placeholders.
        /// </summary>
        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // Print colours are applied before capture. When they differ from the screen colours,
            // the control is redrawn and DoEvents pumps the paint messages, so the captured pixels
            // show the print colours rather than the stale screen image.
            Options options = new Options();
            options.parent = mainForm;
            options.InitOptions();
            options.SaveColorsBeforePrint(false);
            if (Options.restoreColor || Options.restoreGradient)
            {
                DoDisplay();
                // we need to force paint of screen so we call DoDisplay and after that DoEvents
                System.Windows.Forms.Application.DoEvents();
            }
            // Copy one of 4 panels to a new device context
            IntPtr hwnd = IntPtr.Zero;
            // Each requested panel is captured in turn, in the order chart, bottom-left,
            // bottom-right. hwnd only holds the handle of the last panel handled.
            if (topLeft)
            {
                // With statistics printing on, the whole top panel is captured, so the statistics
                // grid under the chart is included.
                if (Settings.Default.PrintStatistic == false) 
                {
                    hwnd = topChart.Handle;
                    CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
                }
                else
                {
                    hwnd = topPanel.Handle;
                    CommonFunctions.CopyToClipboard(topPanel.Handle, topPanel.Width, topPanel.Height, true);
                }
            }
            if (bottomLeft)
            {
                hwnd = leftPanel.Handle;
                // The horizontal scroll bar is hidden and repainted before capture so it does not
                // appear in the snapshot, then restored to AsNeeded afterwards.
                fpSpread2.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpSpread2.Refresh();
                CommonFunctions.CopyToClipboard(hwnd, leftPanel.Width, leftPanel.Height, true);
                fpSpread2.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                fpSpread2.Refresh();
            }
            if (bottomRight)
            {
                hwnd = rightPanel.Handle;
                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpSpread1.Refresh();
                CommonFunctions.CopyToClipboard(hwnd, rightPanel.Width, rightPanel.Height, true);
                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                fpSpread1.Refresh();
            }
            // The screen colours are put back and repainted with the same DoEvents step, so the
            // control does not keep showing print colours.
            if (Options.restoreColor || Options.restoreGradient)
            {
                options.RestoreColorsAfterPrint(false);
                DoDisplay(); // we need to force paint of screen so we call DoDisplay and after that DoEvents
                System.Windows.Forms.Application.DoEvents();
            }

        } // end of CopyToClipBoard
        #endregion ------------------------------------------------------------

        #region -------------- Data Functions ---------------
        /// <summary>
        /// Refresh the content of Holder control to display the latest values from datasource
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            // The performance step exists only when putToHistory is true, and it is finished under
            // the same flag, so it is never dereferenced while still null.
            StepPerformance singleStepReport = null;
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                singleStepReport = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            // User drawings on the chart are removed because they belong to the previous context.
            lansaroDrawings.ClearDrawings();
            // Why do we reinitialize all requests
            // First, we did it to receive the Sales Growth % series for new company. When the properties HolderDescription.xml
            // was introduced into picture, the function DoDisplay start to use only ChartsRequestDescription.xml.
            // so, we do not need re-Initialize
            InitRequests(action.initStateKey);
            DoDisplay();
            // First, we need to initialized - full Initial(putToHistory == true) in case of no any chnages for View.
            // So it is not needed, if window is embeded to the corporate view - it will be InitView inside RestorePresentation
            if (whoI != whoIam.partOfCustomView && whoI != whoIam.partOfCustomViewOnDesignTime)
            {
                // Embedded custom-view instances are skipped here because their layout is restored
                // by the surrounding view.
                RestorePresentation("", true, null, true);
            }
            if (putToHistory)
            {
                singleStepReport.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        } // RefreshByContext
        public override void DoDisplay()
        {
            // The chart context menu is attached only on the first display.
            if (lansaroDrawings.contextMenuStrip == null)
            {
                lansaroDrawings.InitContextMenu(contextMenuStripChart);
            }
            // The end date is recomputed from the context on each display, before any data is
            // requested.
            SetIfApplicableEndDate();
            topChart.SuspendLayout();
            fpSpread1.SuspendLayout();

            CorrectButtonsCaptionsOnToolBar();

            this.BringToFront();
            topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // With no external palette, line colours come from the user settings. Inside a report
            // whose base palette is not "lightDefault", the shared report palette overrides them.
            // An external palette instead colours the chart and the series brushes.
            if (paletteForExternalRequest == null)
            {
                line6.Color = Settings.Default.MainTickerActualColor;
                line7.Color = Settings.Default.CompareActualColor;
                line8.Color = Settings.Default.RelativeColor;
                line9.Color = Settings.Default.RelativeColor;
                line1.Color = Settings.Default.MainTickerActualColor;
                line2.Color = Settings.Default.CompareActualColor;
                if (whoI == whoIam.partOfReport)
                {
                    if (Settings.Default.CurrentBasePalette != "lightDefault")
                    {
                        line6.Color = CommonFunctions.commonReportPalete.MainTickerActualColor;
                        line7.Color = CommonFunctions.commonReportPalete.CompareActualColor;
                        line8.Color = CommonFunctions.commonReportPalete.RelativeColor;
                        line9.Color = CommonFunctions.commonReportPalete.RelativeColor;
                        line1.Color = CommonFunctions.commonReportPalete.MainTickerActualColor;
                        line2.Color = CommonFunctions.commonReportPalete.CompareActualColor;
                    }
                }
            }
            else
            {
                SetPaletteToChart(topChart, paletteForExternalRequest);
                line6.Brush.Color = paletteForExternalRequest.tvMetricColor;
                line7.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;
                line8.Brush.Color = paletteForExternalRequest.tvRelativeColor;
                line9.Brush.Color = paletteForExternalRequest.tvRelativeColor;
                line1.Brush.Color = paletteForExternalRequest.tvMetricColor;
                line2.Brush.Color = paletteForExternalRequest.tvMetricCompareColor;

            }
            // The tool keyed "4" is shown only when there is a comparison: a compare code other
            // than "NONE" together with a non-empty compare ticker, or the "PeerGroup" code, which
            // needs no ticker.
            ToolbarsManager.Toolbars[0].Tools["4"].SharedProps.Visible = (context.compareCode != "NONE" && context.compareTicker.Length != 0) || context.compareCode == "PeerGroup";

            // Both web requests must succeed before anything is filled. If either fails, the chart
            // keeps its previous data, but the cursor, layout and panel sizes below are still
            // reset.
            if (requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix,  context.ticker, context.compareCode, context.compareTicker, "ReturnOnCapital", null))
            {
                if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker, "ReturnOnCapital",
                    frequency, frequency, frequency))
                {
                    // A logarithmic scale is switched to linear while the series are refilled,
                    // then restored, so the user's log choice survives the refresh.
                    bool wasInLog = (GetScale() == TypeOfScale.isLogarithmicE);
                    if (wasInLog)
                    {
                        SetScale(topChart, TypeOfScale.isLinear, true);
                    }
                    FillDataByKeys();
                    FillStatistics();
                    if (wasInLog)
                    {
                        SetScale(topChart, TypeOfScale.isLogarithmicE, true);
                    }
                    
                    CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);
                    CommonFunctions.SetRecessionShading(topChart);
                    CommonFunctions.AdjustedTimeIncrement(topChart);
                    // The bottom axis gets extra room on the right when line captions are shown:
                    // 50 pixels, against 20 otherwise.
                    topChart.Axes.Bottom.MaximumOffset = ( AdditionalServices.Default.ShowLineCaptions ? 50 : 20);
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            topChart.ResumeLayout(true);
            fpSpread1.ResumeLayout(true);
            // The resize handlers are called directly with null arguments to lay out both bottom
            // panels for the new data.
            leftPanel_Resize(null, null);
            rightPanel_Resize(null, null);
            topChart.Select();
        }

        private void SetIfApplicableEndDate()
        {
            // Inititalize to current date anyway
            endDate = DateTime.Today;
            // Defaults to today with no custom end date. Only a HistoryPeriod with at least two
            // ';'-separated parts whose second part parses as a date replaces them.
            customEndDate = false;
            string[] historyPeriods = context.HistoryPeriod.Split(';');
            if (historyPeriods.Length > 1)
            {
                if (CommonFunctions.TryParseHistoryDate(historyPeriods[1], out DateTime savedTo))
                {
                    endDate = savedTo;
                    customEndDate = true;
                }
            }
        }

        public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // All panels are expanded first, so a collapse left over from an earlier view does not
            // persist.
            splitContainer1.Panel1Collapsed = false;
            splitContainer1.Panel2Collapsed = false;
            splitContainer2.Panel1Collapsed = false;
            splitContainer2.Panel2Collapsed = false;
            // If all three meaningful flags are false, nothing is collapsed and the full layout
            // stays visible. Example: topLeft false, bottomLeft true, bottomRight false collapses
            // the chart panel and the bottom-right panel.
            if (topLeft || bottomLeft || bottomRight)
            {
                if (!topLeft)
                {
                    splitContainer1.Panel1Collapsed = true;
                }
                // When neither bottom panel is wanted, the whole lower split is collapsed, and
                // splitContainer2 is left untouched.
                if (!bottomLeft && !bottomRight)
                {
                    splitContainer1.Panel2Collapsed = true;
                }
                else 
                {
                    if (!bottomLeft)
                    {
                        splitContainer2.Panel1Collapsed = true;
                    }
                    if (!bottomRight)
                    {
                        splitContainer2.Panel2Collapsed = true;
                    }
                }
            }
        }
        public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            // This layout has no top-right panel, so it is always reported as hidden.
            topRight = false;
            topLeft = !splitContainer1.Panel1Collapsed;
            // A collapsed lower split hides both bottom panels whatever splitContainer2's own
            // state is.
            if (splitContainer1.Panel2Collapsed)
            {
                bottomLeft = false;
                bottomRight = false;
            }
            else 
            {
                bottomLeft = !splitContainer2.Panel1Collapsed;
                bottomRight = !splitContainer2.Panel2Collapsed;
            }
        }

        public override void InitState(ActionDescription ad)
        {
            // Clear only shows which data do we view, not the consistency of views.
            // But it needed to save
            line1.Clear();
            line2.Clear();
            line6.Clear();
            line7.Clear();
            line8.Clear();
            line8.Active = false;
            line9.Clear();
            line9.Active = false;

            // With a null description, the key stays empty, the scale is not changed and no case
            // in the switch below matches, so the top and right panel states keep their previous
            // values.
            string initStateKey = "";
            if (ad != null)
            {
                initStateKey = ad.initStateKey;
                if (!string.IsNullOrEmpty(ad.mainChartScale))
                {
                    // Only the exact value "LOG" switches to a logarithmic scale. The menu item
                    // then offers the way back to linear.
                    if (ad.mainChartScale == "LOG")
                    {
                        SetScale(topChart, TypeOfScale.isLogarithmicE, true);
                        scaleToolStripMenuItem.Text = "Linear Scale";
                    }
                }
            }

            ClearSpread_ROE_ROA_ROI();
            holderTopState = HolderTopState.hsAbsolute;
            holderRightState = HolderRightState.hrAbsolute;
            // The left-axis labels are set to show one decimal place, for example 12.345 as
            // "12.3".
            topChart.Axes.Left.Labels.ValueFormat = "#0.0";
            relativeTopButton.Text = "Relative";
            keyFirstPart = initStateKey;
            // Requests are rebuilt for the new key before the panel states are set. The data
            // itself is only fetched later, in DoDisplay.
            InitRequests(initStateKey);

            // The bottom-left panel always starts in its spreadsheet mode.
            leftPanelState = leftPanelStateEnumerator.lpsSpread;
            switch (initStateKey)
            {
                case "ROE":
                    topPanelState = topPanelStateEnumerator.tpsROE;
                    rightPanelState = rightPanelStateEnumerator.rpsROE;
                    break;
                case "ROA":
                    topPanelState = topPanelStateEnumerator.tpsROA;
                    rightPanelState = rightPanelStateEnumerator.rpsROA;
                    break;
                case "ROI":
                    topPanelState = topPanelStateEnumerator.tpsROI;
                    rightPanelState = rightPanelStateEnumerator.rpsROI;
                    break;
            }

            corectTopButtons();
            corectLeftButtons();
            corectRightButtons();
            CorrectButtonsCaptionsOnToolBar();
        } // end of InitState

        // Initialize private data. It should be called before RefreshByContext
        private void InitRequests(string initStateKey)
        {
            // Each call discards the previous request manager and builds a new one, so requests
            // from an earlier key do not carry over.
            requestManager = null;
            requestManager = new KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;
            string content = null;
            content = FormatLocalRawTSRequest(initStateKey);
            // The locally formatted time-series request is added only when it is non-empty. The
            // helper-values request and the items request are added every time.
            if (content != null && content.Length != 0)
            {
                requestManager.CollectRawTSRequestFromXML(content);
            }
            requestManager.AddRequest("DorteRo.KeyStats.ReturnOnCapital.ReturnOnCapital_HelperValues_RequestDescription.xml");
            requestManager.CollectRawTSRequest("DorteRo.KeyStats.ReturnOnCapital.ReturnOnCapital_ROCItemsRequestDescription.xml");
        }

        private void switchButton_Click(object sender, EventArgs e)
        {
            // Toggles the bottom-left panel between its graph mode and its spreadsheet mode. Any
            // state other than graph switches to graph.
            if (leftPanelState == leftPanelStateEnumerator.lpsGraph)
            {
                leftPanelState = leftPanelStateEnumerator.lpsSpread;
            }
            else
            {
                leftPanelState = leftPanelStateEnumerator.lpsGraph;
            }
            corectLeftButtons();
            correctLeftView();
        }

        private void roaButton_Click(object sender, EventArgs e)
        {
            // The log state is read before the switch, so the refill runs on a linear scale and
            // the log scale is restored afterwards.
            bool wasInLog = (GetScale() == TypeOfScale.isLogarithmicE);
            this.Cursor = Cursors.WaitCursor;
            topPanelState = topPanelStateEnumerator.tpsROA;
            corectTopButtons();
            ActivateLines();
            if (wasInLog)
            {
                SetScale(topChart, TypeOfScale.isLinear, true);
            }
            correctTop();
            FillStatistics();
            if (wasInLog)
            {
                SetScale(topChart, TypeOfScale.isLogarithmicE, true);
            }
            // The right panel is then moved to the same metric as the top chart, so the two views
            // stay matched.
            actualROAButton_Click(sender, e);
            this.Cursor = Cursors.Default;
        }

        private void CalculateRelativeLine()
        {
            // The relative line is rebuilt from scratch each time and stays empty when there is no
            // relative table.
            line8.Clear();
            if (tblRelative == null) return;
            DataRow[] drs = tblRelative.Select();
            string dateOfValue = null;
            string value = null;
            double rValue = 0;
            for (int i = 0; i < drs.Length; i++)
            {
                dateOfValue = (string)drs[i]["dateOfValue"];
                value = (string)drs[i]["value"];
                // Rows whose value or date fails validation are skipped, and so are values that
                // convert to infinity or NaN, so only finite points reach the series.
                if (CommonFunctions.ValidateValue(value) && CommonFunctions.ValidateDate(dateOfValue))
                {
                    DateTime tickerDate = Convert.ToDateTime(dateOfValue);
                    rValue = Convert.ToDouble(value);
                    if (!double.IsInfinity(rValue) && !double.IsNaN(rValue))
                    {
                        line8.Add(tickerDate, rValue);
                    }
                }
            }
        }

        private void correctTop()
        {
            // The relative table is cleared first, so a table from an earlier comparison is never
            // reused when the current context has none.
            tblRelative = null;

            correctTopView("tkrFakeCell");
            line8.Clear();
            line9.Clear();
            // The compare view and the relative calculation run only when the compare code is
            // exactly "NONE"-different under ordinal comparison. The right view is rebuilt before
            // CalculateRelativeLine so that it reads whatever relative table that step leaves
            // behind.
            if (String.CompareOrdinal(context.compareCode, "NONE") != 0)
            {
                correctTopView("cmpFakeCell");
                if (!AdditionalServices.Default.IndexRelativeChartMethodology)
                {
                    correctRightView();
                }
                else
                {
                    correctRightViewAsIndex();
                }
                CalculateRelativeLine();
            }
            // several enablings
            if (line1.YValues.Count == 0) line1.Active = false;
            if (line2.YValues.Count == 0) line2.Active = false;
            if (line6.YValues.Count == 0) line6.Active = false;
            if (line7.YValues.Count == 0) line7.Active = false;
            if (line8.YValues.Count == 0) line8.Active = false;
            if (line9.YValues.Count == 0) line9.Active = false;
        } // end of correctTop

        private void roeButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            topPanelState = topPanelStateEnumerator.tpsROE;
            corectTopButtons();
            ActivateLines();
            // Here the log state is read after ActivateLines, and then handled the same way as in
            // the ROA handler.
            bool wasInLog = (GetScale() == TypeOfScale.isLogarithmicE);
            if (wasInLog)
            {
                SetScale(topChart, TypeOfScale.isLinear, true);
            }
            correctTop();
            FillStatistics();
            if (wasInLog)
            {
                SetScale(topChart, TypeOfScale.isLogarithmicE, true);
            }
            // Keeps the right panel on ROE to match the top chart.
            actualROEButton_Click(sender, e);
            this.Cursor = Cursors.Default;
        }

        private void actualROAButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            rightPanelState = rightPanelStateEnumerator.rpsROA;
            corectRightButtons();
            // The settings flag chooses between the plain right view and the index-based relative
            // view.
            if (!AdditionalServices.Default.IndexRelativeChartMethodology)
            {
                correctRightView();
            }
            else 
            {
                correctRightViewAsIndex();
            }
            this.Cursor = Cursors.Default;
        }

        private void actualROEButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            rightPanelState = rightPanelStateEnumerator.rpsROE;
            corectRightButtons();
            if (!AdditionalServices.Default.IndexRelativeChartMethodology)
            {
                correctRightView();
            }
            else
            {
                correctRightViewAsIndex();
            }
            this.Cursor = Cursors.Default;
        }

        private void corectRightButtons()
        {
            // The button for the metric already shown is disabled, and the other two are enabled.
            actualROAButton.Enabled = rightPanelState != rightPanelStateEnumerator.rpsROA;
            actualROEButton.Enabled = rightPanelState != rightPanelStateEnumerator.rpsROE;
            actualROIButton.Enabled = rightPanelState != rightPanelStateEnumerator.rpsROI;
        }
        #endregion
    }
}
