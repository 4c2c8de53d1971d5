/*
 * Works on a chart of fundamental history series: it trims and thins series points, switches
 * series on and off, recolors them, saves the enclosing custom view and answers toolbar clicks.
 * ClearTechByEndDate cuts points dated after endDate. ClearOverlaysAndIndicatorsByMainPrice picks
 * a skip/delete pattern from context.HistoryPeriod and hands it to ClearIndicatorOvrSeries, which
 * drops points whose X value is not found in mainBaseSeries. ToolbarsManager_ToolClick dispatches
 * by tool key to DoDisplay, SaveViewAs, the holder's zoom, OpenRelationships or a short context
 * menu. Shared state includes whoI, customHolder, the series dictionaries and chartWasChanged.
 */
#region USING DIRECTIVES

using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using DorteRo.commonGUI;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.PriceActions.Technical;
using DorteRo.KeyStats.KeyStatsCommon;
using Infragistics.Win.UltraWinTabControl;

#endregion

namespace DorteRo.CustomChart
{
	public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
		{

#region Series values manipulations

		/// <summary>
		/// Each block walks one series backward from its last X value and counts points dated after
		/// endDate, stopping at the first point on or before it. It then removes that many trailing
		/// points. Example: X dates Jan 1, Jan 2, Jan 3 with endDate Jan 2 gives a count of 1, so
		/// only Jan 3 goes. Series trimmed together in one block (line2–line4, line5–line7,
		/// line9–line11 with bar3D1, line12–line14 with bar3D2) all lose the count found on the
		/// block's first series, so they are expected to end on the same dates.
		/// </summary>
		private void ClearTechByEndDate()
			{
			// With endDate equal to today, no series is trimmed at all.
			if (DateTime.Compare(endDate, DateTime.Today) == 0)
				return;

			int delIndex = 0;
			int i = 0;

			DateTime crossOver = DateTime.Now;
			i = line15.XValues.Count - 1;
			for (; i >= 0; i--)
				{
				crossOver = Utils.DateTime(line15.XValues[i]);
				if (DateTime.Compare(endDate, crossOver) >= 0)
					break;
				delIndex++;
				}

			if (delIndex > 0)
				{
				// Y is removed before X because both start indexes are computed from
				// XValues.Count. If X were shortened first, the Y range would start delIndex too
				// early.
				line15.YValues.RemoveRange(line15.XValues.Count - delIndex, delIndex);
				line15.XValues.RemoveRange(line15.XValues.Count - delIndex, delIndex);
				}




			delIndex = 0;
			i = 0;
			crossOver = DateTime.Now;
			i = line1.XValues.Count - 1;
			for (; i >= 0; i--)
				{
				crossOver = Utils.DateTime(line1.XValues[i]);
				if (DateTime.Compare(endDate, crossOver) >= 0)
					break;
				delIndex++;
				}

			if (delIndex > 0)
				{
				line1.YValues.RemoveRange(line1.XValues.Count - delIndex, delIndex);
				line1.XValues.RemoveRange(line1.XValues.Count - delIndex, delIndex);
				}


			delIndex = 0;
			i = 0;
			crossOver = DateTime.Now;
			i = volume1.XValues.Count - 1;
			for (; i >= 0; i--)
				{
				crossOver = Utils.DateTime(volume1.XValues[i]);
				if (DateTime.Compare(endDate, crossOver) >= 0)
					break;
				delIndex++;
				}

			if (delIndex > 0)
				{
				volume1.YValues.RemoveRange(volume1.XValues.Count - delIndex, delIndex);
				volume1.XValues.RemoveRange(volume1.XValues.Count - delIndex, delIndex);
				}


			delIndex = 0;
			i = 0;
			crossOver = DateTime.Now;
			i = line2.XValues.Count - 1;
			for (; i >= 0; i--)
				{
				crossOver = Utils.DateTime(line2.XValues[i]);
				if (DateTime.Compare(endDate, crossOver) >= 0)
					break;
				delIndex++;
				}

			if (delIndex > 0)
				{
				// line3 and line4 have no scan of their own and are cut by line2's count.
				line2.YValues.RemoveRange(line2.XValues.Count - delIndex, delIndex);
				line2.XValues.RemoveRange(line2.XValues.Count - delIndex, delIndex);
				line3.YValues.RemoveRange(line3.XValues.Count - delIndex, delIndex);
				line3.XValues.RemoveRange(line3.XValues.Count - delIndex, delIndex);
				line4.YValues.RemoveRange(line4.XValues.Count - delIndex, delIndex);
				line4.XValues.RemoveRange(line4.XValues.Count - delIndex, delIndex);
				}



			delIndex = 0;
			i = points1.XValues.Count - 1;
			for (; i >= 0; i--)
				{
				crossOver = Utils.DateTime(points1.XValues[i]);
				if (DateTime.Compare(endDate, crossOver) >= 0)
					break;
				delIndex++;
				}

			if (delIndex > 0)
				{
				points1.YValues.RemoveRange(points1.XValues.Count - delIndex, delIndex);
				points1.XValues.RemoveRange(points1.XValues.Count - delIndex, delIndex);
				}



			delIndex = 0;
			i = line5.XValues.Count - 1;
			for (; i >= 0; i--)
				{
				crossOver = Utils.DateTime(line5.XValues[i]);
				if (DateTime.Compare(endDate, crossOver) >= 0)
					break;
				delIndex++;
				}

			if (delIndex > 0)
				{
				line5.YValues.RemoveRange(line5.XValues.Count - delIndex, delIndex);
				line5.XValues.RemoveRange(line5.XValues.Count - delIndex, delIndex);
				line6.YValues.RemoveRange(line6.XValues.Count - delIndex, delIndex);
				line6.XValues.RemoveRange(line6.XValues.Count - delIndex, delIndex);
				line7.YValues.RemoveRange(line7.XValues.Count - delIndex, delIndex);
				line7.XValues.RemoveRange(line7.XValues.Count - delIndex, delIndex);
				}



			delIndex = 0;
			i = 0;
			crossOver = DateTime.Now;
			i = points2.XValues.Count - 1;
			for (; i >= 0; i--)
				{
				crossOver = Utils.DateTime(points2.XValues[i]);
				if (DateTime.Compare(endDate, crossOver) >= 0)
					break;
				delIndex++;
				}

			if (delIndex > 0)
				{
				points2.YValues.RemoveRange(points2.XValues.Count - delIndex, delIndex);
				points2.XValues.RemoveRange(points2.XValues.Count - delIndex, delIndex);
				}



			delIndex = 0;
			i = 0;
			crossOver = DateTime.Now;
			i = line9.XValues.Count - 1;
			for (; i >= 0; i--)
				{
				crossOver = Utils.DateTime(line9.XValues[i]);
				if (DateTime.Compare(endDate, crossOver) >= 0)
					break;
				delIndex++;
				}

			if (delIndex > 0)
				{
				line9.YValues.RemoveRange(line9.XValues.Count - delIndex, delIndex);
				line9.XValues.RemoveRange(line9.XValues.Count - delIndex, delIndex);
				line10.YValues.RemoveRange(line10.XValues.Count - delIndex, delIndex);
				line10.XValues.RemoveRange(line10.XValues.Count - delIndex, delIndex);
				line11.YValues.RemoveRange(line11.XValues.Count - delIndex, delIndex);
				line11.XValues.RemoveRange(line11.XValues.Count - delIndex, delIndex);
				bar3D1.YValues.RemoveRange(bar3D1.XValues.Count - delIndex, delIndex);
				bar3D1.XValues.RemoveRange(bar3D1.XValues.Count - delIndex, delIndex);
				}



			delIndex = 0;
			i = 0;
			crossOver = DateTime.Now;
			i = line12.XValues.Count - 1;
			for (; i >= 0; i--)
				{
				crossOver = Utils.DateTime(line12.XValues[i]);
				if (DateTime.Compare(endDate, crossOver) >= 0)
					break;
				delIndex++;
				}

			if (delIndex > 0)
				{
				line12.YValues.RemoveRange(line12.XValues.Count - delIndex, delIndex);
				line12.XValues.RemoveRange(line12.XValues.Count - delIndex, delIndex);
				line13.YValues.RemoveRange(line13.XValues.Count - delIndex, delIndex);
				line13.XValues.RemoveRange(line13.XValues.Count - delIndex, delIndex);
				line14.YValues.RemoveRange(line14.XValues.Count - delIndex, delIndex);
				line14.XValues.RemoveRange(line14.XValues.Count - delIndex, delIndex);
				bar3D2.YValues.RemoveRange(bar3D2.XValues.Count - delIndex, delIndex);
				bar3D2.XValues.RemoveRange(bar3D2.XValues.Count - delIndex, delIndex);
				}
			}

		private void ClearOverlaysAndIndicatorsByMainPrice(bool clearVolume, bool clearTecnicals)
			{
			if (mainBaseSeries == null)
				return;

			int skeep = 0;
			int delete = 0;

			// skeep and delete stay 0 for any period not listed, and then ClearIndicatorOvrSeries
			// leaves every series untouched.
			switch (context.HistoryPeriod)
				{
				case "year2":
					skeep = 2;
					delete = 1;
					break;

				case "year3":
					skeep = 1;
					delete = 1;
					break;

				case "year5":
					skeep = 1;
					delete = 5;
					break;

				case "year10":
					skeep = 1;
					delete = 6;
					break;

				case "year15":
					skeep = 1;
					delete = 12;
					break;

				case "year20":
					skeep = 1;
					delete = 12;
					break;

				case "year25":
					skeep = 1;
					delete = 12;
					break;

				case "year30":
					skeep = 1;
					delete = 12;
					break;

				case "max":
					skeep = 1;
					delete = 12;
					break;

				case "custom":
					// Example: a baseDate 500 days back falls in the 730-day bucket and gives
					// skeep 2, delete 1. Up to 365 days both stay 0 and nothing is cleared.
					TimeSpan diff = (DateTime.Now - baseDate);
					if (diff.Days <= 365)
						{
						skeep = 0;
						delete = 0;
						}
					else
					if (diff.Days <= 730)
						{
						skeep = 2;
						delete = 1;
						}
					else
					if (diff.Days <= 1095)
						{
						skeep = 1;
						delete = 1;
						}
					else
					if (diff.Days <= 1825)
						{
						skeep = 1;
						delete = 5;
						}
					else
						{
						skeep = 1;
						delete = 10;
						}
					break;
				default:
					break;
				}

			// clearTecnicals covers every overlay and indicator series, and volume1 is handled on
			// its own by clearVolume.
			if (clearTecnicals)
				{
				ClearIndicatorOvrSeries(line2, skeep, delete); 
				ClearIndicatorOvrSeries(line3, skeep, delete);
				ClearIndicatorOvrSeries(line4, skeep, delete);
				ClearIndicatorOvrSeries(line5, skeep, delete);
				ClearIndicatorOvrSeries(line6, skeep, delete);
				ClearIndicatorOvrSeries(line7, skeep, delete);
				ClearIndicatorOvrSeries(points1, skeep, delete);
				ClearIndicatorOvrSeries(points2, skeep, delete);
				ClearIndicatorOvrSeries(line9, skeep, delete);
				ClearIndicatorOvrSeries(line10, skeep, delete);
				ClearIndicatorOvrSeries(line11, skeep, delete);
				ClearIndicatorOvrSeries(line12, skeep, delete);
				ClearIndicatorOvrSeries(line13, skeep, delete);
				ClearIndicatorOvrSeries(line14, skeep, delete);
				ClearIndicatorOvrSeries(bar3D1, skeep, delete);
				ClearIndicatorOvrSeries(bar3D2, skeep, delete);
				}

			if (clearVolume)
				ClearIndicatorOvrSeries(volume1, skeep, delete);
			}
		/// <summary>
		/// Walks the series backward and only counts points whose X is not located in
		/// mainBaseSeries by GetIndex (result -1). Matched points are never removed and leave the
		/// counters alone. Among unmatched points it removes up to delete in a row, then keeps
		/// skeep+1 before starting over. Example: skeep 1, delete 5: five removed, one kept (ski 1
		/// to 0), the next kept while both counters reset, then five removed again. Going from the
		/// end keeps RemoveAt(i) valid, since only already visited indexes shift.
		/// </summary>
		private void ClearIndicatorOvrSeries(Series serie, int skeep, int delete)
			{
			int i = 0;
			int index = 0;

			// An empty series or delete 0 means no change.
			if (serie.XValues.Count > 0 &&
				delete > 0)
				{
				int ski = skeep;
				int del = delete;

				i = serie.XValues.Count - 1;
				for (; i >= 0; i--)
					{
					index = GetIndex(mainBaseSeries.XValues, serie.XValues[i]);
					if (index == -1)
						{
						if (del > 0)
							{
							serie.YValues.RemoveAt(i);
							serie.XValues.RemoveAt(i);
							del--;
							}
						else
						if (ski == 0)
							{
							del = delete;
							ski = skeep;
							}
						else
							ski--;
						}
					}
				}
			}

		#endregion


		/// <summary>
		/// Sets the legend to list series, then turns on every main and consensus series that has
		/// data.
		/// </summary>
		private void DisplayCorrectPresentation()
			{
			topChart.Legend.LegendStyle = LegendStyles.Series;

			ActivateSeries(dictOfMainSeries, true);
			ActivateSeries(dictOfMainConsensusSeries, true);
			}

		/// <summary>
		/// A series ends up active only when it has at least one Y value and active is true. Empty
		/// series stay hidden even on activation.
		/// </summary>
		private void ActivateSeries(Dictionary<string, Series> dictionary, bool active)
			{
			foreach (KeyValuePair<string, Series> item in dictionary)
				{
				// This one title is also removed from the legend and drawn with a fully
				// transparent brush, so it is at most present but not visible.
				if (item.Value.Title == "SPAL Price  relative to SPAL Price  (Relative Ratio)")
					{
					item.Value.ShowInLegend = false;
					item.Value.bBrush.Transparency = 100;
					item.Value.Active = item.Value.YValues.Count > 0 && active;
					}
				else
					item.Value.Active = item.Value.YValues.Count > 0 && active;
				}
			}

		/// <summary>
		/// Used after a zoom with the scale read before the click. It sets linear and then
		/// logarithmic with the same other arguments.
		/// </summary>
		private void RestoreLogScale(bool returnToLogScale)
			{
			if (returnToLogScale)
				{
				SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
				SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
				}
			}

		/// <summary>
		/// Applies only to Line series, and only in a report or under the "lightDefault" palette.
		/// The yellow (242,242,3) becomes dark blue (0,0,160), and white (255,255,255) becomes red
		/// (210,0,0). Both the brush and the series color are set so they stay matched.
		/// </summary>
		private void CorrectSeriesColors(Dictionary<string, Series> dictionary)
			{
			if (dictionary == null || dictionary.Count <= 0)
				return;

			foreach (KeyValuePair<string, Series> item in dictionary)
				{
				if (item.Value is Line)
					{
					// The else branch below belongs to the inner color test, not to this
					// condition.
					if (whoI == whoIam.partOfReport ||
						CommonFunctions.commonPalete.paletteName == "lightDefault")
						if (item.Value.Color == Color.FromArgb(242, 242, 3))
							{
							((Line)item.Value).Brush.Color = Color.FromArgb(0, 0, 160);
							item.Value.Color = Color.FromArgb(0, 0, 160);
							}
						else
						if (item.Value.Color == Color.FromArgb(255, 255, 255))
							{
							((Line)item.Value).Brush.Color = Color.FromArgb(210, 0, 0);
							item.Value.Color = Color.FromArgb(210, 0, 0);
							}
					}
				}
			}

		#region save viw as
		private void SaveViewAs(bool itIsStandard)
			{
			DataTable dtSearchBy = null;
			SaveFourPanelAsCustomView saveForm = new SaveFourPanelAsCustomView();

			// Inside a custom view, the caller's itIsStandard is replaced by a check of the stored
			// display name's prefix, and a matched prefix is removed from the name offered in the
			// dialog.
			if (whoI == whoIam.partOfCustomView)
				{
				dtSearchBy = customHolder.viewDescription.Tables["customView"];
				string dispNameDef = (string)dtSearchBy.Rows[0]["displayName"];
				itIsStandard = dispNameDef.IndexOf("SP5M Sector ") == 0 || dispNameDef.IndexOf("Dorvera - ") == 0;

				if (itIsStandard)
					dispNameDef = dispNameDef.Replace("SP5M Sector ", "").Replace("Dorvera - ", "");
				saveForm.initName = dispNameDef;
				}

			saveForm.itIsStandard = itIsStandard;

			// Only the Yes result saves anything, and outside a custom view even Yes writes
			// nothing here.
			if (saveForm.ShowDialog() == DialogResult.Yes)
				{
				dtSearchBy = null;

				if (whoI == whoIam.partOfCustomView)
					{
					dtSearchBy = customHolder.viewDescription.Tables["customView"];
					// A path differing only in letter case counts as the same file. Only a new
					// path gets a fresh mainGUID and display name, and group settings are cleared
					// for views in the "Dorvera Default Templates" group.
					if (string.Compare((string)dtSearchBy.Rows[0]["layoutDescription"], saveForm.fullPath, true) != 0)
						{
						dtSearchBy.Rows[0]["layoutDescription"] = saveForm.fullPath;
						dtSearchBy.Rows[0]["mainGUID"] = CommonFunctions.GetGuidName();
						string dispNameDef = CustomViewsDesign.ConvertTitleToDispName(saveForm.textBoxCustomViewName.Text);
						dtSearchBy.Rows[0]["displayName"] = dispNameDef;

						if (string.Compare((string)dtSearchBy.Rows[0]["NavGroup1"], "Dorvera Default Templates", true) == 0)
							// clear the stadard settings for groups
							CustomViewsManagerExp.ClearGroupsSettings(dtSearchBy);
						}

					// get the guid to re-select an item after refresh
					string mainGUID = (string)dtSearchBy.Rows[0]["mainGUID"];
					string fileValuesXY = customHolder.viewDescription.GetXml();
					// Any failure while writing or refreshing is reported to the user, and
					// chartWasChanged keeps its old value in that case.
					try
						{
						// The XML is written first to a sibling file ending in "__" and then
						// copied over the target. A failed write therefore never leaves a
						// half-written view file in place.
						using (StreamWriter wr = new StreamWriter(saveForm.fullPath + "__"))
							{
							wr.WriteLine(fileValuesXY);
							}

						File.Copy(saveForm.fullPath + "__", saveForm.fullPath, true);
						File.Delete(saveForm.fullPath + "__");

						customHolder.SavePartsState(saveForm.fullPath);
						chartWasChanged = false;

						ActionDescription act = null;
						if (mainForm.customViewsWillBeRefreshed)
							{
							// After the refresh, the view is reselected by the GUID read before
							// writing, but only if an action with that GUID still exists.
							mainForm.RefreshCustomViews();
							mainForm.customViewsWillBeRefreshed = false;
							act = mainForm.executeManager.GetActionByGUID(mainGUID);
							if (act != null)
								mainForm.DisplayContextByGuid(mainGUID);
							}
						}
					catch (Exception ex)
						{
						try
							{
							// Cleanup failures are swallowed so that the original error is the one
							// shown.
							File.Delete(saveForm.fullPath + "__");
							}
						catch (Exception)
							{
							}
						MessageBox.Show(ex.Message, "Save View", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
		#endregion

		#region toolbar clicks
		private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
			{
			// The scale is read before the switch, because a zoom can change it and
			// RestoreLogScale needs the earlier state.
			bool returnToLogScale = GetScale() == TypeOfScale.isLogarithmicE;

			switch (e.Tool.Key)
				{
				case "ShowEst":
					// Toggles estimates, updates the tooltip to the opposite action and redraws
					// through DoDisplay.
					ShowEstimates = !ShowEstimates;
					e.Tool.SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";
					DoDisplay();
					break;

				case "Save":
					// A view counts as standard here when its elementInd contains no "-".
					// SaveViewAs recomputes this from the display name inside a custom view.
					bool standard = whoI == whoIam.partOfCustomView && customHolder != null &&
						customHolder.action != null && customHolder.action.elementInd.IndexOf("-") == -1;
					SaveViewAs(standard);
					break;

				case "Zoom":
					if (whoI == whoIam.partOfCustomView && customHolder != null)
						{
						// The holder does the zoom. Toolbar captions are then refreshed, because
						// viewState decides the Zoom icon and tooltip.
						customHolder.DoZoom(this);
						CorrectButtonsCaptionsOnToolBar();
						RestoreLogScale(returnToLogScale);
						}
					break;

				case "Relationships":
					OpenRelationships();
					break;

				case "History":
					displayShortContMenu(ShortMenu.History, topChart, e.Tool);
					break;

				case "Frequency":
					displayShortContMenu(ShortMenu.Frequency, topChart, e.Tool);
					break;

				case "Data":
					displayShortContMenu(ShortMenu.Data, topChart, e.Tool);
					break;

				case "Scale":
					displayShortContMenu(ShortMenu.Scale, topChart, e.Tool);
					break;

				case "Delta":
					displayShortContMenu(ShortMenu.Delta, topChart, e.Tool);
					break;

				default:
					break;
				}

			}
		#endregion

		private void OpenRelationships()
			{
			// Needs at least two main series to relate one against another.
			if (dictOfMainSeries.Count <= 1)
				return;

			PriceEconomicsRelationships relationsForm = new PriceEconomicsRelationships();
			relationsForm.relationshipsRegression.context = context.Clone();
			relationsForm.relationshipsRegression.mainForm = mainForm;
			relationsForm.StateForm = PriceEconomicsRelationships.StateOfForm.interactiveChartMany;
			relationsForm.customChart = this;

			relationsForm.comboBoxY.Items.Clear();
			relationsForm.comboBoxX.Items.Clear();
			foreach (KeyValuePair<string, KeyStatsCommonRequest> item in dictOfRequestManagers)
				{
				// Each request manager's key must exist in dictOfMainContextBase, and "Main" plus
				// its group ID must exist in dictOfMainActionDescription, or the lookup throws.
				ContextBase ctxBase = dictOfMainContextBase[item.Key];
				string key = "Main" + ctxBase.currentGroupID;
				ActionDescription action = dictOfMainActionDescription[key];

				relationsForm.comboBoxY.Items.Add(action.title);
				// The drop-down is widened to roughly title length times font size, so the longest
				// title fits.
				if (relationsForm.comboBoxY.DropDownWidth < action.title.Length * relationsForm.comboBoxY.Font.Size)
					relationsForm.comboBoxY.DropDownWidth = action.title.Length * (int)relationsForm.comboBoxY.Font.Size;

				relationsForm.comboBoxX.Items.Add(action.title);
				if (relationsForm.comboBoxX.DropDownWidth < action.title.Length * relationsForm.comboBoxX.Font.SizeInPoints)
					relationsForm.comboBoxX.DropDownWidth = action.title.Length * (int)relationsForm.comboBoxX.Font.Size;
				}
			// enableEvent is set between the two selections, so only the X selection is made with
			// it on.
			relationsForm.comboBoxY.SelectedIndex = 0;
			relationsForm.enableEvent = true;
			relationsForm.comboBoxX.SelectedIndex = 1;

			// The dialog is modal. It is disposed right after closing, since ShowDialog does not
			// dispose the form.
			relationsForm.ShowDialog();
			relationsForm.Dispose();
			relationsForm = null;
			}

		private void CorrectButtonsCaptionsOnToolBar()
			{
			ToolbarsManager.Toolbars[0].Tools["Save"].SharedProps.Visible = whoI == whoIam.partOfCustomView;

			// ViewHasOnlyOnePanel is only reached in custom-view modes, thanks to short-circuit
			// evaluation.
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible =
				(whoI == whoIam.partOfCustomView ||
				whoI == whoIam.partOfCustomViewOnDesignTime)
				&& !customHolder.ViewHasOnlyOnePanel();

			// Image 10 is shown in compact state (offer full screen) and 11 otherwise.
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = viewState == ViewState.Compact ? 10 : 11;
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText =
				viewState == ViewState.Compact ? "View full screen" : "Switch to compact mode";

			// Relationships is enabled only when it is visible and there are at least two main
			// series, matching the guard in OpenRelationships.
			if (ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible)
				ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Enabled =
					dictOfMainSeries.Count > 1;

			if (whoI == whoIam.partOfReport)
				{
				ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
				ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible = false;
				ToolbarsManager.Toolbars[0].Tools["Delta"].SharedProps.Visible = false;
				}

			// In navigation, History stays visible only for the single template whose mainGUID
			// matches. Relationships, Delta and Save are always hidden.
			if (itIsPartOfNavigation)
				{
				if (customHolder != null &&
					customHolder.action != null &&
					customHolder.action.mainGUID == "Name69292ab58b2943c68179ce384116fb74")
					// Value History template
					ToolbarsManager.Toolbars[0].Tools["History"].SharedProps.Visible = true;
				else
					ToolbarsManager.Toolbars[0].Tools["History"].SharedProps.Visible = false;

				ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible = false;
				ToolbarsManager.Toolbars[0].Tools["Delta"].SharedProps.Visible = false;
				ToolbarsManager.Toolbars[0].Tools["Save"].SharedProps.Visible = false;
				ToolbarsManager.Toolbars[0].Tools["Save"].SharedProps.Visible = false;
				}

			// The minimum size is measured once, as the first toolbar width plus 10, and later
			// calls keep it.
			if (minimumToolBarSize == -1)
				minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
			}

		private void SetToolbarOnPlace()
			{
			// Reports always dock the toolbar on top and ignore the user setting.
			if (whoI == whoIam.partOfReport)
				{
				ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
				return;
				}

			// The stored setting is cast to ActionbuttonsOnPage, and any value other than onTop or
			// onRight docks on the right.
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

		#region local request
		/// <summary>
		/// Shows the wait cursor for the length of the request. From the navigation tree the key
		/// goes to the main form; from a custom view it goes to the holder, if there is one. Any
		/// other whoI only toggles the cursor.
		/// </summary>
		private void DoLocalRequest(string key)
			{
			Cursor = Cursors.WaitCursor;
			if (whoI == whoIam.fromNavigationTree)
				mainForm.DisplayContext(key);
			else
			if (whoI == whoIam.partOfCustomView ||
				whoI == whoIam.partOfCustomViewOnDesignTime)
				customHolder?.DoLocalRequest(this, key, true, false, false, false);

			Cursor = Cursors.Default;
			}
		#endregion

		}
	}
