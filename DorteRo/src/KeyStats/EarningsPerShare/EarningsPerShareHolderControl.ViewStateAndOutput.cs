/*
 * Lays out, colours, saves, restores, exports and prints an earnings-per-share view made of a top
 * chart, a table with a caption label, a right-hand chart and a statistics grid. The view state is
 * written to an OutRequest XML string and read back from the same element names; ExportChartToFile
 * replays that restore before drawing the top chart to a file. Presentation and splitter layouts
 * go through the base class, and are saved or loaded from storage only when the holder is the main
 * container. The topState field holds the percent or dollar mode of the top chart. Serialization,
 * the presentation flags, the Excel export and the button handlers all read or change that field.
 */
#region Using directives

using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Text;
using System.Xml;

using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Styles;

using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

using DorteRo.BaseControls;

using DorteRo.commonGUI;

#endregion

namespace DorteRo.KeyStats.EarningsPerShare
{
  public partial class EarningsPerShareHolderControl : BaseHolderControl
  {
    /// <summary>
    /// Mode of the top chart, held in topState. It is written as viewId TTMPERCENT or TTMDOLLAR,
    /// and maps to the comparison or estimates flag in the saved presentation layout.
    /// </summary>
    enum stateOfTopChart
    {
      topPercent,
      topDollar
    }

    /// <summary>
    /// Splitter backgrounds are LightSteelBlue in report mode or with the lightDefault palette, and
    /// WhiteSmoke otherwise. Every other colour comes from the report palette when the holder is
    /// part of a report, and from the common palette in all other cases.
    /// </summary>
    public override void SetThemesAndColorPalette()
    {
      if (whoI == whoIam.partOfReport
        || CommonFunctions.commonPalete.paletteName == "lightDefault")
      {
        splitContainer1.BackColor = Color.LightSteelBlue;
        splitContainer2.BackColor = Color.LightSteelBlue;
      }
      else
      {
        splitContainer1.BackColor = Color.WhiteSmoke;
        splitContainer2.BackColor = Color.WhiteSmoke;
      }

      Color backColor = CommonFunctions.commonPalete.backColor;
      Color headerColor = CommonFunctions.commonPalete.spreadLabelsColor;
      Color bodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;

      if (whoI == whoIam.partOfReport)
      {
        backColor = CommonFunctions.commonReportPalete.backColor;
        headerColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
        bodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
      }

      // Row 0 and column 0 take the header colour and every other cell takes the body colour; all
      // cells share one background. For example, a 3x4 sheet has 6 header cells (4 in row 0 plus 2
      // in column 0) and 6 body cells.
      int row = 0;
      for (row = 0; row < fpSpread1.Sheets[0].RowCount; ++row)
      {
        for (int col = 0; col < fpSpread1.Sheets[0].ColumnCount; ++col)
        {
          if (row == 0 || col == 0)
          {
            fpSpread1.Sheets[0].Cells[row, col].ForeColor = headerColor;
          }
          else
          {
            fpSpread1.Sheets[0].Cells[row, col].ForeColor = bodyForeColor;
          }
          fpSpread1.Sheets[0].Cells[row, col].BackColor = backColor;
        }
      }

      fpSpread1.Sheets[0].GrayAreaBackColor = backColor;

      // Grid lines use type None in the background colour, so the table shows no visible grid.
      fpSpread1.Sheets[0].VerticalGridLine = 
        new GridLine(GridLineType.None, backColor);
      fpSpread1.Sheets[0].HorizontalGridLine = 
        new GridLine(GridLineType.None, backColor);

      // Both shared and instance appearances are coloured, for normal and disabled states.
      // InstanceProps can be null, so it is checked before use.
      for (int i = 0; i < ToolbarsManager.Tools.Count; ++i)
      {
        ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor =
          backColor;
        ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled =
          backColor;
        if (ToolbarsManager.Tools[i].InstanceProps != null)
        {
          ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor =
            backColor;
          ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled =
            backColor;
        }
      }
      ToolbarsManager.Appearance.BackColor = backColor;
      topPanel.BackColor = backColor;
      leftPanel.BackColor = backColor;
      rightPanel.BackColor = backColor;
      leftLabel.ForeColor = headerColor;

      // Both charts get the same palette choice as the spread. That keeps report output and
      // on-screen output consistent.
      SetPaletteToChart(topChart,
        whoI == whoIam.partOfReport
        ? CommonFunctions.commonReportPalete
        : CommonFunctions.commonPalete, false);

      SetPaletteToChart(rightChart,
        whoI == whoIam.partOfReport
        ? CommonFunctions.commonReportPalete
        : CommonFunctions.commonPalete, false);

      // The right chart legend text is black on light or report backgrounds, and ARGB (192,192,0)
      // on the other palettes.
      if (whoI == whoIam.partOfReport ||
        CommonFunctions.commonPalete.paletteName == "lightDefault")
      {
        rightChart.Legend.Font.Brush.Color = Color.Black;
      }
      else
      {
        rightChart.Legend.Font.Brush.Color = Color.FromArgb(192, 192, 0);
      }

      // The statistics sub-control receives whoI so it can pick the report or common palette on
      // its own.
      seriesStatistics.SetThemesAndColorPalette(whoI);
    }

    /// <summary>
    /// Width of the first toolbar plus a 10-unit margin; a 300-wide toolbar gives 310.
    /// </summary>
    public override int GetMinimumDimention()
    {
      return ToolbarsManager.Toolbars[0].Width + 10;
    }

    /// <summary>
    /// Builds the XML that RestoreCurrentViewStateFromDescription reads back, so element names must
    /// match there. Booleans are written by ToString as True or False, and the restore compares
    /// them lower-cased with "false", so a round trip keeps them. The paletteName and outFile
    /// elements are read elsewhere but never written here.
    /// </summary>
    public override string CreateDescriptionOfCurrentViewState()
    {
      StringBuilder desc = new StringBuilder();
      desc.Append("<OutRequest>");
      desc.AppendFormat("<history>{0}</history>", context.HistoryPeriod);
      // Every scale other than isLogarithmicE is written as LINEAR.
      string sc = "LINEAR";
      if (GetScale() == TypeOfScale.isLogarithmicE)
      {
        sc = "LOG";
      }
      desc.AppendFormat("<scale>{0}</scale>", sc);

      string id = "TTMPERCENT";
      if (topState == stateOfTopChart.topDollar)
      {
        id = "TTMDOLLAR";
      }
      desc.AppendFormat("<viewId>{0}</viewId>", id);
      desc.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());
      desc.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());
      desc.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());
      desc.AppendFormat("<ShowEstimates>{0}</ShowEstimates>", ShowEstimates);
      desc.Append("</OutRequest>");

      return desc.ToString();
    }

    /// <summary>
    /// A null node leaves the view unchanged. Every XPath starts with OutRequest/ relative to the
    /// given node, so the caller must pass the parent of the OutRequest element, such as the
    /// XmlDocument itself. Elements that are missing or blank keep current settings, except
    /// history, scale and viewId, which fall back to defaults.
    /// </summary>
    public override void RestoreCurrentViewStateFromDescription(XmlNode description)
    {
      if (description == null)
      {
        return;
      }

      string viewId = string.Empty;

      string scaleValue = string.Empty;
      string historyPeriod = string.Empty;

      XmlNode widget = null;

      // Now is read once, so every year offset below is measured from the same instant.
      DateTime currentDateTime = DateTime.Now;

      DateTime tmpBaseDate = ConstantsHolder.standardMinimumDate;

      // The period text is matched upper-cased and stored lower-cased in context.HistoryPeriod.
      // For example, "Year5" sets baseDate five years before now and HistoryPeriod to "year5".
      widget = description.SelectSingleNode("OutRequest/history");
      if (widget != null && widget.InnerText.Trim() != string.Empty)
      {
        historyPeriod = widget.InnerText.Trim();
        frequency = CommonFunctions.GetFrequencyByInterval(historyPeriod.ToUpper());
        switch (historyPeriod.ToUpper())
        {
          case "YEAR1":
            tmpBaseDate = currentDateTime.AddYears(-1);
            context.HistoryPeriod = historyPeriod.ToLower();
            frequency = CommonFunctions.GetFrequencyByInterval(historyPeriod.ToUpper());
            break;
          case "YEAR2":
            tmpBaseDate = currentDateTime.AddYears(-2);
            context.HistoryPeriod = historyPeriod.ToLower();
            frequency = CommonFunctions.GetFrequencyByInterval(historyPeriod.ToUpper());
            break;
          case "YEAR3":
            tmpBaseDate = currentDateTime.AddYears(-3);
            context.HistoryPeriod = historyPeriod.ToLower();
            frequency = CommonFunctions.GetFrequencyByInterval(historyPeriod.ToUpper());
            break;
          case "YEAR5":
            tmpBaseDate = currentDateTime.AddYears(-5);
            context.HistoryPeriod = historyPeriod.ToLower();
            frequency = CommonFunctions.GetFrequencyByInterval(historyPeriod.ToUpper());
            break;
          case "YEAR10":
            tmpBaseDate = currentDateTime.AddYears(-10);
            context.HistoryPeriod = historyPeriod.ToLower();
            frequency = CommonFunctions.GetFrequencyByInterval(historyPeriod.ToUpper());
            break;
          case "YEAR15":
            tmpBaseDate = currentDateTime.AddYears(-15);
            context.HistoryPeriod = historyPeriod.ToLower();
            frequency = CommonFunctions.GetFrequencyByInterval(historyPeriod.ToUpper());
            break;
          case "YEAR20":
            tmpBaseDate = currentDateTime.AddYears(-20);
            context.HistoryPeriod = historyPeriod.ToLower();
            frequency = CommonFunctions.GetFrequencyByInterval(historyPeriod.ToUpper());
            break;
          case "YEAR25":
            tmpBaseDate = currentDateTime.AddYears(-25);
            context.HistoryPeriod = historyPeriod.ToLower();
            frequency = CommonFunctions.GetFrequencyByInterval(historyPeriod.ToUpper());
            break;
          case "YEAR30":
            tmpBaseDate = currentDateTime.AddYears(-30);
            context.HistoryPeriod = historyPeriod.ToLower();
            frequency = CommonFunctions.GetFrequencyByInterval(historyPeriod.ToUpper());
            break;
          // MAX uses the custom minimum date and keeps the frequency computed before the switch.
          case "MAX":
            context.HistoryPeriod = historyPeriod.ToLower();
            tmpBaseDate = ConstantsHolder.standardCustomMinimumDate;
            break;
          // Any other text is read as "from;to". A parsable first part becomes the base date. A
          // second part that parses sets a custom end date; one that does not resets the end to
          // today. With a single part, endDate and customEndDate are left as they were.
          default:
            string[] tDates = historyPeriod.Split(new char[] { ';' });
            if (CommonFunctions.TryParseHistoryDate(tDates[0], out DateTime savedFrom))
            {
              context.HistoryPeriod = historyPeriod.ToLower();
              frequency = CommonFunctions.GetFrequencyByInterval(historyPeriod);
              tmpBaseDate = savedFrom;
              if (tDates.Length > 1)
              {
                if (CommonFunctions.TryParseHistoryDate(tDates[1], out DateTime savedTo))
                {
                  endDate = savedTo;
                  customEndDate = true;
                }
                else
                {
                  endDate = DateTime.Today;
                  customEndDate = false;
                }
              }
              break;
            }

            // Text that neither matches a known period nor starts with a parsable date falls back
            // to ten years, the same as a missing element.
            context.HistoryPeriod = "year10";
            tmpBaseDate = currentDateTime.AddYears(-10);
            frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
            break;
        }
      }
      else
      {
        // A missing or blank history element means a ten-year period.
        tmpBaseDate = currentDateTime.AddYears(-10);
        context.HistoryPeriod = "year10";
        frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
      }

      // baseDate is assigned once, after every branch has chosen tmpBaseDate.
      baseDate = tmpBaseDate;

      // chart scale style 
      widget = description.SelectSingleNode("OutRequest/scale");
      // SetScale runs only when the current scale differs from the requested one, so restoring the
      // same scale does nothing. Unknown text and a missing element both mean linear.
      if (widget != null && widget.InnerText.Trim() != string.Empty)
      {
        scaleValue = widget.InnerText.Trim();
        switch (scaleValue.ToUpper())
        {
          case "LOG":
            if (GetScale() == TypeOfScale.isLinear)
            {
              SetScale(topChart,
                TypeOfScale.isLogarithmicE, true, false, false, false, 1);
            }
            break;
          case "LINEAR":
            if (GetScale() != TypeOfScale.isLinear)
            {
              SetScale(topChart,
                TypeOfScale.isLinear, true, false, false, false, 1);
            }
            break;
          default:
            {
              if (GetScale() != TypeOfScale.isLinear)
              {
                SetScale(topChart,
                  TypeOfScale.isLinear, true, false, false, false, 1);
              }
              break;
            }
        }
      }
      else
      {
        if (GetScale() != TypeOfScale.isLinear)
        {
          SetScale(topChart,
            TypeOfScale.isLinear, true, false, false, false, 1);
        }
      }

      // view id requested 
      widget = description.SelectSingleNode("OutRequest/viewId");
      // A missing viewId, or one not recognised, selects the dollar view.
      if (widget != null && widget.InnerText.Trim() != string.Empty)
      {
        viewId = widget.InnerText.Trim();
      }
      else
      {
        viewId = "TTMDOLLAR";
      }
      switch (viewId.ToUpper())
      {
        case "TTMPERCENT":
          topState = stateOfTopChart.topPercent;
          break;
        case "TTMDOLLAR":
          topState = stateOfTopChart.topDollar;
          break;
        default:
          topState = stateOfTopChart.topDollar;
          break;
      }

      // property "paletteName" external 
      widget = description.SelectSingleNode("OutRequest/paletteName");
      // When an external palette name is given, a new Palette is built from it. ExportChartToFile
      // clears the reference after exporting.
      if (widget != null && widget.InnerText.Trim() != string.Empty)
      {
        string pn = widget.InnerText.Trim();
        paletteForExternalRequest = new Palette();
        paletteForExternalRequest.InitPalette(pn, true);
      }

      // property "headerVisible" 
      widget = description.SelectSingleNode("OutRequest/headerVisible");
      // Only "false" changes anything here; any other value leaves the header as it is rather than
      // showing it.
      if (widget != null && widget.InnerText.Trim() != string.Empty)
      {
        if (widget.InnerText.Trim().ToLower() == "false")
        {
          topChart.Header.Visible = false;
        }
      }

      // property "legendVisible" 
      widget = description.SelectSingleNode("OutRequest/legendVisible");
      // A hidden legend also hides the right chart header and the table caption label, together.
      if (widget != null && widget.InnerText.Trim() != string.Empty)
      {
        if (widget.InnerText.Trim().ToLower() == "false")
        {
          topChart.Legend.Visible = false;
          rightChart.Header.Visible = false;
          leftLabel.Visible = false;
        }
      }

      // property "bottomLabelsAngle" 
      widget = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
      // TryParse leaves 0 on failure, so non-numeric text sets the bottom label angle to 0.
      if (widget != null && widget.InnerText.Trim() != string.Empty)
      {
        int angleValue = 0;
        Int32.TryParse(widget.InnerText.Trim(), out angleValue);
        topChart.Axes.Bottom.Labels.Angle = angleValue;
      }

      // property "ShowEstimates" 
      widget = description.SelectSingleNode("OutRequest/ShowEstimates");
      // Unlike the visibility flags, this one is set both ways: "false" in any case clears it, and
      // any other non-blank text sets it.
      if (widget != null && widget.InnerText.Trim() != string.Empty)
      {
        if (widget.InnerText.Trim().ToLower() == "false")
        {
          ShowEstimates = false;
        }
        else
        {
          ShowEstimates = true;
        }
      }
    }

    /// <summary>
    /// The view state is restored from the document node, the parent of DocumentElement, so the
    /// OutRequest paths resolve. That restore happens even when no outFile is given. With a file
    /// name, the view is displayed and then the top chart is exported, and the external palette is
    /// dropped afterwards.
    /// </summary>
    public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
    {
      if (description == null)
      {
        return;
      }

      RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

      XmlNode widget = null;
      widget = description.SelectSingleNode("OutRequest/outFile");
      if (widget != null && widget.InnerText.Trim() != string.Empty)
      {
        string outFile = widget.InnerText.Trim();
        Display(ad);
        DoExportChartToFile(ad, outFile, topChart, description);
        paletteForExternalRequest = null;
      }
    }

    /// <summary>
    /// Fixed display flags are saved together with the chart mode: dollar mode sets the estimates
    /// flag and percent mode sets the comparison flag. RestorePresentation maps these back. Stored
    /// layout is written only when this holder is the main container.
    /// </summary>
    public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
    {
      bool currentShowTitle = false;
      bool currentOutlined = true;
      bool currentConnect = false;
      bool currentShow3D = true;
      bool currentExtraDays = false;
      bool currentShowMarks = false;
      bool currentShowAxes = false;
      bool currentShowEstimates =
        topState == stateOfTopChart.topDollar;
      bool currentShowComparison =
        topState == stateOfTopChart.topPercent;
      string currentTicker = context != null ? context.ticker : null;

      string currentDrawingsDescription = zrsDrawings.GetDescription();

      UpdateCurrentPresentationLayout(
        parentGUID,
        currentShowTitle,
        currentOutlined,
        currentConnect,
        currentShow3D,
        currentExtraDays,
        currentShowMarks,
        currentShowAxes,
        currentShowEstimates,
        currentShowComparison,
        currentTicker,
        0,
        0,
        1,
        false,
        ShowEstimates,
        false,
        false,
        false,
        currentDrawingsDescription,
        false);

      if (holderIsMainContainer)
      {
        SaveCurrentPresentationLayout();
      }
    }

    /// <summary>
    /// Stored layout is loaded first when this holder is the main container, mirroring
    /// UpdatePresentation, which saves after updating.
    /// </summary>
    public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, System.Data.DataTable commonCollector, bool onlyDrawings)
    {

      if (holderIsMainContainer)
      {
        LoadSavedPresentationLayout();
      }

      // These locals are only defaults; RestoreCurrentPresentationLayout overwrites them through
      // ref. The ShowEstimates field and the chart min and max are also passed by ref, so stored
      // values replace them directly.
      bool currentShowTitle = false;
      bool currentOutlined = true;
      bool currentConnect = false;
      bool currentShow3D = true;
      bool currentExtraDays = false;
      bool currentShowMarks = false;
      bool currentShowAxes = false;
      bool currentShowEstimates = false;
      bool currentShowComparison = false;
     
      bool currentShowStockVolume = false;
      bool currentShowStockRealTime = false;
      bool currentUseCandle = false;
      bool currentShowSeasonality = false;

      // The chart range starts from the action's values and is replaced when a stored layout
      // supplies its own.
      panel1_mainChartMin = action.mainChartMin;
      panel1_mainChartMax = action.mainChartMax;

      string currentTicker = context != null ? context.ticker : null;

      string currentDrawingsDescription = string.Empty;

      RestoreCurrentPresentationLayout(
        parentGUID,
        ref currentShowTitle,
        ref currentOutlined,
        ref currentConnect,
        ref currentShow3D,
        ref currentExtraDays,
        ref currentShowMarks,
        ref currentShowAxes,
        ref currentShowEstimates,
        ref currentShowComparison,
        currentTicker,
        ref panel1_mainChartMin,
        ref panel1_mainChartMax,
        1,
        false,

        ref currentUseCandle,
        ref ShowEstimates,
        ref currentShowSeasonality,
        ref currentShowStockVolume,
        ref currentShowStockRealTime,
        ref currentDrawingsDescription
        );

      // When only drawings are restored, the chart mode is left alone. If both flags are set,
      // estimates wins and dollar mode is chosen. If neither is set, topState and the button
      // states stay unchanged. The button for the active mode is disabled so that only the other
      // mode can be chosen.
      if (!onlyDrawings)
      {
        if (currentShowEstimates)
        {
          topState = stateOfTopChart.topDollar;
          prcButton.Enabled = true;
          dollarButton.Enabled = false;
        }
        else if (currentShowComparison)
        {
          topState = stateOfTopChart.topPercent;
          prcButton.Enabled = false;
          dollarButton.Enabled = true;
        }
      }

      // restore from string description 
      zrsDrawings.RestoreFromDescription(currentDrawingsDescription);
    }

    /// <summary>
    /// Only the two split containers take part in splitter layout; the other two slots are null.
    /// </summary>
    public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
    {
      UpdateCurrentSplitersLayout(parentGUID, 
        splitContainer1, 
        splitContainer2, 
        null, 
        null);

      if (holderIsMainContainer)
      {
        SaveCurrentSplitersLayout();
      }
    }

    /// <summary>
    /// Stored splitter positions are loaded before they are applied, and only for the main
    /// container.
    /// </summary>
    public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
    {
      if (holderIsMainContainer)
      {
        LoadSavedSplitersLayout();
      }

      RestoreCurrentSplitersLayout(parentGUID, 
        splitContainer1, 
        splitContainer2, 
        null, 
        null);
    }

    /// <summary>
    /// CollectDataToExcel switches the chart through both modes by calling the button handlers, so
    /// the current mode is recorded first and replayed at the end. With no writer, a CSV file is
    /// written under the user root Temp folder and opened in Excel. With a writer, the data is
    /// appended to it and Excel is not launched.
    /// </summary>
    public override void ExportDataToExcel(StreamWriter exportWriterCollector)
    {
      // remember current state : percent or dollar ticker chart 
      stateOfTopChart savedTopState = topState;

      if (exportWriterCollector == null)
      {
        string fileName = string.Format(
          "{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
          ConstantsHolder.userRootDir,
          action.initStateKey,
          context.ticker,
          context.compareCode,
          context.compareTicker,
          DateTime.Now.Ticks.ToString());

        // ASCIIEncoding replaces every character outside ASCII with '?' in the CSV.
        Encoding en = new ASCIIEncoding();

        // Spaces are stripped from the file name, not from the user root directory, so the
        // ticker or compare fields cannot leave gaps in the file name. The tick count keeps
        // repeated exports from overwriting each other.
        fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
        // The writer opens in append mode. Disposing it before Excel is called ensures the content
        // is flushed to disk first.
        using (StreamWriter swMe = new StreamWriter(fileName, true, en))
        {
          CollectDataToExcel(swMe);
        }

        CallExcelWithExportData(fileName);
      }
      else
      {
        CollectDataToExcel(exportWriterCollector);
      }

      // Calling the handler for the saved mode returns the chart and buttons to the state the user
      // had.
      if (savedTopState == stateOfTopChart.topDollar)
      {
        dollarButton_Click(null, null);
      }
      else if (savedTopState == stateOfTopChart.topPercent)
      {
        prcButton_Click(null, null);
      }
    }

    /// <summary>
    /// The output order is: the dollar-mode block, the percent-mode block, the two bar series, the
    /// main table titled by the caption label, and then the statistics table. Each block reads the
    /// header and line series as they stand right after its button click.
    /// </summary>
    private void CollectDataToExcel(StreamWriter exportWriter)
    {
      dollarButton_Click(null, null);
      AddDataToExcel(exportWriter);
      prcButton_Click(null, null);
      AddDataToExcel(exportWriter);

      ExportSeriesDataToExcel(exportWriter, bar1, null, false, 1);
      ExportSeriesDataToExcel(exportWriter, bar2, null, false, 1);

      ExportTableDataToExcel(exportWriter, leftLabel.Text, fpSpread1, false, false);

      ExportTableDataToExcel(exportWriter, "", seriesStatistics.fpSpreadStatistics, true, false);
    }

    /// <summary>
    /// Each block is a blank line, the first two header lines, and then four line series. The
    /// header must have at least two lines. The second and fourth series are titled after the first
    /// and third; if line1 is titled X, line2 is written as "X Estimate".
    /// </summary>
    private void AddDataToExcel(StreamWriter exportWriter)
    {
      exportWriter.WriteLine();
      exportWriter.WriteLine(topChart.Header.Lines[0]);
      exportWriter.WriteLine(topChart.Header.Lines[1]);

      ExportSeriesDataToExcel(exportWriter, line1, null, false, 1);
      ExportSeriesDataToExcel(exportWriter, line2, line1.Title + " Estimate", 
        true, 1);
      ExportSeriesDataToExcel(exportWriter, line3, null, false, 1);
      ExportSeriesDataToExcel(exportWriter, line4, line3.Title + " Estimate",  
        true, 1);
    }

    /// <summary>
    /// All panels are first made visible. topRight is ignored because no top-right panel exists. If
    /// the other three flags are all false, everything stays visible. For example, with topLeft
    /// false, bottomLeft true and bottomRight false, the top panel and the bottom-right panel
    /// collapse, leaving only the table.
    /// </summary>
    public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
    {
      splitContainer1.Panel1Collapsed = false;
      splitContainer1.Panel2Collapsed = false;
      splitContainer2.Panel1Collapsed = false;
      splitContainer2.Panel2Collapsed = false;

      // If we have at least on view to be visible - make chart in the same time visible 
      if (topLeft || bottomLeft || bottomRight)
      {
        if (!topLeft)
        {
          splitContainer1.Panel1Collapsed = true;
        }
        if (!bottomLeft && !bottomRight)
        {
          splitContainer1.Panel2Collapsed = true;
          return;
        }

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

    /// <summary>
    /// Reverses InitView by reading collapse states. When the whole bottom half is collapsed, both
    /// bottom flags are false whatever the inner container says.
    /// </summary>
    public override void GetView(
      ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
    {
      topRight = false;
      topLeft = !splitContainer1.Panel1Collapsed;

      if (splitContainer1.Panel2Collapsed)
      {
        bottomLeft = false;
        bottomRight = false;
        return;
      }
      
      bottomLeft = !splitContainer2.Panel1Collapsed;
      bottomRight = !splitContainer2.Panel2Collapsed;
    }

    // IActions members 
    // InitState ///////////////////////////////////////////////////////////////////
    public override void InitState(ActionDescription ad)
    {
      // we have to clear chart when we first time come here during 
      // the session - for some unknown reason 
      line1.Clear();
      // Each chart series is emptied before new data is requested.
      line2.Clear();
      line3.Clear();
      line4.Clear();
      bar1.Clear();
      bar2.Clear();

      // The key defaults to "EarningsPerShare" when no action is given. A LOG scale in the action
      // switches the chart to logarithmic, and the menu then offers Linear Scale as the toggle.
      string initStateKey = "EarningsPerShare";
      if (ad != null)
      {
        initStateKey = ad.initStateKey;

        if (ad.mainChartScale == "LOG")
        {
          SetScale(topChart,
            TypeOfScale.isLogarithmicE, true, true, false, false, 1);
          scaleToolStripMenuItem.Text = "Linear Scale";
        }
      }

      // The column count comes from settings before the spread is cleared and the requests are
      // built.
      int numberOfColumn = Properties.Settings.Default.CountColumnByHist;
      fpSpread1.Sheets[0].ColumnCount = numberOfColumn;
      ClearSpread_ActualAndEstimated();
      
      InitRequests(initStateKey);
    }

    /// <summary>
    /// A fresh request manager replaces any previous one on each call. It aggregates by index and
    /// collects two named XML requests. A third request is formatted locally from initStateKey and
    /// added only when it is non-empty.
    /// </summary>
    private void InitRequests(string initStateKey)
    {
      requestManager = null;
      requestManager = new KeyStatsCommonRequest();
      requestManager.mainForm = mainForm;

      // index for item aggregation := COMPANY  
      requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atIndex;

      requestManager.AddRequest("DorteRo.KeyStats.EarningsPerShare.EstimateEPS.xml");

      requestManager.CollectRawTSRequest(
        "DorteRo.KeyStats.EarningsPerShare.GaapAndProFormaRequestDescription.xml");

      // format, than parse some content of XML request 
      string xmlTmpl = null;
      xmlTmpl = FormatLocalRawTSRequest(initStateKey);
      if (xmlTmpl != null && xmlTmpl.Length != 0)
      {
        requestManager.CollectRawTSRequestFromXML(xmlTmpl);
      }
    }

    /// <summary>
    /// The holder is set before Init. The four visibility flags and captions follow the quadrant
    /// order top-left, top-right, bottom-left, bottom-right, with the top-right quadrant always
    /// off.
    /// </summary>
    public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
    {
      clipboardSelection.holder = this;
      clipboardSelection.Init();

      bool topLeft = topChart.Visible;
      bool topRight = false;
      bool bottomLeft = leftPanel.Visible;
      bool bottomRight = rightPanel.Visible;

      clipboardSelection.InitView(
        topLeft,
        topRight,
        bottomLeft,
        bottomRight,
        "Chart",
        "",
        "Table",
        "Table");
    }

    /// <summary>
    /// Unlike GetView, this reads the Visible property of the controls rather than the splitter
    /// collapse states.
    /// </summary>
    public override void GetCurrentViewLayout(
      ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
    {
      topLeft = topChart.Visible;
      topRight = false;
      bottomLeft = leftPanel.Visible;
      bottomRight = rightPanel.Visible;
    }

    /// <summary>
    /// PrintTo sizes the chart as Panel1 height minus SplitPosition, so setting the position to 0
    /// gives the chart the full height when statistics are not printed. DoEvents lets the layout
    /// update before printing, and again after the position is restored.
    /// </summary>
    public override void Print(bool in_addCompanyInfo)
    {
      int savedSpiltterPosition = splitterStatistic.SplitPosition;

      if (!Properties.Settings.Default.PrintStatistic)
      {
        splitterStatistic.SplitPosition = 0;
        Application.DoEvents();

        base.Print(in_addCompanyInfo);

        splitterStatistic.SplitPosition = savedSpiltterPosition;
        Application.DoEvents();
      }
      else
      {
        base.Print(in_addCompanyInfo);
      }
    }

    public override void PrintTo(System.Drawing.Graphics graphics,
      Rectangle place,
      bool topLeft,
      bool topRight,
      bool bottomLeft, bool bottomRight)
    {
      // Tables print at 95% of their screen zoom. The branch is chosen by which quadrants are
      // requested: chart only, table only, right chart only, or the full layout. Each control
      // rectangle is offset from the page origin by the control's position. Any exception during
      // drawing is caught and dropped, so the caller sees no error.
      try
      {
        StringFormat tmpSF = new StringFormat();
        tmpSF.Alignment = StringAlignment.Center;
        tmpSF.FormatFlags = StringFormatFlags.LineLimit;

        PrintInfo pi = new PrintInfo();
        // we print table without headers (and gridlines) 
        pi.ShowColumnHeaders = false;
        pi.ShowRowHeaders = false;
        pi.ShowBorder = false;
        pi.ZoomFactor = fpSpread1.ZoomFactor * 0.95f;
        fpSpread1.SetPrintInfo(pi, 0);

        PrintInfo spreadStatPI = new PrintInfo();
        // we print table with headers (and gridlines) 
        spreadStatPI.ShowColumnHeaders = true;
        spreadStatPI.ShowRowHeaders = false;
        spreadStatPI.ShowBorder = false;
        spreadStatPI.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;
        seriesStatistics.fpSpreadStatistics.SetPrintInfo(spreadStatPI, 0);

        if (topLeft && !bottomLeft && !bottomRight)
        {
          if (!Properties.Settings.Default.PrintStatistic)
          {
            topChart.Chart.Draw(graphics, place);
          }
          else
          {
            // With Panel1 400 high and SplitPosition 120, the chart gets 280 and the statistics
            // grid is drawn starting 280 below place.Y.
            Rectangle placeTC = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top),
                            new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));

            Rectangle printerStatistic = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + placeTC.Height),
                            new Size(seriesStatistics.Width, seriesStatistics.Height));

            topChart.Chart.Draw(graphics, placeTC);
            seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, printerStatistic, 0, 1);
          }
        }
        else if (topLeft == false && bottomLeft != false && bottomRight == false)
        {
          // draw right label before the control because we 
          // can use  the same rectangle to both objects 
          graphics.DrawString(leftLabel.Text.Replace("&&", "&"),
            leftLabel.Font,
            Brushes.Black,
            new RectangleF(
            new PointF(place.X + leftLabel.Left, place.Y + leftLabel.Top),
            new SizeF(leftLabel.Width, leftLabel.Height)),
            tmpSF);

          Rectangle newplace = new Rectangle(
            new Point(place.X + fpSpread1.Left, place.Y + fpSpread1.Top),
            new Size(fpSpread1.Width, fpSpread1.Height));

          // The table shifts right by 5 plus 2.5% of its width, rounded up: a width of 610 gives 5
          // + 15.25 = 20.25, so 21.
          double left = (5.0 + newplace.Width * 0.05 / 2.0);
          newplace.X = newplace.X + (int)Math.Ceiling(left);

          CommonFunctions.PrintTableTo(fpSpread1, graphics, newplace);
        }
        else if (topLeft == false && bottomLeft == false && bottomRight != false)
        {
          rightChart.Chart.Draw(graphics, place);
        }
        else
        {
          // The top area is drawn as in the chart-only case. The caption, the table and the right
          // chart are then offset by the bottom panel's position, and the right chart also by the
          // right inner panel's left edge.
          if (!Properties.Settings.Default.PrintStatistic)
          {
            Rectangle placeTC = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top),
                              new Size(splitContainer1.Panel1.Width,
                                splitContainer1.Panel1.Height));
            topChart.Chart.Draw(graphics, placeTC);
          }
          else
          {
            Rectangle placeTC = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top),
                            new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));

            Rectangle printerStatistic = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + placeTC.Height),
                            new Size(seriesStatistics.Width, seriesStatistics.Height));

            topChart.Chart.Draw(graphics, placeTC);
            seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, printerStatistic, 0, 1);
          }

          graphics.DrawString(leftLabel.Text.Replace("&&", "&"),
            leftLabel.Font,
            Brushes.Black,
            new RectangleF(
            new PointF(place.X + splitContainer1.Panel2.Left + leftLabel.Left, place.Y + splitContainer1.Panel2.Top + leftLabel.Top),
            new SizeF(leftLabel.Width, leftLabel.Height)),
            tmpSF);

          Rectangle placeTT = new Rectangle(
            new Point(
              place.X + splitContainer1.Panel2.Left + fpSpread1.Left,
              place.Y + splitContainer1.Panel2.Top + fpSpread1.Top),
            new Size(fpSpread1.Width, fpSpread1.Height));
          CommonFunctions.PrintTableTo(fpSpread1, graphics, placeTT);

          Rectangle placeBC = new Rectangle(
            new Point(
            place.X + splitContainer1.Panel2.Left + splitContainer2.Panel2.Left,
            place.Y + splitContainer1.Panel2.Top),
            new Size(rightChart.Width, rightChart.Height));
          rightChart.Chart.Draw(graphics, placeBC);
        }
      }
      catch (Exception) 
      { 
      }
    }

    /// <summary>
    /// The clipboard dialog opens modally with the current quadrant selection and is disposed once
    /// it closes.
    /// </summary>
    public override void CopyToClipBoard()
    {
      ClipBoard cb = new ClipBoard(action);

      InitClipboardSelection(cb.clipboardSelection);
      cb.ShowDialog();
      cb.Dispose();
    }
  }
}
