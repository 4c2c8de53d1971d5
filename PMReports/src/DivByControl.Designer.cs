namespace PMReports
{
    partial class DivBy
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
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DivBy));
            this.lblFractiles = new System.Windows.Forms.Label();
            this.cmdSet = new System.Windows.Forms.Button();
            this.txtFractiles = new System.Windows.Forms.TextBox();
            this.tblIntervals = new FarPoint.Win.Spread.FpSpread();
            this.shtIntervals = new FarPoint.Win.Spread.SheetView();
            this.pnlTableButtons = new System.Windows.Forms.Panel();
            this.cmdPlusInterval = new System.Windows.Forms.Button();
            this.imageButtons = new System.Windows.Forms.ImageList(this.components);
            this.cmdEditInterval = new System.Windows.Forms.Button();
            this.cmdMinusInterval = new System.Windows.Forms.Button();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.rbItem = new System.Windows.Forms.RadioButton();
            this.lblDiversify = new System.Windows.Forms.Label();
            this.cmbGroupBy = new System.Windows.Forms.ComboBox();
            this.rbClassification = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.tblIntervals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shtIntervals)).BeginInit();
            this.pnlTableButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFractiles
            // 
            this.lblFractiles.AutoSize = true;
            this.lblFractiles.Location = new System.Drawing.Point(92, 77);
            this.lblFractiles.Name = "lblFractiles";
            this.lblFractiles.Size = new System.Drawing.Size(49, 13);
            this.lblFractiles.TabIndex = 76;
            this.lblFractiles.Text = "Fractiles:";
            // 
            // cmdSet
            // 
            this.cmdSet.Location = new System.Drawing.Point(286, 77);
            this.cmdSet.Name = "cmdSet";
            this.cmdSet.Size = new System.Drawing.Size(46, 23);
            this.cmdSet.TabIndex = 75;
            this.cmdSet.Text = "Set";
            this.cmdSet.UseVisualStyleBackColor = true;
            this.cmdSet.Click += new System.EventHandler(this.cmdSet_Click);
            // 
            // txtFractiles
            // 
            this.txtFractiles.Location = new System.Drawing.Point(147, 77);
            this.txtFractiles.Name = "txtFractiles";
            this.txtFractiles.Size = new System.Drawing.Size(128, 20);
            this.txtFractiles.TabIndex = 74;
            // 
            // tblIntervals
            // 
            this.tblIntervals.AccessibleDescription = "tblPortfolio, Sheet1, Row 0, Column 0, ";
            this.tblIntervals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblIntervals.AutoClipboard = false;
            this.tblIntervals.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tblIntervals.CellNoteIndicatorVisible = false;
            this.tblIntervals.ClipboardOptions = FarPoint.Win.Spread.ClipboardOptions.AllHeaders;
            this.tblIntervals.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.tblIntervals.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
            this.tblIntervals.Location = new System.Drawing.Point(2, 132);
            this.tblIntervals.Name = "tblIntervals";
            this.tblIntervals.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.tblIntervals.ScrollBarShowMax = false;
            this.tblIntervals.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Horizontal;
            this.tblIntervals.SelectionBlockOptions = ((FarPoint.Win.Spread.SelectionBlockOptions)((FarPoint.Win.Spread.SelectionBlockOptions.Cells | FarPoint.Win.Spread.SelectionBlockOptions.Rows)));
            this.tblIntervals.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.shtIntervals});
            this.tblIntervals.Size = new System.Drawing.Size(458, 299);
            this.tblIntervals.TabIndex = 73;
            this.tblIntervals.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.tblIntervals.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.tblIntervals_SelectionChanged);
            this.tblIntervals.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.tblIntervals_LeaveCell);
            this.tblIntervals.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.tblIntervals_CellClick);
            // 
            // shtIntervals
            // 
            this.shtIntervals.Reset();
            this.shtIntervals.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.shtIntervals.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.shtIntervals.ColumnCount = 0;
            this.shtIntervals.RowCount = 0;
            this.shtIntervals.ActiveColumnIndex = -1;
            this.shtIntervals.ActiveRowIndex = -1;
            this.shtIntervals.AllowNoteEdit = false;
            this.shtIntervals.AlternatingRows.Get(1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.shtIntervals.AutoCalculation = false;
            this.shtIntervals.AutoGenerateColumns = false;
            this.shtIntervals.AutoSortFrozenRows = false;
            this.shtIntervals.AutoSortTrailingFrozenRows = false;
            this.shtIntervals.AutoUpdateNotes = false;
            this.shtIntervals.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.shtIntervals.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Black;
            this.shtIntervals.ColumnFooter.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.shtIntervals.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.shtIntervals.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.shtIntervals.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.shtIntervals.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.shtIntervals.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.shtIntervals.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Black;
            this.shtIntervals.ColumnFooterSheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.shtIntervals.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.shtIntervals.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.shtIntervals.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.shtIntervals.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.shtIntervals.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.shtIntervals.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.shtIntervals.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.LightGray;
            this.shtIntervals.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.shtIntervals.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.shtIntervals.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.shtIntervals.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            textCellType1.Multiline = true;
            this.shtIntervals.ColumnHeader.DefaultStyle.Renderer = textCellType1;
            this.shtIntervals.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.shtIntervals.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.shtIntervals.ColumnHeader.Rows.Get(0).Height = 33F;
            this.shtIntervals.ColumnHeader.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.shtIntervals.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.shtIntervals.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.shtIntervals.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.shtIntervals.DefaultStyle.Parent = "DataAreaDefault";
            this.shtIntervals.GrayAreaBackColor = System.Drawing.Color.LightGray;
            this.shtIntervals.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.DimGray);
            this.shtIntervals.PreviewRowInfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.shtIntervals.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.shtIntervals.RowHeader.Columns.Default.Resizable = false;
            this.shtIntervals.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.shtIntervals.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.LightGray;
            this.shtIntervals.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.shtIntervals.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.shtIntervals.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.shtIntervals.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.shtIntervals.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.shtIntervals.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.shtIntervals.RowHeader.Visible = false;
            this.shtIntervals.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.shtIntervals.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.shtIntervals.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.shtIntervals.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            this.shtIntervals.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.shtIntervals.SheetCornerStyle.BackColor = System.Drawing.Color.Transparent;
            this.shtIntervals.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.shtIntervals.SheetCornerStyle.ForeColor = System.Drawing.Color.Black;
            this.shtIntervals.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.shtIntervals.SheetCornerStyle.Parent = "HeaderDefault";
            this.shtIntervals.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.shtIntervals.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // pnlTableButtons
            // 
            this.pnlTableButtons.Controls.Add(this.cmdPlusInterval);
            this.pnlTableButtons.Controls.Add(this.cmdEditInterval);
            this.pnlTableButtons.Controls.Add(this.cmdMinusInterval);
            this.pnlTableButtons.Location = new System.Drawing.Point(180, 103);
            this.pnlTableButtons.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTableButtons.Name = "pnlTableButtons";
            this.pnlTableButtons.Size = new System.Drawing.Size(122, 22);
            this.pnlTableButtons.TabIndex = 72;
            // 
            // cmdPlusInterval
            // 
            this.cmdPlusInterval.AutoSize = true;
            this.cmdPlusInterval.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdPlusInterval.Enabled = false;
            this.cmdPlusInterval.FlatAppearance.BorderSize = 0;
            this.cmdPlusInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPlusInterval.ImageKey = "Apply2.ico";
            this.cmdPlusInterval.ImageList = this.imageButtons;
            this.cmdPlusInterval.Location = new System.Drawing.Point(0, 0);
            this.cmdPlusInterval.Name = "cmdPlusInterval";
            this.cmdPlusInterval.Size = new System.Drawing.Size(24, 24);
            this.cmdPlusInterval.TabIndex = 10;
            this.cmdPlusInterval.UseVisualStyleBackColor = true;
            this.cmdPlusInterval.Click += new System.EventHandler(this.cmdPlusInterval_Click);
            // 
            // imageButtons
            // 
            this.imageButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageButtons.ImageStream")));
            this.imageButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageButtons.Images.SetKeyName(0, "Plus");
            this.imageButtons.Images.SetKeyName(1, "Minus.ico");
            this.imageButtons.Images.SetKeyName(2, "Up1.ico");
            this.imageButtons.Images.SetKeyName(3, "Down.ico");
            this.imageButtons.Images.SetKeyName(4, "Insert.ico");
            this.imageButtons.Images.SetKeyName(5, "Format.ico");
            this.imageButtons.Images.SetKeyName(6, "Left.ico");
            this.imageButtons.Images.SetKeyName(7, "Right.ico");
            this.imageButtons.Images.SetKeyName(8, "Find.ico");
            this.imageButtons.Images.SetKeyName(9, "Edit.ico");
            this.imageButtons.Images.SetKeyName(10, "Format1.ico");
            this.imageButtons.Images.SetKeyName(11, "Global Navigation ZRS5-1a-inactive-forward.bmp");
            this.imageButtons.Images.SetKeyName(12, "Apply2.ico");
            this.imageButtons.Images.SetKeyName(13, "Clear1.ico");
            this.imageButtons.Images.SetKeyName(14, "Edit1.ico");
            this.imageButtons.Images.SetKeyName(15, "EDIT2.ico");
            this.imageButtons.Images.SetKeyName(16, "lookup-blue2.bmp");
            this.imageButtons.Images.SetKeyName(17, "Global Navigation ZRS5-1a-inactive-hide1.bmp");
            this.imageButtons.Images.SetKeyName(18, "Global Navigation ZRS5-1a-inactive-expand.bmp");
            this.imageButtons.Images.SetKeyName(19, "Global Navigation ZRS5-1a-active-hide1.bmp");
            this.imageButtons.Images.SetKeyName(20, "Global Navigation ZRS5-1a-active-expand.bmp");
            this.imageButtons.Images.SetKeyName(21, "Global Navigation ZRS5-1a-active-forward.bmp");
            this.imageButtons.Images.SetKeyName(22, "Global Navigation ZRS5-1a-inactive-forward.bmp");
            this.imageButtons.Images.SetKeyName(23, "Global Navigation ZRS5-1a-inactive-back.bmp");
            this.imageButtons.Images.SetKeyName(24, "Global Navigation ZRS5-1a-active-back.bmp");
            this.imageButtons.Images.SetKeyName(25, "Global Navigation ZRS5-1a-active-replace.bmp");
            this.imageButtons.Images.SetKeyName(26, "Global Navigation ZRS5-1a-inactive-replace.bmp");
            this.imageButtons.Images.SetKeyName(27, "Favorite+.ico");
            // 
            // cmdEditInterval
            // 
            this.cmdEditInterval.AutoSize = true;
            this.cmdEditInterval.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdEditInterval.Enabled = false;
            this.cmdEditInterval.FlatAppearance.BorderSize = 0;
            this.cmdEditInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEditInterval.ImageKey = "EDIT2.ico";
            this.cmdEditInterval.ImageList = this.imageButtons;
            this.cmdEditInterval.Location = new System.Drawing.Point(94, 0);
            this.cmdEditInterval.Name = "cmdEditInterval";
            this.cmdEditInterval.Size = new System.Drawing.Size(24, 24);
            this.cmdEditInterval.TabIndex = 9;
            this.cmdEditInterval.UseVisualStyleBackColor = true;
            this.cmdEditInterval.Visible = false;
            // 
            // cmdMinusInterval
            // 
            this.cmdMinusInterval.AutoSize = true;
            this.cmdMinusInterval.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cmdMinusInterval.Enabled = false;
            this.cmdMinusInterval.FlatAppearance.BorderSize = 0;
            this.cmdMinusInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMinusInterval.ImageKey = "Clear1.ico";
            this.cmdMinusInterval.ImageList = this.imageButtons;
            this.cmdMinusInterval.Location = new System.Drawing.Point(46, 0);
            this.cmdMinusInterval.Name = "cmdMinusInterval";
            this.cmdMinusInterval.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmdMinusInterval.Size = new System.Drawing.Size(24, 24);
            this.cmdMinusInterval.TabIndex = 4;
            this.cmdMinusInterval.UseVisualStyleBackColor = true;
            this.cmdMinusInterval.Click += new System.EventHandler(this.cmdMinusInterval_Click);
            // 
            // txtItem
            // 
            this.txtItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtItem.Enabled = false;
            this.txtItem.Location = new System.Drawing.Point(95, 45);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(351, 20);
            this.txtItem.TabIndex = 71;
            // 
            // rbItem
            // 
            this.rbItem.AutoSize = true;
            this.rbItem.Location = new System.Drawing.Point(5, 45);
            this.rbItem.Name = "rbItem";
            this.rbItem.Size = new System.Drawing.Size(45, 17);
            this.rbItem.TabIndex = 70;
            this.rbItem.TabStop = true;
            this.rbItem.Text = "Item";
            this.rbItem.UseVisualStyleBackColor = true;
            this.rbItem.CheckedChanged += new System.EventHandler(this.rbItem_CheckedChanged);
            // 
            // lblDiversify
            // 
            this.lblDiversify.AutoSize = true;
            this.lblDiversify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
            | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiversify.Location = new System.Drawing.Point(2, 8);
            this.lblDiversify.Name = "lblDiversify";
            this.lblDiversify.Size = new System.Drawing.Size(73, 13);
            this.lblDiversify.TabIndex = 69;
            this.lblDiversify.Text = "Diversify by";
            // 
            // cmbGroupBy
            // 
            this.cmbGroupBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGroupBy.FormattingEnabled = true;
            this.cmbGroupBy.Location = new System.Drawing.Point(95, 22);
            this.cmbGroupBy.Name = "cmbGroupBy";
            this.cmbGroupBy.Size = new System.Drawing.Size(351, 21);
            this.cmbGroupBy.TabIndex = 68;
            this.cmbGroupBy.SelectedIndexChanged += new System.EventHandler(this.cmbGroupBy_SelectedIndexChanged);
            // 
            // rbClassification
            // 
            this.rbClassification.AutoSize = true;
            this.rbClassification.Checked = true;
            this.rbClassification.Location = new System.Drawing.Point(5, 25);
            this.rbClassification.Name = "rbClassification";
            this.rbClassification.Size = new System.Drawing.Size(86, 17);
            this.rbClassification.TabIndex = 67;
            this.rbClassification.TabStop = true;
            this.rbClassification.Text = "Classification";
            this.rbClassification.UseVisualStyleBackColor = true;
            // 
            // DivBy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFractiles);
            this.Controls.Add(this.cmdSet);
            this.Controls.Add(this.txtFractiles);
            this.Controls.Add(this.tblIntervals);
            this.Controls.Add(this.pnlTableButtons);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.rbItem);
            this.Controls.Add(this.lblDiversify);
            this.Controls.Add(this.cmbGroupBy);
            this.Controls.Add(this.rbClassification);
            this.Name = "DivBy";
            this.Size = new System.Drawing.Size(462, 433);
            ((System.ComponentModel.ISupportInitialize)(this.tblIntervals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shtIntervals)).EndInit();
            this.pnlTableButtons.ResumeLayout(false);
            this.pnlTableButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFractiles;
        private System.Windows.Forms.Button cmdSet;
        private System.Windows.Forms.TextBox txtFractiles;
        private FarPoint.Win.Spread.FpSpread tblIntervals;
        private FarPoint.Win.Spread.SheetView shtIntervals;
        private System.Windows.Forms.Panel pnlTableButtons;
        private System.Windows.Forms.Button cmdPlusInterval;
        private System.Windows.Forms.Button cmdEditInterval;
        private System.Windows.Forms.Button cmdMinusInterval;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.RadioButton rbItem;
        private System.Windows.Forms.Label lblDiversify;
        private System.Windows.Forms.ComboBox cmbGroupBy;
        private System.Windows.Forms.RadioButton rbClassification;
        private System.Windows.Forms.ImageList imageButtons;
    }
}
