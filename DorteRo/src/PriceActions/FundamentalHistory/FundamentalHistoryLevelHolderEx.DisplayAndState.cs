/*
 * Loads, colors and refreshes a fundamental-history chart panel, and exports its data. InitState
 * clears the ten line series and hides the grid. It then resets the relative and absolute state,
 * picks axis label formats and builds a new request manager from the action's state key. DoDisplay
 * applies palette colors and gradients to that manager's results, sends the request, and on
 * success fills the data and statistics and fixes scaling. It relies on requestManager,
 * keyFirstPart and endDate having been set first. FillDataByKeys reads the date range, trims data
 * in relative states, computes relative values and rebuilds both series groups.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart.Styles;
using Infragistics.Win.Misc;
using DorteRo.Constants;
using DorteRo.Properties;
using Infragistics.Win.UltraWinToolbars;

namespace DorteRo.PriceActions.FundamentalHistory
{
  public partial class FundamentalHistoryLevelHolderEx : BaseHolderControl
  {
    /// <summary>
    /// Runs a full refresh. It remembers the interval-change view, picks colors, sends the request
    /// and fills the chart, then restores the layout and the interval view. Series data only
    /// changes when TS_RequestToWebServer returns true.
    /// </summary>
    public override void DoDisplay()
    {          
      // Whether the interval-change view was open is saved before ClearIntervalChange closes it.
      // At the end of the method it is reopened from this flag.
      returnToInterval = intervalChangeIsDisplayed;
      ClearIntervalChange();
      // The chart context menu is attached only while the drawing helper has none, so repeated
      // displays don't reinitialise it.
      if (lansaroDrawings.contextMenuStrip == null)
          lansaroDrawings.InitContextMenu(contextMenuStripChart);
      // endDate is reset to today, or taken from HistoryPeriod, before the request that uses it.
      SetIfApplicableEndDate();

      // When the Q tool is visible and its small image value is anything other than 13, both main
      // and compare frequencies are forced to quarterly before the request is sent.
      if (
        ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.Visible &&
        (int)((ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image)) != 13
        )
      {
        this.frequencyMain = KeyStatsCommonRequest.Frequency.quarterly;
        this.frequencyCompare = KeyStatsCommonRequest.Frequency.quarterly;
      }

      // Layout of the chart and the grid stays suspended while series are filled. Both are resumed
      // with ResumeLayout(true) after the request handling.
      this.topChart.SuspendLayout();
      this.fpSpread1.SuspendLayout();
      CorrectButtonsCaptionsOnToolBar();
      this.BringToFront();
      this.Cursor = Cursors.WaitCursor;

      // Gradients are switched on here. Their start, middle and end colors are assigned further
      // down, after the palette choice.
      candle1.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
      candle1.Brush.Gradient.Visible = true;

      candle3.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
      candle3.Brush.Gradient.Visible = true;

      points1.Pointer.Gradient.Direction = LinearGradientMode.Horizontal;
      points1.Pointer.Brush.Gradient.Visible = true;

      points2.Pointer.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
      points2.Pointer.Brush.Gradient.Visible = true;

      // Colors come from one of three sources. Settings are used when there is no external
      // palette, and the report palette overrides them when the panel is part of a report whose
      // base palette is not "lightDefault". Otherwise the external palette is used.
      if (paletteForExternalRequest == null)
      {
        candle1.UpCloseColor = Settings.Default.valMetricColor;
        candle1.DownCloseColor = Settings.Default.valMetricColor;

        candle2.UpCloseColor = Settings.Default.valMetricColor;
        candle2.DownCloseColor = Settings.Default.valMetricColor;

        candle1.Brush.Color = Settings.Default.valMetricColor;

        candle3.UpCloseColor = Settings.Default.valMetricColor;
        candle3.DownCloseColor = Settings.Default.valMetricColor;

        candle4.UpCloseColor = Settings.Default.valMetricColor;
        candle4.DownCloseColor = Settings.Default.valMetricColor;

        candle3.Brush.Color = Settings.Default.valMetricColor;

        line6.Color = Settings.Default.fundMetricGrColor;
        line7.Color = Settings.Default.fundMetricGrColor;

        line1.Color = Settings.Default.fundMetricAbsColor;
        line2.Color = Settings.Default.fundCompareGrColor;

        line3.Color = Settings.Default.fundMetricGrColor;

        line8.Color = Settings.Default.fundMetricGrColor;

        line4.Color = Settings.Default.fundMetricAbsColor;
        line5.Color = Settings.Default.fundCompareGrColor;

        line9.Color = Settings.Default.fundCompareGrColor;
        line10.Color = Settings.Default.fundCompareGrColor;

        // This block overwrites the settings colors just assigned, series by series, with the
        // shared report palette.
        if (whoI == whoIam.partOfReport && Settings.Default.CurrentBasePalette != "lightDefault")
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
          line6.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;
          line7.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;

          line1.Color = CommonFunctions.commonReportPalete.fundMetricAbsColor;
          line2.Color = CommonFunctions.commonReportPalete.fundCompareGrColor;
          line3.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;
          line8.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;

          line4.Color = CommonFunctions.commonReportPalete.fundMetricAbsColor;
          line5.Color = CommonFunctions.commonReportPalete.fundCompareGrColor;

          line9.Color = CommonFunctions.commonReportPalete.fundCompareGrColor;
          line10.Color = CommonFunctions.commonReportPalete.fundCompareGrColor;
        }
      }
      else
      {
        // The external palette is first applied to the whole chart, then to each series. Here
        // candle3 and candle4 take tvRelativeColor instead of the metric color used for candle1
        // and candle2.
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
        line6.Brush.Color = paletteForExternalRequest.fundMetricGrColor;
        line7.Brush.Color = paletteForExternalRequest.fundMetricGrColor;

        line1.Brush.Color = paletteForExternalRequest.fundMetricAbsColor;
        line2.Brush.Color = paletteForExternalRequest.fundCompareGrColor;
        line3.Brush.Color = paletteForExternalRequest.fundMetricGrColor;
        line8.Brush.Color = paletteForExternalRequest.fundMetricGrColor;

        line4.Brush.Color = paletteForExternalRequest.fundMetricAbsColor;
        line5.Brush.Color = paletteForExternalRequest.fundCompareGrColor;

        line9.Color = paletteForExternalRequest.fundCompareGrColor;
        line10.Color = paletteForExternalRequest.fundCompareGrColor;
      }

      // Whatever palette was chosen, the candles get a green-white-green gradient and the point
      // pointers a dark-red-based one.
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

      // The left axis labels follow the same palette choice and the absolute/growth state.
      this.SetColorOnLeftAxes();

      BaseContextControl c = null;

      if (this.mainForm != null)
        c = this.mainForm.executeManager.GetContextControl();

      // The compare button is shown when there is a compare code other than "NONE" with a
      // non-empty compare ticker, or when the compare code is "PeerGroup".
      ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.Visible = ((context.compareCode != "NONE" && context.compareTicker.Length != 0)
        || context.compareCode == "PeerGroup") ? true : false; // Refresh Compare Button Visibility
      // This flag is true when the compare button ended up hidden. Together with an absolute top
      // state, it triggers DoRelative at the end.
      bool OriginalCompareButtonVisible = !ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.Visible;

      if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker, this.action.initStateKey, frequencyMain, frequencyCompare, frequencyOriginal))
      {
        // On a logarithmic scale, data and statistics are filled under a linear scale, and the
        // logarithmic scale is reapplied afterwards.
        bool toUpdateScaling = (this.GetScale() == TypeOfScale.isLogarithmicE);
        if (toUpdateScaling)
          SetScale(topChart, BaseHolderControl.TypeOfScale.isLinear, true, true, false, false, 1);

        FillDataByKeys();
        FillStatistics();

        if (toUpdateScaling)
          SetScale(topChart, BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);

        // Scaling, resize and paint handlers, recession shading and the time increment are applied
        // only after the series hold the new data.
        CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequencyMain);
        CommonFunctions.SetRecessionShading(topChart);
        CommonFunctions.AdjustedTimeIncrement(topChart);
      }

      this.Cursor = Cursors.Default;

      // InitIntervalChangeView is called with null sender and args, only to reopen the view that
      // was open at the start.
      if (returnToInterval)
        InitIntervalChangeView(null, null);

      this.topChart.ResumeLayout(true);
      this.fpSpread1.ResumeLayout(true);
      topChart.Select();
      // The grid hidden in InitState is shown again, whether or not the request succeeded.
      fpSpread1.Visible = true;

      if (OriginalCompareButtonVisible && this.relativeTopButtonState == RelativeTopButtonState.hrvAbsolute)
        DoRelative();
    }

    /// <summary>
    /// Colors the left axis labels. The absolute-metric color is used only when the view is
    /// line-absolute and NeedRelative returns false; otherwise the growth color is used. The source
    /// is chosen the same way as in DoDisplay.
    /// </summary>
    private void SetColorOnLeftAxes()
    {
      if (paletteForExternalRequest == null)
      {
        if (this.absoluteGrowthButtonState == ViewButtonState.hvLineAbsolute && !NeedRelative())
          this.topChart.Axes.Left.Labels.Font.Brush.Color = Settings.Default.fundMetricAbsColor;
        else
          this.topChart.Axes.Left.Labels.Font.Brush.Color = Settings.Default.fundMetricGrColor;

        // For a report panel whose base palette is not "lightDefault", the report palette replaces
        // the settings color picked above.
        if (whoI == whoIam.partOfReport && Settings.Default.CurrentBasePalette != "lightDefault")
        {
          if (this.absoluteGrowthButtonState == ViewButtonState.hvLineAbsolute && !NeedRelative())
            this.topChart.Axes.Left.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.fundMetricAbsColor;
          else
            this.topChart.Axes.Left.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.fundMetricGrColor;
        }
      }
      else
      {
        if (this.absoluteGrowthButtonState == ViewButtonState.hvLineAbsolute && !NeedRelative())
          this.topChart.Axes.Left.Labels.Font.Brush.Color = paletteForExternalRequest.fundMetricAbsColor;
        else
          this.topChart.Axes.Left.Labels.Font.Brush.Color = paletteForExternalRequest.fundMetricGrColor;
      }
    }

    /// <summary>
    /// Sets endDate from the second ';'-separated part of HistoryPeriod. With one part, or a second
    /// part that fails to parse, endDate stays today and customEndDate stays false.
    /// </summary>
    private void SetIfApplicableEndDate()
    {
      endDate = DateTime.Today;
      customEndDate = false;
      string[] ret = context.HistoryPeriod.Split(';');
      if (ret.Length > 1 && CommonFunctions.TryParseHistoryDate(ret[1], out DateTime savedTo))
      {
        endDate = savedTo;
        customEndDate = true;
      }
    }

    /// <summary>
    /// Resets all series and hides the grid before the request is rebuilt, so stale data never
    /// shows while a new key loads. ad is checked for null while its key and its title are read.
    /// </summary>
    public override void InitState(ActionDescription ad)
    {
      this.line1.Clear();
      this.line2.Clear();
      this.line3.Clear();
      this.line4.Clear();
      this.line5.Clear();
      this.line6.Clear();
      this.line7.Clear();
      this.line8.Clear();
      this.line9.Clear();
      this.line10.Clear();
      this.fpSpread1.Visible = false;

      // With a null action description the key stays empty. That empty key then feeds the label
      // format, keyFirstPart and request building.
      string initStateKey = string.Empty;
      if (ad != null)
      {
        initStateKey = ad.initStateKey;
        // A "LOG" scale is applied at once, and the menu item then offers to switch back to
        // linear.
        if (ad.mainChartScale == "LOG")
        {
          SetScale(topChart, BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);
          this.scaleToolStripMenuItem.Text = "Linear Scale";
        }
      }

      // Each new state starts in absolute mode with an absolute bottom view, before SetTopState
      // sets the title and buttons from it.
      this.relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
      this.relativeTopButton.Text = "Relative";
      this.holderBottomState = HolderBottomState.hsAbsolute;
      this.CorrectRelativeTopButton();
      this.SetTopState(); // Sets Title and Absolute/Growth button

      InitLabelsFormat(initStateKey);

      // keyFirstPart is the key under which InitBaseDate and InitDataByBaseDate later look up the
      // response rows.
      this.keyFirstPart = initStateKey;

      // Request string construction      
      InitRequests(initStateKey);

      if (ad != null)
        this.topChart.Header.Lines[0] = ad.title;
      this.CorrectTitlesByState();
      CorrectButtonsCaptionsOnToolBar();
    }

    /// <summary>
    /// Picks axis number formats, only in the line-absolute state. Size metrics use whole numbers,
    /// so 1234.56 shows as "1,235"; cash and debt metrics use "#,##0.##", showing "1,234.56". An
    /// unlisted key keeps the previous left format. The right axis always copies the left one.
    /// </summary>
    private void InitLabelsFormat(string initStateKey)
    {
      if (absoluteGrowthButtonState == ViewButtonState.hvLineAbsolute)
      {
        switch (initStateKey)
        {
          case "SizeRevenueTTM":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0"; break;
          case "SizeEBITTTM":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0"; break;
          case "SizeEBITDATTM":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0"; break;
          case "SizeCashFlow":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.##"; break;
          // The key is matched both with and without the trailing space of its older spelling.
          case "SizeFreeCashFlow":
          case "SizeFreeCashFlow ":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.##"; break;
          case "SizeFreeCashFlowAdjusted":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.##"; break;
          case "SizeBookValueTTM":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0"; break;
          case "SizeTotalDebtTTM":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0"; break;
          case "EPSBNRI":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "EPSF12M":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "EPSGAAP":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "UnleveredFreeCashFlowPerShare":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "BookValueperShare":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "FreeCashFlowperShare":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "FreeCashFlowAdjustedperShare":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "DividendperShare":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "EnterpriseValueperShare":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "EBITDAperShare":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "RevenueperShare":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "CashFlowperShare":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "CashFlowperShareF12M":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "NetCashShare":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "TangibleBookValueperShare":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0"; break;
          case "SizeCapitalExpenditures":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0"; break;
          case "SizeDepreciationAndAmortization":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0"; break;
          case "SizeNetDebt":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.##"; break;
          case "SizeTotalDebt":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.##"; break;
          case "SizeSharesOutstanding":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.##"; break;
          case "SizeMarketCapitalization":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.##"; break;
          case "SizeCashAndCashEquivalents":
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.##"; break;
        }
        
        this.topChart.Axes.Right.Labels.ValueFormat = this.topChart.Axes.Left.Labels.ValueFormat;
      }
    }

    /// <summary>
    /// Replaces any earlier request manager with a new one bound to the main form. The raw request
    /// text built from the key is collected only when it is non-empty; otherwise the manager is
    /// left without collected requests.
    /// </summary>
    private void InitRequests(string initStateKey)
    {
      requestManager = null;
      requestManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
      requestManager.mainForm = this.mainForm;

      string queryRequest = null;
       queryRequest = FormatLocalRawTSRequest(initStateKey);
        if (queryRequest != null && queryRequest.Length != 0)
        {
          requestManager.CollectRawTSRequestFromXML(queryRequest);
        }
    }

    /// <summary>
    /// Only the left flags matter; the right flags are ignored. Both panels are expanded first. If
    /// either left flag is set, the panel not asked for is collapsed: topLeft true with bottomLeft
    /// false collapses Panel2. With both left flags false, both panels stay open.
    /// </summary>
    public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
    {
      splitContainer1.Panel1Collapsed = false;
      splitContainer1.Panel2Collapsed = false;

        if (topLeft || bottomLeft)
        {
          if (!topLeft)
            splitContainer1.Panel1Collapsed = true;
          if (!bottomLeft)
            splitContainer1.Panel2Collapsed = true;
        }
    }

    /// <summary>
    /// Reports the right panels as always absent, and each left panel as present when it is not
    /// collapsed.
    /// </summary>
    public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
    {
      topRight = false;
      bottomRight = false;
      topLeft = !splitContainer1.Panel1Collapsed;
      bottomLeft = !splitContainer1.Panel2Collapsed;
    }

    /// <summary>
    /// Without a collector, data is written in append mode with ASCII encoding to a new CSV under
    /// the user's Temp folder. The file name combines key, tickers, compare code and the current
    /// tick count, with spaces stripped from the name only. The writer is closed before the file is
    /// handed on. With a collector, rows are only appended and the caller keeps ownership.
    /// </summary>
    public override void ExportDataToExcel(StreamWriter exportWriterCollector)
    {
      if (exportWriterCollector == null)
      {
        string fName = Constants.ConstantsHolder.userRootDir + "\\Temp" + "\\" +
          "exportDataToExcel_" + action.initStateKey + "_" + context.ticker + "_" + context.compareCode + "_" + context.compareTicker + "_" + DateTime.Now.Ticks.ToString() + ".csv";
        fName = Path.Combine(Path.GetDirectoryName(fName), Path.GetFileName(fName).Replace(" ", ""));
        System.Text.Encoding enc = new System.Text.ASCIIEncoding();
        using (StreamWriter exportWriter = new StreamWriter(fName, true, enc))
        {
          AddDataToExcel(exportWriter);
        }
        CallExcelWithExportData(fName);
      }
      else
      {
        AddDataToExcel(exportWriterCollector);
      }
    }

    /// <summary>
    /// Writes a blank line and both header lines, then each base series followed by its estimate
    /// series (line1 also by its growth series). Last come the main grid, under the right label's
    /// text, and the statistics grid.
    /// </summary>
    private void AddDataToExcel(StreamWriter exportWriter)
    {
      exportWriter.WriteLine();
      exportWriter.WriteLine(this.topChart.Header.Lines[0]);
      exportWriter.WriteLine(this.topChart.Header.Lines[1]);

      ExportSeriesDataToExcel(exportWriter, line1, null, false, 1);
      ExportSeriesDataToExcel(exportWriter, line4,
          line1.Title + " Estimate", true, 1);
      ExportSeriesDataToExcel(exportWriter, line6,
          line1.Title + " Growth", true, 1);

      ExportSeriesDataToExcel(exportWriter, line2, null, false, 1);
      ExportSeriesDataToExcel(exportWriter, line5,
          line2.Title + " Estimate", true, 1);

      ExportSeriesDataToExcel(exportWriter, line3, null, false, 1);
      ExportSeriesDataToExcel(exportWriter, line8,
          line3.Title + " Estimate", true, 1);

      ExportSeriesDataToExcel(exportWriter, line9, null, false, 1);
      ExportSeriesDataToExcel(exportWriter, line10,
          line9.Title + " Estimate", true, 1);

      ExportTableDataToExcel(exportWriter, rightLabel.Text, fpSpread1, false, false);

      ExportTableDataToExcel(exportWriter, "", seriesStatistics.fpSpreadStatistics, true, false);
    }

    #region -= Various =-

    // Requests
    private void FillDataByKeys()
    {
      // The date range is read before any trimming. Relative states then clear data outside
      // baseDate to endDate, before the zoom and relative calculations use it.
      InitBaseDate();

      if (this.holderTopState == HolderTopState.hsGrowthRelative ||
        this.holderTopState == HolderTopState.hsLineRelative)
      {
        InitDataByBaseDate();
      }

      InitDataByZoom();

      // The IndexRelativeChartMethodology setting selects which relative-value calculation runs.
      if (!AdditionalServices.Default.IndexRelativeChartMethodology)
        CalculateRelativeValues();
      else
        CalculateRelativeValuesIndex();

      this.relativeTopButton.Enabled = (String.CompareOrdinal(context.compareCode, "NONE") != 0);

      // With no compare code ("NONE"), the panel is forced to absolute top with a relative bottom
      // state, and the relative button is disabled.
      if (String.CompareOrdinal(context.compareCode, "NONE") == 0)
      {
        this.relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
        this.holderBottomState = HolderBottomState.hsRelative;
        CorrectRelativeTopButton();
        this.relativeTopButton.Enabled = false;
        this.SetTopState();
      }

      CorrectViews();
    }

    private void CorrectViews()
    {
      this.correctTop();
      this.correctBottomView();
    }

    /// <summary>
    /// The first response row's date becomes maxDate and the last row's becomes minDate, so the
    /// rows are read newest first. Each is set only if its value validates as a date. With no rows,
    /// both stay as they were.
    /// </summary>
    private void InitBaseDate()
    {
      DataRow[] rows = requestManager.GetResponseByKey(this.keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
      if (rows.Length != 0)
      {
        if (CommonFunctions.ValidateDate((string)rows[0]["value"]))
          this.maxDate = Convert.ToDateTime(rows[0]["value"]);
        if (CommonFunctions.ValidateDate((string)rows[rows.Length - 1]["value"]))
          this.minDate = Convert.ToDateTime(rows[rows.Length - 1]["value"]);
      }
    }

    /// <summary>
    /// Clears main-ticker and compare data outside baseDate to endDate. A failure is shown in a
    /// message box and the display goes on with the data as it stands.
    /// </summary>
    private void InitDataByBaseDate()
    {    
      try
      {
        requestManager.ClearDataByMinMaxDate(baseDate, endDate, this.keyFirstPart, keyFirstPart, "tkrFakeCell");
        requestManager.ClearDataByMinMaxDate(baseDate, endDate, this.keyFirstPart, keyFirstPart, "cmpFakeCell");
      }
      catch (Exception e)
      {
        MessageBox.Show(e.ToString());
      }
    }

    private void SetLegendsWidth()
    {
      this.topChart.Legend.ColumnWidthAuto = true;
    }

    /// <summary>
    /// Drops the cached value and date results for main and compare before rebuilding titles, the
    /// relative line and the views for both the ticker and compare cells.
    /// </summary>
    private void correctTop()
    {
      this.reqValueMain = null;
      this.reqDateMain = null;
      this.reqValueCompare = null;
      this.reqDateCompare = null;

      this.InitTitles();
      this.CorrectTitlesByState();
      FillRelativeLine();
      correctTopView("tkrFakeCell");
      correctTopView("cmpFakeCell");
      SetLegendsWidth();
      DisplayCorrectPresentation();
    }
    #endregion -= Various =-
	}

}
