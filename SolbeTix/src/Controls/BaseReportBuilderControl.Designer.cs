namespace SolbeTix.Controls
{
    partial class BaseReportBuilderControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.baseReportBuilderNavigationControl = new SolbeTix.Controls.BaseReportBuilderNavigationControl();
            this.panelEditors = new System.Windows.Forms.Panel();
            this.createEditSnapShotReport = new PMReports.CreateEditSnapShotReport();
            this.createEditCrossSectionalReport = new PMReports.CreateEditCrossSectionalReport();
            this.createEditStyleAnalysisReport = new PMReports.CreateEditStyleAnalysisReport();
            this.createEditRAReport = new PMReports.CreateEditRAReport();
            this.createEditDiversification = new PMReports.CreateEditDiversification();
            this.panelEditors.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseReportBuilderNavigationControl
            // 
            this.baseReportBuilderNavigationControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.baseReportBuilderNavigationControl.Name = "baseReportBuilderNavigationControl";
            this.baseReportBuilderNavigationControl.TabIndex = 0;
            // 
            // panelEditors
            // 
            this.panelEditors.Controls.Add(this.createEditSnapShotReport);
            this.panelEditors.Controls.Add(this.createEditCrossSectionalReport);
            this.panelEditors.Controls.Add(this.createEditStyleAnalysisReport);
            this.panelEditors.Controls.Add(this.createEditRAReport);
            this.panelEditors.Controls.Add(this.createEditDiversification);
            this.panelEditors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEditors.Name = "panelEditors";
            this.panelEditors.TabIndex = 1;
            // 
            // createEditSnapShotReport
            // 
            this.createEditSnapShotReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createEditSnapShotReport.Name = "createEditSnapShotReport";
            // 
            // createEditCrossSectionalReport
            // 
            this.createEditCrossSectionalReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createEditCrossSectionalReport.Name = "createEditCrossSectionalReport";
            this.createEditCrossSectionalReport.Visible = false;
            // 
            // createEditStyleAnalysisReport
            // 
            this.createEditStyleAnalysisReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createEditStyleAnalysisReport.Name = "createEditStyleAnalysisReport";
            this.createEditStyleAnalysisReport.Visible = false;
            // 
            // createEditRAReport
            // 
            this.createEditRAReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createEditRAReport.Name = "createEditRAReport";
            this.createEditRAReport.Visible = false;
            // 
            // createEditDiversification
            // 
            this.createEditDiversification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createEditDiversification.Name = "createEditDiversification";
            this.createEditDiversification.Visible = false;
            // 
            // BaseReportBuilderControl
            // 
            this.Controls.Add(this.panelEditors);
            this.Controls.Add(this.baseReportBuilderNavigationControl);
            this.Name = "BaseReportBuilderControl";
            this.Size = new System.Drawing.Size(1000, 600);
            this.panelEditors.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public SolbeTix.Controls.BaseReportBuilderNavigationControl baseReportBuilderNavigationControl;
        private System.Windows.Forms.Panel panelEditors;
        public PMReports.CreateEditSnapShotReport createEditSnapShotReport;
        public PMReports.CreateEditCrossSectionalReport createEditCrossSectionalReport;
        public PMReports.CreateEditStyleAnalysisReport createEditStyleAnalysisReport;
        public PMReports.CreateEditRAReport createEditRAReport;
        public PMReports.CreateEditDiversification createEditDiversification;
    }
}
