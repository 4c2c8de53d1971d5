/*
 * Keeps a price chart's history period, sampling frequency, cursor readout and data-display toggle
 * in step with a shared context object. A history menu click writes context.HistoryPeriod,
 * SetSetingsByIntervalFrequency turns that string into a frequency, a base date and an end date,
 * and the context is then saved, pushed to the other contexts and the chart redrawn. Cursor moves
 * reach cursorTool1_Change, which rewrites each active series title with the value nearest the
 * cursor. CursorChange and SetDisplayData are the entry points from a linked customHolder; the
 * itIsInitiatorOf... flags stop an update from echoing back to the holder that started it.
 */
using System;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;

using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using DorteRo.commonGUI;


using Frequency = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency;

namespace DorteRo.PriceActions.Technical {
  public partial class PMITechnicalAnalisisHolder : BaseControls.BaseHolderControl {
    //***********************************************************************
    private string FormatLocalRawTSRequestForPMI(string initStateKey)
    {
      // Only the "PriceMomentumIndex" key fills the indicator code and price component arrays; any
      // other key passes both as null to PrepareRawTSRequest.
      string[] indicatorCode = null;
      string[] priceComponents = null;
      string localRawTSRequest = null;

      if (initStateKey == "PriceMomentumIndex") {
        indicatorCode = new string[1];
        indicatorCode[0] = "901";

        priceComponents = new string[1];
        priceComponents[0] = "PriceClose";
      }

      // The "NONE" compare code is set on the clone, so the request is built with it while context
      // itself keeps its own compareCode.
      ContextBase tempContext = context.Clone();
      tempContext.compareCode = "NONE";
      localRawTSRequest = overlaysWrapper.PrepareRawTSRequest(indicatorCode, priceComponents, "PMIIndicator", tempContext, null);
      return localRawTSRequest;
    }
    //***********************************************************************
    private void SetSetingsByIntervalFrequency(string interval) { 
      // The interval is either a single token or "from;to". Only parts[0] chooses the frequency,
      // and anything that maps to neither daily nor weekly, intraday included, gets monthly
      // settings.
      string[] parts = interval.Split(';');

      switch (CommonFunctions.GetFrequencyByInterval(parts[0])) {
        case Frequency.daily: {
          SetDailySetings();
          break;
        }
        case Frequency.weekly: {
          SetWeeklySetings();
          break;
        }
        case Frequency.monthly: {
          SetMonthlySetings();
          break;
        }
        default: {
          SetMonthlySetings();
          break;
        }
      }

      // When parts[0] is a date, it replaces the standard base date that the Set...Setings call
      // just assigned. When there is no second part, endDate and customEndDate keep their earlier
      // values.
      if (CommonFunctions.TryParseHistoryDate(parts[0], out DateTime savedFrom) == true) { 
        baseDate = savedFrom;
        if (parts.Length > 1) {
          // A second part that does not parse as a date, such as the "endDate" marker written by
          // the custom dialog, means the range runs up to today.
          if (CommonFunctions.TryParseHistoryDate(parts[1], out DateTime savedTo) == true) { 
            endDate = savedTo;
            customEndDate = true;
          } else {
            endDate = DateTime.Today;
            customEndDate = false;
          }
        }
      } else {
        endDate = DateTime.Today;
        customEndDate = false;
      }
    }
    //***********************************************************************
    private void SetSetingsByDaysIntervalFrequency(int countOfDays) {
      // The settings come from context.HistoryPeriod, not from the argument, so callers must
      // assign HistoryPeriod before calling this.
      SetSetingsByIntervalFrequency(context.HistoryPeriod);
    }
    //***********************************************************************
    public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e) {
      // fromSetHistory stays false for the whole handler except around DoDisplay below, where it
      // is raised.
      fromSetHistory = false;
      DateTime maxDate;
      DateTime minDate = DateTime.MinValue;
      DateTime Today = DateTime.Now;
      ToolStripMenuItem item;

      item = sender as ToolStripMenuItem;
      // Anything other than a ToolStripMenuItem sender makes the handler do nothing.
      if (item != null) {
        maxDate = DateTime.Today;
        minDate = ConstantsHolder.standardMinimumDate;

        // The "custom" tag is not written to HistoryPeriod here. It builds its own value, and only
        // when the dialog returns OK.
        if ((string)(item).Tag != "custom") {
          context.HistoryPeriod = (string)(item).Tag;
        }
        // Preset tags only set minDate. The state that drives the chart comes from HistoryPeriod
        // through the calls after the switch.
        switch ((string)(item).Tag) {
          case "year1": {
            minDate = Today.AddYears(-1);
            break;
          }
          case "year2": {
            minDate = Today.AddYears(-2);
            break;
          }
          case "year3": {
            minDate = Today.AddYears(-3);
            break;
          }
          case "year5": {
            minDate = Today.AddYears(-5);
            break;
          }
          case "year10": {
            minDate = Today.AddYears(-10);
            break;
          }
          case "year15": {
            minDate = Today.AddYears(-15);
            break;
          }
          case "year20": {
            minDate = Today.AddYears(-20);
            break;
          }
          case "year25": {
            minDate = Today.AddYears(-25);
            break;
          }
          case "year30": {
            minDate = Today.AddYears(-30);
            break;
          }
          case "max": {
            minDate = ConstantsHolder.standardCustomMinimumDate;
            break;
          }
          case "custom": {
            // The From picker starts at the chart's current left edge and the To picker at
            // endDate. RestoreCustomHistoryInterval then applies the context's saved custom
            // interval to the dialog.
            SetBaseDate forSetBaseDate = new SetBaseDate();
            forSetBaseDate.frequency = frequency;
            forSetBaseDate.dateTimePickerFrom.Value = Utils.DateTime(topChart.Axes.Bottom.MinXValue);
            forSetBaseDate.dateTimePickerFrom.MaxDate = this.maxDate;
            forSetBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
            forSetBaseDate.dateTimePickerTo.Value = endDate;
            forSetBaseDate.dateTimePickerTo.MaxDate = DateTime.Today;
            // The earliest allowed end date is one month after the earliest allowed start date.
            forSetBaseDate.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);
            CommonFunctions.RestoreCustomHistoryInterval(forSetBaseDate, context);
            if (forSetBaseDate.ShowDialog() == DialogResult.OK) {
              minDate = forSetBaseDate.dateTimePickerFrom.Value.Date;
              endDate = forSetBaseDate.dateTimePickerTo.Value.Date;
              TimeSpan timeDiff = maxDate - minDate;
              // The dates are written with the invariant culture, so the slashes do not depend on
              // locale. A start of 03/01/2015 with an end before today gives
              // "03/01/2015;06/30/2020". An end equal to today gives "03/01/2015;endDate", which
              // keeps the range open so later loads extend it to the current day.
              context.HistoryPeriod =
                minDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + ((DateTime.Compare(DateTime.Today, endDate) > 0) ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
              // The string is saved separately, so the dialog can be pre-filled from it next time
              // through RestoreCustomHistoryInterval.
              context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);

              // The settings are applied here and again after the switch. Both runs read the
              // HistoryPeriod just written.
              SetSetingsByDaysIntervalFrequency((int)timeDiff.TotalDays);
            } else
              return;
            break;
          }
          default: {
            // An unknown tag falls back to a three-year period, written as "YEAR3".
            context.HistoryPeriod = "YEAR3";
            // The day is clamped to the length of the same month three years back. For example,
            // day 31 of a month that had 30 days then becomes day 30, so the DateTime constructor
            // does not throw.
            minDate = new DateTime(DateTime.Now.Year - 3, DateTime.Now.Month, DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 3, DateTime.Now.Month) ?
              DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 3, DateTime.Now.Month));
            break;
          }
        }
        // The clicked item becomes the only checked entry in its menu.
        CheckItem(item);
        // This sets frequency, baseDate and the end-date state from the new HistoryPeriod before
        // frequency is copied into the context.
        SetSetingsByIntervalFrequency(context.HistoryPeriod);
        context.HistoryFrequency = frequency;
        context.Save();

        // The updated context is handed to the executeManager so that other contexts take the same
        // settings.
        mainForm.executeManager.UpdateAllContextByCurrent(context);

        baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);

        // A preset period with no ";", or a custom one ending in ";endDate", always ends today and
        // is not a custom end.
        if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate")) {
          endDate = DateTime.Today;
          customEndDate = false;
        }

        CorrectFirstEMSByFrequency();

        try {
          // The flag is raised only for the redraw, and the finally block clears it even if
          // DoDisplay throws.
          fromSetHistory = true;

          DoDisplay();
        }
        finally {
          fromSetHistory = false;
        }
        CorrectIndicatorsToolTips();
      }
    }
    //***********************************************************************
    private static void CheckItem(ToolStripMenuItem item) {
      // Every item in the owner strip is cast to ToolStripMenuItem, so the strip must contain no
      // other item type or the cast throws.
      for (int i = 0; i < item.Owner.Items.Count; i++) {
        ((ToolStripMenuItem)item.Owner.Items[i]).Checked = false;
      }
      item.Checked = true;
    }
    //***********************************************************************
    private ToolStripMenuItem FindHistoryCheckedItem() {
      // Returns the first checked entry of the history drop-down, or null when none is checked. It
      // has the same rule that every entry must be a ToolStripMenuItem.
      ToolStripMenuItem historyCheckedItem = null;
      for (int i = 0; i < historyToolStripMenuItem.DropDownItems.Count; i++) {
        if (((ToolStripMenuItem)historyToolStripMenuItem.DropDownItems[i]).Checked) {
          historyCheckedItem = (ToolStripMenuItem)historyToolStripMenuItem.DropDownItems[i];
          break;
        }
      }
      return historyCheckedItem;
    }
    //***********************************************************************
    private void SetDailySetings() {
      // Each of the three Set...Setings methods hides the left axis and radio-checks its own
      // frequency item. It also resets baseDate to that frequency's standard value and sets the
      // chart's time increment, so a later history date can still override baseDate.
      frequency = Frequency.daily;
      topChart.Axes.Left.Visible = false;
      monthlyToolStripMenuItem.Checked = false;
      weellyToolStripMenuItem.Checked = false;
      dailyToolStripMenuItem.Checked = true;    
      baseDate = ConstantsHolder.standardDailyBaseDate;
      CommonFunctions.SetTimeIncrement(topChart, frequency);
    }
    //***********************************************************************
    private void SetWeeklySetings() {
      // Weekly variant of the same steps as the daily settings.
      frequency = Frequency.weekly;
      topChart.Axes.Left.Visible = false;
      monthlyToolStripMenuItem.Checked = false;
      weellyToolStripMenuItem.Checked = true;
      dailyToolStripMenuItem.Checked = false;
      baseDate = ConstantsHolder.standardWeeklyBaseDate;
      CommonFunctions.SetTimeIncrement(topChart, frequency);
    }
    //***********************************************************************
    private void SetMonthlySetings() {
      // Monthly variant, and also the fallback for every unrecognized frequency.
      frequency = Frequency.monthly;
      topChart.Axes.Left.Visible = false;
      monthlyToolStripMenuItem.Checked = true;
      weellyToolStripMenuItem.Checked = false;
      dailyToolStripMenuItem.Checked = false;
      baseDate = ConstantsHolder.standardMonthlyBaseDate;
      CommonFunctions.SetTimeIncrement(topChart, frequency);
    }
    //***********************************************************************
    public override void CursorChange(object sender, CursorChangeEventArgs e) {
      // A call that this holder started itself through customHolder comes back here and stops,
      // which breaks the loop between linked holders.
      if (itIsInitiatorOfUpdateCursor) {
        return;
      }
      // The Change handler is detached while the cursor is moved in code and reattached at the
      // end. The handler is instead invoked once, explicitly, below.
      cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);
      cursorTool1.XValue = e.XValue;
      double yValue = double.NaN;

      if (topChart.Axes.Left.Visible) {
        // The horizontal line goes to the middle of whichever vertical axis is visible. For
        // example, minimum 10 and maximum 30 give 20.
        yValue = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2;
      } else if (topChart.Axes.Right.Visible) {
        yValue = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2;
      }

      // With neither vertical axis visible, yValue stays NaN and the cursor keeps its current Y.
      if (!double.IsNaN(yValue)) {
        cursorTool1.YValue = yValue;
      }
      cursorTool1.Invalidate();

      // The incoming X value is turned into this chart's pixel position, because NearestPoint in
      // the change handler works on pixel coordinates.
      e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);
      // The original sender is passed on, and it is not a CursorTool when the call came from
      // another holder, so the handler does not echo back.
      cursorTool1_Change(sender, e);

      cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);
    }
    //***********************************************************************
    public override void SetDisplayData(bool value, BaseHolderControl holder) {
      if (itIsInitiatorOfUpdateDataIsDisplayed) {
        return;
      }
      // The flag is set to the inverse, so the toggle below flips it to value. For example, value
      // true sets false, and the toggle then shows the data.
      dataIsDisplayed = !value;
      // A null sender stops the toggle from calling customHolder.SetDisplayData again.
      displayDataToolStripMenuItem_Clicked(null, null);
    }
    //***********************************************************************
    public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e) {
      // Hiding the data restores the titles, top view and legend widths. Showing it enables the
      // cursor over the chart rectangle and calls buttonClose_Click.
      if (dataIsDisplayed) {
        displayDataToolStripMenuItem.Text = "Display Data";
        dataIsDisplayed = false;
        InitTitles();
        correctTopView("tkrFakeCell");
        SetLegendsWidth();
      } else {
        displayDataToolStripMenuItem.Text = "Hide Data";
        dataIsDisplayed = true;
        cursorTool1.UseChartRect = true;
        buttonClose_Click(sender, e);
      }
      cursorTool1.Active = dataIsDisplayed;
      // The result is stored globally in AdditionalServices.Default, so holders opened later can
      // read the same display state.
      AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;
      // Only a real menu click is forwarded to the linked holder. The flag makes that holder's
      // call back into SetDisplayData return at once.
      if (customHolder != null && sender is ToolStripMenuItem) {
        try {
          itIsInitiatorOfUpdateDataIsDisplayed = true;
          customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
        } finally {
          itIsInitiatorOfUpdateDataIsDisplayed = false;
        }
      }
    }
    //***********************************************************************
    private void cursorTool1_Change(object sender, CursorChangeEventArgs e) {
      // Titles change only while data display is on. Otherwise cursor moves leave the legends as
      // they are.
      if (dataIsDisplayed) {
        int point = -1;
            
        string priceValue = "Price";
        // NearestPoint returns -1 when there is no usable point. Each series is then left with its
        // previous title, and the price falls back to the plain "Price".
        point = CommonFunctions.NearestPoint(line1, e.x, e.y);
        if (point > -1) {
          // Daily, weekly and monthly data show the date as MM/dd/yy through FormatValueByState.
          // Intraday shows the raw value and the clock time instead.
          if (frequency != Frequency.intraDay) {
            priceValue = "Price: " + FormatValueByState(line1.ValueMarkText(point)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[point])).ToString("MM/dd/yy");
          } else {
            DateTime tempDateTime = Utils.DateTime(line1.XValues[point]);
            priceValue = "Price: " + line1.ValueMarkText(point) + " on " + tempDateTime.ToString("h:mm tt");
          }
        }

        if (line8.Active) {
          point = CommonFunctions.NearestPoint(line8, e.x, e.y);
          if (point > -1) {
            line8.Title = "Previous Close Price: " + line8.ValueMarkText(point);
          }
        }

        if (line2.Active) {
          point = CommonFunctions.NearestPoint(line2, e.x, e.y);
          if (point > -1) {
            // The first overlay's title depends on its type, and the period is taken from
            // firstOvrPrm1 truncated to an integer.
            switch (firstOverlayState) {
              case ContextBase.OverlayType.ovNone: {
                break;
              }
              case ContextBase.OverlayType.ovSMA: {
                line2.Title = String.Format("SMA {0}: {1}", (int)firstOvrPrm1.Value, line2.ValueMarkText(point));
                break;
              }
              case ContextBase.OverlayType.ovEMA: {
                line2.Title = String.Format("EMA {0}: {1}", (int)firstOvrPrm1.Value, line2.ValueMarkText(point));
                break;
              }
              case ContextBase.OverlayType.ovBollingerBand: {
                // For Bollinger Bands, the legend entries for center and top are hidden. The
                // single visible line3 entry shows the bottom-band value and half the
                // center-minus-top difference, both formatted to two decimals.
                int indexCenter = CommonFunctions.NearestPoint(line2, e.x, e.y);
                int indexBottom = CommonFunctions.NearestPoint(line3, e.x, e.y);
                int indexTop = CommonFunctions.NearestPoint(line4, e.x, e.y);
                double Diff = (line2.YValues[indexCenter] - line4.YValues[indexTop]) / 2;

                line2.ShowInLegend = false;
                line4.ShowInLegend = false;
                line3.Title = String.Format("B.Bands {0}: {1}  ±{2}", (int)firstOvrPrm1.Value, (line3.YValues[indexBottom]).ToString("0.00"), Diff.ToString("0.00"));
                break;
              }
              case ContextBase.OverlayType.ovLinRegr: {
                line2.Title = String.Format("Lin.Reg.{0}: {1}", (int)firstOvrPrm1.Value, line2.ValueMarkText(point));
                break;
              }
              case ContextBase.OverlayType.ovHTTrendLine: {
                line2.Title = String.Format("H.Trendline: {0}", line2.ValueMarkText(point));
                break;
              }
            }
          }
        }

        if (line5.Active) {
          point = CommonFunctions.NearestPoint(line5, e.x, e.y);
          if (point > -1) {
            // The same per-type titling for the second overlay, using line5 to line7 and
            // secondOvrPrm1.
            switch (secondOverlayState) {
              case ContextBase.OverlayType.ovNone: {
                break;
              }
              case ContextBase.OverlayType.ovSMA: {
                line5.Title = String.Format("SMA {0}: {1}", (int)secondOvrPrm1.Value, line5.ValueMarkText(point));
                break;
              }
              case ContextBase.OverlayType.ovEMA: {
                line5.Title = String.Format("EMA {0}: {1}", (int)secondOvrPrm1.Value, line5.ValueMarkText(point));
                break;
              }
              case ContextBase.OverlayType.ovBollingerBand: {
                line5.ShowInLegend = false;
                line7.ShowInLegend = false;
                int indexCenter = CommonFunctions.NearestPoint(line5, e.x, e.y);
                int indexBottom = CommonFunctions.NearestPoint(line6, e.x, e.y);
                int indexTop = CommonFunctions.NearestPoint(line7, e.x, e.y);
                double Diff = (line5.YValues[indexCenter] - line7.YValues[indexTop]) / 2;

                line6.Title = String.Format("B.Bands {0}: {1}  ±{2}", (int)secondOvrPrm1.Value, (line6.YValues[indexBottom]).ToString("0.00"), Diff.ToString("0.00"));
                break;

              }
              case ContextBase.OverlayType.ovLinRegr: {
                line5.Title = String.Format("Lin.Reg.{0}: {1}", (int)secondOvrPrm1.Value, line5.ValueMarkText(point));
                break;
              }
              case ContextBase.OverlayType.ovHTTrendLine: {
                line5.Title = String.Format("H.Trendline: {0}", line5.ValueMarkText(point));
                break;
              }

            }
          }
        }

        if (line9.Active) {
          point = CommonFunctions.NearestPoint(line9, e.x, e.y);
          if (point > -1) {
            // The first indicator pane uses line9, plus line10 for indicators that have a second
            // line (MACD signal, Fast-D, AROON Up).
            switch (firstIndState) {
              case ContextBase.IndicatorType.indNone: {
                break;
              }
              case ContextBase.IndicatorType.indRSI: {
                line9.Title = String.Format("RSI {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indMACD: {
                line9.Title = String.Format("MACD: {0}", line9.ValueMarkText(point));
                if (line10.Active) {
                  point = CommonFunctions.NearestPoint(line10, e.x, e.y);
                  if (point > -1) {
                    line10.Title = String.Format("MACD Signal: {0}", line10.ValueMarkText(point));
                  }
                }
                break;
              }
              case ContextBase.IndicatorType.indPPO: {
                line9.Title = String.Format("PPO {0},{1},{2}: {3}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value, line9.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indCCI: {
                line9.Title = String.Format("CCI {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indROC: {
                line9.Title = String.Format("ROC {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indULTOSC: {
                line9.Title = String.Format("ULTOSC {0},{1},{2}: {3}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value, line9.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indTRIX: {
                line9.Title = String.Format("TRIX {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indSTOCHF: {
                line9.Title = String.Format("Fast-K {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(point));
                if (line10.Active) {
                  point = CommonFunctions.NearestPoint(line10, e.x, e.y);
                  if (point > -1) {
                    line10.Title = String.Format("Fast-D {0}: {1}", (int)firstIndPrm2.Value, line10.ValueMarkText(point));
                  }
                }
                break;
              }
              case ContextBase.IndicatorType.indAROON: {
                line9.Title = String.Format("AROON Down {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(point));
                if (line10.Active) {
                  point = CommonFunctions.NearestPoint(line10, e.x, e.y);
                  if (point > -1) {
                    line10.Title = String.Format("AROON Up {0}: {1}", (int)firstIndPrm2.Value, line10.ValueMarkText(point));
                  }
                }
                break;
              }
              case ContextBase.IndicatorType.indAROONOSC: {
                line9.Title = String.Format("AROONOSC {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indWilliamsR: {
                line9.Title = String.Format("Williams %R {0}: {1}", (int)firstIndPrm1.Value, line9.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indPMI: {
                // PMI finds its point with GetIndex, matching on the cursor's X value rather than
                // on pixel distance, and shows the PMI value with its date.
                point = GetIndex(line9.XValues, e.XValue);
                string TempDateTime = Convert.ToDateTime(Utils.DateTimeToStr(line9.XValues[point])).ToString("MM/dd/yy");
                line9.Title = String.Format("PMI {0} : {1}", line9.ValueMarkText(point), TempDateTime);

                break;
              }


            }
          }
        }

        if (line12.Active) {
          point = CommonFunctions.NearestPoint(line12, e.x, e.y);
          if (point > -1) {
            // The second indicator pane repeats the same scheme with line12, line13 and the
            // secondIndPrm values.
            switch (secondIndState) {
              case ContextBase.IndicatorType.indNone: {
                break;
              }
              case ContextBase.IndicatorType.indRSI: {
                line12.Title = String.Format("RSI {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indMACD: {
                line12.Title = String.Format("MACD: {0}", line12.ValueMarkText(point));
                if (line13.Active) {
                  point = CommonFunctions.NearestPoint(line13, e.x, e.y);
                  if (point > -1) {
                    line13.Title = String.Format("MACD Signal: {0}", line13.ValueMarkText(point));
                  }
                }
                break;
              }
              case ContextBase.IndicatorType.indPPO: {
                line12.Title = String.Format("PPO {0},{1},{2}: {3}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value, line12.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indCCI: {
                line12.Title = String.Format("CCI {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indROC: {
                line12.Title = String.Format("ROC {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indULTOSC: {
                line12.Title = String.Format("ULTOSC {0},{1},{2}: {3}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value, line12.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indTRIX: {
                line12.Title = String.Format("TRIX {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indSTOCHF: {
                line12.Title = String.Format("Fast-K {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(point));
                if (line13.Active) {
                  point = CommonFunctions.NearestPoint(line13, e.x, e.y);
                  if (point > -1) {
                    line13.Title = String.Format("Fast-D {0}: {1}", (int)secondIndPrm2.Value, line13.ValueMarkText(point));
                  }
                }
                break;
              }
              case ContextBase.IndicatorType.indAROON: {
                line12.Title = String.Format("AROON Down{0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(point));
                if (line13.Active) {
                  point = CommonFunctions.NearestPoint(line13, e.x, e.y);
                  if (point > -1) {
                    line13.Title = String.Format("AROON Up {0}: {1}", (int)secondIndPrm2.Value, line13.ValueMarkText(point));
                  }
                }
                break;
              }
              case ContextBase.IndicatorType.indAROONOSC: {
                line12.Title = String.Format("AROONOSC {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indWilliamsR: {
                line12.Title = String.Format("Williams %R {0}: {1}", (int)secondIndPrm1.Value, line12.ValueMarkText(point));
                break;
              }
              case ContextBase.IndicatorType.indPMI: {
                // The same X-value lookup as for the first pane's PMI.
                point = GetIndex(line12.XValues, e.XValue);
                string TempDateTime = Convert.ToDateTime(Utils.DateTimeToStr(line12.XValues[point])).ToString("MM/dd/yy");
                line12.Title = String.Format("PMI {0} : {1}", line12.ValueMarkText(point), TempDateTime);

                break;
              }


            }
          }
        }

        // The price readout goes to whichever series draws the price: candlesticks, OHLC bars or
        // line. Intraday always uses line1.
        if (frequency != Frequency.intraDay) {
          switch (priceTypeState) {
            case ContextBase.PricePresentAs.prcCandlesticks: {
              candle2.Title = priceValue;
              break;
            }
            case ContextBase.PricePresentAs.prcOHLCBars: {
              candle1.Title = priceValue;
              break;
            }
            case ContextBase.PricePresentAs.prcLine: {
              line1.Title = priceValue;
              break;
            }
          }
        } else {
          line1.Title = priceValue;
        }

        // Only a real cursor-tool move is forwarded, and the legend widths are refreshed first.
        // The flag makes the linked holder's call back into CursorChange return at once.
        if (customHolder != null  && sender is CursorTool) {
          SetLegendsWidth();
          try {
            itIsInitiatorOfUpdateCursor = true;
            customHolder.CursorChange(null, e);
          } finally {
            itIsInitiatorOfUpdateCursor = false;
          }
        }
      }
    }
  }
}
