/*
 * Drives the top chart of the price holder: which series are visible, how toolbar clicks change
 * the view, and how all series are shifted by one common delta. SetTopState turns the
 * relative/absolute button state into holderTopState, and CalculateRelativeLine fills line3 from
 * tblRelative. DisplayCorrectPresentation reads frequency, topState, holderTopState and
 * context.compareCode to decide which lines are active. Toolbar and menu handlers change topState,
 * showPricePlusDividends or context.compareCode, call DoDisplay to redraw, and then reapply the
 * scale. CalculateCommonDeltaAndShiftAllUp stores its shift in commonDeltaPanelOne and
 * ShiftAllDownByCommonDelta undoes it, so the two are meant to be called as a pair, up first.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Windows.Forms;
using Infragistics;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.Technical
{
  public partial class TechnicalLevelHolder : BaseHolderControl
  {
    /// <summary>
    /// Sets holderTopState, which DisplayCorrectPresentation uses to choose between the absolute
    /// lines and the relative line3: hrvAbsolute yields hsLineRelative and hrvRelative yields
    /// hsLineAbsolute. Any other button value leaves holderTopState as it was.
    /// </summary>
    private void SetTopState()
    {
      switch (relativeTopButtonState)
      {
        case RelativeTopButtonState.hrvAbsolute:
          holderTopState = HolderTopState.hsLineRelative;
          break;
        case RelativeTopButtonState.hrvRelative:
          holderTopState = HolderTopState.hsLineAbsolute;
          break;
      }
    }
    /// <summary>
    /// Rebuilds line3 from tblRelative. It clears first, so a null table leaves the series empty,
    /// and DisplayCorrectPresentation later switches an empty line3 off. Rows are skipped when the
    /// value or date string fails validation or the value converts to NaN or Infinity, so line3 can
    /// hold fewer points than the table has rows.
    /// </summary>
    void CalculateRelativeLine()
    {
      line3.Clear();
      if (tblRelative == null) return;
      // Select with no filter returns the table's rows as an array, and points are added in that
      // order with the date as X.
      DataRow[] dra = tblRelative.Select();
      string dateTxt = null;
      string valueTxt = null;
      double val = 0.0;
      for (int i = 0; i < dra.Length; i++)
      {
        // The casts require both columns to hold strings; a non-string cell such as DBNull throws
        // here instead of being skipped.
        dateTxt = (string)dra[i]["dateOfValue"];
        valueTxt = (string)dra[i]["value"];
        if (CommonFunctions.ValidateValue(valueTxt) &&
          CommonFunctions.ValidateDate(dateTxt))
        {
          DateTime dateOfValue = Convert.ToDateTime(dateTxt);
          val = Convert.ToDouble(valueTxt);
          if (!(double.IsInfinity(val) || double.IsNaN(val)))
          {
            line3.Add(dateOfValue, val);
          }
        }
      }
    }


    /// <summary>
    /// Decides which top-chart series are visible. It clears the news points, turns every series
    /// off, and then turns on only those that suit the current frequency and view. Call it after
    /// the series have been filled, because several lines are switched back off when they have no
    /// data.
    /// </summary>
    void DisplayCorrectPresentation()
    {
      // displayedEvents and points1 are cleared here and refilled by InitNewsPoints at the end, so
      // the news markers always match the final set of lines.
      displayedEvents.Clear();
      points1.Clear();
      line6.Active = false;
      line7.Active = false;
      line5.Active = false;
      line4.Active = false;
      line3.Active = false;
      line1.Active = false;
      line2.Active = false;

      // line12 to line27 are the per-ticker comparison lines. The even-numbered ones serve the
      // percent view and the odd-numbered ones serve the dollar view.
      line12.Active = false;
      line13.Active = false;
      line14.Active = false;
      line15.Active = false;
      line16.Active = false;
      line17.Active = false;
      line18.Active = false;
      line19.Active = false;
      line20.Active = false;
      line21.Active = false;
      line22.Active = false;
      line23.Active = false;
      line24.Active = false;
      line25.Active = false;
      line26.Active = false;
      line27.Active = false;

      topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;

      // Intraday data skips the percent/dollar logic. Only line4 and line5 are shown, on both axes
      // with two decimals, and each stays on only if it has Y values.
      if (frequency == KeyStatsCommonRequest.Frequency.intraDay)
      {
        topChart.Axes.Left.Visible = true;
        topChart.Axes.Right.Labels.ValueFormat = "##0.#0";
        topChart.Axes.Left.Labels.ValueFormat = "##0.#0";

        line5.Active = true;
        line4.Active = true;

        if (line4.YValues.Count == 0) line4.Active = false;
        if (line5.YValues.Count == 0) line5.Active = false;
        InitNewsPoints();
        return;
      }

      // For daily and longer frequencies the left axis is hidden, and the formats set below mainly
      // affect the right axis labels.
      topChart.Axes.Left.Visible = false;
      switch (topState)
      {
        // In the percent view, absolute mode shows line1, plus line2 when compareCode is anything
        // other than the exact ordinal string "NONE". Relative mode shows line3 alone. The default
        // case acts like absolute mode.
        case stateOfTopChart.topPercent:
          switch (holderTopState)
          {
            case HolderTopState.hsLineAbsolute:
              topChart.Axes.Left.Labels.ValueFormat = "#0.#0%";
              topChart.Axes.Right.Labels.ValueFormat = "#0.#0%";
              line1.Active = true;
              line2.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
              break;
            case HolderTopState.hsLineRelative:
              topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
              topChart.Axes.Left.Labels.ValueFormat = "#0.#0";
              line3.Active = true;
              break;
            default:
              line1.Active = true;
              line2.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
              break;
          }
          // Extra tickers are shown only when the main compare line is on. Slots 0 to 7 map to
          // line12, line14 … line26, and tickers past index 7 get no line. These lines are turned
          // on without a data check, and the empty-series cleanup at the end does not cover them.
          if (line2.Active)
          {
            for (int i = 0; i < setOfAdditionalTickers.Count; i++)
            {
              string ticker = setOfAdditionalTickers[i];
              Steema.TeeChart.Styles.Line line = null;
              switch (i)
              {
                case 0:
                  line = line12;
                  break;
                case 1:
                  line = line14;
                  break;
                case 2:
                  line = line16;
                  break;
                case 3:
                  line = line18;
                  break;
                case 4:
                  line = line20;
                  break;
                case 5:
                  line = line22;
                  break;
                case 6:
                  line = line24;
                  break;
                case 7:
                  line = line26;
                  break;
              }
              if (line != null)
              {
                // Title example for ticker "ABC": if GetTickerName returns "Alpha Corp", the title
                // becomes "Alpha Corp (ABC) % Growth". If the name already contains "ABC", only "
                // % Growth" is appended.
                String title = CommonFunctions.GetTickerName(ticker);
                if (!title.Contains(ticker))
                  title = string.Format("{0} ({1}) % Growth", CommonFunctions.GetTickerName(ticker), ticker);
                else
                  title = title + " % Growth";
                line.Active = true;
                line.Title = title;
              }
            }
          }
          break;
        // The dollar view uses line7 and line6 in place of line1 and line2, with two-decimal plain
        // labels. Relative mode again shows only line3.
        case stateOfTopChart.topDollar:
          topChart.Axes.Left.Labels.ValueFormat = "#0.#0";
          topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
          switch (holderTopState)
          {
            case HolderTopState.hsLineAbsolute:
              line7.Active = true;
              line6.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
              break;
            case HolderTopState.hsLineRelative:
              line3.Active = true;
              break;
            default:
              line7.Active = true;
              line6.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
              break;
          }
          // Slots 0 to 7 map to line13, line15 … line27. Unlike the percent branch, a line is
          // turned on only if it already has X values.
          if (line6.Active)
          {
            for (int i = 0; i < setOfAdditionalTickers.Count; i++)
            {
              string ticker = setOfAdditionalTickers[i];
              Steema.TeeChart.Styles.Line line = null;
              switch (i)
              {
                case 0:
                  line = line13;
                  break;
                case 1:
                  line = line15;
                  break;
                case 2:
                  line = line17;
                  break;
                case 3:
                  line = line19;
                  break;
                case 4:
                  line = line21;
                  break;
                case 5:
                  line = line23;
                  break;
                case 6:
                  line = line25;
                  break;
                case 7:
                  line = line27;
                  break;
              }
              if (line != null && line.XValues.Count > 0)
              {
                String title = CommonFunctions.GetTickerName(ticker);
                if (!title.Contains(ticker))
                  title = string.Format("{0} ({1}) % Growth", CommonFunctions.GetTickerName(ticker), ticker);
                else
                  title = title + " % Growth";
                line.Active = true;
                line.Title = title;
              }
            }
          }
          break;
      }
      // A main line chosen above is switched off again when it has no Y values, for example line2
      // when the compare request returned nothing.
      if (line1.YValues.Count == 0) line1.Active = false;
      if (line2.YValues.Count == 0) line2.Active = false;
      if (line3.YValues.Count == 0) line3.Active = false;
      if (line6.YValues.Count == 0) line6.Active = false;
      if (line7.YValues.Count == 0) line7.Active = false;

      InitNewsPoints();
    }

    /// <summary>
    /// Hides the compare panel and clears panelPriceCompareIsDisplayed. While that flag is true,
    /// ToolbarsManager_ToolClick ignores every click.
    /// </summary>
    private void CloseCompareOptions()
    {
      panelPriceAction.SendToBack();
      panelPriceCompareIsDisplayed = false;
      panelPriceAction.Visible = false;
    }

    /// <summary>
    /// Handles every top toolbar button by its tool key. The log-scale and data-display states are
    /// captured before any branch redraws the chart, because the scale is reapplied from them after
    /// the switch.
    /// </summary>
    private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
    {
      // While the compare panel is open, every toolbar click returns here, including the final
      // scale refresh.
      if (panelPriceCompareIsDisplayed) return;

      bool saveIsScaleLog = (GetScale() == TypeOfScale.isLogarithmicE || GetScale() == TypeOfScale.isLogarithmic10);
      bool saveDataDisplayed = dataIsDisplayed;

      switch ((e.Tool).Key)
      {
        // Compare ends any interval-change view, refreshes the presentation, and shows the panel
        // centred over topChart, 70 pixels below the chart top. Example: chart width 800 and panel
        // width 300 give Left = 400 − 150 = 250.
        case "Compare":
          intervalChangeView = false;
          ClearIntervalChange();
          if (!panelPriceCompareIsDisplayed)
          {
            UpdatePresentation(null, false);
            RestorePresentation(null, false);
            panelPriceAction.Left = topChart.Width / 2 - panelPriceAction.Width / 2;
            panelPriceAction.Top = topChart.Top + 70;
            textBoxAddTickers.Enabled = true;
            buttonClearAdd.Enabled = true;
            panelPriceAction.BringToFront();
            panelPriceAction.Visible = true;
            panelPriceCompareIsDisplayed = true;
          }
          else
          {
            CloseCompareOptions();
          }
          break;
        // PriceReturn and TotalReturn both switch to the percent view. The clicked button is
        // disabled and the other enabled, because each tracks showPricePlusDividends. The dollar
        // button "3" is enabled again.
        case "PriceReturn":
          showPricePlusDividends = false;
          topState = stateOfTopChart.topPercent;
          ToolbarsManager.Toolbars[0].Tools["PriceReturn"].SharedProps.Enabled = showPricePlusDividends;
          ToolbarsManager.Toolbars[0].Tools["TotalReturn"].SharedProps.Enabled = !showPricePlusDividends;
          ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Enabled = true;
          DoDisplay();
          break;
        case "TotalReturn":
          showPricePlusDividends = true;
          topState = stateOfTopChart.topPercent;
          // With showPricePlusDividends set to true, PriceReturn becomes enabled and TotalReturn
          // disabled.
          ToolbarsManager.Toolbars[0].Tools["PriceReturn"].SharedProps.Enabled = showPricePlusDividends;
          ToolbarsManager.Toolbars[0].Tools["TotalReturn"].SharedProps.Enabled = !showPricePlusDividends;
          ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Enabled = true;
          DoDisplay();
          break;
        case "Indices":
          OpenZrs5IndexesExplorer();
          break;
        case "Economic":
          OpenZrs5EconomicExplorer();
          break;
        // Key "2" recomputes the shared holder state, updates the captions and redraws the
        // regression and statistics drawings.
        case "2":
          SetHolderCommonState();
          CorrectButtonsCaptionsOnToolBar();
          zrsDrawings.RefreshRegressionAndStatictic();
          break;
        case "Relationships":
          OpenRelationships();
          break;

        // Key "3" switches to the dollar view without dividends, disables its own button and
        // enables both return buttons. If data was displayed, the data handler is called once
        // before and once after DoDisplay.
        case "3":
          try
          {
            if (saveDataDisplayed) displayDataToolStripMenuItem_Clicked(null, null);
            Cursor = Cursors.WaitCursor;
            topState = stateOfTopChart.topDollar;
            showPricePlusDividends = false;
            ToolbarsManager.Toolbars[0].Tools["PriceReturn"].SharedProps.Enabled = true;
            ToolbarsManager.Toolbars[0].Tools["TotalReturn"].SharedProps.Enabled = true;
            ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Enabled = false;
            DoDisplay();
            if (saveDataDisplayed) displayDataToolStripMenuItem_Clicked(null, null);
          }
          finally
          {
            // The finally block restores the cursor even if DoDisplay or the data handler throws.
            Cursor = Cursors.Default;
          }

          break;
        case "Zoom":
          {
            // Zoom works only when this holder is part of a custom view with a non-null
            // customHolder. Otherwise the click falls through to the scale refresh.
            if (whoI != whoIam.partOfCustomView) break;
            CustomViewHolderControl cvc = customHolder;
            if (cvc == null) break;
            cvc.DoZoom(this);
            CorrectButtonsCaptionsOnToolBar();
          }
          break;

        case "ChartZoom":
          {
            // These keys pop up a short context menu over topChart for the clicked tool. The
            // selection is handled elsewhere.
            displayShortContMenu(ShortMenu.ChartZoom, topChart, e.Tool);
          }
          break;
        case "History":
          {
            displayShortContMenu(ShortMenu.History, topChart, e.Tool);
          }
          break;
        case "Frequency":
          {
            displayShortContMenu(ShortMenu.Frequency, topChart, e.Tool);
          }
          break;
        case "Data":
          {
            displayShortContMenu(ShortMenu.Data, topChart, e.Tool);
          }
          break;
        case "Scale":
          {
            displayShortContMenu(ShortMenu.Scale, topChart, e.Tool);
          }
          break;
        case "Delta":
          {
            displayShortContMenu(ShortMenu.Delta, topChart, e.Tool);
          }
          break;
      }

      // After any handled click, the scale is set twice: first to the opposite of the saved scale,
      // then back. This forces the chart to apply the scale again after a redraw. Example: a saved
      // log scale goes linear and then logarithmicE. A saved base-10 log scale also comes back as
      // logarithmicE.
      zrsDrawings.RefreshRegressionAndStatictic();
      SetScale(topChart, saveIsScaleLog ? TypeOfScale.isLinear : TypeOfScale.isLogarithmicE, true, true, false, false, 1);
      SetScale(topChart, saveIsScaleLog ? TypeOfScale.isLogarithmicE : TypeOfScale.isLinear, true, true, false, false, 1);
    }

    /// <summary>
    /// Shows the index picker modally. Only on OK does the chosen key become context.compareCode,
    /// followed by re-initialised requests and a redraw. On any other result the context is left
    /// unchanged. The dialog is disposed either way.
    /// </summary>
    private void OpenZrs5IndexesExplorer()
    {
      IndexesMap map = new IndexesMap();
      mainForm.navigationManagerForStockTickers.CreateIndexesSideNavigation(map.leftUltraExplorerBar, map.rightUltraExplorerBar);
      map.Init();
      if (map.ShowDialog() == DialogResult.OK)
      {
        context.compareCode = map.key;
        InitRequests(action.initStateKey);
        DoDisplay();
      }
      map.Dispose();
      map = null;
    }


    /// <summary>
    /// Opens the price/economics regression dialog with a clone of context. The Y series is line7
    /// when the dollar line is active and line1 otherwise. The X series is always line2, the
    /// compare line.
    /// </summary>
    private void OpenRelationships()
    {
      PriceEconomicsRelationships frm = new PriceEconomicsRelationships();
      frm.relationshipsRegression.context = context.Clone();
      frm.relationshipsRegression.mainForm = mainForm;
      frm.StateForm = PriceEconomicsRelationships.StateOfForm.pricePerformance;
      frm.SetTitleOfPeriodByFriquency(frequency);
      frm.textBoxY.Text = context.ticker + " - Price";
      // The X caption comes from GetCompareName, which is seeded with null.
      string xTitle = null;
      xTitle = GetCompareName(xTitle);
      frm.textBoxX.Text = GetCompareName(xTitle);
      if(line7.Active)
        frm.relationshipsRegression.FillRelatioshipTable(line7, line2);
      else
        frm.relationshipsRegression.FillRelatioshipTable(line1, line2);
      frm.ShowDialog();
      frm.Dispose();
      frm = null;
    }

    /// <summary>
    /// Shows the economic series picker. On OK, compareCode becomes the marker "ECONTKR", and the
    /// chosen series key and its frequency are stored separately before requests are re-initialised
    /// and the chart is redrawn.
    /// </summary>
    private void OpenZrs5EconomicExplorer()
    {
      EconomicOvlMap map = new EconomicOvlMap();
      mainForm.navigationManagerForStockTickers.CreateEconomicOvlSideNavigation(map.leftUltraExplorerBar, map.rightUltraExplorerBar);
      map.Init();
      if (map.ShowDialog() == DialogResult.OK)
      {
        context.compareCode = "ECONTKR";
        context.economicCompareTicker = map.key;
        // The picked node's Tag is expected to be a DataRow with a string "Frequency" column.
        DataRow row = map.nodeKey.Tag as DataRow;
        // Quotes are stripped and only the first comma-separated entry is kept and trimmed, so
        // "\"M\", \"Q\"" becomes "M".
        string attrVal = ((string)row["Frequency"]).Replace("\"", "");
        string[] freqv = attrVal.Split(',');
        context.economicCompareTickerFrequency = freqv[0].Trim();
        InitRequests(action.initStateKey);
        DoDisplay();
      }
      map.Dispose();
      map = null;
    }

    /// <summary>
    /// Toggles between linear and natural-log scale; any non-linear scale, including base 10, goes
    /// to linear. The menu text names the scale the next click will pick. The drawing description
    /// is saved first because ClearDrawings and DoDisplay remove the drawings, and it is restored
    /// afterwards so user drawings survive the change.
    /// </summary>
    protected void scaleToolStripMenuItem_Click(object sender, EventArgs e)
    {
      string description = zrsDrawings.GetDescription();

      if (GetScale() == TypeOfScale.isLinear)
      {
        SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
        scaleToolStripMenuItem.Text = "Linear Scale";
      }
      else
      {
        SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
        scaleToolStripMenuItem.Text = "Log Scale";
      }
      zrsDrawings.ClearDrawings();
      DoDisplay();
      zrsDrawings.RestoreFromDescription(description);
    }

    /// <summary>
    /// Reverses CalculateCommonDeltaAndShiftAllUp by passing the negated common and standard deltas
    /// for the same series, including points1. It then resets commonDeltaPanelOne to 0, so a second
    /// call shifts only by the negated standardDelta. line4 and line5 are not shifted by either
    /// method.
    /// </summary>
    public override void ShiftAllDownByCommonDelta()
    {
      UpdateLineByDelta(line1, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line2, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line3, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line6, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line7, -commonDeltaPanelOne, -standardDelta);
      UpdatePointsByDelta(points1, -commonDeltaPanelOne, -standardDelta);

      UpdateLineByDelta(line12, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line13, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line14, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line15, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line16, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line17, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line18, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line19, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line20, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line21, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line22, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line23, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line24, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line25, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line26, -commonDeltaPanelOne, -standardDelta);
      UpdateLineByDelta(line27, -commonDeltaPanelOne, -standardDelta);

      commonDeltaPanelOne = 0.0;

    }
    /// <summary>
    /// Finds one shift for every series so their relative positions stay the same. The result is
    /// the largest CalculateDeltaFromLine value over line1 to line3, line6, line7, points1 and
    /// line12 to line27. Example: deltas of 0.5, 2.0 and 1.2 give commonDeltaPanelOne = 2.0. There
    /// is no floor at zero, so if every delta is negative, the least negative one is used.
    /// </summary>
    public override void CalculateCommonDeltaAndShiftAllUp()
    {
      double delta1 = 0;
      double delta2 = 0;
      double delta3 = 0;
      double delta4 = 0;
      delta1 = CalculateDeltaFromLine(line1);
      delta2 = CalculateDeltaFromLine(line2);
      commonDeltaPanelOne = Math.Max(delta1, delta2);

      delta3 = CalculateDeltaFromLine(line3);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line6);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line7);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);

      delta4 = CalculateDeltaFromLine(points1);
      commonDeltaPanelOne = Math.Max(delta4, commonDeltaPanelOne);

      delta3 = CalculateDeltaFromLine(line12);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line13);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line13);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line14);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line15);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line16);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line17);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line18);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line19);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line20);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line21);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line22);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line23);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line24);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line25);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line26);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);
      delta3 = CalculateDeltaFromLine(line27);
      commonDeltaPanelOne = Math.Max(delta3, commonDeltaPanelOne);


      // Every series, including points1, is moved by the same common delta together with
      // standardDelta. ShiftAllDownByCommonDelta later applies the negated pair.
      UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line2, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line3, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line6, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line7, commonDeltaPanelOne, standardDelta);
      UpdatePointsByDelta(points1, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line12, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line13, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line14, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line15, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line16, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line17, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line18, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line19, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line20, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line21, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line22, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line23, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line24, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line25, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line26, commonDeltaPanelOne, standardDelta);
      UpdateLineByDelta(line27, commonDeltaPanelOne, standardDelta);
    }

  }
}
