namespace DorteRo.commonGUI
{
    partial class SharedComments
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SharedComments));
            this.panelPad = new System.Windows.Forms.Panel();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.imageListAction = new System.Windows.Forms.ImageList(this.components);
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelCommentPad = new System.Windows.Forms.Panel();
            this.textBoxComments = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.contextMenuStripComments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBoxDate = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.checkBoxAppendDate = new System.Windows.Forms.CheckBox();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.textBoxAuthor = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.textBoxCompany = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.buttonView = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxTicker = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.panelPad.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelCommentPad.SuspendLayout();
            this.contextMenuStripComments.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPad
            // 
            this.panelPad.BackColor = System.Drawing.Color.FromArgb(200, 214, 230);
            this.panelPad.Controls.Add(this.buttonDelete);
            this.panelPad.Controls.Add(this.buttonNew);
            this.panelPad.Controls.Add(this.buttonEdit);
            this.panelPad.Controls.Add(this.buttonSave);
            this.panelPad.Controls.Add(this.buttonClose);
            this.panelPad.Controls.Add(this.groupBox1);
            this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPad.Location = new System.Drawing.Point(0, 0);
            this.panelPad.Name = "panelPad";
            this.panelPad.Size = new System.Drawing.Size(651, 337);
            this.panelPad.TabIndex = 0;
            // 
            // buttonDelete
            // 
            this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonDelete.ImageIndex = 4;
            this.buttonDelete.ImageList = this.imageListAction;
            this.buttonDelete.Location = new System.Drawing.Point(261, 305);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 5;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // imageListAction
            // 
            this.imageListAction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAction.ImageStream")));
            this.imageListAction.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListAction.Images.SetKeyName(0, "ticker list.bmp");
            this.imageListAction.Images.SetKeyName(1, "edit ticker list.bmp");
            this.imageListAction.Images.SetKeyName(2, "Save.ico");
            this.imageListAction.Images.SetKeyName(3, "Close.ico");
            this.imageListAction.Images.SetKeyName(4, "Clear.ico");
            // 
            // buttonNew
            // 
            this.buttonNew.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonNew.ImageIndex = 0;
            this.buttonNew.ImageList = this.imageListAction;
            this.buttonNew.Location = new System.Drawing.Point(336, 305);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(75, 23);
            this.buttonNew.TabIndex = 4;
            this.buttonNew.Text = "Clear";
            this.buttonNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.ImageIndex = 1;
            this.buttonEdit.ImageList = this.imageListAction;
            this.buttonEdit.Location = new System.Drawing.Point(411, 305);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonEdit.TabIndex = 3;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.ImageIndex = 2;
            this.buttonSave.ImageList = this.imageListAction;
            this.buttonSave.Location = new System.Drawing.Point(490, 305);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save";
            this.buttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.ImageIndex = 3;
            this.buttonClose.ImageList = this.imageListAction;
            this.buttonClose.Location = new System.Drawing.Point(564, 305);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(200, 214, 232);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.panelCommentPad);
            this.groupBox1.Controls.Add(this.checkBoxAppendDate);
            this.groupBox1.Controls.Add(this.labelAuthor);
            this.groupBox1.Controls.Add(this.textBoxAuthor);
            this.groupBox1.Controls.Add(this.textBoxCompany);
            this.groupBox1.Controls.Add(this.buttonView);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxTicker);
            this.groupBox1.Location = new System.Drawing.Point(12, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(627, 294);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(309, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "Append date to comment";
            // 
            // panelCommentPad
            // 
            this.panelCommentPad.BackColor = System.Drawing.Color.White;
            this.panelCommentPad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCommentPad.Controls.Add(this.textBoxComments);
            this.panelCommentPad.Controls.Add(this.panel1);
            this.panelCommentPad.Controls.Add(this.textBoxDate);
            this.panelCommentPad.Location = new System.Drawing.Point(15, 94);
            this.panelCommentPad.Name = "panelCommentPad";
            this.panelCommentPad.Size = new System.Drawing.Size(598, 188);
            this.panelCommentPad.TabIndex = 11;
            // 
            // textBoxComments
            // 
            this.textBoxComments.BackColor = System.Drawing.Color.White;
            this.textBoxComments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxComments.ContextMenuStrip = this.contextMenuStripComments;
            this.textBoxComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxComments.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxComments.Location = new System.Drawing.Point(0, 17);
            this.textBoxComments.MaxLength = 10000;
            this.textBoxComments.Multiline = true;
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.ReadOnly = true;
            this.textBoxComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxComments.Size = new System.Drawing.Size(596, 169);
            this.textBoxComments.TabIndex = 15;
            this.textBoxComments.TextChanged += new System.EventHandler(this.textBoxComments_TextChanged);
            // 
            // contextMenuStripComments
            // 
            this.contextMenuStripComments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator1,
            this.selectAllToolStripMenuItem});
            this.contextMenuStripComments.Name = "contextMenuStripComments";
            this.contextMenuStripComments.Size = new System.Drawing.Size(123, 76);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(119, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(596, 3);
            this.panel1.TabIndex = 14;
            // 
            // textBoxDate
            // 
            this.textBoxDate.BackColor = System.Drawing.Color.White;
            this.textBoxDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDate.Location = new System.Drawing.Point(0, 0);
            this.textBoxDate.MaxLength = 50;
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.ReadOnly = true;
            this.textBoxDate.Size = new System.Drawing.Size(596, 14);
            this.textBoxDate.TabIndex = 12;
            this.textBoxDate.TabStop = false;
            // 
            // checkBoxAppendDate
            // 
            this.checkBoxAppendDate.AutoSize = true;
            this.checkBoxAppendDate.Location = new System.Drawing.Point(294, 71);
            this.checkBoxAppendDate.Name = "checkBoxAppendDate";
            this.checkBoxAppendDate.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAppendDate.TabIndex = 9;
            this.checkBoxAppendDate.UseVisualStyleBackColor = true;
            this.checkBoxAppendDate.CheckedChanged += new System.EventHandler(this.checkBoxAppendDate_CheckedChanged);
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAuthor.Location = new System.Drawing.Point(12, 52);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(104, 14);
            this.labelAuthor.TabIndex = 8;
            this.labelAuthor.Text = "Name for Comments";
            // 
            // textBoxAuthor
            // 
            this.textBoxAuthor.BackColor = System.Drawing.Color.White;
            this.textBoxAuthor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAuthor.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxAuthor.Location = new System.Drawing.Point(15, 68);
            this.textBoxAuthor.Name = "textBoxAuthor";
            this.textBoxAuthor.Size = new System.Drawing.Size(264, 20);
            this.textBoxAuthor.TabIndex = 7;
            this.textBoxAuthor.TextChanged += new System.EventHandler(this.textBoxAuthor_TextChanged);
            // 
            // textBoxCompany
            // 
            this.textBoxCompany.BackColor = System.Drawing.Color.FromArgb(200, 214, 232);
            this.textBoxCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxCompany.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCompany.ForeColor = System.Drawing.Color.Navy;
            this.textBoxCompany.Location = new System.Drawing.Point(152, 30);
            this.textBoxCompany.Name = "textBoxCompany";
            this.textBoxCompany.ReadOnly = true;
            this.textBoxCompany.Size = new System.Drawing.Size(322, 17);
            this.textBoxCompany.TabIndex = 6;
            this.textBoxCompany.TabStop = false;
            this.textBoxCompany.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonView
            // 
            this.buttonView.Enabled = false;
            this.buttonView.Location = new System.Drawing.Point(91, 28);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(55, 22);
            this.buttonView.TabIndex = 2;
            this.buttonView.Text = "View";
            this.buttonView.UseVisualStyleBackColor = true;
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Ticker";
            // 
            // textBoxTicker
            // 
            this.textBoxTicker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTicker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxTicker.Location = new System.Drawing.Point(15, 29);
            this.textBoxTicker.Name = "textBoxTicker";
            this.textBoxTicker.Size = new System.Drawing.Size(73, 20);
            this.textBoxTicker.TabIndex = 0;
            this.textBoxTicker.TextChanged += new System.EventHandler(this.textBoxTicker_TextChanged);
            // 
            // SharedComments
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(651, 337);
            this.Controls.Add(this.panelPad);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SharedComments";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comments";
            this.Shown += new System.EventHandler(this.SharedComments_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SharedComments_KeyDown);
            this.panelPad.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelCommentPad.ResumeLayout(false);
            this.panelCommentPad.PerformLayout();
            this.contextMenuStripComments.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelPad;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonView;
        private System.Windows.Forms.Label label1;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxTicker;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripComments;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxCompany;
        private System.Windows.Forms.Label labelAuthor;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxAuthor;
        private System.Windows.Forms.CheckBox checkBoxAppendDate;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Panel panelCommentPad;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imageListAction;
        private System.Windows.Forms.Panel panel1;
        private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxComments;
        private System.Windows.Forms.Button buttonDelete;
    }
}
