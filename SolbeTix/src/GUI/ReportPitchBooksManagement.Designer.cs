namespace SolbeTix.GUI
{
    partial class ReportPitchBooksManagement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportPitchBooksManagement));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSet = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewReportPitchBook");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCopyTo = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTo");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRefresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolNewPitchBook = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewReportPitchBook");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolRefreshList = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshList");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolSet = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewEdit");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolSaveAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTo");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolPreview = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreview");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.panelMainPad = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageListForComposites = new System.Windows.Forms.ImageList(this.components);
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.dataSetSharedReportsPitchBooks = new System.Data.DataSet();
            this.dataSetLocalReportsPitchBooks = new System.Data.DataSet();
            this.dataSetDorveraReportsPitchBooks = new System.Data.DataSet();
            this.listOfReportPitchBooks = new SolbeTix.Controls.ListOfReportPitchBooks();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.panelMainPad.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSharedReportsPitchBooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLocalReportsPitchBooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDorveraReportsPitchBooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMainPad
            // 
            this.panelMainPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.panelMainPad.Controls.Add(this.groupBox1);
            this.panelMainPad.Controls.Add(this.panel1);
            this.panelMainPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainPad.Location = new System.Drawing.Point(0, 35);
            this.panelMainPad.Name = "panelMainPad";
            this.panelMainPad.Size = new System.Drawing.Size(826, 597);
            this.panelMainPad.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.listOfReportPitchBooks);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(811, 584);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(826, 4);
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
            this.imageListToolBar.Images.SetKeyName(0, "Refresh-icon.png");
            this.imageListToolBar.Images.SetKeyName(1, "NewPitchBook.png");
            this.imageListToolBar.Images.SetKeyName(2, "Close.ico");
            this.imageListToolBar.Images.SetKeyName(3, "EditPitchBook.png");
            this.imageListToolBar.Images.SetKeyName(4, "Ok - Green.ico");
            this.imageListToolBar.Images.SetKeyName(5, "SaveAs.ico");
            this.imageListToolBar.Images.SetKeyName(6, "Print.ico");
            this.imageListToolBar.Images.SetKeyName(7, "PrintPreview.jpg");
            this.imageListToolBar.Images.SetKeyName(8, "LOOKUP.ico");
            this.imageListToolBar.Images.SetKeyName(9, "New.ico");
            this.imageListToolBar.Images.SetKeyName(10, "copy.ico");
            this.imageListToolBar.Images.SetKeyName(11, "EditPitchBook.ico");
            // 
            // _ReportPitchBooksManagement_Toolbars_Dock_Area_Left
            // 
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Left.Name = "_ReportPitchBooksManagement_Toolbars_Dock_Area_Left";
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 597);
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ReportPitchBooksManagement_Toolbars_Dock_Area_Right
            // 
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(826, 35);
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Right.Name = "_ReportPitchBooksManagement_Toolbars_Dock_Area_Right";
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 597);
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ReportPitchBooksManagement_Toolbars_Dock_Area_Top
            // 
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Top.Name = "_ReportPitchBooksManagement_Toolbars_Dock_Area_Top";
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(826, 35);
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom
            // 
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 632);
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom.Name = "_ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom";
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(826, 0);
            this._ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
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
            // dataSetSharedReportsPitchBooks
            // 
            this.dataSetSharedReportsPitchBooks.DataSetName = "SharedReportsPitchBooks";
            // 
            // dataSetLocalReportsPitchBooks
            // 
            this.dataSetLocalReportsPitchBooks.DataSetName = "LocalReportsPitchBooks";
            // 
            // dataSetDorveraReportsPitchBooks
            // 
            this.dataSetDorveraReportsPitchBooks.DataSetName = "DorveraReportsPitchBooks";
            // 
            // listOfReportPitchBooks
            // 
            this.listOfReportPitchBooks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listOfReportPitchBooks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.listOfReportPitchBooks.Location = new System.Drawing.Point(11, 18);
            this.listOfReportPitchBooks.Name = "listOfReportPitchBooks";
            this.listOfReportPitchBooks.Size = new System.Drawing.Size(791, 562);
            this.listOfReportPitchBooks.TabIndex = 24;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListLarge = this.imageListToolBar;
            this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolSet,
            buttonToolNew,
            buttonToolEdit,
            buttonToolCopyTo,
            buttonToolRefresh,
            buttonToolClose});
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
            appearance4.Image = 1;
            ultraToolNewPitchBook.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            appearance3.Image = 1;
            ultraToolNewPitchBook.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            ultraToolNewPitchBook.SharedPropsInternal.Caption = "New";
            ultraToolNewPitchBook.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolNewPitchBook.SharedPropsInternal.ToolTipText = "Create New Pitch Book";
            appearance6.Image = 2;
            ultraToolClose.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            appearance5.Image = 2;
            ultraToolClose.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            ultraToolClose.SharedPropsInternal.Caption = "Close";
            ultraToolClose.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance8.Image = 0;
            ultraToolRefreshList.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            appearance7.Image = 0;
            ultraToolRefreshList.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            ultraToolRefreshList.SharedPropsInternal.Caption = "Refresh";
            ultraToolRefreshList.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolRefreshList.SharedPropsInternal.ToolTipText = "Reload All Libraries";
            appearance9.Image = 4;
            ultraToolSet.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            ultraToolSet.SharedPropsInternal.Caption = "Set";
            ultraToolSet.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance10.Image = 3;
            ultraToolEdit.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            ultraToolEdit.SharedPropsInternal.Caption = "Edit";
            ultraToolEdit.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolEdit.SharedPropsInternal.ToolTipText = "View/Edit Selected Pitch Book";
            appearance12.Image = 5;
            ultraToolSaveAs.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            ultraToolSaveAs.SharedPropsInternal.Caption = "Save As...";
            ultraToolSaveAs.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolSaveAs.SharedPropsInternal.ToolTipText = "Save Selected Pitch Book As...";
            appearance14.Image = 6;
            ultraToolPrint.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            ultraToolPrint.SharedPropsInternal.Caption = "Print";
            ultraToolPrint.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolPrint.SharedPropsInternal.Enabled = false;
            appearance17.Image = 7;
            ultraToolPreview.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            ultraToolPreview.SharedPropsInternal.Caption = "Print Preview";
            ultraToolPreview.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolPreview.SharedPropsInternal.Enabled = false;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ultraToolNewPitchBook,
            ultraToolClose,
            ultraToolRefreshList,
            ultraToolSet,
            ultraToolEdit,
            ultraToolSaveAs,
            ultraToolPrint,
            ultraToolPreview});
            this.ultraToolbarsManager1.UseLargeImagesOnMenu = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // ReportPitchBooksManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(826, 632);
            this.Controls.Add(this.panelMainPad);
            this.Controls.Add(this._ReportPitchBooksManagement_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ReportPitchBooksManagement_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ReportPitchBooksManagement_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportPitchBooksManagement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pitch Book Management";
            this.Load += new System.EventHandler(this.ReportPitchBooksManagement_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReportPitchBooksManagement_KeyDown);
            this.panelMainPad.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSharedReportsPitchBooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLocalReportsPitchBooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDorveraReportsPitchBooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMainPad;
        public SolbeTix.Management.ReportPitchBookDBManager reportPitchBookDBManager;
        private global::System.Collections.Generic.SortedList<string, string> groupList = new System.Collections.Generic.SortedList<string, string>();
        private System.Windows.Forms.ImageList imageListForComposites;
		private System.Windows.Forms.ImageList imageListToolBar;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportPitchBooksManagement_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportPitchBooksManagement_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportPitchBooksManagement_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ReportPitchBooksManagement_Toolbars_Dock_Area_Bottom;
        private int lastSortColumnIndex = -1;
        private string lastDirection = string.Empty;
        private System.Data.DataSet setLocal;
        private System.Data.DataSet setShared;
        private System.Data.DataSet setDorvera;
        public bool needRefresh;
        public bool asLookUp;
        private string shareLevel1Name = "User";
        private string shareLevel2Name = "Shared";
        private string shareLevel3Name = "Dorvera";
        private System.Windows.Forms.Panel panel1;
        private SolbeTix.Controls.ListOfReportPitchBooks listOfReportPitchBooks;
        public SolbeTix.Management.ReportPitchBookNavigation ReportPitchBookSetNavig;
        public ReportPadForm parentPad; 
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        public System.Data.DataSet dataSetSharedReportsPitchBooks;
        public System.Data.DataSet dataSetLocalReportsPitchBooks;
        public System.Data.DataSet dataSetDorveraReportsPitchBooks;
        private bool firstTime = true;
        private bool groupUserIsOpen = false;
        private bool groupSharedIsOpen = false;
        private bool groupDorveraIsOpen = false;
    }
}
