/*
 * Draws the valuation history chart and fills its bottom table of period values. correctTop is the
 * entry point for the chart. It fetches the main ticker's date and value rows. For the
 * dividend-yield-versus-10-year-Treasury view it first turns those rows into a relative series
 * against the yield. It hands the rows to correctTopView, which stores them in
 * reqDateMain/reqValueMain or reqDateCompare/reqValueCompare and redraws the series.
 * correctBottomView then reads the same request data, or tblRelative in the relative states, and
 * passes it to FillSpread. FillSpread chooses a yearly, quarterly or monthly layout from the span
 * between baseDate and endDate.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.WinForms;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;

namespace DorteRo.PriceActions.ValuationHistory
{
  public partial class ValuationHistory : BaseHolderControl
  {
    /// <summary>
    /// Rebuilds every top-chart series from scratch. The main series must be drawn first, because
    /// its "tkrFakeCell" branch in correctTopView clears all series. The compare series and the
    /// relative/median lines are drawn only after that.
    /// </summary>
    private void correctTop()
    {
      // Stored rows and relative tables are reset so nothing from a previous ticker or state
      // survives if a request below returns nothing.
      reqValueMain = null;
      reqDateMain = null;
      reqValueCompare = null;
      reqDateCompare = null;
      DataRow[] linesDate = null;
      DataRow[] linesValue = null;
      DataRow[] linesDate1 = null;
      DataRow[] linesValue1 = null;
      DataRow[] reqDateDY = null;
      DataRow[] reqValueDY = null;
      DataRow[] linesDateRelative = null;
      DataRow[] linesValueRelative = null;
      DataRow[] linesDateCompareRelative = null;
      DataRow[] linesValueCompareRelative = null;
      line3.Clear();
      tblRelative = null;
      tblRelativeInternalDate = null;
      tblRelativeInternalValue = null;
      tblRelativeInternalDateCompare = null;
      tblRelativeInternalValueCompare = null;
      GetTimeSeriesLines(out linesDate, out linesValue, "tkrFakeCell");
      // In this state the plotted values are the ticker's series taken relative to the 10YRYIELD
      // series, not the raw series. The setting picks between a plain relative calculation and an
      // index-based one.
      if (action.initStateKey == "DividendYieldPerc10YrTreasury")
      {
        // These yield rows are reused below for the compare series, which is processed under the
        // same state check.
        reqDateDY = requestManager.GetResponseByKey(action.initStateKey, "10YRYIELD", (string) null, "tkrFakeCell", "D");
        reqValueDY = requestManager.GetResponseByKey(action.initStateKey, "10YRYIELD", (string) null, "tkrFakeCell", "V");
        if (!AdditionalServices.Default.IndexRelativeChartMethodology)
          CalculateAndRelativeValues(ref tblRelativeInternalDate, ref tblRelativeInternalValue, linesDate, linesValue, reqDateDY, reqValueDY, ref linesDateRelative, ref linesValueRelative);
        else
          CalculateAndRelativeValuesAsIndex(ref tblRelativeInternalDate, ref tblRelativeInternalValue, linesDate, linesValue, reqDateDY, reqValueDY, ref linesDateRelative, ref linesValueRelative);
        correctTopView(linesDateRelative, linesValueRelative, "tkrFakeCell");
      }
      else
        correctTopView(linesDate, linesValue, "tkrFakeCell");
      // The compare side is skipped when no comparison is chosen. It is also skipped for
      // ShillerPE, which InitTitles likewise treats as "NONE".
      if (string.CompareOrdinal(context.compareCode, "NONE") != 0 && !(action.initStateKey == "ShillerPE"))
      {
        GetTimeSeriesLines(out linesDate1, out linesValue1, "cmpFakeCell");
        if (action.initStateKey == "DividendYieldPerc10YrTreasury")
        {
          if (!AdditionalServices.Default.IndexRelativeChartMethodology)
          {
            CalculateAndRelativeValues(ref tblRelativeInternalDateCompare, ref tblRelativeInternalValueCompare, linesDate1, linesValue1, reqDateDY, reqValueDY, ref linesDateCompareRelative, ref linesValueCompareRelative);
            correctTopView(linesDateCompareRelative, linesValueCompareRelative, "cmpFakeCell");
            // Fills the relative candles from two series that are both already relative to the
            // 10-year yield.
            CalculateAndFillRelativeValuesToCandels(linesDateRelative, linesValueRelative, linesDateCompareRelative, linesValueCompareRelative);
          }
          else
          {
            CalculateAndRelativeValuesAsIndex(ref tblRelativeInternalDateCompare, ref tblRelativeInternalValueCompare, linesDate1, linesValue1, reqDateDY, reqValueDY, ref linesDateCompareRelative, ref linesValueCompareRelative);
            correctTopView(linesDateCompareRelative, linesValueCompareRelative, "cmpFakeCell");
            CalculateAndFillRelativeValuesToCandelsAsIndex(linesDateRelative, linesValueRelative, linesDateCompareRelative, linesValueCompareRelative);
          }
        }
        else
        {
          correctTopView(linesDate1, linesValue1, "cmpFakeCell");
          if (!AdditionalServices.Default.IndexRelativeChartMethodology)
            CalculateAndFillRelativeValuesToCandels(linesDate, linesValue, linesDate1, linesValue1);
          else
            CalculateAndFillRelativeValuesToCandelsAsIndex(linesDate, linesValue, linesDate1, linesValue1);
        }
        // Computes line3, the main series relative to the compare series. Its median then becomes
        // the flat line7.
        CalculateRelativeLine();
        double Median = double.NaN;
        CommonFunctions.GetMedian(line3, ref Median);
        // line7 is a two-point horizontal line spanning the first and last X of candle3. It is
        // drawn only when a median exists and candle3 has points.
        if (!double.IsNaN(Median) && candle3.XValues.Count > 0)
        {
          try
          {
            line7.Title = "Median Of Relative Time Series: " + Median.ToString("#,#0.##");
            line7.Add(candle3.XValues[0], Median, line7.Title);
            line7.Add(candle3.XValues[candle3.XValues.Count - 1], Median, line7.Title);
          }
          catch (Exception ex)
          {
          }
        }
      }
      // Legend widths are recalculated last, after all titles have been set.
      SetLegendsWidth();
    }

    /// <summary>
    /// Stores the given rows for one side ("tkrFakeCell" for the main ticker, "cmpFakeCell" for the
    /// compare) and clears the series that side owns. It then redraws those series and, when
    /// sales-estimate data exists, the forward projection lines. It returns early if action is
    /// null, and again before filling if cellName is neither known name.
    /// </summary>
    private void correctTopView(DataRow[] linesDate, DataRow[] linesValue, string cellName)
    {
      if (action == null)
        return;
      switch (cellName)
      {
        // The main side resets every series, including the compare ones. This is why correctTop
        // must call it before the compare side.
        case "tkrFakeCell":
          reqValueMain = linesValue;
          reqDateMain = linesDate;
          line1.Clear();
          points1.Clear();
          points2.Clear();
          candle1.Clear();
          candle2.Clear();
          candle3.Clear();
          candle4.Clear();
          line3.Clear();
          line2.Clear();
          line4.Clear();
          line5.Clear();
          line6.Clear();
          line6.Active = false;
          line7.Clear();
          line7.Active = false;
          break;
        // The compare side clears only its own line2 and line5 plus the relative median line7. The
        // main series stay intact.
        case "cmpFakeCell":
          reqValueCompare = linesValue;
          reqDateCompare = linesDate;
          line7.Clear();
          line7.Active = false;
          line2.Clear();
          line5.Clear();
          break;
      }
      // Titles are rebuilt on each call because line2's title feeds the "relative to" titles set
      // just below.
      InitTitles();
      CorrectTitlesByState();
      line1.Active = true;
      line2.Active = true;
      string title = CommonFunctions.GetTickerName(context.ticker);
      // The ticker symbol is appended in parentheses only when the display name does not already
      // contain it.
      if (!title.Contains(context.ticker))
        title = CommonFunctions.GetTickerName(context.ticker) + " (" + context.ticker + ")";
      line3.Title = title + " relative to " + line2.Title;
      candle1.Title = title;
      candle3.Title = title + " relative to " + line2.Title;
      DataRow[] reqDate = (DataRow[]) null;
      DataRow[] reqValue = (DataRow[]) null;
      DataRow[] reqValues = (DataRow[]) null;
      // Drawing happens only when both date and value arrays are non-empty. Otherwise the series
      // stay cleared.
      if (linesDate != null && linesValue != null && (linesDate.Length != 0 && linesValue.Length != 0))
      {
        if (!(cellName == "tkrFakeCell"))
        {
          if (!(cellName == "cmpFakeCell"))
            return;
          FillLine(linesDate, linesValue, line2);
          // Forward 12-month revenue estimates are fetched only when the sales helper manager
          // exists and no custom end date is set.
          if (requestSalesAEManager != null && !customEndDate)
          {
            reqDate = requestSalesAEManager.GetResponseByKey(action.initStateKey + "Help", "12MRevenueActEst", (string) null, cellName, "D");
            reqValue = requestSalesAEManager.GetResponseByKey(action.initStateKey + "Help", "12MRevenueActEst", (string) null, cellName, "V");
            string factor = string.Empty;
            // The factor key depends on the state. For any state other than these two it stays an
            // empty string, and the lookup below may then return no rows.
            switch (action.initStateKey)
            {
              case "PricetoRevenueperShareTTM":
                factor = "constCoefficient";
                break;
              case "EnterpriseValuetoSales":
                factor = "EV";
                break;
            }
            reqValues = requestSalesAEManager.GetResponseByKey("ValHelpersValues", factor, (string) null, cellName, "V");
            // The projection is built only when a factor row exists and its first value passes
            // validation.
            if (reqValues.Length != 0 && CommonFunctions.ValidateValue((string) reqValues[0]["value"]))
            {
              double fact = Convert.ToDouble((string) reqValues[0]["value"]);
              FillLine(reqDate, reqValue, line5);
              // When line2 has data, estimate points at or before its last X are removed. Later
              // points become fact divided by the estimate, and line2's last point is then added
              // to line5. Example: fact 50 and an estimate of 4 give 12.5.
              if (line2.XValues.Count > 0)
              {
                double xValue = ((Series) line2).XValues[((Series) line2).XValues.Count - 1];
                double yValue = ((Series) line2).YValues[((Series) line2).YValues.Count - 1];
                // The loop runs backwards so RemoveAt does not shift indexes that are still to be
                // visited.
                for (int index = ((Series) line5).YValues.Count - 1; index >= 0; --index)
                {
                  if (((Series) line5).XValues[index] > xValue)
                  {
                    // Estimates with an absolute value of 0.001 or less are left unconverted, so
                    // the division never sees zero.
                    if (Math.Abs(((Series) line5).YValues[index]) > 1.0 / 1000.0)
                      ((Series) line5).YValues[index] = fact / ((Series) line5).YValues[index];
                  }
                  else
                  {
                    ((Series) line5).XValues.RemoveAt(index);
                    ((Series) line5).YValues.RemoveAt(index);
                  }
                }
                ((Series) line5).Add(xValue, yValue);
              }
              else
              {
                // Without compare history nothing is trimmed. Every estimate above the threshold
                // is still converted to fact divided by value.
                for (int index = ((Series) line5).YValues.Count - 1; index >= 0; --index)
                {
                  if (Math.Abs(((Series) line5).YValues[index]) > 1.0 / 1000.0)
                    ((Series) line5).YValues[index] = fact / ((Series) line5).YValues[index];
                }
              }
              ((Series) line5).Active = true;
            }
          }
        }
        else
        {
          // The main rows fill line1 and the bar-style series candle1, candle2 and points1 from
          // the same data.
          FillLine(linesDate, linesValue, line1);
          FillBar(linesDate, linesValue, candle1, candle2, points1);
          // This path runs only when printing from the report designer and both the current ratio
          // and current price are known. It then appends the current ratio to the legend title,
          // using candle1's value format.
          if (ConstantsHolder.printInProgressFromReportDesigner && !double.IsNaN(currentRatio) && !double.IsNaN(currentPrice))
            candle1.Title = candle1.Title + " Current: " + currentRatio.ToString(((Series) candle1).ValueFormat);
          Line line = new Line();
          if (requestSalesAEManager != null && !customEndDate)
          {
            reqDate = requestSalesAEManager.GetResponseByKey(action.initStateKey + "Help", "12MRevenueActEst", (string) null, cellName, "D");
            reqValue = requestSalesAEManager.GetResponseByKey(action.initStateKey + "Help", "12MRevenueActEst", (string) null, cellName, "V");
            string factor = string.Empty;
            switch (action.initStateKey)
            {
              case "PricetoRevenueperShareTTM":
                factor = "constCoefficient";
                break;
              case "EnterpriseValuetoSales":
                factor = "EV";
                break;
            }
            reqValues = requestSalesAEManager.GetResponseByKey("ValHelpersValues", factor, (string) null, cellName, "V");
            if (reqValues.Length != 0 && CommonFunctions.ValidateValue((string) reqValues[0]["value"]))
            {
              double fact = Convert.ToDouble((string) reqValues[0]["value"]);
              // Same projection as the compare branch, applied to line4 and anchored to line1's
              // last point.
              FillLine(reqDate, reqValue, line4);
              if (line1.XValues.Count > 0)
              {
                double xValue = ((Series) line1).XValues[((Series) line1).XValues.Count - 1];
                double yValue = ((Series) line1).YValues[((Series) line1).YValues.Count - 1];
                for (int index = ((Series) line4).YValues.Count - 1; index >= 0; --index)
                {
                  if (((Series) line4).XValues[index] > xValue)
                  {
                    if (Math.Abs(((Series) line4).YValues[index]) > 1.0 / 1000.0)
                      ((Series) line4).YValues[index] = fact / ((Series) line4).YValues[index];
                  }
                  else
                  {
                    ((Series) line4).XValues.RemoveAt(index);
                    ((Series) line4).YValues.RemoveAt(index);
                  }
                }
                ((Series) line4).Add(xValue, yValue);
              }
              else
              {
                for (int index = ((Series) line4).YValues.Count - 1; index >= 0; --index)
                {
                  if (Math.Abs(((Series) line4).YValues[index]) > 1.0 / 1000.0)
                    ((Series) line4).YValues[index] = fact / ((Series) line4).YValues[index];
                }
              }
              ((Series) line4).Active = true;
            }
          }
          // line1 is copied into a scratch series, so ClearByMinMaxMethod trims the copy and not
          // the displayed line. The median then comes from the trimmed copy.
          for (int index = 0; index < ((Series) line1).XValues.Count; ++index)
            ((Series) line).Add(((Series) line1).XValues[index], ((Series) line1).YValues[index]);
          CommonFunctions.ClearByMinMaxMethod(line, baseDate, endDate, customEndDate);
          double Median = double.NaN;
          CommonFunctions.GetMedian(line, ref Median);
          // line6 is a flat median line across candle1's X range. Failures while adding it are
          // swallowed.
          if (!double.IsNaN(Median) && candle1.XValues.Count > 0)
          {
            try
            {
              line6.Title = "Median Of Time Series: " + Median.ToString("#,#0.##");
              line6.Add(candle1.XValues[0], Median, line6.Title);
              line6.Add(candle1.XValues[candle1.XValues.Count - 1], Median, line6.Title);
            }
            catch (Exception ex)
            {
            }
          }
          // The value label is refreshed only after line1 holds its final data.
          UpdateAnnottation();
        }
      }
    }

    /// <summary>
    /// Shows the latest line1 value, formatted "#0.#0", in label2 and positions label1 directly to
    /// its left. Both labels are hidden when the control is part of a report. label1's visibility
    /// changes only when line1 has points.
    /// </summary>
    private void UpdateAnnottation()
    {
      if (line1.YValues.Count > 0)
      {
        label2.Text = line1.YValues[line1.YValues.Count - 1].ToString("#0.#0");
        label1.Left = label2.Left - label1.Width;
        label1.Visible = whoI != BaseHolderControl.whoIam.partOfReport;
      }
      label2.Visible = whoI != BaseHolderControl.whoIam.partOfReport;
    }

    /// <summary>
    /// Sets the second header line and the compare legend entry (line2) from the compare code. It
    /// then sets the main and relative titles and returns early if context is null.
    /// </summary>
    private void InitTitles()
    {
      if (context == null)
        return;
      // ShillerPE always uses the no-comparison header, whatever compare code the context holds.
      string compareCode = action.initStateKey == "ShillerPE" ? "NONE" : context.compareCode;
      string name = CommonFunctions.GetTickerName(context.ticker);
      if (!name.Contains(context.ticker))
        name = CommonFunctions.GetTickerName(context.ticker) + " (" + context.ticker + ")";
      string compareDisplayName = CommonFunctions.GetTickerName(context.compareTicker);
      if (!compareDisplayName.Contains(context.compareTicker))
        compareDisplayName = CommonFunctions.GetTickerName(context.compareTicker) + " (" + context.compareTicker + ")";
      switch (compareCode)
      {
        case "XIND":
          topChart.Header.Lines[1] = name + "   vs.  " + CommonFunctions.GetXIndustryName((BaseHolderControl) this);
          line2.Title = CommonFunctions.GetXIndustryName((BaseHolderControl) this);
          line2.ShowInLegend = true;
          break;
        case "MIND":
          topChart.Header.Lines[1] = name + "   vs.  " + CommonFunctions.GetMIndustryName((BaseHolderControl) this);
          line2.Title = CommonFunctions.GetMIndustryName((BaseHolderControl) this);
          line2.ShowInLegend = true;
          break;
        case "SECT":
          topChart.Header.Lines[1] = name + "   vs.  " + CommonFunctions.GetXSectorName((BaseHolderControl) this);
          line2.Title = CommonFunctions.GetXSectorName((BaseHolderControl) this);
          line2.ShowInLegend = true;
          break;
        case "GSECT":
          topChart.Header.Lines[1] = name + "   vs.  " + CommonFunctions.GetGSectorName((BaseHolderControl) this);
          line2.Title = CommonFunctions.GetGSectorName((BaseHolderControl) this);
          line2.ShowInLegend = true;
          break;
        case "SP500":
          topChart.Header.Lines[1] = name + "   vs.  S&P 500";
          line2.Title = "S&P 500 ETF Eq (SP5E)";
          line2.ShowInLegend = true;
          break;
        case "SP500MW":
          topChart.Header.Lines[1] = name + "   vs.  S&P 500";
          line2.Title = "S&P 500 ETF Mkt (SP5M)";
          line2.ShowInLegend = true;
          break;
        case "PeerGroup":
          topChart.Header.Lines[1] = name + "   vs.  Peer Group";
          line2.Title = "Peer Group";
          line2.ShowInLegend = true;
          break;
        case "NONE":
          topChart.Header.Lines[1] = name;
          line2.ShowInLegend = false;
          break;
        // Any other compare code is shown by composite names. Each side falls back to its display
        // name when the lookup returns an empty string.
        default:
          string fullCompositeName = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
          string compositeNameByTicker = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
          string mainName = fullCompositeName.Length == 0 ? name : fullCompositeName;
          string compareName = compositeNameByTicker.Length == 0 ? compareDisplayName : compositeNameByTicker;
          topChart.Header.Lines[1] = mainName + "   vs.  " + compareName;
          line2.Title = compareDisplayName;
          line2.ShowInLegend = true;
          break;
      }
      // line3's title is set after the switch, so it uses the line2 title just chosen. For "NONE",
      // line2 keeps whatever title it already had.
      line1.Title = name;
      line3.Title = name + " relative to " + line2.Title;
      SetLegendsWidth();
    }

    /// <summary>
    /// Both the request key and the series key are the current state key. "D" selects the date rows
    /// and "V" the matching value rows.
    /// </summary>
    private void GetTimeSeriesLines(out DataRow[] linesDate, out DataRow[] linesValue, string cellName)
    {
      linesDate = requestManager.GetResponseByKey(action.initStateKey, action.initStateKey, (string) null, cellName, "D");
      linesValue = requestManager.GetResponseByKey(action.initStateKey, action.initStateKey, (string) null, cellName, "V");
    }

    /// <summary>
    /// Fills the bottom table for the current state. In the two relative top states it uses
    /// tblRelative's rows with no date rows, and clears the table if tblRelative has no rows. If
    /// tblRelative is null, or in any other state, it uses the main ticker's raw rows.
    /// </summary>
    private void correctBottomView()
    {
      if (action == null)
        return;
      DataRow[] reqDate = (DataRow[]) null;
      DataRow[] reqValue = (DataRow[]) null;
      reqDate = requestManager.GetResponseByKey(action.initStateKey, action.initStateKey, (string) null, "tkrFakeCell", "D");
      if (holderTopState == ValuationHistory.HolderTopState.hsLineRelative || holderTopState == ValuationHistory.HolderTopState.hsBarRelative)
      {
        if (tblRelative != null)
        {
          reqValue = tblRelative.Select();
          if (reqValue != null && reqValue.Length != 0)
          {
            // A null date array tells the fill methods to read dates from each value row's
            // "dateOfValue" column.
            FillSpread((DataRow[]) null, reqValue);
            return;
          }
          ClearSpread();
          return;
        }
      }
      // Raw values are shown only when both dates and values are present and non-empty. Otherwise
      // the table is blanked.
      reqValue = requestManager.GetResponseByKey(action.initStateKey, action.initStateKey, (string) null, "tkrFakeCell", "V");
      if (reqDate != null && reqValue != null && (reqDate.Length != 0 && reqValue.Length != 0))
      {
        FillSpread(reqDate, reqValue);
      }
      else
      {
        ClearSpread();
      }
    }

    /// <summary>
    /// Resets the table to the configured column count and blanks every cell from column 2 onward.
    /// Row 0 gets the underlined label style, and later rows get the body color and a numeric
    /// format. Columns 0 and 1 are left untouched. The report palette is used when the control is
    /// part of a report.
    /// </summary>
    private void ClearSpread()
    {
      fpSpread1.SuspendLayout();
      fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
      Color backColor = CommonFunctions.commonPalete.backColor;
      Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
      Color bodyColor = CommonFunctions.commonPalete.spreadBodyForeColor;
      if (this.whoI == BaseHolderControl.whoIam.partOfReport)
      {
        backColor = CommonFunctions.commonReportPalete.backColor;
        spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
        bodyColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
      }
      int countColumnByHist = Settings.Default.CountColumnByHist;
      fpSpread1.Sheets[0].ColumnCount = countColumnByHist;
      int columnWidth = 60;
      string formatString = "#.00";
      // Enterprise value figures are wider whole numbers, so they get wider columns and a
      // thousands-separated format without decimals.
      if (this.action.initStateKey == "EnterpriseValue")
      {
        columnWidth = 70;
        formatString = "#,##0";
      }
      string pattern = string.Empty;
      for (int row = 0; row < fpSpread1.Sheets[0].RowCount; ++row)
      {
        for (int col = 2; col < fpSpread1.Sheets[0].ColumnCount; ++col)
        {
          fpSpread1.Sheets[0].Columns[col].Width = (float) columnWidth;
          if (row == 0)
          {
            fpSpread1.Sheets[0].Cells[row, col].Font = new Font("Arial", 8.25f, FontStyle.Underline, GraphicsUnit.Point, (byte) 0);
            fpSpread1.Sheets[0].Cells[row, col].ForeColor = spreadLabelsColor;
          }
          else
            fpSpread1.Sheets[0].Cells[row, col].ForeColor = bodyColor;
          fpSpread1.Sheets[0].Cells[row, col].Value = pattern;
          fpSpread1.Sheets[0].Cells[row, col].BackColor = backColor;
          if (row > 0)
          {
            // A general cell type is created only when a cell has none. The cast below assumes any
            // existing type is a GeneralCellType.
            if (fpSpread1.Sheets[0].Cells[row, col].CellType == null)
              fpSpread1.Sheets[0].Cells[row, col].CellType = (ICellType) new GeneralCellType();
            ((GeneralCellType) fpSpread1.Sheets[0].Cells[row, col].CellType).FormatString = formatString;
          }
          fpSpread1.Sheets[0].Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;
          fpSpread1.Sheets[0].Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Center;
        }
      }
      fpSpread1.ResumeLayout(true);
    }

    /// <summary>
    /// Chooses the table layout from the scaling code for the baseDate-to-endDate span. "Y" and any
    /// unknown code give yearly, "Q" gives quarterly, and "M", "M2", "W" and "D" all give monthly.
    /// </summary>
    private void FillSpread(DataRow[] reqDate, DataRow[] reqValue)
    {
      switch (BaseHolderControl.GetTypeOfBottomScaling(baseDate, endDate))
      {
        case "Y":
          FillSpreadYearly(reqDate, reqValue);
          break;
        case "Q":
          FillSpreadQuterly(reqDate, reqValue);
          break;
        case "M":
          FillSpreadMonthly(reqDate, reqValue);
          break;
        case "M2":
          FillSpreadMonthly(reqDate, reqValue);
          break;
        case "W":
          FillSpreadMonthly(reqDate, reqValue);
          break;
        case "D":
          FillSpreadMonthly(reqDate, reqValue);
          break;
        default:
          FillSpreadYearly(reqDate, reqValue);
          break;
      }
    }

    /// <summary>
    /// Builds one column per calendar year after baseDate's year and up to endDate's year. It uses
    /// FillColumn to fill each column from the rows dated between the previous year-end and that
    /// column's year-end.
    /// </summary>
    private void FillSpreadYearly(DataRow[] reqDate, DataRow[] reqValue)
    {
      if (reqValue == null)
        return;
      // Clearing first resets the column count. The trailing count is trimmed again once the years
      // are known.
      ClearSpread();
      fpSpread1.SuspendLayout();
      fpSpread1.Sheets[0].Cells[0, 0].Value = "Year";
      DateTime curDate = DateTime.Now;
      string format = "N";
      if (action.initStateKey == "EnterpriseValue")
        format = "#,###0";
      fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
      int index;
      // The copied table has the same schema as the source rows. When date rows are given, each
      // value row's "dateOfValue" is overwritten with the date at the same index, so FillColumn
      // can filter by date. This writes into the source rows before they are copied.
      DataTable valueTable = reqValue[0].Table.Clone();
      for (index = 0; index < reqValue.Length; ++index)
      {
        if (reqDate != null && reqDate.Length != 0)
          reqValue[index]["dateOfValue"] = reqDate[index]["value"];
        valueTable.ImportRow(reqValue[index]);
      }
      // colCount tracks the current column and colIndex the last one used. Both start at 1, so the
      // first year lands in column 2.
      int length = reqDate == null ? reqValue.Length : reqDate.Length;
      int colCount = 1;
      int colIndex = 1;
      // The early start date makes the first in-range year always open a new column, unless a date
      // at or before baseDate's year moved previousEnd first.
      DateTime previousEnd = new DateTime(1975, 1, 1);
      // Dates are walked from the last index to the first.
      for (index = length - 1; index >= 0; --index)
      {
        string value = null;
        if (reqDate != null && reqDate.Length != 0)
          value = (string) reqDate[index]["value"];
        else
          value = (string) reqValue[index]["dateOfValue"];
        if (CommonFunctions.ValidateDate(value))
        {
          curDate = Convert.ToDateTime(value);
          // Years up to and including baseDate's year add no column, but they move previousEnd to
          // that year's December 31. Example: baseDate in 2015 and a 2015 date set previousEnd to
          // 2015-12-31, so a later 2016 date opens column 2, labelled "2016".
          if (curDate.Year <= baseDate.Year)
          {
            previousEnd = new DateTime(curDate.Year, 12, 31);
          }
          else
          {
            if (curDate.Year > endDate.Year)
              continue;
            DateTime currentEnd = new DateTime(curDate.Year, 12, 31);
            // A column opens only when this year-end is later than the last one used. A repeated
            // year, or one earlier than previousEnd, adds nothing.
            if (currentEnd > previousEnd)
            {
              ++colCount;
              ++colIndex;
              fpSpread1.Sheets[0].Cells[0, colCount].Value = currentEnd.ToString("yyyy");
              fpSpread1.Sheets[0].Cells[0, colCount].HorizontalAlignment = CellHorizontalAlignment.Right;
              FillColumn(format, valueTable, previousEnd, currentEnd, colCount);
              previousEnd = currentEnd;
            }
          }
        }
      }
      // Columns beyond the last year filled are dropped. The active cell is then placed on the
      // last year and scrolled to the right edge.
      fpSpread1.Sheets[0].ColumnCount = colIndex + 1;
      bottomPanel_Resize(null, null);
      fpSpread1.Sheets[0].SetActiveCell(0, colIndex);
      fpSpread1.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Right);
      // The table is switched back to read-only after filling, which was done in Normal mode.
      fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
      fpSpread1.ResumeLayout(true);
    }
  }
}
