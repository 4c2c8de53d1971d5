namespace PrisaDex.Controls
{
    partial class MonitorPart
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
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15", "DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("Excel-0-16");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("Excel-0-17");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("Excel-0-18");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle5 = new FarPoint.Win.Spread.NamedStyle("Excel-0-19");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle6 = new FarPoint.Win.Spread.NamedStyle("Excel-0-20");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle7 = new FarPoint.Win.Spread.NamedStyle("Excel-0-21");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle8 = new FarPoint.Win.Spread.NamedStyle("Excel-0-22");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle9 = new FarPoint.Win.Spread.NamedStyle("Excel-0-23");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle10 = new FarPoint.Win.Spread.NamedStyle("Excel-0-24");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType10 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle11 = new FarPoint.Win.Spread.NamedStyle("Excel-0-25");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle12 = new FarPoint.Win.Spread.NamedStyle("Excel-0-26");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType12 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle13 = new FarPoint.Win.Spread.NamedStyle("Excel-0-27");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle14 = new FarPoint.Win.Spread.NamedStyle("Excel-0-28");
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle15 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15-Sheet1");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorPart));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType16 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            this.panelVewPad = new System.Windows.Forms.Panel();
            this.separatorPanel = new System.Windows.Forms.Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.contextMenuStripPart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.companyAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.snapQuoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelPadHeaders = new System.Windows.Forms.Panel();
            this.buttonTwo = new System.Windows.Forms.Button();
            this.buttonOne = new System.Windows.Forms.Button();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panelButtom = new System.Windows.Forms.Panel();
            this.panelSepButtom = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.companyNewsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelVewPad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.fpSpread1.SuspendLayout();
            this.contextMenuStripPart.SuspendLayout();
            this.panelPadHeaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.panelButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVewPad
            // 
            this.panelVewPad.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.panelVewPad.Controls.Add(this.separatorPanel);
            this.panelVewPad.Controls.Add(this.fpSpread1);
            this.panelVewPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVewPad.Location = new System.Drawing.Point(0, 0);
            this.panelVewPad.Name = "panelVewPad";
            this.panelVewPad.Size = new System.Drawing.Size(886, 314);
            this.panelVewPad.TabIndex = 2;
            // 
            // separatorPanel
            // 
            this.separatorPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.separatorPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.separatorPanel.Location = new System.Drawing.Point(884, 0);
            this.separatorPanel.Name = "separatorPanel";
            this.separatorPanel.Size = new System.Drawing.Size(2, 314);
            this.separatorPanel.TabIndex = 21;
            this.separatorPanel.Visible = false;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread1.AllowCellOverflow = true;
            this.fpSpread1.AllowUserFormulas = true;
            this.fpSpread1.AllowUserZoom = false;
            this.fpSpread1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fpSpread1.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Separate;
            this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpread1.ContextMenuStrip = this.contextMenuStripPart;
            this.fpSpread1.Controls.Add(this.panelPadHeaders);
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new System.Drawing.Point(1, 0);
            this.fpSpread1.Name = "fpSpread1";
            namedStyle1.CellType = generalCellType1;
            namedStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle1.Locked = false;
            namedStyle1.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle1.Parent = "DataAreaDefault";
            namedStyle1.Renderer = generalCellType1;
            namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            generalCellType2.FormatString = "#,##0.00;(#,##0.00);-  ";
            generalCellType2.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType2.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType2.NumberFormat.PercentNegativePattern = 0;
            generalCellType2.NumberFormat.PercentPositivePattern = 0;
            generalCellType2.NumberFormat.PositiveInfinitySymbol = "Infinity";
            namedStyle2.CellType = generalCellType2;
            namedStyle2.Locked = false;
            namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle2.Renderer = generalCellType2;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType3.FormatString = "#,##0;(#,##0);-";
            generalCellType3.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType3.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType3.NumberFormat.PercentNegativePattern = 0;
            generalCellType3.NumberFormat.PercentPositivePattern = 0;
            generalCellType3.NumberFormat.PositiveInfinitySymbol = "Infinity";
            namedStyle3.CellType = generalCellType3;
            namedStyle3.Locked = false;
            namedStyle3.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle3.Renderer = generalCellType3;
            namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType4.FormatString = "$ #,##0.00;$ (#,##0.00);$ -";
            generalCellType4.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType4.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType4.NumberFormat.PercentNegativePattern = 0;
            generalCellType4.NumberFormat.PercentPositivePattern = 0;
            generalCellType4.NumberFormat.PositiveInfinitySymbol = "Infinity";
            namedStyle4.CellType = generalCellType4;
            namedStyle4.Locked = false;
            namedStyle4.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle4.Renderer = generalCellType4;
            namedStyle4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType5.FormatString = "$ #,##0;$ (#,##0);$ -";
            generalCellType5.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType5.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType5.NumberFormat.PercentNegativePattern = 0;
            generalCellType5.NumberFormat.PercentPositivePattern = 0;
            generalCellType5.NumberFormat.PositiveInfinitySymbol = "Infinity";
            namedStyle5.CellType = generalCellType5;
            namedStyle5.Locked = false;
            namedStyle5.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle5.Renderer = generalCellType5;
            namedStyle5.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType6.FormatString = "0%";
            generalCellType6.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType6.NumberFormat.PercentDecimalDigits = 0;
            namedStyle6.CellType = generalCellType6;
            namedStyle6.Locked = false;
            namedStyle6.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle6.Renderer = generalCellType6;
            namedStyle6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle7.CellType = generalCellType7;
            namedStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle7.Locked = false;
            namedStyle7.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle7.Renderer = generalCellType7;
            namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            namedStyle8.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle8.CellType = generalCellType8;
            namedStyle8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle8.ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
            namedStyle8.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle8.Locked = true;
            namedStyle8.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle8.Renderer = generalCellType8;
            namedStyle8.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle9.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle9.CellType = generalCellType9;
            namedStyle9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle9.ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
            namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle9.Locked = false;
            namedStyle9.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle9.Renderer = generalCellType9;
            namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle10.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle10.CellType = generalCellType10;
            namedStyle10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle10.ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
            namedStyle10.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle10.Locked = false;
            namedStyle10.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle10.Renderer = generalCellType10;
            namedStyle10.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle11.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle11.CellType = generalCellType11;
            namedStyle11.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle11.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            namedStyle11.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle11.Locked = true;
            namedStyle11.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle11.Renderer = generalCellType11;
            namedStyle11.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle12.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle12.CellType = generalCellType12;
            namedStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle12.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            namedStyle12.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle12.Locked = false;
            namedStyle12.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle12.Renderer = generalCellType12;
            namedStyle12.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle13.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle13.CellType = generalCellType13;
            namedStyle13.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle13.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            namedStyle13.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle13.Locked = false;
            namedStyle13.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle13.Renderer = generalCellType13;
            namedStyle13.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle14.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle14.CellType = textCellType1;
            namedStyle14.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle14.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            namedStyle14.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle14.Locked = true;
            namedStyle14.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle14.Renderer = textCellType1;
            namedStyle14.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle15.CellType = generalCellType14;
            namedStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle15.Locked = false;
            namedStyle15.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle15.Renderer = generalCellType14;
            namedStyle15.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4,
            namedStyle5,
            namedStyle6,
            namedStyle7,
            namedStyle8,
            namedStyle9,
            namedStyle10,
            namedStyle11,
            namedStyle12,
            namedStyle13,
            namedStyle14,
            namedStyle15});
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
            this.fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells | FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(863, 314);
            this.fpSpread1.TabIndex = 20;
            this.fpSpread1.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.fpSpread1.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Tahoma", 8F);
            this.fpSpread1.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.VerticalScrollBarWidth = 13;
            this.fpSpread1.EditModeOn += new System.EventHandler(this.fpSpread1_EditModeOn);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellDoubleClick);
            this.fpSpread1.Leave += new System.EventHandler(this.fpSpread1_Leave);
            this.fpSpread1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpSpread1_MouseMove);
            // 
            // contextMenuStripPart
            // 
            this.contextMenuStripPart.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripPart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.companyAnalysisToolStripMenuItem,
            this.snapQuoteToolStripMenuItem,
            this.companyNewsToolStripMenuItem});
            this.contextMenuStripPart.Name = "contextMenuStripPart";
            this.contextMenuStripPart.Size = new System.Drawing.Size(199, 104);
            this.contextMenuStripPart.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPart_Opening);
            // 
            // companyAnalysisToolStripMenuItem
            // 
            this.companyAnalysisToolStripMenuItem.Name = "companyAnalysisToolStripMenuItem";
            this.companyAnalysisToolStripMenuItem.Size = new System.Drawing.Size(198, 24);
            this.companyAnalysisToolStripMenuItem.Text = "Company Analysis";
            this.companyAnalysisToolStripMenuItem.Click += new System.EventHandler(this.companyAnalysisToolStripMenuItem_Click);
            // 
            // snapQuoteToolStripMenuItem
            // 
            this.snapQuoteToolStripMenuItem.Name = "snapQuoteToolStripMenuItem";
            this.snapQuoteToolStripMenuItem.Size = new System.Drawing.Size(198, 24);
            this.snapQuoteToolStripMenuItem.Text = "Expanded Quote";
            this.snapQuoteToolStripMenuItem.Click += new System.EventHandler(this.snapQuoteToolStripMenuItem_Click);
            // 
            // panelPadHeaders
            // 
            this.panelPadHeaders.BackColor = System.Drawing.SystemColors.Control;
            this.panelPadHeaders.Controls.Add(this.buttonTwo);
            this.panelPadHeaders.Controls.Add(this.buttonOne);
            this.panelPadHeaders.Location = new System.Drawing.Point(1, 1);
            this.panelPadHeaders.Name = "panelPadHeaders";
            this.panelPadHeaders.Size = new System.Drawing.Size(22, 18);
            this.panelPadHeaders.TabIndex = 22;
            // 
            // buttonTwo
            // 
            this.buttonTwo.BackColor = System.Drawing.SystemColors.Control;
            this.buttonTwo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonTwo.BackgroundImage")));
            this.buttonTwo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTwo.FlatAppearance.BorderSize = 0;
            this.buttonTwo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTwo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTwo.Location = new System.Drawing.Point(11, 0);
            this.buttonTwo.Name = "buttonTwo";
            this.buttonTwo.Size = new System.Drawing.Size(11, 18);
            this.buttonTwo.TabIndex = 1;
            this.buttonTwo.Text = " ";
            this.buttonTwo.UseVisualStyleBackColor = false;
            this.buttonTwo.Visible = false;
            this.buttonTwo.Click += new System.EventHandler(this.buttonTwo_Click);
            // 
            // buttonOne
            // 
            this.buttonOne.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOne.BackgroundImage")));
            this.buttonOne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonOne.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonOne.FlatAppearance.BorderSize = 0;
            this.buttonOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOne.Location = new System.Drawing.Point(0, 0);
            this.buttonOne.Name = "buttonOne";
            this.buttonOne.Size = new System.Drawing.Size(11, 18);
            this.buttonOne.TabIndex = 0;
            this.buttonOne.Text = " ";
            this.buttonOne.UseVisualStyleBackColor = false;
            this.buttonOne.Click += new System.EventHandler(this.buttonOne_Click);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 11;
            this.fpSpread1_Sheet1.RowCount = 16;
            this.fpSpread1_Sheet1.AllowNoteEdit = false;
            this.fpSpread1_Sheet1.AutoGenerateColumns = false;
            for (int row = 0; row < 16; row++)
            {
                for (int col = 0; col < 11; col++)
                {
                    if (col >= 3)
                    {
                        this.fpSpread1_Sheet1.Cells.Get(row, col).BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
                    }
                    this.fpSpread1_Sheet1.Cells.Get(row, col).Font = new System.Drawing.Font("Arial", 8F);
                    this.fpSpread1_Sheet1.Cells.Get(row, col).ForeColor = System.Drawing.Color.Yellow;
                    this.fpSpread1_Sheet1.Cells.Get(row, col).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                }
            }
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 68F;
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Ticker";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Last";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Open";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "High";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Low";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Volume*";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "$Chg";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "%Chg";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "%Chg(O)";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "%Chg Cust.";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "Contrib";
            this.fpSpread1_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Columns.Default.Width = 68F;
            this.fpSpread1_Sheet1.Columns.Get(0).BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.Columns.Get(0).Font = new System.Drawing.Font("Arial", 12F);
            this.fpSpread1_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Columns.Get(0).Label = "Ticker";
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 60F;
            this.fpSpread1_Sheet1.Columns.Get(1).BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.Columns.Get(1).CellType = generalCellType15;
            this.fpSpread1_Sheet1.Columns.Get(1).Font = new System.Drawing.Font("Arial", 12F);
            this.fpSpread1_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Columns.Get(1).Label = "Last";
            this.fpSpread1_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 70F;
            this.fpSpread1_Sheet1.Columns.Get(2).BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.Columns.Get(2).CellType = generalCellType16;
            this.fpSpread1_Sheet1.Columns.Get(2).Font = new System.Drawing.Font("Arial", 12F);
            this.fpSpread1_Sheet1.Columns.Get(2).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Columns.Get(2).Label = "Open";
            this.fpSpread1_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 70F;
            this.fpSpread1_Sheet1.Columns.Get(3).Font = new System.Drawing.Font("Arial", 12F);
            this.fpSpread1_Sheet1.Columns.Get(3).Label = "High";
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 70F;
            this.fpSpread1_Sheet1.Columns.Get(4).Font = new System.Drawing.Font("Arial", 12F);
            this.fpSpread1_Sheet1.Columns.Get(4).Label = "Low";
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 70F;
            this.fpSpread1_Sheet1.Columns.Get(5).Font = new System.Drawing.Font("Arial", 12F);
            this.fpSpread1_Sheet1.Columns.Get(5).Label = "Volume*";
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 95F;
            this.fpSpread1_Sheet1.Columns.Get(6).Font = new System.Drawing.Font("Arial", 12F);
            this.fpSpread1_Sheet1.Columns.Get(6).Label = "$Chg";
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 60F;
            this.fpSpread1_Sheet1.Columns.Get(7).Font = new System.Drawing.Font("Arial", 12F);
            this.fpSpread1_Sheet1.Columns.Get(7).Label = "%Chg";
            this.fpSpread1_Sheet1.Columns.Get(7).Width = 60F;
            this.fpSpread1_Sheet1.Columns.Get(8).Font = new System.Drawing.Font("Arial", 12F);
            this.fpSpread1_Sheet1.Columns.Get(8).Label = "%Chg(O)";
            this.fpSpread1_Sheet1.Columns.Get(8).Width = 80F;
            this.fpSpread1_Sheet1.Columns.Get(9).Font = new System.Drawing.Font("Arial", 12F);
            this.fpSpread1_Sheet1.Columns.Get(9).Label = "%Chg Cust.";
            this.fpSpread1_Sheet1.Columns.Get(9).Width = 90F;
            this.fpSpread1_Sheet1.Columns.Get(10).Font = new System.Drawing.Font("Arial", 12F);
            this.fpSpread1_Sheet1.Columns.Get(10).Label = "Contrib";
            this.fpSpread1_Sheet1.Columns.Get(10).Width = 80F;
            this.fpSpread1_Sheet1.DataAutoCellTypes = false;
            this.fpSpread1_Sheet1.DefaultStyleName = "Excel-0-15";
            this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(0, 0, 0));
            this.fpSpread1_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.RowHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(0, 0, 0), System.Drawing.Color.FromArgb(0, 0, 0), System.Drawing.Color.FromArgb(0, 0, 0));
            this.fpSpread1_Sheet1.RowHeader.Rows.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.RowHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(0, 0, 0), System.Drawing.Color.FromArgb(0, 0, 0), System.Drawing.Color.FromArgb(0, 0, 0));
            this.fpSpread1_Sheet1.Rows.Default.Height = 15F;
            this.fpSpread1_Sheet1.Rows.Default.Resizable = false;
            this.fpSpread1_Sheet1.SelectionBackColor = System.Drawing.Color.Azure;
            this.fpSpread1_Sheet1.SelectionForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread1_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            this.fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(0, 0, 0));
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panelButtom
            // 
            this.panelButtom.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.panelButtom.Controls.Add(this.panelSepButtom);
            this.panelButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtom.Location = new System.Drawing.Point(0, 314);
            this.panelButtom.Name = "panelButtom";
            this.panelButtom.Size = new System.Drawing.Size(886, 0);
            this.panelButtom.TabIndex = 4;
            // 
            // panelSepButtom
            // 
            this.panelSepButtom.BackColor = System.Drawing.SystemColors.Control;
            this.panelSepButtom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSepButtom.Location = new System.Drawing.Point(0, 0);
            this.panelSepButtom.Name = "panelSepButtom";
            this.panelSepButtom.Size = new System.Drawing.Size(886, 2);
            this.panelSepButtom.TabIndex = 4;
            // 
            // companyNewsToolStripMenuItem
            // 
            this.companyNewsToolStripMenuItem.Name = "companyNewsToolStripMenuItem";
            this.companyNewsToolStripMenuItem.Size = new System.Drawing.Size(198, 24);
            this.companyNewsToolStripMenuItem.Text = "Company News";
            this.companyNewsToolStripMenuItem.Click += new System.EventHandler(this.companyNewsToolStripMenuItem_Click);
            // 
            // MonitorPart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelButtom);
            this.Controls.Add(this.panelVewPad);
            this.Name = "MonitorPart";
            this.Size = new System.Drawing.Size(886, 314);
            this.panelVewPad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.fpSpread1.ResumeLayout(false);
            this.contextMenuStripPart.ResumeLayout(false);
            this.panelPadHeaders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.panelButtom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelVewPad;
        private System.Windows.Forms.Panel panelButtom;
        private System.Windows.Forms.Panel panelSepButtom;
        public FarPoint.Win.Spread.FpSpread fpSpread1;
        public FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        public System.Windows.Forms.Panel separatorPanel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPart;
        private System.Windows.Forms.ToolStripMenuItem companyAnalysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem snapQuoteToolStripMenuItem;
        public System.Windows.Forms.Panel panelPadHeaders;
        public System.Windows.Forms.Button buttonTwo;
        public System.Windows.Forms.Button buttonOne;
        private System.Windows.Forms.ToolStripMenuItem companyNewsToolStripMenuItem;
    }
}
