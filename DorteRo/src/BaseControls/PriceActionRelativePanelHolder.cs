/*
 * Builds a semicolon-separated parameter string from the current action and context and hands it,
 * along with panel1's window handle, to a native chart wrapper that draws inside panel1. Display
 * and RefreshByContext store the action and call DoDisplay. DoDisplay retitles the dock pane,
 * assembles the string, tears down any existing chart through Clear, then creates the chart and
 * sets winWasCreates. Toolbar clicks change viewCode and redisplay, open a local navigation dialog
 * whose choice goes to DoLocalRequest, or ask a custom view holder to zoom. Resizing and clipboard
 * copy reach the native window only while winWasCreates is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using System.Runtime.InteropServices;
using ZBaseWrapper;

namespace DorteRo.BaseControls
{
    /// <summary>
    /// Hosts a native chart window inside panel1 and drives it with a semicolon-separated parameter
    /// string. The toolbar switches the view code, opens the local explorer and zooms within a
    /// custom view.
    /// </summary>
    public class PriceActionRelativePanelHolder : BaseHolderControl
    {
        // Fields
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        /// <summary>
        /// The four unpinned tab areas and the auto-hide control all take ultraDockManager1 as
        /// Owner and are added to this control's Controls in InitializeComponent.
        /// </summary>
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _HolderUserControlUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _HolderUserControlUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _HolderUserControlUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _HolderUserControlUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _HolderUserControlAutoHideControl;
        private IContainer components;
        /// <summary>
        /// Each toolbar dock area is bound to ToolbarsManager. Only the right area is given a width
        /// (0x1b), which matches the toolbar's default docked position.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// panelPad is the control of the single dock pane keyed "PanelPad", and
        /// CorrectTitlesAndContext looks that pane up by the same key.
        /// </summary>
        private Panel panelPad;
        /// <summary>
        /// panel1 fills panelPad. Its handle is the window passed to every Win32ChartWrapper call,
        /// and its Resize event drives RefreshIcaWnd.
        /// </summary>
        private PanelPad panel1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        /// <summary>
        /// The six images are loaded from resources. The Zoom button switches between indexes 4 and
        /// 5 depending on viewState.
        /// </summary>
        private ImageList imageListTools;
        /// <summary>
        /// Holds the string most recently built by DoDisplay. Each display overwrites it before the
        /// native call.
        /// </summary>
        private string parm = String.Empty;
        private string path = String.Empty;
        /// <summary>
        /// Copied from context.ticker on each display and sent as the Ticker field.
        /// </summary>
        private string ticker = String.Empty;
        /// <summary>
        /// View code sent as "View;{code};". It is one of "COM", "BEN" or "REL", and
        /// CorrectButtonsCaptionsOnToolBar resets it to "REL".
        /// </summary>
        private string viewCode = "REL";
        /// <summary>
        /// True while a native chart window is believed to exist on panel1. Clear, resize refresh
        /// and clipboard copy act only when it is set.
        /// </summary>
        private bool winWasCreates = false;

        // Methods
        public PriceActionRelativePanelHolder()
        {
            // Builds every control and wires the Resize and ToolClick handlers, so nothing may
            // touch panel1 or ToolbarsManager before this call.
            this.InitializeComponent();
            // Gives panel1 a reference back to this holder.
            this.panel1.parent = this;
            // Runs after InitializeComponent, because it and the next two calls index Toolbars[0]
            // and its tools by key.
            this.SetToolbarOnPlace();
            this.CorrectButtonsCaptionsOnToolBar();
            this.SetThemesAndColorPalette();
        }

        /// <summary>
        /// The components container owns ultraDockManager1, ToolbarsManager and imageListTools, so
        /// disposing it releases them before the base disposes child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Toolbar instances and the manager-level shared tools pair up by key. Both tool4 and
        /// tool6 use "1". Images, tooltips and captions go on the shared tools, and Image numbers
        /// index imageListTools in the order set below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            Infragistics.Win.UltraWinDock.DockAreaPane pane;
            Infragistics.Win.UltraWinDock.DockableControlPane pane2;
            Infragistics.Win.Appearance appearance;
            Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar;
            Infragistics.Win.UltraWinToolbars.ButtonTool tool;
            Infragistics.Win.UltraWinToolbars.ButtonTool tool2;
            Infragistics.Win.UltraWinToolbars.ButtonTool tool3;
            Infragistics.Win.UltraWinToolbars.ButtonTool tool4;
            Infragistics.Win.UltraWinToolbars.ButtonTool tool5;
            Infragistics.Win.Appearance appearance2;
            Infragistics.Win.Appearance appearance3;
            Infragistics.Win.Appearance appearance4;
            Infragistics.Win.Appearance appearance5;
            Infragistics.Win.Appearance appearance6;
            Infragistics.Win.UltraWinToolbars.ButtonTool tool6;
            Infragistics.Win.UltraWinToolbars.ButtonTool tool7;
            Infragistics.Win.UltraWinToolbars.ButtonTool tool8;
            Infragistics.Win.UltraWinToolbars.ButtonTool tool9;
            Infragistics.Win.UltraWinToolbars.ButtonTool tool10;
            Infragistics.Win.Appearance appearance7;
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PriceActionRelativePanelHolder));
            this.panelPad = new Panel();
            this.panel1 = new PanelPad();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._HolderUserControlUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._HolderUserControlUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._HolderUserControlUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._HolderUserControlUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._HolderUserControlAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListTools = new ImageList(this.components);
            this._BaseHolderControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            this.panelPad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            base.SuspendLayout();
            this.panelPad.Controls.Add(this.panel1);
            this.panelPad.Location = new System.Drawing.Point(0, 0x12);
            this.panelPad.Name = "panelPad";
            this.panelPad.Size = new System.Drawing.Size(0x285, 0x1b6);
            this.panelPad.TabIndex = 0x1a;
            this.panel1.BackColor = Color.LightSteelBlue;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x285, 0x1b6);
            this.panel1.TabIndex = 0x1a;
            this.panel1.Resize += new EventHandler(this.panel1_Resize);
            pane = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new Guid("b3f47205-ad3b-4700-a521-007c73466454"));
            pane.Key = "PanelPad";
            pane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new Guid("ac7e2c61-01e3-47fc-877a-037952c12899"), new Guid("00000000-0000-0000-0000-000000000000"), -1, new Guid("b3f47205-ad3b-4700-a521-007c73466454"), -1);
            pane2.Control = this.panelPad;
            pane2.Key = "PanelPad";
            pane2.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 0x288, 0x1c8);
            pane2.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            pane2.Settings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.False;
            pane2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            pane2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            pane2.Settings.AllowDragging = Infragistics.Win.DefaultableBoolean.False;
            pane2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            pane2.Settings.AllowMaximize = Infragistics.Win.DefaultableBoolean.False;
            pane2.Settings.AllowMinimize = Infragistics.Win.DefaultableBoolean.False;
            pane2.Settings.AllowPin = Infragistics.Win.DefaultableBoolean.False;
            pane2.Settings.AllowResize = Infragistics.Win.DefaultableBoolean.False;
            pane2.Settings.CanDisplayAsMdiChild = Infragistics.Win.DefaultableBoolean.False;
            pane2.Size = new System.Drawing.Size(100, 100);
            pane.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] { pane2 });
            pane.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            pane.Settings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.False;
            pane.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            pane.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            pane.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            pane.Settings.AllowDragging = Infragistics.Win.DefaultableBoolean.False;
            pane.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            pane.Settings.AllowMaximize = Infragistics.Win.DefaultableBoolean.False;
            pane.Settings.AllowMinimize = Infragistics.Win.DefaultableBoolean.False;
            pane.Settings.AllowPin = Infragistics.Win.DefaultableBoolean.False;
            pane.Settings.AllowResize = Infragistics.Win.DefaultableBoolean.False;
            pane.Settings.CanDisplayAsMdiChild = Infragistics.Win.DefaultableBoolean.False;
            pane.Size = new System.Drawing.Size(0x285, 0x1c8);
            pane.UnfilledSize = new System.Drawing.Size(100, 100);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] { pane });
            this.ultraDockManager1.HostControl = this;
            this.ultraDockManager1.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.ListView;
            this.ultraDockManager1.ShowCloseButton = false;
            this.ultraDockManager1.ShowPinButton = false;
            this._HolderUserControlUnpinnedTabAreaLeft.Dock = DockStyle.Left;
            this._HolderUserControlUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this._HolderUserControlUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._HolderUserControlUnpinnedTabAreaLeft.Name = "_HolderUserControlUnpinnedTabAreaLeft";
            this._HolderUserControlUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._HolderUserControlUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 0x1c8);
            this._HolderUserControlUnpinnedTabAreaLeft.TabIndex = 2;
            this._HolderUserControlUnpinnedTabAreaRight.Dock = DockStyle.Right;
            this._HolderUserControlUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this._HolderUserControlUnpinnedTabAreaRight.Location = new System.Drawing.Point(648, 0);
            this._HolderUserControlUnpinnedTabAreaRight.Name = "_HolderUserControlUnpinnedTabAreaRight";
            this._HolderUserControlUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._HolderUserControlUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 0x1c8);
            this._HolderUserControlUnpinnedTabAreaRight.TabIndex = 3;
            this._HolderUserControlUnpinnedTabAreaTop.Dock = DockStyle.Top;
            this._HolderUserControlUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this._HolderUserControlUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._HolderUserControlUnpinnedTabAreaTop.Name = "_HolderUserControlUnpinnedTabAreaTop";
            this._HolderUserControlUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._HolderUserControlUnpinnedTabAreaTop.Size = new System.Drawing.Size(648, 0);
            this._HolderUserControlUnpinnedTabAreaTop.TabIndex = 4;
            this._HolderUserControlUnpinnedTabAreaBottom.Dock = DockStyle.Bottom;
            this._HolderUserControlUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this._HolderUserControlUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 0x1c8);
            this._HolderUserControlUnpinnedTabAreaBottom.Name = "_HolderUserControlUnpinnedTabAreaBottom";
            this._HolderUserControlUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._HolderUserControlUnpinnedTabAreaBottom.Size = new System.Drawing.Size(648, 0);
            this._HolderUserControlUnpinnedTabAreaBottom.TabIndex = 5;
            this._HolderUserControlAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this._HolderUserControlAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._HolderUserControlAutoHideControl.Name = "_HolderUserControlAutoHideControl";
            this._HolderUserControlAutoHideControl.Owner = this.ultraDockManager1;
            this._HolderUserControlAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._HolderUserControlAutoHideControl.TabIndex = 6;
            appearance = new Infragistics.Win.Appearance();
            appearance.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            this.ToolbarsManager.Appearance = appearance;
            this.ToolbarsManager.DesignerFlags = 1;
            this.ToolbarsManager.DockWithinContainer = this;
            this.ToolbarsManager.ImageListSmall = this.imageListTools;
            this.ToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarActions");
            tool = new Infragistics.Win.UltraWinToolbars.ButtonTool("company");
            tool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("benchmark");
            tool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("relative");
            tool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("1");
            tool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            tool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("1");
            tool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("company");
            tool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("benchmark");
            tool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("relative");
            tool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            toolbar.DockedColumn = 0;
            toolbar.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            toolbar.DockedRow = 0;
            toolbar.IsMainMenuBar = true;
            appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
            appearance2.ForeColor = System.Drawing.Color.MidnightBlue;
            toolbar.Settings.ToolAppearance = appearance2;
            toolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { tool, tool2, tool3, tool4, tool5 });
            toolbar.Text = "ToolbarActions";
            this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { toolbar });
            this.ToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.ToolbarsManager.ToolbarSettings.ToolSpacing = 1;
            appearance3 = new Infragistics.Win.Appearance();
            appearance3.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            appearance3.Image = 3;
            tool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            tool6.SharedPropsInternal.Caption = "Local Explorer...";
            tool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            tool6.SharedPropsInternal.ToolTipText = "Local Explorer...";
            appearance4 = new Infragistics.Win.Appearance();
            appearance4.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            appearance4.Image = 0;
            tool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            tool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            tool7.SharedPropsInternal.ToolTipText = "Company";
            appearance5 = new Infragistics.Win.Appearance();
            appearance5.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            appearance5.Image = 1;
            tool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            tool8.SharedPropsInternal.Caption = "benchmark";
            tool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            tool8.SharedPropsInternal.ToolTipText = "Benchmark";
            appearance6 = new Infragistics.Win.Appearance();
            appearance6.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            appearance6.Image = 2;
            tool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            tool9.SharedPropsInternal.ToolTipText = "Relative";
            appearance7 = new Infragistics.Win.Appearance();
            appearance7.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            appearance7.Image = 5;
            tool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            tool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { tool6, tool7, tool8, tool9, tool10 });
            this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
            this.imageListTools.ImageStream = (ImageListStreamer)resources.GetObject("imageListTools.ImageStream");
            this.imageListTools.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTools.Images.SetKeyName(0, "absolute-blue.bmp");
            this.imageListTools.Images.SetKeyName(1, "Benchmark-blue.bmp");
            this.imageListTools.Images.SetKeyName(2, "relative-blue.BMP");
            this.imageListTools.Images.SetKeyName(3, "lookup-blue2.bmp");
            this.imageListTools.Images.SetKeyName(4, "Scale in.bmp");
            this.imageListTools.Images.SetKeyName(5, "Scale out.bmp");
            this._BaseHolderControl_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 0x1c8);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(0x285, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0x1b, 0x1c8);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(672, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 0x1c8);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(672, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = DockStyle.Fill;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(645, 0x1c8);
            this.windowDockingArea1.TabIndex = 0x1f;
            this.dockableWindow1.Controls.Add(this.panelPad);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(0x285, 0x1c8);
            this.dockableWindow1.TabIndex = 0x24;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            base.Controls.Add(this._HolderUserControlAutoHideControl);
            base.Controls.Add(this._HolderUserControlUnpinnedTabAreaLeft);
            base.Controls.Add(this._HolderUserControlUnpinnedTabAreaTop);
            base.Controls.Add(this._HolderUserControlUnpinnedTabAreaBottom);
            base.Controls.Add(this._HolderUserControlUnpinnedTabAreaRight);
            base.Controls.Add(this.windowDockingArea1);
            base.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
            base.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
            base.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
            base.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
            base.Name = "PriceActionRelativePanelHolder";
            base.Size = new System.Drawing.Size(672, 0x1c8);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            this.panelPad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public override void SetThemesAndColorPalette()
        {
            // Report-hosted panels use the report palette. Every other host uses the common
            // palette.
            Color backColor = commonManagement.CommonFunctions.commonPalete.backColor;
            if (base.whoI == whoIam.partOfReport)
            {
                backColor = commonManagement.CommonFunctions.commonReportPalete.backColor;
            }
            // Walks the manager-level Tools collection, which holds the shared tools behind every
            // toolbar button, so each button picks up the new colour.
            for (int i = 0; i < this.ToolbarsManager.Tools.Count; i++)
            {
                this.ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
                this.ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                // A tool may have no instance props, so only the shared appearance is recoloured
                // then.
                if (this.ToolbarsManager.Tools[i].InstanceProps != null)
                {
                    this.ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
                    this.ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                }
            }
            // The toolbar background and both panels take the same colour as the buttons.
            this.ToolbarsManager.Appearance.BackColor = backColor;
            this.panel1.BackColor = backColor;
            this.panelPad.BackColor = backColor;
        }

        public override void StartEdit()
        {
            // Editing shows the toolbar and EndEdit hides it. DoDisplay shows it again whenever an
            // action is displayed.
            this.ToolbarsManager.Visible = true;
        }

        public override void EndEdit()
        {
            this.ToolbarsManager.Visible = false;
        }

        /// <summary>
        /// Displays without recording history or timing. RefreshByContext(true) is the path that
        /// records them.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            action = ad;
            DoDisplay();
        }
        /// <summary>
        /// Re-shows the current action using whatever the context now holds, for example after the
        /// compare code or ticker changed.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance performance = null;
            // History and timing are recorded only when asked. The step must be finished after
            // DoDisplay, so the two checks must stay paired.
            if (putToHistory)
            {
                // History is added before DoDisplay, so it captures the action and context that
                // are about to be drawn.
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                // performance is non-null only when putToHistory is true, which is why the
                // finishing block repeats the same test.
                performance = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            DoDisplay();
            if (putToHistory)
            {
                performance.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        public override void DoDisplay()
        {
            // Reads action.title, so action must already be set when DoDisplay is called. The pane
            // caption and tab text are updated without recording history.
            this.CorrectTitlesAndContext(action.title, action, false);
            if (mainForm == null)
            {
                // Without a main form there is no navigation manager, so the local explorer button
                // is disabled.
                this.ToolbarsManager.Toolbars[0].Tools["1"].SharedProps.Enabled = false;
            }
            if (mainForm != null)
            {
                // The first 7 characters of the action path key the navigation lookup. A shorter
                // path throws here.
                this.ToolbarsManager.Toolbars[0].Tools["1"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 7));
            }
            base.BringToFront();
            if (action != null)
            {
                this.path = ConstantsHolder.userCommandDir;
                // The ticker is read from the shared context on every display, so a context change
                // followed by DoDisplay draws the new ticker.
                this.ticker = context.ticker;
                StringBuilder builder = new StringBuilder();
                // Buffer of 256 characters handed to the native create/update call along with the
                // parameters.
                StringBuilder wndInitStr = new StringBuilder(0x100);
                this.ToolbarsManager.Visible = true;
                // Always 1 in this method, so every chart built here is sent ReadOnly;1.
                int readOnly = 1;
                // "NONE" sends no comparison. "TKR" sends the compare ticker prefixed with "~".
                // Any other code is sent as-is, e.g.
                // "SelSetting;S;Ticker;AAA;ReadOnly;1;Compare;~BBB;View;REL;".
                if (context.compareCode == "NONE")
                {
                    builder.AppendFormat("SelSetting;{0};Ticker;{1};ReadOnly;{2};", action.internalParameter, this.ticker, readOnly);
                }
                else if (context.compareCode == "TKR")
                {
                    builder.AppendFormat("SelSetting;{0};Ticker;{1};ReadOnly;{2};Compare;~{3};", new object[] { action.internalParameter, this.ticker, readOnly, context.compareTicker });
                }
                else 
                {
                    builder.AppendFormat("SelSetting;{0};Ticker;{1};ReadOnly;{2};Compare;{3};", new object[] { action.internalParameter, this.ticker, readOnly, context.compareCode });
                }
                // The view field is always appended last. For example, after the benchmark button
                // the string ends with "View;BEN;".
                builder.AppendFormat("View;{0};", this.viewCode);
                // Reading Handle makes sure panel1's window exists before it is given to the
                // native chart as its parent.
                IntPtr handle = this.panel1.Handle;
                // Stored in the field so the exact string passed to the wrapper stays referenced
                // alongside wndInitStr below.
                parm = builder.ToString();
                try
                {
                    // Destroys any chart window already on the panel and clears the flag before
                    // the new window is made.
                    this.Clear();
                    // Gives focus to the panel that is about to become the chart's parent window.
                    this.panel1.Select();
                    // Lets pending window messages run before the native call takes over the
                    // panel.
                    System.Windows.Forms.Application.DoEvents();
                    if (!this.winWasCreates)
                    {
                        Win32ChartWrapper.CreateIcaWnd(handle, parm, wndInitStr);
                    }
                    else 
                    {
                        Win32ChartWrapper.UpdateIcaWnd(handle, parm, wndInitStr);
                    }
                    // Set only if the native call did not throw. After a failure the flag stays as
                    // Clear left it.
                    this.winWasCreates = true;
                    System.Windows.Forms.Application.DoEvents();
                    
                }
                catch (Exception ex)
                {
                    // Any failure from Clear or the native call is shown as a message box with the
                    // full exception text, and the method carries on to the KeepAlive calls.
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                // Keeps both objects reachable until the native calls above have returned.
                GC.KeepAlive(parm);
                GC.KeepAlive(wndInitStr);
            }

        }

        /// <summary>
        /// Does nothing when no chart is flagged, so it is safe to call repeatedly, as DoDisplay
        /// does before each build.
        /// </summary>
        public override void Clear()
        {
            if (this.winWasCreates)
            {
                // Only called with a live chart, so the native destroy never gets a panel without
                // one.
                IntPtr handle = this.panel1.Handle; 
                try
                {                    
                    Win32ChartWrapper.DestroyIcaWnd(handle);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
                // Cleared even when the destroy call threw, so the flag never stays set after
                // Clear.
                this.winWasCreates = false;
                // The base clear runs only when a native window was actually torn down.
                base.Clear();
            }
        }

        /// <summary>
        /// The copy uses panel1's current pixel width and height, so the captured image matches the
        /// panel as it is sized on screen.
        /// </summary>
        public override void CopyToClipBoard()
        {
            // Handle is read before the check, so the panel's window is created even when nothing
            // is copied.
            IntPtr handle = this.panel1.Handle;
            if (this.winWasCreates)
            {
                CommonFunctions.CopyToClipboard(handle, this.panel1.Width, this.panel1.Height, true);
            }
        }

        /// <summary>
        /// Sets both the tab text and the pane caption to title and replaces the stored action.
        /// History is added only when addToHistory is true, and DoDisplay always passes false.
        /// </summary>
        public override void CorrectTitlesAndContext(string title, ActionDescription actionDesc, bool addToHistory)
        {
            this.ultraDockManager1.ControlPanes["PanelPad"].TextTab = title;
            this.ultraDockManager1.ControlPanes["PanelPad"].Text = title;
            this.action = actionDesc;
            if (addToHistory)
            {
                this.mainForm.executeManager.AddHistory(this.action, context);
            }
        }

        /// <summary>
        /// Reading Handle first means the panel's window exists before the refresh test runs.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            IntPtr handle = this.panel1.Handle;
            try
            {
                // Skipped until a chart exists and while the main form is still in its first
                // initialisation.
                if (this.winWasCreates && ((this.mainForm == null) || (!this.mainForm.onFirstInit)))
                {
                    Win32ChartWrapper.RefreshIcaWnd(handle);
                }
            }
            catch (Exception exc)
            {
                // The exception is reported through the common handler and also shown to the user.
                commonManagement.CommonFunctions.ExceptionReport(exc, "Try Refresh ICA Window");
                System.Windows.Forms.MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// Buttons are matched by key, so the shared tools and the toolbar instances must keep
        /// identical keys for these cases to fire.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The button for the current view is disabled and the other two enabled, then the
            // chart is rebuilt with the new view code.
            switch (e.Tool.Key)
            {
                // Example: clicking company disables it, enables benchmark and relative, and
                // redraws with "View;COM;".
                case "company":
                    this.ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = false;
                    this.ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = true;
                    this.ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = true;
                    this.viewCode = "COM";
                    this.DoDisplay();
                    break;

                case "benchmark":
                    this.ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = true;
                    this.ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = false;
                    this.ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = true;
                    this.viewCode = "BEN";
                    this.DoDisplay();
                    break;
                case "relative":
                    this.ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = true;
                    this.ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = true;
                    this.ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = false;
                    this.viewCode = "REL";
                    this.DoDisplay();
                    break;
                // Key "1" is the button whose shared tool has the "Local Explorer..." caption and
                // tooltip.
                case "1":
                    this.ShowMore(sender, e);
                    break;
                case "Zoom":
                    // Zoom does anything only inside a custom view with a holder. Afterwards the
                    // button state is recomputed, which also resets the view code to "REL".
                    if (this.whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomView)
                    {
                        CustomViewHolderControl custHolder = this.customHolder;
                        if (custHolder != null)
                        {
                            custHolder.DoZoom(this);
                            this.CorrectButtonsCaptionsOnToolBar();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Does nothing without a main form, matching DoDisplay, which disables this button in that
        /// case.
        /// </summary>
        public void ShowMore(object sender, EventArgs e)
        {
            if (this.mainForm != null)
            {
                ZrsLocalMap moreWindow = null;
                moreWindow = new ZrsLocalMap();
                // The path prefix must have at least 7 characters, as in DoDisplay.
                this.mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(moreWindow.leftUltraExplorerBar, this.action.path.Substring(0, 7), true, this.whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomView, true);
                moreWindow.Init();
                // The dialog receives the current action's element index as its currentKey.
                moreWindow.currentKey = action.executeElementInd;
                // Navigation happens only when the dialog closes with OK. The dialog is disposed
                // on every path that returns normally.
                if (moreWindow.ShowDialog() == DialogResult.OK)
                {
                    // The key picked in the dialog is routed according to where this holder is
                    // hosted.
                    this.DoLocalRequest(moreWindow.key);
                }
                moreWindow.Dispose();
                moreWindow = null;
            }
        }

        /// <summary>
        /// Called from the constructor and after every zoom. It always resets the view to relative,
        /// with only the relative button disabled.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
            this.viewCode = "REL";
            this.ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = true;
            this.ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = true;
            this.ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = false;
            // Zoom is visible only in custom view hosts, at run time or design time, and hidden
            // everywhere else.
            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = (this.whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomView) || (this.whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomViewOnDesignTime);
            // Image 5 and the full-screen tooltip show when viewState is 0. Image 4 and the
            // compact-mode tooltip show otherwise.
            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (this.viewState == 0) ? 5 : 4;
            this.ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (this.viewState == 0) ? "View full screen" : "Switch to compact mode";
            // -1 marks the width as not yet measured, so it is captured once as the toolbar width
            // plus 10.
            if (this.minimumToolBarSize == -1)
            {
                // Example: a toolbar 120 pixels wide stores 130. Later calls leave the value alone
                // because it is no longer -1.
                this.minimumToolBarSize = this.ToolbarsManager.Toolbars[0].Width + 10;
            }
        }

        /// <summary>
        /// The stored setting is cast to the ActionbuttonsOnPage enum, so any unmatched integer
        /// lands in the default branch.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            // Any setting value other than top or right falls back to docking on the right.
            switch (((BaseHolderControl.ActionbuttonsOnPage)DorteRo.Properties.Settings.Default.ActionbuttonsOnPage))
            {
                case BaseHolderControl.ActionbuttonsOnPage.onTop:
                    this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                    break;

                case BaseHolderControl.ActionbuttonsOnPage.onRight:
                    this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                    break;

                default:
                    this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                    break;
            }
        }

        /// <summary>
        /// The wait cursor is set first and restored last, around whichever route the host type
        /// selects.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            this.Cursor = Cursors.WaitCursor;
            // Main-form hosts navigate through the main form, and custom views go through their
            // holder. Other hosts only flash the wait cursor.
            if (this.whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfMainFormHolder)
            {
                // Only main-form hosts go through mainForm here, so mainForm must be non-null for
                // that host type.
                this.mainForm.DisplayContext(key);
            }
            else if (((this.whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomView) || (this.whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)))
            {
                CustomViewHolderControl custHolder = this.customHolder;
                if (custHolder != null)
                {
                    // The holder gets this control and the key, so the custom view decides where
                    // the request is shown.
                    custHolder.DoLocalRequest(this, key,true,false,false,false);
                }
            }
            this.Cursor = Cursors.Default;
        }
    }
}
