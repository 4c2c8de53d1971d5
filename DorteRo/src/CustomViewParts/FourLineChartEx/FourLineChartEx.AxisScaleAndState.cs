/*
 * Manages the panels of a four-line chart control. It fills the fourth panel's descriptive text
 * boxes and fits each panel's vertical axis to its data within stored limits. It also saves and
 * restores each panel's non-linear scale choice around work that needs linear scaling. When a new
 * action arrives it resets state, builds one request manager per panel and trims each panel's
 * fetched data to the date window its display mode needs. Per-panel work is keyed by panel numbers
 * 1 to 4, matching the fields with those suffixes, and FillDataByKeys fixes the order for loaded
 * data: date range, trimming, relative values, views, then titles.
 */
namespace DorteRo.CustomViewParts.FourLineChartEx
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Infragistics.Win;

    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinToolbars;
    using ZBaseWrapper;
    using Steema.TeeChart.Tools;
    using Steema.TeeChart.Styles;
    using Steema.TeeChart;
    using DorteRo.commonManagement;
    using DorteRo.BaseControls;
    using DorteRo.commonGUI;
    using System.Linq;
    using DorteRo.KeyStats.KeyStatsCommon;

    public partial class FourLineChartEx : BaseHolderControl
    {
        /// <summary>
        /// Fills panel 4's category name, series name and relative-to name from actLine4 and
        /// contextLine4, then enables or disables its time-series controls. The radio-button checks
        /// run in sequence, so when several are checked a later one overwrites nameOfCategoryTB_4.
        /// Nothing at all happens while actLine4 is null.
        /// </summary>
        private void FillPanel4()
        {
            if (actLine4 != null)
            {
                // Company and mutual-fund categories both show the raw ticker; only the ETF
                // category looks up a display name for it.
                if (companyRB_4.Checked)
                {
                    nameOfCategoryTB_4.Text = contextLine4.ticker;
                }
                if (mfRB_4.Checked)
                {
                    nameOfCategoryTB_4.Text = contextLine4.ticker;
                }
                if (etfRB_4.Checked)
                {
                    nameOfCategoryTB_4.Text = CommonFunctions.GetEtfName(contextLine4.ticker);
                }

                if (actLine4 != null)
                {
                    if (economicsRB_4.Checked)
                    {
                        nameOfCategoryTB_4.Text = actLine4.title;
                    }
                    if (indicesRB_4.Checked)
                    {
                        nameOfCategoryTB_4.Text = actLine4.title;
                    }
                    // The series name box always shows the action title, whatever category is
                    // selected.
                    tsNameTB_4.Text = actLine4.title;
                    if (aggregateRB_4.Checked)
                    {
                        // Aggregate lines identify an industry or sector by a type code plus an
                        // analysis code. Each known type code picks its own name lookup, and an
                        // unknown code leaves the text box as the earlier steps set it.
                        switch (contextLine4.typeOfMainIndustry)
                        {
                            case "XIND":
                                nameOfCategoryTB_4.Text = CommonFunctions.GetXIndustryName(contextLine4.mainIndustryAnalysisCode);
                                break;
                            case "MIND":
                                nameOfCategoryTB_4.Text = CommonFunctions.GetMIndustryName(contextLine4.mainIndustryAnalysisCode);
                                break;
                            case "SECT":
                                nameOfCategoryTB_4.Text = CommonFunctions.GetXSectorName(contextLine4.mainIndustryAnalysisCode);
                                break;
                            case "GSECT":
                                nameOfCategoryTB_4.Text = CommonFunctions.GetGSectorName(contextLine4.mainIndustryAnalysisCode);
                                break;
                            default: break;
                        }
                    }
                    if (compositeRB_4.Checked)
                    {
                        // The composite id is the text after the "COMPOSIT" marker in the ticker.
                        // When the ticker ends in a digit the whole remainder is kept; otherwise
                        // its last character is dropped. For example, "ABCCOMPOSIT12" gives "12",
                        // and "COMPOSIT12X" gives "12" as well. A ticker without the marker leaves
                        // the name unchanged.
                        string compositeNameId = null;
                        int indx = contextLine4.ticker.IndexOf("COMPOSIT");
                        if (indx != -1)
                        {
                            if (Char.IsNumber(contextLine4.ticker, contextLine4.ticker.Length - 1))
                            {
                                compositeNameId = (contextLine4.ticker.Substring(indx + "COMPOSIT".Length));
                            }
                            else
                            {
                                compositeNameId = (contextLine4.ticker.Substring(indx + "COMPOSIT".Length, (contextLine4.ticker.Length - 1 - (indx + "COMPOSIT".Length))));
                            }
                            nameOfCategoryTB_4.Text = CommonFunctions.GetCompositeNameByID(compositeNameId);
                        }
                    }
                    // Selects the time-series group radio button that matches the action held in
                    // actLine4.
                    MarkCorrespondentTS(ts_valuation_RB_4, ts_fundamentals_RB_4, ts_price_RB_4, ts_broker_recomen_RB_4, actLine4);
                }

                // The time-series and relative controls are enabled unless aggregate, company or
                // composite is checked.
                bool toEnable = !aggregateRB_4.Checked && !companyRB_4.Checked && !compositeRB_4.Checked;

                EnableTSByCategory(toEnable,
                    tsGB_4, ts_price_RB_4, tsNameTB_4,
                    relativeGB_4, checkBoxRelative4, facadeCheckBoxRelative4);

                // The relative name comes from the control-wide context rather than contextLine4;
                // InitRequests copies that same compare code into each line context.
                nameRelativeTB_4.Text = GetRelativeName();
            }
        }

        /// <summary>
        /// Turns context.compareCode into a display name for the benchmark. Industry and sector
        /// codes are resolved through lookups that receive this control, and both S&amp;P codes
        /// share one label. "TKR" and any unrecognised code resolve context.compareTicker to its
        /// full composite name. They fall back to the ticker itself when the lookup returns an
        /// empty string.
        /// </summary>
        private string GetRelativeName()
        {
            string relativeName = string.Empty;
            switch (context.compareCode)
            {
                case "XIND":
                    relativeName = CommonFunctions.GetXIndustryName(this);
                    break;
                case "MIND":
                    relativeName = CommonFunctions.GetMIndustryName(this);
                    break;
                case "SECT":
                    relativeName = CommonFunctions.GetXSectorName(this);
                    break;
                case "GSECT":
                    relativeName = CommonFunctions.GetGSectorName(this);
                    break;
                case "SP500":
                    relativeName = "S&P 500";
                    break;
                case "SP500MW":
                    relativeName = "S&P 500";
                    break;
                case "PeerGroup":
                    relativeName = "Peer Group";
                    break;
                // The TKR case and the default case run the same lookup. compositeName and
                // resultName are declared in the TKR case and reused by default because a switch
                // block shares one scope.
                case "TKR":
                    string compositeName = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
                    string resultName = compositeName.Length == 0 ? context.compareTicker : compositeName;
                    relativeName = resultName;
                    break;
                default:
                    compositeName = CommonFunctions.GetFullCompositeNameByTicker(context.compareTicker);
                    resultName = compositeName.Length == 0 ? context.compareTicker : compositeName;
                    relativeName = resultName;
                    break;

            }

            return relativeName;
        }

        /// <summary>
        /// Fits a panel's vertical axis to its plotted lines and picks a label format. The axis is
        /// first made automatic, so when clipping is switched off in settings, or no limits apply,
        /// the chart keeps its own automatic range. panel selects which panel's stored limits,
        /// scale type and offset are used. Any value outside 1 to 4 keeps the limits from in_action
        /// with a linear scale and no offset.
        /// </summary>
        private void AjasMinMax(Axis axis, Line lineAct, Line lineEst, ActionDescription in_action, int panel, ContextBase in_context)
        {
            axis.Automatic = true;
            bool isRelative = false;
            switch (panel)
            {
                case 1: isRelative = checkBoxRelative1.Checked; break;
                case 2: isRelative = checkBoxRelative2.Checked; break;
                case 3: isRelative = checkBoxRelative3.Checked; break;
                case 4: isRelative = checkBoxRelative4.Checked; break;
                default: break;
            }

            // With the ClipChartsRegionByMinMax setting off the method stops here, leaving the
            // axis automatic and the label format untouched.
            if (!DorteRo.Properties.Settings.Default.ClipChartsRegionByMinMax)
            {
                return;
            }

            double actMinY = double.NaN;
            double actMaxY = double.NaN;

            double tmpMaxPanel = in_action.mainChartMax;
            double tmpMinPanel = in_action.mainChartMin;

            // The data range starts from the actual-values line. The estimate line widens it only
            // when it is active and holds points, so a hidden or empty estimate series cannot
            // affect the limits.
            actMinY = (double)lineAct.MinYValue();
            actMaxY = (double)lineAct.MaxYValue();

            if (lineEst.Active && lineEst.XValues.Count > 0)
            {
                actMinY = Math.Min(actMinY, (double)lineEst.MinYValue());
                actMaxY = Math.Max(actMaxY, (double)lineEst.MaxYValue());
            }

            double deltaValue = 0;
            TypeOfScale typeOfScaleHere = TypeOfScale.isLinear;
            switch (panel)
            {
                case 1:
                    deltaValue = commonDeltaPanelOne;
                    typeOfScaleHere = typeOfScale;
                    // Saved limits are looked up per subject: the ticker normally, or the industry
                    // type and analysis code joined by an underscore when the line context is
                    // personified.
                    string keyOfPanel = contextLine1.ticker;
                    if (contextLine1.internalState == ContextBase.InternalState.personified)
                    {
                        keyOfPanel = contextLine1.typeOfMainIndustry + "_" + contextLine1.mainIndustryAnalysisCode;
                    }
                    // RestoreCurrentLimits writes the panel's stored minimum and maximum into the
                    // panel1 fields by reference. Those fields then replace the in_action limits
                    // as the clipping bounds. LoadSavedLimits is called first on every pass.
                    LoadSavedLimits(in_action);
                    RestoreCurrentLimits("", keyOfPanel, ref panel1_mainChartMin, ref panel1_mainChartMax, panel, in_action, false);
                    tmpMaxPanel = panel1_mainChartMax;
                    tmpMinPanel = panel1_mainChartMin;
                    break;
                // Panels 2 to 4 repeat the panel 1 steps with their own context, offset, scale
                // field and limit fields.
                case 2:
                    deltaValue = commonDeltaPanelTwo;
                    typeOfScaleHere = panel2_TypeOfScale;
                    keyOfPanel = contextLine2.ticker;
                    if (contextLine2.internalState == ContextBase.InternalState.personified)
                    {
                        keyOfPanel = contextLine2.typeOfMainIndustry + "_" + contextLine2.mainIndustryAnalysisCode;
                    }
                    LoadSavedLimits(in_action);
                    RestoreCurrentLimits("", keyOfPanel, ref panel2_mainChartMin, ref panel2_mainChartMax, panel, in_action, false);
                    tmpMaxPanel = panel2_mainChartMax;
                    tmpMinPanel = panel2_mainChartMin;
                    break;
                case 3:
                    deltaValue = commonDeltaPanelThree;
                    typeOfScaleHere = panel3_TypeOfScale;
                    keyOfPanel = contextLine3.ticker;
                    if (contextLine3.internalState == ContextBase.InternalState.personified)
                    {
                        keyOfPanel = contextLine3.typeOfMainIndustry + "_" + contextLine3.mainIndustryAnalysisCode;
                    }
                    LoadSavedLimits(in_action);
                    RestoreCurrentLimits("", keyOfPanel, ref panel3_mainChartMin, ref panel3_mainChartMax, panel, in_action, false);
                    tmpMaxPanel = panel3_mainChartMax;
                    tmpMinPanel = panel3_mainChartMin;
                    break;
                case 4:
                    deltaValue = commonDeltaPanelFour;
                    typeOfScaleHere = panel4_TypeOfScale;
                    keyOfPanel = contextLine4.ticker;
                    if (contextLine4.internalState == ContextBase.InternalState.personified)
                    {
                        keyOfPanel = contextLine4.typeOfMainIndustry + "_" + contextLine4.mainIndustryAnalysisCode;
                    }
                    LoadSavedLimits(in_action);
                    RestoreCurrentLimits("", keyOfPanel, ref panel4_mainChartMin, ref panel4_mainChartMax, panel, in_action, false);
                    tmpMaxPanel = panel4_mainChartMax;
                    tmpMinPanel = panel4_mainChartMin;
                    break;
                default:
                    break;
            }

            // NaN at either end of the data range skips everything below, so the axis stays
            // automatic.
            if (!double.IsNaN(actMinY) && !double.IsNaN(actMaxY))
            {

                // On a non-linear scale the plotted values carry an offset of deltaValue plus
                // standardDelta; subtracting it brings them into the same units as the stored
                // limits. If no limits are stored (both zero), the data's own shifted range
                // becomes the limit. The block below then runs unless that shifted range is itself
                // zero at both ends.
                if (typeOfScaleHere != TypeOfScale.isLinear)
                {
                    actMinY = actMinY - deltaValue - standardDelta;
                    actMaxY = actMaxY - deltaValue - standardDelta;
                    if (tmpMaxPanel == 0 && tmpMinPanel == 0)
                    {
                        tmpMaxPanel = actMaxY;
                        tmpMinPanel = actMinY;
                    }
                }

                // Both limits zero means none are stored for a linear panel, so the axis is left
                // automatic. Otherwise the top is capped at the stored maximum only when the data
                // straddles it, with its maximum above and its minimum below. Data lying wholly
                // above the stored maximum keeps its own top. The bottom is raised to the stored
                // minimum whenever the data dips below it. Example: data 100 to 250 with limits 0
                // and 200 gives an axis of 100 to 200.
                if (tmpMaxPanel != 0 || tmpMinPanel != 0)
                {
                    if (actMaxY > tmpMaxPanel && actMinY < tmpMaxPanel)
                    {
                        actMaxY = tmpMaxPanel;
                    }

                    if (actMinY < tmpMinPanel)
                    {
                        actMinY = tmpMinPanel;
                    }
                    // The span used to choose the label format is measured before the offset is
                    // added back, so it is in the units of the stored limits.
                    double differ = (double)actMaxY - (double)actMinY;
                    if (typeOfScaleHere != TypeOfScale.isLinear)
                    {
                        // The offset is restored so the axis limits are in the same units as the
                        // plotted, offset values.
                        actMinY = actMinY + deltaValue + standardDelta;
                        actMaxY = actMaxY + deltaValue + standardDelta;
                    }
                    // logFormatTwoDigits records whether two-decimal labels were chosen. It is
                    // reset here and set true alongside either two-decimal format below.
                    logFormatTwoDigits = false;
                    // Percentage-style display modes switch to two-decimal percent labels when the
                    // span is strictly under 0.1, which is 10 percentage points. Value and
                    // difference modes switch to two decimals when the span is 10 or less.
                    // Example: a performance line spanning 0.02 to 0.07 has span 0.05 and gets
                    // "0.00%". A display mode without a case here, such as relative3MoPrcChange,
                    // keeps the previous format but still receives the new min and max.
                    switch (in_context.displayAs)
                    {
                        case ContextBase.DisplayAs.performance:
                            if (differ < 0.1d)
                            {
                                axis.Labels.ValueFormat = "0.00%";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "0%";
                            }
                            break;
                        case ContextBase.DisplayAs.value:
                            if (differ <= 10)
                            {
                                axis.Labels.ValueFormat = "0.00";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "#,##0";
                            }
                            break;
                        case ContextBase.DisplayAs.prcChangeP2P:
                            if (differ < 0.1d)
                            {
                                axis.Labels.ValueFormat = "0.00%";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "0%";
                            }
                            break;
                        case ContextBase.DisplayAs.prcChangeP2PminYear:
                            if (differ < 0.1d)
                            {
                                axis.Labels.ValueFormat = "0.00%";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "0%";
                            }
                            break;
                        case ContextBase.DisplayAs.absExcess3MoPrc:
                            if (differ < 0.1d)
                            {
                                axis.Labels.ValueFormat = "0.00%";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "0%";
                            }
                            break;
                        case ContextBase.DisplayAs.absExcess1YrPrcChange:
                            if (differ < 0.1d)
                            {
                                axis.Labels.ValueFormat = "0.00%";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "0%";
                            }
                            break;
                        case ContextBase.DisplayAs.changeP2P:
                            if (differ <= 10)
                            {
                                axis.Labels.ValueFormat = "0.00";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "#,##0";
                            }
                            break;
                        case ContextBase.DisplayAs.changeP2PminYear:
                            if (differ <= 10)
                            {
                                axis.Labels.ValueFormat = "0.00";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "#,##0";
                            }
                            break;
                        case ContextBase.DisplayAs.relativeRatio:
                            if (differ <= 10)
                            {
                                axis.Labels.ValueFormat = "0.00";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "#,##0";
                            }
                            break;
                        case ContextBase.DisplayAs.relativeDifference:
                            if (differ <= 10)
                            {
                                axis.Labels.ValueFormat = "0.00";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "#,##0";
                            }
                            break;
                        case ContextBase.DisplayAs.relativePerformance:
                            if (differ < 0.1d)
                            {
                                axis.Labels.ValueFormat = "0.00%";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "0%";
                            }
                            break;
                        case ContextBase.DisplayAs.relative3MoDiff:
                            if (differ <= 10)
                            {
                                axis.Labels.ValueFormat = "0.00";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "#,##0";
                            }
                            break;
                        case ContextBase.DisplayAs.relativeExcess3MoPrc:
                            if (differ < 0.1d)
                            {
                                axis.Labels.ValueFormat = "0.00%";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "0%";
                            }
                            break;
                        case ContextBase.DisplayAs.relative1YrPrcChange:
                            if (differ < 0.1d)
                            {
                                axis.Labels.ValueFormat = "0.00%";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "0%";
                            }
                            break;
                        case ContextBase.DisplayAs.relative1YrDiff:
                            if (differ <= 10)
                            {
                                axis.Labels.ValueFormat = "0.00";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "#,##0";
                            }
                            break;
                        case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                            if (differ < 0.1)
                            {
                                axis.Labels.ValueFormat = "0.00%";
                                logFormatTwoDigits = true;
                            }
                            else
                            {
                                axis.Labels.ValueFormat = "0%";
                            }
                            break;
                        default:
                            break;
                    }
                    // These explicit limits apply until the next call, which first resets the axis
                    // to automatic.
                    axis.SetMinMax((double)actMinY, (double)actMaxY);
                }
            }

        }

        /// <summary>
        /// Reapplies the scale types captured by SaveScaleState. panelNumber 0 restores every panel
        /// whose saved type is non-linear, and 1 to 4 restores only that panel; panels saved as
        /// linear are not touched. numberOfClickedPanel is set to each panel just before its
        /// SetScale call, so after a call with 0 it holds the highest-numbered panel restored.
        /// </summary>
        private void RestoreScaleState(int panelNumber)
        {
            if (typeOfScaleSave != TypeOfScale.isLinear)
            {
                if (panelNumber == 0 || panelNumber == 1)
                {
                    numberOfClickedPanel = 1;
                    SetScale(topChart, typeOfScaleSave, true, false, false, false, 1);
                }
            }

            if (panel2_TypeOfScaleSave != TypeOfScale.isLinear)
            {
                if (panelNumber == 0 || panelNumber == 2)
                {
                    numberOfClickedPanel = 2;
                    SetScale(topChart, panel2_TypeOfScaleSave, true, false, false, false, 2);
                }
            }

            if (panel3_TypeOfScaleSave != TypeOfScale.isLinear)
            {
                if (panelNumber == 0 || panelNumber == 3)
                {
                    numberOfClickedPanel = 3;
                    SetScale(topChart, panel3_TypeOfScaleSave, true, false, false, false, 3);
                }
            }

            if (panel4_TypeOfScaleSave != TypeOfScale.isLinear)
            {
                if (panelNumber == 0 || panelNumber == 4)
                {
                    numberOfClickedPanel = 4;
                    SetScale(topChart, panel4_TypeOfScaleSave, true, false, false, false, 4);
                }
            }

        }

        /// <summary>
        /// Records each panel's scale type, then switches the chosen panels to linear. The saved
        /// types for all four panels are rewritten on every call, whatever panelNumber is, starting
        /// from linear. When a panel's afterScaleClick flag is set, its delayed type is saved
        /// instead of the current one, and that is what RestoreScaleState later reapplies.
        /// </summary>
        private void SaveScaleState(int panelNumber)
        {

            typeOfScaleSave = TypeOfScale.isLinear;
            panel2_TypeOfScaleSave = TypeOfScale.isLinear;
            panel3_TypeOfScaleSave = TypeOfScale.isLinear;
            panel4_TypeOfScaleSave = TypeOfScale.isLinear;

            if (!panel1_afterScaleClick)
            {
                typeOfScaleSave = typeOfScale;
            }
            else
            {
                typeOfScaleSave = panel1_typeOfScaleDelayed;
            }

            if (!panel2_afterScaleClick)
            {
                panel2_TypeOfScaleSave = panel2_TypeOfScale;
            }
            else
            {
                panel2_TypeOfScaleSave = panel2_typeOfScaleDelayed;
            }

            if (!panel3_afterScaleClick)
            {
                panel3_TypeOfScaleSave = panel3_TypeOfScale;
            }
            else
            {
                panel3_TypeOfScaleSave = panel3_typeOfScaleDelayed;
            }

            if (!panel4_afterScaleClick)
            {
                panel4_TypeOfScaleSave = panel4_TypeOfScale;
            }
            else
            {
                panel4_TypeOfScaleSave = panel4_typeOfScaleDelayed;
            }

            // A panel is switched to linear exactly when its current scale is non-linear. Without
            // a pending click the saved type equals the current one; with one, the current type is
            // tested directly because the saved delayed type may differ. As in RestoreScaleState,
            // panelNumber 0 selects all panels and numberOfClickedPanel is set before each
            // SetScale call.
            if (!panel1_afterScaleClick && typeOfScaleSave != TypeOfScale.isLinear)
            {
                if (panelNumber == 0 || panelNumber == 1)
                {
                    numberOfClickedPanel = 1;
                    SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                }
            }
            else if (panel1_afterScaleClick && typeOfScale != TypeOfScale.isLinear)
            {
                if (panelNumber == 0 || panelNumber == 1)
                {
                    numberOfClickedPanel = 1;
                    SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                }
            }
            if (!panel2_afterScaleClick && panel2_TypeOfScaleSave != TypeOfScale.isLinear)
            {
                if (panelNumber == 0 || panelNumber == 2)
                {
                    numberOfClickedPanel = 2;
                    SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 2);
                }
            }
            else if (panel2_afterScaleClick && panel2_TypeOfScale != TypeOfScale.isLinear)
            {
                if (panelNumber == 0 || panelNumber == 2)
                {
                    numberOfClickedPanel = 2;
                    SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 2);
                }
            }
            if (!panel3_afterScaleClick && panel3_TypeOfScaleSave != TypeOfScale.isLinear)
            {
                if (panelNumber == 0 || panelNumber == 3)
                {
                    numberOfClickedPanel = 3;
                    SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 3);
                }
            }
            else if (panel3_afterScaleClick && panel3_TypeOfScale != TypeOfScale.isLinear)
            {
                if (panelNumber == 0 || panelNumber == 3)
                {
                    numberOfClickedPanel = 3;
                    SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 3);
                }
            }
            if (!panel4_afterScaleClick && panel4_TypeOfScaleSave != TypeOfScale.isLinear)
            {
                if (panelNumber == 0 || panelNumber == 4)
                {
                    numberOfClickedPanel = 4;
                    SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 4);
                }
            }
            else if (panel4_afterScaleClick && panel4_TypeOfScale != TypeOfScale.isLinear)
            {
                if (panelNumber == 0 || panelNumber == 4)
                {
                    numberOfClickedPanel = 4;
                    SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 4);
                }
            }
        }

        /// <summary>
        /// Resets the control for a new action. It chooses the key prefix, relabels the company
        /// combo entries when needed and clears every series, then refreshes toolbar captions,
        /// titles and saved chart settings. With a null ad, keyFirstPart becomes an empty string
        /// and the combo labels are left alone.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            string keyFirstPartPref = string.Empty;
            if (ad != null)
            {
                // The presentation key of the holder's action, when there is one, takes priority
                // over the one carried by ad. "Ticker" is only a starting value, since both
                // branches below overwrite it.
                string keyOfContextPresentation = "Ticker";
                keyFirstPartPref = ad.initStateKey;
                if (this.customHolder != null && this.customHolder.action != null)
                {
                    keyOfContextPresentation = this.customHolder.action.keyOfContextPresentation;
                }
                else
                {
                    keyOfContextPresentation = ad.keyOfContextPresentation;
                }
                // With presentation key "NONE", the entry at index 1 of each line's combo box is
                // renamed to show the context ticker. InitTitles treats index 1 as the selection
                // that adds the name and price line to the header.
                if (keyOfContextPresentation == "NONE")
                {
                    facadeComboBoxLine1.Items[1] = "Company(" + context.ticker + ")";
                    facadeComboBoxLine2.Items[1] = "Company(" + context.ticker + ")";
                    facadeComboBoxLine3.Items[1] = "Company(" + context.ticker + ")";
                    facadeComboBoxLine4.Items[1] = "Company(" + context.ticker + ")";
                }
            }


            // All thirteen series are emptied, not only the four main lines, so no points from the
            // previous action remain on the chart.
            line1.Clear();
            line2.Clear();
            line3.Clear();
            line4.Clear();
            line5.Clear();
            line6.Clear();
            line7.Clear();
            line8.Clear();
            line9.Clear();
            line10.Clear();
            line11.Clear();
            line12.Clear();
            line13.Clear();

            // keyFirstPart is the key prefix that InitBaseDate and InitDataByBaseDate later use to
            // find and trim response rows.
            keyFirstPart = keyFirstPartPref;

            CorrectButtonsCaptionsOnToolBar();

            InitTitles();
            LoadCurrentChartsSetings();
        }

        /// <summary>
        /// Replaces the four per-panel request managers with new instances, each bound to mainForm
        /// and set to value aggregation. It then copies the control-wide compare code into every
        /// line context that exists and builds the raw time-series request for initStateKey.
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            consensusName = "Consensus";

            requestManager_1 = null;
            requestManager_1 = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
            // All four managers are configured identically; which panel a manager serves is fixed
            // only by the field it is stored in.
            requestManager_1.mainForm = mainForm;
            requestManager_1.aggregateType = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.AggregateType.atValue;

            requestManager_2 = null;
            requestManager_2 = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
            requestManager_2.mainForm = mainForm;
            requestManager_2.aggregateType = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.AggregateType.atValue;

            requestManager_3 = null;
            requestManager_3 = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
            requestManager_3.mainForm = mainForm;
            requestManager_3.aggregateType = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.AggregateType.atValue;

            requestManager_4 = null;
            requestManager_4 = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
            requestManager_4.mainForm = mainForm;
            requestManager_4.aggregateType = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.AggregateType.atValue;


            // Each existing line context takes context.compareCode, so every panel shares the
            // benchmark that GetRelativeName displays.
            if (contextLine1 != null)
            {
                contextLine1.compareCode = context.compareCode;
            }

            if (contextLine2 != null)
            {
                contextLine2.compareCode = context.compareCode;
            }

            if (contextLine3 != null)
            {
                contextLine3.compareCode = context.compareCode;
            }

            if (contextLine4 != null)
            {
                contextLine4.compareCode = context.compareCode;
            }
            FormatLocalRawTSRequest(initStateKey);



            // This replacement happens after FormatLocalRawTSRequest, so anything that method read
            // from consensusName was still "Consensus".
            if (!ShowEstimates)
            {
                consensusName = "tttt";
            }
        }

        /// <summary>
        /// Processes freshly loaded data in a fixed order. The date range is read first and each
        /// panel's rows are then trimmed to its window. Relative values are computed after
        /// trimming, and only then are the views corrected and the titles set.
        /// </summary>
        private void FillDataByKeys()
        {
            InitBaseDate();

            InitDataByBaseDate();

            CalculateRelativeValues();

            CorrectViews();

            InitTitles();
        }

        /// <summary>
        /// View correction covers the top chart alone, through correctTop and the ticker cell.
        /// </summary>
        private void CorrectViews()
        {
            correctTop();
        }

        /// <summary>
        /// Reads the date rows for the "tkrFakeCell" cell under the current key. The first row's
        /// value becomes maxDate and the last row's becomes minDate, each only if it passes
        /// ValidateDate. With no rows, or an invalid value, the earlier dates are kept.
        /// </summary>
        private void InitBaseDate()
        {
            System.Data.DataRow[] rows = requestManager_1.GetResponseByKey(keyFirstPart, null, null, "tkrFakeCell", "D");
            if (rows.Length > 0)
            {
                if (DorteRo.commonManagement.CommonFunctions.ValidateDate((string)rows[0]["value"]))
                {
                    maxDate = Convert.ToDateTime(rows[0]["value"]);
                }

                if (DorteRo.commonManagement.CommonFunctions.ValidateDate((string)rows[rows.Length - 1]["value"]))
                {
                    minDate = Convert.ToDateTime(rows[rows.Length - 1]["value"]);
                }
            }
        }

        /// <summary>
        /// Trims each panel's request data to the dates it needs. A panel's window starts at
        /// baseDate moved back by the months its display mode requires. With a custom end date, the
        /// data is cleared by that start and endDate; otherwise by the start alone. The ticker cell
        /// and the compare cell are trimmed the same way.
        /// </summary>
        private void InitDataByBaseDate()
        {
            try
            {
                DateTime baseLineDate = baseDate;
                // Example: a 1-year change mode gives -12, so this panel's window starts one year
                // before baseDate.
                int deltaInMonths = CalculateDeltaForClearData(contextLine1);
                baseLineDate = baseLineDate.AddMonths(deltaInMonths);

                // Guards against a day past the end of the month by moving it to that month's last
                // day.
                if (DateTime.DaysInMonth(baseLineDate.Year, baseLineDate.Month) < baseLineDate.Day)
                {
                    baseLineDate = new DateTime(baseLineDate.Year, baseLineDate.Month, DateTime.DaysInMonth(baseLineDate.Year, baseLineDate.Month));
                }
                if (customEndDate)
                {
                    requestManager_1.ClearDataByMinMaxDate(baseLineDate, endDate, keyFirstPart, null, "tkrFakeCell");
                    requestManager_1.ClearDataByMinMaxDate(baseLineDate, endDate, keyFirstPart, null, "cmpFakeCell");
                }
                else
                {
                    requestManager_1.ClearDataByBaseDate(baseLineDate, keyFirstPart, null, "tkrFakeCell");
                    requestManager_1.ClearDataByBaseDate(baseLineDate, keyFirstPart, null, "cmpFakeCell");
                }




                // Panels 2 to 4 repeat the same steps with their own context and request manager;
                // all of them share keyFirstPart, baseDate and endDate.
                DateTime baseLineDate_2 = baseDate;
                deltaInMonths = CalculateDeltaForClearData(contextLine2);
                baseLineDate_2 = baseLineDate_2.AddMonths(deltaInMonths);

                if (DateTime.DaysInMonth(baseLineDate_2.Year, baseLineDate_2.Month) < baseLineDate_2.Day)
                {
                    baseLineDate_2 = new DateTime(baseLineDate_2.Year, baseLineDate_2.Month, DateTime.DaysInMonth(baseLineDate_2.Year, baseLineDate_2.Month));
                }

                if (customEndDate)
                {
                    requestManager_2.ClearDataByMinMaxDate(baseLineDate_2, endDate, keyFirstPart, null, "tkrFakeCell");
                    requestManager_2.ClearDataByMinMaxDate(baseLineDate_2, endDate, keyFirstPart, null, "cmpFakeCell");
                }
                else
                {
                    requestManager_2.ClearDataByBaseDate(baseLineDate_2, keyFirstPart, null, "tkrFakeCell");
                    requestManager_2.ClearDataByBaseDate(baseLineDate_2, keyFirstPart, null, "cmpFakeCell");
                }



                DateTime baseLineDate_3 = baseDate;
                deltaInMonths = CalculateDeltaForClearData(contextLine3);
                baseLineDate_3 = baseLineDate_3.AddMonths(deltaInMonths);
                if (DateTime.DaysInMonth(baseLineDate_3.Year, baseLineDate_3.Month) < baseLineDate_3.Day)
                {
                    baseLineDate_3 = new DateTime(baseLineDate_3.Year, baseLineDate_3.Month, DateTime.DaysInMonth(baseLineDate_3.Year, baseLineDate_3.Month));
                }

                if (customEndDate)
                {
                    requestManager_3.ClearDataByMinMaxDate(baseLineDate_3, endDate, keyFirstPart, null, "tkrFakeCell");
                    requestManager_3.ClearDataByMinMaxDate(baseLineDate_3, endDate, keyFirstPart, null, "cmpFakeCell");
                }
                else
                {
                    requestManager_3.ClearDataByBaseDate(baseLineDate_3, keyFirstPart, null, "tkrFakeCell");
                    requestManager_3.ClearDataByBaseDate(baseLineDate_3, keyFirstPart, null, "cmpFakeCell");
                }



                DateTime baseLineDate_4 = baseDate;
                deltaInMonths = CalculateDeltaForClearData(contextLine4);
                baseLineDate_4 = baseLineDate_4.AddMonths(deltaInMonths);
                if (DateTime.DaysInMonth(baseLineDate_4.Year, baseLineDate_4.Month) < baseLineDate_4.Day)
                {
                    baseLineDate_4 = new DateTime(baseLineDate_4.Year, baseLineDate_4.Month, DateTime.DaysInMonth(baseLineDate_4.Year, baseLineDate_4.Month));
                }

                if (customEndDate)
                {
                    requestManager_4.ClearDataByMinMaxDate(baseLineDate_4, endDate, keyFirstPart, null, "tkrFakeCell");
                    requestManager_4.ClearDataByMinMaxDate(baseLineDate_4, endDate, keyFirstPart, null, "cmpFakeCell");
                }
                else
                {
                    requestManager_4.ClearDataByBaseDate(baseLineDate_4, keyFirstPart, null, "tkrFakeCell");
                    requestManager_4.ClearDataByBaseDate(baseLineDate_4, keyFirstPart, null, "cmpFakeCell");
                }

            }
            catch (Exception e)
            {
                // The full exception text, stack trace included, is shown to the user. Panels
                // after the failing one stay untrimmed, and the method returns normally, so
                // FillDataByKeys carries on to the relative values.
                MessageBox.Show(e.ToString());
            }
        }

        /// <summary>
        /// Maps a line's display mode to how many months before baseDate its data must start. The
        /// 3-month change and difference modes give -3, the 3-month excess modes -6, the 1-year
        /// modes -12 and the 1-year excess modes -24. Any other mode, such as plain value or
        /// performance, gives 0.
        /// </summary>
        private int CalculateDeltaForClearData(ContextBase contextLine)
        {
            int deltaInMonths = 0;
            if (contextLine.displayAs == ContextBase.DisplayAs.changeP2P
                || contextLine.displayAs == ContextBase.DisplayAs.prcChangeP2P
                || contextLine.displayAs == ContextBase.DisplayAs.relative3MoDiff
                || contextLine.displayAs == ContextBase.DisplayAs.relative3MoPrcChange)
            {
                deltaInMonths = -3;
            }
            else if (contextLine.displayAs == ContextBase.DisplayAs.absExcess3MoPrc
                || contextLine.displayAs == ContextBase.DisplayAs.relativeExcess3MoPrc)
            {
                deltaInMonths = -6;
            }
            else if (contextLine.displayAs == ContextBase.DisplayAs.changeP2PminYear
                || contextLine.displayAs == ContextBase.DisplayAs.prcChangeP2PminYear
                || contextLine.displayAs == ContextBase.DisplayAs.relative1YrDiff
                || contextLine.displayAs == ContextBase.DisplayAs.relative1YrPrcChange)
            {
                deltaInMonths = -12;
            }
            else if (contextLine.displayAs == ContextBase.DisplayAs.absExcess1YrPrcChange
                || contextLine.displayAs == ContextBase.DisplayAs.relativeExcess1YrPrcChange)
            {
                deltaInMonths = -24;
            }
            return deltaInMonths;
        }

        private void correctTop()
        {
            correctTopView("tkrFakeCell");
        }

        /// <summary>
        /// Appends additionalPart only when the title contains neither parenthesis. A title that
        /// already carries a parenthesised part is left as it is. If additionalPart itself contains
        /// a parenthesis, repeated calls append it only once.
        /// </summary>
        private void CorrectActionTitle(ActionDescription in_action, string additionalPart)
        {
            if (in_action.title.IndexOf('(') == -1 && in_action.title.IndexOf(')') == -1)
            {
                in_action.title = in_action.title + additionalPart;
            }
        }

        private void InitTitles()
        {
            if (action == null)
            {
                return;
            }

            string keyOfContextPresentation = "Ticker";
            if (this.customHolder != null && this.customHolder.action != null)
            {
                keyOfContextPresentation = this.customHolder.action.keyOfContextPresentation;
            }
            else
            {
                keyOfContextPresentation = action.keyOfContextPresentation;
            }

            // The second header line is cleared when the presentation key is "NONE" or when no
            // line combo has index 1 selected; otherwise it shows a name with its price.
            if (keyOfContextPresentation == "NONE")
            {
                topChart.Header.Lines[1] = "";
            }
            else
            {
                if (facadeComboBoxLine1.SelectedIndex != 1
                    && facadeComboBoxLine2.SelectedIndex != 1
                    && facadeComboBoxLine3.SelectedIndex != 1
                    && facadeComboBoxLine4.SelectedIndex != 1)
                {
                    topChart.Header.Lines[1] = "";
                }
                else
                {
                    // The price text is reformatted to two decimals when it parses as a number, so
                    // "12.5" becomes "12.50". Text that does not parse is shown unchanged.
                    double tmpValuePrice = 0;
                    string value = CommonFunctions.GetDBCMPrice(this);
                    if (double.TryParse(value, out tmpValuePrice))
                    {
                        value = tmpValuePrice.ToString("#0.00");
                    }

                    // In composite navigation the header shows the full composite name without a
                    // ticker. Otherwise it shows the uppercased company name followed by the
                    // ticker in parentheses.
                    if (mainForm.navigationMode == MainForm.NavigationMode.Composites)
                    {
                        topChart.Header.Lines[1] = string.Format("{0},   Price:  ${1}", 
                            CommonFunctions.GetFullCompositeNameByTicker(context.ticker),
                            value);
                    }
                    else
                    {
                        topChart.Header.Lines[1] = string.Format("{0} ({1}),   Price:  ${2}",
                            CommonFunctions.GetCompanyName(context.ticker, false).ToUpper(),
                            context.ticker,
                            value);
                    }
                }
            }

            if (actLine1 != null)
            {
                correctTitle(labelLine1, actLine1.title, null, checkBoxRelative1.Checked, contextLine1);
            }

            if (actLine2 != null)
            {
                correctTitle(labelLine4, actLine2.title, null, checkBoxRelative2.Checked, contextLine2);
            }

            if (actLine3 != null)
            {
                correctTitle(labelLine7, actLine3.title, null, checkBoxRelative3.Checked, contextLine3);
            }

            if (actLine4 != null)
            {
                correctTitle(labelLine10, actLine4.title, null, checkBoxRelative4.Checked, contextLine4);
            }

        }

    }
}
