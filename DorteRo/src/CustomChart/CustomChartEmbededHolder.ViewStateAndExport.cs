/*
 * Applies the theme to an embedded custom chart, saves and restores its view, and exports, prints
 * and copies it. A view is written as an OutRequest XML fragment by
 * CreateDescriptionOfCurrentViewState and read back by RestoreCurrentViewStateFromDescription.
 * ExportChartToFile reads the same tags, plus outFile, inputFile and paletteName, then calls
 * Display and DoExportChartToFile. Display is the central load path: it clears the chart, sets the
 * history interval, picks where settings come from based on whoI and externalInputPath, then
 * draws. The fields frequency, baseDate, endDate and customEndDate are written by three separate
 * history parsers, and externalInputPath and paletteForExternalRequest are set only while an
 * export runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.IO.Compression;
using System.Reflection;


using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

using DorteRo.BaseControls;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;

using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinToolbars;

namespace DorteRo.CustomChart
{
  public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
  {

    // =============================================================
    public override void SetThemesAndColorPalette()
    {
      FillColorsList();

      // Report holders take their background from the report palette and every other holder uses
      // the common palette; the same colour goes to the toolbar tools, the toolbar itself and the
      // top panel.
      System.Drawing.Color defaultBackColor = CommonFunctions.commonPalete.backColor;

      if( whoI == BaseControls.BaseHolderControl.whoIam.partOfReport )
      {
        defaultBackColor = CommonFunctions.commonReportPalete.backColor;
      }


      // Each tool gets the colour on its shared props, and also on its instance props when that
      // object exists, for both the enabled and disabled background.
      for( int i = 0; i < this.ToolbarsManager.Tools.Count; i++ )
      {
        ((ToolPropsBase)this.ToolbarsManager.Tools[i].SharedProps).AppearancesSmall.Appearance.BackColor = defaultBackColor;
        ((ToolPropsBase)this.ToolbarsManager.Tools[i].SharedProps).AppearancesSmall.Appearance.BackColorDisabled = defaultBackColor;

        // InstanceProps can be null, so it is checked before the cast and assignment.
        if( this.ToolbarsManager.Tools[i].InstanceProps != null )
        {
          ((ToolPropsBase)this.ToolbarsManager.Tools[i].InstanceProps).AppearancesSmall.Appearance.BackColor = defaultBackColor;
          ((ToolPropsBase)this.ToolbarsManager.Tools[i].InstanceProps).AppearancesSmall.Appearance.BackColorDisabled = defaultBackColor;
        }
      }
      this.ToolbarsManager.Appearance.BackColor = defaultBackColor;

      this.topPanel.BackColor = defaultBackColor;

      this.line2.Color = CommonFunctions.commonPalete.taOverlayIColor;
      this.line3.Color = CommonFunctions.commonPalete.taOverlayIColor;
      this.line4.Color = CommonFunctions.commonPalete.taOverlayIColor;
      this.points1.Pointer.Brush.Color = CommonFunctions.commonPalete.taOverlayIColor;

      this.line5.Color = CommonFunctions.commonPalete.taOverlayIIColor;
      this.line6.Color = CommonFunctions.commonPalete.taOverlayIIColor;
      this.line7.Color = CommonFunctions.commonPalete.taOverlayIIColor;
      this.points2.Pointer.Brush.Color = CommonFunctions.commonPalete.taOverlayIIColor;

      // The chart gets the report palette when whoI is partOfReport and the common palette
      // otherwise.
      SetPaletteToChart(this.topChart, whoI != BaseControls.BaseHolderControl.whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);

      // This runs after SetPaletteToChart, so for reports or the "lightDefault" palette it
      // overrides whatever label colours the palette set. Left and Right are set explicitly, and
      // then every axis in the collection is set to black too.
      if (whoI == BaseControls.BaseHolderControl.whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
      {
        this.topChart.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.Black;
        this.topChart.Axes.Right.Labels.Font.Brush.Color = System.Drawing.Color.Black;
        for (int i = 0; i < this.topChart.Axes.Count; i++)
        {
          this.topChart.Axes[i].Labels.Font.Brush.Color = System.Drawing.Color.Black;
        }
      }
        // The statistics table is themed with the same whoI so it follows the same report or
        // common choice.
        this.seriesStatistics.SetThemesAndColorPalette(whoI);

    }

    #region For Views
    //*********************************************************************************
    // for Views
    //
    //*********************************************************************************
    public override void RestoreCurrentViewStateFromDescription(XmlNode description)
    {
      // A null description leaves the current view untouched.
      if( description == null )
        return;

      // Report holders keep the description in chartReportDescription, and Display later passes
      // that field back into this method when it reloads a report chart.
      if( whoI == BaseControls.BaseHolderControl.whoIam.partOfReport )
      {
        if( this.chartReportDescription != description )
          this.chartReportDescription = description;
      }

      string ticker = string.Empty;
      string history = string.Empty;
      string scale = string.Empty;

      XmlNode node = null;
      DateTime tempDate;
      DateTime currentDate = DateTime.Now;
      tempDate = ConstantsHolder.standardMinimumDate;

      // History holds either a named period such as "YEAR5" or "MAX", or a custom range "from;to".
      // Frequency is derived from the upper-cased text first.
      node = description.SelectSingleNode("OutRequest/history");
      if( node != null && node.InnerText.Trim() != string.Empty )
      {
        history = node.InnerText.Trim();
        frequency = CommonFunctions.GetFrequencyByInterval(history.ToUpper());
        // Named periods count back from DateTime.Now. For example, "month3" upper-cases to MONTH3,
        // so tempDate becomes three months before now.
        switch( history.ToUpper() )
        {
          case "MONTH1":
            tempDate = currentDate.AddMonths(-1);
            break;
          case "MONTH3":
            tempDate = currentDate.AddMonths(-3);
            break;
          case "MONTH6":
            tempDate = currentDate.AddMonths(-6);
            break;
          case "YEAR1":
            tempDate = currentDate.AddYears(-1);
            break;
          case "YEAR2":
            tempDate = currentDate.AddYears(-2);
            break;
          case "YEAR3":
            tempDate = currentDate.AddYears(-3);
            break;
          case "YEAR5":
            tempDate = currentDate.AddYears(-5);
            break;
          case "YEAR10":
            tempDate = currentDate.AddYears(-10);
            break;
          case "YEAR15":
            tempDate = currentDate.AddYears(-15);
            break;
          case "YEAR20":
            tempDate = currentDate.AddYears(-20);
            break;
          case "YEAR25":
            tempDate = currentDate.AddYears(-25);
            break;
          case "YEAR30":
            tempDate = currentDate.AddYears(-30);
            break;
          // MAX starts at the fixed standardCustomMinimumDate instead of an offset from now.
          case "MAX":
            tempDate = ConstantsHolder.standardCustomMinimumDate;
            break;
          default:
            // Any other text is treated as a custom range. Split always returns at least one
            // element, so parts[0] exists. Frequency is recomputed from the original-case text.
            string[] parts = history.Split(';');
            if (CommonFunctions.TryParseHistoryDate(parts[0], out DateTime savedFrom))
            {
              this.frequency = CommonFunctions.GetFrequencyByInterval(history);
              tempDate = savedFrom;
              // With a single part, endDate and customEndDate keep their previous values. With a
              // second part that does not parse, the end falls back to today and customEndDate
              // becomes false.
              if (parts.Length > 1)
              {
                if (CommonFunctions.TryParseHistoryDate(parts[1], out DateTime savedTo))
                {
                  this.endDate = savedTo;
                  this.customEndDate = true;
                }
                else
                {
                  this.endDate = DateTime.Today;
                  this.customEndDate = false;
                }
              }
            }
            else
            {
              // Text that is neither a known period nor a parseable date falls back to ten years,
              // the same as a missing history. The unparsed text is still passed to the context
              // below.
              this.frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
              tempDate = currentDate.AddYears(-10);
            }
            break;
        }
        // baseDate takes the date computed above. The date returned by GetHistoryBaseDate is
        // discarded, and the call gets a fresh ContextBase holding the raw history text together
        // with the history menu item.
        baseDate = tempDate;
        ContextBase contextBase = new ContextBase();
        contextBase.HistoryPeriod = history;
        CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, contextBase);
      }
      else
      {
        // A missing or blank history means ten years back at YEAR10 frequency; the holder's own
        // context is not touched here.
        tempDate = currentDate.AddYears(-10);
        baseDate = tempDate;
        frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
      }

      // LOG switches to logarithmic only when the current scale is linear, and LINEAR switches
      // back only when it is not. The menu item text is always set to the opposite choice. Any
      // other value changes neither the scale nor the menu text.
      node = description.SelectSingleNode("OutRequest/scale");
      if( node != null && node.InnerText.Trim() != string.Empty )
      {
        scale = node.InnerText.Trim();
        switch( scale.ToUpper() )
        {
          case "LOG":
            // set logarithmic scale
            if( GetScale() == BaseControls.BaseHolderControl.TypeOfScale.isLinear )
            {
              SetScale(this.topChart, BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }
              scaleToolStripMenuItem.Text = "Linear Scale";
            break;
          case "LINEAR":
            // set linear scale
            if( GetScale() != BaseControls.BaseHolderControl.TypeOfScale.isLinear )
            {
              SetScale(this.topChart, BaseControls.BaseHolderControl.TypeOfScale.isLinear, true, true, false, false, 1);
            }
              scaleToolStripMenuItem.Text = "Log Scale";
            break;
        }
      }
      // The whole root element, including its own tag, is re-parsed into a standalone XmlDocument,
      // because RestoreInternalState takes a document rather than a node.
      node = description.SelectSingleNode("OutRequest/root");

      if (node != null)
      {
        XmlDocument newDoc = new XmlDocument();
        newDoc.LoadXml(node.OuterXml);
        RestoreInternalState(newDoc, false);
      }

      // Only "false" (in any case) hides the header. "true" or any other text leaves the current
      // visibility as it is, so restoring never re-shows a hidden header; the legend is handled
      // the same way below.
      node = description.SelectSingleNode("OutRequest/headerVisible");
      if( node != null && node.InnerText.Trim() != string.Empty )
      {
        if( node.InnerText.Trim().ToLower() == "false" )
        {
          this.topChart.Header.Visible = false;
        }
      }

      node = description.SelectSingleNode("OutRequest/legendVisible");
      if( node != null && node.InnerText.Trim() != string.Empty )
      {
        if( node.InnerText.Trim().ToLower() == "false" )
        {
          this.topChart.Legend.Visible = false;
        }
      }

      // If the text is not an integer, TryParse leaves labelAngle at 0, so the angle is reset to 0
      // rather than kept.
      node = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
      if( node != null && node.InnerText.Trim() != string.Empty )
      {
        int labelAngle = 0;
        int.TryParse(node.InnerText.Trim(), out labelAngle);
        this.topChart.Axes.Bottom.Labels.Angle = labelAngle;
      }

    }

    /// <summary>
    /// Maps "monthly", "weekly" and "daily" in any case to a frequency. Other text leaves frequency
    /// unchanged, and a null argument throws at ToUpper.
    /// </summary>
    private void SetExternalFrequency(string freq)
    {
      string localFreq = freq.ToUpper();
      switch( localFreq )
      {
        case "MONTHLY":
          frequency = KeyStatsCommonRequest.Frequency.monthly;
          break;
        case "WEEKLY":
          frequency = KeyStatsCommonRequest.Frequency.weekly;
          break;
        case "DAILY":
          frequency = KeyStatsCommonRequest.Frequency.daily;
          break;
        default:
          break;
      }
    }

    //--------------------------------------------------------------
    public override string CreateDescriptionOfCurrentViewState()
    {
      // Builds the fragment that RestoreCurrentViewStateFromDescription reads. The reader locates
      // each tag by XPath, so tag order does not matter to it. History is taken from
      // context.HistoryPeriod, not from baseDate or endDate.
      StringBuilder result = new StringBuilder();
      result.Append("<OutRequest>");
      result.AppendFormat("<history>{0}</history>", context.HistoryPeriod);

      // Only isLogarithmicE is written as LOG; any other scale type is written as LINEAR.
      string scale = "LINEAR";
      if (GetScale() == BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE)
        scale = "LOG";
      result.AppendFormat("<scale>{0}</scale>", scale);

      // The internal-state XML sits between the scale and header tags, and the restore side looks
      // for it at OutRequest/root.
      string rootDescription = GetDescriptionOfInternalState(false);
      result.Append(rootDescription);

      // bool.ToString yields "True" or "False". The reader lower-cases the text before comparing,
      // so "False" still hides the element on restore.
      result.AppendFormat("<headerVisible>{0}</headerVisible>", this.topChart.Header.Visible.ToString());
      result.AppendFormat("<legendVisible>{0}</legendVisible>", this.topChart.Legend.Visible.ToString());
      result.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", this.topChart.Axes.Bottom.Labels.Angle.ToString());
      result.Append("</OutRequest>");

      return result.ToString();
    }
    //*********************************************************************************
    #endregion For Views

    //*********************************************************************************
    // for Xml Request
    //
    //*********************************************************************************
    // ============================================================
    public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
    {
      // A null description means nothing is exported.
      if( description == null )
        return;

      string ticker = string.Empty;
      string scale = string.Empty;

      XmlNode node = null;


      //*********************************************************************************
      RestoreHistory(description, "OutRequest/history");
      //*********************************************************************************


      node = description.SelectSingleNode("OutRequest/scale");
      // The scale is handled as in RestoreCurrentViewStateFromDescription, but SetScale's fourth
      // argument is false and the menu text is not updated.
      if( node != null && node.InnerText.Trim() != string.Empty )
      {
        scale = node.InnerText.Trim();
        switch( scale.ToUpper() )
        {
          case "LOG":
            // set logarithmic scale
            if( GetScale() == BaseControls.BaseHolderControl.TypeOfScale.isLinear )
            {
              SetScale(this.topChart, BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE, true, false, false, false, 1);
            }
            break;
          case "LINEAR":
            // set linear scale
            if( GetScale() != BaseControls.BaseHolderControl.TypeOfScale.isLinear )
            {
              SetScale(this.topChart, BaseControls.BaseHolderControl.TypeOfScale.isLinear, true, false, false, false, 1);
            }
            break;
        }
      }


      // Everything below runs only when outFile is present. Without it no display or export
      // happens, yet the history and scale set above remain applied to the holder.
      node = description.SelectSingleNode("OutRequest/outFile");
      if( node != null && node.InnerText.Trim() != string.Empty )
      {
        string outFile = node.InnerText.Trim();

        node = description.SelectSingleNode("OutRequest/inputFile");
        if( node != null && node.InnerText.Trim() != string.Empty )
        {
          // A non-null externalInputPath makes Display load chart settings from this path instead
          // of its usual source.
          this.externalInputPath = node.InnerText.Trim();
        }

        node = description.SelectSingleNode("OutRequest/paletteName");
        if( node != null && node.InnerText.Trim() != string.Empty )
        {
          string paletteName = node.InnerText.Trim();
          // Builds a fresh palette initialised from the requested name and keeps it on the holder
          // for the duration of this export.
          this.paletteForExternalRequest = new Palette();
          this.paletteForExternalRequest.InitPalette(paletteName, true);
        }

        node = description.SelectSingleNode("OutRequest/headerVisible");
        if( node != null && node.InnerText.Trim() != string.Empty )
        {
          if( node.InnerText.Trim().ToLower() == "false" )
          {
            this.topChart.Header.Visible = false;
          }
        }

        node = description.SelectSingleNode("OutRequest/legendVisible");
        if( node != null && node.InnerText.Trim() != string.Empty )
        {
          if( node.InnerText.Trim().ToLower() == "false" )
          {
            this.topChart.Legend.Visible = false;
          }
        }

        node = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
        if( node != null && node.InnerText.Trim() != string.Empty )
        {
          int labelAngle = 0;
          int.TryParse(node.InnerText.Trim(), out labelAngle);
          this.topChart.Axes.Bottom.Labels.Angle = labelAngle;
        }


        // Display runs before DoExportChartToFile so the chart is loaded with the restored
        // history, scale and input settings when it is written out.
        this.Display(ad);

        DoExportChartToFile(ad, outFile, this.topChart, description);

        // Both external-request fields are reset after the export, so later Display calls go back
        // to the normal settings source.
        this.paletteForExternalRequest = null;
        this.externalInputPath = null;
      }
    }
    //--------------------------------------------------------------
    private void RestoreHistory(XmlDocument description, string query)
    {
      // Parses history like RestoreCurrentViewStateFromDescription, with differences. Periods up
      // to three years force daily frequency, while MAX and the fallback force monthly. Custom and
      // fallback text is written into context.HistoryPeriod. A missing history keeps baseDate at
      // standardMinimumDate rather than ten years back. The chart time increment is always set at
      // the end.
      DateTime tempDate;
      DateTime currentDate = DateTime.Now;
      tempDate = ConstantsHolder.standardMinimumDate;
      string history = null;

      XmlNode node = null;



      node = description.SelectSingleNode(query);
      if( node != null && node.InnerText.Trim() != string.Empty )
      {
        history = node.InnerText.Trim();
        // This value from the raw text stands for YEAR5 through YEAR30 and for custom ranges that
        // are recomputed below. The shorter periods and MAX overwrite it.
        this.frequency = CommonFunctions.GetFrequencyByInterval(history);
        switch( history.ToUpper() )
        {
          case "MONTH1":
            this.frequency = KeyStatsCommonRequest.Frequency.daily;
            tempDate = currentDate.AddMonths(-1);
            break;
          case "MONTH3":
            this.frequency = KeyStatsCommonRequest.Frequency.daily;
            tempDate = currentDate.AddMonths(-3);
            break;
          case "MONTH6":
            this.frequency = KeyStatsCommonRequest.Frequency.daily;
            tempDate = currentDate.AddMonths(-6);
            break;
          case "YEAR1":
            this.frequency = KeyStatsCommonRequest.Frequency.daily;
            tempDate = currentDate.AddYears(-1);
            break;
          case "YEAR2":
            this.frequency = KeyStatsCommonRequest.Frequency.daily;
            tempDate = currentDate.AddYears(-2);
            break;
          case "YEAR3":
            this.frequency = KeyStatsCommonRequest.Frequency.daily;
            tempDate = currentDate.AddYears(-3);
            break;
          case "YEAR5":
            tempDate = currentDate.AddYears(-5);
            break;
          case "YEAR10":
            tempDate = currentDate.AddYears(-10);
            break;
          case "YEAR15":
            tempDate = currentDate.AddYears(-15);
            break;
          case "YEAR20":
            tempDate = currentDate.AddYears(-20);
            break;
          case "YEAR25":
            tempDate = currentDate.AddYears(-25);
            break;
          case "YEAR30":
            tempDate = currentDate.AddYears(-30);
            break;
          case "MAX":
            tempDate = ConstantsHolder.standardCustomMinimumDate;
            this.frequency = KeyStatsCommonRequest.Frequency.monthly;
            break;
          default:
            string[] parts = history.Split(';');
            if (CommonFunctions.TryParseHistoryDate(parts[0], out DateTime savedFrom))
            {
              // set current history period
              this.context.HistoryPeriod = history.ToLower();

              this.frequency = CommonFunctions.GetFrequencyByInterval(history);
              tempDate = savedFrom;
              if (parts.Length > 1)
              {
                if (CommonFunctions.TryParseHistoryDate(parts[1], out DateTime savedTo))
                {
                  this.endDate = savedTo;
                  this.customEndDate = true;
                }
                else
                {
                  this.endDate = DateTime.Today;
                  this.customEndDate = false;
                }
              }
            }
            else
            {
              // default
              this.context.HistoryPeriod = "year10";
              this.frequency = KeyStatsCommonRequest.Frequency.monthly;
              tempDate = currentDate.AddYears(-10);
            }
            break;
        }
        this.baseDate = tempDate;

        ContextBase newContext = new ContextBase();
        newContext.HistoryPeriod = history;
        // As in the view restore, the date returned here is not used, and baseDate keeps the value
        // computed above.
        CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, newContext);
      }
      else
      {
        // With no history tag, the chart starts at standardMinimumDate with monthly frequency.
        this.baseDate = tempDate;
        this.frequency = KeyStatsCommonRequest.Frequency.monthly;
      }

      // Runs on both branches, so the bottom axis step always matches the final frequency.
      CommonFunctions.SetTimeIncrement(this.topChart, frequency);
    }

    //*********************************************************************************

    #region Copy To Clipboard
    //*********************************************************************************
    // copy to clipboard
    //
    //*********************************************************************************

    //---------------------------------------------------------------------------------
    public override void InitClipboardSelection(BaseControls.ClipboardSelection clipboardSelection)
    {
      // The holder is assigned before Init is called. InitView enables only the first of its four
      // region flags, matching CopyToClipBoard, which copies only the top-left region.
      clipboardSelection.holder = this;
      clipboardSelection.Init();
      clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
    }

    //---------------------------------------------------------------------------------
    public override void Print(bool addCompanyInfo)
    {
      // The open state of the add-line panel and the statistics splitter position are saved so the
      // on-screen layout can be put back after printing.
      bool isPanelOpened = this.panelAddLine.Visible;
      int statisticSplitPosition = splitterStatistic.SplitPosition;

      // The toolbar is hidden and DoEvents lets the control repaint before the base printing runs.
      this.ToolbarsManager.Visible = false;
      Application.DoEvents();

      this.HidePanels();
      this.panelManageSetIndicatorsAndOverlays.Visible = false;
      // When statistics are not to be printed, the splitter is collapsed to 0 so the chart fills
      // the area, then restored straight after printing.
      if( !Properties.Settings.Default.PrintStatistic )
      {
        this.splitterStatistic.SplitPosition = 0;
        Application.DoEvents();
        base.Print(false);
        this.splitterStatistic.SplitPosition = statisticSplitPosition;
        Application.DoEvents();
      }
      else
      {
        base.Print(false);
      }

      this.ToolbarsManager.Visible = true;
      // The splitter position is set again on both branches. The indicators panel is re-shown, and
      // the add-line panel is reopened by invoking its button handler with null arguments.
      this.splitterStatistic.SplitPosition = statisticSplitPosition;
      this.panelManageSetIndicatorsAndOverlays.Visible = true;
      if( isPanelOpened )
      {
        this.buttonSetIndicatorsAndOverlays_Click(null, null);
      }
      Application.DoEvents();

    }
    //---------------------------------------------------------------------------------
    public override void PrintTo(System.Drawing.Graphics graphics, System.Drawing.Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
    {
      // Print settings for sheet 0 of the statistics spreadsheet use 95% of its on-screen zoom;
      // for example, a zoom of 1.0 prints at 0.95.
      FarPoint.Win.Spread.PrintInfo printInfo = new FarPoint.Win.Spread.PrintInfo();
      printInfo.ShowColumnHeaders = true;
      printInfo.ShowRowHeaders = false;
      printInfo.ShowBorder = false;
      printInfo.ZoomFactor = this.seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;
      this.seriesStatistics.fpSpreadStatistics.SetPrintInfo(printInfo, 0);
      try
      {
        // Without statistics, the whole rectangle goes to the chart. With statistics, the chart
        // gets the height minus the splitter position. For example, with place 600 high and
        // SplitPosition 150, the chart is 450 high and the table starts 450 below place.Y. The
        // table uses the control's own size, offset by its Left, and is not clipped to place.
        if( !Properties.Settings.Default.PrintStatistic )
        {
          this.topChart.Chart.Draw(graphics, place);
        }
        else
        {
          System.Drawing.Rectangle r1 = new System.Drawing.Rectangle(new System.Drawing.Point(place.X, place.Y),
                                   new System.Drawing.Size(place.Width, place.Height - splitterStatistic.SplitPosition) );
          System.Drawing.Rectangle r2 = new System.Drawing.Rectangle(new System.Drawing.Point(place.X + this.seriesStatistics.Left, place.Y + r1.Height),
             new System.Drawing.Size(this.seriesStatistics.Width, this.seriesStatistics.Height));
          this.topChart.Chart.Draw(graphics, r1);
          this.seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, r2, 0, 1);
        }
      }
      catch( System.Exception )
      {
      }
    }
    //---------------------------------------------------------------------------------
    public override void CopyToClipBoard()
    {
      // Only the top-left region is requested, which DoCopyToClipBoard treats as the chart.
      this.CopyToClipBoard(true, false, false, false);
    }
    //---------------------------------------------------------------------------------
    public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
    {
      // Only topLeft triggers a copy; the other three flags are ignored. When statistics are
      // printed, the wider panelChartPad is captured instead of topChart alone.
      IntPtr hwnd = IntPtr.Zero;
      if( topLeft )
      {
        if( !Properties.Settings.Default.PrintStatistic )
        {
          hwnd = this.topChart.Handle;
          CommonFunctions.CopyToClipboard(this.topChart.Handle, this.topChart.Width, this.topChart.Height, true);
        }
        else
        {
          hwnd = this.panelChartPad.Handle;
          CommonFunctions.CopyToClipboard(this.panelChartPad.Handle, this.panelChartPad.Width, this.panelChartPad.Height, true);
        }
      }
    }
    //*********************************************************************************
    #endregion Copy To Clipboard
    //=========================================================================
    #region Copy To Excel
    //*********************************************************************************
    // copy to Excel
    //
    // export to Excel
    //-----------------------------------------------------------
    public override void ExportDataToExcel(StreamWriter exportWriterCollector)
    {
      // With no writer supplied, the data goes to a new CSV under userRootDir\Temp, named with
      // action.initStateKey and the current tick count, and the file is then opened through
      // CallExcelWithExportData. With a writer supplied, the data is appended to it and the caller
      // keeps ownership.
      if (exportWriterCollector == null)
      {
        // create temp file for export
        string filePath = ConstantsHolder.userRootDir + @"\" + "Temp" + @"\" + "exportDataToExcel_" +
          action.initStateKey + "_" + "" + "_" + "" + "_" + "" + "_" + DateTime.Now.Ticks.ToString() + ".csv";

        // ASCIIEncoding turns every non-ASCII character into '?', so series names with such
        // characters come out altered in the CSV.
        System.Text.Encoding koderingT = new ASCIIEncoding();
        // Spaces are removed from the file name only, not the directory. For example, an
        // initStateKey of "a b" gives a name beginning "exportDataToExcel_ab_".
        if (filePath != null)
          filePath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileName(filePath).Replace(" ", ""));

        // The file is opened in append mode, and the using block closes it before Excel is asked
        // to open it.
        using (StreamWriter writer = new StreamWriter(filePath, true, koderingT))
        {
          AddDataToExcel(writer);
        }
        CallExcelWithExportData(filePath);
        return;
      }
      AddDataToExcel(exportWriterCollector);
    }
    void AddDataToExcel(StreamWriter exportWriter)
    {
      // add line "title"
      exportWriter.WriteLine();
      // A blank line comes first, then the first header line as a title; this assumes Header.Lines
      // has at least one entry.
      exportWriter.WriteLine(this.topChart.Header.Lines[0]);

      //----------------------------------
      foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> kvp in dictOfMainSeries)
      {
        if (kvp.Value != null)
        {
          Steema.TeeChart.Styles.Series series = kvp.Value;
          string name = this.GetBaseName(kvp.Key);
          this.ExportSeriesDataToExcel(exportWriter, series, name, false, 1);

          // The consensus counterpart is found by replacing every "Main" in the key. For example,
          // "Main_A" becomes "MainConsensus_A", and a match is exported as "<name> Estimate".
          string keyInConsensusDictionary = kvp.Key.Replace("Main", "MainConsensus");
          Steema.TeeChart.Styles.Series seriesValueConsV = null;
          if (dictOfMainConsensusSeries.TryGetValue(keyInConsensusDictionary, out seriesValueConsV))
          {
            // It's a Main series only in this case (!)
            this.ExportSeriesDataToExcel(exportWriter, seriesValueConsV, name + " Estimate", true, 1);
          }
        }
      }
      // -- export data from statistics table --
      if (this.seriesStatistics.fpSpreadStatistics.Sheets[0].RowCount > 2)
        this.ExportTableDataToExcel(exportWriter, "", this.seriesStatistics.fpSpreadStatistics, true, false);

    }
    #endregion Copy To Excel
    //=========================================================================

    #region Save and Load View
    //---------------------------------------------------------------------------------
    public override void RefreshByContext(bool putToHistory)
    {
      // When putToHistory is true, the action and context go into the history, and Display is
      // timed as a step of a performance record. st is assigned only under that flag, and the
      // second block checks the same flag before using it.
      commonManagement.StepPerformance st = null;
      if (putToHistory)
      {
        mainForm.executeManager.AddHistory(action, context);
        StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
        st = StatisticsManager.currentAction.AddStep("Refresh By Context");
      }
      Display(action);

      if (putToHistory)
      {
        st.FinishStep();
        StatisticsManager.currentAction.FinishAction();
      }
      return;
    }

    //*********************************************************************************
    #endregion Save and Load View
    //*********************************************************************************


    #region Edit Mode
    //---------------------------------------------------------------------------------
    public override void StartEdit()
    {
        // Shows the toolbar and the indicators panel and enables the chart context menu. EndEdit
        // hides and disables them again.
        this.ToolbarsManager.Visible = true;
        this.contextMenuStripChart.Enabled = true;
        this.panelManageSetIndicatorsAndOverlays.Visible = true;

        // The Click handler is added here and removed in EndEdit with a new delegate for the same
        // method, which delegate equality matches. Each StartEdit needs a matching EndEdit,
        // because two StartEdit calls attach the handler twice.
        this.topChart.Click += new EventHandler(this.topChart_Click);
    }
    //---------------------------------------------------------------------------------
    public override void EndEdit()
    {
        this.ToolbarsManager.Visible = false;
        this.contextMenuStripChart.Enabled = false;

        this.HidePanels();
        this.panelManageSetIndicatorsAndOverlays.Visible = false;
        this.topChart.Click -= new EventHandler(this.topChart_Click);

        // In reports whose statistics are not printed, the statistics area is collapsed, disabled
        // and hidden. StartEdit does not bring it back.
        if(whoI == BaseControls.BaseHolderControl.whoIam.partOfReport && !Properties.Settings.Default.PrintStatistic)
        {
            splitterStatistic.SplitPosition = 0;
            splitterStatistic.Enabled = false;
            splitterStatistic.Visible = false;
            seriesStatistics.Visible = false;
        }
    }

    #endregion Edit Mode
    //*********************************************************************************

    #region Display
    public override void Display(ActionDescription ad)
    {
      // For an action with this particular mainGUID, the header text is fixed and the three option
      // panels are collapsed to zero height and hidden. The same GUID check at the end skips
      // CorrectSizeOfStatistic.
      if (customHolder != null && customHolder.action != null && customHolder.action.mainGUID == "Name69292ab58b2943c68179ce384116fb74")
      {
        this.topChart.Header.Lines[0] = "Relative Price Performance";
        this.panelManageSetIndicatorsAndOverlays.Height = 0;
        this.panelTechical.Height = 0;
        this.panelAddLine.Height = 0;

        this.panelManageSetIndicatorsAndOverlays.Visible = false;
        this.panelTechical.Visible = false;
        this.panelAddLine.Visible = false;
        itIsPartOfNavigation = true;
      }

      // set flags
      if (whoI == BaseControls.BaseHolderControl.whoIam.customViewOnDesignTime ||
          whoI == BaseControls.BaseHolderControl.whoIam.partOfCustomView)
      {
        // In custom views the two save buttons are hidden and the buttons below move up one slot.
        // buttonMore takes the Hide button's old Top before that button moves into the save
        // button's slot, so the order of these assignments matters.
        buttonSaveFormAddPanel.Visible = false;
        buttonMore.Top = buttonHideOptionsFromAddPanel.Top;
        buttonHideOptionsFromAddPanel.Top = buttonSaveFormAddPanel.Top;

        buttonSaveFromTechPanel.Visible = false;
        buttonBack.Top = buttonHideFromTechPanel.Top;
        buttonHideFromTechPanel.Top = buttonSaveFromTechPanel.Top;
      }
      requestManager.mainForm = mainForm;
      // The chart is cleared and the history interval set before settings are loaded. itIsLoadTime
      // stays true for the whole loading phase.
      ClearAll(false);

      SetHistoryInterval(true);
      this.itIsLoadTime = true;

      // Settings come from externalInputPath when an export has set it. Otherwise an independent
      // holder loads its last interactive settings path (the TE path when TEnvironment is set), a
      // report with a stored description restores from it, and anything else loads with a null
      // path.
      if( this.externalInputPath == null )
      {
        // first get information about Chart
        if( this.whoI == BaseControls.BaseHolderControl.whoIam.independetHolder )
        {
          if( !Properties.Settings.Default.TEnvironment )
          {
            LoadCurrentChartsSetings(Properties.Settings.Default.LastInteractiveChartSettingsPath);
          }
          else
          {
            LoadCurrentChartsSetings(Properties.Settings.Default.LastInteractiveChartSettingsPathTE);
          }
        }
        else if( whoI == BaseControls.BaseHolderControl.whoIam.partOfReport && this.chartReportDescription != null )
        {
          RestoreCurrentViewStateFromDescription(this.chartReportDescription);
        }
        else
        {
          // from external action
          LoadCurrentChartsSetings(null);
        }
      }
      else
      {
        LoadCurrentChartsSetings(this.externalInputPath);
      }



      // The load flag is cleared before InitInteractiveChoises and DoDisplay run.
      this.itIsLoadTime = false;
      InitInteractiveChoises();

      DoDisplay();
      // after load we need to hide all panels
      bool isSeriesWithPoints = false;
      // The panels are hidden only when at least one series has an X value, so an empty chart
      // keeps its panels open.
      foreach( Steema.TeeChart.Styles.Series s in this.topChart.Series )
      {
        if( s.XValues.Count > 0 )
        {
          isSeriesWithPoints = true;
          break;
        }
      }
      if( isSeriesWithPoints )
      {
        this.HidePanels();
      }


      // openEconomic is a one-shot request. It opens the indicators panel, selects the economics
      // overlay category by calling the handlers directly, and then clears itself.
      if (this.openEconomic)
      {
        this.buttonSetIndicatorsAndOverlays_Click(null, null);
        this.economicsOvrRadioButton.Checked = true;
        this.categoryRadioButton_CheckedChanged(this.economicsOvrRadioButton, null);
        this.choiseCategoryButton_Click(this.economicsOvrRadioButton, null);
        this.openEconomic = false;
      }

      //-- statistics --
      if (this.customHolder != null && this.customHolder.action != null &&
        this.customHolder.action.mainGUID != "Name69292ab58b2943c68179ce384116fb74")
        CorrectSizeOfStatistic();
    }
    #endregion Display

    //---------------------------------------------------------------------------------
    public override void SetHistoryInterval(bool setBaseDate)
    {
      // print doesn't need this code
      if (this.whoI == BaseControls.BaseHolderControl.whoIam.independetHolder)
        return;
      // Frequency is derived from context.HistoryPeriod and written back into the context, and
      // baseDate is computed from that context before the axis increment is set. Independent
      // holders skip all of this.
      this.frequency = CommonFunctions.GetFrequencyByInterval(this.context.HistoryPeriod);
      this.context.HistoryFrequency = frequency;
      this.baseDate = CommonFunctions.GetHistoryBaseDate(this.historyToolStripMenuItem, this.context);
      CommonFunctions.SetTimeIncrement(this.topChart, this.frequency);
      // The end date is custom only when a second part exists and parses. For example, "year5" has
      // one part, so endDate is today and customEndDate is false.
      string[] parts = this.context.HistoryPeriod.Split(';');

      if (parts.Length > 1)
      {
        if (CommonFunctions.TryParseHistoryDate(parts[1], out DateTime savedTo))
        {
          this.endDate = savedTo;
          this.customEndDate = true;
        }
        else
        {
          this.endDate = DateTime.Today;
          this.customEndDate = false;
        }
      }
      else
      {
        this.endDate = DateTime.Today;
        this.customEndDate = false;
      }
    }

    //---------------------------------------------------------------------------------
  }
}
