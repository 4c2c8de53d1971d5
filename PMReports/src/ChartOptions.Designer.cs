namespace PMReports
{
    partial class ChartOptions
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.lblSolidColor = new System.Windows.Forms.Label();
            this.cmdColor = new System.Windows.Forms.Button();
            this.chkBarsOneColor = new System.Windows.Forms.CheckBox();
            this.lblChartOptions = new System.Windows.Forms.Label();
            this.uePalette = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.lblBarsOneColor = new System.Windows.Forms.Label();
            this.lblPieCharts = new System.Windows.Forms.Label();
            this.lblGroupSectors = new System.Windows.Forms.Label();
            this.txtPieGrSectors = new System.Windows.Forms.TextBox();
            this.chkCombineGroups = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.uePalette)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSolidColor
            // 
            this.lblSolidColor.AutoSize = true;
            this.lblSolidColor.Location = new System.Drawing.Point(85, 185);
            this.lblSolidColor.Name = "lblSolidColor";
            this.lblSolidColor.Size = new System.Drawing.Size(63, 13);
            this.lblSolidColor.TabIndex = 33;
            this.lblSolidColor.Text = "Single Color";
            // 
            // cmdColor
            // 
            this.cmdColor.AutoSize = true;
            this.cmdColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdColor.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.cmdColor.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdColor.Location = new System.Drawing.Point(153, 181);
            this.cmdColor.Name = "cmdColor";
            this.cmdColor.Size = new System.Drawing.Size(41, 23);
            this.cmdColor.TabIndex = 31;
            this.cmdColor.Text = "Color";
            this.cmdColor.UseVisualStyleBackColor = false;
            this.cmdColor.Visible = false;
            this.cmdColor.Click += new System.EventHandler(this.cmdColor_Click);
            // 
            // chkBarsOneColor
            // 
            this.chkBarsOneColor.AutoSize = true;
            this.chkBarsOneColor.Location = new System.Drawing.Point(70, 185);
            this.chkBarsOneColor.Name = "chkBarsOneColor";
            this.chkBarsOneColor.Size = new System.Drawing.Size(15, 14);
            this.chkBarsOneColor.TabIndex = 29;
            this.chkBarsOneColor.UseVisualStyleBackColor = true;
            this.chkBarsOneColor.CheckedChanged += new System.EventHandler(this.chkSolidColor_CheckedChanged);
            // 
            // lblChartOptions
            // 
            this.lblChartOptions.AutoSize = true;
            this.lblChartOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChartOptions.Location = new System.Drawing.Point(3, 0);
            this.lblChartOptions.Name = "lblChartOptions";
            this.lblChartOptions.Size = new System.Drawing.Size(83, 13);
            this.lblChartOptions.TabIndex = 28;
            this.lblChartOptions.Text = "Color Options";
            // 
            // uePalette
            // 
            this.uePalette.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.Fastest;
            appearance1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.uePalette.Appearance = appearance1;
            this.uePalette.ColumnSpacing = 0;
            appearance3.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            this.uePalette.GroupSettings.AppearancesLarge.Appearance = appearance3;
            this.uePalette.GroupSettings.BorderStyleItemArea = Infragistics.Win.UIElementBorderStyle.None;
            this.uePalette.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.uePalette.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this.uePalette.GroupSettings.ItemAreaInnerMargins.Left = 4;
            this.uePalette.GroupSettings.ItemAreaInnerMargins.Right = 4;
            this.uePalette.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this.uePalette.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.uePalette.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.uePalette.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.uePalette.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.uePalette.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.uePalette.GroupSpacing = 0;
            this.uePalette.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColor2 = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uePalette.ItemSettings.AppearancesLarge.Appearance = appearance4;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uePalette.ItemSettings.AppearancesSmall.ActiveAppearance = appearance7;
            appearance8.BackColor = System.Drawing.Color.White;
            this.uePalette.ItemSettings.AppearancesSmall.Appearance = appearance8;
            this.uePalette.ItemSettings.AppearancesSmall.CheckedAppearance = appearance8;
            this.uePalette.ItemSettings.Height = 15;
            this.uePalette.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.uePalette.ItemSettings.Indent = 0;
            this.uePalette.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
            this.uePalette.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.StateButton;
            this.uePalette.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
            this.uePalette.Location = new System.Drawing.Point(0, 20);
            this.uePalette.Margin = new System.Windows.Forms.Padding(0);
            this.uePalette.Margins.Bottom = 0;
            this.uePalette.Margins.Left = 0;
            this.uePalette.Margins.Right = 0;
            this.uePalette.Margins.Top = 0;
            this.uePalette.Name = "uePalette";
            this.uePalette.NavigationAllowGroupReorder = false;
            this.uePalette.SettingsKey = "";
            this.uePalette.ShowDefaultContextMenu = false;
            this.uePalette.Size = new System.Drawing.Size(127, 158);
            this.uePalette.StateButtonCheckStyle = Infragistics.Win.UltraWinExplorerBar.StateButtonCheckStyle.CheckBox;
            this.uePalette.TabIndex = 47;
            this.uePalette.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.uePalette.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Outlook2002;
            this.uePalette.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.uePalette_ActiveItemChanged);
            this.uePalette.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.uePalette_GroupCollapsing);
            // 
            // lblBarsOneColor
            // 
            this.lblBarsOneColor.AutoSize = true;
            this.lblBarsOneColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarsOneColor.Location = new System.Drawing.Point(0, 183);
            this.lblBarsOneColor.Name = "lblBarsOneColor";
            this.lblBarsOneColor.Size = new System.Drawing.Size(70, 13);
            this.lblBarsOneColor.TabIndex = 48;
            this.lblBarsOneColor.Text = "Bar Charts:";
            // 
            // lblPieCharts
            // 
            this.lblPieCharts.AutoSize = true;
            this.lblPieCharts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPieCharts.Location = new System.Drawing.Point(0, 204);
            this.lblPieCharts.Name = "lblPieCharts";
            this.lblPieCharts.Size = new System.Drawing.Size(69, 13);
            this.lblPieCharts.TabIndex = 49;
            this.lblPieCharts.Text = "Pie Charts:";
            // 
            // lblGroupSectors
            // 
            this.lblGroupSectors.AutoSize = true;
            this.lblGroupSectors.Location = new System.Drawing.Point(85, 205);
            this.lblGroupSectors.Name = "lblGroupSectors";
            this.lblGroupSectors.Size = new System.Drawing.Size(84, 13);
            this.lblGroupSectors.TabIndex = 50;
            this.lblGroupSectors.Text = "Group Sectors <";
            // 
            // txtPieGrSectors
            // 
            this.txtPieGrSectors.Location = new System.Drawing.Point(168, 204);
            this.txtPieGrSectors.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtPieGrSectors.Name = "txtPieGrSectors";
            this.txtPieGrSectors.ShortcutsEnabled = false;
            this.txtPieGrSectors.Size = new System.Drawing.Size(26, 20);
            this.txtPieGrSectors.TabIndex = 51;
            this.txtPieGrSectors.Text = "3.5";
            this.txtPieGrSectors.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPieGrSectors.TextChanged += new System.EventHandler(this.txtPieGrSectors_TextChanged);
            // 
            // chkCombineGroups
            // 
            this.chkCombineGroups.AutoSize = true;
            this.chkCombineGroups.Location = new System.Drawing.Point(70, 205);
            this.chkCombineGroups.Name = "chkCombineGroups";
            this.chkCombineGroups.Size = new System.Drawing.Size(15, 14);
            this.chkCombineGroups.TabIndex = 52;
            this.chkCombineGroups.UseVisualStyleBackColor = true;
            this.chkCombineGroups.CheckedChanged += new System.EventHandler(this.chkCombineGroups_CheckedChanged);
            // 
            // ChartOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkCombineGroups);
            this.Controls.Add(this.txtPieGrSectors);
            this.Controls.Add(this.lblGroupSectors);
            this.Controls.Add(this.lblPieCharts);
            this.Controls.Add(this.lblBarsOneColor);
            this.Controls.Add(this.uePalette);
            this.Controls.Add(this.lblSolidColor);
            this.Controls.Add(this.cmdColor);
            this.Controls.Add(this.chkBarsOneColor);
            this.Controls.Add(this.lblChartOptions);
            this.Name = "ChartOptions";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Size = new System.Drawing.Size(195, 222);
            ((System.ComponentModel.ISupportInitialize)(this.uePalette)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSolidColor;
        private System.Windows.Forms.Button cmdColor;
        private System.Windows.Forms.CheckBox chkBarsOneColor;
        private System.Windows.Forms.Label lblChartOptions;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uePalette;
        private System.Windows.Forms.Label lblBarsOneColor;
        private System.Windows.Forms.Label lblPieCharts;
        private System.Windows.Forms.Label lblGroupSectors;
        private System.Windows.Forms.TextBox txtPieGrSectors;
        private System.Windows.Forms.CheckBox chkCombineGroups;
    }
}
