/*
 * Prepares and refreshes a technical-analysis price chart. It builds new request objects for
 * price, indicator, weekly PMI, interval-change and optional earnings, sales, split and dividend
 * data, sends them, and, when a request succeeds, fills the chart series from the responses.
 * DoDisplay drives the sequence: it calls InitRequests first, then sends the web requests, then
 * calls FillDataByKeys and the scaling and labelling helpers, with chart layout suspended until
 * the data is in place. InitState resets the series and the header and also rebuilds the requests.
 * The request objects are shared fields that InitRequests replaces, and FillDataByKeys reads
 * whatever responses the last DoDisplay fetched. ExportDataToExcel writes the active series either
 * into a caller's writer or into a new CSV file that is then opened.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;

using Steema.TeeChart.Tools;


using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;
namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalAnalisisHolder : BaseControls.BaseHolderControl
    {
        /// <summary>
        /// Runs a full refresh of the chart. The request objects are rebuilt first so the sends
        /// below use the current key, frequency and option flags. needRedisplayAfterRequestsDone
        /// records whether any data request succeeded, and only then are the series refilled and
        /// rescaled. Colouring, scale cycling, axis labels and tooltip timing run on every call,
        /// even when no request succeeds.
        /// </summary>
        public override void DoDisplay()
        {

            this.points7.Clear();
            // The drawing tool's context menu is created only once, on the first display that
            // finds it missing.
            if (lansaroDrawingsTechny.contextMenuStrip == null)
            {
                lansaroDrawingsTechny.InitContextMenu(contextMenuStripChart);
            }
            InitRequests(action.initStateKey);

            // ClearIntervalChange closes the interval-change view, so whether it was open is saved
            // first and used near the end to reopen it with InitIntervalChangeView.
            this.returnToInterval = this.intervalChangeIsDisplayed;

            this.ClearIntervalChange();

            // Layout stays suspended through the colour, request and fill steps and is resumed
            // with ResumeLayout(true) only after the data is in place.
            this.topChart.SuspendLayout();

            this.panelControls.Visible = false;

            CorrectButtonsCaptionsOnToolBar();

            CorrectDisplayAndOverlaysOptions();

            // The bottom axis gets a right margin of 50 when line captions are shown and 20
            // otherwise. The same rule is applied again after the data is filled.
            this.topChart.Axes.Bottom.MaximumOffset = AdditionalServices.Default.ShowLineCaptions ? 50 : 20;
            this.axis4.MaximumOffset = 50;

            this.BringToFront();

#region workig_centrail_object_prototypi_report
            // The wait cursor is set back to the default after the layout is resumed.
            this.Cursor = Cursors.WaitCursor;

            // The titles of the two extra axes take the colours of line9 and line12, which ties
            // each axis visually to its series.
            this.axis2.Title.Font.Color = this.line9.Brush.Color;
            this.axis3.Title.Font.Color = this.line12.Brush.Color; ;

            // Without an external palette, colours come from user settings and the report palette
            // may then override them. With an external palette, that palette is used alone.
            if (paletteForExternalRequest == null)
            {
                // The price line and both candle series share taPriceColor. Each overlay group of
                // three lines plus one points series shares a single colour, so all parts of one
                // overlay look alike.
                this.line1.Color = DorteRo.Properties.Settings.Default.taPriceColor;

                this.candle1.Brush.Color = DorteRo.Properties.Settings.Default.taPriceColor;
                this.candle2.Brush.Color = DorteRo.Properties.Settings.Default.taPriceColor;

                this.line2.Color = DorteRo.Properties.Settings.Default.taOverlayIColor;
                this.line3.Color = DorteRo.Properties.Settings.Default.taOverlayIColor;
                this.line4.Color = DorteRo.Properties.Settings.Default.taOverlayIColor;
                this.points1.Pointer.Brush.Color = DorteRo.Properties.Settings.Default.taOverlayIColor;

                this.line5.Color = DorteRo.Properties.Settings.Default.taOverlayIIColor;
                this.line6.Color = DorteRo.Properties.Settings.Default.taOverlayIIColor;
                this.line7.Color = DorteRo.Properties.Settings.Default.taOverlayIIColor;
                this.points2.Pointer.Brush.Color = DorteRo.Properties.Settings.Default.taOverlayIIColor;

                this.line16.Color = DorteRo.Properties.Settings.Default.taOverlayI2Color;
                this.line17.Color = DorteRo.Properties.Settings.Default.taOverlayI2Color;
                this.line18.Color = DorteRo.Properties.Settings.Default.taOverlayI2Color;
                this.points5.Pointer.Brush.Color = DorteRo.Properties.Settings.Default.taOverlayI2Color;

                this.line19.Color = DorteRo.Properties.Settings.Default.taOverlayII2Color;
                this.line20.Color = DorteRo.Properties.Settings.Default.taOverlayII2Color;
                this.line21.Color = DorteRo.Properties.Settings.Default.taOverlayII2Color;
                this.points6.Pointer.Brush.Color = DorteRo.Properties.Settings.Default.taOverlayII2Color;

                this.line8.Color = DorteRo.Properties.Settings.Default.perfPriceCompareColor;



                this.topChart.Axes.Right.Labels.Font.Brush.Color = DorteRo.Properties.Settings.Default.taPriceColor;
                // The volume axis labels follow the volume series brush colour.
                this.axis1.Labels.Font.Brush.Color = this.volume1.Brush.Color;

                // Inside a report, the settings colours are overridden unless the base palette is
                // "lightDefault". Only this branch and the external-palette branch set the candle
                // high-low and up/down close colours, so in the plain settings case those keep
                // whatever values they already had.
                if (
                    (whoI == BaseHolderControl.whoIam.partOfReport)
                    && Settings.Default.CurrentBasePalette != "lightDefault"
                    )
                {
                    this.line1.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taPriceColor;

                    this.candle1.Brush.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taPriceColor;
                    this.candle2.Brush.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taPriceColor;

                    this.line2.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayIColor;
                    this.line3.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayIColor;
                    this.line4.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayIColor;
                    this.points1.Pointer.Brush.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayIColor;

                    this.line5.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayIIColor;
                    this.line6.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayIIColor;
                    this.line7.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayIIColor;
                    this.points2.Pointer.Brush.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayIIColor;

                    this.line16.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayI2Color;
                    this.line17.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayI2Color;
                    this.line18.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayI2Color;
                    this.points5.Pointer.Brush.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayI2Color;

                    this.line19.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayII2Color;
                    this.line20.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayII2Color;
                    this.line21.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayII2Color;
                    this.points6.Pointer.Brush.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taOverlayII2Color;

                    this.candle2.HighLowPen.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taHiLoColor;
                    this.candle1.HighLowPen.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taHiLoColor;

                    this.candle2.UpCloseColor = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taUpCloseColor;
                    this.candle1.UpCloseColor = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taUpCloseColor;

                    this.candle2.DownCloseColor = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taDownCloseColor;
                    this.candle1.DownCloseColor = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taDownCloseColor;

                    this.line8.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.perfPriceCompareColor;



                    this.topChart.Axes.Right.Labels.Font.Brush.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.taPriceColor;
                    this.axis1.Labels.Font.Brush.Color = this.volume1.Brush.Color;
                }

            }
            else
            {
                // SetPaletteToChart styles the chart as a whole. The series are then coloured
                // through Brush.Color instead of Color as in the settings branch.
                this.SetPaletteToChart(this.topChart, paletteForExternalRequest, true);

                this.line1.Brush.Color = this.paletteForExternalRequest.taPriceColor;

                this.candle1.Brush.Color = this.paletteForExternalRequest.taPriceColor;
                this.candle2.Brush.Color = this.paletteForExternalRequest.taPriceColor;

                this.line2.Brush.Color = this.paletteForExternalRequest.taOverlayIColor;
                this.line3.Brush.Color = this.paletteForExternalRequest.taOverlayIColor;
                this.line4.Brush.Color = this.paletteForExternalRequest.taOverlayIColor;

                this.points1.Pointer.Brush.Color = this.paletteForExternalRequest.taOverlayIColor;

                this.line5.Brush.Color = this.paletteForExternalRequest.taOverlayIIColor;
                this.line6.Brush.Color = this.paletteForExternalRequest.taOverlayIIColor;
                this.line7.Brush.Color = this.paletteForExternalRequest.taOverlayIIColor;

                this.points2.Pointer.Brush.Color = this.paletteForExternalRequest.taOverlayIIColor;

                this.line16.Brush.Color = this.paletteForExternalRequest.taOverlayI2Color;
                this.line17.Brush.Color = this.paletteForExternalRequest.taOverlayI2Color;
                this.line18.Brush.Color = this.paletteForExternalRequest.taOverlayI2Color;

                this.points5.Pointer.Brush.Color = this.paletteForExternalRequest.taOverlayI2Color;

                this.line19.Brush.Color = this.paletteForExternalRequest.taOverlayII2Color;
                this.line20.Brush.Color = this.paletteForExternalRequest.taOverlayII2Color;
                this.line21.Brush.Color = this.paletteForExternalRequest.taOverlayII2Color;

                this.points6.Pointer.Brush.Color = this.paletteForExternalRequest.taOverlayII2Color;


                this.candle2.HighLowPen.Color = this.paletteForExternalRequest.taHiLoColor;
                this.candle1.HighLowPen.Color = this.paletteForExternalRequest.taHiLoColor;

                this.candle2.UpCloseColor = this.paletteForExternalRequest.taUpCloseColor;
                this.candle1.UpCloseColor = this.paletteForExternalRequest.taUpCloseColor;

                this.candle2.DownCloseColor = this.paletteForExternalRequest.taDownCloseColor;
                this.candle1.DownCloseColor = this.paletteForExternalRequest.taDownCloseColor;
            }

            // Becomes true when a data request below reports success, and it gates the refill and
            // rescale block.
            bool needRedisplayAfterRequestsDone = false;
            #region IntraDay

            if (frequency == KeyStatsCommonRequest.Frequency.intraDay)
            {
                // The executeManager flag is set only for this one quote request and cleared right
                // after it, so it does not carry over to the other requests.
                this.mainForm.executeManager.ForceRefreshCach = true;

                // For intraday, this result alone decides the refill, apart from the
                // interval-change request, because the time-series requests below are skipped for
                // this frequency.
                needRedisplayAfterRequestsDone =
                requestManager.RequestToWebServer(
                    KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix,
                    this.context.ticker,
                    "NONE",
                    "",
                    "DBQUOTEPRICE",
                    null
                    );

                this.mainForm.executeManager.ForceRefreshCach = false;
                // If the first fetch of intraday prices returns false, it is tried exactly once
                // more, and the second result is not checked.
                if (!DorteRo.commonManagement.CommonFunctions.GetIntraDayPriceByTicker(
                            this.context.ticker))
                    CommonFunctions.GetIntraDayPriceByTicker(this.context.ticker);
            }

            #endregion

            // By default the context ticker is charted with no comparison. In ETF navigation mode
            // the main ETF ticker is charted instead, and every other mode keeps the defaults.
            string tcker = context.ticker;
            string compareCode = "NONE";
            string compareStr = string.Empty;

            switch (this.mainForm.navigationMode)
            {
                case MainForm.NavigationMode.ETFTickers:
                    tcker = context.mainETFTicker;
                    compareCode = "NONE";
                    compareStr = string.Empty;
                    break;
                default:
                    {
                        break;
                    }
            }
            #region //Exacte

            // Later records whether the chart was on a non-linear scale before filling.
            bool adjust = false;

            // The three base requests are chained with &&, so they are sent in order and a false
            // result stops the rest. If the main request fails, neither the indicator/overlay
            // request against SP5M nor the weekly PMI request is sent. The PMI request always uses
            // weekly frequency and the key plus "_PMI_", so for key TechnicalAnalysis it runs
            // under TechnicalAnalysis_PMI_.
            if ((frequency != KeyStatsCommonRequest.Frequency.intraDay) &&
                (
                  requestManager.TS_RequestToWebServer(
                    tcker,
                    "TKR",
                    compareCode,
                    compareStr,
                    this.action.initStateKey,
                    frequency,
                    frequency,
                    frequency
                )
                  &&
                  requestManagerForDPforTchIndAndOvr.TS_RequestToWebServer(
                    tcker,
                    "TKR",
                    "TKR",
                    "SP5M",
                    this.action.initStateKey,
                    frequency,
                    frequency,
                    frequency

                )
                  &&
                  requestManagerForPMI_WeeklyPriceForTchInd.TS_RequestToWebServer(
                    tcker,
                    "TKR",
                    compareCode,
                    compareStr,
                    this.action.initStateKey + "_PMI_",
                    KeyStatsCommonRequest.Frequency.weekly,
                    KeyStatsCommonRequest.Frequency.weekly,
                    KeyStatsCommonRequest.Frequency.weekly

                )
                )
                )
            {
                needRedisplayAfterRequestsDone = true;

                // News is loaded only for daily data outside reports, and the load is timed as a
                // step of the current statistics action.
                if (frequency == KeyStatsCommonRequest.Frequency.daily)
                {
                    if (whoI != BaseHolderControl.whoIam.partOfReport)
                    {
                        StepPerformance stepPerformance;
                        stepPerformance = StatisticsManager.currentAction.AddStep("\t Load Company News");
                        LoadCompanyNews();
                        stepPerformance.FinishStep();
                    }
                }
                // The optional earnings, sales, split and dividend requests are sent only after
                // all base requests succeed. Their return values are ignored, so they never
                // trigger the refill on their own. Each runs under the main key plus its own
                // suffix, for example TechnicalAnalysisEpsAdd.
                if (showEpsSurp)
                {
                    requestEpsAddManager.TS_RequestToWebServer(
                        tcker,
                    "TKR",
                    "NONE",
                    "",
                    this.action.initStateKey + "EpsAdd",
                    frequency,
                    frequency,
                    frequency
                    );
                }
                if (showSalesSurp)
                {
                    requestSalesAddManager.TS_RequestToWebServer(
                        tcker,
                        "TKR",
                        "NONE",
                        "",
                        this.action.initStateKey + "SalesAdd",
                        frequency,
                        frequency,
                        frequency
                        );
                }
                if (showSplits)
                {
                    requestSplitsManager.TS_RequestToWebServer(
                            tcker,
                            "TKR",
                            "NONE",
                            "",
                            this.action.initStateKey + "SplitsAdd",
                            frequency,
                            frequency,
                            frequency);
                }
                if (showDividends)
                {
                    requestDividendsManager.TS_RequestToWebServer(
                            tcker,
                            "TKR",
                            "NONE",
                            "",
                            this.action.initStateKey + "DividendsAdd",
                            frequency,
                            frequency,
                            frequency);
                }
            }



            // When the interval-change view is enabled, it is requested for any frequency,
            // including intraday, and its success alone is enough to trigger the refill.
            if (this.intervalChangeView && requestIntervalChangeManager.TS_RequestToWebServer(
                  tcker,
                  "TKR",
                  "TKR",
                  "SP5M",
                this.action.initStateKey + "IntervalChange",
                  frequency,
                  frequency,
                  frequency
              ))
            {
                needRedisplayAfterRequestsDone = true;
            }



            #endregion  //Exacte

            if (needRedisplayAfterRequestsDone)
            {
                // Data is filled on a linear scale: a chart on any other scale is switched to
                // linear first.
                adjust = (this.GetScale() != TypeOfScale.isLinear);
                if (adjust)
                    this.SetScale(this.topChart, TypeOfScale.isLinear, false, true, false, false, 1);

                FillDataByKeys();

                CorrectOverlaysToolTips();

                this.CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(this.topChart, this.frequency);

                DorteRo.commonManagement.CommonFunctions.SetRecessionShading(this.topChart);

                DorteRo.commonManagement.CommonFunctions.AdjustedTimeIncrement(this.topChart);
                // Set again with the same 50/20 rule after the rescaling calls above.
                this.topChart.Axes.Bottom.MaximumOffset = AdditionalServices.Default.ShowLineCaptions ? 50 : 20;
            }

            // Reopens the interval-change view if it was open when this display started.
            if (returnToInterval)
                this.InitIntervalChangeView(null, null);

            this.topChart.ResumeLayout(true);
            this.Cursor = Cursors.Default;

            // adjust is read again because the block above may have switched the scale to linear.
            // The calls below step the chart through a fixed sequence. A linear chart goes to
            // isLinear2 and back to isLinear. Otherwise the chart goes isLinear, isLinear2,
            // isLogarithmicE, isLinear, and ends on isLinear2.
            adjust = (this.GetScale() != TypeOfScale.isLinear);
            SetScale(this.topChart, adjust ? TypeOfScale.isLinear : TypeOfScale.isLinear2, false, true, false, false, 1);
            SetScale(this.topChart, adjust ? TypeOfScale.isLinear2 : TypeOfScale.isLinear, false, true, false, false, 1);
            if (adjust)
            {
                SetScale(this.topChart, TypeOfScale.isLogarithmicE, false, true, false, false, 1);
                SetScale(this.topChart, adjust ? TypeOfScale.isLinear : TypeOfScale.isLinear2, false, true, false, false, 1);
                SetScale(this.topChart, adjust ? TypeOfScale.isLinear2 : TypeOfScale.isLinear, false, true, false, false, 1);
            }

            // Forces a repaint of the chart and its children with the new data and scale.
            this.topChart.Invalidate(true);

            this.CorrectAxesLebels();

            this.FillPointsMSG();

            // Mark tooltips stay visible for 10000 before hiding, and the chart takes the input
            // focus.
            this.marksTip1.HideDelay = 10000;
            this.topChart.Select();

#endregion  
        }
        /// <summary>
        /// Prepares the holder for a new action. A null description gives an empty key and an empty
        /// header. A description whose mainChartScale is "LOG" switches the chart to the
        /// natural-log scale and relabels the scale menu item to offer the linear scale instead.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            string initStateKey = string.Empty;
            if (ad != null)
            {
                initStateKey = ad.initStateKey;

                if (ad.mainChartScale == "LOG")
                {
                    this.SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                }

            }

            // This method clears the price, candle, volume, line2 to line7 and points1/points2
            // series. line16 to line21, points5 and points6 are not cleared here.
            this.line1.Clear();
            this.line2.Clear();
            this.line3.Clear();

            this.line1.Clear();
            this.candle1.Clear();
            this.candle2.Clear();
            this.volume1.Clear();

            this.line2.Clear();
            this.line3.Clear();
            this.line4.Clear();

            this.line5.Clear();
            this.line6.Clear();
            this.line7.Clear();

            this.points1.Clear();
            this.points2.Clear();

            // The key is stored as keyFirstPart in addition to being passed to InitRequests.
            this.keyFirstPart = initStateKey;


            int countColumnByHist = Settings.Default.CountColumnByHist;


             // Requests are built here and again in DoDisplay, so flag changes made between this
             // call and DoDisplay still reach the requests that are sent.
             InitRequests(initStateKey);

            // The key "TechnicalAnalysis" gets a fixed header line, and any other key uses the
            // description's title.
            if (initStateKey == "TechnicalAnalysis")
            {
                this.topChart.Header.Lines[0] = "Technical Analysis Since";
            }
            else
            {
                this.topChart.Header.Lines[0] = ad != null ? ad.title : string.Empty;
            }

            CorrectButtonsCaptionsOnToolBar();
        }

        /// <summary>
        /// Replaces all eight request objects with new ones bound to the main form, then loads
        /// request definitions into them according to the key and the current option flags. Because
        /// the objects are new, responses from an earlier display can no longer be reached through
        /// these fields. DoDisplay calls this before sending, since a request object sends only the
        /// definitions collected here.
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            requestManager = null;
            requestManagerForDPforTchIndAndOvr = null;
            requestManagerForPMI_WeeklyPriceForTchInd = null;
            requestIntervalChangeManager = null;
            requestEpsAddManager = null;
            requestSalesAddManager = null;
            requestSplitsManager = null;
            requestDividendsManager = null;

            requestManager = new KeyStatsCommonRequest();
            requestManagerForDPforTchIndAndOvr = new KeyStatsCommonRequest();
            requestManagerForPMI_WeeklyPriceForTchInd = new KeyStatsCommonRequest();

            requestIntervalChangeManager = new KeyStatsCommonRequest();

            requestManager.mainForm =
            requestManagerForDPforTchIndAndOvr.mainForm =
            requestManagerForPMI_WeeklyPriceForTchInd.mainForm =
            requestIntervalChangeManager.mainForm = this.mainForm;

            requestEpsAddManager = new KeyStatsCommonRequest();
            requestEpsAddManager.mainForm = this.mainForm;

            requestSalesAddManager = new KeyStatsCommonRequest();
            requestSalesAddManager.mainForm = this.mainForm;

            requestSplitsManager = new KeyStatsCommonRequest();
            requestSplitsManager.mainForm = this.mainForm;

            requestDividendsManager = new KeyStatsCommonRequest();
            requestDividendsManager.mainForm = this.mainForm;
            string rawRequest = null;

            // The quote definition is always added, whatever the key. DoDisplay's intraday request
            // and the PriceLastClose, Price and Time lookups in FillDataByKeys read its
            // DBQUOTEPRICE responses.
            requestManager.AddRequest(@"DorteRo.PriceActions.Technical.DBQUOTEPRICE.xml");


            // One raw time-series request feeds both the main manager and the indicator/overlay
            // manager.
            rawRequest = FormatLocalRawTSRequest(initStateKey);

            if (rawRequest != null && rawRequest.Length > 0)
            {
                requestManager.CollectRawTSRequestFromXML(rawRequest);

                requestManagerForDPforTchIndAndOvr.CollectRawTSRequestFromXML(
                    rawRequest);


                // The weekly PMI request is built only inside this block, so a null or empty main
                // request leaves the PMI manager without a definition too.
                rawRequest = FormatLocalRawTSRequestForPMI(initStateKey);
                if (rawRequest != null && rawRequest.Length > 0)
                    requestManagerForPMI_WeeklyPriceForTchInd.CollectRawTSRequestFromXML(
                        rawRequest);

            }

            // The interval-change definition is loaded only while that view is enabled, matching
            // the condition DoDisplay checks before sending it.
            if (this.intervalChangeView)
            {
                string rawRequestIC = null;
                rawRequestIC = FormatLocalRawTSRequestForIntervalChange(initStateKey);
                if (rawRequestIC != null && rawRequestIC.Length > 0)
                    requestIntervalChangeManager.CollectRawTSRequestFromXML(
                        rawRequestIC);
            }

            if (this.showEpsSurp)
            {
                this.requestEpsAddManager.CollectRawTSRequest(@"DorteRo.PriceActions.Technical.EPSSurpriseAdd.xml");
            }

            if (this.showSalesSurp)
            {
                this.requestSalesAddManager.CollectRawTSRequest(@"DorteRo.PriceActions.Technical.SalesSurpriseAdd.xml");
            }

            // Dividends use one definition per frequency: daily gives DividendsAddD, weekly gives
            // DividendsAddW, and any other frequency falls to DividendsAddM.
            if (showDividends)
            {
                switch (this.frequency)
                {
                    case KeyStatsCommonRequest.Frequency.daily:
                        this.requestDividendsManager.CollectRawTSRequest(@"DorteRo.PriceActions.Technical.DividendsAddD.xml");
                        break;
                    case KeyStatsCommonRequest.Frequency.weekly:
                        this.requestDividendsManager.CollectRawTSRequest(@"DorteRo.PriceActions.Technical.DividendsAddW.xml");
                        break;
                    default:
                        this.requestDividendsManager.CollectRawTSRequest(@"DorteRo.PriceActions.Technical.DividendsAddM.xml");
                        break;


                }
            }




            if (this.showSplits)
            {
                this.requestSplitsManager.CollectRawTSRequest(@"DorteRo.PriceActions.Technical.SplitsAdd.xml");
            }

        }

        /// <summary>
        /// With a null writer, this exports to a new CSV file and opens it. With a writer, it
        /// appends this chart's data into the caller's stream and leaves opening and closing that
        /// stream to the caller.
        /// </summary>
        public override void ExportDataToExcel(
            System.IO.StreamWriter exportWriterCollector)
        {


            bool callExcel = exportWriterCollector == null;
            string exportFileName;
            System.Text.Encoding fileEncoding;
            System.Text.StringBuilder sb;


            if (callExcel)
            {
                exportWriterCollector = null;

                // For example, key TechnicalAnalysis, ticker "AB C", compare code NONE and an
                // empty compare ticker give exportDataToExcel_TechnicalAnalysis_AB C_NONE__
                // followed by the current ticks and .csv, inside the user root's Temp folder. The
                // ticks keep repeated exports apart.
                exportFileName = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                    ConstantsHolder.userRootDir,
                    this.action.initStateKey,
                    this.context.ticker,
                    this.context.compareCode,
                    this.context.compareTicker,
                    System.DateTime.Now.Ticks.ToString());

                // ASCII encoding writes any non-ASCII character as '?'.
                fileEncoding = new System.Text.ASCIIEncoding();
                sb = new StringBuilder("");

                // Spaces are removed from the file name only, so "AB C" becomes "ABC", while
                // spaces in the directory path stay.
                exportFileName = Path.Combine(Path.GetDirectoryName(exportFileName), Path.GetFileName(exportFileName).Replace(" ", ""));

                // The file is opened in append mode. The using block closes it before
                // CallExcelWithExportData, so all rows are written out by the time it is opened.
                using (StreamWriter sw = new StreamWriter(exportFileName, true, fileEncoding))
                {

                    this.AddDataToExcel(sw);

                }
                CallExcelWithExportData(exportFileName);
            }
            else
                AddDataToExcel(exportWriterCollector);


        }

        /// <summary>
        /// Writes a blank line, the first two header lines and then each active series in a fixed
        /// order: candle1, candle2, line1, volume1, then line2 to line7. Inactive series are
        /// skipped, and no other series is written by this method. The header must have at least
        /// two lines, because Lines[1] is read directly.
        /// </summary>
        private void AddDataToExcel(System.IO.StreamWriter exportWriter)
        {

            exportWriter.WriteLine();

            exportWriter.WriteLine(this.topChart.Header.Lines[0]);
            exportWriter.WriteLine(this.topChart.Header.Lines[1]);

            if (this.candle1.Active)
                ExportSeriesDataToExcel(exportWriter,
                        this.candle1,
                        null, false);

            if (candle2.Active)
                ExportSeriesDataToExcel(exportWriter,
                        this.candle2,
                        null, false);
            if (this.line1.Active)
                ExportSeriesDataToExcel(exportWriter,
                      this.line1,
                      null, false);
            if (this.volume1.Active)
                ExportSeriesDataToExcel(exportWriter,
                      this.volume1,
                      null, false);
            if (line2.Active)
                ExportSeriesDataToExcel(exportWriter,
                      this.line2,
                      null, false);
            if (line3.Active)
                ExportSeriesDataToExcel(exportWriter,
                      this.line3,
                      null, false);
            if (line4.Active)
                ExportSeriesDataToExcel(exportWriter,
                      this.line4,
                      null, false);
            if (line5.Active)
                ExportSeriesDataToExcel(exportWriter,
                      this.line5,
                      null, false);
            if (line6.Active)
                ExportSeriesDataToExcel(exportWriter,
                      this.line6,
                      null, false);
            if (line7.Active)
                ExportSeriesDataToExcel(exportWriter,
                      this.line7,
                      null, false);
        }

        /// <summary>
        /// Rebuilds the price data from the responses of the last send. The saved view state is
        /// loaded at most once, on the first call, and only for holders that are neither
        /// independent nor part of a report. The flag is cleared on every path, so later calls
        /// never load it.
        /// </summary>
        private void FillDataByKeys()
        {

            if (itIsFirstTime &&
                (whoI != whoIam.independetHolder) && (whoI != whoIam.partOfReport))
            {
                LoadSavedViewStateFromFile();
            }
            itIsFirstTime = false;


            // Old price data is cleared before the base date is set up and the data is filled from
            // it.
            ClearPriceData();
            InitBaseDate();
            InitDataByBaseDate();


            System.Data.DataRow[] dr = null;
            // The previous close comes from the first PriceLastClose row of the quote response,
            // with GetDBCMPrice as the fallback when no row came back. The result is used without
            // a null check, so an absent answer must arrive as an empty array.
            dr = requestManager.GetResponseByKey(
                "DBQUOTEPRICE", "PriceLastClose", null, "tkrFakeCell", "V");
            if (dr.Length > 0)
            {
                this.previousClosePrice = (string)dr[0]["value"];
            }
            else
            {
                this.previousClosePrice = DorteRo.commonManagement.CommonFunctions.GetDBCMPrice(this);
            }

            this.exchangeName = DorteRo.commonManagement.CommonFunctions.GetExchangeName(this);

            if (this.frequency ==
               KeyStatsCommonRequest.Frequency.intraDay)
            {
                // Intraday prices go into line8 and line1, with the previous close passed in
                // alongside them.
                DorteRo.commonManagement.CommonFunctions.FillIntraDayPrice(
                this.line8,
                this.line1,
                this.IntraDayPrice,
                this.previousClosePrice,
                context.ticker);

                // Before 16:00 New York time, the latest quote is appended to line1 as a last
                // point. The time is converted from UTC with the Windows Eastern zone, which
                // follows daylight saving. For example, 19:30 UTC in summer is 15:30, hour 15, so
                // the quote is added; 20:05 UTC is 16:05, so nothing is added.
                if (System.TimeZoneInfo.ConvertTimeFromUtc(System.DateTime.UtcNow, System.TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time")).Hour < 16)
                {
                    System.Data.DataRow[] drPrice = null;
                    System.Data.DataRow[] drTime = null;
                    drPrice = requestManager.GetResponseByKey(
                        "DBQUOTEPRICE", "Price", null, "tkrFakeCell", "V");
                    drTime = requestManager.GetResponseByKey(
                        "DBQUOTEPRICE", "Time", null, "tkrFakeCell", "V");
                    // Both the Price and Time rows must exist and pass validation. The price must
                    // then be finite and at least 0.01, so zero, negative and sub-cent quotes are
                    // dropped. Both conversions use the current culture.
                    if (drPrice != null && drPrice.Length > 0
                        &&
                        drTime != null && drTime.Length > 0
                        )
                    {
                        if (DorteRo.commonManagement.CommonFunctions.ValidateDate((string)drTime[0]["value"])
                        &&
                        DorteRo.commonManagement.CommonFunctions.ValidateValue((string)drPrice[0]["value"]))
                        {
                            double price = Convert.ToDouble((string)drPrice[0]["value"]);
                            if (!double.IsNaN(price) &&
                                !double.IsInfinity(price) &&
                                price >= .01)
                            {
                                DateTime dt = Convert.ToDateTime((string)drTime[0]["value"]);

                                this.line1.Add(
                                    dt,
                                    price);
                            }
                        }
                    }

                }
            }


            // Axis-related layout is corrected once the series hold the new data.
            CorrectViews();
        }

        private void CorrectAxesLebels()
        {
            // The label is hidden inside reports, and its left edge is aligned to the right axis
            // position.
            this.label2.Visible = (whoI != whoIam.partOfReport);
            this.label2.Left = this.topChart.Axes.Right.Position;

        }



        /// <summary>
        /// Runs correctTop first and then realigns the axis label to the right axis.
        /// </summary>
        private void CorrectViews()
        {
            this.correctTop();

            CorrectAxesLebels();


        }

    }
}
