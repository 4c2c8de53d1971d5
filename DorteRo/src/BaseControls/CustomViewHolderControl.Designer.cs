namespace DorteRo.BaseControls
{
    partial class CustomViewHolderControl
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

        private void InitializeComponent()
        {
            this.splitContainerPad = new System.Windows.Forms.SplitContainer();
            this.splitContainerTop = new System.Windows.Forms.SplitContainer();
            this.panelTL = new System.Windows.Forms.Panel();
            this.panelTR = new System.Windows.Forms.Panel();
            this.splitContainerBottom = new System.Windows.Forms.SplitContainer();
            this.panelBL = new System.Windows.Forms.Panel();
            this.panelBR = new System.Windows.Forms.Panel();
            this.screenPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPad)).BeginInit();
            this.splitContainerPad.Panel1.SuspendLayout();
            this.splitContainerPad.Panel2.SuspendLayout();
            this.splitContainerPad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).BeginInit();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBottom)).BeginInit();
            this.splitContainerBottom.Panel1.SuspendLayout();
            this.splitContainerBottom.Panel2.SuspendLayout();
            this.splitContainerBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerPad
            // 
            this.splitContainerPad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainerPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerPad.Location = new System.Drawing.Point(0, 0);
            this.splitContainerPad.Name = "splitContainerPad";
            this.splitContainerPad.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerPad.Panel1
            // 
            this.splitContainerPad.Panel1.Controls.Add(this.splitContainerTop);
            this.splitContainerPad.Panel1MinSize = 2;
            // 
            // splitContainerPad.Panel2
            // 
            this.splitContainerPad.Panel2.Controls.Add(this.splitContainerBottom);
            this.splitContainerPad.Panel2MinSize = 2;
            this.splitContainerPad.Size = new System.Drawing.Size(903, 799);
            this.splitContainerPad.SplitterDistance = 407;
            this.splitContainerPad.TabIndex = 0;
            this.splitContainerPad.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerPad_SplitterMoved);
            this.splitContainerPad.Resize += new System.EventHandler(this.splitContainerPad_Resize);
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainerTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTop.Name = "splitContainerTop";
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.splitContainerTop.Panel1.Controls.Add(this.panelTL);
            this.splitContainerTop.Panel1MinSize = 2;
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.splitContainerTop.Panel2.Controls.Add(this.panelTR);
            this.splitContainerTop.Panel2MinSize = 2;
            this.splitContainerTop.Size = new System.Drawing.Size(903, 407);
            this.splitContainerTop.SplitterDistance = 444;
            this.splitContainerTop.TabIndex = 0;
            this.splitContainerTop.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerTop_SplitterMoved);
            this.splitContainerTop.Resize += new System.EventHandler(this.splitContainerTop_Resize);
            // 
            // panelTL
            // 
            this.panelTL.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelTL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTL.Location = new System.Drawing.Point(0, 0);
            this.panelTL.Name = "panelTL";
            this.panelTL.Size = new System.Drawing.Size(444, 407);
            this.panelTL.TabIndex = 0;
            // 
            // panelTR
            // 
            this.panelTR.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelTR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTR.Location = new System.Drawing.Point(0, 0);
            this.panelTR.Name = "panelTR";
            this.panelTR.Size = new System.Drawing.Size(455, 407);
            this.panelTR.TabIndex = 0;
            // 
            // splitContainerBottom
            // 
            this.splitContainerBottom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainerBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerBottom.Location = new System.Drawing.Point(0, 0);
            this.splitContainerBottom.Name = "splitContainerBottom";
            // 
            // splitContainerBottom.Panel1
            // 
            this.splitContainerBottom.Panel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.splitContainerBottom.Panel1.Controls.Add(this.panelBL);
            this.splitContainerBottom.Panel1MinSize = 2;
            // 
            // splitContainerBottom.Panel2
            // 
            this.splitContainerBottom.Panel2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.splitContainerBottom.Panel2.Controls.Add(this.panelBR);
            this.splitContainerBottom.Panel2MinSize = 2;
            this.splitContainerBottom.Size = new System.Drawing.Size(903, 388);
            this.splitContainerBottom.SplitterDistance = 443;
            this.splitContainerBottom.TabIndex = 0;
            this.splitContainerBottom.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerBottom_SplitterMoved);
            this.splitContainerBottom.Resize += new System.EventHandler(this.splitContainerBottom_Resize);
            // 
            // panelBL
            // 
            this.panelBL.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelBL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBL.Location = new System.Drawing.Point(0, 0);
            this.panelBL.Name = "panelBL";
            this.panelBL.Size = new System.Drawing.Size(443, 388);
            this.panelBL.TabIndex = 0;
            // 
            // panelBR
            // 
            this.panelBR.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelBR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBR.Location = new System.Drawing.Point(0, 0);
            this.panelBR.Name = "panelBR";
            this.panelBR.Size = new System.Drawing.Size(456, 388);
            this.panelBR.TabIndex = 0;
            // 
            // screenPanel
            // 
            this.screenPanel.BackColor = System.Drawing.Color.LightSteelBlue;
            this.screenPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.screenPanel.Location = new System.Drawing.Point(0, 0);
            this.screenPanel.Name = "screenPanel";
            this.screenPanel.Size = new System.Drawing.Size(903, 799);
            this.screenPanel.TabIndex = 0;
            // 
            // CustomViewHolderControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitContainerPad);
            this.Controls.Add(this.screenPanel);
            this.Name = "CustomViewHolderControl";
            this.Size = new System.Drawing.Size(903, 799);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
            this.splitContainerPad.Panel1.ResumeLayout(false);
            this.splitContainerPad.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerPad)).EndInit();
            this.splitContainerPad.ResumeLayout(false);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).EndInit();
            this.splitContainerTop.ResumeLayout(false);
            this.splitContainerBottom.Panel1.ResumeLayout(false);
            this.splitContainerBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerBottom)).EndInit();
            this.splitContainerBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.SplitContainer splitContainerPad;
        public System.Windows.Forms.SplitContainer splitContainerTop;
        public System.Windows.Forms.SplitContainer splitContainerBottom;
        private System.Windows.Forms.Panel screenPanel;
        public System.Windows.Forms.Panel panelTL;
        public System.Windows.Forms.Panel panelTR;
        public System.Windows.Forms.Panel panelBL;
        public System.Windows.Forms.Panel panelBR;
    }
}
