using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DorteRo.commonGUI
{
    partial class CompositesManagement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompositesManagement));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCreateComposite = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewComposite = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewComposite");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNewComposite1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewComposite");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRefreshList = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshList");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCreateComposite1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolHelp = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            this.panelMainPad = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageListForComposites = new System.Windows.Forms.ImageList(this.components);
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this._CompositesManagement_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CompositesManagement_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CompositesManagement_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CompositesManagement_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.listOfComposites = new DorteRo.BaseControls.ListOfComposites();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.panelMainPad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMainPad
            // 
            this.panelMainPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.panelMainPad.Controls.Add(this.panel1);
            this.panelMainPad.Controls.Add(this.listOfComposites);
            this.panelMainPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainPad.Location = new System.Drawing.Point(0, 43);
            this.panelMainPad.Name = "panelMainPad";
            this.panelMainPad.Size = new System.Drawing.Size(816, 508);
            this.panelMainPad.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(816, 4);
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
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolBar.Images.SetKeyName(0, "Connect - Blue.ico");
            this.imageListToolBar.Images.SetKeyName(1, "edit.ico");
            this.imageListToolBar.Images.SetKeyName(2, "Close.ico");
            this.imageListToolBar.Images.SetKeyName(3, "Ok - Green.ico");
            this.imageListToolBar.Images.SetKeyName(4, "S-info.ico");
            // 
            // _CompositesManagement_Toolbars_Dock_Area_Left
            // 
            this._CompositesManagement_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CompositesManagement_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CompositesManagement_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CompositesManagement_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CompositesManagement_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 43);
            this._CompositesManagement_Toolbars_Dock_Area_Left.Name = "_CompositesManagement_Toolbars_Dock_Area_Left";
            this._CompositesManagement_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 508);
            this._CompositesManagement_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CompositesManagement_Toolbars_Dock_Area_Right
            // 
            this._CompositesManagement_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CompositesManagement_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CompositesManagement_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CompositesManagement_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CompositesManagement_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(816, 43);
            this._CompositesManagement_Toolbars_Dock_Area_Right.Name = "_CompositesManagement_Toolbars_Dock_Area_Right";
            this._CompositesManagement_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 508);
            this._CompositesManagement_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CompositesManagement_Toolbars_Dock_Area_Top
            // 
            this._CompositesManagement_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CompositesManagement_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CompositesManagement_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CompositesManagement_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CompositesManagement_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CompositesManagement_Toolbars_Dock_Area_Top.Name = "_CompositesManagement_Toolbars_Dock_Area_Top";
            this._CompositesManagement_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(816, 43);
            this._CompositesManagement_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CompositesManagement_Toolbars_Dock_Area_Bottom
            // 
            this._CompositesManagement_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CompositesManagement_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CompositesManagement_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CompositesManagement_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CompositesManagement_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 551);
            this._CompositesManagement_Toolbars_Dock_Area_Bottom.Name = "_CompositesManagement_Toolbars_Dock_Area_Bottom";
            this._CompositesManagement_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(816, 0);
            this._CompositesManagement_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // listOfComposites
            // 
            this.listOfComposites.Location = new System.Drawing.Point(0, 14);
            this.listOfComposites.Name = "listOfComposites";
            this.listOfComposites.Size = new System.Drawing.Size(816, 490);
            this.listOfComposites.TabIndex = 0;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListLarge = this.imageListToolBar;
            this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(32, 32);
            this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolCreateComposite,
            buttonToolNewComposite,
            buttonTool1,
            buttonTool2,
            buttonTool3});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.Color.AliceBlue;
            ultraToolbar1.Settings.Appearance = appearance1;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Text = "MainToolbar";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance6.Image = 1;
            buttonToolNewComposite1.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            appearance5.Image = 1;
            buttonToolNewComposite1.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonToolNewComposite1.SharedPropsInternal.Caption = "New";
            buttonToolNewComposite1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance9.Image = 2;
            buttonToolClose.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            appearance2.Image = 2;
            buttonToolClose.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonToolClose.SharedPropsInternal.Caption = "Close";
            buttonToolClose.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance10.Image = 0;
            buttonToolRefreshList.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            appearance11.Image = 0;
            buttonToolRefreshList.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonToolRefreshList.SharedPropsInternal.Caption = "Refresh";
            buttonToolRefreshList.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance24.Image = "SetForReport.png";
            buttonToolCreateComposite1.SharedPropsInternal.AppearancesLarge.Appearance = appearance24;
            appearance23.Image = "Ok - Green.ico";
            buttonToolCreateComposite1.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            buttonToolCreateComposite1.SharedPropsInternal.Caption = "Set";
            buttonToolCreateComposite1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance27.Image = "S-info.ico";
            buttonToolHelp.SharedPropsInternal.AppearancesLarge.Appearance = appearance27;
            appearance26.Image = "S-info.ico";
            buttonToolHelp.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            buttonToolHelp.SharedPropsInternal.Caption = "Help";
            buttonToolHelp.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolNewComposite1,
            buttonToolClose,
            buttonToolRefreshList,
            buttonToolCreateComposite1,
            buttonToolHelp});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // CompositesManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(816, 551);
            this.Controls.Add(this.panelMainPad);
            this.Controls.Add(this._CompositesManagement_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CompositesManagement_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CompositesManagement_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._CompositesManagement_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompositesManagement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Composites Management";
            this.Load += new System.EventHandler(this.CompositesManagement_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CompositesManagement_KeyDown);
            this.panelMainPad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMainPad;
        private System.Windows.Forms.ImageList imageListForComposites;
        private DorteRo.BaseControls.ListOfComposites listOfComposites;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CompositesManagement_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CompositesManagement_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CompositesManagement_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CompositesManagement_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageListToolBar;
        private System.Windows.Forms.Panel panel1;

        public int colCompositeTicker = 7;
        public int colCompositeName = 8;
        public int colTypeOfComposite = 9;
        public int colCalculateAs = 10;

        private int lastSortColumnIndex = -1;
        private string lastDirection  = String.Empty;

        public MainForm parent;

        public CompositesManagement()
        {
            InitializeComponent();
        }

        public void RefreshlistOfCompositesSortedBy(int columnIndex, bool preserveSort)
        {
            string listOfComp = commonManagement.CommonFunctions.LoadListOfComposites();
            commonManagement.CommonFunctions.TraceReport("listOfComp = ", listOfComp);
            string listOfStandartComp = commonManagement.CommonFunctions.LoadListOfStandardComposites();
            commonManagement.CommonFunctions.TraceReport("listOfStandartComp = ", listOfStandartComp);
            commonManagement.CommonFunctions.FillCompositesData(Constants.ConstantsHolder.mainForm.dataTableComposites, listOfComp, listOfStandartComp);

            string ASC = " ASC";
            string DESC = " DESC";
            string name = "CustomTicker";

            if (columnIndex == lastSortColumnIndex)
            {
                if (!preserveSort)
                {
                    if (lastDirection == ASC)
                        lastDirection = DESC;
                    else
                        lastDirection = ASC;
                }
            }
            else
                lastDirection = ASC;

            if (columnIndex == -1)
            {
                if (AdditionalServices.Default.DisplayCompositesTickers == false)
                    lastSortColumnIndex = listOfComposites.colCompositeName;
                else
                    lastSortColumnIndex = listOfComposites.colCompositeTicker;
            }
            else
                lastSortColumnIndex = columnIndex;

            for (int i = 0; i < this.listOfComposites.fpSpread1.Sheets[0].Columns.Count; i++)
                this.listOfComposites.fpSpread1.Sheets[0].Columns[i].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;

            this.listOfComposites.fpSpread1.Sheets[0].Columns[lastSortColumnIndex].ShowSortIndicator = true;
            this.listOfComposites.fpSpread1.Sheets[0].Columns[lastSortColumnIndex].SortIndicator = lastDirection == ASC ? FarPoint.Win.Spread.Model.SortIndicator.Ascending : FarPoint.Win.Spread.Model.SortIndicator.Descending;

            switch (lastSortColumnIndex)
            {
                case 7:
                    name = "CustomTicker";
                    break;
                case 8:
                    name = "CompositesName";
                    break;
                case 9:
                    name = "CompositesType";
                    break;
                case 10:
                    name = "Method";
                    break;
                default:
                    name = "CustomTicker";
                    break;
            }

            lastSortColumnIndex = columnIndex;
            DateTime from = DateTime.Now; //debug
            try
            {
                Cursor = Cursors.WaitCursor;
                Color cWhite = Color.Black;
                Color cGrey = Color.AliceBlue;
                Color cPrev = Color.AliceBlue;
                Color br1 = Color.Lavender ;
                Color br2 = Color.LightSteelBlue;
                Color br3 = Color.FromArgb(210, 217, 240);
                this.listOfComposites.fpSpread1.SuspendLayout();
                this.listOfComposites.fpSpread1_Sheet1.RowCount = 0;

                DataRow[] arrows = commonManagement.CommonFunctions.main.dataTableComposites.Select("Standard=false", name + lastDirection);

                string cTicker = String.Empty;
                for (int i = 0; i < arrows.Length; i++)
                {
                    if (Object.Equals(cPrev, cGrey))
                        cPrev = br1;
                    else
                        cPrev = cGrey;

                    int rowOfSpread = this.listOfComposites.PrepareSpreadRowForComposite(cPrev);

                    this.listOfComposites.fpSpread1.Sheets[0].Cells[rowOfSpread, this.listOfComposites.colCompositeTicker].Value = (string)arrows[i]["CustomTicker"];
                    this.listOfComposites.fpSpread1.Sheets[0].Cells[rowOfSpread, this.listOfComposites.colCompositeTicker].Tag = (string)arrows[i]["CompositesID"];
                    
                    this.listOfComposites.fpSpread1_Sheet1.Cells[rowOfSpread, this.listOfComposites.colCompositeName].Value = (string)arrows[i]["CompositesName"];
                    string type = (string)arrows[i]["CompositesType"];
                    this.listOfComposites.fpSpread1_Sheet1.Cells[rowOfSpread, this.listOfComposites.colTypeOfComposite].Value = type;


                    string method = (string)arrows[i]["Method"];

                    string sCalcAs = null;
                    switch (method)
                    {
                        case "A":
                            sCalcAs = "Equal Share Mean (MN-Wtd)";
                            break;
                        case "M":
                            sCalcAs = "Equal Share Median (MD-Wtd)";
                            break;
                        case "W":
                            sCalcAs = "Market Value (MV-Wtd)";
                            break;
                        case "O":
                            sCalcAs = "Market (M-Wtd)";
                            break;
                        case "P":
                            if (type == "Shares")
                                sCalcAs = "Share Value (SV-Wtd)";
                            else
                                sCalcAs = "Factor (F-Wtd)";
                            break;
                        case "S":
                            sCalcAs = "Share (S-Wtd)";
                            break;
                        case "D":
                            sCalcAs = "Equal Dollar (ED-Wtd)";
                            break;
                    }
                    this.listOfComposites.fpSpread1_Sheet1.Cells[rowOfSpread, this.listOfComposites.colCalculateAs].Value = sCalcAs;
                    
                }
            }
            finally
            {
                this.listOfComposites.fpSpread1.ResumeLayout(true);
                this.listOfComposites.fpSpread1_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
                Cursor = Cursors.Default;

                DateTime to = DateTime.Now;  //debug
                commonManagement.CommonFunctions.TraceReport(((to - from).TotalMilliseconds/1000.0).ToString("0.00"), "Refresh List Of Composites Sorted By Ticker");//debug
            }

        }

        private void CompositesManagement_Load(object sender, EventArgs e)
        {
            this.listOfComposites.parent = this;
            this.RefreshlistOfCompositesSortedBy(-1, false);
        }


        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Help":
                    {
                        this.parent.HelpInformationOpenIExplore(String.Format(SettingsURLs.Default.Help_URL, "Composites"));
                        break;
                    }

                case "Set":
                    {
                        KeyStats.KeyStatsCommon.KeyStatsContextControl keyStatsContextControl = (KeyStats.KeyStatsCommon.KeyStatsContextControl)commonManagement.CommonFunctions.main.executeManager.GetContextControl();

                        this.tickerForSet = GetSelectedCompositeTicker();
                        if (this.tickerForSet != null)
                        {
                            this.Close();
                        }
                        break;
                    }

                case "NewComposite":
                    {
                        this.CreateComposite();
                        break;
                    }

                case "Close":
                    {
                        this.Close();
                        break;
                    }

                case "RefreshList":
                    {
                        this.RefreshlistOfCompositesSortedBy(lastSortColumnIndex, true);
                        break;
                    }
            }
        }

        public void CreateComposite()
        {
            commonManagement.StatisticsManager.SetActionStatistics("Composite Management_Create Composite", "MRK");

            Cursor = Cursors.WaitCursor;
            CompositeManager compositeManager = new CompositeManager();
            compositeManager.parent = this.parent;
            compositeManager.InitSearchByFullUniverseList();
            Cursor = Cursors.Default;

            compositeManager.Text = " Create Composite";
            compositeManager.ShowDialog();
            if (compositeManager.needRefreshList) //was updated
            {
                this.RefreshlistOfCompositesSortedBy(lastSortColumnIndex, true);
            }
        }

        public void DeleteComposite()
        {
            string id = this.GetSelectedCompositeID();
            DataRow[] arrows = commonManagement.CommonFunctions.main.dataTableComposites.Select("CompositesID='" + id + "' ");
            string name = String.Empty;
            if (arrows.Length != 0)
            {
                name = (string)arrows[0]["CompositesName"];

                if (MessageBox.Show("Are you sure you want to delete <" + name + "> composite?", "LANSARO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    commonManagement.CommonFunctions.DeleteComposites(id);
                    if (AdditionalServices.Default.DisplayCompositesTickers == true)
                        Constants.ConstantsHolder.mainForm.RefreshCompositesTable();
                    else
                    {
                        BaseControls.BaseContextControl ccontrol = Constants.ConstantsHolder.mainForm.executeManager.GetContextControl();
                        Constants.ConstantsHolder.mainForm.RefreshContextControlByComposites(ccontrol);
                    }

                    this.RefreshlistOfCompositesSortedBy(lastSortColumnIndex, true);
                }
            }
        }

        public void DeleteCompositeAll()
        {
            for (int i = 0; i < this.listOfComposites.fpSpread1.Sheets[0].RowCount; i++)
            {
                string id;
                id = id = (string)this.listOfComposites.fpSpread1.Sheets[0].Cells[i, this.listOfComposites.colCompositeTicker].Tag;
                commonManagement.CommonFunctions.DeleteComposites(id);
            }
        }

        public void EditViewComposite()
        {
            commonManagement.StatisticsManager.SetActionStatistics("Composite Management_View/Edit Composite", "MRK");

            string id = this.GetSelectedCompositeID();

            Cursor = Cursors.WaitCursor;
            CompositeManager compositeManager = new CompositeManager();
            compositeManager.parent = this.parent;
            compositeManager.InitSearchByFullUniverseList();
            Cursor = Cursors.Default;

            compositeManager.Text = " View/Edit Composites";
            compositeManager.compositeID = id;
            compositeManager.FillByCompositeId();
            compositeManager.ShowDialog(this);
            if (compositeManager.needRefreshList) //was updated
            {
                this.RefreshlistOfCompositesSortedBy(lastSortColumnIndex, true);
            }
        }

        private string GetSelectedCompositeID()
        {
            string result = null;
            int rowIndex = -1;
            FarPoint.Win.Spread.Cell cell = this.listOfComposites.fpSpread1_Sheet1.ActiveCell;
            if (cell != null)
                rowIndex = cell.Row.Index;
            else
            {
                FarPoint.Win.Spread.Model.CellRange[] AC1 = this.listOfComposites.fpSpread1_Sheet1.GetSelections();
                if (AC1.Length == 0)
                    return result;
                rowIndex = AC1[0].Row;
            }
            result = (string)this.listOfComposites.fpSpread1.Sheets[0].Cells[rowIndex, this.listOfComposites.colCompositeTicker].Tag;

            return result;
        }

        private string GetSelectedCompositeTicker()
        {
            string result = null;
            int rowIndex = -1;
            FarPoint.Win.Spread.Cell cell = this.listOfComposites.fpSpread1_Sheet1.ActiveCell;
            if (cell != null)
                rowIndex = cell.Row.Index;
            else
            {
                FarPoint.Win.Spread.Model.CellRange[] AC1 = this.listOfComposites.fpSpread1_Sheet1.GetSelections();
                if (AC1.Length == 0)
                    return result;
                rowIndex = AC1[0].Row;
            }
            result = (string)this.listOfComposites.fpSpread1.Sheets[0].Cells[rowIndex, this.listOfComposites.colCompositeTicker].Value;

            return result;
        }


        public string tickerForSet;

        private void CompositesManagement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

    }
}
