namespace PMReports
{
    // Note to Developpers
    // BenchMarksReports/Statistics use this Table, since they got the same 2 columns as Core Reports had when
    // they got started. So please ckeck out if your changes might affect both, this table is used for both.

    partial class ReportTableDiv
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fpReportExt = new FarPoint.Win.Spread.FpSpread();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sortAscToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortDescToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToTotalStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.companyAnalysistSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.companyAnalysistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dorveraIndependentResearchSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dorveraIndependentResearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.researchDigestReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.researchDeliveryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tearSheetPrintsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printZRSPitchBookMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modelsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consensusForecastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comparativeForecastsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productForecastsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportReportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportReportToPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPrevewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.theFirstPageBreakPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoFitColumnWidthsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fpReportExtSheet = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.fpReportExt)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpReportExtSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // fpReportExt
            // 
            this.fpReportExt.AccessibleDescription = "fpReportExt, Sheet1, Row 0, Column 0, ";
            this.fpReportExt.BackColor = System.Drawing.Color.White;
            this.fpReportExt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpReportExt.ContextMenuStrip = this.contextMenuStrip1;
            this.fpReportExt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpReportExt.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpReportExt.Location = new System.Drawing.Point(0, 0);
            this.fpReportExt.Name = "fpReportExt";
            this.fpReportExt.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpReportExtSheet});
            this.fpReportExt.Size = new System.Drawing.Size(611, 288);
            this.fpReportExt.TabIndex = 9;
            this.fpReportExt.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpReportExt.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpReportExt_SelectionChanged);
            this.fpReportExt.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpReportExt_CellClick);
            this.fpReportExt.LeftChange += new FarPoint.Win.Spread.LeftChangeEventHandler(this.fpReportExt_LeftChange);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sortAscToolStripMenuItem,
            this.sortDescToolStripMenuItem,
            this.collapseToolStripMenuItem,
            this.goToTotalStatisticsToolStripMenuItem,
            this.companyAnalysistSeparator,
            this.companyAnalysistToolStripMenuItem,
            this.dorveraIndependentResearchSeparator,
            this.dorveraIndependentResearchToolStripMenuItem,
            this.researchDigestReportsToolStripMenuItem,
            this.researchDeliveryMenuItem,
            this.tearSheetPrintsToolStripMenuItem,
            this.printZRSPitchBookMenuItem,
            this.modelsSeparator,
            this.modelsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exportToExcelToolStripMenuItem,
            this.exportReportToExcelToolStripMenuItem,
            this.exportReportToPDFToolStripMenuItem,
            this.printPrevewToolStripMenuItem,
            this.theFirstPageBreakPreviewToolStripMenuItem,
            this.autoFitColumnWidthsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(279, 424);
            // 
            // sortAscToolStripMenuItem
            // 
            this.sortAscToolStripMenuItem.Name = "sortAscToolStripMenuItem";
            this.sortAscToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.sortAscToolStripMenuItem.Text = "Sort Companies by this Column - Asc";
            this.sortAscToolStripMenuItem.Visible = false;
            // 
            // sortDescToolStripMenuItem
            // 
            this.sortDescToolStripMenuItem.Name = "sortDescToolStripMenuItem";
            this.sortDescToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.sortDescToolStripMenuItem.Text = "Sort Companies by this Column - Desc";
            this.sortDescToolStripMenuItem.Visible = false;
            // 
            // collapseToolStripMenuItem
            // 
            this.collapseToolStripMenuItem.Name = "collapseToolStripMenuItem";
            this.collapseToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.collapseToolStripMenuItem.Text = "Collapse Groups";
            this.collapseToolStripMenuItem.Visible = false;
            // 
            // goToTotalStatisticsToolStripMenuItem
            // 
            this.goToTotalStatisticsToolStripMenuItem.Name = "goToTotalStatisticsToolStripMenuItem";
            this.goToTotalStatisticsToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.goToTotalStatisticsToolStripMenuItem.Text = "Go to Total Statistics";
            this.goToTotalStatisticsToolStripMenuItem.Visible = false;
            // 
            // companyAnalysistSeparator
            // 
            this.companyAnalysistSeparator.Name = "companyAnalysistSeparator";
            this.companyAnalysistSeparator.Size = new System.Drawing.Size(275, 6);
            this.companyAnalysistSeparator.Visible = false;
            // 
            // companyAnalysistToolStripMenuItem
            // 
            this.companyAnalysistToolStripMenuItem.Name = "companyAnalysistToolStripMenuItem";
            this.companyAnalysistToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.companyAnalysistToolStripMenuItem.Text = "Security Analysis";
            this.companyAnalysistToolStripMenuItem.Visible = false;
            // 
            // dorveraIndependentResearchSeparator
            // 
            this.dorveraIndependentResearchSeparator.Name = "dorveraIndependentResearchSeparator";
            this.dorveraIndependentResearchSeparator.Size = new System.Drawing.Size(275, 6);
            this.dorveraIndependentResearchSeparator.Visible = false;
            // 
            // dorveraIndependentResearchToolStripMenuItem
            // 
            this.dorveraIndependentResearchToolStripMenuItem.Name = "dorveraIndependentResearchToolStripMenuItem";
            this.dorveraIndependentResearchToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.dorveraIndependentResearchToolStripMenuItem.Text = "Dorvera Independent Research";
            this.dorveraIndependentResearchToolStripMenuItem.Visible = false;
            // 
            // researchDigestReportsToolStripMenuItem
            // 
            this.researchDigestReportsToolStripMenuItem.Name = "researchDigestReportsToolStripMenuItem";
            this.researchDigestReportsToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.researchDigestReportsToolStripMenuItem.Text = "Research Digest Reports";
            this.researchDigestReportsToolStripMenuItem.Visible = false;
            // 
            // researchDeliveryMenuItem
            // 
            this.researchDeliveryMenuItem.Name = "researchDeliveryMenuItem";
            this.researchDeliveryMenuItem.Size = new System.Drawing.Size(278, 22);
            this.researchDeliveryMenuItem.Text = "Research Delivery";
            this.researchDeliveryMenuItem.Visible = false;
            // 
            // tearSheetPrintsToolStripMenuItem
            // 
            this.tearSheetPrintsToolStripMenuItem.Name = "tearSheetPrintsToolStripMenuItem";
            this.tearSheetPrintsToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.tearSheetPrintsToolStripMenuItem.Text = "Print Tear Sheet ";
            this.tearSheetPrintsToolStripMenuItem.Visible = false;
            // 
            // printZRSPitchBookMenuItem
            // 
            this.printZRSPitchBookMenuItem.Name = "printZRSPitchBookMenuItem";
            this.printZRSPitchBookMenuItem.Size = new System.Drawing.Size(278, 22);
            this.printZRSPitchBookMenuItem.Text = "Print ZRS Pitch Book";
            this.printZRSPitchBookMenuItem.Visible = false;
            // 
            // modelsSeparator
            // 
            this.modelsSeparator.Name = "modelsSeparator";
            this.modelsSeparator.Size = new System.Drawing.Size(275, 6);
            this.modelsSeparator.Visible = false;
            // 
            // modelsToolStripMenuItem
            // 
            this.modelsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.consensusForecastToolStripMenuItem,
            this.comparativeForecastsToolStripMenuItem,
            this.productForecastsToolStripMenuItem});
            this.modelsToolStripMenuItem.Name = "modelsToolStripMenuItem";
            this.modelsToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.modelsToolStripMenuItem.Text = "Models";
            this.modelsToolStripMenuItem.Visible = false;
            // 
            // consensusForecastToolStripMenuItem
            // 
            this.consensusForecastToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.consensusForecastToolStripMenuItem.Name = "consensusForecastToolStripMenuItem";
            this.consensusForecastToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.consensusForecastToolStripMenuItem.Text = "Consensus Forecast";
            // 
            // comparativeForecastsToolStripMenuItem
            // 
            this.comparativeForecastsToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.comparativeForecastsToolStripMenuItem.Name = "comparativeForecastsToolStripMenuItem";
            this.comparativeForecastsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.comparativeForecastsToolStripMenuItem.Text = "Comparative Forecasts";
            // 
            // productForecastsToolStripMenuItem
            // 
            this.productForecastsToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.productForecastsToolStripMenuItem.Name = "productForecastsToolStripMenuItem";
            this.productForecastsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.productForecastsToolStripMenuItem.Text = "Industry Sales";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(275, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export Table to Excel";
            this.exportToExcelToolStripMenuItem.Visible = false;
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // exportReportToExcelToolStripMenuItem
            // 
            this.exportReportToExcelToolStripMenuItem.Name = "exportReportToExcelToolStripMenuItem";
            this.exportReportToExcelToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.exportReportToExcelToolStripMenuItem.Text = "Export Chart/Table to Excel";
            this.exportReportToExcelToolStripMenuItem.Visible = false;
            this.exportReportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportReportToExcelToolStripMenuItem_Click);
            // 
            // exportReportToPDFToolStripMenuItem
            // 
            this.exportReportToPDFToolStripMenuItem.Name = "exportReportToPDFToolStripMenuItem";
            this.exportReportToPDFToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.exportReportToPDFToolStripMenuItem.Text = "Export Report to PDF";
            this.exportReportToPDFToolStripMenuItem.Visible = false;
            // 
            // printPrevewToolStripMenuItem
            // 
            this.printPrevewToolStripMenuItem.Name = "printPrevewToolStripMenuItem";
            this.printPrevewToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.printPrevewToolStripMenuItem.Text = "Print Preview";
            this.printPrevewToolStripMenuItem.Visible = false;
            // 
            // theFirstPageBreakPreviewToolStripMenuItem
            // 
            this.theFirstPageBreakPreviewToolStripMenuItem.CheckOnClick = true;
            this.theFirstPageBreakPreviewToolStripMenuItem.Name = "theFirstPageBreakPreviewToolStripMenuItem";
            this.theFirstPageBreakPreviewToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.theFirstPageBreakPreviewToolStripMenuItem.Text = "Page Break Preview";
            this.theFirstPageBreakPreviewToolStripMenuItem.Visible = false;
            // 
            // autoFitColumnWidthsToolStripMenuItem
            // 
            this.autoFitColumnWidthsToolStripMenuItem.Name = "autoFitColumnWidthsToolStripMenuItem";
            this.autoFitColumnWidthsToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
            this.autoFitColumnWidthsToolStripMenuItem.Text = "AutoFit Column Widths";
            this.autoFitColumnWidthsToolStripMenuItem.Visible = false;
            // 
            // fpReportExtSheet
            // 
            this.fpReportExtSheet.Reset();
            this.fpReportExtSheet.SheetName = "Sheet1";
            // 
            // ReportTableDiv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.fpReportExt);
            this.Name = "ReportTableDiv";
            this.Size = new System.Drawing.Size(611, 288);
            ((System.ComponentModel.ISupportInitialize)(this.fpReportExt)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpReportExtSheet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpReportExt;
        private FarPoint.Win.Spread.SheetView fpReportExtSheet;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem sortAscToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortDescToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToTotalStatisticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator companyAnalysistSeparator;
        private System.Windows.Forms.ToolStripMenuItem companyAnalysistToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator dorveraIndependentResearchSeparator;
        private System.Windows.Forms.ToolStripMenuItem dorveraIndependentResearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem researchDigestReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem researchDeliveryMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tearSheetPrintsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printZRSPitchBookMenuItem;
        private System.Windows.Forms.ToolStripSeparator modelsSeparator;
        private System.Windows.Forms.ToolStripMenuItem modelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem consensusForecastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem comparativeForecastsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productForecastsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportReportToExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportReportToPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPrevewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem theFirstPageBreakPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoFitColumnWidthsToolStripMenuItem;
    }
}
