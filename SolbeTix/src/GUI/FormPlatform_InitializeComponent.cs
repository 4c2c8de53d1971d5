/*
 * Builds the maximized MDI main window: menus, toolbar, status bar and an auto-hiding three-tab
 * navigation pane.
 */
namespace SolbeTix.GUI;

public partial class FormPlatform : System.Windows.Forms.Form
{
    
    /// <summary>
    /// Layout stays suspended until every control is configured, then resumes once.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
        Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
        Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook2 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
        Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
        Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
        Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook3 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
        Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPlatform));
        Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
        Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
        Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
        Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
        Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("4955e615-c8c8-4691-b360-79679c2f2e1c"));
        Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("e6ea6ab2-c789-4a10-a406-718c6e0e12fb"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("4955e615-c8c8-4691-b360-79679c2f2e1c"), -1);
        Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
        this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
        this.ultraExplorerBarContainerControl7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
        this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
        this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
        this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
        this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
        this.ultraExplorerBarContainerControl6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
        this.labelSupport = new System.Windows.Forms.Label();
        this.linkLabel1 = new System.Windows.Forms.LinkLabel();
        this.panelLeftNavigationPad = new System.Windows.Forms.Panel();
        this.tabControlLeftNavigation = new System.Windows.Forms.TabControl();
        this.tabPageUser = new System.Windows.Forms.TabPage();
        this.ultraExplorerBarUser = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
        this.tabPageShared = new System.Windows.Forms.TabPage();
        this.ultraExplorerBarShared = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
        this.tabPageDorvera = new System.Windows.Forms.TabPage();
        this.ultraExplorerBarDorvera = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.toolStripButtonNewReportHolder = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.newPortfolio = new System.Windows.Forms.ToolStripButton();
        this.importPortfolio = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonPortfoliosLibrary = new System.Windows.Forms.ToolStripButton();
        this.portfolioManagement = new System.Windows.Forms.ToolStripDropDownButton();
        this.toolStripMenuItemCorespondenseList = new System.Windows.Forms.ToolStripMenuItem();
        this.usersRightsRolesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItemPrice = new System.Windows.Forms.ToolStripMenuItem();
        this.reportsSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.listOfExcludedTickersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButtonNewReport = new System.Windows.Forms.ToolStripDropDownButton();
        this.toolStripButtonEditCurrentReport = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonReportsLibrary = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonPerformanceReport = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButtonEditPitchBook = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonNewPitchBook = new System.Windows.Forms.ToolStripButton();
        this.pitchBooksLibrary = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButtonExcelLink = new System.Windows.Forms.ToolStripButton();
        this.toolStripDropDownButtonPrintNew = new System.Windows.Forms.ToolStripDropDownButton();
        this.printCurrentPitchBookToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.printCurrentReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.printSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparatorExcelLink = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripDropDownButtonExport = new System.Windows.Forms.ToolStripDropDownButton();
        this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toPitchBookToPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
        this.toExcelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toPDFToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
        this.ultraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
        this.printDialog = new System.Windows.Forms.PrintDialog();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.menuStrip = new System.Windows.Forms.MenuStrip();
        this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.reportsListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.sharedPortfoliosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.userPortfoliosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.companyAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.PrintCurrentReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.printCurrentPitchBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.printerSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.currentPitchBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toExcelToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.toPDFToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.currentReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toExcelToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.toPDFToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.customVariablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.belriVexHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.belriVexDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
        this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItemWindows = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
        this.ultraDockManagerPlatform = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
        this._FormPlatformUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._FormPlatformUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._FormPlatformUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._FormPlatformUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
        this._FormPlatformAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
        this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
        this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
        this.panelLeftNavigationPad.SuspendLayout();
        this.tabControlLeftNavigation.SuspendLayout();
        this.tabPageUser.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarUser)).BeginInit();
        this.ultraExplorerBarUser.SuspendLayout();
        this.tabPageShared.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarShared)).BeginInit();
        this.ultraExplorerBarShared.SuspendLayout();
        this.tabPageDorvera.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarDorvera)).BeginInit();
        this.ultraExplorerBarDorvera.SuspendLayout();
        this.toolStrip1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar1)).BeginInit();
        this.ultraStatusBar1.SuspendLayout();
        this.menuStrip.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraDockManagerPlatform)).BeginInit();
        this._FormPlatformAutoHideControl.SuspendLayout();
        this.dockableWindow1.SuspendLayout();
        this.SuspendLayout();
        // 
        // ultraExplorerBarContainerControl1
        // 
        this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(3, 24);
        this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
        this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(284, 498);
        this.ultraExplorerBarContainerControl1.TabIndex = 0;
        // 
        // ultraExplorerBarContainerControl7
        // 
        this.ultraExplorerBarContainerControl7.Location = new System.Drawing.Point(-10000, -10000);
        this.ultraExplorerBarContainerControl7.Name = "ultraExplorerBarContainerControl7";
        this.ultraExplorerBarContainerControl7.Size = new System.Drawing.Size(245, 473);
        this.ultraExplorerBarContainerControl7.TabIndex = 1;
        this.ultraExplorerBarContainerControl7.Visible = false;
        // 
        // ultraExplorerBarContainerControl3
        // 
        this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(3, 24);
        this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
        this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(245, 502);
        this.ultraExplorerBarContainerControl3.TabIndex = 0;
        // 
        // ultraExplorerBarContainerControl2
        // 
        this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(3, 24);
        this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
        this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(251, 466);
        this.ultraExplorerBarContainerControl2.TabIndex = 0;
        // 
        // ultraExplorerBarContainerControl4
        // 
        this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(-10000, -10000);
        this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
        this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(251, 487);
        this.ultraExplorerBarContainerControl4.TabIndex = 1;
        this.ultraExplorerBarContainerControl4.Visible = false;
        // 
        // ultraExplorerBarContainerControl5
        // 
        this.ultraExplorerBarContainerControl5.Location = new System.Drawing.Point(-10000, -10000);
        this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
        this.ultraExplorerBarContainerControl5.Size = new System.Drawing.Size(251, 466);
        this.ultraExplorerBarContainerControl5.TabIndex = 2;
        this.ultraExplorerBarContainerControl5.Visible = false;
        // 
        // ultraExplorerBarContainerControl6
        // 
        this.ultraExplorerBarContainerControl6.Location = new System.Drawing.Point(-10000, -10000);
        this.ultraExplorerBarContainerControl6.Name = "ultraExplorerBarContainerControl6";
        this.ultraExplorerBarContainerControl6.Size = new System.Drawing.Size(251, 445);
        this.ultraExplorerBarContainerControl6.TabIndex = 3;
        this.ultraExplorerBarContainerControl6.Visible = false;
        // 
        // labelSupport
        // 
        this.labelSupport.BackColor = System.Drawing.SystemColors.Control;
        this.labelSupport.Cursor = System.Windows.Forms.Cursors.Hand;
        this.labelSupport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.labelSupport.ForeColor = System.Drawing.Color.Black;
        this.labelSupport.Location = new System.Drawing.Point(1, 3);
        this.labelSupport.Name = "labelSupport";
        this.labelSupport.Size = new System.Drawing.Size(198, 19);
        this.labelSupport.TabIndex = 40;
        this.labelSupport.Text = "Customer Support (800) 555-0199";
        this.labelSupport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // linkLabel1
        // 
        this.linkLabel1.BackColor = System.Drawing.SystemColors.Control;
        this.linkLabel1.Location = new System.Drawing.Point(203, 3);
        this.linkLabel1.Name = "linkLabel1";
        this.linkLabel1.Size = new System.Drawing.Size(98, 19);
        this.linkLabel1.TabIndex = 14;
        this.linkLabel1.TabStop = true;
        this.linkLabel1.Text = "support@vendor.example";
        this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
        // 
        // panelLeftNavigationPad
        // 
        this.panelLeftNavigationPad.Controls.Add(this.tabControlLeftNavigation);
        this.panelLeftNavigationPad.Location = new System.Drawing.Point(0, 18);
        this.panelLeftNavigationPad.Name = "panelLeftNavigationPad";
        this.panelLeftNavigationPad.Size = new System.Drawing.Size(304, 578);
        this.panelLeftNavigationPad.TabIndex = 11;
        // 
        // tabControlLeftNavigation
        // 
        this.tabControlLeftNavigation.Controls.Add(this.tabPageUser);
        this.tabControlLeftNavigation.Controls.Add(this.tabPageShared);
        this.tabControlLeftNavigation.Controls.Add(this.tabPageDorvera);
        this.tabControlLeftNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControlLeftNavigation.Location = new System.Drawing.Point(0, 0);
        this.tabControlLeftNavigation.Name = "tabControlLeftNavigation";
        this.tabControlLeftNavigation.SelectedIndex = 0;
        this.tabControlLeftNavigation.Size = new System.Drawing.Size(304, 578);
        this.tabControlLeftNavigation.TabIndex = 0;
        this.tabControlLeftNavigation.SelectedIndexChanged += new System.EventHandler(this.tabControlLeftNavigation_SelectedIndexChanged);
        // 
        // tabPageUser
        // 
        this.tabPageUser.Controls.Add(this.ultraExplorerBarUser);
        this.tabPageUser.Location = new System.Drawing.Point(4, 22);
        this.tabPageUser.Name = "tabPageUser";
        this.tabPageUser.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageUser.Size = new System.Drawing.Size(296, 552);
        this.tabPageUser.TabIndex = 0;
        this.tabPageUser.Text = "User(U)";
        this.tabPageUser.UseVisualStyleBackColor = true;
        // 
        // ultraExplorerBarUser
        // 
        this.ultraExplorerBarUser.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.UltraFast;
        appearance1.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance1.BackColor2 = System.Drawing.Color.White;
        appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
        this.ultraExplorerBarUser.Appearance = appearance1;
        this.ultraExplorerBarUser.Controls.Add(this.ultraExplorerBarContainerControl1);
        this.ultraExplorerBarUser.Controls.Add(this.ultraExplorerBarContainerControl7);
        this.ultraExplorerBarUser.Dock = System.Windows.Forms.DockStyle.Fill;
        ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
        ultraExplorerBarItem1.Text = "New Item";
        ultraExplorerBarItem2.Text = "New Item";
        ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2});
        ultraExplorerBarGroup1.Text = "New Group";
        ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl7;
        ultraExplorerBarGroup3.Text = "New Group";
        this.ultraExplorerBarUser.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup3});
        this.ultraExplorerBarUser.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
        this.ultraExplorerBarUser.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
        this.ultraExplorerBarUser.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
        appearance5.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance5.BackColor2 = System.Drawing.Color.LightSteelBlue;
        this.ultraExplorerBarUser.GroupSettings.AppearancesSmall.ScrollButtonAppearance = appearance5;
        appearance2.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance2.BackColor2 = System.Drawing.Color.LightSteelBlue;
        appearance2.BackColorDisabled = System.Drawing.Color.LightSteelBlue;
        appearance2.BackColorDisabled2 = System.Drawing.Color.LightSteelBlue;
        appearance2.BorderColor = System.Drawing.Color.LightSteelBlue;
        appearance2.BorderColor3DBase = System.Drawing.Color.LightSteelBlue;
        this.ultraExplorerBarUser.GroupSettings.AppearancesSmall.SelectedHeaderAppearance = appearance2;
        this.ultraExplorerBarUser.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.VistaTaskWatermarkButton;
        this.ultraExplorerBarUser.GroupSettings.HotTracking = Infragistics.Win.DefaultableBoolean.False;
        this.ultraExplorerBarUser.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.UltraFlat;
        this.ultraExplorerBarUser.Location = new System.Drawing.Point(3, 3);
        this.ultraExplorerBarUser.Name = "ultraExplorerBarUser";
        this.ultraExplorerBarUser.NavigationAllowGroupReorder = false;
        appearance3.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance3.BackColor2 = System.Drawing.Color.LightSteelBlue;
        scrollBarLook1.ThumbAppearance = appearance3;
        this.ultraExplorerBarUser.ScrollBarLook = scrollBarLook1;
        this.ultraExplorerBarUser.ShowDefaultContextMenu = false;
        this.ultraExplorerBarUser.Size = new System.Drawing.Size(290, 546);
        this.ultraExplorerBarUser.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
        this.ultraExplorerBarUser.TabIndex = 19;
        this.ultraExplorerBarUser.UseLargeNavigationOverflowButtonImages = true;
        this.ultraExplorerBarUser.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        // 
        // tabPageShared
        // 
        this.tabPageShared.Controls.Add(this.ultraExplorerBarShared);
        this.tabPageShared.Location = new System.Drawing.Point(4, 22);
        this.tabPageShared.Name = "tabPageShared";
        this.tabPageShared.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageShared.Size = new System.Drawing.Size(296, 548);
        this.tabPageShared.TabIndex = 1;
        this.tabPageShared.Text = "Shared(S)";
        this.tabPageShared.UseVisualStyleBackColor = true;
        // 
        // ultraExplorerBarShared
        // 
        this.ultraExplorerBarShared.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.UltraFast;
        appearance4.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance4.BackColor2 = System.Drawing.Color.White;
        appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
        this.ultraExplorerBarShared.Appearance = appearance4;
        this.ultraExplorerBarShared.Controls.Add(this.ultraExplorerBarContainerControl3);
        this.ultraExplorerBarShared.Dock = System.Windows.Forms.DockStyle.Fill;
        ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl3;
        ultraExplorerBarGroup2.Text = "New Group";
        this.ultraExplorerBarShared.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup2});
        this.ultraExplorerBarShared.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
        this.ultraExplorerBarShared.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
        this.ultraExplorerBarShared.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
        appearance13.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance13.BackColor2 = System.Drawing.Color.LightSteelBlue;
        this.ultraExplorerBarShared.GroupSettings.AppearancesSmall.ScrollButtonAppearance = appearance13;
        appearance14.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance14.BackColor2 = System.Drawing.Color.LightSteelBlue;
        appearance14.BackColorDisabled = System.Drawing.Color.LightSteelBlue;
        appearance14.BackColorDisabled2 = System.Drawing.Color.LightSteelBlue;
        appearance14.BorderColor = System.Drawing.Color.LightSteelBlue;
        appearance14.BorderColor3DBase = System.Drawing.Color.LightSteelBlue;
        this.ultraExplorerBarShared.GroupSettings.AppearancesSmall.SelectedHeaderAppearance = appearance14;
        this.ultraExplorerBarShared.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.VistaTaskWatermarkButton;
        this.ultraExplorerBarShared.GroupSettings.HotTracking = Infragistics.Win.DefaultableBoolean.False;
        this.ultraExplorerBarShared.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.UltraFlat;
        this.ultraExplorerBarShared.Location = new System.Drawing.Point(3, 3);
        this.ultraExplorerBarShared.Name = "ultraExplorerBarShared";
        this.ultraExplorerBarShared.NavigationAllowGroupReorder = false;
        appearance15.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance15.BackColor2 = System.Drawing.Color.LightSteelBlue;
        scrollBarLook2.ThumbAppearance = appearance15;
        this.ultraExplorerBarShared.ScrollBarLook = scrollBarLook2;
        this.ultraExplorerBarShared.ShowDefaultContextMenu = false;
        this.ultraExplorerBarShared.Size = new System.Drawing.Size(290, 542);
        this.ultraExplorerBarShared.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
        this.ultraExplorerBarShared.TabIndex = 20;
        this.ultraExplorerBarShared.UseLargeNavigationOverflowButtonImages = true;
        this.ultraExplorerBarShared.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        // 
        // tabPageDorvera
        // 
        this.tabPageDorvera.Controls.Add(this.ultraExplorerBarDorvera);
        this.tabPageDorvera.Location = new System.Drawing.Point(4, 22);
        this.tabPageDorvera.Name = "tabPageDorvera";
        this.tabPageDorvera.Size = new System.Drawing.Size(296, 548);
        this.tabPageDorvera.TabIndex = 2;
        this.tabPageDorvera.Text = "Dorvera(Z)";
        this.tabPageDorvera.UseVisualStyleBackColor = true;
        // 
        // ultraExplorerBarDorvera
        // 
        this.ultraExplorerBarDorvera.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.UltraFast;
        appearance16.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance16.BackColor2 = System.Drawing.Color.White;
        appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
        this.ultraExplorerBarDorvera.Appearance = appearance16;
        this.ultraExplorerBarDorvera.Controls.Add(this.ultraExplorerBarContainerControl2);
        this.ultraExplorerBarDorvera.Controls.Add(this.ultraExplorerBarContainerControl4);
        this.ultraExplorerBarDorvera.Controls.Add(this.ultraExplorerBarContainerControl5);
        this.ultraExplorerBarDorvera.Controls.Add(this.ultraExplorerBarContainerControl6);
        this.ultraExplorerBarDorvera.Dock = System.Windows.Forms.DockStyle.Fill;
        ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl2;
        ultraExplorerBarGroup4.Text = "Characteristic Snapshot";
        ultraExplorerBarGroup5.Container = this.ultraExplorerBarContainerControl4;
        ultraExplorerBarGroup5.Text = "Custom Snapshot";
        ultraExplorerBarGroup6.Container = this.ultraExplorerBarContainerControl5;
        ultraExplorerBarGroup6.Text = "Diversification";
        ultraExplorerBarGroup7.Container = this.ultraExplorerBarContainerControl6;
        ultraExplorerBarGroup7.Text = "Performance Measurement";
        this.ultraExplorerBarDorvera.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5,
            ultraExplorerBarGroup6,
            ultraExplorerBarGroup7});
        this.ultraExplorerBarDorvera.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
        this.ultraExplorerBarDorvera.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
        this.ultraExplorerBarDorvera.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
        appearance17.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance17.BackColor2 = System.Drawing.Color.LightSteelBlue;
        this.ultraExplorerBarDorvera.GroupSettings.AppearancesSmall.ScrollButtonAppearance = appearance17;
        appearance18.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance18.BackColor2 = System.Drawing.Color.LightSteelBlue;
        appearance18.BackColorDisabled = System.Drawing.Color.LightSteelBlue;
        appearance18.BackColorDisabled2 = System.Drawing.Color.LightSteelBlue;
        appearance18.BorderColor = System.Drawing.Color.LightSteelBlue;
        appearance18.BorderColor3DBase = System.Drawing.Color.LightSteelBlue;
        this.ultraExplorerBarDorvera.GroupSettings.AppearancesSmall.SelectedHeaderAppearance = appearance18;
        this.ultraExplorerBarDorvera.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.VistaTaskWatermarkButton;
        this.ultraExplorerBarDorvera.GroupSettings.HotTracking = Infragistics.Win.DefaultableBoolean.False;
        this.ultraExplorerBarDorvera.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.UltraFlat;
        this.ultraExplorerBarDorvera.Location = new System.Drawing.Point(0, 0);
        this.ultraExplorerBarDorvera.Name = "ultraExplorerBarDorvera";
        this.ultraExplorerBarDorvera.NavigationAllowGroupReorder = false;
        appearance19.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance19.BackColor2 = System.Drawing.Color.LightSteelBlue;
        scrollBarLook3.ThumbAppearance = appearance19;
        this.ultraExplorerBarDorvera.ScrollBarLook = scrollBarLook3;
        this.ultraExplorerBarDorvera.ShowDefaultContextMenu = false;
        this.ultraExplorerBarDorvera.Size = new System.Drawing.Size(296, 548);
        this.ultraExplorerBarDorvera.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
        this.ultraExplorerBarDorvera.TabIndex = 20;
        this.ultraExplorerBarDorvera.UseLargeNavigationOverflowButtonImages = true;
        this.ultraExplorerBarDorvera.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        // 
        // toolStrip1
        // 
        this.toolStrip1.AllowMerge = false;
        this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
        this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripButtonNewReportHolder,
            toolStripSeparator6,
            newPortfolio,
            importPortfolio,
            toolStripButtonPortfoliosLibrary,
            portfolioManagement,
            toolStripSeparator1,
            toolStripButtonNewReport,
            toolStripButtonEditCurrentReport,
            toolStripButtonReportsLibrary,
            toolStripButtonPerformanceReport,
            toolStripSeparator2,
            toolStripButtonEditPitchBook,
            toolStripButtonNewPitchBook,
            pitchBooksLibrary,
            toolStripSeparator3,
            toolStripButtonExcelLink,
            toolStripDropDownButtonPrintNew,
            toolStripSeparatorExcelLink,
            toolStripDropDownButtonExport,
            toolStripSeparator4,
            toolStripButton1});
        this.toolStrip1.Location = new System.Drawing.Point(0, 24);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new System.Drawing.Size(1601, 54);
        this.toolStrip1.TabIndex = 0;
        this.toolStrip1.Text = "Help";
        // 
        // toolStripButtonNewReportHolder
        // 
        this.toolStripButtonNewReportHolder.AutoToolTip = false;
        this.toolStripButtonNewReportHolder.Enabled = false;
        this.toolStripButtonNewReportHolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNewReportHolder.Image")));
        this.toolStripButtonNewReportHolder.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.toolStripButtonNewReportHolder.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonNewReportHolder.Name = "toolStripButtonNewReportHolder";
        this.toolStripButtonNewReportHolder.Size = new System.Drawing.Size(38, 51);
        this.toolStripButtonNewReportHolder.Text = "Clear";
        this.toolStripButtonNewReportHolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButtonNewReportHolder.Visible = false;
        this.toolStripButtonNewReportHolder.Click += new System.EventHandler(this.toolStripButtonNewReportHolder_Click);
        // 
        // toolStripSeparator6
        // 
        this.toolStripSeparator6.Name = "toolStripSeparator6";
        this.toolStripSeparator6.Size = new System.Drawing.Size(6, 54);
        this.toolStripSeparator6.Visible = false;
        // 
        // newPortfolio
        // 
        this.newPortfolio.AutoToolTip = false;
        this.newPortfolio.Image = ((System.Drawing.Image)(resources.GetObject("newPortfolio.Image")));
        this.newPortfolio.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.newPortfolio.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.newPortfolio.Name = "newPortfolio";
        this.newPortfolio.Size = new System.Drawing.Size(83, 51);
        this.newPortfolio.Text = "New Account";
        this.newPortfolio.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.newPortfolio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.newPortfolio.Click += new System.EventHandler(this.newPortfolio_Click);
        // 
        // importPortfolio
        // 
        this.importPortfolio.AutoToolTip = false;
        this.importPortfolio.Image = ((System.Drawing.Image)(resources.GetObject("importPortfolio.Image")));
        this.importPortfolio.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.importPortfolio.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.importPortfolio.Name = "importPortfolio";
        this.importPortfolio.Size = new System.Drawing.Size(95, 51);
        this.importPortfolio.Text = "Import Account";
        this.importPortfolio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.importPortfolio.Click += new System.EventHandler(this.importPortfolio_Click);
        // 
        // toolStripButtonPortfoliosLibrary
        // 
        this.toolStripButtonPortfoliosLibrary.AutoToolTip = false;
        this.toolStripButtonPortfoliosLibrary.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPortfoliosLibrary.Image")));
        this.toolStripButtonPortfoliosLibrary.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonPortfoliosLibrary.Name = "toolStripButtonPortfoliosLibrary";
        this.toolStripButtonPortfoliosLibrary.Size = new System.Drawing.Size(101, 51);
        this.toolStripButtonPortfoliosLibrary.Text = "Portfolios Library";
        this.toolStripButtonPortfoliosLibrary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButtonPortfoliosLibrary.Click += new System.EventHandler(this.toolStripButtonPortfoliosLibrary_Click);
        // 
        // portfolioManagement
        // 
        this.portfolioManagement.AutoToolTip = false;
        this.portfolioManagement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItemCorespondenseList,
            usersRightsRolesToolStripMenuItem,
            toolStripMenuItemPrice,
            reportsSettingsToolStripMenuItem,
            listOfExcludedTickersToolStripMenuItem});
        this.portfolioManagement.Image = ((System.Drawing.Image)(resources.GetObject("portfolioManagement.Image")));
        this.portfolioManagement.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.portfolioManagement.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.portfolioManagement.Name = "portfolioManagement";
        this.portfolioManagement.Size = new System.Drawing.Size(91, 51);
        this.portfolioManagement.Text = "Management";
        this.portfolioManagement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.portfolioManagement.DropDownOpening += new System.EventHandler(this.portfolioManagement_DropDownOpening);
        this.portfolioManagement.Click += new System.EventHandler(this.portfolioManagement_Click);
        // 
        // toolStripMenuItemCorespondenseList
        // 
        this.toolStripMenuItemCorespondenseList.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCorespondenseList.Image")));
        this.toolStripMenuItemCorespondenseList.Name = "toolStripMenuItemCorespondenseList";
        this.toolStripMenuItemCorespondenseList.Size = new System.Drawing.Size(241, 22);
        this.toolStripMenuItemCorespondenseList.Text = "Ticker Correspondence List";
        this.toolStripMenuItemCorespondenseList.ToolTipText = "Ticker Correspondence List";
        this.toolStripMenuItemCorespondenseList.Click += new System.EventHandler(this.toolStripMenuItemCorespondenseList_Click);
        // 
        // usersRightsRolesToolStripMenuItem
        // 
        this.usersRightsRolesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("usersRightsRolesToolStripMenuItem.Image")));
        this.usersRightsRolesToolStripMenuItem.Name = "usersRightsRolesToolStripMenuItem";
        this.usersRightsRolesToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
        this.usersRightsRolesToolStripMenuItem.Text = "Users  Rights, Roles....";
        this.usersRightsRolesToolStripMenuItem.Click += new System.EventHandler(this.usersRightsRolesToolStripMenuItem_Click);
        // 
        // toolStripMenuItemPrice
        // 
        this.toolStripMenuItemPrice.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemPrice.Image")));
        this.toolStripMenuItemPrice.Name = "toolStripMenuItemPrice";
        this.toolStripMenuItemPrice.Size = new System.Drawing.Size(241, 22);
        this.toolStripMenuItemPrice.Text = "Weight, Price, Cash && Returns...";
        this.toolStripMenuItemPrice.ToolTipText = "Price Management";
        this.toolStripMenuItemPrice.Click += new System.EventHandler(this.toolStripMenuItemPrice_Click);
        // 
        // reportsSettingsToolStripMenuItem
        // 
        this.reportsSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("reportsSettingsToolStripMenuItem.Image")));
        this.reportsSettingsToolStripMenuItem.Name = "reportsSettingsToolStripMenuItem";
        this.reportsSettingsToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
        this.reportsSettingsToolStripMenuItem.Text = "Reports Appearance...";
        this.reportsSettingsToolStripMenuItem.Click += new System.EventHandler(this.reportsSettingsToolStripMenuItem_Click);
        // 
        // listOfExcludedTickersToolStripMenuItem
        // 
        this.listOfExcludedTickersToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("listOfExcludedTickersToolStripMenuItem.Image")));
        this.listOfExcludedTickersToolStripMenuItem.Name = "listOfExcludedTickersToolStripMenuItem";
        this.listOfExcludedTickersToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
        this.listOfExcludedTickersToolStripMenuItem.Text = "List Of Excluded Tickers";
        this.listOfExcludedTickersToolStripMenuItem.Click += new System.EventHandler(this.listOfExcludedTickersToolStripMenuItem_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 54);
        // 
        // toolStripButtonNewReport
        // 
        this.toolStripButtonNewReport.AutoToolTip = false;
        this.toolStripButtonNewReport.Image = global::SolbeTix.Properties.Resources.NewReport3;
        this.toolStripButtonNewReport.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonNewReport.Name = "toolStripButtonNewReport";
        this.toolStripButtonNewReport.Size = new System.Drawing.Size(82, 51);
        this.toolStripButtonNewReport.Text = "New Report";
        this.toolStripButtonNewReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButtonNewReport.DropDownOpening += new System.EventHandler(this.toolStripButtonNewReport_DropDownOpening);
        // 
        // toolStripButtonEditCurrentReport
        // 
        this.toolStripButtonEditCurrentReport.AutoToolTip = false;
        this.toolStripButtonEditCurrentReport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEditCurrentReport.Image")));
        this.toolStripButtonEditCurrentReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.toolStripButtonEditCurrentReport.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonEditCurrentReport.Name = "toolStripButtonEditCurrentReport";
        this.toolStripButtonEditCurrentReport.Size = new System.Drawing.Size(112, 51);
        this.toolStripButtonEditCurrentReport.Text = "Edit Current Report";
        this.toolStripButtonEditCurrentReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButtonEditCurrentReport.Click += new System.EventHandler(this.toolStripButtonEditCurrentReport_Click);
        // 
        // toolStripButtonReportsLibrary
        // 
        this.toolStripButtonReportsLibrary.AutoToolTip = false;
        this.toolStripButtonReportsLibrary.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReportsLibrary.Image")));
        this.toolStripButtonReportsLibrary.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonReportsLibrary.Name = "toolStripButtonReportsLibrary";
        this.toolStripButtonReportsLibrary.Size = new System.Drawing.Size(90, 51);
        this.toolStripButtonReportsLibrary.Text = "Reports Library";
        this.toolStripButtonReportsLibrary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButtonReportsLibrary.Click += new System.EventHandler(this.toolStripButtonReportsLibrary_Click);
        // 
        // toolStripButtonPerformanceReport
        // 
        this.toolStripButtonPerformanceReport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPerformanceReport.Image")));
        this.toolStripButtonPerformanceReport.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonPerformanceReport.Name = "toolStripButtonPerformanceReport";
        this.toolStripButtonPerformanceReport.Size = new System.Drawing.Size(117, 51);
        this.toolStripButtonPerformanceReport.Text = "Performance Report";
        this.toolStripButtonPerformanceReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButtonPerformanceReport.Visible = false;
        this.toolStripButtonPerformanceReport.Click += new System.EventHandler(this.toolStripButtonPerformanceReport_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 54);
        // 
        // toolStripButtonEditPitchBook
        // 
        this.toolStripButtonEditPitchBook.AutoToolTip = false;
        this.toolStripButtonEditPitchBook.Enabled = false;
        this.toolStripButtonEditPitchBook.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEditPitchBook.Image")));
        this.toolStripButtonEditPitchBook.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.toolStripButtonEditPitchBook.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonEditPitchBook.Name = "toolStripButtonEditPitchBook";
        this.toolStripButtonEditPitchBook.Size = new System.Drawing.Size(134, 51);
        this.toolStripButtonEditPitchBook.Text = "Edit Current Pitch Book";
        this.toolStripButtonEditPitchBook.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButtonEditPitchBook.Click += new System.EventHandler(this.toolStripButtonEditPitchBook_Click);
        // 
        // toolStripButtonNewPitchBook
        // 
        this.toolStripButtonNewPitchBook.AutoToolTip = false;
        this.toolStripButtonNewPitchBook.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNewPitchBook.Image")));
        this.toolStripButtonNewPitchBook.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.toolStripButtonNewPitchBook.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonNewPitchBook.Name = "toolStripButtonNewPitchBook";
        this.toolStripButtonNewPitchBook.Size = new System.Drawing.Size(95, 51);
        this.toolStripButtonNewPitchBook.Text = "New Pitch Book";
        this.toolStripButtonNewPitchBook.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.toolStripButtonNewPitchBook.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButtonNewPitchBook.Click += new System.EventHandler(this.toolStripButtonNewPitchBook_Click);
        // 
        // pitchBooksLibrary
        // 
        this.pitchBooksLibrary.AutoToolTip = false;
        this.pitchBooksLibrary.Image = ((System.Drawing.Image)(resources.GetObject("pitchBooksLibrary.Image")));
        this.pitchBooksLibrary.ImageTransparentColor = System.Drawing.Color.FromArgb(223, 232, 242);
        this.pitchBooksLibrary.Name = "pitchBooksLibrary";
        this.pitchBooksLibrary.Size = new System.Drawing.Size(142, 51);
        this.pitchBooksLibrary.Text = "Pitch Book Management";
        this.pitchBooksLibrary.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.pitchBooksLibrary.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.pitchBooksLibrary.Click += new System.EventHandler(this.pitchBooksLibrary_Click);
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new System.Drawing.Size(6, 54);
        // 
        // toolStripButtonExcelLink
        // 
        this.toolStripButtonExcelLink.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExcelLink.Image")));
        this.toolStripButtonExcelLink.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonExcelLink.Name = "toolStripButtonExcelLink";
        this.toolStripButtonExcelLink.Size = new System.Drawing.Size(62, 51);
        this.toolStripButtonExcelLink.Text = "Excel Link";
        this.toolStripButtonExcelLink.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButtonExcelLink.Click += new System.EventHandler(this.toolStripButtonExcelLink_Click);
        // 
        // toolStripDropDownButtonPrintNew
        // 
        this.toolStripDropDownButtonPrintNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            printCurrentPitchBookToolStripMenuItem1,
            printCurrentReportToolStripMenuItem1,
            printSetupToolStripMenuItem});
        this.toolStripDropDownButtonPrintNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonPrintNew.Image")));
        this.toolStripDropDownButtonPrintNew.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripDropDownButtonPrintNew.Name = "toolStripDropDownButtonPrintNew";
        this.toolStripDropDownButtonPrintNew.Size = new System.Drawing.Size(66, 51);
        this.toolStripDropDownButtonPrintNew.Text = "   Print    ";
        this.toolStripDropDownButtonPrintNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripDropDownButtonPrintNew.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonPrintNew_DropDownOpening);
        // 
        // printCurrentPitchBookToolStripMenuItem1
        // 
        this.printCurrentPitchBookToolStripMenuItem1.Enabled = false;
        this.printCurrentPitchBookToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("printCurrentPitchBookToolStripMenuItem1.Image")));
        this.printCurrentPitchBookToolStripMenuItem1.Name = "printCurrentPitchBookToolStripMenuItem1";
        this.printCurrentPitchBookToolStripMenuItem1.Size = new System.Drawing.Size(202, 22);
        this.printCurrentPitchBookToolStripMenuItem1.Text = "Print Current Pitch Book";
        this.printCurrentPitchBookToolStripMenuItem1.Click += new System.EventHandler(this.printCurrentPitchBookToolStripMenuItem1_Click);
        // 
        // printCurrentReportToolStripMenuItem1
        // 
        this.printCurrentReportToolStripMenuItem1.Enabled = false;
        this.printCurrentReportToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("printCurrentReportToolStripMenuItem1.Image")));
        this.printCurrentReportToolStripMenuItem1.Name = "printCurrentReportToolStripMenuItem1";
        this.printCurrentReportToolStripMenuItem1.Size = new System.Drawing.Size(202, 22);
        this.printCurrentReportToolStripMenuItem1.Text = "Print Current Report";
        this.printCurrentReportToolStripMenuItem1.Click += new System.EventHandler(this.printCurrentReportToolStripMenuItem1_Click);
        // 
        // printSetupToolStripMenuItem
        // 
        this.printSetupToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printSetupToolStripMenuItem.Image")));
        this.printSetupToolStripMenuItem.Name = "printSetupToolStripMenuItem";
        this.printSetupToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
        this.printSetupToolStripMenuItem.Text = "Print Setup";
        this.printSetupToolStripMenuItem.Click += new System.EventHandler(this.printSetupToolStripMenuItem_Click);
        // 
        // toolStripSeparatorExcelLink
        // 
        this.toolStripSeparatorExcelLink.Name = "toolStripSeparatorExcelLink";
        this.toolStripSeparatorExcelLink.Size = new System.Drawing.Size(6, 54);
        // 
        // toolStripDropDownButtonExport
        // 
        this.toolStripDropDownButtonExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem1,
            toolStripMenuItem4});
        this.toolStripDropDownButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonExport.Image")));
        this.toolStripDropDownButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripDropDownButtonExport.Name = "toolStripDropDownButtonExport";
        this.toolStripDropDownButtonExport.Size = new System.Drawing.Size(74, 51);
        this.toolStripDropDownButtonExport.Text = "    Export   ";
        this.toolStripDropDownButtonExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripDropDownButtonExport.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonExport_DropDownOpening);
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toExcelToolStripMenuItem,
            toPitchBookToPDFToolStripMenuItem});
        this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
        this.toolStripMenuItem1.Text = "Current Pitch Book";
        this.toolStripMenuItem1.Visible = false;
        this.toolStripMenuItem1.DropDownOpening += new System.EventHandler(this.toolStripMenuItem1_DropDownOpening);
        // 
        // toExcelToolStripMenuItem
        // 
        this.toExcelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("toExcelToolStripMenuItem.Image")));
        this.toExcelToolStripMenuItem.Name = "toExcelToolStripMenuItem";
        this.toExcelToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
        this.toExcelToolStripMenuItem.Text = "To Excel";
        this.toExcelToolStripMenuItem.Visible = false;
        this.toExcelToolStripMenuItem.Click += new System.EventHandler(this.toExcelToolStripMenuItem_Click);
        // 
        // toPitchBookToPDFToolStripMenuItem
        // 
        this.toPitchBookToPDFToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("toPitchBookToPDFToolStripMenuItem.Image")));
        this.toPitchBookToPDFToolStripMenuItem.Name = "toPitchBookToPDFToolStripMenuItem";
        this.toPitchBookToPDFToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
        this.toPitchBookToPDFToolStripMenuItem.Text = "To PDF";
        this.toPitchBookToPDFToolStripMenuItem.Click += new System.EventHandler(this.toPDFToolStripMenuItem_Click);
        // 
        // toolStripMenuItem4
        // 
        this.toolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toExcelToolStripMenuItem1,
            toPDFToolStripMenuItem1});
        this.toolStripMenuItem4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem4.Image")));
        this.toolStripMenuItem4.Name = "toolStripMenuItem4";
        this.toolStripMenuItem4.Size = new System.Drawing.Size(174, 22);
        this.toolStripMenuItem4.Text = "Current Report";
        this.toolStripMenuItem4.DropDownOpening += new System.EventHandler(this.toolStripMenuItem4_DropDownOpening);
        // 
        // toExcelToolStripMenuItem1
        // 
        this.toExcelToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toExcelToolStripMenuItem1.Image")));
        this.toExcelToolStripMenuItem1.Name = "toExcelToolStripMenuItem1";
        this.toExcelToolStripMenuItem1.Size = new System.Drawing.Size(117, 22);
        this.toExcelToolStripMenuItem1.Text = "To Excel";
        this.toExcelToolStripMenuItem1.Click += new System.EventHandler(this.toExcelToolStripMenuItem1_Click);
        // 
        // toPDFToolStripMenuItem1
        // 
        this.toPDFToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toPDFToolStripMenuItem1.Image")));
        this.toPDFToolStripMenuItem1.Name = "toPDFToolStripMenuItem1";
        this.toPDFToolStripMenuItem1.Size = new System.Drawing.Size(117, 22);
        this.toPDFToolStripMenuItem1.Text = "To PDF";
        this.toPDFToolStripMenuItem1.Click += new System.EventHandler(this.toPDFToolStripMenuItem1_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new System.Drawing.Size(6, 54);
        // 
        // toolStripButton1
        // 
        this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
        this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButton1.Name = "toolStripButton1";
        this.toolStripButton1.Size = new System.Drawing.Size(77, 51);
        this.toolStripButton1.Text = "User Manual";
        this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
        // 
        // ultraStatusBar1
        // 
        this.ultraStatusBar1.Controls.Add(this.labelSupport);
        this.ultraStatusBar1.Controls.Add(this.linkLabel1);
        this.ultraStatusBar1.Location = new System.Drawing.Point(0, 674);
        this.ultraStatusBar1.Name = "ultraStatusBar1";
        statusPanel1.Control = this.labelSupport;
        statusPanel1.Key = "Support";
        statusPanel1.MinWidth = 200;
        statusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Fixed;
        statusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ControlContainer;
        statusPanel1.Text = "   Customer Support (800) 888-8888";
        statusPanel1.Width = 200;
        statusPanel1.WrapText = Infragistics.Win.DefaultableBoolean.False;
        statusPanel2.Control = this.linkLabel1;
        statusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Fixed;
        statusPanel2.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ControlContainer;
        appearance20.FontData.BoldAsString = "True";
        appearance20.ForeColor = System.Drawing.Color.Red;
        appearance20.TextHAlignAsString = "Center";
        statusPanel3.Appearance = appearance20;
        statusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
        statusPanel4.DateTimeFormat = "        dddd, MMMM dd, yyyy   h:mm:ss tt";
        statusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Fixed;
        statusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Date;
        statusPanel4.Width = 114;
        this.ultraStatusBar1.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            statusPanel1,
            statusPanel2,
            statusPanel3,
            statusPanel4});
        this.ultraStatusBar1.Size = new System.Drawing.Size(1601, 23);
        this.ultraStatusBar1.TabIndex = 2;
        // 
        // printDialog
        // 
        this.printDialog.AllowPrintToFile = false;
        // 
        // toolTip1
        // 
        this.toolTip1.AutomaticDelay = 5;
        this.toolTip1.AutoPopDelay = 5000;
        this.toolTip1.InitialDelay = 5;
        this.toolTip1.OwnerDraw = true;
        this.toolTip1.ReshowDelay = 1;
        this.toolTip1.UseAnimation = false;
        this.toolTip1.UseFading = false;
        this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
        // 
        // menuStrip
        // 
        this.menuStrip.AllowMerge = false;
        this.menuStrip.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
        this.menuStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
        this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            fileMenu,
            editMenu,
            viewMenu,
            companyAnalysisToolStripMenuItem,
            printToolStripMenuItem,
            exportToolStripMenuItem,
            toolsMenu,
            helpMenu,
            toolStripMenuItemWindows});
        this.menuStrip.Location = new System.Drawing.Point(0, 0);
        this.menuStrip.MdiWindowListItem = toolStripMenuItemWindows;
        this.menuStrip.Name = "menuStrip";
        this.menuStrip.Size = new System.Drawing.Size(1601, 24);
        this.menuStrip.TabIndex = 4;
        this.menuStrip.Text = "MenuStrip";
        // 
        // fileMenu
        // 
        this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem2});
        this.fileMenu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
        this.fileMenu.Name = "fileMenu";
        this.fileMenu.Size = new System.Drawing.Size(37, 20);
        this.fileMenu.Text = "File";
        // 
        // toolStripMenuItem2
        // 
        this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        this.toolStripMenuItem2.Size = new System.Drawing.Size(92, 22);
        this.toolStripMenuItem2.Text = "E&xit";
        this.toolStripMenuItem2.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
        // 
        // editMenu
        // 
        this.editMenu.Enabled = false;
        this.editMenu.Name = "editMenu";
        this.editMenu.Size = new System.Drawing.Size(39, 20);
        this.editMenu.Text = "Edit";
        this.editMenu.Visible = false;
        // 
        // viewMenu
        // 
        this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            reportsListToolStripMenuItem,
            sharedPortfoliosToolStripMenuItem,
            userPortfoliosToolStripMenuItem});
        this.viewMenu.Name = "viewMenu";
        this.viewMenu.Size = new System.Drawing.Size(44, 20);
        this.viewMenu.Text = "View";
        // 
        // reportsListToolStripMenuItem
        // 
        this.reportsListToolStripMenuItem.Checked = true;
        this.reportsListToolStripMenuItem.CheckOnClick = true;
        this.reportsListToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.reportsListToolStripMenuItem.Name = "reportsListToolStripMenuItem";
        this.reportsListToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
        this.reportsListToolStripMenuItem.Text = "Reports List";
        this.reportsListToolStripMenuItem.Click += new System.EventHandler(this.reportsListToolStripMenuItem_Click);
        // 
        // sharedPortfoliosToolStripMenuItem
        // 
        this.sharedPortfoliosToolStripMenuItem.CheckOnClick = true;
        this.sharedPortfoliosToolStripMenuItem.Name = "sharedPortfoliosToolStripMenuItem";
        this.sharedPortfoliosToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
        this.sharedPortfoliosToolStripMenuItem.Text = "Shared Portfolios";
        this.sharedPortfoliosToolStripMenuItem.Click += new System.EventHandler(this.sharedPortfoliosToolStripMenuItem_Click);
        // 
        // userPortfoliosToolStripMenuItem
        // 
        this.userPortfoliosToolStripMenuItem.CheckOnClick = true;
        this.userPortfoliosToolStripMenuItem.Name = "userPortfoliosToolStripMenuItem";
        this.userPortfoliosToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
        this.userPortfoliosToolStripMenuItem.Text = "User Portfolios";
        this.userPortfoliosToolStripMenuItem.Click += new System.EventHandler(this.userPortfoliosToolStripMenuItem_Click);
        // 
        // companyAnalysisToolStripMenuItem
        // 
        this.companyAnalysisToolStripMenuItem.Name = "companyAnalysisToolStripMenuItem";
        this.companyAnalysisToolStripMenuItem.Size = new System.Drawing.Size(117, 20);
        this.companyAnalysisToolStripMenuItem.Text = "Company Analysis";
        this.companyAnalysisToolStripMenuItem.Click += new System.EventHandler(this.companyAnalysisToolStripMenuItem_Click);
        // 
        // printToolStripMenuItem
        // 
        this.printToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            printPreviewToolStripMenuItem,
            PrintCurrentReportToolStripMenuItem,
            printCurrentPitchBookToolStripMenuItem,
            printerSetupToolStripMenuItem});
        this.printToolStripMenuItem.Name = "printToolStripMenuItem";
        this.printToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
        this.printToolStripMenuItem.Text = "Print";
        this.printToolStripMenuItem.DropDownOpening += new System.EventHandler(this.printToolStripMenuItem_DropDownOpening);
        // 
        // printPreviewToolStripMenuItem
        // 
        this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
        this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
        this.printPreviewToolStripMenuItem.Text = "Print Preview";
        this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
        // 
        // PrintCurrentReportToolStripMenuItem
        // 
        this.PrintCurrentReportToolStripMenuItem.Name = "PrintCurrentReportToolStripMenuItem";
        this.PrintCurrentReportToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
        this.PrintCurrentReportToolStripMenuItem.Text = "Print Current Report";
        this.PrintCurrentReportToolStripMenuItem.Click += new System.EventHandler(this.PrintCurrentReportToolStripMenuItem_Click);
        // 
        // printCurrentPitchBookToolStripMenuItem
        // 
        this.printCurrentPitchBookToolStripMenuItem.Name = "printCurrentPitchBookToolStripMenuItem";
        this.printCurrentPitchBookToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
        this.printCurrentPitchBookToolStripMenuItem.Text = "Print Current Pitch Book";
        this.printCurrentPitchBookToolStripMenuItem.Click += new System.EventHandler(this.printCurrentPitchBookToolStripMenuItem_Click);
        // 
        // printerSetupToolStripMenuItem
        // 
        this.printerSetupToolStripMenuItem.Name = "printerSetupToolStripMenuItem";
        this.printerSetupToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
        this.printerSetupToolStripMenuItem.Text = "Printer Setup";
        this.printerSetupToolStripMenuItem.Click += new System.EventHandler(this.printerSetupToolStripMenuItem_Click);
        // 
        // exportToolStripMenuItem
        // 
        this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            currentPitchBookToolStripMenuItem,
            currentReportToolStripMenuItem});
        this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
        this.exportToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
        this.exportToolStripMenuItem.Text = "Export";
        this.exportToolStripMenuItem.DropDownOpening += new System.EventHandler(this.exportToolStripMenuItem_DropDownOpening);
        // 
        // currentPitchBookToolStripMenuItem
        // 
        this.currentPitchBookToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toExcelToolStripMenuItem2,
            toPDFToolStripMenuItem2});
        this.currentPitchBookToolStripMenuItem.Name = "currentPitchBookToolStripMenuItem";
        this.currentPitchBookToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.currentPitchBookToolStripMenuItem.Text = "Current Pitch Book";
        this.currentPitchBookToolStripMenuItem.Visible = false;
        // 
        // toExcelToolStripMenuItem2
        // 
        this.toExcelToolStripMenuItem2.Enabled = false;
        this.toExcelToolStripMenuItem2.Name = "toExcelToolStripMenuItem2";
        this.toExcelToolStripMenuItem2.Size = new System.Drawing.Size(117, 22);
        this.toExcelToolStripMenuItem2.Text = "To Excel";
        this.toExcelToolStripMenuItem2.Click += new System.EventHandler(this.toExcelToolStripMenuItem2_Click);
        // 
        // toPDFToolStripMenuItem2
        // 
        this.toPDFToolStripMenuItem2.Enabled = false;
        this.toPDFToolStripMenuItem2.Name = "toPDFToolStripMenuItem2";
        this.toPDFToolStripMenuItem2.Size = new System.Drawing.Size(117, 22);
        this.toPDFToolStripMenuItem2.Text = "To PDF";
        this.toPDFToolStripMenuItem2.Click += new System.EventHandler(this.toPDFToolStripMenuItem2_Click);
        // 
        // currentReportToolStripMenuItem
        // 
        this.currentReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toExcelToolStripMenuItem3,
            toPDFToolStripMenuItem3});
        this.currentReportToolStripMenuItem.Name = "currentReportToolStripMenuItem";
        this.currentReportToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
        this.currentReportToolStripMenuItem.Text = "Current Report";
        // 
        // toExcelToolStripMenuItem3
        // 
        this.toExcelToolStripMenuItem3.Name = "toExcelToolStripMenuItem3";
        this.toExcelToolStripMenuItem3.Size = new System.Drawing.Size(117, 22);
        this.toExcelToolStripMenuItem3.Text = "To Excel";
        this.toExcelToolStripMenuItem3.Click += new System.EventHandler(this.toExcelToolStripMenuItem3_Click);
        // 
        // toPDFToolStripMenuItem3
        // 
        this.toPDFToolStripMenuItem3.Name = "toPDFToolStripMenuItem3";
        this.toPDFToolStripMenuItem3.Size = new System.Drawing.Size(117, 22);
        this.toPDFToolStripMenuItem3.Text = "To PDF";
        this.toPDFToolStripMenuItem3.Click += new System.EventHandler(this.toPDFToolStripMenuItem3_Click);
        // 
        // toolsMenu
        // 
        this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            customVariablesToolStripMenuItem,
            toolStripMenuItem3});
        this.toolsMenu.Name = "toolsMenu";
        this.toolsMenu.Size = new System.Drawing.Size(48, 20);
        this.toolsMenu.Text = "Tools";
        this.toolsMenu.DropDownOpening += new System.EventHandler(this.toolStripDropDownTools_DropDownOpening);
        // 
        // customVariablesToolStripMenuItem
        // 
        this.customVariablesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem10,
            toolStripMenuItem11,
            toolStripMenuItem12});
        this.customVariablesToolStripMenuItem.Name = "customVariablesToolStripMenuItem";
        this.customVariablesToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
        this.customVariablesToolStripMenuItem.Text = "Custom Variables";
        this.customVariablesToolStripMenuItem.Visible = false;
        this.customVariablesToolStripMenuItem.Click += new System.EventHandler(this.customVariablesToolStripMenuItem_Click);
        // 
        // toolStripMenuItem10
        // 
        this.toolStripMenuItem10.Name = "toolStripMenuItem10";
        this.toolStripMenuItem10.Size = new System.Drawing.Size(112, 22);
        this.toolStripMenuItem10.Text = "Edit";
        this.toolStripMenuItem10.Visible = false;
        this.toolStripMenuItem10.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
        // 
        // toolStripMenuItem11
        // 
        this.toolStripMenuItem11.Name = "toolStripMenuItem11";
        this.toolStripMenuItem11.Size = new System.Drawing.Size(112, 22);
        this.toolStripMenuItem11.Text = "Import";
        this.toolStripMenuItem11.Visible = false;
        this.toolStripMenuItem11.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
        // 
        // toolStripMenuItem12
        // 
        this.toolStripMenuItem12.Name = "toolStripMenuItem12";
        this.toolStripMenuItem12.Size = new System.Drawing.Size(112, 22);
        this.toolStripMenuItem12.Text = "Upload";
        this.toolStripMenuItem12.Visible = false;
        this.toolStripMenuItem12.Click += new System.EventHandler(this.uploadToolStripMenuItem_Click);
        // 
        // toolStripMenuItem3
        // 
        this.toolStripMenuItem3.Name = "toolStripMenuItem3";
        this.toolStripMenuItem3.Size = new System.Drawing.Size(166, 22);
        this.toolStripMenuItem3.Text = "Options...";
        this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
        // 
        // helpMenu
        // 
        this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            belriVexHelpToolStripMenuItem,
            belriVexDatabaseToolStripMenuItem,
            toolStripMenuItem9,
            aboutToolStripMenuItem});
        this.helpMenu.Name = "helpMenu";
        this.helpMenu.Size = new System.Drawing.Size(44, 20);
        this.helpMenu.Text = "Help";
        // 
        // belriVexHelpToolStripMenuItem
        // 
        this.belriVexHelpToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("belriVexHelpToolStripMenuItem.Image")));
        this.belriVexHelpToolStripMenuItem.Name = "belriVexHelpToolStripMenuItem";
        this.belriVexHelpToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
        this.belriVexHelpToolStripMenuItem.Text = "User Manual";
        this.belriVexHelpToolStripMenuItem.Click += new System.EventHandler(this.belriVexHelpToolStripMenuItem_Click);
        // 
        // belriVexDatabaseToolStripMenuItem
        // 
        this.belriVexDatabaseToolStripMenuItem.Name = "belriVexDatabaseToolStripMenuItem";
        this.belriVexDatabaseToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
        this.belriVexDatabaseToolStripMenuItem.Text = "BELRIVEX Database";
        this.belriVexDatabaseToolStripMenuItem.Click += new System.EventHandler(this.belriVexDatabaseToolStripMenuItem_Click);
        // 
        // toolStripMenuItem9
        // 
        this.toolStripMenuItem9.Name = "toolStripMenuItem9";
        this.toolStripMenuItem9.Size = new System.Drawing.Size(147, 6);
        // 
        // aboutToolStripMenuItem
        // 
        this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
        this.aboutToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
        this.aboutToolStripMenuItem.Text = "About ... ";
        this.aboutToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
        // 
        // toolStripMenuItemWindows
        // 
        this.toolStripMenuItemWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem5,
            toolStripMenuItem6,
            toolStripMenuItem7,
            toolStripMenuItem8});
        this.toolStripMenuItemWindows.Name = "toolStripMenuItemWindows";
        this.toolStripMenuItemWindows.Size = new System.Drawing.Size(68, 20);
        this.toolStripMenuItemWindows.Text = "Windows";
        this.toolStripMenuItemWindows.Visible = false;
        // 
        // toolStripMenuItem5
        // 
        this.toolStripMenuItem5.Name = "toolStripMenuItem5";
        this.toolStripMenuItem5.Size = new System.Drawing.Size(151, 22);
        this.toolStripMenuItem5.Text = "Cascade";
        this.toolStripMenuItem5.Click += new System.EventHandler(this.cascadeToolStripMenuItem_Click);
        // 
        // toolStripMenuItem6
        // 
        this.toolStripMenuItem6.Name = "toolStripMenuItem6";
        this.toolStripMenuItem6.Size = new System.Drawing.Size(151, 22);
        this.toolStripMenuItem6.Text = "Tile Vertical";
        this.toolStripMenuItem6.Click += new System.EventHandler(this.tileVerticalToolStripMenuItem_Click);
        // 
        // toolStripMenuItem7
        // 
        this.toolStripMenuItem7.Name = "toolStripMenuItem7";
        this.toolStripMenuItem7.Size = new System.Drawing.Size(151, 22);
        this.toolStripMenuItem7.Text = "Tile Horizontal";
        this.toolStripMenuItem7.Click += new System.EventHandler(this.tileHorizontalToolStripMenuItem_Click);
        // 
        // toolStripMenuItem8
        // 
        this.toolStripMenuItem8.Name = "toolStripMenuItem8";
        this.toolStripMenuItem8.Size = new System.Drawing.Size(151, 22);
        this.toolStripMenuItem8.Text = "Close All";
        this.toolStripMenuItem8.Click += new System.EventHandler(this.closeAllToolStripMenuItem_Click);
        // 
        // ultraDockManagerPlatform
        // 
        this.ultraDockManagerPlatform.AnimationSpeed = Infragistics.Win.UltraWinDock.AnimationSpeed.UltraSlow;
        this.ultraDockManagerPlatform.AutoHideDelay = 1;
        this.ultraDockManagerPlatform.CompressUnpinnedTabs = false;
        dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
        dockableControlPane1.Control = this.panelLeftNavigationPad;
        dockableControlPane1.FlyoutSize = new System.Drawing.Size(304, -1);
        dockableControlPane1.Key = "LeftNavigationPad";
        dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(13, 94, 309, 452);
        dockableControlPane1.Pinned = false;
        dockableControlPane1.Settings.AllowPin = Infragistics.Win.DefaultableBoolean.False;
        dockableControlPane1.Size = new System.Drawing.Size(100, 100);
        dockableControlPane1.Text = "List Of Reports";
        dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
        dockAreaPane1.Size = new System.Drawing.Size(265, 600);
        dockAreaPane1.TextTab = "";
        this.ultraDockManagerPlatform.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
        this.ultraDockManagerPlatform.HostControl = this;
        this.ultraDockManagerPlatform.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.SingleDocked;
        this.ultraDockManagerPlatform.ShowCloseButton = false;
        this.ultraDockManagerPlatform.SplitterBarWidth = 3;
        appearance6.BackColor = System.Drawing.Color.LightSteelBlue;
        appearance6.BackColor2 = System.Drawing.Color.White;
        appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
        this.ultraDockManagerPlatform.UnpinnedTabAreaAppearance = appearance6;
        this.ultraDockManagerPlatform.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2007ToolWindow;
        this.ultraDockManagerPlatform.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ultraDockManagerPlatform_MouseLeaveElement);
        // 
        // _FormPlatformUnpinnedTabAreaLeft
        // 
        this._FormPlatformUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this._FormPlatformUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this._FormPlatformUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 78);
        this._FormPlatformUnpinnedTabAreaLeft.Name = "_FormPlatformUnpinnedTabAreaLeft";
        this._FormPlatformUnpinnedTabAreaLeft.Owner = this.ultraDockManagerPlatform;
        this._FormPlatformUnpinnedTabAreaLeft.Size = new System.Drawing.Size(21, 596);
        this._FormPlatformUnpinnedTabAreaLeft.TabIndex = 6;
        // 
        // _FormPlatformUnpinnedTabAreaRight
        // 
        this._FormPlatformUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
        this._FormPlatformUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this._FormPlatformUnpinnedTabAreaRight.Location = new System.Drawing.Point(1601, 78);
        this._FormPlatformUnpinnedTabAreaRight.Name = "_FormPlatformUnpinnedTabAreaRight";
        this._FormPlatformUnpinnedTabAreaRight.Owner = this.ultraDockManagerPlatform;
        this._FormPlatformUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 596);
        this._FormPlatformUnpinnedTabAreaRight.TabIndex = 7;
        // 
        // _FormPlatformUnpinnedTabAreaTop
        // 
        this._FormPlatformUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
        this._FormPlatformUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this._FormPlatformUnpinnedTabAreaTop.Location = new System.Drawing.Point(21, 78);
        this._FormPlatformUnpinnedTabAreaTop.Name = "_FormPlatformUnpinnedTabAreaTop";
        this._FormPlatformUnpinnedTabAreaTop.Owner = this.ultraDockManagerPlatform;
        this._FormPlatformUnpinnedTabAreaTop.Size = new System.Drawing.Size(1580, 0);
        this._FormPlatformUnpinnedTabAreaTop.TabIndex = 8;
        // 
        // _FormPlatformUnpinnedTabAreaBottom
        // 
        this._FormPlatformUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this._FormPlatformUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this._FormPlatformUnpinnedTabAreaBottom.Location = new System.Drawing.Point(21, 674);
        this._FormPlatformUnpinnedTabAreaBottom.Name = "_FormPlatformUnpinnedTabAreaBottom";
        this._FormPlatformUnpinnedTabAreaBottom.Owner = this.ultraDockManagerPlatform;
        this._FormPlatformUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1580, 0);
        this._FormPlatformUnpinnedTabAreaBottom.TabIndex = 9;
        // 
        // _FormPlatformAutoHideControl
        // 
        this._FormPlatformAutoHideControl.Controls.Add(this.dockableWindow1);
        this._FormPlatformAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this._FormPlatformAutoHideControl.Location = new System.Drawing.Point(21, 78);
        this._FormPlatformAutoHideControl.Name = "_FormPlatformAutoHideControl";
        this._FormPlatformAutoHideControl.Owner = this.ultraDockManagerPlatform;
        this._FormPlatformAutoHideControl.Size = new System.Drawing.Size(27, 596);
        this._FormPlatformAutoHideControl.TabIndex = 10;
        // 
        // dockableWindow1
        // 
        this.dockableWindow1.Controls.Add(this.panelLeftNavigationPad);
        this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
        this.dockableWindow1.Name = "dockableWindow1";
        this.dockableWindow1.Owner = this.ultraDockManagerPlatform;
        this.dockableWindow1.Size = new System.Drawing.Size(304, 596);
        this.dockableWindow1.TabIndex = 14;
        // 
        // windowDockingArea1
        // 
        this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
        this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.windowDockingArea1.Location = new System.Drawing.Point(21, 70);
        this.windowDockingArea1.Name = "windowDockingArea1";
        this.windowDockingArea1.Owner = this.ultraDockManagerPlatform;
        this.windowDockingArea1.Size = new System.Drawing.Size(268, 600);
        this.windowDockingArea1.TabIndex = 12;
        // 
        // FormPlatform
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
        this.ClientSize = new System.Drawing.Size(1601, 697);
        this.Controls.Add(this._FormPlatformAutoHideControl);
        this.Controls.Add(this.windowDockingArea1);
        this.Controls.Add(this._FormPlatformUnpinnedTabAreaTop);
        this.Controls.Add(this._FormPlatformUnpinnedTabAreaBottom);
        this.Controls.Add(this._FormPlatformUnpinnedTabAreaRight);
        this.Controls.Add(this._FormPlatformUnpinnedTabAreaLeft);
        this.Controls.Add(this.toolStrip1);
        this.Controls.Add(this.menuStrip);
        this.Controls.Add(this.ultraStatusBar1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.IsMdiContainer = true;
        this.MainMenuStrip = this.menuStrip;
        this.Name = "FormPlatform";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Dorvera Portfolio Monitor";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Activated += new System.EventHandler(this.FormPlatform_Activated);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPlatform_FormClosing);
        this.Load += new System.EventHandler(this.FormPlatform_Load);
        this.Shown += new System.EventHandler(this.FormPlatform_Shown);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormPlatform_MouseDown);
        this.panelLeftNavigationPad.ResumeLayout(false);
        this.tabControlLeftNavigation.ResumeLayout(false);
        this.tabPageUser.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarUser)).EndInit();
        this.ultraExplorerBarUser.ResumeLayout(false);
        this.tabPageShared.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarShared)).EndInit();
        this.ultraExplorerBarShared.ResumeLayout(false);
        this.tabPageDorvera.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarDorvera)).EndInit();
        this.ultraExplorerBarDorvera.ResumeLayout(false);
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar1)).EndInit();
        this.ultraStatusBar1.ResumeLayout(false);
        this.menuStrip.ResumeLayout(false);
        this.menuStrip.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ultraDockManagerPlatform)).EndInit();
        this._FormPlatformAutoHideControl.ResumeLayout(false);
        this.dockableWindow1.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
