/*
 * Handles the price-action chart's toolbar, popup-menu and compare-panel actions, and reshapes its
 * series when the history period, data display or saved view changes. Toolbar clicks arrive in
 * ToolbarsManager_ToolClick, which opens short context menus, saves the hosting custom view, zooms
 * or opens the relationships dialog. The history-period handler works out a new base date and
 * frequency, saves the shared context and redraws through DoDisplay, then passes the change to the
 * custom-view holder. The data-display toggle and the history update each pass changes to that
 * holder while setting a flag that marks this control as the one that started the update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Palettes;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomChart
{
	public partial class CustomChartPriceActionHolder: BaseCustomChartHolderControl
	{

private void ClearOverlaysAndIndicatorsByMainPrice(
			bool clearVolume,
			bool clearTecnicals)
		{
			// Every overlay is compared against the main price series' X values, so without it
			// there is nothing to thin against.
			if(mainBaseSeries == null)
				return;
			// skeep and deleteSkeep set the thinning pattern: ClearIndicatorOvrSeries removes
			// deleteSkeep unmatched points, then keeps skeep + 1 of them, and repeats. Periods not
			// listed here (such as "year1") leave both at zero, which removes nothing.
			int skeep = 0;
			int deleteSkeep = 0;
			switch (context.HistoryPeriod)
			{
				case "year2":
					skeep = 2;
					deleteSkeep = 1;
					break;
				case "year3":
					skeep = 1;
					deleteSkeep = 1;
					break;
				case "year5":
					skeep = 1;
					deleteSkeep = 5;
					break;
				case "year10":
					skeep = 1;
					deleteSkeep = 6;
					break;

				case "year15":
				case "year20":
				case "year25":
				case "year30":
				case "max":
					skeep = 1;
					deleteSkeep = 12;
					break;
				case "custom":
					// A custom period is classified by the days from baseDate to now. For example,
					// 900 days is over 730 but within 1095, so it gets skeep 1 and deleteSkeep 1.
					TimeSpan period = DateTime.Now - baseDate;
					if (period.Days <= 365)
					{
						skeep = 0;
						deleteSkeep = 0;
					}
					else if (period.Days <= 730)
					{
						skeep = 2;
						deleteSkeep = 1;
					}
					else if (period.Days <= 365 * 3)
					{
						skeep = 1;
						deleteSkeep = 1;
					}
					else if (period.Days <= 365 * 5)
					{
						skeep = 1;
						deleteSkeep = 5;
					}
					else
					{
						skeep = 1;
						deleteSkeep = 10;
					}
					break;
			}
			// Technical overlays and volume are thinned separately, so callers can clear either
			// set on its own.
			if (clearTecnicals)
			{
				ClearIndicatorOvrSeries(line2, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(line3, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(line4, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(line5, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(line6, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(line7, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(points1, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(points2, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(line9, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(line10, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(line11, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(line12, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(line13, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(line14, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(bar3D1, skeep, deleteSkeep);
				ClearIndicatorOvrSeries(bar3D2, skeep, deleteSkeep);
			}
			if (clearVolume)
			{
				ClearIndicatorOvrSeries(volume1, skeep, deleteSkeep);
			}
		}
		/// <summary>
		/// Walks the series from its last point to its first, so each RemoveAt leaves the indices
		/// still to be visited unchanged. A point counts as matched when GetIndex finds an equal X
		/// in the main series, and matched points are left alone without touching the counters. For
		/// unmatched points with skeep 1 and delete 5, the first five are removed, the sixth is
		/// kept while locSkeep drops to 0, and the seventh is kept while both counters reset. The
		/// cycle then starts again.
		/// </summary>
		private void ClearIndicatorOvrSeries(Series serie, int skeep, int delete)
		{
			int index = 0;
			int ind = 0;
			// An empty series or a zero delete count leaves the series untouched.
			if (serie.XValues.Count > 0 && delete > 0)
			{
				int locSkeep = skeep;
				int locDelete = delete;

				for (index = serie.XValues.Count - 1; index >= 0; index--)
				{
					ind = GetIndex(mainBaseSeries.XValues, serie.XValues[index]);
					if (ind == -1 || mainBaseSeries.XValues[ind] != serie.XValues[index])
					{
						if (locDelete > 0)
						{
							serie.YValues.RemoveAt(index);
							serie.XValues.RemoveAt(index);
							locDelete--;
						}
						else if (locSkeep == 0)
						{
							// The point that triggers the reset is kept. Removal resumes with the
							// next unmatched point.
							locDelete = delete;
							locSkeep = skeep;
						}
						else
						{
							locSkeep--;
						}
					}
				}
			}
		}

		/// <summary>
		/// Switches the legend to list series, then leaves each main and consensus series active
		/// only if it has at least one Y value.
		/// </summary>
		private void DisplayCorrectPresentation()
		{
			topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
			ActivateSeries(dictOfMainSeries, true);
			ActivateSeries(dictOfMainConsensusSeries, true);
			CorrectActiveSeries(dictOfMainSeries);
			CorrectActiveSeries(dictOfMainConsensusSeries);
		}
		private void ActivateSeries(Dictionary<string, Series> dictionary, Boolean active)
		{
			foreach (KeyValuePair<string, Series> pair in dictionary)
			{
				pair.Value.Active = active;
			}
		}
		private void CorrectActiveSeries(Dictionary<string, Series> dictionary)
		{
			foreach (KeyValuePair<string, Series> pair in dictionary)
			{
				pair.Value.Active = pair.Value.YValues.Count > 0;
			}
		}
		/// <summary>
		/// Applies the linear scale first and then the natural-log scale, so the log scale is set
		/// again against the chart's current contents. Nothing happens when the chart was not on a
		/// log scale before the action.
		/// </summary>
		private void RestoreLogScale(bool returnToLogScale)
		{
			if (returnToLogScale)
			{
				SetScale(
					topChart,
					BaseHolderControl.TypeOfScale.isLinear,
					true, true, false, false,
					1);
				SetScale(
					topChart,
					BaseHolderControl.TypeOfScale.isLogarithmicE,
					true, true, false, false,
					1);
			}
		}

		#region Save View As

		/// <summary>
		/// Asks for a view name and path, and saves only when the holder is part of a custom view.
		/// The prompt is pre-filled from the view's current display name, with either of two fixed
		/// prefixes removed. Whether the view counts as standard is then decided by those prefixes,
		/// which replaces the value passed in.
		/// </summary>
		private void SaveViewAs(bool itIsStandard)
		{
			DataTable viewDescription = null;
			commonGUI.SaveFourPanelAsCustomView saveViewForm = new commonGUI.SaveFourPanelAsCustomView();
			if (whoI == BaseHolderControl.whoIam.partOfCustomView)
			{
				viewDescription = customHolder.viewDescription.Tables["customView"];
				string displayName = (string)viewDescription.Rows[0]["displayName"];
				itIsStandard = displayName.IndexOf("SP5M Sector ") == 0 || displayName.IndexOf("Dorvera - ") == 0;
				if (itIsStandard)
				{
					displayName = displayName.Replace("SP5M Sector ", "").Replace("Dorvera - ", "");
				}
				saveViewForm.initName = displayName;
			}

			saveViewForm.itIsStandard = itIsStandard;
			if (saveViewForm.ShowDialog() == DialogResult.Yes)
			{
				viewDescription = null;
				if (whoI == BaseHolderControl.whoIam.partOfCustomView)
				{
					viewDescription = customHolder.viewDescription.Tables["customView"];
					// Saving under a different path (compared without regard to case) gives the
					// view a new mainGUID and a display name taken from the typed title. Saving to
					// the same path keeps the existing identity.
					if (string.Compare((string)viewDescription.Rows[0]["layoutDescription"], saveViewForm.fullPath, true) != 0)
					{
						viewDescription.Rows[0]["layoutDescription"] = saveViewForm.fullPath;

						viewDescription.Rows[0]["mainGUID"] = CommonFunctions.GetGuidName();
						string displayName = commonGUI.CustomViewsDesign.ConvertTitleToDispName(saveViewForm.textBoxCustomViewName.Text);
						viewDescription.Rows[0]["displayName"] = displayName;
					}
					string mainGuid = (string)viewDescription.Rows[0]["mainGUID"];
					string viewDescriptionText = customHolder.viewDescription.GetXml();
					try
					{
						// The XML is first written to a side file with "__" appended and then
						// copied over the target, so the target is overwritten only after the
						// whole text has been written. The side file is deleted afterwards.
						using (System.IO.StreamWriter wr = new System.IO.StreamWriter(saveViewForm.fullPath + "__"))
						{
							wr.WriteLine(viewDescriptionText);
						}
						System.IO.File.Copy(saveViewForm.fullPath + "__", saveViewForm.fullPath, true);
						System.IO.File.Delete(saveViewForm.fullPath + "__");

						// Each panel's state is saved next to the view description.
						// chartWasChanged is then cleared so the view no longer counts as
						// modified.
						customHolder.SavePartsState(saveViewForm.fullPath);

						chartWasChanged = false;

						ActionDescription actionDescription = null;
						if (mainForm.customViewsWillBeRefreshed)
						{
							mainForm.RefreshCustomViews();
							mainForm.customViewsWillBeRefreshed = false;
							// After the custom-view list is rebuilt, the saved view is shown
							// again, but only if its GUID still resolves to an action.
							actionDescription = mainForm.executeManager.GetActionByGUID(mainGuid);
							if (actionDescription != null)
							{
								mainForm.DisplayContextByGuid(mainGuid);
							}
						}
					}
					catch (Exception ex)
					{
						// Removes any leftover side file. A failure during that cleanup is
						// swallowed so the original error is still reported.
						try
						{
							if (System.IO.File.Exists(saveViewForm.fullPath + "__"))
								System.IO.File.Delete(saveViewForm.fullPath + "__");
						}
						catch (Exception)
						{
						}
						MessageBox.Show(ex.Message, "Save View", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		#endregion Save As

		#region Compare buttons

		private void buttonCloseCompare_Click(object sender, EventArgs e)
		{
			CloseCompareOptions();
		}

		/// <summary>
		/// Sends the compare panel behind the chart and hides it. Clearing the flag lets toolbar
		/// clicks through again.
		/// </summary>
		private void CloseCompareOptions()
		{
			panelPriceAction.SendToBack();
			panelPriceCompareIsDisplayed = false;
			panelPriceAction.Visible = false;
		}

		/// <summary>
		/// Cancel also restores the presentation, while the close button only hides the panel.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			CloseCompareOptions();
			RestorePresentation(null, false, null, false);
		}

		#endregion Compare buttons

		#region Toolbar

		private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Toolbar actions are ignored while the compare panel is open.
			if (panelPriceCompareIsDisplayed)
				return;
			// The scale is read before the action runs so that Zoom can put a logarithmic scale
			// back afterwards.
			bool returnToLogScaleNeeded = GetScale() == TypeOfScale.isLogarithmicE;
			switch (e.Tool.Key)
			{
				case "Save":
					// A view counts as standard when its action's elementInd contains no "-". The
					// null checks cover holders that are not custom-view parts.
					bool itIsStandard = whoI == BaseHolderControl.whoIam.partOfCustomView &&
						customHolder != null &&
						customHolder.action != null &&
						customHolder.action.elementInd.IndexOf("-") == -1;
					SaveViewAs(itIsStandard);
					break;
				case "Zoom":
					if (whoI == BaseHolderControl.whoIam.partOfCustomView && customHolder != null)
					{
						customHolder.DoZoom(this);
						CorrectButtonsCaptionsOnToolBar();
						RestoreLogScale(returnToLogScaleNeeded);
					}
					break;
				case "Relationships":
					OpenRelationships();
					break;
				case "History":
					displayShortContMenu(BaseHolderControl.ShortMenu.History, topChart, e.Tool);
					break;
				case "Frequency":
					displayShortContMenu(BaseHolderControl.ShortMenu.Frequency, topChart, e.Tool);
					break;
				case "Data":
					displayShortContMenu(BaseHolderControl.ShortMenu.Data, topChart, e.Tool);
					break;
				case "Scale":
					displayShortContMenu(BaseHolderControl.ShortMenu.Scale, topChart, e.Tool);
					break;
				case "Delta":
					displayShortContMenu(BaseHolderControl.ShortMenu.Delta, topChart, e.Tool);
					break;
			}
		}

		/// <summary>
		/// Restores the presentation, centres the compare panel over the chart and enables the
		/// compare options that suit the compare target. For example, an 800-pixel chart and a
		/// 300-pixel panel give Left = 250, with the top 20 pixels below the chart's top.
		/// </summary>
		private void PrepereCompareOptions()
		{
			RestorePresentation(null, false, null, false);

			panelPriceAction.Left = topChart.Width / 2 - panelPriceAction.Width / 2;
			panelPriceAction.Top = topChart.Top + 20;

			string compareCode = context.compareCode;
			string compareTicker = context.compareTicker;
			// Only a "TKR" compare code enables options. Any other code disables and unchecks
			// every option and blanks the ticker entry.
			if (compareCode == "TKR")
			{
				string companyName = CommonFunctions.GetCompanyName(compareTicker, false);
				string composite = CommonFunctions.GetCompositeNameByTicker(compareTicker);
				string indexes = string.Empty;
				// Price and total-return comparisons need the ticker to resolve to a company name
				// or a composite. The GS, Peer, ZSI, ZI and ZS options need a company that is not
				// a composite. Dividend, CF, earnings and revenue accept either.
				checkBoxPriceCompare.Enabled = companyName.Length > 0 || composite.Length > 0 || indexes.Length > 0;
				checkBoxTotalReturnCompare.Enabled = companyName.Length > 0 || composite.Length > 0 || indexes.Length > 0;
				checkBoxGSCompare.Enabled = companyName.Length > 0 && composite.Length == 0 && indexes.Length == 0;
				checkBoxPeerCompare.Enabled = companyName.Length > 0 && composite.Length == 0 && indexes.Length == 0;
				checkBoxZSICompare.Enabled = companyName.Length > 0 && composite.Length == 0 && indexes.Length == 0;
				checkBoxZICompare.Enabled = companyName.Length > 0 && composite.Length == 0 && indexes.Length == 0;
				checkBoxZSCompare.Enabled = companyName.Length > 0 && composite.Length == 0 && indexes.Length == 0;
				// A disabled option is also unchecked, so an earlier choice cannot stay selected
				// while it is unavailable.
				checkBoxGSCompare.Checked = checkBoxGSCompare.Enabled && checkBoxGSCompare.Checked;
				checkBoxPeerCompare.Checked = checkBoxPeerCompare.Enabled && checkBoxPeerCompare.Checked;
				checkBoxZSICompare.Checked = checkBoxZSICompare.Enabled && checkBoxZSICompare.Checked;
				checkBoxZICompare.Checked = checkBoxZICompare.Enabled && checkBoxZICompare.Checked;
				checkBoxZSCompare.Checked = checkBoxZSCompare.Enabled && checkBoxZSCompare.Checked;
				checkBoxDividendCompare.Enabled = (companyName.Length > 0 || composite.Length > 0) && indexes.Length == 0;
				checkBoxCFCompare.Enabled = (companyName.Length > 0 || composite.Length > 0) && indexes.Length == 0;
				checkBoxEarningsCompare.Enabled = (companyName.Length > 0 || composite.Length > 0) && indexes.Length == 0;
				checkBoxRevenueCompare.Enabled = (companyName.Length > 0 || composite.Length > 0) && indexes.Length == 0;
				textBoxAddTickers.Enabled = checkBoxPriceCompare.Enabled;
				if (!textBoxAddTickers.Enabled)
				{
					// When ticker entry is disabled, the box holds a prompt text in normal case.
					// Otherwise typed tickers are forced to upper case.
					textBoxAddTickers.Text = "To enter, first select a Compare Vs ticker";
					textBoxAddTickers.CharacterCasing = CharacterCasing.Normal;
				}
				else
					textBoxAddTickers.CharacterCasing = CharacterCasing.Upper;
				buttonClearAdd.Enabled = checkBoxPriceCompare.Enabled;
				buttonApplyAddTickers.Enabled = checkBoxPriceCompare.Enabled;
				// When none of the listed comparisons is checked, price comparison is checked as
				// the default.
				if (!checkBoxPriceCompare.Checked &&
					!checkBoxTotalReturnCompare.Checked &&
					!checkBoxGSCompare.Checked &&
					!checkBoxZSICompare.Checked &&
					!checkBoxZICompare.Checked &&
					!checkBoxZSCompare.Checked &&
					!checkBoxDividendCompare.Checked &&
					!checkBoxCFCompare.Checked &&
					!checkBoxEarningsCompare.Checked &&
					!checkBoxRevenueCompare.Checked)
					checkBoxPriceCompare.Checked = true;
			}
			else
			{
				checkBoxPriceCompare.Enabled = false;
				checkBoxTotalReturnCompare.Enabled = false;
				checkBoxGSCompare.Enabled = false;
				checkBoxPeerCompare.Enabled = false;
				checkBoxZSICompare.Enabled = false;
				checkBoxZICompare.Enabled = false;
				checkBoxZSCompare.Enabled = false;
				checkBoxDividendCompare.Enabled = false;
				checkBoxCFCompare.Enabled = false;
				checkBoxEarningsCompare.Enabled = false;
				checkBoxRevenueCompare.Enabled = false;

				checkBoxPriceCompare.Checked = false;
				checkBoxTotalReturnCompare.Checked = false;
				checkBoxGSCompare.Checked = false;
				checkBoxPeerCompare.Checked = false;
				checkBoxZSICompare.Checked = false;
				checkBoxZICompare.Checked = false;
				checkBoxZSCompare.Checked = false;
				checkBoxDividendCompare.Checked = false;
				checkBoxCFCompare.Checked = false;
				checkBoxEarningsCompare.Checked = false;
				checkBoxRevenueCompare.Checked = false;

				textBoxAddTickers.Enabled = false;
				textBoxAddTickers.Text = "To enter, first select a Compare Vs ticker";
				textBoxAddTickers.CharacterCasing = CharacterCasing.Normal;
				buttonClearAdd.Enabled = false;
				buttonApplyAddTickers.Enabled = false;
			}
		}
		#endregion

		// Relations ===================================
		#region Relationships

		private void OpenRelationships()
		{
			// The dialog preselects Y as item 0 and X as item 1, so it needs at least two series.
			if (dictOfMainSeries.Count <= 1)
				return;
			// Fills both combo boxes with one title per request manager, in the dictionary's
			// enumeration order. It then shows the dialog modally and disposes it once the dialog
			// closes.
			PriceActions.Technical.PriceEconomicsRelationships priceEconomicsRelationships = new PriceActions.Technical.PriceEconomicsRelationships();
			priceEconomicsRelationships.relationshipsRegression.context = context.Clone();
			priceEconomicsRelationships.relationshipsRegression.mainForm = mainForm;
			priceEconomicsRelationships.StateForm = PriceActions.Technical.PriceEconomicsRelationships.StateOfForm.interactiveChartMany;
			priceEconomicsRelationships.customChartPriceAction = this;
			priceEconomicsRelationships.comboBoxY.Items.Clear();
			priceEconomicsRelationships.comboBoxX.Items.Clear();
			foreach (KeyValuePair<string, KeyStatsCommonRequest> pair in dictOfRequestManagers)
			{
				// Each request key must have a context, and that context's group must have an
				// action under "Main" + group ID. The dictionary indexers throw if either is
				// missing.
				ContextBase ctx = dictOfMainContextBase[pair.Key];
				string key = "Main" + ctx.currentGroupID;
				ActionDescription act = dictOfMainActionDescription[key];
				priceEconomicsRelationships.comboBoxY.Items.Add(act.title);
				// Widens the drop-down to fit the title, at about title length times font size.
				// For example, a 30-character title at 9 points gives 270.
				if (priceEconomicsRelationships.comboBoxY.DropDownWidth < act.title.Length * priceEconomicsRelationships.comboBoxY.Font.Size)
					priceEconomicsRelationships.comboBoxY.DropDownWidth = act.title.Length * (int)priceEconomicsRelationships.comboBoxY.Font.Size;
				priceEconomicsRelationships.comboBoxX.Items.Add(act.title);
				if (priceEconomicsRelationships.comboBoxX.DropDownWidth < act.title.Length * priceEconomicsRelationships.comboBoxX.Font.SizeInPoints)
					priceEconomicsRelationships.comboBoxX.DropDownWidth = act.title.Length * (int)priceEconomicsRelationships.comboBoxX.Font.Size;
			}
			priceEconomicsRelationships.comboBoxY.SelectedIndex = 0;
			// enableEvent is switched on between the two selections, so only the X selection is
			// made with it on.
			priceEconomicsRelationships.enableEvent = true;
			priceEconomicsRelationships.comboBoxX.SelectedIndex = 1;
			priceEconomicsRelationships.ShowDialog();
			priceEconomicsRelationships.Dispose();
			priceEconomicsRelationships = null;
		}

		#endregion Save as

		// Common ==================================
		#region Correct appearance

		// в зависимости от состояния
		private void CorrectButtonsCaptionsOnToolBar()
		{
			// Save shows only inside a custom view. Zoom shows only inside a custom view or its
			// design-time form, and only when that view has more than one panel. The && stops
			// before customHolder is used in any other role, but in those roles customHolder must
			// not be null.
			ToolbarsManager.Toolbars[0].Tools["Save"].SharedProps.Visible = whoI == BaseHolderControl.whoIam.partOfCustomView;
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible =
                (whoI == BaseHolderControl.whoIam.partOfCustomView || whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime) &&
                !customHolder.ViewHasOnlyOnePanel();
			// The Zoom icon and tooltip follow the compact or full-screen state, so this must run
			// again after each zoom.
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = viewState == FourPanelViewStateInCell.asOnSmallScreen ? 10 : 11;
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = viewState == FourPanelViewStateInCell.asOnSmallScreen ? "View full screen" : "Switch to compact mode";
			if (ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible)
				ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Enabled = dictOfMainSeries.Count > 1;
			if (whoI == BaseHolderControl.whoIam.partOfReport)
			{
				ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
				ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible = false;
				ToolbarsManager.Toolbars[0].Tools["Delta"].SharedProps.Visible = false;
			}
			// The minimum toolbar size is captured once, as the first measured width plus 10.
			if (minimumToolBarSize == -1)
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
		}
        /// <summary>
        /// In a report the toolbar always docks at the top. Otherwise the saved setting decides,
        /// and values other than onTop dock it on the right.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            if (whoI == BaseHolderControl.whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                return;
            }
            switch ((ActionbuttonsOnPage)DorteRo.Properties.Settings.Default.ActionbuttonsOnPage)
            {
                case ActionbuttonsOnPage.onTop:
                    ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                    break;
                case ActionbuttonsOnPage.onRight:
                    ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                    break;
                default:
                    ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                    break;
            }
        }

        #endregion

		// Other ===================================

		#region Common functions

		private void DoLocalRequest(string key)
		{
			Cursor = Cursors.WaitCursor;
			if (whoI == BaseHolderControl.whoIam.partOfMainForm)
			{
				mainForm.DisplayContext(key);
			}
			else if (whoI == BaseHolderControl.whoIam.partOfCustomView || whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)
			{
				customHolder?.DoLocalRequest(this, key, true, false, false, false);
			}
			Cursor = Cursors.Default;
		}

		#endregion Common functions

		#region PopupMenuItems Functions

		/// <summary>
		/// The picker is bounded by minDate and maxDate. Only the date part is kept before
		/// redrawing.
		/// </summary>
		public void setBaseDateToolStripMenuItem_Clicked(System.Object sender, EventArgs e)
		{
			commonGUI.SetBaseDate setBaseDateForm = new commonGUI.SetBaseDate();
			setBaseDateForm.dateTimePickerFrom.Value = this.baseDate;
			setBaseDateForm.dateTimePickerFrom.MinDate = this.minDate;
			setBaseDateForm.dateTimePickerFrom.MaxDate = this.maxDate;
			if (setBaseDateForm.ShowDialog() == DialogResult.OK)
			{
				this.baseDate = setBaseDateForm.dateTimePickerFrom.Value.Date;
				DoDisplay();
			}
		}

		/// <summary>
		/// The frequency comes from the context's history period, not from countOfDays.
		/// </summary>
		private void SetSetingsByDaysIntervalFrequency(int countOfDays)
		{
			frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
		}

		public void setHistoryBaseDateToolStripMenuItem_Clicked(System.Object sender, EventArgs e)
		{
			DateTime today = DateTime.Now;
			DateTime newBaseDate;
			ToolStripMenuItem temMenuItem = sender as ToolStripMenuItem;
			if (temMenuItem != null)
			{
				// Every item in the owning menu is cast to ToolStripMenuItem, so that menu must
				// hold only such items. Only the clicked item is checked afterwards.
				for (int indexOfMenuItem = 0; indexOfMenuItem < temMenuItem.Owner.Items.Count; indexOfMenuItem++)
				{
					((ToolStripMenuItem)temMenuItem.Owner.Items[indexOfMenuItem]).Checked = false;
				}
				temMenuItem.Checked = true;

				// Preset tags are stored at once. A custom interval is stored only after its
				// dialog is confirmed.
				if ((string)temMenuItem.Tag != "custom")
					context.HistoryPeriod = (string)temMenuItem.Tag;
				newBaseDate = ConstantsHolder.standardMinimumDate;

				switch ((string)temMenuItem.Tag)
				{
					case "year1":
						newBaseDate = today.AddYears(-1);
						break;
					case "year2":
						newBaseDate = today.AddYears(-2);
						break;
					case "year3":
						newBaseDate = today.AddYears(-3);
						break;
					case "year5":
						newBaseDate = today.AddYears(-5);
						break;
					case "year10":
						newBaseDate = today.AddYears(-10);
						break;
					case "year15":
						newBaseDate = today.AddYears(-15);
						break;
					case "year20":
						newBaseDate = today.AddYears(-20);
						break;
					case "year25":
						newBaseDate = today.AddYears(-25);
						break;
					case "year30":
						newBaseDate = today.AddYears(-30);
						break;
					case "max":
						newBaseDate = ConstantsHolder.standardCustomMinimumDate;
						break;
					case "custom":
						commonGUI.SetBaseDate setBaseDateForm = new commonGUI.SetBaseDate();
						// The dialog starts from the chart's current left edge and the current end
						// date. RestoreCustomHistoryInterval may then replace these with a saved
						// interval.
						setBaseDateForm.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
						setBaseDateForm.dateTimePickerFrom.MaxDate = maxDate;
						setBaseDateForm.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
						setBaseDateForm.dateTimePickerTo.Value = endDate;
						setBaseDateForm.dateTimePickerTo.MaxDate = DateTime.Today;
						setBaseDateForm.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);

						CommonFunctions.RestoreCustomHistoryInterval(setBaseDateForm, context);

						if (setBaseDateForm.ShowDialog() == DialogResult.OK)
						{
							newBaseDate = setBaseDateForm.dateTimePickerFrom.Value.Date;
							endDate = setBaseDateForm.dateTimePickerTo.Value.Date;

							TimeSpan period = DateTime.Now - newBaseDate;

							// The period is stored as "from;to" in MM/dd/yyyy. If the end date is
							// today or later, "to" is stored as the literal "endDate". For
							// example, a range from 03/15/2018 to today gives
							// "03/15/2018;endDate", and customEndDate stays false.
							context.HistoryPeriod = newBaseDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" +
								(DateTime.Compare(DateTime.Today, endDate) > 0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
							context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);
							SetSetingsByDaysIntervalFrequency(period.Days);
							customEndDate = !context.HistoryPeriod.Contains("endDate");
						}
						else
						{
							// A cancelled dialog returns before anything is saved or redrawn.
							return;
						}
						break;
					default:
						// An unknown tag falls back to ten years, with the day clamped to the
						// length of the target month. For example, 29 February of a leap year
						// becomes 28 February ten years earlier.
						context.HistoryPeriod = "year10";
						newBaseDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
						break;
				}
				// Frequency and axis increment are derived from the stored period before the
				// context is saved and copied to every other context.
				frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);

				CommonFunctions.SetTimeIncrement(topChart, frequency);

				context.Save();
				mainForm.executeManager.UpdateAllContextByCurrent(context);

				baseDate = newBaseDate;
				// Preset periods and open-ended custom ranges always end today. Only an explicit
				// custom end date keeps endDate.
				if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
				{
					endDate = DateTime.Today;
					customEndDate = false;
				}

				line15.Active = false;
				// When data is displayed, it is toggled off for the redraw and back on afterwards.
				// Because the sender is null, the toggles are not passed to the custom holder.
				if (dataIsDisplayed)
				{
					displayDataToolStripMenuItem_Clicked(null, null);
					DoDisplay();
					displayDataToolStripMenuItem_Clicked(null, null);
				}
				else
					DoDisplay();
				chartWasChanged = true;

				CorrectIndicatorsToolTips();

				if (customHolder != null)
				{
					try
					{
						// Marks this control as the source while the holder spreads the new
						// interval. The finally block clears the mark even if the update throws.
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
		/// These frequency handlers only set the field. Nothing is redrawn here.
		/// </summary>
		public void dailyToolStripMenuItem_Clicked(System.Object sender, EventArgs e)
		{
			frequency = KeyStatsCommonRequest.Frequency.daily;
		}

		public void weellyToolStripMenuItem_Clicked(System.Object sender, EventArgs e)
		{
			frequency = KeyStatsCommonRequest.Frequency.weekly;
		}

		public void monthlyToolStripMenuItem_Clicked(System.Object sender, EventArgs e)
		{
			frequency = KeyStatsCommonRequest.Frequency.monthly;
		}
		public void displayDataToolStripMenuItem_Clicked(System.Object sender, EventArgs e)
		{
			// The horizontal cursor line follows the right axis when the left axis is hidden.
			if (!topChart.Axes.Left.Visible)
				this.colorLineHoriz.Axis = topChart.Axes.Right;
			else
				this.colorLineHoriz.Axis = topChart.Axes.Left;
			if (dataIsDisplayed)
			{
				displayDataToolStripMenuItem.Text = "Display Data";
				dataIsDisplayed = false;
				colorLineCursor.Active = dataIsDisplayed;
				colorLineHoriz.Active = dataIsDisplayed;
				InitTitles();
				// Invalidates the areas where the previous and next cursor marks were drawn so
				// they are repainted, then forgets both areas.
				if (cursorRectPrev != Rectangle.Empty)
					topChart.Invalidate(cursorRectPrev);
				if (cursorRectNext != Rectangle.Empty)
					topChart.Invalidate(cursorRectNext);
				cursorRectNext = Rectangle.Empty;
				cursorRectPrev = Rectangle.Empty;
				RestoreSeriesTitles();
			}
			else
			{
				displayDataToolStripMenuItem.Text = "Hide Data";
				dataIsDisplayed = true;
				colorLineCursor.Active = dataIsDisplayed;
				colorLineHoriz.Active = dataIsDisplayed;
				// Turning data display on also runs the close-button handler with the same
				// arguments.
				buttonClose_Click(sender, e);
			}
			// The new state is stored in a global setting before it is passed to the holder.
			AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;

			// Only a real menu click is passed to the custom holder. Calls made from code with a
			// null sender, such as from the history handler, stay local.
			if (customHolder != null && sender is ToolStripMenuItem)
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

		#endregion PopupMenuItems Functions

	}
}
