/*
 * Runs the toolbar and menu actions of a chart panel embedded in a larger view, and the chart
 * upkeep those actions cause. Toolbar clicks go to saving the view description as XML, zooming
 * inside the hosting custom view, the relationships dialog, or small context menus. History menu
 * clicks rewrite context.HistoryPeriod, reset baseDate, endDate and frequency, redraw through
 * DoDisplay and pass the new interval to customHolder. Display Data is turned on and off by one
 * method, which both menu clicks and the holder's SetDisplayData call. The itIsInitiatorOf… flags
 * mark this control as the sender while customHolder passes a change on to the other panels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

using static DorteRo.Constants.ConstantsHolder;

using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomChart
{
	public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
	{
		/// <summary>
		/// Thins overlay and indicator series at points whose X has no exact match in the main
		/// price series. The history period sets the thinning pattern. Nothing happens when there
		/// is no main series yet.
		/// </summary>
		private void ClearOverlaysAndIndicatorsByMainPrice (bool clearVolume, bool clearTecnicals)
		{
			if (mainBaseSeries == null)
				return;

			// skeep and delete default to 0, so any period not listed below (for example "year1")
			// leaves delete at 0 and removes nothing.
			int skeep = 0;
			int delete = 0;

			switch (context.HistoryPeriod) {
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
				// This case matches only the literal "custom". The span is measured from baseDate
				// to now: up to 365 days removes nothing, 366 to 730 days behaves like "year2", up
				// to 1095 days like "year3", up to 1825 days like "year5", and longer spans delete
				// 10.
				case "custom":
					if ((DateTime.Now - baseDate).Days <= 365) {
						skeep = 0;
						delete = 0;
					}

					else if ((DateTime.Now - baseDate).Days <= 730) {
						skeep = 2;
						delete = 1;
					}

					else if ((DateTime.Now - baseDate).Days <= 1095) {
						skeep = 1;
						delete = 1;
					}
					else if ((DateTime.Now - baseDate).Days <= 1825) {
						skeep = 1;
						delete = 5;
					} 
					else {
						skeep = 1;
						delete = 10;
					}
					break;
			}

			if (clearTecnicals) {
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
			if (clearVolume) {
				ClearIndicatorOvrSeries(volume1, skeep, delete);
			}
		}

		/// <summary>
		/// Walks the series from its last point to its first and looks for points whose X value is
		/// not exactly present in mainBaseSeries. It removes runs of `delete` such points, then
		/// keeps the next skeep+1 unmatched points, then repeats. For example, skeep=2 and delete=1
		/// removes 1 of every 4 unmatched points, and skeep=1 and delete=5 removes 5 and keeps 2.
		/// Matched points are never removed and do not move the counters.
		/// </summary>
		private void ClearIndicatorOvrSeries (Series serie, int skeep, int delete)
		{
			int index = 0;
			int index1 = 0;

			// An empty series or delete == 0 leaves the series untouched.
			if(serie.XValues.Count > 0 && delete > 0) {

				int skeepCounter = skeep;
				int deleteCounter = delete;

                // The loop runs backwards, so RemoveAt never shifts the index of a point that has
                // not been visited yet.
                for (index = serie.XValues.Count - 1; index >= 0; index--) {
                    // GetIndex returns the nearest main-series point. The exact-equality test
                    // below then decides whether that point is a real match. It returns -1 only
                    // when the main series is empty, in which case every point counts as
                    // unmatched.
                    index1 = GetIndex(mainBaseSeries.XValues, serie.XValues[index]);
                    if (index1 == -1 || mainBaseSeries.XValues[index1] != serie.XValues[index]) {
                        if (deleteCounter > 0) {
                            // Y and X are removed at the same index so the two value lists stay
                            // paired.
                            serie.YValues.RemoveAt(index);
                            serie.XValues.RemoveAt(index);
                            deleteCounter--;
                            continue;
                        } else {
                            // When the skip budget reaches 0, this unmatched point is still kept
                            // and both counters are reset. That is why skeep+1 points are kept
                            // between deletion runs.
                            if (skeepCounter == 0) {
                                deleteCounter = delete;
                                skeepCounter = skeep;
                            } else {
                                skeepCounter--;
                            }
                        }
                    }
                }
            }
		}

		private void DisplayCorrectPresentation()
		{
			// Switches the legend to one entry per series, then makes active only the main and
			// consensus series that have Y values.
			this.topChart.Legend.LegendStyle = LegendStyles.Series;

			ActivateSeries(dictOfMainSeries, true);
			ActivateSeries(dictOfMainConsensusSeries, true);
		}

		/// <summary>
		/// Sets each series active only when it has at least one Y value and `active` is true. An
		/// empty series therefore stays hidden even when activation is requested.
		/// </summary>
		private void ActivateSeries(Dictionary<string, Series> dictionary, bool active) {
			foreach (KeyValuePair<string, Series> entry in dictionary) {
				// The series with this exact title keeps its data active but is left out of the
				// legend and drawn with a fully transparent brush.
				if (entry.Value.Title == "SPAL Price  relative to SPAL Price  (Relative Ratio)") {
					entry.Value.ShowInLegend = false;
					entry.Value.bBrush.Transparency = 100;
					entry.Value.Active = (entry.Value.YValues.Count > 0) & active;
				} else {
					entry.Value.Active = (entry.Value.YValues.Count > 0) & active;
				}
			}
		}

		/// <summary>
		/// Same rule as ActivateSeries without the on/off flag: a series is active exactly when it
		/// holds Y values.
		/// </summary>
		private void CorrectActiveSeries(Dictionary<string, Series> dictionary)
		{
			foreach (KeyValuePair<string, Series> entry in dictionary) {
				entry.Value.Active = (entry.Value.YValues.Count > 0);
			}
		}

		/// <summary>
		/// Sets the top chart to linear scale and then back to natural-log scale. The log scale is
		/// therefore applied again to whatever the chart now shows. Zoom uses this after the holder
		/// has rearranged the panels.
		/// </summary>
		private void RestoreLogScale(bool returnToLogScale) {

			if(returnToLogScale) {
				SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
				SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
			}
		}

		/// <summary>
		/// Shows the save dialog. When the dialog returns Yes, writes customHolder's view
		/// description as XML to the chosen path. The save happens only when this chart is part of
		/// a custom view; in other roles the dialog appears but nothing is written.
		/// </summary>
		private void SaveViewAs(bool itIsStandard)
		{
			DataTable tableCustomView = null;

			SaveFourPanelAsCustomView f1 = new SaveFourPanelAsCustomView();

			if (whoI == whoIam.partOfCustomView) {
				tableCustomView = customHolder.viewDescription.Tables["customView"];
				string viewName = (string)tableCustomView.Rows[0]["displayName"];
				// Inside a custom view the caller's itIsStandard is replaced. The view counts as
				// standard when its display name starts with one of these prefixes. The prefixes
				// are then removed, so the dialog shows the bare name.
				itIsStandard = (viewName.IndexOf("SP5M Sector ") == 0) || (viewName.IndexOf("Dorvera - ") == 0);
				if(itIsStandard) {
					viewName = viewName.Replace("SP5M Sector ", "").Replace("Dorvera - ", "");
				}

				f1.initName = viewName;
			}

			f1.itIsStandard = itIsStandard;
			if (f1.ShowDialog() == DialogResult.Yes) {
				tableCustomView = null;

				if (whoI == whoIam.partOfCustomView) {
					tableCustomView = customHolder.viewDescription.Tables["customView"];

					// The layout path, GUID and display name are replaced only when the user
					// picked a different file; the path test ignores case. Saving to the same path
					// keeps the existing identity.
					if (string.Compare((String)tableCustomView.Rows[0]["layoutDescription"], f1.fullPath, true) != 0) {
						tableCustomView.Rows[0]["layoutDescription"] = f1.fullPath;
						tableCustomView.Rows[0]["mainGUID"] = CommonFunctions.GetGuidName();
						string dispName = CustomViewsDesign.ConvertTitleToDispName((f1.textBoxCustomViewName).Text);
						tableCustomView.Rows[0]["displayName"] = dispName;

						// A view copied from the default templates group has its group settings
						// cleared, so the copy does not stay filed under the templates.
						if (string.Compare((String)tableCustomView.Rows[0]["NavGroup1"], "Dorvera Default Templates", true) == 0) {
							CustomViewsManagerExp.ClearGroupsSettings(tableCustomView);
						}
					}

					// This is taken after any GUID change above, so it is the GUID the saved view
					// now carries. It is used to find and reopen the view after the refresh.
					string mainGUIDBefore = (string)tableCustomView.Rows[0]["mainGUID"];
					string stringViewDescr = customHolder.viewDescription.GetXml();

					try {
						// The XML is written in full to a side file ending in "__" and only then
						// copied over the target. A failed write therefore leaves the previous
						// file in place.
						using (StreamWriter w = new StreamWriter(f1.fullPath + "__")) {
							w.WriteLine(stringViewDescr);
						}

						File.Copy(f1.fullPath + "__", f1.fullPath, true);
						File.Delete(f1.fullPath + "__");
						this.customHolder.SavePartsState(f1.fullPath);
						// This is reached only when every file step succeeded. If a save fails,
						// the chart stays marked as changed and the error is shown instead.
						this.chartWasChanged = false;

						ActionDescription actlocal = null;

						if(mainForm.customViewsWillBeRefreshed ) { 
							mainForm.RefreshCustomViews();
							mainForm.customViewsWillBeRefreshed = false;
							actlocal = mainForm.executeManager.GetActionByGUID(mainGUIDBefore);
							if (actlocal != null) {
								mainForm.DisplayContextByGuid(mainGUIDBefore);
							}
						}
					}
					catch (Exception ex) {
						MessageBox.Show("The view could not be saved.\n" + ex.Message, "Save View", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			// The scale is recorded before any action runs, so Zoom can bring the log scale back
			// afterwards.
			bool returnToLogScale = (this.GetScale() == TypeOfScale.isLogarithmicE);

			switch (e.Tool.Key) {
				case "Save": {
					// A view counts as standard when this chart is inside a custom view that has
					// an action whose elementInd contains no "-".
					bool itIsStandard = (this.whoI == whoIam.partOfCustomView &&
						this.customHolder != null &&
						this.customHolder.action != null &&
						this.customHolder.action.elementInd.IndexOf("-") == -1);

					SaveViewAs(itIsStandard);
                }
					break;

				// Zoom is handled only inside a custom view that has a holder. The toolbar is
				// refreshed afterwards because the zoom icon and tooltip depend on viewState.
				case "Zoom": {
                    if (this.whoI == whoIam.partOfCustomView && this.customHolder != null)
                    {
                        this.customHolder.DoZoom(this);
                        this.CorrectButtonsCaptionsOnToolBar();
                        this.RestoreLogScale(returnToLogScale);
                    }
					break;
				}

				case "Relationships": {
					this.OpenRelationships();
				}
					break;

				case "History":
					this.displayShortContMenu(ShortMenu.History, topChart, e.Tool);
					break;

				case "Frequency":
					this.displayShortContMenu(ShortMenu.Frequency, topChart, e.Tool);
					break;

				case "Data":
					this.displayShortContMenu(ShortMenu.Data, topChart, e.Tool);
					break;

				case "Scale":
					this.displayShortContMenu(ShortMenu.Scale, topChart, e.Tool);
					break;

				case "Delta":
					this.displayShortContMenu(ShortMenu.Delta, topChart, e.Tool);
					break;
			}
		}

		/// <summary>
		/// Needs at least two main series, because X and Y below start on two different entries.
		/// </summary>
		private void OpenRelationships()
		{
			if(this.dictOfMainSeries.Count <= 1) return;

			PriceActions.Technical.PriceEconomicsRelationships P1 = new PriceActions.Technical.PriceEconomicsRelationships();

			P1.relationshipsRegression.context = this.context.Clone();
			P1.relationshipsRegression.mainForm = this.mainForm;

            P1.StateForm = PriceActions.Technical.PriceEconomicsRelationships.StateOfForm.interactiveChartMany;

			P1.comboBoxY.Items.Clear();
			P1.comboBoxX.Items.Clear();

            // Each entry adds one title to both combo boxes. The title comes from the action whose
            // key is "Main" followed by that series context's currentGroupID.
            foreach (KeyValuePair<String, KeyStatsCommonRequest> entry in this.dictOfRequestManagers) {

				ContextBase localContext = this.dictOfMainContextBase[entry.Key];
				string id = "Main" + localContext.currentGroupID;
				ActionDescription action = this.dictOfMainActionDescription[id];
				P1.comboBoxY.Items.Add(action.title);
                // Drop-down width grows to roughly title length times font size. For example, 30
                // characters at 8.25 pt give 30 * 8 = 240 pixels after the int cast. Width never
                // shrinks.
                if (P1.comboBoxY.DropDownWidth < action.title.Length * P1.comboBoxY.Font.Size) {
					P1.comboBoxY.DropDownWidth = action.title.Length * (int)P1.comboBoxY.Font.Size;
				}

				P1.comboBoxX.Items.Add(action.title);
                if (P1.comboBoxX.DropDownWidth < action.title.Length * P1.comboBoxX.Font.SizeInPoints) {
					P1.comboBoxX.DropDownWidth = action.title.Length * (int)P1.comboBoxX.Font.Size;
				}
			
			}

			// Y is selected before enableEvent is set and X after it, so X starts on the second
			// series while Y stays on the first.
			P1.comboBoxY.SelectedIndex = 0;
			P1.enableEvent = true;
			P1.comboBoxX.SelectedIndex = 1;
			P1.ShowDialog();
			P1.Dispose();
			P1 = null;
		}

		/// <summary>
		/// Updates toolbar tools for the chart's role, view state and series count. Later blocks
		/// can hide tools that earlier lines made visible.
		/// </summary>
		private void CorrectButtonsCaptionsOnToolBar()
		{
			this.ToolbarsManager.Toolbars[0].Tools["Save"].SharedProps.Visible = (this.whoI == whoIam.partOfCustomView);

            // Zoom is shown only in a custom view at run or design time that has more than one
            // panel.
            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible =
                (this.whoI == whoIam.partOfCustomView || this.whoI == whoIam.partOfCustomViewOnDesignTime)
                && !this.customHolder.ViewHasOnlyOnePanel();
			// Image 10 with "View full screen" is shown in four-panel mode; image 11 with "Switch
			// to compact mode" is shown otherwise.
			this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (this.viewState == ViewState.partOfViewWithFourPanels ? 10 : 11);
			this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (this.viewState == ViewState.partOfViewWithFourPanels ? "View full screen" : "Switch to compact mode");

			// Enablement is updated only while the tool is visible. It needs more than one main
			// series, the same minimum that OpenRelationships checks.
			if (this.ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible) {
				this.ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Enabled = (this.dictOfMainSeries.Count > 1);
			}

			if (this.whoI == whoIam.partOfReport) {
				this.ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
				this.ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible = false;
				this.ToolbarsManager.Toolbars[0].Tools["Delta"].SharedProps.Visible = false;
			}

			if (this.itIsPartOfNavigation) {
				this.ToolbarsManager.Toolbars[0].Tools["History"].SharedProps.Visible = false;
				this.ToolbarsManager.Toolbars[0].Tools["Relationships"].SharedProps.Visible = false;
				this.ToolbarsManager.Toolbars[0].Tools["Delta"].SharedProps.Visible = false;
				this.ToolbarsManager.Toolbars[0].Tools["Save"].SharedProps.Visible = false;
				this.ToolbarsManager.Toolbars[0].Tools["Save"].SharedProps.Visible = false;
			}

			// -1 marks "not measured". The width plus a 10-pixel margin is recorded once, on the
			// first call, after that call's visibility changes.
			if (this.minimumToolBarSize == -1) {
				this.minimumToolBarSize = this.ToolbarsManager.Toolbars[0].Width + 10;
			}
		}

		/// <summary>
		/// Reports always dock the toolbar at the top. Otherwise the user setting decides, and
		/// every value other than onTop docks it on the right.
		/// </summary>
		private void SetToolbarOnPlace()
		{
            if (this.whoI == whoIam.partOfReport) {
                this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                return;
            }

            switch ((ActionbuttonsOnPage)DorteRo.Properties.Settings.Default.ActionbuttonsOnPage) {
                case ActionbuttonsOnPage.onTop:
                    this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                    break;
                case ActionbuttonsOnPage.onRight:
                    this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                    break;
                default:
                    this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                    break;

            }
		}

		/// <summary>
		/// Sends a request for `key` to the main form when this chart stands alone, or to the
		/// holder inside a custom view. Other roles do nothing except show the wait cursor briefly.
		/// </summary>
		private void DoLocalRequest(string key)
		{
			this.Cursor = Cursors.WaitCursor;
			if (this.whoI == whoIam.NONE) {
				this.mainForm.DisplayContext(key);
			}
			else if (this.whoI == whoIam.partOfCustomView || this.whoI == whoIam.partOfCustomViewOnDesignTime) {

				if (this.customHolder != null) {
					this.customHolder.DoLocalRequest(this, key, true, false, false, false);
				}
			}
			this.Cursor = Cursors.Default;
		}

        /// <summary>
        /// Lets the user pick a new base date within minDate..maxDate. Only the date part is kept,
        /// and the chart is redrawn only on OK.
        /// </summary>
        public void setBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            commonGUI.SetBaseDate dlg = new commonGUI.SetBaseDate();

            dlg.dateTimePickerFrom.Value = this.baseDate;
            dlg.dateTimePickerFrom.MinDate = this.minDate;
            dlg.dateTimePickerFrom.MaxDate = this.maxDate;

            if (dlg.ShowDialog() == DialogResult.OK) {
                this.baseDate = dlg.dateTimePickerFrom.Value.Date;
                this.DoDisplay();
            }
        }

		/// <summary>
		/// Frequency here comes only from context.HistoryPeriod; countOfDays does not affect the
		/// result.
		/// </summary>
		private void SetSetingsByDaysIntervalFrequency(int countOfDays)
		{
			frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
		}

        /// <summary>
        /// Handles history menu items: each item's Tag holds the period key. Checking an item first
        /// clears every sibling's check. The cast assumes every owner item is a ToolStripMenuItem.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e) {
			DateTime currentDate = System.DateTime.Now;
			ToolStripMenuItem elem = sender as ToolStripMenuItem;

			if (elem != null) {

				for(int i = 0; i < elem.Owner.Items.Count; i++) {
					((ToolStripMenuItem)elem.Owner.Items[i]).Checked = false;
				}
				elem.Checked = true;

				DateTime newBaseDate = System.DateTime.Today;

				// Fixed periods are stored at once. A custom period is stored only after its
				// dialog returns OK, so a cancelled dialog leaves the context unchanged.
				if ((string)elem.Tag != "custom") {
					context.HistoryPeriod = (string)elem.Tag;
				}

				DateTime standardMinimum = standardMinimumDate;

				switch ((string)elem.Tag) {
					case "year1":
						standardMinimum = currentDate.AddYears(-1);
						break;

					case "year2":
						standardMinimum = currentDate.AddYears(-2);
						break;

					case "year3":
						standardMinimum = currentDate.AddYears(-3);
						break;

					case "year5":
						standardMinimum = currentDate.AddYears(-5);
						break;

					case "year10":
						standardMinimum = currentDate.AddYears(-10);
						break;

					case "year15":
						standardMinimum = currentDate.AddYears(-15);
						break;

					case "year20":
						standardMinimum = currentDate.AddYears(-20);
						break;

					case "year25":
						standardMinimum = currentDate.AddYears(-25);
						break;

					case "year30":
						standardMinimum = currentDate.AddYears(-30);
						break;

					case "max":
						standardMinimum = standardCustomMinimumDate;
						break;

					case "custom":
						commonGUI.SetBaseDate dlg = new commonGUI.SetBaseDate();
						dlg.dateTimePickerFrom.Value = Utils.DateTime(this.topChart.Axes.Bottom.MinXValue);
						dlg.dateTimePickerFrom.MaxDate = this.maxDate;
						dlg.dateTimePickerFrom.MinDate = standardCustomMinimumDate;

						dlg.dateTimePickerTo.Value = this.endDate;
						dlg.dateTimePickerTo.MaxDate = DateTime.Today;
						dlg.dateTimePickerTo.MinDate = standardCustomMinimumDate.AddMonths(1);

						CommonFunctions.RestoreCustomHistoryInterval(dlg, context);

						if (dlg.ShowDialog() == DialogResult.OK) {
							standardMinimum = dlg.dateTimePickerFrom.Value.Date;
							endDate = dlg.dateTimePickerTo.Value.Date;

							TimeSpan span = System.DateTime.Now - standardMinimum;
							// A custom period is stored as "from;to". "to" is a date only when the
							// chosen end is before today; otherwise it is the literal "endDate".
							// For example, a start of 03/15/2015 ending today becomes
							// "03/15/2015;endDate".
							context.HistoryPeriod = standardMinimum.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + (DateTime.Compare(System.DateTime.Today, this.endDate) > 0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
							context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);
							SetSetingsByDaysIntervalFrequency((int)span.TotalDays);
							// customEndDate is true exactly when an explicit end date was stored.
							customEndDate = !context.HistoryPeriod.Contains("endDate");
						} else {
							// A cancelled custom dialog returns before any redraw, although the
							// menu check marks have already moved.
							return;
						}
						break;

					// An unknown tag falls back to ten years. The day is clamped to the month's
					// length, so Feb 29 today becomes Feb 28 ten years back, because that year is
					// not a leap year.
					default:
						context.HistoryPeriod = "year10";
						standardMinimum = new DateTime(System.DateTime.Now.Year - 10, System.DateTime.Now.Month,
								System.DateTime.Now.Day <= System.DateTime.DaysInMonth(System.DateTime.Now.Year - 10, System.DateTime.Now.Month)
								? System.DateTime.Now.Day :
								System.DateTime.DaysInMonth(System.DateTime.Now.Year - 10, System.DateTime.Now.Month));
						break;
				}

				this.frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
				CommonFunctions.SetTimeIncrement(this.topChart, this.frequency);
				this.context.Save();

				// The new period is copied to every context the execute manager holds, not only
				// this chart's.
				mainForm.executeManager.UpdateAllContextByCurrent(context);

				this.baseDate = standardMinimum;
				// Fixed periods and open-ended custom periods run to today. Only a custom period
				// with an explicit end keeps the endDate from the dialog.
				if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate")) {
					this.endDate = System.DateTime.Today;
					this.customEndDate = false;
				}

				this.line15.Active = false;

				// When data display is on, it is turned off, the chart is redrawn and data display
				// is turned on again, so the readout is rebuilt on the new points. The null sender
				// keeps these toggles from being passed to the holder.
				if (this.dataIsDisplayed) {
					this.displayDataToolStripMenuItem_Clicked(null, null);
					this.DoDisplay();
					this.displayDataToolStripMenuItem_Clicked(null, null);
				}
				else {
					this.DoDisplay();
				}

				this.SaveSettingsAfterAddOrUpdate();

				this.chartWasChanged = true;

				this.CorrectIndicatorsToolTips();

                if (this.customHolder != null) {
                    // The initiator flag is raised for the holder call and cleared in finally,
                    // even if the holder throws.
                    try {
                        this.itIsInitiatorOfUpdateHistoryInterval = true;
                        this.customHolder.UpdateHistoryInterval(this.context);
                    }
                    finally {
                        this.itIsInitiatorOfUpdateHistoryInterval = false;
                    }
                }
			}
		}

		/// <summary>
		/// These three handlers only store the frequency; none of them redraws the chart.
		/// </summary>
		public void dailyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			this.frequency = KeyStatsCommonRequest.Frequency.daily;
		}

		public void weellyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			this.frequency = KeyStatsCommonRequest.Frequency.weekly;
		}

		public void monthlyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			this.frequency = KeyStatsCommonRequest.Frequency.monthly;
		}

        /// <summary>
        /// Turns the data readout on or off. The horizontal cursor line follows the right axis when
        /// the left axis is hidden.
        /// </summary>
        public void displayDataToolStripMenuItem_Clicked(object sender, System.EventArgs e) {

            if (!this.topChart.Axes.Left.Visible) {
                this.colorLineHoriz.Axis = this.topChart.Axes.Right;
            } else {
                this.colorLineHoriz.Axis = this.topChart.Axes.Left;
            }

            if (this.dataIsDisplayed) {
                this.displayDataToolStripMenuItem.Text = "Display Data";
				this.dataIsDisplayed = false;
				this.colorLineCursor.Active = this.dataIsDisplayed;
				this.colorLineHoriz.Active = this.dataIsDisplayed;
				this.InitTitles();

				// The previously drawn cursor boxes are invalidated so they are erased, then reset
				// to Empty so they are not erased again.
				if (this.cursorRectPrev != Rectangle.Empty) {
					this.topChart.Invalidate(this.cursorRectPrev);
				}
				if (this.cursorRectNext != Rectangle.Empty) {
					this.topChart.Invalidate(this.cursorRectNext);
				}
				this.cursorRectNext = Rectangle.Empty;
				this.cursorRectPrev = Rectangle.Empty;
				this.RestoreSeriesTitles();
			}
			else {
                this.displayDataToolStripMenuItem.Text = "Hide Data";
				this.dataIsDisplayed = true;
				this.colorLineCursor.Active = this.dataIsDisplayed;
				this.colorLineHoriz.Active = this.dataIsDisplayed;
				this.buttonClose_Click(sender, e);
			}

			AdditionalServices.Default.GlobalDisplayData = this.dataIsDisplayed;
			// Only a real menu click, where the sender is a ToolStripMenuItem, is passed on to the
			// other panels. Calls with a null sender, from SetDisplayData or the history handler,
			// stay local, so a broadcast does not loop back.
			if (this.customHolder != null && sender is ToolStripMenuItem) {
				try {
					this.itIsInitiatorOfUpdateDataIsDisplayed = true;
					this.customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
				}
				finally {
					this.itIsInitiatorOfUpdateDataIsDisplayed = false;
				}
			}
		}

		/// <summary>
		/// Moves this chart's cursor to an X chosen on another panel, unless this chart started the
		/// cursor update. The Change handler is detached while the cursor is set and run once
		/// explicitly, then attached again.
		/// </summary>
		public override void CursorChange(System.Object sender, CursorChangeEventArgs e)
		{
			if (this.itIsInitiatorOfUpdateCursor) return;

			this.cursorTool1.Change -= new CursorChangeEventHandler(this.cursorTool1_Change);

			this.cursorTool1.XValue = e.XValue;

			double yPos = double.NaN;

			// Y goes to the midpoint of the visible value axis, left first. With both axes hidden,
			// Y keeps its previous value.
			if (this.topChart.Axes.Left.Visible) {
				yPos = (this.topChart.Axes.Left.Minimum + ((this.topChart.Axes.Left.Maximum - this.topChart.Axes.Left.Minimum) / 2));
			}
			else if(this.topChart.Axes.Right.Visible) {
				yPos = (this.topChart.Axes.Right.Minimum + ((this.topChart.Axes.Right.Maximum - this.topChart.Axes.Right.Minimum) / 2));
			}
			if (!double.IsNaN(yPos)) {
				this.cursorTool1.YValue = yPos;
			}
			this.cursorTool1.Invalidate();
			// The pixel X is recalculated from this chart's bottom axis, because the event came
			// with the other chart's coordinates.
			e.x = (int)this.topChart.Axes.Bottom.CalcXPosValue(e.XValue);
			this.cursorTool1_Change(sender, e);

			this.cursorTool1.Change += new CursorChangeEventHandler(this.cursorTool1_Change);
		}

		/// <summary>
		/// dataIsDisplayed is set to the opposite of `value` and then toggled, so the final state
		/// equals `value`. For example, true is set to false and the toggle makes it true. The
		/// toggle runs even when the state already matches, which rebuilds the readout.
		/// </summary>
		public override void SetDisplayData (bool value, BaseHolderControl holder)
		{
			if (this.itIsInitiatorOfUpdateDataIsDisplayed)	return;
			this.dataIsDisplayed = !value;
			this.displayDataToolStripMenuItem_Clicked(null, null);
		}

        /// <summary>
        /// Returns the index of the value nearest to xvalue in an ascending list, with ties going
        /// to the lower index. For example, with [10,20,30], 14 gives 0, 16 gives 1 and 35 gives 2.
        /// An empty list returns -1.
        /// </summary>
        public int GetIndex(Steema.TeeChart.Styles.ValueList XValues, double xvalue) {
			int indMax = -1;
			int i = 0;

			for (i = 0; i < XValues.Count; i++) {
				if (xvalue <= XValues[i]) {
					// A value at or below the first element maps to index 0.
					if (i == 0) {
						indMax = i;
						break;
					}

					double delta = XValues[i] - XValues[i - 1];
                    if (xvalue <= XValues[i - 1] + delta / 2.0) {
						indMax = i - 1;
						break;
					}
					else {
						indMax = i;
						break;
					}
				}
			}

			// A value above every element maps to the last index.
			if (indMax == -1 && XValues.Count > 0) indMax = XValues.Count - 1;

			return indMax;
		}

		/// <summary>
		/// The cursor moves all the time, but the data readout is updated only while data display
		/// is on.
		/// </summary>
		private void cursorTool1_Change(System.Object sender, CursorChangeEventArgs e)
		{
			if (this.dataIsDisplayed) {
				this.DisplayData(e.XValue);
			}
		}
	}
}
