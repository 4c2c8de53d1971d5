/*
 * Runs the monitor control's views, news browsers, watch lists, column visibility and sort
 * settings. User actions and the timer all end in UpdateViews, which shows and refreshes the
 * monitor or aggregate view picked by viewAs and style, then the top watch box and the update
 * time. List changes go through RefreshAfterListsChange and timed updates through
 * timerServerType_Elapsed, and both hold the timerRun gate through Interlocked so only one refresh
 * runs at a time. itIsReady is cleared while code rewrites the checked list boxes, so their
 * ItemCheck handlers ignore those changes. A user's check sets a flag that is acted on at MouseUp,
 * and every setting change is saved through dataManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using PrisaDex.Constants;
using PrisaDex.GUI;
using PrisaDex.Management;
using ZBaseWrapper.CommonParts.TickerListWizard;

namespace PrisaDex.Controls
{
	public partial class FormNew : UserControl
	{
		/// <summary>
		/// The columns of the monitor grids, in the order of the grid.
		/// </summary>
		private static readonly string[] standardColumns = new string[] { "Ticker", "Last", "Open", "High", "Low", "Volume", "$Chg", "%Chg", "%Chg(O)", "%Chg Cust.", "Contrib" };

		#region Views

		/// <summary>
		/// The default presentation: every standard column shown but the contribution, no sort
		/// column (the order of the lists), ascending, chain style, the start day yesterday.
		/// </summary>
		public void InitPresentation()
		{
			// Both boxes are rebuilt from standardColumns, so an item's index equals the grid
			// column index that SetColumnVisibility is given.
			activeColumnsCheckedListBox.Items.Clear();
			sortCheckedListBox.Items.Clear();
			for (int i = 0; i < standardColumns.Length; i++)
			{
				// The second argument is the initial checked state, true for every column except
				// "Contrib".
				activeColumnsCheckedListBox.Items.Add(standardColumns[i], standardColumns[i] != "Contrib");
				sortCheckedListBox.Items.Add(standardColumns[i], false);
			}

			radioButtonAscending.Checked = true;
			chainRadioButton.Checked = true;
			style = Style.Chain;
			organizeBy = OrganizeBy.none;
			filter = Filter.universe;

			// The range is set before Value so that yesterday falls inside it, since a Value
			// outside MinDate..MaxDate throws ArgumentOutOfRangeException.
			dateTimePickerStartDay.MaxDate = DateTime.Now;
			dateTimePickerStartDay.MinDate = DateTime.Now.AddYears(-2);
			dateTimePickerStartDay.Value = DateTime.Now.AddDays(-1);

			// Applies the checked states to every grid, with i as the grid column because the box
			// order matches standardColumns.
			for (int i = 0; i < activeColumnsCheckedListBox.Items.Count; i++)
			{
				SetColumnVisibility((string)activeColumnsCheckedListBox.Items[i], i);
			}
		}

		/// <summary>
		/// Fills the view shown (by viewAs and style) from the data loaded; the top watch box and
		/// the time of the update follow.
		/// </summary>
		public void UpdateViews(bool itIsUpdate, bool force)
		{
			try
			{
				// SnapQuote does nothing here, and Monitor takes the List case because the two are
				// the same value.
				switch (viewAs)
				{
					case ViewAs.List:
						{
							// Only Group style uses the group monitor; Chain, SingleGroup and none
							// all use the chain monitor.
							MonitorWindow monitor = (style == Style.Group) ? monitorWindowGroup : monitorWindowChain;
							monitor.Visible = true;
							monitor.BringToFront();
							monitor.DoRefresh();
							break;
						}
					case ViewAs.Aggregate:
						{
							SingleTypeAggregateView aggregateView = GetActiveAggregateView();
							aggregateView.Visible = true;
							aggregateView.BringToFront();
							// A full DoRefresh when the view has no report yet or the caller marks
							// this an update; otherwise the lighter UpdateView.
							if (aggregateView.lastReport == null || itIsUpdate)
							{
								aggregateView.DoRefresh();
							}
							else
							{
								aggregateView.UpdateView();
							}
							break;
						}
					case ViewAs.ListAndCustom:
						{
							// A failing custom report reload is reported, but the list monitor
							// below still refreshes.
							try
							{
								listAndCustomReport.ReloadCustomReport();
							}
							catch (Exception ex)
							{
								CommonFunctions.ExceptionReport(ex, "Reload Custom Report");
							}
							listAndCustomReport.monitorWindowListAndCustom.DoRefresh();
							break;
						}
					case ViewAs.SnapQuote:
						break;
				}

				// This runs for every view including SnapQuote; an exception in the switch skips
				// it and the time label and is reported instead.
				topWatchSecurityView.UpdateView();
				labelUpdated.Text = DateTime.Now.ToString("MMM dd, yyyy  h:mm:ss tt");
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(ex, "Update Views");
			}
		}

		/// <summary>
		/// With reloadData the close prices and the quotes are loaded from the data server first;
		/// then the view shown is built again.
		/// </summary>
		public void RefreshViews(bool reloadData)
		{
			// The default cursor is restored in finally, even when a reload throws. That exception
			// reaches the caller, because only UpdateViews catches its own.
			Cursor = Cursors.WaitCursor;
			try
			{
				if (reloadData)
				{
					StatisticsManager.SetActionPrformance("Reload Data");
					// Records the start day the close prices were loaded for; ForseUpdate compares
					// the picker with it to decide whether close prices must be loaded again.
					lastStartDay = dateTimePickerStartDay.Value;
					dataManager.ReloadClosePrices();
					dataManager.ReloadQuotesInformation();
					StatisticsManager.currentAction.FinishAction();
				}
				UpdateViews(true, true);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The timed update: changed list files are read again, the quotes reloaded (the close
		/// prices too when the start day changed or none are loaded) and the view shown updated. False when nothing
		/// was updated (snap quote view).
		/// </summary>
		public bool ForseUpdate(bool activated)
		{
			if (viewAs == ViewAs.SnapQuote)
			{
				return false;
			}

			// True when list files changed, which makes the view refresh fully below.
			bool listsChanged = dataManager.RefreshGroupsContentByAlert();
			// Only dates are compared, so a picker moved from 9:00 to 10:00 on the same day
			// reloads nothing. An empty priceDictionary forces the load even when the day is
			// unchanged.
			if (lastStartDay.Date != dateTimePickerStartDay.Value.Date || dataManager.priceDictionary.Count == 0)
			{
				lastStartDay = dateTimePickerStartDay.Value;
				dataManager.ReloadClosePrices();
			}
			dataManager.ReloadQuotesInformation();
			// itIsUpdate is true when lists changed or the control was activated, which sends the
			// aggregate view through DoRefresh instead of UpdateView.
			UpdateViews(listsChanged || activated, true);
			return true;
		}

		private SingleTypeAggregateView GetActiveAggregateView()
		{
			// The first option group with CheckedIndex 0 wins, in this fixed order; when none has
			// it, the mindustry view is used.
			if (aggregateViewOptionSectorG.CheckedIndex == 0) return sectorAggregateViewG;
			if (aggregateViewOptionRussellSector.CheckedIndex == 0) return sectorAggregateViewRussell;
			if (aggregateViewOptionSector.CheckedIndex == 0) return sectorAggregateView;
			if (aggregateViewOptionXInd.CheckedIndex == 0) return xindustryAggregateView;
			return mindustryAggregateView;
		}

		/// <summary>
		/// Gives the focus to the first part of the view shown.
		/// </summary>
		public void SetFocusOnView()
		{
			// Aggregate and SnapQuote views get no focus change.
			switch (viewAs)
			{
				case ViewAs.List:
					if (style == Style.Group)
						monitorWindowGroup.SetFocusOn(0);
					else
						monitorWindowChain.SetFocusOn(0);
					break;
				case ViewAs.ListAndCustom:
					listAndCustomReport.monitorWindowListAndCustom.SetFocusOn(0);
					break;
			}
		}

		/// <summary>
		/// Shows the column (index in the grid) in every monitor when it is checked in the active
		/// columns box; the ticker column is always shown.
		/// </summary>
		public void SetColumnVisibility(string columnName, int index)
		{
			// Looked up by name, so the checked state of that name decides visibility while index
			// still picks the grid column; a name not in the box gives -1 and hidden, except for
			// Ticker.
			int position = activeColumnsCheckedListBox.Items.IndexOf(columnName);
			bool visible = columnName == "Ticker" || (position != -1 && activeColumnsCheckedListBox.GetItemChecked(position));
			// The same column index is applied to both grids of every monitor: chain, group, both
			// grids of each of the five aggregate views and the list-and-custom monitor. A new
			// monitor needs its own line here.
			monitorWindowChain.SetVisibleForColumn(index, visible);
			monitorWindowGroup.SetVisibleForColumn(index, visible);
			sectorAggregateView.monitorAggTickersAsChain.SetVisibleForColumn(index, visible);
			sectorAggregateView.monitorAggTickersAsGroup.SetVisibleForColumn(index, visible);
			sectorAggregateViewG.monitorAggTickersAsChain.SetVisibleForColumn(index, visible);
			sectorAggregateViewG.monitorAggTickersAsGroup.SetVisibleForColumn(index, visible);
			sectorAggregateViewRussell.monitorAggTickersAsChain.SetVisibleForColumn(index, visible);
			sectorAggregateViewRussell.monitorAggTickersAsGroup.SetVisibleForColumn(index, visible);
			mindustryAggregateView.monitorAggTickersAsChain.SetVisibleForColumn(index, visible);
			mindustryAggregateView.monitorAggTickersAsGroup.SetVisibleForColumn(index, visible);
			xindustryAggregateView.monitorAggTickersAsChain.SetVisibleForColumn(index, visible);
			xindustryAggregateView.monitorAggTickersAsGroup.SetVisibleForColumn(index, visible);
			listAndCustomReport.monitorWindowListAndCustom.SetVisibleForColumn(index, visible);
		}

		/// <summary>
		/// A click on a column header: that column becomes the only sort column; a second click
		/// on the same column turns the direction.
		/// </summary>
		public void SetSingleSort(FarPoint.Win.Spread.Column column)
		{
			// Header labels may carry trailing '*' marks, which are stripped to match the names in
			// the sort box.
			string columnName = column.Label.TrimEnd('*');
			int index = sortCheckedListBox.Items.IndexOf(columnName);
			if (index == -1)
			{
				return;
			}

			// While this is false, the ItemCheck and radio handlers ignore the changes made below
			// and do not save or refresh on their own; finally restores it even on a throw.
			itIsReady = false;
			try
			{
				// Second click: the column is already first and is the only one checked. For
				// example, "Last" at 0 and alone checked flips the direction, while "Volume" at 5
				// moves to 0 and every other item is unchecked.
				if (index == 0 && sortCheckedListBox.CheckedItems.Count == 1 && sortCheckedListBox.GetItemChecked(0))
				{
					radioButtonAscending.Checked = !radioButtonAscending.Checked;
					// Set from the new Ascending value, which keeps the pair opposite.
					radioButtonDescending.Checked = !radioButtonAscending.Checked;
				}
				else
				{
					sortCheckedListBox.Items.RemoveAt(index);
					sortCheckedListBox.Items.Insert(0, columnName);
					for (int i = 0; i < sortCheckedListBox.Items.Count; i++)
					{
						sortCheckedListBox.SetItemChecked(i, i == 0);
					}
				}
				dataManager.SaveSortOrder(sortCheckedListBox);
				dataManager.SaveTypeOfSort(radioButtonAscending);
			}
			finally
			{
				itIsReady = true;
			}
			// One refresh, after both settings are saved and handlers are live again.
			UpdateViews(true, false);
		}

		#endregion

		#region News

		/// <summary>
		/// A new first news browser in place of the old one (disposed or older than 20 minutes).
		/// </summary>
		public void RecreateFirstBrowser()
		{
			// Parent and visibility are taken before disposal so the new browser takes the same
			// place and state.
			Control parent = webBrowser1.Parent;
			bool visible = webBrowser1.Visible;
			if (!webBrowser1.IsDisposed)
			{
				// The handler is removed before Dispose so the old instance no longer reaches
				// webBrowser1_ProgressChanged.
				webBrowser1.ProgressChanged -= new WebBrowserProgressChangedEventHandler(webBrowser1_ProgressChanged);
				webBrowser1.Dispose();
			}
			webBrowser1 = new WebBrowser();
			webBrowser1.Dock = DockStyle.Fill;
			webBrowser1.Name = "webBrowser1";
			webBrowser1.ScriptErrorsSuppressed = true;
			webBrowser1.Visible = visible;
			webBrowser1.ProgressChanged += new WebBrowserProgressChangedEventHandler(webBrowser1_ProgressChanged);
			// Without a parent the new browser is created but added to no control.
			if (parent != null)
			{
				parent.Controls.Add(webBrowser1);
			}
			// The time the 20-minute age check measures from.
			previousRecreateFirstBrowser = DateTime.Now;
		}

		/// <summary>
		/// The news of the ticker (null: of every ticker in the lists) in the second browser; it
		/// is shown once loaded (webBrowser2_ProgressChanged).
		/// </summary>
		private void UpdateSecontBrowser(string ticker)
		{
			// With the News tool unchecked, nothing is loaded.
			if (!((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked)
			{
				return;
			}
			// News for all tickers (null) loads only during a timed update, because
			// forceUpdateByTimer is set only in timerServerType_Elapsed.
			if (ticker == null && !forceUpdateByTimer)
			{
				return;
			}
			// A navigation in progress is not interrupted; this request is dropped, not queued.
			if (!webBrowser2.IsDisposed && webBrowser2.IsBusy)
			{
				return;
			}

			// The list of all tickers is URL-encoded, while a single ticker goes into the {0} of
			// the URL pattern as it is.
			string tickers = ticker == null ? CommonFunctions.URLEncode(PrepareListOfAllTickersForNews()) : ticker;
			string url = string.Format(SettingsURLs.Default.NewsPanelofMonitor, tickers);
			try
			{
				if ((DateTime.Now - previousRecreateSecondBrowser).TotalMinutes > 20)
				{
					previousRecreateSecondBrowser = DateTime.Now;
				}
				// A malformed URL makes the Uri constructor throw, and that is reported below.
				webBrowser2.Navigate(new Uri(url));
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(ex, "Update News");
			}
		}

		#endregion

		#region Watch lists

		private void RefreshAfterListsChange(bool reloadData)
		{
			// Shares the gate with the timer. While a timed update holds timerRun, this refresh is
			// skipped, not delayed, and the saved change shows at the next timed update.
			if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
			{
				try
				{
					RefreshViews(reloadData);
				}
				finally
				{
					// Released in finally so an exception in RefreshViews cannot leave the gate
					// closed and stop every later timed update.
					Interlocked.Exchange(ref timerRun, 0);
				}
			}
		}

		private void buttonLoadList_Click(object sender, EventArgs e)
		{
			openFileDialog.Title = "Load Ticker List...";
			openFileDialog.InitialDirectory = string.Format(ConstantsHolder.portfolioPathPattern, ConstantsHolder.userRootDir);
			openFileDialog.Filter = "Ticker Lists|*.txt;*.txs;*.txw";
			openFileDialog.FileName = string.Empty;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				AddList(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// Adds a ticker list file as a watch list and shows it.
		/// </summary>
		public void AddList(string path)
		{
			// GetList refills the watch list box, so ItemCheck must not write statuses back
			// meanwhile; the refresh, with data reloaded, runs after the guard.
			itIsReady = false;
			try
			{
				dataManager.AddTickersGroup(path);
				dataManager.GetList(watchListsCheckedListBox);
			}
			finally
			{
				itIsReady = true;
			}
			RefreshAfterListsChange(true);
		}

		/// <summary>
		/// Import: a ticker list file of a known kind is added as it is; any other file goes
		/// through the import wizard, which writes a ticker list.
		/// </summary>
		public void ImportList()
		{
			openFileDialog.Title = "Import Ticker List...";
			openFileDialog.InitialDirectory = string.Format(ConstantsHolder.portfolioPathPattern, ConstantsHolder.userRootDir);
			openFileDialog.Filter = "All Files|*.*";
			openFileDialog.FileName = string.Empty;
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			string path = openFileDialog.FileName;
			// A file not recognized as a ticker list goes through the wizard, which returns the
			// path of the list it wrote; a cancel stops the import.
			if (!ZBaseWrapper.CommonParts.CommonFunctions.ItIsValidTickersList(path))
			{
				TickersListImportWizard wizard = new TickersListImportWizard();
				wizard.filePath = path;
				if (wizard.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				path = wizard.filePath;
			}
			AddList(path);
		}

		/// <summary>
		/// Adds an Axys portfolio, group or composite of the Advent folder; "as list" adds each
		/// member portfolio of the group or composite file (one name a line) as a list of its own.
		/// </summary>
		public void AddAxysPortfolioEx(fileType type)
		{
			if (!IsAdventInstalled())
			{
				MessageBox.Show("Advent Axys is not installed.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			string cliDir = string.Format(ConstantsHolder.axysPortfolioPathPattern, ConstantsHolder.aventAxysRootDir);
			openFileDialog.InitialDirectory = cliDir;
			openFileDialog.FileName = string.Empty;
			// grpList shares the group filter; the default covers cpg and cpgList.
			switch (type)
			{
				case fileType.cli:
					openFileDialog.Title = "Load Axys Portfolio...";
					openFileDialog.Filter = "Axys Portfolios|*.cli";
					break;
				case fileType.grp:
				case fileType.grpList:
					openFileDialog.Title = "Load Axys Group...";
					openFileDialog.Filter = "Axys Groups|*.grp";
					break;
				default:
					openFileDialog.Title = "Load Axys Composite...";
					openFileDialog.Filter = "Axys Composites|*.cpg";
					break;
			}
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			Cursor = Cursors.WaitCursor;
			itIsReady = false;
			try
			{
				string path = openFileDialog.FileName;
				// A cli file passes an empty last argument, and grp and cpg pass "+@".
				switch (type)
				{
					case fileType.cli:
						dataManager.CreateSnapshotFromAxysPortfolio(path, ConstantsHolder.aventAxysRootDir, string.Empty);
						break;
					case fileType.grp:
					case fileType.cpg:
						dataManager.CreateSnapshotFromAxysPortfolio(path, ConstantsHolder.aventAxysRootDir, "+@");
						break;
					default:
						// grpList and cpgList: each non-blank, trimmed line names a member. A line
						// "  abc " loads cliDir\abc.cli. An exception here skips the refresh, but
						// finally still restores the flag and cursor.
						foreach (string line in File.ReadAllLines(path))
						{
							string member = line.Trim();
							if (member.Length > 0)
							{
								dataManager.CreateSnapshotFromAxysPortfolio(String.Format("{0}\\{1}.cli", cliDir, member), ConstantsHolder.aventAxysRootDir, string.Empty);
							}
						}
						break;
				}
				dataManager.GetList(watchListsCheckedListBox);
			}
			finally
			{
				itIsReady = true;
				Cursor = Cursors.Default;
			}
			RefreshAfterListsChange(true);
		}

		private void buttonLoadAxysList_Click(object sender, EventArgs e)
		{
			// Opens the Axys menu just under the button's bottom-left corner.
			contextMenuStrip1.Show(buttonLoadAxysList, new Point(0, buttonLoadAxysList.Height));
		}

		private void MoveSelectedList(int step)
		{
			int index = watchListsCheckedListBox.SelectedIndex;
			int newIndex = index + step;
			// A move past either end is ignored, such as the first list up or the last down.
			if (index == -1 || newIndex < 0 || newIndex >= watchListsCheckedListBox.Items.Count)
			{
				return;
			}

			itIsReady = false;
			try
			{
				object item = watchListsCheckedListBox.Items[index];
				// The checked state is read before RemoveAt drops it and is set again on the
				// reinserted item.
				bool itemChecked = watchListsCheckedListBox.GetItemChecked(index);
				watchListsCheckedListBox.Items.RemoveAt(index);
				watchListsCheckedListBox.Items.Insert(newIndex, item);
				watchListsCheckedListBox.SetItemChecked(newIndex, itemChecked);
				watchListsCheckedListBox.SelectedIndex = newIndex;
				// Only the order changes, so it is saved and the refresh below reloads no data.
				dataManager.SetNewOrderOfTickersLists(watchListsCheckedListBox.Items);
				dataManager.Save();
			}
			finally
			{
				itIsReady = true;
			}
			RefreshAfterListsChange(false);
		}

		private void listUpButton_Click(object sender, EventArgs e)
		{
			MoveSelectedList(-1);
		}

		private void listDownButton_Click(object sender, EventArgs e)
		{
			MoveSelectedList(1);
		}

		private void DeleteButton_Click(object sender, EventArgs e)
		{
			if (watchListsCheckedListBox.SelectedIndex == -1)
			{
				return;
			}

			string watchListName = (string)watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex];
			if (MessageBox.Show("Delete the list \"" + watchListName + "\" from the monitor?", "Market Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			dataManager.DeleteTickersGroup(watchListName);
			RefreshAfterListsChange(false);
		}

		private void deleteAllButton_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Delete all lists from the monitor?", "Market Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			dataManager.DeleteAllTickersGroup();
			RefreshAfterListsChange(false);
		}

		/// <summary>
		/// ItemCheck fires before the state changes, so NewValue is used and not GetItemChecked.
		/// </summary>
		private void watchListsCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (!itIsReady)
			{
				return;
			}
			dataManager.SetStatusOnGroup((string)watchListsCheckedListBox.Items[e.Index], e.NewValue == CheckState.Checked);
			// The refresh waits for MouseUp so one click gives one reload; a keyboard change
			// refreshes only at the next mouse up on the box.
			statusOfWatchListItemChanged = true;
		}

		private void watchListsCheckedListBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (statusOfWatchListItemChanged)
			{
				statusOfWatchListItemChanged = false;
				RefreshAfterListsChange(true);
			}
		}

		private void watchListsCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Delete and move act on the selection, so they are enabled only with one.
			bool selected = watchListsCheckedListBox.SelectedIndex != -1;
			deleteButton.Enabled = selected;
			listUpButton.Enabled = selected;
			listDownButton.Enabled = selected;
		}

		#endregion

		#region Columns and sort

		private void activeColumnsCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (itIsReady)
			{
				// Deferred to MouseUp like the watch lists, and ignored while code rewrites the
				// box.
				statusOfActiveColumItemChanged = true;
			}
		}

		private void activeColumnsCheckedListBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (!statusOfActiveColumItemChanged)
			{
				return;
			}
			statusOfActiveColumItemChanged = false;
			// Every column is applied again, not only the one that changed.
			for (int i = 0; i < activeColumnsCheckedListBox.Items.Count; i++)
			{
				SetColumnVisibility((string)activeColumnsCheckedListBox.Items[i], i);
			}
			dataManager.SaveActiveColumnsState(activeColumnsCheckedListBox);
		}

		private void sortCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (itIsReady)
			{
				statusOfSortOrderChanged = true;
			}
		}

		private void sortCheckedListBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (!statusOfSortOrderChanged)
			{
				return;
			}
			statusOfSortOrderChanged = false;
			// Saves only the order and checked items; the direction is saved by the radio handler.
			dataManager.SaveSortOrder(sortCheckedListBox);
			UpdateViews(true, false);
		}

		private void sortCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool selected = sortCheckedListBox.SelectedIndex != -1;
			buttonUp.Enabled = selected;
			buttonDown.Enabled = selected;
		}

		private void MoveSelectedSortColumn(int step)
		{
			int index = sortCheckedListBox.SelectedIndex;
			int newIndex = index + step;
			if (index == -1 || newIndex < 0 || newIndex >= sortCheckedListBox.Items.Count)
			{
				return;
			}

			itIsReady = false;
			try
			{
				object item = sortCheckedListBox.Items[index];
				// Read before RemoveAt drops it and set again after the insert.
				bool itemChecked = sortCheckedListBox.GetItemChecked(index);
				sortCheckedListBox.Items.RemoveAt(index);
				sortCheckedListBox.Items.Insert(newIndex, item);
				sortCheckedListBox.SetItemChecked(newIndex, itemChecked);
				sortCheckedListBox.SelectedIndex = newIndex;
				dataManager.SaveSortOrder(sortCheckedListBox);
			}
			finally
			{
				itIsReady = true;
			}
			UpdateViews(true, false);
		}

		private void buttonUp_Click(object sender, EventArgs e)
		{
			MoveSelectedSortColumn(-1);
		}

		private void buttonDown_Click(object sender, EventArgs e)
		{
			MoveSelectedSortColumn(1);
		}

		/// <summary>
		/// Guarded so the flip inside SetSingleSort saves nothing here and does not refresh twice.
		/// </summary>
		private void radioButtonAscending_CheckedChanged(object sender, EventArgs e)
		{
			if (!itIsReady)
			{
				return;
			}
			dataManager.SaveTypeOfSort(radioButtonAscending);
			UpdateViews(true, false);
		}

		#endregion

		/// <summary>
		/// The timed quote refresh: every ActiveMMUpdateEverySecond seconds, when the monitor is
		/// ready and no other update holds the gate.
		/// </summary>
		private void timerServerType_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Skipped while not ready or while itIsClicked is set.
			if (!itIsReady || itIsClicked)
			{
				return;
			}
			// A tick that finds the gate taken is dropped, so ticks do not pile up when an update
			// outlasts the interval.
			if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
			{
				try
				{
					// Lets UpdateSecontBrowser load news for all tickers during this update; it is
					// cleared in finally.
					forceUpdateByTimer = true;
					ForseUpdate(false);
				}
				catch (Exception ex)
				{
					// Caught so a failing update is reported and the timer keeps running.
					CommonFunctions.ExceptionReport(ex, "Timed Update");
				}
				finally
				{
					forceUpdateByTimer = false;
					Interlocked.Exchange(ref timerRun, 0);
				}
			}
		}
	}
}
