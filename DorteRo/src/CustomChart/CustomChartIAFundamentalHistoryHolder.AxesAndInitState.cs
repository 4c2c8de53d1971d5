/*
 * Lays out the top TeeChart's left and right vertical axes and resets the chart's request and axis
 * state. CorrectChartPresentation does the main work. When auto-scale is checked, it sorts each
 * request in dictOfRequestManagers as a value line or a percent line, using its
 * ContextBase.displayAs or its presence in dictOfRelativeRequestManagers. It then picks a
 * chartPresentation and passes series placement to SetLinesOnBothAxes,
 * SetValueLinesOnDiferentAxes, SetRelativeOntheLeftAndRegularOnTheRightAxes or the SetAxesAs
 * helpers. Every helper finds a request's series under "Main"+currentGroupID and
 * "MainConsensus"+currentGroupID, and reads dictOfMainContextBase with its indexer, so that
 * dictionary must hold a context for every request key. InitStateByAction and
 * InitStateByRelativeAction build request managers from an action's initStateKey, and ClearChart
 * empties the shared dictionaries and restores the axis defaults that CorrectChartPresentation
 * also starts from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;

namespace DorteRo.CustomChart
{
    public partial class CustomChartIAFundamentalHistoryHolder : DorteRo.BaseControls.BaseCustomChartHolderControl
    {
        #region CorrectChartPresentation

        /// <summary>
        /// Recomputes which axis each series uses, along with the label formats, captions and axis
        /// text colors, for the current requests and the auto-scale box. Both branches fall through
        /// to CorrectInvertedByState, so inversion is reapplied to whatever axis layout results.
        /// </summary>
        private void CorrectChartPresentation()
        {
            // The branches share this variable. After the classifying loop it holds the context of
            // the last non-relative request the enumeration yields. It is null if there are no
            // requests or if every request is relative. That last value is what the two-request
            // SetValueLinesOnDiferentAxes calls receive.
            ContextBase tempContext = null;

            if (checkBoxAutoScale.Checked)
            {
                tempContext = null;

                // valueLines and performanceLines choose the presentation, and relativeAllowed
                // records whether any request is relative.
                bool valueLines = false;
                bool relativeAllowed = false;
                bool performanceLines = false;
                // NumOfValueSeries also counts relative requests, so it equals NumOfRelativeSeries
                // only when every value-type request is relative. Example: two relative requests
                // plus one plain value request give 3 and 2, which leads to the split
                // relative-left/value-right layout.
                int NumOfValueSeries = 0;
                int NumOfRelativeSeries = 0;

                foreach (System.Collections.Generic.KeyValuePair<string, KeyStatsCommonRequest> itemK in dictOfRequestManagers)
                {
                    // A request that is also in the relative dictionary counts as a value line
                    // whatever its displayAs is. The continue skips the context lookup for it, so
                    // tempContext is not updated by relative requests.
                    if (dictOfRelativeRequestManagers.ContainsKey(itemK.Key))
                    {
                        valueLines = true;
                        relativeAllowed = true;
                        NumOfValueSeries++;
                        NumOfRelativeSeries++;

                        continue;
                    }

                    tempContext = dictOfMainContextBase[itemK.Key];

                    // Ratios, differences, plain values and point-to-point changes are value
                    // lines. Percentage changes, excess and performance kinds are percent lines. A
                    // displayAs outside both lists sets neither flag.
                    switch (tempContext.displayAs)
                    {
                        case ContextBase.DisplayAs.performance:
                            performanceLines = true;
                            break;
                        case ContextBase.DisplayAs.value:
                        case ContextBase.DisplayAs.changeP2P:
                        case ContextBase.DisplayAs.changeP2PminYear:
                        case ContextBase.DisplayAs.relativeRatio:
                        case ContextBase.DisplayAs.relativeDifference:
                        case ContextBase.DisplayAs.relative3MoDiff:
                        case ContextBase.DisplayAs.relative1YrDiff:
                            NumOfValueSeries++;
                            valueLines = true;
                            break;
                        case ContextBase.DisplayAs.prcChangeP2P:
                        case ContextBase.DisplayAs.prcChangeP2PminYear:
                        case ContextBase.DisplayAs.absExcess3MoPrc:
                        case ContextBase.DisplayAs.absExcess1YrPrcChange:
                        case ContextBase.DisplayAs.relativePescentDifference:
                        case ContextBase.DisplayAs.relativePerformance:
                        case ContextBase.DisplayAs.relative3MoPrcChange:
                        case ContextBase.DisplayAs.relativeExcess3MoPrc:
                        case ContextBase.DisplayAs.relative1YrPrcChange:
                        case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                            performanceLines = true;
                            break;
                        default:
                            break;
                    }
                }
                // Both kinds give the mixed layout, and percent lines alone give onlyPerformance.
                // When neither flag is set (no requests, or only unlisted displayAs kinds),
                // chartPresentation keeps its previous value and the switch below acts on that old
                // value.
                if (performanceLines && valueLines != false)
                {
                    chartPresentation = CustomChartIAFundamentalHistoryHolder.ChartPresentation.mixPerformanceAndValue;
                }
                else
                {
                    if (performanceLines && valueLines == false)
                    {
                        chartPresentation = CustomChartIAFundamentalHistoryHolder.ChartPresentation.onlyPerformance;
                    }
                    else
                    {
                        if (performanceLines == false)
                        {
                            if (valueLines != false)
                            {
                                chartPresentation = CustomChartIAFundamentalHistoryHolder.ChartPresentation.onlyValue;
                            }
                        }
                    }
                }

                // Resets the defaults on every auto-scale pass so captions, offset and grid from
                // an earlier layout do not carry over. Each case below overrides only what it
                // needs. These values match the ones ClearChart restores.
                topChart.Axes.Right.Grid.Visible = true;
                topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
                topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                topChart.Axes.Left.Title.Caption = "";
                topChart.Axes.Right.Title.Caption = "";
                topChart.Axes.Left.MinimumOffset = 3;

                // Axis text is white only for the dark palette when no external input path is set,
                // and black otherwise. The helpers called below may then recolor a title or its
                // labels to a series' brush color.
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
                switch (this.chartPresentation)
                {
                    case ChartPresentation.onlyValue:
                        // With no relative requests, exactly two requests get one axis each,
                        // titled after their series. Any other count (1, 3 or more) puts every
                        // series on both axes with a shared two-decimal scale.
                        if (relativeAllowed == false)
                        {
                            //no relatives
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
                            // When every value request is relative, they all share both axes. When
                            // relative and plain values are mixed, relative series go to the left
                            // axis and plain values to the right.
                            if (NumOfValueSeries == NumOfRelativeSeries)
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
                    // Values go on the left with two-decimal labels and percents on the right. The
                    // right grid is hidden so the two scales' gridlines do not overlap, and the
                    // left offset widens from the default 3 to 5.
                    case ChartPresentation.mixPerformanceAndValue:
                        topChart.Axes.Left.Labels.ValueFormat = "#0.00";
                        topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                        topChart.Axes.Left.Title.Caption = "Value";
                        topChart.Axes.Right.Title.Caption = "Performance";
                        topChart.Axes.Left.MinimumOffset = 5;
                        topChart.Axes.Right.Grid.Visible = false;
                        Steema.TeeChart.Styles.Series concensusLine = null;
                        Steema.TeeChart.Styles.Series lineMain = null;
                        bool relative;
                        // Each request's series is placed by its own kind. A relative request
                        // always counts as a value and goes left, whatever its displayAs is.
                        foreach (System.Collections.Generic.KeyValuePair<string, KeyStatsCommonRequest> itemK in dictOfRequestManagers)
                        {
                            relative = dictOfRelativeRequestManagers.ContainsKey(itemK.Key);
                            concensusLine = null;
                            lineMain = null;
                            tempContext = dictOfMainContextBase[itemK.Key];
                            // If a series is missing under its key, lineMain or concensusLine
                            // stays null, and SetAxesAsPercent and SetAxesAsValue skip it.
                            string dictionaryKey = "Main" + tempContext.currentGroupID;
                            if (dictOfMainSeries.ContainsKey(dictionaryKey))
                            {
                                lineMain = (Steema.TeeChart.Styles.Series)dictOfMainSeries[dictionaryKey];
                            }

                            dictionaryKey = "MainConsensus" + tempContext.currentGroupID;

                            if (dictOfMainConsensusSeries.ContainsKey(dictionaryKey))
                            {
                                concensusLine = (Steema.TeeChart.Styles.Series)dictOfMainConsensusSeries[dictionaryKey];
                            }

                            if (relative == false)
                            {
                                // This mapping mirrors the classifying loop: value kinds go to the
                                // left axis and percent kinds to the right. A kind that is not
                                // listed leaves its series on whatever axis it had.
                                switch (tempContext.displayAs)
                                {
                                    case ContextBase.DisplayAs.performance:
                                        SetAxesAsPercent(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.value:
                                        SetAxesAsValue(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.prcChangeP2P:
                                        SetAxesAsPercent(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.prcChangeP2PminYear:
                                        SetAxesAsPercent(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.changeP2P:
                                        SetAxesAsValue(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.changeP2PminYear:
                                        SetAxesAsValue(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.absExcess3MoPrc:
                                        SetAxesAsPercent(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.absExcess1YrPrcChange:
                                        SetAxesAsPercent(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.relativeRatio:
                                        SetAxesAsValue(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.relativeDifference:
                                        SetAxesAsValue(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.relativePescentDifference:
                                        SetAxesAsPercent(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.relativePerformance:
                                        SetAxesAsPercent(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.relative3MoPrcChange:
                                        SetAxesAsPercent(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.relative3MoDiff:
                                        SetAxesAsValue(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.relativeExcess3MoPrc:
                                        SetAxesAsPercent(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.relative1YrPrcChange:
                                        SetAxesAsPercent(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.relative1YrDiff:
                                        SetAxesAsValue(concensusLine, lineMain);
                                        break;
                                    case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                                        SetAxesAsPercent(concensusLine, lineMain);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                SetAxesAsValue(concensusLine, lineMain);
                            }
                        }
                        break;
                    // Percent-only charts follow the same two-versus-other rule as the value case,
                    // with one-decimal percent labels. The right grid is hidden when both axes
                    // share one scale.
                    case ChartPresentation.onlyPerformance:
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
                    default:
                        break;
                }
            }
            else
            {
                // presentation as before

                topChart.Axes.Left.Title.Caption = "";
                topChart.Axes.Right.Title.Caption = "";

                // Without auto-scale, only the two-request case is adjusted. Label formats, colors
                // and any axis already chosen for a series are kept, and only the captions are
                // cleared.
                if (dictOfRequestManagers.Count == 2)
                {
                    // I must correct one main series to move to different scales
                    // Find the fisrt node
                    System.Collections.Generic.KeyValuePair<string, KeyStatsCommonRequest> firstNode, secondNode;
                    ContextBase firstContext = null;
                    ContextBase secondContext = null;
                    Steema.TeeChart.Styles.Series titleConcensusLine = null;
                    Steema.TeeChart.Styles.Series titleLineMain = null;
                    Steema.TeeChart.Styles.Series lineMain = null;
                    Steema.TeeChart.Styles.Series concensusLine = null;
                    int count = 0;

                    // The first entry the enumeration yields is the title series and the other is
                    // the second series. Each series' main and consensus lines are looked up the
                    // same way the auto-scale helpers do it.
                    foreach (System.Collections.Generic.KeyValuePair<string, KeyStatsCommonRequest> itemK in dictOfRequestManagers)
                    {
                        if (count == 0)
                        {
                            firstNode = itemK;
                            firstContext = dictOfMainContextBase[firstNode.Key];

                            string dictionaryKey = "Main" + firstContext.currentGroupID;
                            if (dictOfMainSeries.ContainsKey(dictionaryKey))
                            {
                                titleLineMain = (Steema.TeeChart.Styles.Series)dictOfMainSeries[dictionaryKey];
                            }

                            dictionaryKey = "MainConsensus" + firstContext.currentGroupID;
                            if (dictOfMainConsensusSeries.ContainsKey(dictionaryKey))
                            {
                                titleConcensusLine = (Steema.TeeChart.Styles.Series)dictOfMainConsensusSeries[dictionaryKey];
                            }

                            count++;
                        }
                        else
                        {
                            secondNode = itemK;
                            secondContext = dictOfMainContextBase[secondNode.Key];

                            string dictionaryKey = "Main" + secondContext.currentGroupID;
                            if (dictOfMainSeries.ContainsKey(dictionaryKey))
                            {
                                lineMain = (Steema.TeeChart.Styles.Series)dictOfMainSeries[dictionaryKey];
                            }

                            dictionaryKey = "MainConsensus" + secondContext.currentGroupID;
                            if (dictOfMainConsensusSeries.ContainsKey(dictionaryKey))
                            {
                                concensusLine = (Steema.TeeChart.Styles.Series)dictOfMainConsensusSeries[dictionaryKey];
                            }
                        }
                    }// All nodes count equals 2 so count ends at 1

                    // If the first series is pinned to one side and the second sits on Both, the
                    // second series and its consensus line move to the opposite side. Example:
                    // first on Left, second on Both, so the second goes to Right. Writing
                    // secondContext.verticalAxis stores that choice in the request's context. A
                    // first series on Custom or any other axis matches no case, so nothing
                    // changes.
                    if (titleLineMain != null && lineMain != null && titleLineMain.VertAxis != Steema.TeeChart.Styles.VerticalAxis.Both && lineMain.VertAxis == Steema.TeeChart.Styles.VerticalAxis.Both)
                    {
                        switch (titleLineMain.VertAxis)
                        {
                            case Steema.TeeChart.Styles.VerticalAxis.Left:
                                lineMain.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                if (concensusLine != null)
                                    concensusLine.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                secondContext.verticalAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                break;
                            case Steema.TeeChart.Styles.VerticalAxis.Right:
                                lineMain.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                                if (concensusLine != null)
                                    concensusLine.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                                secondContext.verticalAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                                break;
                        }
                    }
                    else if (titleLineMain != null && lineMain != null && titleLineMain.VertAxis == Steema.TeeChart.Styles.VerticalAxis.Both && lineMain.VertAxis != Steema.TeeChart.Styles.VerticalAxis.Both)
                    {
                        switch (lineMain.VertAxis)
                        {
                            case Steema.TeeChart.Styles.VerticalAxis.Left:
                                titleLineMain.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                if (titleConcensusLine != null)
                                    titleConcensusLine.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                firstContext.verticalAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                break;
                            case Steema.TeeChart.Styles.VerticalAxis.Right:
                                titleLineMain.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                                if (titleConcensusLine != null)
                                    titleConcensusLine.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                                firstContext.verticalAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                                break;
                        }
                    }
                }
            }
            // Runs after either branch so the inverted state is applied to the final axis
            // assignment rather than to the one that existed before.
            CorrectInvertedByState();
        }

        #region CorrectAxesFormat
        /// <summary>
        /// Picks label precision from the span between the axis's MaxYValue and MinYValue. Percent
        /// spans: 0.005 gives "0.000%", 0.05 gives "0.00%" and 0.3 gives "0%". Value spans: 0.4
        /// gives "0.0000", 0.8 gives "0.000", 7 gives "0.00", 50 gives "0.0" and 250 gives "#,##0"
        /// with thousands separators.
        /// </summary>
        private void CorrectAxesFormat(Steema.TeeChart.Axis ax)
        {
            // A format counts as percent only if it contains '%'. Whichever format
            // CorrectChartPresentation or ClearChart set last therefore decides the branch, so
            // this method keeps an axis in the family it was given.
            if (ax.Labels.ValueFormat.IndexOf("%") != -1)
            {
                // The percent thresholds are strict. A span of exactly 0.01 gets "0.00%", and
                // exactly 0.1 gets "0%".
                if ((ax.MaxYValue - ax.MinYValue) < 0.01)
                {
                    ax.Labels.ValueFormat = "0.000%";
                }
                else
                    if ((ax.MaxYValue - ax.MinYValue) < 0.1)
                    {
                        ax.Labels.ValueFormat = "0.00%";
                    }
                    else
                    {
                        ax.Labels.ValueFormat = "0%";
                    }
                // When logFormatTwoDigits is set, it overrides the span-based choice, and every
                // percent axis gets "0.00%".
                if (logFormatTwoDigits)
                {
                    ax.Labels.ValueFormat = "0.00%";
                }
            }
            else
            {
                // The value thresholds are inclusive. A span of exactly 0.5 gets "0.0000", 1 gets
                // "0.000", 10 gets "0.00" and 100 gets "0.0".
                if ((ax.MaxYValue - ax.MinYValue) <= 0.5)
                {
                    ax.Labels.ValueFormat = "0.0000";
                }
                else
                    if ((ax.MaxYValue - ax.MinYValue) <= 1)
                    {
                        ax.Labels.ValueFormat = "0.000";
                    }
                    else
                        if ((ax.MaxYValue - ax.MinYValue) <= 10)
                        {
                            ax.Labels.ValueFormat = "0.00";
                        }
                        else
                            if ((ax.MaxYValue - ax.MinYValue) <= 100)
                            {
                                ax.Labels.ValueFormat = "0.0";
                            }
                            else
                            {
                                ax.Labels.ValueFormat = "#,##0";
                            }
            }
        }
        #endregion
        /// <summary>
        /// Puts the first request's series on the left axis and every later request's series on the
        /// right. Each axis is titled with its series' title and colored with its line brush. With
        /// two requests, each axis shows one series. With more, each later series overwrites the
        /// right axis caption and color, so the last one wins. Both axes get the same label format
        /// from the caller.
        /// </summary>
        private void SetValueLinesOnDiferentAxes(ContextBase tempContext, string valueFormat)
        {

            bool first = true;

            topChart.Axes.Left.Labels.ValueFormat = valueFormat;
            topChart.Axes.Right.Labels.ValueFormat = valueFormat;
            topChart.Axes.Right.Grid.Visible = false;
            Steema.TeeChart.Styles.Series concensusLine = null;
            Steema.TeeChart.Styles.Series lineMain = null;

            foreach (System.Collections.Generic.KeyValuePair<string, KeyStatsCommonRequest> itemK in dictOfRequestManagers)
            {
                concensusLine = null;
                lineMain = null;
                tempContext = dictOfMainContextBase[itemK.Key];

                string dictionaryKey = "Main" + tempContext.currentGroupID;
                if (dictOfMainSeries.ContainsKey(dictionaryKey))
                {
                    lineMain = (Steema.TeeChart.Styles.Series)dictOfMainSeries[dictionaryKey];
                }

                dictionaryKey = "MainConsensus" + tempContext.currentGroupID;
                if (dictOfMainConsensusSeries.ContainsKey(dictionaryKey))
                {
                    concensusLine = (Steema.TeeChart.Styles.Series)dictOfMainConsensusSeries[dictionaryKey];
                }

                // The caption is the series title up to its first colon. "Sales: Quarterly" gives
                // "Sales", and a title with no colon is used whole. With no main series, title
                // stays null and the axis caption is set to null.
                string title = null;
                if (lineMain != null)
                {
                    int index = lineMain.Title.IndexOf(":");
                    title = (index == -1) ? lineMain.Title : lineMain.Title.Substring(0, index);
                }

                // The flag makes only the first enumerated request take the left side. Every later
                // request takes the right.
                if (first)
                {
                    first = false;
                    if (lineMain != null)
                    {
                        // The context's stored axis wins only when it is not Custom and auto-scale
                        // is unchecked. Otherwise the series goes left. Both calls in
                        // CorrectChartPresentation come from its auto-scale branch, so there the
                        // split is always first-left, rest-right.
                        lineMain.VertAxis = (tempContext.verticalAxis != Steema.TeeChart.Styles.VerticalAxis.Custom && checkBoxAutoScale.Checked == false) ? tempContext.verticalAxis : Steema.TeeChart.Styles.VerticalAxis.Left;
                    }
                    if (concensusLine != null)
                    {
                        concensusLine.VertAxis = (tempContext.verticalAxis != Steema.TeeChart.Styles.VerticalAxis.Custom && checkBoxAutoScale.Checked == false) ? tempContext.verticalAxis : Steema.TeeChart.Styles.VerticalAxis.Left;
                    }
                    // Only Line series provide a color. For other series types, the axis keeps the
                    // white or black text set earlier.
                    if (lineMain is Steema.TeeChart.Styles.Line)
                    {
                        topChart.Axes.Left.Title.Font.Color = (((Steema.TeeChart.Styles.Line)lineMain).Brush.Color);
                        topChart.Axes.Left.Labels.Font.Color = (((Steema.TeeChart.Styles.Line)lineMain).Brush.Color);
                    }
                    topChart.Axes.Left.Title.Caption = title;
                }
                else
                {
                    if (lineMain != null)
                    {
                        lineMain.VertAxis = (tempContext.verticalAxis != Steema.TeeChart.Styles.VerticalAxis.Custom && checkBoxAutoScale.Checked == false) ? tempContext.verticalAxis : Steema.TeeChart.Styles.VerticalAxis.Right;
                    }
                    if (concensusLine != null)
                    {
                        concensusLine.VertAxis = (tempContext.verticalAxis != Steema.TeeChart.Styles.VerticalAxis.Custom && checkBoxAutoScale.Checked == false) ? tempContext.verticalAxis : Steema.TeeChart.Styles.VerticalAxis.Right;
                    }
                    if (lineMain is Steema.TeeChart.Styles.Line)
                    {
                        topChart.Axes.Right.Title.Font.Color = (((Steema.TeeChart.Styles.Line)lineMain).Brush.Color);
                        topChart.Axes.Right.Labels.Font.Color = (((Steema.TeeChart.Styles.Line)lineMain).Brush.Color);
                    }
                    topChart.Axes.Right.Title.Caption = title;
                }
            }
        }
        /// <summary>
        /// Splits series by origin: relative requests go to the left axis captioned "Relative
        /// Value", and all others go right captioned "Value". Both axes use two-decimal labels and
        /// the right grid is hidden. When several series share a side, the last one enumerated sets
        /// that axis's text color.
        /// </summary>
        private void SetRelativeOntheLeftAndRegularOnTheRightAxes()
        {
            ContextBase tempContext = null;
            bool relative;

            topChart.Axes.Left.Labels.ValueFormat = "#0.00";
            topChart.Axes.Right.Labels.ValueFormat = "#0.00";
            topChart.Axes.Right.Grid.Visible = false;
            Steema.TeeChart.Styles.Series concensusLine = null;
            Steema.TeeChart.Styles.Series lineMain = null;

            foreach (System.Collections.Generic.KeyValuePair<string, KeyStatsCommonRequest> itemK in dictOfRequestManagers)
            {
                // A request is relative when its key is also in dictOfRelativeRequestManagers, the
                // same test the classifying loop uses.
                relative = dictOfRelativeRequestManagers.ContainsKey(itemK.Key);
                concensusLine = null;
                lineMain = null;
                tempContext = dictOfMainContextBase[itemK.Key];
                string dictionaryKey = "Main" + tempContext.currentGroupID;
                if (dictOfMainSeries.ContainsKey(dictionaryKey))
                {
                    lineMain = (Steema.TeeChart.Styles.Series)dictOfMainSeries[dictionaryKey];
                }

                dictionaryKey = "MainConsensus" + tempContext.currentGroupID;
                if (dictOfMainConsensusSeries.ContainsKey(dictionaryKey))
                {
                    concensusLine = (Steema.TeeChart.Styles.Series)dictOfMainConsensusSeries[dictionaryKey];
                }

                if (relative)
                {
                    if (lineMain != null)
                    {
                        // A stored non-Custom axis in the context overrides this split only when
                        // auto-scale is unchecked. This is the same rule as in
                        // SetValueLinesOnDiferentAxes.
                        lineMain.VertAxis = (tempContext.verticalAxis != Steema.TeeChart.Styles.VerticalAxis.Custom && checkBoxAutoScale.Checked == false) ? tempContext.verticalAxis : Steema.TeeChart.Styles.VerticalAxis.Left;
                    }
                    if (concensusLine != null)
                    {
                        concensusLine.VertAxis = (tempContext.verticalAxis != Steema.TeeChart.Styles.VerticalAxis.Custom && checkBoxAutoScale.Checked == false) ? tempContext.verticalAxis : Steema.TeeChart.Styles.VerticalAxis.Left;
                    }
                    if (lineMain is Steema.TeeChart.Styles.Line)
                    {
                        topChart.Axes.Left.Title.Font.Color = (((Steema.TeeChart.Styles.Line)lineMain).Brush.Color);
                        topChart.Axes.Left.Labels.Font.Color = (((Steema.TeeChart.Styles.Line)lineMain).Brush.Color);
                    }
                    topChart.Axes.Left.Title.Caption = "Relative Value";
                }
                else
                {
                    if (lineMain != null)
                    {
                        lineMain.VertAxis = (tempContext.verticalAxis != Steema.TeeChart.Styles.VerticalAxis.Custom && checkBoxAutoScale.Checked == false) ? tempContext.verticalAxis : Steema.TeeChart.Styles.VerticalAxis.Right;
                    }
                    if (concensusLine != null)
                    {
                        concensusLine.VertAxis = (tempContext.verticalAxis != Steema.TeeChart.Styles.VerticalAxis.Custom && checkBoxAutoScale.Checked == false) ? tempContext.verticalAxis : Steema.TeeChart.Styles.VerticalAxis.Right;
                    }

                    if (lineMain is Steema.TeeChart.Styles.Line)
                    {
                        topChart.Axes.Right.Title.Font.Color = (((Steema.TeeChart.Styles.Line)lineMain).Brush.Color);
                        topChart.Axes.Right.Labels.Font.Color = (((Steema.TeeChart.Styles.Line)lineMain).Brush.Color);
                    }
                    topChart.Axes.Right.Title.Caption = "Value";
                }
            }
        }

        /// <summary>
        /// Used in the mixed layout to move one request's main and consensus lines to the value
        /// (left) axis. Only the left title takes the line color, and the left labels keep the
        /// palette color. With several value series, the last one placed colors the title.
        /// </summary>
        private void SetAxesAsValue(Steema.TeeChart.Styles.Series concensusLine, Steema.TeeChart.Styles.Series lineMain)
        {

            if (lineMain != null)
                lineMain.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
            if (concensusLine != null)
                concensusLine.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
            if (lineMain is Steema.TeeChart.Styles.Line)
            {
                topChart.Axes.Left.Title.Font.Color = (((Steema.TeeChart.Styles.Line)lineMain).Brush.Color);
            }



        }


        /// <summary>
        /// Mirror of SetAxesAsValue for the percent (right) axis: both lines move right, and a Line
        /// series' brush color goes to the right axis title only.
        /// </summary>
        private void SetAxesAsPercent(Steema.TeeChart.Styles.Series concensusLine, Steema.TeeChart.Styles.Series lineMain)
        {
            if (lineMain != null)
                lineMain.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
            if (concensusLine != null)
                concensusLine.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
            if (lineMain is Steema.TeeChart.Styles.Line)
            {
                topChart.Axes.Right.Title.Font.Color = (((Steema.TeeChart.Styles.Line)lineMain).Brush.Color);
            }
        }


        #region Others

        /// <summary>
        /// Puts every main and consensus line on Both, so both axes show the same scale. With a
        /// single request, it first syncs the inversion of the two axes so they agree once the
        /// series spans both.
        /// </summary>
        private void SetLinesOnBothAxes()
        {
            ContextBase tempContext = null;
            Steema.TeeChart.Styles.Series concensusLine = null;
            Steema.TeeChart.Styles.Series lineMain = null;
            foreach (System.Collections.Generic.KeyValuePair<string, KeyStatsCommonRequest> itemK in dictOfRequestManagers)
            {
                concensusLine = null;
                lineMain = null;
                tempContext = dictOfMainContextBase[itemK.Key];

                string dictionaryKey = "Main" + tempContext.currentGroupID;
                if (dictOfMainSeries.ContainsKey(dictionaryKey))
                {
                    lineMain = (Steema.TeeChart.Styles.Series)dictOfMainSeries[dictionaryKey];
                }

                dictionaryKey = "MainConsensus" + tempContext.currentGroupID;
                if (dictOfMainConsensusSeries.ContainsKey(dictionaryKey))
                {
                    concensusLine = (Steema.TeeChart.Styles.Series)dictOfMainConsensusSeries[dictionaryKey];
                }


                // Inversion is copied from the side the lone series is on to the other side, and
                // the menu check mark follows. Example: series on Left with Left inverted, so
                // Right becomes inverted and its menu item is checked. A series already on Both
                // makes both axes inverted if either one is. With two or more requests, inversion
                // is left alone.
                if (dictOfRequestManagers.Count == 1 && lineMain != null)
                {
                    switch (lineMain.VertAxis)
                    {
                        case Steema.TeeChart.Styles.VerticalAxis.Left:
                            topChart.Axes.Right.Inverted = topChart.Axes.Left.Inverted;
                            invertRightToolStripMenuItem.Checked = topChart.Axes.Left.Inverted;
                            break;
                        case Steema.TeeChart.Styles.VerticalAxis.Right:
                            topChart.Axes.Left.Inverted = topChart.Axes.Right.Inverted;
                            invertLeftToolStripMenuItem.Checked = topChart.Axes.Right.Inverted;
                            break;
                        case Steema.TeeChart.Styles.VerticalAxis.Both:
                            if (topChart.Axes.Left.Inverted || topChart.Axes.Right.Inverted)
                            {
                                topChart.Axes.Left.Inverted = true;
                                topChart.Axes.Right.Inverted = true;
                                invertLeftToolStripMenuItem.Checked = true;
                                invertRightToolStripMenuItem.Checked = true;
                            }
                            break;
                        default:
                            break;
                    }
                }

                // This runs after the inversion sync because the sync reads the series' axis
                // before it becomes Both.
                if (lineMain != null)
                {
                    lineMain.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
                }
                if (concensusLine != null)
                {
                    concensusLine.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Resets interval-change state, then sets localAction to a clone of a fixed action looked
        /// up by key in executeManager. The interactive choices are built last, after localAction
        /// is set.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            ClearIntervalChange();
            // A company's price line (Add with Price) is asked with the price performance action,
            // as the index and industry lines are.
            localAction = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();
            InitInteractiveChoises();
        }

        /// <summary>
        /// Builds the main series and request managers for an action's initStateKey. It returns
        /// true only when InitSeriesAndRequestManagers succeeds, and only then is InitRequestsXML
        /// run. A null ad gives an empty key and leaves keyFirstPart unchanged. The out parameters
        /// come from InitSeriesAndRequestManagers, so callers can hand them to
        /// InitStateByRelativeAction.
        /// </summary>
        public bool InitStateByAction(ActionDescription ad, out ActionDescription cloneActionOut, out Steema.TeeChart.Styles.Series seriesOut)
        {
            bool value = false;
            string keyF = string.Empty;
            if (ad != null)
            {
                keyF = ad.initStateKey;
                keyFirstPart = keyF;
            }

            string tempInitStateKeyInitStateKey = keyF;
            // The combined daily-plus-monthly key builds series and managers from the daily key
            // alone. InitRequestsXML still receives the full combined key, so the request setup
            // can see both parts.
            if (keyF == "MFPricePerformanceDailyMFPricePerformanceMonthly")
            {
                tempInitStateKeyInitStateKey = "MFPricePerformanceDaily";
            }

            if (InitSeriesAndRequestManagers(tempInitStateKeyInitStateKey, out cloneActionOut, out seriesOut))
            {
                InitRequestsXML(keyF);
                value = true;
            }

            return value;
        }

        /// <summary>
        /// Adds relative request managers tied to the main action clone and series produced by
        /// InitStateByAction. A null ad means no relative selection: the relative combo goes back
        /// to its first entry and success is reported without building anything.
        /// </summary>
        public bool InitStateByRelativeAction(ActionDescription ad, ActionDescription cloneActionMain, Steema.TeeChart.Styles.Series seriesMain)
        {
            if (ad == null)
            {
                comboBoxRelativeTo.SelectedIndex = 0;
                return true;
            }
            bool value = false;
            string keyF = string.Empty;
            if (ad != null)
            {
                keyF = ad.initStateKey;
                keyRelativeFirstPart = keyF;
            }

            string tempInitStateKeyInitStateKey = keyF;
            // The same combined-key mapping as the main path applies. The managers use the daily
            // key, while InitRelativeRequestsXML gets the full key.
            if (keyF == "MFPricePerformanceDailyMFPricePerformanceMonthly")
            {
                tempInitStateKeyInitStateKey = "MFPricePerformanceDaily";
            }

            if (InitRelativeRequestManagers(tempInitStateKeyInitStateKey, cloneActionMain, seriesMain))
            {
                InitRelativeRequestsXML(keyF);
                value = true;
            }

            return value;
        }

        /// <summary>
        /// Returns the chart to an empty state: request, context and series dictionaries are
        /// emptied, technical, volume and interval state is reset, the clear/delete buttons are
        /// disabled, and the axes get their defaults. When clearLastSettingPath is true, it also
        /// forgets the remembered settings path and deletes the temporary input file.
        /// </summary>
        protected override void ClearChart(bool clearLastSettingPath)
        {
            if (clearLastSettingPath)
            {
                // Only the common-chart instance forgets its last settings path. TEnvironment
                // decides which of the two stored paths is blanked.
                switch (whoI)
                {
                    case enWhoI.enCommonChart:
                        if (DorteRo.Properties.Settings.Default.TEnvironment == false)
                        {
                            DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPath = "";
                        }
                        else
                        {
                            DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPathTE = "";
                        }
                        break;
                }
            }

            // The request and context dictionaries are cleared together so they stay in step.
            // CorrectChartPresentation reads dictOfMainContextBase by every request key, so a
            // context cleared while its request remained would make that lookup fail.
            dictOfRequestManagers.Clear();
            dictOfRelativeRequestManagers.Clear();
            dictOfRequestManagersDPforTchIndAndOvr.Clear();
            dictOfRequestManagersForPMI_WeeklyPriceForTchInd.Clear();
            dictOfMainActionDescription.Clear();
            dictOfMainContextBase.Clear();
            dictOfMainRelativeActionDescription.Clear();
            dictOfMainRelativeContextBase.Clear();
            dictOfMainSeriesSelected.Clear();
            dictOfPriceInfoForMore.Clear();
            displayIntervalChangeToolStripMenuItem.DropDownItems.Clear();
            displayIntervalChangeToolStripMenuItem.Enabled = false;
            comboBoxPriceSeries.Items.Clear();

            currentIntervalMainKey = null;

            currentTechnicalMainKey = null;
            currentTechnicalTitle = null;
            ClearIntervalChange();
            // The main and consensus series dictionaries go through ClearSeriesFromDictionary
            // rather than being cleared directly like the others.
            ClearSeriesFromDictionary(dictOfMainSeries);
            ClearSeriesFromDictionary(dictOfMainConsensusSeries);
            // These are the same defaults CorrectChartPresentation applies at the start of an
            // auto-scale pass, with both axes also made visible, so a later correction starts from
            // a known state.
            topChart.Axes.Right.Visible = true;
            topChart.Axes.Left.Visible = true;
            topChart.Axes.Right.Grid.Visible = true;
            topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
            topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
            topChart.Axes.Left.Title.Caption = "";
            topChart.Axes.Right.Title.Caption = "";
            topChart.Axes.Left.MinimumOffset = 3;
            // Uses the same palette rule as CorrectChartPresentation: white axis text only for the
            // dark palette without an external input path.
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
            ClearVolume();
            InitAxises();
            ClearTechnical();
            clearAllButton.Enabled = false;
            ClearAllButtonFromTech.Enabled = false;
            ClearSelectedButton.Enabled = false;
            buttonDeleteSelectedFromTech.Enabled = false;
            // Nulling the subheader lines before InitTitles means the titles are rebuilt from
            // empty.
            topChart.SubHeader.Lines = null;
            InitTitles();
            // The temporary input file under the user root's Inputs folder is removed only when
            // the settings path is forgotten too. A failed delete is swallowed so the rest of the
            // reset is not interrupted, and the file may then remain.
            string pathLastInput = string.Format(@"{0}\Inputs\T__T.temp", ConstantsHolder.userRootDir);
            if (clearLastSettingPath)
            {
                try
                {
                    if (File.Exists(pathLastInput))
                    {
                        File.Delete(pathLastInput);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
