namespace DorteRo.commonGUI
{
    partial class RequestResponce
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
            this.dataSet1 = new System.Data.DataSet();
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dataGridViewZrl = new System.Windows.Forms.DataGridView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridViewStandard = new System.Windows.Forms.DataGridView();
            this.Request = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Responce = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonZRATIOS = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonCompositeCFGfile = new System.Windows.Forms.Button();
            this.buttonMFCnfFile = new System.Windows.Forms.Button();
            this.buttonEconomics = new System.Windows.Forms.Button();
            this.buttonIndicies = new System.Windows.Forms.Button();
            this.buttonAggCnfFile = new System.Windows.Forms.Button();
            this.buttonADRCnfFile = new System.Windows.Forms.Button();
            this.buttonStockCnfFile = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonDBDA = new System.Windows.Forms.Button();
            this.buttonDBZHE = new System.Windows.Forms.Button();
            this.buttonDBCMHIST = new System.Windows.Forms.Button();
            this.buttonDBDQ = new System.Windows.Forms.Button();
            this.buttonDBCM = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            this.panelTop.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZrl)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStandard)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupBox2);
            this.panelTop.Controls.Add(this.splitter1);
            this.panelTop.Controls.Add(this.groupBox1);
            this.panelTop.Controls.Add(this.panel1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(893, 596);
            this.panelTop.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dataGridViewZrl);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 194);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(893, 402);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Zlr";
            // 
            // dataGridViewZrl
            // 
            this.dataGridViewZrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewZrl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewZrl.Location = new System.Drawing.Point(6, 19);
            this.dataGridViewZrl.Name = "dataGridViewZrl";
            this.dataGridViewZrl.Size = new System.Drawing.Size(881, 277);
            this.dataGridViewZrl.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 189);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(893, 5);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dataGridViewStandard);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(893, 172);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Standard";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter_1);
            // 
            // dataGridViewStandard
            // 
            this.dataGridViewStandard.AllowUserToAddRows = false;
            this.dataGridViewStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewStandard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStandard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Request,
            this.Responce});
            this.dataGridViewStandard.Location = new System.Drawing.Point(6, 18);
            this.dataGridViewStandard.Name = "dataGridViewStandard";
            this.dataGridViewStandard.Size = new System.Drawing.Size(881, 147);
            this.dataGridViewStandard.TabIndex = 0;
            // 
            // Request
            // 
            this.Request.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Request.Frozen = true;
            this.Request.HeaderText = "Request";
            this.Request.Name = "Request";
            this.Request.Width = 72;
            // 
            // Responce
            // 
            this.Responce.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Responce.HeaderText = "Responce";
            this.Responce.Name = "Responce";
            this.Responce.Width = 81;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(893, 17);
            this.panel1.TabIndex = 3;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.groupBox5);
            this.panelBottom.Controls.Add(this.groupBox4);
            this.panelBottom.Controls.Add(this.groupBox3);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 496);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(893, 100);
            this.panelBottom.TabIndex = 1;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.buttonZRATIOS);
            this.groupBox5.Location = new System.Drawing.Point(695, 11);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(103, 82);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Ratios";
            // 
            // buttonZRATIOS
            // 
            this.buttonZRATIOS.Location = new System.Drawing.Point(11, 20);
            this.buttonZRATIOS.Name = "buttonZRATIOS";
            this.buttonZRATIOS.Size = new System.Drawing.Size(80, 23);
            this.buttonZRATIOS.TabIndex = 14;
            this.buttonZRATIOS.Text = "ZRATIOS";
            this.buttonZRATIOS.UseVisualStyleBackColor = true;
            this.buttonZRATIOS.Click += new System.EventHandler(this.buttonZRATIOS_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.buttonCompositeCFGfile);
            this.groupBox4.Controls.Add(this.buttonMFCnfFile);
            this.groupBox4.Controls.Add(this.buttonEconomics);
            this.groupBox4.Controls.Add(this.buttonIndicies);
            this.groupBox4.Controls.Add(this.buttonAggCnfFile);
            this.groupBox4.Controls.Add(this.buttonADRCnfFile);
            this.groupBox4.Controls.Add(this.buttonStockCnfFile);
            this.groupBox4.Location = new System.Drawing.Point(337, 11);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(352, 83);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Overlays";
            // 
            // buttonCompositeCFGfile
            // 
            this.buttonCompositeCFGfile.Location = new System.Drawing.Point(99, 21);
            this.buttonCompositeCFGfile.Name = "buttonCompositeCFGfile";
            this.buttonCompositeCFGfile.Size = new System.Drawing.Size(80, 23);
            this.buttonCompositeCFGfile.TabIndex = 12;
            this.buttonCompositeCFGfile.Text = "COMPOSITE";
            this.buttonCompositeCFGfile.UseVisualStyleBackColor = true;
            this.buttonCompositeCFGfile.Click += new System.EventHandler(this.buttonCompositeCFGfile_Click);
            // 
            // buttonMFCnfFile
            // 
            this.buttonMFCnfFile.Location = new System.Drawing.Point(185, 50);
            this.buttonMFCnfFile.Name = "buttonMFCnfFile";
            this.buttonMFCnfFile.Size = new System.Drawing.Size(80, 23);
            this.buttonMFCnfFile.TabIndex = 11;
            this.buttonMFCnfFile.Text = "MF";
            this.buttonMFCnfFile.UseVisualStyleBackColor = true;
            this.buttonMFCnfFile.Click += new System.EventHandler(this.buttonMFCnfFile_Click);
            // 
            // buttonEconomics
            // 
            this.buttonEconomics.Location = new System.Drawing.Point(99, 50);
            this.buttonEconomics.Name = "buttonEconomics";
            this.buttonEconomics.Size = new System.Drawing.Size(80, 23);
            this.buttonEconomics.TabIndex = 10;
            this.buttonEconomics.Text = "ECONOMICS";
            this.buttonEconomics.UseVisualStyleBackColor = true;
            this.buttonEconomics.Click += new System.EventHandler(this.buttonEconomics_Click);
            // 
            // buttonIndicies
            // 
            this.buttonIndicies.Location = new System.Drawing.Point(13, 50);
            this.buttonIndicies.Name = "buttonIndicies";
            this.buttonIndicies.Size = new System.Drawing.Size(80, 23);
            this.buttonIndicies.TabIndex = 9;
            this.buttonIndicies.Text = "INDICES";
            this.buttonIndicies.UseVisualStyleBackColor = true;
            this.buttonIndicies.Click += new System.EventHandler(this.buttonIndicies_Click);
            // 
            // buttonAggCnfFile
            // 
            this.buttonAggCnfFile.Location = new System.Drawing.Point(185, 21);
            this.buttonAggCnfFile.Name = "buttonAggCnfFile";
            this.buttonAggCnfFile.Size = new System.Drawing.Size(80, 23);
            this.buttonAggCnfFile.TabIndex = 8;
            this.buttonAggCnfFile.Text = "AGG";
            this.buttonAggCnfFile.UseVisualStyleBackColor = true;
            this.buttonAggCnfFile.Click += new System.EventHandler(this.buttonAggCnfFile_Click);
            // 
            // buttonADRCnfFile
            // 
            this.buttonADRCnfFile.Location = new System.Drawing.Point(271, 21);
            this.buttonADRCnfFile.Name = "buttonADRCnfFile";
            this.buttonADRCnfFile.Size = new System.Drawing.Size(80, 23);
            this.buttonADRCnfFile.TabIndex = 7;
            this.buttonADRCnfFile.Text = "ADR";
            this.buttonADRCnfFile.UseVisualStyleBackColor = true;
            this.buttonADRCnfFile.Click += new System.EventHandler(this.buttonADRCnfFile_Click);
            // 
            // buttonStockCnfFile
            // 
            this.buttonStockCnfFile.Location = new System.Drawing.Point(13, 21);
            this.buttonStockCnfFile.Name = "buttonStockCnfFile";
            this.buttonStockCnfFile.Size = new System.Drawing.Size(80, 23);
            this.buttonStockCnfFile.TabIndex = 6;
            this.buttonStockCnfFile.Text = "STOCK";
            this.buttonStockCnfFile.UseVisualStyleBackColor = true;
            this.buttonStockCnfFile.Click += new System.EventHandler(this.buttonStockFiles_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.buttonDBDA);
            this.groupBox3.Controls.Add(this.buttonDBZHE);
            this.groupBox3.Controls.Add(this.buttonDBCMHIST);
            this.groupBox3.Controls.Add(this.buttonDBDQ);
            this.groupBox3.Controls.Add(this.buttonDBCM);
            this.groupBox3.Location = new System.Drawing.Point(47, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(284, 83);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Databases";
            // 
            // buttonDBDA
            // 
            this.buttonDBDA.Location = new System.Drawing.Point(100, 48);
            this.buttonDBDA.Name = "buttonDBDA";
            this.buttonDBDA.Size = new System.Drawing.Size(80, 23);
            this.buttonDBDA.TabIndex = 14;
            this.buttonDBDA.Text = "DBDA";
            this.buttonDBDA.UseVisualStyleBackColor = true;
            this.buttonDBDA.Click += new System.EventHandler(this.buttonDBDA_Click);
            // 
            // buttonDBZHE
            // 
            this.buttonDBZHE.Location = new System.Drawing.Point(17, 48);
            this.buttonDBZHE.Name = "buttonDBZHE";
            this.buttonDBZHE.Size = new System.Drawing.Size(80, 23);
            this.buttonDBZHE.TabIndex = 12;
            this.buttonDBZHE.Text = "DBZHE";
            this.buttonDBZHE.UseVisualStyleBackColor = true;
            this.buttonDBZHE.Click += new System.EventHandler(this.buttonDBZHE_Click);
            // 
            // buttonDBCMHIST
            // 
            this.buttonDBCMHIST.Location = new System.Drawing.Point(100, 21);
            this.buttonDBCMHIST.Name = "buttonDBCMHIST";
            this.buttonDBCMHIST.Size = new System.Drawing.Size(80, 23);
            this.buttonDBCMHIST.TabIndex = 11;
            this.buttonDBCMHIST.Text = "DBCMHIST";
            this.buttonDBCMHIST.UseVisualStyleBackColor = true;
            this.buttonDBCMHIST.Click += new System.EventHandler(this.buttonDBCMHIST_Click);
            // 
            // buttonDBDQ
            // 
            this.buttonDBDQ.Location = new System.Drawing.Point(183, 21);
            this.buttonDBDQ.Name = "buttonDBDQ";
            this.buttonDBDQ.Size = new System.Drawing.Size(80, 23);
            this.buttonDBDQ.TabIndex = 10;
            this.buttonDBDQ.Text = "DBDQ";
            this.buttonDBDQ.UseVisualStyleBackColor = true;
            this.buttonDBDQ.Click += new System.EventHandler(this.buttonDBDQ_Click);
            // 
            // buttonDBCM
            // 
            this.buttonDBCM.Location = new System.Drawing.Point(17, 21);
            this.buttonDBCM.Name = "buttonDBCM";
            this.buttonDBCM.Size = new System.Drawing.Size(80, 23);
            this.buttonDBCM.TabIndex = 9;
            this.buttonDBCM.Text = "DBCM";
            this.buttonDBCM.UseVisualStyleBackColor = true;
            this.buttonDBCM.Click += new System.EventHandler(this.buttonDBCM_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(806, 70);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // RequestResponce
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(893, 596);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(801, 632);
            this.Name = "RequestResponce";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Request - Responce";
            this.Load += new System.EventHandler(this.RequestResponce_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RequestResponce_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZrl)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStandard)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Data.DataSet dataSet1;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dataGridViewZrl;
        private System.Windows.Forms.DataGridView dataGridViewStandard;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonAggCnfFile;
        private System.Windows.Forms.Button buttonADRCnfFile;
        private System.Windows.Forms.Button buttonStockCnfFile;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonDBDA;
        private System.Windows.Forms.Button buttonDBZHE;
        private System.Windows.Forms.Button buttonDBCMHIST;
        private System.Windows.Forms.Button buttonDBDQ;
        private System.Windows.Forms.Button buttonDBCM;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button buttonZRATIOS;
        private System.Windows.Forms.DataGridViewTextBoxColumn Request;
        private System.Windows.Forms.DataGridViewTextBoxColumn Responce;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonEconomics;
        private System.Windows.Forms.Button buttonIndicies;
        private System.Windows.Forms.Button buttonMFCnfFile;
        private System.Windows.Forms.Button buttonCompositeCFGfile;
    }
}
