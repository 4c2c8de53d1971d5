using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.Properties;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Menu and toolbar commands of the main window and the entry points of the view dispatch.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region ToolClick
		/// <summary>
		/// Every tool of the menus and toolbars ends here. The fixed tools go to the method that
		/// serves them; navigation items (their key is the ind of the item), report and report
		/// package tools go through DefaultAction.
		/// </summary>
		private void mainUltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			BaseContextControl bc = executeManager.GetContextControl();
			BaseHolderControl baseHolder = null;
			TickerListManager tlm = null;
			Options options = null;
			bool itIsCustomOneElement = false;
			bool restoreColor = false;

			switch (e.Tool.Key)
			{
				case "Exit":
					this.Close();
					break;
				case "Side Navigation":
					if (((StateButtonTool)e.Tool).Checked)
						mainUltraDockManager.ControlPanes["SideNavigation"].Show();
					else
						mainUltraDockManager.ControlPanes["SideNavigation"].Close();
					break;
				case "NavigationToolbar":
					mainUltraToolbarsManager.Toolbars["CommonToolbar"].Visible = ((StateButtonTool)e.Tool).Checked;
					break;
				case "Options":
					Options();
					break;
				case "OpenTickersList":
					OpenTickersList(bc);
					break;
				case "CreateTickerList":
					CreateTickerList(tlm);
					break;
				case "EditActiveTickerList":
					EditActiveTickerList(ref bc, ref tlm);
					break;
				case "SaveTickerList":
					SaveTickerList(bc);
					break;
				case "ClearList":
					clearTickersList();
					break;
				case "CopyToClipboard":
					if (bc != null && bc.holder != null)
					{
						CopyToClipboard(ref bc, ref baseHolder, ref itIsCustomOneElement);
					}
					break;
				case "ExportDataToExcel":
					if (bc != null && bc.holder != null)
					{
						bc.holder.ExportDataToExcel(null);
					}
					break;
				case "PrintCurrentView":
				case "PrintForCurrentTicker":
					if (bc != null)
					{
						PrintCurrentView(bc.context.ticker);
					}
					break;
				case "PrintForCurrentTickerList":
					if (bc != null && bc.holder != null && bc.context.tickersList.Count > 0)
					{
						PrintViewForTickerList(bc.context.tickersList, bc.holder.action.title);
					}
					break;
				case "PrintCurrentPitchBook":
				case "PrintBookForCurrentTicker":
					PrintCurrentPitchBook();
					break;
				case "PrintBookForCurrentTickerList":
					if (bc != null && bc.context.tickersList.Count > 0)
					{
						PrintCurrentPitchBookForTickersListEx(bc.context.tickersList);
					}
					break;
				case "ReportDesign":
					ReportDesign(ref restoreColor, ref options);
					break;
				case "ReportPackage":
				case "ReportPackageCreateEdit":
					{
						ReportPackageManager reportPackageManager = new ReportPackageManager();
						reportPackageManager.ShowDialog();
						reportPackageManager.Dispose();
					}
					break;
				case "ChartBook":
					ChartBook();
					break;
				case "CustomViewsManager":
				case "OpenCustomView":
					CustomViewsManager();
					break;
				case "DesignCustomView":
					DesignCustomView(null, CustomViewsDesign.OpenAsChart.None);
					break;
				case "CreateEditComposite":
					CreateEditComposite();
					break;
				case "CompositesManagemant":
					{
						CompositesManagement compositesManagement = new CompositesManagement();
						compositesManagement.parent = this;
						compositesManagement.ShowDialog();
						if (compositesManagement.tickerForSet != null && bc != null)
						{
							bc.SetTicker(compositesManagement.tickerForSet);
							bc.GO();
						}
						compositesManagement.Dispose();
					}
					break;
				case "CreateEditPeerGroup":
				case "PeerGroupFromActiveTickerList":
					{
						CustomPeerGroupManager peerGroupManager = new CustomPeerGroupManager();
						peerGroupManager.parent = this;
						if (bc != null)
						{
							peerGroupManager.FillActiveTickerList(e.Tool.Key == "PeerGroupFromActiveTickerList" ? bc.context.tickersList : null, bc.context.ticker, true);
							peerGroupManager.InitSearch();
						}
						peerGroupManager.ShowDialog();
						peerGroupManager.Dispose();
					}
					break;
				case "PortfolioStation":
				case "PortfolioMonitor ":
					StartSolbeTix(false);
					break;
				case "MarketMonitor":
				case "QuoteMonitor":
					StartMarketMonitor();
					break;
				case "SharedComments":
					{
						SharedComments sharedComments = new SharedComments();
						sharedComments.mainForm = this;
						sharedComments.ShowDialog();
						sharedComments.Dispose();
					}
					break;
				case "ICAMap":
				case "Explorer":
					buttonZrs5Explorer_Click(sender, e);
					break;
				case "Back":
					backButton_Click(sender, e);
					break;
				case "Forvard":
					forvardButton_Click(sender, e);
					break;
				case "Home":
					homeButton_Click(sender, e);
					break;
				case "RefreshCurrent":
				case "RefreshFromMenu":
					refreshButton_Click(sender, e);
					break;
				case "Login":
				case "Sign Out":
					Login();
					break;
				case "PrintSetup":
					if (printDialog1.ShowDialog(this) == DialogResult.OK)
					{
						printerSettings = printDialog1.PrinterSettings;
					}
					break;
				case "InstallUpdates":
					StartUpgradeUtility();
					break;
				case "ContactUs":
					labelSupport_Click_1(sender, e);
					break;
				case "About":
					MessageBox.Show(string.Format("Dorvera Research System\nVersion {0}", Application.ProductVersion), "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
				case "ZRSHelp":
				case "FAQ":
				case "ReleaseNotes":
				case "GettingStarted":
				case "GettingStartedPM":
				case "ProductManuals":
				case "VideoTutorials":
				case "ZRSUserManual":
				case "PrintingHelp":
				case "ToolsHelp":
					HelpInformationOpenIExplore(string.Format(SettingsURLs.Default.Help_URL, e.Tool.Key));
					break;
				default:
					DefaultAction(e);
					break;
			}
		}
		#endregion

		#region DisplayContext
		/// <summary>
		/// Shows the view of the navigation item with the given ind (the key of its tool or tree
		/// node).
		/// </summary>
		public void DisplayContext(string key)
		{
			executeManager.DisplayContextByKey(key, true);
		}

		/// <summary>
		/// Shows the view with the given main GUID (home pages, links between views).
		/// </summary>
		public void DisplayContextByGuid(string guid)
		{
			executeManager.DisplayContextByGuid(guid, true);
		}
		#endregion

		#region RefreshCustomViews
		/// <summary>
		/// The custom view files changed: menus and side navigation are built again.
		/// </summary>
		public void RefreshCustomViews()
		{
			InitNavigation(null);
		}
		#endregion

		#region HelpInformationOpenIExplore
		public void HelpInformationOpenIExplore(string url)
		{
			try
			{
				Process.Start(url);
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(ex, "Open help page: " + url);
				MessageBox.Show(string.Format("The page could not be opened:\n{0}", url), "Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Shows a page the program received as text (HTML) in the browser: it is written to
		/// Temp\Page_&lt;time&gt;.html and opened like the help pages.
		/// </summary>
		public void OpenIExplore(string pageContent)
		{
			string fileName = string.Format("{0}\\Temp\\Page_{1}.html", ConstantsHolder.userRootDir, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
			try
			{
				File.WriteAllText(fileName, pageContent);
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(ex, "Write page: " + fileName);
				return;
			}
			HelpInformationOpenIExplore(fileName);
		}
		#endregion

		#region CustomViewsManager
		/// <summary>
		/// Picks a custom view file (*.vws) of the user's or the shared custom views and opens it.
		/// </summary>
		public void CustomViewsManager()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Title = "Custom Views";
				dialog.Filter = "Custom views (*.vws)|*.vws";
				dialog.InitialDirectory = string.Format("{0}\\CustomViews", ConstantsHolder.userRootDir);
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				OpenCustomView(dialog.FileName);
			}
		}

		/// <summary>
		/// Opens the view of a custom view file: known files by their main GUID, others are
		/// registered first.
		/// </summary>
		public void OpenCustomView(string path)
		{
			if (!executeManager.InitCustomViewDescription(path))
			{
				return;
			}
			System.Data.DataTable table = executeManager.temporallyCustomViewDescription.Tables["customView"];
			string guid = (string)table.Rows[0]["mainGUID"];
			if (executeManager.GetActionByGUID(guid) == null)
			{
				RefreshCustomViews();
			}
			DisplayContextByGuid(guid);
		}
		#endregion

		#region CreateEditComposite
		public void CreateEditComposite()
		{
			CompositeManager compositeManager = new CompositeManager();
			compositeManager.parent = this;
			compositeManager.InitSearchByFullUniverseList();
			compositeManager.ShowDialog();
			compositeManager.Dispose();
			RefreshCompositesTable();
		}
		#endregion

		#region DesignCustomView
		/// <summary>
		/// Opens the custom view designer; a saved view is added to the navigation and shown.
		/// </summary>
		public void DesignCustomView(string path, CustomViewsDesign.OpenAsChart openAs)
		{
			CustomViewsDesign designer = new CustomViewsDesign();
			designer.mainForm = this;
			designer.openAs = openAs;
			designer.Init(path);
			if (designer.ShowDialog(this) == DialogResult.OK && designer.savedPath != null)
			{
				RefreshCustomViews();
				OpenCustomView(designer.savedPath);
			}
			designer.Dispose();
		}
		#endregion
	

		#region notify icon
		public System.Windows.Forms.NotifyIcon notifyIconZRS;
		#endregion

		#region LogOff
		/// <summary>
		/// Ends the session of the sign-in server (secure login): a plain request to the log-out
		/// address. A failure is only reported.
		/// </summary>
		private void LogOff()
		{
			try
			{
				System.Net.WebRequest request = System.Net.WebRequest.Create(AdditionalServices.Default.SecureLogOutUrl);
				request.Timeout = 5000;
				using (System.Net.WebResponse response = request.GetResponse())
				{
				}
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(ex, "Log off");
			}
		}
		#endregion

		#region AddToNavigatorEvent
		/// <summary>
		/// Makes the trees of the side navigation open their items: a click on an item shows its
		/// view; the tool tip names the item under the mouse.
		/// </summary>
		private void AddToNavigatorEvent(UltraExplorerBar navigator)
		{
			for (int i = 0; i < navigator.Groups.Count; i++)
			{
				if (navigator.Groups[i].Container.Controls.Count == 0)
				{
					continue;
				}
				UltraTree tree = navigator.Groups[i].Container.Controls[0] as UltraTree;
				if (tree == null)
				{
					continue;
				}
				tree.MouseMove -= new MouseEventHandler(sideNavigationTree_MouseMove);
				tree.Click -= new EventHandler(sideNavigationTree_Click);
				tree.MouseMove += new MouseEventHandler(sideNavigationTree_MouseMove);
				tree.Click += new EventHandler(sideNavigationTree_Click);
			}
		}

		private void sideNavigationTree_MouseMove(object sender, MouseEventArgs e)
		{
			UltraTree tree = sender as UltraTree;
			if (tree != null)
			{
				nodeUnderMouse = tree.GetNodeFromPoint(e.X, e.Y);
			}
		}

		private void sideNavigationTree_Click(object sender, EventArgs e)
		{
			UltraTree tree = sender as UltraTree;
			if (tree == null)
			{
				return;
			}
			UltraTreeNode node = nodeUnderMouse;
			if (node == null && tree.SelectedNodes.Count > 0)
			{
				node = tree.SelectedNodes[0];
			}
			if (node == null)
			{
				return;
			}
			ActionDescription ad = executeManager.GetActionByKey(node.Key);
			if (ad == null || ad.executeElementInd == "000")
			{
				return;
			}
			if (!navigationManagerForStockTickers.ShowEntitledMessageOnProhibitedActions(node.Key, true))
			{
				return;
			}
			DisplayContext(node.Key);
		}
		#endregion

		#region ExportChartContextByGuidNew
		/// <summary>
		/// External chart request: shows the view with the given GUID for the given context and
		/// lets it write its chart file as the request describes.
		/// </summary>
		private void ExportChartContextByGuidNew(string contextId, ContextBase context, System.Xml.XmlDocument requestXmlDoc)
		{
			ActionDescription ad = executeManager.GetActionByGUID(contextId);
			if (ad == null)
			{
				return;
			}
			BaseContextControl contextControl = executeManager.GetContextControl();
			if (contextControl != null && contextControl.context != null)
			{
				context.CopyTo(contextControl.context);
				contextControl.RefreshByContext();
			}
			context.CopyTo(executeManager.globalContext);
			executeManager.DisplayContextByGuid(contextId, false);
			if (executeManager.lastHolder != null)
			{
				executeManager.lastHolder.ExportChartToFile(ad, requestXmlDoc);
			}
		}
		#endregion
	}
}
