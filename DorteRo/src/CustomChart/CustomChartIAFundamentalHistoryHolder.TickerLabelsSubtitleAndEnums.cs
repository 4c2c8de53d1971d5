/*
 * Draws a value label beside the last point of each active line on the top chart, and lets the
 * user edit the chart's subtitle. After each repaint, the draw handler pairs each main line with
 * its consensus counterpart. It keys the chosen lines and their contexts by the pixel row of their
 * final point, sorts them, and draws the labels from top to bottom, pushing each one down so none
 * overlap. The subtitle handler edits the chart's sub-header through a dialog, then saves settings
 * and marks the chart as changed.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml.XPath;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.CustomChart;
using ZBaseWrapper;

#nullable disable
namespace DorteRo.CustomChart
{
  public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
  {
    private void topChart_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
    {
      Color color = Color.Empty;
      int leftPoint = -1;
      int previousTopPoint = -1;
      int xPosition = -1;
      int topPoint = -1;
      Steema.TeeChart.Styles.Line series;
      // Both maps share the same keys, the pixel row of a line's last point, so a line and its
      // context are looked up together after sorting.
      Dictionary<double, Steema.TeeChart.Styles.Line> linesByPosition = new Dictionary<double, Steema.TeeChart.Styles.Line>();
      Dictionary<double, ContextBase> contextsByPosition = new Dictionary<double, ContextBase>();
      foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> dictOfMainSerie in this.dictOfMainSeries)
      {
        // Lines whose title contains the fixed price-relative-to-price text are skipped and get no
        // label.
        if (dictOfMainSerie.Value is Steema.TeeChart.Styles.Line line1 && line1.Title.IndexOf("SPAL Price  relative to SPAL Price") == -1)
        {
          string key = dictOfMainSerie.Key.Replace("Main", "MainConsensus");
          Steema.TeeChart.Styles.Series consensusSeries;
          // When a consensus series exists, it takes the main line's title. It replaces the main
          // line only if it is active and has points, so the label text is the same either way.
          if (this.dictOfMainConsensusSeries.TryGetValue(key, out consensusSeries))
          {
            consensusSeries.Title = line1.Title;
            if (consensusSeries.Active && consensusSeries.Count > 0)
              line1 = (Steema.TeeChart.Styles.Line) consensusSeries;
          }
          if (line1.Active && line1.Count > 0)
          {
            // CalcYPos gives the screen pixel row of the last point, so smaller values sit higher
            // on the chart.
            double index = line1.CalcYPos(line1.YValues.Count - 1);
            ActionDescription actionDescription = this.dictOfMainActionDescription[dictOfMainSerie.Key];
            // The context is stored under the main key with "Main" swapped for the action's
            // initial state key; both dictionary indexers throw if their key is absent.
            string usedKey = dictOfMainSerie.Key.Replace("Main", actionDescription.initStateKey);
            ContextBase contextBase = this.dictOfMainContextBase[usedKey];
            if (!linesByPosition.ContainsKey(index))
            {
              contextsByPosition.Add(index, contextBase);
              linesByPosition.Add(index, line1);
            }
            else
            {
              // A tie on pixel row is broken by adding count/100. For example, a line at row 120
              // with 3 entries already stored gets key 120.03, which sorts just after 120.
              contextsByPosition.Add(index + (double) linesByPosition.Count / 100.0, contextBase);
              linesByPosition.Add(index + (double) linesByPosition.Count / 100.0, line1);
            }
          }
        }
      }
      List<double> positionList = new List<double>();
      foreach (KeyValuePair<double, Steema.TeeChart.Styles.Line> keyValuePair in linesByPosition)
        positionList.Add(keyValuePair.Key);
      // The ascending sort orders labels from the top of the chart downward, which the spacing
      // step below relies on.
      positionList.Sort();
      double[] positions = positionList.ToArray();
      string label = null;
      for (int index = 0; index < positions.Length; ++index)
      {
        ContextBase contextBase = contextsByPosition[positions[index]];
        series = linesByPosition[positions[index]];
        color = series.Brush.Color;
        // The label text comes from a different context field for each kind of instrument.
        switch (contextBase.internalState)
        {
          case ContextBase.InternalState.stockTicker:
            label = contextBase.ticker;
            break;
          case ContextBase.InternalState.tickerETF:
            label = contextBase.ticker;
            break;
          case ContextBase.InternalState.industry:
            label = contextBase.mainIndustryAnalysisCode;
            break;
          case ContextBase.InternalState.tickerMF:
            label = contextBase.ticker;
            break;
          case ContextBase.InternalState.economic:
            label = contextBase.economicMainTicker;
            break;
          case ContextBase.InternalState.indices:
            label = contextBase.typeOfMainIndustry;
            break;
        }
        if (((Steema.TeeChart.Styles.Series) series).Title.IndexOf(" relative ") != -1)
          label += " (RLTV)";
        bool isPercent = false;
        // Percent formatting follows the format string of the axis the series is plotted against;
        // a series on both axes uses the right axis.
        if (((Steema.TeeChart.Styles.Series) series).VertAxis == Steema.TeeChart.Styles.VerticalAxis.Right || ((Steema.TeeChart.Styles.Series) series).VertAxis == Steema.TeeChart.Styles.VerticalAxis.Both)
          isPercent = this.topChart.Axes.Right.Labels.ValueFormat.IndexOf("%") != -1;
        else if (((Steema.TeeChart.Styles.Series) series).VertAxis == Steema.TeeChart.Styles.VerticalAxis.Left)
          isPercent = this.topChart.Axes.Left.Labels.ValueFormat.IndexOf("%") != -1;
        // The label shows the last point's mark text, formatted according to the current state.
        string senderTickerTitle = label + ": " + this.FormatValueByState(((Steema.TeeChart.Styles.Series) series).ValueMarkText(((Steema.TeeChart.Styles.Series) series).YValues.Count - 1), isPercent);
        xPosition = ((Steema.TeeChart.Styles.Series) series).CalcXPos(((Steema.TeeChart.Styles.Series) series).YValues.Count - 1);
        topPoint = ((Steema.TeeChart.Styles.Series) series).CalcYPos(((Steema.TeeChart.Styles.Series) series).YValues.Count - 1);
        // Each label must sit at least 17 pixels below the previous one, or it is moved to 18
        // below. With the previous label at 100, a line at 110 or 90 is drawn at 118, while one at
        // 130 stays at 130.
        if (previousTopPoint != -1 && topPoint != -1)
        {
          if (topPoint >= previousTopPoint && topPoint - previousTopPoint < 17)
            topPoint = previousTopPoint + 18;
          else if (topPoint < previousTopPoint)
            topPoint = previousTopPoint + 18;
        }
        previousTopPoint = topPoint;
        leftPoint = xPosition;
        // previousTopPoint already equals topPoint here, so both vertical arguments carry the
        // adjusted row.
        CommonFunctions.DrawTickers(g, this.topChart.Chart, this.ToolbarsManager, senderTickerTitle, "", color, Color.Empty, leftPoint, previousTopPoint, xPosition, topPoint);
      }
    }

    private void toolStripMenuItemSubtitle_Click(object sender, EventArgs e)
    {
      SubTitle subTitle = new SubTitle();
      // The dialog is prefilled with the first sub-header line only while the sub-header is
      // visible.
      if (((Steema.TeeChart.Drawing.Shape) this.topChart.SubHeader).Visible && ((Steema.TeeChart.Drawing.TextShape) this.topChart.SubHeader).Lines != null)
        subTitle.textBoxSubtitle.Text = ((Steema.TeeChart.Drawing.TextShape) this.topChart.SubHeader).Lines[0];
      else
        subTitle.textBoxSubtitle.Text = string.Empty;
      if (subTitle.ShowDialog() != DialogResult.OK)
        return;
      string subtitleText = subTitle.textBoxSubtitle.Text;
      // Clearing the text hides the sub-header but leaves its old lines in place.
      if (subtitleText.Length == 0)
      {
        ((Steema.TeeChart.Drawing.Shape) this.topChart.SubHeader).Visible = false;
      }
      else
      {
        ((Steema.TeeChart.Drawing.TextShape) this.topChart.SubHeader).Lines = new string[1]
        {
          subtitleText
        };
        ((Steema.TeeChart.Drawing.Shape) this.topChart.SubHeader).Visible = true;
      }
      // Settings are saved only after OK, including when the subtitle was cleared.
      this.SaveSettingsAfterAddOrUpdate();
      this.chartWasChanged = true;
    }

    public enum TypeOfSeries
    {
      tsMain,
      tsMainConsensus,
    }

    private enum ChartPresentation
    {
      onlyPerformance,
      onlyValue,
      mixPerformanceAndValue,
    }
  }
}
