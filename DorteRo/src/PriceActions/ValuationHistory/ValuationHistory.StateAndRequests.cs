/*
 * Prepares the valuation-history chart for one metric key and builds the data requests that feed
 * it. InitState is the entry point. It empties the chart series and applies a log scale if asked.
 * It then passes the key to InitRequests to create fresh request managers. Finally, a switch on
 * the key sets the chart header, the label1 prefix, the left-axis number format and whether the
 * details menu item is offered. FillDataByKeys later reads the loaded response to set the date
 * bounds, optionally clears data by the base date, applies the zoom and refreshes both views,
 * while SetAxesFormat re-applies per-key axis formats for absolute or relative display; these
 * later methods read the key from action.initStateKey rather than taking it as a parameter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;

using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;

namespace DorteRo.PriceActions.ValuationHistory
{
	public partial class ValuationHistory : DorteRo.BaseControls.BaseHolderControl
	{
        #region Initing State

		/// <summary>
		/// ad may be null: the key then stays empty, no case matches, and InitRequests still runs
		/// with an empty key. The axis then keeps the default "##0.0" format, the header keeps
		/// whatever it already showed, and the details item stays enabled and visible.
		/// </summary>
		public override void InitState(ActionDescription ad)
		{
			// Runs before the new requests are built, so points from a previously shown key are
			// not left in the series under the new header.
			ClearInternalHolders();

			fpSpread1.Visible = false;

			string key = string.Empty;
			if (ad != null)
			{
                key = ad.initStateKey;

				// Only the exact string "LOG" switches the top chart to the isLogarithmicE scale,
				// and the menu item then offers the way back to linear. Any other value, or a null
				// ad, leaves the current scale as it is.
				if (ad.mainChartScale == "LOG")
				{
					SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
					scaleToolStripMenuItem.Text = "Linear Scale";
				}
			}

            keyFirstPart = key;
			// Details is enabled by default and the cases below turn it off for metrics without a
			// details view. The last line of the method sets Visible from Enabled, so that final
			// line decides visibility, not the Visible assignments inside the cases.
			detailsToolStripMenuItem.Enabled = true;
			// InitRequests replaces requestManager, and may create requestSalesAEManager, so these
			// are rebuilt on every call to InitState.
			InitRequests(key);

			// Both labels are emptied and hidden. The switch refills label1's text but does not
			// make either label visible.
			label1.Text = string.Empty;
			label2.Text = string.Empty;

			label1.Visible = false;
			label2.Visible = false;

			// Default format for ratio keys, e.g. 15.234 is shown as 15.2. Cases below override it
			// where a metric needs more decimals or thousands grouping.
			topChart.Axes.Left.Labels.ValueFormat = "##0.0";

			// Each case writes the first header line and label1's prefix. A few keys use an empty
			// prefix, and a key with no matching case keeps the defaults set above.
			switch (key)
			{
				case "EnterpriseValuePSUnleveredFCFPS":
				{
					// Thousands grouping with decimals, so large enterprise-value ratios stay
					// readable.
					topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0";
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Enterprise Value / Unlevered FCF";
					label1.Text = "EV/UCF: ";
					break;
				}
				case "PricetoCashFlowValuation":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / Cash Flow";
					label1.Text = "P/CF: ";
					break;
				}
				case "PricetoRevenueperShareF1":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / Sales F1";
					label1.Text = "P/S F1: ";
					break;
				}
				case "PricetoRevenueperShareF2":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / Sales F2";
					label1.Text = "P/S F2: ";
					break;
				}
				case "PricetoRevenueperShareF12M":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / Sales F12M";
					label1.Text = "P/S F12M: ";
					break;
				}
				case "PayoutRatio":
				{
					// Fixed two decimals, e.g. 3.5 is shown as 3.50; the yield and payout keys
					// below use the same format.
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Payout Ratio";
					label1.Text = "PR: ";
					break;
				}
				case "DividendYieldless10YRTreasuryYield":
				{
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Dividend Yield less 10YR Treasury Yield";
					label1.Text = "DY: ";
					break;
				}
				case "DistributionYieldTotallast12M":
				{
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Distribution Yield - Total (last 12M)";
					label1.Text = "DYT: ";
					break;
				}
				case "DividendYieldRegularlast12M":
				{
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Dividend Yield - Regular (last 12M)";
					label1.Text = "DYR: ";
					break;
				}
				case "EstimatedEPSGrowthRate":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "EPS GRE";
					label1.Text = "EPS GRE: ";
					break;
				}
				// The P/E keys without their own details lines keep the defaults set before the
				// switch, so details stays offered; PETTMGAAP below turns it off.
				case "PETTM":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "P/E - TTM";
					label1.Text = "P/E-TTM: ";
					break;
				}
				case "PETTMGAAP":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "P/E - TTM GAAP";
					label1.Text = "P/E-TTM GAAP: ";
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					break;
				}
				case "PEF12M":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "P/E - F12M";
					label1.Text = "P/E-F12M: ";
					break;
				}
				case "PEF1":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "P/E - F1";
					label1.Text = "P/E-F1: ";
					break;
				}
				case "PEF2":
				{
					// Same value as the default set before the switch, so details stays available
					// for this key.
					detailsToolStripMenuItem.Enabled = true;


					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "P/E - F2";
					label1.Text = "P/E-F2: ";
					break;
				}
				case "ShillerPE":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Shiller P/E";
					label1.Text = "Shiller P/E: ";
					break;
				}
				case "CashFlowNetIncomeGAAP":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Cash Flow / Net Income GAAP";
					// An empty prefix leaves label1 blank for this key.
					label1.Text = "";
					break;
				}
				case "FreeCashFlowNetIncome":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Free Cash Flow / Net Income";
					label1.Text = "";
					break;
				}
				// PEG and EPSGRE share the "PEG: " prefix but show different headers.
				case "PEG":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "PE F1 / EPS GRE";
					label1.Text = "PEG: ";
					break;
				}
				case "EPSGRE":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "PE F12M / EPS GRE (PEG)";
					label1.Text = "PEG: ";
					break;
				}
				case "EPSGRE1SD":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "PE F12M / EPS GRE - 1 Standard Deviation (PEG)";
					label1.Text = "PEG - 1 SD: ";
					break;
				}
				case "PricetoBookTTM":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / Book";
					label1.Text = "P/B: ";
					break;
				}
				case "PricetoCashFlowperShareTTM":
				{
					label1.Text = "P/FCF: ";
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / Free Cash Flow";
					break;
				}
				case "CashFlowYield":
				{
					label1.Text = "CF Yield: ";
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Cash Flow Yield %";
					break;
				}
				case "FreeCashFlowYield":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					label1.Text = "FCF Yield: ";
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Free Cash Flow Yield %";
					break;
				}
				case "EnterpriseValuetoGrossProfitTTM":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					label1.Text = "";
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "EV / Gross Profit TTM";
					break;
				}
				case "EnterpriseValuetoGrossProfitF12M":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					label1.Text = "";
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "EV/Gross Profit F12M";
					break;
				}
				case "EarningsPureness":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					label1.Text = "EP: ";
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Earnings Pureness%";
					break;
				}
				case "PricetoRevenueperShareTTM":
				{
                    ((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / Sales TTM";
					label1.Text = "P/S: ";
					break;
				}
				case "PricetoEBITDA":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / EBITDA TTM";
					label1.Text = "P/EBITDA: ";
					// Same as the default, so details stays offered for this key.
					detailsToolStripMenuItem.Enabled = true;
					detailsToolStripMenuItem.Visible = true;
					break;
				}
				case "PricetoEBIT":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / EBIT TTM";
					label1.Text = "P/EBIT: ";
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					break;
				}
				case "Priceto52WeekHigh":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / 52 Week High";
					label1.Text = "P/52 WH: ";
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					break;
				}
				case "Priceto52WeekLow":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / 52 Week Low";
					label1.Text = "P/52 WL: ";
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					break;
				}
				case "PriceToFreeCashFlowAdjusted":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / Free Cash Flow Adjusted";
					label1.Text = "P/FCFA: ";
					detailsToolStripMenuItem.Enabled = true;
					detailsToolStripMenuItem.Visible = true;
					break;
				}
				case "FreeCashFlowAdjustedYield":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Free Cash Flow Adjusted Yield %";
					label1.Text = "FCFA Yield: ";
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					break;
				}
				case "EnterpriseValuetoEBITDATTM":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Enterprise Value / EBITDA TTM";
					label1.Text = "EV/EBITDA: ";
					break;
				}
				case "EnterpriseValuetoEBITDAF12M":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Enterprise Value / EBITDA F12M";
					label1.Text = "EV/EBITDA: ";
					break;
				}
				case "EnterpriseValuetoEBIT":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Enterprise Value / EBIT TTM";
					label1.Text = "EV/EBIT F12M: ";
					break;
				}
				case "EnterpriseValuetoSales":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Enterprise Value / Sales TTM";
					label1.Text = "EV/Sales: ";
					break;
				}
				case "EnterpriseValuetoSalesF12M":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Enterprise Value / Sales F12M";
					label1.Text = "EV/Sales F12M: ";
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;
					break;
				}
				case "DividendYieldPerc":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Dividend Yield %";
					label1.Text = "Div.Yield: ";
					break;
				}
				case "DividendYieldPerc10YrTreasury":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Dividend Yield % / 10 Yr Treasury";
					label1.Text = "Div.Yield/Treasury: ";
					break;
				}
				case "EarningsYieldPerc":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Earnings Yield %";
					label1.Text = "Earn.Yield: ";
					break;
				}
				case "NetRepurchaseYieldPerc":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Net Repurchase Yield %";
					label1.Text = "Net Rep.Yield: ";
					break;
				}
				case "ShareholderYieldPerc":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Shareholder Yield %";
					label1.Text = "Shr.Yield: ";
					break;
				}
				case "EnterpriseValuetoFCF":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Enterprise Value / Free Cash Flow TTM";
					label1.Text = "EV/FCF: ";
					break;
				}
				case "NetCashtoMarketCap":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Net Cash / Market Cap";
					label1.Text = "Net/Cap: ";
					break;
				}
				case "CFOMarketCap":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "CFO/Market Cap";
					label1.Text = "CFO/Cap: ";
					break;
				}
				case "PricetoCashFlow":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / Adjusted Cash Flow";
					label1.Text = "P/CF: ";
					break;
				}
				case "MarketCapitalizationFundsfromOperations":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Market Capitalization/Funds from Operations";
					label1.Text = "M/FO: ";
					break;
				}
				case "EnterpriseValue":
				{
					// Whole numbers with grouping, e.g. 1234567.8 is shown as 1,234,568.
					topChart.Axes.Left.Labels.ValueFormat = "#,##0";
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Enterprise Value";
					label1.Text = "EV: ";
					break;
				}
				case "EnterpriseValuetoCashFlow":
				{
					// Only Enabled is cleared here; the final line of the method hides the item to
					// match.
					detailsToolStripMenuItem.Enabled = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Enterprise Value / Cash Flow TTM";
					label1.Text = "EV/CF: ";
					break;
				}
				case "PricetoTangibleBookTTM":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Price / Tangible Book TTM";
					label1.Text = "P/TB: ";
					break;
				}
				case "TaxRatePerc":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Tax Rate %";
					label1.Text = "TR%: ";
					break;
				}
				case "ShortInterestRatio":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Short Interest / Volume %";
					label1.Text = "Sh.IR: ";
					break;
				}
				case "ShortInterestRatioSharesOut":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Short Interest / Shares Out %";
					// Two fixed decimals for this percentage, e.g. 1.5 is shown as 1.50.
					topChart.Axes.Left.Labels.ValueFormat = "##0.00";
					label1.Text = "Sh.I: ";
					break;
				}
				case "TimesInterestEarned":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					// Up to two optional decimals, e.g. 2.5 is shown as 2.5 and 3 as 3.
					topChart.Axes.Left.Labels.ValueFormat = "##0.##";
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Times Interest Earned TTM";
					label1.Text = "TIE: ";
					break;
				}
				case "NetdebtCFO":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					topChart.Axes.Left.Labels.ValueFormat = "##0.##";
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Net debt/CFO %";
					label1.Text = "NDC: ";
					break;
				}
				case "CashRatio":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					topChart.Axes.Left.Labels.ValueFormat = "##0.00";
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Cash Ratio";
					label1.Text = "C.R.: ";
					break;
				}
				case "CashFlowPSEPSBNRITTM":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					topChart.Axes.Left.Labels.ValueFormat = "##0.00";
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Cash Flow PS / EPS BNRI TTM";
					label1.Text = "CF/EPS: ";
					break;
				}
				case "FreeCashFlowPSEPSBNRITTM":
				{
					detailsToolStripMenuItem.Enabled = false;
					detailsToolStripMenuItem.Visible = false;

					topChart.Axes.Left.Labels.ValueFormat = "##0.00";
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = "Free Cash Flow PS / EPS BNRI TTM";
					label1.Text = "FCF/EPS: ";
					break;
				}//PEActual or PEEstimateF1
				case "PEActual":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = action.title;
					label1.Text = "P/E-TTM: ";
					break;
				}
				case "PEEstimateF1":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = action.title;
					label1.Text = "P/E-F1: ";
					break;
				}
				case "PriceToBook":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = action.title;
					label1.Text = "P/B: ";
					break;
				}
				case "PriceCash":
				{
					label1.Text = "P/FCF: ";
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = action.title;
					break;
				}
				case "PriceSales":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = action.title;
					label1.Text = "P/S: ";
					break;
				}
				case "EV_EBITDA":
				{
					((Steema.TeeChart.Drawing.TextShape)topChart.Header).Lines[0] = action.title;
					label1.Text = "EV/EBITDA: ";
					break;
				}
			}

			// Runs after the switch, so any change these make to titles and toolbar captions is
			// applied on top of the per-key values set above.
			CorrectTitlesByState();
			CorrectButtonsCaptionsOnToolBar();
			// Ties visibility to the enabled flag for every key, including
			// EnterpriseValuetoCashFlow, which only clears Enabled.
			detailsToolStripMenuItem.Visible = detailsToolStripMenuItem.Enabled;
		}

        /// <summary>
        /// If relative is true, the format first becomes "##0.00" (e.g. 1.2345 is shown as 1.23);
        /// if false, the current format is kept. The listed keys then override either way, so among
        /// them only EnterpriseValue depends on relative, with "#,##0" for absolute and "##0.00"
        /// for relative values.
        /// </summary>
        private void SetAxesFormat(bool relative)
        {
			topChart.Axes.Left.Labels.ValueFormat = !relative ? topChart.Axes.Left.Labels.ValueFormat : "##0.00";
			// Uses the key stored on action, so this works only after action has been set for the
			// current metric.
			string k = action.initStateKey;
			switch (k)
			{
				case "PricetoCashFlowValuation":
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					break;
				case "PricetoRevenueperShareF1":
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					break;
				case "PricetoRevenueperShareF2":
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					break;
				case "PricetoRevenueperShareF12M":
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					break;
				case "PayoutRatio":
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					break;
				case "DividendYieldless10YRTreasuryYield":
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					break;
				case "DistributionYieldTotallast12M":
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					break;
				case "DividendYieldRegularlast12M":
					topChart.Axes.Left.Labels.ValueFormat = "#0.00";
					break;
				case "EnterpriseValue":
					topChart.Axes.Left.Labels.ValueFormat = !relative ? "#,##0" : "##0.00";
					break;
				case "EPSGRE":
					topChart.Axes.Left.Labels.ValueFormat = "##0.00";
					break;
				case "EPSGRE1SD":
					topChart.Axes.Left.Labels.ValueFormat = "##0.00";
					break;
				case "EnterpriseValuetoEBIT":
					topChart.Axes.Left.Labels.ValueFormat = "##0.00";
					break;
			}
        }
        /// <summary>
        /// Builds the request managers for one key. requestManager is always recreated and given
        /// the main form. requestSalesAEManager stays null unless estimates are shown for one of
        /// the two sales keys. The yield-group flag is cleared first and set again only for the
        /// treasury key, so it does not carry over from a previous key.
        /// </summary>
        private void InitRequests(string initStateKey)
		{
            itIsMemberOfYieldGroup = false;
            requestSalesAEManager = null;
			requestManager = null;

			requestManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
			requestManager.mainForm = mainForm;

			string initFileName = null;

			// Sales keys with estimates get a second, separate manager. It loads a fixed embedded
			// helper request plus the request named by the key with "Help" appended, e.g.
			// "EnterpriseValuetoSalesHelp".
			if (ShowEstimates)
			{
				if ((initStateKey == "PricetoRevenueperShareTTM") || (initStateKey == "EnterpriseValuetoSales"))
				{
					requestSalesAEManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
					requestSalesAEManager.mainForm = mainForm;

                    requestSalesAEManager.AddRequest("DorteRo.KeyStats.Valuation.PriceToBook.ValHelpersData.xml");

					initFileName = null;
					initFileName = FormatLocalRawTSRequest(initStateKey + "Help");
					// A null or empty file name means no local request was found for that name, so
					// the collect step is skipped instead of failing.
					if ((initFileName != null) && (initFileName.Length > 0))
					{
						requestSalesAEManager.CollectRawTSRequestFromXML(initFileName);
					}
				}
			}

			// For the treasury comparison, the yield-curve request is collected into
			// requestManager before the key's own request is added.
			if (initStateKey == "DividendYieldPerc10YrTreasury")
			{
				initFileName = null;
				initFileName = FormatLocalRawTSRequestTreasureYieldCurve(initStateKey);
				if ((initFileName != null) && (initFileName.Length > 0))
				{
					requestManager.CollectRawTSRequestFromXML(initFileName);
				}
			}

			// Every key, the treasury one included, then adds its own request to the same
			// requestManager.
			initFileName = null;
			initFileName = FormatLocalRawTSRequest(initStateKey);
			if ((initFileName != null) && (initFileName.Length > 0))
			{
				requestManager.CollectRawTSRequestFromXML(initFileName);
			}

			if (initStateKey == "DividendYieldPerc10YrTreasury")
			{
                itIsMemberOfYieldGroup = true;
			}
		}
        /// <summary>
        /// Empties and deactivates all eleven series: five lines, four candles and two point
        /// series. They stay hidden until something sets Active again.
        /// </summary>
        private void ClearInternalHolders()
		{
			line1.Clear();
			line2.Clear();
			line3.Clear();
            line4.Clear();
            line5.Clear();

			candle1.Clear();
			candle2.Clear();

            points1.Clear();
            points2.Clear();

			candle3.Clear();
			candle4.Clear();

			line3.Active = false;
			line1.Active = false;
			line2.Active = false;
            line4.Active = false;
            line5.Active = false;

			candle1.Active = false;
			candle2.Active = false;
			candle3.Active = false;
			candle4.Active = false;

            points1.Active = false;
            points2.Active = false;
        }
        /// <summary>
        /// Order matters: date bounds are read first, then the optional clearing by base date runs
        /// in relative line mode only, then the zoom is applied and the top and bottom views are
        /// corrected last.
        /// </summary>
        private void FillDataByKeys()
		{
			InitBaseDate();	

			if (holderTopState == HolderTopState.hsLineRelative)
			{
			    InitDataByBaseDate();
			}
            InitDataByZoom();

			// With no comparison symbol (compareCode exactly "NONE"; the ordinal compare is
			// case-sensitive), the top state is recomputed through SetTopState before the views
			// are corrected.
			if (((string.CompareOrdinal(context.compareCode, "NONE") == 0)))
			{
				if (relativeTopButtonState == RelativeTopButtonState.hrvRelative)
				{
					relativeTopButtonState = RelativeTopButtonState.hrvRelative;
				}
				SetTopState();
			}


			correctTop();
			correctBottomView();
		}
        /// <summary>
        /// Takes the first response row as maxDate and the last as minDate, so the rows are
        /// expected newest first. For example, with three rows, row 0 gives maxDate and row 2 gives
        /// minDate. Each end is checked by ValidateDate on its own, and an invalid value leaves
        /// that field unchanged. With no rows, both fields keep their previous values.
        /// </summary>
        private void InitBaseDate()
		{
			DataRow[] rows = requestManager.GetResponseByKey(action.initStateKey, action.initStateKey, null, "tkrFakeCell", "D");
			if (rows.Length > 0)
			{
				if (DorteRo.commonManagement.CommonFunctions.ValidateDate((string)rows[0]["value"]))
				{
                    maxDate = Convert.ToDateTime(rows[0]["value"]);
				}

				if (DorteRo.commonManagement.CommonFunctions.ValidateDate((string)rows[rows.Length-1]["value"]))
				{
                    minDate = Convert.ToDateTime(rows[rows.Length - 1]["value"]);
				}
			}
		}
        /// <summary>
        /// Passes baseDate and endDate to ClearDataByMinMaxDate for the ticker cell first, then for
        /// the comparison cell.
        /// </summary>
        private void InitDataByBaseDate()
		{
			try
			{
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, action.initStateKey, "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, action.initStateKey, action.initStateKey, "cmpFakeCell");
			}
			catch (Exception) { }
		}
		/// <summary>
		/// Lets the legend size its column widths automatically.
		/// </summary>
		private void SetLegendsWidth()
		{
			topChart.Legend.ColumnWidthAuto = true;
		}
		#endregion
	}
}
