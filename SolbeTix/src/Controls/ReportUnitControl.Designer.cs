namespace SolbeTix.Controls
    {
    partial class ReportUnitControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportUnitControl));
            this.panelPadCommon = new System.Windows.Forms.Panel();
            this.panelViewPrepareSettingsPad = new System.Windows.Forms.Panel();
            this.baseReportBuilderControl = new SolbeTix.Controls.BaseReportBuilderControl();
            this.panelDisplayResultPad = new System.Windows.Forms.Panel();
            this.csReport = new PMReports.CSReport();
            this.snapShotReport = new PMReports.SnapShotReport();
            this.styleReport = new PMReports.StyleAnalysisReport();
            this.raReport = new PMReports.RAReport();
            this.divReport = new PMReports.DivReport();
            this.labelWait = new System.Windows.Forms.Label();
            this.panelPadCommonContext = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelClearView = new System.Windows.Forms.Panel();
            this.panelPadCommon.SuspendLayout();
            this.panelViewPrepareSettingsPad.SuspendLayout();
            this.panelDisplayResultPad.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPadCommon
            // 
            this.panelPadCommon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.panelPadCommon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelPadCommon.Controls.Add(this.panelViewPrepareSettingsPad);
            this.panelPadCommon.Controls.Add(this.panelDisplayResultPad);
            this.panelPadCommon.Controls.Add(this.labelWait);
            this.panelPadCommon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPadCommon.Location = new System.Drawing.Point(0, 1);
            this.panelPadCommon.Name = "panelPadCommon";
            this.panelPadCommon.Size = new System.Drawing.Size(1275, 779);
            this.panelPadCommon.TabIndex = 6;
            this.panelPadCommon.Resize += new System.EventHandler(this.panelPadCommon_Resize);
            // 
            // panelViewPrepareSettingsPad
            // 
            this.panelViewPrepareSettingsPad.Controls.Add(this.baseReportBuilderControl);
            this.panelViewPrepareSettingsPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelViewPrepareSettingsPad.Location = new System.Drawing.Point(0, 0);
            this.panelViewPrepareSettingsPad.Name = "panelViewPrepareSettingsPad";
            this.panelViewPrepareSettingsPad.Size = new System.Drawing.Size(1275, 779);
            this.panelViewPrepareSettingsPad.TabIndex = 0;
            this.panelViewPrepareSettingsPad.Visible = false;
            // 
            // baseReportBuilderControl
            // 
            this.baseReportBuilderControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.baseReportBuilderControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseReportBuilderControl.Location = new System.Drawing.Point(0, 0);
            this.baseReportBuilderControl.Name = "baseReportBuilderControl";
            this.baseReportBuilderControl.Size = new System.Drawing.Size(1275, 779);
            this.baseReportBuilderControl.TabIndex = 0;
            this.baseReportBuilderControl.Visible = false;
            // 
            // panelDisplayResultPad
            // 
            this.panelDisplayResultPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDisplayResultPad.Controls.Add(this.raReport);
            this.panelDisplayResultPad.Controls.Add(this.csReport);
            this.panelDisplayResultPad.Controls.Add(this.snapShotReport);
            this.panelDisplayResultPad.Controls.Add(this.styleReport);
            this.panelDisplayResultPad.Controls.Add(this.divReport);
            this.panelDisplayResultPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDisplayResultPad.Location = new System.Drawing.Point(0, 0);
            this.panelDisplayResultPad.Name = "panelDisplayResultPad";
            this.panelDisplayResultPad.Size = new System.Drawing.Size(1275, 779);
            this.panelDisplayResultPad.TabIndex = 1;
            this.panelDisplayResultPad.Visible = false;
            // 
            // csReport
            // 
            this.csReport.BackColor = System.Drawing.Color.White;
            this.csReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csReport.Location = new System.Drawing.Point(0, 0);
            this.csReport.Name = "csReport";
            this.csReport.Size = new System.Drawing.Size(1275, 779);
            this.csReport.TabIndex = 0;
            // 
            // snapShotReport
            // 
            this.snapShotReport.BackColor = System.Drawing.Color.White;
            this.snapShotReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.snapShotReport.Location = new System.Drawing.Point(0, 0);
            this.snapShotReport.Name = "snapShotReport";
            this.snapShotReport.Size = new System.Drawing.Size(1275, 779);
            this.snapShotReport.TabIndex = 0;
            // 
            // styleReport
            // 
            this.styleReport.BackColor = System.Drawing.Color.White;
            this.styleReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.styleReport.Location = new System.Drawing.Point(0, 0);
            this.styleReport.Name = "styleReport";
            this.styleReport.Size = new System.Drawing.Size(1275, 779);
            this.styleReport.TabIndex = 0;
            // 
            // raReport
            // 
            this.raReport.BackColor = System.Drawing.Color.White;
            this.raReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.raReport.Location = new System.Drawing.Point(0, 0);
            this.raReport.Name = "raReport";
            this.raReport.Size = new System.Drawing.Size(1275, 779);
            this.raReport.TabIndex = 0;
            // 
            // divReport
            // 
            this.divReport.BackColor = System.Drawing.Color.White;
            this.divReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.divReport.Location = new System.Drawing.Point(0, 0);
            this.divReport.Name = "divReport";
            this.divReport.Size = new System.Drawing.Size(1275, 779);
            this.divReport.TabIndex = 0;
            // 
            // labelWait
            // 
            this.labelWait.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelWait.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.labelWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelWait.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWait.ForeColor = System.Drawing.Color.Maroon;
            this.labelWait.Image = ((System.Drawing.Image)(resources.GetObject("labelWait.Image")));
            this.labelWait.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelWait.Location = new System.Drawing.Point(479, 162);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new System.Drawing.Size(328, 59);
            this.labelWait.TabIndex = 61;
            this.labelWait.Text = "Please wait while the report is being populated...";
            this.labelWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelWait.UseWaitCursor = true;
            this.labelWait.Visible = false;
            // 
            // panelPadCommonContext
            // 
            this.panelPadCommonContext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.panelPadCommonContext.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPadCommonContext.Location = new System.Drawing.Point(0, 0);
            this.panelPadCommonContext.Name = "panelPadCommonContext";
            this.panelPadCommonContext.Size = new System.Drawing.Size(1275, 1);
            this.panelPadCommonContext.TabIndex = 5;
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
            // panelClearView
            // 
            this.panelClearView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.panelClearView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClearView.Location = new System.Drawing.Point(0, 0);
            this.panelClearView.Name = "panelClearView";
            this.panelClearView.Size = new System.Drawing.Size(1275, 780);
            this.panelClearView.TabIndex = 7;
            // 
            // ReportUnitControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelPadCommon);
            this.Controls.Add(this.panelPadCommonContext);
            this.Controls.Add(this.panelClearView);
            this.Name = "ReportUnitControl";
            this.Size = new System.Drawing.Size(1275, 780);
            this.panelPadCommon.ResumeLayout(false);
            this.panelViewPrepareSettingsPad.ResumeLayout(false);
            this.panelDisplayResultPad.ResumeLayout(false);
            this.ResumeLayout(false);

            }

        #endregion

        private System.Windows.Forms.Panel panelPadCommon;
        private System.Windows.Forms.Panel panelPadCommonContext;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Panel panelViewPrepareSettingsPad;
        public BaseReportBuilderControl baseReportBuilderControl;
        public System.Windows.Forms.Panel panelDisplayResultPad;
        public PMReports.SnapShotReport snapShotReport;
        public PMReports.CSReport csReport;
        public PMReports.DivReport divReport;
        public PMReports.RAReport raReport;
        public PMReports.StyleAnalysisReport styleReport;
        private System.Windows.Forms.Label labelWait;
        public System.Windows.Forms.Panel panelClearView;
        }
    }
