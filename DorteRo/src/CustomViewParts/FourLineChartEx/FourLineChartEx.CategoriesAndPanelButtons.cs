/*
 * Handles per-line category and time-series choices, panel switching, the save prompt for changed
 * charts and per-series clipping for a chart with four lines. Each line has its own action
 * (actLine1–4), context (contextLine1–4) and controls; its handlers replace or amend that state,
 * set chartWasChanged when whoI is partOfCustomView, and call DoDisplay to redraw. The Choise…
 * methods open a modal picker and write into the passed context, action, name box and label only
 * when it returns OK, reporting the result as a bool. CheckIfItWasChanged reads chartWasChanged
 * and always resets it.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using DorteRo.KeyStats;
using DorteRo.commonGUI;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;
using TeeFont = Steema.TeeChart.TeeFont;
using TeeChart = Steema.TeeChart.TChart;
using HorizAxis = Steema.TeeChart.Axis;
using AngularAxis = Steema.TeeChart.AngularAxis;
using Infragistics.Win;
using DorteRo.commonManagement;

namespace DorteRo.CustomViewParts.FourLineChartEx
{
    public partial class FourLineChartEx : BaseHolderControl
    {
		/// <summary>
		/// Checks the category radio button that matches currentContext.internalState. States not
		/// in the switch leave every button as it was, so the enable step below then depends on
		/// whatever was already checked.
		/// </summary>
		private void RestoreCategoryAndTSByContext(ContextBase currentContext, RadioButton companyRB, RadioButton mfRB, RadioButton etfRB, RadioButton compositeRB, RadioButton aggregateRB, RadioButton indicesRB, RadioButton economicsRB, GroupBox tsBox, RadioButton priceRB, TextBox tsName, GroupBox relativeBox, CheckBox relativeCheck, CheckBox facadeCheckBoxRelative)
		{
			switch(currentContext.internalState)
			{
				case ContextBase.InternalState.stockTicker:
					companyRB.Checked = true;
					break;
				case ContextBase.InternalState.tickerMF:
					mfRB.Checked = true;
					break;
				case ContextBase.InternalState.tickerETF:
					etfRB.Checked = true;
					break;
				case ContextBase.InternalState.industry:
					aggregateRB.Checked = true;
					break;
				case ContextBase.InternalState.indices:
					indicesRB.Checked = true;
					break;
				case ContextBase.InternalState.economic:
					economicsRB.Checked = true;
					break;
				case ContextBase.InternalState.composites:
					compositeRB.Checked = true;
					break;
			}
			// onlyPrice is the negation of companyRB.Checked, so only the company category keeps
			// the time-series and relative controls enabled. For example, state economic checks
			// economicsRB, and with companyRB unchecked the line is forced back to price.
			EnableTSByCategory(!companyRB.Checked, tsBox, priceRB, tsName, relativeBox, relativeCheck, facadeCheckBoxRelative);
		}

		/// <summary>
		/// Either offers to save a changed chart or, when there is nothing to save, removes the
		/// temporary state file. An elementInd with a "-" selects the custom-view branch.
		/// chartWasChanged is reset on every path, so the prompt appears once per change.
		/// </summary>
		public override void CheckIfItWasChanged()
		{    
			// Runs on every call, before any of the checks below.
			ClearCustomizeWork();
			// An elementInd without "-" leads to the "save as custom view" question, and
			// SaveViewAs(true) runs only on Yes.
			if (chartWasChanged && customHolder != null && customHolder.action != null
				&& customHolder.action.elementInd.IndexOf("-") == -1)
			{
				DialogResult result = MessageBox.Show("     " + "The chart definition was changed." + "\n\r" + "Would you like to save chart as custom view?", "ZRS", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
					SaveViewAs(true);

				// Cleared so the next call does not ask again for the same change.
				chartWasChanged = false;
				return;
			}
			else if (chartWasChanged && customHolder != null && customHolder.action != null
				&& customHolder.action.elementInd.IndexOf("-") != -1)
			{
				//for custom view
				if (!hideSaveAsButton)
				{
					// Asked only when the Save As button is shown. With hideSaveAsButton set, the
					// changes are saved without asking.
					DialogResult result = MessageBox.Show("Would you like to save changes to the chart definition?", "ZRS", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
						SaveViewAs(false);
				}
				else
				{
					SaveViewAs(false);
				}
				chartWasChanged = false;
				return;
			}
			else if (File.Exists(pathToTempSavingState))
			{
				// A failed delete is ignored, so the method still runs to the end and resets the
				// flag.
				try
				{
					File.Delete(pathToTempSavingState);
				}
				catch (Exception ex)
				{
				}
			}
			chartWasChanged = false;
		}

		/// <summary>
		/// Redraws after the first line's relative check box changes. It skips all work while the
		/// box is disabled or while loadTime is true.
		/// </summary>
		private void checkBoxRelative1_CheckedChanged(object sender, EventArgs e)
		{
			// A change made while the box is disabled does not mark the chart changed or redraw
			// it.
			if(!checkBoxRelative1.Enabled)
				return;

            if (loadTime == false)
            {
				// Only a custom-view part tracks changes, and CheckIfItWasChanged later acts on
				// this flag.
				if (whoI == whoIam.partOfCustomView)
				{
					chartWasChanged = true;
				}

				DoDisplay();
			}
		}

        /// <summary>
        /// Same rules as checkBoxRelative1_CheckedChanged, applied to the second line's check box.
        /// </summary>
        private void checkBoxRelative2_CheckedChanged(object sender, EventArgs e)
		{
			if(!checkBoxRelative2.Enabled)
				return;

			if (loadTime == false)
			{
				if (whoI == whoIam.partOfCustomView)
				{
					chartWasChanged = true;
				}

				DoDisplay();
			}
		}

        /// <summary>
        /// Same rules as checkBoxRelative1_CheckedChanged, applied to the third line's check box.
        /// </summary>
        private void checkBoxRelative3_CheckedChanged(object sender, EventArgs e)
		{
			if(!checkBoxRelative3.Enabled)
				return;

			if (loadTime == false)
			{
				if (whoI == whoIam.partOfCustomView)
				{
					chartWasChanged = true;
				}

				DoDisplay();
			}
		}

        /// <summary>
        /// Same rules as checkBoxRelative1_CheckedChanged, applied to the fourth line's check box.
        /// </summary>
        private void checkBoxRelative4_CheckedChanged(object sender, EventArgs e)
		{
			if(!checkBoxRelative4.Enabled)
				return;

			if (loadTime == false)
			{
				if (whoI == whoIam.partOfCustomView)
				{
					chartWasChanged = true;
				}

				DoDisplay();
			}
		}

		/// <summary>
		/// clipping
		/// </summary>
        private void line_BeforeDrawValues(object sender, Graphics3D g)
        {
			// The sender is the series being drawn. Its own horizontal and vertical axes bound the
			// clip area, so a line with its own vertical axis stays inside its pane.
			Series l = sender as Series;
			int l_start = l.GetHorizAxis.IStartPos;
			int l_end = l.GetHorizAxis.IEndPos;
			int t_start = l.GetVertAxis.IStartPos;
			int t_end = l.GetVertAxis.IEndPos;
			// Example: horizontal 50–400 and vertical 20–180 give a clip rectangle from (50,20) to
			// (400,180). Points outside it are not painted over other panes.
			topChart.Graphics3D.ClipRectangle(l_start, t_start, l_end, t_end);
		}

		private void line_AfterDrawValues(object sender, Graphics3D g)
        {
			// Removes the clip set in line_BeforeDrawValues. Without this, the rectangle would
			// stay on topChart's Graphics3D for later drawing.
			topChart.Graphics3D.ClearClipRegions();
		}

		private void ultraDockManagerBottom_AfterPaneButtonClick(object sender, PaneButtonEventArgs e)
		{
			// Stores whether the Options pane is pinned in the application settings after any pane
			// button click.
			DorteRo.Properties.Settings.Default.FourPanelChartOptionsOpen = ultraDockManagerBottom.ControlPanes["Options"].Pinned;
		}


		#region Daily Tab
		private void category_1_RadioButton_Click(object sender, EventArgs e)
		{
			// Only a checked radio button completes the choice. A non-RadioButton sender, or one
			// left unchecked, is ignored.
			RadioButton rb = sender as RadioButton;
			if (rb == null || rb.Checked == false)
				return;

			CompliteChoiceLine1(true);
		}

        private void category_2_RadioButton_Click(object sender, EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			if (rb == null || rb.Checked == false)
				return;

			CompliteChoiceLine2(true);
		}

        private void category_3_RadioButton_Click(object sender, EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			if (rb == null || rb.Checked == false)
				return;

			CompliteChoiceLine3(true);
		}

        private void category_4_RadioButton_Click(object sender, EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			if (rb == null || rb.Checked == false)
				return;

			CompliteChoiceLine4(true);
		}

		/// <summary>
		/// With onlyPrice, it forces price, unchecks the relative box and clears the series name
		/// before disabling the boxes. Otherwise it only re-enables the boxes and keeps the current
		/// selections.
		/// </summary>
		private void EnableTSByCategory(bool onlyPrice, GroupBox tsBox, RadioButton priceRB, TextBox tsName, GroupBox relativeBox, CheckBox relativeCheck, CheckBox facadeRelativeCheck)
		{
			if (onlyPrice)
			{
				priceRB.Checked = true;
				relativeCheck.Checked = false;
				tsName.Text = string.Empty;
				tsBox.Enabled = false;
				relativeBox.Enabled = false;
				facadeRelativeCheck.Enabled = false;
			}
			else
			{
				tsBox.Enabled = true;
				relativeBox.Enabled = true;
				facadeRelativeCheck.Enabled = true;
			}
		}

		/// <summary>
		/// Lets the user pick an economic series. On OK it replaces currentAction with a clone of a
		/// fixed action and fills the context, label and name box from the selected row. It returns
		/// false and changes nothing on Cancel, and the dialog is disposed either way.
		/// </summary>
		private bool ChoiseEconomic(ref ActionDescription currentAction, ContextBase currentContext, TextBox currentNameOfCategory, Label currentLabel)
		{
			bool ret = false;
			EconomicOvlMap map = new EconomicOvlMap();
			// The side navigation is built into the map's explorer bars before Init runs.
			mainForm.navigationManagerForStockTickers.CreateEconomicOvlSideNavigation(map.leftUltraExplorerBar, map.rightUltraExplorerBar);
			map.Init();
			if (map.ShowDialog() == DialogResult.OK)
			{
				currentAction = mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();
				currentContext.ticker = map.key;
				SetLabelType(currentLabel, "Economic");
				currentContext.internalState = ContextBase.InternalState.economic;
				// The selected node's Tag must be a DataRow with string DisplayName and Frequency
				// columns. A null or DBNull value there would make the casts below throw.
				DataRow row = ((Infragistics.Shared.SubObjectBase)map.nodeKey).Tag as DataRow;
				SetMainCompareNameAndCode(currentNameOfCategory, (string)row["DisplayName"]);
				// The title is read back from the text box just filled, so it equals the row's
				// DisplayName.
				currentAction.title = currentNameOfCategory.Text;
				// Quotes are stripped and only the first comma-separated code counts. For example,
				// "\"Q,A\"" becomes "Q,A", the first code is "Q", and the quarterly key is chosen.
				string frequency = ((string)row["Frequency"]).Replace("\"", "");
				string[] periods = frequency.Split(',');
				switch (periods[0].Trim())
                {
					case "W":
						currentAction.initStateKey = "economicWeeklyPricePerformance";
                        break;
					case "M":
						currentAction.initStateKey = "economicMonthlyPricePerformance";
						break;
					case "Q":
						currentAction.initStateKey = "economicQtrPricePerformance";
						break;
					case "A":
						currentAction.initStateKey = "economicAnualPricePerformance";
						break;
					// Any unknown first code falls back to the monthly key.
					default:
						currentAction.initStateKey = "economicMonthlyPricePerformance";
						break;
				}
				ret = true;
			}
			map.Dispose();
			map = null;
			return ret;
		}

		/// <summary>
		/// Lets the user pick a composite. On OK it stores the key, composite ID and name in the
		/// context. Unlike the other pickers it leaves currentAction.title as the cloned action has
		/// it.
		/// </summary>
		private bool ChoiseComposites(ref ActionDescription currentAction, ContextBase currentContext, TextBox currentNameOfCategory, Label currentLabel)
		{
			bool shifted = false;
			ZrsCompositesMap zrsCompositesMap = new ZrsCompositesMap();
			zrsCompositesMap.Init();
			if (zrsCompositesMap.ShowDialog() == DialogResult.OK)
			{
				currentAction = mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();
				currentContext.ticker = zrsCompositesMap.key;
				// The element must hold string CompositesID and CompositesName values, because
				// both are cast directly.
				currentContext.compareCompositeID = (string)zrsCompositesMap.element["CompositesID"];
				currentContext.compareCompositeName = (string)zrsCompositesMap.element["CompositesName"];
				SetLabelType(currentLabel, "Composite");
				currentContext.internalState = ContextBase.InternalState.composites;
				SetMainCompareNameAndCode(currentNameOfCategory, (string)zrsCompositesMap.element["CompositesName"]);
				shifted = true;
			}
			zrsCompositesMap.Dispose();
			zrsCompositesMap = null;
			return shifted;
		}

		/// <summary>
		/// Lets the user pick an index. The action title comes from requestManager.GetIndexName for
		/// the chosen key and is then copied into the name box.
		/// </summary>
		private bool ChoiseIndices(ref ActionDescription currentAction, ContextBase currentContext, TextBox currentNameOfCategory, Label currentLabel, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager)
		{
			bool shifted = false;
			IndexesMap indexesMap = new IndexesMap();
			mainForm.navigationManagerForStockTickers.CreateIndexesSideNavigation(indexesMap.leftUltraExplorerBar, indexesMap.rightUltraExplorerBar);
			indexesMap.Init();
			if (indexesMap.ShowDialog() == DialogResult.OK)
			{
				currentAction = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();
				currentContext.ticker = indexesMap.key;
				currentAction.title = requestManager.GetIndexName(indexesMap.key);
				// typeOfMainIndustry is not changed here, so the label uses whatever value the
				// context already held. Codes outside SetLabelType's list show "Indices:".
				SetLabelType(currentLabel, currentContext.typeOfMainIndustry);
				currentContext.internalState = ContextBase.InternalState.indices;
				SetMainCompareNameAndCode(currentNameOfCategory, currentAction.title);
				shifted = true;
			}
			indexesMap.Dispose();
			indexesMap = null;
			return shifted;
		}

		/// <summary>
		/// Lets the user pick an industry grouping. The selected code is stored both as
		/// mainIndustryAnalysisCode and as ticker, alongside its type.
		/// </summary>
		private bool ChoiseAgregate(ref ActionDescription currentAction, ContextBase currentContext, TextBox currentNameOfCategory, Label currentLabel)
		{
			bool shifted = false;
			IndustryExplorer ovlMap = new IndustryExplorer();
			ovlMap.asCompare = false;
			ovlMap.mainForm = mainForm;
			if (ovlMap.ShowDialog() == DialogResult.OK)
			{
				currentAction = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();
				currentContext.typeOfMainIndustry = ovlMap.selectedType;
				currentContext.mainIndustryAnalysisCode = ovlMap.selectedCode;
				currentContext.ticker = ovlMap.selectedCode;
				SetLabelType(currentLabel, ovlMap.selectedType);
				// The industry state makes the clipping handler build its key as type_code instead
				// of using the ticker.
				currentContext.internalState = ContextBase.InternalState.industry;
				currentAction.title = ovlMap.selectedName;
				SetMainCompareNameAndCode(currentNameOfCategory, ovlMap.selectedName);
				shifted = true;
			}
			ovlMap.Dispose();
			ovlMap = null;
			return shifted;
		}

		/// <summary>
		/// Shows the mutual-fund lookup and, on OK, writes only the chosen ticker into the name
		/// box. The context and action are left to the caller.
		/// </summary>
		private bool ChoiseMF(TextBox currentNameOfCategory)
		{
			bool ret = false;
			TickerListLookUpMF map = new TickerListLookUpMF();
			map.typeOfList = CommonFunctions.TypeOfUniverseList.mutualFunds;
			map.parent = CommonFunctions.main;
			// The wait cursor covers only the list loading, before the dialog opens.
			Cursor = Cursors.WaitCursor;
			map.InitSearchByFullUniverseList();
			Cursor = Cursors.Default;
			if (map.ShowDialog() == DialogResult.OK)
			{
				currentNameOfCategory.Text = map.tickerToSet;
				ret = true;
			}
			return ret;
		}
		/// <summary>
		/// Shows the ETF explorer and, on OK, writes the ETF name to the name box and its key to
		/// the context ticker.
		/// </summary>
		private bool ChoiseETF(TextBox currentNameOfCategory, ContextBase currentContext)
		{
			bool ret = false;
			ETFExplorer map = new ETFExplorer();
			CommonFunctions.main.navigationManagerForStockTickers.CreateETFSideNavigation(map.leftUltraExplorerBar, map.rightUltraExplorerBar);
			map.Init();
			if (map.ShowDialog() == DialogResult.OK)
			{
				currentNameOfCategory.Text = map.etfName;
				currentContext.ticker = map.key;
				ret = true;
			}
			return ret;
		}

		private void SetMainCompareNameAndCode(TextBox displayName, string selectedName)
		{
			displayName.Text = selectedName;
		}


		/// <summary>
		/// Maps a type code to the label's caption. Any code not listed, including null, shows
		/// "Indices:".
		/// </summary>
		private void SetLabelType(Label labelType, string selectedType)
		{
			switch (selectedType)
			{
				case "GSECT":
					labelType.Text = "G Sector:";
					break;
				case "SECT":
					labelType.Text = "Sector:";
					break;
				case "MIND":
					labelType.Text = "Industry:";
					break;
				case "XIND":
					labelType.Text = "SubIndustry:";
					break;
				case "ETFTKR":
					labelType.Text = "ETF Ticker:";
					break;
				case "MFTKR":
					labelType.Text = "MF Ticker:";
					break;
				case "TKR":
					labelType.Text = "Ticker:";
					break;
				case "Economic":
					labelType.Text = "Economic:";
					break;
				case "Composite":
					labelType.Text = "Composite:";
					break;
				default:
					labelType.Text = "Indices:";
					break;
			}
		}
		#endregion


		#region Buttons

		/// <summary>
		/// Marks the pressed button flat and the others standard, then shows its panel.
		/// </summary>
		private void buttonPanelOne_Click(object sender, EventArgs e)
        {
			buttonPanelOne.FlatStyle = FlatStyle.Flat;
			buttonPanelTwo.FlatStyle = FlatStyle.Standard;
			buttonPanelThree.FlatStyle = FlatStyle.Standard;
			buttonPanelFour.FlatStyle = FlatStyle.Standard;
			
			// Must run after the FlatStyle assignments, because CorrectFont chooses each font from
			// them.
			SetFont();

			panelOneManage.BringToFront();
		}

        private void buttonPanelTwo_Click(object sender, EventArgs e)
        {
			buttonPanelOne.FlatStyle = FlatStyle.Standard;
			buttonPanelTwo.FlatStyle = FlatStyle.Flat;
			buttonPanelThree.FlatStyle = FlatStyle.Standard;
			buttonPanelFour.FlatStyle = FlatStyle.Standard;

			SetFont();
			panelTwoManage.BringToFront();
		}

        private void buttonPanelThree_Click(object sender, EventArgs e)
        {
			buttonPanelOne.FlatStyle = FlatStyle.Standard;
			buttonPanelTwo.FlatStyle = FlatStyle.Standard;
			buttonPanelThree.FlatStyle = FlatStyle.Flat;
			buttonPanelFour.FlatStyle = FlatStyle.Standard;

			SetFont();
			panelThreeManage.BringToFront();
		}

        private void buttonPanelFour_Click(object sender, EventArgs e)
        {
			buttonPanelOne.FlatStyle = FlatStyle.Standard;
			buttonPanelTwo.FlatStyle = FlatStyle.Standard;
			buttonPanelThree.FlatStyle = FlatStyle.Standard;
			buttonPanelFour.FlatStyle = FlatStyle.Flat;

			SetFont();
			panelFourManage.BringToFront();
		}

		private void SetFont()
		{
			CorrectFont(buttonPanelOne);
			CorrectFont(buttonPanelTwo);
			CorrectFont(buttonPanelThree);
			CorrectFont(buttonPanelFour);

		}

		/// <summary>
		/// Standard buttons get a regular font and the flat (selected) button a bold one. A new
		/// Font object is created on each call.
		/// </summary>
		private void CorrectFont(Button button)
        {
			if (button.FlatStyle == FlatStyle.Standard)
            {
				button.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {
				button.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			}
        }

		#endregion

        #region line 1
		/// <summary>
		/// Unlike category_1_RadioButton_Click, this calls CompliteChoiceLine1 without checking the
		/// button's state.
		/// </summary>
		private void companyRB_1_Click(object sender, EventArgs e)
		{
			CompliteChoiceLine1(true);
		}

		/// <summary>
		/// Replaces actLine1 with a fresh clone of a fixed action, which drops any settings of the
		/// previous action. CorrectActionTitle then adjusts the title using the aggregate and
		/// composite buttons and the category name.
		/// </summary>
		private void ts_price_RB_1_Click(object sender, EventArgs e)
		{
			actLine1 = mainForm.executeManager.GetActionByGUID("Named295603908ea4de9b9cfce26e6a7fa45").Clone();
			CorrectActionTitle(ref actLine1, aggregateRB_1, compositeRB_1, nameOfCategoryTB_1);
			((Control)tsNameTB_1).Text = actLine1.title;
			// A chosen series makes both line buttons usable before the redraw.
			buttonLine1.Enabled = true;
			facadeButtonLine1.Enabled = true;
			if (whoI == whoIam.partOfCustomView)
			{
				chartWasChanged = true;
			}
			DoDisplay();
		}

		/// <summary>
		/// Same flow as ts_price_RB_1_Click, with a different fixed action.
		/// </summary>
		private void ts_brokerrecom_RB_1_Click(object sender, EventArgs e)
		{
			actLine1 = mainForm.executeManager.GetActionByGUID("Name82bdd8c7eca14a4f9dbd75dc76116947").Clone();
			CorrectActionTitle(ref actLine1, aggregateRB_1, compositeRB_1, nameOfCategoryTB_1);
			((Control)tsNameTB_1).Text = actLine1.title;
			buttonLine1.Enabled = true;
			facadeButtonLine1.Enabled = true;
			if (whoI == whoIam.partOfCustomView)
			{
				chartWasChanged = true;
			}
			DoDisplay();
		}

		private void ts_valuation_RB_1_Click(object sender, EventArgs e)
		{
			// Valuation and fundamentals both pass identical arguments to ChoiseTimeSeries, so the
			// handler itself does not say which button was clicked.
			ChoiseTimeSeries(ts_valuation_RB_1, ts_fundamentals_RB_1, ts_price_RB_1, ts_broker_recomen_RB_1, choiseCategory_1, ref actLine1, tsNameTB_1, buttonLine1, aggregateRB_1, compositeRB_1, nameOfCategoryTB_1);
		}

		private void ts_fundamentals_RB_1_Click(object sender, EventArgs e)
		{
			ChoiseTimeSeries(ts_valuation_RB_1, ts_fundamentals_RB_1, ts_price_RB_1, ts_broker_recomen_RB_1, choiseCategory_1, ref actLine1, tsNameTB_1, buttonLine1, aggregateRB_1, compositeRB_1, nameOfCategoryTB_1);
		}

		private void choiseCategory_1_Click(object sender, EventArgs e)
		{
			CompliteChoiceLine1(true);
		}

		#endregion
		#region line 4
		private void companyRB_4_Click(object sender, EventArgs e)
		{
			CompliteChoiceLine4(true);
		}

		/// <summary>
		/// Same flow as ts_price_RB_1_Click, for actLine4.
		/// </summary>
		private void ts_price_RB_4_Click(object sender, EventArgs e)
		{
			actLine4 = mainForm.executeManager.GetActionByGUID("Named295603908ea4de9b9cfce26e6a7fa45").Clone();
			CorrectActionTitle(ref actLine4, aggregateRB_4, compositeRB_4, nameOfCategoryTB_4);
			((Control)tsNameTB_4).Text = actLine4.title;
			buttonLine4.Enabled = true;
			facadeButtonLine4.Enabled = true;
			if (whoI == whoIam.partOfCustomView)
			{
				chartWasChanged = true;
			}
			DoDisplay();
		}

		private void ts_broker_recomen_RB_4_Click(object sender, EventArgs e)
		{
			actLine4 = mainForm.executeManager.GetActionByGUID("Name82bdd8c7eca14a4f9dbd75dc76116947").Clone();
			CorrectActionTitle(ref actLine4, aggregateRB_4, compositeRB_4, nameOfCategoryTB_4);
			((Control)tsNameTB_4).Text = actLine4.title;
			buttonLine4.Enabled = true;
			facadeButtonLine4.Enabled = true;
			if (whoI == whoIam.partOfCustomView)
			{
				chartWasChanged = true;
			}
			DoDisplay();
		}

		private void ts_fundamental_RB_4_Click(object sender, EventArgs e)
		{
			ChoiseTimeSeries(ts_valuation_RB_4, ts_fundamentals_RB_4, ts_price_RB_4, ts_broker_recomen_RB_4, choiseCategory_4, ref actLine4, tsNameTB_4, buttonLine4, aggregateRB_4, compositeRB_4, nameOfCategoryTB_4);
		}

		private void ts_valuation_RB_4_Click(object sender, EventArgs e)
		{
			ChoiseTimeSeries(ts_valuation_RB_4, ts_fundamentals_RB_4, ts_price_RB_4, ts_broker_recomen_RB_4, choiseCategory_4, ref actLine4, tsNameTB_4, buttonLine4, aggregateRB_4, compositeRB_4, nameOfCategoryTB_4);
		}

		private void choiseCategory_4_Click(object sender, EventArgs e)
		{
			CompliteChoiceLine4(true);
		}
		#endregion
		#region line 3
		private void companyRB_3_Click(object sender, EventArgs e)
		{
			CompliteChoiceLine3(true);
		}

		/// <summary>
		/// Same flow as ts_price_RB_1_Click, for actLine3.
		/// </summary>
		private void ts_price_RB_3_Click(object sender, EventArgs e)
		{
			actLine3 = mainForm.executeManager.GetActionByGUID("Named295603908ea4de9b9cfce26e6a7fa45").Clone();
			CorrectActionTitle(ref actLine3, aggregateRB_3, compositeRB_3, nameOfCategoryTB_3);
			((Control)tsNameTB_3).Text = actLine3.title;
			buttonLine3.Enabled = true;
			facadeButtonLine3.Enabled = true;
			if (whoI == whoIam.partOfCustomView)
			{
				chartWasChanged = true;
			}
			DoDisplay();
		}

		private void ts_broker_recomen_RB_3_Click(object sender, EventArgs e)
		{
			actLine3 = mainForm.executeManager.GetActionByGUID("Name82bdd8c7eca14a4f9dbd75dc76116947").Clone();
			CorrectActionTitle(ref actLine3, aggregateRB_3, compositeRB_3, nameOfCategoryTB_3);
			((Control)tsNameTB_3).Text = actLine3.title;
			buttonLine3.Enabled = true;
			facadeButtonLine3.Enabled = true;
			if (whoI == whoIam.partOfCustomView)
			{
				chartWasChanged = true;
			}
			DoDisplay();
		}

		private void ts_fundamentals_RB_3_Click(object sender, EventArgs e)
		{
			ChoiseTimeSeries(ts_valuation_RB_3, ts_fundamentals_RB_3, ts_price_RB_3, ts_broker_recomen_RB_3, choiseCategory_3, ref actLine3, tsNameTB_3, buttonLine3, aggregateRB_3, compositeRB_3, nameOfCategoryTB_3);
		}

		private void ts_valuation_RB_3_Click(object sender, EventArgs e)
		{
			ChoiseTimeSeries(ts_valuation_RB_3, ts_fundamentals_RB_3, ts_price_RB_3, ts_broker_recomen_RB_3, choiseCategory_3, ref actLine3, tsNameTB_3, buttonLine3, aggregateRB_3, compositeRB_3, nameOfCategoryTB_3);
		}

		private void choiseCategory_3_Click(object sender, EventArgs e)
		{
			CompliteChoiceLine3(true);
		}
		#endregion
		#region line 2
		private void companyRB_2_Click(object sender, EventArgs e)
		{
			CompliteChoiceLine2(true);
		}

		/// <summary>
		/// Same flow as ts_price_RB_1_Click, for actLine2.
		/// </summary>
		private void ts_price_RB_2_Click(object sender, EventArgs e)
		{
			actLine2 = mainForm.executeManager.GetActionByGUID("Named295603908ea4de9b9cfce26e6a7fa45").Clone();
			CorrectActionTitle(ref actLine2, aggregateRB_2, compositeRB_2, nameOfCategoryTB_2);
			((Control)tsNameTB_2).Text = actLine2.title;
			buttonLine2.Enabled = true;
			facadeButtonLine2.Enabled = true;
			if (whoI == whoIam.partOfCustomView)
			{
				chartWasChanged = true;
			}
			DoDisplay();
		}

		private void ts_broker_recomen_RB_2_Click(object sender, EventArgs e)
		{
			actLine2 = mainForm.executeManager.GetActionByGUID("Name82bdd8c7eca14a4f9dbd75dc76116947").Clone();
			CorrectActionTitle(ref actLine2, aggregateRB_2, compositeRB_2, nameOfCategoryTB_2);
			((Control)tsNameTB_2).Text = actLine2.title;
			buttonLine2.Enabled = true;
			facadeButtonLine2.Enabled = true;
			if (whoI == whoIam.partOfCustomView)
			{
				chartWasChanged = true;
			}
			DoDisplay();
		}

		private void ts_fundamentals_RB_2_Click(object sender, EventArgs e)
		{
			ChoiseTimeSeries(ts_valuation_RB_2, ts_fundamentals_RB_2, ts_price_RB_2, ts_broker_recomen_RB_2, choiseCategory_2, ref actLine2, tsNameTB_2, buttonLine2, aggregateRB_2, compositeRB_2, nameOfCategoryTB_2);
		}

		private void ts_valuation_RB_2_Click(object sender, EventArgs e)
		{
			ChoiseTimeSeries(ts_valuation_RB_2, ts_fundamentals_RB_2, ts_price_RB_2, ts_broker_recomen_RB_2, choiseCategory_2, ref actLine2, tsNameTB_2, buttonLine2, aggregateRB_2, compositeRB_2, nameOfCategoryTB_2);
		}

		private void choiseCategory_2_Click(object sender, EventArgs e)
		{
			CompliteChoiceLine2(true);
		}

		#endregion

		#region Clip

		/// <summary>
		/// Resets the clicked panel's limits to the action's mainChartMin and mainChartMax, saves
		/// them, and re-fits that panel's axis. A numberOfClickedPanel outside 1–4 only redraws.
		/// </summary>
		private void clipingDefaultToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string newTicker = string.Empty;
			string period = null;
			switch (numberOfClickedPanel)
			{
				case 1:
					period = contextLine1.ticker;
					// For an industry line the key joins type and code. For example, type "SECT"
					// with code "20" gives "SECT_20".
					if(contextLine1.internalState == ContextBase.InternalState.industry)
						period = contextLine1.typeOfMainIndustry + "_" + contextLine1.mainIndustryAnalysisCode;
					UpdateCurrentLimits(newTicker, period, actLine1.mainChartMin, actLine1.mainChartMax, 1, actLine1);
					SaveCurrentLimits(actLine1);
					// Each panel pairs its own axis with two series: panel 1 uses the left axis
					// with line1 and line2, panel 2 axis1 with line4 and line5, and so on.
					AjasMinMax(topChart.Axes.Left, line1, line2, actLine1, 1, contextLine1);
					break;
				case 2:
					period = contextLine2.ticker;
					if (contextLine2.internalState == ContextBase.InternalState.industry)
						period = contextLine2.typeOfMainIndustry + "_" + contextLine2.mainIndustryAnalysisCode;
					UpdateCurrentLimits(newTicker, period, actLine2.mainChartMin, actLine2.mainChartMax, 2, actLine2);
					SaveCurrentLimits(actLine2);
					AjasMinMax(axis1, line4, line5, actLine2, 2, contextLine2);
					break;
				case 3:
					period = contextLine3.ticker;
					if (contextLine3.internalState == ContextBase.InternalState.industry)
						period = contextLine3.typeOfMainIndustry + "_" + contextLine3.mainIndustryAnalysisCode;
					UpdateCurrentLimits(newTicker, period, actLine3.mainChartMin, actLine3.mainChartMax, 3, actLine3);
					SaveCurrentLimits(actLine3);
					AjasMinMax(axis2, line7, line8, actLine3, 3, contextLine3);
					break;
				case 4:
					period = contextLine4.ticker;
					if (contextLine4.internalState == ContextBase.InternalState.industry)
						period = contextLine4.typeOfMainIndustry + "_" + contextLine4.mainIndustryAnalysisCode;
					UpdateCurrentLimits(newTicker, period, actLine4.mainChartMin, actLine4.mainChartMax, 4, actLine4);
					SaveCurrentLimits(actLine4);
					AjasMinMax(axis3, line10, line11, actLine4, 4, contextLine4);
					break;
			}

			DoDisplay();
		}

		/// <summary>
		/// Passes true to SetNewClipping. The bottom-variant handler below passes false.
		/// </summary>
		private void clipDivOneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool top = true;
			SetNewClipping(top);
		}
		private void clipDivTwoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool top = false;
			SetNewClipping(top);
		}

		#endregion

	}
}
