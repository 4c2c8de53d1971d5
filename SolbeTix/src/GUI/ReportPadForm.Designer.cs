namespace SolbeTix.GUI
{
    partial class ReportPadForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControlBox = new System.Windows.Forms.Panel();
            this.buttonLabel = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonNormal = new System.Windows.Forms.Button();
            this.buttonMin = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonRunCurrentReport = new System.Windows.Forms.Button();
            this.buttonNewReport = new System.Windows.Forms.Button();
            this.buttonEditReportSettings = new System.Windows.Forms.Button();
            this.panelSettingsPad = new System.Windows.Forms.Panel();
            this.benchmarkConstrainControl = new SolbeTix.Controls.BenchmarkConstrainControl();
            this.portfoliosNavigationControl = new SolbeTix.Controls.PortfoliosNavigationControl();
            this.reportPitchBookNavigationControl = new SolbeTix.Controls.ReportPitchBookNavigationControl();
            this.panelRunEdit = new System.Windows.Forms.Panel();
            this.panelSeparator = new System.Windows.Forms.Panel();
            this.panelShield = new System.Windows.Forms.Panel();
            this.reportUnitControl = new SolbeTix.Controls.ReportUnitControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelReportName = new System.Windows.Forms.Label();
            this.textBox1 = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonChoseReports = new System.Windows.Forms.Button();
            this.panelControlBox.SuspendLayout();
            this.panelSettingsPad.SuspendLayout();
            this.panelRunEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControlBox
            // 
            this.panelControlBox.Controls.Add(this.labelTitle);
            this.panelControlBox.Controls.Add(this.buttonLabel);
            this.panelControlBox.Controls.Add(this.buttonClose);
            this.panelControlBox.Controls.Add(this.buttonNormal);
            this.panelControlBox.Controls.Add(this.buttonMin);
            this.panelControlBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlBox.Location = new System.Drawing.Point(0, 0);
            this.panelControlBox.Name = "panelControlBox";
            this.panelControlBox.Size = new System.Drawing.Size(1244, 17);
            this.panelControlBox.TabIndex = 1;
            // 
            // buttonLabel
            // 
            this.buttonLabel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLabel.FlatAppearance.BorderSize = 0;
            this.buttonLabel.ImageList = this.imageList1;
            this.buttonLabel.Location = new System.Drawing.Point(0, 0);
            this.buttonLabel.Name = "buttonLabel";
            this.buttonLabel.Size = new System.Drawing.Size(1, 17);
            this.buttonLabel.TabIndex = 4;
            this.buttonLabel.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.SaddleBrown;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(1244, 17);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.BackColorChanged += new System.EventHandler(this.labelTitle_BackColorChanged);
            this.labelTitle.TextChanged += new System.EventHandler(this.labelTitle_TextChanged);
            // 
            // buttonClose
            // 
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(25, 17);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "x";
            this.toolTip1.SetToolTip(this.buttonClose, "Close");
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonNormal
            // 
            this.buttonNormal.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonNormal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNormal.Name = "buttonNormal";
            this.buttonNormal.Size = new System.Drawing.Size(25, 17);
            this.buttonNormal.TabIndex = 1;
            this.buttonNormal.Text = "o";
            this.toolTip1.SetToolTip(this.buttonNormal, "Restore / Maximize");
            this.buttonNormal.Click += new System.EventHandler(this.buttonMax_Click);
            // 
            // buttonMin
            // 
            this.buttonMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMin.Name = "buttonMin";
            this.buttonMin.Size = new System.Drawing.Size(25, 17);
            this.buttonMin.TabIndex = 0;
            this.buttonMin.Text = "_";
            this.toolTip1.SetToolTip(this.buttonMin, "Minimize");
            this.buttonMin.Click += new System.EventHandler(this.buttonMin_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.ReshowDelay = 1;
            // 
            // buttonRunCurrentReport
            // 
            this.buttonRunCurrentReport.BackgroundImage = global::SolbeTix.Properties.Resources.NewRunRepDisabled;
            this.buttonRunCurrentReport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRunCurrentReport.Enabled = false;
            this.buttonRunCurrentReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRunCurrentReport.Location = new System.Drawing.Point(2, 2);
            this.buttonRunCurrentReport.Name = "buttonRunCurrentReport";
            this.buttonRunCurrentReport.Size = new System.Drawing.Size(30, 32);
            this.buttonRunCurrentReport.TabIndex = 66;
            this.buttonRunCurrentReport.Text = "Run";
            this.toolTip1.SetToolTip(this.buttonRunCurrentReport, "Run Report");
            this.buttonRunCurrentReport.Click += new System.EventHandler(this.buttonRunCurrentReport_Click);
            // 
            // buttonNewReport
            // 
            this.buttonNewReport.BackgroundImage = global::SolbeTix.Properties.Resources.NewReport3;
            this.buttonNewReport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonNewReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNewReport.Location = new System.Drawing.Point(34, 2);
            this.buttonNewReport.Name = "buttonNewReport";
            this.buttonNewReport.Size = new System.Drawing.Size(30, 32);
            this.buttonNewReport.TabIndex = 67;
            this.buttonNewReport.Text = "New";
            this.toolTip1.SetToolTip(this.buttonNewReport, "New Report");
            this.buttonNewReport.Click += new System.EventHandler(this.buttonNewReport_Click);
            // 
            // buttonEditReportSettings
            // 
            this.buttonEditReportSettings.BackgroundImage = global::SolbeTix.Properties.Resources.EditReportNew;
            this.buttonEditReportSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonEditReportSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEditReportSettings.Location = new System.Drawing.Point(66, 2);
            this.buttonEditReportSettings.Name = "buttonEditReportSettings";
            this.buttonEditReportSettings.Size = new System.Drawing.Size(30, 32);
            this.buttonEditReportSettings.TabIndex = 68;
            this.buttonEditReportSettings.Text = "Edit";
            this.toolTip1.SetToolTip(this.buttonEditReportSettings, "Edit Current Report");
            this.buttonEditReportSettings.Click += new System.EventHandler(this.buttonEditReportSettings_Click);
            // 
            // panelRunEdit
            // 
            this.panelRunEdit.Controls.Add(this.buttonRunCurrentReport);
            this.panelRunEdit.Controls.Add(this.buttonNewReport);
            this.panelRunEdit.Controls.Add(this.buttonEditReportSettings);
            this.panelRunEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelRunEdit.Name = "panelRunEdit";
            this.panelRunEdit.Size = new System.Drawing.Size(100, 50);
            this.panelRunEdit.TabIndex = 78;
            // 
            // portfoliosNavigationControl
            // 
            this.portfoliosNavigationControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.portfoliosNavigationControl.Name = "portfoliosNavigationControl";
            this.portfoliosNavigationControl.Size = new System.Drawing.Size(472, 50);
            this.portfoliosNavigationControl.TabIndex = 33;
            this.portfoliosNavigationControl.Resize += new System.EventHandler(this.portfoliosNavigationControl_Resize);
            // 
            // benchmarkConstrainControl
            // 
            this.benchmarkConstrainControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.benchmarkConstrainControl.Name = "benchmarkConstrainControl";
            this.benchmarkConstrainControl.Size = new System.Drawing.Size(240, 50);
            this.benchmarkConstrainControl.TabIndex = 36;
            // 
            // reportPitchBookNavigationControl
            // 
            this.reportPitchBookNavigationControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportPitchBookNavigationControl.Name = "reportPitchBookNavigationControl";
            this.reportPitchBookNavigationControl.TabIndex = 37;
            // 
            // panelSeparator
            // 
            this.panelSeparator.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelSeparator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSeparator.Name = "panelSeparator";
            this.panelSeparator.Size = new System.Drawing.Size(1244, 3);
            this.panelSeparator.TabIndex = 35;
            // 
            // panelShield
            // 
            this.panelShield.Name = "panelShield";
            this.panelShield.Size = new System.Drawing.Size(0, 0);
            this.panelShield.TabIndex = 79;
            this.panelShield.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonChoseReports);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.labelReportName);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0, 0);
            this.panel1.Visible = false;
            this.labelReportName.Name = "labelReportName";
            this.labelReportName.Text = "Report Name:";
            this.textBox1.Name = "textBox1";
            this.buttonChoseReports.Name = "buttonChoseReports";
            // 
            // panelSettingsPad
            // 
            this.panelSettingsPad.Controls.Add(this.reportPitchBookNavigationControl);
            this.panelSettingsPad.Controls.Add(this.benchmarkConstrainControl);
            this.panelSettingsPad.Controls.Add(this.portfoliosNavigationControl);
            this.panelSettingsPad.Controls.Add(this.panelRunEdit);
            this.panelSettingsPad.Controls.Add(this.panelSeparator);
            this.panelSettingsPad.Controls.Add(this.panelShield);
            this.panelSettingsPad.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSettingsPad.Name = "panelSettingsPad";
            this.panelSettingsPad.Size = new System.Drawing.Size(1244, 53);
            this.panelSettingsPad.TabIndex = 2;
            // 
            // reportUnitControl
            // 
            this.reportUnitControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportUnitControl.Name = "reportUnitControl";
            this.reportUnitControl.TabIndex = 0;
            // 
            // ReportPadForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(1244, 600);
            this.Controls.Add(this.reportUnitControl);
            this.Controls.Add(this.panelSettingsPad);
            this.Controls.Add(this.panelControlBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReportPadForm";
            this.ShowInTaskbar = false;
            this.Text = "Report Pad";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportPadForm_FormClosing);
            this.Load += new System.EventHandler(this.ReportPadForm_Load);
            this.Shown += new System.EventHandler(this.ReportPadForm_Shown);
            this.SizeChanged += new System.EventHandler(this.ReportPadForm_SizeChanged);
            this.panelControlBox.ResumeLayout(false);
            this.panelSettingsPad.ResumeLayout(false);
            this.panelRunEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelControlBox;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonNormal;
        private System.Windows.Forms.Button buttonMin;
        public System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelSettingsPad;
        private System.Windows.Forms.Panel panelSeparator;
        public SolbeTix.Controls.PortfoliosNavigationControl portfoliosNavigationControl;
        public SolbeTix.Controls.ReportUnitControl reportUnitControl;
        public SolbeTix.Controls.BenchmarkConstrainControl benchmarkConstrainControl;
        public SolbeTix.Controls.ReportPitchBookNavigationControl reportPitchBookNavigationControl;
        private System.Windows.Forms.Panel panelRunEdit;
        public System.Windows.Forms.Button buttonRunCurrentReport;
        public System.Windows.Forms.Button buttonNewReport;
        public System.Windows.Forms.Button buttonEditReportSettings;
        public System.Windows.Forms.Panel panelShield;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button buttonLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonChoseReports;
        private ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBox1;
        private System.Windows.Forms.Label labelReportName;
    }
}
