namespace SolbeTix.GUI
{
    partial class ZLinkReportTableSupplier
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZLinkReportTableSupplier));
            this.panelControlBox = new System.Windows.Forms.Panel();
            this.buttonLabel = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonNormal = new System.Windows.Forms.Button();
            this.buttonMin = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonRunCurrentReport = new System.Windows.Forms.Button();
            this.panelSettingsPad = new System.Windows.Forms.Panel();
            this.benchmarkConstrainControl = new SolbeTix.Controls.BenchmarkConstrainControl();
            this.portfoliosNavigationControl = new SolbeTix.Controls.PortfoliosNavigationControl();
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
            this.panelShield.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControlBox
            // 
            this.panelControlBox.Controls.Add(this.buttonLabel);
            this.panelControlBox.Controls.Add(this.labelTitle);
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
            this.buttonLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLabel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonLabel.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.buttonLabel.FlatAppearance.BorderSize = 0;
            this.buttonLabel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonLabel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSteelBlue;
            this.buttonLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLabel.ForeColor = System.Drawing.Color.SaddleBrown;
            this.buttonLabel.ImageList = this.imageList1;
            this.buttonLabel.Location = new System.Drawing.Point(0, -6);
            this.buttonLabel.Name = "buttonLabel";
            this.buttonLabel.Size = new System.Drawing.Size(1244, 28);
            this.buttonLabel.TabIndex = 4;
            this.buttonLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonLabel.UseVisualStyleBackColor = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "EditReportNew.png");
            this.imageList1.Images.SetKeyName(1, "NewReport3.png");
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.SaddleBrown;
            this.labelTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.BackgroundImage")));
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(218)))), ((int)(((byte)(234)))));
            this.buttonClose.Location = new System.Drawing.Point(1218, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(25, 19);
            this.buttonClose.TabIndex = 2;
            this.toolTip1.SetToolTip(this.buttonClose, "Close");
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonNormal
            // 
            this.buttonNormal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNormal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonNormal.BackgroundImage")));
            this.buttonNormal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonNormal.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(218)))), ((int)(((byte)(234)))));
            this.buttonNormal.Location = new System.Drawing.Point(1194, 0);
            this.buttonNormal.Name = "buttonNormal";
            this.buttonNormal.Size = new System.Drawing.Size(25, 19);
            this.buttonNormal.TabIndex = 1;
            this.toolTip1.SetToolTip(this.buttonNormal, "Restore Down");
            this.buttonNormal.UseVisualStyleBackColor = true;
            this.buttonNormal.Click += new System.EventHandler(this.buttonMax_Click);
            // 
            // buttonMin
            // 
            this.buttonMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonMin.BackgroundImage")));
            this.buttonMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonMin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(218)))), ((int)(((byte)(234)))));
            this.buttonMin.Location = new System.Drawing.Point(-180, 0);
            this.buttonMin.Name = "buttonMin";
            this.buttonMin.Size = new System.Drawing.Size(25, 19);
            this.buttonMin.TabIndex = 0;
            this.buttonMin.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.buttonMin, "Minimize");
            this.buttonMin.UseVisualStyleBackColor = true;
            this.buttonMin.Click += new System.EventHandler(this.buttonMin_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 1;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // buttonRunCurrentReport
            // 
            this.buttonRunCurrentReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRunCurrentReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonRunCurrentReport.BackgroundImage = global::SolbeTix.Properties.Resources.NewRunRepDisabled;
            this.buttonRunCurrentReport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRunCurrentReport.Enabled = false;
            this.buttonRunCurrentReport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonRunCurrentReport.FlatAppearance.BorderSize = 0;
            this.buttonRunCurrentReport.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonRunCurrentReport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(218)))), ((int)(((byte)(234)))));
            this.buttonRunCurrentReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(218)))), ((int)(((byte)(234)))));
            this.buttonRunCurrentReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRunCurrentReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRunCurrentReport.ImageIndex = 0;
            this.buttonRunCurrentReport.Location = new System.Drawing.Point(5, 2);
            this.buttonRunCurrentReport.Name = "buttonRunCurrentReport";
            this.buttonRunCurrentReport.Size = new System.Drawing.Size(30, 32);
            this.buttonRunCurrentReport.TabIndex = 66;
            this.toolTip1.SetToolTip(this.buttonRunCurrentReport, "Run Report");
            this.buttonRunCurrentReport.UseVisualStyleBackColor = false;
            this.buttonRunCurrentReport.Click += new System.EventHandler(this.buttonRunCurrentReport_Click);
            // 
            // panelSettingsPad
            // 
            this.panelSettingsPad.Controls.Add(this.benchmarkConstrainControl);
            this.panelSettingsPad.Controls.Add(this.portfoliosNavigationControl);
            this.panelSettingsPad.Controls.Add(this.panelRunEdit);
            this.panelSettingsPad.Controls.Add(this.panelSeparator);
            this.panelSettingsPad.Controls.Add(this.panelShield);
            this.panelSettingsPad.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSettingsPad.Location = new System.Drawing.Point(0, 17);
            this.panelSettingsPad.Name = "panelSettingsPad";
            this.panelSettingsPad.Size = new System.Drawing.Size(1244, 53);
            this.panelSettingsPad.TabIndex = 2;
            // 
            // benchmarkConstrainControl
            // 
            this.benchmarkConstrainControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.benchmarkConstrainControl.Location = new System.Drawing.Point(527, 0);
            this.benchmarkConstrainControl.Name = "commonConstrainControl1";
            this.benchmarkConstrainControl.Size = new System.Drawing.Size(240, 42);
            this.benchmarkConstrainControl.TabIndex = 36;
            // 
            // portfoliosNavigationControl
            // 
            this.portfoliosNavigationControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.portfoliosNavigationControl.Location = new System.Drawing.Point(54, 0);
            this.portfoliosNavigationControl.Name = "portfoliosNavigationControl";
            this.portfoliosNavigationControl.Size = new System.Drawing.Size(472, 44);
            this.portfoliosNavigationControl.TabIndex = 33;
            this.portfoliosNavigationControl.Resize += new System.EventHandler(this.portfoliosNavigationControl_Resize);
            // 
            // panelRunEdit
            // 
            this.panelRunEdit.Controls.Add(this.buttonRunCurrentReport);
            this.panelRunEdit.Location = new System.Drawing.Point(8, 4);
            this.panelRunEdit.Name = "panelRunEdit";
            this.panelRunEdit.Size = new System.Drawing.Size(41, 41);
            this.panelRunEdit.TabIndex = 78;
            // 
            // panelSeparator
            // 
            this.panelSeparator.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelSeparator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSeparator.Location = new System.Drawing.Point(0, 50);
            this.panelSeparator.Name = "panelSeparator";
            this.panelSeparator.Size = new System.Drawing.Size(1244, 3);
            this.panelSeparator.TabIndex = 35;
            // 
            // panelShield
            // 
            this.panelShield.Controls.Add(this.panel1);
            this.panelShield.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelShield.Location = new System.Drawing.Point(0, 0);
            this.panelShield.Name = "panelShield";
            this.panelShield.Size = new System.Drawing.Size(1244, 53);
            this.panelShield.TabIndex = 79;
            // 
            // reportUnitControl
            // 
            this.reportUnitControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportUnitControl.Location = new System.Drawing.Point(0, 70);
            this.reportUnitControl.Name = "reportUnitControl";
            this.reportUnitControl.Size = new System.Drawing.Size(1244, 1);
            this.reportUnitControl.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonChoseReports);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.labelReportName);
            this.panel1.Location = new System.Drawing.Point(770, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(423, 42);
            this.panel1.TabIndex = 0;
            // 
            // labelReportName
            // 
            this.labelReportName.AutoSize = true;
            this.labelReportName.Location = new System.Drawing.Point(6, 0);
            this.labelReportName.Name = "labelReportName";
            this.labelReportName.Size = new System.Drawing.Size(73, 13);
            this.labelReportName.TabIndex = 0;
            this.labelReportName.Text = "Report Name:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(8, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(334, 20);
            this.textBox1.TabIndex = 1;
            // 
            // buttonChoseReports
            // 
            this.buttonChoseReports.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonChoseReports.BackgroundImage")));
            this.buttonChoseReports.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonChoseReports.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonChoseReports.Location = new System.Drawing.Point(349, 15);
            this.buttonChoseReports.Name = "buttonChoseReports";
            this.buttonChoseReports.Size = new System.Drawing.Size(32, 23);
            this.buttonChoseReports.TabIndex = 2;
            this.buttonChoseReports.UseVisualStyleBackColor = true;
            // 
            // ZLinkReportTableSupplier
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(1244, 71);
            this.Controls.Add(this.reportUnitControl);
            this.Controls.Add(this.panelSettingsPad);
            this.Controls.Add(this.panelControlBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZLinkReportTableSupplier";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZLinkReportTableSupplier_FormClosing);
            this.Load += new System.EventHandler(this.ZLinkReportTableSupplier_Load);
            this.Shown += new System.EventHandler(this.ZLinkReportTableSupplier_Shown);
            this.SizeChanged += new System.EventHandler(this.ZLinkReportTableSupplier_SizeChanged);
            this.panelControlBox.ResumeLayout(false);
            this.panelSettingsPad.ResumeLayout(false);
            this.panelRunEdit.ResumeLayout(false);
            this.panelShield.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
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
        private System.Windows.Forms.Panel panelRunEdit;
        public System.Windows.Forms.Button buttonRunCurrentReport;
        public System.Windows.Forms.Panel panelShield;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button buttonLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonChoseReports;
        private ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBox1;
        private System.Windows.Forms.Label labelReportName;
    }
}
