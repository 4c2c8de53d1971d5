/*
 * Adds the valuation-history control's chart menus, details dialog and statistics panel. A details
 * click builds a modal dialog with two drill-down holders, one initialised for performance display
 * and one for value display, and adds a pair of series to each according to the current action's
 * initStateKey. Context-menu items are shown, hidden and checked from the chart's state and the
 * control's role (whoI). Mouse moves record the pointer position that FillStatistics later passes
 * to seriesStatistics for up to three active lines. Clipping commands store new main-chart limits,
 * then push and save them through inherited helpers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using farpoint = FarPoint.Win.Spread;

using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.ValuationHistory
{
	public partial class ValuationHistory : BaseHolderControl
	{
		/// <summary>
		/// Opens the details dialog for the current ratio. Both holders get the same frequency and
		/// baseDate, and each selected case adds its series to the performance holder first and
		/// then to the absolute holder, so the two views show matching pairs. An initStateKey with
		/// no matching case shows nothing, and the dialog is still disposed below.
		/// </summary>
		private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CustomChart.DetailsPresentation detailsPresentation = new CustomChart.DetailsPresentation();
			detailsPresentation.drillDownHolderPerformance.frequency = frequency;
			detailsPresentation.drillDownHolderPerformance.baseDate = baseDate;
			// Each holder is initialised with the same main form and context; only the display
			// mode differs, performance here and value on the next line.
			detailsPresentation.drillDownHolderPerformance.InitForDetals(this.mainForm, context, ContextBase.DisplayAs.performance);
			detailsPresentation.drillDownHolderAbsolute.InitForDetals(this.mainForm, context, ContextBase.DisplayAs.value); 
			// One ActionDescription is built from fixed literal arguments and shared by every
			// case. Each case that uses it overwrites initStateKey and title before passing it to
			// addLineFromOuterForm. Only one case runs per click, so values set in one case never
			// reach another.
			ActionDescription aCtion = new ActionDescription("ind", "executeElementInd", "displayName", "keyOfHolder", "initStateKey",
							"keyOfContextPresentation", "internalParameter", "keyOfFormat", "synchronizationPath", "parentInd", "groupName", "hiddenElement",
							"mainGUID", "layoutDescription", "kind","exportToExcel", "useInReport", "mainChartScale",0,0,false,false,true,true,"0",
							false,false, false);

			// The absolute holder gets frequency and baseDate here for the first time; the
			// performance holder is given them again, matching what it received before
			// initialisation.
			detailsPresentation.drillDownHolderPerformance.frequency = frequency;
			detailsPresentation.drillDownHolderPerformance.baseDate = baseDate;
			detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
			detailsPresentation.drillDownHolderAbsolute.baseDate = baseDate;

			// The switch reads the control's own action field, not the local aCtion built above.
			// The key must match a case label exactly, including case and spacing, or no dialog
			// appears.
			switch (action.initStateKey)
			{
				// Adds the same pair of series to both holders, passing aCtion with the second
				// call. The first series in each holder gets false for the second and third flags,
				// the second gets true.
				case ("PriceToFreeCashFlowAdjusted"):
					detailsPresentation.labelTitle.Text = "Price / Free Cash Flow Adjusted";

					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);

					// These two values are what the holders receive through aCtion on the next two
					// addLineFromOuterForm calls that pass it.
					aCtion.initStateKey = "FreeCashFlowAdjustedperShare";
					aCtion.title = "FCF Adjusted";
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namee4127c80cc81425d89327a08eb4e3c76", aCtion);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namee4127c80cc81425d89327a08eb4e3c76", aCtion);

					// ShowDialog blocks until the user closes the dialog, so the Dispose after the
					// switch runs only once the dialog is gone.
					detailsPresentation.ShowDialog();
					break; 
				case ("PricetoEBITDA"):
					detailsPresentation.labelTitle.Text = "Price / EBITDA TTM";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);

					aCtion.initStateKey = "EBITDAperShare";
					aCtion.title = "EBITDA TTM";
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name74f8fdbef8ff4ffd99e2b7c151721d23", aCtion);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name74f8fdbef8ff4ffd99e2b7c151721d23", aCtion);

					detailsPresentation.ShowDialog();
					break; 
				case ("PETTM"):
					detailsPresentation.labelTitle.Text = "P/E - TTM";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					// The four P/E cases add the same second series name and differ only in the
					// title text and the initStateKey and title carried by aCtion.
					aCtion.initStateKey = "EPS - 12M";
					aCtion.title = "EPS - 12M";
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name9fda63c759024770aecbbb5364077478", aCtion);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name9fda63c759024770aecbbb5364077478", aCtion);

					detailsPresentation.ShowDialog();
					break; 
				case ("PEF12M"):
					detailsPresentation.labelTitle.Text = "P/E - F12M";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					aCtion.initStateKey = "EPSF12M";
					aCtion.title = "EPS F12M";
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name9fda63c759024770aecbbb5364077478", aCtion);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name9fda63c759024770aecbbb5364077478", aCtion);

					detailsPresentation.ShowDialog();
					break; 
				case ("PEF1"):
					detailsPresentation.labelTitle.Text = "P/E - F1";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					aCtion.initStateKey = "EPS F1";
					aCtion.title = "EPS F1";
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name9fda63c759024770aecbbb5364077478", aCtion);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name9fda63c759024770aecbbb5364077478", aCtion);

					detailsPresentation.ShowDialog();
					break; 
				case ("PEF2"):
					detailsPresentation.labelTitle.Text = "P/E - F2";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					aCtion.initStateKey = "EPS F2";
					aCtion.title = "EPS F2";
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name9fda63c759024770aecbbb5364077478", aCtion);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name9fda63c759024770aecbbb5364077478", aCtion);

					detailsPresentation.ShowDialog();
					break; 
				case ("PricetoTangibleBookTTM"):
					detailsPresentation.labelTitle.Text = "Price / Tangible Book TTM";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					// This case passes null instead of aCtion, so each holder gets only the series
					// name for both lines.
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name9a9e6b081f4e4752bb5ad023107951e1", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name9a9e6b081f4e4752bb5ad023107951e1", null);

					detailsPresentation.ShowDialog();
					break; 
				case ("PricetoCashFlow"):
					detailsPresentation.labelTitle.Text = "Price / Cash Flow";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namea765b78b44654824a0a77f54e0314930", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namea765b78b44654824a0a77f54e0314930", null);

					detailsPresentation.ShowDialog();
					break; 
				// Both series here are added with all three flags true, unlike the ratio cases
				// whose first series passes false for the last two. The aCtion values set below
				// are not passed on, since both calls pass null.
				case ("PEG"):
					detailsPresentation.labelTitle.Text = "PE F1 / EPS GRE";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Nameb2bb2d84676845a785f956fda3036262", null);
					aCtion.initStateKey = "EPS GR";
					aCtion.title = "EPS GR";
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name2d73d387379e406088fd15a39c22cb3f", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Nameb2bb2d84676845a785f956fda3036262", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name2d73d387379e406088fd15a39c22cb3f", null);

					detailsPresentation.ShowDialog();
					break; 
				
				case ("EPSGRE1SD"):
					detailsPresentation.labelTitle.Text = "PE F12M / EPS GRE (PEG)";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name5e590e923d1d493296e47271a414a04b", null);
					aCtion.initStateKey = "EPS GR";
					aCtion.title = "EPS GR";
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name2d73d387379e406088fd15a39c22cb3f", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name5e590e923d1d493296e47271a414a04b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name2d73d387379e406088fd15a39c22cb3f", null);

					detailsPresentation.ShowDialog();
					break; 
				// aCtion is given values here, but both holders receive null for it, so only the
				// series names reach them.
				case ("PricetoBookTTM"):
					detailsPresentation.labelTitle.Text = "Price / Book";
					aCtion.initStateKey = "Book Per Share";
					aCtion.title = "Book Per Share";

					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namea190013018b34f67ad8a69735bd3b4f6", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namea190013018b34f67ad8a69735bd3b4f6", null);

					detailsPresentation.ShowDialog();
					break; 
				case ("PricetoCashFlowperShareTTM"):
					detailsPresentation.labelTitle.Text = "Price / Free Cash Flow";
					aCtion.initStateKey = "Free Cash Flow Per Share";
					aCtion.title = "Free Cash Flow Per Share";

					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name055fdc76ff7b4012b3f82a0e814a286f", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name055fdc76ff7b4012b3f82a0e814a286f", null);

					detailsPresentation.ShowDialog();
					break; 
				// The second series in each holder is added with no name and false as the first
				// flag; it is described only by aCtion, whose initStateKey and title are set just
				// above.
				case ("CashFlowYield"):
					detailsPresentation.labelTitle.Text = "Cash Flow Yield%";
					aCtion.initStateKey = "Market Cap";
					aCtion.title = "Market Cap";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name791441b0ff6e4d6796ce9df9113b4d71", null);
					// The same aCtion object goes to both holders, and it is not changed between
					// the two calls, so both views get the same second series description.
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(false, true, true, null, aCtion);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name791441b0ff6e4d6796ce9df9113b4d71", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(false, true, true, null, aCtion);

					detailsPresentation.ShowDialog();
					break;

				// Unlike the other P/... cases that set aCtion, this one passes it with the named
				// second series to both holders.
				case ("PricetoRevenueperShareTTM"):
					detailsPresentation.labelTitle.Text = "Price / Sales TTM";
					aCtion.initStateKey = "Revenue per Share";
					aCtion.title = "Revenue per Share";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namef04610b5e5464955a29b936d5cf2457d", aCtion);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namef04610b5e5464955a29b936d5cf2457d", aCtion);

					detailsPresentation.ShowDialog();
					break; 
				// The three EV cases share the same first series in each holder and differ only in
				// the second series name and title.
				case ("EnterpriseValuetoEBITDATTM"):
					detailsPresentation.labelTitle.Text = "EV / EBITDA";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namedfc8f6d17c4f4361801ed757e4084c00", null);
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name942872e79a224f79bfaaa9e17a5b997b", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namedfc8f6d17c4f4361801ed757e4084c00", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name942872e79a224f79bfaaa9e17a5b997b", null);

					detailsPresentation.ShowDialog();
					break; 
				case ("EnterpriseValuetoEBITDAF12M"):
					detailsPresentation.labelTitle.Text = "EV / EBITDA F12M";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namedfc8f6d17c4f4361801ed757e4084c00", null);
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namea32cb8a330ea4a3295d99f6cd7e420af", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namedfc8f6d17c4f4361801ed757e4084c00", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namea32cb8a330ea4a3295d99f6cd7e420af", null);

					detailsPresentation.ShowDialog();
					break; 
				case ("EnterpriseValuetoEBIT"):
					detailsPresentation.labelTitle.Text = "EV / EBIT";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namedfc8f6d17c4f4361801ed757e4084c00", null);
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namebd79cbfeaa8648acb1ec1e72a48287e7", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namedfc8f6d17c4f4361801ed757e4084c00", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namebd79cbfeaa8648acb1ec1e72a48287e7", null);

					detailsPresentation.ShowDialog();
					break; 
				// The second series has no name and is described only by aCtion. The repeated
				// assignments below give the absolute holder the same values as the performance
				// holder.
				case ("EnterpriseValuetoSales"):
					detailsPresentation.labelTitle.Text = "EV / Sales";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namedfc8f6d17c4f4361801ed757e4084c00", null);
					aCtion.initStateKey = "Sales";
					aCtion.title = "Sales";
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, null, aCtion);

					aCtion.initStateKey = "Sales";
					aCtion.title = "Sales";
					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namedfc8f6d17c4f4361801ed757e4084c00", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, null, aCtion);

					detailsPresentation.ShowDialog();
					break; 
				case ("EnterpriseValuetoFCF"):
					detailsPresentation.labelTitle.Text = "EV / FCF";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namedfc8f6d17c4f4361801ed757e4084c00", null);
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name791441b0ff6e4d6796ce9df9113b4d71", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namedfc8f6d17c4f4361801ed757e4084c00", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name791441b0ff6e4d6796ce9df9113b4d71", null);

					detailsPresentation.ShowDialog();
					break; 
				case ("DividendYieldPerc"):
					detailsPresentation.labelTitle.Text = "Dividend Yield %";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name573c0b3947f5483eb5b37bdab1897a1f", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name573c0b3947f5483eb5b37bdab1897a1f", null);

					detailsPresentation.ShowDialog();
					break; 
				// Adds the same title and series as the DividendYieldPerc case; only the key that
				// selects it differs.
				case ("DividendYieldPerc10YrTreasury"):
					detailsPresentation.labelTitle.Text = "Dividend Yield %";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name573c0b3947f5483eb5b37bdab1897a1f", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name573c0b3947f5483eb5b37bdab1897a1f", null);

					detailsPresentation.ShowDialog();
					break; 
				case ("EarningsYieldPerc"):
					detailsPresentation.labelTitle.Text = "Earnings Yield %";
					detailsPresentation.drillDownHolderPerformance.frequency = frequency;
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namedb62e197bfb94ab1985b470e53726347", null);

					detailsPresentation.drillDownHolderAbsolute.frequency = frequency;
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
					detailsPresentation.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namedb62e197bfb94ab1985b470e53726347", null);

					detailsPresentation.ShowDialog();
					break; 
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is released here,
			// whether or not a case matched.
			detailsPresentation.Dispose();
			detailsPresentation = null;
		}
		
		/// <summary>
		/// Shows or hides the chart header and the right label together, following the menu check,
		/// then calls SetModelManageOnThePlace as the other view toggles do.
		/// </summary>
		private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			topChart.Header.Visible = headerToolStripMenuItem.Checked;
			rightLabel.Visible = headerToolStripMenuItem.Checked;
			SetModelManageOnThePlace();
		}

		/// <summary>
		/// Keeps the chart legend's visibility equal to the menu item's check, then calls
		/// SetModelManageOnThePlace.
		/// </summary>
		private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			topChart.Legend.Visible = legendToolStripMenuItem.Checked;
			SetModelManageOnThePlace();
		}
		/// <summary>
		/// A checked item turns bottom-axis labels to 90 degrees, an unchecked one sets 0. The
		/// Opening handler reads the angle back as checked only when it equals exactly 90.
		/// </summary>
		private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
			SetModelManageOnThePlace();
		}

		/// <summary>
		/// Prepares the chart menu each time it opens. Visibility is set from topChart and
		/// viewButtonState first, then the loop may override some items by their Text for report
		/// and design-time roles. When ToolbarsManager is hidden, the menu is cancelled instead.
		/// </summary>
		private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
		{
			// Display Data and Scale are enabled only in hvBar view; in any other view they can
			// still be visible but are greyed out.
			displayDataToolStripMenuItem.Enabled = viewButtonState == ValuationHistory.ViewButtonState.hvBar;
			scaleToolStripMenuItem.Enabled = viewButtonState == ValuationHistory.ViewButtonState.hvBar;
			displayDataToolStripMenuItem.Visible = topChart.Visible;
			clipingToolStripMenuItem.Visible = topChart.Visible;
			// This separator follows the clipping item's visibility rather than the chart's
			// directly, so it hides whenever that item is hidden.
			toolStripSeparator4.Visible = clipingToolStripMenuItem.Visible;
			scaleToolStripMenuItem.Visible = topChart.Visible;
			toolStripSeparator1.Visible = topChart.Visible;
			legendToolStripMenuItem.Visible = topChart.Visible;
			bottomLegend90ToolStripMenuItem.Visible = topChart.Visible;

			// The settings above are already applied when this cancels, so the next opening starts
			// from them again.
			if (!ToolbarsManager.Visible)
			{
				e.Cancel = true;
				return;
			}
			
			ContextMenuStrip menuStrip = sender as  ContextMenuStrip;
			// sender is cast with as, so an opener other than a ContextMenuStrip skips the
			// drop-down direction correction and the rest still runs.
			if (menuStrip != null) CommonFunctions.CorrectDropDownDirection(menuStrip);

			// Items are matched by their visible Text, so renaming a menu caption in the designer
			// changes which branch applies to it.
			for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
			{
				if (contextMenuStripChart.Items[i].Text == "View")
				{
					// The View submenu appears only when the control is part of a report, where
					// its three check items are synced to the chart's current state.
					contextMenuStripChart.Items[i].Visible = whoI == whoIam.partOfReport;
					if (whoI == whoIam.partOfReport)
					{
						((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = topChart.Header.Visible;
						((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = topChart.Legend.Visible;
						((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = topChart.Axes.Bottom.Labels.Angle == 90;

						// The string indexer on ToolStripItemCollection returns null for an
						// unknown name, so each of these four separator names must exist in the
						// menu, or setting Visible throws.
						contextMenuStripChart.Items["toolStripSeparator4"].Visible = false;
						contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
						contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
						contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
					}
				}

				// More, Decompose Ratio and Display Data are hidden in report and design-time
				// roles; continue then moves to the next item.
				if (contextMenuStripChart.Items[i].Text == "More..." || contextMenuStripChart.Items[i].Text == "Decompose Ratio..." || contextMenuStripChart.Items[i].Text == "Display Data")
				{
					if (whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomViewOnDesignTime)
					{
						((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = false;
						continue;
					}
				}

				// The Cliping item is hidden in a report and shown in every other role, overriding
				// the chart-based visibility set above.
				if (contextMenuStripChart.Items[i].Text == "Cliping")
					((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = whoI == whoIam.partOfReport ? false : true;
			}

			// Zoom is hidden every time the menu opens, whatever the role or view.
			zoomToolStripMenuItem.Visible = false;
			// Details shows only while enabled, so an item disabled elsewhere is hidden rather
			// than greyed out.
			detailsToolStripMenuItem.Visible = detailsToolStripMenuItem.Enabled;
		}

		/// <summary>
		/// Records the pointer position on every move, since AddLine1, AddLine2 and AddLine3 pass
		/// it to FillStatisticsInfoToSpread. It also shows annotation1 while the pointer is over
		/// the header and stockOvlDescription is set.
		/// </summary>
		private void topChart_MouseMove(object sender, MouseEventArgs e)
		{
			locationOfMouseInChart = e.Location;
			if (topChart.Header.ShapeBounds.Contains(locationOfMouseInChart) && stockOvlDescription != null)
			{
				// Position is computed only when the annotation turns on, so it stays in place
				// while the pointer moves within the header.
				if (!annotation1.Active)
				{
					Steema.TeeChart.Drawing.Graphics3D g = topChart.Graphics3D;
					// Lines[1] is indexed directly, so the annotation's shape must hold at least
					// two lines of text. Only that line's width sets the horizontal position.
					SizeF rc = g.MeasureString(((Steema.TeeChart.Drawing.TextShape)annotation1.Shape).Font, ((Steema.TeeChart.Drawing.TextShape)annotation1.Shape).Lines[1]);
					annotation1.Top = topChart.Header.Top;
					// Centres the text with a 10-pixel allowance. For example, chart width 600 and
					// text width 200 give (600 - 200 + 10) / 2 = 205. Text wider than width + 10
					// gives a negative x, which the next line clamps to 0.
					int xPos = ((topChart.Width - (int)rc.Width + 10)) / 2;
					annotation1.Left = xPos >= 0 ? xPos : 0;
					annotation1.Active = true;
				}
			}
			else annotation1.Active = false;
		}
    
		/// <summary>
		/// Adds statistics for line1 using the main ticker and no compare or classification data.
		/// An inactive line1 adds nothing.
		/// </summary>
		void AddLine1()
		{
			if (!line1.Active) return;
				
			seriesStatistics.FillStatisticsInfoToSpread(topChart, line1, false, false, context, locationOfMouseInChart, null, null, 
				null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, action, context.ticker);
		}
   
		/// <summary>
		/// Adds statistics for line2, the compare series, with the compare code, the classification
		/// indexes and compareTicker. An inactive line2 adds nothing and skips the lookups below.
		/// </summary>
		void AddLine2()
		{
			if (!line2.Active) return;

			// These four start as null and are filled by GetDorveraCalsification through ref. Any
			// it leaves unset reach FillStatisticsInfoToSpread as null.
			string dorveraSectorIndex = null;
			string dorveraMindIndex = null;
			string dorveraXIndIndex = null;
			string gSectorIndex = null;

			CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);

			// Passed as the third argument of FillStatisticsInfoToSpread; the other two lines
			// always pass false there.
			bool inAgregateOrCompare = CommonFunctions.ItIsAgrCompare(context, requestManager);

			seriesStatistics.FillStatisticsInfoToSpread(topChart, line2, inAgregateOrCompare, false, context, locationOfMouseInChart, 
				context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, action, context.compareTicker);
		}
		
		/// <summary>
		/// Adds statistics for line3 with no compare data and string.Empty as the ticker, where
		/// line1 uses context.ticker and line2 uses context.compareTicker.
		/// </summary>
		void AddLine3()
		{
			if (!line3.Active) return;

			seriesStatistics.FillStatisticsInfoToSpread(topChart, line3, false, false, context, locationOfMouseInChart,
				null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, action, string.Empty);
		}

		/// <summary>
		/// Refills the statistics panel for the three chart lines in order 1, 2, 3. In a report it
		/// does nothing unless the PrintStatistic setting is on.
		/// </summary>
		public void FillStatistics()
		{
			if (whoI == whoIam.partOfReport && !Properties.Settings.Default.PrintStatistic) return;

			// The panel is hidden while either candle series is active; the lines are still added
			// below, so the data is ready if it is shown again.
			seriesStatistics.Visible = !candle1.Active && !candle3.Active;
			// All three line calls run between StartEdit and EndEdit, so each of them must return
			// normally for EndEdit to be reached.
			seriesStatistics.StartEdit();
			AddLine1();
			AddLine2();
			AddLine3();
			seriesStatistics.EndEdit();
		 }

		/// <summary>
		/// Opens ChartClipMinMax preset with the current panel-1 limits. Only an OK result applies
		/// the dialog's values; cancelling keeps the old limits.
		/// </summary>
		private void clipingCustomToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChartClipMinMax ccmm = new ChartClipMinMax();

			ccmm.SetMinMax(panel1_mainChartMin, panel1_mainChartMax);
			if (ccmm.ShowDialog() == DialogResult.OK)
			{
				// Both values are cast to double and always applied to panel 1; nothing here
				// checks that the minimum is below the maximum.
				SetCliping((double)ccmm.nmMin.Value, (double)ccmm.nmMax.Value, 1);
			}
		}

		/// <summary>
		/// Resets panel 1 to the limits stored in action.mainChartMin and mainChartMax by sending
		/// them through the same SetCliping path as a custom clip.
		/// </summary>
		private void clipingDefaultToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetCliping(action.mainChartMin, action.mainChartMax, 1);
		}
 
		/// <summary>
		/// Stores the limits, then calls AjasMinMax, UpdateCurrentLimits and SaveCurrentLimits in
		/// that order. The panel1 fields are written whatever panelNumber is; the number is only
		/// forwarded to UpdateCurrentLimits.
		/// </summary>
		public override void SetCliping(double minimum, double maximum, int panelNumber)
		{
			panel1_mainChartMin = minimum;
			panel1_mainChartMax = maximum;
			AjasMinMax();
			// UpdateCurrentLimits always receives an empty window title from this path.
			string lastWindowTitle = string.Empty;
 			// Gets the stored fields rather than the raw arguments, with the main ticker and the
 			// current action.
 			UpdateCurrentLimits(lastWindowTitle, context.ticker, panel1_mainChartMin, panel1_mainChartMax, panelNumber, action);
			// Runs after UpdateCurrentLimits so that the limits just passed on are the ones saved
			// for this action.
			SaveCurrentLimits(action);
		}

		/// <summary>
		/// Invalidating with true repaints topChart and its child controls after the pointer leaves
		/// a toolbar element.
		/// </summary>
		private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			topChart.Invalidate(true);
		}
	}
}
