namespace SolbeTix.Controls
{
    partial class BenchmarkConstrainControl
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
            this.labelBenchmark = new System.Windows.Forms.Label();
            this.comboBoxBenchmark = new System.Windows.Forms.ComboBox();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.labelEndDate = new System.Windows.Forms.Label();
            this.labelStartDate = new System.Windows.Forms.Label();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.comboBoxHistory = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelAccountAsBenchmark = new System.Windows.Forms.Label();
            this.comboBoxModelHistory = new System.Windows.Forms.ComboBox();
            this.panelAtributionTimePad = new System.Windows.Forms.Panel();
            this.panelAttTitle = new System.Windows.Forms.Panel();
            this.panelAtributionTimePad.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelBenchmark
            // 
            this.labelBenchmark.Location = new System.Drawing.Point(2, 3);
            this.labelBenchmark.Name = "labelBenchmark";
            this.labelBenchmark.Size = new System.Drawing.Size(82, 16);
            this.labelBenchmark.TabIndex = 62;
            this.labelBenchmark.Text = "Benchmark:";
            // 
            // comboBoxBenchmark
            // 
            this.comboBoxBenchmark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBenchmark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxBenchmark.ItemHeight = 13;
            this.comboBoxBenchmark.Location = new System.Drawing.Point(4, 17);
            this.comboBoxBenchmark.MaxDropDownItems = 15;
            this.comboBoxBenchmark.Name = "comboBoxBenchmark";
            this.comboBoxBenchmark.Size = new System.Drawing.Size(129, 21);
            this.comboBoxBenchmark.TabIndex = 64;
            this.comboBoxBenchmark.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxBenchmark_DrawItem);
            this.comboBoxBenchmark.SelectedIndexChanged += new System.EventHandler(this.comboBoxBenchmark_SelectedIndexChanged);
            this.comboBoxBenchmark.MouseEnter += new System.EventHandler(this.comboBoxBenchmark_MouseEnter);
            this.comboBoxBenchmark.MouseLeave += new System.EventHandler(this.comboBoxBenchmark_MouseLeave);
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(349, 17);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(78, 20);
            this.dateTimePickerEnd.TabIndex = 71;
            this.dateTimePickerEnd.Visible = false;
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStart.Location = new System.Drawing.Point(265, 17);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(78, 20);
            this.dateTimePickerStart.TabIndex = 70;
            this.dateTimePickerStart.Visible = false;
            // 
            // labelEndDate
            // 
            this.labelEndDate.AutoSize = true;
            this.labelEndDate.Location = new System.Drawing.Point(346, 2);
            this.labelEndDate.Name = "labelEndDate";
            this.labelEndDate.Size = new System.Drawing.Size(55, 13);
            this.labelEndDate.TabIndex = 74;
            this.labelEndDate.Text = "End Date:";
            this.labelEndDate.Visible = false;
            // 
            // labelStartDate
            // 
            this.labelStartDate.AutoSize = true;
            this.labelStartDate.Location = new System.Drawing.Point(262, 2);
            this.labelStartDate.Name = "labelStartDate";
            this.labelStartDate.Size = new System.Drawing.Size(58, 13);
            this.labelStartDate.TabIndex = 73;
            this.labelStartDate.Text = "Start Date:";
            this.labelStartDate.Visible = false;
            // 
            // labelFrequency
            // 
            this.labelFrequency.AutoSize = true;
            this.labelFrequency.Location = new System.Drawing.Point(139, 3);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new System.Drawing.Size(66, 13);
            this.labelFrequency.TabIndex = 72;
            this.labelFrequency.Text = "Time Period:";
            // 
            // comboBoxHistory
            // 
            this.comboBoxHistory.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHistory.Enabled = false;
            this.comboBoxHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxHistory.ItemHeight = 15;
            this.comboBoxHistory.Items.AddRange(new object[] {
            "Current"});
            this.comboBoxHistory.Location = new System.Drawing.Point(142, 17);
            this.comboBoxHistory.MaxDropDownItems = 15;
            this.comboBoxHistory.Name = "comboBoxHistory";
            this.comboBoxHistory.Size = new System.Drawing.Size(86, 23);
            this.comboBoxHistory.TabIndex = 69;
            this.comboBoxHistory.DropDown += new System.EventHandler(this.comboBoxHistory_DropDown);
            this.comboBoxHistory.SelectedIndexChanged += new System.EventHandler(this.comboBoxHistory_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(438, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(3, 50);
            this.label1.TabIndex = 75;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // labelAccountAsBenchmark
            // 
            this.labelAccountAsBenchmark.BackColor = System.Drawing.Color.White;
            this.labelAccountAsBenchmark.Location = new System.Drawing.Point(4, 19);
            this.labelAccountAsBenchmark.Name = "labelAccountAsBenchmark";
            this.labelAccountAsBenchmark.Size = new System.Drawing.Size(128, 19);
            this.labelAccountAsBenchmark.TabIndex = 76;
            this.labelAccountAsBenchmark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAccountAsBenchmark.Click += new System.EventHandler(this.labelAccountAsBenchmark_Click);
            // 
            // comboBoxModelHistory
            // 
            this.comboBoxModelHistory.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxModelHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModelHistory.Enabled = false;
            this.comboBoxModelHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxModelHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxModelHistory.ItemHeight = 15;
            this.comboBoxModelHistory.Items.AddRange(new object[] {
            "Current"});
            this.comboBoxModelHistory.Location = new System.Drawing.Point(142, 17);
            this.comboBoxModelHistory.MaxDropDownItems = 15;
            this.comboBoxModelHistory.Name = "comboBoxModelHistory";
            this.comboBoxModelHistory.Size = new System.Drawing.Size(86, 23);
            this.comboBoxModelHistory.TabIndex = 77;
            this.comboBoxModelHistory.SelectedIndexChanged += new System.EventHandler(this.comboBoxModelHistory_SelectedIndexChanged);
            // 
            // panelAtributionTimePad
            // 
            this.panelAtributionTimePad.Controls.Add(this.panelAttTitle);
            this.panelAtributionTimePad.Location = new System.Drawing.Point(139, -2);
            this.panelAtributionTimePad.Name = "panelAtributionTimePad";
            this.panelAtributionTimePad.Size = new System.Drawing.Size(135, 50);
            this.panelAtributionTimePad.TabIndex = 78;
            this.panelAtributionTimePad.Visible = false;
            // 
            // panelAttTitle
            // 
            this.panelAttTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelAttTitle.Location = new System.Drawing.Point(3, -1);
            this.panelAttTitle.Name = "panelAttTitle";
            this.panelAttTitle.Size = new System.Drawing.Size(126, 55);
            this.panelAttTitle.TabIndex = 22;
            this.panelAttTitle.MouseHover += new System.EventHandler(this.panelAttTitle_MouseHover);
            // 
            // BenchmarkConstrainControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.Controls.Add(this.comboBoxBenchmark);
            this.Controls.Add(this.comboBoxModelHistory);
            this.Controls.Add(this.comboBoxHistory);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePickerEnd);
            this.Controls.Add(this.dateTimePickerStart);
            this.Controls.Add(this.labelEndDate);
            this.Controls.Add(this.labelStartDate);
            this.Controls.Add(this.labelFrequency);
            this.Controls.Add(this.labelBenchmark);
            this.Controls.Add(this.labelAccountAsBenchmark);
            this.Controls.Add(this.panelAtributionTimePad);
            this.Name = "BenchmarkConstrainControl";
            this.Size = new System.Drawing.Size(441, 50);
            this.panelAtributionTimePad.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelBenchmark;
        public System.Windows.Forms.ComboBox comboBoxBenchmark;
        public System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        public System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label labelEndDate;
        private System.Windows.Forms.Label labelStartDate;
        private System.Windows.Forms.Label labelFrequency;
        public System.Windows.Forms.ComboBox comboBoxHistory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.Label labelAccountAsBenchmark;
        public System.Windows.Forms.ComboBox comboBoxModelHistory;
        private System.Windows.Forms.Panel panelAtributionTimePad;
        private System.Windows.Forms.Panel panelAttTitle;
    }
}
