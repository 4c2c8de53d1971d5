namespace SolbeTix.Controls
{
    partial class BaseReportBuilderNavigationControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseReportBuilderNavigationControl));
            this.panelMainPad = new System.Windows.Forms.Panel();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.labelReportTitle = new System.Windows.Forms.Label();
            this.textBoxReportTitle = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.textBoxReportDescription = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxReportName = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.labelRepName = new System.Windows.Forms.Label();
            this.labelRepClass = new System.Windows.Forms.Label();
            this.comboBoxReportClass = new System.Windows.Forms.ComboBox();
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMainPad.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainPad
            // 
            this.panelMainPad.BackColor = System.Drawing.Color.FromArgb(204, 218, 234);
            this.panelMainPad.Controls.Add(this.buttonSaveAs);
            this.panelMainPad.Controls.Add(this.labelReportTitle);
            this.panelMainPad.Controls.Add(this.textBoxReportTitle);
            this.panelMainPad.Controls.Add(this.buttonSave);
            this.panelMainPad.Controls.Add(this.textBoxReportDescription);
            this.panelMainPad.Controls.Add(this.labelDescription);
            this.panelMainPad.Controls.Add(this.textBoxReportName);
            this.panelMainPad.Controls.Add(this.labelRepName);
            this.panelMainPad.Controls.Add(this.labelRepClass);
            this.panelMainPad.Controls.Add(this.comboBoxReportClass);
            this.panelMainPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainPad.Location = new System.Drawing.Point(0, 0);
            this.panelMainPad.Name = "panelMainPad";
            this.panelMainPad.Size = new System.Drawing.Size(1172, 52);
            this.panelMainPad.TabIndex = 0;
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSaveAs.BackgroundImage")));
            this.buttonSaveAs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonSaveAs.FlatAppearance.BorderSize = 0;
            this.buttonSaveAs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSaveAs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSaveAs.ImageIndex = 0;
            this.buttonSaveAs.Location = new System.Drawing.Point(941, 14);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(27, 27);
            this.buttonSaveAs.TabIndex = 68;
            this.buttonSaveAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonSaveAs, "Save Report Definitions As...");
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Visible = false;
            // 
            // labelReportTitle
            // 
            this.labelReportTitle.AutoSize = true;
            this.labelReportTitle.Location = new System.Drawing.Point(370, 4);
            this.labelReportTitle.Name = "labelReportTitle";
            this.labelReportTitle.Size = new System.Drawing.Size(65, 13);
            this.labelReportTitle.TabIndex = 67;
            this.labelReportTitle.Text = "Report Title:";
            // 
            // textBoxReportTitle
            // 
            this.textBoxReportTitle.Location = new System.Drawing.Point(370, 19);
            this.textBoxReportTitle.MaxLength = 200;
            this.textBoxReportTitle.Name = "textBoxReportTitle";
            this.textBoxReportTitle.ShortcutsEnabled = false;
            this.textBoxReportTitle.Size = new System.Drawing.Size(329, 20);
            this.textBoxReportTitle.TabIndex = 3;
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSave.FlatAppearance.BorderSize = 0;
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSave.ImageIndex = 0;
            this.buttonSave.Location = new System.Drawing.Point(909, 14);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(27, 27);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonSave, "Save Report Definitions");
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Visible = false;
            // 
            // textBoxReportDescription
            // 
            this.textBoxReportDescription.Location = new System.Drawing.Point(705, 19);
            this.textBoxReportDescription.Name = "textBoxReportDescription";
            this.textBoxReportDescription.ShortcutsEnabled = false;
            this.textBoxReportDescription.Size = new System.Drawing.Size(195, 20);
            this.textBoxReportDescription.TabIndex = 4;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(702, 4);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(98, 13);
            this.labelDescription.TabIndex = 64;
            this.labelDescription.Text = "Report Description:";
            // 
            // textBoxReportName
            // 
            this.textBoxReportName.Location = new System.Drawing.Point(169, 19);
            this.textBoxReportName.MaxLength = 200;
            this.textBoxReportName.Name = "textBoxReportName";
            this.textBoxReportName.Size = new System.Drawing.Size(195, 20);
            this.textBoxReportName.TabIndex = 2;
            this.textBoxReportName.TextChanged += new System.EventHandler(this.textBoxReportName_TextChanged);
            // 
            // labelRepName
            // 
            this.labelRepName.AutoSize = true;
            this.labelRepName.Location = new System.Drawing.Point(166, 4);
            this.labelRepName.Name = "labelRepName";
            this.labelRepName.Size = new System.Drawing.Size(73, 13);
            this.labelRepName.TabIndex = 60;
            this.labelRepName.Text = "Report Name:";
            // 
            // labelRepClass
            // 
            this.labelRepClass.AutoSize = true;
            this.labelRepClass.Location = new System.Drawing.Point(4, 5);
            this.labelRepClass.Name = "labelRepClass";
            this.labelRepClass.Size = new System.Drawing.Size(70, 13);
            this.labelRepClass.TabIndex = 55;
            this.labelRepClass.Text = "Report Class:";
            // 
            // comboBoxReportClass
            // 
            this.comboBoxReportClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReportClass.DropDownWidth = 190;
            this.comboBoxReportClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxReportClass.Items.AddRange(new object[] {
            "Characteristic Snapshot",
            "Performance Measurement",
            "Characteristic Comparison"});
            this.comboBoxReportClass.Location = new System.Drawing.Point(7, 19);
            this.comboBoxReportClass.Name = "comboBoxReportClass";
            this.comboBoxReportClass.Size = new System.Drawing.Size(155, 21);
            this.comboBoxReportClass.TabIndex = 1;
            // 
            // imageListMain
            // 
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMain.Images.SetKeyName(0, "SAVE.ico");
            this.imageListMain.Images.SetKeyName(1, "SAVE_AS.bmp");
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
            // BaseReportBuilderNavigationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
            this.Controls.Add(this.panelMainPad);
            this.Name = "BaseReportBuilderNavigationControl";
            this.Size = new System.Drawing.Size(1172, 52);
            this.panelMainPad.ResumeLayout(false);
            this.panelMainPad.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelMainPad;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxReportName;
        private System.Windows.Forms.Label labelRepName;
        private System.Windows.Forms.Label labelRepClass;
        public System.Windows.Forms.ComboBox comboBoxReportClass;
        private ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxReportDescription;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.ImageList imageListMain;
        private System.Windows.Forms.Label labelReportTitle;
        private ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxReportTitle;
        public System.Windows.Forms.Button buttonSaveAs;
    }
}
