/*
 * Lays out the chart's vertical axes and assigns each plotted series to the left, right or both
 * value axes. CorrectAxisesBySettings stacks the indicator and volume axes from the bottom up and
 * returns where the main price area must end. CorrectChartPresentation sorts the measures in
 * dictOfRequestManagers into value and performance kinds through their contexts in
 * dictOfMainContextBase. It then calls the SetAxesAs*, SetLines* and SetValueLines* helpers, which
 * find each measure's series under "Main" or "MainConsensus" plus the context's group ID.
 * CorrectAxesFormat picks label precision from an axis range, and the InitState* methods prepare
 * series and request managers from an action description.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart;
using System.Drawing;
using Steema.TeeChart.Styles;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.commonManagement;
using Infragistics.Win.UltraWinDock;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using FarPoint.CalcEngine;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;
using Infragistics.Win.UltraWinTree;

namespace DorteRo.CustomChart
{
    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
    {
        // correct axises with items[hide show 
        private int CorrectAxisesBySettings(int h, int delta, int end)
        {
            //this function correct axises after user hided series or axises
            //return value is averall end of all axises

            //correct second indicator
            if (secondIndState != ContextBase.IndicatorType.NoIndicator && line12.Active)
            {
                // The second indicator sits lowest, so it takes the band ending at the incoming
                // end before any other axis is placed.
                axis3.Visible = true;
                axis3.StartPosition = end - h;
                axis3.EndPosition = end;

                // Moving end up by the band height plus the gap leaves room for the next axis
                // placed above this one.
                end = end - (h + delta);
            }
            else
            {
                axis3.Visible = false;
            }

            //correct first indicator 
            if (firstIndState != ContextBase.IndicatorType.NoIndicator && line9.Active)
            {
                // The first indicator gets the band directly above the second indicator, or the
                // bottom band when the second indicator is hidden.
                axis2.StartPosition = end - h;
                axis2.EndPosition = end;

                axis2.Visible = true;

                double min = 0;
                double max = 0;
                // CalcMinMax fills min and max by reference from the axis data.
                axis2.CalcMinMax(ref min, ref max);

                end = end - (h + delta);
            }
            else
            {
                axis2.Visible = false;
            }

            //correct volume
            if (volume1.Active)
            {
                // Volume is placed last, so it sits above whichever indicator axes are visible.
                axis1.Visible = true;
                axis1.StartPosition = end - h;
                axis1.EndPosition = end;

                end = end - (h + delta);
            }
            else
            {
                axis1.Visible = false;
            }
            //
            topChart.Axes.Right.EndPosition = end;
            // Both main price axes end where the last visible sub-axis band begins, so the price
            // lines never overlap the stacked areas.
            topChart.Axes.Left.EndPosition = end;
            // correct dynamical axis for title with indicators
            if (secondIndState != ContextBase.IndicatorType.NoIndicator || firstIndState != ContextBase.IndicatorType.NoIndicator)
            {

                // axis4 carries the shared "Indicators" title and must start where the higher of
                // the visible indicator bands starts. With the example numbers that is min(58, 80)
                // = 58.
                if (axis2.Visible && axis3.Visible)
                {
                    if (axis2.StartPosition <= axis3.StartPosition)
                        axis4.StartPosition = axis2.StartPosition;
                    else
                        axis4.StartPosition = axis3.StartPosition;
                }
                else
                {
                    // When only one indicator band is visible its start is used. This branch is
                    // also reached when both are hidden, and then axis3's start is taken.
                    if (axis2.Visible)
                        axis4.StartPosition = axis2.StartPosition;
                    else
                        axis4.StartPosition = axis3.StartPosition;
                }

                // Replace strips every "Price" substring from the title, so "PriceRSI" would give
                // "Indicators (RSI)".
                axis4.Title.Text = "Indicators (" + currentTechnicalTitle.Replace("Price", "") + ")";
                                
                //add title text         
                points3.Add(Utils.DateTime(topChart.Axes.Bottom.MinXValue), 0);

                //add points series
                points4.Add(Utils.DateTime(topChart.Axes.Bottom.MinXValue), 0);

                // Each of points3 and points4 gets one zero-valued point at each end of the bottom
                // axis range, so these series span the full visible date range.
                points3.Add(Utils.DateTime(topChart.Axes.Bottom.MaxXValue), 0);
                points4.Add(Utils.DateTime(topChart.Axes.Bottom.MaxXValue), 0);


                // The title axis is shown only while at least one indicator type is selected.
                axis4.Visible = true;
            }
            else
            {
                // With no indicator selected, line15 is switched off along with the title axis.
                line15.Active = false;
                axis4.Visible = false;
            }

            // The refresh redraws the chart with the new positions before the overall end is
            // returned to the caller.
            topChart.Refresh();

            return end;
        }

        /// <summary>
        /// Correcting axes view with current view of chart.
        /// </summary>
        private void CorrectChartPresentation()
        {
            // tempContext is assigned inside the classification loop. After the loop it holds the
            // context of the last non-relative measure, which is what gets passed into
            // SetValueLinesOnDiferentAxes.
            ContextBase tempContext = null;
            // With auto-scale on, the axis layout follows the kinds of measures present. With it
            // off, only the two-measure side swap further down runs.
            if (checkBoxAutoScale.Checked)
            {
                tempContext = null;

                bool isAnyMeasuresValue = false;
                bool isAnyMeasuresPerformance = false;

                int countRegularMeasures = 0;
                int countRelativeMeasures = 0;

                foreach (KeyValuePair<string, KeyStatsCommonRequest> kvp in dictOfRequestManagers)
                {
                    // A measure whose key is also in dictOfRelativeRequestManagers counts as a
                    // value measure whatever its displayAs. It raises both counters, so
                    // countRegularMeasures == countRelativeMeasures means every value measure is
                    // relative.
                    var isKeyContainsInRelativeDictionary = dictOfRelativeRequestManagers.ContainsKey(kvp.Key);
                    if (isKeyContainsInRelativeDictionary)
                    {
                        isAnyMeasuresValue = true;

                        countRegularMeasures++;
                        countRelativeMeasures++;
                        continue;
                    }

                    // The indexer throws KeyNotFoundException if a request manager has no matching
                    // context.
                    tempContext = dictOfMainContextBase[kvp.Key];
                    // Percentage-style display kinds set only the performance flag. Absolute or
                    // difference kinds set the value flag and count as regular. Display kinds not
                    // listed here change nothing.
                    switch (tempContext.displayAs)
                    {
                        case ContextBase.DisplayAs.performance:
                        case ContextBase.DisplayAs.prcChangeP2P:
                        case ContextBase.DisplayAs.prcChangeP2PminYear:
                        case ContextBase.DisplayAs.absExcess3MoPrc:
                        case ContextBase.DisplayAs.absExcess1YrPrcChange:
                        case ContextBase.DisplayAs.totalReturnPerformance:
                            {
                                isAnyMeasuresPerformance = true;
                                continue;
                            }
                        case ContextBase.DisplayAs.value:
                        case ContextBase.DisplayAs.changeP2P:
                        case ContextBase.DisplayAs.changeP2PminYear:
                        case ContextBase.DisplayAs.relativeRatio:
                        case ContextBase.DisplayAs.relativeDifference:
                            {
                                countRegularMeasures++;
                                isAnyMeasuresValue = true;
                                continue;
                            }
                        case ContextBase.DisplayAs.relativePerformance:
                        case ContextBase.DisplayAs.relative3MoPrcChange:
                        case ContextBase.DisplayAs.relativeExcess3MoPrc:
                        case ContextBase.DisplayAs.relative1YrPrcChange:
                        case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                            {
                                isAnyMeasuresPerformance = true;
                                continue;
                            }
                        case ContextBase.DisplayAs.relative3MoDiff:
                        case ContextBase.DisplayAs.relative1YrDiff:
                            {
                                countRegularMeasures++;
                                isAnyMeasuresValue = true;
                                continue;
                            }
                    }
                }

                // Both flags give the mixed layout, and the performance flag alone gives
                // performance only. The value flag alone gives value only. When neither flag is
                // set, for example with no measures, chartPresentation keeps its previous value.
                if (isAnyMeasuresPerformance && isAnyMeasuresValue != false)
                    chartPresentation = ChartPresentation.mixPerformanceAndValue;
                else if (isAnyMeasuresPerformance && !isAnyMeasuresValue)
                    chartPresentation = ChartPresentation.onlyPerformance;
                else if (!isAnyMeasuresPerformance)
                    if (isAnyMeasuresValue)
                        chartPresentation = ChartPresentation.onlyValue;



                // These percent formats, empty captions and minimum offset are defaults that the
                // switch below overrides for each presentation.
                topChart.Axes.Right.Grid.Visible = true;
                topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
                topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                topChart.Axes.Left.Title.Caption = "";
                topChart.Axes.Right.Title.Caption = "";

                topChart.Axes.Left.MinimumOffset = 3;

                // White axis text is used only for the dark palette without an external input
                // path. Every other case uses black, and the helpers below may later recolour a
                // side to match its series.
                if (externalInputPath == null && CommonFunctions.commonPalete.paletteName == "darkDefault")
                {
                    topChart.Axes.Right.Title.Font.Color = Color.White;
                    topChart.Axes.Right.Labels.Font.Color = Color.White;
                    topChart.Axes.Left.Title.Font.Color = Color.White;
                    topChart.Axes.Left.Labels.Font.Color = Color.White;
                }
                else
                {
                    topChart.Axes.Right.Title.Font.Color = Color.Black;
                    topChart.Axes.Right.Labels.Font.Color = Color.Black;
                    topChart.Axes.Left.Title.Font.Color = Color.Black;
                    topChart.Axes.Left.Labels.Font.Color = Color.Black;
                }

                // The chosen presentation decides the label formats and which helper puts each
                // series on the left, right or both axes.
                switch (chartPresentation)
                {
                    case ChartPresentation.onlyValue:                      
                        {
                            // With no relative measures, exactly two measures get one axis each.
                            // Any other count shares both axes.
                            if (countRelativeMeasures == 0)
                            {
                                if (dictOfRequestManagers.Count != 2)
                                {
                                    topChart.Axes.Left.Labels.ValueFormat = "#0.00";
                                    topChart.Axes.Right.Labels.ValueFormat = "#0.00";

                                    SetLinesOnBothAxes();
                                }
                                else
                                {
                                    SetValueLinesOnDiferentAxes(tempContext, "#0.00");
                                }
                            }
                            else
                            {
                                // Equal counts mean all value measures are relative, so they share
                                // both axes. Otherwise relative measures go left and plain ones go
                                // right.
                                if (countRegularMeasures == countRelativeMeasures)
                                {
                                    topChart.Axes.Left.Labels.ValueFormat = "#0.00";
                                    topChart.Axes.Right.Labels.ValueFormat = "#0.00";

                                    SetLinesOnBothAxes();
                                }
                                else
                                {
                                    SetRelativeOntheLeftAndRegularOnTheRightAxes();
                                }
                            }
                            break;                            
                        }
                    // In the mixed layout the left axis shows values with two decimals and the
                    // right shows performance in percent. The right grid is hidden so only one
                    // grid is drawn.
                    case ChartPresentation.mixPerformanceAndValue:
                        {
                            topChart.Axes.Left.Labels.ValueFormat = "#0.00";
                            topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                            topChart.Axes.Left.Title.Caption = "Value";
                            topChart.Axes.Right.Title.Caption = "Performance";
                            topChart.Axes.Left.MinimumOffset = 5;
                            topChart.Axes.Right.Grid.Visible = false;

                            Series lineConsensus = null;
                            Series lineMain = null;

                            foreach (KeyValuePair<string, KeyStatsCommonRequest> kvp in dictOfRequestManagers)
                            {
                                var isKeyContainsInRelativeDictionary = dictOfRelativeRequestManagers.ContainsKey(kvp.Key);

                                // Both series are reset on each pass so a measure that lacks a
                                // main or consensus series does not reuse the previous measure's
                                // series.
                                lineConsensus = null;
                                lineMain = null;

                                tempContext = dictOfMainContextBase[kvp.Key];

                                // Series are looked up by group ID. For example, group ID 3 gives
                                // keys "Main3" and "MainConsensus3", and a missing key leaves that
                                // series null.
                                var key = "Main" + tempContext.currentGroupID;
                                if (dictOfMainSeries.ContainsKey(key))
                                    lineMain = dictOfMainSeries[key];

                                var mainConsensusKey = "MainConsensus" + tempContext.currentGroupID;
                                if (dictOfMainConsensusSeries.ContainsKey(mainConsensusKey))
                                    lineConsensus = dictOfMainConsensusSeries[mainConsensusKey];

                                // Relative measures always go on the value axis here, matching how
                                // they were classified above.
                                if (isKeyContainsInRelativeDictionary)
                                {
                                    SetAxesAsValue(lineConsensus, lineMain);
                                    continue;
                                }

                                // Percentage kinds go to the right axis and absolute or difference
                                // kinds go to the left, following the same grouping as the
                                // classification switch.
                                switch (tempContext.displayAs)
                                {
                                    case ContextBase.DisplayAs.performance:
                                        {
                                            SetAxesAsPercent(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.value:
                                        {
                                            SetAxesAsValue(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.prcChangeP2P:
                                        {
                                            SetAxesAsPercent(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.prcChangeP2PminYear:
                                        {
                                            SetAxesAsPercent(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.changeP2P:
                                        {
                                            SetAxesAsValue(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.changeP2PminYear:
                                        {
                                            SetAxesAsValue(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.absExcess3MoPrc:
                                        {
                                            SetAxesAsPercent(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.absExcess1YrPrcChange:
                                        {
                                            SetAxesAsPercent(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.totalReturnPerformance:
                                        {
                                            SetAxesAsPercent(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.relativeRatio:
                                        {
                                            SetAxesAsValue(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.relativeDifference:
                                        {
                                            SetAxesAsValue(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.relativePerformance:
                                        {
                                            SetAxesAsPercent(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.relative3MoPrcChange:
                                        {
                                            SetAxesAsPercent(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.relative3MoDiff:
                                        {
                                            SetAxesAsValue(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.relativeExcess3MoPrc:
                                        {
                                            SetAxesAsPercent(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.relative1YrPrcChange:
                                        {
                                            SetAxesAsPercent(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.relative1YrDiff:
                                        {
                                            SetAxesAsValue(lineConsensus, lineMain);
                                            break;
                                        }
                                    case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                                        {
                                            SetAxesAsPercent(lineConsensus, lineMain);
                                            break;
                                        }
                                }
                            }

                            break;
                        }
                    // The performance-only layout follows the onlyValue rule: two measures get one
                    // percent axis each, and any other count shares both axes.
                    case ChartPresentation.onlyPerformance:                      
                        {
                            if (dictOfRequestManagers.Count != 2)
                            {
                                topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
                                topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                                topChart.Axes.Right.Grid.Visible = false;
                                SetLinesOnBothAxes();
                            }
                            else
                            {
                                SetValueLinesOnDiferentAxes(tempContext, "#0.0%");
                            }
                            break;
                        }
                }
                // Returning here keeps the manual-mode adjustment below from running when
                // auto-scale is on.
                return;
            }

            // In manual mode the axis captions are cleared and series keep their own axis
            // settings, except for the two-measure adjustment below.
            topChart.Axes.Left.Title.Caption = "";
            topChart.Axes.Right.Title.Caption = "";


            // Only a pair of measures is adjusted. The first pair from the enumeration fills the
            // first* variables and the second fills the second* variables.
            if (dictOfRequestManagers.Count == 2)
            {
                KeyValuePair<string, KeyStatsCommonRequest> pair;
                KeyValuePair<string, KeyStatsCommonRequest> pair1;
                ContextBase firstContext = null;
                ContextBase secondContext = null;
                Series firstConcensus = null;
                Series secondConcensus = null;
                Series firstLineMain = null;
                Series secondLineMain = null;
                int firstSecondCounter = 0;

                foreach (KeyValuePair<string, KeyStatsCommonRequest> kvp in dictOfRequestManagers)
                {
                    // firstSecondCounter switches to 1 after the first pair, so the else branch
                    // takes the second pair.
                    if (firstSecondCounter == 0)
                    {
                        pair = kvp;
                        firstContext = dictOfMainContextBase[pair.Key];
                        var key = "Main" + firstContext.currentGroupID;
                        if (dictOfMainSeries.ContainsKey(key))
                            firstLineMain = dictOfMainSeries[key];

                        var mainConsensusKey = "MainConsensus" + firstContext.currentGroupID;
                        if (dictOfMainConsensusSeries.ContainsKey(mainConsensusKey))
                            firstConcensus = dictOfMainConsensusSeries[mainConsensusKey];

                        firstSecondCounter = 1;
                    }
                    else
                    {
                        pair1 = kvp;
                        secondContext = dictOfMainContextBase[pair1.Key];
                        var key = "Main" + secondContext.currentGroupID;
                        if (dictOfMainSeries.ContainsKey(key))
                            secondLineMain = dictOfMainSeries[key];

                        var mainConsensusKey = "MainConsensus" + secondContext.currentGroupID;
                        if (dictOfMainConsensusSeries.ContainsKey(mainConsensusKey))
                            secondConcensus = dictOfMainConsensusSeries[mainConsensusKey];
                    }
                }

                // When the first line uses one side and the second uses both, the second is moved
                // to the opposite side. Its context's verticalAxis is updated too, so the choice
                // is stored with the measure and not only on the series.
                if (firstLineMain != null && secondLineMain != null && firstLineMain.VertAxis != VerticalAxis.Both && secondLineMain.VertAxis == VerticalAxis.Both)
                {
                    // Only Left and Right are handled. Any other single-side value on the first
                    // line leaves the second line on both axes.
                    switch (firstLineMain.VertAxis)
                    {
                        case VerticalAxis.Left:
                            {
                                secondLineMain.VertAxis = VerticalAxis.Right;
                                if (secondConcensus != null)
                                    secondConcensus.VertAxis = VerticalAxis.Right;
                                secondContext.verticalAxis = VerticalAxis.Right;
                                break;
                            }
                        case VerticalAxis.Right:
                            {
                                secondLineMain.VertAxis = VerticalAxis.Left;
                                if (secondConcensus != null)
                                    secondConcensus.VertAxis = VerticalAxis.Left;
                                secondContext.verticalAxis = VerticalAxis.Left;
                                break;
                            }
                    }
                }
                else if (firstLineMain != null && secondLineMain != null && firstLineMain.VertAxis == VerticalAxis.Both && secondLineMain.VertAxis != VerticalAxis.Both)
                {
                    // This mirrors the case above: the first line, which uses both axes, is moved
                    // opposite the second line's side. Nothing changes when both lines share the
                    // same setting.
                    switch (secondLineMain.VertAxis)
                    {
                        case VerticalAxis.Left:
                            {
                                firstLineMain.VertAxis = VerticalAxis.Right;
                                if (firstConcensus != null)
                                    firstConcensus.VertAxis = VerticalAxis.Right;
                                firstContext.verticalAxis = VerticalAxis.Right;
                                break;
                            }
                        case VerticalAxis.Right:
                            {
                                firstLineMain.VertAxis = VerticalAxis.Left;
                                if (firstConcensus != null)
                                    firstConcensus.VertAxis = VerticalAxis.Left;
                                firstContext.verticalAxis = VerticalAxis.Left;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Correct axes fontformat and range.
        /// </summary>
        /// <param name="ax">Axis for changes.</param>
        private void CorrectAxesFormat(Axis ax)
        {
            //if range is persent
            if (ax.Labels.ValueFormat.IndexOf("%") != -1)
            {
                //range<1%
                if ((ax.MaxYValue - ax.MinYValue) < 0.01)
                    ax.Labels.ValueFormat = "0.000%";
                else
                {
                    // Percent ranges: 0.005 gives "0.000%", 0.05 gives "0.00%" and 0.3 gives "0%".
                    if ((ax.MaxYValue - ax.MinYValue) < 0.1)
                        ax.Labels.ValueFormat = "0.00%";
                    else
                        ax.Labels.ValueFormat = "0%";
                }
                // logFormatTwoDigits overrides the range-based choice and forces two decimals for
                // percent axes.
                if (logFormatTwoDigits)
                    ax.Labels.ValueFormat = "0.00%";
            }
            else// if not %
            {
                // Plain ranges: 0.4 gives "0.0000", 0.8 gives "0.000", 5 gives "0.00", 60 gives
                // "0.0", and anything above 100 gives thousands separators with no decimals.
                if ((ax.MaxYValue - ax.MinYValue) <= 0.5)
                    ax.Labels.ValueFormat = "0.0000";
                else if ((ax.MaxYValue - ax.MinYValue) <= 1)
                    ax.Labels.ValueFormat = "0.000";
                else if ((ax.MaxYValue - ax.MinYValue) <= 10)
                    ax.Labels.ValueFormat = "0.00";
                else if ((ax.MaxYValue - ax.MinYValue) <= 100)
                    ax.Labels.ValueFormat = "0.0";
                else
                    ax.Labels.ValueFormat = "#,##0";
            }
        }

        /// <summary>
        /// Set the first line on the left axis and the second line on the right axis.
        /// </summary>
        /// <param name="tempContext">Context of the current line.</param>
        /// <param name="valueFormat">Label format for both axes.</param>
        private void SetValueLinesOnDiferentAxes(ContextBase tempContext, string valueFormat)
        {
            // isFirst sends the first measure from the enumeration to the left axis. Every later
            // measure goes to the right, so with the expected two measures each side holds one.
            bool isFirst = true;
            topChart.Axes.Left.Labels.ValueFormat = valueFormat;
            topChart.Axes.Right.Labels.ValueFormat = valueFormat;
            topChart.Axes.Right.Grid.Visible = false;

            Series lineConsensus = null;
            Series lineMain = null;

            // The tempContext parameter is reassigned on every pass, so the value passed in is not
            // used.
            foreach (KeyValuePair<string, KeyStatsCommonRequest> kvp in dictOfRequestManagers)
            {
                lineConsensus = null;
                lineMain = null;

                tempContext = dictOfMainContextBase[kvp.Key];

                var key = "Main" + tempContext.currentGroupID;
                if (dictOfMainSeries.ContainsKey(key))
                    lineMain = dictOfMainSeries[key];

                var mainConsensusKey = "MainConsensus" + tempContext.currentGroupID;
                if (dictOfMainConsensusSeries.ContainsKey(mainConsensusKey))
                    lineConsensus = dictOfMainConsensusSeries[mainConsensusKey];

                string colorTitle = null;
                if (lineMain != null)
                {
                    // The axis caption is the series title up to its first colon. For example,
                    // "ABC: Price" gives "ABC", and a title without a colon is used whole.
                    var indexOfTwoPoints = lineMain.Title.IndexOf(":");

                    if (indexOfTwoPoints == -1)
                        colorTitle = lineMain.Title;
                    else
                        colorTitle = lineMain.Title.Substring(0, indexOfTwoPoints);
                }

                if (isFirst)
                {
                    isFirst = false;

                    // A Custom axis setting, or auto-scale, forces the side chosen here. Otherwise
                    // the context's own verticalAxis is kept, which may differ from Left.
                    if(lineMain != null)
                        lineMain.VertAxis = tempContext.verticalAxis == VerticalAxis.Custom || checkBoxAutoScale.Checked ? VerticalAxis.Left : tempContext.verticalAxis;
                    if (lineConsensus != null)
                        lineConsensus.VertAxis = tempContext.verticalAxis == VerticalAxis.Custom || checkBoxAutoScale.Checked ? VerticalAxis.Left : tempContext.verticalAxis;

                    // Only Line series supply a brush colour, and that colour tints the axis title
                    // and labels so each side visibly matches its line.
                    if (lineMain is Line tempLineMain)
                    {
                        topChart.Axes.Left.Title.Font.Color = tempLineMain.Brush.Color;
                        topChart.Axes.Left.Labels.Font.Color = tempLineMain.Brush.Color;
                    }

                    topChart.Axes.Left.Title.Caption = colorTitle;

                }
                else
                {
                    // Later measures use the right side under the same rule, so in manual mode a
                    // stored Left or Both setting is still honoured.
                    if (lineMain != null)
                        lineMain.VertAxis = tempContext.verticalAxis == VerticalAxis.Custom || checkBoxAutoScale.Checked ? VerticalAxis.Right : tempContext.verticalAxis;
                    if (lineConsensus != null)
                        lineConsensus.VertAxis = tempContext.verticalAxis == VerticalAxis.Custom || checkBoxAutoScale.Checked ? VerticalAxis.Right : tempContext.verticalAxis;

                    if (lineMain is Line tempLineMain)
                    {
                        topChart.Axes.Right.Title.Font.Color = tempLineMain.Brush.Color;
                        topChart.Axes.Right.Labels.Font.Color = tempLineMain.Brush.Color;
                    }

                    topChart.Axes.Right.Title.Caption = colorTitle;
                }
            }
        }

        /// <summary>
        /// Set relative measures on the left axis and regular values on the right.
        /// </summary>
        private void SetRelativeOntheLeftAndRegularOnTheRightAxes()
        {
            // Relative measures go to a left axis captioned "Relative Value" and plain ones to a
            // right axis captioned "Value". Both axes use two decimals and the right grid is
            // hidden.
            ContextBase tempContext = null;
            bool isKeyContainsInRelativeDictionary = false;

            topChart.Axes.Left.Labels.ValueFormat = "#0.00";
            topChart.Axes.Right.Labels.ValueFormat = "#0.00";
            topChart.Axes.Right.Grid.Visible = false;

            Series lineConsensus = null;
            Series lineMain = null;

            foreach (KeyValuePair<string, KeyStatsCommonRequest> kvp in dictOfRequestManagers)
            {
                isKeyContainsInRelativeDictionary = dictOfRelativeRequestManagers.ContainsKey(kvp.Key);

                lineConsensus = null;
                lineMain = null;

                tempContext = dictOfMainContextBase[kvp.Key];

                var key = "Main" + tempContext.currentGroupID;
                if (dictOfMainSeries.ContainsKey(key))
                    lineMain = dictOfMainSeries[key];

                var mainConsensusKey = "MainConsensus" + tempContext.currentGroupID;
                if (dictOfMainConsensusSeries.ContainsKey(mainConsensusKey))
                    lineConsensus = dictOfMainConsensusSeries[mainConsensusKey];

                // The title is read only when a main series exists.
                string colorTitle = null;
                // colorTitle stays null when there is no main series.
                if (lineMain != null)
                {
                    var indexOfTwoPoints = lineMain.Title.IndexOf(":");

                    if (indexOfTwoPoints == -1)
                        colorTitle = lineMain.Title;
                    else
                        colorTitle = lineMain.Title.Substring(0, indexOfTwoPoints);
                }

                if (isKeyContainsInRelativeDictionary)
                {
                    // A Custom context axis, or auto-scale, puts relative series on the left. Any
                    // other stored axis is kept as it is.
                    if (lineMain != null)
                        lineMain.VertAxis = tempContext.verticalAxis == VerticalAxis.Custom || checkBoxAutoScale.Checked ? VerticalAxis.Left : tempContext.verticalAxis;
                    if (lineConsensus != null)
                        lineConsensus.VertAxis = tempContext.verticalAxis == VerticalAxis.Custom || checkBoxAutoScale.Checked ? VerticalAxis.Left : tempContext.verticalAxis;

                    // With several relative lines, the last Line series processed decides the left
                    // axis colour.
                    if (lineMain is Line tempLineMain)
                    {
                        topChart.Axes.Left.Title.Font.Color = tempLineMain.Brush.Color;
                        topChart.Axes.Left.Labels.Font.Color = tempLineMain.Brush.Color;
                    }

                    topChart.Axes.Left.Title.Caption = "Relative Value";                  
                }
                else
                {
                    // Plain value series use the right side under the same Custom or auto-scale
                    // rule.
                    if (lineMain != null)
                        lineMain.VertAxis = tempContext.verticalAxis == VerticalAxis.Custom || checkBoxAutoScale.Checked ? VerticalAxis.Right : tempContext.verticalAxis;
                    if (lineConsensus != null)
                        lineConsensus.VertAxis = tempContext.verticalAxis == VerticalAxis.Custom || checkBoxAutoScale.Checked ? VerticalAxis.Right : tempContext.verticalAxis;

                    if (lineMain is Line tempLineMain)
                    {
                        topChart.Axes.Right.Title.Font.Color = tempLineMain.Brush.Color;
                        topChart.Axes.Right.Labels.Font.Color = tempLineMain.Brush.Color;
                    }

                    topChart.Axes.Right.Title.Caption = "Value";
                }
            }
        }

        /// <summary>
        /// Put the lines on the left (value) axis.
        /// </summary>
        /// <param name="concensusLine">Consensus series.</param>
        /// <param name="lineMain">Main series.</param>
        private void SetAxesAsValue(Series concensusLine, Series lineMain)
        {
            // Each null series is skipped, so a measure without a consensus series still has its
            // main line moved.
            if (lineMain != null)
                lineMain.VertAxis = VerticalAxis.Left;

            if (concensusLine != null)
                concensusLine.VertAxis = VerticalAxis.Left;

            // Only the title is tinted here. The label colour stays as CorrectChartPresentation
            // set it, and with several measures the last Line series processed decides the tint.
            if (lineMain is Line tempLineMain)
                topChart.Axes.Left.Title.Font.Color = tempLineMain.Brush.Color;
        }

        /// <summary>
        /// Put the lines on the right (performance) axis.
        /// </summary>
        /// <param name="concensusLine">Consensus series.</param>
        /// <param name="lineMain">Main series.</param>
        private void SetAxesAsPercent(Series concensusLine, Series lineMain)
        {
            // Performance series go to the right axis, which the mixed layout formats as percent.
            if (lineMain != null)
                lineMain.VertAxis = VerticalAxis.Right;

            if (concensusLine != null)
                concensusLine.VertAxis = VerticalAxis.Right;

            // This tints the right title from the main Line series, matching the value-side
            // behaviour on the left.
            if (lineMain is Line tempLineMain)
                topChart.Axes.Right.Title.Font.Color = tempLineMain.Brush.Color;
        }

        /// <summary>
        /// Put all lines on both vertical axes.
        /// </summary>
        private void SetLinesOnBothAxes()
        {
            // Every measure's main and consensus series are set to Both so they share one scale on
            // both sides. This is used when the measures need no split between axes.
            ContextBase tempContext = null;
            Series lineConsensus = null;
            Series lineMain = null;

            foreach (KeyValuePair<string, KeyStatsCommonRequest> kvp in dictOfRequestManagers)
            {
                lineConsensus = null;
                lineMain = null;

                tempContext = dictOfMainContextBase[kvp.Key];

                // The same group ID lookup is used as elsewhere, and a measure without a series is
                // skipped.
                var key = "Main" + tempContext.currentGroupID;
                if (dictOfMainSeries.ContainsKey(key))
                    lineMain = dictOfMainSeries[key];

                var mainConsensusKey = "MainConsensus" + tempContext.currentGroupID;
                if (dictOfMainConsensusSeries.ContainsKey(mainConsensusKey))
                    lineConsensus = dictOfMainConsensusSeries[mainConsensusKey];

                if (lineMain != null)
                    lineMain.VertAxis = VerticalAxis.Both;
                if (lineConsensus != null)
                    lineConsensus.VertAxis = VerticalAxis.Both;
            }
        }

        /// <summary>
        /// Initialization current state.
        /// </summary>
        /// <param name="ad">Action desription.</param>
        public override void InitState(ActionDescription ad)
        {
            // Interval-change state is cleared before the interactive choices are rebuilt. The
            // action description itself is not read here.
            ClearIntervalChange();            
            InitInteractiveChoises();
        }

        /// <summary>
        /// Returns true only when InitSeriesAndRequestManagers succeeds. The clone action and
        /// series it outputs can then be passed to InitStateByRelativeAction.
        /// </summary>
        public bool InitStateByAction(ActionDescription ad, out ActionDescription cloneActionOut, out Series seriesOut)
        {
            bool result = false;
            // A null action leaves the key empty and does not change keyFirstPart, and the empty
            // key is still passed to initialisation.
            var key = string.Empty;
            
            if (ad != null)
            {
                key = ad.initStateKey;
                keyFirstPart = key;
            }

            // The combined daily-and-monthly key starts its series and request managers as the
            // daily key. InitRequestsXML still receives the unmapped key.
            var keyForInit = key == "MFPricePerformanceDailyMFPricePerformanceMonthly" ? "MFPricePerformanceDaily" : key;

            if (InitSeriesAndRequestManagers(keyForInit, out cloneActionOut, out seriesOut))
            {
                // The request XML is set up only after the series and request managers have been
                // created successfully.
                InitRequestsXML(key);

                result = true;
            }
            
            return result;
        }

        /// <summary>
        /// Prepares the relative measure from the main action's clone and series, storing its key
        /// in keyRelativeFirstPart.
        /// </summary>
        public bool InitStateByRelativeAction(ActionDescription ad, ActionDescription cloneActionMain, Series seriesMain)
        {
            // With no relative action, the relative combo box is set to its first entry and true
            // is returned without creating any relative request managers.
            if (ad == null)
            {
                //FAKE for relative.
                comboBoxRelativeTo.SelectedIndex = 0;
                return true;
            }

            bool result = false;

            var key = string.Empty;
            if (ad != null)
            {
                key = ad.initStateKey;
                keyRelativeFirstPart = key;
            }

            // The combined daily-and-monthly key is mapped to the daily key for initialisation
            // only, and the XML step gets the original key.
            var keyForInit = key == "MFPricePerformanceDailyMFPricePerformanceMonthly" ? "MFPricePerformanceDaily" : key;

            // InitRelativeRequestsXML runs only when the relative request managers were created,
            // and the result reports that success.
            if (InitRelativeRequestManagers(keyForInit, cloneActionMain, seriesMain))
            {
                InitRelativeRequestsXML(key);
                result = true;
            }

            return result;
        }
    }
}
