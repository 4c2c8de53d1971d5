/*
 * Drives the valuation-history control's toolbar, history-period menus, data-request building and
 * cursor and data-display sync with sibling controls. Toolbar refresh reads the shared view,
 * relative, view-state and role fields to set images, tooltips, visibility and the chart title.
 * Period and frequency handlers update the shared context, reset base and end dates, redraw via
 * DoDisplay and push the change to the custom holder. Request formatting turns an init-state key
 * into overlay codes and area names for the overlays wrapper. Guard flags stop updates that this
 * control sends to its holder from being handled again when they come back.
 */
using System;
using Newtonsoft.Json;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.ValuationHistory
{
	/// <summary> Class ValuationHistory. </summary>
	public partial class ValuationHistory : BaseHolderControl
	{
		/// <summary> Values that represent ViewButtonState. </summary>
		private enum ViewButtonState
		{
			/// <summary> An enum constant representing the hv bar option. </summary>
			hvBar,
			/// <summary> An enum constant representing the hv line option. </summary>
			hvLine
		};

		/// <summary> Corrects the buttons captions on tool bar. </summary>
		private void CorrectButtonsCaptionsOnToolBar()
		{
			// Tool 0 is the bar/line toggle; its image index and tooltip follow the current view,
			// and the interval choices are enabled only in bar mode.
			switch (viewButtonState)
			{
				case ViewButtonState.hvLine:
					ToolbarsManager.Toolbars[0].Tools[0].SharedProps.AppearancesSmall.Appearance.Image = 0;
					ToolbarsManager.Toolbars[0].Tools[0].SharedProps.ToolTipText = "Line";

					ToolbarsManager.Toolbars[0].Tools["Interval"].SharedProps.Enabled = false;
					this.displayIntervalChangeToolStripMenuItem.Enabled = false;
					break;

				case ViewButtonState.hvBar:
					ToolbarsManager.Toolbars[0].Tools[0].SharedProps.AppearancesSmall.Appearance.Image = 1;
					ToolbarsManager.Toolbars[0].Tools[0].SharedProps.ToolTipText = "Bar";

					ToolbarsManager.Toolbars[0].Tools["Interval"].SharedProps.Enabled = true;
					this.displayIntervalChangeToolStripMenuItem.Enabled = true;
					break;
			}

			// Tool 1 shows the absolute/relative state with image 2 or 3.
			switch (this.relativeTopButtonState)
			{
				case RelativeTopButtonState.hrvAbsolute:
					ToolbarsManager.Toolbars[0].Tools[1].SharedProps.AppearancesSmall.Appearance.Image = 2;
					ToolbarsManager.Toolbars[0].Tools[1].SharedProps.ToolTipText = "Absolute";
					break;

				case RelativeTopButtonState.hrvRelative:
					ToolbarsManager.Toolbars[0].Tools[1].SharedProps.AppearancesSmall.Appearance.Image = 3;
					ToolbarsManager.Toolbars[0].Tools[1].SharedProps.ToolTipText = "Relative";
					break;
			}

			// Only line view combined with relative mode replaces the second header line with the
			// ticker's name; any other combination restores the default titles through InitTitles.
			if (this.context != null)
			{
				if (viewButtonState == ViewButtonState.hvLine && relativeTopButtonState == RelativeTopButtonState.hrvRelative)
				{
					// For example, a name "Example Inc" for ticker "EXM" lacks the ticker, so the
					// title becomes "Example Inc (EXM)"; a name that already contains "EXM" is
					// kept as it is.
					string chartTitle = CommonFunctions.GetTickerName(context.ticker);

					//we can't be sure that GetTickerName worked correctly therefore we checked if the ticker is contained in the title
					if (!chartTitle.Contains(context.ticker))
					{
						chartTitle = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);
					}

					// Writing Lines[1] requires the header to already hold at least two lines.
					this.topChart.Header.Lines[1] = chartTitle;
				}
				else //we need to set back the title
				{
					InitTitles();
				}
			}

			// Zoom is offered only inside a custom view; image 6 with "View full screen" in
			// compact mode, image 5 otherwise.
			this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime);
			this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (viewState == ViewState.compact ? 6 : 5);
			this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (viewState == ViewState.compact ? "View full screen" : "Switch to compact mode");

			// The Data tool and the view toggle are hidden whenever the top chart is hidden.
			this.ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = this.topChart.Visible;
			this.ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Visible = this.topChart.Visible;

			// The estimates toggle is shown only for the two revenue-based keys, and its tooltip
			// names the action the next click performs.
			this.ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.Visible = this.action != null && (this.action.initStateKey == "PricetoRevenueperShareTTM" || this.action.initStateKey == "EnterpriseValuetoSales");
			this.ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.ToolTipText = this.ShowEstimates ? "Hide Estimates" : "Show Estimates";

			if (this.mainForm != null && this.action != null)
			{
				// Math.Min keeps Substring in range for short paths: "ABCDEFGHIJ" yields
				// "ABCDEFG", while "ABC" is passed whole.
				this.ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = this.mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(this.action.path.Substring(0, Math.Min(7, this.action.path.Length)));
			}

			// Inside a report the explorer, data and model tools are hidden, overriding the
			// visibility set above.
			if (this.whoI == whoIam.partOfReport)
			{
				this.ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
				this.ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
				this.upDownModelManageUserControl1.Visible = false;
			}

			//we save the current toolbar's size for later use
			if (this.minimumToolBarSize == -1)
			{
				// -1 marks the size as not yet captured, so it is recorded only on the first call,
				// as the toolbar width plus 10.
				this.minimumToolBarSize = this.ToolbarsManager.Toolbars[0].Width + 10;
			}
		}

		/// <summary> Sets the tool bar on place. </summary>
		private void SetToolbarOnPlace()
		{
			// Report instances always dock at the top and ignore the user setting.
			if (this.whoI == whoIam.partOfReport)
			{
				ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;

				return;
			}

			// The stored setting is cast to the enum; any value other than onTop, including
			// unknown ones, docks the toolbar on the right.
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

		/// <summary> Executes the local request operation. </summary>
		/// <param name="key"> The key. </param>
		private void DoLocalRequest(string key)
		{
			// The wait cursor covers the synchronous request and is reset to the default after it
			// returns.
			this.Cursor = Cursors.WaitCursor;

			// Main-window instances ask the main form to display the key; custom-view instances
			// pass it to their holder; any other role does nothing.
			switch (this.whoI)
			{
				case whoIam.partOfMain:
					this.mainForm.DisplayContext(key);
					break;

				case whoIam.partOfCustomView:
				case whoIam.partOfCustomViewOnDesignTime:
					CustomViewHolderControl customHolderControl = this.customHolder as CustomViewHolderControl;
					if (customHolderControl != null)
					{
						customHolderControl.DoLocalRequest(this, key, true, false, false, false);
					}
					break;
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary> Parameters wrapped by user controls stores values with keys different from
		/// naming conventions of overlays or analysis used by RawTS in STE.
		/// Below are used keys for parameters of stock over valuation history. </summary>
		/// <param name="initStateKey"> The initialize state key. </param>
		/// <returns> . </returns>
		private string FormatLocalRawTSRequest(string initStateKey)
		{
			// Both the yield-group flag and the overlay description are cleared first so values
			// from a previously requested key never carry over to this one.
			this.itIsMemberOfYieldGroup = false;
			string[] ovlTicker = null;
			string[] areaName = null;
			string localRequest = null;

			this.stockOvlDescription = null;

			// Each known key maps to one overlay code and one area name, usually the key itself.
			// Several keys share a code (PEActual and PETTM both use 750), and the three Help keys
			// share 756 with the area "12MRevenueActEst". An unknown key leaves both arrays null.
			switch (initStateKey)
			{
				case "EnterpriseValuetoGrossProfitTTM":
					ovlTicker = new string[] { "1241" };
					areaName = new string[] { initStateKey };
					break;

				case "EnterpriseValuetoGrossProfitF12M":
					ovlTicker = new string[] { "1242" };
					areaName = new string[] { initStateKey };
					break;

				case "PEActual":
					ovlTicker = new string[] { "750" };
					areaName = new string[] { initStateKey };
					break;

				case "PEEstimateF1":
					ovlTicker = new string[] { "731" };
					areaName = new string[] { initStateKey };
					break;

				case "PriceToBook":
					ovlTicker = new string[] { "754" };
					areaName = new string[] { initStateKey };
					break;

				case "PriceCash":
					ovlTicker = new string[] { "707" };
					areaName = new string[] { initStateKey };
					break;

				case "PriceSales":
					ovlTicker = new string[] { "704" };
					areaName = new string[] { initStateKey };
					break;

				case "PriceSalesHelp":
					ovlTicker = new string[] { "756" };
					areaName = new string[] { "12MRevenueActEst" };
					break;

				case "EV_EBITDA":
					ovlTicker = new string[] { "710" };
					areaName = new string[] { initStateKey };
					break;

				case "EnterpriseValuePSUnleveredFCFPS":
					ovlTicker = new string[] { "942" };
					areaName = new string[] { initStateKey };
					break;

				case "PricetoCashFlowValuation":
					ovlTicker = new string[] { "936" };
					areaName = new string[] { initStateKey };
					break;

				case "PricetoRevenueperShareF1":
					ovlTicker = new string[] { "938" };
					areaName = new string[] { initStateKey };
					break;

				case "PricetoRevenueperShareF2":
					ovlTicker = new string[] { "939" };
					areaName = new string[] { initStateKey };
					break;

				case "PricetoRevenueperShareF12M":
					ovlTicker = new string[] { "940" };
					areaName = new string[] { initStateKey };
					break;

				case "PayoutRatio":
					ovlTicker = new string[] { "920" };
					areaName = new string[] { initStateKey };
					break;

				case "DividendYieldless10YRTreasuryYield":
					ovlTicker = new string[] { "1256" };
					areaName = new string[] { initStateKey };
					break;

				case "DistributionYieldTotallast12M":
					ovlTicker = new string[] { "1259" };
					areaName = new string[] { initStateKey };
					break;

				case "DividendYieldRegularlast12M":
					ovlTicker = new string[] { "1260" };
					areaName = new string[] { initStateKey };
					break;

				case "EstimatedEPSGrowthRate":
					ovlTicker = new string[] { "823" };
					areaName = new string[] { initStateKey };
					break;

				case "PETTM":
					ovlTicker = new string[] { "750" };
					areaName = new string[] { initStateKey };
					break;

				case "PETTMGAAP":
					ovlTicker = new string[] { "833" };
					areaName = new string[] { initStateKey };
					break;

				case "PEF12M":
					ovlTicker = new string[] { "806" };
					areaName = new string[] { initStateKey };
					break;

				case "PEF1":
					ovlTicker = new string[] { "731" };
					areaName = new string[] { initStateKey };
					break;

				case "PEF2":
					ovlTicker = new string[] { "902" };
					areaName = new string[] { initStateKey };
					break;

				case "ShillerPE":
					ovlTicker = new string[] { "1054" };
					areaName = new string[] { initStateKey };
					break;

				case "CashFlowNetIncomeGAAP":
					ovlTicker = new string[] { "1243" };
					areaName = new string[] { initStateKey };
					break;

				case "FreeCashFlowNetIncome":
					ovlTicker = new string[] { "1244" };
					areaName = new string[] { initStateKey };
					break;

				case "PEG":
					ovlTicker = new string[] { "705" };
					areaName = new string[] { initStateKey };
					break;

				case "EPSGRE":
					ovlTicker = new string[] { "910" };
					areaName = new string[] { initStateKey };
					break;

				case "EPSGRE1SD":
					ovlTicker = new string[] { "834" };
					areaName = new string[] { initStateKey };
					break;

				case "PricetoBookTTM":
					ovlTicker = new string[] { "754" };
					areaName = new string[] { initStateKey };
					break;

				case "PricetoCashFlowperShareTTM":
					ovlTicker = new string[] { "707" };
					areaName = new string[] { initStateKey };
					break;

				case "PricetoRevenueperShareTTM":
					ovlTicker = new string[] { "704" };
					areaName = new string[] { initStateKey };
					break;

				case "PricetoRevenueperShareTTMHelp":
					ovlTicker = new string[] { "756" };
					areaName = new string[] { "12MRevenueActEst" };
					break;

				case "EnterpriseValuetoEBITDATTM":
					ovlTicker = new string[] { "710" };
					areaName = new string[] { initStateKey };
					break;

				case "EnterpriseValuetoEBITDAF12M":
					ovlTicker = new string[] { "839" };
					areaName = new string[] { initStateKey };
					break;

				case "EnterpriseValuetoEBIT":
					ovlTicker = new string[] { "911" };
					areaName = new string[] { initStateKey };
					break;

				// Only the keys that set itIsMemberOfYieldGroup count as yield-group members;
				// DividendYieldPerc10YrTreasury uses the same code 751 but leaves the flag false.
				case "DividendYieldPerc":
					ovlTicker = new string[] { "751" };
					areaName = new string[] { initStateKey };
					this.itIsMemberOfYieldGroup = true;
					break;

				case "DividendYieldPerc10YrTreasury":
					ovlTicker = new string[] { "751" };
					areaName = new string[] { initStateKey };
					break;

				case "EarningsYieldPerc":
					ovlTicker = new string[] { "913" };
					areaName = new string[] { initStateKey };
					this.itIsMemberOfYieldGroup = true;
					break;

				case "NetRepurchaseYieldPerc":
					ovlTicker = new string[] { "914" };
					areaName = new string[] { initStateKey };
					this.itIsMemberOfYieldGroup = true;
					break;

				case "ShareholderYieldPerc":
					ovlTicker = new string[] { "931" };
					areaName = new string[] { initStateKey };
					this.itIsMemberOfYieldGroup = true;
					break;

				case "CashFlowYield":
					ovlTicker = new string[] { "912" };
					areaName = new string[] { initStateKey };
					this.itIsMemberOfYieldGroup = true;
					break;

				case "FreeCashFlowYield":
					ovlTicker = new string[] { "904" };
					areaName = new string[] { initStateKey };
					this.itIsMemberOfYieldGroup = true;
					break;

				case "PricetoEBITDA":
					ovlTicker = new string[] { "929" };
					areaName = new string[] { initStateKey };
					break;

				case "PricetoEBIT":
					ovlTicker = new string[] { "930" };
					areaName = new string[] { initStateKey };
					break;

				case "Priceto52WeekHigh":
					ovlTicker = new string[] { "844" };
					areaName = new string[] { initStateKey };
					break;

				case "Priceto52WeekLow":
					ovlTicker = new string[] { "845" };
					areaName = new string[] { initStateKey };
					break;

				case "PriceToFreeCashFlowAdjusted":
					ovlTicker = new string[] { "927" };
					areaName = new string[] { initStateKey };
					break;

				case "FreeCashFlowAdjustedYield":
					ovlTicker = new string[] { "928" };
					areaName = new string[] { initStateKey };
					this.itIsMemberOfYieldGroup = true;
					break;

				case "EarningsPureness":
					ovlTicker = new string[] { "915" };
					areaName = new string[] { initStateKey };
					break;

				case "EnterpriseValuetoSales":
					ovlTicker = new string[] { "905" };
					areaName = new string[] { initStateKey };
					break;

				case "EnterpriseValuetoSalesF12M":
					ovlTicker = new string[] { "848" };
					areaName = new string[] { initStateKey };
					break;

				case "EnterpriseValuetoSalesHelp":
					ovlTicker = new string[] { "756" };
					areaName = new string[] { "12MRevenueActEst" };
					break;

				case "EnterpriseValuetoFCF":
					ovlTicker = new string[] { "907" };
					areaName = new string[] { initStateKey };
					break;

				case "NetCashtoMarketCap":
					ovlTicker = new string[] { "908" };
					areaName = new string[] { initStateKey };
					break;

				case "CFOMarketCap":
					ovlTicker = new string[] { "1251" };
					areaName = new string[] { initStateKey };
					break;

				case "PricetoCashFlow":
					ovlTicker = new string[] { "809" };
					areaName = new string[] { initStateKey };
					break;

				case "MarketCapitalizationFundsfromOperations":
					ovlTicker = new string[] { "1255" };
					areaName = new string[] { initStateKey };
					break;

				case "EnterpriseValue":
					ovlTicker = new string[] { "817" };
					areaName = new string[] { initStateKey };
					break;

				case "EnterpriseValuetoCashFlow":
					ovlTicker = new string[] { "810" };
					areaName = new string[] { initStateKey };
					break;

				case "PricetoTangibleBookTTM":
					ovlTicker = new string[] { "815" };
					areaName = new string[] { initStateKey };
					break;

				case "TaxRatePerc":
					ovlTicker = new string[] { "818" };
					areaName = new string[] { initStateKey };
					break;

				case "ShortInterestRatio":
					ovlTicker = new string[] { "923" };
					areaName = new string[] { initStateKey };
					break;

				case "ShortInterestRatioSharesOut":
					ovlTicker = new string[] { "924" };
					areaName = new string[] { initStateKey };
					break;

				case "TimesInterestEarned":
					ovlTicker = new string[] { "825" };
					areaName = new string[] { initStateKey };
					break;

				case "NetdebtCFO":
					ovlTicker = new string[] { "1257" };
					areaName = new string[] { initStateKey };
					break;

				case "CashRatio":
					ovlTicker = new string[] { "827" };
					areaName = new string[] { initStateKey };
					break;

				case "CashFlowPSEPSBNRITTM":
					ovlTicker = new string[] { "916" };
					areaName = new string[] { initStateKey };
					break;

				case "FreeCashFlowPSEPSBNRITTM":
					ovlTicker = new string[] { "917" };
					areaName = new string[] { initStateKey };
					break;
			}

			// The description lookup and annotation update run only when a key matched; for an
			// unknown key the annotation keeps its previous content.
			if (ovlTicker != null && ovlTicker.Length == 1)
			{
				// The treasury-comparison key looks up its description under "7511041" instead of
				// its overlay code.
				this.stockOvlDescription = CommonFunctions.GetStockOvlDescription(initStateKey != "DividendYieldPerc10YrTreasury" ? ovlTicker[0] : "7511041");
				if (this.stockOvlDescription != null)
				{
					// Tab-separated parts of the description become the annotation's separate
					// lines; a missing description empties the annotation text.
					string[] description = this.stockOvlDescription.Split('\t');
					this.annotation1.Shape.Lines = description;
				}
				else
				{
					this.annotation1.Text = string.Empty;
				}
			}

			// ShillerPE is built through the main request preparer; every other key, known or not,
			// goes through PrepareRawTSRequest with a null last argument.
			if (initStateKey == "ShillerPE")
			{
				localRequest = this.overlaysWrapper.PrepareMainRawTSRequest(ovlTicker, areaName, initStateKey, context);
			}
			else
			{
				localRequest = this.overlaysWrapper.PrepareRawTSRequest(ovlTicker, areaName, initStateKey, context, null);
			}

			return localRequest;
		}

		/// <summary> Format local RawTS request for Treasure Yield Curve </summary>
		/// <param name="initStateKey"> </param>
		/// <returns></returns>
		private string FormatLocalRawTSRequestTreasureYieldCurve(string initStateKey)
		{
			string[] ticker = null;
			string[] areaName = null;
			string[] infoType = null;
			string[] valueType = null;
			string localRequest = null;

			// Only DividendYieldPerc10YrTreasury fills the arrays; for any other key the wrapper
			// receives null arrays.
			if (initStateKey == "DividendYieldPerc10YrTreasury")
			{
				ticker = new string[] { "1041" }; // Bond:10YRYIELD
				areaName = new string[] { "10YRYIELD" };
				infoType = new string[] { "10YRYIELD" };
				valueType = new string[] { "" };
			}

			localRequest = this.overlaysWrapper.PrepareRawTSRequestForTickersNoCompare(ticker, areaName, infoType, valueType, initStateKey);
			return localRequest;
		}

		/// <summary> Sets the setings by interval frequency. </summary>
		/// <param name="interval"> The interval. </param>
		private void SetSetingsByIntervalFrequency(string interval)
		{
			// The interval is "first" or "first;second". The first part selects the frequency and,
			// when it parses as a date, also the base date.
			string[] parameters = interval.Split(';');
			KeyStatsCommonRequest.Frequency historyUpdateFrequency = CommonFunctions.GetFrequencyByInterval(parameters[0]);
			// Each Set*Setings call also resets baseDate to that frequency's standard date, so a
			// parsed date below must be assigned after it. Frequencies other than daily and weekly
			// fall back to monthly.
			switch (historyUpdateFrequency)
			{
				case KeyStatsCommonRequest.Frequency.daily:
					this.SetDailySetings();
					break;
				case KeyStatsCommonRequest.Frequency.weekly:
					this.SetWeeklySetings();
					break;
				case KeyStatsCommonRequest.Frequency.monthly:
					this.SetMonthlySetings();
					break;
				default:
					this.SetMonthlySetings();
					break;
			}

			DateTime parsed;
			if (CommonFunctions.TryParseHistoryDate(parameters[0], out parsed))
			{
				this.baseDate = parsed;
				// With only one date-like part, endDate and customEndDate keep their current
				// values; a second part that parses becomes a fixed end date, otherwise the end
				// follows today.
				if (parameters.Length > 1)
				{
					if (CommonFunctions.TryParseHistoryDate(parameters[1], out parsed))
					{
						this.endDate = parsed;
						this.customEndDate = true;
					}
					else
					{
						this.endDate = System.DateTime.Today;
						this.customEndDate = false;
					}
				}
			}
			else
			{
				// A first part that is not a date means a named period, so the end date follows
				// today.
				this.endDate = System.DateTime.Today;
				this.customEndDate = false;
			}
		}

		/// <summary> Sets setings by days interval frequency. </summary>
		/// <param name="countOfDays"> The count of days. </param>
		private void SetSetingsByDaysIntervalFrequency(int countOfDays)
		{
			// The day count is not read; the settings come from the context's stored period.
			this.SetSetingsByIntervalFrequency(context.HistoryPeriod);
		}

		/// <summary> Sets the base date tool strip menu item clicked. Base on tag updates
		/// setting and displayed results</summary>
		/// <param name="sender"> Source of the event. </param>
		/// <param name="e"> Event information. </param>
		public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ToolStripMenuItem item = sender as System.Windows.Forms.ToolStripMenuItem;

			if (item != null)
			{
				// Both the menu tag and the context period are strings. A tag other than "custom"
				// is stored as the period before the switch, so the preset takes effect even
				// though the start date is recomputed below.
				DateTime savedLowerDate = Steema.TeeChart.Utils.DateTime(this.topChart.Axes.Bottom.MaxXValue);
				DateTime refDate = System.DateTime.Now;
				System.DateTime date;

				if ((string)item.Tag != "custom")
				{
					context.HistoryPeriod = (string)item.Tag;
				}

				// Presets count back from the current moment, for example "month3" on 15 May gives
				// 15 February; "max" uses the shared minimum date.
				switch ((string)item.Tag)
				{
					case "month1":
						date = refDate.AddMonths(-1);
						break;

					case "month3":
						date = refDate.AddMonths(-3);
						break;

					case "month6":
						date = refDate.AddMonths(-6);
						break;

					case "year1":
						date = refDate.AddYears(-1);
						break;

					case "year2":
						date = refDate.AddYears(-2);
						break;

					case "year3":
						date = refDate.AddYears(-3);
						break;

					case "year5":
						date = refDate.AddYears(-5);
						break;

					case "year10":
						date = refDate.AddYears(-10);
						break;

					case "year15":
						date = refDate.AddYears(-15);
						break;

					case "year20":
						date = refDate.AddYears(-20);
						break;

					case "year25":
						date = refDate.AddYears(-25);
						break;

					case "year30":
						date = refDate.AddYears(-30);
						break;

					case "max":
						date = ConstantsHolder.standardCustomMinimumDate;
						break;

					case "custom":
						// The dialog is bounded: start from the shared minimum to maxDate, end
						// from one month after the minimum to today, prefilled with the axis start
						// and current end and then with any saved custom interval.
						SetBaseDate dlg = new SetBaseDate();
						dlg.frequency = this.frequency;
						dlg.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(this.topChart.Axes.Bottom.MinXValue);
						dlg.dateTimePickerFrom.MaxDate = this.maxDate;
						dlg.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
						dlg.dateTimePickerTo.Value = this.endDate;
						dlg.dateTimePickerTo.MaxDate = System.DateTime.Today;
						dlg.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);

						CommonFunctions.RestoreCustomHistoryInterval(dlg, context);

						if (dlg.ShowDialog() == DialogResult.OK)
						{
							date = dlg.dateTimePickerFrom.Value.Date;
							this.endDate = dlg.dateTimePickerTo.Value.Date;
							// An end before today is stored as a fixed date, e.g.
							// "03/01/2015;06/30/2020"; an end of today becomes
							// "03/01/2015;endDate" so later loads keep following the current day.
							if (System.DateTime.Compare(System.DateTime.Today, this.endDate) > 0)
							{
								context.HistoryPeriod = date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + this.endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
							}
							else
							{
								context.HistoryPeriod = date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + "endDate";
							}

							// The custom period is also kept separately so the dialog can restore
							// it next time.
							context.SaveCustomHistoryInterval = String.Copy(context.HistoryPeriod);
							this.customEndDate = !context.HistoryPeriod.Contains("endDate");
						}
						else
						{
							// Cancelling leaves the context, dates and menu checks unchanged,
							// since "custom" was not stored before the switch.
							return;
						}
						break;

					default:
						// An unrecognized tag falls back to ten years, clamping the day for short
						// months: on 29 February 2024 the start becomes 28 February 2014.
						context.HistoryPeriod = "YEAR10";
						date = new DateTime(System.DateTime.Now.Year - 10, System.DateTime.Now.Month, System.DateTime.Now.Day <= System.DateTime.DaysInMonth(System.DateTime.Now.Year - 10, System.DateTime.Now.Month) ? System.DateTime.Now.Day : System.DateTime.DaysInMonth(System.DateTime.Now.Year - 10, System.DateTime.Now.Month));
						break;
				}

				CheckItem(item);
				// Applying the stored period sets frequency, chart increments and end date but
				// overwrites baseDate with a standard date; the chosen start is restored
				// afterwards.
				SetSetingsByIntervalFrequency(context.HistoryPeriod);

				// The frequency is copied into the context before saving so the period and
				// frequency are persisted together and propagated to the other views.
				context.HistoryFrequency = frequency;

				context.Save();
				this.mainForm.executeManager.UpdateAllContextByCurrent(context);
				this.baseDate = date;

				// A named period (no ";") or an open-ended custom one always ends today; only an
				// explicit second date keeps customEndDate true.
				if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
				{
					this.endDate = System.DateTime.Today;
					this.customEndDate = false;
				}

				// The regression line is switched off before the redraw and recalculated
				// afterwards so it matches the new range.
				this.lansaroDrawings.lineRegression.Active = false;
				DoDisplay();
				this.lansaroDrawings.RefreshRegressionAndStatictic();
				

				if (this.customHolder != null)
				{
					try
					{
						// The flag is set while the holder forwards the interval to its controls,
						// so this instance can recognise its own update; finally clears it even if
						// the holder throws.
						this.itIsInitiatorOfUpdateHistoryInterval = true;
						this.customHolder.UpdateHistoryInterval(context);
					}
					finally
					{
						this.itIsInitiatorOfUpdateHistoryInterval = false;
					}
				}
			}
		}

		/// <summary> Check item. </summary>
		/// <param name="item"> The item. </param>
		private static void CheckItem(System.Windows.Forms.ToolStripMenuItem item)
		{
			// Unchecks every item of the owning menu, then checks the given one; the direct cast
			// requires every item in that menu to be a ToolStripMenuItem.
			for (int i = 0; i < item.Owner.Items.Count; ++i)
			{
				((ToolStripMenuItem)item.Owner.Items[i]).Checked = false;
			}
			item.Checked = true;
		}

		/// <summary> Daily tool strip menu item clicked. </summary>
		/// <param name="sender"> Source of the event. </param>
		/// <param name="e"> Event information. </param>
		public void dailyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			// A manual frequency choice checks the default period item and drops any custom range
			// marker, then redraws with the frequency's standard base date.
			CheckItem(this.defaultToolStripMenuItem);
			SetDailySetings();
			DoDisplay();
		}

		/// <summary> Sets the daily setings. </summary>
		private void SetDailySetings()
		{
			// The three frequency items behave like radio buttons, and the base date resets to the
			// daily standard.
			this.frequency = KeyStatsCommonRequest.Frequency.daily;
			monthlyToolStripMenuItem.Checked = false;
			weellyToolStripMenuItem.Checked = false;
			dailyToolStripMenuItem.Checked = true;
			this.baseDate = ConstantsHolder.standardDailyBaseDate;
			CommonFunctions.SetTimeIncrement(this.topChart, this.frequency);
			// Line captions need more room past the last point, so the right offset grows from 20
			// to 50 when they are shown.
			this.topChart.Axes.Bottom.MaximumOffset = !AdditionalServices.Default.ShowLineCaptions ? 20 : 50;
			this.topChart.Axes.Bottom.MinimumOffset = 20;
		}

		/// <summary> Weellies tool strip menu item clicked. </summary>
		/// <param name="sender"> Source of the event. </param>
		/// <param name="e"> Event information. </param>
		public void weellyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			CheckItem(defaultToolStripMenuItem);
			SetWeeklySetings();
			DoDisplay();
		}

		/// <summary> Sets the weekly setings. </summary>
		private void SetWeeklySetings()
		{
			// Same steps as the daily settings with the weekly standard base date.
			this.frequency = KeyStatsCommonRequest.Frequency.weekly;
			monthlyToolStripMenuItem.Checked = false;
			weellyToolStripMenuItem.Checked = true;
			dailyToolStripMenuItem.Checked = false;
			this.baseDate = ConstantsHolder.standardWeeklyBaseDate;
			CommonFunctions.SetTimeIncrement(this.topChart, this.frequency);
			this.topChart.Axes.Bottom.MaximumOffset = !AdditionalServices.Default.ShowLineCaptions ? 20 : 50;
			this.topChart.Axes.Bottom.MinimumOffset = 20;
		}

		/// <summary> Monthlies tool strip menu item clicked. </summary>
		/// <param name="sender"> Source of the event. </param>
		/// <param name="e"> Event information. </param>
		public void monthlyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			CheckItem(this.defaultToolStripMenuItem);
			SetMonthlySetings();
			DoDisplay();
		}

		/// <summary> Sets the monthly setings. </summary>
		private void SetMonthlySetings()
		{
			// Same steps as the daily settings with the monthly standard base date; also the
			// fallback for unrecognized frequencies.
			this.frequency = KeyStatsCommonRequest.Frequency.monthly;
			monthlyToolStripMenuItem.Checked = true;
			weellyToolStripMenuItem.Checked = false;
			dailyToolStripMenuItem.Checked = false;
			this.baseDate = ConstantsHolder.standardMonthlyBaseDate;
			CommonFunctions.SetTimeIncrement(this.topChart, this.frequency);
			this.topChart.Axes.Bottom.MaximumOffset = !AdditionalServices.Default.ShowLineCaptions ? 20 : 50;
			this.topChart.Axes.Bottom.MinimumOffset = 20;
		}

		#region Cursor

		/// <summary> Cursor change. </summary>
		/// <param name="sender"> Source of the event. </param>
		/// <param name="e"> Event information. </param>
		public override void CursorChange(object sender, CursorChangeEventArgs e)
		{
			// A cursor move that this control itself started and that is coming back from the
			// holder is ignored.
			if (this.itIsInitiatorOfUpdateCursor)
			{
				return;
			}

			// The Change handler is detached while the cursor is placed in code, so any Change
			// raised by these assignments goes unhandled; it is called once explicitly below and
			// then reattached.
			this.cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);

			this.cursorTool1.XValue = e.XValue;

			double yPosition = double.NaN;
			if (this.topChart.Axes.Left.Visible)
			{
				// The horizontal line goes to the middle of the visible value axis, e.g. a left
				// axis from 10 to 30 gives 20; with neither axis visible the Y value stays
				// unchanged.
				yPosition = this.topChart.Axes.Left.Minimum + (this.topChart.Axes.Left.Maximum - this.topChart.Axes.Left.Minimum) / 2;
			}
			else if (this.topChart.Axes.Right.Visible)
			{
				yPosition = this.topChart.Axes.Right.Minimum + (this.topChart.Axes.Right.Maximum - this.topChart.Axes.Right.Minimum) / 2;
			}

			if (!double.IsNaN(yPosition))
			{
				this.cursorTool1.YValue = yPosition;
			}
			this.cursorTool1.Invalidate();

			// The pixel position is recomputed from this chart's own bottom axis so the shared X
			// value maps to the right screen position here.
			e.x = this.topChart.Axes.Bottom.CalcXPosValue(e.XValue);
			this.cursorTool1_Change(sender, e);

			this.cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);
		}

		#endregion

		#region Data IsDisplayed

		/// <summary> Sets the data is displayed. </summary>
		/// <param name="value">  The value. </param>
		/// <param name="holder"> The holder. </param>
		public override void SetDisplayData(bool value, BaseHolderControl holder)
		{
			if (this.itIsInitiatorOfUpdateDataIsDisplayed)
			{
				return;
			}

			// The click handler toggles the flag, so it is preset to the opposite: value true
			// gives false here and true after the call. Passing a null sender keeps the handler
			// from broadcasting back to the holder.
			this.dataIsDisplayed = !value;
			this.displayDataToolStripMenuItem_Clicked(null, null);
		}

		/// <summary> Display the data in chart and publish event to all controls embaded in holder. </summary>
		/// <param name="sender"> Source of the event. </param>
		/// <param name="e">      Event information. </param>
		public void displayDataToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			// The menu text always names the next action; hiding data restores the default titles.
			if (this.dataIsDisplayed)
			{
				this.displayDataToolStripMenuItem.Text = "Display Data";
				this.dataIsDisplayed = false;

				InitTitles();
			}
			else
			{
				this.displayDataToolStripMenuItem.Text = "Hide Data";
				this.dataIsDisplayed = true;
				this.buttonClose_Click(sender, e);
			}

			// The cursor tool is active only while data is displayed, and the choice is stored
			// globally.
			this.cursorTool1.Active = this.dataIsDisplayed;

			AdditionalServices.Default.GlobalDisplayData = this.dataIsDisplayed;

			if (this.customHolder != null)
			{
				// Only a real menu click broadcasts to the holder; calls forwarded from the holder
				// pass a null sender, and the flag makes SetDisplayData ignore the echo.
				if (sender is System.Windows.Forms.ToolStripMenuItem)
				{
					try
					{
						this.itIsInitiatorOfUpdateDataIsDisplayed = true;
						this.customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
					}
					finally
					{
						this.itIsInitiatorOfUpdateDataIsDisplayed = false;
					}
				}
			}
		}

		#endregion
	}
}
