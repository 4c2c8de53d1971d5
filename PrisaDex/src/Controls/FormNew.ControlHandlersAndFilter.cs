/*
 * Event handlers of the market monitor control react to ticker list editing, view style and
 * aggregate option changes, toolbar tools, window activation and the aggregate filter combo. Most
 * changes end in UpdateViews, RePaintMonitor or ShowAsAggregates, followed by SaveNewStyle to
 * store the choice. The integer timerRun is claimed by Interlocked.CompareExchange from 0 to 1 and
 * released by Interlocked.Exchange back to 0, so the paths that claim it never overlap. itIsReady
 * together with UpdateTimerEnable(false/true) pauses the periodic timerServerType while work is
 * done. The filter path fills TableFilters from embedded XML resources, then turns the selected
 * row into a ticker collection read from a tab-separated file, downloading that file first when it
 * is absent.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;

using Infragistics.Win.UltraWinToolbars;

using PrisaDex.GUI;

using PrisaDex.Management;
using PrisaDex.Constants;
using System.Text;
using System.Reflection;
using System.Threading;

namespace PrisaDex.Controls
{
	public partial class FormNew : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Opens the ticker list editor for the selected watch list, or in create mode when nothing
        /// is selected. The list whose name matches the MajorMarketIndicators setting file is never
        /// opened. After OK, views are refreshed only if timerRun can be claimed; when it is busy
        /// the refresh is skipped.
        /// </summary>
        private void editButton_Click(object sender, System.EventArgs e)
		{
			TickerListManager editTickerList = new TickerListManager();

			editTickerList.parent = this;

			try
			{
				if(watchListsCheckedListBox.SelectedIndex != -1)
				{
					// Compared by file name without extension, e.g. a setting of
					// C:\Lists\Major.txt gives Major.
					string nameOfMajorIn = Path.GetFileNameWithoutExtension(Properties.Settings.Default.MajorMarketIndicators);
					string watchListName = (string)watchListsCheckedListBox.Items[watchListsCheckedListBox.SelectedIndex];
					if(watchListName == nameOfMajorIn)
					{
						// This return happens before the wait cursor is set, and the finally block
						// still resets the cursor to Default.
						return;
					}
				
					this.Cursor = Cursors.WaitCursor;

                    DataTable statusOfWatchListsForCBox = marketMonitorDataSet.Tables["StatusOfWatchLists"];
		
					// Single quotes are doubled so a name like O'Neil becomes O''Neil inside the
					// DataTable.Select filter string.
					DataRow[] rowAxysTr = statusOfWatchListsForCBox.Select(" WatchListName='" + watchListName.Replace("'", "''") + "' ");
                    // If no status row matches, no radio button is set and FillActiveTickerList
                    // still runs with the name.
                    if (rowAxysTr.Length != 0)
					{
						string pathOr = (string)rowAxysTr[0]["FullPath"];
						
						ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList type = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(pathOr);
						
						// List types not named in this switch leave the editor's default radio
						// selection untouched.
						switch (type)
						{
							case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.twoHeader:
							{
								editTickerList.rbTickersOnly.Checked = true;
								break;
							}

							case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.threeHeader:
							{
								editTickerList.rbTickersShares.Checked = true;
								break;
							}

							case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.utfee:
							{
								editTickerList.rbTickersWeight.Checked = true;
								break;
							}

							case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.adventAxys:
							{
								editTickerList.SetAllReadOnly(true);
								editTickerList.rbTickersShares.Checked = true;
								editTickerList.Text = " View Axys Portfolio";
								break;
							}
						}
					}

					editTickerList.FillActiveTickerList(watchListName);

					// Editable lists get the View/Edit title; a read-only editor keeps the title
					// it already has, such as the one set in the adventAxys case.
					if(!editTickerList.readOnly)
					{
						editTickerList.Text = " View/Edit Ticker List";
					}
				}
                else
                {
                    this.Cursor = Cursors.WaitCursor;

                    editTickerList.InitSearchByFullUniverseList();

                    editTickerList.Text = " Create/Edit Ticker List";
                }
			}
			finally
			{
				// The cursor is reset before ShowDialog, so the modal dialog does not appear under
				// a wait cursor.
				this.Cursor = Cursors.Default;
			}
			
			if(editTickerList.ShowDialog() == DialogResult.OK)
			{
                // CompareExchange returns the old value, so 0 means this call claimed timerRun; a
                // busy flag skips the refresh rather than waiting for it.
                if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
                {
                    try
                    {
                        RefreshViews(true);
                    }
                    finally
                    {
                        // Released in finally so an exception from RefreshViews cannot leave
                        // timerRun stuck at 1.
                        Interlocked.Exchange(ref timerRun, 0);
                    }
                }
			}
		}

		/// <summary>
		/// Starts an external browser process on a fixed request page with the open verb; the
		/// Process object is local and is not tracked after Start.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ProcessStartInfo startInfo = null;
			
			startInfo = new ProcessStartInfo("iexplore.exe", "https://www.research-portal.example/requests/request.asp");
			
			Process lansaroRequestProcess = new Process();
			
			startInfo.Verb = "open";
			lansaroRequestProcess.StartInfo = startInfo;
			lansaroRequestProcess.Start();	
		}

		/// <summary>
		/// Saves the new start day with the timer stopped and itIsReady false, so no timer tick
		/// fires and ToolValueChanged does not rebuild views mid-save. Both are restored in finally
		/// even if SaveStartDay throws.
		/// </summary>
		private void dateTimePickerStartDay_ValueChanged(object sender, System.EventArgs e)
		{
            try
            {
                itIsReady = false;

                UpdateTimerEnable(false);

                dataManager.SaveStartDay();
            }
            finally
            {
                itIsReady = true;
                UpdateTimerEnable(true);
            }
		}

        /// <summary>
        /// Switches polling to the foreground interval, where commonTimeForAsk becomes
        /// ActiveMMUpdateEverySecond seconds in milliseconds, e.g. a setting of 2 gives 2000.
        /// </summary>
        public void FormNewActivated()
        {
            marketMonitorIsActive = true;

            // If timerRun is busy, the else branch only sets the interval and restarts the timer,
            // with no logging and no forced update.
            if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
            {
                try
                {
                    // First activation after a background start logs, then forces one update
                    // unless the control is not ready, is showing SnapQuote, or the owner is
                    // minimized.
                    if (startAsBackground)
                    {
                        StatisticsManager.SetActionPrformance("Activated: Market Monitor start to work as foreground proccess,\r\nby options \"Active MM Update Every Second\" = " + Properties.Settings.Default.ActiveMMUpdateEverySecond.ToString());
                        StatisticsManager.currentAction.FinishAction();
                        startAsBackground = false;
                        ConstantsHolder.commonTimeForAsk = 1000 * Properties.Settings.Default.ActiveMMUpdateEverySecond;

                        // commonTimeForAsk / 1000 is integer division, so the logged seconds
                        // always end in .00; e.g. 1500 ms is logged as 1.00.
                        StatisticsManager.SetActionPrformance(
                            "Info: Current <Common Time For Ask> is " + (ConstantsHolder.commonTimeForAsk / 1000).ToString("0.00") + " second,"
                            + " itIsReady == " + this.itIsReady.ToString()
                            + ", viewAs == " + this.viewAs.ToString()
                            + ", WindowState == " + mainOwner.WindowState.ToString());

                        StatisticsManager.currentAction.FinishAction();

                        // This return comes before UpdateTimerEnable(true), so the timer keeps its
                        // previous state; the finally block still releases timerRun.
                        if (!this.itIsReady || this.viewAs == ViewAs.SnapQuote)
                            return;

                        UpdateTimerEnable(true);

                        // The timer is already running when a minimized owner returns here, so
                        // polling continues without an immediate repaint.
                        if (mainOwner.WindowState == FormWindowState.Minimized)
                            return;

                        try
                        {
                            // ForseUpdate's bool result gates restoring focus to the leftmost
                            // visible part saved by FormNewDeactivate.
                            if (this.ForseUpdate(true) && this.viewAs == ViewAs.Monitor)
                            {
                                if (this.style == Style.Chain)
                                {
                                    this.monitorWindowChain.SetFocusOn(this.saveLeftIndex);
                                }
                                else if (this.style == Style.Group)
                                {
                                    this.monitorWindowGroup.SetFocusOn(this.saveLeftIndex);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            StatisticsManager.SetActionPrformance("Main Form  Activated. Exception:" + ex.ToString());
                            StatisticsManager.currentAction.FinishAction();
                        }

                        return;
                    }

                    // Later activations take this path: the interval is reset, two log entries are
                    // written and the timer restarts, with no forced update.
                    startAsBackground = false;
                    ConstantsHolder.commonTimeForAsk = 1000 * Properties.Settings.Default.ActiveMMUpdateEverySecond;
                    
                    StatisticsManager.SetActionPrformance("Activated: Market Monitor start to work as foreground proccess,\r\nby options \"Active MM Update Every Second\" = " + Properties.Settings.Default.ActiveMMUpdateEverySecond.ToString());
                    StatisticsManager.currentAction.FinishAction();

                    StatisticsManager.SetActionPrformance(
                            "Info: Current <Common Time For Ask> is " + (ConstantsHolder.commonTimeForAsk / 1000).ToString("0.00") + " second,"
                            + " itIsReady == " + this.itIsReady.ToString()
                            + ", viewAs == " + this.viewAs.ToString()
                            + ", WindowState == " + mainOwner.WindowState.ToString());

                    StatisticsManager.currentAction.FinishAction();
        

                    UpdateTimerEnable(true);
                }
                finally
                {
                    Interlocked.Exchange(ref timerRun, 0);
                }
            }
            else
            {
                startAsBackground = false;
                ConstantsHolder.commonTimeForAsk = 1000 * Properties.Settings.Default.ActiveMMUpdateEverySecond;

                UpdateTimerEnable(true);
            }
		}

		public void splitContainerMonitorNews_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			// Splitter moves repaint only in chain style; in group style this handler does
			// nothing.
			if(this.style == Style.Chain)
			{
				try
				{
					this.itIsReady = false;

					UpdateTimerEnable(false);

					// In aggregate view, each option whose CheckedIndex is 0 is repainted; the
					// option handlers below clear the others whenever one is chosen.
					if(viewAs == ViewAs.Aggregate)
					{
						if(aggregateViewOptionSector.CheckedIndex == 0) RePaintMonitor(sectorAggregateView.monitorAggTickersAsChain);
						if(aggregateViewOptionSectorG.CheckedIndex == 0) RePaintMonitor(sectorAggregateViewG.monitorAggTickersAsChain);
                        if (aggregateViewOptionRussellSector.CheckedIndex == 0) RePaintMonitor(sectorAggregateViewRussell.monitorAggTickersAsChain); 
						if(aggregateViewOptionMInd.CheckedIndex == 0) RePaintMonitor(mindustryAggregateView.monitorAggTickersAsChain);
						if(aggregateViewOptionXInd.CheckedIndex == 0) RePaintMonitor(xindustryAggregateView.monitorAggTickersAsChain);
					}
					else if(viewAs == ViewAs.Monitor)
					{
						if(this.style == Style.Chain)
						{
							RePaintMonitor(monitorWindowChain);
						}
						else if (this.style == Style.Group)
						{
							RePaintMonitor(monitorWindowGroup);
						}
					}
				}
				finally
				{
					this.itIsReady = true;
					UpdateTimerEnable(true);
				}
			}
		}

        /// <summary>
        /// Layout is suspended while reports are rebuilt and parts refilled. It is resumed with a
        /// layout pass in finally even when either step throws.
        /// </summary>
        private void RePaintMonitor(MonitorWindow monitor)
        {
            try
            {
                monitor.SuspendLayout();
                monitor.BuildCompositeReportsForAllWatchParts();
                monitor.FillMonitorParts(monitor.listOfWatchParts, true);
            }
            finally
            {
                monitor.ResumeLayout(true);
            }
        }

		public void NewFormSizeChanged(object sender, System.EventArgs e)
		{
			// No update while the owner is minimized. UpdateViews gets true as its second argument
			// here, unlike the option handlers, which pass false.
			if (mainOwner.WindowState == FormWindowState.Minimized)
				return;
			
			this.UpdateViews(false, true);
		}

		private void mainUltraDockManager_AfterPaneButtonClick(object sender, Infragistics.Win.UltraWinDock.PaneButtonEventArgs e)
		{
			// Focus returns to the current view only when the pin button leaves the Appearance
			// pane unpinned.
			if(e.Button == Infragistics.Win.UltraWinDock.PaneButton.Pin)
			{
				if(!mainUltraDockManager.ControlPanes["Appearance"].Pinned)
				{
					SetFocusOnView();
				}
			}
		}

		/// <summary>
		/// The five aggregate option handlers act as one exclusive group: choosing one
		/// (CheckedIndex 0) sets the other four to -1, brings its view to front, updates and saves.
		/// If setting -1 raises the others' ValueChanged, those handlers do nothing because their
		/// index is not 0.
		/// </summary>
		private void aggregateViewOptionSectorG_ValueChanged(object sender, System.EventArgs e)
		{
			if(aggregateViewOptionSectorG.CheckedIndex == 0)
			{
				aggregateViewOptionSector.CheckedIndex = -1;
				aggregateViewOptionMInd.CheckedIndex = -1;
				aggregateViewOptionXInd.CheckedIndex = -1;
				aggregateViewOptionRussellSector.CheckedIndex = -1;
				sectorAggregateViewG.BringToFront();
				UpdateViews(false, false);
				SaveNewStyle();
			}
		}

		private void aggregateViewOptionSector_ValueChanged(object sender, System.EventArgs e)
		{
			if(aggregateViewOptionSector.CheckedIndex == 0)
			{
				aggregateViewOptionSectorG.CheckedIndex = -1;
				aggregateViewOptionMInd.CheckedIndex = -1;
				aggregateViewOptionXInd.CheckedIndex = -1;
				aggregateViewOptionRussellSector.CheckedIndex = -1;
				sectorAggregateView.BringToFront();
				UpdateViews(false, false);
				SaveNewStyle();
			}
		}

		private void aggregateViewOptionMInd_ValueChanged(object sender, System.EventArgs e)
		{
			if(aggregateViewOptionMInd.CheckedIndex == 0)
			{
				aggregateViewOptionSectorG.CheckedIndex = -1;
				aggregateViewOptionSector.CheckedIndex = -1;
				aggregateViewOptionXInd.CheckedIndex = -1;
				aggregateViewOptionRussellSector.CheckedIndex = -1;
				mindustryAggregateView.BringToFront();
				UpdateViews(false, false);
				SaveNewStyle();
			}
		}

		private void aggregateViewOptionXInd_ValueChanged(object sender, System.EventArgs e)
		{
			if(aggregateViewOptionXInd.CheckedIndex == 0)
			{
				aggregateViewOptionSectorG.CheckedIndex = -1;
				aggregateViewOptionMInd.CheckedIndex = -1;
				aggregateViewOptionSector.CheckedIndex = -1;
				aggregateViewOptionRussellSector.CheckedIndex = -1;
				xindustryAggregateView.BringToFront();
				UpdateViews(false, false);
				SaveNewStyle();
			}
		}

        /// <summary>
        /// Same pattern as the other option handlers, for the sectorAggregateViewRussell view.
        /// </summary>
        private void aggregateViewOptionRussellSector_ValueChanged(object sender, EventArgs e)
        {
            if (aggregateViewOptionRussellSector.CheckedIndex == 0)
            {
                aggregateViewOptionSectorG.CheckedIndex = -1;
                aggregateViewOptionMInd.CheckedIndex = -1;
                aggregateViewOptionSector.CheckedIndex = -1;
                aggregateViewOptionXInd.CheckedIndex = -1;
                sectorAggregateViewRussell.BringToFront();
                UpdateViews(false, false);
                SaveNewStyle();
            }
        }

		/// <summary>
		/// Deactivating any dock pane moves focus back to the current view.
		/// </summary>
		private void mainUltraDockManager_PaneDeactivate(object sender, Infragistics.Win.UltraWinDock.ControlPaneEventArgs e)
		{
			SetFocusOnView();
		}

		//========= Chain or Separate Group ========================================
		private void aggGroupRradioButton_Click(object sender, System.EventArgs e)
		{
            StatisticsManager.SetActionPrformance("Change Style");
            
			// A checked aggregate group button turns chain off and separate on, e.g. aggGroup true
			// gives chainRadioButton false and so Style.Group.
			chainRadioButton.Checked = !aggGroupRradioButton.Checked;
			separateRadioButton.Checked = aggGroupRradioButton.Checked;
			style = (Style) (chainRadioButton.Checked ? Style.Chain: Style.Group);
			SetFocusOnView();

			// Now we need an update

			UpdateViews(false, false);
			
            SaveNewStyle();

            StatisticsManager.currentAction.FinishAction();
        }

		private void aggChainRadioButton_Click(object sender, System.EventArgs e)
		{
            StatisticsManager.SetActionPrformance("Change Style");

			// A checked aggregate chain button turns separate off and chain on, giving
			// Style.Chain.
			separateRadioButton.Checked = !aggChainRadioButton.Checked;
			chainRadioButton.Checked = aggChainRadioButton.Checked;
			style = (Style) (chainRadioButton.Checked ? Style.Chain: Style.Group);
			SetFocusOnView();

			// Now we need an update

			UpdateViews(false, false);

			// Save the current state..
			
            SaveNewStyle();

            StatisticsManager.currentAction.FinishAction();
        }

		private void separateRadioButton_Click(object sender, System.EventArgs e)
		{
            StatisticsManager.SetActionPrformance("Change Style");

			// A checked separate button mirrors onto the aggregate pair; style is still read from
			// chainRadioButton, not from separateRadioButton.
			aggChainRadioButton.Checked = !separateRadioButton.Checked;
			aggGroupRradioButton.Checked = separateRadioButton.Checked;
			style = (Style) (chainRadioButton.Checked ? Style.Chain: Style.Group);
			SetFocusOnView();

			UpdateViews(false, false);
			
            SaveNewStyle();

            StatisticsManager.currentAction.FinishAction();
        }

		private void SaveNewStyle()
		{
			// Walks toolbar 0, then the View popup, the Organize popup and the OrgBy combo; the
			// casts assume those tools are popup menus and a combo box.
			PopupMenuTool pushMenu = (PopupMenuTool)ultraToolbarsManager.Toolbars[0].Tools["View"];
			PopupMenuTool organizeMenu = (PopupMenuTool)pushMenu.Tools["Organize"];
			
			ComboBoxTool comboTool = (ComboBoxTool)organizeMenu.Tools["OrgBy"];

			// The current viewAs and filter are passed along with the two controls on every style
			// or option change.
			dataManager.SaveTypeOfView(this.chainRadioButton, comboTool, viewAs, filter);
		}

        private void chainRadioButton_Click(object sender, System.EventArgs e)
		{
            StatisticsManager.SetActionPrformance("Change Style");

			// Checking chainRadioButton checks aggChainRadioButton and unchecks
			// aggGroupRradioButton.
			aggGroupRradioButton.Checked = !chainRadioButton.Checked;
			aggChainRadioButton.Checked = chainRadioButton.Checked;
			style = (Style) (chainRadioButton.Checked ? Style.Chain: Style.Group);
			SetFocusOnView();

			// Now we need an update

			UpdateViews(false,false);
			
			// Save the current state..
			
            SaveNewStyle();

            StatisticsManager.currentAction.FinishAction();
        }

        /// <summary>
        /// Returns true only when aventAxysRootDir is set and both it and its cli subfolder exist.
        /// cliPath is plain concatenation, so a root of C:\Root\ gives C:\Root\cli. A bad path is
        /// reported and the setting cleared, so later calls return false at once without reporting
        /// again.
        /// </summary>
        public bool IsAdventInstalled()
        {
            if (ConstantsHolder.aventAxysRootDir != string.Empty)
            {
                string cliPath = String.Format("{0}cli", ConstantsHolder.aventAxysRootDir);

                if (Directory.Exists(ConstantsHolder.aventAxysRootDir) && Directory.Exists(cliPath))
                {
                    return true;
                }
                else
                {
                    CommonFunctions.ExceptionReport(new Exception("Wrong path to Advent"), "");
                    ConstantsHolder.aventAxysRootDir = string.Empty;

                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        private void ultraToolbarsManager_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
        {
            // Checked each time the Edit menu drops down, so the load item's enabled state follows
            // the current folder check.
            if (e.Tool.Key == "Edit")
            {
                ((PopupMenuTool)e.Tool).Tools["Load From Axys"].SharedProps.Enabled = IsAdventInstalled();
            }
        }	

		/// <summary>
		/// The combo choice is saved before organizeBy is updated, and texts not in the switch
		/// leave organizeBy unchanged. The View popup is closed, and views are rebuilt only when
		/// itIsReady is true.
		/// </summary>
		private void ultraToolbarsManager_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
		{
			if(e.Tool.Key == "OrgBy")
			{
				ComboBoxTool comboTool = (ComboBoxTool)e.Tool;
                dataManager.SaveTypeOfView(chainRadioButton, comboTool, viewAs, filter);

				switch (comboTool.Text)
				{
					case "None":
						organizeBy = OrganizeBy.none;
						break;
					case "Economic Sector":
						organizeBy = OrganizeBy.sector;
						break;
					case "Industry":
						organizeBy = OrganizeBy.industry;
						break;
					case "SubIndustry":
						organizeBy = OrganizeBy.subindustry;
						break;
                    case "Global Sectors":
                        organizeBy = OrganizeBy.globalSectors;
                        break;
                    case "Russell Sectors":
                        organizeBy = OrganizeBy.russellSectors;
                        break;
				}

				PopupMenuTool pushMenu = (PopupMenuTool)ultraToolbarsManager.Toolbars[0].Tools["View"];
				pushMenu.ClosePopup();

				if(itIsReady) UpdateViews(true, false);
			}
		}
		
		/// <summary>
		/// The interval is reread from commonTimeForAsk on every start, so an interval change made
		/// by FormNewActivated takes effect at the next enable; stopping leaves the interval alone.
		/// </summary>
		public void UpdateTimerEnable(bool value)
		{
			if(!value)
			{
				timerServerType.Stop();
			}
			else
			{
				timerServerType.Interval = ConstantsHolder.commonTimeForAsk;
				timerServerType.Start();
			}

		}

		/// <summary>
		/// Remembers the leftmost fully visible part of the active monitor so FormNewActivated can
		/// restore focus to it.
		/// </summary>
		public void FormNewDeactivate()
		{
			if(style == Style.Chain)
				saveLeftIndex = monitorWindowChain.GetFirstLeftPartAllVisible();
			else saveLeftIndex = monitorWindowGroup.GetFirstLeftPartAllVisible();
		}

		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			// The range is set before Value: MaxDate is now, MinDate two years back and Value
			// yesterday. If Value changes, ValueChanged saves the start day.
			dateTimePickerStartDay.MaxDate = System.DateTime.Now;
			dateTimePickerStartDay.MinDate = System.DateTime.Now.AddYears(-2);
			dateTimePickerStartDay.Value = System.DateTime.Now.AddDays(-1);
		}

		private void panelTopPad_Resize(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// The requested ticker sits in textBoxTicker only while the StockSnapQuote button is being
		/// checked; afterwards the earlier text is restored and the timer stopped.
		/// </summary>
		public void ShowSnapQuote(string ticker)
		{
			string lastTicker = topWatchSecurityView.textBoxTicker.Text;

			topWatchSecurityView.textBoxTicker.Text = ticker;

			StateButtonTool stButton = (StateButtonTool)ultraToolbarsManager.Tools["StockSnapQuote"];
			stButton.Checked = true;

			topWatchSecurityView.textBoxTicker.Text = lastTicker;

			UpdateTimerEnable(false);
		}

		private void buttonSnapQuote_Click(object sender, System.EventArgs e)
		{
			ShowSnapQuote(topWatchSecurityView.textBoxTicker.Text);
		}

		/// <summary>
		/// needRestoreNews is true only during this call. If AsList was unchecked, only AsList is
		/// checked here; otherwise News is checked, focus set and UpdateNews(null) run with
		/// forceUpdateByTimer true around it.
		/// </summary>
		public void GoHome(bool fromTopWatch)
		{
			chainRadioButton.Checked = true;
			
			style = Style.Chain;
			
			needRestoreNews = true;

			if (!((StateButtonTool)ultraToolbarsManager.Tools["AsList"]).Checked)
			{
				((StateButtonTool)ultraToolbarsManager.Tools["AsList"]).Checked = true;
			}
			else
			{
				((StateButtonTool)ultraToolbarsManager.Tools["News"]).Checked = needRestoreNews;
				SetFocusOnView();
				forceUpdateByTimer = true;
				UpdateNews(null);
				forceUpdateByTimer = false;
			}
			
			needRestoreNews = false;
		}
		private void toolTipEdit_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
		{
			CommonFunctions.DrawToolTip(e);
		}

		private void buttonLoadCustomReport_Click(object sender, System.EventArgs e)
		{
            LoadCustomReport(); 
		}

		private void webBrowser2_ProgressChanged(object sender, System.Windows.Forms.WebBrowserProgressChangedEventArgs e)
		{
			// The two browsers alternate: the hidden one is shown only once its progress reaches
			// the maximum, and the other is hidden, so the switch happens to a fully loaded page.
			if(!webBrowser2.Visible)
			{
				if(e.CurrentProgress >= e.MaximumProgress)
				{
					webBrowser2.Visible = true;
					webBrowser1.Visible = false;
				}
			}
		}

		private void webBrowser1_ProgressChanged(object sender, System.Windows.Forms.WebBrowserProgressChangedEventArgs e)
		{
			if(!webBrowser1.Visible)
			{
				if(e.CurrentProgress >= e.MaximumProgress)
				{
					webBrowser1.Visible = true;
					webBrowser2.Visible = false;
				}
			}
		}
		
		/// <summary>
		/// Each of the five menu items passes a different fileType to AddAxysPortfolioEx.
		/// </summary>
		private void portfolioToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			AddAxysPortfolioEx(fileType.cli);
		}

		private void groupToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            AddAxysPortfolioEx(fileType.grp);
		}

		private void groupAsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            AddAxysPortfolioEx(fileType.grpList);
		}

		private void compositeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            AddAxysPortfolioEx(fileType.cpg);
		}

		private void compositeAsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            AddAxysPortfolioEx(fileType.cpgList);
		}

		private void comboBoxAggFilter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            ApplayFilter();
		}

        /// <summary>
        /// Ignored while itIsClicked is true. If timerRun is busy the filter change is dropped, not
        /// queued; DoApplayFilter releases timerRun itself.
        /// </summary>
        void ApplayFilter()
        {
            if (itIsClicked)
            {
                return;
            }

            {
                if (Interlocked.CompareExchange(ref timerRun, 1, 0) == 0)
                {
                    DoApplayFilter();
                }
            }
             
        }

        /// <summary>
        /// Rebuilds aggFilterList from the selected filter's member file and shows aggregates with
        /// it. An index of -1 or 0 selects universe with no file; otherwise the row's FileOfMembers
        /// and Code give the file and Filter, e.g. Code "3" gives (Filter)3.
        /// </summary>
        void DoApplayFilter()
        {
            StatisticsManager.SetActionPrformance("Change Agg Filter");

            try
            {
            aggFilterList = new StringCollection();

            string fileName = null;
            string nameOfList;
            StringBuilder resList;
            string strTickers;
            string code;

            int selected = comboBoxAggFilter.SelectedIndex;

            if (selected == -1)
            {
                filter = FormNew.Filter.universe;
            }
            else if (selected == 0)
            {
                filter = FormNew.Filter.universe;
            }
            else
            {
                fileName = (string)((DataRowView)comboBoxAggFilter.SelectedItem)["FileOfMembers"];
                code = (string)((DataRowView)comboBoxAggFilter.SelectedItem)["Code"];
                filter = (FormNew.Filter)Convert.ToInt32(code);
            }

            // With no file, nameOfList ends in \Temp\ and names a folder, so File.Exists below is
            // false and aggFilterList stays empty.
            nameOfList = ConstantsHolder.userRootDir + "\\Temp\\" + fileName;

            resList = new StringBuilder();

            if (fileName != null)
            {
                // A missing member file is downloaded from the URL setting chosen by TEnvironment
                // into the Temp folder; once saved, it is reused on later selections.
                if (!File.Exists(ConstantsHolder.userRootDir + "\\Temp\\" + fileName))
                {
                    string lfileUslAggCompositesTikersList = null;

                    if (Properties.Settings.Default.TEnvironment)
                    {
                        lfileUslAggCompositesTikersList = SettingsURLs.Default.AggCompositesTikersListTE;
                    }
                    else
                    {
                        lfileUslAggCompositesTikersList = SettingsURLs.Default.AggCompositesTikersList;
                    }

                    CommonFunctions.DownloadFile(lfileUslAggCompositesTikersList,
                        fileName,
                        nameOfList,
                        10000
                        );
                }
            }

            if (File.Exists(nameOfList))
            {
                string line = null;

                // Only the first tab-separated column of each line is kept and joined with ';',
                // e.g. lines "AAA\tx" and "BBB" give "AAA;BBB" after the trailing ';' is cut.
                using (StreamReader file = new StreamReader(nameOfList))
                {
                    while ((line = file.ReadLine()) != null)
                    {
                        string[] words = line.Split('\t');

                        resList.AppendFormat("{0};", words[0]);
                    }
                }

                if (resList.Length > 0)
                {
                    strTickers = resList.ToString(0, resList.Length - 1);
                }
                else
                {
                    strTickers = null;
                }


                if (strTickers != null)
                {
                    if (strTickers.Length > 0)
                    {
                        string[] tickers;

                        tickers = strTickers.Split(';');

                        // Blank entries and tickers failing ValidateTicker are skipped, and kept
                        // tickers are trimmed; duplicates are not removed.
                        for (int i = 0; i < tickers.Length; i++)
                        {
                            if (tickers[i].Length == 0 || tickers[i].Trim().Length == 0)
                            {
                                continue;
                            }

                            bool isValid = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(tickers[i].Trim());

                            if (!isValid)
                            {
                                continue;
                            }

                            aggFilterList.Add(tickers[i].Trim());
                        }
                    }
                }
            }

                // Any non-universe filter clears mainAggrName on all five aggregate views before
                // ShowAsAggregates(null) redraws them.
                if (filter != FormNew.Filter.universe)
                {
                    mindustryAggregateView.mainAggrName = null;
                    sectorAggregateView.mainAggrName = null;
                    sectorAggregateViewG.mainAggrName = null;
                    sectorAggregateViewRussell.mainAggrName = null;
                    xindustryAggregateView.mainAggrName = null;
                }

                ShowAsAggregates(null);
            }
            finally
            {
                // timerRun was claimed by ApplayFilter and is released here even if reading or
                // downloading throws.
                Interlocked.Exchange(ref timerRun, 0);
            }

            StatisticsManager.currentAction.FinishAction();
        }

		/// <summary>
		/// Does nothing unless AsAggregates is checked. It rebuilds TableFilters from a Full
		/// Universe row with Code 0, then embedded XML lists chosen per license flag, where a
		/// licensed list replaces the Default one. The previously selected name is then reselected,
		/// falling back to index 0 when that name is gone.
		/// </summary>
		private void InitAggFilterCombo()
		{
			if(((StateButtonTool)ultraToolbarsManager.Tools["AsAggregates"]).Checked)
			{
                // Defaults to Full Universe when nothing was selected, so that row is reselected
                // after reloading.
                string name = "Full Universe";
				DataRowView Drv = (DataRowView)comboBoxAggFilter.SelectedItem;

				if(Drv != null)
				{
					name = (string)Drv["NameOfFilter"];
				}

				comboBoxAggFilter.BeginUpdate();

                TableFilters.BeginLoadData();

				TableFilters.Rows.Clear();

				DataRow newRow = TableFilters.NewRow();
				newRow["NameOfFilter"] = "Full Universe";
				newRow["FileOfMembers"] = "";
                newRow["Code"] = "0";
				TableFilters.Rows.Add(newRow);

                string xmlListName = null;

                // The non-short-circuit & on two bools gives the same result as &&; with both
                // flags false, the two Default lists load, as the else branch would also load
                // them.
                if (!spLicense & !russellLicense)
                {
                    xmlListName = "PrisaDex.Controls.SPListOfBenchmarkDefault.xml";
                    
                    FillByList(xmlListName);
                    xmlListName = "PrisaDex.Controls.RussellListOfBenchmarkDefault.xml";
                    
                    FillByList(xmlListName);

                }
                else
                {
                    if (spLicense)
                    {
                        xmlListName = "PrisaDex.Controls.SPListOfBenchmark.xml";
                        FillByList(xmlListName);
                    }
                    else
                    {
                        xmlListName = "PrisaDex.Controls.SPListOfBenchmarkDefault.xml";
                        FillByList(xmlListName);
                    }

                    if (russellLicense)
                    {
                        xmlListName = "PrisaDex.Controls.RussellListOfBenchmark.xml";
                        FillByList(xmlListName);
                    }
                    else
                    {
                        xmlListName = "PrisaDex.Controls.RussellListOfBenchmarkDefault.xml";
                        FillByList(xmlListName);
                    }
                }

				//get the width for result
				float newWidth = 120;
				Graphics g = null;
				try
				{
					// Dropdown width is the widest item text in the combo font, at least 120, plus
					// 15; e.g. a widest text of 150.4 px gives 165.4, cast to 165.
					g = this.CreateGraphics();
					for (int i=0; i < comboBoxAggFilter.Items.Count; i++)
					{
						string filterName = (string)((DataRowView)comboBoxAggFilter.Items[i])["NameOfFilter"];
						newWidth = Math.Max(newWidth, g.MeasureString(filterName, comboBoxAggFilter.Font).Width);
					}
				}
				finally
				{
					if (g != null)
					{
						g.Dispose();
					}
				}
				newWidth += 15;

                TableFilters.EndLoadData();

                // AcceptChanges marks all reloaded rows as unchanged.
                TableFilters.AcceptChanges();

				//set dropdown width
				comboBoxAggFilter.DropDownWidth = (int)newWidth;

				comboBoxAggFilter.EndUpdate();

				// Quotes in the saved name are doubled for the Select filter, as in
				// editButton_Click.
				DataRow[] rowFiltersTr = TableFilters.Select(" NameOfFilter='" + name.Replace("'", "''") + "' ");

                if (rowFiltersTr.Length != 0)
				{
					for (int i=0; i < comboBoxAggFilter.Items.Count; i++)
					{
						if(name == (string)((DataRowView)comboBoxAggFilter.Items[i])["NameOfFilter"])
						{
							// When this differs from the current index, SelectedIndexChanged runs
							// ApplayFilter.
							comboBoxAggFilter.SelectedIndex = i;
							return;
						}
					}
				}
                else
                {
                    comboBoxAggFilter.SelectedIndex = 0;
                }

				
			}
		}

        /// <summary>
        /// Loads an embedded XML resource whose first child holds one node per filter, each with
        /// name, filename and code attributes. The word ampersand in names becomes &amp;, e.g. "Oil
        /// ampersand Gas" gives "Oil &amp; Gas". Rows are appended in document order, and a node
        /// missing any of the three attributes throws NullReferenceException.
        /// </summary>
        private void FillByList(string nameOfList)
        {
            Stream listSource = null;
            Assembly rootApp = Assembly.GetExecutingAssembly();

            listSource = rootApp.GetManifestResourceStream(nameOfList);

            XmlDocument sourceOfSP = new XmlDocument();
            sourceOfSP.Load(listSource);

            for (int i = 0; i < sourceOfSP.FirstChild.ChildNodes.Count; i++)
            {
                XmlNode oldNode = sourceOfSP.FirstChild.ChildNodes[i];

                XmlAttributeCollection xAttrs = oldNode.Attributes;

                string name = xAttrs["name"].Value;
                
                name = name.Replace("ampersand", "&");
                
                string fileName = xAttrs["filename"].Value;
                string code = xAttrs["code"].Value;

                DataRow newRow = TableFilters.NewRow();
                newRow["NameOfFilter"] = name;
                newRow["FileOfMembers"] = fileName;
                newRow["Code"] = code;

                TableFilters.Rows.Add(newRow);
            }
        }

		private void comboBoxAggFilter_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			Color drawColor = ConstantsHolder.colorCol3;
			// Items are drawn by CommonFunctions.DrawItem with colorCol0, colorCol2 and colorCol3
			// from ConstantsHolder.
			CommonFunctions.DrawItem((ComboBox)sender, e, ConstantsHolder.colorCol0, ConstantsHolder.colorCol2, drawColor, true);
		}

		private void panelColumnsPad_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

        /// <summary>
        /// Disposes the component container only when disposing and it exists, then always calls
        /// the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

	}
}
