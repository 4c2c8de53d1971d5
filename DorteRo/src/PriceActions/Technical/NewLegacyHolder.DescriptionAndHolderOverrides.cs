using System;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Reflection;

using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;

#if !NoRealTimeRate
using Steema.TeeChart;
#endif


using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using System.Windows.Forms;
using System.Xml;

using Infragistics.Win.Misc;
using DorteRo.KeyStats.KeyStatsCommon;


namespace DorteRo.PriceActions.Technical
{
  public partial class NewLegacyHolder : BaseHolderControl
  {
    public override string CreateDescriptionOfCurrentViewState()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();

      sb.Append("<OutRequest>");
      sb.AppendFormat("<history>{0}</history>", context.HistoryPeriod);
      switch (keyFirstPart)
      {
        case "T_Other_Beta_Coefficient":
          sb.Append("<F12>-1</F12>");
          break;
        case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
          sb.AppendFormat("<F12>{0}</F12>", mainInitStateKey);
          break;
        case "T_EPS_Growth_EPS_Estimate":
          sb.Append("<F12>-1</F12>");
          break;
        case "TargetPrice":
          sb.Append("<F12>-1</F12>");
          break;

      }
      string keyName = null;
      switch (priceTypeCB.SelectedIndex)
      {
        case 0:
          keyName = "Candlesticks";
          break;
        case 1:
          keyName = "OHLC";
          break;
        case 2:
          keyName = "Line";
          break;
        default:
          keyName = "OHLC";
          break;
      }

      sb.AppendFormat("<viewId>{0}</viewId>", keyName);
      sb.AppendFormat("<volumeView>{0}</volumeView>", volumeCheckBox.Checked.ToString());
      switch (firstOverlayCB.SelectedIndex)
      {
        case 0:
          keyName = "NONE";
          break;
        case 1:
          keyName = "SimpleMovAvg";
          break;
        case 2:
          keyName = "ExpMovAvg";
          break;
        case 3:
          keyName = "BollingerBand";
          break;
        case 4:
          keyName = "LinearRegression";
          break;
        case 5:
          keyName = "HilbertTrendline";
          break;
        case 6:
          keyName = "ParabolicSAR";
          break;
        default:
          keyName = "NONE";
          break;
      }
      sb.AppendFormat("<overlayOne>{0}</overlayOne>", keyName);
      sb.AppendFormat("<overlayOneParam1>{0}</overlayOneParam1>", firstOvrPrm1.Value);
      sb.AppendFormat("<overlayOneParam2>{0}</overlayOneParam2>", firstOvrPrm2.Value);
      sb.AppendFormat("<overlayOneParam3>{0}</overlayOneParam3>", firstOvrPrm3.Value);

      switch (secondOverlayCB.SelectedIndex)
      {
        case 0:
          keyName = "NONE";
          break;
        case 1:
          keyName = "SimpleMovAvg";
          break;
        case 2:
          keyName = "ExpMovAvg";
          break;
        case 3:
          keyName = "BollingerBand";
          break;
        case 4:
          keyName = "LinearRegression";
          break;
        case 5:
          keyName = "HilbertTrendline";
          break;
        case 6:
          keyName = "ParabolicSAR";
          break;
        default:
          keyName = "NONE";
          break;
      }
      sb.AppendFormat("<overlayTwo>{0}</overlayTwo>", keyName);
      sb.AppendFormat("<overlayTwoParam1>{0}</overlayTwoParam1>", secondOvrPrm1.Value);
      sb.AppendFormat("<overlayTwoParam2>{0}</overlayTwoParam2>", secondOvrPrm2.Value);
      sb.AppendFormat("<overlayTwoParam3>{0}</overlayTwoParam3>", secondOvrPrm3.Value);

      switch (firstIndCB.SelectedIndex)
      {
        case 0:
          keyName = "NONE";
          break;
        case 1:
          keyName = "RSI";
          break;
        case 2:
          keyName = "MACD";
          break;
        case 3:
          keyName = "PPO";
          break;
        case 4:
          keyName = "CCI";
          break;
        case 5:
          keyName = "ROC";
          break;
        case 6:
          keyName = "ULTOSC";
          break;
        case 7:
          keyName = "TRIX";
          break;
        case 8:
          keyName = "STOCHF";
          break;
        case 9:
          keyName = "AROON";
          break;
        case 10:
          keyName = "AROONOSC";
          break;
        case 11:
          keyName = "WilliamsR";
          break;
        case 12:
          keyName = "PMI";
          break;
        default:
          keyName = "NONE";
          break;
      }
      sb.AppendFormat("<indicatorOne>{0}</indicatorOne>", keyName);
      sb.AppendFormat("<indicatorOneParam1>{0}</indicatorOneParam1>", firstIndPrm1.Value);
      sb.AppendFormat("<indicatorOneParam2>{0}</indicatorOneParam2>", firstIndPrm2.Value);
      sb.AppendFormat("<indicatorOneParam3>{0}</indicatorOneParam3>", firstIndPrm3.Value);

      switch (secondIndCB.SelectedIndex)
      {
        case 0:
          keyName = "NONE";
          break;
        case 1:
          keyName = "RSI";
          break;
        case 2:
          keyName = "MACD";
          break;
        case 3:
          keyName = "PPO";
          break;
        case 4:
          keyName = "CCI";
          break;
        case 5:
          keyName = "ROC";
          break;
        case 6:
          keyName = "ULTOSC";
          break;
        case 7:
          keyName = "TRIX";
          break;
        case 8:
          keyName = "STOCHF";
          break;
        case 9:
          keyName = "AROON";
          break;
        case 10:
          keyName = "AROONOSC";
          break;
        case 11:
          keyName = "WilliamsR";
          break;
        case 12:
          keyName = "PMI";
          break;
        default:
          keyName = "NONE";
          break;
      }
      sb.AppendFormat("<indicatorTwo>{0}</indicatorTwo>", keyName);
      sb.AppendFormat("<indicatorTwoParam1>{0}</indicatorTwoParam1>", secondIndPrm1.Value);
      sb.AppendFormat("<indicatorTwoParam2>{0}</indicatorTwoParam2>", secondIndPrm2.Value);
      sb.AppendFormat("<indicatorTwoParam3>{0}</indicatorTwoParam3>", secondIndPrm3.Value);
      sb.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());
      sb.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());
      sb.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());

      sb.Append("</OutRequest>");

      return sb.ToString();
    }


    public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
    {
      if (description == null)
      {
        return;
      }
      XmlNode exportFileNameNode = null;

      RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);
      exportFileNameNode = description.SelectSingleNode("OutRequest/outFile");
      if (exportFileNameNode != null && exportFileNameNode.InnerText.Trim() != String.Empty)
      {
        string outFile = exportFileNameNode.InnerText.Trim();
        Display(ad);
        updateButton_Click(null, null);

        DoExportChartToFile(ad, outFile, topChart, description);

        paletteForExternalRequest = null;
      }

    }

    public override void AfterDoDisplayAction()
    {
      updateButton_Click(null, null);
    }

    private void SetParameterValue(NumericUpDown param, string value)
    {
      decimal numVal = 0;

      if (decimal.TryParse(value, out numVal))
      {
        if (numVal >= param.Minimum && numVal <= param.Maximum)
        {
          param.Value = numVal;
        }
      }
    }

    private void SetExternalFrequency(string freq)
    {
      switch (freq.ToUpper())
      {
        case "DAILY":
          SetDailySetings();
          break;
        case "WEEKLY":
          SetWeeklySetings();
          break;
        case "MONTHLY":
          SetMonthlySetings();
          break;
      }
    }

    public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
    {
      clipboardSelection.holder = this;
      clipboardSelection.Init();
      clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
    }

    public override void PrintTo(System.Drawing.Graphics graphics, System.Drawing.Rectangle place,
      bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
    {
      try
      {
        topChart.Chart.Draw(graphics, place);
      }
      catch (Exception)
      { }
    }

    public override void CopyToClipBoard()
    {
      CopyToClipBoard(true, false, false, false);
    }

    public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
    {
      IntPtr hwnd = IntPtr.Zero;

      if (topLeft)
      {
        hwnd = topChart.Handle;
        CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
      }
    }
    public override void StartEdit()
    {
      ToolbarsManager.Visible = true;
      panelControls.Visible = false;
      panelManageSetIndicatorsAndOverlays.Visible = true;

      topChart.Click += new EventHandler(topChart_Click);
    }
    public override void EndEdit()
    {
      ToolbarsManager.Visible = false;
      panelControls.Visible = false;
      toolStripSeparator1.Visible = false;
      toolStripSeparator2.Visible = false;
      panelManageSetIndicatorsAndOverlays.Visible = false;

      topChart.Click -= new EventHandler(topChart_Click);
    }

    /// <summary>
    /// Create request and request manager and set palette.
    /// </summary>
    /// <param name="ad">ActionDescription obj.</param>
    public override void Display(ActionDescription ad)
    {
      action = ad;
      startDisplay = true;

      SetHistoryInterval(true);

      switch (ad.internalParameter)
      {
        case "T_Other_Beta_Coefficient":
          ovlNumber = "";
          break;
        case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
          if (action != null)
          {
            mainInitStateKey = action.initStateKey;
            switch (mainInitStateKey)
            {
              case "EPS":
                ovlNumber = "919";
                break;
              case "Revenue":
                ovlNumber = "849";
                break;
              case "EBIT":
                ovlNumber = "836";
                break;
              case "EBITDA":
                ovlNumber = "835";
                break;
              case "EBITDAMargin":
                ovlNumber = "837";
                break;
              case "PreTaxIncome":
                ovlNumber = "838";
                break;
              case "CashFlowPerShare":
                ovlNumber = "843";
                break;
            }
          }
          else
          {
            ovlNumber = "919";
          }
          break;
        case "T_EPS_Growth_EPS_Estimate":
          ovlNumber = "";
          break;
        case "TargetPrice":
          ovlNumber = "";
          break;
        default:
          topChart.Header.Lines[0] = ad.title;
          break;
      }
      startDisplay = false;
      DoDisplay();
    }

    public override void SetHistoryInterval(bool setBaseDate)
    {
      if (whoI == whoIam.independetHolder)
      {
        return;
      }

      SetSetingsByIntervalFrequency(context.HistoryPeriod);
      context.HistoryFrequency = frequency;
      baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
    }
    public override void RefreshByContext(bool putToHistory)
    {
      StepPerformance step = null;

      if (putToHistory)
      {
        mainForm.executeManager.AddHistory(action, context);
        StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
        step = StatisticsManager.currentAction.AddStep("Refresh By Context");
      }

      DoDisplay();

      if (putToHistory)
      {
        step.FinishStep();
        StatisticsManager.currentAction.FinishAction();
      }
    }

    public override void SetWhoIState(whoIam value)
    {
      whoI = value;
      if (whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
      {
        panelControls.Visible = false;
      }
      viewToolStripMenuItem.Visible = (whoI == whoIam.partOfReport);
    }
    /// <summary>
    /// Make the request according to the activity and set it to the chart.
    /// Cursor is "wait" during the request. Use the palette from an external
    /// request if it presents.
    /// </summary>
    public override void DoDisplay()
    {
      yyyyP1 = string.Format("[C]Consens({0})", (DateTime.Today.Year + 1).ToString());
      yyyy = string.Format("[C]Consens({0})", DateTime.Today.Year.ToString());
      yyyyM1 = string.Format("[C]Consens({0})", (DateTime.Today.Year - 1).ToString());
      yyyyM2 = string.Format("[C]Consens({0})", (DateTime.Today.Year - 2).ToString());
      yyyyM3 = string.Format("[C]Consens({0})", (DateTime.Today.Year - 3).ToString());

      InitRequests(action.internalParameter);

      panelControls.Visible = false;

      CorrectButtonsCaptionsOnToolBar();
      CorrectDisplayAndOverlaysOptions();

      this.BringToFront();

      this.Cursor = Cursors.WaitCursor;

      axis2.Title.Font.Color = line9.Brush.Color;
      axis3.Title.Font.Color = line12.Brush.Color;

      if (paletteForExternalRequest == null)
      {
        line1.Color = Properties.Settings.Default.taPriceColor;
        candle1.Brush.Color = Properties.Settings.Default.taPriceColor;
        candle2.Brush.Color = Properties.Settings.Default.taPriceColor;

        line2.Color = Properties.Settings.Default.taOverlayIColor;
        line3.Color = Color.FromArgb(130, 196, 217);
        line4.Color = Color.Aqua;
        points1.Pointer.Brush.Color = Properties.Settings.Default.taOverlayIColor;

        line5.Color = Properties.Settings.Default.taOverlayIIColor;
        line6.Color = Color.Orange;
        line7.Color = Properties.Settings.Default.taOverlayIIColor;
        points2.Pointer.Brush.Color = Properties.Settings.Default.taOverlayIIColor;

        if (whoI == whoIam.partOfReport || Properties.Settings.Default.CurrentBasePalette == "lightDefault")
        {
          line4.Color = Color.DarkBlue;
          line6.Color = Color.FromArgb(240, 120, 0);
        }
        line8.Color = Properties.Settings.Default.perfPriceCompareColor;
        topChart.Axes.Right.Labels.Font.Brush.Color = Properties.Settings.Default.taPriceColor;
        axis1.Labels.Font.Brush.Color = volume1.Brush.Color;
        switch (keyFirstPart)
        {
          case "T_Other_Beta_Coefficient":
            topChart.Axes.Left.Labels.Font.Brush.Color = Properties.Settings.Default.taOverlayIColor;
            break;
          case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
            topChart.Axes.Left.Labels.Font.Brush.Color = Properties.Settings.Default.taOverlayIIColor;
            break;
          case "T_EPS_Growth_EPS_Estimate":
            topChart.Axes.Left.Labels.Font.Brush.Color = Properties.Settings.Default.taOverlayIColor;
            break;
          case "TargetPrice":
            topChart.Axes.Left.Labels.Font.Brush.Color = topChart.Axes.Right.Labels.Font.Brush.Color;
            break;
        }

        if (whoI == whoIam.partOfReport && Properties.Settings.Default.CurrentBasePalette != "lightDefault")
        {
          line1.Color = CommonFunctions.commonReportPalete.taPriceColor;
          candle1.Brush.Color = CommonFunctions.commonReportPalete.taPriceColor;
          candle2.Brush.Color = CommonFunctions.commonReportPalete.taPriceColor;
          line2.Color = CommonFunctions.commonReportPalete.taOverlayIColor;
          line3.Color = Color.FromArgb(130, 196, 217);
          line4.Color = Color.Aqua;
          points1.Pointer.Brush.Color = CommonFunctions.commonReportPalete.taOverlayIColor;

          line5.Color = CommonFunctions.commonReportPalete.taOverlayIIColor;
          line6.Color = Color.Orange;
          line7.Color = CommonFunctions.commonReportPalete.taOverlayIIColor;
          points2.Pointer.Brush.Color = CommonFunctions.commonReportPalete.taOverlayIIColor;

          candle2.HighLowPen.Color = CommonFunctions.commonReportPalete.taHiLoColor;
          candle1.HighLowPen.Color = CommonFunctions.commonReportPalete.taHiLoColor;
          candle2.UpCloseColor = CommonFunctions.commonReportPalete.taUpCloseColor;
          candle1.UpCloseColor = CommonFunctions.commonReportPalete.taUpCloseColor;
          candle2.DownCloseColor = CommonFunctions.commonReportPalete.taDownCloseColor;
          candle1.DownCloseColor = CommonFunctions.commonReportPalete.taDownCloseColor;

          line8.Color = CommonFunctions.commonReportPalete.perfPriceCompareColor;
          topChart.Axes.Right.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.taPriceColor;
          switch (keyFirstPart)
          {
            case "T_Other_Beta_Coefficient":
              topChart.Axes.Left.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.taOverlayIColor;
              break;
            case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
              topChart.Axes.Left.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.taOverlayIIColor;
              break;
            case "T_EPS_Growth_EPS_Estimate":
              topChart.Axes.Left.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.taOverlayIColor;
              break;
            case "TargetPrice":
              topChart.Axes.Left.Labels.Font.Brush.Color = topChart.Axes.Right.Labels.Font.Brush.Color;
              break;
          }
          axis1.Labels.Font.Brush.Color = volume1.Brush.Color;
        }
      }
      else
      {
        SetPaletteToChart(topChart, paletteForExternalRequest, true);

        line1.Brush.Color = paletteForExternalRequest.taPriceColor;
        candle1.Brush.Color = paletteForExternalRequest.taPriceColor;
        candle2.Brush.Color = paletteForExternalRequest.taPriceColor;

        line2.Brush.Color = paletteForExternalRequest.taOverlayIColor;
        line3.Brush.Color = Color.FromArgb(130, 196, 217);
        line4.Brush.Color = Color.Aqua;
        points1.Pointer.Brush.Color = paletteForExternalRequest.taOverlayIColor;

        line5.Brush.Color = paletteForExternalRequest.taOverlayIIColor;
        line6.Brush.Color = Color.Orange;
        line7.Brush.Color = paletteForExternalRequest.taOverlayIIColor;
        points2.Pointer.Brush.Color = paletteForExternalRequest.taOverlayIIColor;

        candle2.HighLowPen.Color = paletteForExternalRequest.taHiLoColor;
        candle1.HighLowPen.Color = paletteForExternalRequest.taHiLoColor;
        candle2.UpCloseColor = paletteForExternalRequest.taUpCloseColor;
        candle1.UpCloseColor = paletteForExternalRequest.taUpCloseColor;
        candle2.DownCloseColor = paletteForExternalRequest.taDownCloseColor;
        candle1.DownCloseColor = paletteForExternalRequest.taDownCloseColor;
        switch (keyFirstPart)
        {
          case "T_Other_Beta_Coefficient":
            topChart.Axes.Left.Labels.Font.Brush.Color = paletteForExternalRequest.taOverlayIColor;
            break;
          case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
            topChart.Axes.Left.Labels.Font.Brush.Color = paletteForExternalRequest.taOverlayIIColor;
            break;
          case "T_EPS_Growth_EPS_Estimate":
            topChart.Axes.Left.Labels.Font.Brush.Color = paletteForExternalRequest.taOverlayIColor;
            break;
          case "TargetPrice":
            topChart.Axes.Left.Labels.Font.Brush.Color = topChart.Axes.Right.Labels.Font.Brush.Color;
            break;
        }
      }

      panelButtons.BackColor =
        (AdditionalServices.Default.ShowChartsGradient == false
            || (topChart.BackColor.R == 0 && topChart.BackColor.G == 0 && topChart.BackColor.B == 0))
        ? topChart.BackColor : Color.FromArgb(180, 180, 180);

      string currentTicker = context.ticker;
      string corporateAction = "NONE";
      string artificialKeyForRequest = String.Empty;
      switch (mainForm.navigationMode)
      {
        case MainForm.NavigationMode.ETFTickers:
          currentTicker = context.mainETFTicker;
          corporateAction = "NONE";
          artificialKeyForRequest = String.Empty;
          break;
        default:
          break;
      }
      if (requestManager.TS_RequestToWebServer(currentTicker, "TKR", corporateAction, artificialKeyForRequest,
        action.internalParameter + ovlNumber, frequency, frequency, frequency))
      {
        FillDataByKeys();
        CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);
        topChart.Axes.Bottom.MaximumOffset =
          (AdditionalServices.Default.ShowLineCaptions == false) ? 20 : 50;

        CommonFunctions.SetRecessionShading(topChart);
        CommonFunctions.AdjustedTimeIncrement(topChart);
      }

      this.Cursor = Cursors.Default;

      topChart.Select();
    }

    public override void InitState(ActionDescription ad)
    {
      string key = string.Empty;
      if (ad != null)
      {
        key = (ad.internalParameter.Length > 0) ? ad.internalParameter : ad.initStateKey;
      }

      line1.Clear();
      line2.Clear();
      line3.Clear();

      line1.Clear();
      candle1.Clear();
      candle2.Clear();
      volume1.Clear();

      line2.Clear();
      line3.Clear();
      line4.Clear();

      line5.Clear();
      line6.Clear();
      line7.Clear();

      points1.Clear();
      points2.Clear();

      keyFirstPart = key;

      int countInDays = Properties.Settings.Default.CountColumnByHist;

      InitRequests(key);

      switch (key)
      {
        case "T_Other_Beta_Coefficient":
          topChart.Header.Lines[0] = "Beta Coefficient";
          break;
        case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
          topChart.Header.Lines[0] = "F12M Estimate History";
          break;
        case "T_EPS_Growth_EPS_Estimate":
          topChart.Header.Lines[0] = "Fiscal Year Revision Price Reaction";
          break;
        case "TargetPrice":
          topChart.Header.Lines[0] = "Target Price";
          break;
        default:
          if (ad != null)
            topChart.Header.Lines[0] = ad.title;
          break;
      }

      CorrectButtonsCaptionsOnToolBar();
    }
    private void InitRequests(string initStateKey)
    {
      requestManager = null;
      requestManagerForDPforTchIndAndOvr = null;
      requestManagerForPMI_WeeklyPriceForTchInd = null;

      requestManager = new KeyStatsCommonRequest();

      requestManagerForDPforTchIndAndOvr = new KeyStatsCommonRequest();
      requestManagerForPMI_WeeklyPriceForTchInd = new KeyStatsCommonRequest();

      requestManager.mainForm = mainForm;

      requestManagerForDPforTchIndAndOvr.mainForm = mainForm;
      requestManagerForPMI_WeeklyPriceForTchInd.mainForm = mainForm;

      string rawRequest = null;

      rawRequest = this.FormatLocalRawTSRequest(initStateKey);
      if (rawRequest != null && rawRequest.Length > 0)
      {
        requestManager.CollectRawTSRequestFromXML(rawRequest);
      }
    }
  }
}
