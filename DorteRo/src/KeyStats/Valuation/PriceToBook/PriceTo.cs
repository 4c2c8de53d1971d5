/*
 * Drives a valuation view made of a TeeChart chart, a FarPoint table, a statistics sub-control and
 * an Infragistics toolbar, and handles theming, view-state persistence, layout persistence, CSV
 * export, printing and edit mode. The view state lives in fields shared by all these methods:
 * holderTopState with its two button states, history and baseDate, frequency, modelRatio,
 * titleChange, ShowEstimates and the panel1 chart limits. CreateDescriptionOfCurrentViewState
 * writes that state as an OutRequest XML fragment, and RestoreCurrentViewStateFromDescription
 * reads the same element names back. ExportChartToFile restores the state from a request, then
 * displays it, then draws the chart to a file. UpdatePresentation and RestorePresentation carry
 * the chart kind as four booleans in place of holderTopState. PrintTo changes the candle1 title
 * and nowIsPrintTime for the length of a print and restores both afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Export;
using Steema.TeeChart.Printing;
using Steema.TeeChart.Styles;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonGUI;
using DorteRo.commonManagement;

namespace DorteRo.KeyStats.Valuation.PriceToBook
{
    public partial class PriceTo :BaseHolderControl 
    {
        #region Functions

        /// <summary>
        /// Works in two passes. First it picks fixed light or dark colours for the splitter, label1
        /// and the model-manage background; report holders always get the light set, whatever the
        /// palette is. Then it takes background and foreground colours from the palette, with the
        /// report palette overriding the common one for report holders, and pushes them onto the
        /// labels, table, toolbars, panels, chart and statistics control.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {

            if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                splitContainer1.BackColor = Color.LightSteelBlue;
                label1.ForeColor = Color.DarkBlue;

                upDownModelManageUserControl1.panelModelManage.BackgroundImage = global::DorteRo.Properties.Resources.ModelManageLight;
            }
            else
            {
                splitContainer1.BackColor = Color.WhiteSmoke;
                label1.ForeColor = Color.Yellow;

                upDownModelManageUserControl1.panelModelManage.BackgroundImage = global::DorteRo.Properties.Resources.ModelManageDark;
                
            }

            // These three colours default to the common palette and are replaced just below when
            // the holder is part of a report, so every later assignment in this method uses one
            // consistent palette.
            Color chartColor = CommonFunctions.commonPalete.backColor;
            Color headerForegroundColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color commonForegroundColor = CommonFunctions.commonPalete.spreadBodyForeColor;

            if (whoI == whoIam.partOfReport)
            {
                chartColor = CommonFunctions.commonReportPalete.backColor;
                headerForegroundColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                commonForegroundColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            int i = 0, j = 0;
            label1.BackColor = chartColor;
            label2.BackColor = chartColor;
            label2.ForeColor = headerForegroundColor;


            fpSpread1.Sheets[0].GrayAreaBackColor = chartColor;
            // Grid lines are set to type None in the background colour, so the table shows no
            // visible cell borders against the themed background.
            fpSpread1.Sheets[0].VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, chartColor);
            fpSpread1.Sheets[0].HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, chartColor);
            for (i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    // Any cell in row 0 or column 0 counts as a header. For example, in a 3-row by
                    // 4-column sheet, row 0 gives 4 cells and column 0 gives 3, with one cell
                    // shared, so 6 cells get the header colour and the other 6 get the body
                    // colour.
                    if (i == 0 || j == 0)
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = headerForegroundColor;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = commonForegroundColor;
                    }
                    fpSpread1.Sheets[0].Cells[i, j].BackColor = chartColor;
                }
            }

            // The background is set on the shared appearance and, when one exists, on the instance
            // appearance too. InstanceProps can be null, so that is checked before use; disabled
            // tools get the same colour so they do not stand out.
            for (j = 0; j < ToolbarsManager.Tools.Count; j++)
            {
                ToolbarsManager.Tools[j].SharedProps.AppearancesSmall.Appearance.BackColor = chartColor;
                ToolbarsManager.Tools[j].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = chartColor;
                if (ToolbarsManager.Tools[j].InstanceProps != null)
                {
                    ToolbarsManager.Tools[j].InstanceProps.AppearancesSmall.Appearance.BackColor = chartColor;
                    ToolbarsManager.Tools[j].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = chartColor;
                }
            }
            ToolbarsManager.Appearance.BackColor = chartColor;

            topPanel.BackColor = chartColor;
            bottomPanel.BackColor = chartColor;

            rightLabel.ForeColor = headerForegroundColor; 
            // The palette chosen here uses the same report/non-report rule as the colours above,
            // so the chart matches the rest of the control.
            SetPaletteToChart(topChart, whoI != whoIam.partOfReport ?
                                  CommonFunctions.commonPalete :
                                  CommonFunctions.commonReportPalete,
                              false);

            // The statistics sub-control is themed by its own method, which receives whoI so it
            // can make the same report/non-report choice.
            this.seriesStatistics.SetThemesAndColorPalette(whoI);
        }

        /// <summary>
        /// The minimum size is the width of the first toolbar plus a 10-pixel margin; for example,
        /// a 300-pixel toolbar gives 310.
        /// </summary>
        public override int GetMinimumDimention()
        {
            return ToolbarsManager.Toolbars[0].Width + 10;
        }

        /// <summary>
        /// Builds a flat XML string under OutRequest. Every element written here is read back by
        /// RestoreCurrentViewStateFromDescription under the same name. The paletteName element is
        /// read on restore but is not written here.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            StringBuilder description = new StringBuilder();

            description.Append("<OutRequest>");

            description.AppendFormat("<history>{0}</history>"
                , context.HistoryPeriod);

            // Only the natural-log scale is written as LOG; any other scale type is written as
            // LINEAR.
            string strType = "LINEAR";
            if (this.GetScale() == TypeOfScale.isLogarithmicE)
            {
                strType = "LOG";
            }
            description.AppendFormat("<scale>{0}</scale>"
                , strType);

            // BARCOMPANY is preset so that a holderTopState outside the four listed cases still
            // writes a value the restore switch recognises.
            strType = "BARCOMPANY";
            switch (holderTopState)
            {
                case HolderTopState.hsBarCompany:
                    strType = "BARCOMPANY";
                    break;
                case HolderTopState.hsBarRelative:
                    strType = "BARRELATIVE";
                    break;
                case HolderTopState.hsLineAbsolute:
                    strType = "LINEABSOLUTE";
                    break;
                case HolderTopState.hsLineRelative:
                    strType = "LINERELATIVE";
                    break;
            }
            description.AppendFormat("<viewId>{0}</viewId>"
                , strType);


            // MONTHLY is likewise the fallback for any frequency not matched below.
            strType = "MONTHLY";
            switch (frequency)
            {
                case KeyStatsCommonRequest.Frequency.monthly:
                    strType = "MONTHLY";
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    strType = "WEEKLY";
                    break;
                case KeyStatsCommonRequest.Frequency.daily:
                    strType = "DAILY";
                    break;
            }

            description.AppendFormat("<frequency>{0}</frequency>",
                strType);

            // Boolean.ToString gives "True" or "False". Restore lower-cases the text and compares
            // it with "false", so the round trip works whatever the case.
            description.AppendFormat("<headerVisible>{0}</headerVisible>",
                topChart.Header.Visible.ToString());

            description.AppendFormat("<legendVisible>{0}</legendVisible>",
                topChart.Legend.Visible.ToString());

            description.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>",
                topChart.Axes.Bottom.Labels.Angle.ToString());

            // modelRatio is formatted with the current culture, and restore parses it with
            // double.TryParse, which also uses the current culture, so both sides must run under
            // the same culture settings.
            description.AppendFormat("<modelRatio>{0}</modelRatio>",
                modelRatio);

            description.AppendFormat("<titleChange>{0}</titleChange>",
                titleChange);
            
            description.AppendFormat("<ShowEstimates>{0}</ShowEstimates>", 
                ShowEstimates);

            description.Append("</OutRequest>");

            return description.ToString();
        }

        /// <summary>
        /// Each element is optional, and a missing or blank element leaves that setting as it is.
        /// History is the exception: without it, baseDate is reset to standardMinimumDate and the
        /// interval settings to YEAR10, although context.HistoryPeriod is left unchanged.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(System.Xml.XmlNode description)
        {
            if (description == null)
                return;

            string history = string.Empty;
            string scale = string.Empty;
            string viewId = string.Empty;
            string paletteNameValue = string.Empty;

            System.Xml.XmlNode node = null;

            DateTime baseDateRestore;
            // Now is read once, so every relative period below is measured from the same instant.
            DateTime today = DateTime.Now;
            baseDateRestore = ConstantsHolder.standardMinimumDate;

            node = description.SelectSingleNode("OutRequest/history");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                history = node.InnerText.Trim();
                // The interval settings are applied from the upper-cased text before the switch
                // runs. For the named periods (MONTH1 to YEAR30) context.HistoryPeriod is not
                // changed here; only MAX and the custom branch write it.
                this.SetSetingsByIntervalFrequency(history.ToUpper());
                switch (history.ToUpper())
                {
                    // Each named period subtracts from today; for example, YEAR3 sets baseDate
                    // three years before the moment captured above.
                    case "MONTH1":
                        baseDateRestore = today.AddMonths(-1);
                        break;
                    case "MONTH3":
                        baseDateRestore = today.AddMonths(-3);
                        break;
                    case "MONTH6":
                        baseDateRestore = today.AddMonths(-6);
                        break;
                    case "YEAR1":
                        baseDateRestore = today.AddYears(-1);
                        break;
                    case "YEAR2":
                        baseDateRestore = today.AddYears(-2);
                        break;
                    case "YEAR3":
                        baseDateRestore = today.AddYears(-3);
                        break;
                    case "YEAR5":
                        baseDateRestore = today.AddYears(-5);
                        break;
                    case "YEAR10":
                        baseDateRestore = today.AddYears(-10);
                        break;
                    case "YEAR15":
                        baseDateRestore = today.AddYears(-15);
                        break;
                    case "YEAR20":
                        baseDateRestore = today.AddYears(-20);
                        break;
                    case "YEAR25":
                        baseDateRestore = today.AddYears(-25);
                        break;
                    case "YEAR30":
                        baseDateRestore = today.AddYears(-30);
                        break;
                    // MAX stores the lower-case text "max" as the history period and uses
                    // standardCustomMinimumDate as the base date, not standardMinimumDate.
                    case "MAX":
                        context.HistoryPeriod = (history.ToLower());
                        baseDateRestore = ConstantsHolder.standardCustomMinimumDate; 
                        break;
                    default:
                        // Any other text is treated as a custom range separated by ';', and only
                        // its first part is parsed as the start date. Split always returns at
                        // least one element, so histo[0] exists even when there is no ';'. If the
                        // start date parses, the history is stored lower-cased and the settings
                        // are applied again with the original case. If it does not parse, the
                        // period falls back to ten years and its settings.
                        string[] histo = history.Split(';');
                        if (CommonFunctions.TryParseHistoryDate(histo[0], out DateTime savedFrom))
                        {
                            context.HistoryPeriod = history.ToLower();
                            this.SetSetingsByIntervalFrequency(history); 
                            baseDateRestore = savedFrom;
                        }
                        else
                        {
                            context.HistoryPeriod = "year10";
                            baseDateRestore = today.AddYears(-10);
                            this.SetSetingsByIntervalFrequency("YEAR10");
                        }
                        break;
                }
                baseDate = baseDateRestore;
            }
            else
            {
                baseDate = baseDateRestore;
                this.SetSetingsByIntervalFrequency("YEAR10");
            }

            // The scale changes only when it differs from the current one. LOG applies only when
            // the current scale is linear, so any other non-linear scale is left as it is, and
            // unknown scale text is ignored.
            node = description.SelectSingleNode("OutRequest/scale");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                scale = node.InnerText.Trim();
                switch (scale.ToUpper())
                {
                    case "LOG":
                        if (this.GetScale() == TypeOfScale.isLinear)
                        {
                            this.SetScale(topChart, TypeOfScale.isLogarithmicE,
                                          true, false, false, false, 1);
                        }
                        break;
                    case "LINEAR":
                        if (this.GetScale() != TypeOfScale.isLinear)
                        {
                            this.SetScale(topChart, TypeOfScale.isLinear,
                                          true, false, false, false, 1);
                        }
                        break;
                }
            }
            // When viewId is missing, it stays empty, no case matches, and the current view state
            // is kept.
            node = description.SelectSingleNode("OutRequest/viewId");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                viewId = node.InnerText.Trim();
            }
            // Each view also sets the two toolbar button states to the alternative the user can
            // switch to: bar views show the line option, line views show the bar option, and
            // relative views offer absolute (and the reverse). Bar views use an axis offset of 24
            // and line views use 3.
            switch (viewId.ToUpper())
            {
                case "BARCOMPANY":
                    holderTopState = HolderTopState.hsBarCompany;
                    viewButtonState = ViewButtonState.hvLine;
                    relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                    SetOffSets(24);
                    break;
                case "BARRELATIVE":
                    holderTopState = HolderTopState.hsBarRelative;
                    viewButtonState = ViewButtonState.hvLine;
                    relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                    SetOffSets(24);
                    break;
                case "LINEABSOLUTE":
                    holderTopState = HolderTopState.hsLineAbsolute;
                    viewButtonState = ViewButtonState.hvBar;
                    relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                    SetOffSets(3);
                    break;
                case "LINERELATIVE":
                    holderTopState = HolderTopState.hsLineRelative;
                    viewButtonState = ViewButtonState.hvBar;
                    relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                    SetOffSets(3);
                    break;
            }

            // The palette built here is kept only for an external request; ExportChartToFile
            // clears it after the export.
            node = description.SelectSingleNode("OutRequest/paletteName");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                paletteNameValue = node.InnerText.Trim();
                paletteForExternalRequest = new Palette();
                paletteForExternalRequest.InitPalette(paletteNameValue, true);
            }
            // Only "false" has an effect. Any other value leaves the header as it currently is, so
            // restoring never makes a hidden header visible.
            node = description.SelectSingleNode("OutRequest/headerVisible");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                if (node.InnerText.Trim().ToLower() == "false")
                {
                    topChart.Header.Visible = false;
                    //right label also becomes invisible
                    rightLabel.Visible = false;
                }
            }
            node = description.SelectSingleNode("OutRequest/legendVisible");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                if (node.InnerText.Trim().ToLower()== "false")
                {
                    topChart.Legend.Visible = false;
                }
            }

            // If the text is not an integer, TryParse leaves bottomAngle at 0 and the labels are
            // set to angle 0; for example, "abc" gives horizontal labels.
            node = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                int bottomAngle = 0;
                int.TryParse(node.InnerText.Trim(), out bottomAngle);
                topChart.Axes.Bottom.Labels.Angle = bottomAngle; 
            }

            node = description.SelectSingleNode("OutRequest/titleChange");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                titleChange = node.InnerText.Trim();
            }

            // modelRatio is zeroed before parsing, so text that does not parse gives 0.0.
            // restoreFromDescription is set whenever the element is present, even when parsing
            // fails.
            node = description.SelectSingleNode("OutRequest/modelRatio");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                modelRatio = 0.0;
                double.TryParse(node.InnerText.Trim(), out modelRatio);
                restoreFromDescription = true; 
            }

            // Any text other than "false" (in any case) turns estimates on.
            node = description.SelectSingleNode("OutRequest/ShowEstimates");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                if (node.InnerText.Trim().ToLower() == "false")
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
        /// The parent of the document element is the XmlDocument itself, so the "OutRequest/..."
        /// paths in restore resolve from the document root. The chart is displayed and exported
        /// only when an outFile element is given. The external palette is cleared afterwards
        /// whether or not an export happened.
        /// </summary>
        public override void ExportChartToFile(ActionDescription ad, System.Xml.XmlDocument description)
        {
            if (description == null)
                return;

            System.Xml.XmlNode node = null;

            RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

            node = description.SelectSingleNode("OutRequest/outFile");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                string fileName = node.InnerText.Trim();

                Display(ad);

                DoExportChartToFile(ad, fileName, topChart, description);
            }
            
            paletteForExternalRequest = null;
        }

        /// <summary>
        /// Only splitContainer1 takes part in the layout; the other three slots are passed as null.
        /// The layout is saved only when this holder is the main container, and the save comes
        /// after the update.
        /// </summary>
        public override void UpdateSplitersLayout(string parentGUID, 
            bool holderIsMainContainer)
        {
            UpdateCurrentSplitersLayout(parentGUID,
                this.splitContainer1,
                null,
                null,
                null);

            if(holderIsMainContainer == true)
            {
                SaveCurrentSplitersLayout();
            }
        }

        /// <summary>
        /// This mirrors UpdateSplitersLayout in reverse order: the saved layout is loaded first
        /// (main container only), then applied to splitContainer1.
        /// </summary>
        public override void RestoreSplitersLayout(string parentGUID,
            bool holderIsMainContainer, DataTable commonCollector)
        {
            if (holderIsMainContainer == true)
            {
                LoadSavedSplitersLayout();
            }

            RestoreCurrentSplitersLayout(parentGUID,
                this.splitContainer1,
                null,
                null,
                null);
        }

        /// <summary>
        /// The four view states are encoded as flags that RestorePresentation decodes. isBar is
        /// true for the two absolute states, not only for bar charts. For example, hsLineAbsolute
        /// gives isRelative false, isBar true, isBarsByTeam false and isLine true, and restore maps
        /// that combination back to hsLineAbsolute.
        /// </summary>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
            bool isRelative = holderTopState == HolderTopState.hsBarRelative || holderTopState == HolderTopState.hsLineRelative;
            bool isBar = (holderTopState == HolderTopState.hsBarCompany || holderTopState == HolderTopState.hsLineAbsolute);
            bool isBarsByTeam = (holderTopState == HolderTopState.hsBarCompany || holderTopState == HolderTopState.hsBarRelative);
            bool isLine = holderTopState == HolderTopState.hsLineAbsolute || holderTopState == HolderTopState.hsLineRelative;

            bool relativeByAverage = false;
            bool withIndustry = false;
            bool withSector = false;
            bool withDorveraRank = false;
            bool withComposite = false;
            string ticker = null;
            bool useLimits = false;
            string strDrawings = lansaroDrawings.GetDescription();

            // The limit handling applies only when the panel limits differ from those in the
            // current action. useLimits is then true only when there is no ticker.
            if (panel1_mainChartMin != action.mainChartMin ||
                panel1_mainChartMax != action.mainChartMax)
            {
                // if change one of charts to full size, keep charts limits for all charts

                ticker = (context != null ? context.ticker : null);
                useLimits = ticker == null; //for all charts except "Main"
            }

            UpdateCurrentPresentationLayout(parentGUID, isRelative, isBar, isBarsByTeam, isLine,
                relativeByAverage, withIndustry, withSector, withDorveraRank, withComposite,
                (context != null ? context.ticker : null),
                panel1_mainChartMin, panel1_mainChartMax,1,false, ShowEstimates, false,
                false, false, strDrawings, useLimits );

            // A main container saves the whole presentation layout; any other holder saves only
            // the chart limits of the current action.
            if (holderIsMainContainer == true)
            {
                SaveCurrentPresentationLayout();
            }
            else
            {
                SaveCurrentLimits(action);
            }
        }

        /// <summary>
        /// Saved data is loaded first, either the full layout for a main container or just the
        /// limits otherwise. The locals below are the fallback values passed by ref.
        /// panel1_mainChartMin, panel1_mainChartMax and ShowEstimates are updated in place by the
        /// restore call.
        /// </summary>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector,
            bool onlyDrawings)
        {
            if (holderIsMainContainer == true)
            {
                LoadSavedPresentationLayout();
            }
            else
            {
                LoadSavedLimits(action);
            }

            bool isRelative = false;
            bool isBar = true;
            bool isBarsByTeam = false;
            bool isLine = true;
            bool relativeByAverage = false;
            bool withIndustry = false;
            bool withSector = false;
            bool withDorveraRank = false;
            bool withComposite = false;
            bool actualRevDateLegends = false;
            string ticker = (context != null ? context.ticker : null);

            string strDrawings = string.Empty;

            bool adjusted = false;
            bool paletteExternal = false;
            bool colorLine = false;

            RestoreCurrentPresentationLayout(parentGUID, ref isRelative, ref isBar,
                ref isBarsByTeam, ref isLine, ref relativeByAverage, ref withIndustry,
                ref withSector, ref withDorveraRank, ref withComposite,
                ticker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, false,
                ref actualRevDateLegends, ref ShowEstimates, ref adjusted, ref paletteExternal,
                ref colorLine, ref strDrawings);


            // When onlyDrawings is true, the view state is left unchanged and only the drawings
            // below are restored.
            if (onlyDrawings == false)
            {
                // The flags are decoded in order: bars with relative values, then company bars,
                // then absolute lines, then relative lines. If the restore call leaves the
                // defaults (isBar and isLine true, isBarsByTeam false), the third branch selects
                // hsLineAbsolute.
                if (isBarsByTeam == true && isRelative == true)
                {
                    holderTopState = HolderTopState.hsBarRelative;
                    viewButtonState = ViewButtonState.hvLine;
                    relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                    SetOffSets(24);
                }
                else
                    if (isBarsByTeam == true && isRelative == false)
                    {
                        holderTopState = HolderTopState.hsBarCompany;
                        viewButtonState = ViewButtonState.hvLine;
                        relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                        SetOffSets(24);
                    }
                else
                    if (isLine == true && isBar == true)
                    {
                        holderTopState = HolderTopState.hsLineAbsolute;
                        viewButtonState = ViewButtonState.hvBar;
                        relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                        SetOffSets(3);
                    }
                    else
                        if (isLine == true && isBar == false)
                        {
                            // A line view that is neither absolute nor relative matches no state,
                            // so the current state is kept.
                            if (isRelative == true)
                            {
                                holderTopState = HolderTopState.hsLineRelative;
                                viewButtonState = ViewButtonState.hvBar;
                                relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                                SetOffSets(3);
                            }
                        }
            }

            // When the button offers line view, a bar view is showing. In that case the drawings
            // text is kept in internal storage and marked as hidden instead of being drawn. In
            // every other case, including empty text, the drawings are restored from the
            // description.
            if (viewButtonState == ViewButtonState.hvLine && strDrawings != null && strDrawings.Trim().Length > 0)
            {
                lansaroDrawings.internalStorage = strDrawings;
                lansaroDrawings.allWasHiden = true;
            }
            else
            {
                lansaroDrawings.RestoreFromDescription(strDrawings);
            }
        }

        /// <summary>
        /// Sets the left axis maximum and minimum offsets and the right axis minimum offset to the
        /// same value; the right axis maximum offset is not changed.
        /// </summary>
        void SetOffSets(int offset)
        {
            this.topChart.Axes.Left.MaximumOffset = offset;
            this.topChart.Axes.Left.MinimumOffset = offset;
            this.topChart.Axes.Right.MinimumOffset = offset;
        }

        /// <summary>
        /// With no writer supplied, the data goes to a new ASCII CSV file under the user root's
        /// Temp folder. The file name is built from the action key, the tickers, the compare code
        /// and the current tick count. The writer is disposed before Excel is called, so the file
        /// is closed and flushed first. With a writer supplied, the data is appended to it and
        /// Excel is not started.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            if (exportWriterCollector == null)
            {
                string fileName;

                fileName = string.Format(@"{0}\Temp\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                    ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode,
                    context.compareTicker, DateTime.Now.Ticks.ToString());

                Encoding encoding = new ASCIIEncoding();
                // Spaces are removed from the file name; the root directory part is kept.
                fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(@" ", ""));
                using (StreamWriter exportWriter = new StreamWriter(fileName, true, encoding))
                {
                    CollectDataToExcel(exportWriter);
                }
                CallExcelWithExportData(fileName);
            }
            else
            {
                CollectDataToExcel(exportWriterCollector);
            }
        }   

        /// <summary>
        /// The layout is: a blank line, the first two chart header lines, two blank lines, the
        /// three line series, the main table titled with the right label, and finally the untitled
        /// statistics table. Header.Lines must hold at least two entries.
        /// </summary>
        private void CollectDataToExcel(StreamWriter exportWriter)
        {

            exportWriter.WriteLine();
            exportWriter.WriteLine(this.topChart.Header.Lines[0]);
            exportWriter.WriteLine(this.topChart.Header.Lines[1]);
            exportWriter.WriteLine();
            exportWriter.WriteLine(); 

            ExportSeriesDataToExcel(exportWriter, this.line1);
            ExportSeriesDataToExcel(exportWriter, this.line2);
            ExportSeriesDataToExcel(exportWriter, this.line3);

            // In label text, "&&" stands for a literal ampersand, so it is turned back into a
            // single "&" for the export title.
            ExportTableDataToExcel(exportWriter, this.rightLabel.Text.Replace("&&","&"), this.fpSpread1);
            ExportTableDataToExcel(exportWriter, "", this.seriesStatistics.fpSpreadStatistics, true);
        }

        /// <summary>
        /// Shows the editing toolbar, context menu and model controls and subscribes the chart
        /// click handler. Calls must alternate with EndEdit: each -= there removes one
        /// subscription, because delegates match by target and method, so two StartEdit calls in a
        /// row would leave one handler attached.
        /// </summary>
        public override void StartEdit()
        {
            ToolbarsManager.Visible = true;
            contextMenuStripChart.Enabled = true;
            this.fpSpread1.ContextMenuStrip = contextMenuStripChart;
            this.topChart.Click += new EventHandler(topChart_Click);

            SetModelManageOnThePlace();
            upDownModelManageUserControl1.Visible = true;
            upDownModelManageUserControl1.Select();
        }

        public override void EndEdit()
        {
            ToolbarsManager.Visible = false;
            contextMenuStripChart.Enabled = false;
            upDownModelManageUserControl1.Visible = false;
            this.topChart.Click -= new EventHandler(topChart_Click);

            // For report holders, when statistics printing is turned off, the statistics splitter
            // and control are collapsed and hidden after editing ends.
            if (whoI == whoIam.partOfReport && Properties.Settings.Default.PrintStatistic == false)
            {
                splitterStatistic.SplitPosition = 0;
                splitterStatistic.Enabled = false;
                splitterStatistic.Visible = false;
                seriesStatistics.Visible = false;
            } 
        }

        /// <summary>
        /// Stores the action and copies its chart limits into panel1_mainChartMin and
        /// panel1_mainChartMax. These are the values UpdatePresentation later compares against the
        /// action to decide whether limits changed. The history interval is recomputed before
        /// DoDisplay runs.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            action = ad;

            panel1_mainChartMin = action.mainChartMin;
            panel1_mainChartMax = action.mainChartMax;

            this.SetHistoryInterval(true);

            DoDisplay();

            // Drawings are hidden in both bar views; this matches RestorePresentation, which keeps
            // them hidden when a bar view is showing.
            if ((holderTopState == HolderTopState.hsBarCompany)
                ||
                (holderTopState == HolderTopState.hsBarRelative))
            {
                lansaroDrawings.HideAll();
            }
        }

        /// <summary>
        /// Independent holders keep their own interval and return at once. Other holders take the
        /// period from the shared context, write this holder's frequency back into it, and derive
        /// baseDate from the history menu item and the context.
        /// </summary>
        public override void SetHistoryInterval(bool setBaseDate)
        {
            if (this.whoI == whoIam.independetHolder)
            {
                return;
            }

            this.SetSetingsByIntervalFrequency(this.context.HistoryPeriod);
            this.context.HistoryFrequency = this.frequency;
            baseDate = CommonFunctions.GetHistoryBaseDate(this.historyToolStripMenuItem, this.context);
        }

        /// <summary>
        /// Only the left-side areas can be selected: the chart when it is visible and the table
        /// when the bottom panel is visible. Both right-side flags are always false.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();

            bool topLeft = this.topChart.Visible;
            bool topRight = false;
            bool bottomLeft = this.bottomPanel.Visible;
            bool bottomRight = false;

            clipboardSelection.InitView(topLeft, topRight, bottomLeft, bottomRight, "Chart", string.Empty, "Table", string.Empty);
        }

        /// <summary>
        /// Sets nowIsPrintTime for the whole print. The inner catch absorbs drawing errors, and the
        /// finally block strips the temporary title suffix and clears the flag whatever happens.
        /// </summary>
        public override void PrintTo(System.Drawing.Graphics graphics, Rectangle place,
            bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                //for currect title for printing
                nowIsPrintTime = true;

                try
                {
                    this.topChart.Refresh();

                    // The suffix is added only when both current values are numbers. Any earlier
                    // suffix is cut off first so repeated prints do not stack. For example, a
                    // title "P/B" with currentRatio 1.234 becomes "P/B Current: " followed by
                    // 1.234 formatted with the series ValueFormat.
                    if (!double.IsNaN(currentRatio) && !double.IsNaN(currentPrice))
                    {
                        int pos = this.candle1.Title.IndexOf(" Current: ");
                        if (pos != -1)
                        {
                            this.candle1.Title = this.candle1.Title.Substring(0, pos);
                        }
                        this.candle1.Title = this.candle1.Title + " Current: " 
                            + currentRatio.ToString(this.candle1.ValueFormat);

                    }

                    Rectangle rectStatistic = Rectangle.Empty;
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.FormatFlags = StringFormatFlags.LineLimit;

                    // Both tables print at 95% of their on-screen zoom; for example, a zoom factor
                    // of 1.0 prints at 0.95. Only the statistics table shows column headers.
                    FarPoint.Win.Spread.PrintInfo info = new FarPoint.Win.Spread.PrintInfo();
                    info.ShowColumnHeaders = false;
                    info.ShowRowHeaders = false;
                    info.ShowBorder = false;
                    info.ZoomFactor = this.fpSpread1.ZoomFactor * 0.95f;
                    this.fpSpread1.SetPrintInfo(info, 0);


                    FarPoint.Win.Spread.PrintInfo info2 = new FarPoint.Win.Spread.PrintInfo();
                    info2.ShowColumnHeaders = true;
                    info2.ShowRowHeaders = false;
                    info2.ShowBorder = false;
                    info2.ZoomFactor = this.seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;
                    this.seriesStatistics.fpSpreadStatistics.SetPrintInfo(info2, 0);

                    // There are three layouts: chart only, table only, or anything else, which
                    // prints both.
                    if (topLeft && !bottomLeft)
                    {
                        //draw chart
                        if (Properties.Settings.Default.PrintStatistic == false || this.candle1.Active == true || this.candle3.Active)
                        {
                            // The statistics table is printed under the chart only when the
                            // PrintStatistic setting is on and neither candle1 nor candle3 is
                            // active. Otherwise the chart takes the whole area.
                            this.topChart.Chart.Draw(graphics, place);
                        }
                        else
                        {
                            //draw chart 
                            Rectangle rectChart = new Rectangle(
                                        new Point(
                                                place.X + splitContainer1.Panel1.Left,
                                                place.Y + splitContainer1.Panel1.Top),

                                                new System.Drawing.Size(
                                                            splitContainer1.Panel1.Width,
                                                            splitContainer1.Panel1.Height - this.splitterStatistic.SplitPosition)
                                            );
                            // The chart height is reduced by the statistics splitter position, and
                            // the statistics table starts right below it. For example, with Panel1
                            // 400 high and SplitPosition 120, the chart gets 280 and the table
                            // starts at place.Y plus 280.
                            rectStatistic = new Rectangle(
                                              new Point(
                                                      place.X + this.seriesStatistics.Left,
                                                      place.Y + rectChart.Height),
                                                      new Size(
                                                          this.seriesStatistics.Width,
                                                          this.seriesStatistics.Height)
                                                      );

                            this.topChart.Chart.Draw(graphics, rectChart);

                            //draw table statistic
                            this.seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, rectStatistic, 0, 1);
                        }
                    }
                    else if (!topLeft && bottomLeft)
                    {
                        //draw rightLabel
                        graphics.DrawString(this.rightLabel.Text, this.rightLabel.Font, Brushes.Black,
                            new RectangleF(new PointF(place.X, place.Y + this.rightLabel.Top),
                                            new SizeF(place.Width, this.rightLabel.Height)), format);

                        //draw spread table
                        Rectangle rect = new Rectangle(
                                new Point(
                                        place.X + this.fpSpread1.Left,
                                        place.Y + this.fpSpread1.Top),
                                        new Size(
                                            place.Width,
                                            place.Height - this.fpSpread1.Top)
                            );

                        // In table-only mode the table keeps the full print width, and its height
                        // is the print height minus the table's own top offset.
                        CommonFunctions.PrintTableTo(this.fpSpread1, graphics, rect);
                    }
                    else
                    {
                        //draw chart
                        if (Properties.Settings.Default.PrintStatistic == false || this.candle1.Active == true || this.candle3.Active)
                        {
                            // This is the combined layout. The chart keeps the full Panel1 height
                            // because no statistics table is printed below it.
                            Rectangle rectChart = new Rectangle(
                                        new Point(
                                                place.X + splitContainer1.Panel1.Left,
                                                place.Y + splitContainer1.Panel1.Top),

                                                new System.Drawing.Size(
                                                            splitContainer1.Panel1.Width,
                                                            splitContainer1.Panel1.Height)
                                            );

                            this.topChart.Chart.Draw(graphics, rectChart);
                        }
                        else
                        {
                            //draw chart
                            Rectangle rectChart = new Rectangle(
                                        new Point(
                                                place.X + splitContainer1.Panel1.Left,
                                                place.Y + splitContainer1.Panel1.Top),

                                                new System.Drawing.Size(
                                                            splitContainer1.Panel1.Width,
                                                            splitContainer1.Panel1.Height - this.splitterStatistic.SplitPosition)
                                            );
                            // The same split applies as in the chart-only layout: the chart height
                            // loses the splitter position, and the statistics table follows below
                            // it.
                            rectStatistic = new Rectangle(
                                              new Point(
                                                      place.X + this.seriesStatistics.Left,
                                                      place.Y + rectChart.Height),
                                                      new Size(
                                                          this.seriesStatistics.Width,
                                                          this.seriesStatistics.Height)
                                                      );

                            this.topChart.Chart.Draw(graphics, rectChart);

                            //draw table statistic
                            this.seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, rectStatistic, 0, 1);

                        }
                        //draw rightLabel
                        graphics.DrawString(this.rightLabel.Text, this.rightLabel.Font, Brushes.Black,
                            new RectangleF(new PointF(place.X + splitContainer1.Panel2.Left + this.rightLabel.Left,
                                                      place.Y + splitContainer1.Panel2.Top + this.rightLabel.Top),
                                                      new SizeF(place.Width, this.rightLabel.Height)), format);

                        //draw spread table
                        Rectangle rect = new Rectangle(
                                new Point(
                                        place.X + splitContainer1.Panel2.Left + this.fpSpread1.Left,
                                        place.Y + splitContainer1.Panel2.Top + this.fpSpread1.Top),
                                        new Size(
                                            place.Width,
                                            place.Height - splitContainer1.Panel2.Top - this.fpSpread1.Top)
                            );

                        // In the combined layout, the right label and table are shifted by the
                        // position of Panel2, so they print where they appear on screen, beneath
                        // or beside the chart.
                        CommonFunctions.PrintTableTo(this.fpSpread1, graphics, rect);
                    }
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                //for currect title for printing
                int pos = this.candle1.Title.IndexOf(" Current: ");
                // This runs even when drawing failed, so the on-screen title never keeps the
                // print-time suffix.
                if (pos != -1)
                {
                    this.candle1.Title = this.candle1.Title.Substring(0, pos);
                }
                nowIsPrintTime = false;
            }

        }

        /// <summary>
        /// An area counts as visible when its splitter panel is not collapsed; the right-side flags
        /// are always false because this view has no right-hand areas.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topLeft = !this.splitContainer1.Panel1Collapsed;
            topRight = false;
            bottomLeft = !this.splitContainer1.Panel2Collapsed;
            bottomRight = false;
        }

        /// <summary>
        /// The dialog is modal, and it is disposed once it closes; the selection shown in it comes
        /// from the same left-side rules as InitClipboardSelection.
        /// </summary>
        public override void CopyToClipBoard()
        {
            ClipBoard clipBoard = new ClipBoard(this.action);
            this.InitClipboardSelection(clipBoard.clipboardSelection);
            clipBoard.ShowDialog();
            clipBoard.Dispose();
        }

        #endregion
    }
}
