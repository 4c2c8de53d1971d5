/*
 * Works out how the top chart's left and right vertical axes are formatted and which axis each
 * main and consensus series is drawn on. It also resets the holder's state when a chart is cleared
 * or started from an action description. CorrectChartPresentation reads dictOfRequestManagers,
 * dictOfRelativeRequestManagers and dictOfMainContextBase to pick a ChartPresentation. It then
 * sends series to the axes through the SetAxesAs*, SetLinesOnBothAxes, SetValueLinesOnDiferentAxes
 * and SetRelativeOntheLeftAndRegularOnTheRightAxes helpers. Each helper finds its series by the
 * keys "Main" or "MainConsensus" joined to the context's currentGroupID. ClearChart empties the
 * same dictionaries and puts the axes back to the defaults that CorrectChartPresentation starts
 * from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Infragistics.Win.UltraWinTabControl;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using Steema.TeeChart;
using Styles = Steema.TeeChart.Styles;

namespace DorteRo.CustomChart
{
    public partial class CustomChartEmbededHolder
    {
        #region methods

        /// <summary>
        /// Runs in two modes. With auto scale checked or in tearsheet mode, it reclassifies every
        /// request and rebuilds axis formats, captions, colours and series placement from scratch.
        /// Otherwise it clears the captions and, for exactly two requests, makes sure they sit on
        /// opposite axes. Both modes end with CorrectInvertedByState, so that call always sees the
        /// final axis assignment.
        /// </summary>
        private void CorrectChartPresentation()
        {
            // this function settup prcentage and value axes depending on presentation properties
            ContextBase tempContext = null;
            // correct only at AutoScale action or at Tearsheet mode
            if (checkBoxAutoScale.Checked || itIsTearsheet)
            {
                // Across the loop, tempContext ends up holding the context of the last
                // non-relative entry, or stays null if every entry is relative.
                tempContext = null;
                // "RelativeValue" is set by any value-type display or any relative entry, and
                // "RegularValueOther" by any percent-type display. These two flags alone decide
                // chartPresentation below.
                bool isThereAtLeastOneRelativeValue = false;
                bool isThereAtLeastOneRelativePercent = false;
                bool isThereAtLeastOneRegularValueOther = false;
                // numOfMainAction counts value-type entries, relative ones included.
                // numOfRelativeMainAction counts only relative ones, so equal counts mean every
                // value-type entry is relative.
                int numOfRelativeMainAction = 0;
                int numOfMainAction = 0;
                foreach (KeyValuePair<string, KeyStatsCommonRequest> keyValuePair in this.dictOfRequestManagers)
                {
                    // A key that also appears among the relative request managers is treated as a
                    // value series, whatever its displayAs. It raises both value flags and both
                    // counters, and its context is never read here.
                    if (this.dictOfRelativeRequestManagers.ContainsKey(keyValuePair.Key))
                    {
                        isThereAtLeastOneRelativeValue = true;
                        isThereAtLeastOneRelativePercent = true;
                        ++numOfRelativeMainAction;
                        ++numOfMainAction;
                    }
                    else
                    {
                        // The cast result is used without a null check, so every key of
                        // dictOfRequestManagers must also be in dictOfMainContextBase or the next
                        // line throws.
                        tempContext = (this.dictOfMainContextBase[keyValuePair.Key] as ContextBase);
                        // Percentage-style displays (performance, percent changes, excess and
                        // relative percent changes) only mark a percent series. Difference, ratio
                        // and plain value displays mark a value series and are counted. A
                        // displayAs not listed here changes neither flag.
                        switch (tempContext.displayAs)
                        {
                            case ContextBase.DisplayAs.performance:
                                isThereAtLeastOneRegularValueOther = true;
                                break;
                            case ContextBase.DisplayAs.value:
                                ++numOfMainAction;
                                isThereAtLeastOneRelativeValue = true;
                                break;
                            case ContextBase.DisplayAs.prcChangeP2P:
                                isThereAtLeastOneRegularValueOther = true;
                                break;
                            case ContextBase.DisplayAs.prcChangeP2PminYear:
                                isThereAtLeastOneRegularValueOther = true;
                                break;
                            case ContextBase.DisplayAs.absExcess3MoPrc:
                                isThereAtLeastOneRegularValueOther = true;
                                break;
                            case ContextBase.DisplayAs.absExcess1YrPrcChange:
                                isThereAtLeastOneRegularValueOther = true;
                                break;
                            case ContextBase.DisplayAs.changeP2P:
                                ++numOfMainAction;
                                isThereAtLeastOneRelativeValue = true;
                                break;
                            case ContextBase.DisplayAs.changeP2PminYear:
                                ++numOfMainAction;
                                isThereAtLeastOneRelativeValue = true;
                                break;
                            case ContextBase.DisplayAs.relativeRatio:
                                ++numOfMainAction;
                                isThereAtLeastOneRelativeValue = true;
                                break;
                            case ContextBase.DisplayAs.relativeDifference:
                                ++numOfMainAction;
                                isThereAtLeastOneRelativeValue = true;
                                break;
                            case ContextBase.DisplayAs.relativePerformance:
                                isThereAtLeastOneRegularValueOther = true;
                                break;
                            case ContextBase.DisplayAs.relative3MoPrcChange:
                                isThereAtLeastOneRegularValueOther = true;
                                break;
                            case ContextBase.DisplayAs.relative3MoDiff:
                                ++numOfMainAction;
                                isThereAtLeastOneRelativeValue = true;
                                break;
                            case ContextBase.DisplayAs.relativeExcess3MoPrc:
                                isThereAtLeastOneRegularValueOther = true;
                                break;
                            case ContextBase.DisplayAs.relative1YrPrcChange:
                                isThereAtLeastOneRegularValueOther = true;
                                break;
                            case ContextBase.DisplayAs.relative1YrDiff:
                                ++numOfMainAction;
                                isThereAtLeastOneRelativeValue = true;
                                break;
                            case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                                isThereAtLeastOneRegularValueOther = true;
                                break;
                        }
                    }
                }
                // chartPresentation is only reassigned when at least one flag is set. With an
                // empty request dictionary, or only unlisted display kinds, it keeps its previous
                // value and the switch below uses that.
                if (isThereAtLeastOneRegularValueOther && isThereAtLeastOneRelativeValue)
                    chartPresentation = ChartPresentation.mixPerformanceAndValue;
                else if (isThereAtLeastOneRegularValueOther && !isThereAtLeastOneRelativeValue)
                    chartPresentation = ChartPresentation.onlyPerformance;
                else if (!isThereAtLeastOneRegularValueOther && isThereAtLeastOneRelativeValue)
                    chartPresentation = ChartPresentation.onlyValue;

                // These defaults mirror the reset in ClearChart: percent labels, no captions and a
                // visible right grid. The presentation cases below override only what differs.
                topChart.Axes.Right.Grid.Visible = true;
                topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
                topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                topChart.Axes.Left.Title.Caption = "";
                topChart.Axes.Right.Title.Caption = "";
                topChart.Axes.Left.MinimumOffset = 3;

                // White axis text is used only for the dark palette when no externalInputPath is
                // set; an external input always gets black text.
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

                // None of the cases below moves the series themselves except through the helper
                // methods; the format and caption lines only change axis appearance.
                switch (chartPresentation)
                {
                    case ChartPresentation.onlyValue:
                        // isThereAtLeastOneRelativePercent is set only by relative entries, so
                        // this branch means no relative request is present.
                        if (!isThereAtLeastOneRelativePercent)
                        {
                            // With exactly two plain value series each one gets its own axis and
                            // colour. With one series, or three or more, all series share both
                            // axes with a two-decimal format.
                            if (dictOfRequestManagers.Count != 2)
                            {
                                topChart.Axes.Left.Labels.ValueFormat = "#0.00";
                                topChart.Axes.Right.Labels.ValueFormat = "#0.00";
                                SetLinesOnBothAxes();
                            }
                            else
                            {
                                // tempContext is passed along but SetValueLinesOnDiferentAxes
                                // reloads it for each entry, so the value computed above does not
                                // affect the result.
                                SetValueLinesOnDiferentAxes(tempContext, "#0.00");
                            }
                        }
                        else
                        {
                            // Example: one relative entry plus one "value" entry gives 1 relative
                            // against 2 main, so relative series go left and the regular one goes
                            // right. Two relative entries give 2 against 2 and share both axes.
                            if (numOfRelativeMainAction == numOfMainAction)
                            {
                                topChart.Axes.Left.Labels.ValueFormat = "#0.00";
                                topChart.Axes.Right.Labels.ValueFormat = "#0.00";
                                SetLinesOnBothAxes();
                            }
                            else
                                SetRelativeOntheLeftAndRegularOnTheRightAxes();
                        }
                        break;

                    // Mixed content puts value-type series on the left axis with decimal labels
                    // and percent-type series on the right axis with percent labels. Each axis
                    // gets a caption naming its kind.
                    case ChartPresentation.mixPerformanceAndValue:
                        topChart.Axes.Left.Labels.ValueFormat = "#0.00";
                        topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                        topChart.Axes.Left.Title.Caption = "Value";
                        topChart.Axes.Right.Title.Caption = "Performance";
                        topChart.Axes.Left.MinimumOffset = 5;

                        // Only the left (value) grid stays visible, so the two scales do not draw
                        // overlapping grid lines.
                        topChart.Axes.Right.Grid.Visible = false;
                        Steema.TeeChart.Styles.Series lineConcensus = null;
                        Steema.TeeChart.Styles.Series lineMain = null;
                        // This second pass repeats the classification of the first loop but acts
                        // on it, moving each request's main and consensus series to the matching
                        // side.
                        foreach (KeyValuePair<string, KeyStatsCommonRequest> keyValuePair in this.dictOfRequestManagers)
                        {
                            bool isRelative = this.dictOfRelativeRequestManagers.ContainsKey(keyValuePair.Key);

                            // Both series references are reset on every pass, so an entry whose
                            // group has no series in a dictionary passes null rather than the
                            // previous entry's series.
                            lineConcensus = null;
                            lineMain = null;
                            tempContext = (this.dictOfMainContextBase[keyValuePair.Key] as ContextBase);
                            string mainGroupKey = "Main" + tempContext.currentGroupID;
                            if (this.dictOfMainSeries.ContainsKey(mainGroupKey))
                                lineMain = this.dictOfMainSeries[mainGroupKey];
                            string mainConGroupKey = "MainConsensus" + tempContext.currentGroupID;
                            if (this.dictOfMainConsensusSeries.ContainsKey(mainConGroupKey))
                                lineConcensus = this.dictOfMainConsensusSeries[mainConGroupKey];

                            // Relative entries always go to the value (left) axis and skip their
                            // displayAs, matching how they were counted above.
                            if (isRelative)
                            {
                                SetAxesAsValue(lineConcensus, lineMain);
                                continue;
                            }
                            // Each case here matches the flag set in the first loop: value-type
                            // displays go left through SetAxesAsValue, percent-type ones go right
                            // through SetAxesAsPercent. An unlisted displayAs leaves that entry's
                            // series where they were.
                            switch (tempContext.displayAs)
                            {
                                case ContextBase.DisplayAs.performance:
                                    SetAxesAsPercent(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.value:
                                    SetAxesAsValue(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.prcChangeP2P:
                                    SetAxesAsPercent(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.prcChangeP2PminYear:
                                    SetAxesAsPercent(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.changeP2P:
                                    SetAxesAsValue(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.changeP2PminYear:
                                    SetAxesAsValue(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.absExcess3MoPrc:
                                    SetAxesAsPercent(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.absExcess1YrPrcChange:
                                    SetAxesAsPercent(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.relativeRatio:
                                    SetAxesAsValue(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.relativeDifference:
                                    SetAxesAsValue(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.relativePerformance:
                                    SetAxesAsPercent(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.relative3MoPrcChange:
                                    SetAxesAsPercent(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.relative3MoDiff:
                                    SetAxesAsValue(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.relativeExcess3MoPrc:
                                    SetAxesAsPercent(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.relative1YrPrcChange:
                                    SetAxesAsPercent(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.relative1YrDiff:
                                    SetAxesAsValue(lineConcensus, lineMain);
                                    break;
                                case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                                    SetAxesAsPercent(lineConcensus, lineMain);
                                    break;
                            }
                        }
                        break;

                    // Percent-only content uses the same two-series rule as onlyValue. Exactly two
                    // series are split across the axes with percent labels; any other count shares
                    // both axes with the right grid hidden.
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
                }
            }
            else
            {
                // Manual mode: existing axis assignments are kept and only a series set to Both is
                // moved, when exactly two requests are shown.
                topChart.Axes.Left.Title.Caption = "";
                topChart.Axes.Right.Title.Caption = "";
                if (dictOfRequestManagers.Count == 2)
                {
                    KeyValuePair<string, KeyStatsCommonRequest> keyValuePairFirst;
                    KeyValuePair<string, KeyStatsCommonRequest> keyValuePairSecond;
                    ContextBase tempContextFirst = null;
                    ContextBase tempContextSecond = null;
                    Steema.TeeChart.Styles.Series lineConsensusFirst = null;
                    Steema.TeeChart.Styles.Series lineMainFirst = null;
                    Steema.TeeChart.Styles.Series lineConsensusSecond = null;
                    Steema.TeeChart.Styles.Series lineMainSecond = null;
                    int numOfIteration = 0;
                    // numOfIteration only goes from 0 to 1, so the first enumerated entry fills
                    // the "First" variables and every later entry the "Second" ones. With the
                    // Count check above there is exactly one later entry.
                    foreach (KeyValuePair<string, KeyStatsCommonRequest> keyValuePair in this.dictOfRequestManagers)
                    {
                        if (numOfIteration == 0)
                        {
                            keyValuePairFirst = keyValuePair;
                            tempContextFirst = (this.dictOfMainContextBase[keyValuePairFirst.Key] as ContextBase);
                            string mainGroupFirstKey = "Main" + tempContextFirst.currentGroupID;
                            if (this.dictOfMainSeries.ContainsKey(mainGroupFirstKey))
                                lineMainFirst = this.dictOfMainSeries[mainGroupFirstKey];
                            string mainConGroupFirstKey = "MainConsensus" + tempContextFirst.currentGroupID;
                            if (this.dictOfMainConsensusSeries.ContainsKey(mainConGroupFirstKey))
                                lineConsensusFirst = this.dictOfMainConsensusSeries[mainConGroupFirstKey];
                            numOfIteration = 1;
                        }
                        else
                        {
                            keyValuePairSecond = keyValuePair;
                            tempContextSecond = (this.dictOfMainContextBase[keyValuePairSecond.Key] as ContextBase);
                            string mainGroupFirstKey = "Main" + tempContextSecond.currentGroupID;
                            if (this.dictOfMainSeries.ContainsKey(mainGroupFirstKey))
                                lineMainSecond = this.dictOfMainSeries[mainGroupFirstKey];
                            string mainConGroupFirstKey = "MainConsensus" + tempContextSecond.currentGroupID;
                            if (this.dictOfMainConsensusSeries.ContainsKey(mainConGroupFirstKey))
                                lineConsensusSecond = this.dictOfMainConsensusSeries[mainConGroupFirstKey];
                        }
                    }
                    // If the first main series sits on one side and the second spans both axes,
                    // the second is moved to the opposite side of the first. Its consensus series
                    // and its context's verticalAxis follow, so the choice is kept in the context.
                    // A first series on any other axis value, such as Custom, leaves everything
                    // unchanged.
                    if (lineMainFirst != null && lineMainSecond != null && lineMainFirst.VertAxis != Steema.TeeChart.Styles.VerticalAxis.Both && lineMainSecond.VertAxis == Steema.TeeChart.Styles.VerticalAxis.Both)
                    {
                        switch (lineMainFirst.VertAxis)
                        {
                            case Steema.TeeChart.Styles.VerticalAxis.Left:
                                lineMainSecond.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                if (lineConsensusSecond != null)
                                    lineConsensusSecond.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                tempContextSecond.verticalAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                break;
                            case Steema.TeeChart.Styles.VerticalAxis.Right:
                                lineMainSecond.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                                if (lineConsensusSecond != null)
                                    lineConsensusSecond.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                                tempContextSecond.verticalAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                                break;
                        }
                    }
                    else if (lineMainFirst != null && lineMainSecond != null && lineMainFirst.VertAxis == Steema.TeeChart.Styles.VerticalAxis.Both && lineMainSecond.VertAxis != Steema.TeeChart.Styles.VerticalAxis.Both)
                    {
                        switch (lineMainSecond.VertAxis)
                        {
                            case Steema.TeeChart.Styles.VerticalAxis.Left:
                                lineMainFirst.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                if (lineConsensusFirst != null)
                                    lineConsensusFirst.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                tempContextFirst.verticalAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                break;
                            case Steema.TeeChart.Styles.VerticalAxis.Right:
                                lineMainFirst.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                                if (lineConsensusFirst != null)
                                    lineConsensusFirst.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                                tempContextFirst.verticalAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                                break;
                        }
                    }
                }
            }
            // Runs after all VertAxis changes in either mode, so inversion is applied to the final
            // layout.
            CorrectInvertedByState();
        }

        /// <summary>
        /// Picks label precision from the axis's data range (MaxYValue minus MinYValue). The "%"
        /// test keeps percent axes in percent formats and value axes in plain number formats.
        /// </summary>
        private void CorrectAxesFormat(Axis ax)
        {
            if (ax.Labels.ValueFormat.IndexOf("%") != -1)
            {
                // Percent example: a range of 0.005 gives "0.000%", 0.05 gives "0.00%", and 0.3
                // gives "0%".
                if ((ax.MaxYValue - ax.MinYValue) < 0.01)
                    ax.Labels.ValueFormat = "0.000%";
                else if ((ax.MaxYValue - ax.MinYValue) < 0.1)
                    ax.Labels.ValueFormat = "0.00%";
                else
                    ax.Labels.ValueFormat = "0%";

                // logFormatTwoDigits overrides the range-based percent choice above, always giving
                // two decimals.
                if (logFormatTwoDigits)
                {
                    ax.Labels.ValueFormat = "0.00%"; 
                }
            }
            else
            {
                // Value example: a range of 0.4 gives "0.0000", 7 gives "0.00", 50 gives "0.0",
                // and 250 gives "#,##0" with thousands separators. The bounds use <=, so a range
                // of exactly 1.0 gives "0.000".
                if ((ax.MaxYValue - ax.MinYValue) <= 0.5)
                    ax.Labels.ValueFormat = "0.0000";
                else if ((ax.MaxYValue - ax.MinYValue) <= 1.0)
                    ax.Labels.ValueFormat = "0.000";
                else if ((ax.MaxYValue - ax.MinYValue) <= 10.0)
                    ax.Labels.ValueFormat = "0.00";
                else if ((ax.MaxYValue - ax.MinYValue) <= 100.0)
                    ax.Labels.ValueFormat = "0.0";
                else
                    ax.Labels.ValueFormat = "#,##0";
            }
        }

        /// <summary>
        /// Splits the requests between the two axes: the first enumerated request takes the left
        /// axis and every later one takes the right. Each axis gets that series' line colour and
        /// title as its caption. Both axes get the same valueFormat, and the right grid is hidden
        /// so only the left scale draws grid lines.
        /// </summary>
        private void SetValueLinesOnDiferentAxes(ContextBase tempContext, string valueFormat)
        {
            // needAssign is true only for the first entry and marks the one that goes to the left
            // axis.
            bool needAssign = true;
            topChart.Axes.Left.Labels.ValueFormat = valueFormat;
            topChart.Axes.Right.Labels.ValueFormat = valueFormat;
            topChart.Axes.Right.Grid.Visible = false;
            Steema.TeeChart.Styles.Series lineConcensus = null;
            Steema.TeeChart.Styles.Series lineMain = null;
            foreach (KeyValuePair<string, KeyStatsCommonRequest> keyValuePair in this.dictOfRequestManagers)
            {
                lineConcensus = null;
                lineMain = null;
                // The tempContext parameter is overwritten here on every pass, so the caller's
                // value is never read.
                tempContext = (this.dictOfMainContextBase[keyValuePair.Key] as ContextBase);
                string mainGroupKey = "Main" + tempContext.currentGroupID;
                if (this.dictOfMainSeries.ContainsKey(mainGroupKey))
                    lineMain = this.dictOfMainSeries[mainGroupKey];
                string mainConGroupKey = "MainConsensus" + tempContext.currentGroupID;
                if (this.dictOfMainConsensusSeries.ContainsKey(mainConGroupKey))
                    lineConcensus = this.dictOfMainConsensusSeries[mainConGroupKey];
                // The caption is the series title up to its first colon. For example, "A: B" gives
                // "A", and a title without a colon is used whole. With no main series the caption
                // becomes null.
                string tempTitle = null;
                if (lineMain != null)
                {
                    int ind = lineMain.Title.IndexOf(":");
                    if (ind == -1)
                    {
                        tempTitle = lineMain.Title;
                    }
                    else
                    {
                        tempTitle = lineMain.Title.Substring(0, ind);
                    }
                }

                if (needAssign)
                {
                    needAssign = false;
                    // Series are moved between axes only when displayOnlyEPS is set. Otherwise
                    // only colours and captions change and each series stays on its current axis.
                    if (displayOnlyEPS)
                    {
                        // A context axis of Custom, auto scale, or tearsheet mode forces the left
                        // axis. Otherwise the axis stored in the context is kept, even if it is
                        // not Left.
                        if (lineMain != null)
                            lineMain.VertAxis = (tempContext.verticalAxis == Styles.VerticalAxis.Custom || checkBoxAutoScale.Checked || itIsTearsheet) ? Styles.VerticalAxis.Left : tempContext.verticalAxis;
                        if (lineConcensus != null)
                            lineConcensus.VertAxis = (tempContext.verticalAxis == Styles.VerticalAxis.Custom || checkBoxAutoScale.Checked || itIsTearsheet) ? Styles.VerticalAxis.Left : tempContext.verticalAxis;
                    }
                    // Axis text takes the line colour only for Line series; other series types
                    // keep the colour set earlier.
                    if (lineMain is Steema.TeeChart.Styles.Line)
                    {
                        topChart.Axes.Left.Title.Font.Color = ((Styles.Line)lineMain).Brush.Color;
                        topChart.Axes.Left.Labels.Font.Color = ((Styles.Line)lineMain).Brush.Color;
                    }
                    topChart.Axes.Left.Title.Caption = tempTitle;
                }
                else
                {
                    if (displayOnlyEPS)
                    {
                        // Same rule as the left branch, but the forced side is Right. With three
                        // or more requests, each later one overwrites the right axis colour and
                        // caption, so the last one wins.
                        if (lineMain != null)
                            lineMain.VertAxis = (tempContext.verticalAxis == Styles.VerticalAxis.Custom || checkBoxAutoScale.Checked || itIsTearsheet) ? Styles.VerticalAxis.Right : tempContext.verticalAxis;
                        if (lineConcensus != null)
                            lineConcensus.VertAxis = (tempContext.verticalAxis == Styles.VerticalAxis.Custom || checkBoxAutoScale.Checked || itIsTearsheet) ? Styles.VerticalAxis.Right : tempContext.verticalAxis;
                    }
                    if (lineMain is Steema.TeeChart.Styles.Line)
                    {
                        topChart.Axes.Right.Title.Font.Color = ((Styles.Line)lineMain).Brush.Color;
                        topChart.Axes.Right.Labels.Font.Color = ((Styles.Line)lineMain).Brush.Color;
                    }
                    topChart.Axes.Right.Title.Caption = tempTitle;
                }
            }
        }

        /// <summary>
        /// Used in onlyValue mode when relative and regular value series are both present. Relative
        /// series go on the left axis captioned "Relative Value" and regular ones on the right axis
        /// captioned "Value". Both axes use two-decimal labels.
        /// </summary>
        private void SetRelativeOntheLeftAndRegularOnTheRightAxes()
        {
            ContextBase tempContext = null;
            bool isRelative;
            topChart.Axes.Left.Labels.ValueFormat = "#0.00";
            topChart.Axes.Right.Labels.ValueFormat = "#0.00";
            topChart.Axes.Right.Grid.Visible = false;
            Steema.TeeChart.Styles.Series lineConcensus = null;
            Steema.TeeChart.Styles.Series lineMain = null;
            foreach (KeyValuePair<string, KeyStatsCommonRequest> keyValuePair in this.dictOfRequestManagers)
            {
                isRelative = this.dictOfRelativeRequestManagers.ContainsKey(keyValuePair.Key);

                lineConcensus = null;
                lineMain = null;
                tempContext = (this.dictOfMainContextBase[keyValuePair.Key] as ContextBase);
                string mainGroupKey = "Main" + tempContext.currentGroupID;
                if (this.dictOfMainSeries.ContainsKey(mainGroupKey))
                    lineMain = this.dictOfMainSeries[mainGroupKey];
                string mainConGroupKey = "MainConsensus" + tempContext.currentGroupID;
                if (this.dictOfMainConsensusSeries.ContainsKey(mainConGroupKey))
                    lineConcensus = this.dictOfMainConsensusSeries[mainConGroupKey];

                // The forced side applies when the context axis is Custom or auto scale is
                // checked. Unlike SetValueLinesOnDiferentAxes, tearsheet mode alone does not force
                // it, so the context's stored axis is kept then.
                if (isRelative)
                {
                    if (lineMain != null)
                        lineMain.VertAxis = (tempContext.verticalAxis == Styles.VerticalAxis.Custom || checkBoxAutoScale.Checked) ? Styles.VerticalAxis.Left : tempContext.verticalAxis;
                    if (lineConcensus != null)
                        lineConcensus.VertAxis = (tempContext.verticalAxis == Styles.VerticalAxis.Custom || checkBoxAutoScale.Checked) ? Styles.VerticalAxis.Left : tempContext.verticalAxis;
                    // With several series on one side, each overwrites the axis text colour, so
                    // the last series enumerated for that side sets it.
                    if (lineMain is Steema.TeeChart.Styles.Line)
                    {
                        topChart.Axes.Left.Title.Font.Color = ((Styles.Line)lineMain).Brush.Color;
                        topChart.Axes.Left.Labels.Font.Color = ((Styles.Line)lineMain).Brush.Color;
                    }
                    topChart.Axes.Left.Title.Caption = "Relative Value";
                }
                else
                {
                    if (lineMain != null)
                        lineMain.VertAxis = (tempContext.verticalAxis == Styles.VerticalAxis.Custom || checkBoxAutoScale.Checked) ? Styles.VerticalAxis.Right : tempContext.verticalAxis;
                    if (lineConcensus != null)
                        lineConcensus.VertAxis = (tempContext.verticalAxis == Styles.VerticalAxis.Custom || checkBoxAutoScale.Checked) ? Styles.VerticalAxis.Right : tempContext.verticalAxis;
                    if (lineMain is Steema.TeeChart.Styles.Line)
                    {
                        topChart.Axes.Right.Title.Font.Color = ((Styles.Line)lineMain).Brush.Color;
                        topChart.Axes.Right.Labels.Font.Color = ((Styles.Line)lineMain).Brush.Color;
                    }
                    topChart.Axes.Right.Title.Caption = "Value";
                }
            }
        }

        /// <summary>
        /// Puts a main series and its consensus series on the left (value) axis. Either may be null
        /// and is then skipped. The left title takes the line colour, while label colours are left
        /// as they are.
        /// </summary>
        private void SetAxesAsValue(Steema.TeeChart.Styles.Series concensusLine, Steema.TeeChart.Styles.Series lineMain)
        {
            if (lineMain != null)
                lineMain.VertAxis = Styles.VerticalAxis.Left;
            if (concensusLine != null)
                concensusLine.VertAxis = Styles.VerticalAxis.Left;
            if (lineMain is Steema.TeeChart.Styles.Line)
            {
                topChart.Axes.Left.Title.Font.Color = ((Styles.Line)lineMain).Brush.Color;
            }
        }

        /// <summary>
        /// Right-axis counterpart of SetAxesAsValue, used for percent-type series.
        /// </summary>
        private void SetAxesAsPercent(Steema.TeeChart.Styles.Series concensusLine, Steema.TeeChart.Styles.Series lineMain)
        {
            if (lineMain != null)
                lineMain.VertAxis = Styles.VerticalAxis.Right;
            if (concensusLine != null)
                concensusLine.VertAxis = Styles.VerticalAxis.Right;
            if (lineMain is Steema.TeeChart.Styles.Line)
            {
                topChart.Axes.Right.Title.Font.Color = ((Styles.Line)lineMain).Brush.Color;
            }
        }

        /// <summary>
        /// Makes every main and consensus series span both vertical axes, so left and right show
        /// the same scale.
        /// </summary>
        private void SetLinesOnBothAxes()
        {
            ContextBase tempContext = null;
            Steema.TeeChart.Styles.Series lineConcensus = null;
            Steema.TeeChart.Styles.Series lineMain = null;
            foreach (KeyValuePair<string, KeyStatsCommonRequest> keyValuePair in this.dictOfRequestManagers)
            {
                lineConcensus = null;
                lineMain = null;
                tempContext = (this.dictOfMainContextBase[keyValuePair.Key] as ContextBase);
                string mainGroupKey = "Main" + tempContext.currentGroupID;
                if (this.dictOfMainSeries.ContainsKey(mainGroupKey))
                    lineMain = this.dictOfMainSeries[mainGroupKey];
                string mainConGroupKey = "MainConsensus" + tempContext.currentGroupID;
                if (this.dictOfMainConsensusSeries.ContainsKey(mainConGroupKey))
                    lineConcensus = this.dictOfMainConsensusSeries[mainConGroupKey];

                // With a single request, the inversion of the axis the series was on is copied to
                // the other axis before it spans both. The matching menu checkbox is updated too,
                // so the shared scale keeps its orientation.
                if (dictOfRequestManagers.Count == 1 && lineMain != null)
                {
                    switch (lineMain.VertAxis)
                    {
                        case Styles.VerticalAxis.Left:
                            topChart.Axes.Right.Inverted = topChart.Axes.Left.Inverted;
                            invertRightToolStripMenuItem.Checked = topChart.Axes.Left.Inverted;
                            break;
                        case Styles.VerticalAxis.Right:
                            topChart.Axes.Left.Inverted = topChart.Axes.Right.Inverted;
                            invertLeftToolStripMenuItem.Checked = topChart.Axes.Right.Inverted;
                            break;
                        // A series already on both axes makes both inverted if either one was, so
                        // the two scales cannot disagree.
                        case Styles.VerticalAxis.Both:
                            if (topChart.Axes.Left.Inverted || topChart.Axes.Right.Inverted)
                            {
                                topChart.Axes.Left.Inverted = topChart.Axes.Right.Inverted = true;
                                invertLeftToolStripMenuItem.Checked = invertRightToolStripMenuItem.Checked = true;
                            }
                            break;
                    }
                }

                if (lineMain != null)
                    lineMain.VertAxis = Styles.VerticalAxis.Both;
                if (lineConcensus != null)
                    lineConcensus.VertAxis = Styles.VerticalAxis.Both;
            }
        }

        /// <summary>
        /// ad is not used; resetting the interactive choices is the whole init.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            this.InitInteractiveChoises();
        }

        /// <summary>
        /// Returns true only when InitSeriesAndRequestManagers succeeds, and only then are the
        /// requests XML initialised. cloneActionOut and seriesOut come straight from that call.
        /// With a null ad the key is empty and keyFirstPart keeps its old value.
        /// </summary>
        public bool InitStateByAction(ActionDescription ad, out ActionDescription cloneActionOut, out Steema.TeeChart.Styles.Series seriesOut)
        {
            bool result = false;

            string keyActionDesc = string.Empty;
            if (ad != null)
            {
                keyActionDesc = ad.initStateKey;
                this.keyFirstPart = keyActionDesc;
            }
            // The combined daily-plus-monthly key is narrowed to the daily key for series setup,
            // while InitRequestsXML still gets the full combined key.
            string key = keyActionDesc == "MFPricePerformanceDailyMFPricePerformanceMonthly" ? "MFPricePerformanceDaily" : keyActionDesc;
            if (this.InitSeriesAndRequestManagers(key, out cloneActionOut, out seriesOut))
            {
                this.InitRequestsXML(keyActionDesc);

                result = true;
            }

            return result;
        }

        /// <summary>
        /// Relative counterpart of InitStateByAction. It links the relative request to the main
        /// action clone and series produced there, and records the key in keyRelativeFirstPart.
        /// </summary>
        public bool InitStateByRelativeAction(ActionDescription ad, ActionDescription cloneActionMain, Steema.TeeChart.Styles.Series seriesMain)
        {
            bool result = false;

            // No relative action means "relative to nothing": the combo box goes back to its first
            // entry and the call counts as success.
            if (ad == null)
            {
                this.comboBoxRelativeTo.SelectedIndex = 0;
                return true;
            }

            string keyActionDesc = string.Empty;
            if (ad != null)
            {
                keyActionDesc = ad.initStateKey;
                this.keyRelativeFirstPart = keyActionDesc;
            }

            // Same key narrowing as in InitStateByAction; InitRelativeRequestsXML also receives
            // the unnarrowed key.
            string key = keyActionDesc == "MFPricePerformanceDailyMFPricePerformanceMonthly" ? "MFPricePerformanceDaily" : keyActionDesc;
            if (this.InitRelativeRequestManagers(key, cloneActionMain, seriesMain))
            {
                this.InitRelativeRequestsXML(keyActionDesc);

                result = true;
            }

            return result;
        }

        /// <summary>
        /// Clear the chart from any request or series presented on it
        /// </summary>
        protected override void ClearChart(bool clearLastSettingPath)
        {
            // The saved settings path is erased only for a Who.Real holder. TEnvironment picks
            // which of the two stored paths is cleared.
            if (clearLastSettingPath && whoI == Who.Real)
            {
                if (!Properties.Settings.Default.TEnvironment)
                    Properties.Settings.Default.LastInteractiveChartSettingsPath = "";
                else
                    Properties.Settings.Default.LastInteractiveChartSettingsPathTE = "";
            }

            // All request, context and action dictionaries are emptied before the series are
            // removed. Afterwards CorrectChartPresentation and the axis helpers find nothing to
            // place.
            this.dictOfRequestManagers.Clear();
            this.dictOfRelativeRequestManagers.Clear();
            this.dictOfRequestManagersDPforTchIndAndOvr.Clear();
            this.dictOfRequestManagersForPMI_WeeklyPriceForTchInd.Clear();
            this.dictOfMainActionDescription.Clear();
            this.dictOfMainContextBase.Clear();
            this.dictOfMainRelativeActionDescription.Clear();
            this.dictOfMainRelativeContextBase.Clear();
            this.dictOfMainSeriesSelected.Clear();
            this.dictOfPriceInfoForMore.Clear();
            this.displayIntervalChangeToolStripMenuItem.DropDownItems.Clear();
            this.displayIntervalChangeToolStripMenuItem.Enabled = false;
            this.comboBoxPriceSeries.Items.Clear();
            this.currentIntervalMainKey = null;
            this.currentTechnicalMainKey = null;
            this.currentTechnicalTitle = null;
            this.ClearIntervalChange();
            // Series in these two dictionaries are removed through ClearSeriesFromDictionary
            // rather than a plain Clear.
            ClearSeriesFromDictionary(dictOfMainSeries);
            ClearSeriesFromDictionary(dictOfMainConsensusSeries);
            // Axis defaults match the start of CorrectChartPresentation's auto-scale path, with
            // both axes also made visible again.
            topChart.Axes.Right.Visible = true;
            topChart.Axes.Left.Visible = true;
            topChart.Axes.Right.Grid.Visible = true;
            topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
            topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
            topChart.Axes.Left.Title.Caption = "";
            topChart.Axes.Right.Title.Caption = "";
            topChart.Axes.Left.MinimumOffset = 3;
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
            this.ClearVolume();
            this.InitAxises();
            this.ClearTechnical();
            this.clearAllButton.Enabled = false;
            this.ClearAllButtonFromTech.Enabled = false;
            this.ClearSelectedButton.Enabled = false;
            this.buttonDeleteSelectedFromTech.Enabled = false;
            this.InitTitles();
            // The temp file under the user root's Inputs folder is deleted only when the last
            // settings path is cleared too. Any failure to delete it is ignored so clearing still
            // completes.
            string fileTemp = String.Format("{0}\\Inputs\\T__T.temp", ConstantsHolder.userRootDir);
            if (clearLastSettingPath)
            {
                try
                {
                    if (File.Exists(fileTemp))
                        File.Delete(fileTemp);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Empties the volume series, hides it, and zeroes the bounds of its axis so no old volume
        /// scale remains on the next draw.
        /// </summary>
        protected override void ClearVolume()
        {
            this.volume1.Clear();
            this.volume1.Active = false;
            this.axis1.Visible = false;
            this.axis1.Maximum = 0;
            this.axis1.Minimum = 0;
        }

        #endregion methods
    }
}
