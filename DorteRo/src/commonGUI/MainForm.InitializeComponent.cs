namespace DorteRo.commonGUI
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinStatusBar;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DorteRo;
    using DorteRo.KeyStats.KeyStatsCommon;

    public partial class MainForm
    {
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel6 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel7 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinDock.DockAreaPane dockableGroupPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("39b8807c-c4a0-44db-8c8a-504849c39d33"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("f58f444b-fdee-48e1-b470-91efcb549ddb"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("39b8807c-c4a0-44db-8c8a-504849c39d33"), -1);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar mainToolMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbar("menuUltraToolbar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuEdit = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuNavigation = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Navigation");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMarketMonitor = new Infragistics.Win.UltraWinToolbars.ButtonTool("MarketMonitor");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPortfolioStation = new Infragistics.Win.UltraWinToolbars.ButtonTool("PortfolioStation");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolWorkingUniverse = new Infragistics.Win.UltraWinToolbars.ButtonTool("WorkingUniverse");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPrintMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PrintMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuTools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuHelp = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTestRun = new Infragistics.Win.UltraWinToolbars.ButtonTool("TestRun");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar mainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("CommonToolbar");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerToolBack2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Back");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerToolForward2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Forvard");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerToolHome2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Home");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuFile2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSignOut = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sign Out");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExit2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuView2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolNavigationBar = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigationToolbar", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolSideNavigation = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Side Navigation", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRefreshFromMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshFromMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuNavigation2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Navigation");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolICAMap = new Infragistics.Win.UltraWinToolbars.ButtonTool("ICAMap");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Menu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuTools2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuTickerListManagement = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TickerListManagement");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPeerGroupManagement = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PeerGroupManagement");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolChartBook = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChartBook");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolReportDesign = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReportDesign");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuReportPackage = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ReportPackage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlertPreferences = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlertPreferences");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSharedComments = new Infragistics.Win.UltraWinToolbars.ButtonTool("SharedComments");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOptions = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolToolsHelp = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsHelp");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuHelp2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuVideoTutorials = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("VideoTutorials");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuDataAppendices = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("DataAppendices");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolFAQs = new Infragistics.Win.UltraWinToolbars.ButtonTool("FAQ’s");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuProductManuals = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ProductManuals");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolReleaseNotes = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReleaseNotes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLogin = new Infragistics.Win.UltraWinToolbars.ButtonTool("Login");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolInstallUpdates = new Infragistics.Win.UltraWinToolbars.ButtonTool("InstallUpdates");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTroubleshoot = new Infragistics.Win.UltraWinToolbars.ButtonTool("Troubleshoot");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContactUs = new Infragistics.Win.UltraWinToolbars.ButtonTool("ContactUs");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAbout = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAbout2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolICAMap2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ICAMap");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("PopupControlContainerTool1");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonTool1", "");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("PopupControlContainerTool2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOptions2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Options");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLogin2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Login");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolInstallUpdates2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("InstallUpdates");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuGuide = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Guide");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolStart = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContinue = new Infragistics.Win.UltraWinToolbars.ButtonTool("Continue");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolStartFromCurrentPoint = new Infragistics.Win.UltraWinToolbars.ButtonTool("StartFromCurrentPoint");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGuideThisPage = new Infragistics.Win.UltraWinToolbars.ButtonTool("GuideThisPage");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuStartGuide = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("StartGuide");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolStartGuide = new Infragistics.Win.UltraWinToolbars.ButtonTool("22f5a526-fd11-48de-956b-44360f5ae036");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolStart2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Start");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolStartFromCurrentPoint2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("StartFromCurrentPoint");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContinue2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Continue");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGuideThisPage2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GuideThisPage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOpenTickersList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenTickersList");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerToolBack = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Back");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerToolForward = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Forvard");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerToolHome = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Home");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolSideNavigation2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Side Navigation", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolNavigationBar2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NavigationToolbar", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCreateTickerList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateTickerList");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuMenu2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Menu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSaveTickerList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTickerList");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonTool2", "");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerToolRefreshCurrent = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("RefreshCurrent");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCopyToClipboard2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyToClipboard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCustomTopViewCenter = new Infragistics.Win.UltraWinToolbars.ButtonTool("CustomTopViewCenter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOpenCustomView = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenCustomView");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDesignCustomView = new Infragistics.Win.UltraWinToolbars.ButtonTool("DesignCustomView");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuEdit2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCopyToClipboard = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyToClipboard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportDataToExcel = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportDataToExcel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportDataToExcel2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportDataToExcel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerToolExplorer = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Explorer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDesignNavigation = new Infragistics.Win.UltraWinToolbars.ButtonTool("DesignNavigation");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRefreshFromMenu2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshFromMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditActiveTickerList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditActiveTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCreateEditPeerGroup2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateEditPeerGroup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPeerGroupFromActiveTL2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PeerGroupFromActiveTickerList");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPrint = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Print");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPrintCurrentView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PrintCurrentView");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPeerGroupManagement2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PeerGroupManagement");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPeerGroupFromActiveTL = new Infragistics.Win.UltraWinToolbars.ButtonTool("PeerGroupFromActiveTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCreateEditPeerGroup = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateEditPeerGroup");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuTickerListManagement2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("TickerListManagement");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolClearList = new Infragistics.Win.UltraWinToolbars.ButtonTool("ClearList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDefaultTickerList = new Infragistics.Win.UltraWinToolbars.ButtonTool("DefaultTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSaveTickerList = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEditActiveTickerList = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditActiveTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCreateTickerList = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOpenTickersList = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenTickersList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDefaultTickerList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DefaultTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZRSHelp = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSHelp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAlertPreferences2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AlertPreferences");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolFAQ = new Infragistics.Win.UltraWinToolbars.ButtonTool("FAQ");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMarketMonitor2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MarketMonitor");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSharedComments2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SharedComments");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolReleaseNotes2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReleaseNotes");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPopup = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Pop");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLogin3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Login");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCust = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cust.");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTroubleshoot2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Troubleshoot");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuComposites = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Composites");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCreateTickerList3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCreateEditComposite = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateEditComposite");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCreateEditComposite2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateEditComposite");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolComposite4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CompositesManagemant");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuComposites2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Composites");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool3 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("PopupControlContainerTool3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolReportDesign2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReportDesign");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPrintReport2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PrintReport");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuReportPackage2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ReportPackage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolReportPackageCreateEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReportPackageCreateEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolReportPackageCreateEdit2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReportPackageCreateEdit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPrintReportPackage2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PrintReportPackage");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPrintMenu2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PrintMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPrintCurrentView3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PrintCurrentView");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPrintCurrentPitchBook = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PrintCurrentPitchBook");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPrintReport = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PrintReport");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPrintReportPackage = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PrintReportPackage");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintSetup = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintSetup");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuExportPitchBookToPDF = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ExportPitchBookToPDF");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintingHelp = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintingHelp");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCustomViewsManager = new Infragistics.Win.UltraWinToolbars.ButtonTool("CustomViewsManager");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolWorkingUniverse2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("WorkingUniverse");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintSetup2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintSetup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolChartBook2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChartBook");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolChartBooksToolbar = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ChartBooksToolbar", "");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerToolChartBookNavigator = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ChartBookNavigator");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolComposite = new Infragistics.Win.UltraWinToolbars.ButtonTool("8f8515a4-f622-49a7-b1af-9868788ada46");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolComposite2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("503b21f8-02af-465e-97d7-10ebe66bbc1c");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolComposite3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CompositesManagemant");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolContactUs2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ContactUs");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolClearList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ClearList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSignOut2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Sign Out");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPortfolioStation2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PortfolioStation");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerToolCustomerSupport = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Customer Support: (555) 555-0100");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuDataAppendices2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("DataAppendices");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEconomicDatabase = new Infragistics.Win.UltraWinToolbars.ButtonTool("EconomicDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolETFDatabase = new Infragistics.Win.UltraWinToolbars.ButtonTool("ETFDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolIndexDatabase = new Infragistics.Win.UltraWinToolbars.ButtonTool("IndexDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMutualFundDatabase = new Infragistics.Win.UltraWinToolbars.ButtonTool("MutualFundDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSummarizedFinancials = new Infragistics.Win.UltraWinToolbars.ButtonTool("SummarizedFinancials");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSPRussellTickerDirectory = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSSPRussellTickerDirectory");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSectorIndustryTickers = new Infragistics.Win.UltraWinToolbars.ButtonTool("DorveraSectorIndustryTickers");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBELRIVEXDatabase = new Infragistics.Win.UltraWinToolbars.ButtonTool("BELRIVEXDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZRSChartingAndTables = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSChartingAndTables");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZRSDatabase = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSDatabase");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuProductManuals2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ProductManuals");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRankAnalysis = new Infragistics.Win.UltraWinToolbars.ButtonTool("RankAnalysisRA");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolResearchWizard = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResearchWizardScreening");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTradingStrategyEvaluator = new Infragistics.Win.UltraWinToolbars.ButtonTool("TradingStrategyEvaluatorTSE");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDorveraLink = new Infragistics.Win.UltraWinToolbars.ButtonTool("DorveraLink");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTearsheetLibrary = new Infragistics.Win.UltraWinToolbars.ButtonTool("TearsheetLibrary");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZRSValuationModel = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSValuationModel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZRSValuationFramework = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSValuationFramework");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZRSUserManual = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSUserManual");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEconomicDatabase2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EconomicDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolETFDatabase2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ETFDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMutualFundDatabase2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MutualFundDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSummarizedFinancials2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SummarizedFinancials");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBELRIVEXDatabase2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BELRIVEXDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZRSChartingAndTables2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSChartingAndTables");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZRSDatabase2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSPRussellTickerDirectory2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSSPRussellTickerDirectory");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRankAnalysis2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RankAnalysisRA");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolResearchWizard2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResearchWizardScreening");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTradingStrategyEvaluator2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TradingStrategyEvaluatorTSE");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDorveraLink2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DorveraLink");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool4");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZRSValuationModel2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSValuationModel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool5");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZRSUserManual2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSUserManual");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolIndexDatabase2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IndexDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZRSValuationFramework2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSValuationFramework");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool6");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTearsheetLibrary2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TearsheetLibrary");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolTestRun2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TestRun");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuExportPitchBookToPDF2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ExportPitchBookToPDF");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCurrentListToPDF = new Infragistics.Win.UltraWinToolbars.ButtonTool("CurrentListToPDF");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLoadTickerListForPDF = new Infragistics.Win.UltraWinToolbars.ButtonTool("LoadTickerListForPDF ");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCurrentListToPDF2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CurrentListToPDF");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLoadTickerListForPDF2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LoadTickerListForPDF ");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolToolsHelp2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsHelp");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPrintCurrentView2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PrintCurrentView");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintForCurrentTicker = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintForCurrentTicker");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintForCurrentTickerList = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintForCurrentTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintForSavedTickerList = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintForSavedTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintForCurrentTicker2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintForCurrentTicker");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintForCurrentTickerList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintForCurrentTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintingHelp2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintingHelp");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPrintCurrentPitchBook2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PrintCurrentPitchBook");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintBookForCurrentTicker = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintBookForCurrentTicker");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintBookForCurrentTickerList = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintBookForCurrentTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintBookForSavedTickerList = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintBookForSavedTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintBookForCurrentTicker2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintBookForCurrentTicker");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintBookForCurrentTickerList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintBookForCurrentTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintForSavedTickerList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintForSavedTickerList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrintBookForSavedTickerList2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintBookForSavedTickerList");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuVideoTutorials2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("VideoTutorials");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuCore = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Core");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPortfolioMonitor = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PortfolioMonitor ");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDorveraLinkVideo = new Infragistics.Win.UltraWinToolbars.ButtonTool("DorveraLinkVideo");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuCore2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Core");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGettingStarted = new Infragistics.Win.UltraWinToolbars.ButtonTool("GettingStarted");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEvents = new Infragistics.Win.UltraWinToolbars.ButtonTool("Events");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolQuoteMonitor = new Infragistics.Win.UltraWinToolbars.ButtonTool("QuoteMonitor");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolFundamentalCharting = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSFundamentalCharting");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolValuationModel = new Infragistics.Win.UltraWinToolbars.ButtonTool("DorveraValuationModel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEstimates = new Infragistics.Win.UltraWinToolbars.ButtonTool("Estimates");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolResearch = new Infragistics.Win.UltraWinToolbars.ButtonTool("Research");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolFinancials = new Infragistics.Win.UltraWinToolbars.ButtonTool("Financials");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportChartsToExcel = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportChartstoExcelScreenshots ");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPitchbooks = new Infragistics.Win.UltraWinToolbars.ButtonTool("Pitchbooks");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolScreening = new Infragistics.Win.UltraWinToolbars.ButtonTool("Screening");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExcelLink = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExcelLink");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBacktesting = new Infragistics.Win.UltraWinToolbars.ButtonTool("Backtesting");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSearchFunction = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSSearchFunction");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolMenuPortfolioMonitor2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PortfolioMonitor ");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGettingStartedPM = new Infragistics.Win.UltraWinToolbars.ButtonTool("GettingStartedPM");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPitchbooksPM = new Infragistics.Win.UltraWinToolbars.ButtonTool("PitchbooksPM");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAccountsBenchmarks = new Infragistics.Win.UltraWinToolbars.ButtonTool("AccountsBenchmarksTimePeriods");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSnapshotReports = new Infragistics.Win.UltraWinToolbars.ButtonTool("SnapshotReports");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDisaggregating = new Infragistics.Win.UltraWinToolbars.ButtonTool("DisaggregatingETF_MF");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCharacteristic = new Infragistics.Win.UltraWinToolbars.ButtonTool("CharacteristicComparisonReports");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPerformance = new Infragistics.Win.UltraWinToolbars.ButtonTool("PerformanceMeasurementReports");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAttribution = new Infragistics.Win.UltraWinToolbars.ButtonTool("AttributionReports");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGettingStarted2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GettingStarted");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEvents2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Events");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolQuoteMonitor2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("QuoteMonitor");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolFundamentalCharting2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSFundamentalCharting");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolValuationModel2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DorveraValuationModel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEstimates2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Estimates");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolResearch2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Research");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolFinancials2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Financials");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExportChartsToExcel2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportChartstoExcelScreenshots ");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPitchbooks2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Pitchbooks");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolScreening2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Screening");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolExcelLink2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExcelLink");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBacktesting2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Backtesting");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSearchFunction2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSSearchFunction");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolGettingStartedPM2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GettingStartedPM");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPitchbooksPM2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PitchbooksPM");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAccountsBenchmarks2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AccountsBenchmarksTimePeriods");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSnapshotReports2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SnapshotReports");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDisaggregating2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DisaggregatingETF_MF");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCharacteristic2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CharacteristicComparisonReports");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPerformance2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PerformanceMeasurementReports");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAttribution2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AttributionReports");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolFAQs2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FAQ’s");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDorveraLinkVideo2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DorveraLinkVideo");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSectorIndustryTickers2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DorveraSectorIndustryTickers");
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.labelSupport = new System.Windows.Forms.Label();
            this.stopGuideButton = new System.Windows.Forms.Button();
            this.leftNavigatorUltraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.padPanel = new System.Windows.Forms.Panel();
            this.holdersPadPanel = new System.Windows.Forms.Panel();
            this.labelWait = new System.Windows.Forms.Label();
            this.panelReportsPreview = new System.Windows.Forms.Panel();
            this.managementPanel = new System.Windows.Forms.Panel();
            this.keyStatsContextControl1 = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsContextControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageListCustomToolBarLarge = new System.Windows.Forms.ImageList(this.components);
            this.mainUltraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.mainUltraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._MainFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this._MainForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mainUltraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._MainForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.openFileDialogTL = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataSetMainDB = new System.Data.DataSet();
            this.dataTableFull = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumnGSector = new System.Data.DataColumn();
            this.dataColumnCompanyL = new System.Data.DataColumn();
            this.dataColumnRussellSector = new System.Data.DataColumn();
            this.IndexesDescription = new System.Data.DataTable();
            this.dataColumnID = new System.Data.DataColumn();
            this.dataColumnLevel = new System.Data.DataColumn();
            this.dataColumnDB = new System.Data.DataColumn();
            this.dataColumnItem = new System.Data.DataColumn();
            this.dataColumnTicker = new System.Data.DataColumn();
            this.dataColumnName = new System.Data.DataColumn();
            this.dataColumnDescription = new System.Data.DataColumn();
            this.EconomicOvl = new System.Data.DataTable();
            this.dataColumnCategory = new System.Data.DataColumn();
            this.dataColumnDorveraTicker = new System.Data.DataColumn();
            this.dataColumnFrequency = new System.Data.DataColumn();
            this.dataColumnDisplayName = new System.Data.DataColumn();
            this.dataColumnToolTip = new System.Data.DataColumn();
            this.dataTableMF = new System.Data.DataTable();
            this.dataColumnMFTicker = new System.Data.DataColumn();
            this.dataColumnMFCompany = new System.Data.DataColumn();
            this.dataColumnMFStrategyRepresent = new System.Data.DataColumn();
            this.dataTableETF = new System.Data.DataTable();
            this.dataColumnETFTicker = new System.Data.DataColumn();
            this.dataColumnETFCompany = new System.Data.DataColumn();
            this.dataColumnETFCategory = new System.Data.DataColumn();
            this.dataColumnAsComposite = new System.Data.DataColumn();
            this.dataTablePeer = new System.Data.DataTable();
            this.dataColumnPeerCode = new System.Data.DataColumn();
            this.dataColumnPeerDescription = new System.Data.DataColumn();
            this.dataTableComposites = new System.Data.DataTable();
            this.dataColumnCompositesName = new System.Data.DataColumn();
            this.dataColumnCompositesID = new System.Data.DataColumn();
            this.dataColumnTickersList = new System.Data.DataColumn();
            this.dataColumnMethod = new System.Data.DataColumn();
            this.dataColumnStandard = new System.Data.DataColumn();
            this.dataColumnStandardTicker = new System.Data.DataColumn();
            this.dataColumnCustomTicker = new System.Data.DataColumn();
            this.dataColumnPeerAnchor = new System.Data.DataColumn();
            this.dataColumnCompositesType = new System.Data.DataColumn();
            this.dataTableExpandedMF = new System.Data.DataTable();
            this.dataColumnExpandedTicker = new System.Data.DataColumn();
            this.dataColumnExpandedCompany = new System.Data.DataColumn();
            this.dataColumnObjective = new System.Data.DataColumn();
            this.dataColumnExpandedPeerCode = new System.Data.DataColumn();
            this.dataColumnYTD = new System.Data.DataColumn();
            this.dataColumnRank = new System.Data.DataColumn();
            this.dataColumnStrategyRepresent = new System.Data.DataColumn();
            this.dataColumnPortfolioID = new System.Data.DataColumn();
            this.dataTablePSComposites = new System.Data.DataTable();
            this.dataColumnPSAccount = new System.Data.DataColumn();
            this.dataColumnPSAccountTicker = new System.Data.DataColumn();
            this.dataColumnPSTickersList = new System.Data.DataColumn();
            this.dataTableAggComposites = new System.Data.DataTable();
            this.dataColumnAggStandardTicker = new System.Data.DataColumn();
            this.dataColumnAggCompositesName = new System.Data.DataColumn();
            this.dataColumnAggCustomTicker = new System.Data.DataColumn();
            this.dataColumnAggTickersList = new System.Data.DataColumn();
            this.dataColumnAggCode = new System.Data.DataColumn();
            this.TableHistory = new System.Data.DataTable();
            this.dataColumnHistoryTicker = new System.Data.DataColumn();
            this.dataColumnHistoryCompany = new System.Data.DataColumn();
            this.dataTableFullCND = new System.Data.DataTable();
            this.dataColumn1CND = new System.Data.DataColumn();
            this.dataColumn2CND = new System.Data.DataColumn();
            this.dataColumn3CND = new System.Data.DataColumn();
            this.dataColumn4CND = new System.Data.DataColumn();
            this.dataColumn5CND = new System.Data.DataColumn();
            this.dataColumn6CND = new System.Data.DataColumn();
            this.dataColumn7CND = new System.Data.DataColumn();
            this.dataColumn8CND = new System.Data.DataColumn();
            this.dataColumn9CND = new System.Data.DataColumn();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.imageListCustomToolBarSmall = new System.Windows.Forms.ImageList(this.components);
            this.labelMagnify = new System.Windows.Forms.Label();
            this.timerMagnif = new System.Windows.Forms.Timer(this.components);
            this.timerReportPreview = new System.Windows.Forms.Timer(this.components);
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.dataSetLocalChartBooks = new System.Data.DataSet();
            this.dataTableLocalListOfChartBooks = new System.Data.DataTable();
            this.dataColumnLocalIndexCB = new System.Data.DataColumn();
            this.dataColumnLocalTitle = new System.Data.DataColumn();
            this.dataColumnLocalDescrip = new System.Data.DataColumn();
            this.dataColumnLocalOrientation = new System.Data.DataColumn();
            this.dataColumnLocalChartPerPage = new System.Data.DataColumn();
            this.dataColumnLocalSubIndex = new System.Data.DataColumn();
            this.dataTableLocalContextPattern = new System.Data.DataTable();
            this.dataColumnLocalIndex = new System.Data.DataColumn();
            this.dataColumnLocalAction = new System.Data.DataColumn();
            this.dataColumnLocalContext = new System.Data.DataColumn();
            this.dataColumnLocalView = new System.Data.DataColumn();
            this.dataColumnLocalOutRequest = new System.Data.DataColumn();
            this.dataColumnLocalPrint = new System.Data.DataColumn();
            this.dataColumnLocalMedian = new System.Data.DataColumn();
            this.dataColumnLocalMean = new System.Data.DataColumn();
            this.dataColumnLocalRegression = new System.Data.DataColumn();
            this.dataTableLocalSubGroup = new System.Data.DataTable();
            this.dataColumnLocalSubGroup = new System.Data.DataColumn();
            this.dataColumnLocalSubGroupName = new System.Data.DataColumn();
            this.dataSetDorveraChartBooks = new System.Data.DataSet();
            this.dataTableDorveraListOfChartBooks = new System.Data.DataTable();
            this.dataColumnDorveraIndexCB = new System.Data.DataColumn();
            this.dataColumnDorveraTitle = new System.Data.DataColumn();
            this.dataColumnDorveraDescrip = new System.Data.DataColumn();
            this.dataColumnDorveraOrientation = new System.Data.DataColumn();
            this.dataColumnDorveraChartPerPage = new System.Data.DataColumn();
            this.dataColumnDorveraSubIndex = new System.Data.DataColumn();
            this.dataTableDorveraContextPattern = new System.Data.DataTable();
            this.dataColumnDorveraIndex = new System.Data.DataColumn();
            this.dataColumnDorveraAction = new System.Data.DataColumn();
            this.dataColumnDorveraContext = new System.Data.DataColumn();
            this.dataColumnDorveraView = new System.Data.DataColumn();
            this.dataColumnDorveraOutRequest = new System.Data.DataColumn();
            this.dataColumnDorveraPrint = new System.Data.DataColumn();
            this.dataColumnDorveraMedian = new System.Data.DataColumn();
            this.dataColumnDorveraMean = new System.Data.DataColumn();
            this.dataColumnDorveraRegression = new System.Data.DataColumn();
            this.dataTableDorveraSubGroup = new System.Data.DataTable();
            this.dataColumnDorveraSubGroup = new System.Data.DataColumn();
            this.dataColumnDorveraSubGroupName = new System.Data.DataColumn();
            this.dataSetSharedChartBooks = new System.Data.DataSet();
            this.dataTableSharedListOfChartBooks = new System.Data.DataTable();
            this.dataColumnSharedIndexCB = new System.Data.DataColumn();
            this.dataColumnSharedTitle = new System.Data.DataColumn();
            this.dataColumnSharedDescrip = new System.Data.DataColumn();
            this.dataColumnSharedOrientation = new System.Data.DataColumn();
            this.dataColumnSharedChartPerPage = new System.Data.DataColumn();
            this.dataColumnSharedSubIndex = new System.Data.DataColumn();
            this.dataTableSharedContextPattern = new System.Data.DataTable();
            this.dataColumnSharedIndex = new System.Data.DataColumn();
            this.dataColumnSharedAction = new System.Data.DataColumn();
            this.dataColumnSharedContext = new System.Data.DataColumn();
            this.dataColumnSharedView = new System.Data.DataColumn();
            this.dataColumnSharedOutRequest = new System.Data.DataColumn();
            this.dataColumSharedPrint = new System.Data.DataColumn();
            this.dataColumnSharedMedian = new System.Data.DataColumn();
            this.dataColumnSharedMean = new System.Data.DataColumn();
            this.dataColumnSharedRegression = new System.Data.DataColumn();
            this.dataTableSharedSubGroup = new System.Data.DataTable();
            this.dataColumnSharedSubGroup = new System.Data.DataColumn();
            this.dataColumnSharedSubGroupName = new System.Data.DataColumn();
            this.notifyIconZRS = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotify = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hideWhenMinimizedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDorveraResearchSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataSetSharedPortfolioLibrary = new System.Data.DataSet();
            this.dataSetSearch = new System.Data.DataSet();
            this.TableSearch = new System.Data.DataTable();
            this.dataColumnKey = new System.Data.DataColumn();
            this.dataColumnMainGuid = new System.Data.DataColumn();
            this.dataColumnTitle = new System.Data.DataColumn();
            this.dataColumnSource = new System.Data.DataColumn();
            this.linkLabelEmailAddress = new System.Windows.Forms.LinkLabel();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            ((System.ComponentModel.ISupportInitialize)(this.leftNavigatorUltraExplorerBar)).BeginInit();
            this.leftNavigatorUltraExplorerBar.SuspendLayout();
            this.padPanel.SuspendLayout();
            this.holdersPadPanel.SuspendLayout();
            this.managementPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainUltraStatusBar)).BeginInit();
            this.mainUltraStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainUltraDockManager)).BeginInit();
            this._MainFormAutoHideControl.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainUltraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMainDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexesDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EconomicOvl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePeer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableComposites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableExpandedMF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePSComposites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableAggComposites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFullCND)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLocalChartBooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLocalListOfChartBooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLocalContextPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLocalSubGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDorveraChartBooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDorveraListOfChartBooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDorveraContextPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDorveraSubGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSharedChartBooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSharedListOfChartBooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSharedContextPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSharedSubGroup)).BeginInit();
            this.contextMenuStripNotify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSharedPortfolioLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(3, 24);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(186, 566);
            this.ultraExplorerBarContainerControl1.TabIndex = 0;
            // 
            // labelSupport
            // 
            this.labelSupport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelSupport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelSupport.ForeColor = System.Drawing.Color.Blue;
            this.labelSupport.Location = new System.Drawing.Point(2, 4);
            this.labelSupport.Name = "labelSupport";
            this.labelSupport.Size = new System.Drawing.Size(0, 0);
            this.labelSupport.TabIndex = 39;
            this.labelSupport.Text = "Customer Support";
            this.labelSupport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelSupport.Click += new System.EventHandler(this.labelSupport_Click_1);
            // 
            // stopGuideButton
            // 
            this.stopGuideButton.Location = new System.Drawing.Point(680, 4);
            this.stopGuideButton.Name = "stopGuideButton";
            this.stopGuideButton.Size = new System.Drawing.Size(68, 27);
            this.stopGuideButton.TabIndex = 34;
            this.stopGuideButton.Text = "Stop Guide";
            this.stopGuideButton.UseVisualStyleBackColor = true;
            this.stopGuideButton.Click += new System.EventHandler(this.stopGuideButton_Click);
            // 
            // leftNavigatorUltraExplorerBar
            // 
            this.leftNavigatorUltraExplorerBar.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.Fast;
            appearance1.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.leftNavigatorUltraExplorerBar.Appearance = appearance1;
            this.leftNavigatorUltraExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl1);
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Text = "New Group";
            this.leftNavigatorUltraExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.leftNavigatorUltraExplorerBar.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.leftNavigatorUltraExplorerBar.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.leftNavigatorUltraExplorerBar.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance2.BackColor2 = System.Drawing.Color.LightSteelBlue;
            this.leftNavigatorUltraExplorerBar.GroupSettings.AppearancesSmall.ScrollButtonAppearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance3.BackColor2 = System.Drawing.Color.LightSteelBlue;
            appearance3.BackColorDisabled = System.Drawing.Color.LightSteelBlue;
            appearance3.BackColorDisabled2 = System.Drawing.Color.LightSteelBlue;
            appearance3.BorderColor = System.Drawing.Color.LightSteelBlue;
            appearance3.BorderColor3DBase = System.Drawing.Color.LightSteelBlue;
            this.leftNavigatorUltraExplorerBar.GroupSettings.AppearancesSmall.SelectedHeaderAppearance = appearance3;
            this.leftNavigatorUltraExplorerBar.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.leftNavigatorUltraExplorerBar.GroupSettings.HotTracking = Infragistics.Win.DefaultableBoolean.False;
            this.leftNavigatorUltraExplorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ListView;
            this.leftNavigatorUltraExplorerBar.Location = new System.Drawing.Point(0, 20);
            this.leftNavigatorUltraExplorerBar.Name = "leftNavigatorUltraExplorerBar";
            this.leftNavigatorUltraExplorerBar.NavigationAllowGroupReorder = false;
            appearance4.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance4.BackColor2 = System.Drawing.Color.LightSteelBlue;
            scrollBarLook1.ThumbAppearance = appearance4;
            this.leftNavigatorUltraExplorerBar.ScrollBarLook = scrollBarLook1;
            this.leftNavigatorUltraExplorerBar.ShowDefaultContextMenu = false;
            this.leftNavigatorUltraExplorerBar.Size = new System.Drawing.Size(192, 614);
            this.leftNavigatorUltraExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.ExplorerBar;
            this.leftNavigatorUltraExplorerBar.TabIndex = 18;
            this.leftNavigatorUltraExplorerBar.UseLargeNavigationOverflowButtonImages = true;
            this.leftNavigatorUltraExplorerBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.leftNavigatorUltraExplorerBar.GroupClick += new Infragistics.Win.UltraWinExplorerBar.GroupClickEventHandler(this.leftNavigatorUltraExplorerBar_GroupClick);
            // 
            // padPanel
            // 
            this.padPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.padPanel.Controls.Add(this.holdersPadPanel);
            this.padPanel.Controls.Add(this.managementPanel);
            this.padPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.padPanel.Location = new System.Drawing.Point(22, 46);
            this.padPanel.Name = "padPanel";
            this.padPanel.Size = new System.Drawing.Size(1115, 636);
            this.padPanel.TabIndex = 29;
            // 
            // holdersPadPanel
            // 
            this.holdersPadPanel.BackColor = System.Drawing.Color.White;
            this.holdersPadPanel.Controls.Add(this.labelWait);
            this.holdersPadPanel.Controls.Add(this.panelReportsPreview);
            this.holdersPadPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.holdersPadPanel.Location = new System.Drawing.Point(0, 82);
            this.holdersPadPanel.Name = "holdersPadPanel";
            this.holdersPadPanel.Size = new System.Drawing.Size(1115, 554);
            this.holdersPadPanel.TabIndex = 2;
            this.holdersPadPanel.SizeChanged += new System.EventHandler(this.holdersPadPanel_SizeChanged);
            // 
            // labelWait
            // 
            this.labelWait.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelWait.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
            this.labelWait.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWait.ForeColor = System.Drawing.Color.Maroon;
            this.labelWait.Image = ((System.Drawing.Image)(Resources.GetObject("labelWait.Image")));
            this.labelWait.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelWait.Location = new System.Drawing.Point(399, 113);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new System.Drawing.Size(316, 59);
            this.labelWait.TabIndex = 60;
            this.labelWait.Text = "Please wait while the data is being populated...";
            this.labelWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelWait.UseWaitCursor = true;
            this.labelWait.Visible = false;
            // 
            // panelReportsPreview
            // 
            this.panelReportsPreview.AutoScroll = true;
            this.panelReportsPreview.BackColor = System.Drawing.SystemColors.Info;
            this.panelReportsPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelReportsPreview.Location = new System.Drawing.Point(25, 175);
            this.panelReportsPreview.Name = "panelReportsPreview";
            this.panelReportsPreview.Size = new System.Drawing.Size(413, 286);
            this.panelReportsPreview.TabIndex = 39;
            this.panelReportsPreview.Visible = false;
            // 
            // managementPanel
            // 
            this.managementPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.managementPanel.Controls.Add(this.keyStatsContextControl1);
            this.managementPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.managementPanel.Location = new System.Drawing.Point(0, 0);
            this.managementPanel.Name = "managementPanel";
            this.managementPanel.Size = new System.Drawing.Size(1115, 82);
            this.managementPanel.TabIndex = 1;
            // 
            // keyStatsContextControl1
            // 
            this.keyStatsContextControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.keyStatsContextControl1.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
            this.keyStatsContextControl1.Location = new System.Drawing.Point(0, 0);
            this.keyStatsContextControl1.Name = "keyStatsContextControl1";
            this.keyStatsContextControl1.Size = new System.Drawing.Size(1117, 82);
            this.keyStatsContextControl1.TabIndex = 0;
            this.keyStatsContextControl1.Tag = "KeyStats";
            this.keyStatsContextControl1.Resize += new System.EventHandler(this.keyStatsContextControl1_Resize);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(Resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "navigationbar-back.bmp");
            this.imageList1.Images.SetKeyName(1, "navigationbar-forward.bmp");
            this.imageList1.Images.SetKeyName(2, "home navigation-3.bmp");
            this.imageList1.Images.SetKeyName(3, "Navigation bar - home.bmp");
            this.imageList1.Images.SetKeyName(4, "Global Navigation ZRS5-1a-active-back.bmp");
            this.imageList1.Images.SetKeyName(5, "Global Navigation ZRS5-1a-active-forward.bmp");
            this.imageList1.Images.SetKeyName(6, "Global Navigation ZRS5-1a-active-home.bmp");
            this.imageList1.Images.SetKeyName(7, "Reset1.ico");
            this.imageList1.Images.SetKeyName(8, "lookup.bmp");
            // 
            // imageListCustomToolBarLarge
            // 
            this.imageListCustomToolBarLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(Resources.GetObject("imageListCustomToolBarLarge.ImageStream")));
            this.imageListCustomToolBarLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCustomToolBarLarge.Images.SetKeyName(0, "CustomView.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(1, "KeyStats2.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(2, "Charts.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(3, "Estimates2.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(4, "Surprises.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(5, "Delivery.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(6, "Dorvera Research2.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(7, "Financial Statememnts2.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(8, "Peer Comparisons2.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(9, "SEC Filings2.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(10, "Calendar2.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(11, "Search-icon.png");
            this.imageListCustomToolBarLarge.Images.SetKeyName(12, "Portfolio1.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(13, "Z-Link3.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(14, "Backtest1.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(15, "Marke1t.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(16, "Diagest2.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(17, "Industry1.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(18, "Investors Relations.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(19, "Technical2.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(20, "Performance1.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(21, "Fundamental History2.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(22, "Valuation1.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(23, "Relative Price1.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(24, "Interactive Charts1.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(25, "News1.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(26, "Print.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(27, "Delivery.bmp");
            this.imageListCustomToolBarLarge.Images.SetKeyName(28, "BELRIVEX.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(29, "stock_ticker.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(30, "stock-market-icon.png");
            this.imageListCustomToolBarLarge.Images.SetKeyName(31, "Fatcow-Farm-Fresh-Chart-curve-edit.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(32, "14_panel6.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(33, "economoc1.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(34, "valuation_dark8.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(35, "composite.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(36, "14_panel4.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(37, "valuation_dark6.ico");
            this.imageListCustomToolBarLarge.Images.SetKeyName(38, "S-info.png");
            // 
            // mainUltraStatusBar
            // 
            this.mainUltraStatusBar.Controls.Add(this.labelSupport);
            this.mainUltraStatusBar.Controls.Add(this.stopGuideButton);
            this.mainUltraStatusBar.Location = new System.Drawing.Point(0, 682);
            this.mainUltraStatusBar.Name = "mainUltraStatusBar";
            ultraStatusPanel1.Control = this.labelSupport;
            ultraStatusPanel1.Key = "Support";
            ultraStatusPanel1.MinWidth = 0;
            ultraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
            ultraStatusPanel1.Text = "     Customer Support: (555) 555-0100";
            ultraStatusPanel1.Width = 200;
            ultraStatusPanel2.Key = "EmailAddress";
            ultraStatusPanel2.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
            ultraStatusPanel2.Visible = false;
            appearance5.FontData.BoldAsString = "False";
            appearance5.TextHAlignAsString = "Left";
            ultraStatusPanel3.Appearance = appearance5;
            ultraStatusPanel3.Key = "Desc";
            ultraStatusPanel3.MarqueeInfo.MarqueeDirection = Infragistics.Win.UltraWinStatusBar.Direction.Left;
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel3.Width = 1000;
            ultraStatusPanel4.Key = "Progress";
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ProgressBar;
            ultraStatusPanel4.Visible = false;
            ultraStatusPanel4.Width = 150;
            ultraStatusPanel5.Key = "TestProgress";
            ultraStatusPanel5.ProgressBarInfo.ShowLabel = false;
            ultraStatusPanel5.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ProgressBar;
            ultraStatusPanel5.Visible = false;
            ultraStatusPanel5.Width = 200;
            ultraStatusPanel6.Control = this.stopGuideButton;
            ultraStatusPanel6.Key = "Guide";
            ultraStatusPanel6.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
            ultraStatusPanel6.Text = "  Stop Guide";
            ultraStatusPanel6.Visible = false;
            ultraStatusPanel6.Width = 70;
            ultraStatusPanel7.DateTimeFormat = "        dddd, MMMM dd, yyyy   h:mm:ss tt";
            ultraStatusPanel7.Key = "Date";
            ultraStatusPanel7.MinWidth = 40;
            ultraStatusPanel7.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel7.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.DateTime;
            ultraStatusPanel7.Width = 114;
            ultraStatusPanel7.WrapText = Infragistics.Win.DefaultableBoolean.False;
            this.mainUltraStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4,
            ultraStatusPanel5,
            ultraStatusPanel6,
            ultraStatusPanel7});
            this.mainUltraStatusBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mainUltraStatusBar.Size = new System.Drawing.Size(1137, 22);
            this.mainUltraStatusBar.TabIndex = 5;
            this.mainUltraStatusBar.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
            this.mainUltraStatusBar.Click += new System.EventHandler(this.mainUltraStatusBar_Click);
            this.mainUltraStatusBar.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mainUltraStatusBar_MouseDoubleClick);
            // 
            // mainUltraDockManager
            // 
            this.mainUltraDockManager.AutoHideDelay = 1;
            dockableGroupPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.HorizontalSplit;
            dockableGroupPane1.Key = "SideNavigation";
            dockableControlPane1.Control = this.leftNavigatorUltraExplorerBar;
            dockableControlPane1.FlyoutSize = new System.Drawing.Size(192, -1);
            dockableControlPane1.Key = "SideNavigation";
            dockableControlPane1.MaximumSize = new System.Drawing.Size(250, 0);
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(32, 96, 175, 230);
            dockableControlPane1.Pinned = false;
            dockableControlPane1.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.True;
            dockableControlPane1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            dockableControlPane1.Settings.PaneAppearance = appearance6;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Navigation";
            dockableGroupPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            appearance7.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance7.BackColor2 = System.Drawing.Color.White;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            dockableGroupPane1.Settings.ActiveSlidingGroupAppearance = appearance7;
            dockableGroupPane1.Size = new System.Drawing.Size(192, 607);
            dockableGroupPane1.Text = "Navigation";
            dockableGroupPane1.TextTab = "Navigation";
            dockableGroupPane1.ToolTipTab = "";
            this.mainUltraDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockableGroupPane1});
            this.mainUltraDockManager.HostControl = this;
            this.mainUltraDockManager.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.NoShiftExceptSpace;
            this.mainUltraDockManager.ShowCloseButton = false;
            this.mainUltraDockManager.ShowDisabledButtons = false;
            this.mainUltraDockManager.ShowMenuButton = Infragistics.Win.DefaultableBoolean.False;
            this.mainUltraDockManager.SplitterBarWidth = 3;
            appearance8.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance8.BackColor2 = System.Drawing.Color.White;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance8.BorderColor = System.Drawing.Color.White;
            this.mainUltraDockManager.UnpinnedTabAreaAppearance = appearance8;
            this.mainUltraDockManager.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.OfficeXPSidebar;
            this.mainUltraDockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2003Style;
            // 
            // _MainFormUnpinnedTabAreaLeft
            // 
            this._MainFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._MainFormUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainFormUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 46);
            this._MainFormUnpinnedTabAreaLeft.Name = "_MainFormUnpinnedTabAreaLeft";
            this._MainFormUnpinnedTabAreaLeft.Owner = this.mainUltraDockManager;
            this._MainFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(22, 636);
            this._MainFormUnpinnedTabAreaLeft.TabIndex = 19;
            // 
            // _MainFormUnpinnedTabAreaRight
            // 
            this._MainFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._MainFormUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(1137, 46);
            this._MainFormUnpinnedTabAreaRight.Name = "_MainFormUnpinnedTabAreaRight";
            this._MainFormUnpinnedTabAreaRight.Owner = this.mainUltraDockManager;
            this._MainFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 636);
            this._MainFormUnpinnedTabAreaRight.TabIndex = 20;
            // 
            // _MainFormUnpinnedTabAreaTop
            // 
            this._MainFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._MainFormUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainFormUnpinnedTabAreaTop.Location = new System.Drawing.Point(22, 46);
            this._MainFormUnpinnedTabAreaTop.Name = "_MainFormUnpinnedTabAreaTop";
            this._MainFormUnpinnedTabAreaTop.Owner = this.mainUltraDockManager;
            this._MainFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(1115, 0);
            this._MainFormUnpinnedTabAreaTop.TabIndex = 21;
            // 
            // _MainFormUnpinnedTabAreaBottom
            // 
            this._MainFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._MainFormUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(22, 682);
            this._MainFormUnpinnedTabAreaBottom.Name = "_MainFormUnpinnedTabAreaBottom";
            this._MainFormUnpinnedTabAreaBottom.Owner = this.mainUltraDockManager;
            this._MainFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1115, 0);
            this._MainFormUnpinnedTabAreaBottom.TabIndex = 22;
            // 
            // _MainFormAutoHideControl
            // 
            this._MainFormAutoHideControl.Controls.Add(this.dockableWindow1);
            this._MainFormAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainFormAutoHideControl.Location = new System.Drawing.Point(22, 119);
            this._MainFormAutoHideControl.Name = "_MainFormAutoHideControl";
            this._MainFormAutoHideControl.Owner = this.mainUltraDockManager;
            this._MainFormAutoHideControl.Size = new System.Drawing.Size(15, 563);
            this._MainFormAutoHideControl.TabIndex = 23;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.leftNavigatorUltraExplorerBar);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.mainUltraDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(192, 634);
            this.dockableWindow1.TabIndex = 39;
            // 
            // _MainForm_Toolbars_Dock_Area_Left
            // 
            this._MainForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.AliceBlue;
            this._MainForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MainForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 46);
            this._MainForm_Toolbars_Dock_Area_Left.Name = "_MainForm_Toolbars_Dock_Area_Left";
            this._MainForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 636);
            this._MainForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.mainUltraToolbarsManager;
            // 
            // mainUltraToolbarsManager
            // 
            appearance9.BackColor = System.Drawing.Color.AliceBlue;
            this.mainUltraToolbarsManager.Appearance = appearance9;
            this.mainUltraToolbarsManager.DesignerFlags = 1;
            this.mainUltraToolbarsManager.DockWithinContainer = this;
            this.mainUltraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.mainUltraToolbarsManager.ImageListLarge = this.imageListCustomToolBarLarge;
            this.mainUltraToolbarsManager.ImageSizeLarge = new System.Drawing.Size(26, 26);
            appearance10.BackColor = System.Drawing.Color.AliceBlue;
            this.mainUltraToolbarsManager.MenuSettings.Appearance = appearance10;
            this.mainUltraToolbarsManager.MenuSettings.IsSideStripVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.Color.AliceBlue;
            this.mainUltraToolbarsManager.MenuSettings.ToolAppearance = appearance11;
            this.mainUltraToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.mainUltraToolbarsManager.ShowFullMenusDelay = 500;
            this.mainUltraToolbarsManager.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.False;
            this.mainUltraToolbarsManager.ShowQuickCustomizeButton = false;
            this.mainUltraToolbarsManager.ShowToolTips = false;
            mainToolMenu.DockedColumn = 0;
            mainToolMenu.DockedRow = 0;
            mainToolMenu.FloatingLocation = new System.Drawing.Point(395, 416);
            mainToolMenu.FloatingSize = new System.Drawing.Size(182, 116);
            mainToolMenu.IsMainMenuBar = true;
            mainToolMenu.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolMenuFile,
            toolMenuEdit,
            toolMenuView,
            toolMenuNavigation,
            buttonToolMarketMonitor,
            buttonToolPortfolioStation,
            buttonToolWorkingUniverse,
            toolMenuPrintMenu,
            toolMenuTools,
            toolMenuHelp,
            buttonToolTestRun});
            mainToolMenu.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            mainToolMenu.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            mainToolMenu.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            mainToolMenu.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            mainToolMenu.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            mainToolMenu.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            mainToolMenu.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.Color.AliceBlue;
            mainToolMenu.Settings.Appearance = appearance12;
            mainToolMenu.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            mainToolMenu.Settings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            mainToolMenu.ShowInToolbarList = false;
            mainToolMenu.Text = "Menu";
            mainToolbar.DockedColumn = 0;
            mainToolbar.DockedRow = 1;
            mainToolbar.FloatingLocation = new System.Drawing.Point(69, 214);
            mainToolbar.FloatingSize = new System.Drawing.Size(1070, 49);
            mainToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerToolBack2,
            controlContainerToolForward2,
            controlContainerToolHome2});
            mainToolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.True;
            mainToolbar.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            mainToolbar.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            mainToolbar.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            mainToolbar.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            mainToolbar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            mainToolbar.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.Color.AliceBlue;
            mainToolbar.Settings.Appearance = appearance13;
            mainToolbar.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.GlassPanel;
            mainToolbar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            mainToolbar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyOnRight;
            mainToolbar.ShowInToolbarList = false;
            mainToolbar.Text = "Navigation Toolbar";
            this.mainUltraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            mainToolMenu,
            mainToolbar});
            this.mainUltraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            toolMenuFile2.Settings.Appearance = appearance14;
            toolMenuFile2.Settings.IsSideStripVisible = Infragistics.Win.DefaultableBoolean.False;
            toolMenuFile2.Settings.SideStripWidth = -1;
            toolMenuFile2.SharedPropsInternal.Caption = "File";
            buttonToolSignOut.InstanceProps.IsFirstInGroup = true;
            buttonToolExit.InstanceProps.IsFirstInGroup = true;
            toolMenuFile2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolSignOut,
            buttonToolExit});
            buttonToolExit2.SharedPropsInternal.Caption = "Exit";
            buttonToolExit2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyOnRight;
            toolMenuView2.SharedPropsInternal.Caption = "View";
            stateButtonToolNavigationBar.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.LeadingImage;
            stateButtonToolSideNavigation.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.LeadingImage;
            buttonToolRefreshFromMenu.InstanceProps.IsFirstInGroup = true;
            toolMenuView2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonToolNavigationBar,
            stateButtonToolSideNavigation,
            buttonToolRefreshFromMenu});
            toolMenuNavigation2.SharedPropsInternal.Caption = "Navigation";
            toolMenuNavigation2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolICAMap,
            toolMenuMenu});
            toolMenuTools2.SharedPropsInternal.Caption = "Tools";
            buttonToolReportDesign.InstanceProps.IsFirstInGroup = true;
            buttonToolAlertPreferences.InstanceProps.IsFirstInGroup = true;
            buttonToolSharedComments.InstanceProps.IsFirstInGroup = true;
            buttonToolOptions.InstanceProps.IsFirstInGroup = true;
            toolMenuTools2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolMenuTickerListManagement,
            toolMenuPeerGroupManagement,
            toolMenuComposites2,
            buttonToolChartBook,
            buttonToolReportDesign,
            toolMenuReportPackage,
            buttonToolAlertPreferences,
            buttonToolSharedComments,
            buttonToolOptions,
            buttonToolToolsHelp});
            toolMenuHelp2.SharedPropsInternal.Caption = "Help";
            toolMenuDataAppendices.InstanceProps.IsFirstInGroup = true;
            buttonToolLogin.InstanceProps.IsFirstInGroup = true;
            buttonToolTroubleshoot.InstanceProps.IsFirstInGroup = true;
            buttonToolContactUs.InstanceProps.IsFirstInGroup = true;
            toolMenuHelp2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolMenuVideoTutorials,
            toolMenuDataAppendices,
            buttonToolFAQs,
            toolMenuProductManuals,
            buttonToolReleaseNotes,
            buttonToolLogin,
            buttonToolInstallUpdates,
            buttonToolTroubleshoot,
            buttonToolContactUs,
            buttonToolAbout});
            buttonToolAbout2.SharedPropsInternal.Caption = "About... ";
            buttonToolICAMap2.SharedPropsInternal.Caption = "ZRS Explorer";
            popupControlContainerTool1.SharedPropsInternal.Caption = "Copy To Clipboard";
            popupControlContainerTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnRight;
            stateButtonTool1.Checked = true;
            popupControlContainerTool2.SharedPropsInternal.Caption = "PopupControlContainerTool2";
            buttonToolOptions2.SharedPropsInternal.Caption = "Options...";
            buttonToolLogin2.SharedPropsInternal.Caption = "Change Login...";
            buttonToolInstallUpdates2.SharedPropsInternal.Caption = "Install Updates...";
            toolMenuGuide.SharedPropsInternal.Caption = "Guide";
            toolMenuGuide.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolStart,
            buttonToolContinue,
            buttonToolStartFromCurrentPoint,
            buttonToolGuideThisPage});
            toolMenuStartGuide.SharedPropsInternal.Caption = "Start Guide";
            buttonToolStartGuide.SharedPropsInternal.Caption = "Start Guide";
            buttonToolStart2.SharedPropsInternal.Caption = "Start New";
            buttonToolStartFromCurrentPoint2.SharedPropsInternal.Caption = "Start From Current Point";
            buttonToolContinue2.SharedPropsInternal.Caption = "Continue From Last Session";
            buttonToolGuideThisPage2.SharedPropsInternal.Caption = "This Page";
            buttonToolOpenTickersList2.SharedPropsInternal.Caption = "Load...";
            controlContainerToolBack.SharedPropsInternal.Caption = "Back";
            controlContainerToolBack.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
            controlContainerToolForward.SharedPropsInternal.Caption = "Forvard";
            controlContainerToolHome.SharedPropsInternal.Caption = "Home";
            controlContainerToolHome.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyOnLeft;
            stateButtonToolSideNavigation2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.LeadingImage;
            stateButtonToolSideNavigation2.SharedPropsInternal.Caption = "Left Navigation";
            stateButtonToolNavigationBar2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.LeadingImage;
            stateButtonToolNavigationBar2.SharedPropsInternal.Caption = "Navigation Toolbar";
            buttonToolCreateTickerList2.SharedPropsInternal.Caption = "Create/Edit...";
            toolMenuMenu2.SharedPropsInternal.Caption = "Menu";
            buttonToolSaveTickerList2.SharedPropsInternal.Caption = "Active - Save As...";
            stateButtonTool2.SharedPropsInternal.Caption = "StateButtonTool2";
            controlContainerToolRefreshCurrent.SharedPropsInternal.Caption = "ControlContainerTool1";
            buttonToolCopyToClipboard2.SharedPropsInternal.Caption = "Copy To Clipboard";
            buttonToolCustomTopViewCenter.SharedPropsInternal.Caption = "Custom Top View Center";
            buttonToolOpenCustomView.SharedPropsInternal.Caption = "Open Custom View";
            buttonToolDesignCustomView.SharedPropsInternal.Caption = "Design Custom View...";
            toolMenuEdit2.SharedPropsInternal.Caption = "Edit";
            toolMenuEdit2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolCopyToClipboard,
            buttonToolExportDataToExcel});
            buttonToolExportDataToExcel2.SharedPropsInternal.Caption = "Export Data To Excel";
            buttonTool1.SharedPropsInternal.Caption = "ButtonTool1";
            buttonTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnRight;
            buttonTool1.SharedPropsInternal.Visible = false;
            controlContainerToolExplorer.SharedPropsInternal.Caption = "ControlContainerTool1";
            buttonToolDesignNavigation.SharedPropsInternal.Caption = "Design Navigation...";
            buttonToolRefreshFromMenu2.SharedPropsInternal.Caption = "Refresh";
            buttonToolEditActiveTickerList2.SharedPropsInternal.Caption = "Active - View/Edit...";
            buttonToolCreateEditPeerGroup2.SharedPropsInternal.Caption = "Create/Edit...";
            buttonToolPeerGroupFromActiveTL2.SharedPropsInternal.Caption = "Create From Active Ticker List...";
            toolMenuPrint.SharedPropsInternal.Caption = "Print";
            toolMenuPrint.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnRight;
            toolMenuPrint.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolMenuPrintCurrentView});
            toolMenuPeerGroupManagement2.SharedPropsInternal.Caption = "Peer Group";
            toolMenuPeerGroupManagement2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolPeerGroupFromActiveTL,
            buttonToolCreateEditPeerGroup});
            toolMenuTickerListManagement2.SharedPropsInternal.Caption = "Ticker List";
            toolMenuTickerListManagement2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolClearList,
            buttonToolDefaultTickerList,
            buttonToolSaveTickerList,
            buttonToolEditActiveTickerList,
            buttonToolCreateTickerList,
            buttonToolOpenTickersList});
            buttonToolDefaultTickerList2.SharedPropsInternal.Caption = "Default ( as Peer Group )";
            buttonToolDefaultTickerList2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
            buttonToolZRSHelp.SharedPropsInternal.Caption = "Contents and Index";
            buttonToolAlertPreferences2.SharedPropsInternal.Caption = "Alert Preferences";
            buttonToolFAQ.SharedPropsInternal.Caption = "FAQ  ";
            buttonToolMarketMonitor2.SharedPropsInternal.Caption = "Market Monitor";
            buttonToolMarketMonitor2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnRight;
            buttonToolMarketMonitor2.SharedPropsInternal.Visible = false;
            buttonToolSharedComments2.SharedPropsInternal.Caption = "Shared Comments";
            buttonToolReleaseNotes2.SharedPropsInternal.Caption = "Release Notes";
            toolMenuPopup.SharedPropsInternal.Caption = "Pop";
            toolMenuPopup.SharedPropsInternal.ToolTipText = "rtyrtytryrtyrtyrtyrtytryrtyr";
            toolMenuPopup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolLogin3});
            buttonToolCust.SharedPropsInternal.Caption = "Cust";
            buttonToolTroubleshoot2.SharedPropsInternal.Caption = "Troubleshoot";
            toolMenuComposites.SharedPropsInternal.Caption = "Composites";
            toolMenuComposites.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolCreateEditComposite2,
            buttonToolComposite4});
            buttonToolCreateEditComposite.SharedPropsInternal.Caption = "Create/Edit";
            popupControlContainerTool3.SharedPropsInternal.Caption = "PopupControlContainerTool3";
            buttonToolReportDesign2.SharedPropsInternal.Caption = "Interactive Report Designer";
            toolMenuPrintReport2.SharedPropsInternal.Caption = "Print Report";
            toolMenuReportPackage2.SharedPropsInternal.Caption = "Report Package";
            toolMenuReportPackage2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolReportPackageCreateEdit});
            buttonToolReportPackageCreateEdit2.SharedPropsInternal.Caption = "Create/Edit";
            toolMenuPrintReportPackage2.SharedPropsInternal.Caption = "Print Report Package";
            toolMenuPrintReportPackage2.SharedPropsInternal.Enabled = false;
            toolMenuPrintMenu2.SharedPropsInternal.Caption = "Print";
            buttonToolPrintSetup.InstanceProps.IsFirstInGroup = true;
            toolMenuPrintMenu2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolMenuPrintCurrentView3,
            toolMenuPrintCurrentPitchBook,
            toolMenuPrintReport,
            toolMenuPrintReportPackage,
            buttonToolPrintSetup,
            toolMenuExportPitchBookToPDF,
            buttonToolPrintingHelp});
            buttonToolCustomViewsManager.SharedPropsInternal.Caption = "Custom Views Manager";
            buttonToolWorkingUniverse2.SharedPropsInternal.Caption = "Attribution";
            buttonToolWorkingUniverse2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnRight;
            buttonToolWorkingUniverse2.SharedPropsInternal.ToolTipText = "Attribution";
            buttonToolPrintSetup2.SharedPropsInternal.Caption = "Printer Setup";
            buttonToolChartBook2.SharedPropsInternal.Caption = "Pitch Books";
            stateButtonToolChartBooksToolbar.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.LeadingImage;
            stateButtonToolChartBooksToolbar.SharedPropsInternal.Caption = "Pitch Books Toolbar";
            controlContainerToolChartBookNavigator.SharedPropsInternal.Caption = "ChartBookNavigator";
            controlContainerToolChartBookNavigator.SharedPropsInternal.ShowInCustomizer = false;
            buttonToolComposite.SharedPropsInternal.Caption = "Composites";
            buttonToolComposite2.SharedPropsInternal.Caption = "Composites";
            buttonToolComposite3.SharedPropsInternal.Caption = "Composites";
            buttonToolContactUs2.SharedPropsInternal.Caption = "Contact Us";
            buttonToolClearList2.SharedPropsInternal.Caption = "Clear List";
            buttonToolSignOut2.SharedPropsInternal.Caption = "Log Off";
            buttonToolPortfolioStation2.SharedPropsInternal.Caption = "Portfolio Station";
            buttonToolPortfolioStation2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnRight;
            buttonToolPortfolioStation2.SharedPropsInternal.Visible = false;
            controlContainerToolCustomerSupport.SharedPropsInternal.AllowMultipleInstances = true;
            controlContainerToolCustomerSupport.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnRight;
            toolMenuDataAppendices2.SharedPropsInternal.Caption = "Data Appendices";
            toolMenuDataAppendices2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolEconomicDatabase,
            buttonToolETFDatabase,
            buttonToolIndexDatabase,
            buttonToolMutualFundDatabase,
            buttonToolSummarizedFinancials,
            buttonToolSPRussellTickerDirectory,
            buttonToolSectorIndustryTickers,
            buttonToolBELRIVEXDatabase,
            buttonToolZRSChartingAndTables,
            buttonToolZRSDatabase});
            toolMenuProductManuals2.SharedPropsInternal.Caption = "Product Manuals";
            toolMenuProductManuals2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolRankAnalysis,
            buttonToolResearchWizard,
            buttonToolTradingStrategyEvaluator,
            buttonToolDorveraLink,
            buttonToolTearsheetLibrary,
            buttonToolZRSValuationModel,
            buttonToolZRSValuationFramework,
            buttonToolZRSUserManual});
            buttonToolEconomicDatabase2.SharedPropsInternal.Caption = "Economic Database";
            buttonToolETFDatabase2.SharedPropsInternal.Caption = "ETF Database";
            buttonToolMutualFundDatabase2.SharedPropsInternal.Caption = "Mutual Fund Database";
            buttonToolSummarizedFinancials2.SharedPropsInternal.Caption = "Summarized Financials";
            buttonToolBELRIVEXDatabase2.SharedPropsInternal.Caption = "BELRIVEX Database";
            buttonToolZRSChartingAndTables2.SharedPropsInternal.Caption = "ZRS Charting And Tables";
            buttonToolZRSDatabase2.SharedPropsInternal.Caption = "ZRS Database";
            buttonToolSPRussellTickerDirectory2.SharedPropsInternal.Caption = "S&&P/Russell Composite Tickers";
            buttonToolRankAnalysis2.SharedPropsInternal.Caption = "Rank Analysis (RA)";
            buttonTool2.SharedPropsInternal.Caption = "ButtonTool2";
            buttonToolResearchWizard2.SharedPropsInternal.Caption = "Research Wizard (Screening)";
            buttonTool3.SharedPropsInternal.Caption = "ButtonTool3";
            buttonToolTradingStrategyEvaluator2.SharedPropsInternal.Caption = "Trading Strategy Evaluator (TSE)";
            buttonToolDorveraLink2.SharedPropsInternal.Caption = "Dorvera Link";
            buttonTool4.SharedPropsInternal.Caption = "ButtonTool4";
            buttonToolZRSValuationModel2.SharedPropsInternal.Caption = "ZRS Valuation Model (ZVM)";
            buttonTool5.SharedPropsInternal.Caption = "ButtonTool5";
            buttonToolZRSUserManual2.SharedPropsInternal.Caption = "ZRS User Manual";
            buttonToolIndexDatabase2.SharedPropsInternal.Caption = "Index Database";
            buttonToolZRSValuationFramework2.SharedPropsInternal.Caption = "ZRS Valuation Model Framework";
            buttonTool6.SharedPropsInternal.Caption = "ButtonTool6";
            buttonToolTearsheetLibrary2.SharedPropsInternal.Caption = "Dorvera Link Tearsheet Library";
            buttonToolTestRun2.SharedPropsInternal.Caption = "TestRun";
            buttonToolTestRun2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnRight;
            buttonToolTestRun2.SharedPropsInternal.Visible = false;
            toolMenuExportPitchBookToPDF2.SharedPropsInternal.Caption = "Export Current Pitch Book To PDF";
            toolMenuExportPitchBookToPDF2.SharedPropsInternal.Visible = false;
            toolMenuExportPitchBookToPDF2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolCurrentListToPDF,
            buttonToolLoadTickerListForPDF});
            buttonToolCurrentListToPDF2.SharedPropsInternal.Caption = "Current Ticker List";
            buttonToolLoadTickerListForPDF2.SharedPropsInternal.Caption = "Load Ticker List ";
            buttonToolToolsHelp2.SharedPropsInternal.Caption = "Tools Help";
            toolMenuPrintCurrentView2.SharedPropsInternal.Caption = "Print Current View";
            toolMenuPrintCurrentView2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnRight;
            toolMenuPrintCurrentView2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolPrintForCurrentTicker,
            buttonToolPrintForCurrentTickerList,
            buttonToolPrintForSavedTickerList});
            buttonToolPrintForCurrentTicker2.SharedPropsInternal.Caption = "For Current Ticker";
            buttonToolPrintForCurrentTickerList2.SharedPropsInternal.Caption = "For Current Ticker List";
            appearance15.Image = "S-info.png";
            buttonToolPrintingHelp2.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonToolPrintingHelp2.SharedPropsInternal.Caption = "Printing Help";
            toolMenuPrintCurrentPitchBook2.SharedPropsInternal.Caption = "Print Current Pitch Book";
            toolMenuPrintCurrentPitchBook2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolPrintBookForCurrentTicker,
            buttonToolPrintBookForCurrentTickerList,
            buttonToolPrintBookForSavedTickerList});
            buttonToolPrintBookForCurrentTicker2.SharedPropsInternal.Caption = "For Current Ticker";
            buttonToolPrintBookForCurrentTickerList2.SharedPropsInternal.Caption = "For Current Ticker List";
            buttonToolPrintForSavedTickerList2.SharedPropsInternal.Caption = "For Saved Ticker List";
            buttonToolPrintBookForSavedTickerList2.SharedPropsInternal.Caption = "For Saved Ticker List";
            toolMenuVideoTutorials2.SharedPropsInternal.Caption = "Video Tutorials";
            toolMenuVideoTutorials2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolMenuCore,
            toolMenuPortfolioMonitor,
            buttonToolDorveraLinkVideo});
            toolMenuCore2.SharedPropsInternal.Caption = "Core";
            toolMenuCore2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolGettingStarted,
            buttonToolEvents,
            buttonToolQuoteMonitor,
            buttonToolFundamentalCharting,
            buttonToolValuationModel,
            buttonToolEstimates,
            buttonToolResearch,
            buttonToolFinancials,
            buttonToolExportChartsToExcel,
            buttonToolPitchbooks,
            buttonToolScreening,
            buttonToolExcelLink,
            buttonToolBacktesting,
            buttonToolSearchFunction});
            toolMenuPortfolioMonitor2.SharedPropsInternal.Caption = "Portfolio Monitor ";
            toolMenuPortfolioMonitor2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolGettingStartedPM,
            buttonToolPitchbooksPM,
            buttonToolAccountsBenchmarks,
            buttonToolSnapshotReports,
            buttonToolDisaggregating,
            buttonToolCharacteristic,
            buttonToolPerformance,
            buttonToolAttribution});
            buttonToolGettingStarted2.SharedPropsInternal.Caption = "Getting Started";
            buttonToolEvents2.SharedPropsInternal.Caption = "Events";
            buttonToolQuoteMonitor2.SharedPropsInternal.Caption = "Quote Monitor";
            buttonToolFundamentalCharting2.SharedPropsInternal.Caption = "ZRS Fundamental Charting";
            buttonToolValuationModel2.SharedPropsInternal.Caption = "Dorvera Valuation Model";
            buttonToolEstimates2.SharedPropsInternal.Caption = "Estimates";
            buttonToolResearch2.SharedPropsInternal.Caption = "Research";
            buttonToolFinancials2.SharedPropsInternal.Caption = "Financials";
            buttonToolExportChartsToExcel2.SharedPropsInternal.Caption = "Export Charts to Excel & Screenshots";
            buttonToolPitchbooks2.SharedPropsInternal.Caption = "Pitchbooks";
            buttonToolScreening2.SharedPropsInternal.Caption = "Screening";
            buttonToolExcelLink2.SharedPropsInternal.Caption = "Excel Link";
            buttonToolBacktesting2.SharedPropsInternal.Caption = "Backtesting";
            buttonToolSearchFunction2.SharedPropsInternal.Caption = "ZRS Search Function, Data & Product Manuals ";
            buttonToolGettingStartedPM2.SharedPropsInternal.Caption = "Getting Started";
            buttonToolPitchbooksPM2.SharedPropsInternal.Caption = "Pitchbooks";
            buttonToolAccountsBenchmarks2.SharedPropsInternal.Caption = "Accounts, Benchmarks & Time Periods ";
            buttonToolSnapshotReports2.SharedPropsInternal.Caption = "Snapshot Reports";
            buttonToolDisaggregating2.SharedPropsInternal.Caption = "Disaggregating ETF’s & Mutual Funds ";
            buttonToolCharacteristic2.SharedPropsInternal.Caption = "Characteristic Comparison Reports";
            buttonToolPerformance2.SharedPropsInternal.Caption = "Performance Measurement Reports";
            buttonToolAttribution2.SharedPropsInternal.Caption = "Attribution Reports";
            buttonToolFAQs2.SharedPropsInternal.Caption = "FAQ’s";
            buttonToolDorveraLinkVideo2.SharedPropsInternal.Caption = "Dorvera Link";
            buttonToolSectorIndustryTickers2.SharedPropsInternal.Caption = "Dorvera Sector/Industry Tickers";
            this.mainUltraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolMenuFile2,
            buttonToolExit2,
            toolMenuView2,
            toolMenuNavigation2,
            toolMenuTools2,
            toolMenuHelp2,
            buttonToolAbout2,
            buttonToolICAMap2,
            popupControlContainerTool1,
            stateButtonTool1,
            popupControlContainerTool2,
            buttonToolOptions2,
            buttonToolLogin2,
            buttonToolInstallUpdates2,
            toolMenuGuide,
            toolMenuStartGuide,
            buttonToolStartGuide,
            buttonToolStart2,
            buttonToolStartFromCurrentPoint2,
            buttonToolContinue2,
            buttonToolGuideThisPage2,
            buttonToolOpenTickersList2,
            controlContainerToolBack,
            controlContainerToolForward,
            controlContainerToolHome,
            stateButtonToolSideNavigation2,
            stateButtonToolNavigationBar2,
            buttonToolCreateTickerList2,
            toolMenuMenu2,
            buttonToolSaveTickerList2,
            stateButtonTool2,
            controlContainerToolRefreshCurrent,
            buttonToolCopyToClipboard2,
            buttonToolCustomTopViewCenter,
            buttonToolOpenCustomView,
            buttonToolDesignCustomView,
            toolMenuEdit2,
            buttonToolExportDataToExcel2,
            buttonTool1,
            controlContainerToolExplorer,
            buttonToolDesignNavigation,
            buttonToolRefreshFromMenu2,
            buttonToolEditActiveTickerList2,
            buttonToolCreateEditPeerGroup2,
            buttonToolPeerGroupFromActiveTL2,
            toolMenuPrint,
            toolMenuPeerGroupManagement2,
            toolMenuTickerListManagement2,
            buttonToolDefaultTickerList2,
            buttonToolZRSHelp,
            buttonToolAlertPreferences2,
            buttonToolFAQ,
            buttonToolMarketMonitor2,
            buttonToolSharedComments2,
            buttonToolReleaseNotes2,
            toolMenuPopup,
            buttonToolCust,
            buttonToolTroubleshoot2,
            toolMenuComposites,
            buttonToolCreateEditComposite,
            popupControlContainerTool3,
            buttonToolReportDesign2,
            toolMenuPrintReport2,
            toolMenuReportPackage2,
            buttonToolReportPackageCreateEdit2,
            toolMenuPrintReportPackage2,
            toolMenuPrintMenu2,
            buttonToolCustomViewsManager,
            buttonToolWorkingUniverse2,
            buttonToolPrintSetup2,
            buttonToolChartBook2,
            stateButtonToolChartBooksToolbar,
            controlContainerToolChartBookNavigator,
            buttonToolComposite,
            buttonToolComposite2,
            buttonToolComposite3,
            buttonToolContactUs2,
            buttonToolClearList2,
            buttonToolSignOut2,
            buttonToolPortfolioStation2,
            controlContainerToolCustomerSupport,
            toolMenuDataAppendices2,
            toolMenuProductManuals2,
            buttonToolEconomicDatabase2,
            buttonToolETFDatabase2,
            buttonToolMutualFundDatabase2,
            buttonToolSummarizedFinancials2,
            buttonToolBELRIVEXDatabase2,
            buttonToolZRSChartingAndTables2,
            buttonToolZRSDatabase2,
            buttonToolSPRussellTickerDirectory2,
            buttonToolRankAnalysis2,
            buttonTool2,
            buttonToolResearchWizard2,
            buttonTool3,
            buttonToolTradingStrategyEvaluator2,
            buttonToolDorveraLink2,
            buttonTool4,
            buttonToolZRSValuationModel2,
            buttonTool5,
            buttonToolZRSUserManual2,
            buttonToolIndexDatabase2,
            buttonToolZRSValuationFramework2,
            buttonTool6,
            buttonToolTearsheetLibrary2,
            buttonToolTestRun2,
            toolMenuExportPitchBookToPDF2,
            buttonToolCurrentListToPDF2,
            buttonToolLoadTickerListForPDF2,
            buttonToolToolsHelp2,
            toolMenuPrintCurrentView2,
            buttonToolPrintForCurrentTicker2,
            buttonToolPrintForCurrentTickerList2,
            buttonToolPrintingHelp2,
            toolMenuPrintCurrentPitchBook2,
            buttonToolPrintBookForCurrentTicker2,
            buttonToolPrintBookForCurrentTickerList2,
            buttonToolPrintForSavedTickerList2,
            buttonToolPrintBookForSavedTickerList2,
            toolMenuVideoTutorials2,
            toolMenuCore2,
            toolMenuPortfolioMonitor2,
            buttonToolGettingStarted2,
            buttonToolEvents2,
            buttonToolQuoteMonitor2,
            buttonToolFundamentalCharting2,
            buttonToolValuationModel2,
            buttonToolEstimates2,
            buttonToolResearch2,
            buttonToolFinancials2,
            buttonToolExportChartsToExcel2,
            buttonToolPitchbooks2,
            buttonToolScreening2,
            buttonToolExcelLink2,
            buttonToolBacktesting2,
            buttonToolSearchFunction2,
            buttonToolGettingStartedPM2,
            buttonToolPitchbooksPM2,
            buttonToolAccountsBenchmarks2,
            buttonToolSnapshotReports2,
            buttonToolDisaggregating2,
            buttonToolCharacteristic2,
            buttonToolPerformance2,
            buttonToolAttribution2,
            buttonToolFAQs2,
            buttonToolDorveraLinkVideo2,
            buttonToolSectorIndustryTickers2});
            this.mainUltraToolbarsManager.UseLargeImagesOnToolbar = true;
            this.mainUltraToolbarsManager.AfterToolActivate += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.mainUltraToolbarsManager_AfterToolActivate);
            this.mainUltraToolbarsManager.AfterToolDeactivate += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.mainUltraToolbarsManager_AfterToolDeactivate);
            this.mainUltraToolbarsManager.AfterToolDropdown += new Infragistics.Win.UltraWinToolbars.ToolDropdownEventHandler(this.mainUltraToolbarsManager_AfterToolDropdown);
            this.mainUltraToolbarsManager.BeforeToolActivate += new Infragistics.Win.UltraWinToolbars.CancelableToolEventHandler(this.mainUltraToolbarsManager_BeforeToolActivate);
            this.mainUltraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.mainUltraToolbarsManager_BeforeToolDropdown);
            this.mainUltraToolbarsManager.GalleryToolActiveItemChange += new Infragistics.Win.UltraWinToolbars.GalleryToolItemEventHandler(this.mainUltraToolbarsManager_GalleryToolActiveItemChange);
            this.mainUltraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mainUltraToolbarsManager_ToolClick);
            // 
            // _MainForm_Toolbars_Dock_Area_Right
            // 
            this._MainForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.AliceBlue;
            this._MainForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MainForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1137, 46);
            this._MainForm_Toolbars_Dock_Area_Right.Name = "_MainForm_Toolbars_Dock_Area_Right";
            this._MainForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 636);
            this._MainForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.mainUltraToolbarsManager;
            // 
            // _MainForm_Toolbars_Dock_Area_Top
            // 
            this._MainForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.AliceBlue;
            this._MainForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MainForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._MainForm_Toolbars_Dock_Area_Top.Name = "_MainForm_Toolbars_Dock_Area_Top";
            this._MainForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1137, 46);
            this._MainForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.mainUltraToolbarsManager;
            // 
            // _MainForm_Toolbars_Dock_Area_Bottom
            // 
            this._MainForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.AliceBlue;
            this._MainForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MainForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 682);
            this._MainForm_Toolbars_Dock_Area_Bottom.Name = "_MainForm_Toolbars_Dock_Area_Bottom";
            this._MainForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1137, 0);
            this._MainForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mainUltraToolbarsManager;
            // 
            // openFileDialogTL
            // 
            this.openFileDialogTL.Filter = "Tickers files|*.txt;*.txs;*.txw";
            this.openFileDialogTL.InitialDirectory = "C:\\Dorvera\\Ports";
            this.openFileDialogTL.Title = "Open Ticker List";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 50;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // dataSetMainDB
            // 
            this.dataSetMainDB.DataSetName = "MainDataSet";
            this.dataSetMainDB.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableFull,
            this.IndexesDescription,
            this.EconomicOvl,
            this.dataTableMF,
            this.dataTableETF,
            this.dataTablePeer,
            this.dataTableComposites,
            this.dataTableExpandedMF,
            this.dataTablePSComposites,
            this.dataTableAggComposites,
            this.TableHistory,
            this.dataTableFullCND});
            // 
            // dataTableFull
            // 
            this.dataTableFull.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumnGSector,
            this.dataColumnCompanyL,
            this.dataColumnRussellSector});
            this.dataTableFull.TableName = "FullTickerList";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Ticker";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Company";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Sector";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "SubInd";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "MInd";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "SP500";
            // 
            // dataColumnGSector
            // 
            this.dataColumnGSector.ColumnName = "GSector";
            // 
            // dataColumnCompanyL
            // 
            this.dataColumnCompanyL.Caption = "Company";
            this.dataColumnCompanyL.ColumnName = "CompanyL";
            // 
            // dataColumnRussellSector
            // 
            this.dataColumnRussellSector.ColumnName = "RussellSector";
            // 
            // IndexesDescription
            // 
            this.IndexesDescription.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnID,
            this.dataColumnLevel,
            this.dataColumnDB,
            this.dataColumnItem,
            this.dataColumnTicker,
            this.dataColumnName,
            this.dataColumnDescription});
            this.IndexesDescription.TableName = "IndexesDescription";
            // 
            // dataColumnID
            // 
            this.dataColumnID.AllowDBNull = false;
            this.dataColumnID.ColumnName = "ID";
            this.dataColumnID.DataType = typeof(int);
            // 
            // dataColumnLevel
            // 
            this.dataColumnLevel.ColumnName = "Level";
            this.dataColumnLevel.DefaultValue = "1";
            // 
            // dataColumnDB
            // 
            this.dataColumnDB.ColumnName = "DB";
            this.dataColumnDB.DefaultValue = "";
            // 
            // dataColumnItem
            // 
            this.dataColumnItem.ColumnName = "Item";
            this.dataColumnItem.DefaultValue = "0";
            // 
            // dataColumnTicker
            // 
            this.dataColumnTicker.ColumnName = "Ticker";
            this.dataColumnTicker.DefaultValue = "";
            // 
            // dataColumnName
            // 
            this.dataColumnName.ColumnName = "Name";
            this.dataColumnName.DefaultValue = "";
            // 
            // dataColumnDescription
            // 
            this.dataColumnDescription.ColumnName = "Description";
            this.dataColumnDescription.DefaultValue = "";
            // 
            // EconomicOvl
            // 
            this.EconomicOvl.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnCategory,
            this.dataColumnDorveraTicker,
            this.dataColumnFrequency,
            this.dataColumnDisplayName,
            this.dataColumnToolTip});
            this.EconomicOvl.TableName = "EconomicOvl";
            // 
            // dataColumnCategory
            // 
            this.dataColumnCategory.AllowDBNull = false;
            this.dataColumnCategory.ColumnName = "Category";
            // 
            // dataColumnDorveraTicker
            // 
            this.dataColumnDorveraTicker.AllowDBNull = false;
            this.dataColumnDorveraTicker.ColumnName = "DorveraTicker";
            // 
            // dataColumnFrequency
            // 
            this.dataColumnFrequency.ColumnName = "Frequency";
            // 
            // dataColumnDisplayName
            // 
            this.dataColumnDisplayName.AllowDBNull = false;
            this.dataColumnDisplayName.ColumnName = "DisplayName";
            // 
            // dataColumnToolTip
            // 
            this.dataColumnToolTip.ColumnName = "ToolTip";
            // 
            // dataTableMF
            // 
            this.dataTableMF.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnMFTicker,
            this.dataColumnMFCompany,
            this.dataColumnMFStrategyRepresent});
            this.dataTableMF.TableName = "dataTableMF";
            // 
            // dataColumnMFTicker
            // 
            this.dataColumnMFTicker.ColumnName = "Ticker";
            // 
            // dataColumnMFCompany
            // 
            this.dataColumnMFCompany.ColumnName = "Company";
            // 
            // dataColumnMFStrategyRepresent
            // 
            this.dataColumnMFStrategyRepresent.ColumnName = "StrategyRepresent";
            this.dataColumnMFStrategyRepresent.DataType = typeof(int);
            this.dataColumnMFStrategyRepresent.DefaultValue = 0;
            // 
            // dataTableETF
            // 
            this.dataTableETF.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnETFTicker,
            this.dataColumnETFCompany,
            this.dataColumnETFCategory,
            this.dataColumnAsComposite});
            this.dataTableETF.TableName = "dataTableETF";
            // 
            // dataColumnETFTicker
            // 
            this.dataColumnETFTicker.ColumnName = "Ticker";
            // 
            // dataColumnETFCompany
            // 
            this.dataColumnETFCompany.ColumnName = "Company";
            // 
            // dataColumnETFCategory
            // 
            this.dataColumnETFCategory.ColumnName = "ETFCategory";
            // 
            // dataColumnAsComposite
            // 
            this.dataColumnAsComposite.ColumnName = "AsComposite";
            this.dataColumnAsComposite.DataType = typeof(int);
            this.dataColumnAsComposite.DefaultValue = 0;
            // 
            // dataTablePeer
            // 
            this.dataTablePeer.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnPeerCode,
            this.dataColumnPeerDescription});
            this.dataTablePeer.TableName = "Peer";
            // 
            // dataColumnPeerCode
            // 
            this.dataColumnPeerCode.ColumnName = "PeerCode";
            // 
            // dataColumnPeerDescription
            // 
            this.dataColumnPeerDescription.ColumnName = "PeerDescription";
            // 
            // dataTableComposites
            // 
            this.dataTableComposites.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnCompositesName,
            this.dataColumnCompositesID,
            this.dataColumnTickersList,
            this.dataColumnMethod,
            this.dataColumnStandard,
            this.dataColumnStandardTicker,
            this.dataColumnCustomTicker,
            this.dataColumnPeerAnchor,
            this.dataColumnCompositesType});
            this.dataTableComposites.TableName = "Composites";
            // 
            // dataColumnCompositesName
            // 
            this.dataColumnCompositesName.ColumnName = "CompositesName";
            // 
            // dataColumnCompositesID
            // 
            this.dataColumnCompositesID.ColumnName = "CompositesID";
            // 
            // dataColumnTickersList
            // 
            this.dataColumnTickersList.ColumnName = "TickersList";
            this.dataColumnTickersList.DefaultValue = "";
            // 
            // dataColumnMethod
            // 
            this.dataColumnMethod.ColumnName = "Method";
            this.dataColumnMethod.DefaultValue = "W";
            // 
            // dataColumnStandard
            // 
            this.dataColumnStandard.ColumnName = "Standard";
            this.dataColumnStandard.DataType = typeof(bool);
            this.dataColumnStandard.DefaultValue = false;
            // 
            // dataColumnStandardTicker
            // 
            this.dataColumnStandardTicker.ColumnName = "StandardTicker";
            this.dataColumnStandardTicker.DefaultValue = "000.CCW";
            // 
            // dataColumnCustomTicker
            // 
            this.dataColumnCustomTicker.ColumnName = "CustomTicker";
            this.dataColumnCustomTicker.DefaultValue = "";
            // 
            // dataColumnPeerAnchor
            // 
            this.dataColumnPeerAnchor.ColumnName = "PeerAnchor";
            this.dataColumnPeerAnchor.DefaultValue = "";
            // 
            // dataColumnCompositesType
            // 
            this.dataColumnCompositesType.ColumnName = "CompositesType";
            this.dataColumnCompositesType.DefaultValue = "Tickers";
            // 
            // dataTableExpandedMF
            // 
            this.dataTableExpandedMF.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnExpandedTicker,
            this.dataColumnExpandedCompany,
            this.dataColumnObjective,
            this.dataColumnExpandedPeerCode,
            this.dataColumnYTD,
            this.dataColumnRank,
            this.dataColumnStrategyRepresent,
            this.dataColumnPortfolioID});
            this.dataTableExpandedMF.TableName = "dataTableExpandedMF";
            // 
            // dataColumnExpandedTicker
            // 
            this.dataColumnExpandedTicker.ColumnName = "Ticker";
            // 
            // dataColumnExpandedCompany
            // 
            this.dataColumnExpandedCompany.ColumnName = "Company";
            // 
            // dataColumnObjective
            // 
            this.dataColumnObjective.ColumnName = "Objective";
            // 
            // dataColumnExpandedPeerCode
            // 
            this.dataColumnExpandedPeerCode.ColumnName = "PeerCode";
            // 
            // dataColumnYTD
            // 
            this.dataColumnYTD.ColumnName = "YTD";
            this.dataColumnYTD.DataType = typeof(double);
            // 
            // dataColumnRank
            // 
            this.dataColumnRank.ColumnName = "Rank";
            // 
            // dataColumnStrategyRepresent
            // 
            this.dataColumnStrategyRepresent.ColumnName = "StrategyRepresent";
            this.dataColumnStrategyRepresent.DataType = typeof(int);
            this.dataColumnStrategyRepresent.DefaultValue = 0;
            // 
            // dataColumnPortfolioID
            // 
            this.dataColumnPortfolioID.ColumnName = "PortfolioID";
            this.dataColumnPortfolioID.DataType = typeof(int);
            this.dataColumnPortfolioID.DefaultValue = 0;
            // 
            // dataTablePSComposites
            // 
            this.dataTablePSComposites.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnPSAccount,
            this.dataColumnPSAccountTicker,
            this.dataColumnPSTickersList});
            this.dataTablePSComposites.TableName = "PSComposites";
            // 
            // dataColumnPSAccount
            // 
            this.dataColumnPSAccount.Caption = "PSAccount";
            this.dataColumnPSAccount.ColumnName = "PSAccount";
            // 
            // dataColumnPSAccountTicker
            // 
            this.dataColumnPSAccountTicker.ColumnName = "PSAccountTicker";
            // 
            // dataColumnPSTickersList
            // 
            this.dataColumnPSTickersList.ColumnName = "TickersList";
            this.dataColumnPSTickersList.DefaultValue = "";
            // 
            // dataTableAggComposites
            // 
            this.dataTableAggComposites.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnAggStandardTicker,
            this.dataColumnAggCompositesName,
            this.dataColumnAggCustomTicker,
            this.dataColumnAggTickersList,
            this.dataColumnAggCode});
            this.dataTableAggComposites.TableName = "AggComposites";
            // 
            // dataColumnAggStandardTicker
            // 
            this.dataColumnAggStandardTicker.ColumnName = "StandardTicker";
            this.dataColumnAggStandardTicker.DefaultValue = "";
            // 
            // dataColumnAggCompositesName
            // 
            this.dataColumnAggCompositesName.ColumnName = "CompositesName";
            this.dataColumnAggCompositesName.DefaultValue = "";
            // 
            // dataColumnAggCustomTicker
            // 
            this.dataColumnAggCustomTicker.Caption = "CustomTicker";
            this.dataColumnAggCustomTicker.ColumnName = "CustomTicker";
            this.dataColumnAggCustomTicker.DefaultValue = "";
            // 
            // dataColumnAggTickersList
            // 
            this.dataColumnAggTickersList.ColumnName = "TickersList";
            this.dataColumnAggTickersList.DefaultValue = "";
            // 
            // dataColumnAggCode
            // 
            this.dataColumnAggCode.ColumnName = "Code";
            this.dataColumnAggCode.DefaultValue = "";
            // 
            // TableHistory
            // 
            this.TableHistory.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnHistoryTicker,
            this.dataColumnHistoryCompany});
            this.TableHistory.TableName = "TableHistory";
            // 
            // dataColumnHistoryTicker
            // 
            this.dataColumnHistoryTicker.ColumnName = "Ticker";
            // 
            // dataColumnHistoryCompany
            // 
            this.dataColumnHistoryCompany.ColumnName = "Company";
            // 
            // dataTableFullCND
            // 
            this.dataTableFullCND.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1CND,
            this.dataColumn2CND,
            this.dataColumn3CND,
            this.dataColumn4CND,
            this.dataColumn5CND,
            this.dataColumn6CND,
            this.dataColumn7CND,
            this.dataColumn8CND,
            this.dataColumn9CND});
            this.dataTableFullCND.TableName = "FullTickerListCND";
            // 
            // dataColumn1CND
            // 
            this.dataColumn1CND.ColumnName = "Ticker";
            // 
            // dataColumn2CND
            // 
            this.dataColumn2CND.ColumnName = "Company";
            // 
            // dataColumn3CND
            // 
            this.dataColumn3CND.ColumnName = "Sector";
            // 
            // dataColumn4CND
            // 
            this.dataColumn4CND.ColumnName = "SubInd";
            // 
            // dataColumn5CND
            // 
            this.dataColumn5CND.ColumnName = "MInd";
            // 
            // dataColumn6CND
            // 
            this.dataColumn6CND.ColumnName = "SP500";
            // 
            // dataColumn7CND
            // 
            this.dataColumn7CND.ColumnName = "GSector";
            // 
            // dataColumn8CND
            // 
            this.dataColumn8CND.Caption = "Company";
            this.dataColumn8CND.ColumnName = "CompanyL";
            // 
            // dataColumn9CND
            // 
            this.dataColumn9CND.ColumnName = "RussellSector";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Tickers files|*.txt";
            this.saveFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            this.saveFileDialog.Title = "Save Ticker List As...";
            // 
            // imageListCustomToolBarSmall
            // 
            this.imageListCustomToolBarSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(Resources.GetObject("imageListCustomToolBarSmall.ImageStream")));
            this.imageListCustomToolBarSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCustomToolBarSmall.Images.SetKeyName(0, "CustomView.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(1, "KeyStats2.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(2, "Charts.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(3, "Estimates2.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(4, "Surprises.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(5, "Delivery.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(6, "Dorvera Research2.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(7, "Financial Statememnts2.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(8, "Peer Comparisons2.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(9, "SEC Filings2.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(10, "Calendar2.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(11, "Screening.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(12, "Portfolio1.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(13, "Z-Link3.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(14, "Backtest1.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(15, "Marke1t.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(16, "Diagest2.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(17, "Industry1.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(18, "Investors Relations.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(19, "Technical2.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(20, "Performance1.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(21, "Fundamental History2.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(22, "Valuation1.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(23, "Relative Price1.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(24, "Interactive Charts1.ico");
            this.imageListCustomToolBarSmall.Images.SetKeyName(25, "News1.ico");
            // 
            // labelMagnify
            // 
            this.labelMagnify.AutoSize = true;
            this.labelMagnify.BackColor = System.Drawing.SystemColors.Info;
            this.labelMagnify.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMagnify.ForeColor = System.Drawing.Color.Black;
            this.labelMagnify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelMagnify.ImageList = this.imageListCustomToolBarLarge;
            this.labelMagnify.Location = new System.Drawing.Point(2, 4);
            this.labelMagnify.Name = "labelMagnify";
            this.labelMagnify.Size = new System.Drawing.Size(39, 17);
            this.labelMagnify.TabIndex = 34;
            this.labelMagnify.Tag = "";
            this.labelMagnify.Text = "Cust";
            this.labelMagnify.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMagnify.Visible = false;
            // 
            // timerMagnif
            // 
            this.timerMagnif.Interval = 2500;
            this.timerMagnif.Tick += new System.EventHandler(this.timerMagnif_Tick);
            // 
            // timerReportPreview
            // 
            this.timerReportPreview.Interval = 2500;
            this.timerReportPreview.Tick += new System.EventHandler(this.timerReportPreview_Tick);
            // 
            // dataSetLocalChartBooks
            // 
            this.dataSetLocalChartBooks.DataSetName = "LocalChartBooks";
            this.dataSetLocalChartBooks.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableLocalListOfChartBooks,
            this.dataTableLocalContextPattern,
            this.dataTableLocalSubGroup});
            // 
            // dataTableLocalListOfChartBooks
            // 
            this.dataTableLocalListOfChartBooks.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnLocalIndexCB,
            this.dataColumnLocalTitle,
            this.dataColumnLocalDescrip,
            this.dataColumnLocalOrientation,
            this.dataColumnLocalChartPerPage,
            this.dataColumnLocalSubIndex});
            this.dataTableLocalListOfChartBooks.TableName = "ListOfChartBooks";
            // 
            // dataColumnLocalIndexCB
            // 
            this.dataColumnLocalIndexCB.AutoIncrement = true;
            this.dataColumnLocalIndexCB.ColumnName = "IndexCB";
            this.dataColumnLocalIndexCB.DataType = typeof(long);
            // 
            // dataColumnLocalTitle
            // 
            this.dataColumnLocalTitle.ColumnName = "Title";
            // 
            // dataColumnLocalDescrip
            // 
            this.dataColumnLocalDescrip.ColumnName = "Description";
            // 
            // dataColumnLocalOrientation
            // 
            this.dataColumnLocalOrientation.ColumnName = "Orientation";
            this.dataColumnLocalOrientation.DefaultValue = "portrait";
            // 
            // dataColumnLocalChartPerPage
            // 
            this.dataColumnLocalChartPerPage.ColumnName = "ChartPerPage";
            this.dataColumnLocalChartPerPage.DataType = typeof(int);
            this.dataColumnLocalChartPerPage.DefaultValue = 2;
            // 
            // dataColumnLocalSubIndex
            // 
            this.dataColumnLocalSubIndex.Caption = "SubIndex";
            this.dataColumnLocalSubIndex.ColumnName = "SubIndex";
            this.dataColumnLocalSubIndex.DataType = typeof(long);
            // 
            // dataTableLocalContextPattern
            // 
            this.dataTableLocalContextPattern.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnLocalIndex,
            this.dataColumnLocalAction,
            this.dataColumnLocalContext,
            this.dataColumnLocalView,
            this.dataColumnLocalOutRequest,
            this.dataColumnLocalPrint,
            this.dataColumnLocalMedian,
            this.dataColumnLocalMean,
            this.dataColumnLocalRegression});
            this.dataTableLocalContextPattern.TableName = "ContextCBPattern";
            // 
            // dataColumnLocalIndex
            // 
            this.dataColumnLocalIndex.ColumnName = "Index";
            this.dataColumnLocalIndex.DataType = typeof(int);
            // 
            // dataColumnLocalAction
            // 
            this.dataColumnLocalAction.ColumnName = "Action";
            this.dataColumnLocalAction.DefaultValue = "<Action></Action>";
            // 
            // dataColumnLocalContext
            // 
            this.dataColumnLocalContext.ColumnName = "Context";
            this.dataColumnLocalContext.DefaultValue = "<Context></Context>";
            // 
            // dataColumnLocalView
            // 
            this.dataColumnLocalView.ColumnName = "View";
            this.dataColumnLocalView.DefaultValue = "<View></View>";
            // 
            // dataColumnLocalOutRequest
            // 
            this.dataColumnLocalOutRequest.ColumnName = "OutRequest";
            this.dataColumnLocalOutRequest.DefaultValue = "<OutRequest></OutRequest>";
            // 
            // dataColumnLocalPrint
            // 
            this.dataColumnLocalPrint.ColumnName = "Print";
            this.dataColumnLocalPrint.DefaultValue = "<Print>1</Print>";
            // 
            // dataColumnLocalMedian
            // 
            this.dataColumnLocalMedian.ColumnName = "Median";
            this.dataColumnLocalMedian.DefaultValue = "<Median>0</Median>";
            // 
            // dataColumnLocalMean
            // 
            this.dataColumnLocalMean.ColumnName = "Mean";
            this.dataColumnLocalMean.DefaultValue = "<Mean>0</Mean>";
            // 
            // dataColumnLocalRegression
            // 
            this.dataColumnLocalRegression.ColumnName = "Regression";
            this.dataColumnLocalRegression.DefaultValue = "<Regression>0</Regression>";
            // 
            // dataTableLocalSubGroup
            // 
            this.dataTableLocalSubGroup.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnLocalSubGroup,
            this.dataColumnLocalSubGroupName});
            this.dataTableLocalSubGroup.TableName = "SubGroup";
            // 
            // dataColumnLocalSubGroup
            // 
            this.dataColumnLocalSubGroup.AutoIncrement = true;
            this.dataColumnLocalSubGroup.ColumnName = "SubGroupIndex";
            this.dataColumnLocalSubGroup.DataType = typeof(long);
            // 
            // dataColumnLocalSubGroupName
            // 
            this.dataColumnLocalSubGroupName.Caption = "SubGroupName";
            this.dataColumnLocalSubGroupName.ColumnName = "SubGroupName";
            // 
            // dataSetDorveraChartBooks
            // 
            this.dataSetDorveraChartBooks.DataSetName = "DorveraChartBooks";
            this.dataSetDorveraChartBooks.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableDorveraListOfChartBooks,
            this.dataTableDorveraContextPattern,
            this.dataTableDorveraSubGroup});
            // 
            // dataTableDorveraListOfChartBooks
            // 
            this.dataTableDorveraListOfChartBooks.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnDorveraIndexCB,
            this.dataColumnDorveraTitle,
            this.dataColumnDorveraDescrip,
            this.dataColumnDorveraOrientation,
            this.dataColumnDorveraChartPerPage,
            this.dataColumnDorveraSubIndex});
            this.dataTableDorveraListOfChartBooks.TableName = "ListOfChartBooks";
            // 
            // dataColumnDorveraIndexCB
            // 
            this.dataColumnDorveraIndexCB.AutoIncrement = true;
            this.dataColumnDorveraIndexCB.ColumnName = "IndexCB";
            this.dataColumnDorveraIndexCB.DataType = typeof(long);
            // 
            // dataColumnDorveraTitle
            // 
            this.dataColumnDorveraTitle.ColumnName = "Title";
            // 
            // dataColumnDorveraDescrip
            // 
            this.dataColumnDorveraDescrip.ColumnName = "Description";
            // 
            // dataColumnDorveraOrientation
            // 
            this.dataColumnDorveraOrientation.ColumnName = "Orientation";
            this.dataColumnDorveraOrientation.DefaultValue = "portrait";
            // 
            // dataColumnDorveraChartPerPage
            // 
            this.dataColumnDorveraChartPerPage.ColumnName = "ChartPerPage";
            this.dataColumnDorveraChartPerPage.DataType = typeof(int);
            this.dataColumnDorveraChartPerPage.DefaultValue = 2;
            // 
            // dataColumnDorveraSubIndex
            // 
            this.dataColumnDorveraSubIndex.Caption = "SubIndex";
            this.dataColumnDorveraSubIndex.ColumnName = "SubIndex";
            this.dataColumnDorveraSubIndex.DataType = typeof(long);
            // 
            // dataTableDorveraContextPattern
            // 
            this.dataTableDorveraContextPattern.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnDorveraIndex,
            this.dataColumnDorveraAction,
            this.dataColumnDorveraContext,
            this.dataColumnDorveraView,
            this.dataColumnDorveraOutRequest,
            this.dataColumnDorveraPrint,
            this.dataColumnDorveraMedian,
            this.dataColumnDorveraMean,
            this.dataColumnDorveraRegression});
            this.dataTableDorveraContextPattern.TableName = "ContextCBPattern";
            // 
            // dataColumnDorveraIndex
            // 
            this.dataColumnDorveraIndex.ColumnName = "Index";
            this.dataColumnDorveraIndex.DataType = typeof(int);
            // 
            // dataColumnDorveraAction
            // 
            this.dataColumnDorveraAction.ColumnName = "Action";
            this.dataColumnDorveraAction.DefaultValue = "<Action></Action>";
            // 
            // dataColumnDorveraContext
            // 
            this.dataColumnDorveraContext.ColumnName = "Context";
            this.dataColumnDorveraContext.DefaultValue = "<Context></Context>";
            // 
            // dataColumnDorveraView
            // 
            this.dataColumnDorveraView.ColumnName = "View";
            this.dataColumnDorveraView.DefaultValue = "<View></View>";
            // 
            // dataColumnDorveraOutRequest
            // 
            this.dataColumnDorveraOutRequest.ColumnName = "OutRequest";
            this.dataColumnDorveraOutRequest.DefaultValue = "<OutRequest></OutRequest>";
            // 
            // dataColumnDorveraPrint
            // 
            this.dataColumnDorveraPrint.Caption = "Print";
            this.dataColumnDorveraPrint.ColumnName = "Print";
            this.dataColumnDorveraPrint.DefaultValue = "<Print>1</Print>";
            // 
            // dataColumnDorveraMedian
            // 
            this.dataColumnDorveraMedian.ColumnName = "Median";
            this.dataColumnDorveraMedian.DefaultValue = "<Median>0</Median>";
            // 
            // dataColumnDorveraMean
            // 
            this.dataColumnDorveraMean.ColumnName = "Mean";
            this.dataColumnDorveraMean.DefaultValue = "<Mean>0</Mean>";
            // 
            // dataColumnDorveraRegression
            // 
            this.dataColumnDorveraRegression.ColumnName = "Regression";
            this.dataColumnDorveraRegression.DefaultValue = "<Regression>0</Regression>";
            // 
            // dataTableDorveraSubGroup
            // 
            this.dataTableDorveraSubGroup.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnDorveraSubGroup,
            this.dataColumnDorveraSubGroupName});
            this.dataTableDorveraSubGroup.TableName = "SubGroup";
            // 
            // dataColumnDorveraSubGroup
            // 
            this.dataColumnDorveraSubGroup.AutoIncrement = true;
            this.dataColumnDorveraSubGroup.ColumnName = "SubGroupIndex";
            this.dataColumnDorveraSubGroup.DataType = typeof(long);
            // 
            // dataColumnDorveraSubGroupName
            // 
            this.dataColumnDorveraSubGroupName.Caption = "SubGroupName";
            this.dataColumnDorveraSubGroupName.ColumnName = "SubGroupName";
            // 
            // dataSetSharedChartBooks
            // 
            this.dataSetSharedChartBooks.DataSetName = "SharedChartBooks";
            this.dataSetSharedChartBooks.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableSharedListOfChartBooks,
            this.dataTableSharedContextPattern,
            this.dataTableSharedSubGroup});
            // 
            // dataTableSharedListOfChartBooks
            // 
            this.dataTableSharedListOfChartBooks.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnSharedIndexCB,
            this.dataColumnSharedTitle,
            this.dataColumnSharedDescrip,
            this.dataColumnSharedOrientation,
            this.dataColumnSharedChartPerPage,
            this.dataColumnSharedSubIndex});
            this.dataTableSharedListOfChartBooks.TableName = "ListOfChartBooks";
            // 
            // dataColumnSharedIndexCB
            // 
            this.dataColumnSharedIndexCB.AutoIncrement = true;
            this.dataColumnSharedIndexCB.ColumnName = "IndexCB";
            this.dataColumnSharedIndexCB.DataType = typeof(long);
            // 
            // dataColumnSharedTitle
            // 
            this.dataColumnSharedTitle.ColumnName = "Title";
            // 
            // dataColumnSharedDescrip
            // 
            this.dataColumnSharedDescrip.ColumnName = "Description";
            // 
            // dataColumnSharedOrientation
            // 
            this.dataColumnSharedOrientation.ColumnName = "Orientation";
            this.dataColumnSharedOrientation.DefaultValue = "portrait";
            // 
            // dataColumnSharedChartPerPage
            // 
            this.dataColumnSharedChartPerPage.ColumnName = "ChartPerPage";
            this.dataColumnSharedChartPerPage.DataType = typeof(int);
            this.dataColumnSharedChartPerPage.DefaultValue = 2;
            // 
            // dataColumnSharedSubIndex
            // 
            this.dataColumnSharedSubIndex.Caption = "SubIndex";
            this.dataColumnSharedSubIndex.ColumnName = "SubIndex";
            this.dataColumnSharedSubIndex.DataType = typeof(long);
            // 
            // dataTableSharedContextPattern
            // 
            this.dataTableSharedContextPattern.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnSharedIndex,
            this.dataColumnSharedAction,
            this.dataColumnSharedContext,
            this.dataColumnSharedView,
            this.dataColumnSharedOutRequest,
            this.dataColumSharedPrint,
            this.dataColumnSharedMedian,
            this.dataColumnSharedMean,
            this.dataColumnSharedRegression});
            this.dataTableSharedContextPattern.TableName = "ContextCBPattern";
            // 
            // dataColumnSharedIndex
            // 
            this.dataColumnSharedIndex.ColumnName = "Index";
            this.dataColumnSharedIndex.DataType = typeof(int);
            // 
            // dataColumnSharedAction
            // 
            this.dataColumnSharedAction.ColumnName = "Action";
            this.dataColumnSharedAction.DefaultValue = "<Action></Action>";
            // 
            // dataColumnSharedContext
            // 
            this.dataColumnSharedContext.ColumnName = "Context";
            this.dataColumnSharedContext.DefaultValue = "<Context></Context>";
            // 
            // dataColumnSharedView
            // 
            this.dataColumnSharedView.ColumnName = "View";
            this.dataColumnSharedView.DefaultValue = "<View></View>";
            // 
            // dataColumnSharedOutRequest
            // 
            this.dataColumnSharedOutRequest.ColumnName = "OutRequest";
            this.dataColumnSharedOutRequest.DefaultValue = "<OutRequest></OutRequest>";
            // 
            // dataColumSharedPrint
            // 
            this.dataColumSharedPrint.ColumnName = "Print";
            this.dataColumSharedPrint.DefaultValue = "<Print>1</Print>";
            // 
            // dataColumnSharedMedian
            // 
            this.dataColumnSharedMedian.ColumnName = "Median";
            this.dataColumnSharedMedian.DefaultValue = "<Median>0</Median>";
            // 
            // dataColumnSharedMean
            // 
            this.dataColumnSharedMean.ColumnName = "Mean";
            this.dataColumnSharedMean.DefaultValue = "<Mean>0</Mean>";
            // 
            // dataColumnSharedRegression
            // 
            this.dataColumnSharedRegression.ColumnName = "Regression";
            this.dataColumnSharedRegression.DefaultValue = "<Regression>0</Regression>";
            // 
            // dataTableSharedSubGroup
            // 
            this.dataTableSharedSubGroup.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnSharedSubGroup,
            this.dataColumnSharedSubGroupName});
            this.dataTableSharedSubGroup.TableName = "SubGroup";
            // 
            // dataColumnSharedSubGroup
            // 
            this.dataColumnSharedSubGroup.AutoIncrement = true;
            this.dataColumnSharedSubGroup.ColumnName = "SubGroupIndex";
            this.dataColumnSharedSubGroup.DataType = typeof(long);
            // 
            // dataColumnSharedSubGroupName
            // 
            this.dataColumnSharedSubGroupName.Caption = "SubGroupName";
            this.dataColumnSharedSubGroupName.ColumnName = "SubGroupName";
            // 
            // notifyIconZRS
            // 
            this.notifyIconZRS.BalloonTipTitle = "Dorvera Research System";
            this.notifyIconZRS.ContextMenuStrip = this.contextMenuStripNotify;
            this.notifyIconZRS.Icon = ((System.Drawing.Icon)(Resources.GetObject("notifyIconZRS.Icon")));
            this.notifyIconZRS.Text = "Dorvera Research System";
            this.notifyIconZRS.Click += new System.EventHandler(this.notifyIconZRS_Click);
            this.notifyIconZRS.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconZRS_MouseDoubleClick);
            // 
            // contextMenuStripNotify
            // 
            this.contextMenuStripNotify.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripNotify.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideWhenMinimizedToolStripMenuItem,
            this.openDorveraResearchSystemToolStripMenuItem});
            this.contextMenuStripNotify.Name = "contextMenuStripNotify";
            this.contextMenuStripNotify.Size = new System.Drawing.Size(270, 52);
            // 
            // hideWhenMinimizedToolStripMenuItem
            // 
            this.hideWhenMinimizedToolStripMenuItem.CheckOnClick = true;
            this.hideWhenMinimizedToolStripMenuItem.Name = "hideWhenMinimizedToolStripMenuItem";
            this.hideWhenMinimizedToolStripMenuItem.Size = new System.Drawing.Size(269, 24);
            this.hideWhenMinimizedToolStripMenuItem.Text = "Hide When Minimized";
            this.hideWhenMinimizedToolStripMenuItem.Click += new System.EventHandler(this.hideWhenMinimizedToolStripMenuItem_Click);
            // 
            // openDorveraResearchSystemToolStripMenuItem
            // 
            this.openDorveraResearchSystemToolStripMenuItem.Name = "openDorveraResearchSystemToolStripMenuItem";
            this.openDorveraResearchSystemToolStripMenuItem.Size = new System.Drawing.Size(269, 24);
            this.openDorveraResearchSystemToolStripMenuItem.Text = "Open Dorvera Research System";
            this.openDorveraResearchSystemToolStripMenuItem.Click += new System.EventHandler(this.openDorveraResearchSystemToolStripMenuItem_Click);
            // 
            // dataSetSharedPortfolioLibrary
            // 
            this.dataSetSharedPortfolioLibrary.DataSetName = "dataSetSharedPortfolioLibrary";
            // 
            // dataSetSearch
            // 
            this.dataSetSearch.DataSetName = "NewDataSet";
            this.dataSetSearch.Tables.AddRange(new System.Data.DataTable[] {
            this.TableSearch});
            // 
            // TableSearch
            // 
            this.TableSearch.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnKey,
            this.dataColumnMainGuid,
            this.dataColumnTitle,
            this.dataColumnSource});
            this.TableSearch.TableName = "TableSearch";
            // 
            // dataColumnKey
            // 
            this.dataColumnKey.Caption = "Key";
            this.dataColumnKey.ColumnName = "Key";
            // 
            // dataColumnMainGuid
            // 
            this.dataColumnMainGuid.Caption = "MainGuid";
            this.dataColumnMainGuid.ColumnName = "MainGuid";
            this.dataColumnMainGuid.DefaultValue = "";
            // 
            // dataColumnTitle
            // 
            this.dataColumnTitle.Caption = "Title";
            this.dataColumnTitle.ColumnName = "Title";
            // 
            // dataColumnSource
            // 
            this.dataColumnSource.ColumnName = "Source";
            // 
            // linkLabelEmailAddress
            // 
            this.linkLabelEmailAddress.BackColor = System.Drawing.SystemColors.Control;
            this.linkLabelEmailAddress.Location = new System.Drawing.Point(204, 4);
            this.linkLabelEmailAddress.Name = "linkLabelEmailAddress";
            this.linkLabelEmailAddress.Size = new System.Drawing.Size(98, 16);
            this.linkLabelEmailAddress.TabIndex = 39;
            this.linkLabelEmailAddress.TabStop = true;
            this.linkLabelEmailAddress.Text = "support@research.example";
            this.linkLabelEmailAddress.Visible = false;
            this.linkLabelEmailAddress.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelEmailAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEmailAddress_LinkClicked);
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(21, 48);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.mainUltraDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(195, 607);
            this.windowDockingArea1.TabIndex = 24;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1137, 704);
            this.Controls.Add(this._MainFormAutoHideControl);
            this.Controls.Add(this.padPanel);
            this.Controls.Add(this.labelMagnify);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._MainFormUnpinnedTabAreaTop);
            this.Controls.Add(this._MainFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._MainFormUnpinnedTabAreaRight);
            this.Controls.Add(this._MainFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.mainUltraStatusBar);
            this.Controls.Add(this._MainForm_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(Resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dorvera Research System";
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.leftNavigatorUltraExplorerBar)).EndInit();
            this.leftNavigatorUltraExplorerBar.ResumeLayout(false);
            this.padPanel.ResumeLayout(false);
            this.holdersPadPanel.ResumeLayout(false);
            this.managementPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainUltraStatusBar)).EndInit();
            this.mainUltraStatusBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainUltraDockManager)).EndInit();
            this._MainFormAutoHideControl.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainUltraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetMainDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexesDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EconomicOvl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePeer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableComposites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableExpandedMF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePSComposites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableAggComposites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFullCND)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLocalChartBooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLocalListOfChartBooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLocalContextPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLocalSubGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDorveraChartBooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDorveraListOfChartBooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDorveraContextPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDorveraSubGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSharedChartBooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSharedListOfChartBooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSharedContextPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSharedSubGroup)).EndInit();
            this.contextMenuStripNotify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSharedPortfolioLibrary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
