namespace SolbeTix.Controls
{
    partial class PortfolioHierarchyPad
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortfolioHierarchyPad));
            this.ultraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._PortfolioHierarchyPadUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._PortfolioHierarchyPadUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._PortfolioHierarchyPadUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._PortfolioHierarchyPadUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._PortfolioHierarchyPadAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.panelMainPad = new System.Windows.Forms.Panel();
            this.panelGroupsPad = new System.Windows.Forms.Panel();
            this.panelTopGr = new System.Windows.Forms.Panel();
            this.labelGroups = new System.Windows.Forms.Label();
            this.panelAccountsPad = new System.Windows.Forms.Panel();
            this.panelTopAcc = new System.Windows.Forms.Panel();
            this.labelAccount = new System.Windows.Forms.Label();
            this.buttonAccountsUp = new System.Windows.Forms.Button();
            this.panelSubGroupsPad = new System.Windows.Forms.Panel();
            this.panelTopSub = new System.Windows.Forms.Panel();
            this.buttonSubGroupsUp = new System.Windows.Forms.Button();
            this.labelSubGroup = new System.Windows.Forms.Label();
            this.panelOfListDates = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxListOfSnapshotDates = new System.Windows.Forms.ComboBox();
            this.panelAction = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonFind = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonClearSearch = new System.Windows.Forms.Button();
            this.textBoxSearch = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.buttonSearchPrev = new System.Windows.Forms.Button();
            this.comboBoxTypeOfSearch = new System.Windows.Forms.ComboBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.groupBoxUpload = new System.Windows.Forms.GroupBox();
            this.labelUpload = new System.Windows.Forms.Label();
            this.cbUploadWeight = new System.Windows.Forms.ComboBox();
            this.buttonUpLoadAll = new System.Windows.Forms.Button();
            this.buttonUploadSelected = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.buttonClearAll = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbBySubgroups = new System.Windows.Forms.RadioButton();
            this.rbByGroups = new System.Windows.Forms.RadioButton();
            this.buttonConsolidateAllBySubGroup = new System.Windows.Forms.Button();
            this.cbAdvancedConsolidation = new System.Windows.Forms.CheckBox();
            this.buttonConsolidateAllByGroup = new System.Windows.Forms.Button();
            this.buttonClearConsolidate = new System.Windows.Forms.Button();
            this.panelSeparator = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxNameOfAggPortfolio = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.buttonViewConsolidated = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbConsolidateAllSelected = new System.Windows.Forms.CheckBox();
            this.listOfPortfolioGroups = new ListOfPortfolioGroups();
            this.listOfPortfolios = new ListOfPortfolios();
            this.listOfPortfolioSubGroups = new ListOfPortfolioSubGroups();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).BeginInit();
            this.panelMainPad.SuspendLayout();
            this.panelGroupsPad.SuspendLayout();
            this.panelTopGr.SuspendLayout();
            this.panelAccountsPad.SuspendLayout();
            this.panelTopAcc.SuspendLayout();
            this.panelSubGroupsPad.SuspendLayout();
            this.panelTopSub.SuspendLayout();
            this.panelOfListDates.SuspendLayout();
            this.panelAction.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxUpload.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraDockManager
            // 
            this.ultraDockManager.CompressUnpinnedTabs = false;
            this.ultraDockManager.HostControl = this;
            // 
            // _PortfolioHierarchyPadUnpinnedTabAreaLeft
            // 
            this._PortfolioHierarchyPadUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._PortfolioHierarchyPadUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._PortfolioHierarchyPadUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._PortfolioHierarchyPadUnpinnedTabAreaLeft.Name = "_PortfolioHierarchyPadUnpinnedTabAreaLeft";
            this._PortfolioHierarchyPadUnpinnedTabAreaLeft.Owner = this.ultraDockManager;
            this._PortfolioHierarchyPadUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 544);
            this._PortfolioHierarchyPadUnpinnedTabAreaLeft.TabIndex = 0;
            // 
            // _PortfolioHierarchyPadUnpinnedTabAreaRight
            // 
            this._PortfolioHierarchyPadUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._PortfolioHierarchyPadUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._PortfolioHierarchyPadUnpinnedTabAreaRight.Location = new System.Drawing.Point(1322, 0);
            this._PortfolioHierarchyPadUnpinnedTabAreaRight.Name = "_PortfolioHierarchyPadUnpinnedTabAreaRight";
            this._PortfolioHierarchyPadUnpinnedTabAreaRight.Owner = this.ultraDockManager;
            this._PortfolioHierarchyPadUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 544);
            this._PortfolioHierarchyPadUnpinnedTabAreaRight.TabIndex = 1;
            // 
            // _PortfolioHierarchyPadUnpinnedTabAreaTop
            // 
            this._PortfolioHierarchyPadUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._PortfolioHierarchyPadUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._PortfolioHierarchyPadUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._PortfolioHierarchyPadUnpinnedTabAreaTop.Name = "_PortfolioHierarchyPadUnpinnedTabAreaTop";
            this._PortfolioHierarchyPadUnpinnedTabAreaTop.Owner = this.ultraDockManager;
            this._PortfolioHierarchyPadUnpinnedTabAreaTop.Size = new System.Drawing.Size(1322, 0);
            this._PortfolioHierarchyPadUnpinnedTabAreaTop.TabIndex = 2;
            // 
            // _PortfolioHierarchyPadUnpinnedTabAreaBottom
            // 
            this._PortfolioHierarchyPadUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._PortfolioHierarchyPadUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._PortfolioHierarchyPadUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 544);
            this._PortfolioHierarchyPadUnpinnedTabAreaBottom.Name = "_PortfolioHierarchyPadUnpinnedTabAreaBottom";
            this._PortfolioHierarchyPadUnpinnedTabAreaBottom.Owner = this.ultraDockManager;
            this._PortfolioHierarchyPadUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1322, 0);
            this._PortfolioHierarchyPadUnpinnedTabAreaBottom.TabIndex = 3;
            // 
            // _PortfolioHierarchyPadAutoHideControl
            // 
            this._PortfolioHierarchyPadAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._PortfolioHierarchyPadAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._PortfolioHierarchyPadAutoHideControl.Name = "_PortfolioHierarchyPadAutoHideControl";
            this._PortfolioHierarchyPadAutoHideControl.Owner = this.ultraDockManager;
            this._PortfolioHierarchyPadAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._PortfolioHierarchyPadAutoHideControl.TabIndex = 4;
            // 
            // panelMainPad
            // 
            this.panelMainPad.Controls.Add(this.panelGroupsPad);
            this.panelMainPad.Controls.Add(this.panelAccountsPad);
            this.panelMainPad.Controls.Add(this.panelSubGroupsPad);
            this.panelMainPad.Controls.Add(this.panelOfListDates);
            this.panelMainPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainPad.Location = new System.Drawing.Point(0, 0);
            this.panelMainPad.Name = "panelMainPad";
            this.panelMainPad.Size = new System.Drawing.Size(1322, 444);
            this.panelMainPad.TabIndex = 6;
            // 
            // panelGroupsPad
            // 
            this.panelGroupsPad.Controls.Add(this.listOfPortfolioGroups);
            this.panelGroupsPad.Controls.Add(this.panelTopGr);
            this.panelGroupsPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGroupsPad.Location = new System.Drawing.Point(0, 31);
            this.panelGroupsPad.Name = "panelGroupsPad";
            this.panelGroupsPad.Size = new System.Drawing.Size(1322, 413);
            this.panelGroupsPad.TabIndex = 6;
            // 
            // panelTopGr
            // 
            this.panelTopGr.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelTopGr.Controls.Add(this.labelGroups);
            this.panelTopGr.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopGr.Location = new System.Drawing.Point(0, 0);
            this.panelTopGr.Name = "panelTopGr";
            this.panelTopGr.Size = new System.Drawing.Size(1322, 27);
            this.panelTopGr.TabIndex = 5;
            // 
            // labelGroups
            // 
            this.labelGroups.AutoSize = true;
            this.labelGroups.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGroups.Location = new System.Drawing.Point(46, 7);
            this.labelGroups.Name = "labelGroups";
            this.labelGroups.Size = new System.Drawing.Size(62, 13);
            this.labelGroups.TabIndex = 2;
            this.labelGroups.Text = "Managers";
            this.labelGroups.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelAccountsPad
            // 
            this.panelAccountsPad.Controls.Add(this.listOfPortfolios);
            this.panelAccountsPad.Controls.Add(this.panelTopAcc);
            this.panelAccountsPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAccountsPad.Location = new System.Drawing.Point(0, 31);
            this.panelAccountsPad.Name = "panelAccountsPad";
            this.panelAccountsPad.Size = new System.Drawing.Size(1322, 413);
            this.panelAccountsPad.TabIndex = 8;
            // 
            // panelTopAcc
            // 
            this.panelTopAcc.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelTopAcc.Controls.Add(this.labelAccount);
            this.panelTopAcc.Controls.Add(this.buttonAccountsUp);
            this.panelTopAcc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopAcc.Location = new System.Drawing.Point(0, 0);
            this.panelTopAcc.Name = "panelTopAcc";
            this.panelTopAcc.Size = new System.Drawing.Size(1322, 30);
            this.panelTopAcc.TabIndex = 4;
            // 
            // labelAccount
            // 
            this.labelAccount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelAccount.AutoSize = true;
            this.labelAccount.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccount.Location = new System.Drawing.Point(46, 9);
            this.labelAccount.Name = "labelAccount";
            this.labelAccount.Size = new System.Drawing.Size(60, 13);
            this.labelAccount.TabIndex = 4;
            this.labelAccount.Text = "Accounts";
            this.labelAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonAccountsUp
            // 
            this.buttonAccountsUp.BackColor = System.Drawing.Color.SeaShell;
            this.buttonAccountsUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAccountsUp.BackgroundImage")));
            this.buttonAccountsUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAccountsUp.FlatAppearance.BorderSize = 0;
            this.buttonAccountsUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAccountsUp.Location = new System.Drawing.Point(6, 3);
            this.buttonAccountsUp.Name = "buttonAccountsUp";
            this.buttonAccountsUp.Size = new System.Drawing.Size(24, 24);
            this.buttonAccountsUp.TabIndex = 3;
            this.buttonAccountsUp.UseVisualStyleBackColor = false;
            this.buttonAccountsUp.Click += new System.EventHandler(this.buttonAccountsUp_Click);
            // 
            // panelSubGroupsPad
            // 
            this.panelSubGroupsPad.Controls.Add(this.listOfPortfolioSubGroups);
            this.panelSubGroupsPad.Controls.Add(this.panelTopSub);
            this.panelSubGroupsPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSubGroupsPad.Location = new System.Drawing.Point(0, 31);
            this.panelSubGroupsPad.Name = "panelSubGroupsPad";
            this.panelSubGroupsPad.Size = new System.Drawing.Size(1322, 413);
            this.panelSubGroupsPad.TabIndex = 7;
            // 
            // panelTopSub
            // 
            this.panelTopSub.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelTopSub.Controls.Add(this.buttonSubGroupsUp);
            this.panelTopSub.Controls.Add(this.labelSubGroup);
            this.panelTopSub.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopSub.Location = new System.Drawing.Point(0, 0);
            this.panelTopSub.Name = "panelTopSub";
            this.panelTopSub.Size = new System.Drawing.Size(1322, 30);
            this.panelTopSub.TabIndex = 3;
            // 
            // buttonSubGroupsUp
            // 
            this.buttonSubGroupsUp.BackColor = System.Drawing.Color.SeaShell;
            this.buttonSubGroupsUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSubGroupsUp.BackgroundImage")));
            this.buttonSubGroupsUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSubGroupsUp.FlatAppearance.BorderSize = 0;
            this.buttonSubGroupsUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSubGroupsUp.Location = new System.Drawing.Point(6, 3);
            this.buttonSubGroupsUp.Name = "buttonSubGroupsUp";
            this.buttonSubGroupsUp.Size = new System.Drawing.Size(24, 24);
            this.buttonSubGroupsUp.TabIndex = 8;
            this.buttonSubGroupsUp.UseVisualStyleBackColor = false;
            this.buttonSubGroupsUp.Click += new System.EventHandler(this.buttonSubGroupsUp_Click);
            // 
            // labelSubGroup
            // 
            this.labelSubGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelSubGroup.AutoSize = true;
            this.labelSubGroup.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelSubGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelSubGroup.ImageIndex = 0;
            this.labelSubGroup.Location = new System.Drawing.Point(46, 9);
            this.labelSubGroup.Name = "labelSubGroup";
            this.labelSubGroup.Size = new System.Drawing.Size(60, 13);
            this.labelSubGroup.TabIndex = 7;
            this.labelSubGroup.Text = "Portfolios";
            this.labelSubGroup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelOfListDates
            // 
            this.panelOfListDates.BackColor = System.Drawing.Color.FromArgb(223, 225, 242);
            this.panelOfListDates.Controls.Add(this.label1);
            this.panelOfListDates.Controls.Add(this.comboBoxListOfSnapshotDates);
            this.panelOfListDates.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOfListDates.Location = new System.Drawing.Point(0, 0);
            this.panelOfListDates.Name = "panelOfListDates";
            this.panelOfListDates.Size = new System.Drawing.Size(1322, 31);
            this.panelOfListDates.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Date of Snapshot:";
            // 
            // comboBoxListOfSnapshotDates
            // 
            this.comboBoxListOfSnapshotDates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxListOfSnapshotDates.FormattingEnabled = true;
            this.comboBoxListOfSnapshotDates.Items.AddRange(new object[] {
            "None"});
            this.comboBoxListOfSnapshotDates.Location = new System.Drawing.Point(104, 5);
            this.comboBoxListOfSnapshotDates.MaxDropDownItems = 10;
            this.comboBoxListOfSnapshotDates.Name = "comboBoxListOfSnapshotDates";
            this.comboBoxListOfSnapshotDates.Size = new System.Drawing.Size(130, 21);
            this.comboBoxListOfSnapshotDates.TabIndex = 0;
            // 
            // panelAction
            // 
            this.panelAction.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
            this.panelAction.Controls.Add(this.groupBox1);
            this.panelAction.Controls.Add(this.groupBoxUpload);
            this.panelAction.Controls.Add(this.groupBox4);
            this.panelAction.Controls.Add(this.groupBox3);
            this.panelAction.Controls.Add(this.panelSeparator);
            this.panelAction.Controls.Add(this.groupBox2);
            this.panelAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAction.Location = new System.Drawing.Point(0, 444);
            this.panelAction.Name = "panelAction";
            this.panelAction.Size = new System.Drawing.Size(1322, 100);
            this.panelAction.TabIndex = 22;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonFind);
            this.groupBox1.Controls.Add(this.buttonClearSearch);
            this.groupBox1.Controls.Add(this.textBoxSearch);
            this.groupBox1.Controls.Add(this.buttonSearchPrev);
            this.groupBox1.Controls.Add(this.comboBoxTypeOfSearch);
            this.groupBox1.Controls.Add(this.buttonSearch);
            this.groupBox1.Location = new System.Drawing.Point(1034, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(324, 88);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search:";
            this.groupBox1.Visible = false;
            // 
            // buttonFind
            // 
            this.buttonFind.Enabled = false;
            this.buttonFind.ImageIndex = 2;
            this.buttonFind.ImageList = this.imageList1;
            this.buttonFind.Location = new System.Drawing.Point(237, 22);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(72, 23);
            this.buttonFind.TabIndex = 16;
            this.buttonFind.Text = "Find It ...";
            this.buttonFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Global Navigation ZRS5-1a-active-forward.bmp");
            this.imageList1.Images.SetKeyName(1, "Back.bmp");
            this.imageList1.Images.SetKeyName(2, "Search.ico");
            // 
            // buttonClearSearch
            // 
            this.buttonClearSearch.Location = new System.Drawing.Point(113, 52);
            this.buttonClearSearch.Name = "buttonClearSearch";
            this.buttonClearSearch.Size = new System.Drawing.Size(60, 23);
            this.buttonClearSearch.TabIndex = 15;
            this.buttonClearSearch.Text = "Clear";
            this.buttonClearSearch.UseVisualStyleBackColor = true;
            this.buttonClearSearch.Click += new System.EventHandler(this.buttonClearSearch_Click);
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(113, 22);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(122, 20);
            this.textBoxSearch.TabIndex = 5;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // buttonSearchPrev
            // 
            this.buttonSearchPrev.Enabled = false;
            this.buttonSearchPrev.ImageIndex = 1;
            this.buttonSearchPrev.ImageList = this.imageList1;
            this.buttonSearchPrev.Location = new System.Drawing.Point(189, 52);
            this.buttonSearchPrev.Name = "buttonSearchPrev";
            this.buttonSearchPrev.Size = new System.Drawing.Size(60, 23);
            this.buttonSearchPrev.TabIndex = 6;
            this.buttonSearchPrev.Text = "Prev";
            this.buttonSearchPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSearchPrev.UseVisualStyleBackColor = true;
            this.buttonSearchPrev.Click += new System.EventHandler(this.buttonSearchPrev_Click);
            // 
            // comboBoxTypeOfSearch
            // 
            this.comboBoxTypeOfSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypeOfSearch.FormattingEnabled = true;
            this.comboBoxTypeOfSearch.Items.AddRange(new object[] {
            "By Manager",
            "By Client Name",
            "By Account"});
            this.comboBoxTypeOfSearch.Location = new System.Drawing.Point(10, 22);
            this.comboBoxTypeOfSearch.Name = "comboBoxTypeOfSearch";
            this.comboBoxTypeOfSearch.Size = new System.Drawing.Size(100, 21);
            this.comboBoxTypeOfSearch.TabIndex = 4;
            this.comboBoxTypeOfSearch.SelectedIndexChanged += new System.EventHandler(this.comboBoxTypeOfSearch_SelectedIndexChanged);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Enabled = false;
            this.buttonSearch.ImageIndex = 0;
            this.buttonSearch.ImageList = this.imageList1;
            this.buttonSearch.Location = new System.Drawing.Point(250, 52);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(60, 23);
            this.buttonSearch.TabIndex = 7;
            this.buttonSearch.Text = "Next";
            this.buttonSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // groupBoxUpload
            // 
            this.groupBoxUpload.Controls.Add(this.labelUpload);
            this.groupBoxUpload.Controls.Add(this.cbUploadWeight);
            this.groupBoxUpload.Controls.Add(this.buttonUpLoadAll);
            this.groupBoxUpload.Controls.Add(this.buttonUploadSelected);
            this.groupBoxUpload.Location = new System.Drawing.Point(202, 4);
            this.groupBoxUpload.Name = "groupBoxUpload";
            this.groupBoxUpload.Size = new System.Drawing.Size(183, 88);
            this.groupBoxUpload.TabIndex = 16;
            this.groupBoxUpload.TabStop = false;
            this.groupBoxUpload.Text = "Upload with weight:";
            // 
            // labelUpload
            // 
            this.labelUpload.Location = new System.Drawing.Point(3, 69);
            this.labelUpload.Name = "labelUpload";
            this.labelUpload.Size = new System.Drawing.Size(177, 14);
            this.labelUpload.TabIndex = 51;
            this.labelUpload.Text = "( Date Of Upload:  Unknown )";
            this.labelUpload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbUploadWeight
            // 
            this.cbUploadWeight.BackColor = System.Drawing.SystemColors.Window;
            this.cbUploadWeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUploadWeight.DropDownWidth = 175;
            this.cbUploadWeight.FormattingEnabled = true;
            this.cbUploadWeight.Items.AddRange(new object[] {
            "Equal Share Mean (MN-Wtd)",
            "Equal Share Median (MD-Wtd)",
            "Market Value (MV-Wtd)",
            "Market (M-Wtd)",
            "Share Value (SV-Wtd)",
            "Share (S-Wtd)",
            "Equal Dollar (ED-Wtd)"});
            this.cbUploadWeight.Location = new System.Drawing.Point(9, 17);
            this.cbUploadWeight.MaxDropDownItems = 9;
            this.cbUploadWeight.Name = "cbUploadWeight";
            this.cbUploadWeight.Size = new System.Drawing.Size(162, 21);
            this.cbUploadWeight.TabIndex = 50;
            // 
            // buttonUpLoadAll
            // 
            this.buttonUpLoadAll.Location = new System.Drawing.Point(10, 44);
            this.buttonUpLoadAll.Name = "buttonUpLoadAll";
            this.buttonUpLoadAll.Size = new System.Drawing.Size(164, 24);
            this.buttonUpLoadAll.TabIndex = 14;
            this.buttonUpLoadAll.Text = "Upload All Portfolios";
            this.buttonUpLoadAll.UseVisualStyleBackColor = true;
            this.buttonUpLoadAll.Click += new System.EventHandler(this.buttonUpLoadAll_Click);
            // 
            // buttonUploadSelected
            // 
            this.buttonUploadSelected.Location = new System.Drawing.Point(10, 46);
            this.buttonUploadSelected.Name = "buttonUploadSelected";
            this.buttonUploadSelected.Size = new System.Drawing.Size(83, 18);
            this.buttonUploadSelected.TabIndex = 15;
            this.buttonUploadSelected.Text = "Only Selected";
            this.buttonUploadSelected.UseVisualStyleBackColor = true;
            this.buttonUploadSelected.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonSelectAll);
            this.groupBox4.Controls.Add(this.buttonClearAll);
            this.groupBox4.Location = new System.Drawing.Point(727, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(101, 88);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Visible = false;
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(6, 16);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(87, 23);
            this.buttonSelectAll.TabIndex = 14;
            this.buttonSelectAll.Text = "Select All";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonClearAll
            // 
            this.buttonClearAll.Location = new System.Drawing.Point(6, 45);
            this.buttonClearAll.Name = "buttonClearAll";
            this.buttonClearAll.Size = new System.Drawing.Size(87, 23);
            this.buttonClearAll.TabIndex = 15;
            this.buttonClearAll.Text = "Clear All";
            this.buttonClearAll.UseVisualStyleBackColor = true;
            this.buttonClearAll.Click += new System.EventHandler(this.buttonClearAll_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbBySubgroups);
            this.groupBox3.Controls.Add(this.rbByGroups);
            this.groupBox3.Controls.Add(this.buttonConsolidateAllBySubGroup);
            this.groupBox3.Controls.Add(this.cbAdvancedConsolidation);
            this.groupBox3.Controls.Add(this.buttonConsolidateAllByGroup);
            this.groupBox3.Controls.Add(this.buttonClearConsolidate);
            this.groupBox3.Location = new System.Drawing.Point(830, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(198, 88);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Advanced Consolidation";
            this.groupBox3.Visible = false;
            // 
            // rbBySubgroups
            // 
            this.rbBySubgroups.AutoSize = true;
            this.rbBySubgroups.Location = new System.Drawing.Point(35, 38);
            this.rbBySubgroups.Name = "rbBySubgroups";
            this.rbBySubgroups.Size = new System.Drawing.Size(122, 17);
            this.rbBySubgroups.TabIndex = 31;
            this.rbBySubgroups.TabStop = true;
            this.rbBySubgroups.Text = "By Subgroups Name";
            this.rbBySubgroups.UseVisualStyleBackColor = true;
            this.rbBySubgroups.Visible = false;
            // 
            // rbByGroups
            // 
            this.rbByGroups.AutoSize = true;
            this.rbByGroups.Location = new System.Drawing.Point(35, 20);
            this.rbByGroups.Name = "rbByGroups";
            this.rbByGroups.Size = new System.Drawing.Size(113, 17);
            this.rbByGroups.TabIndex = 30;
            this.rbByGroups.TabStop = true;
            this.rbByGroups.Text = "By Manager Name";
            this.rbByGroups.UseVisualStyleBackColor = true;
            this.rbByGroups.Visible = false;
            // 
            // buttonConsolidateAllBySubGroup
            // 
            this.buttonConsolidateAllBySubGroup.Location = new System.Drawing.Point(38, 42);
            this.buttonConsolidateAllBySubGroup.Name = "buttonConsolidateAllBySubGroup";
            this.buttonConsolidateAllBySubGroup.Size = new System.Drawing.Size(10, 10);
            this.buttonConsolidateAllBySubGroup.TabIndex = 29;
            this.buttonConsolidateAllBySubGroup.Text = "By Client Name";
            this.buttonConsolidateAllBySubGroup.UseVisualStyleBackColor = true;
            this.buttonConsolidateAllBySubGroup.Visible = false;
            // 
            // cbAdvancedConsolidation
            // 
            this.cbAdvancedConsolidation.AutoSize = true;
            this.cbAdvancedConsolidation.Location = new System.Drawing.Point(12, 23);
            this.cbAdvancedConsolidation.Name = "cbAdvancedConsolidation";
            this.cbAdvancedConsolidation.Size = new System.Drawing.Size(15, 14);
            this.cbAdvancedConsolidation.TabIndex = 28;
            this.cbAdvancedConsolidation.UseVisualStyleBackColor = true;
            // 
            // buttonConsolidateAllByGroup
            // 
            this.buttonConsolidateAllByGroup.Location = new System.Drawing.Point(38, 22);
            this.buttonConsolidateAllByGroup.Name = "buttonConsolidateAllByGroup";
            this.buttonConsolidateAllByGroup.Size = new System.Drawing.Size(10, 10);
            this.buttonConsolidateAllByGroup.TabIndex = 23;
            this.buttonConsolidateAllByGroup.Text = "By Manager Name";
            this.buttonConsolidateAllByGroup.UseVisualStyleBackColor = true;
            this.buttonConsolidateAllByGroup.Visible = false;
            // 
            // buttonClearConsolidate
            // 
            this.buttonClearConsolidate.Location = new System.Drawing.Point(33, 59);
            this.buttonClearConsolidate.Name = "buttonClearConsolidate";
            this.buttonClearConsolidate.Size = new System.Drawing.Size(140, 23);
            this.buttonClearConsolidate.TabIndex = 24;
            this.buttonClearConsolidate.Text = "Clear All Aggregate Codes";
            this.buttonClearConsolidate.UseVisualStyleBackColor = true;
            this.buttonClearConsolidate.Visible = false;
            // 
            // panelSeparator
            // 
            this.panelSeparator.BackColor = System.Drawing.Color.FromArgb(186, 196, 213);
            this.panelSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeparator.Location = new System.Drawing.Point(0, 0);
            this.panelSeparator.Name = "panelSeparator";
            this.panelSeparator.Size = new System.Drawing.Size(1322, 3);
            this.panelSeparator.TabIndex = 11;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxNameOfAggPortfolio);
            this.groupBox2.Controls.Add(this.buttonViewConsolidated);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cbConsolidateAllSelected);
            this.groupBox2.Location = new System.Drawing.Point(4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(192, 88);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Consolidate Selected:";
            // 
            // textBoxNameOfAggPortfolio
            // 
            this.textBoxNameOfAggPortfolio.Location = new System.Drawing.Point(8, 36);
            this.textBoxNameOfAggPortfolio.Name = "textBoxNameOfAggPortfolio";
            this.textBoxNameOfAggPortfolio.Size = new System.Drawing.Size(178, 20);
            this.textBoxNameOfAggPortfolio.TabIndex = 28;
            this.textBoxNameOfAggPortfolio.Visible = false;
            this.textBoxNameOfAggPortfolio.WordWrap = false;
            // 
            // buttonViewConsolidated
            // 
            this.buttonViewConsolidated.ImageIndex = 2;
            this.buttonViewConsolidated.Location = new System.Drawing.Point(8, 58);
            this.buttonViewConsolidated.Name = "buttonViewConsolidated";
            this.buttonViewConsolidated.Size = new System.Drawing.Size(178, 23);
            this.buttonViewConsolidated.TabIndex = 4;
            this.buttonViewConsolidated.Text = "View Portfolio Holdings";
            this.buttonViewConsolidated.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonViewConsolidated.UseVisualStyleBackColor = true;
            this.buttonViewConsolidated.Visible = false;
            this.buttonViewConsolidated.Click += new System.EventHandler(this.buttonViewConsolidated_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "As Aggregate Portfolio:";
            // 
            // cbConsolidateAllSelected
            // 
            this.cbConsolidateAllSelected.AutoSize = true;
            this.cbConsolidateAllSelected.Checked = true;
            this.cbConsolidateAllSelected.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbConsolidateAllSelected.Location = new System.Drawing.Point(8, 20);
            this.cbConsolidateAllSelected.Name = "cbConsolidateAllSelected";
            this.cbConsolidateAllSelected.Size = new System.Drawing.Size(131, 17);
            this.cbConsolidateAllSelected.TabIndex = 27;
            this.cbConsolidateAllSelected.Text = "As Aggregate Portfolio";
            this.cbConsolidateAllSelected.UseVisualStyleBackColor = true;
            this.cbConsolidateAllSelected.Visible = false;
            this.cbConsolidateAllSelected.CheckedChanged += new System.EventHandler(this.cbConsolidateAllSelected_CheckedChanged);
            // 
            // listOfPortfolioGroups
            // 
            this.listOfPortfolioGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listOfPortfolioGroups.Location = new System.Drawing.Point(0, 27);
            this.listOfPortfolioGroups.Name = "listOfPortfolioGroups";
            this.listOfPortfolioGroups.Size = new System.Drawing.Size(1322, 386);
            this.listOfPortfolioGroups.TabIndex = 2;
            // 
            // listOfPortfolios
            // 
            this.listOfPortfolios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listOfPortfolios.Location = new System.Drawing.Point(0, 30);
            this.listOfPortfolios.Name = "listOfPortfolios";
            this.listOfPortfolios.Size = new System.Drawing.Size(1322, 383);
            this.listOfPortfolios.TabIndex = 3;
            // 
            // listOfPortfolioSubGroups
            // 
            this.listOfPortfolioSubGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listOfPortfolioSubGroups.Location = new System.Drawing.Point(0, 30);
            this.listOfPortfolioSubGroups.Name = "listOfPortfolioSubGroups";
            this.listOfPortfolioSubGroups.Size = new System.Drawing.Size(1322, 383);
            this.listOfPortfolioSubGroups.TabIndex = 2;
            // 
            // PortfolioHierarchyPad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
            this.Controls.Add(this._PortfolioHierarchyPadAutoHideControl);
            this.Controls.Add(this.panelMainPad);
            this.Controls.Add(this.panelAction);
            this.Controls.Add(this._PortfolioHierarchyPadUnpinnedTabAreaBottom);
            this.Controls.Add(this._PortfolioHierarchyPadUnpinnedTabAreaTop);
            this.Controls.Add(this._PortfolioHierarchyPadUnpinnedTabAreaRight);
            this.Controls.Add(this._PortfolioHierarchyPadUnpinnedTabAreaLeft);
            this.Name = "PortfolioHierarchyPad";
            this.Size = new System.Drawing.Size(1322, 544);
            this.SizeChanged += new System.EventHandler(this.PortfolioHierarchyPad_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).EndInit();
            this.panelMainPad.ResumeLayout(false);
            this.panelGroupsPad.ResumeLayout(false);
            this.panelTopGr.ResumeLayout(false);
            this.panelTopGr.PerformLayout();
            this.panelAccountsPad.ResumeLayout(false);
            this.panelTopAcc.ResumeLayout(false);
            this.panelTopAcc.PerformLayout();
            this.panelSubGroupsPad.ResumeLayout(false);
            this.panelTopSub.ResumeLayout(false);
            this.panelTopSub.PerformLayout();
            this.panelOfListDates.ResumeLayout(false);
            this.panelOfListDates.PerformLayout();
            this.panelAction.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxUpload.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager;
        private Infragistics.Win.UltraWinDock.AutoHideControl _PortfolioHierarchyPadAutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _PortfolioHierarchyPadUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _PortfolioHierarchyPadUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _PortfolioHierarchyPadUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _PortfolioHierarchyPadUnpinnedTabAreaLeft;
        public System.Windows.Forms.Panel panelMainPad;
        public System.Windows.Forms.Panel panelAccountsPad;
        public System.Windows.Forms.Panel panelSubGroupsPad;
        public System.Windows.Forms.Panel panelGroupsPad;
        public ListOfPortfolioGroups listOfPortfolioGroups;
        public ListOfPortfolios listOfPortfolios;
        public ListOfPortfolioSubGroups listOfPortfolioSubGroups;
        private System.Windows.Forms.Panel panelTopSub;
        private System.Windows.Forms.Panel panelTopAcc;
        private System.Windows.Forms.Panel panelTopGr;
        private System.Windows.Forms.Button buttonSubGroupsUp;
        private System.Windows.Forms.Label labelSubGroup;
        private System.Windows.Forms.Label labelAccount;
        private System.Windows.Forms.Button buttonAccountsUp;
        private System.Windows.Forms.Label labelGroups;
        private System.Windows.Forms.Panel panelAction;
        public System.Windows.Forms.GroupBox groupBoxUpload;
        private System.Windows.Forms.ComboBox cbUploadWeight;
        private System.Windows.Forms.Button buttonUpLoadAll;
        private System.Windows.Forms.Button buttonUploadSelected;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonSelectAll;
        private System.Windows.Forms.Button buttonClearAll;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbBySubgroups;
        private System.Windows.Forms.RadioButton rbByGroups;
        private System.Windows.Forms.Button buttonConsolidateAllBySubGroup;
        private System.Windows.Forms.CheckBox cbAdvancedConsolidation;
        private System.Windows.Forms.Button buttonConsolidateAllByGroup;
        private System.Windows.Forms.Button buttonClearConsolidate;
        private System.Windows.Forms.Panel panelSeparator;
        public System.Windows.Forms.GroupBox groupBox2;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxNameOfAggPortfolio;
        private System.Windows.Forms.CheckBox cbConsolidateAllSelected;
        private System.Windows.Forms.Button buttonViewConsolidated;
        public System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonClearSearch;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxSearch;
        private System.Windows.Forms.Button buttonSearchPrev;
        public System.Windows.Forms.ComboBox comboBoxTypeOfSearch;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.Panel panelOfListDates;
        public System.Windows.Forms.ComboBox comboBoxListOfSnapshotDates;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.Label labelUpload;
    }
}
