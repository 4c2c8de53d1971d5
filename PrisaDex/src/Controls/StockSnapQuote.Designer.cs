namespace PrisaDex.Controls
{
    partial class StockSnapQuote
    {
        private System.ComponentModel.IContainer components = null;
        public FarPoint.Win.Spread.FpSpread fpSpread1;
        public FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ImageList imageList1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static System.Globalization.NumberFormatInfo CreateNumberFormat()
        {
            System.Globalization.NumberFormatInfo format = (System.Globalization.NumberFormatInfo)new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone();
            format.CurrencyDecimalDigits = 2;
            format.CurrencyDecimalSeparator = ".";
            format.CurrencyGroupSeparator = ",";
            format.CurrencyGroupSizes = new int[] { 3 };
            format.CurrencyNegativePattern = 0;
            format.CurrencyPositivePattern = 0;
            format.CurrencySymbol = "$";
            format.DigitSubstitution = System.Globalization.DigitShapes.None;
            format.NaNSymbol = "NaN";
            format.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            format.NegativeInfinitySymbol = "-Infinity";
            format.NegativeSign = "-";
            format.NumberDecimalDigits = 2;
            format.NumberDecimalSeparator = ".";
            format.NumberGroupSeparator = ",";
            format.NumberGroupSizes = new int[] { 3 };
            format.NumberNegativePattern = 1;
            format.PercentDecimalDigits = 2;
            format.PercentDecimalSeparator = ".";
            format.PercentGroupSeparator = ",";
            format.PercentGroupSizes = new int[] { 3 };
            format.PercentNegativePattern = 0;
            format.PercentPositivePattern = 0;
            format.PercentSymbol = "%";
            format.PerMilleSymbol = "‰";
            format.PositiveInfinitySymbol = "Infinity";
            format.PositiveSign = "+";
            return format;
        }

        #region Component Designer generated code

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
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType1 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType16 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockSnapQuote));
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpSpread1
            // 
            this.fpSpread1.About = "2.5.2010.2005";
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread1.AllowCellOverflow = true;
            this.fpSpread1.AllowUserFormulas = true;
            this.fpSpread1.AllowUserZoom = false;
            this.fpSpread1.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
            this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            namedStyle1.CellType = generalCellType1;
            namedStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle1.Locked = false;
            namedStyle1.Parent = "DataAreaDefault";
            namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            generalCellType2.FormatString = "#,##0.00;(#,##0.00);-  ";
            generalCellType2.NumberFormat = CreateNumberFormat();
            namedStyle2.CellType = generalCellType2;
            namedStyle2.Locked = false;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType3.FormatString = "#,##0;(#,##0);-";
            generalCellType3.NumberFormat = CreateNumberFormat();
            namedStyle3.CellType = generalCellType3;
            namedStyle3.Locked = false;
            namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType4.FormatString = "$ #,##0.00;$ (#,##0.00);$ -";
            generalCellType4.NumberFormat = CreateNumberFormat();
            namedStyle4.CellType = generalCellType4;
            namedStyle4.Locked = false;
            namedStyle4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType5.FormatString = "$ #,##0;$ (#,##0);$ -";
            generalCellType5.NumberFormat = CreateNumberFormat();
            namedStyle5.CellType = generalCellType5;
            namedStyle5.Locked = false;
            namedStyle5.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType6.FormatString = "0%";
            generalCellType6.NumberFormat = (System.Globalization.NumberFormatInfo)new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone();
            generalCellType6.NumberFormat.PercentDecimalDigits = 0;
            namedStyle6.CellType = generalCellType6;
            namedStyle6.Locked = false;
            namedStyle6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle7.CellType = generalCellType7;
            namedStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle7.Locked = false;
            namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            namedStyle8.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle8.CellType = generalCellType8;
            namedStyle8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle8.ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
            namedStyle8.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle8.Locked = true;
            namedStyle8.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle9.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle9.CellType = generalCellType9;
            namedStyle9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle9.ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
            namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle9.Locked = false;
            namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle10.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle10.CellType = generalCellType10;
            namedStyle10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle10.ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
            namedStyle10.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle10.Locked = false;
            namedStyle10.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle11.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle11.CellType = generalCellType11;
            namedStyle11.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle11.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            namedStyle11.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle11.Locked = true;
            namedStyle11.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle12.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle12.CellType = generalCellType12;
            namedStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle12.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            namedStyle12.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle12.Locked = false;
            namedStyle12.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle13.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle13.CellType = generalCellType13;
            namedStyle13.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle13.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            namedStyle13.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle13.Locked = false;
            namedStyle13.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle14.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            namedStyle14.CellType = textCellType1;
            namedStyle14.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle14.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            namedStyle14.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle14.Locked = true;
            namedStyle14.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle15.CellType = generalCellType14;
            namedStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle15.Locked = false;
            namedStyle15.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1, namedStyle2, namedStyle3, namedStyle4, namedStyle5,
            namedStyle6, namedStyle7, namedStyle8, namedStyle9, namedStyle10,
            namedStyle11, namedStyle12, namedStyle13, namedStyle14, namedStyle15});
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells | FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.Size = new System.Drawing.Size(958, 550);
            this.fpSpread1.TabIndex = 21;
            this.fpSpread1.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.fpSpread1.TabStrip.ActiveSheetTab.Size = -1;
            this.fpSpread1.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Tahoma", 8F);
            this.fpSpread1.TabStrip.DefaultSheetTab.Size = -1;
            this.fpSpread1.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpread1.TextTipAppearance = tipAppearance1;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.VerticalScrollBarWidth = 13;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 5;
            this.fpSpread1_Sheet1.RowCount = 16;
            this.fpSpread1_Sheet1.AllowNoteEdit = false;
            this.fpSpread1_Sheet1.AutoGenerateColumns = false;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 5;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Wheat;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Value = "Company Name";
            this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            for (int column = 1; column < 5; column++)
            {
                if (column >= 3)
                {
                    this.fpSpread1_Sheet1.Cells.Get(0, column).BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
                }
                this.fpSpread1_Sheet1.Cells.Get(0, column).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpread1_Sheet1.Cells.Get(0, column).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpread1_Sheet1.Cells.Get(0, column).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            }
            string[] leftLabels = new string[] {
                null, "Last Trade (Tick) ", "Change", "%Change  ", "Bid", "Ask", "Day High ", "Day Low  ",
                "Prev Close  ", "52 Wk High  ", "52 Wk Low  ", "Open", "P/E Ratio  ", "Ex Div. Date   ", "Dividend", "Yield" };
            string[] rightLabels = new string[] {
                null, "Volume", "Last Trade Size ", "Exchange", "Bid Size", "Ask Size   ", null, null,
                " ", null, null, null, "EPS  ", "Dividend Date", null, null };
            for (int row = 1; row < 16; row++)
            {
                System.Drawing.Color rowBackColor = (row % 2 == 1) ? System.Drawing.Color.FromArgb(0, 65, 130) : System.Drawing.Color.FromArgb(0, 0, 0);
                for (int column = 0; column < 5; column++)
                {
                    FarPoint.Win.Spread.Cell cell = this.fpSpread1_Sheet1.Cells.Get(row, column);
                    cell.BackColor = rowBackColor;
                    cell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    cell.ForeColor = (column == 0 || column == 3) ? System.Drawing.Color.Yellow : System.Drawing.Color.White;
                    cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                    cell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                }
                this.fpSpread1_Sheet1.Cells.Get(row, 0).Value = leftLabels[row];
                if (rightLabels[row] != null)
                {
                    this.fpSpread1_Sheet1.Cells.Get(row, 3).Value = rightLabels[row];
                }
            }
            imageCellType1.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType1.TransparencyColor = System.Drawing.Color.White;
            imageCellType1.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).CellType = imageCellType1;
            this.fpSpread1_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
            this.fpSpread1_Sheet1.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Columns.Default.Width = 68F;
            this.fpSpread1_Sheet1.Columns.Get(0).BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.Columns.Get(0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 200F;
            this.fpSpread1_Sheet1.Columns.Get(1).BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.Columns.Get(1).CellType = generalCellType15;
            this.fpSpread1_Sheet1.Columns.Get(1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 200F;
            this.fpSpread1_Sheet1.Columns.Get(2).BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.Columns.Get(2).CellType = generalCellType16;
            this.fpSpread1_Sheet1.Columns.Get(2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Columns.Get(2).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(3).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 200F;
            this.fpSpread1_Sheet1.Columns.Get(4).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 200F;
            this.fpSpread1_Sheet1.DataAutoCellTypes = false;
            this.fpSpread1_Sheet1.DefaultStyleName = "Excel-0-15";
            this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Rows.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Visible = false;
            this.fpSpread1_Sheet1.Rows.Default.Height = 15F;
            this.fpSpread1_Sheet1.Rows.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 33F;
            this.fpSpread1_Sheet1.Rows.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Rows.Get(1).BackColor = System.Drawing.Color.FromArgb(0, 65, 130);
            this.fpSpread1_Sheet1.Rows.Get(2).BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            for (int row = 1; row < 16; row++)
            {
                this.fpSpread1_Sheet1.Rows.Get(row).Height = 23F;
            }
            this.fpSpread1_Sheet1.SelectionBackColor = System.Drawing.Color.Azure;
            this.fpSpread1_Sheet1.SelectionForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread1_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;
            this.fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.AddRange(new System.Drawing.Image[] {
            ((System.Drawing.Image)(resources.GetObject("imageList1.Images0"))),
            ((System.Drawing.Image)(resources.GetObject("imageList1.Images1")))});
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "MM_Down1.bmp");
            this.imageList1.Images.SetKeyName(1, "MM_Up1.bmp");
            // 
            // StockSnapQuote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fpSpread1);
            this.Name = "StockSnapQuote";
            this.Size = new System.Drawing.Size(958, 550);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
