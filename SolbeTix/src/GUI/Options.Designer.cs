namespace SolbeTix.GUI
{
    partial class Options
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.actionPanel = new System.Windows.Forms.Panel();
            this.cancelultraButton = new Infragistics.Win.Misc.UltraButton();
            this.okUltraButton = new Infragistics.Win.Misc.UltraButton();
            this.topPanel = new System.Windows.Forms.Panel();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.optionsTabControl = new System.Windows.Forms.TabControl();
            this.tabPageGeneralInformation = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.buttonCheckConsistencyPitchBook = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBoxRAA = new System.Windows.Forms.CheckBox();
            this.checkBoxRAU = new System.Windows.Forms.CheckBox();
            this.label1RAA = new System.Windows.Forms.Label();
            this.textBoxReportAppearenceAdminDir = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxReportAppearenceUserDir = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBoxAdmin = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAdminDatabaseDir = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonDefragment = new System.Windows.Forms.Button();
            this.buttonClearAll = new System.Windows.Forms.Button();
            this.buttonTryRestore = new System.Windows.Forms.Button();
            this.ultraButtonSelectAll = new Infragistics.Win.Misc.UltraButton();
            this.buttonReset = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBoxPBS = new System.Windows.Forms.CheckBox();
            this.checkBoxPBU = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxDorveraPitchBookDir = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonDorveraPitchBookDir = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxSharedPitchBookDir = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonSharedPitchBookDir = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxUsersPitchBookDir = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonUsersPitchBookDir = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxRLS = new System.Windows.Forms.CheckBox();
            this.checkBoxRLU = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxDorveraReportsDir = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonDorveraReportsDir = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxSharedReportsDir = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonSharedReportsDir = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxUserReportsDir = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonUserReportsDir = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPMImportDirShared = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.button5 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxAxysDir = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonAxysDir = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxPMImportDir = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonPMImportDir = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxTCL = new System.Windows.Forms.CheckBox();
            this.textBoxTickersCorrespondDir = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.checkBoxPLS = new System.Windows.Forms.CheckBox();
            this.checkBoxPLU = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxUserPortfolioLibrary = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonUserPortfolioLibrary = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxSharedPortfolioLibrary = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonSharedPortfolioLibrary = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPageAccountingSystemType = new System.Windows.Forms.TabPage();
            this.cbAccountingSystem = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabPagePortfoliosExclusionOptions = new System.Windows.Forms.TabPage();
            this.buttonEditExcludeList = new System.Windows.Forms.Button();
            this.checkBoxExclude = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textBox1 = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.labelWait = new System.Windows.Forms.Label();
            this.actionPanel.SuspendLayout();
            this.optionsTabControl.SuspendLayout();
            this.tabPageGeneralInformation.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageAccountingSystemType.SuspendLayout();
            this.tabPagePortfoliosExclusionOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // actionPanel
            // 
            this.actionPanel.Controls.Add(this.cancelultraButton);
            this.actionPanel.Controls.Add(this.okUltraButton);
            this.actionPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.actionPanel.Location = new System.Drawing.Point(0, 755);
            this.actionPanel.Name = "actionPanel";
            this.actionPanel.Size = new System.Drawing.Size(715, 48);
            this.actionPanel.TabIndex = 0;
            // 
            // cancelultraButton
            // 
            this.cancelultraButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cancelultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelultraButton.Location = new System.Drawing.Point(626, 13);
            this.cancelultraButton.Name = "cancelultraButton";
            this.cancelultraButton.Size = new System.Drawing.Size(77, 23);
            this.cancelultraButton.TabIndex = 1;
            this.cancelultraButton.Text = "Close";
            // 
            // okUltraButton
            // 
            this.okUltraButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.okUltraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okUltraButton.Location = new System.Drawing.Point(543, 13);
            this.okUltraButton.Name = "okUltraButton";
            this.okUltraButton.Size = new System.Drawing.Size(77, 23);
            this.okUltraButton.TabIndex = 0;
            this.okUltraButton.Text = "OK";
            this.okUltraButton.Click += new System.EventHandler(this.okUltraButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(715, 8);
            this.topPanel.TabIndex = 1;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(308, 156);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(102, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Clear History";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(200, 156);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(102, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Clear Cache...";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(91, 156);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(102, 23);
            this.button3.TabIndex = 6;
            this.button3.Text = "Clear Tickers List";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(408, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "History _____________________________________________________________";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(394, 69);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(24, 21);
            this.button4.TabIndex = 3;
            this.button4.Text = "...";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(407, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Home page _________________________________________________________";
            // 
            // optionsTabControl
            // 
            this.optionsTabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.optionsTabControl.Controls.Add(this.tabPageGeneralInformation);
            this.optionsTabControl.Controls.Add(this.tabPageAccountingSystemType);
            this.optionsTabControl.Controls.Add(this.tabPagePortfoliosExclusionOptions);
            this.optionsTabControl.ItemSize = new System.Drawing.Size(49, 17);
            this.optionsTabControl.Location = new System.Drawing.Point(8, 14);
            this.optionsTabControl.Name = "optionsTabControl";
            this.optionsTabControl.SelectedIndex = 0;
            this.optionsTabControl.Size = new System.Drawing.Size(700, 739);
            this.optionsTabControl.TabIndex = 3;
            // 
            // tabPageGeneralInformation
            // 
            this.tabPageGeneralInformation.BackColor = System.Drawing.Color.Transparent;
            this.tabPageGeneralInformation.Controls.Add(this.groupBox8);
            this.tabPageGeneralInformation.Controls.Add(this.groupBox7);
            this.tabPageGeneralInformation.Controls.Add(this.groupBox6);
            this.tabPageGeneralInformation.Controls.Add(this.groupBox5);
            this.tabPageGeneralInformation.Controls.Add(this.groupBox4);
            this.tabPageGeneralInformation.Controls.Add(this.groupBox3);
            this.tabPageGeneralInformation.Controls.Add(this.groupBox2);
            this.tabPageGeneralInformation.Controls.Add(this.groupBox1);
            this.tabPageGeneralInformation.Controls.Add(this.panel3);
            this.tabPageGeneralInformation.Controls.Add(this.label5);
            this.tabPageGeneralInformation.Location = new System.Drawing.Point(4, 21);
            this.tabPageGeneralInformation.Name = "tabPageGeneralInformation";
            this.tabPageGeneralInformation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneralInformation.Size = new System.Drawing.Size(692, 714);
            this.tabPageGeneralInformation.TabIndex = 0;
            this.tabPageGeneralInformation.Text = "General Information";
            this.tabPageGeneralInformation.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.buttonCheckConsistencyPitchBook);
            this.groupBox8.Location = new System.Drawing.Point(556, 336);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(122, 72);
            this.groupBox8.TabIndex = 63;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Check Consistency";
            this.groupBox8.Visible = false;
            // 
            // buttonCheckConsistencyPitchBook
            // 
            this.buttonCheckConsistencyPitchBook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCheckConsistencyPitchBook.ImageIndex = 2;
            this.buttonCheckConsistencyPitchBook.ImageList = this.imageList1;
            this.buttonCheckConsistencyPitchBook.Location = new System.Drawing.Point(15, 28);
            this.buttonCheckConsistencyPitchBook.Name = "buttonCheckConsistencyPitchBook";
            this.buttonCheckConsistencyPitchBook.Size = new System.Drawing.Size(93, 23);
            this.buttonCheckConsistencyPitchBook.TabIndex = 63;
            this.buttonCheckConsistencyPitchBook.Text = "Pitch Books";
            this.buttonCheckConsistencyPitchBook.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCheckConsistencyPitchBook.UseVisualStyleBackColor = true;
            this.buttonCheckConsistencyPitchBook.Click += new System.EventHandler(this.buttonCheckConsistencyPitchBook_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "SelectAll_New.ico");
            this.imageList1.Images.SetKeyName(1, "Clear_All_New.ico");
            this.imageList1.Images.SetKeyName(2, "PitchBookLibrary2.ico");
            this.imageList1.Images.SetKeyName(3, "NewExcludeRunRep.png");
            this.imageList1.Images.SetKeyName(4, "Goback.ico");
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBoxRAA);
            this.groupBox7.Controls.Add(this.checkBoxRAU);
            this.groupBox7.Controls.Add(this.label1RAA);
            this.groupBox7.Controls.Add(this.textBoxReportAppearenceAdminDir);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.textBoxReportAppearenceUserDir);
            this.groupBox7.Location = new System.Drawing.Point(65, 127);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(493, 94);
            this.groupBox7.TabIndex = 62;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Report Appearence";
            // 
            // checkBoxRAA
            // 
            this.checkBoxRAA.AutoSize = true;
            this.checkBoxRAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRAA.Location = new System.Drawing.Point(390, 55);
            this.checkBoxRAA.Name = "checkBoxRAA";
            this.checkBoxRAA.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRAA.TabIndex = 63;
            this.checkBoxRAA.UseVisualStyleBackColor = true;
            this.checkBoxRAA.CheckedChanged += new System.EventHandler(this.checkBoxRAA_CheckedChanged);
            // 
            // checkBoxRAU
            // 
            this.checkBoxRAU.AutoSize = true;
            this.checkBoxRAU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRAU.Location = new System.Drawing.Point(390, 30);
            this.checkBoxRAU.Name = "checkBoxRAU";
            this.checkBoxRAU.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRAU.TabIndex = 62;
            this.checkBoxRAU.UseVisualStyleBackColor = true;
            this.checkBoxRAU.CheckedChanged += new System.EventHandler(this.checkBoxRAU_CheckedChanged);
            // 
            // label1RAA
            // 
            this.label1RAA.AutoSize = true;
            this.label1RAA.Location = new System.Drawing.Point(9, 55);
            this.label1RAA.Name = "label1RAA";
            this.label1RAA.Size = new System.Drawing.Size(36, 13);
            this.label1RAA.TabIndex = 58;
            this.label1RAA.Text = "Admin";
            // 
            // textBoxReportAppearenceAdminDir
            // 
            this.textBoxReportAppearenceAdminDir.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxReportAppearenceAdminDir.Enabled = false;
            this.textBoxReportAppearenceAdminDir.Location = new System.Drawing.Point(90, 52);
            this.textBoxReportAppearenceAdminDir.Name = "textBoxReportAppearenceAdminDir";
            this.textBoxReportAppearenceAdminDir.ReadOnly = true;
            this.textBoxReportAppearenceAdminDir.Size = new System.Drawing.Size(295, 20);
            this.textBoxReportAppearenceAdminDir.TabIndex = 56;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 13);
            this.label15.TabIndex = 55;
            this.label15.Text = "User";
            // 
            // textBoxReportAppearenceUserDir
            // 
            this.textBoxReportAppearenceUserDir.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxReportAppearenceUserDir.Enabled = false;
            this.textBoxReportAppearenceUserDir.Location = new System.Drawing.Point(90, 27);
            this.textBoxReportAppearenceUserDir.Name = "textBoxReportAppearenceUserDir";
            this.textBoxReportAppearenceUserDir.ReadOnly = true;
            this.textBoxReportAppearenceUserDir.Size = new System.Drawing.Size(295, 20);
            this.textBoxReportAppearenceUserDir.TabIndex = 53;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBoxAdmin);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.textBoxAdminDatabaseDir);
            this.groupBox6.Location = new System.Drawing.Point(65, 57);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(493, 66);
            this.groupBox6.TabIndex = 61;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Information";
            // 
            // checkBoxAdmin
            // 
            this.checkBoxAdmin.AutoSize = true;
            this.checkBoxAdmin.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxAdmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAdmin.Location = new System.Drawing.Point(390, 28);
            this.checkBoxAdmin.Name = "checkBoxAdmin";
            this.checkBoxAdmin.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAdmin.TabIndex = 63;
            this.checkBoxAdmin.UseVisualStyleBackColor = false;
            this.checkBoxAdmin.CheckedChanged += new System.EventHandler(this.checkBoxAdmin_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 61;
            this.label1.Text = "User's Rights";
            // 
            // textBoxAdminDatabaseDir
            // 
            this.textBoxAdminDatabaseDir.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxAdminDatabaseDir.Enabled = false;
            this.textBoxAdminDatabaseDir.Location = new System.Drawing.Point(90, 25);
            this.textBoxAdminDatabaseDir.Name = "textBoxAdminDatabaseDir";
            this.textBoxAdminDatabaseDir.ReadOnly = true;
            this.textBoxAdminDatabaseDir.Size = new System.Drawing.Size(295, 20);
            this.textBoxAdminDatabaseDir.TabIndex = 59;
            this.textBoxAdminDatabaseDir.TextChanged += new System.EventHandler(this.textBoxAdminDatabaseDir_TextChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.buttonDefragment);
            this.groupBox5.Controls.Add(this.buttonClearAll);
            this.groupBox5.Controls.Add(this.buttonTryRestore);
            this.groupBox5.Controls.Add(this.ultraButtonSelectAll);
            this.groupBox5.Controls.Add(this.buttonReset);
            this.groupBox5.Location = new System.Drawing.Point(569, 57);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(112, 178);
            this.groupBox5.TabIndex = 60;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Data Management";
            // 
            // buttonDefragment
            // 
            this.buttonDefragment.Enabled = false;
            this.buttonDefragment.Location = new System.Drawing.Point(10, 77);
            this.buttonDefragment.Name = "buttonDefragment";
            this.buttonDefragment.Size = new System.Drawing.Size(93, 23);
            this.buttonDefragment.TabIndex = 63;
            this.buttonDefragment.Text = "Defragment";
            this.buttonDefragment.UseVisualStyleBackColor = true;
            this.buttonDefragment.Click += new System.EventHandler(this.buttonDefragment_Click);
            // 
            // buttonClearAll
            // 
            this.buttonClearAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonClearAll.ImageIndex = 1;
            this.buttonClearAll.ImageList = this.imageList1;
            this.buttonClearAll.Location = new System.Drawing.Point(10, 141);
            this.buttonClearAll.Name = "buttonClearAll";
            this.buttonClearAll.Size = new System.Drawing.Size(93, 23);
            this.buttonClearAll.TabIndex = 61;
            this.buttonClearAll.Text = "Uncheck All";
            this.buttonClearAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonClearAll.UseVisualStyleBackColor = true;
            this.buttonClearAll.Click += new System.EventHandler(this.ultraButtonClearAll_Click);
            // 
            // buttonTryRestore
            // 
            this.buttonTryRestore.Enabled = false;
            this.buttonTryRestore.Location = new System.Drawing.Point(10, 50);
            this.buttonTryRestore.Name = "buttonTryRestore";
            this.buttonTryRestore.Size = new System.Drawing.Size(93, 23);
            this.buttonTryRestore.TabIndex = 62;
            this.buttonTryRestore.Text = "Restore";
            this.buttonTryRestore.UseVisualStyleBackColor = true;
            this.buttonTryRestore.Click += new System.EventHandler(this.buttonTryRestore_Click);
            // 
            // ultraButtonSelectAll
            // 
            this.ultraButtonSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance1.Image = "SelectAll_New.ico";
            this.ultraButtonSelectAll.Appearance = appearance1;
            this.ultraButtonSelectAll.ImageList = this.imageList1;
            this.ultraButtonSelectAll.Location = new System.Drawing.Point(10, 115);
            this.ultraButtonSelectAll.Name = "ultraButtonSelectAll";
            this.ultraButtonSelectAll.Size = new System.Drawing.Size(93, 23);
            this.ultraButtonSelectAll.TabIndex = 60;
            this.ultraButtonSelectAll.Text = "Check All";
            this.ultraButtonSelectAll.Click += new System.EventHandler(this.ultraButtonSelectAll_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Enabled = false;
            this.buttonReset.Location = new System.Drawing.Point(10, 23);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(93, 23);
            this.buttonReset.TabIndex = 62;
            this.buttonReset.Text = "Reset ( Clear )";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.ultraButtonReset_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBoxPBS);
            this.groupBox4.Controls.Add(this.checkBoxPBU);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.textBoxDorveraPitchBookDir);
            this.groupBox4.Controls.Add(this.buttonDorveraPitchBookDir);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.textBoxSharedPitchBookDir);
            this.groupBox4.Controls.Add(this.buttonSharedPitchBookDir);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.textBoxUsersPitchBookDir);
            this.groupBox4.Controls.Add(this.buttonUsersPitchBookDir);
            this.groupBox4.Location = new System.Drawing.Point(65, 456);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(493, 120);
            this.groupBox4.TabIndex = 56;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Pitch Books Library";
            // 
            // checkBoxPBS
            // 
            this.checkBoxPBS.AutoSize = true;
            this.checkBoxPBS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPBS.Location = new System.Drawing.Point(390, 56);
            this.checkBoxPBS.Name = "checkBoxPBS";
            this.checkBoxPBS.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPBS.TabIndex = 60;
            this.checkBoxPBS.UseVisualStyleBackColor = true;
            this.checkBoxPBS.CheckedChanged += new System.EventHandler(this.checkBoxPBS_CheckedChanged);
            // 
            // checkBoxPBU
            // 
            this.checkBoxPBU.AutoSize = true;
            this.checkBoxPBU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPBU.Location = new System.Drawing.Point(390, 31);
            this.checkBoxPBU.Name = "checkBoxPBU";
            this.checkBoxPBU.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPBU.TabIndex = 59;
            this.checkBoxPBU.UseVisualStyleBackColor = true;
            this.checkBoxPBU.CheckedChanged += new System.EventHandler(this.checkBoxPBU_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 58;
            this.label8.Text = "Dorvera";
            // 
            // textBoxDorveraPitchBookDir
            // 
            this.textBoxDorveraPitchBookDir.AcceptsReturn = true;
            this.textBoxDorveraPitchBookDir.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxDorveraPitchBookDir.Enabled = false;
            this.textBoxDorveraPitchBookDir.Location = new System.Drawing.Point(90, 76);
            this.textBoxDorveraPitchBookDir.Name = "textBoxDorveraPitchBookDir";
            this.textBoxDorveraPitchBookDir.ReadOnly = true;
            this.textBoxDorveraPitchBookDir.Size = new System.Drawing.Size(295, 20);
            this.textBoxDorveraPitchBookDir.TabIndex = 56;
            // 
            // buttonDorveraPitchBookDir
            // 
            this.buttonDorveraPitchBookDir.Location = new System.Drawing.Point(388, 75);
            this.buttonDorveraPitchBookDir.Name = "buttonDorveraPitchBookDir";
            this.buttonDorveraPitchBookDir.Size = new System.Drawing.Size(24, 21);
            this.buttonDorveraPitchBookDir.TabIndex = 57;
            this.buttonDorveraPitchBookDir.Text = "...";
            this.buttonDorveraPitchBookDir.UseVisualStyleBackColor = true;
            this.buttonDorveraPitchBookDir.Visible = false;
            this.buttonDorveraPitchBookDir.Click += new System.EventHandler(this.buttonDorveraPitchBookDir_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(9, 55);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 13);
            this.label25.TabIndex = 55;
            this.label25.Text = "Shared";
            // 
            // textBoxSharedPitchBookDir
            // 
            this.textBoxSharedPitchBookDir.AcceptsReturn = true;
            this.textBoxSharedPitchBookDir.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxSharedPitchBookDir.Enabled = false;
            this.textBoxSharedPitchBookDir.Location = new System.Drawing.Point(90, 52);
            this.textBoxSharedPitchBookDir.Name = "textBoxSharedPitchBookDir";
            this.textBoxSharedPitchBookDir.ReadOnly = true;
            this.textBoxSharedPitchBookDir.Size = new System.Drawing.Size(295, 20);
            this.textBoxSharedPitchBookDir.TabIndex = 53;
            // 
            // buttonSharedPitchBookDir
            // 
            this.buttonSharedPitchBookDir.Location = new System.Drawing.Point(388, 51);
            this.buttonSharedPitchBookDir.Name = "buttonSharedPitchBookDir";
            this.buttonSharedPitchBookDir.Size = new System.Drawing.Size(24, 21);
            this.buttonSharedPitchBookDir.TabIndex = 54;
            this.buttonSharedPitchBookDir.Text = "...";
            this.buttonSharedPitchBookDir.UseVisualStyleBackColor = true;
            this.buttonSharedPitchBookDir.Visible = false;
            this.buttonSharedPitchBookDir.Click += new System.EventHandler(this.buttonSharedPitchBookDir_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 31);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 13);
            this.label17.TabIndex = 52;
            this.label17.Text = "User";
            // 
            // textBoxUsersPitchBookDir
            // 
            this.textBoxUsersPitchBookDir.AcceptsReturn = true;
            this.textBoxUsersPitchBookDir.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxUsersPitchBookDir.Enabled = false;
            this.textBoxUsersPitchBookDir.Location = new System.Drawing.Point(90, 28);
            this.textBoxUsersPitchBookDir.Name = "textBoxUsersPitchBookDir";
            this.textBoxUsersPitchBookDir.ReadOnly = true;
            this.textBoxUsersPitchBookDir.Size = new System.Drawing.Size(295, 20);
            this.textBoxUsersPitchBookDir.TabIndex = 50;
            // 
            // buttonUsersPitchBookDir
            // 
            this.buttonUsersPitchBookDir.Location = new System.Drawing.Point(388, 28);
            this.buttonUsersPitchBookDir.Name = "buttonUsersPitchBookDir";
            this.buttonUsersPitchBookDir.Size = new System.Drawing.Size(24, 21);
            this.buttonUsersPitchBookDir.TabIndex = 51;
            this.buttonUsersPitchBookDir.Text = "...";
            this.buttonUsersPitchBookDir.UseVisualStyleBackColor = true;
            this.buttonUsersPitchBookDir.Visible = false;
            this.buttonUsersPitchBookDir.Click += new System.EventHandler(this.buttonUsersPitchBookDir_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxRLS);
            this.groupBox3.Controls.Add(this.checkBoxRLU);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.textBoxDorveraReportsDir);
            this.groupBox3.Controls.Add(this.buttonDorveraReportsDir);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.textBoxSharedReportsDir);
            this.groupBox3.Controls.Add(this.buttonSharedReportsDir);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.textBoxUserReportsDir);
            this.groupBox3.Controls.Add(this.buttonUserReportsDir);
            this.groupBox3.Location = new System.Drawing.Point(65, 340);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(493, 113);
            this.groupBox3.TabIndex = 55;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Reports Library";
            // 
            // checkBoxRLS
            // 
            this.checkBoxRLS.AutoSize = true;
            this.checkBoxRLS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRLS.Location = new System.Drawing.Point(390, 56);
            this.checkBoxRLS.Name = "checkBoxRLS";
            this.checkBoxRLS.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRLS.TabIndex = 63;
            this.checkBoxRLS.UseVisualStyleBackColor = true;
            this.checkBoxRLS.CheckedChanged += new System.EventHandler(this.checkBoxRLS_CheckedChanged);
            // 
            // checkBoxRLU
            // 
            this.checkBoxRLU.AutoSize = true;
            this.checkBoxRLU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxRLU.Location = new System.Drawing.Point(390, 30);
            this.checkBoxRLU.Name = "checkBoxRLU";
            this.checkBoxRLU.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRLU.TabIndex = 62;
            this.checkBoxRLU.UseVisualStyleBackColor = true;
            this.checkBoxRLU.CheckedChanged += new System.EventHandler(this.checkBoxRLU_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 61;
            this.label9.Text = "Dorvera";
            // 
            // textBoxDorveraReportsDir
            // 
            this.textBoxDorveraReportsDir.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxDorveraReportsDir.Enabled = false;
            this.textBoxDorveraReportsDir.Location = new System.Drawing.Point(90, 76);
            this.textBoxDorveraReportsDir.Name = "textBoxDorveraReportsDir";
            this.textBoxDorveraReportsDir.ReadOnly = true;
            this.textBoxDorveraReportsDir.Size = new System.Drawing.Size(295, 20);
            this.textBoxDorveraReportsDir.TabIndex = 59;
            // 
            // buttonDorveraReportsDir
            // 
            this.buttonDorveraReportsDir.Location = new System.Drawing.Point(388, 76);
            this.buttonDorveraReportsDir.Name = "buttonDorveraReportsDir";
            this.buttonDorveraReportsDir.Size = new System.Drawing.Size(24, 21);
            this.buttonDorveraReportsDir.TabIndex = 60;
            this.buttonDorveraReportsDir.Text = "...";
            this.buttonDorveraReportsDir.UseVisualStyleBackColor = true;
            this.buttonDorveraReportsDir.Visible = false;
            this.buttonDorveraReportsDir.Click += new System.EventHandler(this.buttonDorveraReportsDir_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 55);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 13);
            this.label12.TabIndex = 58;
            this.label12.Text = "Shared";
            // 
            // textBoxSharedReportsDir
            // 
            this.textBoxSharedReportsDir.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxSharedReportsDir.Enabled = false;
            this.textBoxSharedReportsDir.Location = new System.Drawing.Point(90, 52);
            this.textBoxSharedReportsDir.Name = "textBoxSharedReportsDir";
            this.textBoxSharedReportsDir.ReadOnly = true;
            this.textBoxSharedReportsDir.Size = new System.Drawing.Size(295, 20);
            this.textBoxSharedReportsDir.TabIndex = 56;
            // 
            // buttonSharedReportsDir
            // 
            this.buttonSharedReportsDir.Location = new System.Drawing.Point(388, 52);
            this.buttonSharedReportsDir.Name = "buttonSharedReportsDir";
            this.buttonSharedReportsDir.Size = new System.Drawing.Size(24, 21);
            this.buttonSharedReportsDir.TabIndex = 57;
            this.buttonSharedReportsDir.Text = "...";
            this.buttonSharedReportsDir.UseVisualStyleBackColor = true;
            this.buttonSharedReportsDir.Visible = false;
            this.buttonSharedReportsDir.Click += new System.EventHandler(this.buttonSharedReportsDir_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 30);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 55;
            this.label11.Text = "User";
            // 
            // textBoxUserReportsDir
            // 
            this.textBoxUserReportsDir.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxUserReportsDir.Enabled = false;
            this.textBoxUserReportsDir.Location = new System.Drawing.Point(90, 27);
            this.textBoxUserReportsDir.Name = "textBoxUserReportsDir";
            this.textBoxUserReportsDir.ReadOnly = true;
            this.textBoxUserReportsDir.Size = new System.Drawing.Size(295, 20);
            this.textBoxUserReportsDir.TabIndex = 53;
            // 
            // buttonUserReportsDir
            // 
            this.buttonUserReportsDir.Location = new System.Drawing.Point(388, 27);
            this.buttonUserReportsDir.Name = "buttonUserReportsDir";
            this.buttonUserReportsDir.Size = new System.Drawing.Size(24, 21);
            this.buttonUserReportsDir.TabIndex = 54;
            this.buttonUserReportsDir.Text = "...";
            this.buttonUserReportsDir.UseVisualStyleBackColor = true;
            this.buttonUserReportsDir.Visible = false;
            this.buttonUserReportsDir.Click += new System.EventHandler(this.buttonUserReportsDir_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.textBoxPMImportDirShared);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.textBoxAxysDir);
            this.groupBox2.Controls.Add(this.buttonAxysDir);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.textBoxPMImportDir);
            this.groupBox2.Controls.Add(this.buttonPMImportDir);
            this.groupBox2.Location = new System.Drawing.Point(65, 580);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(493, 97);
            this.groupBox2.TabIndex = 54;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Directories";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 48;
            this.label2.Text = "Shared Import";
            // 
            // textBoxPMImportDirShared
            // 
            this.textBoxPMImportDirShared.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxPMImportDirShared.Enabled = false;
            this.textBoxPMImportDirShared.Location = new System.Drawing.Point(84, 53);
            this.textBoxPMImportDirShared.Name = "textBoxPMImportDirShared";
            this.textBoxPMImportDirShared.ReadOnly = true;
            this.textBoxPMImportDirShared.Size = new System.Drawing.Size(300, 20);
            this.textBoxPMImportDirShared.TabIndex = 46;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(387, 53);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(24, 21);
            this.button5.TabIndex = 47;
            this.button5.Text = "...";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 45;
            this.label10.Text = "Axys";
            this.label10.Visible = false;
            // 
            // textBoxAxysDir
            // 
            this.textBoxAxysDir.AcceptsReturn = true;
            this.textBoxAxysDir.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxAxysDir.Enabled = false;
            this.textBoxAxysDir.Location = new System.Drawing.Point(84, 77);
            this.textBoxAxysDir.Name = "textBoxAxysDir";
            this.textBoxAxysDir.ReadOnly = true;
            this.textBoxAxysDir.Size = new System.Drawing.Size(300, 20);
            this.textBoxAxysDir.TabIndex = 43;
            this.textBoxAxysDir.Visible = false;
            // 
            // buttonAxysDir
            // 
            this.buttonAxysDir.Location = new System.Drawing.Point(387, 77);
            this.buttonAxysDir.Name = "buttonAxysDir";
            this.buttonAxysDir.Size = new System.Drawing.Size(24, 21);
            this.buttonAxysDir.TabIndex = 44;
            this.buttonAxysDir.Text = "...";
            this.buttonAxysDir.UseVisualStyleBackColor = true;
            this.buttonAxysDir.Visible = false;
            this.buttonAxysDir.Click += new System.EventHandler(this.buttonAxysDir_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(9, 31);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(61, 13);
            this.label24.TabIndex = 39;
            this.label24.Text = "User Import";
            // 
            // textBoxPMImportDir
            // 
            this.textBoxPMImportDir.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxPMImportDir.Enabled = false;
            this.textBoxPMImportDir.Location = new System.Drawing.Point(85, 28);
            this.textBoxPMImportDir.Name = "textBoxPMImportDir";
            this.textBoxPMImportDir.ReadOnly = true;
            this.textBoxPMImportDir.Size = new System.Drawing.Size(300, 20);
            this.textBoxPMImportDir.TabIndex = 37;
            // 
            // buttonPMImportDir
            // 
            this.buttonPMImportDir.Location = new System.Drawing.Point(388, 28);
            this.buttonPMImportDir.Name = "buttonPMImportDir";
            this.buttonPMImportDir.Size = new System.Drawing.Size(24, 21);
            this.buttonPMImportDir.TabIndex = 38;
            this.buttonPMImportDir.Text = "...";
            this.buttonPMImportDir.UseVisualStyleBackColor = true;
            this.buttonPMImportDir.Visible = false;
            this.buttonPMImportDir.Click += new System.EventHandler(this.buttonPMImportDir_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxTCL);
            this.groupBox1.Controls.Add(this.textBoxTickersCorrespondDir);
            this.groupBox1.Controls.Add(this.checkBoxPLS);
            this.groupBox1.Controls.Add(this.checkBoxPLU);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.textBoxUserPortfolioLibrary);
            this.groupBox1.Controls.Add(this.buttonUserPortfolioLibrary);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.textBoxSharedPortfolioLibrary);
            this.groupBox1.Controls.Add(this.buttonSharedPortfolioLibrary);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(65, 225);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(493, 113);
            this.groupBox1.TabIndex = 53;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Portfolios Library";
            // 
            // checkBoxTCL
            // 
            this.checkBoxTCL.AutoSize = true;
            this.checkBoxTCL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxTCL.Location = new System.Drawing.Point(391, 25);
            this.checkBoxTCL.Name = "checkBoxTCL";
            this.checkBoxTCL.Size = new System.Drawing.Size(15, 14);
            this.checkBoxTCL.TabIndex = 58;
            this.checkBoxTCL.UseVisualStyleBackColor = true;
            this.checkBoxTCL.CheckedChanged += new System.EventHandler(this.checkBoxTCL_CheckedChanged);
            // 
            // textBoxTickersCorrespondDir
            // 
            this.textBoxTickersCorrespondDir.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxTickersCorrespondDir.Enabled = false;
            this.textBoxTickersCorrespondDir.Location = new System.Drawing.Point(91, 22);
            this.textBoxTickersCorrespondDir.Name = "textBoxTickersCorrespondDir";
            this.textBoxTickersCorrespondDir.ReadOnly = true;
            this.textBoxTickersCorrespondDir.Size = new System.Drawing.Size(295, 20);
            this.textBoxTickersCorrespondDir.TabIndex = 56;
            // 
            // checkBoxPLS
            // 
            this.checkBoxPLS.AutoSize = true;
            this.checkBoxPLS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPLS.Location = new System.Drawing.Point(390, 76);
            this.checkBoxPLS.Name = "checkBoxPLS";
            this.checkBoxPLS.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPLS.TabIndex = 55;
            this.checkBoxPLS.UseVisualStyleBackColor = true;
            this.checkBoxPLS.CheckedChanged += new System.EventHandler(this.checkBoxPLS_CheckedChanged);
            // 
            // checkBoxPLU
            // 
            this.checkBoxPLU.AutoSize = true;
            this.checkBoxPLU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxPLU.Location = new System.Drawing.Point(390, 52);
            this.checkBoxPLU.Name = "checkBoxPLU";
            this.checkBoxPLU.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPLU.TabIndex = 54;
            this.checkBoxPLU.UseVisualStyleBackColor = true;
            this.checkBoxPLU.CheckedChanged += new System.EventHandler(this.checkBoxPLU_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 52;
            this.label7.Text = "User";
            // 
            // textBoxUserPortfolioLibrary
            // 
            this.textBoxUserPortfolioLibrary.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxUserPortfolioLibrary.Enabled = false;
            this.textBoxUserPortfolioLibrary.Location = new System.Drawing.Point(90, 49);
            this.textBoxUserPortfolioLibrary.Name = "textBoxUserPortfolioLibrary";
            this.textBoxUserPortfolioLibrary.ReadOnly = true;
            this.textBoxUserPortfolioLibrary.Size = new System.Drawing.Size(295, 20);
            this.textBoxUserPortfolioLibrary.TabIndex = 50;
            // 
            // buttonUserPortfolioLibrary
            // 
            this.buttonUserPortfolioLibrary.Location = new System.Drawing.Point(388, 49);
            this.buttonUserPortfolioLibrary.Name = "buttonUserPortfolioLibrary";
            this.buttonUserPortfolioLibrary.Size = new System.Drawing.Size(24, 21);
            this.buttonUserPortfolioLibrary.TabIndex = 51;
            this.buttonUserPortfolioLibrary.Text = "...";
            this.buttonUserPortfolioLibrary.UseVisualStyleBackColor = true;
            this.buttonUserPortfolioLibrary.Visible = false;
            this.buttonUserPortfolioLibrary.Click += new System.EventHandler(this.buttonUserPortfolioLibrary_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(9, 73);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 13);
            this.label23.TabIndex = 49;
            this.label23.Text = "Shared";
            // 
            // textBoxSharedPortfolioLibrary
            // 
            this.textBoxSharedPortfolioLibrary.BackColor = System.Drawing.SystemColors.Info;
            this.textBoxSharedPortfolioLibrary.Enabled = false;
            this.textBoxSharedPortfolioLibrary.Location = new System.Drawing.Point(90, 73);
            this.textBoxSharedPortfolioLibrary.Name = "textBoxSharedPortfolioLibrary";
            this.textBoxSharedPortfolioLibrary.ReadOnly = true;
            this.textBoxSharedPortfolioLibrary.Size = new System.Drawing.Size(295, 20);
            this.textBoxSharedPortfolioLibrary.TabIndex = 47;
            // 
            // buttonSharedPortfolioLibrary
            // 
            this.buttonSharedPortfolioLibrary.Location = new System.Drawing.Point(388, 73);
            this.buttonSharedPortfolioLibrary.Name = "buttonSharedPortfolioLibrary";
            this.buttonSharedPortfolioLibrary.Size = new System.Drawing.Size(24, 21);
            this.buttonSharedPortfolioLibrary.TabIndex = 48;
            this.buttonSharedPortfolioLibrary.Text = "...";
            this.buttonSharedPortfolioLibrary.UseVisualStyleBackColor = true;
            this.buttonSharedPortfolioLibrary.Visible = false;
            this.buttonSharedPortfolioLibrary.Click += new System.EventHandler(this.buttonSharedPortfolioLibrary_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 13);
            this.label6.TabIndex = 57;
            this.label6.Text = "Tickers Corresp.";
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(19, 62);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(42, 39);
            this.panel3.TabIndex = 43;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(614, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Information / Appearence / Libraries / Directories ______________________________________________________________";
            // 
            // tabPageAccountingSystemType
            // 
            this.tabPageAccountingSystemType.Controls.Add(this.cbAccountingSystem);
            this.tabPageAccountingSystemType.Controls.Add(this.label14);
            this.tabPageAccountingSystemType.Controls.Add(this.panel1);
            this.tabPageAccountingSystemType.Location = new System.Drawing.Point(4, 21);
            this.tabPageAccountingSystemType.Name = "tabPageAccountingSystemType";
            this.tabPageAccountingSystemType.Size = new System.Drawing.Size(692, 714);
            this.tabPageAccountingSystemType.TabIndex = 1;
            this.tabPageAccountingSystemType.Text = "Accounting System Type";
            this.tabPageAccountingSystemType.UseVisualStyleBackColor = true;
            // 
            // cbAccountingSystem
            // 
            this.cbAccountingSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountingSystem.FormattingEnabled = true;
            this.cbAccountingSystem.Items.AddRange(new object[] {
            "Advent APX",
            "Advent AXYS",
            "Other"});
            this.cbAccountingSystem.Location = new System.Drawing.Point(89, 71);
            this.cbAccountingSystem.Name = "cbAccountingSystem";
            this.cbAccountingSystem.Size = new System.Drawing.Size(165, 21);
            this.cbAccountingSystem.TabIndex = 64;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 34);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(548, 13);
            this.label14.TabIndex = 62;
            this.label14.Text = "Accounting System Type ______________________________________________________________________";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Location = new System.Drawing.Point(19, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(42, 39);
            this.panel1.TabIndex = 63;
            // 
            // tabPagePortfoliosExclusionOptions
            // 
            this.tabPagePortfoliosExclusionOptions.Controls.Add(this.buttonEditExcludeList);
            this.tabPagePortfoliosExclusionOptions.Controls.Add(this.checkBoxExclude);
            this.tabPagePortfoliosExclusionOptions.Controls.Add(this.panel2);
            this.tabPagePortfoliosExclusionOptions.Controls.Add(this.label13);
            this.tabPagePortfoliosExclusionOptions.Location = new System.Drawing.Point(4, 21);
            this.tabPagePortfoliosExclusionOptions.Name = "tabPagePortfoliosExclusionOptions";
            this.tabPagePortfoliosExclusionOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePortfoliosExclusionOptions.Size = new System.Drawing.Size(692, 714);
            this.tabPagePortfoliosExclusionOptions.TabIndex = 2;
            this.tabPagePortfoliosExclusionOptions.Text = "Exclusion Options";
            this.tabPagePortfoliosExclusionOptions.UseVisualStyleBackColor = true;
            // 
            // buttonEditExcludeList
            // 
            this.buttonEditExcludeList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEditExcludeList.ImageIndex = 4;
            this.buttonEditExcludeList.ImageList = this.imageList1;
            this.buttonEditExcludeList.Location = new System.Drawing.Point(112, 66);
            this.buttonEditExcludeList.Name = "buttonEditExcludeList";
            this.buttonEditExcludeList.Size = new System.Drawing.Size(81, 26);
            this.buttonEditExcludeList.TabIndex = 67;
            this.buttonEditExcludeList.Text = "Edit List";
            this.buttonEditExcludeList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonEditExcludeList.UseVisualStyleBackColor = true;
            this.buttonEditExcludeList.Visible = false;
            this.buttonEditExcludeList.Click += new System.EventHandler(this.buttonEditExcludeList_Click);
            // 
            // checkBoxExclude
            // 
            this.checkBoxExclude.AutoSize = true;
            this.checkBoxExclude.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxExclude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxExclude.Location = new System.Drawing.Point(85, 72);
            this.checkBoxExclude.Name = "checkBoxExclude";
            this.checkBoxExclude.Size = new System.Drawing.Size(15, 14);
            this.checkBoxExclude.TabIndex = 66;
            this.checkBoxExclude.UseVisualStyleBackColor = false;
            this.checkBoxExclude.CheckedChanged += new System.EventHandler(this.checkBoxExclude_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = SolbeTix.Properties.Resources.NewExcludeRunRep;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel2.Location = new System.Drawing.Point(26, 59);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(42, 39);
            this.panel2.TabIndex = 65;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(23, 31);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(516, 13);
            this.label13.TabIndex = 64;
            this.label13.Text = "Exclude And Run  ______________________________________________________________________";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 1;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Info;
            this.textBox1.Location = new System.Drawing.Point(91, 70);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(300, 20);
            this.textBox1.TabIndex = 2;
            // 
            // labelWait
            // 
            this.labelWait.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelWait.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
            this.labelWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelWait.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWait.ForeColor = System.Drawing.Color.Maroon;
            this.labelWait.Image = ((System.Drawing.Image)(resources.GetObject("labelWait.Image")));
            this.labelWait.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelWait.Location = new System.Drawing.Point(165, 237);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new System.Drawing.Size(385, 48);
            this.labelWait.TabIndex = 62;
            this.labelWait.Text = "Please wait while the operation will be complited...";
            this.labelWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelWait.UseWaitCursor = true;
            this.labelWait.Visible = false;
            // 
            // Options
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(715, 803);
            this.Controls.Add(this.optionsTabControl);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.actionPanel);
            this.Controls.Add(this.labelWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Options_KeyDown);
            this.actionPanel.ResumeLayout(false);
            this.optionsTabControl.ResumeLayout(false);
            this.tabPageGeneralInformation.ResumeLayout(false);
            this.tabPageGeneralInformation.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageAccountingSystemType.ResumeLayout(false);
            this.tabPageAccountingSystemType.PerformLayout();
            this.tabPagePortfoliosExclusionOptions.ResumeLayout(false);
            this.tabPagePortfoliosExclusionOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel actionPanel;
        private System.Windows.Forms.Panel topPanel;
        private Infragistics.Win.Misc.UltraButton okUltraButton;
        private Infragistics.Win.Misc.UltraButton cancelultraButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button4;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabControl optionsTabControl;
        private System.Windows.Forms.TabPage tabPageGeneralInformation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label8;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxDorveraPitchBookDir;
        private System.Windows.Forms.Button buttonDorveraPitchBookDir;
        private System.Windows.Forms.Label label25;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxSharedPitchBookDir;
        private System.Windows.Forms.Button buttonSharedPitchBookDir;
        private System.Windows.Forms.Label label17;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxUsersPitchBookDir;
        private System.Windows.Forms.Button buttonUsersPitchBookDir;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label9;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxDorveraReportsDir;
        private System.Windows.Forms.Button buttonDorveraReportsDir;
        private System.Windows.Forms.Label label12;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxSharedReportsDir;
        private System.Windows.Forms.Button buttonSharedReportsDir;
        private System.Windows.Forms.Label label11;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxUserReportsDir;
        private System.Windows.Forms.Button buttonUserReportsDir;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label10;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxAxysDir;
        private System.Windows.Forms.Button buttonAxysDir;
        private System.Windows.Forms.Label label24;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxPMImportDir;
        private System.Windows.Forms.Button buttonPMImportDir;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxUserPortfolioLibrary;
        private System.Windows.Forms.Button buttonUserPortfolioLibrary;
        private System.Windows.Forms.Label label23;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxSharedPortfolioLibrary;
        private System.Windows.Forms.CheckBox checkBoxPBS;
        private System.Windows.Forms.CheckBox checkBoxPBU;
        private System.Windows.Forms.CheckBox checkBoxRLS;
        private System.Windows.Forms.CheckBox checkBoxRLU;
        private System.Windows.Forms.CheckBox checkBoxPLS;
        private System.Windows.Forms.CheckBox checkBoxPLU;
        private System.Windows.Forms.GroupBox groupBox5;
        private Infragistics.Win.Misc.UltraButton ultraButtonSelectAll;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox checkBoxRAA;
        private System.Windows.Forms.CheckBox checkBoxRAU;
        private System.Windows.Forms.Label label1RAA;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxReportAppearenceAdminDir;
        private System.Windows.Forms.Label label15;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxReportAppearenceUserDir;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox checkBoxAdmin;
        private System.Windows.Forms.Label label1;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxAdminDatabaseDir;
        private System.Windows.Forms.Button buttonSharedPortfolioLibrary;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonClearAll;
        private System.Windows.Forms.Label label2;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxPMImportDirShared;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button buttonCheckConsistencyPitchBook;
        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.CheckBox checkBoxTCL;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxTickersCorrespondDir;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonTryRestore;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button buttonDefragment;
        private System.Windows.Forms.TabPage tabPageAccountingSystemType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbAccountingSystem;
        private System.Windows.Forms.TabPage tabPagePortfoliosExclusionOptions;
        private System.Windows.Forms.CheckBox checkBoxExclude;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button buttonEditExcludeList;
    }
}
