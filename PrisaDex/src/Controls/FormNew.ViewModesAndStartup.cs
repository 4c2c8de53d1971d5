/*
 * Switches this control between its snap quote, aggregate and list views, opens the About and
 * Options dialogs, loads custom report files, resets settings to defaults, does the startup
 * wiring, and feeds the news browser. The view methods share the fields viewAs, style,
 * saveStyleBeforeCustomReport, needRestoreNews, itIsClicked, itIsReady and forceUpdateByTimer, and
 * they keep the mode buttons on the toolbar mutually exclusive. Dialogs, report loading and the
 * startup restore run under the timerRun flag through Interlocked.CompareExchange, so only one of
 * them holds it at a time. A caller that finds the flag already set does nothing. FormNewShow
 * attaches every event handler and restores the saved view, or falls back to SetDefaults when
 * loading the saved data fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using PrisaDex.Constants;
using PrisaDex.GUI;
using PrisaDex.Management;
using System.Timers;
using System.Threading;
using System.Diagnostics.CodeAnalysis;

namespace PrisaDex.Controls
{
	public partial class FormNew : UserControl
	{
		/// <summary>
		/// Enters snap quote mode: shows the snap quote info panel, stops timer updates, copies the
		/// top ticker into the snap quote box, runs its lookup and loads news for that ticker. The
		/// finally block clears only itIsClicked, so timer updates stay off after this method
		/// returns.
		/// </summary>
		private void ShowStockSnapQuote(ToolClickEventArgs e)
		{
			try
			{
				viewAs = ViewAs.SnapQuote;

				panelInfoPad.Visible = false;
				panelInfoSnapQuote.Visible = true;

				UpdateTimerEnable(false);
				// itIsClicked stays true while the toolbar states change below, and the finally
				// block clears it even if a step throws.
				itIsClicked = true;

				((StateButtonTool)ultraToolbarsManager.Tools["StockSnapQuote"]).Checked = true;

				// itWillBeActive takes the state just assigned, and the other three mode buttons
				// get its opposite, so only one mode shows as checked.
				bool itWillBeActive = ((StateButtonTool)ultraToolbarsManager.Tools["StockSnapQuote"]).Checked;
				((StateButtonTool)ultraToolbarsManager.Tools["AsAggregates"]).Checked = !itWillBeActive;
				((StateButtonTool)ultraToolbarsManager.Tools["AsList"]).Checked = !itWillBeActive;
				((StateButtonTool)ultraToolbarsManager.Tools["AsListAndCustomReport"]).Checked = !itWillBeActive;

				if (itWillBeActive)
				{
					// Records whether the news pane is open (Panel2 not collapsed). ShowAsList
					// reads needRestoreNews later to put it back.
					needRestoreNews = !splitContainerMonitorNews.Panel2Collapsed;
					((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked = true;

					groupBoxTopWatch.Visible = false;

					groupBoxSnapQuote.BringToFront();

					// Here goes the code to copy in the SnapQuotes tab the ticker from the Top Ticker Box
					// if the box wasn't cleared by the user.
					topSnapQuoteTicker1.textBoxTicker.Text = this.topWatchSecurityView.textBoxTicker.Text;

					groupBoxSnapQuote.Visible = true;
					// Runs the snap quote lookup by calling the Go button's click handler directly
					// with null sender and args.
					topSnapQuoteTicker1.goUltraButton_Click(null, null);

					// Asks for news on the single snap quote ticker rather than on the whole watch
					// list.
					UpdateNews(this.topSnapQuoteTicker1.textBoxTicker.Text);

					SaveNewStyle();
				}

				panelAsSnapQuoteViewPad.BringToFront();
			}
			finally
			{
				itIsClicked = false;
			}
		}

		private void ShowAsAggregates(ToolClickEventArgs e)
		{
			try
			{
				// A style stashed before the custom report view is put back once, then the stash
				// is reset to none so later calls leave style alone.
				if (saveStyleBeforeCustomReport != Style.none)
				{
					style = saveStyleBeforeCustomReport;
					chainRadioButton.Checked = (style == Style.Chain);
					saveStyleBeforeCustomReport = Style.none;
				}

				viewAs = ViewAs.Aggregate;
				itIsClicked = true;

				((StateButtonTool)ultraToolbarsManager.Tools["AsAggregates"]).Checked = true;
				// needSFA is the state just set on AsAggregates; the other mode buttons are set to
				// its opposite.
				bool needSFA = ((StateButtonTool)ultraToolbarsManager.Tools["AsAggregates"]).Checked;
				((StateButtonTool)ultraToolbarsManager.Tools["AsList"]).Checked = !needSFA;
				((StateButtonTool)ultraToolbarsManager.Tools["StockSnapQuote"]).Checked = !needSFA;
				((StateButtonTool)ultraToolbarsManager.Tools["AsListAndCustomReport"]).Checked = !needSFA;

				if (needSFA)
				{
					InitAggFilterCombo();
					panelButtomInfoPad.Visible = false;
					// Saves the news pane state before collapsing it, so that a later switch to
					// the list view can reopen it.
					needRestoreNews = !splitContainerMonitorNews.Panel2Collapsed;
					((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked = false;

					splitContainerMonitorNews.Panel2Collapsed = true;

					// Reapplies the saved sort order to the sort list box before the aggregate
					// views are brought forward and updated.
					dataManager.RestoreSortOrder(sortCheckedListBox);

					panelAsAggregatesViewsPad.BringToFront();

					groupBoxTopWatch.Visible = true;
					groupBoxTopWatch.BringToFront();
					UpdateViews(true, true);
					SaveNewStyle();

					groupBoxTickersLists.Visible = false;
					groupBoxAggViews.Visible = true;

					// Stacks the left-hand panels under the aggregate views with 5 px gaps. For
					// example, with the views at top 10 and height 200, the standard columns start
					// at 215.
					groupBoxStandardColumns.Top = groupBoxAggViews.Top + groupBoxAggViews.Height + 5;
					buttonLoadCustomReport.Top = groupBoxStandardColumns.Top + groupBoxStandardColumns.Height + 5;
					groupBoxStartDay.Top = buttonLoadCustomReport.Top + buttonLoadCustomReport.Height + 5;
				}
			}
			finally
			{
				// Runs even if a step above throws: clears itIsClicked, restores focus, marks the
				// control ready and turns timer updates back on.
				itIsClicked = false;
				SetFocusOnView();
				itIsReady = true;
				this.UpdateTimerEnable(true);
			}
		}

		/// <summary>
		/// Shows About modally only if timerRun can be moved from 0 to 1. If another guarded action
		/// holds it, the call returns without showing anything. The finally block returns the flag
		/// to 0.
		/// </summary>
		private static void OpenAbout()
		{
			if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
			{
				try
				{
					PrisaDex.GUI.About frmAbout = new About();
					frmAbout.ShowDialog();
				}
				finally
				{
					Interlocked.Exchange(ref timerRun, 0);
				}
			}
		}

		/// <summary>
		/// Shows the Options dialog under the timerRun guard. On OK it rebuilds the custom report
		/// if its file changed, then refreshes the snap quote or the views and reloads the refresh
		/// interval.
		/// </summary>
		private void OpenOptions()
		{
			if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
			{
				try
				{
					PrisaDex.GUI.Options frmOptions = new Options();

					if (frmOptions.ShowDialog() == DialogResult.OK)
					{
						if (((StateButtonTool)ultraToolbarsManager.Tools["AsListAndCustomReport"]).Checked)
						{
							// Compares, ignoring case, the report the list view last described
							// with the LastCustomReport setting. A mismatch (false) means a
							// different report was chosen, so the report is prepared again.
							bool updateCustomReport = string.Compare(listAndCustomReport.pathToLastCustomReportDescription, Properties.Settings.Default.LastCustomReport, StringComparison.OrdinalIgnoreCase) == 0;

							if (updateCustomReport == false)
							{
								listAndCustomReport.PrepareReportAndView();

								forceUpdateByTimer = true;
								UpdateViews(true, true);
							}
						}

						this.Cursor = Cursors.WaitCursor;
						try
						{
							// In snap quote mode the lookup is simply rerun. Any other mode forces
							// the custom report to reload and refreshes all views.
							if (((StateButtonTool)ultraToolbarsManager.Tools["StockSnapQuote"]).Checked)
							{
								this.topSnapQuoteTicker1.goUltraButton_Click(null, null);
							}
							else
							{
								foreceReloadCustomReport = true;
								RefreshViews(true);
							}
						}
						finally
						{
							// Converts the seconds setting to milliseconds. For example, 5 becomes
							// 5000. This runs even if the refresh throws.
							ConstantsHolder.commonTimeForAsk = 1000 * Properties.Settings.Default.ActiveMMUpdateEverySecond;
							forceUpdateByTimer = false;
							itIsReady = true;
							this.Cursor = Cursors.Default;
						}
					}
				}
				finally
				{
					Interlocked.Exchange(ref timerRun, 0);
				}
			}
		}

		/// <summary>
		/// Enters the list view: restores any stashed style, shows the info pads, reopens news if
		/// it was open before, restacks the side panels and updates the views with
		/// forceUpdateByTimer raised.
		/// </summary>
		private void ShowAsList(ToolClickEventArgs e)
		{
			try
			{
				if (saveStyleBeforeCustomReport != Style.none)
				{
					style = saveStyleBeforeCustomReport;
					chainRadioButton.Checked = (style == Style.Chain);
					saveStyleBeforeCustomReport = Style.none;
				}

				viewAs = ViewAs.List;
				itIsClicked = true;

				((StateButtonTool)ultraToolbarsManager.Tools["AsList"]).Checked = true;
				bool needList = ((StateButtonTool)ultraToolbarsManager.Tools["AsList"]).Checked;
				((StateButtonTool)ultraToolbarsManager.Tools["AsAggregates"]).Checked = !needList;
				((StateButtonTool)ultraToolbarsManager.Tools["StockSnapQuote"]).Checked = !needList;
				((StateButtonTool)ultraToolbarsManager.Tools["AsListAndCustomReport"]).Checked = !needList;

				if (needList)
				{
					panelButtomInfoPad.Visible = true;
					panelInfoPad.Visible = true;
					panelInfoSnapQuote.Visible = false;

					// News is only turned back on, never off. An already checked News button stays
					// checked whatever needRestoreNews holds.
					if (((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked == false)
					{
						((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked = needRestoreNews;
					}

					// Stacks the panels under the tickers list group with 5 px gaps, the same
					// layout that ShowAsAggregates builds under the aggregate group.
					groupBoxStandardColumns.Top = groupBoxTickersLists.Top + groupBoxTickersLists.Height + 5;
					buttonLoadCustomReport.Top = groupBoxStandardColumns.Top + groupBoxStandardColumns.Height + 5;
					groupBoxStartDay.Top = buttonLoadCustomReport.Top + buttonLoadCustomReport.Height + 5;

					groupBoxTopWatch.Visible = true;

					dataManager.RestoreSortOrder(sortCheckedListBox);

					panelAsTickerListViewsPad.BringToFront();

					groupBoxTopWatch.BringToFront();

					// forceUpdateByTimer is true only for this update; the finally block resets
					// it.
					forceUpdateByTimer = true;
					UpdateViews(true, true);

					SaveNewStyle();

					groupBoxTickersLists.Visible = true;
					groupBoxAggViews.Visible = false;
				}
			}
			finally
			{
				forceUpdateByTimer = false;
				itIsClicked = false;
				SetFocusOnView();
				itIsReady = true;
				this.UpdateTimerEnable(true);
			}
		}

		/// <summary>
		/// Lets the user pick a .RPD custom report under the timerRun guard, stores its path in the
		/// LastCustomReport setting, prepares the report and updates the views. The
		/// list-and-custom-report button is checked only when a report was loaded.
		/// </summary>
		private void LoadCustomReport()
		{
			if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
			{
				bool loadReports = false;

				try
				{
					openFileDialog.Title = "Load Custom Report...";

					// Looks in the Inputs folder of the shared area when one is set, and otherwise
					// in the Inputs folder of the user root.
					if (ConstantsHolder.sharedAreaDir.Length > 0)
					{
						openFileDialog.InitialDirectory = string.Format("{0}\\Inputs", ConstantsHolder.sharedAreaDir);
					}
					else
					{
						openFileDialog.InitialDirectory = string.Format("{0}\\Inputs", ConstantsHolder.userRootDir);
					}

					openFileDialog.Filter = "Custom Reports|*.RPD";
					openFileDialog.FileName = string.Empty;

					if (openFileDialog.ShowDialog() == DialogResult.OK)
					{
						// The dialog filter only lists *.RPD files, but a typed name can have
						// another extension. That case is ignored, and the ToLower call makes the
						// check case-insensitive.
						if (Path.GetExtension(openFileDialog.FileName).ToLower() == ".rpd")
						{
							// This is the same setting that OpenOptions compares against
							// pathToLastCustomReportDescription.
							Properties.Settings.Default.LastCustomReport = openFileDialog.FileName;
							listAndCustomReport.PrepareReportAndView();

							forceUpdateByTimer = true;
							UpdateViews(true, true);
							loadReports = true;
						}
					}
				}
				finally
				{
					Interlocked.Exchange(ref timerRun, 0);
				}

				// The button is checked after timerRun is back at 0, so any code this change
				// triggers can take the same guard.
				if (loadReports)
				{
					((StateButtonTool)ultraToolbarsManager.Tools["AsListAndCustomReport"]).Checked = true;
				}
			}
		}

		/// <summary>
		/// Resets the presentation, saves the resulting control states through dataManager and
		/// loads them back. It then rebuilds the views with every monitor hidden while column
		/// visibility is applied. Timer updates are off throughout and the finally block turns them
		/// back on.
		/// </summary>
		private void SetDefaults()
		{
			try
			{
				this.itIsReady = false;
				UpdateTimerEnable(false);

				InitPresentation();

				dataManager.SaveActiveColumnsState(activeColumnsCheckedListBox);

				dataManager.SaveSortOrder(sortCheckedListBox);
				dataManager.SaveTypeOfSort(radioButtonAscending);

				PopupMenuTool pmt = (PopupMenuTool)ultraToolbarsManager.Toolbars[0].Tools["View"];
				PopupMenuTool orgBy = (PopupMenuTool)pmt.Tools["Organize"];
				ComboBoxTool orgByComboBox = (ComboBoxTool)orgBy.Tools["OrgBy"];
				orgByComboBox.SelectedIndex = 0;
				// viewAs is set before SaveTypeOfView, so the list view is what gets saved.
				viewAs = ViewAs.List;
				dataManager.SaveTypeOfView(chainRadioButton, orgByComboBox, viewAs, filter);

				// organizeBy and filter are reset after SaveTypeOfView, so the save above received
				// the filter value from before the reset.
				organizeBy = OrganizeBy.none;
				filter = Filter.universe;

				dataManager.SaveStartDay();
				dataManager.Load();
				style = chainRadioButton.Checked ? Style.Chain : Style.Group;

				string strColumnName = null;

				// Every monitor and aggregate grid is hidden while column visibility changes and
				// the views refresh, and all of them are shown again afterwards.
				monitorWindowChain.Visible = false;
				monitorWindowGroup.Visible = false;
				sectorAggregateView.Visible = false;
				sectorAggregateViewG.Visible = false;
				sectorAggregateViewRussell.Visible = false;
				mindustryAggregateView.Visible = false;
				xindustryAggregateView.Visible = false;
				sectorAggregateView.monitorAggTickersAsGroup.Visible = false;
				sectorAggregateViewG.monitorAggTickersAsGroup.Visible = false;
				sectorAggregateViewRussell.monitorAggTickersAsGroup.Visible = false;
				mindustryAggregateView.monitorAggTickersAsGroup.Visible = false;
				xindustryAggregateView.monitorAggTickersAsGroup.Visible = false;
				listAndCustomReport.monitorWindowListAndCustom.Visible = false;

				// Passes each column name in activeColumnsCheckedListBox, together with its index
				// in the list, to SetColumnVisibility.
				for (int i = 0; i < activeColumnsCheckedListBox.Items.Count; i++)
				{
					strColumnName = (string)activeColumnsCheckedListBox.Items[i];
					SetColumnVisibility(strColumnName, i);
				}

				RefreshViews(false);

				StateButtonTool stb = (StateButtonTool)pmt.Tools["News"];
				stb.Checked = true;

				monitorWindowChain.Visible = true;
				monitorWindowGroup.Visible = true;
				sectorAggregateView.Visible = true;
				sectorAggregateViewG.Visible = true;
				sectorAggregateViewRussell.Visible = true;
				mindustryAggregateView.Visible = true;
				xindustryAggregateView.Visible = true;
				sectorAggregateViewG.monitorAggTickersAsGroup.Visible = true;
				sectorAggregateViewRussell.monitorAggTickersAsGroup.Visible = true;
				sectorAggregateView.monitorAggTickersAsGroup.Visible = true;
				mindustryAggregateView.monitorAggTickersAsGroup.Visible = true;
				xindustryAggregateView.monitorAggTickersAsGroup.Visible = true;
				listAndCustomReport.monitorWindowListAndCustom.Visible = true;

				orgByComboBox.SelectedIndex = 0;
			}
			finally
			{
				this.itIsReady = true;
				this.UpdateTimerEnable(true);
			}
		}

		/// <summary>
		/// Saves the performance statistics first, then the data manager's state.
		/// </summary>
		public void FormNewFormClosing()
		{
			StatisticsManager.SavePerformance();
			this.dataManager.Save();
		}

		/// <summary>
		/// Maximizes the owning form, places the three side groups at fixed positions, clears
		/// spLicense and sets russellLicense from a license check against the Russell license URL
		/// using the current user name and password.
		/// </summary>
		public void FormNewLoad()
		{
			mainOwner.WindowState = FormWindowState.Maximized;

			groupBoxTickersLists.Location = new Point(10, 4);
			groupBoxStandardColumns.Location = new Point(10, 246);
			groupBoxStartDay.Location = new Point(10, 438);

			spLicense = false;
			russellLicense = CommonFunctions.CheckLicenseByUser(Properties.Settings.Default.URL_RussellLicenseFile,
				ConstantsHolder.UserName, ConstantsHolder.Password, true);
		}

		/// <summary>
		/// Startup: loads the saved data (falling back to defaults on failure), attaches all event
		/// handlers and file watchers, fills the sector and industry tables, then restores the
		/// saved view mode on the toolbar. The finally block always marks the first show as done,
		/// sets the control ready and enables timer updates.
		/// </summary>
		public void FormNewShow()
		{
			try
			{
				this.foreceReloadCustomReport = true;
				this.levelOneExpanded = Properties.Settings.Default.LevelOneExpanded;
					// When level one is not expanded, the setting for level two is forced on
					// before being read, so at least one level ends up expanded.
					if (!this.levelOneExpanded)
						Properties.Settings.Default.LevelTwoExpanded = true;
				this.levelTwoExpanded = Properties.Settings.Default.LevelTwoExpanded;
				bool firstReloadByerror = false;

				CommonFunctions.SetRightEnvironment(this.ultraToolbarsManager);

				this._MainFormNew_Toolbars_Dock_Area_Top.Refresh();
				this.panelTopPad.Refresh();
				// Clears the selection of three aggregate options (-1) and selects the first item
				// of the MInd option.
				this.aggregateViewOptionSector.CheckedIndex = -1;
				this.aggregateViewOptionSectorG.CheckedIndex = -1;
				this.aggregateViewOptionXInd.CheckedIndex = -1;
				this.aggregateViewOptionMInd.CheckedIndex = 0;

				CommonFunctions.main = this;
				CommonFunctions.fstat = new FormStatus(this);

				itIsReady = false;

				try
				{
					InitPresentation();
					UpdateTimerEnable(false);

					// A Load that returns false is treated like one that throws. Both delete the
					// old database, clear itIsFirstLoadTime and set firstReloadByerror, which
					// sends startup down the SetDefaults path below.
					if (dataManager.Load() == false)
					{
						firstReloadByerror = true;
						dataManager.itIsFirstLoadTime = false;
						dataManager.DeleteOldDatabase();
					}
				}
				catch (Exception)
				{
					firstReloadByerror = true;
					dataManager.itIsFirstLoadTime = false;
					dataManager.DeleteOldDatabase();
				}

				// Handlers are attached with +=, so each further call of FormNewShow would attach
				// them again and each event would then run its handler more than once.
				radioButtonAscending.CheckedChanged += new EventHandler(radioButtonAscending_CheckedChanged);

				buttonDown.Click += new EventHandler(buttonDown_Click);
				buttonUp.Click += new EventHandler(buttonUp_Click);

				sortCheckedListBox.MouseUp += new MouseEventHandler(sortCheckedListBox_MouseUp);
				sortCheckedListBox.SelectedIndexChanged += new EventHandler(sortCheckedListBox_SelectedIndexChanged);
				sortCheckedListBox.ItemCheck += new ItemCheckEventHandler(sortCheckedListBox_ItemCheck);

				buttonLoadList.Click += new EventHandler(buttonLoadList_Click);
				buttonLoadAxysList.Click += new EventHandler(buttonLoadAxysList_Click);

				aggChainRadioButton.Checked = this.chainRadioButton.Checked;
				aggGroupRradioButton.Checked = !this.chainRadioButton.Checked;

				this.listDownButton.Click += new EventHandler(listDownButton_Click);
				this.listUpButton.Click += new EventHandler(listUpButton_Click);
				this.deleteAllButton.Click += new EventHandler(deleteAllButton_Click);
				this.deleteButton.Click += new EventHandler(DeleteButton_Click);
				this.editButton.Click += new EventHandler(editButton_Click);

				this.watchListsCheckedListBox.MouseUp += new MouseEventHandler(watchListsCheckedListBox_MouseUp);
				this.watchListsCheckedListBox.SelectedIndexChanged += new EventHandler(watchListsCheckedListBox_SelectedIndexChanged);
				this.watchListsCheckedListBox.ItemCheck += new ItemCheckEventHandler(watchListsCheckedListBox_ItemCheck);

				this.timerServerType.Elapsed += new ElapsedEventHandler(timerServerType_Elapsed);

				this.aggregateViewOptionSectorG.ValueChanged += new EventHandler(aggregateViewOptionSectorG_ValueChanged);
				this.aggregateViewOptionSector.ValueChanged += new EventHandler(aggregateViewOptionSector_ValueChanged);
				this.aggregateViewOptionXInd.ValueChanged += new EventHandler(aggregateViewOptionXInd_ValueChanged);
				this.aggregateViewOptionMInd.ValueChanged += new EventHandler(aggregateViewOptionMInd_ValueChanged);

				this.comboBoxAggFilter.SelectedIndexChanged += new EventHandler(comboBoxAggFilter_SelectedIndexChanged);

				this.splitContainerMonitorNews.SplitterMoved += new SplitterEventHandler(splitContainerMonitorNews_SplitterMoved);
				this.SizeChanged += new EventHandler(NewFormSizeChanged);

				this.dateTimePickerStartDay.ValueChanged += new EventHandler(dateTimePickerStartDay_ValueChanged);

				ultraToolbarsManager.ToolValueChanged += new ToolEventHandler(ultraToolbarsManager_ToolValueChanged);
				ultraToolbarsManager.BeforeToolDropdown += new BeforeToolDropdownEventHandler(ultraToolbarsManager_BeforeToolDropdown);
				ultraToolbarsManager.ToolClick += new ToolClickEventHandler(ultraToolbarsManager_ToolClick);

				alertForPortfolioFiles = new AlertForPortfolioFiles();
				alertForPortfolioFiles.watcher.Changed += new FileSystemEventHandler(OnAlertChanged);

				// The Axys watcher is created only when IsAdventInstalled returns true. Both
				// watchers send Changed events to OnAlertChanged and raise events only if their
				// own itIsReady is set.
				bool axisInstalled = IsAdventInstalled();

				if (axisInstalled)
				{
					alertForAxysPortfolioFiles = new AlertForAxysPortfolioFiles(ConstantsHolder.aventAxysRootDir);
					alertForAxysPortfolioFiles.watcher.Changed += new FileSystemEventHandler(OnAlertChanged);

					alertForAxysPortfolioFiles.watcher.EnableRaisingEvents = alertForAxysPortfolioFiles.itIsReady;
				}

				alertForPortfolioFiles.watcher.EnableRaisingEvents = alertForPortfolioFiles.itIsReady;

				CommonFunctions.FillRusselGSector();
				CommonFunctions.FillMIndustryDB();
				CommonFunctions.FillXIndustryDB();
				CommonFunctions.FillXSectorDB();
				CommonFunctions.FillGSectorDB();

				// Records a performance action under this name and finishes it at once.
				StatisticsManager.SetActionPrformance("Reload Close Prices");
				StatisticsManager.currentAction.FinishAction();

				InitAggFilterCombo();
				style = chainRadioButton.Checked ? Style.Chain : Style.Group;

				bool displayNewsPanel = Properties.Settings.Default.DisplayNewsPanel;

				if (firstReloadByerror)
				{
					SetDefaults();
				}
				else
				{
					// The saved filters and aggregate options are restored under the timerRun
					// guard. If the flag is already held, this restore and refresh are skipped.
					if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
					{
						try
						{
							dataManager.RestoreAggregateViewOptionsAndFilter();
							dataManager.RestoreViewByFilter();
							RefreshViews(false);
						}
						finally
						{
							Interlocked.Exchange(ref timerRun, 0);
						}
					}

					// Checks the toolbar button for the current viewAs and sets News to the
					// DisplayNewsPanel setting in the list modes. News is turned off for the
					// aggregate and snap quote modes, and any other value falls back to the list
					// view.
					switch (viewAs)
					{
						case ViewAs.List:
							((StateButtonTool)ultraToolbarsManager.Tools["AsList"]).Checked = true;
							((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked = displayNewsPanel;
							break;
						case ViewAs.Aggregate:
							((StateButtonTool)ultraToolbarsManager.Tools["AsAggregates"]).Checked = true;
							((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked = false;
							ApplayFilter();
							break;
						case ViewAs.ListAndCustom:
							// The list-and-custom-report view is always opened in chain style, so
							// a saved group style is switched to chain.
							if (style == Style.Group)
							{
								chainRadioButton.Checked = true;
								style = Style.Chain;
							}
							((StateButtonTool)ultraToolbarsManager.Tools["AsListAndCustomReport"]).Checked = true;
							((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked = displayNewsPanel;
							break;
						case ViewAs.SnapQuote:
							((StateButtonTool)ultraToolbarsManager.Tools["StockSnapQuote"]).Checked = true;
							((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked = false;
							break;
						default:
							((StateButtonTool)ultraToolbarsManager.Tools["AsList"]).Checked = true;
							((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked = displayNewsPanel;
							break;
					}
				}
			}
			finally
			{
				bool displayNewsPanel = Properties.Settings.Default.DisplayNewsPanel;
				itIsFirstShowTime = false;
				itIsReady = true;
				UpdateTimerEnable(true);
			}
		}

		/// <summary>
		/// Handles a changed portfolio file by queueing its watch-list name, with a suffix for Axys
		/// files, in listOfUpdatedPortfolios. Only names present in the watch list are queued, and
		/// an already queued name keeps its first path.
		/// </summary>
		private void OnAlertChanged(object source, FileSystemEventArgs e)
		{
			try
			{
				this.itIsReady = false;
				this.UpdateTimerEnable(false);

				string entityName = null;
				ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(e.FullPath);

				if (typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.AxysPortfolio)
				{
					// An Axys portfolio named Growth is listed as "Growth (Axys)", so the suffix
					// must match how the watch list names it.
					entityName = Path.GetFileNameWithoutExtension(e.FullPath) + " (Axys)";
				}
				else
				{
					entityName = Path.GetFileNameWithoutExtension(e.FullPath);
				}

				if (this.watchListsCheckedListBox.Items.Contains(entityName) == true && listOfUpdatedPortfolios.ContainsKey(entityName) == false)
				{
					listOfUpdatedPortfolios.Add(entityName, e.FullPath);
				}
			}
			finally
			{
				this.UpdateTimerEnable(true);
				this.itIsReady = true;
			}
		}

		/// <summary>
		/// Gathers the tickers of every watch part in the chain monitor, keeps one copy of each
		/// using the dictionary keys, and joins them with commas, dropping the trailing one. Parts
		/// [A,B] and [B,C] give "A,B,C", and no tickers give an empty string.
		/// </summary>
		private string PrepareListOfAllTickersForNews()
		{
			List<WatchList> monitorParts = this.monitorWindowChain.listOfWatchParts;
			StringBuilder sbs = new StringBuilder();
			Dictionary<string, string> sortedGroup_Ticker = new Dictionary<string, string>();

			for (int idx = 0; idx < monitorParts.Count; idx++)
			{
				for (int cnt = 0; cnt < monitorParts[idx].tickersList.Count; cnt++)
				{
					if (sortedGroup_Ticker.ContainsKey(monitorParts[idx].tickersList[cnt]) == false)
					{
						sortedGroup_Ticker.Add(monitorParts[idx].tickersList[cnt], monitorParts[idx].tickersList[cnt]);
					}
				}
			}

			foreach (KeyValuePair<string, string> sTicker in sortedGroup_Ticker)
			{
				sbs.AppendFormat("{0},", sTicker.Key);
			}

			if (sbs.Length > 0)
			{
				sbs.Remove(sbs.Length - 1, 1);
			}

			return sbs.ToString();
		}

		/// <summary>
		/// Sends the ticker to the first browser while it is hidden and to the second browser while
		/// it is visible.
		/// </summary>
		public void UpdateNews(string ticker)
		{
			if (webBrowser1.Visible == false)
			{
				UpdateFirstBrowser(ticker);
			}
			else
			{
				UpdateSecontBrowser(ticker);
			}
		}

		/// <summary>
		/// Runs only while News is checked. A null ticker is skipped unless forceUpdateByTimer is
		/// set, in which case null means news for all watched tickers. A busy browser is left
		/// alone, and the step is timed through StatisticsManager.
		/// </summary>
		private void UpdateFirstBrowser(string ticker)
		{
			if (((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked)
			{
				if (!this.forceUpdateByTimer)
				{
					if (ticker == null)
					{
						return;
					}
				}

				if (!webBrowser1.IsDisposed && webBrowser1.IsBusy)
				{
					return;
				}

				StepPerformance updateNews = null;
				updateNews = StatisticsManager.currentAction.AddStep("Update News");

				string strlistOfTickers = null;

				if (ticker == null)
				{
					// Only the joined list of all tickers is URL-encoded; a single ticker goes
					// into the URL template unchanged.
					strlistOfTickers = PrepareListOfAllTickersForNews();
					strlistOfTickers = CommonFunctions.URLEncode(strlistOfTickers);
				}
				else
				{
					strlistOfTickers = ticker;
				}

				string url = string.Format(SettingsURLs.Default.NewsPanelofMonitor, strlistOfTickers);

				Uri newsAddress;
				// URLs longer than 1083 characters are cut to that length and then back to the
				// last encoded comma, so no partial ticker is sent. For example, a cut ending
				// "...MSFT%2CGO" becomes "...MSFT".
				const int urlLenghtLimitInIE = 1083;
				if (url.Length > urlLenghtLimitInIE)
				{
					url = url.Substring(0, urlLenghtLimitInIE);

					int index = url.LastIndexOf("%2C");
					if (index != -1)
					{
						url = url.Substring(0, index);
					}
				}
				newsAddress = new Uri(url);

				try
				{
					if (webBrowser1.IsDisposed)
					{
						RecreateFirstBrowser();
					}
					else
					{
						// The browser is recreated when it has been disposed, or when more than 20
						// minutes have passed since previousRecreateFirstBrowser.
						if ((DateTime.Now - previousRecreateFirstBrowser).TotalMinutes > 20)
						{
							RecreateFirstBrowser();
						}
					}
					// When the address matches the current one, ignoring case, the page is
					// refreshed rather than navigated to again.
					if (webBrowser1.Url != null &&  // for first time
						string.Compare(webBrowser1.Url.ToString(), newsAddress.ToString(), true) == 0)
					{
						webBrowser1.Refresh();
					}
					else
					{
						webBrowser1.Navigate(newsAddress);
					}
				}
				catch (Exception)
				{
					// On any failure the browser is recreated and the load is tried once more. An
					// exception from this retry is not caught, and the timing step is then left
					// unfinished.
					this.RecreateFirstBrowser();
					if (webBrowser1.Url != null &&  // for first time
						string.Compare(webBrowser1.Url.ToString(), newsAddress.ToString(), true) == 0)
					{
						webBrowser1.Refresh();
					}
					else
					{
						webBrowser1.Navigate(newsAddress);
					}
				}

				updateNews.FinishStep();
			}
		}
	}
}
