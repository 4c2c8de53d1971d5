/*
 * Keeps the fundamental history holder's toolbar and menus in step with its state, turns a ratio
 * key into a raw time-series request, and applies the user's history-interval, base-date,
 * frequency, cursor and data-display choices. Menu handlers write into shared fields such as
 * baseDate, endDate, frequency and the context, then call DoDisplay to redraw. Changes made here
 * are passed to the surrounding custom view through customHolder. The itIsInitiatorOf flags stop
 * that broadcast from coming back into this holder. FormatLocalRawTSRequest sets
 * needConsensusLine, which CorrectButtonsCaptionsOnToolBar later reads to show or hide the
 * estimates button.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.PriceActions;
using Steema.TeeChart.Export;
using Infragistics.Win.UltraWinStatusBar;
using DorteRo.Constants;

using DorteRo.commonGUI;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win.Spread.CellType;
using Steema.TeeChart.Styles;
using System.Linq;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

namespace DorteRo.PriceActions.FundamentalHistory
{
	public partial class FundamentalHistoryHolder : BaseHolderControl
    {
        #region Button states

        #endregion

        /// <summary>
        /// Refreshes toolbar tooltips, images and visibility from the current state fields. It
        /// reads needConsensusLine and topChart.Visible, so it should run after those are set, or
        /// the Data and ShowEst tools show stale visibility.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
            // The tooltip is rewritten only while the bar state is active; in any other state the
            // tool keeps the tooltip it already had.
            if (lineBarButtonState == ViewButtonState.hvBar)
                ToolbarsManager.Toolbars[0].Tools["VewAsBar"].SharedProps.ToolTipText = (lineBarButtonState == ViewButtonState.hvBar) ? "Bar" : "Line";
            ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.ToolTipText = (relativeTopButtonState == RelativeTopButtonState.absolute) ? "Absolute" : "Relative";
            // holderTopState combines chart style with scale. Each of its four values picks one
            // image index for the VewAsBar tool, shared by both bar states or both line states,
            // and one for tool "2", shared by both relative or both absolute states. Any other
            // value leaves both images unchanged.
            switch (holderTopState)
            {
                case HolderTopState.hsBarRelative:
                    ToolbarsManager.Toolbars[0].Tools["VewAsBar"].SharedProps.AppearancesSmall.Appearance.Image = 15;
                    ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.AppearancesSmall.Appearance.Image = 2;
                    break;
                case HolderTopState.hsBarAbsolute:
                    ToolbarsManager.Toolbars[0].Tools["VewAsBar"].SharedProps.AppearancesSmall.Appearance.Image = 15;
                    ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.AppearancesSmall.Appearance.Image = 3;
                    break;
                case HolderTopState.hsLineRelative:
                    ToolbarsManager.Toolbars[0].Tools["VewAsBar"].SharedProps.AppearancesSmall.Appearance.Image = 16;
                    ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.AppearancesSmall.Appearance.Image = 2;

                    break;
                case HolderTopState.hsLineAbsolute:
                    ToolbarsManager.Toolbars[0].Tools["VewAsBar"].SharedProps.AppearancesSmall.Appearance.Image = 16;
                    ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.AppearancesSmall.Appearance.Image = 3;
                    break;
            }

            // Zoom is offered only when the holder sits inside a custom view, at run time or
            // design time; its image and tooltip flip between compact and full view.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = (whoI == whoIam.partOfCustomView) ||
                                           (whoI == whoIam.partOfCustomViewOnDesignTime);
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (viewState == HolderViewState.compact) ? 1 : 0;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (viewState == HolderViewState.compact) ? "View full screen" : "Switch to compact mode";
            // The Data tool follows the top chart's visibility, and ShowEst appears only for
            // ratios whose request carries a consensus series.
            ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = topChart.Visible;
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.Visible = needConsensusLine;
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";

            // The tooltip for tool "3" is looked up from the first seven characters of
            // action.path, so the path must hold at least seven characters or Substring throws.
            if (mainForm != null)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 7));
            }
            // Inside a report, tool "3" and Data are hidden whatever was set above, so this block
            // must stay after those assignments.
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            }
            // -1 marks the minimum size as not yet measured. The first call stores the docked
            // toolbar width plus 10, so a width of 240 gives 250, and later calls keep that value.
            if (minimumToolBarSize == -1)
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
        }

        /// <summary>
        /// Docks the toolbar according to the user setting, except in reports, where it always goes
        /// on top and the setting is ignored.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                return;
            }
            // The setting is stored as an integer and cast to ActionbuttonsOnPage; any value other
            // than onTop or onRight falls back to the right side.
            switch ((ActionbuttonsOnPage)Properties.Settings.Default.ActionbuttonsOnPage)
            {
                case ActionbuttonsOnPage.onTop:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                    break;
                case ActionbuttonsOnPage.onRight:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
                default:
                    ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                    break;
            }
        }

		/// <summary>
		/// Forwards a navigation key to whatever hosts this holder. A report shows it through
		/// mainForm.DisplayContext, and a custom view hands it to customHolder with this holder as
		/// the source. In any other hosting the key goes nowhere and only the cursor changes.
		/// </summary>
		private void DoLocalRequest(string key)
        {
            this.Cursor = Cursors.WaitCursor;
            if(whoI == whoIam.partOfReport)
            {
                mainForm.DisplayContext(key);
            }
            else if ((whoI == whoIam.partOfCustomView) ||
                (whoI == whoIam.partOfCustomViewOnDesignTime))
            {
                // Without a custom holder the request is skipped.
                if (customHolder != null)
                {
                    customHolder.DoLocalRequest(this, key, true, false, false,false);
                }

            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Maps a ratio key to series codes and marks, then asks overlaysWrapper to build the
        /// request string. Each call first resets needConsensusLine, the stored description and the
        /// Details menu item, so any key that does not set them leaves them off.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            string[] stockOvlRequest = null;
            string[] stockOvlMark = null;
            string request = null;
            needConsensusLine = false;
            stockOvlDescription = null;

            detailsToolStripMenuItem.Enabled = false;
            detailsToolStripMenuItem.Visible = false;
            // Keys must match exactly, including case. One-element cases fetch only the stock
            // series. Two-element cases add a second code marked with consensusName and set
            // needConsensusLine. For example "EBITTTMMargin" yields codes {"720","776"} and marks
            // {key, consensusName}, and it turns the ShowEst tool on.
            switch (initStateKey)
            {
                case "CashFlowOnInvestmentCapital":
                    stockOvlRequest = new string[1] { "1240" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "4Yrreturnonincrementalcapital":
                    stockOvlRequest = new string[1] { "1261" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "EarningRetentionTTM":
                    stockOvlRequest = new string[1] { "722" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "EBITTTMMargin":
                    stockOvlRequest = new string[2] { "720", "776" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "EBITDAMarginTTM":
                    stockOvlRequest = new string[2] { "719", "777" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "EBITDAMarginF12M":
                    stockOvlRequest = new string[1] { "837" };
                    stockOvlMark = new string[1] { initStateKey };
                    needConsensusLine = false;
                    break;
                case "GrossMarginsTTM":
                    stockOvlRequest = new string[2] { "734", "778" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "CashFlowMargin":
                    stockOvlRequest = new string[1] { "829" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "FreeCashFlowMargin":
                    stockOvlRequest = new string[1] { "830" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "DividendsPaidFCF":
                    stockOvlRequest = new string[1] { "1252" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "FCFNetIncome":
                    stockOvlRequest = new string[1] { "1253" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "CashOperatingExpenses":
                    stockOvlRequest = new string[1] { "1254" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "NetProfitMarginTTM":
                    stockOvlRequest = new string[2] { "721", "779" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "PayoutRatio":
                    stockOvlRequest = new string[1] { "920" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "CashFlowReturnOnInvestment":
                    stockOvlRequest = new string[1] { "922" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "EquityRiskPremium":
                    stockOvlRequest = new string[1] { "1041" };
                    stockOvlMark = new string[1] { initStateKey };
                    // This is the only key built with the no-compare overlay call, which adds the
                    // "ERP" overlay with one empty compare entry. Setting request here skips the
                    // generic call at the end.
                    string[] overlay = new string[] { "ERP" };
                    string[] comp = new string[] { "" };

                    request = overlaysWrapper.PrepareRawTSRequestForTickersNoCompare(stockOvlRequest, stockOvlMark, overlay, comp, initStateKey);
                    break;
                case "PreTax":
                    stockOvlRequest = new string[2] { "765", "780" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "Operating":
                    stockOvlRequest = new string[1] { "735" };
                    stockOvlMark = new string[1] { initStateKey };
                    needConsensusLine = false;
                    break;
                case "RandDSales":
                    stockOvlRequest = new string[2] { "766", "787" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "AssetstoEquity":
                    stockOvlRequest = new string[2] { "729", "799" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "FreeCashFlowToEquityAnnual":
                    stockOvlRequest = new string[1] { "906" };
                    stockOvlMark = new string[1] { initStateKey };
                    needConsensusLine = false;
                    break;
                // The label ends with a space, so the caller's key must end with one too; the same
                // holds for the other labels with a trailing space below.
                case "LTDebtToCapital ":
                    stockOvlRequest = new string[2] { "730", "800" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "LTDebtToEquity":
                    // Only this key and the two net-debt keys below enable and show the Details
                    // menu item.
                    detailsToolStripMenuItem.Enabled = true;
                    detailsToolStripMenuItem.Visible = true;
                    stockOvlRequest = new string[2] { "767", "805" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "TotalDebtToTotalEquity":
                    stockOvlRequest = new string[1] { "918" };
                    stockOvlMark = new string[1] { initStateKey };
                    needConsensusLine = false;
                    break;
                case "TotalDebtTotalAssets":
                    stockOvlRequest = new string[1] { "831" };
                    stockOvlMark = new string[1] { initStateKey };
                    needConsensusLine = false;
                    break;
                case "PretaxReturnonAssetsTTM":
                    stockOvlRequest = new string[2] { "723", "794" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "ReinvestmentRateTTM":
                    stockOvlRequest = new string[1] { "742" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "ReturnonAssetsTTM":
                    stockOvlRequest = new string[2] { "743", "781" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "ReturnonCapitalTTM":
                    stockOvlRequest = new string[2] { "724", "795" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "ReturnonInvestedCapitalTTM":
                    stockOvlRequest = new string[1] { "824" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "ReturnonEquityTTM":
                    stockOvlRequest = new string[2] { "744", "782" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "CurrentRatio":
                    stockOvlRequest = new string[2] { "726", "797" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "QuickRatio":
                    stockOvlRequest = new string[2] { "725", "796" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "CashFlowAccrualRatio":
                    stockOvlRequest = new string[1] { "841" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "BalanceSheetAccrualRatio":
                    stockOvlRequest = new string[1] { "842" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "AvgDaysinReceivablesTTM":
                    stockOvlRequest = new string[2] { "727", "798" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "InventoryTurnoverTTM":
                    stockOvlRequest = new string[2] { "728", "790" };
                    stockOvlMark = new string[2] { initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "AssetTurnover":
                    stockOvlRequest = new string[1] { "828" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "ReturnonTangibleEquity":
                    stockOvlRequest = new string[1] { "816" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "TotalDebtToCapital ":
                    stockOvlRequest = new string[1] { "813" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "NetDebtToCapital ":
                    stockOvlRequest = new string[1] { "814" };
                    stockOvlMark = new string[1] { initStateKey };
                    detailsToolStripMenuItem.Enabled = true;
                    detailsToolStripMenuItem.Visible = true;
                    break;
                case "TotalDebtToEBITDA":
                    stockOvlRequest = new string[1] { "812" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "NetDebtToEBITDA":
                    stockOvlRequest = new string[1] { "811" };
                    stockOvlMark = new string[1] { initStateKey };
                    detailsToolStripMenuItem.Enabled = true;
                    detailsToolStripMenuItem.Visible = true;
                    break;
                case "NetDebtToEBITDAF12M":
                    stockOvlRequest = new string[1] { "840" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "CapexToDepreciation":
                    stockOvlRequest = new string[1] { "822" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "CapexTotalAssets":
                    stockOvlRequest = new string[1] { "832" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "CapexRevenue":
                    stockOvlRequest = new string[1] { "1245" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "CapexFCF":
                    stockOvlRequest = new string[1] { "1246" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "CapexOperatingCashFlow":
                    stockOvlRequest = new string[1] { "1247" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "AssetReplacementRatio":
                    stockOvlRequest = new string[1] { "1249" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "TTMRDExpTTMSales":
                    stockOvlRequest = new string[1] { "1250" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
                case "EBITDAInterest":
                    stockOvlRequest = new string[1] { "1258" };
                    stockOvlMark = new string[1] { initStateKey };
                    break;
            }

            // The annotation comes from the description of the first code only. That description
            // is split on tab characters, so each segment becomes its own annotation line.
            if (stockOvlRequest != null && stockOvlRequest.Length >= 1)
            {
                stockOvlDescription = CommonFunctions.GetStockOvlDescription(stockOvlRequest[0]);
                if (stockOvlDescription != null)
                {
                    string[] description = stockOvlDescription.Split(new char[] { '\t' });
                    annotation1.Shape.Lines = description;
                }
                else
                {
                    // With no description the annotation is cleared rather than left showing the
                    // previous ratio's text.
                    annotation1.Text = String.Empty;
                }
            }

            // For a key that matched no case, both arrays are still null here and are passed as
            // null to PrepareRawTSRequest.
            if (request == null)
            {
                request = overlaysWrapper.PrepareRawTSRequest(stockOvlRequest, stockOvlMark, initStateKey, context, null);
            }

            return request;
        }

        /// <summary>
        /// Lets the user pick a new base date between minDate and maxDate. Only the date part is
        /// kept, and the chart is redrawn only when the dialog returns OK.
        /// </summary>
        public void setBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            SetBaseDate setBaseDate = new SetBaseDate();
            setBaseDate.dateTimePickerFrom.Value = baseDate;
            setBaseDate.dateTimePickerFrom.MinDate = minDate;   
            setBaseDate.dateTimePickerFrom.MaxDate = maxDate;

            if (setBaseDate.ShowDialog() == DialogResult.OK)
            {
                baseDate = setBaseDate.dateTimePickerFrom.Value.Date;
                DoDisplay();
            }

        }

        /// <summary>
        /// Derives frequency from context.HistoryPeriod, so HistoryPeriod must already hold the new
        /// interval when this is called.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
        }

        /// <summary>
        /// Applies a history interval chosen from the menu, named by the item's Tag. It updates and
        /// saves the context, shares it with every other context, moves baseDate and endDate, and
        /// redraws. It then tells the custom view so that sibling holders can follow.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {

            DateTime tmpMinDate;
            DateTime todaydate = DateTime.Now;
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // A sender that is not a ToolStripMenuItem is ignored.
            if (item != null)
            {
                // Preset tags are stored as the period directly; the custom case builds its own
                // period string after its dialog.
                if ((string)item.Tag != "custom")
                {
                    context.HistoryPeriod = (string)item.Tag;
                }

                // Fallback start date that keeps the variable assigned; every case below either
                // replaces it or returns.
                tmpMinDate = ConstantsHolder.standardMinimumDate;

				switch ((string)item.Tag)
				{
					// Preset start dates count back from the current time. AddMonths clamps the
					// day, so month1 taken on 31 March gives the last day of February.
					case "month1":
						tmpMinDate = todaydate.AddMonths(-1);
						break;
					case "month3":
						tmpMinDate = todaydate.AddMonths(-3);
						break;
					case "month6":
						tmpMinDate = todaydate.AddMonths(-6);
						break;
					case "year1":
						tmpMinDate = todaydate.AddYears(-1);
						break;
					case "year2":
						tmpMinDate = todaydate.AddYears(-2);
						break;
					case "year3":
						tmpMinDate = todaydate.AddYears(-3);
						break;
					case "year5":
						tmpMinDate = todaydate.AddYears(-5);
						break;
					case "year10":
						tmpMinDate = todaydate.AddYears(-10);
						break;
					case "year15":
						tmpMinDate = todaydate.AddYears(-15);
						break;
					case "year20":
						tmpMinDate = todaydate.AddYears(-20);
						break;
					case "year25":
						tmpMinDate = todaydate.AddYears(-25);
						break;
					case "year30":
						tmpMinDate = todaydate.AddYears(-30);
						break;
					case "max":
						tmpMinDate = ConstantsHolder.standardCustomMinimumDate;
						break;
					// The custom dialog opens at the chart's current first x value and at endDate.
					// RestoreCustomHistoryInterval then receives the dialog and the context before
					// the dialog is shown.
					case "custom":
						SetBaseDate setBaseDateCustom = new SetBaseDate();
						// TeeChart holds dates as doubles, so Utils.DateTime converts the bottom
						// axis minimum back to a DateTime.
						setBaseDateCustom.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
						setBaseDateCustom.dateTimePickerFrom.MaxDate = maxDate;
						setBaseDateCustom.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;

						setBaseDateCustom.dateTimePickerTo.Value = endDate;
						setBaseDateCustom.dateTimePickerTo.MaxDate = DateTime.Today;
						// The end picker cannot go past today, nor earlier than one month after
						// the earliest allowed start.
						setBaseDateCustom.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);
						CommonFunctions.RestoreCustomHistoryInterval(setBaseDateCustom, context);
						if (setBaseDateCustom.ShowDialog() == DialogResult.OK)
						{
							tmpMinDate = setBaseDateCustom.dateTimePickerFrom.Value.Date;
							endDate = setBaseDateCustom.dateTimePickerTo.Value.Date;
							TimeSpan countDays = DateTime.Now - tmpMinDate;
							// The period is start and end in invariant MM/dd/yyyy, joined by a
							// semicolon; an end of today or later is written as the word endDate.
							// For example, 03/15/2015 to today gives "03/15/2015;endDate". An end
							// of 06/30/2020 gives "03/15/2015;06/30/2020", and customEndDate
							// becomes true.
							context.HistoryPeriod = tmpMinDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + (DateTime.Compare(DateTime.Today, endDate) > 0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
							// The same string is kept in the context as the saved custom interval.
							context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);
							customEndDate = !context.HistoryPeriod.Contains("endDate");
							SetSetingsByDaysIntervalFrequency((int)countDays.TotalDays);
						}
						else
						{
							// Cancelling the dialog leaves the context, dates, menu checks and
							// chart untouched.
							return;
						}
						break;
					default:
						// A tag that matches no case falls back to ten years, replacing the period
						// already stored from the tag. The day is clamped to the length of the
						// target month, so 29 Feb 2024 becomes 28 Feb 2014.
						context.HistoryPeriod = "YEAR10";
						tmpMinDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, (DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month))? DateTime.Now.Day: DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
						break;
				}
                // Radio-style checking: every sibling is unchecked before the clicked item is
                // checked. The cast requires every item in the owner to be a ToolStripMenuItem.
                for (int i = 0; i < item.Owner.Items.Count; i++)
                {
                    ((ToolStripMenuItem)item.Owner.Items[i]).Checked = false;
                    
                }
                item.Checked = true;
                // Frequency is recomputed from the final period string and copied into the context
                // before saving, so the field and the saved context agree.
                frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);

                context.HistoryFrequency = frequency;
                context.Save();

                // The updated context is pushed to every context held by the execute manager.
                mainForm.executeManager.UpdateAllContextByCurrent(context);
                baseDate = tmpMinDate;
                // Presets and custom ranges that end today reset endDate to today; only an
                // explicit custom end date keeps the value taken from the dialog.
                if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
                {
                    endDate = DateTime.Today;
                    customEndDate = false;
                }
                // The regression line is switched off before redrawing, and the regression and
                // statistics are refreshed after the new data is drawn.
                zrsDrawings.lineRegression.Active = false;
                DoDisplay();
                zrsDrawings.RefreshRegressionAndStatictic();

                // The initiator flag is raised while the custom holder broadcasts the new
                // interval, so this holder can tell the call came from itself. The finally block
                // clears it even if the broadcast throws.
                if (customHolder != null)
                {
                    try
                    {
                        itIsInitiatorOfUpdateHistoryInterval = true;
                        customHolder.UpdateHistoryInterval(context);
                    }
                    finally
                    {
                        itIsInitiatorOfUpdateHistoryInterval = false;
                    }
                }
            }
        }

        /// <summary>
        /// This handler and the weekly and monthly handlers below only set the frequency field;
        /// nothing is saved to the context or redrawn here.
        /// </summary>
        public void dailyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            frequency = KeyStatsCommonRequest.Frequency.daily;
        }
        
        public void weellyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            frequency = KeyStatsCommonRequest.Frequency.weekly;
        }

        public void monthlyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            frequency = KeyStatsCommonRequest.Frequency.monthly;
        }

        /// <summary>
        /// Follows a cursor move made in another chart of the same view, and returns at once when
        /// this holder started the move, which stops the echo.
        /// </summary>
        public override void CursorChange(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
        {
            if (itIsInitiatorOfUpdateCursor)
            {
                return;
            }
            // The Change handler is detached while the cursor is positioned from code, so setting
            // XValue and YValue cannot re-enter it. It is then called once by hand and attached
            // again.
            cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);
            cursorTool1.XValue = e.XValue;
            // The cursor's y goes midway on the left axis, or on the right axis if only that one
            // is visible; a left axis from 20 to 80 gives 50. If neither axis is visible, y keeps
            // its old value.
            double yPos = double.NaN;
            if (this.topChart.Axes.Left.Visible)
            {
                yPos = this.topChart.Axes.Left.Minimum + (this.topChart.Axes.Left.Maximum - this.topChart.Axes.Left.Minimum) / 2;
            }
            else
            {
                if (this.topChart.Axes.Right.Visible)
                {
                    yPos = this.topChart.Axes.Right.Minimum + (this.topChart.Axes.Right.Maximum - this.topChart.Axes.Right.Minimum) / 2;
                }
            }
            if (!double.IsNaN(yPos))
            {
                cursorTool1.YValue = yPos;
            }
            cursorTool1.Invalidate();
            // The pixel x is recomputed against this chart's bottom axis, because the source
            // chart's pixel position need not match this chart.
            e.x = (int)this.topChart.Axes.Bottom.CalcXPosValue(e.XValue);
            cursorTool1_Change(sender, e);
            cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);
        }

        /// <summary>
        /// Applies a data-display state pushed from the custom view. The click handler toggles, so
        /// the field is first set to the opposite of value. With value true it becomes false, and
        /// the toggle then turns it to true.
        /// </summary>
        public override void SetDisplayData(bool value, BaseHolderControl holder)
        {
            // Returns when this holder itself started the broadcast.
            if (itIsInitiatorOfUpdateDataIsDisplayed)
            {
                return;
            }
            dataIsDisplayed = !value;
            displayDataToolStripMenuItem_Clicked(null, null);
        }

        /// <summary>
        /// Toggles the data panel. Hiding restores the titles through InitTitles, and showing calls
        /// buttonClose_Click. The cursor tool is active only while data is shown, and the new state
        /// is written to the global setting.
        /// </summary>
        public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                InitTitles();
            }
            else
            {
                displayDataToolStripMenuItem.Text = "Hide Data";
                dataIsDisplayed = true;
                buttonClose_Click(sender, e);
            }
            cursorTool1.Active = dataIsDisplayed;
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;
            if (customHolder != null)
            {
                // Only a real menu click is broadcast to the custom view; SetDisplayData passes a
                // null sender, so a pushed change is not sent back out.
                if (sender is ToolStripMenuItem)
                {
                    try
                    {
                        itIsInitiatorOfUpdateDataIsDisplayed = true;
                        customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
                    }
                    finally
                    {
                        itIsInitiatorOfUpdateDataIsDisplayed = false;
                    }
                }
            }
        }
    }
}
