/*
 * Backs a PMI technical-analysis chart holder with palette painting, saving and restoring its view
 * as an OutRequest XML description, export to file, printing, clipboard copy, edit mode and
 * display. CreateDescriptionOfCurrentViewState writes the combo boxes, numeric parameters and
 * chart options as OutRequest child elements. RestoreCurrentViewStateFromDescription reads the
 * same element names back: it first sets defaults and then overrides them from whatever nodes
 * exist. ExportChartToFile chains restore, Display, a forced update and the file export, and
 * clears paletteForExternalRequest afterwards. whoI, context.HistoryPeriod, baseDate and action
 * are shared between these methods and the rest of the class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Common;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Functions;
using System.Xml;
using Steema.TeeChart.Drawing;
using DorteRo.Constants;
using System.Text;

namespace DorteRo.PriceActions.Technical
{
    public partial class PMITechnicalAnalisisHolder : BaseHolderControl
    {
        #region Themes And Color Palets manager

        public override void SetThemesAndColorPalette()
        {
            // The common palette's background is the default; only the report state swaps it.
            Color clr = CommonFunctions.commonPalete.backColor;
            // In reports only the background comes from the report palette; the series colours
            // below always use the common palette.
            if (whoI == whoIam.partOfReport) clr = CommonFunctions.commonReportPalete.backColor;
            // Every tool gets the same colour for its normal and disabled states, so a disabled
            // button keeps the toolbar background.
            for (int i = 0; i < ToolbarsManager.Tools.Count; i++)
            {
                ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = clr;
                ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = clr;
                // Tool instances may carry their own appearance that overrides the shared one, so
                // both are painted.
                if (ToolbarsManager.Tools[i].InstanceProps != null)
                {
                    ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = clr;
                    ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = clr;
                }
            }
            // The manager-level appearance and the top panel get the same colour, so no strip of a
            // different background shows around the tools.
            ToolbarsManager.Appearance.BackColor = clr;
            topPanel.BackColor = clr;
            // The label uses the price colour, the same as line1 and the candle brushes below.
            label2.ForeColor = CommonFunctions.commonPalete.taPriceColor;
            #region Line Charts
            {
                line1.Color = CommonFunctions.commonPalete.taPriceColor;
                candle1.Brush.Color = CommonFunctions.commonPalete.taPriceColor;
                candle2.Brush.Color = CommonFunctions.commonPalete.taPriceColor;
                line2.Color = CommonFunctions.commonPalete.taOverlayIColor;
                line3.Color = CommonFunctions.commonPalete.taOverlayIColor;
                line4.Color = CommonFunctions.commonPalete.taOverlayIColor;
                points1.Pointer.Brush.Color = CommonFunctions.commonPalete.taOverlayIColor;
                line5.Color = CommonFunctions.commonPalete.taOverlayIIColor;
                line6.Color = CommonFunctions.commonPalete.taOverlayIIColor;
                line7.Color = CommonFunctions.commonPalete.taOverlayIIColor;
                points2.Pointer.Brush.Color = CommonFunctions.commonPalete.taOverlayIIColor;
            }
            #endregion
            #region Candle Charts
            {
                // Both candle series share the high-low pen and the up and down close colours, so
                // switching between candlesticks and OHLC keeps the same colouring.
                candle2.HighLowPen.Color = CommonFunctions.commonPalete.taHiLoColor;
                candle1.HighLowPen.Color = CommonFunctions.commonPalete.taHiLoColor;
                candle2.UpCloseColor = CommonFunctions.commonPalete.taUpCloseColor;
                candle1.UpCloseColor = CommonFunctions.commonPalete.taUpCloseColor;
                candle2.DownCloseColor = CommonFunctions.commonPalete.taDownCloseColor;
                candle1.DownCloseColor = CommonFunctions.commonPalete.taDownCloseColor;
                // Applies the same palette choice to the chart itself, so the chart matches the
                // toolbar background.
                SetPaletteToChart(topChart, whoI == whoIam.partOfReport ? CommonFunctions.commonReportPalete : CommonFunctions.commonPalete, false);
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// Example: a first toolbar 300 px wide gives a minimum of 310. The code assumes at least
        /// one toolbar exists, since it indexes Toolbars[0].
        /// </summary>
        public override int GetMinimumDimention()
        {
            // The control can't be narrower than its first toolbar plus 10 px.
            return ToolbarsManager.Toolbars[0].Width + 10;
        }

        #region Restore Histories states

        /// <summary>
        /// Sets the default view before reading the description, so a null description or any
        /// missing node leaves line price, no second overlay, the first overlay at index 2 and PMI
        /// as the first indicator.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            priceTypeCB.SelectedIndex = 2;

            secondOverlayCB.SelectedIndex = 0;
            firstOverlayCB.SelectedIndex = 2;

            secondIndCB.SelectedIndex = 0;
            // The second indicator combo is hidden here and nothing in this method shows it again.
            secondIndCB.Visible = false;
            // Index 12 is the one CreateDescriptionOfCurrentViewState writes as "PMI".
            firstIndCB.SelectedIndex = 12;

            // On a null description, baseDate and the interval settings are left as they were;
            // only the combo defaults above change.
            if (description == null) return;

            string history = string.Empty;
            string viewId = string.Empty;
            string overlayOne = string.Empty;
            string overlayTwo = string.Empty;
            XmlNode nd = null;

            DateTime dt;

            // Now is read once, so every AddYears below counts back from the same instant.
            DateTime now = DateTime.Now;

            // This minimum date survives only when the history node is missing or blank, because
            // every case of the switch overwrites dt.
            dt = ConstantsHolder.standardMinimumDate;

            // The relative path means description must be the node whose child is OutRequest, such
            // as the document node, not the OutRequest element itself.
            nd = description.SelectSingleNode("OutRequest/history");

            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                history = nd.InnerText.Trim();
                // Runs for every non-empty history, including the custom case, which calls it
                // again with the original text.
                SetSetingsByIntervalFrequency(history.ToUpper());
                // Matching is on the upper-cased text. Example: a saved "year5" matches YEAR5,
                // applies weekly settings and sets dt five years before now.
                switch (history.ToUpper())
                {
                    case "YEAR1":
                        dt = now.AddYears(-1);
                        break;
                    case "YEAR2":
                        dt = now.AddYears(-2);
                        break;
                    case "YEAR3":
                        dt = now.AddYears(-3);
                        break;
                    case "YEAR5":
                        // Five years alone also switches to weekly settings after the frequency
                        // settings above.
                        SetWeeklySetings();
                        dt = now.AddYears(-5);
                        break;
                    case "YEAR10":
                        dt = now.AddYears(-10);
                        break;
                    case "YEAR15":
                        dt = now.AddYears(-15);
                        break;
                    case "YEAR20":
                        dt = now.AddYears(-20);
                        break;
                    case "YEAR25":
                        dt = now.AddYears(-25);
                        break;
                    case "YEAR30":
                        dt = now.AddYears(-30);
                        break;
                    // MAX uses the custom minimum date, not the standardMinimumDate used when the
                    // history is missing.
                    case "MAX":
                        dt = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    default:
                        // A custom history is a ';'-separated string whose first part must be a
                        // date. Anything unparsable falls back to three years and stores "year3"
                        // in the context.
                        string[] custom = history.Split(new char[] { ';' });
                        // Split always returns at least one element, so custom[0] exists even when
                        // the text has no ';'. Only the first part is parsed here, but the whole
                        // text is passed on.
                        if (CommonFunctions.TryParseHistoryDate(custom[0], out DateTime savedFrom))
                        {
                            // The custom period is stored lower-cased, while
                            // SetSetingsByIntervalFrequency gets the text in its original case.
                            context.HistoryPeriod = history.ToLower();
                            SetSetingsByIntervalFrequency(history);
                            dt = savedFrom;
                        }
                        else
                        {
                            context.HistoryPeriod = "year3";
                            dt = now.AddYears(-3);
                            SetSetingsByIntervalFrequency("YEAR3");
                        }
                        break;
                }
                // baseDate is assigned from dt after the switch, so every history value, custom or
                // not, ends with a base date.
                baseDate = dt;
            }
            else
            {
                // A missing history keeps the minimum date as base, applies three-year interval
                // settings and corrects the EMA length. context.HistoryPeriod is not written on
                // this path.
                baseDate = dt;
                SetSetingsByIntervalFrequency("YEAR3");
                // This runs before the overlay block, so a saved overlayOneParam1 read later
                // replaces the corrected EMA length.
                CorrectFirstEMSByFrequency();
            }

            // The view id is only stored here and applied to priceTypeCB after the overlays; a
            // missing node means Line.
            nd = description.SelectSingleNode("OutRequest/viewId");
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                viewId = nd.InnerText.Trim();
            }
            else viewId = "Line";

            nd = description.SelectSingleNode("OutRequest/overlayOne");
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                overlayOne = nd.InnerText.Trim();
                // The names matched here are the upper-cased forms of those
                // CreateDescriptionOfCurrentViewState writes, e.g. "ExpMovAvg" becomes
                // "EXPMOVAVG".
                switch (overlayOne.ToUpper())
                {
                    // Each case selects the combo entry first and then reads only the parameters
                    // that overlay uses; parameters for other overlays in the description are
                    // ignored.
                    case "SIMPLEMOVAVG":
                        firstOverlayCB.SelectedIndex = 1;
                        nd = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(firstOvrPrm1, nd.InnerText.Trim());
                        }
                        break;
                    case "EXPMOVAVG":
                        firstOverlayCB.SelectedIndex = 2;
                        nd = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(firstOvrPrm1, nd.InnerText.Trim());
                        }
                        // 50 is taken as the stock EMA length, so it is adjusted to the frequency;
                        // any other saved length is kept as given.
                        if (firstOvrPrm1.Value == 50) CorrectFirstEMSByFrequency();
                        break;
                    case "BOLLINGERBAND":
                        // Bollinger bands read three parameters, in order, into firstOvrPrm1 to
                        // firstOvrPrm3; any missing node leaves that control unchanged.
                        firstOverlayCB.SelectedIndex = 3;
                        nd = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(firstOvrPrm1, nd.InnerText.Trim());
                        }
                        nd = description.SelectSingleNode("OutRequest/overlayOneParam2");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(firstOvrPrm2, nd.InnerText.Trim());
                        }
                        nd = description.SelectSingleNode("OutRequest/overlayOneParam3");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(firstOvrPrm3, nd.InnerText.Trim());
                        }
                        break;
                    case "LINEARREGRESSION":
                        firstOverlayCB.SelectedIndex = 4;
                        nd = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(firstOvrPrm1, nd.InnerText.Trim());
                        }
                        break;
                    // The Hilbert trendline takes no parameters, so no param node is read.
                    case "HILBERTTRENDLINE":
                        firstOverlayCB.SelectedIndex = 5;
                        break;
                    case "PARABOLICSAR":
                        // Parabolic SAR reads two parameters; overlayOneParam3 is ignored even
                        // when present.
                        firstOverlayCB.SelectedIndex = 6;
                        nd = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(firstOvrPrm1, nd.InnerText.Trim());
                        }
                        nd = description.SelectSingleNode("OutRequest/overlayOneParam2");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(firstOvrPrm2, nd.InnerText.Trim());
                        }
                        break;
                    // An unknown first overlay keeps the default set at the top (index 2), unlike
                    // the second overlay, which falls back to none.
                    default:
                        break;
                }
            }

            nd = description.SelectSingleNode("OutRequest/overlayTwo");
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                overlayTwo = nd.InnerText.Trim();
                // The second overlay uses the same name-to-index mapping as the first, 1 to 6, but
                // without the EMA length correction.
                switch (overlayTwo.ToUpper())
                {
                    case "SIMPLEMOVAVG":
                        secondOverlayCB.SelectedIndex = 1;
                        nd = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(secondOvrPrm1, nd.InnerText.Trim());
                        }
                        break;
                    case "EXPMOVAVG":
                        secondOverlayCB.SelectedIndex = 2;
                        nd = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(secondOvrPrm1, nd.InnerText.Trim());
                        }
                        break;
                    case "BOLLINGERBAND":
                        secondOverlayCB.SelectedIndex = 3;
                        nd = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(secondOvrPrm1, nd.InnerText.Trim());
                        }
                        nd = description.SelectSingleNode("OutRequest/overlayTwoParam2");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(secondOvrPrm2, nd.InnerText.Trim());
                        }
                        nd = description.SelectSingleNode("OutRequest/overlayTwoParam3");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(secondOvrPrm3, nd.InnerText.Trim());
                        }
                        break;
                    case "LINEARREGRESSION":
                        secondOverlayCB.SelectedIndex = 4;
                        nd = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(secondOvrPrm1, nd.InnerText.Trim());
                        }
                        break;
                    case "HILBERTTRENDLINE":
                        secondOverlayCB.SelectedIndex = 5;
                        break;
                    case "PARABOLICSAR":
                        secondOverlayCB.SelectedIndex = 6;
                        nd = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(secondOvrPrm1, nd.InnerText.Trim());
                        }
                        nd = description.SelectSingleNode("OutRequest/overlayTwoParam2");
                        if (nd != null && nd.InnerText.Trim() != string.Empty)
                        {
                            SetParameterValue(secondOvrPrm2, nd.InnerText.Trim());
                        }
                        break;
                    // An unrecognised name, including the "NONE" the save writes, selects index 0.
                    default:
                        secondOverlayCB.SelectedIndex = 0;
                        break;
                }
            }
            else secondOverlayCB.SelectedIndex = 0;

            // The indicator is always reset to PMI (index 12) and none, whatever indicatorOne and
            // indicatorTwo the description holds; only overlays, price type, history and the chart
            // options are read back.
            firstIndCB.SelectedIndex = 12;
            // The state fields are set together with the combos so both describe the same
            // PMI-plus-none selection.
            secondIndCB.SelectedIndex = 0;
            firstIndState = ContextBase.IndicatorType.indPMI;
            secondIndState = ContextBase.IndicatorType.indNone;

            // Example: viewId "ohlc" becomes OHLC and selects index 1; "Line", a missing node and
            // any unknown text all select index 2.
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
                default:
                    priceTypeCB.SelectedIndex = 2;
                    break;
            }
            // A new Palette is built from the name each time one is given; it stays in
            // paletteForExternalRequest until ExportChartToFile clears it.
            nd = description.SelectSingleNode("OutRequest/paletteName");
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                string paletteName = nd.InnerText.Trim();
                paletteForExternalRequest = new Palette();
                paletteForExternalRequest.InitPalette(paletteName, true);
            }
            // The save writes bool.ToString(), i.e. "True" or "False"; lower-casing lets "False"
            // match here.
            nd = description.SelectSingleNode("OutRequest/headerVisible");
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                // Only "false" changes visibility, and only towards hidden; a description can't
                // re-show a header or legend already hidden.
                if (nd.InnerText.Trim().ToLower() == "false") topChart.Header.Visible = false;
            }
            nd = description.SelectSingleNode("OutRequest/legendVisible");
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                if (nd.InnerText.Trim().ToLower() == "false") topChart.Legend.Visible = false;
            }
            // Example: "45" sets the bottom labels to 45 degrees; a missing or blank node leaves
            // the current angle untouched.
            nd = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                int angle = 0;
                // A value that doesn't parse leaves angle at 0, so bad text resets the labels to
                // horizontal.
                int.TryParse(nd.InnerText.Trim(), out angle);
                topChart.Axes.Bottom.Labels.Angle = angle;
            }
        }

        /// <summary>
        /// Builds the description as one string of OutRequest child elements whose names are the
        /// paths the restore reads. Values go in through AppendFormat as plain text, so the
        /// restore's matching rules decide what survives a round trip.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<OutRequest>");
            // The restore upper-cases history before matching, so the lower-cased custom period
            // and "year3" stored by the restore read back the same.
            sb.AppendFormat("<history>{0}</history>", context.HistoryPeriod);
            // keyName is reused by every switch below; each switch assigns it in all branches,
            // including default, before it is written.
            string keyName = null;
            switch (priceTypeCB.SelectedIndex)
            {
                case 0:
                    keyName = "Candlesticks";
                    break;
                case 1:
                    keyName = "OHLC";
                    break;
                case 2:
                    keyName = "Line";
                    break;
                // Unknown price types are saved as OHLC, although the restore turns an unknown
                // viewId into Line.
                default:
                    keyName = "OHLC";
                    break;
            }
            sb.AppendFormat("<viewId>{0}</viewId>", keyName);
            // volumeView is written but the restore never reads it.
            sb.AppendFormat("<volumeView>{0}</volumeView>", volumeCheckBox.Checked.ToString());
            // These names must match the case labels in RestoreCurrentViewStateFromDescription
            // once upper-cased, or the overlay won't round-trip.
            switch (firstOverlayCB.SelectedIndex)
            {
                case 0:
                    keyName = "NONE";
                    break;
                case 1:
                    keyName = "SimpleMovAvg";
                    break;
                case 2:
                    keyName = "ExpMovAvg";
                    break;
                case 3:
                    keyName = "BollingerBand";
                    break;
                case 4:
                    keyName = "LinearRegression";
                    break;
                case 5:
                    keyName = "HilbertTrendline";
                    break;
                case 6:
                    keyName = "ParabolicSAR";
                    break;
                default:
                    keyName = "NONE";
                    break;
            }
            sb.AppendFormat("<overlayOne>{0}</overlayOne>", keyName);
            // All three parameters are written whatever overlay is selected; the restore reads
            // back only those the chosen overlay uses.
            sb.AppendFormat("<overlayOneParam1>{0}</overlayOneParam1>", firstOvrPrm1.Value);
            sb.AppendFormat("<overlayOneParam2>{0}</overlayOneParam2>", firstOvrPrm2.Value);
            sb.AppendFormat("<overlayOneParam3>{0}</overlayOneParam3>", firstOvrPrm3.Value);
            switch (secondOverlayCB.SelectedIndex)
            {
                case 0:
                    keyName = "NONE";
                    break;
                case 1:
                    keyName = "SimpleMovAvg";
                    break;
                case 2:
                    keyName = "ExpMovAvg";
                    break;
                case 3:
                    keyName = "BollingerBand";
                    break;
                case 4:
                    keyName = "LinearRegression";
                    break;
                case 5:
                    keyName = "HilbertTrendline";
                    break;
                case 6:
                    keyName = "ParabolicSAR";
                    break;
                default:
                    keyName = "NONE";
                    break;
            }
            sb.AppendFormat("<overlayTwo>{0}</overlayTwo>", keyName);
            sb.AppendFormat("<overlayTwoParam1>{0}</overlayTwoParam1>", secondOvrPrm1.Value);
            sb.AppendFormat("<overlayTwoParam2>{0}</overlayTwoParam2>", secondOvrPrm2.Value);
            sb.AppendFormat("<overlayTwoParam3>{0}</overlayTwoParam3>", secondOvrPrm3.Value);
            // The indicator names cover indices 0 to 12; index 12 writes "PMI", the same index the
            // restore always selects.
            switch (firstIndCB.SelectedIndex)
            {
                case 0:
                    keyName = "NONE";
                    break;
                case 1:
                    keyName = "RSI";
                    break;
                case 2:
                    keyName = "MACD";
                    break;
                case 3:
                    keyName = "PPO";
                    break;
                case 4:
                    keyName = "CCI";
                    break;
                case 5:
                    keyName = "ROC";
                    break;
                case 6:
                    keyName = "ULTOSC";
                    break;
                case 7:
                    keyName = "TRIX";
                    break;
                case 8:
                    keyName = "STOCHF";
                    break;
                case 9:
                    keyName = "AROON";
                    break;
                case 10:
                    keyName = "AROONOSC";
                    break;
                case 11:
                    keyName = "WilliamsR";
                    break;
                case 12:
                    keyName = "PMI";
                    break;
                default:
                    keyName = "NONE";
                    break;
            }
            sb.AppendFormat("<indicatorOne>{0}</indicatorOne>", keyName);
            sb.AppendFormat("<indicatorOneParam1>{0}</indicatorOneParam1>", firstIndPrm1.Value);
            sb.AppendFormat("<indicatorOneParam2>{0}</indicatorOneParam2>", firstIndPrm2.Value);
            sb.AppendFormat("<indicatorOneParam3>{0}</indicatorOneParam3>", firstIndPrm3.Value);
            switch (secondIndCB.SelectedIndex)
            {
                case 0:
                    keyName = "NONE";
                    break;
                case 1:
                    keyName = "RSI";
                    break;
                case 2:
                    keyName = "MACD";
                    break;
                case 3:
                    keyName = "PPO";
                    break;
                case 4:
                    keyName = "CCI";
                    break;
                case 5:
                    keyName = "ROC";
                    break;
                case 6:
                    keyName = "ULTOSC";
                    break;
                case 7:
                    keyName = "TRIX";
                    break;
                case 8:
                    keyName = "STOCHF";
                    break;
                case 9:
                    keyName = "AROON";
                    break;
                case 10:
                    keyName = "AROONOSC";
                    break;
                case 11:
                    keyName = "WilliamsR";
                    break;
                case 12:
                    keyName = "PMI";
                    break;
                default:
                    keyName = "NONE";
                    break;
            }
            sb.AppendFormat("<indicatorTwo>{0}</indicatorTwo>", keyName);
            sb.AppendFormat("<indicatorTwoParam1>{0}</indicatorTwoParam1>", secondIndPrm1.Value);
            sb.AppendFormat("<indicatorTwoParam2>{0}</indicatorTwoParam2>", secondIndPrm2.Value);
            sb.AppendFormat("<indicatorTwoParam3>{0}</indicatorTwoParam3>", secondIndPrm3.Value);
            // Visibility is written as "True" or "False"; the restore only acts on the false case.
            sb.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());
            sb.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());
            // The angle is written as an integer so int.TryParse in the restore reads it back
            // unchanged.
            sb.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());
            sb.Append("</OutRequest>");
            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// The order matters: the restore sets the controls and palette, Display loads the action,
        /// the update recalculates the chart, and only then is the chart written out.
        /// </summary>
        public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
        {
            // A null description returns before anything changes, including the palette.
            if (description == null) return;
            XmlNode nd = null;

            // Passes the document node, not the root element, so the "OutRequest/..." paths used
            // by the restore resolve the same way as on the XmlDocument itself.
            RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

            // outFile is read from the XmlDocument itself, which resolves the same relative path
            // as the document node passed to the restore.
            nd = description.SelectSingleNode("OutRequest/outFile");
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                string outFile = nd.InnerText.Trim();
                // Display stores ad as the current action before the chart is rebuilt for export.
                Display(ad);
                // Forces the chart to recalculate with the restored settings before it is written
                // to the file.
                updateButton_Click(null, null);
                // The palette from the description applies only to this one export and is cleared
                // afterwards; without an outFile node it stays set.
                DoExportChartToFile(ad, outFile, topChart, description);
                paletteForExternalRequest = null;
            }
        }
        /// <summary>
        /// Null sender and arguments stand for a button press after each display, so
        /// updateButton_Click must not depend on them.
        /// </summary>
        public override void AfterDoDisplayAction()
        {
            updateButton_Click(null, null);
        }
        /// <summary>
        /// Values that don't parse (current culture) or fall outside the control's Minimum..Maximum
        /// are ignored, so the control keeps its value instead of throwing on assignment.
        /// </summary>
        private void SetParameterValue(NumericUpDown param, string value)
        {
            // Example with a range of 1 to 200: "25" sets 25, "500" is out of range and "abc"
            // doesn't parse, so both leave the value unchanged.
            decimal tmp = default(decimal);
            if (decimal.TryParse(value, out tmp) && tmp >= param.Minimum && tmp <= param.Maximum)
                param.Value = tmp;
        }
        /// <summary>
        /// Matching is on the upper-cased text: "weekly" applies weekly settings, and anything not
        /// monthly, weekly or daily changes nothing. A null freq throws on ToUpper.
        /// </summary>
        private void SetExternalFrequency(string freq)
        {
            switch (freq.ToUpper())
            {
                case "MONTHLY":
                    SetMonthlySetings();
                    break;
                case "WEEKLY":
                    SetWeeklySetings();
                    break;
                case "DAILY":
                    SetDailySetings();
                    break;
                default:
                    break;
            }
        }

        #region Copy to Clipboard &Export to clp

        /// <summary>
        /// The holder is assigned before Init, and the view offers only the first position, named
        /// "Chart", matching DoCopyToClipBoard, which acts on topLeft alone.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
        }
        /// <summary>
        /// Needs at least two header lines and one subheader line. The subheader is joined onto
        /// header line 1 for the printout and both are restored after drawing.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            String str = String.Copy(topChart.Header.Lines[1]);
            String targetstr = String.Copy(topChart.SubHeader.Lines[0]);
            try
            {
                topChart.Header.Lines[1] = str + "  " + targetstr;
                topChart.SubHeader.Lines[0] = "";
                topChart.Chart.Draw(graphics, place);
            }
            catch(Exception) { }
            topChart.Header.Lines[1] = str;
            topChart.SubHeader.Lines[0] = targetstr;
        }
        public override void CopyToClipBoard()
        {
            // Only the top-left position is requested, the single one that DoCopyToClipBoard
            // copies.
            CopyToClipBoard(true, false, false, false);
        }


        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr parenthandle = IntPtr.Zero;
            if (topLeft)
            {
                parenthandle = topChart.Handle;
                // Only the top-left flag does anything; the other positions copy nothing.
                CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
            }
        }
        #endregion


        #region Utility methods

        /// <summary>
        /// Edit mode shows the toolbar and the indicator and overlay panel and hides the settings
        /// panel; clicking the chart then reaches topChart_Click.
        /// </summary>
        public override void StartEdit()
        {
            ToolbarsManager.Visible = true;
            panelControls.Visible = false;
            panelManageSetIndicatorsAndOverlays.Visible = true;
            // Calling StartEdit twice without EndEdit subscribes the handler twice. The -= in
            // EndEdit removes one subscription per call, since delegates compare by target and
            // method.
            topChart.Click += new System.EventHandler(topChart_Click);
        }

        /// <summary>
        /// Every edit panel, including the separator, is hidden, and the click handler is removed
        /// so chart clicks stop opening edit behaviour.
        /// </summary>
        public override void EndEdit()
        {
            ToolbarsManager.Visible = false;
            panelControls.Visible = false;
            toolStripSeparator1.Visible = false;
            panelManageSetIndicatorsAndOverlays.Visible = false;
            topChart.Click -= new System.EventHandler(topChart_Click);
        }

        #endregion

        #region Realization BaseHolderControl methods

        /// <summary>
        /// action is stored here and later used by RefreshByContext and the export, so Display must
        /// run before those.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            this.action = ad;
            // A checked three-year item forces YEAR3; otherwise the "def" placeholder becomes
            // YEAR10 and any other period is kept.
            if (years3ToolStripMenuItem.Checked && context.HistoryPeriod != "YEAR3") context.HistoryPeriod = "YEAR3";
            else if (!years3ToolStripMenuItem.Checked && context.HistoryPeriod == "def") context.HistoryPeriod = "YEAR10"; 
            DoDisplay();
        }

        /// <summary>
        /// Reloads the requests for the current action and then replays the checked history item,
        /// so the chart reloads with its base date. action must already be set by Display, since
        /// action.initStateKey is read unconditionally.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance sp = null;
            // sp stays null unless putToHistory is true, so FinishStep must stay behind the same
            // check.
            if (putToHistory)
            {
                // With putToHistory, the action and context are recorded in the execute manager's
                // history and a statistics step named "Refresh By Context" times the reload.
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                sp = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            InitRequests(action.initStateKey);
            ToolStripMenuItem tmp = FindHistoryCheckedItem();
            // Re-applies the checked history item so the chart reloads with the base date it
            // implies.
            setHistoryBaseDateToolStripMenuItem_Clicked(tmp, null);
            if(putToHistory)
            {
                sp.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }

        }
        /// <summary>
        /// whoI is also read by SetThemesAndColorPalette to pick the report background, so this
        /// state should be set before the palette is applied.
        /// </summary>
        public override void SetWhoIState(whoIam value)
        {
            whoI = value;
            // Inside reports and custom views the settings panel is hidden. The view menu shows
            // only in reports.
            if (whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                panelControls.Visible = false;
            }
            // The view menu is shown only in a report and hidden in every other state, including
            // standalone use.
            viewToolStripMenuItem.Visible = whoI == whoIam.partOfReport;
        }

        #endregion

    }
}
