/*
 * Prepares toolbar menus just before they drop down, runs the shutdown sequence, saves and
 * restores the user's last session, and handles a few navigation clicks on the main form. On
 * close, MainForm_FormClosing may cancel while a helper process is running; otherwise it calls
 * FinishApp. FinishApp calls SaveSettingsAndClear, which writes the session, window bounds and
 * settings through SaveLastSession, SaveSizeAndPosition and SaveSettings, and then FinishApp kills
 * the process. CheckAndRestoreLastSession reads back the comma-separated book string and view
 * GUIDs that SaveLastSession wrote. Most methods share Settings.Default,
 * AdditionalServices.Default, executeManager, and the first control of managementPanel as the
 * current context.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;

using DorteRo.commonManagement;
using DorteRo.Properties;
using DorteRo.Constants;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonGUI;


namespace DorteRo.commonGUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void mainUltraToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
		{
			// When the user is not entitled to BELRIVEX, an entitlement message is shown and the
			// dropdown is cancelled, but the rest of the handler still runs.
			if ((e.Tool.CaptionResolved == "BELRIVEX") && ! ConstantsHolder.PortfolioMonitorIsOn)
			{
				EntitlementMessage content = new EntitlementMessage();
				content.Init("BELRIVEX");
				content.ShowDialog();
				e.Cancel = true;
			}
			// The Tools case below reuses this index for three tool lookups.
			int index = -1;
			switch (e.Tool.Key)
			{
				case "Help":
					if (AdditionalServices.Default.ItIsRemoteDesktop)
					{
						// The InstallUpdates entry is hidden only in a remote desktop session;
						// nothing here makes it visible again.
						ToolBase tool = ((PopupMenuTool)e.Tool).Tools["InstallUpdates"];
						tool.SharedProps.Visible = false;
					}
					break;
				case "PrintMenu":
					// Both report submenus are rebuilt every time the Print menu opens, so they
					// list the reports as they are at that moment.
					PopupMenuTool mainTool = (PopupMenuTool)((PopupMenuTool)e.Tool).Tools["PrintReport"];
                    CommonFunctions.CompliteMenuByReportsList(mainTool);
					PopupMenuTool reportPackageTool = (PopupMenuTool)((PopupMenuTool)e.Tool).Tools["PrintReportPackage"];
                    CommonFunctions.CompliteMenuByReportsPackageList(reportPackageTool);
					// The cast assumes the current context control is a KeyStatsContextControl;
					// any other type throws InvalidCastException here.
					KeyStatsContextControl cntrl = (KeyStatsContextControl)executeManager.GetContextControl();
					((PopupMenuTool)e.Tool).Tools["PrintCurrentPitchBook"].SharedProps.Enabled = (cntrl.chartBookNavigationControl.currentChartBookNavigation != null);
					// Selection handles on the current holder are cleared as the Print menu opens,
					// with custom view holders using their own clearing method.
					if (cntrl.holder != null)
					{
						if (cntrl.holder is CustomViewHolderControl)
						{
							((CustomViewHolderControl)cntrl.holder).ClearSelectedHandles();
						}
						else if (cntrl.holder.zrsDrawings != null)
						{
							cntrl.holder.zrsDrawings.ClearHandles();
						}
					}
					break;
				// The keys 000, 170, 173 and 176 share one rule: pending custom views are
				// refreshed once, and the flag is then reset so later openings skip the refresh
				// until something sets it again.
				case "000":
					if (customViewsWillBeRefreshed) RefreshCustomViews();
					customViewsWillBeRefreshed = false;
					break;
				case "170":
					if (customViewsWillBeRefreshed) RefreshCustomViews();
					customViewsWillBeRefreshed = false;
					break;
				case "173":
					if (customViewsWillBeRefreshed) RefreshCustomViews();
					customViewsWillBeRefreshed = false;
					break;
				case "176":
					if (customViewsWillBeRefreshed) RefreshCustomViews();
					customViewsWillBeRefreshed = false;
					break;
			
				case "Tools":
					// IndexOf returns -1 when no tool has the key, so each hide step is skipped
					// for tools the manager does not contain.
					index = mainUltraToolbarsManager.Tools.IndexOf("Controler");
					if (index != -1)
					{
						((ButtonTool)mainUltraToolbarsManager.Tools.GetItem(index)).SharedProps.Visible = false;
					}
					index = mainUltraToolbarsManager.Tools.IndexOf("RegressionTest");
					if (index != -1)
					{
						((ButtonTool)mainUltraToolbarsManager.Tools.GetItem(index)).SharedProps.Visible = false;
					}
					index = mainUltraToolbarsManager.Tools.IndexOf("NavigationManagement");
					if (index != -1)
					{
						((ButtonTool)mainUltraToolbarsManager.Tools.GetItem(index)).SharedProps.Visible = false;
					}
					break;
			}
			
			
			// Separator placement applies only to root menus that sit directly on a toolbar, and
			// these menus are matched by caption.
			if (e.Tool.OwnerIsToolbar)
			{
				string rootMenuCaption = e.Tool.SharedProps.Caption;
				switch (rootMenuCaption)
				{
					case "1-4 Panel":
						// The loop starts at item 1 and marks the first plain item that follows
						// the submenus as the start of a group. For example, [sub, sub, button,
						// button] marks index 2.
						for (int i = 1; i < ((PopupMenuTool)e.Tool).Tools.Count; i++)
						{
							if (! (((PopupMenuTool)e.Tool).Tools[i] is PopupMenuTool))
							{
								ToolBase tool = ((PopupMenuTool)e.Tool).Tools[i];
								tool.InstanceProps.IsFirstInGroup = true;
								break;
							}
						}
						break;
					case "Interactive":
						for (int i = 1; i < ((PopupMenuTool)e.Tool).Tools.Count; i++)
						{
							if (! (((PopupMenuTool)e.Tool).Tools[i] is PopupMenuTool))
							{
								ToolBase tool = ((PopupMenuTool)e.Tool).Tools[i];
								tool.InstanceProps.IsFirstInGroup = true;
								break;
							}
						}
						break;
					case "Economic":
						// For Economic, every submenu from index 1 on is marked until the first
						// plain item whose Key converts to a negative number, which is marked and
						// ends the loop. For [sub, sub "A", button "12", button "-3"], A and -3
						// are marked but 12 is not. A non-numeric key makes Convert.ToInt32 throw.
						for (int i = 1; i < ((PopupMenuTool)e.Tool).Tools.Count; i++)
						{
							if (! (((PopupMenuTool)e.Tool).Tools[i] is PopupMenuTool))
							{
								ToolBase tool = ((PopupMenuTool)e.Tool).Tools[i];
								if (Convert.ToInt32(tool.Key) < 0)
								{
									tool.InstanceProps.IsFirstInGroup = true;
									break;
								}
							}
							else
							{
								((PopupMenuTool)e.Tool).Tools[i].InstanceProps.IsFirstInGroup = true;
							}
						}
						break;
				}
			}
			
			if (e.Tool.SharedProps.Caption == "Analyst Models")
			{
				bool isHaveZAM = false;
				bool isHaveModelCM = false;
				BaseContextControl cntrl = (BaseContextControl)managementPanel.Controls[0];
				
				// Each model service is queried for the current ticker, and any non-empty reply
				// counts as a model being available.
				string modelInfo = CommonFunctions.GetModelsInfoByTicker(cntrl.context.ticker, SettingsURLs.Default.DorveraAnalystModel_Test, true);
				isHaveZAM = modelInfo.Length > 0;
				modelInfo = CommonFunctions.GetModelsInfoByTicker(cntrl.context.ticker, SettingsURLs.Default.ConsensusMetricsModel_Test, false);
				isHaveModelCM = modelInfo.Length > 0;
				
				// This loop starts at 0, unlike the other menu loops, so the first item is also
				// checked.
				for (int i = 0; i < ((PopupMenuTool)e.Tool).Tools.Count; i++)
				{
					if (((PopupMenuTool)e.Tool).Tools[i].SharedProps.Caption == "Dorvera Analyst Model")
					{
						ToolBase tool = ((PopupMenuTool)e.Tool).Tools[i];
						tool.SharedProps.Enabled = isHaveZAM;
					}
					else if (((PopupMenuTool)e.Tool).Tools[i].SharedProps.Caption == "Consensus Metrics Model")
					{
						ToolBase tool = ((PopupMenuTool)e.Tool).Tools[i];
						tool.SharedProps.Enabled = isHaveModelCM;
					}
				}
			}

			if (e.Tool.SharedProps.Caption == "Equity Research")
			{
				int digestReport = 0;
				int analystReport = 0;
				int quantitativeSnapshot = 0;
				
				BaseContextControl cntrl = (BaseContextControl)managementPanel.Controls[0];
				string reportInfo = CommonFunctions.GetReportsInfoByTicker(cntrl.context.ticker);
				// reportInfo is a flag string with the digest report at position 0, the analyst
				// report at 1 and an optional quantitative snapshot at 2. For "101", digest and
				// snapshot are enabled and analyst is disabled. For "10", the snapshot is
				// disabled. A null or shorter string leaves every item unchanged.
				if ((reportInfo != null) && (reportInfo.Length >= 2))
				{
					digestReport = (reportInfo[0] == '1') ? 1 : 0;
					analystReport = (reportInfo[1] == '1') ? 1 : 0;
					quantitativeSnapshot = (reportInfo.Length == 3) && (reportInfo[2] == '1') ? 1 : 0;
					for (int i = 1; i < ((PopupMenuTool)e.Tool).Tools.Count; i++)
					{
						if (((PopupMenuTool)e.Tool).Tools[i].SharedProps.Caption == "Quantitative Snapshot")
						{
							ToolBase tool = ((PopupMenuTool)e.Tool).Tools[i];
							tool.SharedProps.Enabled = quantitativeSnapshot == 1;
						}
						else if (((PopupMenuTool)e.Tool).Tools[i].SharedProps.Caption == "Analyst Report")
						{
							ToolBase tool = ((PopupMenuTool)e.Tool).Tools[i];
							tool.SharedProps.Enabled = analystReport == 1;
						}
						else if (((PopupMenuTool)e.Tool).Tools[i].SharedProps.Caption == "Digest Report")
						{
							ToolBase tool = ((PopupMenuTool)e.Tool).Tools[i];
							tool.SharedProps.Enabled = digestReport == 1;
						}
						else if (((PopupMenuTool)e.Tool).Tools[i].SharedProps.Caption == "Digest Report Coverage")
						{
							// Digest Report Coverage is not enabled or disabled here; it only
							// starts a new group.
							ToolBase tool = ((PopupMenuTool)e.Tool).Tools[i];
							tool.InstanceProps.IsFirstInGroup = true;
						}
					}
				}
			}
		}

		private void stopGuideButton_Click(object sender, EventArgs e)
		{
			// This only sets the flag on executeManager and stops nothing directly.
			executeManager.stopGuide = true;
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// With immediatelyShutDown set, the helper-process check and FinishApp are both
			// skipped, and only logoff and hiding the tray icon run.
			if (! ConstantsHolder.immediatelyShutDown)
			{
				bool isRuningDataManager = false;

				foreach (string key in CommonFunctions.SatelitePrograms.Keys)
				{
					try
					{
						// Errors while reading one process entry are swallowed so that the scan
						// goes on with the rest.
						Process process = (Process)CommonFunctions.SatelitePrograms[key];
						if ((process != null) && (!process.HasExited))
						{
							// The key match ignores case. Only the WelvaNia entry can block
							// closing, and only while its process has not exited.
							if (string.Compare(key, "WelvaNia", true) == 0)
							{
								isRuningDataManager = true;
							}
						}
					}
					catch (Exception) 
					{
					}
				}

				// Closing is refused only when the user starts it; other close reasons, such as a
				// system shutdown, go ahead even while the process runs.
				if (isRuningDataManager && (e.CloseReason == CloseReason.UserClosing))
				{
					MessageBox.Show("Please wait until Data Manager is finished.");
					e.Cancel = isRuningDataManager;
					return;
				}
			}

			if (CommonFunctions.userNeedSecureLogin)
			{
				// Logoff runs before the tray icon is hidden and before the shutdown sequence.
				LogOff();
			}
			
			notifyIconZRS.Visible = false;

			if (! ConstantsHolder.immediatelyShutDown)
			{
				FinishApp();
			}
		}

		/// <summary>
		/// Ordered shutdown: the finish flag is set, the report designer is closed, the last
		/// holder's state is checked, and settings are saved. An exception in those steps is
		/// reported, but logout data, Clear and Kill still run afterwards.
		/// </summary>
		private void FinishApp()
		{
			try
			{
				executeManager.ApplicationIsFinish = true;
				notifyIconZRS.Visible = false;
				Screen scr1 = Screen.FromControl(this);
				if ((commonReportDesigner != null) && (! commonReportDesigner.IsDisposed))
				{
					// A designer with unsaved changes is restored from minimized and brought to
					// the front before Close is called.
					if (commonReportDesigner.reportWasChanged)
					{
						if (commonReportDesigner.WindowState == FormWindowState.Minimized)
						{
							commonReportDesigner.WindowState = 			FormWindowState.Normal;
						}
						commonReportDesigner.BringToFront();
					}
					commonReportDesigner.Close();
					commonReportDesigner = null;
				}
				// The holder's state check runs before SaveSettingsAndClear writes the settings.
				executeManager.CheckIfLastHolderNeedSaveState();
				SaveSettingsAndClear();
			}
			catch (Exception e)
			{
				CommonFunctions.ExceptionReport(e, "Try Close Main Window");
			}
			CommonFunctions.SendDataOnLogOut();
			Clear();
			Process curProcess = Process.GetCurrentProcess();
			// Killing the current process ends it at once, so nothing queued after FinishApp in
			// the closing path gets to run.
			curProcess.Kill();
		}

		private void SaveSettingsAndClear()
		{
			// When restarting for a new user, the stored session is left as it was rather than
			// overwritten.
			if (! CommonFunctions.restartForNewUser)
			{
				SaveLastSession();
			}
			
			// Window bounds are written to AdditionalServices before SaveSettings persists that
			// store, so the new bounds are included in the save.
			SaveSizeAndPosition();
			SaveSettings();
			executeManager.SendStatisticInformationToWebServer();
			commonManagement.StatisticsManager.SavePerformance();
		}

		private void SaveSettings()
		{
			// Pane and toolbar visibility are copied into Settings just before both settings
			// stores are saved.
			Settings.Default.ViewLeftNavigation = ! mainUltraDockManager.ControlPanes["SideNavigation"].Closed;
			Settings.Default.LeftNavigationPinned = mainUltraDockManager.ControlPanes["SideNavigation"].Pinned;
			Settings.Default.ViewNavigationToolbar = mainUltraToolbarsManager.Toolbars["CommonToolbar"].Visible;

			AdditionalServices.Default.Save();
			Settings.Default.Save();
			commonManagement.StatisticsManager.Save();
		}

		private void ClearOldLocalAndSaveSettings()
		{
			// The user config file found at the roaming-and-local level is deleted, and the values
			// still in memory are then written back through SaveSettings. A failed delete is
			// reported, and saving goes ahead anyway.
			System.Configuration.Configuration currentConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
			string userConfigFilename = currentConfig.FilePath;

			try
			{
				if (File.Exists(userConfigFilename))
				{
					File.Delete(userConfigFilename);
				}
			}
			catch (Exception e)
			{
				CommonFunctions.ExceptionReport(e, "Clear Old Local");
			}
			Settings.Default.BackCompatibility = "OK";
			SaveSettings();
		}

		private void SaveSizeAndPosition()
		{
			// Exact bounds are stored only for a normal window; a minimized or maximized window
			// stores 0 for all four values.
			if (this.WindowState == FormWindowState.Normal)
			{
				AdditionalServices.Default.MainWindowTop = this.Top;
				AdditionalServices.Default.MainWindowLeft = this.Left;
				AdditionalServices.Default.MainWindowWidth = this.Width;
				AdditionalServices.Default.MainWindowHeight = this.Height;
			}
			else
			{
				AdditionalServices.Default.MainWindowTop = 0;
				AdditionalServices.Default.MainWindowLeft = 0;
				AdditionalServices.Default.MainWindowWidth = 0;
				AdditionalServices.Default.MainWindowHeight = 0;
			}
		}

		private void SaveLastSession()
		{
			if (Settings.Default.SaveLastSession)
			{
				KeyStatsContextControl cntrl = (KeyStatsContextControl)managementPanel.Controls[0];
				if (cntrl.chartBookNavigationControl.currentChartBookNavigation != null)
				{
					// Stored as "Name,markOfDB,indexOfSubGroup,indexOfChartBook".
					// CheckAndRestoreLastSession needs exactly four parts, so a name that contains
					// a comma is not restored.
					Settings.Default.PitchBookLastSession = string.Format("{0},{1},{2},{3}", cntrl.chartBookNavigationControl.currentChartBookNavigation.Name, cntrl.chartBookNavigationControl.currentChartBookNavigation.markOfDB, cntrl.chartBookNavigationControl.currentChartBookNavigation.indexOfSubGroup, cntrl.chartBookNavigationControl.currentChartBookNavigation.indexOfChartBook);
					Settings.Default.PitchViewLastSession = cntrl.chartBookNavigationControl.currentMainGuid;
				}
				else
				{
					Settings.Default.PitchBookLastSession = string.Empty;
					Settings.Default.PitchViewLastSession = string.Empty;
				}
				// The general last view is saved even when no chart book is open. Restoration
				// compares it with PitchViewLastSession to tell whether the user last left the
				// chart book.
				Settings.Default.CommonViewLastSession = executeManager.lastMainGUID;
			}
		}

		/// <summary>
		/// With onlyCheck set, the method reports whether a session could be restored and passes
		/// the flag on to RestoreChartBook. Without it, the method displays the restored chart book
		/// or view and returns true once something has been shown.
		/// </summary>
		private bool CheckAndRestoreLastSession(bool onlyCheck)
		{
			bool isRestored = false;
			if (Settings.Default.SaveLastSession)
			{
				KeyStatsContextControl cntrl = (KeyStatsContextControl)managementPanel.Controls[0];
				bool differentViews = Settings.Default.PitchViewLastSession != Settings.Default.CommonViewLastSession;
				// If the last general view no longer maps to an action, it is treated as the same
				// as the chart book view, so only the chart book restore is tried.
				if (differentViews && Settings.Default.CommonViewLastSession != string.Empty && !onlyCheck)
				{
						ActionDescription res = executeManager.GetActionByGUID(Settings.Default.CommonViewLastSession);
						if (res == null)
						{
							differentViews = false;
						}
				}
				if (! differentViews || (Settings.Default.PitchBookLastSession != string.Empty && Settings.Default.PitchViewLastSession != string.Empty))
				{
					string[] trs = Settings.Default.PitchBookLastSession.Split(new char[]{','});
					// Only a four-part string is parsed, and markOfDB is the first character of
					// part 2. An empty part or a non-numeric index throws, is swallowed, and
					// leaves isRestored false.
					if (trs.Length == 4)
					{
						try
						{
							string markOfBook = trs[0];
							char markOfDB = trs[1][0];
							long indexOfSubGrp = Convert.ToInt64(trs[2]);
							long indexOfBook = Convert.ToInt64(trs[3]);
							isRestored = cntrl.chartBookNavigationControl.RestoreChartBook(markOfBook, markOfDB, indexOfSubGrp, indexOfBook, 
								Settings.Default.PitchViewLastSession, onlyCheck, differentViews);
						}
						catch (Exception)
						{
						}
					}
					
					if (! isRestored)
					{
						// When the saved book cannot be restored, the default book string is tried
						// in the same format, and if that also fails the home page is shown. A
						// default string without four parts shows nothing here.
						trs = Settings.Default.PitchBookLastSessionDefault.Split(new char[]{','});
						if (trs.Length == 4)
						{
							try
							{
								string markOfBook = trs[0];
								char markOfDB = trs[1][0];
								long indexOfSubGrp = Convert.ToInt64(trs[2]);
								long indexOfBook = Convert.ToInt64(trs[3]);
								isRestored = cntrl.chartBookNavigationControl.RestoreChartBook(markOfBook, markOfDB, indexOfSubGrp, indexOfBook, 
									Settings.Default.PitchViewLastSession, onlyCheck, differentViews);
							}
							catch (Exception)
							{
							}
							if (! isRestored)
							{
								executeManager.DisplayContextByGuid(Settings.Default.HomePageMainGUID, true);
							}
						}
					}
				}
				// A different general view takes precedence after any book restore. That view is
				// displayed, with the wait label hidden for the PricePanel holder, or the home
				// page if its action is gone, and the result is then true in either case.
				if (differentViews && !onlyCheck)
				{
						ActionDescription res = executeManager.GetActionByGUID(Settings.Default.CommonViewLastSession);
						if (res != null)
						{
							if (string.Compare(res.keyOfHolder, "PricePanel", true) == 0)
							{
								labelWait.Visible = false;
								labelWait.SendToBack();
							}
							executeManager.DisplayContextByGuid(Settings.Default.CommonViewLastSession, true);
						}
						else
						{
							executeManager.DisplayContextByGuid(Settings.Default.HomePageMainGUID, true);
						}
					isRestored = true;
				}
				else if (Settings.Default.CommonViewLastSession != string.Empty)
				{
					// In check mode, a non-empty saved general view counts as restorable even when
					// the chart book check failed.
					if (onlyCheck)
					{
						isRestored = true;
					}
				}
			}
			return isRestored;
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// The form opens maximized. MainForm_Move then sets a first-run size and position.
			this.WindowState = FormWindowState.Maximized;
		}

		public void ValidateHomePage(bool hideLeftNavigation)
		{
			ActionDescription act = null;
			bool homeModified = false;
			// Makes sure the home page GUID names an existing action and keeps HomePage and
			// HomePageMainGUID in step. If the action is missing, the standard home page is used
			// when the user's MyTopView.vws exists, and the click action "002" otherwise.
			act = (ActionDescription)executeManager.ActionsContanerByGuid[Settings.Default.HomePageMainGUID];
			if (act == null)
			{
				string f = string.Format("{0}\\MyTopView.vws", ConstantsHolder.userCommandDir);
				if (File.Exists(f))
				{
					Settings.Default.HomePageMainGUID = Settings.Default.StandartHomePageGUID;
					act = (ActionDescription)executeManager.ActionsContanerByGuid[Settings.Default.HomePageMainGUID];
					Settings.Default.HomePage = act.executeElementInd;
				}
				else
				{
					Settings.Default.HomePage = "002";
					act = (ActionDescription)executeManager.clickActionsContaner[Settings.Default.HomePage];
					Settings.Default.HomePageMainGUID = act.mainGUID;
				}
				homeModified = Convert.ToInt32(act.executeElementInd) < 0;
			}
			else
			{
				Settings.Default.HomePage = act.executeElementInd;
				Settings.Default.HomePageMainGUID = act.mainGUID;
				homeModified = (Convert.ToInt32(act.executeElementInd) < 0) || (Settings.Default.HomePageMainGUID == Settings.Default.StandartHomePageGUID);
			}

			if (hideLeftNavigation)
			{
				// Unpinning leaves the side navigation pane docked as an auto-hide tab rather than
				// closing it.
				mainUltraDockManager.ControlPanes["SideNavigation"].Unpin();
			}
		}

		private void MainForm_Move(object sender, EventArgs e)
		{
			// Only the first move after start is handled. Screens with a working area under 900
			// pixels high get ActionbuttonsOnPage set to 0, and the window becomes 90% by 95% of
			// the working area, centred. For 1920x1040 this gives a size of 1728x988 at location
			// (96, 26).
			if (onStart)
			{
				Rectangle rect = Screen.GetWorkingArea(this);
				if (rect.Height < 900)
				{
					Settings.Default.ActionbuttonsOnPage = 0;
				}
				SetDesktopLocation(((rect.Width - (int)(rect.Width * 0.9)) / 2), ((rect.Height - (int)(rect.Height * 0.95)) / 2));
				this.Size = new Size((int)(rect.Width * 0.9), (int)(rect.Height * 0.95));
				onStart = false;
			}
		}
		private void keyStatsContextControl1_Resize(object sender, EventArgs e)
		{
			// Resize events are passed on to the header spread so that it can lay itself out
			// again.
			keyStatsContextControl1.HeaderCtl.KeyStatsCommonHeaderFpSpreadResize(
				sender, e);
		}

		private void backButton_Click(object sender, EventArgs e)
		{
			// The Back, Forward and Home buttons each hand one navigation command to
			// keyStatsContextControl1.
			keyStatsContextControl1.PressNavigationButton(ButtonControl.PressButton.pbPrev);
		}

		private void forvardButton_Click(object sender, EventArgs e)
		{
			keyStatsContextControl1.PressNavigationButton(ButtonControl.PressButton.pbFprward);
		}

		private void homeButton_Click(object sender, EventArgs e)
		{
			keyStatsContextControl1.PressNavigationButton(ButtonControl.PressButton.pbHome);
		}

		private void leftNavigatorUltraExplorerBar_GroupClick(object sender, Infragistics.Win.UltraWinExplorerBar.GroupEventArgs e)
		{
			Infragistics.Win.UltraWinTree.UltraTree dataControl = null;
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group = e.Group;
			group.Expanded = true;

			// A false result from the entitlement check stops the click here, after the group has
			// already been expanded.
			if (! navigationManagerForStockTickers.ShowEntitledMessageOnProhibitedActions(group.Key, true)) 
			{
				return;
			}
			
			// Only a group whose first contained control is an UltraTree with nodes displays
			// anything. A single node is shown directly, several nodes go through GetDefaultKey,
			// and a null key shows nothing.
			if (group.Container.Controls.Count > 0)
			{
				dataControl = group.Container.Controls[0] as Infragistics.Win.UltraWinTree.UltraTree;
				if (dataControl != null)
				{
					int countItems = dataControl.Nodes.Count;
					if (countItems != 0)
					{
						if (countItems == 1)
						{
							executeManager.DisplayContextByKey(dataControl.Nodes[0].Key, true);
						}
						else
						{
							string key = executeManager.GetDefaultKey(dataControl.Nodes);
							if (key != null)
							{
								executeManager.DisplayContextByKey(key, true);
							}
						}
					}
				}
			}		
		}
	}
}
