/*
 * Applies colour themes, saves and restores the view, and handles printing, clipboard copy, edit
 * mode and refresh for the fundamental history holder. View state travels two ways. The
 * presentation layout is stored as a set of flags in UpdatePresentation and decoded back into
 * holderTopState in RestorePresentation. The external description is an OutRequest XML fragment
 * that CreateDescriptionOfCurrentViewState writes and RestoreCurrentViewStateFromDescription
 * reads. ExportChartToFile restores a description, then redisplays and exports, and clears the
 * external palette at the end. Printing and clipboard copy use the same quadrant flags that
 * InitClipboardSelection and GetCurrentViewLayout report, with the chart as top-left and the table
 * as bottom-left.
 */
namespace DorteRo.PriceActions.FundamentalHistory
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Xml;

    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;

    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinToolbars;
    
    using Newtonsoft.Json.Linq;

    using Steema.TeeChart;
    using Steema.TeeChart.Tools;

    using DorteRo.BaseControls;
    using DorteRo.commonGUI;
    using DorteRo.commonManagement;
    using DorteRo.Constants;
    using DorteRo.KeyStats.KeyStatsCommon;
    using static DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest;
    using DorteRo.Properties;
    
    public partial class FundamentalHistoryLevelHolderEx : BaseHolderControl
    {
        /// <summary>
        /// Report holders and the "lightDefault" palette get a LightSteelBlue split background, and
        /// every other case gets WhiteSmoke. Grid, label and data colours then come from the common
        /// palette, or from the report palette when the holder is part of a report.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                this.splitContainer1.BackColor = System.Drawing.Color.LightSteelBlue;
            }
            else
            {
                this.splitContainer1.BackColor = System.Drawing.Color.WhiteSmoke;
            }

            System.Drawing.Color gridColor = CommonFunctions.commonPalete.backColor;
            System.Drawing.Color labelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            System.Drawing.Color dataColor = CommonFunctions.commonPalete.spreadBodyForeColor;

            if (whoI == whoIam.partOfReport)
            {
                gridColor = CommonFunctions.commonReportPalete.backColor;
                labelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                dataColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            // Row 0 and column 0 of the sheet are treated as labels, and every other cell as data.
            // On a 5-row by 4-column sheet, cells [0,0..3] and [1..4,0] get labelsColor and the
            // remaining 12 cells get dataColor. Every cell's background is set to gridColor.
            int i = 0, j = 0, k = 0;

            // Layout is suspended around the per-cell loop so the sheet lays out once at
            // ResumeLayout instead of after each of the RowCount × ColumnCount colour changes.
            this.fpSpread1.SuspendLayout();

            this.fpSpread1.Sheets[0].GrayAreaBackColor = gridColor;
            this.fpSpread1.Sheets[0].VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, gridColor);
            this.fpSpread1.Sheets[0].HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, gridColor);

            for (i = 0; i < this.fpSpread1.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < this.fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    if (i == 0 || j == 0)
                    {
                        this.fpSpread1.Sheets[0].Cells[i, j].ForeColor = labelsColor;
                    }
                    else
                    {
                        this.fpSpread1.Sheets[0].Cells[i, j].ForeColor = dataColor;

                    }
                    this.fpSpread1.Sheets[0].Cells[i, j].BackColor = gridColor;
                }
            }
            this.fpSpread1.ResumeLayout(true);


            // Each toolbar tool gets the grid colour on its shared appearance and, when it has
            // instance properties, on those too. Setting the disabled colour as well keeps
            // greyed-out tools from showing a different background.
            for (k = 0; k < this.ToolbarsManager.Tools.Count; k++)
            {
                this.ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColor = gridColor;
                this.ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = gridColor;
                if (this.ToolbarsManager.Tools[k].InstanceProps != null)
                {
                    this.ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColor = gridColor;
                    this.ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = gridColor;
                }
            }

            this.ToolbarsManager.Appearance.BackColor = gridColor;

            this.topPanel.BackColor = gridColor;
            this.bottomPanel.BackColor = gridColor;
            
            this.rightLabel.ForeColor = labelsColor;
            // The chart takes the normal palette for standalone use and the report palette inside
            // a report, the same split used for the grid colours above.
            this.SetPaletteToChart(this.topChart, whoI != whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);

            seriesStatistics.SetThemesAndColorPalette(whoI);
        }

        /// <summary>
        /// Encodes holderTopState as four flags and hands them, with the chart range, estimate
        /// setting and serialized drawings, to the layout store. A state outside the four bar and
        /// line states sets all four flags false.
        /// </summary>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
            string ticker = null;

            bool valueIsVisible = true;
            // Relative states set growthIsVisible, absolute states set isValue, bar states set
            // isGraph and line states set isLine. These fill the same positions as the height,
            // height2, graph and line flags that RestorePresentation reads back.
            bool growthIsVisible = this.holderTopState == HolderTopState.hsBarRelative || this.holderTopState == HolderTopState.hsLineRelative ? true : false;

            bool isValue = this.holderTopState == HolderTopState.hsBarAbsolute || this.holderTopState == HolderTopState.hsLineAbsolute ? true : false;


            bool isGraph = this.holderTopState == HolderTopState.hsBarAbsolute || this.holderTopState == HolderTopState.hsBarRelative;
            bool isLine = this.holderTopState == HolderTopState.hsLineRelative || this.holderTopState == HolderTopState.hsLineAbsolute;

            string drawingList = lansaroDrawings.GetDescription();

            // A holder without a context records its layout under a null ticker rather than
            // failing.
            ticker = this.context != null ? this.context.ticker : null;
            UpdateCurrentPresentationLayout(parentGUID, growthIsVisible, isValue, isGraph, isLine, false, false, false, false, false,
                                            ticker, this.panel1_mainChartMin, this.panel1_mainChartMax, 1, false, this.ShowEstimates, false, false, false, drawingList, valueIsVisible);

            // Only the main container persists the layout, so nested holders update the shared
            // layout without writing it out themselves.
            if (holderIsMainContainer)
            {
                SaveCurrentPresentationLayout();
            }
        }

        /// <summary>
        /// The main container loads the persisted layout before reading from it. Nested holders
        /// read whatever the container already loaded.
        /// </summary>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
        {

            if (holderIsMainContainer)
            {
                LoadSavedPresentationLayout();
            }

            // These defaults are what the decode below sees if the restore call leaves a flag
            // untouched. With line and height2 both true, the first branch picks hsLineAbsolute.
            bool height = false;
            bool height2 = true;
            bool graph = false;
            bool line = true;
            bool finance = false;
            bool valuation = false;
            bool volume = false;
            bool growthTable = false;
            bool adds = false;
            bool chartsOverlap = false;
            bool isBarChart = false;
            string ticker = this.context != null ? this.context.ticker : null;
            string drawingList = string.Empty;
            bool customResponseExists = false;
            bool customResponseIsVisible = false;

            // Most arguments are passed by ref so the stored values overwrite the locals and
            // fields. panel1_mainChartMin, panel1_mainChartMax and ShowEstimates are restored
            // straight into the holder's fields.
            RestoreCurrentPresentationLayout(parentGUID,
											 ref height,
											 ref height2,
											 ref graph,
											 ref line,
											 ref finance,
											 ref valuation,
											 ref volume,
											 ref growthTable,
											 ref adds,
											 ticker,
											 ref this.panel1_mainChartMin,
											 ref this.panel1_mainChartMax,
											 1,
											 false,
											 ref chartsOverlap,
											 ref this.ShowEstimates,
											 ref customResponseExists,
											 ref customResponseIsVisible,
												ref isBarChart,
											 ref drawingList);

            // With onlyDrawings set, the top state is kept as it is and only the drawings below
            // are restored. RefreshByContext relies on this after a redisplay.
            if (!onlyDrawings)
            {
                //restore presentation layout

                if (line && height2 == true)  
                {
                    this.holderTopState = HolderTopState.hsLineAbsolute;
                }
                else if (line && height == true)
                {
                    this.holderTopState = HolderTopState.hsLineRelative;
                }
                else if (graph && height2 == true)
                {
                    this.holderTopState = HolderTopState.hsBarAbsolute;
                }
                else if (graph)
                {
                    // A bar layout with neither height flag set leaves holderTopState unchanged.
                    if (height)
                    {
                        this.holderTopState = HolderTopState.hsBarRelative;
                    }
                }
            }

            // Drawings are restored in both modes, from the description string saved by
            // UpdatePresentation.
            lansaroDrawings.RestoreFromDescription(drawingList);
        }

        /// <summary>
        /// Builds the OutRequest fragment that RestoreCurrentViewStateFromDescription parses back.
        /// The history period is written verbatim from the context, so the reader's period switch
        /// sees the same text.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<OutRequest>");

            sb.AppendFormat("<history>{0}</history>", this.context.HistoryPeriod);

            string scaleMode = "LINEAR";
            // Only the natural-log scale is written as LOG. Every other scale, including linear,
            // is written as LINEAR.
            if (this.GetScale() == TypeOfScale.isLogarithmicE)
                scaleMode = "LOG";
            sb.AppendFormat("<scale>{0}</scale>", scaleMode);

            string mainShow = "MAINVALUE";
            // Any button state other than the growth line is written as MAINVALUE.
            switch (this.absoluteGrowthButtonState)
            {
                case FundamentalHistoryLevelHolderEx.ViewButtonState.hvGrowthLine:
                    mainShow = "MAINGROWTH";
                    break;
                case FundamentalHistoryLevelHolderEx.ViewButtonState.hvLineAbsolute:
                    mainShow = "MAINVALUE";
                    break;
            };

            sb.AppendFormat("<mainpresentation>{0}</mainpresentation>", mainShow);


            string viewId = "LINEABSOLUTE";
            // Both relative states are written as LINERELATIVE, and
            // RestoreCurrentViewStateFromDescription brings that back as hsLineRelative. Bar
            // states fall back to LINEABSOLUTE, so a bar view does not survive a save and restore.
            switch (this.holderTopState)
            {
                case FundamentalHistoryLevelHolderEx.HolderTopState.hsLineAbsolute:
                    viewId = "LINEABSOLUTE";
                    break;
                case FundamentalHistoryLevelHolderEx.HolderTopState.hsLineRelative:
                    viewId = "LINERELATIVE";
                    break;
                case FundamentalHistoryLevelHolderEx.HolderTopState.hsGrowthRelative:
                    viewId = "LINERELATIVE";
                    break;
            }
            sb.AppendFormat("<viewId>{0}</viewId>", viewId);


            string freqS = "MONTHLY";
            // A frequency outside the five listed values is written as MONTHLY. The names match
            // the ones SetExternalFrequency accepts.
            switch (this.frequencyMain)
            {
                case Frequency.annual:
                    {
                        freqS = "ANNUAL";
                        break;
                    }
                case Frequency.quarterly:
                    {
                        freqS = "QUARTERLY";
                        break;
                    }
                case Frequency.monthly:
                    {
                        freqS = "MONTHLY";
                        break;
                    }
                case Frequency.weekly:
                    {
                        freqS = "WEEKLY";
                        break;
                    }
                case Frequency.daily:
                    {
                        freqS = "DAILY";
                        break;
                    }
            }
            sb.AppendFormat("<frequency>{0}</frequency>", freqS);

            // bool.ToString yields "True" or "False". The reader lower-cases before comparing with
            // "false", so these values round-trip.
            sb.AppendFormat("<headerVisible>{0}</headerVisible>", this.topChart.Header.Visible.ToString());
            sb.AppendFormat("<legendVisible>{0}</legendVisible>", this.topChart.Legend.Visible.ToString());
            sb.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", this.topChart.Axes.Bottom.Labels.Angle.ToString());
            sb.AppendFormat("<ShowEstimates>{0}</ShowEstimates>", this.ShowEstimates);
            sb.Append("</OutRequest>");
            return sb.ToString();
        }

        /// <summary>
        /// Applies an OutRequest description to the holder: history period and base date, scale,
        /// top view, main presentation, external palette, and chart header, legend and label angle.
        /// Each element is optional. A missing element either keeps the current setting or applies
        /// the default noted at its step.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(System.Xml.XmlNode description)
        {

            // All lookups use paths rooted at OutRequest, so the node passed in must be the parent
            // of that element, as ExportChartToFile does by passing the document node.
            if (description == null) return;

            string history = string.Empty;
            string scaleMode = string.Empty;
            string viewId = string.Empty;
            string mainShow = string.Empty;

            XmlNode node = null;

            DateTime baseDate;
            DateTime nowDate = DateTime.Now;

            // Stays at the standard minimum date only when no period branch below assigns a date.
            baseDate = ConstantsHolder.standardMinimumDate;

            node = description.SelectSingleNode("OutRequest/history");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                history = node.InnerText.Trim();
                // The frequency is derived from the upper-cased period before the switch. The
                // custom-range branch derives it again from the raw text.
                this.frequencyMain = CommonFunctions.GetFrequencyByInterval(history.ToUpper());
                
                switch (history.ToUpper())
                {
                    // Fixed periods are stored lower-case in the context, and the base date counts
                    // back from now. "Year5" becomes HistoryPeriod "year5" with a base date five
                    // years before now.
                    case "YEAR1":
                        this.context.HistoryPeriod = history.ToLower();
                        baseDate = nowDate.AddYears(-1);
                        break;

                    case "YEAR2":
                        this.context.HistoryPeriod = history.ToLower();
                        baseDate = nowDate.AddYears(-2);
                        break;

                    case "YEAR3":
                        this.context.HistoryPeriod = history.ToLower();
                        baseDate = nowDate.AddYears(-3);
                        break;

                    case "YEAR5":
                        this.context.HistoryPeriod = history.ToLower();
                        baseDate = nowDate.AddYears(-5);
                        break;

                    case "YEAR10":
                        this.context.HistoryPeriod = history.ToLower();
                        baseDate = nowDate.AddYears(-10);
                        break;

                    case "YEAR15":
                        this.context.HistoryPeriod = history.ToLower();
                        baseDate = nowDate.AddYears(-15);
                        break;

                    case "YEAR20":
                        this.context.HistoryPeriod = history.ToLower();
                        baseDate = nowDate.AddYears(-20);
                        break;

                    case "YEAR25":
                        this.context.HistoryPeriod = history.ToLower();
                        baseDate = nowDate.AddYears(-25);
                        break;

                    case "YEAR30":
                        this.context.HistoryPeriod = history.ToLower();
                        baseDate = nowDate.AddYears(-30);
                        break;

                    // MAX uses the custom minimum date as its base instead of an offset from now.
                    case "MAX":
                        this.context.HistoryPeriod = history.ToLower();
                        baseDate = ConstantsHolder.standardCustomMinimumDate;
                        break;

                    default:

                        // 2023-02-17; YYYY-MM-DD

                        string[] listHistoryPeriod = history.Split(';');
                        if (CommonFunctions.TryParseHistoryDate(listHistoryPeriod[0], out DateTime savedFrom))
                        {
                            this.context.HistoryPeriod = history.ToLower();
                            this.frequencyMain = CommonFunctions.GetFrequencyByInterval(history);
                            baseDate = savedFrom;

                            // A single date with no ';' leaves endDate and customEndDate as they
                            // were. An unparsable to part resets the range to end today and clears
                            // the custom end flag.
                            if (listHistoryPeriod.Length > 1)
                            {
                                if (CommonFunctions.TryParseHistoryDate(listHistoryPeriod[1], out DateTime savedTo))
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
                            // An unparsable from date falls back to a ten-year period with the
                            // matching frequency.
                            this.context.HistoryPeriod = "year10";
                            baseDate = nowDate.AddYears(-10);
                            this.frequencyMain = CommonFunctions.GetFrequencyByInterval("YEAR10");
                        }
                        this.frequencyCompare = frequencyMain;
                        break;
                }

                // After any recognised period the compare frequency follows the main one, and the
                // computed base date is stored on the holder.
                this.frequencyCompare = frequencyMain;
                this.baseDate = baseDate;
            }
            else
            {
                // With no history element, the base date stays the standard minimum date while the
                // period and frequencies are set for ten years.
                this.baseDate = baseDate;
                this.context.HistoryPeriod = "YEAR10";
                this.frequencyMain = CommonFunctions.GetFrequencyByInterval("YEAR10");
                this.frequencyCompare = frequencyMain;
            }

            node = description.SelectSingleNode("OutRequest/scale");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                scaleMode = node.InnerText.Trim();

                // SetScale is called only when the chart is not already in the requested mode. LOG
                // switches only from linear, so another non-linear scale is kept. LINEAR switches
                // from any non-linear scale. Unknown values change nothing.
                switch (scaleMode.ToUpper())
                {
                    case "LOG":
                        if (this.GetScale() == TypeOfScale.isLinear)
                        {
                            this.SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
                        }
                        break;

                    case "LINEAR":
                        if (this.GetScale() != TypeOfScale.isLinear)
                        {
                            this.SetScale(this.topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                        }
                        break;
                }
            }

            node = description.SelectSingleNode("OutRequest/viewId");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                viewId = node.InnerText.Trim();
            }

            // An empty or unknown viewId leaves the top state and relative button as they were.
            // LINERELATIVE restores to the line-relative state, which UpdatePresentation
            // recognises.
            switch (viewId.ToUpper())
            {
                case "LINEABSOLUTE":
                    this.holderTopState = HolderTopState.hsLineAbsolute;
                    // The relative button state is set to the opposite of the restored view:
                    // hrvRelative with the absolute view and hrvAbsolute with the relative one.
                    this.relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                    break;

                case "LINERELATIVE":
                    this.holderTopState = HolderTopState.hsLineRelative;
                    this.relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                    break;
            }

            // Unlike viewId, a missing mainpresentation element does not keep the current button.
            // It defaults to MAINVALUE, which sets hvLineAbsolute.
            mainShow = "MAINVALUE";
            node = description.SelectSingleNode("OutRequest/mainpresentation");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                mainShow = node.InnerText.Trim();
            }

            switch (mainShow.ToUpper())
            {
                case "MAINVALUE":       
                    this.absoluteGrowthButtonState = ViewButtonState.hvLineAbsolute;
                    break;

                case "MAINGROWTH":        
                    this.absoluteGrowthButtonState = ViewButtonState.hvGrowthLine;
                    break;
            }

            // CreateDescriptionOfCurrentViewState never writes paletteName, so only externally
            // supplied descriptions set this palette. ExportChartToFile clears it again once the
            // export is done.
            node = description.SelectSingleNode("OutRequest/paletteName");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                string paletteName = node.InnerText.Trim();
                this.paletteForExternalRequest = new Palette();
                this.paletteForExternalRequest.InitPalette(paletteName, true);
            }

            // Only the text "false" hides the header, together with rightLabel, and the legend
            // below works the same way. Any other value leaves the current visibility alone and
            // never forces it back on.
            node = description.SelectSingleNode("OutRequest/headerVisible");
            if (node != null && node.InnerText.Trim() != string.Empty
                && node.InnerText.Trim().ToLower() == "false")
            {
                this.topChart.Header.Visible = false;
                this.rightLabel.Visible = false;
            }

            node = description.SelectSingleNode("OutRequest/legendVisible");
            if (node != null && node.InnerText.Trim() != string.Empty
                && node.InnerText.Trim().ToLower() == "false")
            {
                this.topChart.Legend.Visible = false;
            }

            node = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                int angle = 0;

                // A value that does not parse leaves angle at 0, so "abc" sets the label angle to
                // 0 rather than keeping the current one.
                int.TryParse(node.InnerText.Trim(), out angle);
                this.topChart.Axes.Bottom.Labels.Angle = angle;
            }

            node = description.SelectSingleNode("OutRequest/ShowEstimates");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                // Any non-empty value other than "false", such as "yes", turns estimates on.
                if (node.InnerText.Trim().ToLower() == "false")
                    ShowEstimates = false;
                else
                    ShowEstimates = true;
            }
        }

        /// <summary>
        /// Maps a frequency name written by CreateDescriptionOfCurrentViewState back to
        /// frequencyMain, ignoring case. An unknown name keeps frequencyMain, but frequencyCompare
        /// is still set to match it.
        /// </summary>
        private void SetExternalFrequency(string freq)
        {
            switch (freq.ToUpper())
            {
                case "ANNUAL":
                    {
                        this.frequencyMain = Frequency.annual;
                        break;
                    }
                case "QUARTERLY":
                    {
                        this.frequencyMain = Frequency.quarterly;
                        break;
                    }
                case "MONTHLY":
                    {
                        this.frequencyMain = Frequency.monthly;
                        break;
                    }
                case "WEEKLY":
                    {
                        this.frequencyMain = Frequency.weekly;
                        break;
                    }
                case "DAILY":
                    {
                        this.frequencyMain = Frequency.daily;
                        break;
                    }
            }
            this.frequencyCompare = this.frequencyMain;
        }


        /// <summary>
        /// The view state is restored first so that Display and the export draw with the requested
        /// period, scale and visibility.
        /// </summary>
        public override void ExportChartToFile(ActionDescription ad, System.Xml.XmlDocument description)
        {
            if (description == null) return;
            XmlNode node = null;
            // For an XmlDocument the document element's parent is the document itself, which lets
            // the OutRequest/... paths in the restore method resolve.
            this.RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);
            
            // Without an outFile element nothing is displayed or exported, but the view state
            // above stays applied.
            node = description.SelectSingleNode("OutRequest/outFile");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                string outFile = node.InnerText.Trim();
                // Display recalculates the interval from the context's HistoryPeriod, which the
                // restore just set, and then redraws before the chart is written to the file.
                Display(ad);

                DoExportChartToFile(ad, outFile, topChart, description);
            }

            // The external palette is cleared whether or not an export happened, so later normal
            // drawing does not pick it up.
            this.paletteForExternalRequest = null;
        }

        /// <summary>
        /// The minimum size is the first toolbar's width plus a 10-pixel margin. A 300-pixel
        /// toolbar gives 310.
        /// </summary>
        public override int GetMinimumDimention()
        {
            return this.ToolbarsManager.Toolbars[0].Width + 10;
        }

        /// <summary>
        /// Updates the split positions in the shared layout first. The main container then persists
        /// them, the same order as UpdatePresentation.
        /// </summary>
        public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
        {
            UpdateCurrentSplitersLayout(parentGUID, splitContainer1, null, null, null);

            if (holderIsMainContainer)
            {
                SaveCurrentSplitersLayout();

            }
        }

        /// <summary>
        /// The reverse order: the main container loads the persisted layout before the splitter is
        /// restored from it.
        /// </summary>
        public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
        {
            if (holderIsMainContainer)
            {
                LoadSavedSplitersLayout();
            }

            RestoreCurrentSplitersLayout(parentGUID, splitContainer1, null, null, null);
        }

        /// <summary>
        /// The holder is assigned before Init, and only the left quadrants are offered: the chart
        /// when visible as "Chart", and the bottom panel when visible as "Table".
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {

            clipboardSelection.holder = this;
            clipboardSelection.Init();

            bool topLeftVisible = this.topChart.Visible;
            bool topRightVisible = false;
            bool bottomLeftVisible = this.bottomPanel.Visible;
            bool bottomRightVisible = false;

            clipboardSelection.InitView(topLeftVisible, topRightVisible, bottomLeftVisible, bottomRightVisible, "Chart", "", "Table", "");
        }

        /// <summary>
        /// Draws the selected quadrants into place using the controls' on-screen offsets. Chart
        /// only, table only and all other combinations each have their own branch.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                // Centred, line-limited text format used to draw rightLabel as the table's
                // caption.
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.FormatFlags = StringFormatFlags.LineLimit;

                PrintInfo pi = new PrintInfo();

                pi.ShowColumnHeaders = false;
                pi.ShowRowHeaders = false;
                pi.ShowBorder = false;
                // Both spreads print at 95% of their current zoom with row headers and borders
                // hidden, so a zoom of 1.0 prints at 0.95. The statistics spread keeps its column
                // headers.
                pi.ZoomFactor = fpSpread1.ZoomFactor * 0.95f;

                this.fpSpread1.SetPrintInfo(pi, 0);


                PrintInfo pi1 = new PrintInfo();

                pi1.ShowColumnHeaders = true;
                pi1.ShowRowHeaders = false;
                pi1.ShowBorder = false;
                pi1.ZoomFactor = this.seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;

                this.seriesStatistics.fpSpreadStatistics.SetPrintInfo(pi1, 0);

                if (topLeft && !bottomLeft)
                {
                    if (!Settings.Default.PrintStatistic)
                    {
                        this.topChart.Chart.Draw(graphics, place);
                    }
                    else
                    {
                        // With statistics printing on, the chart gets Panel1's height minus the
                        // statistics splitter position, and the statistics table is drawn directly
                        // below it. A 500-pixel panel with SplitPosition 120 gives a 380-pixel
                        // chart, and the table starts at place.Y + 380.
                        Rectangle p = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));
                        Rectangle p1 = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + p.Height), new Size(this.seriesStatistics.Width, this.seriesStatistics.Height));
                        this.topChart.Chart.Draw(graphics, p);
                        this.seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, p1, 0, 1);
                    }

                }
                else if (!topLeft && bottomLeft)
                {
                    // In table-only mode the label and spread use their own offsets, with no
                    // Panel2 offset added.
                    graphics.DrawString(this.rightLabel.Text, this.rightLabel.Font, Brushes.Black, new RectangleF(new Point(place.X + this.rightLabel.Left, place.Y + this.rightLabel.Top), new Size(this.rightLabel.Width, this.rightLabel.Height)), sf);

                    Rectangle p2 = new Rectangle(new Point(place.X + this.fpSpread1.Left, place.Y + this.fpSpread1.Top), new Size(this.fpSpread1.Width, this.fpSpread1.Height));
                    // The table is shifted right by 5 pixels plus 2.5% of its width, rounded up. A
                    // 400-pixel width gives 5 + 10 = 15, and 410 gives 15.25, which becomes 16.
                    double inc = 5 + p2.Width * 0.05 / 2;
                    p2.X = p2.X + (int)Math.Ceiling(inc);
                    CommonFunctions.PrintTableTo(this.fpSpread1, graphics, p2);
                }
                else
                {
                    if (!Settings.Default.PrintStatistic)
                    {
                        Rectangle p = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height));
                        this.topChart.Chart.Draw(graphics, p);
                    }
                    else
                    {
                        Rectangle p = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));
                        Rectangle p1 = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + p.Height), new Size(this.seriesStatistics.Width, this.seriesStatistics.Height));
                        this.topChart.Chart.Draw(graphics, p);
                        this.seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, p1, 0, 1);
                    }

                    // When both quadrants print, the label and table positions add Panel2's offset
                    // to their own, so they land below or beside the chart as on screen.
                    graphics.DrawString(this.rightLabel.Text, this.rightLabel.Font, Brushes.Black, new RectangleF(new Point(place.X + splitContainer1.Panel2.Left + this.rightLabel.Left, place.Y + splitContainer1.Panel2.Top + this.rightLabel.Top), new Size(this.rightLabel.Width, this.rightLabel.Height)), sf);

                    Rectangle p2 = new Rectangle(new Point(place.X + splitContainer1.Panel2.Left + this.fpSpread1.Left, place.Y + splitContainer1.Panel2.Top + this.fpSpread1.Top), new Size(this.fpSpread1.Width, this.fpSpread1.Height));
                    double inc = 5 + p2.Width * 0.05 / 2;
                    p2.X = p2.X + (int)Math.Ceiling(inc);
                    CommonFunctions.PrintTableTo(this.fpSpread1, graphics, p2);
                }
            }
            catch (Exception)
            {

            }
            return;
        }

        /// <summary>
        /// Reports only the left quadrants, from the split panels' collapse state. The right
        /// quadrants are always false, matching InitClipboardSelection.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topLeft = !splitContainer1.Panel1Collapsed;
            topRight = false;
            bottomLeft = !splitContainer1.Panel2Collapsed;
            bottomRight = false;
        }

        /// <summary>
        /// The dialog is modal. It is disposed after it closes because ShowDialog does not dispose
        /// the form.
        /// </summary>
        public override void CopyToClipBoard()
        {
            ClipBoard clipBoard = new ClipBoard(this.action);
            this.InitClipboardSelection(clipBoard.clipboardSelection);
            clipBoard.ShowDialog();
            clipBoard.Dispose();
        }

        /// <summary>
        /// With statistics printing on, the whole top panel is copied instead of just the chart.
        /// When both flags are set, the two copies run in order, top first.
        /// </summary>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr handle = IntPtr.Zero;

            if (topLeft)
            {
                if (!Settings.Default.PrintStatistic)
                {
                    handle = this.topChart.Handle;
                    CommonFunctions.CopyToClipboard(this.topChart.Handle, this.topChart.Width, this.topChart.Height, true);
                }
                else
                {
                    handle = this.topPanel.Handle;
                    CommonFunctions.CopyToClipboard(this.topPanel.Handle, this.topPanel.Width, this.topPanel.Height, true);
                }
            }
            if (bottomLeft)
            {
                handle = this.bottomPanel.Handle;
                CommonFunctions.CopyToClipboard(handle, this.bottomPanel.Width, this.bottomPanel.Height, true);
            }
        }
        
#region Edit Mode

        /// <summary>
        /// Edit mode shows the toolbars, enables the context menu and attaches it to the table
        /// spread, and hooks the chart click handler.
        /// </summary>
        public override void StartEdit()
        {
            this.ToolbarsManager.Visible = true;

            this.contextMenuStripChart.Enabled = true;
            this.fpSpread1.ContextMenuStrip = this.contextMenuStripChart;

            // Each call adds another handler. Two StartEdit calls without an EndEdit between them
            // would leave the handler attached twice.
            this.topChart.Click += new EventHandler(this.topChart_Click);
        }

        public override void EndEdit()
        {
            this.ToolbarsManager.Visible = false;
            this.contextMenuStripChart.Enabled = false;

            // Removing with a new delegate works because delegates compare by target and method.
            // One call removes one subscription.
            this.topChart.Click -= new EventHandler(this.topChart_Click);

            // In a report without statistics printing, leaving edit mode collapses and hides the
            // statistics splitter and panel.
            if (whoI == whoIam.partOfReport && !Settings.Default.PrintStatistic)
            {
                this.splitterStatistic.SplitPosition = 0;
                this.splitterStatistic.Enabled = false;
                this.splitterStatistic.Visible = false;
                this.seriesStatistics.Visible = false;
            }
        }

#endregion

#region Populate Request

        /// <summary>
        /// The action must be stored before SetHistoryInterval and DoDisplay run.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            this.action = ad;
            SetHistoryInterval(true);
            DoDisplay();

        }
        
        /// <summary>
        /// Independent holders keep their own frequency and base date. All other holders derive
        /// them from the context's history period.
        /// </summary>
        public override void SetHistoryInterval(bool setBaseDate)
        {
            if (this.whoI == whoIam.independetHolder) return;

            // The main, context, original and compare frequencies are all set to the same value
            // derived from the period, and the chart's time increment follows it.
            this.frequencyMain = CommonFunctions.GetFrequencyByInterval(this.context.HistoryPeriod);
            this.context.HistoryFrequency = this.frequencyMain;
            this.frequencyOriginal = this.frequencyMain;
            this.frequencyCompare = this.frequencyMain;

            CommonFunctions.SetTimeIncrement(this.topChart, this.frequencyMain);
            this.baseDate = CommonFunctions.GetHistoryBaseDate(this.historyToolStripMenuItem, this.context);
        }

        /// <summary>
        /// Re-runs the requests for the current context and redraws. With putToHistory, the refresh
        /// is also recorded in navigation history and timed as a performance step.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            // stepPerf is only created when putToHistory is set, and it is only finished under
            // that same flag.
            StepPerformance stepPerf = null;
            if (putToHistory)
            {
                this.mainForm.executeManager.AddHistory(this.action, this.context);
                StatisticsManager.SetActionPrformance(this.mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(this.action));
                stepPerf = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            // Existing drawings are cleared before the redisplay so they can be restored from the
            // saved layout afterwards.
            lansaroDrawings.ClearDrawings();

            this.InitRequests(this.action.initStateKey);
            this.DoDisplay();

            if (this.whoI != whoIam.partOfCustomView && this.whoI != whoIam.partOfCustomViewOnDesignTime)
            {
                // Custom views skip this. Other holders reload the saved layout as main container,
                // but with onlyDrawings set only the drawings come back, not the top state.
                this.RestorePresentation(string.Empty, true, null, true);
            }

            if (putToHistory)
            {
                stepPerf.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

#endregion       
    }


}
