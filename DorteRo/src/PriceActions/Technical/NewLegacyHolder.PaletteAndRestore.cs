/*
 * Applies a colour theme to the technical-chart holder, reports the minimum width it needs, and
 * rebuilds its on-screen view from an XML description. SetThemesAndColorPalette picks a background
 * colour, depending on whether the holder is part of a report, and paints the toolbar tools, the
 * top panel and the chart series with it and with palette colours.
 * RestoreCurrentViewStateFromDescription reads the children of "OutRequest" in a fixed order: the
 * history period, an optional key-specific measure, the view type, volume, two overlays with their
 * parameters, two indicators with their parameters, the price type, the palette and chart display
 * options. It writes its results into shared state (baseDate, context.HistoryPeriod,
 * mainInitStateKey, ovlNumber, paletteForExternalRequest) and into the selector and parameter
 * controls. Any element that is absent or blank falls back to a default or leaves the current
 * setting as it is.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Xml.XPath;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Properties;
using DorteRo.Constants;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;


namespace DorteRo.PriceActions.Technical
{
    /// <summary>
	/// Summary description for TA-Legacy user control.
	/// </summary>
	public partial class NewLegacyHolder:BaseHolderControl
    {
        #region SetThemesAndColorPalette
        /// <summary>
        /// Only the background colour and the palette passed to SetPaletteToChart switch to the
        /// report palette when whoI is partOfReport. Price, overlay, high-low and up/down colours
        /// are always taken from commonPalete, so a report holder mixes a report background with
        /// the common series colours.
        /// </summary>
        public override void SetThemesAndColorPalette()
		{
			// Start from the common background and replace it only for report holders, so every
			// later background assignment uses one colour.
			Color c = CommonFunctions.commonPalete.backColor;
            if (whoI == whoIam.partOfReport)
                c = CommonFunctions.commonReportPalete.backColor;

            // Each tool gets the colour on both its shared appearance and, when present, its
            // instance appearance. Setting only the shared one would leave any per-instance
            // override showing its old background. The disabled back colour is set too, so
            // greyed-out tools do not stand out against the new background.
            for (int i = 0; i < ToolbarsManager.Tools.Count; i++)
            {
                ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = c;
                ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = c;

                // InstanceProps can be null for a tool, so it is checked before use, while
                // SharedProps is used without a check.
                if (ToolbarsManager.Tools[i].InstanceProps != null)
                {
                    ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = c;
                    ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = c;
                }
            }

            // The toolbar manager's own appearance and the panel behind it take the same colour,
            // so there is no visible seam between the tools and their container.
            ToolbarsManager.Appearance.BackColor = c;
			topPanel.BackColor = c;
            label2.ForeColor = CommonFunctions.commonPalete.taPriceColor;

            // The plain price line and both candle series share the price colour, so whichever
            // price style the user chooses keeps the same hue.
            line1.Color = CommonFunctions.commonPalete.taPriceColor;
            candle1.Brush.Color = CommonFunctions.commonPalete.taPriceColor;
            candle2.Brush.Color = CommonFunctions.commonPalete.taPriceColor;

            line2.Color = CommonFunctions.commonPalete.taOverlayIColor;
            // line3 uses a fixed colour that does not follow any palette, so changing the theme
            // leaves it unchanged.
            line3.Color = Color.LightBlue;
            
            // Only line4 really depends on this test: it is dark blue on report holders or the
            // "lightDefault" base palette and aqua otherwise. line5 and line6 get the same values
            // in both branches. For example, a normal holder on any base palette other than
            // "lightDefault" draws line4 in aqua.
            if (whoI == whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault")
            {
    			line4.Color = Color.DarkBlue;
                line5.Color = CommonFunctions.commonPalete.taOverlayIIColor;
                line6.Color = Color.Orange;
            }
            else
            {
    			line4.Color = Color.Aqua;
                line5.Color = CommonFunctions.commonPalete.taOverlayIIColor;
                line6.Color = Color.Orange;
            }

            // Both candle series get identical high-low pen, up-close and down-close colours, so
            // switching between them does not change how bars are coloured.
            candle2.HighLowPen.Color =  CommonFunctions.commonPalete.taHiLoColor;
			candle1.HighLowPen.Color = CommonFunctions.commonPalete.taHiLoColor;
			candle2.UpCloseColor = CommonFunctions.commonPalete.taUpCloseColor;
			candle1.UpCloseColor = CommonFunctions.commonPalete.taUpCloseColor;
			candle2.DownCloseColor = CommonFunctions.commonPalete.taDownCloseColor;
			candle1.DownCloseColor = CommonFunctions.commonPalete.taDownCloseColor;

			// The last step passes the chart-wide palette for the holder's mode, report or common,
			// and a false flag. It runs after the per-series colours are set.
			this.SetPaletteToChart(topChart, whoI == whoIam.partOfReport ? CommonFunctions.commonReportPalete : CommonFunctions.commonPalete, false);
		}
		#endregion

		#region GetMinimumDimention
		/// <summary>
		/// The result is the width of the first toolbar plus a 10-pixel margin, so a 300-pixel
		/// toolbar gives 310. It needs at least one toolbar in the collection. Later changes to the
		/// toolbar's width are only seen on the next call.
		/// </summary>
		public override int GetMinimumDimention()
		{
			return ToolbarsManager.Toolbars[0].Width + 10; 
		}
		#endregion
		
        #region RestoreCurrentViewStateFromDescription
        /// <summary>
        /// Restores the holder's settings from a saved description in a fixed order: the history
        /// range first, because it sets baseDate and the interval settings, then measure, view,
        /// volume, overlays, indicators, price style, palette and chart options. Each element is
        /// looked up under "OutRequest". A missing or whitespace-only element is treated as absent.
        /// </summary>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            // A null description returns at once and leaves every control, baseDate and the
            // interval settings exactly as they were.
            if (description == null)
                return;

            // These hold the trimmed text read from the description. The empty-string starting
            // values are only replaced once a node is found.
            string overlayOneName = string.Empty;
            string period = string.Empty;
            string viewType = string.Empty;
            string overlayTwoName = string.Empty;
            string volumeView = string.Empty;

            // node is reused for every lookup below, so each SelectSingleNode call overwrites the
            // previous result.
            XmlNode node = null;
            DateTime minimumdate;
            // The start dates of all relative ranges are counted back from the current local time,
            // taken once here, so every case measures from the same moment.
            DateTime toDate = DateTime.Now;
            // This default start date is kept only when the history element is missing. Every path
            // inside the history branch replaces it.
            minimumdate = ConstantsHolder.standardMinimumDate;

            // The history element names the period, such as "YEAR3" or "MAX", or holds a custom
            // value whose part before the first ';' is a date.
            node = description.SelectSingleNode("OutRequest/history");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                period = node.InnerText.Trim();

                // Interval settings are applied from the upper-cased period before the start date
                // is worked out. The custom-date branch below applies them a second time with the
                // period's original case.
                SetSetingsByIntervalFrequency(period.ToUpper());

                switch (period.ToUpper())
                {
                    case "MONTH1":
                        // AddMonths clamps to the last valid day of the target month, so stepping
                        // one month back from the 31st in a month that follows a 30-day month
                        // lands on the 30th.
                        minimumdate = toDate.AddMonths(-1);
                        break;
                    case "MONTH3":
                        // The other fixed periods also count back from toDate: "MONTH3" gives
                        // three months back, and "YEAR1" through "YEAR30" use AddYears the same
                        // way.
                        minimumdate = toDate.AddMonths(-3);
                        break;
                    case "MONTH6":
                        minimumdate = toDate.AddMonths(-6);
                        break;
                    case "YEAR1":
                        minimumdate = toDate.AddYears(-1);
                        break;
                    case "YEAR2":
                        minimumdate = toDate.AddYears(-2);
                        break;
                    case "YEAR3":
                        minimumdate = toDate.AddYears(-3);
                        break;
                    case "YEAR5":
                        // Of the named periods, only YEAR5 also calls SetWeeklySetings, after the
                        // interval settings have already been applied above.
                        SetWeeklySetings();
                        minimumdate = toDate.AddYears(-5);
                        break;
                    case "YEAR10":
                        minimumdate = toDate.AddYears(-10);
                        break;
                    case "YEAR15":
                        minimumdate = toDate.AddYears(-15);
                        break;
                    case "YEAR20":
                        minimumdate = toDate.AddYears(-20);
                        break;
                    case "YEAR25":
                        minimumdate = toDate.AddYears(-25);
                        break;
                    case "YEAR30":
                        minimumdate = toDate.AddYears(-30);
                        break;
                    case "MAX":
                        // "MAX" uses the shared custom minimum date instead of a value computed
                        // from toDate.
                        minimumdate = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    default:
                        // Split always returns at least one element, so tmpPeriod[0] is the whole
                        // string when there is no ';'. For example, "a;b" gives "a", and "abc"
                        // gives "abc".
                        string[] tmpPeriod = period.Split(';');

                        // If the first part parses as a history date, that date becomes the start.
                        // The full period string is stored lower-cased in context.HistoryPeriod so
                        // it survives as the current period.
                        if (CommonFunctions.TryParseHistoryDate(tmpPeriod[0], out DateTime savedFrom))
                        {
                            context.HistoryPeriod = period.ToLower();
                            SetSetingsByIntervalFrequency(period);
                            minimumdate = savedFrom;
                        }
                        else
                        {
                            // An unknown period that is not a date falls back to ten years:
                            // HistoryPeriod becomes "year10", the start moves back ten years, and
                            // the YEAR10 interval settings are applied over the ones already
                            // applied for the unknown value.
                            context.HistoryPeriod = "year10";
                            minimumdate = toDate.AddYears(-10);
                            SetSetingsByIntervalFrequency("YEAR10");
                        }
                        break;
                }

                // baseDate receives the computed start in every branch. For "MONTH6" it is toDate
                // minus six months, for "MAX" the custom minimum date, and for a parsed custom
                // value the parsed date.
                baseDate = minimumdate;
            }
            else
            {
                // Without a history element, baseDate falls back to the standard minimum date, but
                // the interval settings use YEAR10. context.HistoryPeriod is not touched on this
                // path.
                baseDate = minimumdate;
                SetSetingsByIntervalFrequency("YEAR10");
            }

            // Only one key prefix reads an extra setting. For every other keyFirstPart,
            // mainInitStateKey and ovlNumber keep their current values.
            switch (keyFirstPart)
            {
                case "T_Estimate_Revisions_EPS_Rolling_Estimates_FTM":
                    // F12 names the estimate measure. The trimmed text is stored in
                    // mainInitStateKey even if it matches none of the cases below.
                    node = description.SelectSingleNode("OutRequest/F12");
                    if (node != null && node.InnerText.Trim() != string.Empty)
                    {
                        mainInitStateKey = node.InnerText.Trim();

                        // Each known measure name maps to a fixed code in ovlNumber. The match is
                        // case-sensitive, so "eps" leaves ovlNumber unchanged while "EPS" sets it.
                        switch (mainInitStateKey)
                        {
                            case "EPS": ovlNumber = "919"; break;
                            case "Revenue": ovlNumber = "849"; break;
                            case "EBIT": ovlNumber = "836"; break;
                            case "EBITDA": ovlNumber = "835"; break;
                            case "EBITDAMargin": ovlNumber = "837"; break;
                            case "PreTaxIncome": ovlNumber = "838"; break;
                            case "CashFlowPerShare": ovlNumber = "843"; break;
                        }
                    }
                    break;
            }

            // The view type defaults to "Line". It is only applied to priceTypeCB near the end,
            // after the overlays and indicators are restored.
            node = description.SelectSingleNode("OutRequest/viewId");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                viewType = node.InnerText.Trim();
            }
            else
            {
                viewType = "Line";
            }

            // Volume text is lower-cased, so "TRUE" and "True" both turn volume on. A missing
            // element also means on.
            node = description.SelectSingleNode("OutRequest/volumeView");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                volumeView = node.InnerText.Trim().ToLower();
            }
            else
            {
                volumeView = "true";
            }

            // Only an exact ordinal match with "true" checks the box after lower-casing. Any other
            // text, such as "yes" or "1", unchecks it.
            volumeCheckBox.Checked = string.CompareOrdinal(volumeView, "true") == 0;

            // The overlay name is matched without regard to case and selects an index in
            // firstOverlayCB. Index 0 means no overlay, and unknown or missing names select it.
            // These indices must stay in step with the order of items in firstOverlayCB, or a
            // saved overlay would restore as a different one.
            node = description.SelectSingleNode("OutRequest/overlayOne");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                overlayOneName = node.InnerText.Trim();
                switch (overlayOneName.ToUpper())
                {
                    case "SIMPLEMOVAVG":
                        firstOverlayCB.SelectedIndex = 1;
                        // A parameter is written only when its element exists and is non-blank. A
                        // missing parameter leaves whatever value the control already holds, which
                        // may be left over from an earlier selection.
                        node = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstOvrPrm1, node.InnerText.Trim());
                        break;
                    case "EXPMOVAVG":
                        firstOverlayCB.SelectedIndex = 2;
                        node = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstOvrPrm1, node.InnerText.Trim());
                        break;
                    // The Bollinger overlay reads three parameters, Parabolic SAR reads two, the
                    // moving averages and linear regression read one, and the Hilbert trend line
                    // reads none.
                    case "BOLLINGERBAND":
                        firstOverlayCB.SelectedIndex = 3;
                        node = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstOvrPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/overlayOneParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstOvrPrm2, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/overlayOneParam3");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstOvrPrm3, node.InnerText.Trim());
                        break;
                    case "LINEARREGRESSION":
                        firstOverlayCB.SelectedIndex = 4;
                        node = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstOvrPrm1, node.InnerText.Trim());
                        break;
                    case "HILBERTTRENDLINE":
                        // No parameter is read for this overlay, so firstOvrPrm1 to firstOvrPrm3
                        // keep their current values.
                        firstOverlayCB.SelectedIndex = 5;
                        break;
                    case "PARABOLICSAR":
                        firstOverlayCB.SelectedIndex = 6;
                        node = description.SelectSingleNode("OutRequest/overlayOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstOvrPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/overlayOneParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstOvrPrm2, node.InnerText.Trim());
                        break;
                    default:
                        firstOverlayCB.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                firstOverlayCB.SelectedIndex = 0;
            }

            // The second overlay follows the same name-to-index table and parameter rules as the
            // first but reads the overlayTwo elements and fills the secondOvr parameter controls.
            // Both selectors must list their items in the same order for these indices to match.
            node = description.SelectSingleNode("OutRequest/overlayTwo");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                overlayTwoName = node.InnerText.Trim();
                switch (overlayTwoName.ToUpper())
                {
                    case "SIMPLEMOVAVG":
                        secondOverlayCB.SelectedIndex = 1;
                        node = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondOvrPrm1, node.InnerText.Trim());
                        break;
                    case "EXPMOVAVG":
                        secondOverlayCB.SelectedIndex = 2;
                        node = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondOvrPrm1, node.InnerText.Trim());
                        break;
                    // As for the first overlay, Bollinger restores three parameters. Each one is
                    // independent, so a description with only overlayTwoParam2 changes only
                    // secondOvrPrm2.
                    case "BOLLINGERBAND":
                        secondOverlayCB.SelectedIndex = 3;
                        node = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondOvrPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/overlayTwoParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondOvrPrm2, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/overlayTwoParam3");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondOvrPrm3, node.InnerText.Trim());
                        break;
                    case "LINEARREGRESSION":
                        secondOverlayCB.SelectedIndex = 4;
                        node = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondOvrPrm1, node.InnerText.Trim());
                        break;
                    case "HILBERTTRENDLINE":
                        // The Hilbert trend line takes no parameters here either, so secondOvrPrm1
                        // to secondOvrPrm3 are left untouched.
                        secondOverlayCB.SelectedIndex = 5;
                        break;
                    case "PARABOLICSAR":
                        secondOverlayCB.SelectedIndex = 6;
                        node = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondOvrPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/overlayTwoParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondOvrPrm2, node.InnerText.Trim());
                        break;
                    default:
                        secondOverlayCB.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                secondOverlayCB.SelectedIndex = 0;
            }

            // Indicator names map to indices 1 to 12 of firstIndCB, and index 0 means none. The
            // match ignores case, so "rsi" and "RSI" both select 1. These indices assume the combo
            // lists its items in this order.
            node = description.SelectSingleNode("OutRequest/indicatorOne");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                string firstIndicatorName = node.InnerText.Trim();
                switch (firstIndicatorName.ToUpper())
                {
                    case "RSI":
                        firstIndCB.SelectedIndex = 1;
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm1, node.InnerText.Trim());
                        break;
                    // MACD, PPO, ULTOSC, TRIX and STOCHF each restore up to three parameters. PMI
                    // restores two, and RSI, CCI, ROC, AROON, AROONOSC and WILLIAMSR restore one.
                    case "MACD":
                        firstIndCB.SelectedIndex = 2;
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm2, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam3");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm3, node.InnerText.Trim());
                        break;
                    case "PPO":
                        firstIndCB.SelectedIndex = 3;
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm2, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam3");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm3, node.InnerText.Trim());
                        break;
                    case "CCI":
                        firstIndCB.SelectedIndex = 4;
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm1, node.InnerText.Trim());
                        break;
                    case "ROC":
                        firstIndCB.SelectedIndex = 5;
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm1, node.InnerText.Trim());
                        break;
                    case "ULTOSC":
                        firstIndCB.SelectedIndex = 6;
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm2, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam3");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm3, node.InnerText.Trim());
                        break;
                    case "TRIX":
                        firstIndCB.SelectedIndex = 7;
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm2, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam3");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm3, node.InnerText.Trim());
                        break;
                    case "STOCHF":
                        firstIndCB.SelectedIndex = 8;
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm2, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam3");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm3, node.InnerText.Trim());
                        break;
                    case "AROON":
                        firstIndCB.SelectedIndex = 9;
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm1, node.InnerText.Trim());
                        break;
                    case "AROONOSC":
                        firstIndCB.SelectedIndex = 10;
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm1, node.InnerText.Trim());
                        break;
                    case "WILLIAMSR":
                        firstIndCB.SelectedIndex = 11;
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm1, node.InnerText.Trim());
                        break;
                    // PMI reads only two parameters, so firstIndPrm3 keeps its current value.
                    case "PMI":
                        firstIndCB.SelectedIndex = 12;
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorOneParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(firstIndPrm2, node.InnerText.Trim());
                        break;
                    // An unrecognised indicator name clears the selection to index 0 and reads no
                    // parameters.
                    default:
                        firstIndCB.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                firstIndCB.SelectedIndex = 0;
            }

            // The second indicator uses the same name-to-index table and parameter counts as the
            // first, read from the indicatorTwo elements into the secondInd parameter controls.
            node = description.SelectSingleNode("OutRequest/indicatorTwo");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                string secondIndicatorName = node.InnerText.Trim();
                switch (secondIndicatorName.ToUpper())
                {
                    case "RSI":
                        secondIndCB.SelectedIndex = 1;
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm1, node.InnerText.Trim());
                        break;
                    case "MACD":
                        secondIndCB.SelectedIndex = 2;
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm2, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam3");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm3, node.InnerText.Trim());
                        break;
                    case "PPO":
                        secondIndCB.SelectedIndex = 3;
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm2, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam3");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm3, node.InnerText.Trim());
                        break;
                    case "CCI":
                        secondIndCB.SelectedIndex = 4;
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm1, node.InnerText.Trim());
                        break;
                    case "ROC":
                        secondIndCB.SelectedIndex = 5;
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm1, node.InnerText.Trim());
                        break;
                    case "ULTOSC":
                        secondIndCB.SelectedIndex = 6;
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm2, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam3");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm3, node.InnerText.Trim());
                        break;
                    case "TRIX":
                        secondIndCB.SelectedIndex = 7;
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm2, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam3");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm3, node.InnerText.Trim());
                        break;
                    case "STOCHF":
                        secondIndCB.SelectedIndex = 8;
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm2, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam3");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm3, node.InnerText.Trim());
                        break;
                    case "AROON":
                        secondIndCB.SelectedIndex = 9;
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm1, node.InnerText.Trim());
                        break;
                    case "AROONOSC":
                        secondIndCB.SelectedIndex = 10;
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm1, node.InnerText.Trim());
                        break;
                    case "WILLIAMSR":
                        secondIndCB.SelectedIndex = 11;
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm1, node.InnerText.Trim());
                        break;
                    // As with the first indicator, PMI restores only the first two parameters of
                    // the second indicator.
                    case "PMI":
                        secondIndCB.SelectedIndex = 12;
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam1");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm1, node.InnerText.Trim());
                        node = description.SelectSingleNode("OutRequest/indicatorTwoParam2");
                        if (node != null && node.InnerText.Trim() != string.Empty)
                            SetParameterValue(secondIndPrm2, node.InnerText.Trim());
                        break;
                    // Unknown names select index 0, the same as a missing indicatorTwo element.
                    default:
                        secondIndCB.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                secondIndCB.SelectedIndex = 0;
            }

            // The view type read earlier is mapped to the price style. Candlesticks is 0, OHLC is
            // 1, and both "LINE" and any unrecognised value give 2, so a missing viewId ends up on
            // the line view through its "Line" default.
            switch (viewType.ToUpper())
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

            // A named palette is initialised into a new Palette held in paletteForExternalRequest.
            // It is only stored here and is not applied to the chart in this method. Without the
            // element, any earlier palette object stays in the field.
            node = description.SelectSingleNode("OutRequest/paletteName");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                string palName = node.InnerText.Trim();
                paletteForExternalRequest = new Palette();
                paletteForExternalRequest.InitPalette(palName, true);
            }

            // Only the text "false", in any case, hides the header. Any other value leaves its
            // current visibility, so "true" does not re-show a header that was already hidden.
            node = description.SelectSingleNode("OutRequest/headerVisible");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                if (node.InnerText.Trim().ToLower() == "false") topChart.Header.Visible = false;
            }

            // The legend follows the same rule: "false" hides it, and anything else leaves it as
            // it is.
            node = description.SelectSingleNode("OutRequest/legendVisible");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                if (node.InnerText.Trim().ToLower() == "false") topChart.Legend.Visible = false;
            }

            // The bottom-axis label angle is set from the element's text. int.TryParse writes 0
            // when parsing fails, so "90" gives 90 degrees, while "abc" or "45.5" resets the angle
            // to 0 instead of keeping the previous value.
            node = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            if (node != null && node.InnerText.Trim() != string.Empty)
            {
                int tmpInt = 0;
                int.TryParse(node.InnerText.Trim(), out tmpInt);
                topChart.Axes.Bottom.Labels.Angle = tmpInt;
            }
        }
        #endregion

    }
}
