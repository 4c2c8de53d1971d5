namespace SolbeTix.GUI
{
    partial class ReportLibrary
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportLibrary));
            Infragistics.Win.UltraWinToolbars.UltraToolbar MainToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool SetReport = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set");
            Infragistics.Win.UltraWinToolbars.ButtonTool CreateReport = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewReport");
            Infragistics.Win.UltraWinToolbars.ButtonTool EditViewReport = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool SaveAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTo");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnExPorXML = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import");
            Infragistics.Win.UltraWinToolbars.ButtonTool CloseReport = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.UltraWinToolbars.ButtonTool Print = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool PrintPreview = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreview");
            Infragistics.Win.UltraWinToolbars.ButtonTool RefreshNavigation = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshList");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbar1_Tools_ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("NewReport");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbar1_Tools_ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbar1_Tools_ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RefreshList");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbar1_Tools_ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Set");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbar1_Tools_ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewEdit");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbar1_Tools_ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyTo");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbar1_Tools_ButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbar1_Tools_ButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PrintPreview");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbar1_Tools_ButtonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("From File.....");
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbar1_Tools_ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ultraToolbar1_Tools_ButtonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.panelMainPad = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelEditPad = new System.Windows.Forms.Panel();
            this.panelTopAcc = new System.Windows.Forms.Panel();
            this.labelPurpouse = new System.Windows.Forms.Label();
            this.buttonReturnUp = new System.Windows.Forms.Button();
            this.imageListForComposites = new System.Windows.Forms.ImageList(this.components);
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.dataSetDorveraPortfolioReportLibrary = new System.Data.DataSet();
            this.dataTableZListOfReportsView = new System.Data.DataTable();
            this.dataColumnZMainReportGuid = new System.Data.DataColumn();
            this.dataColumnZReportName = new System.Data.DataColumn();
            this.dataColumnZReportDescription = new System.Data.DataColumn();
            this.dataColumnZReportClassGUID = new System.Data.DataColumn();
            this.dataColumnZReportClassName = new System.Data.DataColumn();
            this.dataColumnZReportSettings = new System.Data.DataColumn();
            this.dataSetSharedPortfolioReportLibrary = new System.Data.DataSet();
            this.dataTableSListOfReportsView = new System.Data.DataTable();
            this.dataColumnSMainReportGuid = new System.Data.DataColumn();
            this.dataColumnSReportName = new System.Data.DataColumn();
            this.dataColumnSReportDescription = new System.Data.DataColumn();
            this.dataColumnSReportClassGUID = new System.Data.DataColumn();
            this.dataColumnSReportClassName = new System.Data.DataColumn();
            this.dataColumnSReportSettings = new System.Data.DataColumn();
            this.dataSetUserPortfolioReportLibrary = new System.Data.DataSet();
            this.dataTableUListOfReportsView = new System.Data.DataTable();
            this.dataColumnUMainReportGuid = new System.Data.DataColumn();
            this.dataColumnUReportName = new System.Data.DataColumn();
            this.dataColumnUReportDescription = new System.Data.DataColumn();
            this.dataColumnUReportClassGUID = new System.Data.DataColumn();
            this.dataColumnUReportClassName = new System.Data.DataColumn();
            this.dataColumnUReportSettings = new System.Data.DataColumn();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.dataSetUserReportAppearance = new System.Data.DataSet();
            this.dataSetAdminReportAppearance = new System.Data.DataSet();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ListOfPortfolioReports = new SolbeTix.Controls.ListOfPortfolioReports();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.panelMainPad.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelEditPad.SuspendLayout();
            this.panelTopAcc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDorveraPortfolioReportLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableZListOfReportsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSharedPortfolioReportLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSListOfReportsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUserPortfolioReportLibrary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableUListOfReportsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUserReportAppearance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetAdminReportAppearance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMainPad
            // 
            this.panelMainPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.panelMainPad.Controls.Add(this.panel1);
            this.panelMainPad.Controls.Add(this.groupBox1);
            this.panelMainPad.Controls.Add(this.panelEditPad);
            this.panelMainPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainPad.Location = new System.Drawing.Point(0, 35);
            this.panelMainPad.Name = "panelMainPad";
            this.panelMainPad.Size = new System.Drawing.Size(849, 697);
            this.panelMainPad.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(849, 4);
            this.panel1.TabIndex = 23;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.ListOfPortfolioReports);
            this.groupBox1.Location = new System.Drawing.Point(1, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(845, 611);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // panelEditPad
            // 
            this.panelEditPad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEditPad.AutoScroll = true;
            this.panelEditPad.Controls.Add(this.panelTopAcc);
            this.panelEditPad.Location = new System.Drawing.Point(2, 4);
            this.panelEditPad.Name = "panelEditPad";
            this.panelEditPad.Size = new System.Drawing.Size(844, 614);
            this.panelEditPad.TabIndex = 26;
            // 
            // panelTopAcc
            // 
            this.panelTopAcc.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelTopAcc.Controls.Add(this.labelPurpouse);
            this.panelTopAcc.Controls.Add(this.buttonReturnUp);
            this.panelTopAcc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopAcc.Location = new System.Drawing.Point(0, 0);
            this.panelTopAcc.Name = "panelTopAcc";
            this.panelTopAcc.Size = new System.Drawing.Size(844, 26);
            this.panelTopAcc.TabIndex = 0;
            // 
            // labelPurpouse
            // 
            this.labelPurpouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPurpouse.ForeColor = System.Drawing.Color.Maroon;
            this.labelPurpouse.Location = new System.Drawing.Point(43, 6);
            this.labelPurpouse.Name = "labelPurpouse";
            this.labelPurpouse.Size = new System.Drawing.Size(567, 15);
            this.labelPurpouse.TabIndex = 4;
            this.labelPurpouse.Text = "label2";
            // 
            // buttonReturnUp
            // 
            this.buttonReturnUp.BackColor = System.Drawing.Color.SeaShell;
            this.buttonReturnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonReturnUp.BackgroundImage")));
            this.buttonReturnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonReturnUp.FlatAppearance.BorderSize = 0;
            this.buttonReturnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReturnUp.Location = new System.Drawing.Point(8, 3);
            this.buttonReturnUp.Name = "buttonReturnUp";
            this.buttonReturnUp.Size = new System.Drawing.Size(24, 19);
            this.buttonReturnUp.TabIndex = 3;
            this.toolTip1.SetToolTip(this.buttonReturnUp, "Return To Library");
            this.buttonReturnUp.UseVisualStyleBackColor = false;
            this.buttonReturnUp.Click += new System.EventHandler(this.buttonReturnUp_Click);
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
            this.imageListToolBar.Images.SetKeyName(1, "NewReport3.png");
            this.imageListToolBar.Images.SetKeyName(2, "Close.ico");
            this.imageListToolBar.Images.SetKeyName(3, "custom-reports-icon.png");
            this.imageListToolBar.Images.SetKeyName(4, "Ok - Green.ico");
            this.imageListToolBar.Images.SetKeyName(5, "SaveAs.ico");
            this.imageListToolBar.Images.SetKeyName(6, "Print.ico");
            this.imageListToolBar.Images.SetKeyName(7, "PrintPreview.jpg");
            this.imageListToolBar.Images.SetKeyName(8, "Import.png");
            this.imageListToolBar.Images.SetKeyName(9, "ExportML.png");
            this.imageListToolBar.Images.SetKeyName(10, "LOOKUP.ico");
            this.imageListToolBar.Images.SetKeyName(11, "EditReport.png");
            this.imageListToolBar.Images.SetKeyName(12, "reportNew.png");
            this.imageListToolBar.Images.SetKeyName(13, "copy.ico");
            this.imageListToolBar.Images.SetKeyName(14, "ImportFromFile.png");
            this.imageListToolBar.Images.SetKeyName(15, "Connect - Blue.ico");
            this.imageListToolBar.Images.SetKeyName(16, "Export.png");
            // 
            // _PortfolioReportLibrary_Toolbars_Dock_Area_Left
            // 
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Left.Name = "_PortfolioReportLibrary_Toolbars_Dock_Area_Left";
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 697);
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _PortfolioReportLibrary_Toolbars_Dock_Area_Right
            // 
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(849, 35);
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Right.Name = "_PortfolioReportLibrary_Toolbars_Dock_Area_Right";
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 697);
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _PortfolioReportLibrary_Toolbars_Dock_Area_Top
            // 
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Top.Name = "_PortfolioReportLibrary_Toolbars_Dock_Area_Top";
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(849, 35);
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _PortfolioReportLibrary_Toolbars_Dock_Area_Bottom
            // 
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 732);
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Bottom.Name = "_PortfolioReportLibrary_Toolbars_Dock_Area_Bottom";
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(849, 0);
            this._PortfolioReportLibrary_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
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
            // dataSetDorveraPortfolioReportLibrary
            // 
            this.dataSetDorveraPortfolioReportLibrary.DataSetName = "DorveraPortfolioReportLibrary";
            this.dataSetDorveraPortfolioReportLibrary.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableZListOfReportsView});
            // 
            // dataTableZListOfReportsView
            // 
            this.dataTableZListOfReportsView.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnZMainReportGuid,
            this.dataColumnZReportName,
            this.dataColumnZReportDescription,
            this.dataColumnZReportClassGUID,
            this.dataColumnZReportClassName,
            this.dataColumnZReportSettings});
            this.dataTableZListOfReportsView.TableName = "ListOfReportsView";
            // 
            // dataColumnZMainReportGuid
            // 
            this.dataColumnZMainReportGuid.Caption = "Report Guid";
            this.dataColumnZMainReportGuid.ColumnName = "ReportGuid";
            // 
            // dataColumnZReportName
            // 
            this.dataColumnZReportName.Caption = "Report Name";
            this.dataColumnZReportName.ColumnName = "ReportName";
            // 
            // dataColumnZReportDescription
            // 
            this.dataColumnZReportDescription.ColumnName = "ReportDescription";
            // 
            // dataColumnZReportClassGUID
            // 
            this.dataColumnZReportClassGUID.ColumnName = "ReportClassGUID";
            // 
            // dataColumnZReportClassName
            // 
            this.dataColumnZReportClassName.ColumnName = "ReportClassName";
            // 
            // dataColumnZReportSettings
            // 
            this.dataColumnZReportSettings.ColumnName = "ReportSettings";
            // 
            // dataSetSharedPortfolioReportLibrary
            // 
            this.dataSetSharedPortfolioReportLibrary.DataSetName = "SharedPortfolioReportLibrary";
            this.dataSetSharedPortfolioReportLibrary.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableSListOfReportsView});
            // 
            // dataTableSListOfReportsView
            // 
            this.dataTableSListOfReportsView.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnSMainReportGuid,
            this.dataColumnSReportName,
            this.dataColumnSReportDescription,
            this.dataColumnSReportClassGUID,
            this.dataColumnSReportClassName,
            this.dataColumnSReportSettings});
            this.dataTableSListOfReportsView.TableName = "ListOfReportsView";
            // 
            // dataColumnSMainReportGuid
            // 
            this.dataColumnSMainReportGuid.Caption = "Report Guid";
            this.dataColumnSMainReportGuid.ColumnName = "ReportGuid";
            // 
            // dataColumnSReportName
            // 
            this.dataColumnSReportName.Caption = "Report Name";
            this.dataColumnSReportName.ColumnName = "ReportName";
            // 
            // dataColumnSReportDescription
            // 
            this.dataColumnSReportDescription.ColumnName = "ReportDescription";
            // 
            // dataColumnSReportClassGUID
            // 
            this.dataColumnSReportClassGUID.ColumnName = "ReportClassGUID";
            // 
            // dataColumnSReportClassName
            // 
            this.dataColumnSReportClassName.ColumnName = "ReportClassName";
            // 
            // dataColumnSReportSettings
            // 
            this.dataColumnSReportSettings.ColumnName = "ReportSettings";
            // 
            // dataSetUserPortfolioReportLibrary
            // 
            this.dataSetUserPortfolioReportLibrary.DataSetName = "UserPortfolioReportLibrary";
            this.dataSetUserPortfolioReportLibrary.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableUListOfReportsView});
            // 
            // dataTableUListOfReportsView
            // 
            this.dataTableUListOfReportsView.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnUMainReportGuid,
            this.dataColumnUReportName,
            this.dataColumnUReportDescription,
            this.dataColumnUReportClassGUID,
            this.dataColumnUReportClassName,
            this.dataColumnUReportSettings});
            this.dataTableUListOfReportsView.TableName = "ListOfReportsView";
            // 
            // dataColumnUMainReportGuid
            // 
            this.dataColumnUMainReportGuid.Caption = "Report Guid";
            this.dataColumnUMainReportGuid.ColumnName = "ReportGuid";
            // 
            // dataColumnUReportName
            // 
            this.dataColumnUReportName.Caption = "Report Name";
            this.dataColumnUReportName.ColumnName = "ReportName";
            // 
            // dataColumnUReportDescription
            // 
            this.dataColumnUReportDescription.ColumnName = "ReportDescription";
            // 
            // dataColumnUReportClassGUID
            // 
            this.dataColumnUReportClassGUID.ColumnName = "ReportClassGUID";
            // 
            // dataColumnUReportClassName
            // 
            this.dataColumnUReportClassName.ColumnName = "ReportClassName";
            // 
            // dataColumnUReportSettings
            // 
            this.dataColumnUReportSettings.ColumnName = "ReportSettings";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog";
            // 
            // dataSetUserReportAppearance
            // 
            this.dataSetUserReportAppearance.DataSetName = "dataSetUserReportAppearance";
            // 
            // dataSetAdminReportAppearance
            // 
            this.dataSetAdminReportAppearance.DataSetName = "dataSetAdminReportAppearance";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5;
            this.toolTip1.AutoPopDelay = 1000;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 1;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // ListOfPortfolioReports
            // 
            this.ListOfPortfolioReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListOfPortfolioReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.ListOfPortfolioReports.Location = new System.Drawing.Point(11, 18);
            this.ListOfPortfolioReports.Name = "ListOfPortfolioReports";
            this.ListOfPortfolioReports.Size = new System.Drawing.Size(825, 589);
            this.ListOfPortfolioReports.TabIndex = 24;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
            MainToolbar.DockedColumn = 0;
            MainToolbar.DockedRow = 0;
            MainToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            SetReport,
            CreateReport,
            EditViewReport,
            SaveAs,
            btnExPorXML,
            CloseReport,
            Print,
            PrintPreview,
            RefreshNavigation,
            btnClose});
            MainToolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            MainToolbar.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            MainToolbar.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            MainToolbar.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            MainToolbar.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            MainToolbar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            MainToolbar.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.Color.AliceBlue;
            MainToolbar.Settings.Appearance = appearance3;
            MainToolbar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            MainToolbar.Text = "MainToolbar";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            MainToolbar});
            appearance5.Image = 1;
            ultraToolbar1_Tools_ButtonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = 1;
            ultraToolbar1_Tools_ButtonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            ultraToolbar1_Tools_ButtonTool1.SharedPropsInternal.Caption = "New";
            ultraToolbar1_Tools_ButtonTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1_Tools_ButtonTool1.SharedPropsInternal.ToolTipText = "Create New Report";
            ultraToolbar1_Tools_ButtonTool1.SharedPropsInternal.Visible = false;
            appearance7.Image = 2;
            ultraToolbar1_Tools_ButtonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = 2;
            ultraToolbar1_Tools_ButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            ultraToolbar1_Tools_ButtonTool2.SharedPropsInternal.Caption = "Close";
            ultraToolbar1_Tools_ButtonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance11.Image = 0;
            ultraToolbar1_Tools_ButtonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = 0;
            ultraToolbar1_Tools_ButtonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            ultraToolbar1_Tools_ButtonTool3.SharedPropsInternal.Caption = "Refresh";
            ultraToolbar1_Tools_ButtonTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1_Tools_ButtonTool3.SharedPropsInternal.ToolTipText = "Reload All Libraries";
            appearance13.Image = 4;
            ultraToolbar1_Tools_ButtonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            ultraToolbar1_Tools_ButtonTool4.SharedPropsInternal.Caption = "Set";
            ultraToolbar1_Tools_ButtonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance9.Image = 3;
            ultraToolbar1_Tools_ButtonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            ultraToolbar1_Tools_ButtonTool5.SharedPropsInternal.Caption = "Edit";
            ultraToolbar1_Tools_ButtonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1_Tools_ButtonTool5.SharedPropsInternal.ToolTipText = "Vew/Edit Selected Report";
            appearance14.Image = 5;
            ultraToolbar1_Tools_ButtonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            ultraToolbar1_Tools_ButtonTool6.SharedPropsInternal.Caption = "Save As...";
            ultraToolbar1_Tools_ButtonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1_Tools_ButtonTool6.SharedPropsInternal.ToolTipText = "Save Selected Report As...";
            appearance4.Image = 6;
            ultraToolbar1_Tools_ButtonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            ultraToolbar1_Tools_ButtonTool8.SharedPropsInternal.Caption = "Print";
            ultraToolbar1_Tools_ButtonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1_Tools_ButtonTool8.SharedPropsInternal.Enabled = false;
            ultraToolbar1_Tools_ButtonTool8.SharedPropsInternal.Visible = false;
            appearance16.Image = 7;
            ultraToolbar1_Tools_ButtonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            ultraToolbar1_Tools_ButtonTool9.SharedPropsInternal.Caption = "Print Preview";
            ultraToolbar1_Tools_ButtonTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1_Tools_ButtonTool9.SharedPropsInternal.Enabled = false;
            ultraToolbar1_Tools_ButtonTool9.SharedPropsInternal.Visible = false;
            ultraToolbar1_Tools_ButtonTool11.SharedPropsInternal.Caption = "From File.....";
            appearance24.Image = "ExportML.png";
            ultraToolbar1_Tools_ButtonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            ultraToolbar1_Tools_ButtonTool7.SharedPropsInternal.Caption = "Export";
            ultraToolbar1_Tools_ButtonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1_Tools_ButtonTool7.SharedPropsInternal.ToolTipText = "Export Selected Report";
            appearance15.Image = "Import.png";
            ultraToolbar1_Tools_ButtonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            ultraToolbar1_Tools_ButtonTool10.SharedPropsInternal.Caption = "Import";
            ultraToolbar1_Tools_ButtonTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ultraToolbar1_Tools_ButtonTool10.SharedPropsInternal.ToolTipText = "Import Report From File...";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ultraToolbar1_Tools_ButtonTool1,
            ultraToolbar1_Tools_ButtonTool2,
            ultraToolbar1_Tools_ButtonTool3,
            ultraToolbar1_Tools_ButtonTool4,
            ultraToolbar1_Tools_ButtonTool5,
            ultraToolbar1_Tools_ButtonTool6,
            ultraToolbar1_Tools_ButtonTool8,
            ultraToolbar1_Tools_ButtonTool9,
            ultraToolbar1_Tools_ButtonTool11,
            ultraToolbar1_Tools_ButtonTool7,
            ultraToolbar1_Tools_ButtonTool10});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler( this.ultraToolbarsManager1_ToolClick);
            // 
            // ReportLibrary
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(849, 732);
            this.Controls.Add(this.panelMainPad);
            this.Controls.Add(this._PortfolioReportLibrary_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PortfolioReportLibrary_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PortfolioReportLibrary_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PortfolioReportLibrary_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportLibrary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reports Library";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PortfolioReportLibrary_FormClosing);
            this.Load += new System.EventHandler(this.PortfolioReportLibrary_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PortfolioReportLibrary_KeyDown);
            this.panelMainPad.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panelEditPad.ResumeLayout(false);
            this.panelTopAcc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDorveraPortfolioReportLibrary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableZListOfReportsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetSharedPortfolioReportLibrary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSListOfReportsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUserPortfolioReportLibrary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableUListOfReportsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUserReportAppearance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetAdminReportAppearance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMainPad;
        private System.Windows.Forms.ImageList imageListForComposites;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PortfolioReportLibrary_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PortfolioReportLibrary_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PortfolioReportLibrary_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PortfolioReportLibrary_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageListToolBar;
        private System.Windows.Forms.Panel panel1;
        private Controls.ListOfPortfolioReports ListOfPortfolioReports;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        public System.Data.DataSet dataSetDorveraPortfolioReportLibrary;
        public System.Data.DataTable dataTableZListOfReportsView;
        private System.Data.DataColumn dataColumnZMainReportGuid;
        private System.Data.DataColumn dataColumnZReportName;
        private System.Data.DataColumn dataColumnZReportClassGUID;
        private System.Data.DataColumn dataColumnZReportDescription;
        public System.Data.DataSet dataSetSharedPortfolioReportLibrary;
        public System.Data.DataTable dataTableSListOfReportsView;
        private System.Data.DataColumn dataColumnSMainReportGuid;
        private System.Data.DataColumn dataColumnSReportName;
        private System.Data.DataColumn dataColumnSReportClassGUID;
        private System.Data.DataColumn dataColumnSReportDescription;
        public System.Data.DataSet dataSetUserPortfolioReportLibrary;
        public System.Data.DataTable dataTableUListOfReportsView;
        private System.Data.DataColumn dataColumnUMainReportGuid;
        private System.Data.DataColumn dataColumnUReportName;
        private System.Data.DataColumn dataColumnUReportClassGUID;
        private System.Data.DataColumn dataColumnUReportDescription;
        private System.Data.DataColumn dataColumnZReportClassName;
        private System.Data.DataColumn dataColumnSReportClassName;
        private System.Data.DataColumn dataColumnUReportClassName;
        private System.Data.DataColumn dataColumnZReportSettings;
        private System.Data.DataColumn dataColumnSReportSettings;
        private System.Data.DataColumn dataColumnUReportSettings;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Collections.Generic.SortedList<string, string> groupList = new System.Collections.Generic.SortedList<string,string>();
        private int lastSortColumnIndex = -1;
        private string lastDirection = string.Empty;
        public System.Data.DataSet dataSetUserReportAppearance;
        public System.Data.DataSet dataSetAdminReportAppearance;
        private string group1Name = "User";
        private string group2Name = "Shared";
        private string group3Name = "Dorvera";
        private System.Windows.Forms.Panel panelEditPad;
        private System.Windows.Forms.Panel panelTopAcc;
        private System.Windows.Forms.Button buttonReturnUp;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelPurpouse;
    }
}
