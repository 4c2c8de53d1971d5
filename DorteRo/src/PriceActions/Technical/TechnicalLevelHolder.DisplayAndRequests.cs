/*
 * Loads, draws and exports the chart's price series. InitState and InitRequests build a fresh set
 * of request objects from the context's compare code, the frequency and the display flags.
 * DoDisplay sends those requests, picks the chart colours and fills the series if data came back,
 * then redoes titles, scaling and shading. RefreshByContext wraps DoDisplay with history and
 * timing records. InitRequests must run before any TS_RequestToWebServer call, because it replaces
 * every request object. The export methods write the chart header and series either to their own
 * CSV file or to a writer the caller supplies.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using System.Security.Policy;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.BaseControls;

namespace DorteRo.PriceActions.Technical
{
  public partial class TechnicalLevelHolder : DorteRo.BaseControls.BaseHolderControl
  {
    /// <summary>
    /// Rebuilds the chart for the current context, with itisRefreshByContext raised only while the
    /// refresh runs. With putToHistory set, the action goes into history and is timed as a
    /// statistics action with one step, and both are closed after display. Without it nothing is
    /// recorded, and step stays null and is never touched.
    /// </summary>
    public override void RefreshByContext(bool putToHistory)
    {
        ClearIntervalChange();
        itisRefreshByContext = true;
        commonManagement.StepPerformance step = null;
        if (putToHistory)
        {
            mainForm.executeManager.AddHistory(action, context);
            // The statistics action is titled with the readable navigation path of the action.
            DorteRo.commonManagement.StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
            step = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("Refresh By Context");
        }
        // Drawings are cleared before redisplay so that none from the previous context stay on top
        // of the new data.
        lansaroDrawings.ClearDrawings();
        this.DoDisplay();
        // Parts of a custom view skip restoring the saved presentation; every other role restores
        // it after the data is in place.
        if (whoI != BaseHolderControl.whoIam.partOfCustomView && whoI != BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)
        {
            this.RestorePresentation(String.Empty, true, null, true);
        }
        if (putToHistory)
        {
            step.FinishStep();
            DorteRo.commonManagement.StatisticsManager.currentAction.FinishAction();
        }
        itisRefreshByContext = false;
    }
    /// <summary>
    /// Order matters here: colours first, then InitRequests, then the requests themselves, then
    /// series filling only if some request succeeded, and finally titles, scaling and shading while
    /// layout is still suspended.
    /// </summary>
    public override void DoDisplay()
    {
      // A compare code of NONE wipes the saved additional tickers and calls InitSet(null) before
      // any request is built.
      if (context.compareCode == "NONE")
      {
        AdditionalServices.Default.PerformanceChartAdditionalTickers = string.Empty;
        AdditionalServices.Default.Save();
        InitSet(null);
      }
      // The drawings context menu is set up only once, on the first display.
      if (lansaroDrawings.contextMenuStrip == null)
        lansaroDrawings.InitContextMenu(this.contextMenuStripChart);
      points2.Clear(); //Clear recession shading
      // The open state of the interval-change view is captured before ClearIntervalChange closes
      // it, so the view can be reopened on the new data further down.
      returnToInterval = intervalChangeIsDisplayed;
      ClearIntervalChange();
      // Layout stays suspended until series, titles and axes are all set; the ResumeLayout call
      // further down pairs with this one.
      topChart.SuspendLayout();
      this.BringToFront();
      this.Cursor = Cursors.WaitCursor;
      // Without an external palette, colours come from user settings. A report whose palette is
      // not lightDefault then overrides the line and right-axis label colours with the report
      // palette, while the pointer brushes keep the settings colours. In both branches line1,
      // line7, line3 and line5 take the price colour, and line2, line6 and line4 take the compare
      // colour.
      if (paletteForExternalRequest == null)
      {
        line1.Color = Properties.Settings.Default.perfPriceColor;
        line7.Color = Properties.Settings.Default.perfPriceColor;
        line1.Pointer.Brush.Color = Properties.Settings.Default.perfPriceColor;
        line7.Pointer.Brush.Color = Properties.Settings.Default.perfPriceColor;
        line2.Color = Properties.Settings.Default.perfPriceCompareColor;
        line6.Color = Properties.Settings.Default.perfPriceCompareColor;
        line2.Pointer.Brush.Color = Properties.Settings.Default.perfPriceCompareColor;
        line6.Pointer.Brush.Color = Properties.Settings.Default.perfPriceCompareColor;
        line3.Color = Properties.Settings.Default.perfPriceColor;
        line3.Pointer.Brush.Color = Properties.Settings.Default.perfPriceColor;

        line5.Color = Properties.Settings.Default.perfPriceColor;
        line4.Color = Properties.Settings.Default.perfPriceCompareColor;
        line5.Pointer.Brush.Color = Properties.Settings.Default.perfPriceColor;
        line4.Pointer.Brush.Color = Properties.Settings.Default.perfPriceCompareColor;
        topChart.Axes.Right.Labels.Font.Brush.Color = Properties.Settings.Default.perfPriceColor;

        if (whoI == BaseHolderControl.whoIam.partOfReport && Properties.Settings.Default.CurrentBasePalette != "lightDefault")
        {
            line1.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.perfPriceColor;
            line7.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.perfPriceColor;
            line2.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.perfPriceCompareColor;
            line6.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.perfPriceCompareColor;
            line3.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.perfPriceColor;
            line5.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.perfPriceColor;
            line4.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.perfPriceCompareColor;
            topChart.Axes.Right.Labels.Font.Brush.Color = DorteRo.commonManagement.CommonFunctions.commonReportPalete.perfPriceColor;
        }
      }
      else
      {
        // An external palette is applied to the whole chart first and then to the line colours;
        // pointer brushes are not set in this branch.
        this.SetPaletteToChart(topChart, paletteForExternalRequest, true);
        line1.Color = paletteForExternalRequest.perfPriceColor;
        line7.Color = paletteForExternalRequest.perfPriceColor;
        line2.Color = paletteForExternalRequest.perfPriceCompareColor;
        line6.Color = paletteForExternalRequest.perfPriceCompareColor;
        line3.Color = paletteForExternalRequest.perfPriceColor;

        line5.Color = paletteForExternalRequest.perfPriceColor;
        line4.Color = paletteForExternalRequest.perfPriceCompareColor;
        topChart.Axes.Right.Labels.Font.Brush.Color = paletteForExternalRequest.perfPriceColor;
      }
      // isCome records whether any request returned data, and it alone decides whether the series
      // are filled.
      bool isCome=false;

      // Every display rebuilds all request objects, so the templates follow the current compare
      // code, frequency and flags.
      this.InitRequests(action.initStateKey);
      if (frequency == KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.intraDay)
      {
        // The intraday quote request forces a cache refresh, and the flag is reset right after so
        // the forced refresh applies to this request only.
        mainForm.executeManager.ForceRefreshCach = true;
        isCome = requestIntradayManager.RequestToWebServer(KeyStats.KeyStatsCommon.KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix,
                            context.ticker, "NONE", "", "DBQUOTEPRICE", null);
        mainForm.executeManager.ForceRefreshCach = false;
        // If the intraday price lookup returns false it is called one more time, and the result of
        // that second call is not checked.
        if (DorteRo.commonManagement.CommonFunctions.GetIntraDayPriceByTicker(context.ticker)==false)
          DorteRo.commonManagement.CommonFunctions.GetIntraDayPriceByTicker(context.ticker);
      }
      else if (frequency == KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily && whoI != BaseHolderControl.whoIam.partOfReport)
      {
        // Company news is loaded only for daily data outside reports, and it is timed as its own
        // step.
        commonManagement.StepPerformance stepNews = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("\t Load Company News");
        this.LoadCompanyNews();
        stepNews.FinishStep();
      }
      // compareCode and compareTicker stay null unless a branch below sets them. In ETF navigation
      // they start as NONE and empty, and the main ticker becomes the context's main ETF ticker.
      string compareCode = null,compareTicker = null;
      // Period menu items are re-enabled on every display before the compare branch adjusts the
      // weekly and multi-year items.
      month1ToolStripMenuItem.Enabled = true;
      months3ToolStripMenuItem.Enabled = true;
      months6ToolStripMenuItem.Enabled = true;
      year1ToolStripMenuItem.Enabled = true;
      string ticker = context.ticker;
      if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
      {
        ticker = context.mainETFTicker;
        compareCode = "NONE";
        compareTicker = String.Empty;
      }
      // Mutual fund comparisons are ignored in ETF navigation, while economic and ETF compare
      // tickers are sent as plain TKR comparisons in any mode. The default branch passes the
      // context's own code through for index codes, or for any code outside ETF navigation.
      switch (context.compareCode)
      {
        case "MFTKR":
          if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
            break;
          compareCode = "TKR";
          compareTicker = context.compareMFTicker;
          break;
        case "ECONTKR":
          compareCode = "TKR";
          compareTicker = context.economicCompareTicker;
          break;

        case "ETFTKR":
          // weellyToolStripMenuItem is disabled only for ETF comparisons; the default branch
          // enables it again.
          weellyToolStripMenuItem.Enabled = false;
          compareCode = "TKR";
          compareTicker = context.compareETFTicker;
          break;
        default:

          weellyToolStripMenuItem.Enabled = true;
          years2ToolStripMenuItem.Enabled = true;
          years3ToolStripMenuItem.Enabled = true;

          bool istStockIndex = requestManager.ItIsIndexesCode(context.compareCode);
          if (istStockIndex || mainForm.navigationMode != MainForm.NavigationMode.ETFTickers)
          {
            // An SP500MW code with a blank compare ticker is rewritten in the context itself to
            // TKR with ticker SP5M, so later displays of this context see the rewritten pair.
            if (context.compareCode == "SP500MW" && context.compareTicker.Trim() == "")
            {
              context.compareCode = "TKR";
              context.compareTicker = "SP5M";
            }
            compareCode = context.compareCode;
            compareTicker = context.compareTicker;
          }
          break;
      }
      bool needtoRestoreScale = false;
      InitSet(compareTicker);
      // Intraday data skips the time-series request. The EPS, sales, split, dividend and
      // additional-ticker requests go out only when the main request succeeds, each under the
      // state key plus its own suffix, and their results do not change isCome.
      if (frequency != KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.intraDay && requestManager.TS_RequestToWebServer(ticker, "TKR", compareCode, compareTicker, action.initStateKey, frequency, frequency, frequency))
      {
        isCome = true;
        if (showEpsSurp)
        {
          requestEpsAddManager.TS_RequestToWebServer(ticker, "TKR", "NONE", "", action.initStateKey + "EpsAdd", frequency, frequency, frequency);
        }
        if (showSalesSurp)
        {
          requestSalesAddManager.TS_RequestToWebServer(ticker, "TKR", "NONE", "", action.initStateKey + "SalesAdd", frequency, frequency, frequency);
        }
        if (showSplits)
        {
          requestSplitsManager.TS_RequestToWebServer(ticker, "TKR", "NONE", "", action.initStateKey + "SplitsAdd", frequency, frequency, frequency);
        }
        if (showDividends)
        {
          requestDividendsManager.TS_RequestToWebServer(ticker, "TKR", "NONE", "", action.initStateKey + "DividendsAdd", frequency, frequency, frequency);
        }
        if (setOfAdditionalTickers != null && setOfAdditionalTickers.Count > 0)
        {
          // Each additional ticker is added to the key with a leading underscore, so tickers A and
          // B give the suffix AddCompare_A_B. The request also carries the main compare pair.
          string all = string.Empty;
          foreach (string ss in setOfAdditionalTickers)
          {
            all = all + "_" + ss;
          }
          requestAddCommpareManager.TS_RequestToWebServer(ticker, "TKR", compareCode, compareTicker, action.initStateKey + "AddCompare" + all, frequency, frequency, frequency);
        }
      }
      // The interval-change request runs whether or not the main request succeeded, comparing
      // tickerForInterval against SP5M. Its success alone is enough to set isCome.
      if (intervalChangeView && tickerForInterval != null)
      {
        if (requestIntervalChangeManager.TS_RequestToWebServer(tickerForInterval, "TKR", "TKR", "SP5M", action.initStateKey + "IntervalChange", frequency, frequency, frequency))
        {
          isCome = true;
        }
      }
      if (isCome)
      {
        // A positive GetScale result is taken as a non-linear scale. The chart is switched to
        // linear while the series are filled, then set back to natural-log scale after layout
        // resumes. When no data came back, needtoRestoreScale stays false and the scale is left
        // alone.
        needtoRestoreScale = this.GetScale()>0;
        if (needtoRestoreScale)
          SetScale(topChart, DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLinear, true, true);
        commonManagement.StepPerformance stepAllocateData = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("Fill Data By Keys");
        // FillDataByKeys and FillStatistics run inside one timed step.
        FillDataByKeys();
        FillStatistics();
        stepAllocateData.FinishStep();
      }
      // Titles, toolbar captions, axis scaling, recession shading and time increments are redone
      // even when no request returned data.
      this.Cursor = Cursors.Default;
      InitTitles();
      CorrectTitlesByState();
      CorrectButtonsCaptionsOnToolBar();
      CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);
      DorteRo.commonManagement.CommonFunctions.SetRecessionShading(topChart);
      DorteRo.commonManagement.CommonFunctions.AdjustedTimeIncrement(topChart);

      // The bottom axis gets an end offset of 50 when line captions are shown and 20 when they are
      // not.
      topChart.Axes.Bottom.MaximumOffset = (AdditionalServices.Default.ShowLineCaptions) ? 50 : 20;
      if (returnToInterval)
        InitIntervalChangeView(null, null);
      topChart.ResumeLayout(true);
      topChart.Invalidate();
      if (needtoRestoreScale)
        SetScale(topChart, DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE, true, true);

      this.FillPointsMSG();
      // Mark tooltips stay visible for 10000 milliseconds.
      marksTip1.HideDelay = 10000;
      topChart.Focus();
    }
    /// <summary>
    /// Opens a navigation dialog built from the first three characters of a fixed action's path,
    /// with the current action's element preselected. On OK the chosen key is shown through
    /// DoLocalRequest, and the dialog is disposed after it closes whatever the result.
    /// </summary>
    public void ShowMore(object sender, EventArgs e)
    {
      ActionDescription adRedraw = mainForm.executeManager.GetActionByGUID("Name66714841c0b14a5aac9c26ea2240b6fa");
      DorteRo.commonGUI.LansaroLocalMap lansaroLocalEps = null;
      lansaroLocalEps = new DorteRo.commonGUI.LansaroLocalMap();
      mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(lansaroLocalEps.leftUltraExplorerBar, adRedraw.path.Substring(0, 3), true,whoI == BaseHolderControl.whoIam.partOfCustomView,true);
      lansaroLocalEps.Init();
      lansaroLocalEps.currentKey = action.executeElementInd;
      if (lansaroLocalEps.ShowDialog() == DialogResult.OK)
      {
        this.DoLocalRequest(lansaroLocalEps.key);
      }
      lansaroLocalEps.Dispose();
    }
    /// <summary>
    /// Prepares the control for an action. It clears the interval-change view and all seven main
    /// series, applies a LOG scale if the action asks for one, stores the state key in keyFirstPart
    /// and builds fresh requests. A null action leaves the key empty and the header untouched.
    /// </summary>
    public override void InitState(ActionDescription ad)
    {
      ClearIntervalChange();
      line1.Clear();
      line2.Clear();
      line3.Clear();
      line4.Clear();
      line5.Clear();
      line6.Clear();
      line7.Clear();
      string initStr = string.Empty;
      if (ad != null)
      {
        initStr = ad.initStateKey;
        if (ad.mainChartScale == "LOG")
        {
          this.SetScale(this.topChart, DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE, true, true);
          // With the log scale active, this menu item offers the switch back to linear.
          scaleToolStripMenuItem.Text = "Linear Scale";
        }
      }
      keyFirstPart = initStr;

      int numDateWithHist = Properties.Settings.Default.CountColumnByHist;

      this.InitRequests(initStr);

      // The PricePerformance state gets a fixed header; any other state uses the action's title.
      if (initStr == "PricePerformance")
      {
        topChart.Header.Lines[0] = "Performance since";
      }
      else if (ad != null)
      {
        topChart.Header.Lines[0] = ad.title;
      }
      CorrectTitlesByState();
      CorrectButtonsCaptionsOnToolBar();
    }
    /// <summary>
    /// Replaces all eight request objects with new ones tied to mainForm and loads templates for
    /// the current state. Nothing is sent here; DoDisplay sends the requests.
    /// itIsReturnsPerformance is reset first and set again only for a mutual fund comparison with
    /// price plus dividends.
    /// </summary>
    public void InitRequests(string initStateKey)
    {
      itIsReturnsPerformance = false;
      commonManagement.StepPerformance step = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("InitRequests");
      requestManager = null;
      requestIntradayManager = null;
      requestIntervalChangeManager = null;
      requestEpsAddManager = null;
      requestSalesAddManager = null;
      requestAddCommpareManager = null;
      requestSplitsManager = null;
      requestDividendsManager = null;
      requestManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
      requestManager.mainForm = mainForm;
      requestIntradayManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
      requestIntradayManager.mainForm = mainForm;
      requestAddCommpareManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
      requestAddCommpareManager.mainForm = mainForm;
      requestIntervalChangeManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
      requestIntervalChangeManager.mainForm = mainForm;
      requestEpsAddManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
      requestEpsAddManager.mainForm = mainForm;

      requestSalesAddManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
      requestSalesAddManager.mainForm = mainForm;

      requestSplitsManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
      requestSplitsManager.mainForm = mainForm;

      requestDividendsManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
      requestDividendsManager.mainForm = mainForm;

      string curentCompareCode = context.compareCode;

      // The main template depends on the compare code. Mutual fund and ETF comparisons choose
      // daily or monthly templates by frequency. Economic comparisons choose by the compare
      // ticker's frequency letter W, M, Q or A, and fall back to monthly for any other letter.
      switch (curentCompareCode)
      {
        case "MFTKR":
          // With price plus dividends, every mutual fund frequency uses the monthly performance
          // template; otherwise only monthly uses the NAV template and every other frequency uses
          // daily performance.
          switch (frequency)
          {
            case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
              if (showPricePlusDividends == false)
                requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.MF_Tickers_Dailly_Performance.xml");
              else
              {
                itIsReturnsPerformance = true;
                requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.MF_Tickers_Monthly_Performance.xml");
              }
              break;
            case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
              if (showPricePlusDividends == false)
                requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.MF_Tickers_Monthly_NAV.xml");
              else
              {
                itIsReturnsPerformance = true;
                requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.MF_Tickers_Monthly_Performance.xml");
              }
              break;
            default:
              if (showPricePlusDividends == false)
                requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.MF_Tickers_Dailly_Performance.xml");
              else
              {
                itIsReturnsPerformance = true;
                requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.MF_Tickers_Monthly_Performance.xml");
              }
              break;
          }
          break;
        case "ETFTKR":
          switch (frequency)
          {
            case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
              requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.ETF_Tickers_Dailly_Performance.xml");
              break;
            case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
              requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.ETF_Tickets_Monthly_Performance.xml");
              break;
            default:
              requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.ETF_Tickers_Dailly_Performance.xml");
              break;
          }
          break;

        case "ECONTKR":
          switch (context.economicCompareTickerFrequency)
          {
            case "W":
              requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.Economic_Tickers_Weekly_Performance.xml");
              break;
            case "M":
              requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.Economic_Tickers_Monthly_Performance.xml");
              break;
            case "Q":
              requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.Economic_Tickers_Qtr_Performance.xml");
              break;
            case "A":
              requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.Economic_Tickers_Anual_Performance.xml");
              break;
            default:
              requestManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.Economic_Tickers_Monthly_Performance.xml");
              break;
          }
          break;
        default:
          // Any other code sets up the intraday quote template. The main request gets a template
          // only when FormatLocalRawTSRequest yields non-empty XML; a null or empty result leaves
          // it without one.
          requestIntradayManager.AddRequest("DorteRo.PriceActions.Technical.DBQUOTEPRICE.xml");
          string localRequest = null;
          localRequest = this.FormatLocalRawTSRequest(initStateKey);
          if (localRequest != null && localRequest.Length > 0)
            requestManager.CollectRawTSRequestFromXML(localRequest);
          break;
      }
      // The interval-change and additional-ticker requests are built from locally formatted XML,
      // and each is skipped when its XML is null or empty.
      if (intervalChangeView)
      {
        string localRequestInterval = null;
        localRequestInterval = this.FormatLocalRawTSRequestForIntervalChange(initStateKey);
        if (localRequestInterval != null && localRequestInterval.Length > 0)
          requestIntervalChangeManager.CollectRawTSRequestFromXML(localRequestInterval);
      }

      if (showEpsSurp)
      {
        requestEpsAddManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.EPSSurpriseAdd.xml");
      }
      if (showSalesSurp)
      {
        requestSalesAddManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.SalesSurpriseAdd.xml");
      }
      if (showDividends)
      {
        // Dividend templates follow the frequency: daily, weekly, and monthly for every other
        // frequency, intraday included.
        switch (frequency)
        {
          case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
            requestDividendsManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.DividendsAddD.xml");
            break;
          case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
            requestDividendsManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.DividendsAddW.xml");
            break;
          default:
            requestDividendsManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.DividendsAddM.xml");
            break;
        }
      } 
      if (showSplits)
      {
        requestSplitsManager.CollectRawTSRequest("DorteRo.PriceActions.Technical.SplitsAdd.xml");
      }
      if (setOfAdditionalTickers != null && setOfAdditionalTickers.Count>0)
      {
        string localRequestAdditional = null;
        localRequestAdditional = this.FormatLocalRawTSRequestForAdditionalTickets(initStateKey);
        if (localRequestAdditional != null && localRequestAdditional.Length > 0)
          requestAddCommpareManager.CollectRawTSRequestFromXML(localRequestAdditional);
      }
      step.FinishStep();

    }
    /// <summary>
    /// With no writer given, the data goes to a new CSV file under the user's Temp folder, and that
    /// file is then passed to CallExcelWithExportData. With a writer given, rows are appended to it
    /// and the caller keeps ownership, so the writer is neither closed nor opened in Excel.
    /// </summary>
    public override void ExportDataToExcel(StreamWriter exportWriterCollector)
    {
      if (exportWriterCollector == null)
      {
        // Ticks keep repeated exports of the same ticker pair from sharing a file name. Spaces are
        // stripped from the file name afterwards (the folder is kept).
        string fileName = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", Constants.ConstantsHolder.userRootDir, this.action.initStateKey, this.context.ticker, this.context.compareCode, this.context.compareTicker, DateTime.Now.Ticks.ToString());
        System.Text.Encoding encCyrillic = new System.Text.ASCIIEncoding();
        StringBuilder strCompany = new StringBuilder();
        fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
        // The file is opened in append mode with ASCII encoding, so any character outside ASCII is
        // written as a replacement character. The using block closes the file before it is handed
        // on.
        using (StreamWriter sw = new StreamWriter(fileName, true, encCyrillic))
        {
          AddDataToExcel(sw);
        }
        CallExcelWithExportData(fileName);
      }
      else
      {
        AddDataToExcel(exportWriterCollector);
      }
    }
    /// <summary>
    /// Writes a blank line, both header lines and the series line1, line7, line2, line6 and line3
    /// in that order, followed by two series for each additional ticker.
    /// </summary>
    private void AddDataToExcel(StreamWriter exportWriter)
    {
      exportWriter.WriteLine();
      exportWriter.WriteLine(this.topChart.Header.Lines[0]);
      exportWriter.WriteLine(this.topChart.Header.Lines[1]);
      ExportSeriesDataToExcel(exportWriter, this.line1);
      ExportSeriesDataToExcel(exportWriter, this.line7);
      ExportSeriesDataToExcel(exportWriter, this.line2);
      ExportSeriesDataToExcel(exportWriter, this.line6);
      ExportSeriesDataToExcel(exportWriter, this.line3);
      for (int i = 0; i < setOfAdditionalTickers.Count; i++)
      {
        string s = setOfAdditionalTickers[i];
        Steema.TeeChart.Styles.Line ll = null;
        Steema.TeeChart.Styles.Line ll2 = null;
        // Additional tickers map by position to fixed series pairs, from line12 and line13 for the
        // first to line26 and line27 for the eighth. A ninth or later ticker matches no case, so
        // both series stay null and nothing is written for it.
        switch (i)
        {
          case 0:
            ll = line12;
            ll2 = line13;
            break;
          case 1:
            ll = line14;
            ll2 = line15;
            break;
          case 2:
            ll = line16;
            ll2 = line17;
            break;
          case 3:
            ll = line18;
            ll2 = line19;
            break;
          case 4:
            ll = line20;
            ll2 = line21;
            break;
          case 5:
            ll = line22;
            ll2 = line23;
            break;
          case 6:
            ll = line24;
            ll2 = line25;
            break;
          case 7:
            ll = line26;
            ll2 = line27;
            break;
        }
        if (ll != null)
          ExportSeriesDataToExcel(exportWriter, ll);
        if (ll2 != null)
          ExportSeriesDataToExcel(exportWriter, ll2);
      }
    }
  }
}
