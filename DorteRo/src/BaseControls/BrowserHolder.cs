/*
 * A docked user control that hosts an embedded WebBrowser and turns a menu action into a web page.
 * DoDisplay maps the action's internal parameter to a configured URL template and fills in
 * credentials, the ticker or a comma-joined ticker list. It logs the address with the password
 * masked, then either navigates the embedded browser or launches the URL as a separate process and
 * returns the main form to its home page. Display and RefreshByContext are the host's entry points
 * and both end in DoDisplay. The constructor downloads a theme list into a dictionary and a combo
 * box that feed the "Theme" action. Two Infragistics toolbars hold the navigation buttons and the
 * action tools, and CorrectButtonsCaptionsOnToolBar recomputes their visibility and captions on
 * each display.
 */
using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using Infragistics.Win;

using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.Properties;

using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Text;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace DorteRo.BaseControls
{
  /// <summary>
  /// Summary description for BrowserHolder.
  /// </summary>
  public class BrowserHolder : BaseHolderControl
  {

    /// <summary>
    /// The order matters: InitializeComponent must create the toolbar manager before captions,
    /// docking and colors touch its tools. The theme list is then fetched synchronously, so
    /// construction waits on that request, and nothing here catches a failure from it or from
    /// JArray.Parse.
    /// </summary>
    public BrowserHolder()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
      // Init buttons captions
      CorrectButtonsCaptionsOnToolBar();

      SetToolbarOnPlace();

      // Init colors
      SetThemesAndColorPalette();

      // The response must be a JSON array of objects with Id and Name. Each Name becomes a combo
      // item and maps to its Id in theamsList, which DoDisplay uses to build the theme URL.
      string jsonStr = CommonFunctions.GetTeamsList(SettingsURLs.Default.ThemesListURL);
      JArray themes = JArray.Parse(jsonStr);
      for (int i = 0; i < themes.Count; i++)
      {
        // Both casts assume the JSON values are strings; a number or other JSON type makes the
        // cast to String throw.
        String themeID = (String)((JValue)themes[i]["Id"]).Value;
        String themeName = (String)((JValue)themes[i]["Name"]).Value;
        // Dictionary.Add throws on a repeated key, so theme names must be unique within the list.
        theamsList.Add(themeName, themeID);
        comboBox1.Items.Add(themeName);
      }

      // Selecting the first item raises SelectedIndexChanged, but action is still null here, so
      // comboBox1_SelectedIndexChanged does not load a page. An empty list leaves nothing
      // selected.
      if (comboBox1.Items.Count > 0)
        comboBox1.SelectedIndex = 0;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The designer container is disposed only on an explicit Dispose call, not when disposing is
      // false.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserHolder));
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarBrowser");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Back");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("forward");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Start");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("save");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("print");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("refresh");
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarActions");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PeerGroup");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("1");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Back");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("forward");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Start");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("save");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool9 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("print");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool10 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("refresh");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("1");
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PeerGroup");
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      this.buttonBack = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.buttonSave = new System.Windows.Forms.Button();
      this.buttonPrint = new System.Windows.Forms.Button();
      this.buttonRefresh = new System.Windows.Forms.Button();
      this.buttonStart = new System.Windows.Forms.Button();
      this.buttonForward = new System.Windows.Forms.Button();
      this.imageListTools = new System.Windows.Forms.ImageList(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.webBrowser1 = new System.Windows.Forms.WebBrowser();
      this.panel2 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.comboBox1 = new System.Windows.Forms.ComboBox();
      this._BaseHolderControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._BaseHolderControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._BaseHolderControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._BaseHolderControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonBack
      // 
      this.buttonBack.ImageIndex = 0;
      this.buttonBack.Location = new System.Drawing.Point(30, 398);
      this.buttonBack.Name = "buttonBack";
      this.buttonBack.Size = new System.Drawing.Size(29, 25);
      this.buttonBack.TabIndex = 8;
      this.toolTip1.SetToolTip(this.buttonBack, "Back");
      this.buttonBack.UseVisualStyleBackColor = true;
      this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
      // 
      // toolTip1
      // 
      this.toolTip1.AutomaticDelay = 50;
      // 
      // buttonSave
      // 
      this.buttonSave.ImageIndex = 3;
      this.buttonSave.Location = new System.Drawing.Point(404, 264);
      this.buttonSave.Name = "buttonSave";
      this.buttonSave.Size = new System.Drawing.Size(29, 25);
      this.buttonSave.TabIndex = 13;
      this.toolTip1.SetToolTip(this.buttonSave, "Save As...");
      this.buttonSave.UseVisualStyleBackColor = true;
      this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
      // 
      // buttonPrint
      // 
      this.buttonPrint.ImageIndex = 4;
      this.buttonPrint.Location = new System.Drawing.Point(278, 318);
      this.buttonPrint.Name = "buttonPrint";
      this.buttonPrint.Size = new System.Drawing.Size(29, 25);
      this.buttonPrint.TabIndex = 12;
      this.toolTip1.SetToolTip(this.buttonPrint, "Print");
      this.buttonPrint.UseVisualStyleBackColor = true;
      this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
      // 
      // buttonRefresh
      // 
      this.buttonRefresh.ImageIndex = 5;
      this.buttonRefresh.Location = new System.Drawing.Point(172, 310);
      this.buttonRefresh.Name = "buttonRefresh";
      this.buttonRefresh.Size = new System.Drawing.Size(29, 25);
      this.buttonRefresh.TabIndex = 11;
      this.toolTip1.SetToolTip(this.buttonRefresh, "Refresh Current Page");
      this.buttonRefresh.UseVisualStyleBackColor = true;
      this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
      // 
      // buttonStart
      // 
      this.buttonStart.ImageIndex = 2;
      this.buttonStart.Location = new System.Drawing.Point(48, 292);
      this.buttonStart.Name = "buttonStart";
      this.buttonStart.Size = new System.Drawing.Size(29, 25);
      this.buttonStart.TabIndex = 10;
      this.toolTip1.SetToolTip(this.buttonStart, "Start Page");
      this.buttonStart.UseVisualStyleBackColor = true;
      this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
      // 
      // buttonForward
      // 
      this.buttonForward.ImageIndex = 1;
      this.buttonForward.Location = new System.Drawing.Point(90, 215);
      this.buttonForward.Name = "buttonForward";
      this.buttonForward.Size = new System.Drawing.Size(29, 25);
      this.buttonForward.TabIndex = 9;
      this.toolTip1.SetToolTip(this.buttonForward, "Forward");
      this.buttonForward.UseVisualStyleBackColor = true;
      this.buttonForward.Click += new System.EventHandler(this.buttonForward_Click);
      // 
      // imageListTools
      // 
      this.imageListTools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTools.ImageStream")));
      this.imageListTools.TransparentColor = System.Drawing.Color.Transparent;
      this.imageListTools.Images.SetKeyName(0, "lookup-blue3b.bmp");
      this.imageListTools.Images.SetKeyName(1, "Scale IN-2.bmp");
      this.imageListTools.Images.SetKeyName(2, "Scale out-2.bmp");
      this.imageListTools.Images.SetKeyName(3, "Pear Group-blue.bmp");
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Controls.Add(this.webBrowser1);
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(645, 496);
      this.panel1.TabIndex = 23;
      // 
      // webBrowser1
      // 
      this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webBrowser1.Location = new System.Drawing.Point(0, 37);
      this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
      this.webBrowser1.Name = "webBrowser1";
      this.webBrowser1.Size = new System.Drawing.Size(641, 455);
      this.webBrowser1.TabIndex = 0;
      this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
      this.webBrowser1.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.webBrowser1_ProgressChanged);
      this.webBrowser1.Validating += new System.ComponentModel.CancelEventHandler(this.webBrowser1_Validating);
      this.webBrowser1.Validated += new System.EventHandler(this.webBrowser1_Validated);
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.LightGray;
      this.panel2.Controls.Add(this.label1);
      this.panel2.Controls.Add(this.comboBox1);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.ForeColor = System.Drawing.Color.Black;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(641, 37);
      this.panel2.TabIndex = 3;
      this.panel2.Visible = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(10, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(96, 17);
      this.label1.TabIndex = 4;
      this.label1.Text = "Thematic List:";
      // 
      // comboBox1
      // 
      this.comboBox1.FormattingEnabled = true;
      this.comboBox1.Location = new System.Drawing.Point(112, 7);
      this.comboBox1.Name = "comboBox1";
      this.comboBox1.Size = new System.Drawing.Size(271, 24);
      this.comboBox1.TabIndex = 3;
      this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
      // 
      // _BaseHolderControl_Toolbars_Dock_Area_Left
      // 
      this._BaseHolderControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._BaseHolderControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
      this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._BaseHolderControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      this._BaseHolderControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
      this._BaseHolderControl_Toolbars_Dock_Area_Left.Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
      this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 496);
      this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // ultraToolbarsManager1
      // 
      this.ultraToolbarsManager1.DesignerFlags = 1;
      this.ultraToolbarsManager1.DockWithinContainer = this;
      this.ultraToolbarsManager1.ImageListSmall = this.imageListTools;
      this.ultraToolbarsManager1.ImageSizeLarge = new System.Drawing.Size(16, 16);
      this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
      ultraToolbar1.DockedColumn = 0;
      ultraToolbar1.DockedRow = 0;
      ultraToolbar1.IsMainMenuBar = true;
      buttonTool1.Control = this.buttonBack;
      controlContainerTool1.ControlName = "buttonForward";
      controlContainerTool2.ControlName = "buttonStart";
      controlContainerTool3.ControlName = "buttonSave";
      controlContainerTool4.ControlName = "buttonPrint";
      controlContainerTool5.ControlName = "buttonRefresh";
      ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            controlContainerTool1,
            controlContainerTool2,
            controlContainerTool3,
            controlContainerTool4,
            controlContainerTool5});
      ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
      ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar1.ShowInToolbarList = false;
      ultraToolbar1.Text = "UltraToolbarBrowser";
      ultraToolbar1.Visible = false;
      ultraToolbar2.DockedColumn = 0;
      ultraToolbar2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      ultraToolbar2.DockedRow = 0;
      ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool4});
      ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.True;
      ultraToolbar2.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
      ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
      ultraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
      ultraToolbar2.Text = "ToolbarActions";
      this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
      this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
      this.ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
      this.ultraToolbarsManager1.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
      this.ultraToolbarsManager1.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
      buttonTool5.Control = this.buttonBack;
      buttonTool5.SharedPropsInternal.Caption = "back";
      controlContainerTool6.ControlName = "buttonForward";
      controlContainerTool6.SharedPropsInternal.Caption = "ControlContainerTool1";
      controlContainerTool7.ControlName = "buttonStart";
      controlContainerTool7.SharedPropsInternal.Caption = "ControlContainerTool1";
      controlContainerTool8.ControlName = "buttonSave";
      controlContainerTool8.SharedPropsInternal.Caption = "ControlContainerTool1";
      controlContainerTool9.ControlName = "buttonPrint";
      controlContainerTool9.SharedPropsInternal.Caption = "ControlContainerTool1";
      controlContainerTool10.ControlName = "buttonRefresh";
      controlContainerTool10.SharedPropsInternal.Caption = "ControlContainerTool1";
      appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
      appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
      appearance1.Image = 0;
      buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
      buttonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
      buttonTool6.SharedPropsInternal.ToolTipText = "Local Explorer...";
      appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
      appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
      appearance6.Image = 2;
      buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
      buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
      appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
      appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
      appearance7.Image = 3;
      buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
      buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
      buttonTool8.SharedPropsInternal.ToolTipText = "Edit Peer Group...";
      buttonTool8.SharedPropsInternal.Visible = false;
      this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            controlContainerTool6,
            controlContainerTool7,
            controlContainerTool8,
            controlContainerTool9,
            controlContainerTool10,
            buttonTool6,
            buttonTool7,
            buttonTool8});
      this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
      // 
      // _BaseHolderControl_Toolbars_Dock_Area_Right
      // 
      this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
      this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(645, 0);
      this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
      this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(27, 496);
      this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _BaseHolderControl_Toolbars_Dock_Area_Bottom
      // 
      this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
      this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 496);
      this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
      this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(672, 0);
      this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // _BaseHolderControl_Toolbars_Dock_Area_Top
      // 
      this._BaseHolderControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._BaseHolderControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
      this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._BaseHolderControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      this._BaseHolderControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
      this._BaseHolderControl_Toolbars_Dock_Area_Top.Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
      this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(672, 0);
      this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
      // 
      // BrowserHolder
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.buttonSave);
      this.Controls.Add(this.buttonPrint);
      this.Controls.Add(this.buttonRefresh);
      this.Controls.Add(this.buttonStart);
      this.Controls.Add(this.buttonForward);
      this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
      this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
      this.Name = "BrowserHolder";
      this.Size = new System.Drawing.Size(672, 496);
      ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region Override grid methods
    /// <summary>
    /// Override method for setting themes and reference in grid
    /// </summary>
    public override void SetThemesAndColorPalette()
    {
      // The report palette is used when the control is embedded in a report, otherwise the common
      // palette. That one color is painted on every toolbar tool, the toolbar manager and the
      // browser panel. This runs at construction and again on every Display, so a palette change
      // shows on the next display.
      System.Drawing.Color themeColor = CommonFunctions.commonPalete.backColor;
      if (whoI == whoIam.partOfReport)
      {
        themeColor = CommonFunctions.commonReportPalete.backColor;

      }

      for (int i = 0; i < this.ultraToolbarsManager1.Tools.Count; i++)
      {
        ultraToolbarsManager1.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = themeColor;
        ultraToolbarsManager1.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = themeColor;
        // Instance-level appearance is painted only where a tool exposes instance properties;
        // other tools are painted through SharedProps alone.
        if (ultraToolbarsManager1.Tools[i].InstanceProps != null)
        {
          ultraToolbarsManager1.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = themeColor;
          ultraToolbarsManager1.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = themeColor;
        }
        
      }

      
      ultraToolbarsManager1.Appearance.BackColor = themeColor;
      panel1.BackColor = themeColor;
    }
    /// <summary>
    /// Method for begin edit
    /// </summary>
    public override void StartEdit()
    {
      // StartEdit and EndEdit only toggle the toolbar manager's visibility; the browser and its
      // page are left as they are.
      ultraToolbarsManager1.Visible = true;
    }
    /// <summary>
    /// Method for end edit
    /// </summary>
    public override void EndEdit()
    {
      ultraToolbarsManager1.Visible = false;
    }

    /// <summary>
    /// Display layout
    /// </summary>
    /// <param name="ad">Action description</param>
    public override void Display(ActionDescription ad)
    {
      // Colors are reapplied first so that a palette switch between displays becomes visible.
      // action must be stored before the panel check and before DoDisplay, because both read it.
      SetThemesAndColorPalette();
      action = ad;
      
      // The theme selector strip is shown only for the "Theme" action. It is hidden for every
      // other action, because no other URL depends on the combo selection.
      panel2.Visible = action.internalParameter == "Theme";

      DoDisplay();
    }

    /// <summary>
    ///  Performs Refresh By Context
    /// </summary>
    public override void RefreshByContext(bool putToHistory)
    {
      // stepI stays null unless putToHistory is true, and it is finished only under the same
      // condition, so the two if blocks must keep matching conditions.
      StepPerformance stepI = null;

      if (putToHistory)
      {
        // History is recorded before the page loads. A statistics action titled with the full
        // readable path is opened, with one step that is closed after DoDisplay returns.
        mainForm.executeManager.AddHistory(this.action, context);
        StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(this.action));
        stepI = StatisticsManager.currentAction.AddStep("Refresh By Context");
      }

      DoDisplay();

      if (putToHistory)
      {
        stepI.FinishStep();
        StatisticsManager.currentAction.FinishAction();
      }
    }

    /// <summary>
    /// Clear method.
    /// </summary>
    public override void Clear()
    {
      // The main form's management panel is re-enabled and the browser disposed before the base
      // clear. A later in-control DoDisplay sees the disposed browser and rebuilds it through
      // RecreateBrowser.
      if (mainForm != null)
        mainForm.managementPanel.Enabled = true;
      if (!this.webBrowser1.IsDisposed)
        webBrowser1.Dispose();
      base.Clear();
    }

    /// <summary>
    /// Prints data
    /// </summary>
    /// <param name="addCompanyInfo">
    /// Perform print with addition company information
    /// </param>
    public override void Print(bool addCompanyInfo)
    {
      // Three action types skip printing entirely; every other action opens the browser's print
      // preview for the current page.
      string internalParameter = action.internalParameter;
      switch (internalParameter)
      {
        case "DigestSpreadsheets":
        case "ZIResearch":
        case "DigestReports":
          break;
        default:
          webBrowser1.ShowPrintPreviewDialog();
          break;
      }


    }

    /// <summary>
    /// Starts the URL as a new process through Process.Start; DoDisplay uses this for actions
    /// marked to open outside the control.
    /// </summary>
    public static void openToNewWindow(string url)
    {
      System.Diagnostics.Process.Start(url);
    }

    #endregion  Override grid methods

    #region Specific methods
    /// <summary>
    /// Do Display Layout
    /// </summary>
    public override void DoDisplay()
    {
      // OpeningInNewApp chooses between navigating the embedded browser and launching an external
      // process. Most cases leave it false.
      bool OpeningInNewApp = false;
      // Captions and tool visibility are recalculated first because they depend on the current
      // action and on viewState.
      this.CorrectButtonsCaptionsOnToolBar();

      this.BringToFront();
      
      string peerGroupForIRReport = null;
      string url = null;
      StringCollection bookmarks = null;
      // TEnvironment selects the staging template instead of the regular template for the
      // statement actions below.
      bool isStaging = Properties.Settings.Default.TEnvironment;
      // "SPX" becomes "SPAL" only in this ticker, which fills placeholders. GetDataURL, the
      // peer-list fallbacks and the peer group manager still use context.ticker unchanged.
      string ticker = string.Compare(context.ticker, "SPX") == 0 ? "SPAL" : context.ticker;


      try
      {
        string fullURL = null;
        // Each case picks a template and may pre-fill some placeholders; the shared formatting
        // after the switch fills whatever {0}, {1} or {2} remain. A parameter with no case leaves
        // fullURL null, so nothing is navigated or launched.
        switch (action.internalParameter)
        {
          case "ZackDeepValuePortfolio": fullURL = SettingsURLs.Default.ZackDeepValuePortfolio; break;
          case "BuyoftheWeek": fullURL = SettingsURLs.Default.BuyoftheWeek; break;
          case "ZacksAnalystModel":
            fullURL = SettingsURLs.Default.ZacksAnalystModel;
            OpeningInNewApp = true;
            break;
          case "ConsensusMetricsModel":
            fullURL = SettingsURLs.Default.ConsensusMetricsModel;
            OpeningInNewApp = true;
            break;
          case "ConsensusMetricsFullCoverage":
            fullURL = SettingsURLs.Default.ConsensusMetricsFullCoverage;
            break;
          case "ZacksAnalystFullCoverage":
            fullURL = SettingsURLs.Default.ZacksAnalystFullCoverage;
            break;
          case "Theme":
            string username = Settings.Default.UserName;
            string password = Settings.Default.Password;
            // The template arguments are the user name, the password, the Id looked up by the
            // selected theme name, and the name itself. With no selection, SelectedItem is null
            // and the resulting exception ends in the message box at the end of the method.
            fullURL = String.Format(SettingsURLs.Default.ThemeURL, username, password, theamsList[comboBox1.SelectedItem.ToString()], comboBox1.SelectedItem.ToString());
            break;
          case "ETFModelPortfolios":
            DateTime dNow = DateTime.Now;
            // Example: the 5th of March gives (5*100+3)*700 + 5*13 = 352100 + 65 = 352165, which
            // replaces {0} when the template contains one.
            int dayOfYerar = (dNow.Day * 100 + dNow.Month) * 700 + dNow.Day * 13;

            fullURL = SettingsURLs.Default.ETFModelPortfolio;
            if (fullURL.IndexOf("{0}") != -1)
              fullURL = string.Format(fullURL, dayOfYerar.ToString());
            break;
          case "ZacksTop10ModelPortfolio ":
            fullURL = SettingsURLs.Default.ZacksTop10ModelPortfolio;
            break;
          case "EconomicTiltsRebalance":
            fullURL = SettingsURLs.Default.EconomicTiltsRebalance;
            break;
          case "MarketandEconomicNewsDaily":
            fullURL = SettingsURLs.Default.MarketandEconomicNewsDaily;
            // These report templates take a single {0} that receives ":user:password" as one
            // string; user "u" and password "p" give ":u:p". Filling {0} here keeps the shared
            // step below from putting the ticker into it.
            if (fullURL.IndexOf("{0}") != -1)
              fullURL = string.Format(fullURL, String.Format(":{0}:{1}", Settings.Default.UserName, Settings.Default.Password));
            break;
          case "ZacksForecastsofAssetClassReturnsMonthly":
            fullURL = SettingsURLs.Default.ZacksForecastsofAssetClassReturnsMonthly;
            if (fullURL.IndexOf("{0}") != -1)
              fullURL = string.Format(fullURL, String.Format(":{0}:{1}", Settings.Default.UserName, Settings.Default.Password));
            break;
          case "Buy-SideSell-Side":
            fullURL = SettingsURLs.Default.BuySideSellSide;
            if (fullURL.IndexOf("{0}") != -1)
              fullURL = string.Format(fullURL, String.Format(":{0}:{1}", Settings.Default.UserName, Settings.Default.Password));
            break;
          case "SectorandIndustryRanksValuationMonthly":
            fullURL = SettingsURLs.Default.SectorandIndustryRanksValuationMonthly;
            if (fullURL.IndexOf("{0}") != -1)
              fullURL = string.Format(fullURL, String.Format(":{0}:{1}", Settings.Default.UserName, Settings.Default.Password));
            break;
          case "InvestingMarketInsightsMonthly":
            fullURL = SettingsURLs.Default.InvestingMarketInsightsMonthly;
            if (fullURL.IndexOf("{0}") != -1)
              fullURL = string.Format(fullURL, String.Format(":{0}:{1}", Settings.Default.UserName, Settings.Default.Password));
            break;
          case "InternationalMacroUpdateMonthly":
            fullURL = SettingsURLs.Default.InternationalMacroUpdateMonthly;
            if (fullURL.IndexOf("{0}") != -1)
              fullURL = string.Format(fullURL, String.Format(":{0}:{1}", Settings.Default.UserName, Settings.Default.Password));
            break;

          case "WeeklyMarketAnalysis":
            fullURL = SettingsURLs.Default.WeeklyMarketAnalysis;
            if (fullURL.IndexOf("{0}") != -1)
              fullURL = string.Format(fullURL, String.Format(":{0}:{1}", Settings.Default.UserName, Settings.Default.Password));
            break;
          case "GlobalWeekAhead":
            fullURL = SettingsURLs.Default.GlobalWeekAhead;
            if (fullURL.IndexOf("{0}") != -1)
              fullURL = string.Format(fullURL, String.Format(":{0}:{1}", Settings.Default.UserName, Settings.Default.Password));
            break;

          case "ETFAnalysisCoverage":
            fullURL = SettingsURLs.Default.URL_ETFAnalysisCoverage;
            break;

          case "FinancialPlanning":
            fullURL = SettingsURLs.Default.FinancialPlanning; break;
          case "DCFModels":
            fullURL = SettingsURLs.Default.DCFModels;
            OpeningInNewApp = true;
            break;
          case "EstimatesDetails": fullURL = SettingsURLs.Default.EstimatesDetails; break;
          case "SalesDetailedEstimates": fullURL = SettingsURLs.Default.SalesDetailedEstimates; break;
          case "DigestReports":
            fullURL = SettingsURLs.Default.DigestReports;
            OpeningInNewApp = true;
            break;
          case "DigestSpreadsheets":
            fullURL = SettingsURLs.Default.DigestSpreadsheets;
            OpeningInNewApp = true;
            break;
          case "ZIResearch": fullURL = SettingsURLs.Default.ZacksIndependentResearch; break;
          case "AnnualIS":
            // The statement cases differ only in the numeric index (0, 1, 2, 3, 5 or 6) and in " "
            // or "A" as the last argument. The ticker and the fixed "A" come first.
            if (!isStaging)
              fullURL = String.Format(SettingsURLs.Default.FullFundamentalReport, ticker, "A", 0, " ");
            else
              fullURL = String.Format(SettingsURLs.Default.StagingFullFundamentalReport, ticker, "A", 0, " ");
            break;
          case "AnnualBS":
            if (!isStaging)
              fullURL = String.Format(SettingsURLs.Default.FullFundamentalReport, ticker, "A", 1, " ");
            else
              fullURL = String.Format(SettingsURLs.Default.StagingFullFundamentalReport, ticker, "A", 1, " ");
            break;
          case "CashFlow":
            if (!isStaging)
              fullURL = String.Format(SettingsURLs.Default.FullFundamentalReport, ticker, "A", 2, " ");
            else
              fullURL = String.Format(SettingsURLs.Default.StagingFullFundamentalReport, ticker, "A", 2, " ");
            break;
          case "GeneralInfo":
            if (!isStaging)
              fullURL = String.Format(SettingsURLs.Default.FullFundamentalReport, ticker, "A", 5, " ");
            else
              fullURL = String.Format(SettingsURLs.Default.StagingFullFundamentalReport, ticker, "A", 5, " ");
            break;
          case "AsReportedIS":
            if (!isStaging)
              fullURL = String.Format(SettingsURLs.Default.FullFundamentalReport, ticker, "A", 0, "A");
            else
              fullURL = String.Format(SettingsURLs.Default.StagingFullFundamentalReport, ticker, "A", 0, "A");
            break;
          case "AsReportedBS":
            if (!isStaging)
              fullURL = String.Format(SettingsURLs.Default.FullFundamentalReport, ticker, "A", 1, "A");
            else
              fullURL = String.Format(SettingsURLs.Default.StagingFullFundamentalReport, ticker, "A", 1, "A");
            break;
          case "AsReportedCashFlow":
            if (!isStaging)
              fullURL = String.Format(SettingsURLs.Default.FullFundamentalReport, ticker, "A", 2, "A");
            else
              fullURL = String.Format(SettingsURLs.Default.StagingFullFundamentalReport, ticker, "A", 2, "A");
            break;
          case "AsReportedSegmentInfo":
            if (!isStaging)
              fullURL = String.Format(SettingsURLs.Default.FullFundamentalReport, ticker, "A", 3, "A");
            else
              fullURL = String.Format(SettingsURLs.Default.StagingFullFundamentalReport, ticker, "A", 3, "A");
            break;
          case "AsReportedGeneralInfo":
            if (!isStaging)
              fullURL = String.Format(SettingsURLs.Default.FullFundamentalReport, ticker, "A", 5, "A");
            else
              fullURL = String.Format(SettingsURLs.Default.StagingFullFundamentalReport, ticker, "A", 5, "A");
            break;
          case "AsReportedMetrics":
            if (!isStaging)
              fullURL = String.Format(SettingsURLs.Default.FullFundamentalReport, ticker, "A", 6, "A");
            else
              fullURL = String.Format(SettingsURLs.Default.StagingFullFundamentalReport, ticker, "A", 6, "A");
            break;
          // These two cases fetch their link from a service through GetDataURL. An empty result is
          // not null, so the shared code below still runs with it.
          case "Filings10KRecent": fullURL = GetDataURL(SettingsURLs.Default.Filings10KRecent, context.ticker); break;
          case "Filings10QRecent": fullURL = GetDataURL(SettingsURLs.Default.Filings10QRecent, context.ticker); break;
          case "DirectoryAnalyst":
            fullURL = SettingsURLs.Default.EstimatesDirectoryAnalysts;
            break;
          case "InvestorsDirectoryBrokers":
          case "DirectoryBrokers":
            fullURL = SettingsURLs.Default.EstimatesDirectoryBrokers;
            break;
          case "InvestorsDirectoryAnalyst":
            fullURL = SettingsURLs.Default.EstimatesDirectoryAnalysts;
            break;
          case "eTMCLink":
            OpeningInNewApp = true;
            fullURL = SettingsURLs.Default.eTMCLink;
            break;
          case "ZacksResearchDelivery":
            fullURL = SettingsURLs.Default.ZacksResearchDelivery;
            // The comma-separated peer list is used for external requests, or when the setting
            // does not restrict delivery to the main ticker. Otherwise context.ticker alone is
            // substituted, without URL encoding.
            if (ConstantsHolder.itIsExternalRequestOnResearchDelivery
              || (!Settings.Default.ZacksResearchDeliveryOnlyMainTicker))
            {
              // Appending to a null string treats it as empty, so tickers "A", "B", "C" give
              // "A,B,C". An empty list leaves the value null, and the main ticker is used instead.
              for (int n = 0; n < context.tickersList.Count; n++)
              {
                peerGroupForIRReport += context.tickersList[n];
                if (n < context.tickersList.Count - 1)
                  peerGroupForIRReport += ",";
              }

              if (peerGroupForIRReport == null)
                peerGroupForIRReport = context.ticker;

              // The truncation below searches for "%2C", the percent-encoded comma, so it expects
              // URLEncode to encode each separator that way; "A,B" becomes "A%2CB".
              peerGroupForIRReport = CommonFunctions.URLEncode(peerGroupForIRReport);
            }
            else
            {
              peerGroupForIRReport = context.ticker;
            }

            // Only {2} is replaced here, so the shared formatting no longer sees a {2} and fills
            // just {0} and {1} if they are present.
            fullURL = fullURL.Replace("{2}", peerGroupForIRReport);
            // A URL longer than 2083 characters is cut to 2083 and then back to the last encoded
            // comma, so no partial ticker is left. If the cut falls inside "...%2CMSFT",
            // everything from that "%2C" on is dropped. With no "%2C" in the cut text, the hard
            // cut stands.
            if (fullURL.Length > 2083)
            {
              fullURL = fullURL.Substring(0, 2083);
              int lence = fullURL.LastIndexOf("%2C");
              if (lence != -1)
                fullURL = fullURL.Substring(0, lence);
            }

            break;
          case "InsiderTrading": fullURL = SettingsURLs.Default.InsiderTrading; break;
          case "Top10Investors": fullURL = SettingsURLs.Default.URLTop10Investors; break;
          case "InstitutionalHoldings": fullURL = SettingsURLs.Default.InstitutionalHoldings; break;
          case "EarningsCalendar":
            // The watch list name, when present, is appended as an extra query parameter after the
            // formatted template. The peer list is built as in the research-delivery case, but
            // always from the full ticker list.
            string alternativeBreadcrumbForECReport = context.watchList;
            for (int n = 0; n < context.tickersList.Count; n++)
            {
              peerGroupForIRReport += context.tickersList[n];
              if (n < context.tickersList.Count - 1)
                peerGroupForIRReport += ",";
            }

            if (peerGroupForIRReport == null)
              peerGroupForIRReport = context.ticker;

            // MUST BE ENCODED
            peerGroupForIRReport = CommonFunctions.URLEncode(peerGroupForIRReport);

            if (alternativeBreadcrumbForECReport != null)
              fullURL = String.Format(SettingsURLs.Default.EarningsCalendar, peerGroupForIRReport) + string.Format("&LansaroPathTkrList={0}", alternativeBreadcrumbForECReport);
            else
              fullURL = String.Format(SettingsURLs.Default.EarningsCalendar, peerGroupForIRReport);

            // Script error dialogs are suppressed before navigation; the in-control branch below
            // sets the same flag again for every page.
            this.webBrowser1.ScriptErrorsSuppressed = true;
            // This is the same cut back to the last "%2C", but it runs after the watch list
            // parameter is appended. If the cut lands inside that parameter, the search goes back
            // into the ticker list and removes the parameter together with the last ticker.
            if (fullURL.Length > 2083)
            {
              fullURL = fullURL.Substring(0, 2083);
              int lence = fullURL.LastIndexOf("%2C");
              if (lence != -1)
                fullURL = fullURL.Substring(0, lence);
            }
            break;
          case "CompetitiveSegmentRevenueForecasts":
            fullURL = SettingsURLs.Default.CompetitiveSegmentRevenueForecasts;
            OpeningInNewApp = true;
            break;
          case "ProductSalesForecasts":
            fullURL = SettingsURLs.Default.ProductSalesForecasts;
            break;
          case "DigestInformation": fullURL = SettingsURLs.Default.DigestURL; break;
          case "ZacksEconomicOutlook": fullURL = SettingsURLs.Default.ZacksEconomicOutlook; break;
          case "ZacksMarketOutlookAndStrategy": fullURL = SettingsURLs.Default.ZacksMarketOutlookAndStrategy; break;
          case "ZacksEarningsTrends":
            fullURL = SettingsURLs.Default.URL_ZacksEarningsTrendsReport;
            if (fullURL.IndexOf("{0}") != -1)
              fullURL = string.Format(fullURL, String.Format(":{0}:{1}", Settings.Default.UserName, Settings.Default.Password));
            break;


          case "AlertPreferences":
            fullURL = SettingsURLs.Default.AlertPreferences;
            break;

          case "IRCoverage":
            fullURL = SettingsURLs.Default.IRCoverage;
            break;
          case "EquityIdea":
            fullURL = SettingsURLs.Default.EquityIdea;
            OpeningInNewApp = true;
            break;
          case "ETFIdea":
            fullURL = SettingsURLs.Default.ETFIdea;
            OpeningInNewApp = true;
            break;
          case "MutualFundIdea":
            fullURL = SettingsURLs.Default.MutualFundIdea;
            OpeningInNewApp = true;
            break;
          case "Buys":
            fullURL = SettingsURLs.Default.Buys;
            break;
          case "Sells":
            fullURL = SettingsURLs.Default.Sells;
            break;
          case "DigestCoverage":
            fullURL = SettingsURLs.Default.DigestCoverage;
            break;
          case "DigestReportCoverage":
            fullURL = SettingsURLs.Default.DigestReportCoverage;
            break;
          case "IndustrySalesModels":
            fullURL = SettingsURLs.Default.IndustrySalesModels;
            break;
          case "ValuationMaps":
            fullURL = SettingsURLs.Default.ValuationMaps;
            break;
          case "SalesforceCRM":
            fullURL = SettingsURLs.Default.SalesforceCRM;
            break;
          case "AdvancedFirmFundSearch":
            fullURL = SettingsURLs.Default.AdvancedFirmFundSearch;
            // These three cases replace the literal words PeerGroup, UserName, Password and
            // NewTargetingExcel rather than numbered placeholders, and PeerGroup becomes an empty
            // string.
            peerGroupForIRReport = "";
            fullURL = fullURL.Replace("PeerGroup", peerGroupForIRReport);
            fullURL = fullURL.Replace("UserName", Settings.Default.UserName);
            fullURL = fullURL.Replace("Password", Settings.Default.Password);
            fullURL = fullURL.Replace("NewTargetingExcel", Settings.Default.NewTargetingExcel);
            OpeningInNewApp = false;
            break;
          case "ContactSearch":
            fullURL = SettingsURLs.Default.ContactSearch;
            peerGroupForIRReport = "";
            fullURL = fullURL.Replace("PeerGroup", peerGroupForIRReport);
            fullURL = fullURL.Replace("UserName", Settings.Default.UserName);
            fullURL = fullURL.Replace("Password", Settings.Default.Password);
            fullURL = fullURL.Replace("NewTargetingExcel", Settings.Default.NewTargetingExcel);
            OpeningInNewApp = false;
            break;
          case "InvestorRelations2":
            fullURL = SettingsURLs.Default.InvestorRelations2;
            peerGroupForIRReport = "";
            fullURL = fullURL.Replace("PeerGroup", peerGroupForIRReport);
            fullURL = fullURL.Replace("UserName", Settings.Default.UserName);
            fullURL = fullURL.Replace("Password", Settings.Default.Password);
            fullURL = fullURL.Replace("NewTargetingExcel", Settings.Default.NewTargetingExcel);
            OpeningInNewApp = false;
            break;
          case "Transcripts":
            fullURL = SettingsURLs.Default.Transcripts;
            OpeningInNewApp = true;
            break;
          case "ComparativeBrokerModels":
            fullURL = SettingsURLs.Default.ComparativeBrokerModels;
            OpeningInNewApp = true;
            break;

          case "MacroMarketStrategy": fullURL = SettingsURLs.Default.MacroMarketStrategy; break;
          case "MacroMacroStrategy": fullURL = SettingsURLs.Default.MacroMacroStrategy; break;
          case "FullDigestCoverage": fullURL = SettingsURLs.Default.FullDigestCoverage; break;
          case "SnapshotZacksRank":
            fullURL = SettingsURLs.Default.SnapshotZacksRank;
            OpeningInNewApp = true;
            break;
          case "QuantMonitor":
            fullURL = SettingsURLs.Default.QuantMonitor;
            break;
          case "CompanySnapshot":
            fullURL = SettingsURLs.Default.CompanySnapshot;
            break;
          case "ZacksEarningsCertainProxyZECPE":
            fullURL = SettingsURLs.Default.ZacksEarningsCertainProxyZECPE;
            break;
          case "ZacksEarningsCertainAdmiralPortfolioZECAPE":
            fullURL = SettingsURLs.Default.ZacksEarningsCertainAdmiralPortfolioZECAPE;
            break;
          case "ZacksEarningsCertainDividendPortfolioZECDPE":
            fullURL = SettingsURLs.Default.ZacksEarningsCertainDividendPortfolioZECDPE;
            break;
          case "ZacksEarningsCertainPortfolioTiltsZECTPE":
            fullURL = SettingsURLs.Default.ZacksEarningsCertainPortfolioTiltsZECTPE;
            break;
          case "ZacksEarningsDividendQualityLargeCap":
            fullURL = SettingsURLs.Default.ZacksEarningsDividendQualityLargeCap;
            break;
          case "ZacksConsistentDividendGrowthAllCap":
            fullURL = SettingsURLs.Default.ZacksConsistentDividendGrowthAllCap;
            break;
          case "ZacksModelPortfolio":
            fullURL = SettingsURLs.Default.ZacksModelPortfolio;
            OpeningInNewApp = true;
            break;
          case "BuysETFRankList":
            fullURL = SettingsURLs.Default.BuysETFRankList;
            break;
          case "MutualFundReport":
            fullURL = SettingsURLs.Default.MutualFundReport;
            // The main mutual-fund ticker from the context, not the stock ticker, fills {0}.
            fullURL = string.Format(fullURL, context.mainMFTicker);
            break;
          case "MFAnalysisCoverage":
            {
              fullURL = SettingsURLs.Default.MFAnalysisCoverage;
              break;
            }


        }

        // A null fullURL means the parameter had no case, and the control is left showing its
        // previous content.
        if (fullURL != null)
        {
          // One branch is taken, by the highest placeholder present. {2} gets user name, password
          // and ticker; {1} gets user name and password; {0} alone gets the ticker; otherwise the
          // URL is used unchanged. For example, "x?u={0}&p={1}" with user "u" and password "p"
          // becomes "x?u=u&p=p".
          string url2 = null;

          // base url to all pages
          if (fullURL.IndexOf("{2}") != -1)
            url2 = String.Format(fullURL, Settings.Default.UserName, Settings.Default.Password, ticker);
          else
            if (fullURL.IndexOf("{1}") != -1)
              url2 = String.Format(fullURL, Settings.Default.UserName, Settings.Default.Password);
            else
              if (fullURL.IndexOf("{0}") != -1)
              {
                url2 = String.Format(fullURL, ticker);
              }
              else
                url2 = fullURL;

          // Обращение в лог для страниц с базой Digest
          string notPersonUrl = url2;
          // The log copy has each occurrence of the password replaced by asterisks. An empty or
          // null password is skipped because String.Replace throws on an empty or null search
          // string.
          string logUrl = notPersonUrl;
          if (!String.IsNullOrEmpty(Settings.Default.Password))
            logUrl = logUrl.Replace(Settings.Default.Password, "*****");
          CommonFunctions.WebLogReport(logUrl, null, "Ask for: " + action.internalParameter);


          // Если страница открывается в контроле
          if (!OpeningInNewApp)
          {
            // A browser disposed by Clear is rebuilt before navigation, so Navigate always runs on
            // a live control.
            if (this.webBrowser1.IsDisposed != false)
            {
              RecreateBrowser();
            }
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Navigate(notPersonUrl);

            // Отображение интерфейса выполнения запроса

            this.mainForm.mainUltraStatusBar.Panels["Progress"].Visible = true;
            // The value 1 starts the progress cycle that webBrowser1_ProgressChanged advances and
            // webBrowser1_DocumentCompleted resets and hides.
            this.mainForm.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value = 1;

            // Focus moves to the browser as soon as navigation starts; both load handlers repeat
            // this while the page loads.
            this.webBrowser1.Select();
            this.webBrowser1.Focus();
          }
          else
          // Если страница открывается в отдельной закладке
          {
            // The embedded browser is blanked before the external launch, if it still exists. The
            // main form then shows the home page for its current navigation mode; a mode without a
            // case leaves the form where it is.
            if (!this.webBrowser1.IsDisposed)
              this.webBrowser1.Navigate(new Uri("about:blank"));
            openToNewWindow(notPersonUrl);
            switch (mainForm.navigationMode)
            {
              case DorteRo.commonGUI.MainForm.NavigationMode.StockTickers:
                mainForm.executeManager.DisplayContextByGuid(Settings.Default.HomePageMainGUID, false);
                break;
              case DorteRo.commonGUI.MainForm.NavigationMode.MFTickers:
                mainForm.executeManager.DisplayContextByGuid(Settings.Default.MFHomePageMainGUID, false);
                break;
              case DorteRo.commonGUI.MainForm.NavigationMode.ETFTickers:
                mainForm.executeManager.DisplayContextByGuid(Settings.Default.ETFHomePageMainGUID, false);
                break;
              case DorteRo.commonGUI.MainForm.NavigationMode.Composites:
                mainForm.executeManager.DisplayContextByGuid(Settings.Default.CompositesHomePageMainGUID, false);
                break;
            }
          }

        }
      }
      catch (Exception ex)
      {
        // Any exception while building or opening the URL is shown in full to the user instead of
        // propagating to Display or RefreshByContext. One example is a FormatException from a
        // template whose placeholders do not match its arguments.
        MessageBox.Show(ex.ToString());
      }

    }

    /// <summary>
    /// The disposed browser is replaced by a new one in panel1 with the same docking and name, and
    /// its progress and completion handlers are attached, so DoDisplay can navigate again after
    /// Clear.
    /// </summary>
    private void RecreateBrowser()
    {
      this.panel1.Controls.Remove(this.webBrowser1);
      this.webBrowser1 = null;

      this.webBrowser1 = new System.Windows.Forms.WebBrowser();
      this.panel1.Controls.Add( this.webBrowser1);
      this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webBrowser1.Location = new System.Drawing.Point(0, 0);
      webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
      this.webBrowser1.Name = "webBrowser1";
      this.webBrowser1.Size = new System.Drawing.Size(644, 492);
      this.webBrowser1.TabIndex = 0;
      this.webBrowser1.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.webBrowser1_ProgressChanged);
      this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
    }

    /// <summary>
    /// When a page finishes loading, focus returns to the browser and the status bar progress panel
    /// that DoDisplay showed is reset and hidden.
    /// </summary>
    private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
      this.webBrowser1.Select();
      this.webBrowser1.Focus();
      this.mainForm.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value = 0;
      this.mainForm.mainUltraStatusBar.Panels["Progress"].Visible = false;
    }

    /// <summary>
    /// The bar moves by 5 on every event, whatever progress is reported, and wraps back to 5 before
    /// reaching the maximum. With a maximum of 100 and the start value 1, it steps 6, 11, ..., 86;
    /// there 90 &gt;= 91 fails and it resets to 5. After that it steps 10, 15, ..., 90 and resets
    /// to 5 again. The first check matters only when the value is already within 5 of the maximum.
    /// </summary>
    private void webBrowser1_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
    {
      this.webBrowser1.Select();
      this.webBrowser1.Focus();
      if (this.mainForm.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Maximum <= this.mainForm.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value + 5)
      {
        this.mainForm.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value = 5;
      }
      if (this.mainForm.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Maximum - 10 >= this.mainForm.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value + 5)
      {
        this.mainForm.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value = this.mainForm.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value + 5;
      }
      else
      {
        this.mainForm.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value = 5;
      }
      return;
    }
    #endregion Specific methods

    #region ClipBoard support Specific methods
    /// <summary>
    /// Copies control content to clipboard 
    /// </summary>
    public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
    {
      // The selection is pointed at this control before Init and InitView run, with the view
      // labelled "Browser".
      clipboardSelection.holder = this;
      clipboardSelection.Init();
      clipboardSelection.InitView(true, false, false, false, "Browser", "", "", "");
    }

    /// <summary>
    /// Copies control content to clipboard 
    /// </summary>
    public override void CopyToClipBoard()
    {
      // The copy is made from the browser's window handle at its current width and height.
      IntPtr handle = this.webBrowser1.Handle;
      CommonFunctions.CopyToClipboard(handle, webBrowser1.Width, webBrowser1.Height, true);
    }

    /// <summary>
    /// Copies control content to clipboard 
    /// </summary>
    public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
    {
      // Only the topLeft flag triggers a copy, the same handle-based copy as the parameterless
      // overload; the other three flags have no effect.
      IntPtr handle = IntPtr.Zero;
      if (topLeft)
      {
        handle = this.webBrowser1.Handle;
        CommonFunctions.CopyToClipboard(handle, webBrowser1.Width, webBrowser1.Height, true);
      }

    }
    #endregion ClipBoard support Specific methods
    private void button6_Click(object sender, EventArgs e)
    {
    }

    #region Private data
    #region Imports
    private System.Windows.Forms.Button buttonBack;
    private System.Windows.Forms.Button buttonSave;
    private System.Windows.Forms.Button buttonPrint;
    private System.Windows.Forms.Button buttonRefresh;
    private System.Windows.Forms.Button buttonStart;
    private System.Windows.Forms.Button buttonForward;
    private System.Windows.Forms.ToolTip toolTip1;
    private UltraToolbarsManager ultraToolbarsManager1;
    private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
    private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
    private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
    private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
    private Panel panel1;
    /// <summary>
    /// Clear disposes this control and RecreateBrowser replaces it, so other code must read the
    /// field each time rather than keep a reference.
    /// </summary>
    private WebBrowser webBrowser1;

    private ImageList imageListTools;
    private Panel panel2;
    private Label label1;
    /// <summary>
    /// comboBox1 lists theme names; its selection chooses the theme for the "Theme" action, and a
    /// change reloads the page.
    /// </summary>
    private ComboBox comboBox1;

    #endregion Imports
    private string startUrl = null;
    public enum StateLansaroDataHolder {compact, full};
    /// <summary>
    /// viewState flips between compact and full on each Zoom click and selects the Zoom tool's
    /// image and tooltip.
    /// </summary>
    private StateLansaroDataHolder viewState = StateLansaroDataHolder.compact;
    #endregion Private data
    /// <summary>
    /// components owns the tooltip, the image list and the toolbar manager created with it, and
    /// Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;

    #region [private void Buttons Click]
    private void buttonBack_Click(object sender, EventArgs e)
    {
      // Back and Forward check the history first, so a click at either end of it does nothing.
      if (this.webBrowser1.CanGoBack)
        this.webBrowser1.GoBack();
    }

    private void buttonForward_Click(object sender, EventArgs e)
    {
      if (this.webBrowser1.CanGoForward)
        this.webBrowser1.GoForward();
    }

    private void buttonPrint_Click(object sender, EventArgs e)
    {
      this.webBrowser1.ShowPrintDialog();
    }

    private void buttonRefresh_Click(object sender, EventArgs e)
    {
      // Completely forces a full reload of the current page.
      this.webBrowser1.Refresh(WebBrowserRefreshOption.Completely);
    }

    private void buttonSave_Click(object sender, EventArgs e)
    {
      this.webBrowser1.ShowSaveAsDialog();
    }

    private void buttonStart_Click(object sender, EventArgs e)
    {
      // The Start button navigates only when startUrl holds a value; with null the click does
      // nothing.
      if (startUrl != null)
        this.webBrowser1.Navigate(new Uri(startUrl));
    }

    #endregion #region 

    #region Action Handling
    /// <summary>
    /// Handles Tool Click events
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      // The tool keys are those given in InitializeComponent. "1" opens the local explorer map,
      // "Zoom" toggles the custom-view size and "PeerGroup" edits the peer group; other keys are
      // ignored.
      string key = e.Tool.Key;

      switch (key)
      {
        case "1":
          {
            if (mainForm != null)
            {

              ZrsLocalMap map = null;
              map = new ZrsLocalMap();
              // The map's explorer bar is filled from the first three characters of action.path,
              // so action must be set and its path at least three characters long. The current
              // element is preselected, and an OK result displays the chosen key through
              // DoLocalRequest.
              mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(map.leftUltraExplorerBar, action.path.Substring(0, 3), true,
                 whoI == whoIam.partOfCustomView, true);
              map.Init();
              map.currentKey = action.executeElementInd;
              if (map.ShowDialog() == DialogResult.OK)
              {
                DoLocalRequest(map.key);
              }
              // The dialog is disposed once ShowDialog returns, whatever the result.
              map.Dispose();
              map = null;
            }
          }
          break;
        case "Zoom":
          // Zoom works only inside a custom view that has a holder. The holder resizes the
          // control, then viewState flips and the captions are redrawn, so the icon and tooltip
          // offer the opposite mode.
          if (whoI == whoIam.partOfCustomView)
          {
            DorteRo.BaseControls.CustomViewHolderControl handler = this.customHolder;
            if (handler != null)
            {
              handler.DoZoom(this);
              viewState = (viewState == StateLansaroDataHolder.compact) ? StateLansaroDataHolder.full : StateLansaroDataHolder.compact;
              CorrectButtonsCaptionsOnToolBar();
            }
          }
          break;
        case "PeerGroup":
          // The wait cursor covers only loading the ticker list and setting up the search, and it
          // is reset before the modal dialog opens. An OK result redisplays the page so it
          // reflects the edited group.
          this.Cursor = Cursors.WaitCursor;
          CustomPeerGroupManager cpgm = new CustomPeerGroupManager();

          cpgm.parent = this.mainForm;
          cpgm.FillActiveTickerList(null, context.ticker, true);
          cpgm.InitSearch();

          this.Cursor = Cursors.Default;
          cpgm.Text = " Create/Edit Peer Group";
          if (cpgm.ShowDialog() == DialogResult.OK)
          {
            this.DoDisplay();
          }
          break;
      }


    }


    /// <summary>
    /// Corrects captions for buttons loaded from resources 
    /// </summary>
    private void CorrectButtonsCaptionsOnToolBar()
    {
      // updates toolbar of browser holder
      if (this.action != null)
      {
        // Toolbars[1] is the "ToolbarActions" toolbar and Toolbars[0] is the hidden navigation
        // bar. The peer group tool is shown only for the InvestorRelations2 action; while action
        // is null its visibility stays unchanged.
        this.ultraToolbarsManager1.Toolbars[1].Tools["PeerGroup"].SharedProps.Visible = (this.action.internalParameter == "InvestorRelations2");
      }

      // Zoom appears in a custom view at run time and at design time. In compact mode it shows
      // image 2 and offers full screen; in full mode it shows image 1 and offers compact mode.
      this.ultraToolbarsManager1.Toolbars[1].Tools["Zoom"].SharedProps.Visible = (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime);
      this.ultraToolbarsManager1.Toolbars[1].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = viewState == StateLansaroDataHolder.compact ? 2 : 1;
      this.ultraToolbarsManager1.Toolbars[1].Tools["Zoom"].SharedProps.ToolTipText = viewState == StateLansaroDataHolder.compact ? "View full screen" : "Switch to compact mode";

      // The local explorer tooltip is set only when the control has a main form, and it then reads
      // action.path, so such a holder needs an action first.
      if (mainForm != null)
        this.ultraToolbarsManager1.Toolbars[1].Tools["1"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 3));

      // minimumToolBarSize is computed once, from the first toolbar's width plus 10, while it
      // still holds -1.
      if (minimumToolBarSize == -1)
      {
        minimumToolBarSize = this.ultraToolbarsManager1.Toolbars[0].Width + 10;
      }
    }

    /// <summary>
    /// Set right place for toolbar
    /// </summary>
    private void SetToolbarOnPlace()
    {
      // Only the onTop setting docks the action toolbar at the top; onRight and any unknown value
      // dock it on the right.
      switch (Settings.Default.ActionbuttonsOnPage)
      {
        case (int)ActionbuttonsOnPage.onTop:
          ultraToolbarsManager1.Toolbars[1].DockedPosition = DockedPosition.Top;
          break;
        case (int)ActionbuttonsOnPage.onRight:
          ultraToolbarsManager1.Toolbars[1].DockedPosition = DockedPosition.Right;
          break;
        default:
          ultraToolbarsManager1.Toolbars[1].DockedPosition = DockedPosition.Right;
          break;
      }

    }

    private void DoLocalRequest(string key)
    {
      // A standalone holder displays the key through the main form, and a custom-view holder
      // through its container. Any other role only shows the wait cursor briefly.
      this.Cursor = Cursors.WaitCursor;

      if (whoI == whoIam.standAlone)
      {
        mainForm.DisplayContext(key);
      }
      else
        if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
        {
          DorteRo.BaseControls.CustomViewHolderControl handler = this.customHolder;
          if (handler != null)
          {
            handler.DoLocalRequest(this, key, true, false, false, false);
          }
        }
      this.Cursor = Cursors.Default;
    }
    #endregion Action Handling

    /// <summary>
    /// Returns correct url for sec file
    /// </summary>
    /// <param name="url">Url link</param>
    /// <param name="ticker">Ticker</param>
    /// <returns>Link to sec file</returns>
    private string GetDataURL(string url, string ticker)
    {
      // The response body holds the document link, and the method returns it cut after ".htm",
      // which drops the fragment. Any failure returns an empty string.
      WebRequest request = null;
      WebResponse response = null;
      string result = "";
      // Once the shared failure counter on CommonFunctions exceeds 1, every later call returns ""
      // without making a request.
      if (CommonFunctions.countOfExcNT3 > 1)
        return result;

      try
      {
        // The ticker fills {0} of the template before the request is logged and sent.
        String url1 = String.Format(url, ticker);

        // Обращение в лог 
        CommonFunctions.WebLogReport(url1, null, "Get Data URL SEC Filling");

        // connect to url and get response.
        request = WebRequest.Create(url1);
        // The timeout is 10000 milliseconds, and the default credentials are used for both the
        // request and its proxy.
        request.Timeout = 10000;
        request.UseDefaultCredentials = true;
        request.Proxy.Credentials = CredentialCache.DefaultCredentials;

        // GetResponse throws on a timeout or an error status; the catch then closes any response
        // and reports the exception.
        response = request.GetResponse();

        // Обращение в лог 
        CommonFunctions.WebLogReport(null, response, "Get Data URL SEC Filling");

        // get stream from response, read data and write to string.
        int BufferSize = 8192;
        StringBuilder sb = new StringBuilder();
        // The buffer is larger than the 8192 bytes read at a time. Each chunk is decoded as ASCII,
        // so non-ASCII bytes become '?'.
        byte[] buffer = new byte[BufferSize + 100];

        Stream stream = response.GetResponseStream();
        // chunked data
        string chunk = null;
        int len;
        // Reading continues until Read returns 0 at the end of the stream.
        do
        {
          len = stream.Read(buffer, 0, BufferSize);
          if (len != 0)
          {
            chunk = System.Text.Encoding.ASCII.GetString(buffer, 0, len);
            sb.Append(chunk);
          }
        }
        while (len > 0);
        response.Close();

        string answer = sb.ToString();


        CommonFunctions.TraceReport("Get Data URL SEC Filling URL", "Content  = " + answer);
        // The search is case-insensitive. For "docs/a10k.htm#part2", i is 9 and the first 13
        // characters, "docs/a10k.htm", are kept; without ".htm#" the whole body is returned.
        int i = answer.ToLower().IndexOf(".htm#");
        if (i != -1)
          result = answer.Substring(0, i + 4);
        else
          result = answer;
      }
      catch (Exception e)
      {
        // The counter is raised before the report, so after the second failure the check at the
        // top blocks every later call.
        CommonFunctions.countOfExcNT3++;
        if (response != null)
          response.Close();
        CommonFunctions.ExceptionReport(e, "Get Data URL SEC Filling. Server NT3");
      }


      return result;

    }

    private void webBrowser1_Validated(object sender, EventArgs e)
    {

    }

    #region Private data
    /// <summary>
    /// Maps each theme's display name to its Id; the constructor fills it once.
    /// </summary>
    private Dictionary<string, string> theamsList = new Dictionary<string, string>();
    #endregion
    private void webBrowser1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {

    }

    /// <summary>
    /// The page reloads only while the current action is "Theme", so selection changes during
    /// construction or under other actions do nothing.
    /// </summary>
    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.action != null && action.internalParameter == "Theme")
      {
        DoDisplay();
      }
    }
  }
}
