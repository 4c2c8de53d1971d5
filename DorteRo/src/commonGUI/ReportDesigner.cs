/*
 * Builds the report designer window: an action toolbar and shared tools under one toolbar manager,
 * an auto-hidden left pane of elements, print and file dialogs, and event handlers for the form
 * and its controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Compression;
using System.Threading;
using DorteRo.BaseControls;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinScrollBar;

namespace DorteRo.commonGUI
{
    public partial class ReportDesigner : System.Windows.Forms.Form
    {
        #region System Components

        /// <summary>
        /// Each ControlContainerTool finds its hosted control through a ControlName string, which
        /// must match the Name of cbPageLayout, panelCompare or tickerControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDesigner));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ActionToolBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ActionToolbat");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerToolCboLayout = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ReportLayout");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolOpen = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Open");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSaveAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDeleteReport = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteReport");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolAdd = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Item");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Item");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolLayout = new Infragistics.Win.UltraWinToolbars.ButtonTool("Layout");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerComboCompare = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Compare");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerToolTicker = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("MainTicker");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRefresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolHelp = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool ContextMenuAdd = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Add");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZrsElementAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSElement");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolFreeText = new Infragistics.Win.UltraWinToolbars.ButtonTool("Free Text");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPageAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("Page");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolHeader = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Header", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolFooter = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Footer", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolPageElementAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("Page");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZrsElementCtxAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("ZRSElement");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolFreeTextCtxAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("Free Text");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolHeaderCtxAdd = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Header", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonToolFooterCtxAdd = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Footer", "");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool buttonToolCompareCtxAdd = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Compare");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool popupMenuNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuOpen = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Open");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonEditItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit Item");
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonLayout = new Infragistics.Win.UltraWinToolbars.ButtonTool("Layout");
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonDeleteItem = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete Item");
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonRefresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("Refresh");
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool popupMenuPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool popupMenuDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("DeleteReport");
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool popupTickerPlaceHolder = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("MainTicker");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool popupLayout = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ReportLayout");
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool popupMenuHelp = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane _ReportDesigner_Toolbars_Dock_Area_Left1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("fa867a9a-fe17-4470-aeb4-9909c1402d97"));
            Infragistics.Win.UltraWinDock.DockableControlPane floatDockablePaneElements = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("5b06113e-cc0f-4961-b25e-dbfe0ebab31f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("fa867a9a-fe17-4470-aeb4-9909c1402d97"), -1);
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            this.panelLeftToolBox = new System.Windows.Forms.Panel();
            this.ultraExplorerBarZrsElements = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.cbPageLayout = new System.Windows.Forms.ComboBox();
            this.panelCompare = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxCompare = new System.Windows.Forms.ComboBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panelReportPad = new System.Windows.Forms.Panel();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.panelToolbar = new System.Windows.Forms.Panel();
            this.tickerControl = new DorteRo.BaseControls.TickerControl();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.ReportDesigner_Fill_Panel = new System.Windows.Forms.Panel();
            this.panelBottomFiller = new System.Windows.Forms.Panel();
            this.panelFiller = new System.Windows.Forms.Panel();
            this._ReportDesigner_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ReportDesigner_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportDesigner_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportDesigner_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ultraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._ReportDesignerUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ReportDesignerUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ReportDesignerUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ReportDesignerUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ReportDesignerAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.ultraStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.timerPrint = new System.Windows.Forms.Timer(this.components);
            this.panelReportsPreview = new System.Windows.Forms.Panel();
            this.timerReportPreview = new System.Windows.Forms.Timer(this.components);
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.panelLeftToolBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarZrsElements)).BeginInit();
            this.panelCompare.SuspendLayout();
            this.panelToolbar.SuspendLayout();
            this.ReportDesigner_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).BeginInit();
            this._ReportDesignerAutoHideControl.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLeftToolBox
            // 
            this.panelLeftToolBox.Controls.Add(this.ultraExplorerBarZrsElements);
            this.panelLeftToolBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.panelLeftToolBox.Location = new System.Drawing.Point(0, 20);
            this.panelLeftToolBox.Name = "panelLeftToolBox";
            this.panelLeftToolBox.Size = new System.Drawing.Size(263, 609);
            this.panelLeftToolBox.TabIndex = 4;
            // 
            // ultraExplorerBarZrsElements
            // 
            this.ultraExplorerBarZrsElements.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.UltraFast;
            appearance1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ultraExplorerBarZrsElements.Appearance = appearance1;
            this.ultraExplorerBarZrsElements.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Text = "New Group";
            this.ultraExplorerBarZrsElements.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.ultraExplorerBarZrsElements.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBarZrsElements.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBarZrsElements.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBarZrsElements.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBarZrsElements.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarZrsElements.Name = "ultraExplorerBarZrsElements";
            this.ultraExplorerBarZrsElements.NavigationAllowGroupReorder = false;
            appearance2.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance2.BackColor2 = System.Drawing.Color.LightSteelBlue;
            scrollBarLook1.Appearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance3.BackColor2 = System.Drawing.Color.LightSteelBlue;
            scrollBarLook1.ThumbAppearance = appearance3;
            this.ultraExplorerBarZrsElements.ScrollBarLook = scrollBarLook1;
            this.ultraExplorerBarZrsElements.Size = new System.Drawing.Size(263, 609);
            this.ultraExplorerBarZrsElements.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.ultraExplorerBarZrsElements.TabIndex = 0;
            this.ultraExplorerBarZrsElements.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this.ultraExplorerBarZrsElements.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cbPageLayout
            // 
            this.cbPageLayout.BackColor = System.Drawing.Color.Lavender;
            this.cbPageLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            this.cbPageLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPageLayout.FormattingEnabled = true;
            this.cbPageLayout.Items.AddRange(new object[] {
            "Portrait",
            "Landscape"});
            this.cbPageLayout.Location = new System.Drawing.Point(50, 12);
            this.cbPageLayout.Name = "cbPageLayout";
            this.cbPageLayout.Size = new System.Drawing.Size(69, 21);
            this.cbPageLayout.TabIndex = 0;
            this.cbPageLayout.SelectedIndexChanged += new System.EventHandler(this.cbPageLayout_SelectedIndexChanged);
            // 
            // panelCompare
            // 
            this.panelCompare.Controls.Add(this.label1);
            this.panelCompare.Controls.Add(this.comboBoxCompare);
            this.panelCompare.Location = new System.Drawing.Point(579, 6);
            this.panelCompare.Name = "panelCompare";
            this.panelCompare.Size = new System.Drawing.Size(122, 42);
            this.panelCompare.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Compare Vs.:";
            // 
            // comboBoxCompare
            // 
            this.comboBoxCompare.BackColor = System.Drawing.Color.Lavender;
            this.comboBoxCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCompare.DropDownWidth = 130;
            this.comboBoxCompare.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxCompare.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCompare.FormattingEnabled = true;
            this.comboBoxCompare.Items.AddRange(new object[] {
            "Global Sector",
            "Dorvera Industry",
            "Dorvera Econ Sector",
            "Dorvera SubIndustry",
            "S&P 500 Eq. Wt.",
            "S&P 500 Mkt. Wt.",
            "Peer Group",
            "None"});
            this.comboBoxCompare.Location = new System.Drawing.Point(5, 17);
            this.comboBoxCompare.Name = "comboBoxCompare";
            this.comboBoxCompare.Size = new System.Drawing.Size(111, 22);
            this.comboBoxCompare.TabIndex = 11;
            this.toolTip1.SetToolTip(this.comboBoxCompare, "Set Compare For Selected Report Element");
            this.comboBoxCompare.SelectedIndexChanged += new System.EventHandler(this.comboBoxCompare_SelectedIndexChanged);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ticker list.bmp");
            this.imageList.Images.SetKeyName(1, "Open1.bmp");
            this.imageList.Images.SetKeyName(2, "Save.ico");
            this.imageList.Images.SetKeyName(3, "Print.ico");
            this.imageList.Images.SetKeyName(4, "Scale out.bmp");
            this.imageList.Images.SetKeyName(5, "lookup-blue3.bmp");
            this.imageList.Images.SetKeyName(6, "edit ticker list.bmp");
            this.imageList.Images.SetKeyName(7, "Red-Cross.ico");
            this.imageList.Images.SetKeyName(8, "Reset1b.ico");
            this.imageList.Images.SetKeyName(9, "line-blue2.bmp");
            this.imageList.Images.SetKeyName(10, "Pear Group-blue.bmp");
            this.imageList.Images.SetKeyName(11, "Data2.bmp");
            this.imageList.Images.SetKeyName(12, "Layout.bmp");
            this.imageList.Images.SetKeyName(13, "S-info.png");
            // 
            // panelReportPad
            // 
            this.panelReportPad.AutoScroll = true;
            this.panelReportPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelReportPad.Location = new System.Drawing.Point(0, 10);
            this.panelReportPad.Name = "panelReportPad";
            this.panelReportPad.Size = new System.Drawing.Size(994, 603);
            this.panelReportPad.TabIndex = 0;
            this.panelReportPad.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panelReportPad_Scroll);
            this.panelReportPad.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelReportPad_MouseClick);
            // 
            // printDocument1
            // 
            this.printDocument1.OriginAtMargins = true;
            // 
            // printDialog1
            // 
            this.printDialog1.AllowSomePages = true;
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // panelToolbar
            // 
            this.panelToolbar.BackColor = System.Drawing.Color.Lavender;
            this.panelToolbar.Controls.Add(this.tickerControl);
            this.panelToolbar.Location = new System.Drawing.Point(0, 0);
            this.panelToolbar.Name = "panelToolbar";
            this.panelToolbar.Size = new System.Drawing.Size(943, 62);
            this.panelToolbar.TabIndex = 1;
            this.panelToolbar.Visible = false;
            // 
            // tickerControl
            // 
            this.tickerControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tickerControl.Location = new System.Drawing.Point(267, 16);
            this.tickerControl.Name = "tickerControl";
            this.tickerControl.Size = new System.Drawing.Size(111, 30);
            this.tickerControl.TabIndex = 12;
            this.tickerControl.Ticker = "";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.CheckPathExists = false;
            this.saveFileDialog.DefaultExt = "*.repdef";
            this.saveFileDialog.Filter = "Report Definition|*.repdef";
            this.saveFileDialog.Title = "Save Report Definition";
            // 
            // openFileDialog
            // 
            this.openFileDialog.CheckFileExists = false;
            this.openFileDialog.DefaultExt = "*.repdef";
            this.openFileDialog.Filter = "Report Definition|*.repdef";
            this.openFileDialog.Title = "Open Report Definition";
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolBar.Images.SetKeyName(0, "file.ico");
            this.imageListToolBar.Images.SetKeyName(1, "OPEN.ico");
            this.imageListToolBar.Images.SetKeyName(2, "SAVE.ico");
            this.imageListToolBar.Images.SetKeyName(3, "Print.ico");
            this.imageListToolBar.Images.SetKeyName(4, "Financial Statememnts1.ico");
            this.imageListToolBar.Images.SetKeyName(5, "EDIT2.ico");
            this.imageListToolBar.Images.SetKeyName(6, "LAYOUT.ico");
            this.imageListToolBar.Images.SetKeyName(7, "document_delete_256.png");
            this.imageListToolBar.Images.SetKeyName(8, "Refresh - Blue.ico");
            this.imageListToolBar.Images.SetKeyName(9, "Close.ico");
            this.imageListToolBar.Images.SetKeyName(10, "Apply.ico");
            this.imageListToolBar.Images.SetKeyName(11, "write_icon.ico");
            this.imageListToolBar.Images.SetKeyName(12, "Valuation1.bmp");
            this.imageListToolBar.Images.SetKeyName(13, "Trash-icon.png");
            this.imageListToolBar.Images.SetKeyName(14, "CustomView.ico");
            this.imageListToolBar.Images.SetKeyName(15, "Peer Comparisons2.ico");
            this.imageListToolBar.Images.SetKeyName(16, "LOOKUP.ico");
            this.imageListToolBar.Images.SetKeyName(17, "DELETE.ico");
            this.imageListToolBar.Images.SetKeyName(18, "NEW1.ico");
            this.imageListToolBar.Images.SetKeyName(19, "Documents.ico");
            this.imageListToolBar.Images.SetKeyName(20, "Delete3.ico");
            this.imageListToolBar.Images.SetKeyName(21, "Recycle-Bin-full-icon.png");
            this.imageListToolBar.Images.SetKeyName(22, "Delete5.ico");
            this.imageListToolBar.Images.SetKeyName(23, "S-info.ico");
            // 
            // ReportDesigner_Fill_Panel
            // 
            this.ReportDesigner_Fill_Panel.Controls.Add(this.panelReportPad);
            this.ReportDesigner_Fill_Panel.Controls.Add(this.panelBottomFiller);
            this.ReportDesigner_Fill_Panel.Controls.Add(this.panelFiller);
            this.ReportDesigner_Fill_Panel.Controls.Add(this.panelToolbar);
            this.ReportDesigner_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ReportDesigner_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportDesigner_Fill_Panel.Location = new System.Drawing.Point(21, 54);
            this.ReportDesigner_Fill_Panel.Name = "ReportDesigner_Fill_Panel";
            this.ReportDesigner_Fill_Panel.Size = new System.Drawing.Size(994, 623);
            this.ReportDesigner_Fill_Panel.TabIndex = 0;
            // 
            // panelBottomFiller
            // 
            this.panelBottomFiller.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottomFiller.Location = new System.Drawing.Point(0, 613);
            this.panelBottomFiller.Name = "panelBottomFiller";
            this.panelBottomFiller.Size = new System.Drawing.Size(994, 10);
            this.panelBottomFiller.TabIndex = 3;
            // 
            // panelFiller
            // 
            this.panelFiller.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFiller.Location = new System.Drawing.Point(0, 0);
            this.panelFiller.Name = "panelFiller";
            this.panelFiller.Size = new System.Drawing.Size(994, 10);
            this.panelFiller.TabIndex = 2;
            // 
            // _ReportDesigner_Toolbars_Dock_Area_Left
            // 
            this._ReportDesigner_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportDesigner_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.Lavender;
            this._ReportDesigner_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ReportDesigner_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportDesigner_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 54);
            this._ReportDesigner_Toolbars_Dock_Area_Left.Name = "_ReportDesigner_Toolbars_Dock_Area_Left";
            this._ReportDesigner_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 623);
            this._ReportDesigner_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            appearance4.BackColor = System.Drawing.Color.Lavender;
            this.ultraToolbarsManager1.Appearance = appearance4;
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListLarge = this.imageListToolBar;
            this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
            this.ultraToolbarsManager1.ImageSizeLarge = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 50;
            this.ultraToolbarsManager1.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
            this.ultraToolbarsManager1.ShowShortcutsInToolTips = true;
            ActionToolBar.DockedColumn = 0;
            ActionToolBar.DockedRow = 0;
            ActionToolBar.IsMainMenuBar = true;
            controlContainerToolCboLayout.CanSetWidth = true;
            controlContainerToolCboLayout.ControlName = "cbPageLayout";
            controlContainerToolCboLayout.InstanceProps.Width = 69;
            popupMenuToolOpen.InstanceProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuToolAdd.InstanceProps.IsFirstInGroup = true;
            popupMenuToolAdd.InstanceProps.RecentlyUsed = false;
            controlContainerComboCompare.CanSetWidth = true;
            controlContainerComboCompare.ControlName = "panelCompare";
            controlContainerComboCompare.InstanceProps.Width = 122;
            controlContainerToolTicker.CanSetWidth = true;
            controlContainerToolTicker.ControlName = "tickerControl";
            controlContainerToolTicker.InstanceProps.IsFirstInGroup = true;
            controlContainerToolTicker.InstanceProps.Width = 111;
            buttonToolHelp.InstanceProps.IsFirstInGroup = true;
            ActionToolBar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolNew,
            controlContainerToolCboLayout,
            popupMenuToolOpen,
            buttonToolSaveAs,
            buttonToolPrint,
            buttonToolDeleteReport,
            popupMenuToolAdd,
            buttonToolDelete,
            buttonToolEdit,
            buttonToolLayout,
            controlContainerComboCompare,
            controlContainerToolTicker,
            buttonToolRefresh,
            buttonToolHelp,
            buttonToolClose});
            ActionToolBar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ActionToolBar.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ActionToolBar.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ActionToolBar.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ActionToolBar.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ActionToolBar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ActionToolBar.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Bottom";
            ActionToolBar.Settings.Appearance = appearance5;
            ActionToolBar.Settings.CaptionPlacement = Infragistics.Win.TextPlacement.RightOfImage;
            ActionToolBar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ActionToolBar.Text = "ActionToolbat";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ActionToolBar});
            appearance6.Image = 4;
            ContextMenuAdd.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            appearance7.Image = 4;
            ContextMenuAdd.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            ContextMenuAdd.SharedPropsInternal.Caption = "Add Element";
            ContextMenuAdd.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ContextMenuAdd.SharedPropsInternal.ShowInCustomizer = false;
            ContextMenuAdd.SharedPropsInternal.ToolTipText = "Add Report\'s Element";
            appearance8.Image = 10;
            buttonToolPageAdd.InstanceProps.AppearancesLarge.Appearance = appearance8;
            appearance9.Image = 10;
            buttonToolPageAdd.InstanceProps.AppearancesSmall.Appearance = appearance9;
            buttonToolPageAdd.InstanceProps.IsFirstInGroup = true;
            stateButtonToolHeader.Checked = true;
            stateButtonToolHeader.InstanceProps.IsFirstInGroup = true;
            stateButtonToolHeader.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonToolFooter.Checked = true;
            stateButtonToolFooter.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            ContextMenuAdd.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolZrsElementAdd,
            buttonToolFreeText,
            buttonToolPageAdd,
            stateButtonToolHeader,
            stateButtonToolFooter});
            appearance10.Image = 11;
            buttonToolPageElementAdd.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonToolPageElementAdd.SharedPropsInternal.Caption = "Page";
            appearance11.Image = 12;
            buttonToolZrsElementCtxAdd.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = 12;
            buttonToolZrsElementCtxAdd.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonToolZrsElementCtxAdd.SharedPropsInternal.Caption = "ZRS Element";
            appearance13.Image = 11;
            buttonToolFreeTextCtxAdd.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = 11;
            buttonToolFreeTextCtxAdd.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonToolFreeTextCtxAdd.SharedPropsInternal.Caption = "Free Text";
            stateButtonToolHeaderCtxAdd.Checked = true;
            stateButtonToolHeaderCtxAdd.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonToolHeaderCtxAdd.SharedPropsInternal.Caption = "Header";
            stateButtonToolFooterCtxAdd.Checked = true;
            stateButtonToolFooterCtxAdd.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonToolFooterCtxAdd.SharedPropsInternal.Caption = "Footer";
            buttonToolCompareCtxAdd.CanSetWidth = true;
            buttonToolCompareCtxAdd.ControlName = "panelCompare";
            appearance15.Image = 15;
            buttonToolCompareCtxAdd.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            appearance16.BackColor = System.Drawing.Color.Lavender;
            appearance16.Image = 15;
            buttonToolCompareCtxAdd.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonToolCompareCtxAdd.SharedPropsInternal.ShowInCustomizer = false;
            buttonToolCompareCtxAdd.SharedPropsInternal.ToolTipText = "Compare To";
            buttonToolCompareCtxAdd.SharedPropsInternal.Width = 122;
            popupMenuNew.SharedPropsInternal.AllowMultipleInstances = false;
            appearance17.BackColor = System.Drawing.Color.Lavender;
            appearance17.Image = 0;
            popupMenuNew.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            appearance18.BackColor = System.Drawing.Color.Lavender;
            appearance18.Image = 0;
            popupMenuNew.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            popupMenuNew.SharedPropsInternal.Caption = "New";
            popupMenuNew.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuNew.SharedPropsInternal.ShowInCustomizer = false;
            popupMenuNew.SharedPropsInternal.ToolTipText = "New Report";
            appearance19.Image = 1;
            popupMenuOpen.Settings.Appearance = appearance19;
            popupMenuOpen.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuOpen.SharedPropsInternal.AllowMultipleInstances = false;
            appearance110.BackColor = System.Drawing.Color.Lavender;
            appearance110.Image = 1;
            popupMenuOpen.SharedPropsInternal.AppearancesLarge.Appearance = appearance110;
            appearance111.BackColor = System.Drawing.Color.Lavender;
            appearance111.Image = 1;
            popupMenuOpen.SharedPropsInternal.AppearancesSmall.Appearance = appearance111;
            popupMenuOpen.SharedPropsInternal.Caption = "Open";
            popupMenuOpen.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuOpen.SharedPropsInternal.ShowInCustomizer = false;
            popupMenuOpen.SharedPropsInternal.ToolTipText = "Open Report";
            buttonSave.SharedPropsInternal.AllowMultipleInstances = false;
            appearance112.Image = 2;
            buttonSave.SharedPropsInternal.AppearancesLarge.Appearance = appearance112;
            appearance113.Image = 2;
            buttonSave.SharedPropsInternal.AppearancesSmall.Appearance = appearance113;
            buttonSave.SharedPropsInternal.Caption = "Save";
            buttonSave.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonSave.SharedPropsInternal.ShowInCustomizer = false;
            buttonSave.SharedPropsInternal.ToolTipText = "Save Report";
            buttonEditItem.SharedPropsInternal.AllowMultipleInstances = false;
            appearance114.Image = 5;
            buttonEditItem.SharedPropsInternal.AppearancesLarge.Appearance = appearance114;
            appearance115.Image = 5;
            buttonEditItem.SharedPropsInternal.AppearancesSmall.Appearance = appearance115;
            buttonEditItem.SharedPropsInternal.Caption = "Edit Element";
            buttonEditItem.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonEditItem.SharedPropsInternal.ToolTipText = "Edit Selected Element";
            buttonLayout.SharedPropsInternal.AllowMultipleInstances = false;
            appearance116.Image = 6;
            buttonLayout.SharedPropsInternal.AppearancesLarge.Appearance = appearance116;
            appearance117.Image = 6;
            buttonLayout.SharedPropsInternal.AppearancesSmall.Appearance = appearance117;
            buttonLayout.SharedPropsInternal.Caption = "View Layout";
            buttonLayout.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonLayout.SharedPropsInternal.ToolTipText = "Set Layout For Selected Element";
            buttonLayout.SharedPropsInternal.Visible = false;
            buttonDeleteItem.SharedPropsInternal.AllowMultipleInstances = false;
            appearance118.Image = 7;
            buttonDeleteItem.SharedPropsInternal.AppearancesLarge.Appearance = appearance118;
            appearance119.Image = 7;
            buttonDeleteItem.SharedPropsInternal.AppearancesSmall.Appearance = appearance119;
            buttonDeleteItem.SharedPropsInternal.Caption = "Delete Element";
            buttonDeleteItem.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonDeleteItem.SharedPropsInternal.ToolTipText = "Delete Selected Element";
            buttonRefresh.SharedPropsInternal.AllowMultipleInstances = false;
            appearance120.Image = 8;
            buttonRefresh.SharedPropsInternal.AppearancesLarge.Appearance = appearance120;
            appearance121.Image = 8;
            buttonRefresh.SharedPropsInternal.AppearancesSmall.Appearance = appearance121;
            buttonRefresh.SharedPropsInternal.Caption = "Refresh";
            buttonRefresh.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonRefresh.SharedPropsInternal.ToolTipText = "Refresh Data";
            appearance122.BackColor = System.Drawing.Color.Lavender;
            appearance122.Image = 9;
            buttonClose.SharedPropsInternal.AppearancesLarge.Appearance = appearance122;
            appearance123.BackColor = System.Drawing.Color.Lavender;
            appearance123.Image = 9;
            buttonClose.SharedPropsInternal.AppearancesSmall.Appearance = appearance123;
            buttonClose.SharedPropsInternal.Caption = "Close";
            buttonClose.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonClose.SharedPropsInternal.ToolTipText = "Close Designer";
            popupMenuPrint.SharedPropsInternal.AllowMultipleInstances = false;
            appearance124.Image = 3;
            popupMenuPrint.SharedPropsInternal.AppearancesLarge.Appearance = appearance124;
            appearance125.Image = 3;
            popupMenuPrint.SharedPropsInternal.AppearancesSmall.Appearance = appearance125;
            popupMenuPrint.SharedPropsInternal.Caption = "Print";
            popupMenuPrint.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuPrint.SharedPropsInternal.ShowInCustomizer = false;
            popupMenuPrint.SharedPropsInternal.ToolTipText = "Print Report";
            appearance126.Image = 13;
            popupMenuDelete.SharedPropsInternal.AppearancesLarge.Appearance = appearance126;
            appearance127.Image = 13;
            popupMenuDelete.SharedPropsInternal.AppearancesSmall.Appearance = appearance127;
            popupMenuDelete.SharedPropsInternal.Caption = "Delete Report";
            popupMenuDelete.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupMenuDelete.SharedPropsInternal.ToolTipText = "Delete Report";
            popupTickerPlaceHolder.CanSetWidth = true;
            popupTickerPlaceHolder.ControlName = "tickerControl";
            popupTickerPlaceHolder.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            popupTickerPlaceHolder.SharedPropsInternal.ShowInCustomizer = false;
            popupTickerPlaceHolder.SharedPropsInternal.ToolTipText = "Main Ticker";
            popupTickerPlaceHolder.SharedPropsInternal.Width = 111;
            popupLayout.CanSetWidth = true;
            popupLayout.ControlName = "cbPageLayout";
            appearance128.TextHAlignAsString = "Center";
            popupLayout.SharedPropsInternal.AppearancesLarge.Appearance = appearance128;
            popupLayout.SharedPropsInternal.Caption = "Layout";
            popupLayout.SharedPropsInternal.ShowInCustomizer = false;
            popupLayout.SharedPropsInternal.Width = 69;
            appearance129.Image = "S-info.ico";
            popupMenuHelp.SharedPropsInternal.AppearancesSmall.Appearance = appearance129;
            popupMenuHelp.SharedPropsInternal.Caption = "Help";
            popupMenuHelp.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ContextMenuAdd,
            buttonToolPageElementAdd,
            buttonToolZrsElementCtxAdd,
            buttonToolFreeTextCtxAdd,
            stateButtonToolHeaderCtxAdd,
            stateButtonToolFooterCtxAdd,
            buttonToolCompareCtxAdd,
            popupMenuNew,
            popupMenuOpen,
            buttonSave,
            buttonEditItem,
            buttonLayout,
            buttonDeleteItem,
            buttonRefresh,
            buttonClose,
            popupMenuPrint,
            popupMenuDelete,
            popupTickerPlaceHolder,
            popupLayout,
            popupMenuHelp});
            this.ultraToolbarsManager1.UseLargeImagesOnToolbar = true;
            this.ultraToolbarsManager1.AfterToolActivate += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManager1_AfterToolActivate);
            this.ultraToolbarsManager1.AfterToolDeactivate += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.ultraToolbarsManager1_AfterToolDeactivate);
            this.ultraToolbarsManager1.AfterToolDropdown += new Infragistics.Win.UltraWinToolbars.ToolDropdownEventHandler(this.ultraToolbarsManager1_AfterToolDropdown);
            this.ultraToolbarsManager1.BeforeToolActivate += new Infragistics.Win.UltraWinToolbars.CancelableToolEventHandler(this.ultraToolbarsManager1_BeforeToolActivate);
            this.ultraToolbarsManager1.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolDropdown);
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _ReportDesigner_Toolbars_Dock_Area_Right
            // 
            this._ReportDesigner_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportDesigner_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.Lavender;
            this._ReportDesigner_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ReportDesigner_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportDesigner_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1015, 54);
            this._ReportDesigner_Toolbars_Dock_Area_Right.Name = "_ReportDesigner_Toolbars_Dock_Area_Right";
            this._ReportDesigner_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 623);
            this._ReportDesigner_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ReportDesigner_Toolbars_Dock_Area_Top
            // 
            this._ReportDesigner_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportDesigner_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.Lavender;
            this._ReportDesigner_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ReportDesigner_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportDesigner_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ReportDesigner_Toolbars_Dock_Area_Top.Name = "_ReportDesigner_Toolbars_Dock_Area_Top";
            this._ReportDesigner_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1015, 54);
            this._ReportDesigner_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ReportDesigner_Toolbars_Dock_Area_Bottom
            // 
            this._ReportDesigner_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportDesigner_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.Lavender;
            this._ReportDesigner_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ReportDesigner_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportDesigner_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 677);
            this._ReportDesigner_Toolbars_Dock_Area_Bottom.Name = "_ReportDesigner_Toolbars_Dock_Area_Bottom";
            this._ReportDesigner_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1015, 0);
            this._ReportDesigner_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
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
            // ultraDockManager
            // 
            this.ultraDockManager.AutoHideDelay = 5;
            _ReportDesigner_Toolbars_Dock_Area_Left1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.HorizontalSplit;
            floatDockablePaneElements.Control = this.panelLeftToolBox;
            floatDockablePaneElements.FlyoutSize = new System.Drawing.Size(263, -1);
            floatDockablePaneElements.OriginalControlBounds = new System.Drawing.Rectangle(0, 10, 206, 648);
            floatDockablePaneElements.Pinned = false;
            appearance130.ForeColor = System.Drawing.Color.Maroon;
            floatDockablePaneElements.Settings.ActiveCaptionAppearance = appearance130;
            appearance131.ForeColor = System.Drawing.Color.Maroon;
            floatDockablePaneElements.Settings.Appearance = appearance131;
            floatDockablePaneElements.Size = new System.Drawing.Size(100, 100);
            floatDockablePaneElements.Text = "ZRS Elements ( Default Layout ). Add By Click";
            _ReportDesigner_Toolbars_Dock_Area_Left1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            floatDockablePaneElements});
            appearance132.BackColor = System.Drawing.Color.LightSteelBlue;
            _ReportDesigner_Toolbars_Dock_Area_Left1.Settings.ActiveSlidingGroupAppearance = appearance132;
            _ReportDesigner_Toolbars_Dock_Area_Left1.Settings.DoubleClickAction = Infragistics.Win.UltraWinDock.PaneDoubleClickAction.FlyOut;
            _ReportDesigner_Toolbars_Dock_Area_Left1.Size = new System.Drawing.Size(161, 651);
            this.ultraDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            _ReportDesigner_Toolbars_Dock_Area_Left1});
            this.ultraDockManager.HostControl = this;
            this.ultraDockManager.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.SeparateContainers;
            this.ultraDockManager.ShowCloseButton = false;
            this.ultraDockManager.ShowDisabledButtons = false;
            this.ultraDockManager.ShowMenuButton = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManager.SplitterBarWidth = 4;
            appearance133.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance133.BackColor2 = System.Drawing.Color.White;
            appearance133.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.ultraDockManager.UnpinnedTabAreaAppearance = appearance133;
            this.ultraDockManager.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2005;
            this.ultraDockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2005;
            // 
            // _ReportDesignerUnpinnedTabAreaLeft
            // 
            this._ReportDesignerUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._ReportDesignerUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportDesignerUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 54);
            this._ReportDesignerUnpinnedTabAreaLeft.Name = "_ReportDesignerUnpinnedTabAreaLeft";
            this._ReportDesignerUnpinnedTabAreaLeft.Owner = this.ultraDockManager;
            this._ReportDesignerUnpinnedTabAreaLeft.Size = new System.Drawing.Size(21, 623);
            this._ReportDesignerUnpinnedTabAreaLeft.TabIndex = 5;
            // 
            // _ReportDesignerUnpinnedTabAreaRight
            // 
            this._ReportDesignerUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._ReportDesignerUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportDesignerUnpinnedTabAreaRight.Location = new System.Drawing.Point(1015, 54);
            this._ReportDesignerUnpinnedTabAreaRight.Name = "_ReportDesignerUnpinnedTabAreaRight";
            this._ReportDesignerUnpinnedTabAreaRight.Owner = this.ultraDockManager;
            this._ReportDesignerUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 623);
            this._ReportDesignerUnpinnedTabAreaRight.TabIndex = 6;
            // 
            // _ReportDesignerUnpinnedTabAreaTop
            // 
            this._ReportDesignerUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._ReportDesignerUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportDesignerUnpinnedTabAreaTop.Location = new System.Drawing.Point(21, 54);
            this._ReportDesignerUnpinnedTabAreaTop.Name = "_ReportDesignerUnpinnedTabAreaTop";
            this._ReportDesignerUnpinnedTabAreaTop.Owner = this.ultraDockManager;
            this._ReportDesignerUnpinnedTabAreaTop.Size = new System.Drawing.Size(994, 0);
            this._ReportDesignerUnpinnedTabAreaTop.TabIndex = 7;
            // 
            // _ReportDesignerUnpinnedTabAreaBottom
            // 
            this._ReportDesignerUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ReportDesignerUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportDesignerUnpinnedTabAreaBottom.Location = new System.Drawing.Point(21, 677);
            this._ReportDesignerUnpinnedTabAreaBottom.Name = "_ReportDesignerUnpinnedTabAreaBottom";
            this._ReportDesignerUnpinnedTabAreaBottom.Owner = this.ultraDockManager;
            this._ReportDesignerUnpinnedTabAreaBottom.Size = new System.Drawing.Size(994, 0);
            this._ReportDesignerUnpinnedTabAreaBottom.TabIndex = 8;
            // 
            // _ReportDesignerAutoHideControl
            // 
            this._ReportDesignerAutoHideControl.Controls.Add(this.dockableWindow1);
            this._ReportDesignerAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ReportDesignerAutoHideControl.Location = new System.Drawing.Point(21, 48);
            this._ReportDesignerAutoHideControl.Name = "_ReportDesignerAutoHideControl";
            this._ReportDesignerAutoHideControl.Owner = this.ultraDockManager;
            this._ReportDesignerAutoHideControl.Size = new System.Drawing.Size(17, 629);
            this._ReportDesignerAutoHideControl.TabIndex = 9;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.panelLeftToolBox);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(263, 629);
            this.dockableWindow1.TabIndex = 50;
            // 
            // ultraStatusBar
            // 
            appearance134.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ultraStatusBar.Appearance = appearance134;
            this.ultraStatusBar.Location = new System.Drawing.Point(0, 677);
            this.ultraStatusBar.Name = "ultraStatusBar";
            this.ultraStatusBar.Size = new System.Drawing.Size(1015, 17);
            this.ultraStatusBar.TabIndex = 11;
            // 
            // panelReportsPreview
            // 
            this.panelReportsPreview.AutoScroll = true;
            this.panelReportsPreview.BackColor = System.Drawing.SystemColors.Info;
            this.panelReportsPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelReportsPreview.Location = new System.Drawing.Point(236, 61);
            this.panelReportsPreview.Name = "panelReportsPreview";
            this.panelReportsPreview.Size = new System.Drawing.Size(199, 111);
            this.panelReportsPreview.TabIndex = 40;
            this.panelReportsPreview.Visible = false;
            // 
            // timerReportPreview
            // 
            this.timerReportPreview.Interval = 2500;
            this.timerReportPreview.Tick += new System.EventHandler(this.timerReportPreview_Tick);
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(21, 26);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(165, 651);
            this.windowDockingArea1.TabIndex = 10;
            // 
            // ReportDesigner
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1015, 694);
            this.Controls.Add(this._ReportDesignerAutoHideControl);
            this.Controls.Add(this.panelCompare);
            this.Controls.Add(this.panelReportsPreview);
            this.Controls.Add(this.ReportDesigner_Fill_Panel);
            this.Controls.Add(this.cbPageLayout);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._ReportDesignerUnpinnedTabAreaTop);
            this.Controls.Add(this._ReportDesignerUnpinnedTabAreaBottom);
            this.Controls.Add(this._ReportDesignerUnpinnedTabAreaLeft);
            this.Controls.Add(this._ReportDesignerUnpinnedTabAreaRight);
            this.Controls.Add(this._ReportDesigner_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ReportDesigner_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ReportDesigner_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.ultraStatusBar);
            this.Controls.Add(this._ReportDesigner_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1178, 2000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1022, 700);
            this.Name = "ReportDesigner";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Interactive Report Designer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportDesigner_FormClosing);
            this.Load += new System.EventHandler(this.ReportDesigner_Load);
            this.Shown += new System.EventHandler(this.ReportDesigner_Shown);
            this.ResizeBegin += new System.EventHandler(this.ReportDesigner_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.ReportDesigner_ResizeEnd);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panelReportPad_Scroll);
            this.SizeChanged += new System.EventHandler(this.ReportDesigner_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReportDesigner_KeyDown);
            this.Resize += new System.EventHandler(this.ReportDesigner_Resize);
            this.panelLeftToolBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarZrsElements)).EndInit();
            this.panelCompare.ResumeLayout(false);
            this.panelCompare.PerformLayout();
            this.panelToolbar.ResumeLayout(false);
            this.ReportDesigner_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).EndInit();
            this._ReportDesignerAutoHideControl.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion System Components
    }
}
