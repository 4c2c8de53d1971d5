using System;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.Properties;
using System.Collections.Generic;
namespace DorteRo.commonGUI
{
    public partial class ChartBooksManagement : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelMainPad;
        private System.Windows.Forms.ImageList imageListForComposites;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ChartBooksManagement_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ChartBooksManagement_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ChartBooksManagement_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ChartBooksManagement_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageListToolBar;
        private System.Windows.Forms.Panel panel1;
        private DorteRo.BaseControls.ListOfChartBooks listOfChartBooks;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartBooksManagement));
            Infragistics.Win.UltraWinToolbars.UltraToolbar MainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool Set = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set");
            Infragistics.Win.UltraWinToolbars.ButtonTool NewChartBook = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewChartBook");
            Infragistics.Win.UltraWinToolbars.ButtonTool ViewEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool CopyTo = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTo");
            Infragistics.Win.UltraWinToolbars.ButtonTool Print = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintPreview = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreview");
            Infragistics.Win.UltraWinToolbars.ButtonTool RefreshList = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshList");
            Infragistics.Win.UltraWinToolbars.ButtonTool Help = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool Close = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewChartBook");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshList");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewEdit");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTo");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreview");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            this.panelMainPad = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listOfChartBooks = new DorteRo.BaseControls.ListOfChartBooks();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageListForComposites = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this._ChartBooksManagement_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ChartBooksManagement_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ChartBooksManagement_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ChartBooksManagement_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.panelMainPad.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMainPad
            // 
            this.panelMainPad.BackColor = System.Drawing.Color.FromArgb(235, 239, 241);
            this.panelMainPad.Controls.Add(this.groupBox1);
            this.panelMainPad.Controls.Add(this.panel1);
            this.panelMainPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainPad.Location = new System.Drawing.Point(0, 29);
            this.panelMainPad.Name = "panelMainPad";
            this.panelMainPad.Size = new System.Drawing.Size(801, 516);
            this.panelMainPad.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listOfChartBooks);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(786, 507);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // listOfChartBooks
            // 
            this.listOfChartBooks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listOfChartBooks.BackColor = System.Drawing.Color.FromArgb(235, 239, 241);
            this.listOfChartBooks.Location = new System.Drawing.Point(11, 18);
            this.listOfChartBooks.Name = "listOfChartBooks";
            this.listOfChartBooks.Size = new System.Drawing.Size(766, 485);
            this.listOfChartBooks.TabIndex = 24;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(801, 4);
            this.panel1.TabIndex = 23;
            // 
            // imageListForComposites
            // 
            this.imageListForComposites.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForComposites.ImageStream")));
            this.imageListForComposites.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListForComposites.Images.SetKeyName(0, "deleteUniv1.bmp");
            this.imageListForComposites.Images.SetKeyName(1, "deleteUniv2.bmp");
            this.imageListForComposites.Images.SetKeyName(2, "EditUniv1.bmp");
            this.imageListForComposites.Images.SetKeyName(3, "EditUniv2.bmp");
            this.imageListForComposites.Images.SetKeyName(4, "deleteUniv3.bmp");
            this.imageListForComposites.Images.SetKeyName(5, "Colaps1.bmp");
            this.imageListForComposites.Images.SetKeyName(6, "Expand1.bmp");
            this.imageListForComposites.Images.SetKeyName(7, "Colaps.bmp");
            this.imageListForComposites.Images.SetKeyName(8, "Expand.bmp");
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
            MainToolbar.DockedColumn = 0;
            MainToolbar.DockedRow = 0;
            MainToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            Set,
            NewChartBook,
            ViewEdit,
            CopyTo,
            Print,
            PrintPreview,
            RefreshList,
            Help,
            Close});
            MainToolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            MainToolbar.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            MainToolbar.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            MainToolbar.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            MainToolbar.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            MainToolbar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            MainToolbar.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.Color.AliceBlue;
            MainToolbar.Settings.Appearance = appearance16;
            MainToolbar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            MainToolbar.Text = "MainToolbar";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            MainToolbar});
            appearance17.Image = 1;
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            appearance20.Image = 1;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool11.SharedPropsInternal.Caption = "New";
            buttonTool11.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance21.Image = 2;
            buttonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            appearance22.Image = 2;
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            buttonTool12.SharedPropsInternal.Caption = "Close";
            buttonTool12.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance23.Image = 0;
            buttonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance23;
            appearance24.Image = 0;
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            buttonTool13.SharedPropsInternal.Caption = "Refresh";
            buttonTool13.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance25.Image = 4;
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            buttonTool14.SharedPropsInternal.Caption = "Set";
            buttonTool14.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance26.Image = 3;
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            buttonTool15.SharedPropsInternal.Caption = "View/Edit";
            buttonTool15.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance27.Image = 5;
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            buttonTool16.SharedPropsInternal.Caption = "Copy To";
            buttonTool16.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance28.Image = 6;
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            buttonTool17.SharedPropsInternal.Caption = "Print";
            buttonTool17.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance29.Image = 7;
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            buttonTool18.SharedPropsInternal.Caption = "Print Preview";
            buttonTool18.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance30.Image = "S-info.ico";
            buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            buttonTool19.SharedPropsInternal.Caption = "Help";
            buttonTool19.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolBar.Images.SetKeyName(0, "Connect - Blue.ico");
            this.imageListToolBar.Images.SetKeyName(1, "New.ico");
            this.imageListToolBar.Images.SetKeyName(2, "Close.ico");
            this.imageListToolBar.Images.SetKeyName(3, "LOOKUP.ico");
            this.imageListToolBar.Images.SetKeyName(4, "Ok - Green.ico");
            this.imageListToolBar.Images.SetKeyName(5, "copy.ico");
            this.imageListToolBar.Images.SetKeyName(6, "Print.ico");
            this.imageListToolBar.Images.SetKeyName(7, "PrintPreview.jpg");
            this.imageListToolBar.Images.SetKeyName(8, "S-info.ico");
            // 
            // _ChartBooksManagement_Toolbars_Dock_Area_Left
            // 
            this._ChartBooksManagement_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ChartBooksManagement_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ChartBooksManagement_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ChartBooksManagement_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ChartBooksManagement_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 29);
            this._ChartBooksManagement_Toolbars_Dock_Area_Left.Name = "_ChartBooksManagement_Toolbars_Dock_Area_Left";
            this._ChartBooksManagement_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 516);
            this._ChartBooksManagement_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ChartBooksManagement_Toolbars_Dock_Area_Right
            // 
            this._ChartBooksManagement_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ChartBooksManagement_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ChartBooksManagement_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ChartBooksManagement_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ChartBooksManagement_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(801, 29);
            this._ChartBooksManagement_Toolbars_Dock_Area_Right.Name = "_ChartBooksManagement_Toolbars_Dock_Area_Right";
            this._ChartBooksManagement_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 516);
            this._ChartBooksManagement_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ChartBooksManagement_Toolbars_Dock_Area_Top
            // 
            this._ChartBooksManagement_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ChartBooksManagement_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ChartBooksManagement_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ChartBooksManagement_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ChartBooksManagement_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ChartBooksManagement_Toolbars_Dock_Area_Top.Name = "_ChartBooksManagement_Toolbars_Dock_Area_Top";
            this._ChartBooksManagement_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(801, 29);
            this._ChartBooksManagement_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ChartBooksManagement_Toolbars_Dock_Area_Bottom
            // 
            this._ChartBooksManagement_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ChartBooksManagement_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ChartBooksManagement_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ChartBooksManagement_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ChartBooksManagement_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 545);
            this._ChartBooksManagement_Toolbars_Dock_Area_Bottom.Name = "_ChartBooksManagement_Toolbars_Dock_Area_Bottom";
            this._ChartBooksManagement_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(801, 0);
            this._ChartBooksManagement_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(167, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // ChartBooksManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(801, 545);
            this.Controls.Add(this.panelMainPad);
            this.Controls.Add(this._ChartBooksManagement_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ChartBooksManagement_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ChartBooksManagement_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ChartBooksManagement_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChartBooksManagement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pitch Books Management";
            this.Load += new System.EventHandler(this.ChartBooksManagement_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChartBooksManagement_KeyDown);
            this.panelMainPad.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
