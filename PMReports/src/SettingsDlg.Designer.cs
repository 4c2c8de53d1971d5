using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PMReports
{
    public partial class SettingsDlg : SettingsBase
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            PMReports.ChartsSnapShot chartsSnapShot1 = new PMReports.ChartsSnapShot();
            PMReports.ChartsSnapShot chartsSnapShot2 = new PMReports.ChartsSnapShot();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDlg));
            this.tabFooterLogo = new System.Windows.Forms.TabControl();
            this.tabHeaders = new System.Windows.Forms.TabPage();
            this.gbUserHearderFormat = new System.Windows.Forms.GroupBox();
            this.txtUserReportCustHeader2 = new System.Windows.Forms.TextBox();
            this.txtUserReportCustHeader1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdUserColor2 = new System.Windows.Forms.Button();
            this.picUserSolid = new System.Windows.Forms.PictureBox();
            this.picUserGradient = new System.Windows.Forms.PictureBox();
            this.rbUserTexture = new System.Windows.Forms.RadioButton();
            this.rbUserGradient = new System.Windows.Forms.RadioButton();
            this.rbUserSolid = new System.Windows.Forms.RadioButton();
            this.cmdUserColor1 = new System.Windows.Forms.Button();
            this.cmbUserReportSubHeader2Font = new System.Windows.Forms.Button();
            this.cmbUserReportSubHeader1Font = new System.Windows.Forms.Button();
            this.cmbUserReportHeader1Font = new System.Windows.Forms.Button();
            this.rbUserNone = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbUserReportSubHeader21 = new System.Windows.Forms.ComboBox();
            this.cmbUserReportSubHeader13 = new System.Windows.Forms.ComboBox();
            this.cmbUserReportSubHeader12 = new System.Windows.Forms.ComboBox();
            this.cmbUserReportSubHeader11 = new System.Windows.Forms.ComboBox();
            this.cmbUserReportHeader3 = new System.Windows.Forms.ComboBox();
            this.cmbUserReportHeader2 = new System.Windows.Forms.ComboBox();
            this.cmbUserReportHeader1 = new System.Windows.Forms.ComboBox();
            this.lblUserReportSubHeader2 = new System.Windows.Forms.Label();
            this.lblUserReportSubHeader1 = new System.Windows.Forms.Label();
            this.lblUserReportHeader = new System.Windows.Forms.Label();
            this.gbAdmHearderFormat = new System.Windows.Forms.GroupBox();
            this.txtAdmReportCustHeader2 = new System.Windows.Forms.TextBox();
            this.txtAdmReportCustHeader1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdAdmColor2 = new System.Windows.Forms.Button();
            this.picAdmSolid = new System.Windows.Forms.PictureBox();
            this.picAdmGradient = new System.Windows.Forms.PictureBox();
            this.rbAdmTexture = new System.Windows.Forms.RadioButton();
            this.rbAdmGradient = new System.Windows.Forms.RadioButton();
            this.rbAdmSolid = new System.Windows.Forms.RadioButton();
            this.cmdAdmColor1 = new System.Windows.Forms.Button();
            this.cmbAdmReportSubHeader2Font = new System.Windows.Forms.Button();
            this.cmbAdmReportSubHeader1Font = new System.Windows.Forms.Button();
            this.cmbAdmReportHeader1Font = new System.Windows.Forms.Button();
            this.rbAdmNone = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbAdmReportSubHeader21 = new System.Windows.Forms.ComboBox();
            this.cmbAdmReportSubHeader13 = new System.Windows.Forms.ComboBox();
            this.cmbAdmReportSubHeader12 = new System.Windows.Forms.ComboBox();
            this.cmbAdmReportSubHeader11 = new System.Windows.Forms.ComboBox();
            this.cmbAdmReportHeader3 = new System.Windows.Forms.ComboBox();
            this.cmbAdmReportHeader2 = new System.Windows.Forms.ComboBox();
            this.cmbAdmReportHeader1 = new System.Windows.Forms.ComboBox();
            this.lblAdmReportSubHeader2 = new System.Windows.Forms.Label();
            this.lblAdmReportSubHeader1 = new System.Windows.Forms.Label();
            this.lblAdmReportHeader = new System.Windows.Forms.Label();
            this.tabFootersLogo = new System.Windows.Forms.TabPage();
            this.gbUserFooterLogoFormat = new System.Windows.Forms.GroupBox();
            this.chkUserIncludeSecTypeKey = new System.Windows.Forms.CheckBox();
            this.chkUserTime = new System.Windows.Forms.CheckBox();
            this.chkUserDate = new System.Windows.Forms.CheckBox();
            this.cmdUserCompanyLogo2 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblUserLogo2Pos = new System.Windows.Forms.Label();
            this.rbUserLogo2None = new System.Windows.Forms.RadioButton();
            this.rbUserLogo2TC = new System.Windows.Forms.RadioButton();
            this.rbUserLogo2TR = new System.Windows.Forms.RadioButton();
            this.rbUserLogo2BC = new System.Windows.Forms.RadioButton();
            this.rbUserLogo2BL = new System.Windows.Forms.RadioButton();
            this.rbUserLogo2BR = new System.Windows.Forms.RadioButton();
            this.rbUserLogo2TL = new System.Windows.Forms.RadioButton();
            this.txtUserCompanyLogo2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblUserLogo1Pos = new System.Windows.Forms.Label();
            this.rbUserLogo1None = new System.Windows.Forms.RadioButton();
            this.rbUserLogo1TC = new System.Windows.Forms.RadioButton();
            this.rbUserLogo1TR = new System.Windows.Forms.RadioButton();
            this.rbUserLogo1BC = new System.Windows.Forms.RadioButton();
            this.rbUserLogo1BL = new System.Windows.Forms.RadioButton();
            this.rbUserLogo1BR = new System.Windows.Forms.RadioButton();
            this.rbUserLogo1TL = new System.Windows.Forms.RadioButton();
            this.txtUserCompanyLogo1 = new System.Windows.Forms.TextBox();
            this.chkUserIncludeDiclamer = new System.Windows.Forms.CheckBox();
            this.txtUserReportFooter = new System.Windows.Forms.TextBox();
            this.cmdUserCompanyLogo1 = new System.Windows.Forms.Button();
            this.cmdUserReportFooter = new System.Windows.Forms.Button();
            this.lblUserCompanyLogo1 = new System.Windows.Forms.Label();
            this.lblUserReportFooter = new System.Windows.Forms.Label();
            this.gbAdmFooterLogoFormat = new System.Windows.Forms.GroupBox();
            this.chkAdmIncludeSecTypeKey = new System.Windows.Forms.CheckBox();
            this.chkAdmTime = new System.Windows.Forms.CheckBox();
            this.chkAdmDate = new System.Windows.Forms.CheckBox();
            this.cmdAdmCompanyLogo2 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblAdmLogo2Pos = new System.Windows.Forms.Label();
            this.rbAdmLogo2None = new System.Windows.Forms.RadioButton();
            this.rbAdmLogo2TC = new System.Windows.Forms.RadioButton();
            this.rbAdmLogo2TR = new System.Windows.Forms.RadioButton();
            this.rbAdmLogo2BC = new System.Windows.Forms.RadioButton();
            this.rbAdmLogo2BL = new System.Windows.Forms.RadioButton();
            this.rbAdmLogo2BR = new System.Windows.Forms.RadioButton();
            this.rbAdmLogo2TL = new System.Windows.Forms.RadioButton();
            this.txtAdmCompanyLogo2 = new System.Windows.Forms.TextBox();
            this.lblAdmCompanyLogo2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAdmLogo1Pos = new System.Windows.Forms.Label();
            this.rbAdmLogo1None = new System.Windows.Forms.RadioButton();
            this.rbAdmLogo1TC = new System.Windows.Forms.RadioButton();
            this.rbAdmLogo1TR = new System.Windows.Forms.RadioButton();
            this.rbAdmLogo1BC = new System.Windows.Forms.RadioButton();
            this.rbAdmLogo1BL = new System.Windows.Forms.RadioButton();
            this.rbAdmLogo1BR = new System.Windows.Forms.RadioButton();
            this.rbAdmLogo1TL = new System.Windows.Forms.RadioButton();
            this.txtAdmCompanyLogo1 = new System.Windows.Forms.TextBox();
            this.chkAdmIncludeDiclamer = new System.Windows.Forms.CheckBox();
            this.txtAdmReportFooter = new System.Windows.Forms.TextBox();
            this.cmdAdmCompanyLogo1 = new System.Windows.Forms.Button();
            this.cmdAdmReportFooterFont = new System.Windows.Forms.Button();
            this.lblAdmCompanyLogo1 = new System.Windows.Forms.Label();
            this.lblAdmReportFooter = new System.Windows.Forms.Label();
            this.tabChartOptions = new System.Windows.Forms.TabPage();
            this.grUserCharts = new System.Windows.Forms.GroupBox();
            this.cmdUserChartTitleFont = new System.Windows.Forms.Button();
            this.lblChartFontUser = new System.Windows.Forms.Label();
            this.cmdUserLabelsFont = new System.Windows.Forms.Button();
            this.lblLabelsFontUser = new System.Windows.Forms.Label();
            this.cmbChartTitleUser = new System.Windows.Forms.ComboBox();
            this.lblChartTitleUser = new System.Windows.Forms.Label();
            this.chartUserOptions = new PMReports.ChartOptions();
            this.gbAdmCharts = new System.Windows.Forms.GroupBox();
            this.cmdAdmChartTitleFont = new System.Windows.Forms.Button();
            this.lblChartFontAdm = new System.Windows.Forms.Label();
            this.cmdAdmLabelsFont = new System.Windows.Forms.Button();
            this.lblLabelsFontAdm = new System.Windows.Forms.Label();
            this.cmbChartTitleAdm = new System.Windows.Forms.ComboBox();
            this.lblChartTitleAdm = new System.Windows.Forms.Label();
            this.chartAdmOptions = new PMReports.ChartOptions();
            this.tabTableOptions = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTTUser = new System.Windows.Forms.Label();
            this.lblHTUser = new System.Windows.Forms.Label();
            this.lblTableFontHeaderUser = new System.Windows.Forms.Label();
            this.cmdUserTableHeaderFont = new System.Windows.Forms.Button();
            this.lblTableFontTextUser = new System.Windows.Forms.Label();
            this.cmdUserTableTextFont = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblTTAdm = new System.Windows.Forms.Label();
            this.lblHTAdm = new System.Windows.Forms.Label();
            this.lblTableFontHeaderAdm = new System.Windows.Forms.Label();
            this.cmdAdmTableHeaderFont = new System.Windows.Forms.Button();
            this.lblTableFontTextAdm = new System.Windows.Forms.Label();
            this.cmdAdmTableTextFont = new System.Windows.Forms.Button();
            this.colorDlg = new System.Windows.Forms.ColorDialog();
            this.fontDlg = new System.Windows.Forms.FontDialog();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.tabFooterLogo.SuspendLayout();
            this.tabHeaders.SuspendLayout();
            this.gbUserHearderFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUserSolid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUserGradient)).BeginInit();
            this.gbAdmHearderFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdmSolid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdmGradient)).BeginInit();
            this.tabFootersLogo.SuspendLayout();
            this.gbUserFooterLogoFormat.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gbAdmFooterLogoFormat.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabChartOptions.SuspendLayout();
            this.grUserCharts.SuspendLayout();
            this.gbAdmCharts.SuspendLayout();
            this.tabTableOptions.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFooterLogo
            // 
            this.tabFooterLogo.Controls.Add(this.tabHeaders);
            this.tabFooterLogo.Controls.Add(this.tabFootersLogo);
            this.tabFooterLogo.Controls.Add(this.tabChartOptions);
            this.tabFooterLogo.Controls.Add(this.tabTableOptions);
            this.tabFooterLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabFooterLogo.Location = new System.Drawing.Point(0, 0);
            this.tabFooterLogo.Name = "tabFooterLogo";
            this.tabFooterLogo.SelectedIndex = 0;
            this.tabFooterLogo.Size = new System.Drawing.Size(939, 588);
            this.tabFooterLogo.TabIndex = 0;
            // 
            // tabHeaders
            // 
            this.tabHeaders.Controls.Add(this.gbUserHearderFormat);
            this.tabHeaders.Controls.Add(this.gbAdmHearderFormat);
            this.tabHeaders.Location = new System.Drawing.Point(4, 22);
            this.tabHeaders.Name = "tabHeaders";
            this.tabHeaders.Padding = new System.Windows.Forms.Padding(3);
            this.tabHeaders.Size = new System.Drawing.Size(931, 562);
            this.tabHeaders.TabIndex = 0;
            this.tabHeaders.Text = "Headers";
            this.tabHeaders.UseVisualStyleBackColor = true;
            // 
            // gbUserHearderFormat
            // 
            this.gbUserHearderFormat.Controls.Add(this.txtUserReportCustHeader2);
            this.gbUserHearderFormat.Controls.Add(this.txtUserReportCustHeader1);
            this.gbUserHearderFormat.Controls.Add(this.label5);
            this.gbUserHearderFormat.Controls.Add(this.label6);
            this.gbUserHearderFormat.Controls.Add(this.cmdUserColor2);
            this.gbUserHearderFormat.Controls.Add(this.picUserSolid);
            this.gbUserHearderFormat.Controls.Add(this.picUserGradient);
            this.gbUserHearderFormat.Controls.Add(this.rbUserTexture);
            this.gbUserHearderFormat.Controls.Add(this.rbUserGradient);
            this.gbUserHearderFormat.Controls.Add(this.rbUserSolid);
            this.gbUserHearderFormat.Controls.Add(this.cmdUserColor1);
            this.gbUserHearderFormat.Controls.Add(this.cmbUserReportSubHeader2Font);
            this.gbUserHearderFormat.Controls.Add(this.cmbUserReportSubHeader1Font);
            this.gbUserHearderFormat.Controls.Add(this.cmbUserReportHeader1Font);
            this.gbUserHearderFormat.Controls.Add(this.rbUserNone);
            this.gbUserHearderFormat.Controls.Add(this.label2);
            this.gbUserHearderFormat.Controls.Add(this.cmbUserReportSubHeader21);
            this.gbUserHearderFormat.Controls.Add(this.cmbUserReportSubHeader13);
            this.gbUserHearderFormat.Controls.Add(this.cmbUserReportSubHeader12);
            this.gbUserHearderFormat.Controls.Add(this.cmbUserReportSubHeader11);
            this.gbUserHearderFormat.Controls.Add(this.cmbUserReportHeader3);
            this.gbUserHearderFormat.Controls.Add(this.cmbUserReportHeader2);
            this.gbUserHearderFormat.Controls.Add(this.cmbUserReportHeader1);
            this.gbUserHearderFormat.Controls.Add(this.lblUserReportSubHeader2);
            this.gbUserHearderFormat.Controls.Add(this.lblUserReportSubHeader1);
            this.gbUserHearderFormat.Controls.Add(this.lblUserReportHeader);
            this.gbUserHearderFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbUserHearderFormat.Location = new System.Drawing.Point(9, 214);
            this.gbUserHearderFormat.Name = "gbUserHearderFormat";
            this.gbUserHearderFormat.Size = new System.Drawing.Size(914, 201);
            this.gbUserHearderFormat.TabIndex = 1;
            this.gbUserHearderFormat.TabStop = false;
            this.gbUserHearderFormat.Text = "User Headers Format ";
            // 
            // txtUserReportCustHeader2
            // 
            this.txtUserReportCustHeader2.Location = new System.Drawing.Point(564, 175);
            this.txtUserReportCustHeader2.Name = "txtUserReportCustHeader2";
            this.txtUserReportCustHeader2.Size = new System.Drawing.Size(323, 20);
            this.txtUserReportCustHeader2.TabIndex = 29;
            // 
            // txtUserReportCustHeader1
            // 
            this.txtUserReportCustHeader1.Location = new System.Drawing.Point(108, 175);
            this.txtUserReportCustHeader1.Name = "txtUserReportCustHeader1";
            this.txtUserReportCustHeader1.Size = new System.Drawing.Size(323, 20);
            this.txtUserReportCustHeader1.TabIndex = 28;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(466, 175);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Custom Header 2:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(9, 175);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "Custom Header 1:";
            // 
            // cmdUserColor2
            // 
            this.cmdUserColor2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUserColor2.Location = new System.Drawing.Point(594, 121);
            this.cmdUserColor2.Name = "cmdUserColor2";
            this.cmdUserColor2.Size = new System.Drawing.Size(75, 23);
            this.cmdUserColor2.TabIndex = 23;
            this.cmdUserColor2.Text = "Color 2";
            this.cmdUserColor2.UseVisualStyleBackColor = true;
            this.cmdUserColor2.Visible = false;
            this.cmdUserColor2.Click += new System.EventHandler(this.cmdUserColor2_Click);
            // 
            // picUserSolid
            // 
            this.picUserSolid.BackColor = System.Drawing.SystemColors.Control;
            this.picUserSolid.Location = new System.Drawing.Point(271, 140);
            this.picUserSolid.Name = "picUserSolid";
            this.picUserSolid.Size = new System.Drawing.Size(79, 18);
            this.picUserSolid.TabIndex = 22;
            this.picUserSolid.TabStop = false;
            this.picUserSolid.Paint += new System.Windows.Forms.PaintEventHandler(this.picUserSolid_Paint);
            // 
            // picUserGradient
            // 
            this.picUserGradient.BackColor = System.Drawing.SystemColors.Control;
            this.picUserGradient.Location = new System.Drawing.Point(692, 140);
            this.picUserGradient.Name = "picUserGradient";
            this.picUserGradient.Size = new System.Drawing.Size(79, 18);
            this.picUserGradient.TabIndex = 21;
            this.picUserGradient.TabStop = false;
            this.picUserGradient.Visible = false;
            this.picUserGradient.Paint += new System.Windows.Forms.PaintEventHandler(this.picUserGradient_Paint);
            // 
            // rbUserTexture
            // 
            this.rbUserTexture.AutoSize = true;
            this.rbUserTexture.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserTexture.Location = new System.Drawing.Point(691, 94);
            this.rbUserTexture.Name = "rbUserTexture";
            this.rbUserTexture.Size = new System.Drawing.Size(61, 17);
            this.rbUserTexture.TabIndex = 18;
            this.rbUserTexture.Text = "Texture";
            this.rbUserTexture.UseVisualStyleBackColor = true;
            this.rbUserTexture.Visible = false;
            // 
            // rbUserGradient
            // 
            this.rbUserGradient.AutoSize = true;
            this.rbUserGradient.Enabled = false;
            this.rbUserGradient.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserGradient.Location = new System.Drawing.Point(691, 121);
            this.rbUserGradient.Name = "rbUserGradient";
            this.rbUserGradient.Size = new System.Drawing.Size(65, 17);
            this.rbUserGradient.TabIndex = 17;
            this.rbUserGradient.Text = "Gradient";
            this.rbUserGradient.UseVisualStyleBackColor = true;
            this.rbUserGradient.Visible = false;
            // 
            // rbUserSolid
            // 
            this.rbUserSolid.AutoSize = true;
            this.rbUserSolid.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserSolid.Location = new System.Drawing.Point(270, 121);
            this.rbUserSolid.Name = "rbUserSolid";
            this.rbUserSolid.Size = new System.Drawing.Size(48, 17);
            this.rbUserSolid.TabIndex = 16;
            this.rbUserSolid.Text = "Solid";
            this.rbUserSolid.UseVisualStyleBackColor = true;
            // 
            // cmdUserColor1
            // 
            this.cmdUserColor1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUserColor1.Location = new System.Drawing.Point(374, 121);
            this.cmdUserColor1.Name = "cmdUserColor1";
            this.cmdUserColor1.Size = new System.Drawing.Size(75, 23);
            this.cmdUserColor1.TabIndex = 15;
            this.cmdUserColor1.Text = "Color";
            this.cmdUserColor1.UseVisualStyleBackColor = true;
            this.cmdUserColor1.Click += new System.EventHandler(this.cmdUserColor1_Click);
            // 
            // cmbUserReportSubHeader2Font
            // 
            this.cmbUserReportSubHeader2Font.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUserReportSubHeader2Font.Location = new System.Drawing.Point(593, 90);
            this.cmbUserReportSubHeader2Font.Name = "cmbUserReportSubHeader2Font";
            this.cmbUserReportSubHeader2Font.Size = new System.Drawing.Size(75, 23);
            this.cmbUserReportSubHeader2Font.TabIndex = 14;
            this.cmbUserReportSubHeader2Font.Text = "Font";
            this.cmbUserReportSubHeader2Font.UseVisualStyleBackColor = true;
            this.cmbUserReportSubHeader2Font.Click += new System.EventHandler(this.cmbUserReportSubHeader2Font_Click);
            // 
            // cmbUserReportSubHeader1Font
            // 
            this.cmbUserReportSubHeader1Font.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUserReportSubHeader1Font.Location = new System.Drawing.Point(812, 59);
            this.cmbUserReportSubHeader1Font.Name = "cmbUserReportSubHeader1Font";
            this.cmbUserReportSubHeader1Font.Size = new System.Drawing.Size(75, 23);
            this.cmbUserReportSubHeader1Font.TabIndex = 13;
            this.cmbUserReportSubHeader1Font.Text = "Font";
            this.cmbUserReportSubHeader1Font.UseVisualStyleBackColor = true;
            this.cmbUserReportSubHeader1Font.Click += new System.EventHandler(this.cmbUserReportSubHeader1Font_Click);
            // 
            // cmbUserReportHeader1Font
            // 
            this.cmbUserReportHeader1Font.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUserReportHeader1Font.Location = new System.Drawing.Point(812, 28);
            this.cmbUserReportHeader1Font.Name = "cmbUserReportHeader1Font";
            this.cmbUserReportHeader1Font.Size = new System.Drawing.Size(75, 23);
            this.cmbUserReportHeader1Font.TabIndex = 12;
            this.cmbUserReportHeader1Font.Text = "Font";
            this.cmbUserReportHeader1Font.UseVisualStyleBackColor = true;
            this.cmbUserReportHeader1Font.Click += new System.EventHandler(this.cmbUserReportHeader1Font_Click);
            // 
            // rbUserNone
            // 
            this.rbUserNone.AutoSize = true;
            this.rbUserNone.Checked = true;
            this.rbUserNone.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserNone.Location = new System.Drawing.Point(155, 121);
            this.rbUserNone.Name = "rbUserNone";
            this.rbUserNone.Size = new System.Drawing.Size(51, 17);
            this.rbUserNone.TabIndex = 11;
            this.rbUserNone.TabStop = true;
            this.rbUserNone.Text = "None";
            this.rbUserNone.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Report Header Fill:";
            // 
            // cmbUserReportSubHeader21
            // 
            this.cmbUserReportSubHeader21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserReportSubHeader21.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUserReportSubHeader21.FormattingEnabled = true;
            this.cmbUserReportSubHeader21.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbUserReportSubHeader21.Location = new System.Drawing.Point(374, 90);
            this.cmbUserReportSubHeader21.Name = "cmbUserReportSubHeader21";
            this.cmbUserReportSubHeader21.Size = new System.Drawing.Size(213, 21);
            this.cmbUserReportSubHeader21.TabIndex = 9;
            // 
            // cmbUserReportSubHeader13
            // 
            this.cmbUserReportSubHeader13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserReportSubHeader13.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUserReportSubHeader13.FormattingEnabled = true;
            this.cmbUserReportSubHeader13.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbUserReportSubHeader13.Location = new System.Drawing.Point(593, 59);
            this.cmbUserReportSubHeader13.Name = "cmbUserReportSubHeader13";
            this.cmbUserReportSubHeader13.Size = new System.Drawing.Size(213, 21);
            this.cmbUserReportSubHeader13.TabIndex = 8;
            // 
            // cmbUserReportSubHeader12
            // 
            this.cmbUserReportSubHeader12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserReportSubHeader12.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUserReportSubHeader12.FormattingEnabled = true;
            this.cmbUserReportSubHeader12.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbUserReportSubHeader12.Location = new System.Drawing.Point(374, 59);
            this.cmbUserReportSubHeader12.Name = "cmbUserReportSubHeader12";
            this.cmbUserReportSubHeader12.Size = new System.Drawing.Size(213, 21);
            this.cmbUserReportSubHeader12.TabIndex = 7;
            // 
            // cmbUserReportSubHeader11
            // 
            this.cmbUserReportSubHeader11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserReportSubHeader11.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUserReportSubHeader11.FormattingEnabled = true;
            this.cmbUserReportSubHeader11.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbUserReportSubHeader11.Location = new System.Drawing.Point(155, 59);
            this.cmbUserReportSubHeader11.Name = "cmbUserReportSubHeader11";
            this.cmbUserReportSubHeader11.Size = new System.Drawing.Size(213, 21);
            this.cmbUserReportSubHeader11.TabIndex = 6;
            // 
            // cmbUserReportHeader3
            // 
            this.cmbUserReportHeader3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserReportHeader3.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUserReportHeader3.FormattingEnabled = true;
            this.cmbUserReportHeader3.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbUserReportHeader3.Location = new System.Drawing.Point(593, 28);
            this.cmbUserReportHeader3.Name = "cmbUserReportHeader3";
            this.cmbUserReportHeader3.Size = new System.Drawing.Size(213, 21);
            this.cmbUserReportHeader3.TabIndex = 5;
            // 
            // cmbUserReportHeader2
            // 
            this.cmbUserReportHeader2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserReportHeader2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUserReportHeader2.FormattingEnabled = true;
            this.cmbUserReportHeader2.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbUserReportHeader2.Location = new System.Drawing.Point(374, 28);
            this.cmbUserReportHeader2.Name = "cmbUserReportHeader2";
            this.cmbUserReportHeader2.Size = new System.Drawing.Size(213, 21);
            this.cmbUserReportHeader2.TabIndex = 4;
            // 
            // cmbUserReportHeader1
            // 
            this.cmbUserReportHeader1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserReportHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbUserReportHeader1.FormattingEnabled = true;
            this.cmbUserReportHeader1.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbUserReportHeader1.Location = new System.Drawing.Point(155, 28);
            this.cmbUserReportHeader1.Name = "cmbUserReportHeader1";
            this.cmbUserReportHeader1.Size = new System.Drawing.Size(213, 21);
            this.cmbUserReportHeader1.TabIndex = 3;
            // 
            // lblUserReportSubHeader2
            // 
            this.lblUserReportSubHeader2.AutoSize = true;
            this.lblUserReportSubHeader2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserReportSubHeader2.Location = new System.Drawing.Point(6, 90);
            this.lblUserReportSubHeader2.Name = "lblUserReportSubHeader2";
            this.lblUserReportSubHeader2.Size = new System.Drawing.Size(111, 13);
            this.lblUserReportSubHeader2.TabIndex = 2;
            this.lblUserReportSubHeader2.Text = "Report Sub Header 2:";
            // 
            // lblUserReportSubHeader1
            // 
            this.lblUserReportSubHeader1.AutoSize = true;
            this.lblUserReportSubHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserReportSubHeader1.Location = new System.Drawing.Point(6, 59);
            this.lblUserReportSubHeader1.Name = "lblUserReportSubHeader1";
            this.lblUserReportSubHeader1.Size = new System.Drawing.Size(111, 13);
            this.lblUserReportSubHeader1.TabIndex = 1;
            this.lblUserReportSubHeader1.Text = "Report Sub Header 1:";
            // 
            // lblUserReportHeader
            // 
            this.lblUserReportHeader.AutoSize = true;
            this.lblUserReportHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserReportHeader.Location = new System.Drawing.Point(6, 28);
            this.lblUserReportHeader.Name = "lblUserReportHeader";
            this.lblUserReportHeader.Size = new System.Drawing.Size(80, 13);
            this.lblUserReportHeader.TabIndex = 0;
            this.lblUserReportHeader.Text = "Report Header:";
            // 
            // gbAdmHearderFormat
            // 
            this.gbAdmHearderFormat.Controls.Add(this.txtAdmReportCustHeader2);
            this.gbAdmHearderFormat.Controls.Add(this.txtAdmReportCustHeader1);
            this.gbAdmHearderFormat.Controls.Add(this.label4);
            this.gbAdmHearderFormat.Controls.Add(this.label3);
            this.gbAdmHearderFormat.Controls.Add(this.cmdAdmColor2);
            this.gbAdmHearderFormat.Controls.Add(this.picAdmSolid);
            this.gbAdmHearderFormat.Controls.Add(this.picAdmGradient);
            this.gbAdmHearderFormat.Controls.Add(this.rbAdmTexture);
            this.gbAdmHearderFormat.Controls.Add(this.rbAdmGradient);
            this.gbAdmHearderFormat.Controls.Add(this.rbAdmSolid);
            this.gbAdmHearderFormat.Controls.Add(this.cmdAdmColor1);
            this.gbAdmHearderFormat.Controls.Add(this.cmbAdmReportSubHeader2Font);
            this.gbAdmHearderFormat.Controls.Add(this.cmbAdmReportSubHeader1Font);
            this.gbAdmHearderFormat.Controls.Add(this.cmbAdmReportHeader1Font);
            this.gbAdmHearderFormat.Controls.Add(this.rbAdmNone);
            this.gbAdmHearderFormat.Controls.Add(this.label1);
            this.gbAdmHearderFormat.Controls.Add(this.cmbAdmReportSubHeader21);
            this.gbAdmHearderFormat.Controls.Add(this.cmbAdmReportSubHeader13);
            this.gbAdmHearderFormat.Controls.Add(this.cmbAdmReportSubHeader12);
            this.gbAdmHearderFormat.Controls.Add(this.cmbAdmReportSubHeader11);
            this.gbAdmHearderFormat.Controls.Add(this.cmbAdmReportHeader3);
            this.gbAdmHearderFormat.Controls.Add(this.cmbAdmReportHeader2);
            this.gbAdmHearderFormat.Controls.Add(this.cmbAdmReportHeader1);
            this.gbAdmHearderFormat.Controls.Add(this.lblAdmReportSubHeader2);
            this.gbAdmHearderFormat.Controls.Add(this.lblAdmReportSubHeader1);
            this.gbAdmHearderFormat.Controls.Add(this.lblAdmReportHeader);
            this.gbAdmHearderFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAdmHearderFormat.Location = new System.Drawing.Point(9, 7);
            this.gbAdmHearderFormat.Name = "gbAdmHearderFormat";
            this.gbAdmHearderFormat.Size = new System.Drawing.Size(914, 201);
            this.gbAdmHearderFormat.TabIndex = 0;
            this.gbAdmHearderFormat.TabStop = false;
            this.gbAdmHearderFormat.Text = "Administrator Headers Format - Firmwide Default Headers Format";
            // 
            // txtAdmReportCustHeader2
            // 
            this.txtAdmReportCustHeader2.Location = new System.Drawing.Point(564, 170);
            this.txtAdmReportCustHeader2.Name = "txtAdmReportCustHeader2";
            this.txtAdmReportCustHeader2.Size = new System.Drawing.Size(323, 20);
            this.txtAdmReportCustHeader2.TabIndex = 25;
            // 
            // txtAdmReportCustHeader1
            // 
            this.txtAdmReportCustHeader1.Location = new System.Drawing.Point(108, 170);
            this.txtAdmReportCustHeader1.Name = "txtAdmReportCustHeader1";
            this.txtAdmReportCustHeader1.Size = new System.Drawing.Size(323, 20);
            this.txtAdmReportCustHeader1.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(466, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Custom Header 2:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(9, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Custom Header 1:";
            // 
            // cmdAdmColor2
            // 
            this.cmdAdmColor2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmColor2.Location = new System.Drawing.Point(593, 121);
            this.cmdAdmColor2.Name = "cmdAdmColor2";
            this.cmdAdmColor2.Size = new System.Drawing.Size(75, 23);
            this.cmdAdmColor2.TabIndex = 21;
            this.cmdAdmColor2.Text = "Color 2";
            this.cmdAdmColor2.UseVisualStyleBackColor = true;
            this.cmdAdmColor2.Visible = false;
            this.cmdAdmColor2.Click += new System.EventHandler(this.cmdAdmColor2_Click);
            // 
            // picAdmSolid
            // 
            this.picAdmSolid.BackColor = System.Drawing.SystemColors.Control;
            this.picAdmSolid.Location = new System.Drawing.Point(270, 138);
            this.picAdmSolid.Name = "picAdmSolid";
            this.picAdmSolid.Size = new System.Drawing.Size(79, 18);
            this.picAdmSolid.TabIndex = 20;
            this.picAdmSolid.TabStop = false;
            this.picAdmSolid.Paint += new System.Windows.Forms.PaintEventHandler(this.picAdmSolid_Paint);
            // 
            // picAdmGradient
            // 
            this.picAdmGradient.BackColor = System.Drawing.SystemColors.Control;
            this.picAdmGradient.Location = new System.Drawing.Point(690, 134);
            this.picAdmGradient.Name = "picAdmGradient";
            this.picAdmGradient.Size = new System.Drawing.Size(79, 18);
            this.picAdmGradient.TabIndex = 19;
            this.picAdmGradient.TabStop = false;
            this.picAdmGradient.Visible = false;
            this.picAdmGradient.Paint += new System.Windows.Forms.PaintEventHandler(this.picAdmGradient_Paint);
            // 
            // rbAdmTexture
            // 
            this.rbAdmTexture.AutoSize = true;
            this.rbAdmTexture.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmTexture.Location = new System.Drawing.Point(690, 91);
            this.rbAdmTexture.Name = "rbAdmTexture";
            this.rbAdmTexture.Size = new System.Drawing.Size(61, 17);
            this.rbAdmTexture.TabIndex = 18;
            this.rbAdmTexture.Text = "Texture";
            this.rbAdmTexture.UseVisualStyleBackColor = true;
            this.rbAdmTexture.Visible = false;
            // 
            // rbAdmGradient
            // 
            this.rbAdmGradient.AutoSize = true;
            this.rbAdmGradient.Enabled = false;
            this.rbAdmGradient.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmGradient.Location = new System.Drawing.Point(690, 117);
            this.rbAdmGradient.Name = "rbAdmGradient";
            this.rbAdmGradient.Size = new System.Drawing.Size(65, 17);
            this.rbAdmGradient.TabIndex = 17;
            this.rbAdmGradient.Text = "Gradient";
            this.rbAdmGradient.UseVisualStyleBackColor = true;
            this.rbAdmGradient.Visible = false;
            // 
            // rbAdmSolid
            // 
            this.rbAdmSolid.AutoSize = true;
            this.rbAdmSolid.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmSolid.Location = new System.Drawing.Point(270, 121);
            this.rbAdmSolid.Name = "rbAdmSolid";
            this.rbAdmSolid.Size = new System.Drawing.Size(48, 17);
            this.rbAdmSolid.TabIndex = 16;
            this.rbAdmSolid.Text = "Solid";
            this.rbAdmSolid.UseVisualStyleBackColor = true;
            // 
            // cmdAdmColor1
            // 
            this.cmdAdmColor1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmColor1.Location = new System.Drawing.Point(374, 121);
            this.cmdAdmColor1.Name = "cmdAdmColor1";
            this.cmdAdmColor1.Size = new System.Drawing.Size(75, 23);
            this.cmdAdmColor1.TabIndex = 15;
            this.cmdAdmColor1.Text = "Color";
            this.cmdAdmColor1.UseVisualStyleBackColor = true;
            this.cmdAdmColor1.Click += new System.EventHandler(this.cmdAdmColor1_Click);
            // 
            // cmbAdmReportSubHeader2Font
            // 
            this.cmbAdmReportSubHeader2Font.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdmReportSubHeader2Font.Location = new System.Drawing.Point(593, 90);
            this.cmbAdmReportSubHeader2Font.Name = "cmbAdmReportSubHeader2Font";
            this.cmbAdmReportSubHeader2Font.Size = new System.Drawing.Size(75, 23);
            this.cmbAdmReportSubHeader2Font.TabIndex = 14;
            this.cmbAdmReportSubHeader2Font.Text = "Font";
            this.cmbAdmReportSubHeader2Font.UseVisualStyleBackColor = true;
            this.cmbAdmReportSubHeader2Font.Click += new System.EventHandler(this.cmbAdmReportSubHeader2Font_Click);
            // 
            // cmbAdmReportSubHeader1Font
            // 
            this.cmbAdmReportSubHeader1Font.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdmReportSubHeader1Font.Location = new System.Drawing.Point(812, 59);
            this.cmbAdmReportSubHeader1Font.Name = "cmbAdmReportSubHeader1Font";
            this.cmbAdmReportSubHeader1Font.Size = new System.Drawing.Size(75, 23);
            this.cmbAdmReportSubHeader1Font.TabIndex = 13;
            this.cmbAdmReportSubHeader1Font.Text = "Font";
            this.cmbAdmReportSubHeader1Font.UseVisualStyleBackColor = true;
            this.cmbAdmReportSubHeader1Font.Click += new System.EventHandler(this.cmbAdmReportSubHeader1Font_Click);
            // 
            // cmbAdmReportHeader1Font
            // 
            this.cmbAdmReportHeader1Font.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdmReportHeader1Font.Location = new System.Drawing.Point(812, 28);
            this.cmbAdmReportHeader1Font.Name = "cmbAdmReportHeader1Font";
            this.cmbAdmReportHeader1Font.Size = new System.Drawing.Size(75, 23);
            this.cmbAdmReportHeader1Font.TabIndex = 12;
            this.cmbAdmReportHeader1Font.Text = "Font";
            this.cmbAdmReportHeader1Font.UseVisualStyleBackColor = true;
            this.cmbAdmReportHeader1Font.Click += new System.EventHandler(this.cmbAdmReportHeader1Font_Click);
            // 
            // rbAdmNone
            // 
            this.rbAdmNone.AutoSize = true;
            this.rbAdmNone.Checked = true;
            this.rbAdmNone.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmNone.Location = new System.Drawing.Point(155, 121);
            this.rbAdmNone.Name = "rbAdmNone";
            this.rbAdmNone.Size = new System.Drawing.Size(51, 17);
            this.rbAdmNone.TabIndex = 11;
            this.rbAdmNone.TabStop = true;
            this.rbAdmNone.Text = "None";
            this.rbAdmNone.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Report Header Fill:";
            // 
            // cmbAdmReportSubHeader21
            // 
            this.cmbAdmReportSubHeader21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmReportSubHeader21.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdmReportSubHeader21.FormattingEnabled = true;
            this.cmbAdmReportSubHeader21.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbAdmReportSubHeader21.Location = new System.Drawing.Point(374, 90);
            this.cmbAdmReportSubHeader21.Name = "cmbAdmReportSubHeader21";
            this.cmbAdmReportSubHeader21.Size = new System.Drawing.Size(213, 21);
            this.cmbAdmReportSubHeader21.TabIndex = 9;
            // 
            // cmbAdmReportSubHeader13
            // 
            this.cmbAdmReportSubHeader13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmReportSubHeader13.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdmReportSubHeader13.FormattingEnabled = true;
            this.cmbAdmReportSubHeader13.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbAdmReportSubHeader13.Location = new System.Drawing.Point(593, 59);
            this.cmbAdmReportSubHeader13.Name = "cmbAdmReportSubHeader13";
            this.cmbAdmReportSubHeader13.Size = new System.Drawing.Size(213, 21);
            this.cmbAdmReportSubHeader13.TabIndex = 8;
            // 
            // cmbAdmReportSubHeader12
            // 
            this.cmbAdmReportSubHeader12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmReportSubHeader12.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdmReportSubHeader12.FormattingEnabled = true;
            this.cmbAdmReportSubHeader12.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbAdmReportSubHeader12.Location = new System.Drawing.Point(374, 59);
            this.cmbAdmReportSubHeader12.Name = "cmbAdmReportSubHeader12";
            this.cmbAdmReportSubHeader12.Size = new System.Drawing.Size(213, 21);
            this.cmbAdmReportSubHeader12.TabIndex = 7;
            // 
            // cmbAdmReportSubHeader11
            // 
            this.cmbAdmReportSubHeader11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmReportSubHeader11.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdmReportSubHeader11.FormattingEnabled = true;
            this.cmbAdmReportSubHeader11.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbAdmReportSubHeader11.Location = new System.Drawing.Point(155, 59);
            this.cmbAdmReportSubHeader11.Name = "cmbAdmReportSubHeader11";
            this.cmbAdmReportSubHeader11.Size = new System.Drawing.Size(213, 21);
            this.cmbAdmReportSubHeader11.TabIndex = 6;
            // 
            // cmbAdmReportHeader3
            // 
            this.cmbAdmReportHeader3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmReportHeader3.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdmReportHeader3.FormattingEnabled = true;
            this.cmbAdmReportHeader3.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbAdmReportHeader3.Location = new System.Drawing.Point(593, 28);
            this.cmbAdmReportHeader3.Name = "cmbAdmReportHeader3";
            this.cmbAdmReportHeader3.Size = new System.Drawing.Size(213, 21);
            this.cmbAdmReportHeader3.TabIndex = 5;
            // 
            // cmbAdmReportHeader2
            // 
            this.cmbAdmReportHeader2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmReportHeader2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdmReportHeader2.FormattingEnabled = true;
            this.cmbAdmReportHeader2.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbAdmReportHeader2.Location = new System.Drawing.Point(374, 28);
            this.cmbAdmReportHeader2.Name = "cmbAdmReportHeader2";
            this.cmbAdmReportHeader2.Size = new System.Drawing.Size(213, 21);
            this.cmbAdmReportHeader2.TabIndex = 4;
            // 
            // cmbAdmReportHeader1
            // 
            this.cmbAdmReportHeader1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdmReportHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAdmReportHeader1.FormattingEnabled = true;
            this.cmbAdmReportHeader1.Items.AddRange(new object[] {
            " ",
            "Manager Name",
            "Client Name",
            "Account(s)",
            "Report Title",
            "Report Name",
            "Company Name",
            "Benchmark",
            "Date of Holdings",
            "Custom Header 1",
            "Custom Header 2",
            "Today’s Date",
            "Account Description",
            "Report Date"});
            this.cmbAdmReportHeader1.Location = new System.Drawing.Point(155, 28);
            this.cmbAdmReportHeader1.Name = "cmbAdmReportHeader1";
            this.cmbAdmReportHeader1.Size = new System.Drawing.Size(213, 21);
            this.cmbAdmReportHeader1.TabIndex = 3;
            // 
            // lblAdmReportSubHeader2
            // 
            this.lblAdmReportSubHeader2.AutoSize = true;
            this.lblAdmReportSubHeader2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdmReportSubHeader2.Location = new System.Drawing.Point(6, 90);
            this.lblAdmReportSubHeader2.Name = "lblAdmReportSubHeader2";
            this.lblAdmReportSubHeader2.Size = new System.Drawing.Size(111, 13);
            this.lblAdmReportSubHeader2.TabIndex = 2;
            this.lblAdmReportSubHeader2.Text = "Report Sub Header 2:";
            // 
            // lblAdmReportSubHeader1
            // 
            this.lblAdmReportSubHeader1.AutoSize = true;
            this.lblAdmReportSubHeader1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdmReportSubHeader1.Location = new System.Drawing.Point(6, 59);
            this.lblAdmReportSubHeader1.Name = "lblAdmReportSubHeader1";
            this.lblAdmReportSubHeader1.Size = new System.Drawing.Size(111, 13);
            this.lblAdmReportSubHeader1.TabIndex = 1;
            this.lblAdmReportSubHeader1.Text = "Report Sub Header 1:";
            // 
            // lblAdmReportHeader
            // 
            this.lblAdmReportHeader.AutoSize = true;
            this.lblAdmReportHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdmReportHeader.Location = new System.Drawing.Point(6, 28);
            this.lblAdmReportHeader.Name = "lblAdmReportHeader";
            this.lblAdmReportHeader.Size = new System.Drawing.Size(80, 13);
            this.lblAdmReportHeader.TabIndex = 0;
            this.lblAdmReportHeader.Text = "Report Header:";
            // 
            // tabFootersLogo
            // 
            this.tabFootersLogo.Controls.Add(this.gbUserFooterLogoFormat);
            this.tabFootersLogo.Controls.Add(this.gbAdmFooterLogoFormat);
            this.tabFootersLogo.Location = new System.Drawing.Point(4, 22);
            this.tabFootersLogo.Name = "tabFootersLogo";
            this.tabFootersLogo.Padding = new System.Windows.Forms.Padding(3);
            this.tabFootersLogo.Size = new System.Drawing.Size(931, 562);
            this.tabFootersLogo.TabIndex = 1;
            this.tabFootersLogo.Text = "Footers/Logo";
            this.tabFootersLogo.UseVisualStyleBackColor = true;
            // 
            // gbUserFooterLogoFormat
            // 
            this.gbUserFooterLogoFormat.Controls.Add(this.chkUserIncludeSecTypeKey);
            this.gbUserFooterLogoFormat.Controls.Add(this.chkUserTime);
            this.gbUserFooterLogoFormat.Controls.Add(this.chkUserDate);
            this.gbUserFooterLogoFormat.Controls.Add(this.cmdUserCompanyLogo2);
            this.gbUserFooterLogoFormat.Controls.Add(this.panel3);
            this.gbUserFooterLogoFormat.Controls.Add(this.txtUserCompanyLogo2);
            this.gbUserFooterLogoFormat.Controls.Add(this.label12);
            this.gbUserFooterLogoFormat.Controls.Add(this.panel4);
            this.gbUserFooterLogoFormat.Controls.Add(this.txtUserCompanyLogo1);
            this.gbUserFooterLogoFormat.Controls.Add(this.chkUserIncludeDiclamer);
            this.gbUserFooterLogoFormat.Controls.Add(this.txtUserReportFooter);
            this.gbUserFooterLogoFormat.Controls.Add(this.cmdUserCompanyLogo1);
            this.gbUserFooterLogoFormat.Controls.Add(this.cmdUserReportFooter);
            this.gbUserFooterLogoFormat.Controls.Add(this.lblUserCompanyLogo1);
            this.gbUserFooterLogoFormat.Controls.Add(this.lblUserReportFooter);
            this.gbUserFooterLogoFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbUserFooterLogoFormat.Location = new System.Drawing.Point(3, 257);
            this.gbUserFooterLogoFormat.Name = "gbUserFooterLogoFormat";
            this.gbUserFooterLogoFormat.Size = new System.Drawing.Size(914, 245);
            this.gbUserFooterLogoFormat.TabIndex = 2;
            this.gbUserFooterLogoFormat.TabStop = false;
            this.gbUserFooterLogoFormat.Text = "User Footer/Logo Format";
            // 
            // chkUserIncludeSecTypeKey
            // 
            this.chkUserIncludeSecTypeKey.AutoSize = true;
            this.chkUserIncludeSecTypeKey.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUserIncludeSecTypeKey.Location = new System.Drawing.Point(102, 70);
            this.chkUserIncludeSecTypeKey.Name = "chkUserIncludeSecTypeKey";
            this.chkUserIncludeSecTypeKey.Size = new System.Drawing.Size(250, 17);
            this.chkUserIncludeSecTypeKey.TabIndex = 36;
            this.chkUserIncludeSecTypeKey.Text = "Include Key for Security Type Code chart labels";
            this.chkUserIncludeSecTypeKey.UseVisualStyleBackColor = true;
            // 
            // chkUserTime
            // 
            this.chkUserTime.AutoSize = true;
            this.chkUserTime.Checked = true;
            this.chkUserTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUserTime.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUserTime.Location = new System.Drawing.Point(778, 51);
            this.chkUserTime.Name = "chkUserTime";
            this.chkUserTime.Size = new System.Drawing.Size(49, 17);
            this.chkUserTime.TabIndex = 35;
            this.chkUserTime.Text = "Time";
            this.chkUserTime.UseVisualStyleBackColor = true;
            // 
            // chkUserDate
            // 
            this.chkUserDate.AutoSize = true;
            this.chkUserDate.Checked = true;
            this.chkUserDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUserDate.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUserDate.Location = new System.Drawing.Point(683, 51);
            this.chkUserDate.Name = "chkUserDate";
            this.chkUserDate.Size = new System.Drawing.Size(49, 17);
            this.chkUserDate.TabIndex = 34;
            this.chkUserDate.Text = "Date";
            this.chkUserDate.UseVisualStyleBackColor = true;
            // 
            // cmdUserCompanyLogo2
            // 
            this.cmdUserCompanyLogo2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUserCompanyLogo2.Location = new System.Drawing.Point(833, 162);
            this.cmdUserCompanyLogo2.Name = "cmdUserCompanyLogo2";
            this.cmdUserCompanyLogo2.Size = new System.Drawing.Size(75, 23);
            this.cmdUserCompanyLogo2.TabIndex = 31;
            this.cmdUserCompanyLogo2.Text = "...";
            this.cmdUserCompanyLogo2.UseVisualStyleBackColor = true;
            this.cmdUserCompanyLogo2.Click += new System.EventHandler(this.cmdUserCompanyLogo2_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblUserLogo2Pos);
            this.panel3.Controls.Add(this.rbUserLogo2None);
            this.panel3.Controls.Add(this.rbUserLogo2TC);
            this.panel3.Controls.Add(this.rbUserLogo2TR);
            this.panel3.Controls.Add(this.rbUserLogo2BC);
            this.panel3.Controls.Add(this.rbUserLogo2BL);
            this.panel3.Controls.Add(this.rbUserLogo2BR);
            this.panel3.Controls.Add(this.rbUserLogo2TL);
            this.panel3.Location = new System.Drawing.Point(8, 191);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(897, 30);
            this.panel3.TabIndex = 30;
            // 
            // lblUserLogo2Pos
            // 
            this.lblUserLogo2Pos.AutoSize = true;
            this.lblUserLogo2Pos.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserLogo2Pos.Location = new System.Drawing.Point(3, 10);
            this.lblUserLogo2Pos.Name = "lblUserLogo2Pos";
            this.lblUserLogo2Pos.Size = new System.Drawing.Size(74, 13);
            this.lblUserLogo2Pos.TabIndex = 32;
            this.lblUserLogo2Pos.Text = "Logo Position:";
            // 
            // rbUserLogo2None
            // 
            this.rbUserLogo2None.AutoSize = true;
            this.rbUserLogo2None.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo2None.Location = new System.Drawing.Point(822, 10);
            this.rbUserLogo2None.Name = "rbUserLogo2None";
            this.rbUserLogo2None.Size = new System.Drawing.Size(51, 17);
            this.rbUserLogo2None.TabIndex = 31;
            this.rbUserLogo2None.Text = "None";
            this.rbUserLogo2None.UseVisualStyleBackColor = true;
            // 
            // rbUserLogo2TC
            // 
            this.rbUserLogo2TC.AutoSize = true;
            this.rbUserLogo2TC.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo2TC.Location = new System.Drawing.Point(220, 10);
            this.rbUserLogo2TC.Name = "rbUserLogo2TC";
            this.rbUserLogo2TC.Size = new System.Drawing.Size(78, 17);
            this.rbUserLogo2TC.TabIndex = 30;
            this.rbUserLogo2TC.Text = "Top Center";
            this.rbUserLogo2TC.UseVisualStyleBackColor = true;
            // 
            // rbUserLogo2TR
            // 
            this.rbUserLogo2TR.AutoSize = true;
            this.rbUserLogo2TR.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo2TR.Location = new System.Drawing.Point(337, 10);
            this.rbUserLogo2TR.Name = "rbUserLogo2TR";
            this.rbUserLogo2TR.Size = new System.Drawing.Size(72, 17);
            this.rbUserLogo2TR.TabIndex = 29;
            this.rbUserLogo2TR.Text = "Top Right";
            this.rbUserLogo2TR.UseVisualStyleBackColor = true;
            // 
            // rbUserLogo2BC
            // 
            this.rbUserLogo2BC.AutoSize = true;
            this.rbUserLogo2BC.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo2BC.Location = new System.Drawing.Point(566, 10);
            this.rbUserLogo2BC.Name = "rbUserLogo2BC";
            this.rbUserLogo2BC.Size = new System.Drawing.Size(92, 17);
            this.rbUserLogo2BC.TabIndex = 28;
            this.rbUserLogo2BC.Text = "Bottom Center";
            this.rbUserLogo2BC.UseVisualStyleBackColor = true;
            // 
            // rbUserLogo2BL
            // 
            this.rbUserLogo2BL.AutoSize = true;
            this.rbUserLogo2BL.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo2BL.Location = new System.Drawing.Point(448, 10);
            this.rbUserLogo2BL.Name = "rbUserLogo2BL";
            this.rbUserLogo2BL.Size = new System.Drawing.Size(79, 17);
            this.rbUserLogo2BL.TabIndex = 27;
            this.rbUserLogo2BL.Text = "Bottom Left";
            this.rbUserLogo2BL.UseVisualStyleBackColor = true;
            // 
            // rbUserLogo2BR
            // 
            this.rbUserLogo2BR.AutoSize = true;
            this.rbUserLogo2BR.Checked = true;
            this.rbUserLogo2BR.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo2BR.Location = new System.Drawing.Point(697, 10);
            this.rbUserLogo2BR.Name = "rbUserLogo2BR";
            this.rbUserLogo2BR.Size = new System.Drawing.Size(86, 17);
            this.rbUserLogo2BR.TabIndex = 26;
            this.rbUserLogo2BR.TabStop = true;
            this.rbUserLogo2BR.Text = "Bottom Right";
            this.rbUserLogo2BR.UseVisualStyleBackColor = true;
            // 
            // rbUserLogo2TL
            // 
            this.rbUserLogo2TL.AutoSize = true;
            this.rbUserLogo2TL.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo2TL.Location = new System.Drawing.Point(116, 10);
            this.rbUserLogo2TL.Name = "rbUserLogo2TL";
            this.rbUserLogo2TL.Size = new System.Drawing.Size(65, 17);
            this.rbUserLogo2TL.TabIndex = 24;
            this.rbUserLogo2TL.Text = "Top Left";
            this.rbUserLogo2TL.UseVisualStyleBackColor = true;
            // 
            // txtUserCompanyLogo2
            // 
            this.txtUserCompanyLogo2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserCompanyLogo2.Location = new System.Drawing.Point(102, 165);
            this.txtUserCompanyLogo2.Name = "txtUserCompanyLogo2";
            this.txtUserCompanyLogo2.Size = new System.Drawing.Size(722, 20);
            this.txtUserCompanyLogo2.TabIndex = 29;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(5, 165);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 13);
            this.label12.TabIndex = 28;
            this.label12.Text = "Company Logo 2:";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblUserLogo1Pos);
            this.panel4.Controls.Add(this.rbUserLogo1None);
            this.panel4.Controls.Add(this.rbUserLogo1TC);
            this.panel4.Controls.Add(this.rbUserLogo1TR);
            this.panel4.Controls.Add(this.rbUserLogo1BC);
            this.panel4.Controls.Add(this.rbUserLogo1BL);
            this.panel4.Controls.Add(this.rbUserLogo1BR);
            this.panel4.Controls.Add(this.rbUserLogo1TL);
            this.panel4.Location = new System.Drawing.Point(8, 124);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(897, 30);
            this.panel4.TabIndex = 27;
            // 
            // lblUserLogo1Pos
            // 
            this.lblUserLogo1Pos.AutoSize = true;
            this.lblUserLogo1Pos.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserLogo1Pos.Location = new System.Drawing.Point(3, 10);
            this.lblUserLogo1Pos.Name = "lblUserLogo1Pos";
            this.lblUserLogo1Pos.Size = new System.Drawing.Size(74, 13);
            this.lblUserLogo1Pos.TabIndex = 32;
            this.lblUserLogo1Pos.Text = "Logo Position:";
            // 
            // rbUserLogo1None
            // 
            this.rbUserLogo1None.AutoSize = true;
            this.rbUserLogo1None.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo1None.Location = new System.Drawing.Point(822, 10);
            this.rbUserLogo1None.Name = "rbUserLogo1None";
            this.rbUserLogo1None.Size = new System.Drawing.Size(51, 17);
            this.rbUserLogo1None.TabIndex = 31;
            this.rbUserLogo1None.Text = "None";
            this.rbUserLogo1None.UseVisualStyleBackColor = true;
            // 
            // rbUserLogo1TC
            // 
            this.rbUserLogo1TC.AutoSize = true;
            this.rbUserLogo1TC.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo1TC.Location = new System.Drawing.Point(220, 10);
            this.rbUserLogo1TC.Name = "rbUserLogo1TC";
            this.rbUserLogo1TC.Size = new System.Drawing.Size(78, 17);
            this.rbUserLogo1TC.TabIndex = 30;
            this.rbUserLogo1TC.Text = "Top Center";
            this.rbUserLogo1TC.UseVisualStyleBackColor = true;
            // 
            // rbUserLogo1TR
            // 
            this.rbUserLogo1TR.AutoSize = true;
            this.rbUserLogo1TR.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo1TR.Location = new System.Drawing.Point(337, 10);
            this.rbUserLogo1TR.Name = "rbUserLogo1TR";
            this.rbUserLogo1TR.Size = new System.Drawing.Size(72, 17);
            this.rbUserLogo1TR.TabIndex = 29;
            this.rbUserLogo1TR.Text = "Top Right";
            this.rbUserLogo1TR.UseVisualStyleBackColor = true;
            // 
            // rbUserLogo1BC
            // 
            this.rbUserLogo1BC.AutoSize = true;
            this.rbUserLogo1BC.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo1BC.Location = new System.Drawing.Point(566, 10);
            this.rbUserLogo1BC.Name = "rbUserLogo1BC";
            this.rbUserLogo1BC.Size = new System.Drawing.Size(92, 17);
            this.rbUserLogo1BC.TabIndex = 28;
            this.rbUserLogo1BC.Text = "Bottom Center";
            this.rbUserLogo1BC.UseVisualStyleBackColor = true;
            // 
            // rbUserLogo1BL
            // 
            this.rbUserLogo1BL.AutoSize = true;
            this.rbUserLogo1BL.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo1BL.Location = new System.Drawing.Point(448, 10);
            this.rbUserLogo1BL.Name = "rbUserLogo1BL";
            this.rbUserLogo1BL.Size = new System.Drawing.Size(79, 17);
            this.rbUserLogo1BL.TabIndex = 27;
            this.rbUserLogo1BL.Text = "Bottom Left";
            this.rbUserLogo1BL.UseVisualStyleBackColor = true;
            // 
            // rbUserLogo1BR
            // 
            this.rbUserLogo1BR.AutoSize = true;
            this.rbUserLogo1BR.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo1BR.Location = new System.Drawing.Point(697, 10);
            this.rbUserLogo1BR.Name = "rbUserLogo1BR";
            this.rbUserLogo1BR.Size = new System.Drawing.Size(86, 17);
            this.rbUserLogo1BR.TabIndex = 26;
            this.rbUserLogo1BR.Text = "Bottom Right";
            this.rbUserLogo1BR.UseVisualStyleBackColor = true;
            // 
            // rbUserLogo1TL
            // 
            this.rbUserLogo1TL.AutoSize = true;
            this.rbUserLogo1TL.Checked = true;
            this.rbUserLogo1TL.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUserLogo1TL.Location = new System.Drawing.Point(116, 10);
            this.rbUserLogo1TL.Name = "rbUserLogo1TL";
            this.rbUserLogo1TL.Size = new System.Drawing.Size(65, 17);
            this.rbUserLogo1TL.TabIndex = 24;
            this.rbUserLogo1TL.TabStop = true;
            this.rbUserLogo1TL.Text = "Top Left";
            this.rbUserLogo1TL.UseVisualStyleBackColor = true;
            // 
            // txtUserCompanyLogo1
            // 
            this.txtUserCompanyLogo1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserCompanyLogo1.Location = new System.Drawing.Point(102, 98);
            this.txtUserCompanyLogo1.Name = "txtUserCompanyLogo1";
            this.txtUserCompanyLogo1.Size = new System.Drawing.Size(722, 20);
            this.txtUserCompanyLogo1.TabIndex = 21;
            // 
            // chkUserIncludeDiclamer
            // 
            this.chkUserIncludeDiclamer.AutoSize = true;
            this.chkUserIncludeDiclamer.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUserIncludeDiclamer.Location = new System.Drawing.Point(102, 51);
            this.chkUserIncludeDiclamer.Name = "chkUserIncludeDiclamer";
            this.chkUserIncludeDiclamer.Size = new System.Drawing.Size(411, 17);
            this.chkUserIncludeDiclamer.TabIndex = 20;
            this.chkUserIncludeDiclamer.Text = "Include Disclaimer where applicable: \"Detail may not add to total due to rounding\"" +
    "";
            this.chkUserIncludeDiclamer.UseVisualStyleBackColor = true;
            // 
            // txtUserReportFooter
            // 
            this.txtUserReportFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserReportFooter.Location = new System.Drawing.Point(102, 25);
            this.txtUserReportFooter.Name = "txtUserReportFooter";
            this.txtUserReportFooter.Size = new System.Drawing.Size(725, 20);
            this.txtUserReportFooter.TabIndex = 19;
            // 
            // cmdUserCompanyLogo1
            // 
            this.cmdUserCompanyLogo1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUserCompanyLogo1.Location = new System.Drawing.Point(830, 95);
            this.cmdUserCompanyLogo1.Name = "cmdUserCompanyLogo1";
            this.cmdUserCompanyLogo1.Size = new System.Drawing.Size(75, 23);
            this.cmdUserCompanyLogo1.TabIndex = 14;
            this.cmdUserCompanyLogo1.Text = "...";
            this.cmdUserCompanyLogo1.UseVisualStyleBackColor = true;
            this.cmdUserCompanyLogo1.Click += new System.EventHandler(this.cmdUserCompanyLogo1_Click);
            // 
            // cmdUserReportFooter
            // 
            this.cmdUserReportFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUserReportFooter.Location = new System.Drawing.Point(830, 23);
            this.cmdUserReportFooter.Name = "cmdUserReportFooter";
            this.cmdUserReportFooter.Size = new System.Drawing.Size(75, 23);
            this.cmdUserReportFooter.TabIndex = 12;
            this.cmdUserReportFooter.Text = "Font";
            this.cmdUserReportFooter.UseVisualStyleBackColor = true;
            this.cmdUserReportFooter.Click += new System.EventHandler(this.cmdUserReportFooter_Click);
            // 
            // lblUserCompanyLogo1
            // 
            this.lblUserCompanyLogo1.AutoSize = true;
            this.lblUserCompanyLogo1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserCompanyLogo1.Location = new System.Drawing.Point(5, 98);
            this.lblUserCompanyLogo1.Name = "lblUserCompanyLogo1";
            this.lblUserCompanyLogo1.Size = new System.Drawing.Size(90, 13);
            this.lblUserCompanyLogo1.TabIndex = 2;
            this.lblUserCompanyLogo1.Text = "Company Logo 1:";
            // 
            // lblUserReportFooter
            // 
            this.lblUserReportFooter.AutoSize = true;
            this.lblUserReportFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserReportFooter.Location = new System.Drawing.Point(6, 28);
            this.lblUserReportFooter.Name = "lblUserReportFooter";
            this.lblUserReportFooter.Size = new System.Drawing.Size(75, 13);
            this.lblUserReportFooter.TabIndex = 0;
            this.lblUserReportFooter.Text = "Report Footer:";
            // 
            // gbAdmFooterLogoFormat
            // 
            this.gbAdmFooterLogoFormat.Controls.Add(this.chkAdmIncludeSecTypeKey);
            this.gbAdmFooterLogoFormat.Controls.Add(this.chkAdmTime);
            this.gbAdmFooterLogoFormat.Controls.Add(this.chkAdmDate);
            this.gbAdmFooterLogoFormat.Controls.Add(this.cmdAdmCompanyLogo2);
            this.gbAdmFooterLogoFormat.Controls.Add(this.panel2);
            this.gbAdmFooterLogoFormat.Controls.Add(this.txtAdmCompanyLogo2);
            this.gbAdmFooterLogoFormat.Controls.Add(this.lblAdmCompanyLogo2);
            this.gbAdmFooterLogoFormat.Controls.Add(this.panel1);
            this.gbAdmFooterLogoFormat.Controls.Add(this.txtAdmCompanyLogo1);
            this.gbAdmFooterLogoFormat.Controls.Add(this.chkAdmIncludeDiclamer);
            this.gbAdmFooterLogoFormat.Controls.Add(this.txtAdmReportFooter);
            this.gbAdmFooterLogoFormat.Controls.Add(this.cmdAdmCompanyLogo1);
            this.gbAdmFooterLogoFormat.Controls.Add(this.cmdAdmReportFooterFont);
            this.gbAdmFooterLogoFormat.Controls.Add(this.lblAdmCompanyLogo1);
            this.gbAdmFooterLogoFormat.Controls.Add(this.lblAdmReportFooter);
            this.gbAdmFooterLogoFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAdmFooterLogoFormat.Location = new System.Drawing.Point(3, 6);
            this.gbAdmFooterLogoFormat.Name = "gbAdmFooterLogoFormat";
            this.gbAdmFooterLogoFormat.Size = new System.Drawing.Size(914, 245);
            this.gbAdmFooterLogoFormat.TabIndex = 1;
            this.gbAdmFooterLogoFormat.TabStop = false;
            this.gbAdmFooterLogoFormat.Text = "Administrator Footer/Logo Format - Firmwide Default Footer/Logo  Format";
            // 
            // chkAdmIncludeSecTypeKey
            // 
            this.chkAdmIncludeSecTypeKey.AutoSize = true;
            this.chkAdmIncludeSecTypeKey.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAdmIncludeSecTypeKey.Location = new System.Drawing.Point(99, 69);
            this.chkAdmIncludeSecTypeKey.Name = "chkAdmIncludeSecTypeKey";
            this.chkAdmIncludeSecTypeKey.Size = new System.Drawing.Size(250, 17);
            this.chkAdmIncludeSecTypeKey.TabIndex = 34;
            this.chkAdmIncludeSecTypeKey.Text = "Include Key for Security Type Code chart labels";
            this.chkAdmIncludeSecTypeKey.UseVisualStyleBackColor = true;
            // 
            // chkAdmTime
            // 
            this.chkAdmTime.AutoSize = true;
            this.chkAdmTime.Checked = true;
            this.chkAdmTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAdmTime.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAdmTime.Location = new System.Drawing.Point(775, 51);
            this.chkAdmTime.Name = "chkAdmTime";
            this.chkAdmTime.Size = new System.Drawing.Size(49, 17);
            this.chkAdmTime.TabIndex = 33;
            this.chkAdmTime.Text = "Time";
            this.chkAdmTime.UseVisualStyleBackColor = true;
            // 
            // chkAdmDate
            // 
            this.chkAdmDate.AutoSize = true;
            this.chkAdmDate.Checked = true;
            this.chkAdmDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAdmDate.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAdmDate.Location = new System.Drawing.Point(686, 51);
            this.chkAdmDate.Name = "chkAdmDate";
            this.chkAdmDate.Size = new System.Drawing.Size(49, 17);
            this.chkAdmDate.TabIndex = 32;
            this.chkAdmDate.Text = "Date";
            this.chkAdmDate.UseVisualStyleBackColor = true;
            // 
            // cmdAdmCompanyLogo2
            // 
            this.cmdAdmCompanyLogo2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmCompanyLogo2.Location = new System.Drawing.Point(833, 156);
            this.cmdAdmCompanyLogo2.Name = "cmdAdmCompanyLogo2";
            this.cmdAdmCompanyLogo2.Size = new System.Drawing.Size(75, 23);
            this.cmdAdmCompanyLogo2.TabIndex = 31;
            this.cmdAdmCompanyLogo2.Text = "...";
            this.cmdAdmCompanyLogo2.UseVisualStyleBackColor = true;
            this.cmdAdmCompanyLogo2.Click += new System.EventHandler(this.cmdAdmCompanyLogo2_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblAdmLogo2Pos);
            this.panel2.Controls.Add(this.rbAdmLogo2None);
            this.panel2.Controls.Add(this.rbAdmLogo2TC);
            this.panel2.Controls.Add(this.rbAdmLogo2TR);
            this.panel2.Controls.Add(this.rbAdmLogo2BC);
            this.panel2.Controls.Add(this.rbAdmLogo2BL);
            this.panel2.Controls.Add(this.rbAdmLogo2BR);
            this.panel2.Controls.Add(this.rbAdmLogo2TL);
            this.panel2.Location = new System.Drawing.Point(8, 185);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(897, 30);
            this.panel2.TabIndex = 30;
            // 
            // lblAdmLogo2Pos
            // 
            this.lblAdmLogo2Pos.AutoSize = true;
            this.lblAdmLogo2Pos.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdmLogo2Pos.Location = new System.Drawing.Point(3, 10);
            this.lblAdmLogo2Pos.Name = "lblAdmLogo2Pos";
            this.lblAdmLogo2Pos.Size = new System.Drawing.Size(74, 13);
            this.lblAdmLogo2Pos.TabIndex = 32;
            this.lblAdmLogo2Pos.Text = "Logo Position:";
            // 
            // rbAdmLogo2None
            // 
            this.rbAdmLogo2None.AutoSize = true;
            this.rbAdmLogo2None.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo2None.Location = new System.Drawing.Point(822, 10);
            this.rbAdmLogo2None.Name = "rbAdmLogo2None";
            this.rbAdmLogo2None.Size = new System.Drawing.Size(51, 17);
            this.rbAdmLogo2None.TabIndex = 31;
            this.rbAdmLogo2None.Text = "None";
            this.rbAdmLogo2None.UseVisualStyleBackColor = true;
            // 
            // rbAdmLogo2TC
            // 
            this.rbAdmLogo2TC.AutoSize = true;
            this.rbAdmLogo2TC.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo2TC.Location = new System.Drawing.Point(220, 10);
            this.rbAdmLogo2TC.Name = "rbAdmLogo2TC";
            this.rbAdmLogo2TC.Size = new System.Drawing.Size(78, 17);
            this.rbAdmLogo2TC.TabIndex = 30;
            this.rbAdmLogo2TC.Text = "Top Center";
            this.rbAdmLogo2TC.UseVisualStyleBackColor = true;
            // 
            // rbAdmLogo2TR
            // 
            this.rbAdmLogo2TR.AutoSize = true;
            this.rbAdmLogo2TR.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo2TR.Location = new System.Drawing.Point(337, 10);
            this.rbAdmLogo2TR.Name = "rbAdmLogo2TR";
            this.rbAdmLogo2TR.Size = new System.Drawing.Size(72, 17);
            this.rbAdmLogo2TR.TabIndex = 29;
            this.rbAdmLogo2TR.Text = "Top Right";
            this.rbAdmLogo2TR.UseVisualStyleBackColor = true;
            // 
            // rbAdmLogo2BC
            // 
            this.rbAdmLogo2BC.AutoSize = true;
            this.rbAdmLogo2BC.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo2BC.Location = new System.Drawing.Point(566, 10);
            this.rbAdmLogo2BC.Name = "rbAdmLogo2BC";
            this.rbAdmLogo2BC.Size = new System.Drawing.Size(92, 17);
            this.rbAdmLogo2BC.TabIndex = 28;
            this.rbAdmLogo2BC.Text = "Bottom Center";
            this.rbAdmLogo2BC.UseVisualStyleBackColor = true;
            // 
            // rbAdmLogo2BL
            // 
            this.rbAdmLogo2BL.AutoSize = true;
            this.rbAdmLogo2BL.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo2BL.Location = new System.Drawing.Point(448, 10);
            this.rbAdmLogo2BL.Name = "rbAdmLogo2BL";
            this.rbAdmLogo2BL.Size = new System.Drawing.Size(79, 17);
            this.rbAdmLogo2BL.TabIndex = 27;
            this.rbAdmLogo2BL.Text = "Bottom Left";
            this.rbAdmLogo2BL.UseVisualStyleBackColor = true;
            // 
            // rbAdmLogo2BR
            // 
            this.rbAdmLogo2BR.AutoSize = true;
            this.rbAdmLogo2BR.Checked = true;
            this.rbAdmLogo2BR.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo2BR.Location = new System.Drawing.Point(697, 10);
            this.rbAdmLogo2BR.Name = "rbAdmLogo2BR";
            this.rbAdmLogo2BR.Size = new System.Drawing.Size(86, 17);
            this.rbAdmLogo2BR.TabIndex = 26;
            this.rbAdmLogo2BR.TabStop = true;
            this.rbAdmLogo2BR.Text = "Bottom Right";
            this.rbAdmLogo2BR.UseVisualStyleBackColor = true;
            // 
            // rbAdmLogo2TL
            // 
            this.rbAdmLogo2TL.AutoSize = true;
            this.rbAdmLogo2TL.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo2TL.Location = new System.Drawing.Point(116, 10);
            this.rbAdmLogo2TL.Name = "rbAdmLogo2TL";
            this.rbAdmLogo2TL.Size = new System.Drawing.Size(65, 17);
            this.rbAdmLogo2TL.TabIndex = 24;
            this.rbAdmLogo2TL.Text = "Top Left";
            this.rbAdmLogo2TL.UseVisualStyleBackColor = true;
            // 
            // txtAdmCompanyLogo2
            // 
            this.txtAdmCompanyLogo2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdmCompanyLogo2.Location = new System.Drawing.Point(102, 159);
            this.txtAdmCompanyLogo2.Name = "txtAdmCompanyLogo2";
            this.txtAdmCompanyLogo2.Size = new System.Drawing.Size(722, 20);
            this.txtAdmCompanyLogo2.TabIndex = 29;
            // 
            // lblAdmCompanyLogo2
            // 
            this.lblAdmCompanyLogo2.AutoSize = true;
            this.lblAdmCompanyLogo2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdmCompanyLogo2.Location = new System.Drawing.Point(5, 159);
            this.lblAdmCompanyLogo2.Name = "lblAdmCompanyLogo2";
            this.lblAdmCompanyLogo2.Size = new System.Drawing.Size(90, 13);
            this.lblAdmCompanyLogo2.TabIndex = 28;
            this.lblAdmCompanyLogo2.Text = "Company Logo 2:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAdmLogo1Pos);
            this.panel1.Controls.Add(this.rbAdmLogo1None);
            this.panel1.Controls.Add(this.rbAdmLogo1TC);
            this.panel1.Controls.Add(this.rbAdmLogo1TR);
            this.panel1.Controls.Add(this.rbAdmLogo1BC);
            this.panel1.Controls.Add(this.rbAdmLogo1BL);
            this.panel1.Controls.Add(this.rbAdmLogo1BR);
            this.panel1.Controls.Add(this.rbAdmLogo1TL);
            this.panel1.Location = new System.Drawing.Point(8, 118);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(897, 30);
            this.panel1.TabIndex = 27;
            // 
            // lblAdmLogo1Pos
            // 
            this.lblAdmLogo1Pos.AutoSize = true;
            this.lblAdmLogo1Pos.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdmLogo1Pos.Location = new System.Drawing.Point(3, 10);
            this.lblAdmLogo1Pos.Name = "lblAdmLogo1Pos";
            this.lblAdmLogo1Pos.Size = new System.Drawing.Size(74, 13);
            this.lblAdmLogo1Pos.TabIndex = 32;
            this.lblAdmLogo1Pos.Text = "Logo Position:";
            // 
            // rbAdmLogo1None
            // 
            this.rbAdmLogo1None.AutoSize = true;
            this.rbAdmLogo1None.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo1None.Location = new System.Drawing.Point(822, 10);
            this.rbAdmLogo1None.Name = "rbAdmLogo1None";
            this.rbAdmLogo1None.Size = new System.Drawing.Size(51, 17);
            this.rbAdmLogo1None.TabIndex = 31;
            this.rbAdmLogo1None.Text = "None";
            this.rbAdmLogo1None.UseVisualStyleBackColor = true;
            // 
            // rbAdmLogo1TC
            // 
            this.rbAdmLogo1TC.AutoSize = true;
            this.rbAdmLogo1TC.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo1TC.Location = new System.Drawing.Point(220, 10);
            this.rbAdmLogo1TC.Name = "rbAdmLogo1TC";
            this.rbAdmLogo1TC.Size = new System.Drawing.Size(78, 17);
            this.rbAdmLogo1TC.TabIndex = 30;
            this.rbAdmLogo1TC.Text = "Top Center";
            this.rbAdmLogo1TC.UseVisualStyleBackColor = true;
            // 
            // rbAdmLogo1TR
            // 
            this.rbAdmLogo1TR.AutoSize = true;
            this.rbAdmLogo1TR.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo1TR.Location = new System.Drawing.Point(337, 10);
            this.rbAdmLogo1TR.Name = "rbAdmLogo1TR";
            this.rbAdmLogo1TR.Size = new System.Drawing.Size(72, 17);
            this.rbAdmLogo1TR.TabIndex = 29;
            this.rbAdmLogo1TR.Text = "Top Right";
            this.rbAdmLogo1TR.UseVisualStyleBackColor = true;
            // 
            // rbAdmLogo1BC
            // 
            this.rbAdmLogo1BC.AutoSize = true;
            this.rbAdmLogo1BC.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo1BC.Location = new System.Drawing.Point(566, 10);
            this.rbAdmLogo1BC.Name = "rbAdmLogo1BC";
            this.rbAdmLogo1BC.Size = new System.Drawing.Size(92, 17);
            this.rbAdmLogo1BC.TabIndex = 28;
            this.rbAdmLogo1BC.Text = "Bottom Center";
            this.rbAdmLogo1BC.UseVisualStyleBackColor = true;
            // 
            // rbAdmLogo1BL
            // 
            this.rbAdmLogo1BL.AutoSize = true;
            this.rbAdmLogo1BL.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo1BL.Location = new System.Drawing.Point(448, 10);
            this.rbAdmLogo1BL.Name = "rbAdmLogo1BL";
            this.rbAdmLogo1BL.Size = new System.Drawing.Size(79, 17);
            this.rbAdmLogo1BL.TabIndex = 27;
            this.rbAdmLogo1BL.Text = "Bottom Left";
            this.rbAdmLogo1BL.UseVisualStyleBackColor = true;
            // 
            // rbAdmLogo1BR
            // 
            this.rbAdmLogo1BR.AutoSize = true;
            this.rbAdmLogo1BR.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo1BR.Location = new System.Drawing.Point(697, 10);
            this.rbAdmLogo1BR.Name = "rbAdmLogo1BR";
            this.rbAdmLogo1BR.Size = new System.Drawing.Size(86, 17);
            this.rbAdmLogo1BR.TabIndex = 26;
            this.rbAdmLogo1BR.Text = "Bottom Right";
            this.rbAdmLogo1BR.UseVisualStyleBackColor = true;
            // 
            // rbAdmLogo1TL
            // 
            this.rbAdmLogo1TL.AutoSize = true;
            this.rbAdmLogo1TL.Checked = true;
            this.rbAdmLogo1TL.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAdmLogo1TL.Location = new System.Drawing.Point(116, 10);
            this.rbAdmLogo1TL.Name = "rbAdmLogo1TL";
            this.rbAdmLogo1TL.Size = new System.Drawing.Size(65, 17);
            this.rbAdmLogo1TL.TabIndex = 24;
            this.rbAdmLogo1TL.TabStop = true;
            this.rbAdmLogo1TL.Text = "Top Left";
            this.rbAdmLogo1TL.UseVisualStyleBackColor = true;
            // 
            // txtAdmCompanyLogo1
            // 
            this.txtAdmCompanyLogo1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdmCompanyLogo1.Location = new System.Drawing.Point(99, 92);
            this.txtAdmCompanyLogo1.Name = "txtAdmCompanyLogo1";
            this.txtAdmCompanyLogo1.Size = new System.Drawing.Size(722, 20);
            this.txtAdmCompanyLogo1.TabIndex = 21;
            // 
            // chkAdmIncludeDiclamer
            // 
            this.chkAdmIncludeDiclamer.AutoSize = true;
            this.chkAdmIncludeDiclamer.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAdmIncludeDiclamer.Location = new System.Drawing.Point(99, 51);
            this.chkAdmIncludeDiclamer.Name = "chkAdmIncludeDiclamer";
            this.chkAdmIncludeDiclamer.Size = new System.Drawing.Size(411, 17);
            this.chkAdmIncludeDiclamer.TabIndex = 20;
            this.chkAdmIncludeDiclamer.Text = "Include Disclaimer where applicable: \"Detail may not add to total due to rounding\"" +
    "";
            this.chkAdmIncludeDiclamer.UseVisualStyleBackColor = true;
            // 
            // txtAdmReportFooter
            // 
            this.txtAdmReportFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAdmReportFooter.Location = new System.Drawing.Point(99, 25);
            this.txtAdmReportFooter.Name = "txtAdmReportFooter";
            this.txtAdmReportFooter.Size = new System.Drawing.Size(725, 20);
            this.txtAdmReportFooter.TabIndex = 19;
            // 
            // cmdAdmCompanyLogo1
            // 
            this.cmdAdmCompanyLogo1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmCompanyLogo1.Location = new System.Drawing.Point(830, 89);
            this.cmdAdmCompanyLogo1.Name = "cmdAdmCompanyLogo1";
            this.cmdAdmCompanyLogo1.Size = new System.Drawing.Size(75, 23);
            this.cmdAdmCompanyLogo1.TabIndex = 14;
            this.cmdAdmCompanyLogo1.Text = "...";
            this.cmdAdmCompanyLogo1.UseVisualStyleBackColor = true;
            this.cmdAdmCompanyLogo1.Click += new System.EventHandler(this.cmdAdmCompanyLogo1_Click);
            // 
            // cmdAdmReportFooterFont
            // 
            this.cmdAdmReportFooterFont.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmReportFooterFont.Location = new System.Drawing.Point(830, 23);
            this.cmdAdmReportFooterFont.Name = "cmdAdmReportFooterFont";
            this.cmdAdmReportFooterFont.Size = new System.Drawing.Size(75, 23);
            this.cmdAdmReportFooterFont.TabIndex = 12;
            this.cmdAdmReportFooterFont.Text = "Font";
            this.cmdAdmReportFooterFont.UseVisualStyleBackColor = true;
            this.cmdAdmReportFooterFont.Click += new System.EventHandler(this.cmdAdmReportFooterFont_Click);
            // 
            // lblAdmCompanyLogo1
            // 
            this.lblAdmCompanyLogo1.AutoSize = true;
            this.lblAdmCompanyLogo1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdmCompanyLogo1.Location = new System.Drawing.Point(5, 92);
            this.lblAdmCompanyLogo1.Name = "lblAdmCompanyLogo1";
            this.lblAdmCompanyLogo1.Size = new System.Drawing.Size(90, 13);
            this.lblAdmCompanyLogo1.TabIndex = 2;
            this.lblAdmCompanyLogo1.Text = "Company Logo 1:";
            // 
            // lblAdmReportFooter
            // 
            this.lblAdmReportFooter.AutoSize = true;
            this.lblAdmReportFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdmReportFooter.Location = new System.Drawing.Point(6, 28);
            this.lblAdmReportFooter.Name = "lblAdmReportFooter";
            this.lblAdmReportFooter.Size = new System.Drawing.Size(75, 13);
            this.lblAdmReportFooter.TabIndex = 0;
            this.lblAdmReportFooter.Text = "Report Footer:";
            // 
            // tabChartOptions
            // 
            this.tabChartOptions.Controls.Add(this.grUserCharts);
            this.tabChartOptions.Controls.Add(this.gbAdmCharts);
            this.tabChartOptions.Location = new System.Drawing.Point(4, 22);
            this.tabChartOptions.Name = "tabChartOptions";
            this.tabChartOptions.Size = new System.Drawing.Size(931, 562);
            this.tabChartOptions.TabIndex = 2;
            this.tabChartOptions.Text = "Chart Options";
            this.tabChartOptions.UseVisualStyleBackColor = true;
            // 
            // grUserCharts
            // 
            this.grUserCharts.Controls.Add(this.cmdUserChartTitleFont);
            this.grUserCharts.Controls.Add(this.lblChartFontUser);
            this.grUserCharts.Controls.Add(this.cmdUserLabelsFont);
            this.grUserCharts.Controls.Add(this.lblLabelsFontUser);
            this.grUserCharts.Controls.Add(this.cmbChartTitleUser);
            this.grUserCharts.Controls.Add(this.lblChartTitleUser);
            this.grUserCharts.Controls.Add(this.chartUserOptions);
            this.grUserCharts.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grUserCharts.Location = new System.Drawing.Point(8, 280);
            this.grUserCharts.Name = "grUserCharts";
            this.grUserCharts.Size = new System.Drawing.Size(914, 275);
            this.grUserCharts.TabIndex = 3;
            this.grUserCharts.TabStop = false;
            this.grUserCharts.Text = "User Chart Settings";
            // 
            // cmdUserChartTitleFont
            // 
            this.cmdUserChartTitleFont.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUserChartTitleFont.Location = new System.Drawing.Point(346, 68);
            this.cmdUserChartTitleFont.Name = "cmdUserChartTitleFont";
            this.cmdUserChartTitleFont.Size = new System.Drawing.Size(75, 23);
            this.cmdUserChartTitleFont.TabIndex = 18;
            this.cmdUserChartTitleFont.Text = "Font";
            this.cmdUserChartTitleFont.UseVisualStyleBackColor = true;
            this.cmdUserChartTitleFont.Click += new System.EventHandler(this.cmdUserChartTitleFont_Click);
            // 
            // lblChartFontUser
            // 
            this.lblChartFontUser.AutoSize = true;
            this.lblChartFontUser.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChartFontUser.Location = new System.Drawing.Point(635, 20);
            this.lblChartFontUser.Name = "lblChartFontUser";
            this.lblChartFontUser.Size = new System.Drawing.Size(73, 13);
            this.lblChartFontUser.TabIndex = 17;
            this.lblChartFontUser.Text = "Labels Font";
            // 
            // cmdUserLabelsFont
            // 
            this.cmdUserLabelsFont.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUserLabelsFont.Location = new System.Drawing.Point(633, 41);
            this.cmdUserLabelsFont.Name = "cmdUserLabelsFont";
            this.cmdUserLabelsFont.Size = new System.Drawing.Size(75, 23);
            this.cmdUserLabelsFont.TabIndex = 16;
            this.cmdUserLabelsFont.Text = "Font";
            this.cmdUserLabelsFont.UseVisualStyleBackColor = true;
            this.cmdUserLabelsFont.Click += new System.EventHandler(this.cmdUserLabelsFont_Click);
            // 
            // lblLabelsFontUser
            // 
            this.lblLabelsFontUser.AutoSize = true;
            this.lblLabelsFontUser.Font = new System.Drawing.Font("Calibri", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabelsFontUser.Location = new System.Drawing.Point(714, 41);
            this.lblLabelsFontUser.Name = "lblLabelsFontUser";
            this.lblLabelsFontUser.Size = new System.Drawing.Size(82, 13);
            this.lblLabelsFontUser.TabIndex = 15;
            this.lblLabelsFontUser.Text = "Labels Text Font";
            // 
            // cmbChartTitleUser
            // 
            this.cmbChartTitleUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChartTitleUser.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChartTitleUser.FormattingEnabled = true;
            this.cmbChartTitleUser.Items.AddRange(new object[] {
            "Account(s)",
            "Client Name",
            "Manager Name",
            " "});
            this.cmbChartTitleUser.Location = new System.Drawing.Point(346, 41);
            this.cmbChartTitleUser.Name = "cmbChartTitleUser";
            this.cmbChartTitleUser.Size = new System.Drawing.Size(213, 21);
            this.cmbChartTitleUser.TabIndex = 5;
            // 
            // lblChartTitleUser
            // 
            this.lblChartTitleUser.AutoSize = true;
            this.lblChartTitleUser.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChartTitleUser.Location = new System.Drawing.Point(343, 20);
            this.lblChartTitleUser.Name = "lblChartTitleUser";
            this.lblChartTitleUser.Size = new System.Drawing.Size(66, 13);
            this.lblChartTitleUser.TabIndex = 2;
            this.lblChartTitleUser.Text = "Chart Title";
            // 
            // chartUserOptions
            // 
            chartsSnapShot1.ChartsPalette = PMReports.SectorDescr.PALETTE.NONE;
            chartsSnapShot1.PieGrSectorsGr = "0123|";
            this.chartUserOptions.ChartsProperties = chartsSnapShot1;
            this.chartUserOptions.Location = new System.Drawing.Point(6, 15);
            this.chartUserOptions.Name = "chartUserOptions";
            this.chartUserOptions.OneColorBar = false;
            this.chartUserOptions.PieGrSectorsGr = "0123|";
            this.chartUserOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chartUserOptions.Size = new System.Drawing.Size(317, 224);
            this.chartUserOptions.TabIndex = 0;
            // 
            // gbAdmCharts
            // 
            this.gbAdmCharts.Controls.Add(this.cmdAdmChartTitleFont);
            this.gbAdmCharts.Controls.Add(this.lblChartFontAdm);
            this.gbAdmCharts.Controls.Add(this.cmdAdmLabelsFont);
            this.gbAdmCharts.Controls.Add(this.lblLabelsFontAdm);
            this.gbAdmCharts.Controls.Add(this.cmbChartTitleAdm);
            this.gbAdmCharts.Controls.Add(this.lblChartTitleAdm);
            this.gbAdmCharts.Controls.Add(this.chartAdmOptions);
            this.gbAdmCharts.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAdmCharts.Location = new System.Drawing.Point(3, 3);
            this.gbAdmCharts.Name = "gbAdmCharts";
            this.gbAdmCharts.Size = new System.Drawing.Size(914, 275);
            this.gbAdmCharts.TabIndex = 2;
            this.gbAdmCharts.TabStop = false;
            this.gbAdmCharts.Text = "Administrator Chart Settings - Firmwide Default Chart Settings";
            // 
            // cmdAdmChartTitleFont
            // 
            this.cmdAdmChartTitleFont.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmChartTitleFont.Location = new System.Drawing.Point(346, 68);
            this.cmdAdmChartTitleFont.Name = "cmdAdmChartTitleFont";
            this.cmdAdmChartTitleFont.Size = new System.Drawing.Size(75, 23);
            this.cmdAdmChartTitleFont.TabIndex = 15;
            this.cmdAdmChartTitleFont.Text = "Font";
            this.cmdAdmChartTitleFont.UseVisualStyleBackColor = true;
            this.cmdAdmChartTitleFont.Click += new System.EventHandler(this.cmdAdmChartTitleFont_Click);
            // 
            // lblChartFontAdm
            // 
            this.lblChartFontAdm.AutoSize = true;
            this.lblChartFontAdm.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChartFontAdm.Location = new System.Drawing.Point(635, 20);
            this.lblChartFontAdm.Name = "lblChartFontAdm";
            this.lblChartFontAdm.Size = new System.Drawing.Size(73, 13);
            this.lblChartFontAdm.TabIndex = 14;
            this.lblChartFontAdm.Text = "Labels Font";
            // 
            // cmdAdmLabelsFont
            // 
            this.cmdAdmLabelsFont.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmLabelsFont.Location = new System.Drawing.Point(633, 41);
            this.cmdAdmLabelsFont.Name = "cmdAdmLabelsFont";
            this.cmdAdmLabelsFont.Size = new System.Drawing.Size(75, 23);
            this.cmdAdmLabelsFont.TabIndex = 13;
            this.cmdAdmLabelsFont.Text = "Font";
            this.cmdAdmLabelsFont.UseVisualStyleBackColor = true;
            this.cmdAdmLabelsFont.Click += new System.EventHandler(this.cmdAdmLabelsFont_Click);
            // 
            // lblLabelsFontAdm
            // 
            this.lblLabelsFontAdm.AutoSize = true;
            this.lblLabelsFontAdm.Font = new System.Drawing.Font("Calibri", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabelsFontAdm.Location = new System.Drawing.Point(714, 41);
            this.lblLabelsFontAdm.Name = "lblLabelsFontAdm";
            this.lblLabelsFontAdm.Size = new System.Drawing.Size(82, 13);
            this.lblLabelsFontAdm.TabIndex = 5;
            this.lblLabelsFontAdm.Text = "Labels Text Font";
            // 
            // cmbChartTitleAdm
            // 
            this.cmbChartTitleAdm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChartTitleAdm.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChartTitleAdm.FormattingEnabled = true;
            this.cmbChartTitleAdm.Items.AddRange(new object[] {
            "Account(s)",
            "Client Name",
            "Manager Name",
            " "});
            this.cmbChartTitleAdm.Location = new System.Drawing.Point(346, 41);
            this.cmbChartTitleAdm.Name = "cmbChartTitleAdm";
            this.cmbChartTitleAdm.Size = new System.Drawing.Size(213, 21);
            this.cmbChartTitleAdm.TabIndex = 4;
            // 
            // lblChartTitleAdm
            // 
            this.lblChartTitleAdm.AutoSize = true;
            this.lblChartTitleAdm.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChartTitleAdm.Location = new System.Drawing.Point(343, 20);
            this.lblChartTitleAdm.Name = "lblChartTitleAdm";
            this.lblChartTitleAdm.Size = new System.Drawing.Size(66, 13);
            this.lblChartTitleAdm.TabIndex = 1;
            this.lblChartTitleAdm.Text = "Chart Title";
            // 
            // chartAdmOptions
            // 
            chartsSnapShot2.ChartsPalette = PMReports.SectorDescr.PALETTE.NONE;
            chartsSnapShot2.PieGrSectorsGr = "0123|";
            this.chartAdmOptions.ChartsProperties = chartsSnapShot2;
            this.chartAdmOptions.Location = new System.Drawing.Point(6, 15);
            this.chartAdmOptions.Name = "chartAdmOptions";
            this.chartAdmOptions.OneColorBar = false;
            this.chartAdmOptions.PieGrSectorsGr = "0123|";
            this.chartAdmOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chartAdmOptions.Size = new System.Drawing.Size(317, 224);
            this.chartAdmOptions.TabIndex = 0;
            // 
            // tabTableOptions
            // 
            this.tabTableOptions.Controls.Add(this.groupBox1);
            this.tabTableOptions.Controls.Add(this.groupBox2);
            this.tabTableOptions.Location = new System.Drawing.Point(4, 22);
            this.tabTableOptions.Name = "tabTableOptions";
            this.tabTableOptions.Size = new System.Drawing.Size(931, 562);
            this.tabTableOptions.TabIndex = 3;
            this.tabTableOptions.Text = "Table Options";
            this.tabTableOptions.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblTTUser);
            this.groupBox1.Controls.Add(this.lblHTUser);
            this.groupBox1.Controls.Add(this.lblTableFontHeaderUser);
            this.groupBox1.Controls.Add(this.cmdUserTableHeaderFont);
            this.groupBox1.Controls.Add(this.lblTableFontTextUser);
            this.groupBox1.Controls.Add(this.cmdUserTableTextFont);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(9, 210);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(914, 201);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "User Table Settings";
            // 
            // lblTTUser
            // 
            this.lblTTUser.AutoSize = true;
            this.lblTTUser.Location = new System.Drawing.Point(23, 78);
            this.lblTTUser.Name = "lblTTUser";
            this.lblTTUser.Size = new System.Drawing.Size(36, 13);
            this.lblTTUser.TabIndex = 21;
            this.lblTTUser.Text = "Text:";
            // 
            // lblHTUser
            // 
            this.lblHTUser.AutoSize = true;
            this.lblHTUser.Location = new System.Drawing.Point(21, 39);
            this.lblHTUser.Name = "lblHTUser";
            this.lblHTUser.Size = new System.Drawing.Size(58, 13);
            this.lblHTUser.TabIndex = 20;
            this.lblHTUser.Text = "Headers:";
            // 
            // lblTableFontHeaderUser
            // 
            this.lblTableFontHeaderUser.AutoSize = true;
            this.lblTableFontHeaderUser.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTableFontHeaderUser.Location = new System.Drawing.Point(188, 39);
            this.lblTableFontHeaderUser.Name = "lblTableFontHeaderUser";
            this.lblTableFontHeaderUser.Size = new System.Drawing.Size(126, 18);
            this.lblTableFontHeaderUser.TabIndex = 19;
            this.lblTableFontHeaderUser.Text = "Table Headers Font";
            // 
            // cmdUserTableHeaderFont
            // 
            this.cmdUserTableHeaderFont.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUserTableHeaderFont.Location = new System.Drawing.Point(97, 39);
            this.cmdUserTableHeaderFont.Name = "cmdUserTableHeaderFont";
            this.cmdUserTableHeaderFont.Size = new System.Drawing.Size(75, 23);
            this.cmdUserTableHeaderFont.TabIndex = 18;
            this.cmdUserTableHeaderFont.Text = "Font";
            this.cmdUserTableHeaderFont.UseVisualStyleBackColor = true;
            this.cmdUserTableHeaderFont.Click += new System.EventHandler(this.cmdUserTableHeaderFont_Click);
            // 
            // lblTableFontTextUser
            // 
            this.lblTableFontTextUser.AutoSize = true;
            this.lblTableFontTextUser.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTableFontTextUser.Location = new System.Drawing.Point(188, 78);
            this.lblTableFontTextUser.Name = "lblTableFontTextUser";
            this.lblTableFontTextUser.Size = new System.Drawing.Size(101, 18);
            this.lblTableFontTextUser.TabIndex = 13;
            this.lblTableFontTextUser.Text = "Table Text Font";
            // 
            // cmdUserTableTextFont
            // 
            this.cmdUserTableTextFont.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUserTableTextFont.Location = new System.Drawing.Point(97, 78);
            this.cmdUserTableTextFont.Name = "cmdUserTableTextFont";
            this.cmdUserTableTextFont.Size = new System.Drawing.Size(75, 23);
            this.cmdUserTableTextFont.TabIndex = 12;
            this.cmdUserTableTextFont.Text = "Font";
            this.cmdUserTableTextFont.UseVisualStyleBackColor = true;
            this.cmdUserTableTextFont.Click += new System.EventHandler(this.cmdUserTableFont_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblTTAdm);
            this.groupBox2.Controls.Add(this.lblHTAdm);
            this.groupBox2.Controls.Add(this.lblTableFontHeaderAdm);
            this.groupBox2.Controls.Add(this.cmdAdmTableHeaderFont);
            this.groupBox2.Controls.Add(this.lblTableFontTextAdm);
            this.groupBox2.Controls.Add(this.cmdAdmTableTextFont);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(9, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(914, 201);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Administrator Table Settings - Firmwide Default Headers Format";
            // 
            // lblTTAdm
            // 
            this.lblTTAdm.AutoSize = true;
            this.lblTTAdm.Location = new System.Drawing.Point(23, 78);
            this.lblTTAdm.Name = "lblTTAdm";
            this.lblTTAdm.Size = new System.Drawing.Size(36, 13);
            this.lblTTAdm.TabIndex = 17;
            this.lblTTAdm.Text = "Text:";
            // 
            // lblHTAdm
            // 
            this.lblHTAdm.AutoSize = true;
            this.lblHTAdm.Location = new System.Drawing.Point(21, 39);
            this.lblHTAdm.Name = "lblHTAdm";
            this.lblHTAdm.Size = new System.Drawing.Size(58, 13);
            this.lblHTAdm.TabIndex = 16;
            this.lblHTAdm.Text = "Headers:";
            // 
            // lblTableFontHeaderAdm
            // 
            this.lblTableFontHeaderAdm.AutoSize = true;
            this.lblTableFontHeaderAdm.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTableFontHeaderAdm.Location = new System.Drawing.Point(188, 39);
            this.lblTableFontHeaderAdm.Name = "lblTableFontHeaderAdm";
            this.lblTableFontHeaderAdm.Size = new System.Drawing.Size(126, 18);
            this.lblTableFontHeaderAdm.TabIndex = 15;
            this.lblTableFontHeaderAdm.Text = "Table Headers Font";
            // 
            // cmdAdmTableHeaderFont
            // 
            this.cmdAdmTableHeaderFont.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmTableHeaderFont.Location = new System.Drawing.Point(97, 39);
            this.cmdAdmTableHeaderFont.Name = "cmdAdmTableHeaderFont";
            this.cmdAdmTableHeaderFont.Size = new System.Drawing.Size(75, 23);
            this.cmdAdmTableHeaderFont.TabIndex = 14;
            this.cmdAdmTableHeaderFont.Text = "Font";
            this.cmdAdmTableHeaderFont.UseVisualStyleBackColor = true;
            this.cmdAdmTableHeaderFont.Click += new System.EventHandler(this.cmdAdmTableHeaderFont_Click);
            // 
            // lblTableFontTextAdm
            // 
            this.lblTableFontTextAdm.AutoSize = true;
            this.lblTableFontTextAdm.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTableFontTextAdm.Location = new System.Drawing.Point(188, 78);
            this.lblTableFontTextAdm.Name = "lblTableFontTextAdm";
            this.lblTableFontTextAdm.Size = new System.Drawing.Size(101, 18);
            this.lblTableFontTextAdm.TabIndex = 13;
            this.lblTableFontTextAdm.Text = "Table Text Font";
            // 
            // cmdAdmTableTextFont
            // 
            this.cmdAdmTableTextFont.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAdmTableTextFont.Location = new System.Drawing.Point(97, 78);
            this.cmdAdmTableTextFont.Name = "cmdAdmTableTextFont";
            this.cmdAdmTableTextFont.Size = new System.Drawing.Size(75, 23);
            this.cmdAdmTableTextFont.TabIndex = 12;
            this.cmdAdmTableTextFont.Text = "Font";
            this.cmdAdmTableTextFont.UseVisualStyleBackColor = true;
            this.cmdAdmTableTextFont.Click += new System.EventHandler(this.cmdAdmTableFont_Click);

            // 
            // fontDlg
            // 
            this.fontDlg.MaxSize = 28;
            this.fontDlg.ShowColor = true;
            // 
            // dlgOpenFile
            // 
            this.dlgOpenFile.Filter = "Images|*.jpg;*.gif;*.bmp; *.tif ;*.png|All Files|*.*";
            // 
            // SettingsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(939, 670);
            this.Controls.Add(this.tabFooterLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SettingsDlg";
            this.Text = "Report Appearance";
            this.Controls.SetChildIndex(this.tabFooterLogo, 0);
            this.Controls.SetChildIndex(this.cmdSave, 0);
            this.Controls.SetChildIndex(this.cmdClose, 0);
            this.Controls.SetChildIndex(this.rbEnableAdmSettings, 0);
            this.Controls.SetChildIndex(this.rbEnableUserSettings, 0);
            this.tabFooterLogo.ResumeLayout(false);
            this.tabHeaders.ResumeLayout(false);
            this.gbUserHearderFormat.ResumeLayout(false);
            this.gbUserHearderFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUserSolid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUserGradient)).EndInit();
            this.gbAdmHearderFormat.ResumeLayout(false);
            this.gbAdmHearderFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdmSolid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAdmGradient)).EndInit();
            this.tabFootersLogo.ResumeLayout(false);
            this.gbUserFooterLogoFormat.ResumeLayout(false);
            this.gbUserFooterLogoFormat.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.gbAdmFooterLogoFormat.ResumeLayout(false);
            this.gbAdmFooterLogoFormat.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabChartOptions.ResumeLayout(false);
            this.grUserCharts.ResumeLayout(false);
            this.grUserCharts.PerformLayout();
            this.gbAdmCharts.ResumeLayout(false);
            this.gbAdmCharts.PerformLayout();
            this.tabTableOptions.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        
    }
}
