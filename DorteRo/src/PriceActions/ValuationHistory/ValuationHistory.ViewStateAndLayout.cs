/*
 * Applies the light or dark palette to the spreadsheet, toolbars and chart, and saves or restores
 * the view as a flat "OutRequest" XML snippet. That snippet holds the history period, scale, chart
 * mode, frequency and chart decorations. It also drives chart and data export, splitter and
 * presentation layout persistence, and the switch between edit and display modes.
 * RestoreCurrentViewStateFromDescription writes shared fields such as baseDate, holderTopState,
 * viewButtonState, relativeTopButtonState, modelRatio and ShowEstimates. Display, export and
 * layout calls then read those fields. ExportChartToFile chains restore, Display and the file
 * export, and clears paletteForExternalRequest at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.commonManagement;
using System.Data;
using Steema.TeeChart.Styles;
using System.Text;
using DorteRo.Constants;
using System.IO;
using System.Resources;
using DorteRo.KeyStats.KeyStatsCommon;
using FarPoint.Win.Spread;
using ToolTip = System.Windows.Forms.ToolTip;
using DorteRo.BaseControls;

namespace DorteRo.PriceActions.ValuationHistory;

public partial class ValuationHistory : BaseHolderControl
{
    #region Override Methods

    /// <summary>
    /// A report-embedded holder always gets the light control styling, whatever palette is active,
    /// and its colors come from the report palette rather than the common one.
    /// </summary>
    public override void SetThemesAndColorPalette()
    {
        // The light branch runs for a report holder or when the active palette is named
        // "lightDefault"; every other palette name takes the dark branch.
        if (whoI == whoIam.partOfReport || commonManagement.CommonFunctions.commonPalete.paletteName == "lightDefault")
        {
            splitContainer1.BackColor = Color.LightSteelBlue;
            label1.ForeColor = Color.Black;
            label2.ForeColor = Color.Black;
            upDownModelManageUserControl1.panelModelManage.BackgroundImage = Properties.Resources.ModelManageLight;
        }
        else
        {
            splitContainer1.BackColor = Color.WhiteSmoke;
            label1.ForeColor = Color.Yellow;
            label2.ForeColor = Color.White;
            upDownModelManageUserControl1.panelModelManage.BackgroundImage = Properties.Resources.ModelManageDark;
        }

        // Colors start from the common palette and are replaced by the report palette in report
        // mode, so the same three values feed the grid, toolbar, panels and label below.
        var color = commonManagement.CommonFunctions.commonPalete.backColor;
        var colorLabel = commonManagement.CommonFunctions.commonPalete.spreadLabelsColor;
        var colorBody = commonManagement.CommonFunctions.commonPalete.spreadBodyForeColor;

        if (whoI == whoIam.partOfReport)
        {
            color = commonManagement.CommonFunctions.commonReportPalete.backColor;
            colorLabel = commonManagement.CommonFunctions.commonReportPalete.spreadLabelsColor;
            colorBody = commonManagement.CommonFunctions.commonReportPalete.spreadBodyForeColor;
        }

        int i;
        int j;
        int k;

        // Grid lines are drawn as None in the background color, so the sheet shows no visible grid
        // in either theme.
        fpSpread1.Sheets[0].GrayAreaBackColor = color;
        fpSpread1.Sheets[0].VerticalGridLine = new GridLine(GridLineType.None, color);
        fpSpread1.Sheets[0].HorizontalGridLine = new GridLine(GridLineType.None, color);

        // Cells in row 0 or column 0 act as headers and get the label color; all others get the
        // body color. For example, cell [0,3] and cell [4,0] are labels, while cell [2,2] is body.
        // Every cell gets the background color.
        for (i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
        {
            for (j = 0; j < fpSpread1.Sheets[0].ColumnCount; j++)
            {
                if (i == 0 || j == 0)
                {
                    fpSpread1.Sheets[0].Cells[i, j].ForeColor = colorLabel;
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[i, j].ForeColor = colorBody;
                }

                fpSpread1.Sheets[0].Cells[i, j].BackColor = color;
            }
        }


        // Both the shared and the per-instance small appearances are recolored; InstanceProps can
        // be null, so it is checked before use.
        for (k = 0; k < ToolbarsManager.Tools.Count; k++)
        {
            ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColor = color;
            ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = color;
            if (ToolbarsManager.Tools[k].InstanceProps != null)
            {
                ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColor = color;
                ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = color;
            }
        }

        ToolbarsManager.Appearance.BackColor = color;
        topPanel.BackColor = color;
        bottomPanel.BackColor = color;
        rightLabel.ForeColor = colorLabel;

        // The chart gets the same palette choice as the controls: the report palette for a report
        // holder and the common palette otherwise.
        SetPaletteToChart(topChart,
            whoI != whoIam.partOfReport ? commonManagement.CommonFunctions.commonPalete : commonManagement.CommonFunctions.commonReportPalete,
            false);

        // The statistics panel themes itself from the holder role, so it follows the same report
        // or non-report split.
        seriesStatistics.SetThemesAndColorPalette(whoI);
    }

    /// <summary>
    /// The minimum width is the first toolbar's width plus 10 pixels, so at least one toolbar must
    /// exist when this is called.
    /// </summary>
    public override int GetMinimumDimention()
    {
        return ToolbarsManager.Toolbars[0].Width + 10;
    }

    /// <summary>
    /// Builds the XML by plain string concatenation, in element order history, scale, viewId,
    /// frequency, header, legend, angle, modelRatio, titleChange, ShowEstimates. The restore method
    /// looks elements up by path, so that order carries no meaning.
    /// </summary>
    public override string CreateDescriptionOfCurrentViewState()
    {
        var item =
            "<OutRequest>" +
            String.Format("<history>{0}</history>", context.HistoryPeriod);

        // Only the natural-log scale is written as LOG; any other scale value is saved as LINEAR.
        var scale = "LINEAR";
        if (GetScale() == TypeOfScale.isLogarithmicE)
        {
            scale = "LOG";
        }

        item += String.Format("<scale>{0}</scale>", scale);

        // check current fields
        var viewId = "BARCOMPANY";
        // Each holder state maps to the viewId token that RestoreCurrentViewStateFromDescription
        // maps back. A state outside the four cases keeps the BARCOMPANY default.
        switch (holderTopState)
        {
            case HolderTopState.hsBarCompany:
                viewId = "BARCOMPANY";
                break;
            case HolderTopState.hsBarRelative:
                viewId = "BARRELATIVE";
                break;
            case HolderTopState.hsLineAbsolute:
                viewId = "LINEABSOLUTE";
                break;
            case HolderTopState.hsLineRelative:
                viewId = "LINERELATIVE";
                break;
        }

        item += String.Format("<viewId>{0}</viewId>", viewId);

        // A frequency outside the three listed cases is saved as MONTHLY.
        var frequency = "MONTHLY";
        switch (this.frequency)
        {
            case KeyStatsCommonRequest.Frequency.monthly:
                frequency = "MONTHLY";
                break;
            case KeyStatsCommonRequest.Frequency.weekly:
                frequency = "WEEKLY";
                break;
            case KeyStatsCommonRequest.Frequency.daily:
                frequency = "DAILY";
                break;
        }

        item += String.Format("<frequency>{0}</frequency>", frequency);

        // Booleans format as "True" or "False". The restore side only acts on the lowercased text
        // "false".
        item += String.Format("<headerVisible>{0}</headerVisible>", topChart.Header.Visible);

        item += String.Format("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible);

        item += String.Format("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle);

        // modelRatio is formatted with the current culture, and the restore side parses it with
        // double.TryParse under the current culture, so both ends agree on the decimal separator.
        item += String.Format("<modelRatio>{0}</modelRatio>", modelRatio);
        item += String.Format("<titleChange>{0}</titleChange>", titleChange);
        item += String.Format("<ShowEstimates>{0}</ShowEstimates>", ShowEstimates);

        item += "</OutRequest>";

        return item;
    }

    /// <summary>
    /// A null description does nothing. Each element is optional: a missing scale, header, legend,
    /// angle, title, ratio or estimates element leaves that setting as it was. The history,
    /// however, always resets baseDate.
    /// </summary>
    public override void RestoreCurrentViewStateFromDescription(XmlNode description)
    {
        if (description == null)
        {
            return;
        }

        var historyStr = string.Empty;
        var scale = string.Empty;
        var viewId = string.Empty;

        XmlNode nd = null;
        // When no history element is present, historyResult stays at
        // ConstantsHolder.standardMinimumDate, and that value becomes baseDate.
        var historyResult = DateTime.MinValue;
        var curDateTime = DateTime.Now;

        historyResult = ConstantsHolder.standardMinimumDate;
        nd = description.SelectSingleNode("OutRequest/history");
        if (nd != null && nd.InnerText.Trim() != string.Empty)
        {
            historyStr = nd.InnerText.Trim();

            // Frequency settings are applied from the uppercased token before the switch. The
            // custom-range branch applies them again with the unmodified string.
            SetSetingsByIntervalFrequency(historyStr.ToUpper());

            // Named periods count back from DateTime.Now. For example, "year3" is uppercased to
            // YEAR3 and yields the current time minus three years.
            switch (historyStr.ToUpper())
            {
                case "MONTH1":
                    historyResult = curDateTime.AddMonths(-1);
                    break;
                case "MONTH3":
                    historyResult = curDateTime.AddMonths(-3);
                    break;
                case "MONTH6":
                    historyResult = curDateTime.AddMonths(-6);
                    break;
                case "YEAR1":
                    historyResult = curDateTime.AddYears(-1);
                    break;
                case "YEAR2":
                    historyResult = curDateTime.AddYears(-2);
                    break;
                case "YEAR3":
                    historyResult = curDateTime.AddYears(-3);
                    break;
                case "YEAR5":
                    historyResult = curDateTime.AddYears(-5);
                    break;
                case "YEAR10":
                    historyResult = curDateTime.AddYears(-10);
                    break;
                case "YEAR15":
                    historyResult = curDateTime.AddYears(-15);
                    break;
                case "YEAR20":
                    historyResult = curDateTime.AddYears(-20);
                    break;
                case "YEAR25":
                    historyResult = curDateTime.AddYears(-25);
                    break;
                case "YEAR30":
                    historyResult = curDateTime.AddYears(-30);
                    break;
                // MAX uses the configured custom minimum date rather than a relative offset.
                case "MAX":
                    historyResult = ConstantsHolder.standardCustomMinimumDate;
                    break;
                default:
                    // Any other token is treated as a "from;to" range. The first part must parse
                    // for the range to be accepted. The end date is touched only when a second
                    // part exists: a parsable one sets a custom end date, and an unparsable one
                    // resets the end date to today and clears the custom flag.
                    var strs = historyStr.Split(';');
                    // "5.24.2019 7:00:00;5.24.2019 9:00:00"
                    DateTime restoredFrom, restoredTo;
                    if (commonManagement.CommonFunctions.TryParseHistoryDate(strs[0], out restoredFrom))
                    {
                        // The range text is stored lowercased as the context's history period, so
                        // CreateDescriptionOfCurrentViewState writes the range back in that form.
                        context.HistoryPeriod = historyStr.ToLower();
                        SetSetingsByIntervalFrequency(historyStr);

                        historyResult = restoredFrom;
                        if (strs.Length > 1)
                        {
                            if (commonManagement.CommonFunctions.TryParseHistoryDate(strs[1], out restoredTo))
                            {
                                endDate = restoredTo;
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
                        // When the first date does not parse, the view falls back to a ten-year
                        // history, both in the context and in the frequency settings.
                        context.HistoryPeriod = "year10";
                        historyResult = curDateTime.AddYears(-10);
                        SetSetingsByIntervalFrequency("YEAR10");
                    }
                    break;
            }

            baseDate = historyResult;
        }
        else
        {
            // With no usable history element, context.HistoryPeriod is left untouched, while
            // baseDate and the frequency settings fall back as described above.
            baseDate = historyResult;
            SetSetingsByIntervalFrequency("YEAR10");
        }

        // SetScale is only called when the stored scale differs from the current one. LOG switches
        // only from linear, and an unknown scale token is ignored.
        nd = description.SelectSingleNode("OutRequest/scale");
        if (nd != null && nd.InnerText.Trim() != string.Empty)
        {
            scale = nd.InnerText.Trim();
            switch (scale.ToUpper())
            {
                case "LOG":
                    if (GetScale() == TypeOfScale.isLinear)
                    {
                        SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false);
                    }

                    break;
                case "LINEAR":
                    if (GetScale() != TypeOfScale.isLinear)
                    {
                        SetScale(topChart, TypeOfScale.isLinear, true, false, false, false);
                    }

                    break;
            }
        }

        // A missing viewId leaves viewId empty. The switch below then matches nothing, and the
        // current chart mode is kept.
        nd = description.SelectSingleNode("OutRequest/viewId");
        if (nd != null && nd.InnerText.Trim() != string.Empty)
        {
            viewId = nd.InnerText.Trim();
        }

        // Bar states use axis offset 24 and line states use offset 3. Bar states pair with the
        // line view button, and line states pair with the bar view button.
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

        // paletteName is read here but never written by CreateDescriptionOfCurrentViewState. The
        // palette built from it lives until ExportChartToFile resets it to null.
        nd = description.SelectSingleNode("OutRequest/paletteName");
        if (nd != null && nd.InnerText.Trim() != string.Empty)
        {
            var strPaleteName = nd.InnerText.Trim();
            paletteForExternalRequest = new commonManagement.Palette();
            paletteForExternalRequest.InitPalette(strPaleteName, true);
        }

        nd = description.SelectSingleNode("OutRequest/headerVisible");
        // Only the literal "false" hides the header, together with the right label. Any other
        // value leaves visibility as it is rather than forcing it on.
        if (nd != null && nd.InnerText.Trim() != string.Empty && nd.InnerText.Trim().ToLower() == "false")
        {
            topChart.Header.Visible = false;
            rightLabel.Visible = false;
        }

        nd = description.SelectSingleNode("OutRequest/legendVisible");
        if (nd != null && nd.InnerText.Trim() != string.Empty && nd.InnerText.Trim().ToLower() == "false")
        {
            topChart.Legend.Visible = false;
        }

        // 044440
        nd = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
        // If the angle text does not parse, TryParse leaves angle at 0, so the bottom labels are
        // reset to horizontal.
        if (nd != null && nd.InnerText.Trim() != string.Empty)
        {
            var angle = 0;
            int.TryParse(nd.InnerText.Trim(), out angle);
            topChart.Axes.Bottom.Labels.Angle = angle;
        }

        nd = description.SelectSingleNode("OutRequest/titleChange");
        if (nd != null && nd.InnerText.Trim() != string.Empty)
        {
            titleChange = nd.InnerText.Trim();
        }

        nd = description.SelectSingleNode("OutRequest/modelRatio");
        if (nd != null && nd.InnerText.Trim() != string.Empty)
        {
            // An unparsable ratio ends up as 0. restoreFromDescription is set whenever the element
            // is present, whether or not it parsed.
            modelRatio = 0;
            double.TryParse(nd.InnerText.Trim(), out modelRatio);
            restoreFromDescription = true;
        }

        nd = description.SelectSingleNode("OutRequest/ShowEstimates");
        if (nd != null && nd.InnerText.Trim() != string.Empty)
        {
            // Any value other than "false", such as "True" or "yes", turns estimates on.
            if (nd.InnerText.Trim().ToLower() == "false")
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
    /// The document node itself (the parent of the root element) is passed in, so the
    /// "OutRequest/..." paths resolve from the top of the document. Display and the file export run
    /// only when an outFile element is present; the external palette is cleared in every case.
    /// </summary>
    public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
    {
        if (description == null)
        {
            return;
        }

        XmlNode nd = null;

        RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

        nd = description.SelectSingleNode("OutRequest/outFile");
        if (nd != null && nd.InnerText.Trim() != string.Empty)
        {
            var fileName = nd.InnerText.Trim();

            Display(ad);
            DoExportChartToFile(ad, fileName, topChart, description);
        }

        paletteForExternalRequest = null;
    }

    /// <summary>
    /// The splitter positions of splitContainer1 are always recorded, but they are persisted only
    /// when this holder is the main container.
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
    /// Saved layout must be loaded before RestoreCurrentSplitersLayout runs, so that the apply step
    /// reads freshly loaded data in the main-container case.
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
    /// The four flags encode holderTopState for the shared layout store. isBarRelative covers both
    /// relative states, isLine covers hsBarCompany and hsLineAbsolute, isBarCompany covers both bar
    /// states, and isBar covers both line states.
    /// </summary>
    public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
    {
        // check current fields
        bool isBarRelative = (holderTopState == HolderTopState.hsBarRelative)
            || (holderTopState == HolderTopState.hsLineRelative);

        bool isLine = (holderTopState == HolderTopState.hsBarCompany)
            || (holderTopState == HolderTopState.hsLineAbsolute);

        bool isBarCompany = (holderTopState == HolderTopState.hsBarCompany)
            || (holderTopState == HolderTopState.hsBarRelative);

        bool isBar = (holderTopState == HolderTopState.hsLineAbsolute)
            || (holderTopState == HolderTopState.hsLineRelative);

        var restoreZeroFind = false;
        var restoreQuarter = false;
        var restoreYear = false;
        var restoreSameFind = false;
        var restoreAlgoFind = false;
        string ticker = null;
        var restoreAppliedLimits = false;

        // restoreAppliedLimits becomes true only when the panel limits differ from the action's
        // limits and no ticker is available, meaning context or its ticker is null.
        if (panel1_mainChartMin != action.mainChartMin || panel1_mainChartMax != action.mainChartMax)
        {
            ticker = context != null ? context.ticker : null;
            restoreAppliedLimits = ticker == null;
        }

        // The current drawings are captured as a description so that they are stored alongside the
        // layout.
        var lansaroDesciption = lansaroDrawings.GetDescription();

        ticker = context != null ? context.ticker : null;

        UpdateCurrentPresentationLayout(parentGUID,
            isBarRelative,
            isLine,
            isBarCompany,
            isBar,
            restoreZeroFind,
            restoreQuarter,
            restoreYear,
            restoreSameFind,
            restoreAlgoFind,
            ticker,
            panel1_mainChartMin,
            panel1_mainChartMax,
            1,
            false,
            ShowEstimates,
            false,
            false,
            false,
            lansaroDesciption,
            restoreAppliedLimits);

        // A main container persists the whole layout; an embedded holder saves only its chart
        // limits into the action.
        if (holderIsMainContainer)
        {
            SaveCurrentPresentationLayout();
        }
        else
        {
            SaveCurrentLimits(action);
        }
    }

    /// <summary>
    /// Stored data is loaded first, and then the layout call fills the ref flags.
    /// panel1_mainChartMin, panel1_mainChartMax and ShowEstimates are also updated in place through
    /// ref.
    /// </summary>
    public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector,
        bool onlyDrawings)
    {
        if (holderIsMainContainer)
        {
            LoadSavedPresentationLayout();
        }
        else
        {
            LoadSavedLimits(action);
        }

        var restoreQuarter = false;
        var restoreBarRelative = true;
        var restoreLine = false;
        var restoreBarCompany = true;
        var restoreYear = false;
        var restoreSameFind = false;
        var restoreAlgoFind = false;
        var restoreZeroFind = false;
        var negativeIntervalRestore = false;
        var restoreDrawings = false;
        var restoreCrossHair = false;
        var restoreAppliedLimits = false;

        var ticker = context != null ? context.ticker : null;

        string newDrawings = string.Empty;

        var restoreAllHide = false;

        RestoreCurrentPresentationLayout(parentGUID,
            ref restoreQuarter,
            ref restoreBarRelative,
            ref restoreLine,
            ref restoreBarCompany,
            ref restoreYear,
            ref restoreSameFind,
            ref restoreAlgoFind,
            ref restoreZeroFind,
            ref negativeIntervalRestore,
            ticker,
            ref panel1_mainChartMin,
            ref panel1_mainChartMax,
            1,
            false,
            ref restoreDrawings,
            ref ShowEstimates,
            ref restoreCrossHair,
            ref restoreAppliedLimits,
            ref restoreAllHide,
            ref newDrawings);

        // With onlyDrawings set, the chart mode is kept and only the drawings are restored.
        // Otherwise the first matching flag pair picks the state. If the defaults come back
        // unchanged (line false, bar-company true, bar-relative true), the result is
        // hsLineAbsolute. If none of the branches match, the current state is kept.
        if (!onlyDrawings)
        {
            if (restoreLine && restoreQuarter != false)
            {
                holderTopState = HolderTopState.hsBarRelative;
                viewButtonState = ViewButtonState.hvLine;
                relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                SetOffSets(24);
            }
            else if (restoreLine && !restoreQuarter)
            {
                holderTopState = HolderTopState.hsBarCompany;

                viewButtonState = ViewButtonState.hvLine;
                relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                SetOffSets(24);
            }
            else if (restoreBarCompany && restoreBarRelative != false)
            {
                holderTopState = HolderTopState.hsLineAbsolute;
                viewButtonState = ViewButtonState.hvBar;
                relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                SetOffSets(3);
            }
            else if (restoreBarCompany)
            {
                if (restoreQuarter)
                {
                    holderTopState = HolderTopState.hsLineRelative;
                    viewButtonState = ViewButtonState.hvBar;
                    relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                    SetOffSets(3);
                }
            }
        }

        // In bar modes (view button hvLine) with non-empty drawings, the text is stored raw and
        // marked hidden instead of being restored. In every other case, including empty text, it
        // goes through RestoreFromDescription.
        if (viewButtonState == ViewButtonState.hvLine && newDrawings != null && newDrawings.Trim().Length > 0)
        {
            // Workaround. Details "TfrmSetValuationsHistory_GetExtraValHistBefore.docx"
            lansaroDrawings.internalStorage = newDrawings;
            lansaroDrawings.allWasHiden = true;
        }
        else
        {
            lansaroDrawings.RestoreFromDescription(newDrawings);
        }
    }

    #endregion

    /// <summary>
    /// Sets both left-axis offsets and only the minimum offset of the right axis to the same value:
    /// 24 for bar modes and 3 for line modes.
    /// </summary>
    private void SetOffSets(int offset)
    {
        topChart.Axes.Left.MaximumOffset = offset;
        topChart.Axes.Left.MinimumOffset = offset;
        topChart.Axes.Right.MinimumOffset = offset;
    }

    /// <summary>
    /// With no writer, the data goes to a new CSV file under the user Temp folder and is then
    /// opened in Excel. The file name combines the action key, tickers and the current tick count.
    /// With a shared writer, the data is appended to it, and the caller owns and closes that
    /// writer.
    /// </summary>
    public override void ExportDataToExcel(StreamWriter exportWriterCollector)
    {
        if (exportWriterCollector == null)
        {
            var exportFileName = string.Format(@"{0}\Temp\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode,
                context.compareTicker, DateTime.Now.Ticks);

            // ASCII encoding writes any non-ASCII character as '?'.
            Encoding ascii = new ASCIIEncoding();
            var sb = new StringBuilder();
            // Spaces are removed from the file name part only; the directory path keeps its
            // spaces.
            exportFileName = Path.Combine(Path.GetDirectoryName(exportFileName), Path.GetFileName(exportFileName).Replace(" ", ""));
            using (var sw = new StreamWriter(exportFileName, true, ascii))
            {
                CollectDataToExcel(sw);
            }

            CallExcelWithExportData(exportFileName);
            return;
        }

        CollectDataToExcel(exportWriterCollector);
    }

    /// <summary>
    /// Writes the first two chart header lines, so the header must have at least two lines. Then it
    /// writes the three series, the main table and the statistics table, in that order.
    /// </summary>
    private void CollectDataToExcel(StreamWriter exportWriter)
    {
        // Export vars
        exportWriter.WriteLine();
        exportWriter.WriteLine(topChart.Header.Lines[0]);
        exportWriter.WriteLine(topChart.Header.Lines[1]);

        exportWriter.WriteLine();
        exportWriter.WriteLine();

        ExportSeriesDataToExcel(exportWriter, line1, null);
        ExportSeriesDataToExcel(exportWriter, line2, null);
        ExportSeriesDataToExcel(exportWriter, line3, null);
        // The label text has "&&" collapsed to "&" because WinForms label text escapes a literal
        // ampersand as a double ampersand.
        ExportTableDataToExcel(exportWriter, rightLabel.Text.Replace("&&", "&"), fpSpread1);
        ExportTableDataToExcel(exportWriter, "", seriesStatistics.fpSpreadStatistics, true);
    }

    // 062372  office upgrade Paint Shadow (alpha)
    private void SetModelManageOnThePlace()
    {
        // The anchor point is the right end of the bottom axis: the left axis position plus the
        // plotted width, at the bottom axis height. The control is then shifted 20 pixels left of
        // that point.
        var newP = new Point(topChart.Axes.Left.Position + topChart.Axes.Bottom.AxisRect().Width,
            topChart.Axes.Bottom.Position);

        upDownModelManageUserControl1.Left = newP.X - 20;
        upDownModelManageUserControl1.Top = newP.Y;

        upDownModelManageUserControl1.BringToFront();
        upDownModelManageUserControl1.Select();

        // The control is visible only while candle1 is active and the holder is not part of a
        // report. StartEdit overrides this afterwards by forcing it visible.
        upDownModelManageUserControl1.Visible = candle1.Active && (whoI != whoIam.partOfReport);
    }

    /// <summary>
    /// Subscribes the chart click handler that EndEdit removes. Calls must therefore alternate with
    /// EndEdit, otherwise the handler runs once for each extra subscription.
    /// </summary>
    public override void StartEdit()
    {
        // 044846
        ToolbarsManager.Visible = true;
        contextMenuStripChart.Enabled = true;
        fpSpread1.ContextMenuStrip = contextMenuStripChart;

        topChart.Click += topChart_Click;

        // In a report with statistic printing off, the statistics splitter is collapsed and
        // disabled so that the statistics area takes no space.
        if (whoI == whoIam.partOfReport && !Properties.Settings.Default.PrintStatistic)
        {
            splitterStatistic.SplitPosition = 0;
            splitterStatistic.Enabled = false;
            splitterStatistic.Visible = false;
        }

        // 062372  office upgrade Paint Shadow (alpha)
        SetModelManageOnThePlace();
        upDownModelManageUserControl1.Visible = true;
        upDownModelManageUserControl1.Select();
    }

    /// <summary>
    /// Reverses StartEdit: it hides the toolbar and model control, disables the menu and unhooks
    /// the click handler. In a report without statistic printing, it also hides the statistics
    /// panel itself.
    /// </summary>
    public override void EndEdit()
    {
        // 062372  office upgrade Paint Shadow (alpha)
        upDownModelManageUserControl1.Visible = false;

        ToolbarsManager.Visible = false;
        upDownModelManageUserControl1.Visible = false;

        contextMenuStripChart.Enabled = false;
        topChart.Click -= topChart_Click;

        if (whoI == whoIam.partOfReport && !Properties.Settings.Default.PrintStatistic)
        {
            splitterStatistic.SplitPosition = 0;
            splitterStatistic.Enabled = false;
            splitterStatistic.Visible = false;
            seriesStatistics.Visible = false;
        }
    }

    /// <summary>
    /// The action's chart limits are copied before the history interval is set and the chart is
    /// drawn, so DoDisplay works with this action's limits.
    /// </summary>
    public override void Display(ActionDescription ad)
    {
        action = ad;
        panel1_mainChartMin = action.mainChartMin;
        panel1_mainChartMax = action.mainChartMax;

        // 04482
        SetHistoryInterval(true);

        DoDisplay();

        // Drawings are hidden after drawing whenever a bar state is active.
        if (holderTopState == HolderTopState.hsBarCompany || holderTopState == HolderTopState.hsBarRelative)
        {
            // draws are hidden in histogram view state only
            lansaroDrawings.HideAll();
        }
    }

    /// <summary>
    /// An independent holder keeps its own history settings, so nothing here changes for it.
    /// Otherwise, the context's history period sets the frequency settings, the resulting frequency
    /// is copied back to the context, and baseDate is recomputed.
    /// </summary>
    public override void SetHistoryInterval(bool setBaseDate)
    {
        if (whoI == whoIam.independetHolder)
        {
            return;
        }

        SetSetingsByIntervalFrequency(context.HistoryPeriod);
        context.HistoryFrequency = frequency;

        baseDate = commonManagement.CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
    }

    /// <summary>
    /// The holder is assigned before Init is called. Whether each part is selected follows the
    /// current visibility of the chart and the bottom panel.
    /// </summary>
    public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
    {
        clipboardSelection.holder = this;
        clipboardSelection.Init();

        var topSelected = topChart.Visible;
        var topNothing = false;
        var bottomSelected = bottomPanel.Visible;
        var bottomNothing = false;

        clipboardSelection.InitView(topSelected, topNothing, bottomSelected, bottomNothing, "Chart", string.Empty,
            "Table", string.Empty);
    }
}
