/*
 * Handles the view side of a holder control that shows a chart over a table: it colours the
 * controls, saves and restores view state and layouts, and prints or copies the chart and table.
 * View state round-trips as an OutRequest XML string, which CreateDescriptionOfCurrentViewState
 * writes and RestoreCurrentViewStateFromDescription reads back into the shared fields
 * holderTopState, frequencyMain, frequencyCompare, baseDate and ShowEstimates. UpdatePresentation
 * and RestorePresentation turn holderTopState into chart flags and back, and they save or load the
 * stored layout only when the holder is the main container. ExportChartToFile restores state from
 * a request before it draws, and it then clears the palette that the request may set. PrintTo and
 * DoCopyToClipBoard use the same four-region model, in which only the left regions (chart on top,
 * table below) are ever used.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Xml;
using DorteRo.Constants;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using Infragistics.Win.UltraWinToolbars;

using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using FarPoint.Win.Spread;
using FarPoint.CalcEngine;

namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundHistLevelModelRevenueHolder : BaseHolderControl
    {

        /// <summary>
        /// Applies the current palette to the split container, the table, the toolbars, the panels
        /// and the chart. Report mode takes the report palette in place of the user palette.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            //Set color based on preferences
            if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                splitContainer1.BackColor = System.Drawing.Color.LightSteelBlue;
                modelManageUserControl1.panelModelManage.BackgroundImage = global::DorteRo.Properties.Resources.ModelManageLight;
            }
            else
            {
                splitContainer1.BackColor = System.Drawing.Color.WhiteSmoke;
                modelManageUserControl1.panelModelManage.BackgroundImage = global::DorteRo.Properties.Resources.ModelManageDark;
            }
            // Colours start from the user palette and are replaced by the report palette below
            // when the holder is part of a report, so one set of variables serves both cases.
            System.Drawing.Color backColor = CommonFunctions.commonPalete.backColor;
            System.Drawing.Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            System.Drawing.Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
            if (whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            int i = 0;
            int j = 0;
            int f = 0;

            // Layout is suspended while every cell is recoloured, and ResumeLayout(true) below
            // forces one layout pass at the end.
            fpSpread1.SuspendLayout();

            fpSpread1.Sheets[0].GrayAreaBackColor = backColor;
            fpSpread1.Sheets[0].VerticalGridLine = new GridLine(FarPoint.Win.Spread.GridLineType.None, backColor);
            fpSpread1.Sheets[0].HorizontalGridLine = new GridLine(FarPoint.Win.Spread.GridLineType.None, backColor);

            for (i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    // Row 0 and column 0 hold labels and take spreadLabelsColor, and every other
                    // cell takes the body colour. For example, cells [0,3] and [2,0] are labels,
                    // and [2,3] is body.
                    if (i == 0 || j == 0)
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadLabelsColor;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadBodyForeColor;
                    }
                    fpSpread1.Sheets[0].Cells[i, j].BackColor = backColor;
                }
            }

            fpSpread1.ResumeLayout(true);

            // Each tool gets the background both for its normal and its disabled state, so
            // disabled tools don't stand out against the panel.
            for (f = 0; f < ToolbarsManager.Tools.Count; f++)
            {
                ToolbarsManager.Tools[f].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
                ToolbarsManager.Tools[f].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                // InstanceProps can be null, so instance appearances are set only when it exists.
                if (ToolbarsManager.Tools[f].InstanceProps != null)
                {
                    ToolbarsManager.Tools[f].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
                    ToolbarsManager.Tools[f].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                }
            }

            ToolbarsManager.Appearance.BackColor = backColor;
            topPanel.BackColor = backColor;
            bottomPanel.BackColor = backColor;
            rightLabel.ForeColor = spreadLabelsColor;
            if (whoI == whoIam.partOfReport)
            {
                SetPaletteToChart(topChart, CommonFunctions.commonReportPalete, false);
            }
            else
            {
                SetPaletteToChart(topChart, CommonFunctions.commonPalete, false);
            }

            // The statistics control is passed whoI so it can pick the same report or user palette
            // itself.
            seriesStatistics.SetThemesAndColorPalette(whoI);
        }

        /// <summary>
        /// Builds the saved view state as an XML string rooted at OutRequest, with one element per
        /// setting. RestoreCurrentViewStateFromDescription reads most of these elements back.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            StringBuilder res = new StringBuilder();

            res.Append("<OutRequest>");

            // The history period is written as it is stored in context. On restore it is either a
            // named period such as YEAR10 or MAX, or a custom range that splits on ';'.
            res.AppendFormat("<history>{0}</history>", context.HistoryPeriod);

            string linearLog = "LINEAR";
            if (GetScale() == TypeOfScale.isLogarithmicE)
            {
                linearLog = "LOG";
            }
            res.AppendFormat("<scale>{0}</scale>", linearLog);

            // An unmatched button state leaves the MAINVALUE default, and the same holds for the
            // other defaults below.
            string aView = "MAINVALUE";
            switch (absoluteGrowthButtonState)
            {
                case ViewButtonState.hvLineAbsolute:
                    {
                        aView = "MAINVALUE";
                    }
                    break;
                case ViewButtonState.hvGrowthLine:
                    {
                        aView = "MAINGROWTH";
                    }
                    break;
                case ViewButtonState.hvBar:
                    {
                        aView = "MAINBAR";
                    }
                    break;
            }
            res.AppendFormat("<mainpresentation>{0}</mainpresentation>", aView);

            string bView = "LINEABSOLUTE";
            switch (holderTopState)
            {
                case HolderTopState.hsLineAbsolute:
                    {
                        bView = "LINEABSOLUTE";
                    }
                    break;
                case HolderTopState.hsLineRelative:
                    {
                        bView = "LINERELATIVE";
                    }
                    break;
                // hsGrowthRelative is written as LINERELATIVE, and on restore LINERELATIVE maps
                // back to hsLineRelative.
                case HolderTopState.hsGrowthRelative:
                    {
                        bView = "LINERELATIVE";
                    }
                    break;
                case HolderTopState.hsBarAbsolute:
                    {
                        bView = "BARABSOLUTE";
                    }
                    break;
                case HolderTopState.hsBarRelative:
                    {
                        bView = "BARRELATIVE";
                    }
                    break;
            }
            res.AppendFormat("<viewId>{0}</viewId>", bView);

            // The frequency enum becomes an upper-case name, with MONTHLY when nothing matches.
            // The restore path doesn't read this element back and derives frequency from the
            // history period instead.
            string freqView = "MONTHLY";
            switch (frequencyMain)
            {
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.annual:
                    {
                        freqView = "ANNUAL";
                    }
                    break;
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.quarterly:
                    {
                        freqView = "QUARTERLY";
                    }
                    break;
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
                    {
                        freqView = "MONTHLY";
                    }
                    break;
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
                    {
                        freqView = "WEEKLY";
                    }
                    break;
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
                    {
                        freqView = "DAILY";
                    }
                    break;
            }
            res.AppendFormat("<frequency>{0}</frequency>", freqView);

            // bool.ToString gives "True" or "False". The restore side lower-cases the text and
            // compares it with "false", so both spellings round-trip.
            res.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());
            res.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());
            res.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());
            res.AppendFormat("<ShowEstimates>{0}</ShowEstimates>", ShowEstimates);
            res.Append("</OutRequest>");

            return res.ToString();
        }

        /// <summary>
        /// Reads an OutRequest description into the holder's fields and chart settings. A missing
        /// or empty element leaves its setting unchanged, except history, which falls back to ten
        /// years.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            if (description == null)
                return;
            string linearLog = string.Empty;
            string viewType = string.Empty;
            string period = string.Empty;
            string paletteName = string.Empty;

            XmlNode xNode = null;
            // startDate stays at the standard minimum date unless a history element sets it.
            // currentDate is taken once so that every relative period counts back from the same
            // moment.
            DateTime startDate = Constants.ConstantsHolder.standardMinimumDate, currentDate = DateTime.Now;

            xNode = description.SelectSingleNode("OutRequest/history");
            if (xNode != null && xNode.InnerText.Trim() != string.Empty)
            {
                period = xNode.InnerText.Trim();
                // Frequency comes from the period text before the switch. Named periods keep this
                // value, and only a custom range computes it again.
                frequencyMain = CommonFunctions.GetFrequencyByInterval(period.ToUpper());

                switch (period.ToUpper())
                {
                    case "YEAR1":
                        {
                            context.HistoryPeriod = period.ToLower();
                            startDate = currentDate.AddYears(-1);
                            break;
                        }
                    case "YEAR2":
                        {
                            context.HistoryPeriod = period.ToLower();
                            startDate = currentDate.AddYears(-2);
                            break;
                        }
                    case "YEAR3":
                        {
                            context.HistoryPeriod = period.ToLower();
                            startDate = currentDate.AddYears(-3);
                            break;
                        }
                    case "YEAR5":
                        {
                            context.HistoryPeriod = period.ToLower();
                            startDate = currentDate.AddYears(-5);
                            break;
                        }
                    case "YEAR10":
                        {
                            context.HistoryPeriod = period.ToLower();
                            startDate = currentDate.AddYears(-10);
                            break;
                        }
                    case "YEAR15":
                        {
                            context.HistoryPeriod = period.ToLower();
                            startDate = currentDate.AddYears(-15);
                            break;
                        }
                    case "YEAR20":
                        {
                            context.HistoryPeriod = period.ToLower();
                            startDate = currentDate.AddYears(-20);
                            break;
                        }
                    case "YEAR25":
                        {
                            context.HistoryPeriod = period.ToLower();
                            startDate = currentDate.AddYears(-25);
                            break;
                        }
                    case "YEAR30":
                        {
                            context.HistoryPeriod = period.ToLower();
                            startDate = currentDate.AddYears(-30);
                            break;
                        }
                    case "MAX":
                        {
                            context.HistoryPeriod = period.ToLower();
                            startDate = Constants.ConstantsHolder.standardCustomMinimumDate;
                            break;
                        }
                    // Any other text is treated as a custom range "from;to". For example, "A;B"
                    // splits into two parts, and the period is accepted only when A parses as a
                    // date.
                    default:
                        {
                            string[] interval = period.Split(new char[] { ';' });
                            if (CommonFunctions.TryParseHistoryDate(interval[0], out DateTime savedFrom))
                            {
                                context.HistoryPeriod = period.ToLower();
                                frequencyMain = CommonFunctions.GetFrequencyByInterval(period);
                                startDate = savedFrom;
                                // A range without a second part leaves endDate and customEndDate
                                // as they were. A second part that doesn't parse resets the end to
                                // today and turns the custom end off.
                                if (interval.Length > 1)
                                {
                                    if (CommonFunctions.TryParseHistoryDate(interval[1], out DateTime savedTo))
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
                            }
                            else
                            {
                                // An unparsable period falls back to the last ten years at the
                                // matching frequency.
                                context.HistoryPeriod = "year10";
                                startDate = currentDate.AddYears(-10);
                                frequencyMain = CommonFunctions.GetFrequencyByInterval("YEAR10");
                            }
                        }
                        break;
                };

                // The comparison frequency always follows the main one, and baseDate takes the
                // start date chosen by the switch.
                frequencyCompare = frequencyMain;
                baseDate = startDate;
            }
            else
            {
                // With no history element, baseDate keeps the standard minimum date while the
                // period is set to ten years.
                baseDate = startDate;
                context.HistoryPeriod = "YEAR10";
                frequencyMain = CommonFunctions.GetFrequencyByInterval("YEAR10");
                frequencyCompare = frequencyMain;
            }

            xNode = description.SelectSingleNode("OutRequest/scale");
            if (xNode != null && xNode.InnerText.Trim() != string.Empty)
            {
                linearLog = xNode.InnerText.Trim();
                switch (linearLog.ToUpper())
                {
                    // SetScale is called only when the chart's scale differs from the requested
                    // one, so a scale that already matches is not applied again.
                    case "LOG":
                        {
                            if (GetScale() == TypeOfScale.isLinear)
                            {
                                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, true, false, 1);
                            }
                        }
                        break;
                    case "LINEAR":
                        {
                            if (GetScale() != TypeOfScale.isLinear)
                            {
                                SetScale(topChart, TypeOfScale.isLinear, true, true, true, false, 1);
                            }
                        }
                        break;
                }
            }
            xNode = description.SelectSingleNode("OutRequest/viewId");
            if (xNode != null && xNode.InnerText.Trim() != string.Empty)
            {
                viewType = xNode.InnerText.Trim();
            }
            // An empty or unknown view id matches no case and leaves holderTopState and both
            // button states unchanged.
            switch (viewType.ToUpper())
            {

                case "LINEABSOLUTE":
                    {
                        holderTopState = HolderTopState.hsLineAbsolute;
                        // Each restored view sets the absolute/growth button to hvGrowthLine. The
                        // relative/top button takes the opposite of the view, so an absolute view
                        // shows hrvRelative and a relative view shows hrvAbsolute.
                        absoluteGrowthButtonState = ViewButtonState.hvGrowthLine;
                        relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                        break;
                    }
                case "LINERELATIVE":
                    {
                        holderTopState = HolderTopState.hsLineRelative;
                        absoluteGrowthButtonState = ViewButtonState.hvGrowthLine;
                        relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                        break;
                    }
                case "BARABSOLUTE":
                    {
                        holderTopState = HolderTopState.hsBarAbsolute;
                        absoluteGrowthButtonState = ViewButtonState.hvGrowthLine;
                        relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                        break;
                    }
                case "BARRELATIVE":
                    {
                        holderTopState = HolderTopState.hsBarRelative;
                        absoluteGrowthButtonState = ViewButtonState.hvGrowthLine;
                        relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                        break;
                    }
            }

            // A paletteName element creates a separate palette for this request. ExportChartToFile
            // sets it back to null when it is done.
            xNode = description.SelectSingleNode("OutRequest/paletteName");
            if (xNode != null && xNode.InnerText.Trim() != string.Empty)
            {
                paletteName = xNode.InnerText.Trim();
                paletteForExternalRequest = new Palette();
                paletteForExternalRequest.InitPalette(paletteName, true);
            }

            xNode = description.SelectSingleNode("OutRequest/headerVisible");
            if (xNode != null && xNode.InnerText.Trim() != string.Empty)
            {
                // Only "false" changes anything here. Any other value leaves the header and the
                // right label as they were, and neither is made visible again.
                if (xNode.InnerText.Trim().ToLower() == "false")
                {
                    topChart.Header.Visible = false;
                    rightLabel.Visible = false;
                }
            }
            xNode = description.SelectSingleNode("OutRequest/legendVisible");
            if (xNode != null && xNode.InnerText.Trim() != string.Empty)
            {
                if (xNode.InnerText.Trim().ToLower() == "false")
                {
                    topChart.Legend.Visible = false;
                }
            }
            xNode = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            if (xNode != null && xNode.InnerText.Trim() != string.Empty)
            {
                int bottomLabelsAngle = 0;
                // When parsing fails, TryParse leaves 0, so a bad angle turns the labels
                // horizontal.
                int.TryParse(xNode.InnerText.Trim(), out bottomLabelsAngle);
                topChart.Axes.Bottom.Labels.Angle = bottomLabelsAngle;
            }

            xNode = description.SelectSingleNode("OutRequest/ShowEstimates");
            if (xNode != null && xNode.InnerText.Trim() != string.Empty)
            {
                // Any non-empty value other than "false" turns estimates on.
                if (xNode.InnerText.Trim().ToLower() == "false")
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
        /// Sets the main frequency from a name such as ANNUAL or WEEKLY, in any letter case. An
        /// unknown name leaves frequencyMain unchanged, but it is still copied into
        /// frequencyCompare.
        /// </summary>
        private void SetExternalFrequency(string freq)
        {
            switch (freq.ToUpper())
            {
                case "ANNUAL":
                    {
                        frequencyMain = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.annual;
                    }
                    break;
                case "QUARTERLY":
                    {
                        frequencyMain = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.quarterly;
                    }
                    break;
                case "MONTHLY":
                    {
                        frequencyMain = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
                    }
                    break;
                case "WEEKLY":
                    {
                        frequencyMain = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly;
                    }
                    break;
                case "DAILY":
                    {
                        frequencyMain = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
                    }
                    break;
            }
            frequencyCompare = frequencyMain;
        }

        /// <summary>
        /// Turns holderTopState into the chart flags and records them, with the drawings, in the
        /// current presentation layout. hsGrowthRelative sets none of the four flags.
        /// </summary>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
            bool setMinMax = true;

            bool topChartGrowth = holderTopState == HolderTopState.hsBarRelative || holderTopState == HolderTopState.hsLineRelative;

            bool topChartAbsolute = holderTopState == HolderTopState.hsBarAbsolute || holderTopState == HolderTopState.hsLineAbsolute;

            bool topChartIsBar = (holderTopState == HolderTopState.hsBarAbsolute || holderTopState == HolderTopState.hsBarRelative);

            bool topChartHistogram = (holderTopState == HolderTopState.hsLineAbsolute || holderTopState == HolderTopState.hsLineRelative);

            string drawings = zrsDrawings.GetDescription();

            string aTicker = context != null ? context.ticker : null;
            // The current ticker keys the stored layout, and it is null when there is no context.
            // The chart's min and max and ShowEstimates are saved along with the drawings
            // description.
            UpdateCurrentPresentationLayout(parentGUID, topChartGrowth, topChartAbsolute, topChartIsBar, topChartHistogram, false, false, false, false, false, aTicker, panel1_mainChartMin, panel1_mainChartMax, 1, false,
                                            ShowEstimates, false, false, false, drawings, setMinMax);
            // The layout is written to storage only by the main container, after the in-memory
            // layout has been updated.
            if (holderIsMainContainer)
            {
                SaveCurrentPresentationLayout();
            }
        }
        /// <summary>
        /// The reverse of UpdatePresentation: it loads the stored layout when this is the main
        /// container and then reads flags, limits, estimates and drawings from it.
        /// </summary>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector = null, bool onlyDrawings = false)
        {
            if (holderIsMainContainer)
            {
                LoadSavedPresentationLayout();
            }

            // The defaults describe an absolute line chart, so if nothing is stored, the chain
            // below picks hsLineAbsolute.
            bool rtopChartGrowth = false;
            bool rtopChartAbsolute = true;
            bool rtopChartIsBar = false;
            bool rtopChartHistogram = true;

            bool rshowStatistics = false;
            bool rshowHistogram = false;
            bool rshowLatestStatistics = false;
            bool rshowLatestHistogram = false;

            bool rtopLocalChartComparison = false;
            bool rbottomLocalChartComparison = false;
            bool rshowFundamentalBackground = false;

            string aTicker = context != null ? context.ticker : null;

            string drawings = string.Empty;

            bool local_compare_isCurrencyMultiplayer = false;
            bool local_alignRightCurrentLabels = false;
            bool local_compare_valueIsRatio = false;

            // panel1_mainChartMin, panel1_mainChartMax and ShowEstimates are passed by ref, so the
            // restore writes straight into the holder's fields.
            RestoreCurrentPresentationLayout(parentGUID, ref rtopChartGrowth, ref rtopChartAbsolute, ref rtopChartIsBar, ref rtopChartHistogram, ref rshowStatistics,
                ref rshowHistogram, ref rshowLatestStatistics, ref rshowLatestHistogram, ref rshowFundamentalBackground, aTicker,
                ref panel1_mainChartMin, ref panel1_mainChartMax, 1, false, ref rtopLocalChartComparison, ref ShowEstimates, ref local_compare_isCurrencyMultiplayer,
                ref local_alignRightCurrentLabels, ref local_compare_valueIsRatio, ref drawings);
            // When only drawings are wanted, the view state is kept. A bar flag set with neither
            // absolute nor growth also leaves holderTopState as it is.
            if (!onlyDrawings)
            {
                if (rtopChartHistogram && rtopChartAbsolute)
                {
                    holderTopState = HolderTopState.hsLineAbsolute;
                }
                else if (rtopChartHistogram && rtopChartGrowth)
                {
                    holderTopState = HolderTopState.hsLineRelative;
                }
                else if (rtopChartIsBar && rtopChartAbsolute)
                {
                    holderTopState = HolderTopState.hsBarAbsolute;
                }
                else if (rtopChartIsBar)
                {
                    if (rtopChartGrowth)
                    {
                        holderTopState = HolderTopState.hsBarRelative;
                    }
                }
            }
            // Drawings are restored in both cases, including when onlyDrawings skips the view
            // state.
            zrsDrawings.RestoreFromDescription(drawings);
        }

        /// <summary>
        /// Draws the chart to a file described by an XML request: it applies the request's view
        /// state and then exports when an outFile element is present.
        /// </summary>
        public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
        {
            if (description == null)
                return;

            XmlNode xNode = null;

            // The parent of the document element is the XmlDocument itself, so the
            // "OutRequest/..." paths in the restore method resolve from the document root.
            RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

            xNode = description.SelectSingleNode("OutRequest/outFile");
            if (xNode != null && xNode.InnerText.Trim() != string.Empty)
            {
                string outFile = xNode.InnerText.Trim();
                // Display runs before the export so the chart is drawn with the restored state.
                Display(ad);
                DoExportChartToFile(ad, outFile, topChart, description);
            }
            // The request palette is cleared whether or not an output file was given, so it
            // doesn't carry over into later drawing.
            paletteForExternalRequest = null;
        }

        public override int GetMinimumDimention()
        {
            // The minimum size is the first toolbar's width plus a 10-pixel margin. A toolbar 300
            // wide gives 310.
            return ToolbarsManager.Toolbars[0].Width + 10;
        }

        /// <summary>
        /// Records the position of splitContainer1 and persists it only when this holder is the
        /// main container.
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
        /// Loads the stored layout first when this is the main container, then applies it to
        /// splitContainer1. Any exception is swallowed, and the splitter stays where it was.
        /// </summary>
        public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
        {
            try
            {
                if (holderIsMainContainer)
                {
                    LoadSavedSplitersLayout();
                }
                RestoreCurrentSplitersLayout(parentGUID, splitContainer1, null, null, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets up the copy dialog: top-left is the chart and bottom-left the table, each offered
        /// only if currently visible, and both right regions are always off.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            bool topLeftVisible = topChart.Visible;
            bool topRightVisible = false;
            bool bottomLeftVisible = bottomPanel.Visible;
            bool bottomRightVisible = false;
            clipboardSelection.InitView(topLeftVisible, topRightVisible, bottomLeftVisible, bottomRightVisible, "Chart", string.Empty, "Table", string.Empty);
        }

        /// <summary>
        /// Draws the selected regions into place on the given graphics. Top only draws the chart,
        /// bottom only draws the right label and the table, and every other combination draws both.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                // The chart's screen bounds are saved because each chart branch resizes topChart
                // to the print area to draw it, then puts the bounds back.
                Rectangle oldSize = topChart.Bounds;

                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.FormatFlags = StringFormatFlags.LineLimit;

                PrintInfo pi1 = new PrintInfo();
                pi1.ShowColumnHeaders = false;
                pi1.ShowRowHeaders = false;
                pi1.ShowBorder = false;
                // Both tables print at 95% of their on-screen zoom, without row headers or
                // borders. For example, a zoom of 1.0 prints at 0.95.
                pi1.ZoomFactor = fpSpread1.ZoomFactor * (float)0.95F;
                fpSpread1.SetPrintInfo(pi1, 0);

                PrintInfo pi2 = new PrintInfo();
                pi2.ShowColumnHeaders = true;
                pi2.ShowRowHeaders = false;
                pi2.ShowBorder = false;
                pi2.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor * (float)0.95F;
                seriesStatistics.fpSpreadStatistics.SetPrintInfo(pi2, 0);

                if (topLeft && !bottomLeft)
                {
                    // The chart fills the whole area unless statistics printing is on and neither
                    // candle1 nor candle3 is active. In that case the area is split between the
                    // chart and the statistics table.
                    if (!Properties.Settings.Default.PrintStatistic || candle1.Active || candle3.Active)
                    {
                        topChart.SuspendLayout();
                        topChart.Bounds = place;
                        topChart.ResumeLayout(true);

                        topChart.Chart.Draw(graphics, (Rectangle)place);

                        topChart.SuspendLayout();
                        topChart.Bounds = oldSize;
                        topChart.ResumeLayout(true);
                    }
                    else
                    {
                        // print divided place
                        Rectangle placeTopLeftPart = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top),
                        new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));
                        // The statistics table starts directly below the shortened chart. For
                        // example, with Panel1 500 high and SplitPosition 150, the chart gets 350
                        // and the table starts at place.Y + 350.
                        Rectangle placeBottomLeftPart = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + placeTopLeftPart.Height),
                        new Size(seriesStatistics.Width, seriesStatistics.Height));

                        topChart.SuspendLayout();
                        topChart.Bounds = placeTopLeftPart;
                        topChart.ResumeLayout(true);

                        topChart.Chart.Draw(graphics, (Rectangle)placeTopLeftPart);

                        topChart.SuspendLayout();
                        topChart.Bounds = oldSize;
                        topChart.ResumeLayout(true);

                        seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, (Rectangle)placeBottomLeftPart, 0, 1);
                    }
                }
                else if (!topLeft && bottomLeft)
                {
                    // In bottom-only mode the label and table keep their own offsets inside their
                    // panel, added to place with no top panel above them.
                    graphics.DrawString(rightLabel.Text, rightLabel.Font, System.Drawing.Brushes.Black, new RectangleF(new PointF(place.X + rightLabel.Left, place.Y + rightLabel.Top), new SizeF(rightLabel.Width, rightLabel.Height)), strFormat);
                    Rectangle fpSpreadSize = new Rectangle(new Point(place.X + fpSpread1.Left, place.Y + fpSpread1.Top), new Size(fpSpread1.Width, fpSpread1.Height));

                    // indent
                    double k1 = 5 + fpSpreadSize.Width * 0.05 / 2;
                    // The table is shifted right by 5 plus 2.5% of its width, rounded up. A width
                    // of 400 gives 5 + 10 = 15, and 390 gives 14.75, which rounds up to 15.
                    fpSpreadSize.X = fpSpreadSize.X + (int)Math.Ceiling(k1);

                    CommonFunctions.PrintTableTo(fpSpread1, graphics, fpSpreadSize);
                }
                else
                {
                    // This branch also runs when neither left region is selected, so the chart and
                    // the table are drawn in that case too.
                    if (!Properties.Settings.Default.PrintStatistic || candle1.Active || candle3.Active)
                    {
                        Rectangle placeTopLeftPart = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top),
                        new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height));

                        topChart.SuspendLayout();
                        topChart.Bounds = placeTopLeftPart;
                        topChart.ResumeLayout(true);

                        topChart.Chart.Draw(graphics, (Rectangle)placeTopLeftPart);

                        topChart.SuspendLayout();
                        topChart.Bounds = oldSize;
                        topChart.ResumeLayout(true);
                    }
                    else
                    {
                        // print divided place
                        Rectangle placeTopLeftPart = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top),
                        new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));
                        Rectangle placeBottomLeftPart = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + placeTopLeftPart.Height),
                        new Size(seriesStatistics.Width, seriesStatistics.Height));

                        topChart.SuspendLayout();
                        topChart.Bounds = placeTopLeftPart;
                        topChart.ResumeLayout(true);

                        topChart.Chart.Draw(graphics, (Rectangle)placeTopLeftPart);

                        topChart.SuspendLayout();
                        topChart.Bounds = oldSize;
                        topChart.ResumeLayout(true);

                        seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, (Rectangle)placeBottomLeftPart, 0, 1);
                    }
                    // Here the label and table are offset by Panel2's position inside the split
                    // container, so they land below the chart as they do on screen.
                    graphics.DrawString(rightLabel.Text, rightLabel.Font, System.Drawing.Brushes.Black, new RectangleF(new PointF(place.X + splitContainer1.Panel2.Left + rightLabel.Left, place.Y + splitContainer1.Panel2.Top + rightLabel.Top), new SizeF(rightLabel.Width, rightLabel.Height)), strFormat);
                    Rectangle fpSpreadSize = new Rectangle(new Point(place.X + splitContainer1.Panel2.Left + fpSpread1.Left, place.Y + splitContainer1.Panel2.Top + fpSpread1.Top), new Size(fpSpread1.Width, fpSpread1.Height));

                    // indent
                    double k1 = 5 + fpSpreadSize.Width * 0.05 / 2;
                    fpSpreadSize.X = fpSpreadSize.X + (int)Math.Ceiling(k1);

                    CommonFunctions.PrintTableTo(fpSpread1, graphics, fpSpreadSize);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Top-left and bottom-left follow whether the split container's panels are collapsed, and
        /// the right regions are always reported as absent.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topLeft = !splitContainer1.Panel1Collapsed;
            topRight = false;
            bottomLeft = !splitContainer1.Panel2Collapsed;
            bottomRight = false;
        }

        /// <summary>
        /// Opens the copy dialog modally with the selection prepared by InitClipboardSelection,
        /// then disposes it. The dialog is expected to call DoCopyToClipBoard with the chosen
        /// regions.
        /// </summary>
        public override void CopyToClipBoard()
        {
            ClipBoard cp = new ClipBoard(action);
            InitClipboardSelection(cp.clipboardSelection);
            cp.ShowDialog();
            cp.Dispose();
        }

        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr Handl = IntPtr.Zero;

            if (topLeft)
            {
                // The model-manage control is hidden and messages are pumped so the screen capture
                // doesn't include it. It is shown, focused and repainted again afterwards.
                modelManageUserControl1.Visible = false;
                Application.DoEvents();
                // With statistics printing on, the whole topPanel is captured in place of only
                // topChart.
                if (!Properties.Settings.Default.PrintStatistic)
                {
                    Handl = topChart.Handle;
                    CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
                }
                else
                {
                    Handl = topPanel.Handle;
                    CommonFunctions.CopyToClipboard(topPanel.Handle, topPanel.Width, topPanel.Height, true);
                }
                modelManageUserControl1.Visible = true;
                modelManageUserControl1.Select();
                Application.DoEvents();
            }
            // The table capture comes after the chart capture, so when both are chosen, the
            // clipboard ends up holding what this last copy put there.
            if (bottomLeft)
            {
                Handl = bottomPanel.Handle;
                CommonFunctions.CopyToClipboard(Handl, bottomPanel.Width, bottomPanel.Height, true);
            }
        }

        /// <summary>
        /// Puts the holder into edit mode: it shows the toolbars, enables the chart's context menu
        /// on the table, hooks chart clicks and places the model-manage control.
        /// </summary>
        public override void StartEdit()
        {
            ToolbarsManager.Visible = true;
            contextMenuStripChart.Enabled = true;
            fpSpread1.ContextMenuStrip = contextMenuStripChart;
            topChart.Click += new System.EventHandler(topChart_Click);
            modelManageUserControl1.Visible = true;
            SetModelManageOnThePlace();
        }
    }
}
