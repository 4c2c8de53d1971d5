/*
 * Rebuilds the technical chart's on-screen state from an XML description whose settings sit as
 * child elements under OutRequest. Each setting is looked up by path and trimmed. A missing
 * element, or one holding only whitespace, counts as absent; depending on the setting, an absent
 * value either falls back to a fixed default or leaves the current control untouched. The history
 * period is read first and turned into a start date stored in baseDate. The axis scale, volume
 * checkbox, four overlay selectors, two indicator selectors, price type, event markers, palette,
 * header, legend and label angle then follow in that order. Studies are restored by setting combo
 * box indexes and writing parameter text into their controls, so the index numbers used here must
 * stay aligned with the item order of those combo boxes.
 */
using System;
using DorteRo.commonManagement;
using DorteRo.Constants;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using Steema.TeeChart;
using System.Xml;
using Newtonsoft.Json;
using Steema.TeeChart.Tools;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools.Annotations;
using System.Drawing.Text;
using  Steema.TeeChart.Functions;

namespace DorteRo.PriceActions.Technical
{
    /// <summary>
    /// Class - TechnicalAnalisisHolder
    /// </summary>
    public partial class TechnicalAnalisisHolder : BaseHolderControl
    {
        /// <summary>
        /// Works only through side effects on controls, chart properties and fields. A non-null
        /// description with no OutRequest children still resets the selectors to their defaults (no
        /// studies, linear scale, line price type, no event markers, volume checked) and applies
        /// the YEAR10 interval settings. The palette, header, legend and label angle are left as
        /// they were.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            // Returning before any other call means a null description leaves the control exactly
            // as it was, with no interval or scale settings applied.
            if (description == null) return;

            // Holders for trimmed setting text. viewId and volumeView receive fallback values
            // below when their elements are absent; the others simply stay empty.
            string histPer = string.Empty;
            string intervalStr = string.Empty;
            string scale = string.Empty;
            string viewId = string.Empty;
            string overlayOne = string.Empty;
            string overlayTwo = string.Empty;
            string volumeView = string.Empty;

            // Reused for every lookup in the method, including the nested parameter lookups. After
            // a study block it therefore no longer points at the study element itself.
            System.Xml.XmlNode tmpNode = null;
            // Sets the Standart Time Points in order to calculate the DateTimeStep when the reference for epsRect annotation's is searched in Tools           
            SetStandardTimeToDay();

            // Starting value of the history start date. It reaches baseDate unchanged only when
            // the history element is absent, because every branch of the history switch assigns a
            // new value.
            System.DateTime dtmin = ConstantsHolder.standardMinimumDate;
            // Captured once, so every relative period below is measured from the same instant. For
            // example, YEAR2 yields exactly two calendar years before this value and keeps its
            // time of day. MONTH1 evaluated on the 31st of a month that follows a 30-day month
            // lands on the 30th, since AddMonths clamps to the last valid day.
            DateTime Today = DateTime.Now;


            // restore history period for chart from description
            tmpNode = description.SelectSingleNode("OutRequest/history");
            // A history element holding only whitespace is handled like a missing one and falls
            // through to the else branch.
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                // Kept in its original case. The upper-cased copy is used for matching, while this
                // raw text is what the custom-date branch splits, parses and stores.
                histPer = tmpNode.InnerText.Trim();
                // Interval settings are applied from the upper-cased text before the start date is
                // chosen. A named period such as month6 reaches them as MONTH6. Custom text
                // reaches them here upper-cased and is passed again in the default branch as
                // written.
                SetSetingsByIntervalFrequency(histPer.ToUpper());
                // Matching is case-insensitive because the value is upper-cased, so year5, Year5
                // and YEAR5 all reach the same case.
                switch (histPer.ToUpper())
                {
                    // The to-date periods take their start from fields rather than from Today, so
                    // their result is whatever those fields currently hold.
                    case "MTD":
                        dtmin = minTimeMTD;
                        break;
                    case "QTD":
                        dtmin = minTimeQTD;
                        break;
                    case "YTD":
                        dtmin = minTimeYTD;
                        break;
                    // Fixed lengths are counted back from Today with calendar arithmetic, so the
                    // number of days in a range varies with month lengths and leap years.
                    case "MONTH1":
                        dtmin = Today.AddMonths(-1);
                        break;
                    case "MONTH3":
                        dtmin = Today.AddMonths(-3);
                        break;
                    case "MONTH6":
                        dtmin = Today.AddMonths(-6);
                        break;
                    case "YEAR1":
                        dtmin = Today.AddYears(-1);
                        break;
                    case "YEAR2":
                        dtmin = Today.AddYears(-2);
                        break;
                    case "YEAR3":
                        dtmin = Today.AddYears(-3);
                        break;
                    case "YEAR5":
                        dtmin = Today.AddYears(-5);
                        break;
                    case "YEAR10":
                        dtmin = Today.AddYears(-10);
                        break;
                    case "YEAR15":
                        dtmin = Today.AddYears(-15);
                        break;
                    case "YEAR20":
                        dtmin = Today.AddYears(-20);
                        break;
                    case "YEAR25":
                        dtmin = Today.AddYears(-25);
                        break;
                    case "YEAR30":
                        dtmin = Today.AddYears(-30);
                        break;
                    // MAX uses a separate custom minimum constant, not the standardMinimumDate
                    // that dtmin started with.
                    case "MAX":
                        dtmin = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    // Any text not matched above is treated as a custom range, with its first
                    // segment before a semicolon parsed as the start date.
                    default:
                        {
                            // String.Split always returns at least one element, so ctl[0] exists
                            // even without a semicolon. Text such as a lone date is then parsed
                            // whole.
                            string[] ctl = histPer.Split(';');
                            DateTime restoredFrom;
                            // Only the first segment decides whether the custom range is accepted;
                            // any later segments are not read in this method.
                            if (commonManagement.CommonFunctions.TryParseHistoryDate(ctl[0], out restoredFrom))
                            {
                                // The whole text, every segment included, becomes the stored
                                // history period in lower case.
                                context.HistoryPeriod = histPer.ToLower();
                                // This second call passes the text in its original case, after the
                                // upper-cased call made before the switch. The settings end up as
                                // whatever this later call leaves.
                                SetSetingsByIntervalFrequency(histPer);
                                // The stored MM/dd/yyyy form is read the same on every machine;
                                // other text is read with the current culture.
                                dtmin = restoredFrom;
                            }
                            else
                            {
                                // Unparseable custom text falls back to a ten-year window.
                                context.HistoryPeriod = "year10";
                                dtmin = Today.AddYears(-10);
                                // The stored period, the start date and the interval settings are
                                // all set to the year10 form together, so the three agree with
                                // each other.
                                SetSetingsByIntervalFrequency("YEAR10");
                            }
                        }
                        break;
                }
                // baseDate receives the chosen start for every branch of the switch, including the
                // custom and fallback ones.
                baseDate = dtmin;
            }
            else
            {
                // Without a history element, the start is the standardMinimumDate constant set
                // above, and the interval settings are applied for YEAR10.
                baseDate = dtmin;
                SetSetingsByIntervalFrequency("YEAR10");
            }

            // restore chart view type from description
            tmpNode = description.SelectSingleNode("OutRequest/scale");
            // The scale is changed only when the current scale differs from the wanted one.
            // Restoring the same scale twice therefore makes no SetScale call.
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                // Compared in upper case below, so log, Log and LOG are all treated alike.
                scale = tmpNode.InnerText.Trim();
                switch (scale.ToUpper())
                {
                    // LOG switches to natural-log scaling only from linear. If the chart already
                    // has any non-linear scale, it is left as it is.
                    case "LOG":
                        if( GetScale() == TypeOfScale.isLinear )
                            SetScale(topChart, TypeOfScale.isLogarithmicE,true,true);
                        break;
                    // Linear is forced whenever the current scale is anything other than linear.
                    case "LINEAR":
                        if( !( GetScale() == TypeOfScale.isLinear ) )
                            SetScale(topChart, TypeOfScale.isLinear,true,true);
                        break;
                    // Unrecognised scale text is handled exactly like LINEAR.
                    default:
                        if( !( GetScale() == TypeOfScale.isLinear ) )
                            SetScale(topChart, TypeOfScale.isLinear,true,true);
                        break;
                }
            } else {
                // A missing scale element also resets the chart to linear, so a description
                // without it never keeps a logarithmic axis from the previous view.
                if(GetScale() != TypeOfScale.isLinear)
                    SetScale(topChart, TypeOfScale.isLinear,true,true);
            }

            tmpNode = description.SelectSingleNode("OutRequest/viewId");
            // The view id is only captured here. It is applied to the price type selector after
            // all the study selectors have been restored.
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                // Stored trimmed but not case-normalised; the price type switch upper-cases it
                // when matching.
                viewId = tmpNode.InnerText.Trim();
            }
            else
            {
                // Line is the fallback, which the price type switch maps to index 2.
                viewId = "Line";
            }

            // The volume flag is read as text and compared, not parsed as a boolean.
            tmpNode = description.SelectSingleNode("OutRequest/volumeView");
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                // Lower-cased so that the later ordinal comparison with "true" ignores letter
                // case.
                volumeView = tmpNode.InnerText.Trim().ToLower();
            }
            else
            {
                // Volume is shown by default when the element is missing.
                volumeView = "true";
            }
            // Only the text true, in any letter case, checks the box. TRUE becomes true and checks
            // it, while 1, yes or on leave it unchecked.
            volumeCheckBox.Checked = string.CompareOrdinal(volumeView, "true") == 0 ? true : false;

            // restore first overlay study and its parameters from description
            tmpNode = description.SelectSingleNode("OutRequest/overlayOne");
            // Index 0 of each overlay combo means no study. Indexes 1 to 6 follow the order of the
            // cases below, and all four overlay selectors use that same order.
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                overlayOne = tmpNode.InnerText.Trim();
                // Study names are matched in upper case, so simplemovavg and SimpleMovAvg both
                // select index 1.
                switch (overlayOne.ToUpper())
                {
                    case "SIMPLEMOVAVG":
                        // The selection is set before its parameters are written. A parameter is
                        // written only when its element has text, so a missing parameter leaves
                        // the control's previous value in place.
                        firstOverlayCB.SelectedIndex = 1;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm1, tmpNode.InnerText.Trim());
                        break;
                    case "EXPMOVAVG":
                        // Like the simple average, this study reads only the first parameter.
                        firstOverlayCB.SelectedIndex = 2;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm1, tmpNode.InnerText.Trim());
                        break;
                    // The Bollinger band reads three parameters, the most of any overlay. Each is
                    // checked on its own, so a description may carry only some of them.
                    case "BOLLINGERBAND":
                        firstOverlayCB.SelectedIndex = 3;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm2, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam3");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm3, tmpNode.InnerText.Trim());
                        break;
                    // Linear regression reads one parameter, like the moving averages.
                    case "LINEARREGRESSION":
                        firstOverlayCB.SelectedIndex = 4;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm1, tmpNode.InnerText.Trim());
                        break;
                    // This study reads no parameters, so all of its parameter controls keep
                    // whatever they held.
                    case "HILBERTTRENDLINE":
                        firstOverlayCB.SelectedIndex = 5;
                        break;
                    // Two parameters are read here; the third parameter control is not touched for
                    // this study.
                    case "PARABOLICSAR":
                        firstOverlayCB.SelectedIndex = 6;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm2, tmpNode.InnerText.Trim());
                        break;
                   // Unknown study names clear the selector to index 0 rather than keeping the
                   // previous study.
                   default:
                        firstOverlayCB.SelectedIndex = 0;
                        break;
                }
            } else {
                // A missing element also clears the selector, unlike the parameter controls, which
                // nothing in this method ever clears.
                firstOverlayCB.SelectedIndex = 0;
            }

            // This second slot of the first overlay group repeats the same mapping using
            // 2-suffixed element names and controls; for example, overlayOneParam12 feeds
            // firstOvrPrm12.
            tmpNode = description.SelectSingleNode("OutRequest/overlayOne2");
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                // overlayOne is reused as scratch text, since its earlier value is no longer
                // needed once the first selector is set.
                overlayOne = tmpNode.InnerText.Trim();
                switch (overlayOne.ToUpper())
                {
                    case "SIMPLEMOVAVG":
                        firstOverlayCB2.SelectedIndex = 1;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam12");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm12, tmpNode.InnerText.Trim());
                        break;
                    case "EXPMOVAVG":
                        firstOverlayCB2.SelectedIndex = 2;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam12");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm12, tmpNode.InnerText.Trim());
                        break;
                    case "BOLLINGERBAND":
                        firstOverlayCB2.SelectedIndex = 3;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam12");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm12, tmpNode.InnerText.Trim());
                        // The second and third parameters of this slot use names ending in 22 and
                        // 32, paired with firstOvrPrm22 and firstOvrPrm32.
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam22");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm22, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam32");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm32, tmpNode.InnerText.Trim());
                        break;
                    case "LINEARREGRESSION":
                        firstOverlayCB2.SelectedIndex = 4;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam12");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm12, tmpNode.InnerText.Trim());
                        break;
                    case "HILBERTTRENDLINE":
                        firstOverlayCB2.SelectedIndex = 5;
                        break;
                    case "PARABOLICSAR":
                        firstOverlayCB2.SelectedIndex = 6;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam12");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm12, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/overlayOneParam22");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstOvrPrm22, tmpNode.InnerText.Trim());
                        break;
                    default:
                        firstOverlayCB2.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                // The slot is cleared independently of the first slot; one may hold a study while
                // the other is empty.
                firstOverlayCB2.SelectedIndex = 0;
            }

            // restore second overlay study and its parameters from description
            tmpNode = description.SelectSingleNode("OutRequest/overlayTwo");
            // The second overlay group uses the same index mapping and parameter counts as the
            // first, reading the overlayTwo elements into the secondOvrPrm controls.
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                // overlayTwo is filled here for the first time; it is reused later as scratch
                // text.
                overlayTwo = tmpNode.InnerText.Trim();
                switch (overlayTwo.ToUpper())
                {
                    case "SIMPLEMOVAVG":
                        secondOverlayCB.SelectedIndex = 1;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm1, tmpNode.InnerText.Trim());
                        break;
                    case "EXPMOVAVG":
                        secondOverlayCB.SelectedIndex = 2;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm1, tmpNode.InnerText.Trim());
                        break;
                    // Three Bollinger parameters again, read from overlayTwoParam1 to
                    // overlayTwoParam3.
                    case "BOLLINGERBAND":
                        secondOverlayCB.SelectedIndex = 3;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm2, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam3");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm3, tmpNode.InnerText.Trim());
                        break;
                    case "LINEARREGRESSION":
                        secondOverlayCB.SelectedIndex = 4;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm1, tmpNode.InnerText.Trim());
                        break;
                    case "HILBERTTRENDLINE":
                        secondOverlayCB.SelectedIndex = 5;
                        break;
                    // Two parameters for this study, as in the other overlay slots.
                    case "PARABOLICSAR":
                        secondOverlayCB.SelectedIndex = 6;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm2, tmpNode.InnerText.Trim());
                        break;
                    default:
                        secondOverlayCB.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                // A missing overlayTwo element clears this selector only; the other three overlay
                // selectors are decided by their own elements.
                secondOverlayCB.SelectedIndex = 0;
            }

            // The second slot of the second overlay group again uses 2-suffixed names such as
            // overlayTwoParam12 and secondOvrPrm12.
            tmpNode = description.SelectSingleNode("OutRequest/overlayTwo2");
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                overlayTwo = tmpNode.InnerText.Trim();
                switch (overlayTwo.ToUpper())
                {
                    case "SIMPLEMOVAVG":
                        secondOverlayCB2.SelectedIndex = 1;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam12");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm12, tmpNode.InnerText.Trim());
                        break;
                    case "EXPMOVAVG":
                        secondOverlayCB2.SelectedIndex = 2;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam12");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm12, tmpNode.InnerText.Trim());
                        break;
                    // The element names overlayTwoParam22 and overlayTwoParam32 carry the second
                    // and third Bollinger parameters for this slot.
                    case "BOLLINGERBAND":
                        secondOverlayCB2.SelectedIndex = 3;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam12");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm12, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam22");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm22, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam32");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm32, tmpNode.InnerText.Trim());
                        break;
                    case "LINEARREGRESSION":
                        secondOverlayCB2.SelectedIndex = 4;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam12");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm12, tmpNode.InnerText.Trim());
                        break;
                    case "HILBERTTRENDLINE":
                        secondOverlayCB2.SelectedIndex = 5;
                        break;
                    case "PARABOLICSAR":
                        secondOverlayCB2.SelectedIndex = 6;
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam12");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm12, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/overlayTwoParam22");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondOvrPrm22, tmpNode.InnerText.Trim());
                        break;
                    default:
                        secondOverlayCB2.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                // As in every overlay slot, a missing element resets the selector to index 0.
                secondOverlayCB2.SelectedIndex = 0;
            }

            // restore first indicator study and its parameters from description
            tmpNode = description.SelectSingleNode("OutRequest/indicatorOne");
            // Indicator selectors use their own list. Index 0 means none, and indexes 1 to 12
            // follow the case order below, the same for both indicator selectors.
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                // overlayOne is reused to hold the indicator name.
                overlayOne = tmpNode.InnerText.Trim();
                switch (overlayOne.ToUpper())
                {
                    // Single-parameter indicators write only the first parameter control; the
                    // second and third controls keep their previous text.
                    case "RSI":
                        firstIndCB.SelectedIndex = 1;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm1, tmpNode.InnerText.Trim());
                        break;
                    // MACD, PPO, ULTOSC, TRIX and STOCHF each read three parameters, from
                    // indicatorOneParam1 to indicatorOneParam3.
                    case "MACD":
                        firstIndCB.SelectedIndex = 2;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm2, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam3");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm3, tmpNode.InnerText.Trim());
                        break;
                    case "PPO":
                        firstIndCB.SelectedIndex = 3;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm2, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam3");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm3, tmpNode.InnerText.Trim());
                        break;
                    // CCI, ROC, AROON, AROONOSC and WILLIAMSR each read a single parameter.
                    case "CCI":
                        firstIndCB.SelectedIndex = 4;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm1, tmpNode.InnerText.Trim());
                        break;
                    case "ROC":
                        firstIndCB.SelectedIndex = 5;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm1, tmpNode.InnerText.Trim());
                        break;
                    case "ULTOSC":
                        firstIndCB.SelectedIndex = 6;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm2, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam3");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm3, tmpNode.InnerText.Trim());
                        break;
                    case "TRIX":
                        firstIndCB.SelectedIndex = 7;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm2, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam3");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm3, tmpNode.InnerText.Trim());
                        break;
                    case "STOCHF":
                        firstIndCB.SelectedIndex = 8;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm2, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam3");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm3, tmpNode.InnerText.Trim());
                        break;
                    case "AROON":
                        firstIndCB.SelectedIndex = 9;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm1, tmpNode.InnerText.Trim());
                        break;
                    case "AROONOSC":
                        firstIndCB.SelectedIndex = 10;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm1, tmpNode.InnerText.Trim());
                        break;
                    case "WILLIAMSR":
                        firstIndCB.SelectedIndex = 11;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm1, tmpNode.InnerText.Trim());
                        break;
                    // PMI reads two parameters and leaves the third control untouched.
                    case "PMI":
                        firstIndCB.SelectedIndex = 12;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorOneParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(firstIndPrm2, tmpNode.InnerText.Trim());
                        break;
                    // An unrecognised indicator name clears the selector to none.
                    default:
                        firstIndCB.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                // A missing indicatorOne element also clears the selector, while its parameter
                // controls keep their text.
                firstIndCB.SelectedIndex = 0;
            }

            // restore second indicator study and its parameters from description
            tmpNode = description.SelectSingleNode("OutRequest/indicatorTwo");
            // The second indicator selector follows the same twelve-entry mapping and parameter
            // counts, reading the indicatorTwo elements into the secondIndPrm controls.
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                // overlayTwo is reused to hold the indicator name.
                overlayTwo = tmpNode.InnerText.Trim();
                switch (overlayTwo.ToUpper())
                {
                    case "RSI":
                        secondIndCB.SelectedIndex = 1;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm1, tmpNode.InnerText.Trim());
                        break;
                    case "MACD":
                        secondIndCB.SelectedIndex = 2;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm2, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam3");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm3, tmpNode.InnerText.Trim());
                        break;
                    case "PPO":
                        secondIndCB.SelectedIndex = 3;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm2, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam3");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm3, tmpNode.InnerText.Trim());
                        break;
                    case "CCI":
                        secondIndCB.SelectedIndex = 4;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm1, tmpNode.InnerText.Trim());
                        break;
                    case "ROC":
                        secondIndCB.SelectedIndex = 5;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm1, tmpNode.InnerText.Trim());
                        break;
                    case "ULTOSC":
                        secondIndCB.SelectedIndex = 6;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm2, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam3");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm3, tmpNode.InnerText.Trim());
                        break;
                    case "TRIX":
                        secondIndCB.SelectedIndex = 7;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm2, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam3");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm3, tmpNode.InnerText.Trim());
                        break;
                    case "STOCHF":
                        secondIndCB.SelectedIndex = 8;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm2, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam3");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm3, tmpNode.InnerText.Trim());
                        break;
                    case "AROON":
                        secondIndCB.SelectedIndex = 9;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm1, tmpNode.InnerText.Trim());
                        break;
                    case "AROONOSC":
                        secondIndCB.SelectedIndex = 10;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm1, tmpNode.InnerText.Trim());
                        break;
                    case "WILLIAMSR":
                        secondIndCB.SelectedIndex = 11;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm1, tmpNode.InnerText.Trim());
                        break;
                    // Two parameters, as for PMI in the first indicator selector.
                    case "PMI":
                        secondIndCB.SelectedIndex = 12;
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm1, tmpNode.InnerText.Trim());
                        tmpNode = description.SelectSingleNode("OutRequest/indicatorTwoParam2");
                        if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
                            SetParameterValue(secondIndPrm2, tmpNode.InnerText.Trim());
                        break;
                    // Unknown names clear this selector to none, as in every study selector.
                    default:
                        secondIndCB.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                secondIndCB.SelectedIndex = 0;
            }

            // restore price type from description
            switch (viewId.ToUpper())
            {
                case "CANDLESTICKS":
                    priceTypeCB.SelectedIndex = 0;
                    break;
                case "OHLC":
                    priceTypeCB.SelectedIndex = 1;
                    break;
                case "LINE":
                    priceTypeCB.SelectedIndex = 2;
                    break;
                // Any other view id falls back to line, the same result as a missing viewId
                // element.
                default: // set as default
                    priceTypeCB.SelectedIndex = 2;
                    break;
            }

            // restore surprise type from description
            tmpNode = description.SelectSingleNode("OutRequest/showSurprise");
            // At most one event marker kind is enabled. Each named case turns on one flag and its
            // menu item, and turns the other four off.
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                // Matched in upper case, so showsplits and ShowSplits select the same case.
                string surpriseType = tmpNode.InnerText.Trim();
                switch (surpriseType.ToUpper())
                {
                    // The show flags and the menu check marks are set in matching pairs, so the
                    // menu shows the same state as the flags.
                    case "SHOWSPLITS":
                        showEpsSurp = false;
                        showSalesSurp = false;
                        showInsider = false;
                        showSplits = true;
                        showDividends = false;
                        ePSSurpriseToolStripMenuItem.Checked = false;
                        salesSurpriseToolStripMenuItem.Checked = false;
                        insiderTradersMenuItem.Checked = false;
                        splitsToolStripMenuItem.Checked = true;
                        dividendsToolStripMenuItem.Checked = false;
                        break;
                    case "SHOWDIVIDENDS":
                        showEpsSurp = false;
                        showSalesSurp = false;
                        showInsider = false;
                        showSplits = false;
                        showDividends = true;
                        ePSSurpriseToolStripMenuItem.Checked = false;
                        salesSurpriseToolStripMenuItem.Checked = false;
                        insiderTradersMenuItem.Checked = false;
                        splitsToolStripMenuItem.Checked = false;
                        dividendsToolStripMenuItem.Checked = true;
                        break;
                    // Earnings surprise markers: only showEpsSurp and its menu item end up set.
                    case "SHOWEPSSURP":
                        showEpsSurp = true;
                        showSalesSurp = false;
                        showInsider = false;
                        showSplits = false;
                        showDividends = false;
                        ePSSurpriseToolStripMenuItem.Checked = true;
                        salesSurpriseToolStripMenuItem.Checked = false;
                        insiderTradersMenuItem.Checked = false;
                        splitsToolStripMenuItem.Checked = false;
                        dividendsToolStripMenuItem.Checked = false;
                        break;
                    case "SHOWSALESSURP":
                        showEpsSurp = false;
                        showSalesSurp = true;
                        showInsider = false;
                        showSplits = false;
                        showDividends = false;
                        ePSSurpriseToolStripMenuItem.Checked = false;
                        salesSurpriseToolStripMenuItem.Checked = true;
                        insiderTradersMenuItem.Checked = false;
                        splitsToolStripMenuItem.Checked = false;
                        dividendsToolStripMenuItem.Checked = false;
                        break;
                    // Insider markers pair showInsider with insiderTradersMenuItem, whose name
                    // differs in form from the other four menu items.
                    case "SHOWINSIDER":
                        showEpsSurp = false;
                        showSalesSurp = false;
                        showInsider = true;
                        showSplits = false;
                        showDividends = false;
                        ePSSurpriseToolStripMenuItem.Checked = false;
                        salesSurpriseToolStripMenuItem.Checked = false;
                        insiderTradersMenuItem.Checked = true;
                        splitsToolStripMenuItem.Checked = false;
                        dividendsToolStripMenuItem.Checked = false;
                        break;
                    // Unknown text turns every marker kind off, the same as a missing element.
                    default:
                        showEpsSurp = false;
                        showSalesSurp = false;
                        showInsider = false;
                        showSplits = false;
                        showDividends = false;
                        ePSSurpriseToolStripMenuItem.Checked = false;
                        salesSurpriseToolStripMenuItem.Checked = false;
                        insiderTradersMenuItem.Checked = false;
                        splitsToolStripMenuItem.Checked = false;
                        dividendsToolStripMenuItem.Checked = false;
                        break;
                }
            }
            else
            {
                // Without the element, all five flags and check marks are cleared, so markers from
                // a previous view do not carry over.
                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = false;
                showSplits = false;
                showDividends = false;
                ePSSurpriseToolStripMenuItem.Checked = false;
                salesSurpriseToolStripMenuItem.Checked = false;
                insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;;
            }

            // restore palette name from description
            tmpNode = description.SelectSingleNode("OutRequest/paletteName");
            // A new Palette is created only when a name is given; without the element, the
            // existing palette field is left as it was.
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                // The name is trimmed but not case-normalised before being passed on.
                string paletteName = tmpNode.InnerText.Trim();
                paletteForExternalRequest = new Palette();
                // The initialised palette is kept in paletteForExternalRequest, and true is passed
                // as the second argument for every restored name.
                paletteForExternalRequest.InitPalette(paletteName, true);
            }

            // restore mode of header visibility from description
            tmpNode = description.SelectSingleNode("OutRequest/headerVisible");
            // Only the text false, in any case, hides the header. Any other value, or no element,
            // leaves visibility as it is, so this method never makes a hidden header visible
            // again.
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty) && (tmpNode.InnerText.Trim().ToLower() == "false"))
            {
                topChart.Header.Visible = false;
            }

            // restore mode of legend visibility from description
            tmpNode = description.SelectSingleNode("OutRequest/legendVisible");
            // The legend follows the same rule: hidden on false, otherwise unchanged.
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty) && (tmpNode.InnerText.Trim().ToLower() == "false"))
            {
                topChart.Legend.Visible = false;
            }

            // restore AxisAngle of labels for bottom axis from description
            tmpNode = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            // A missing or blank angle element leaves the current bottom label angle unchanged.
            if ((tmpNode != null) && (tmpNode.InnerText.Trim() != string.Empty))
            {
                // Starts at 0; int.TryParse also writes 0 to its out argument when parsing fails.
                int angleValue = 0;
                // The parse result is ignored, so non-numeric text such as abc sets the angle to
                // 0, while 45 sets 45.
                int.TryParse(tmpNode.InnerText.Trim(), out angleValue);
                // Applied to the labels of the top chart's bottom axis, the last setting restored
                // by this method.
                topChart.Axes.Bottom.Labels.Angle = angleValue;

            }
            
        }

    }
}
