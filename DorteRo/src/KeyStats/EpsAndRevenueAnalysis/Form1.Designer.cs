namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
    partial class Form1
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType10 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType12 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout(); 
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, Growth and Margin II";
            this.fpSpread1.AllowUserZoom = false;
            this.fpSpread1.BackColor = System.Drawing.Color.White;
            this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.HorizontalScrollBarHeight = 13;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.RetainSelectionBlock = false;
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1059, 619);
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.TabStripRatio = 0.408357075023742D;
            
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpread1.TextTipAppearance = tipAppearance1; 

            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.VerticalScrollBarWidth = 13;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 17;
            this.fpSpread1_Sheet1.RowCount = 23;
            this.fpSpread1_Sheet1.AutoCalculation = false;
            this.fpSpread1_Sheet1.AutoGenerateColumns = false;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.White));
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 16;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Value = "Growth and Margin II";
            this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).ColumnSpan = 7;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSpread1_Sheet1.Cells.Get(1, 13).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(1, 13).Font = new System.Drawing.Font("Arial", 9F);
            this.fpSpread1_Sheet1.Cells.Get(1, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(1, 13).Value = "Fiscal Year End: ";
            this.fpSpread1_Sheet1.Cells.Get(1, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 15).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(1, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(1, 15).Value = "September";
            this.fpSpread1_Sheet1.Cells.Get(1, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).CellType = generalCellType1;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).CellType = generalCellType2;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).ColumnSpan = 6;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 9F);
            this.fpSpread1_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Value = "fff";
            this.fpSpread1_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).CellType = generalCellType3;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).CellType = generalCellType4;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).CellType = generalCellType5;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).CellType = generalCellType6;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).CellType = generalCellType7;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 6).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).Border = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.White));
            this.fpSpread1_Sheet1.Cells.Get(2, 7).CellType = generalCellType8;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).ColumnSpan = 8;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(2, 7).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 7).Value = "Next Expected Report Date:";
            this.fpSpread1_Sheet1.Cells.Get(2, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).CellType = generalCellType9;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 9).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 10).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 10).CellType = generalCellType10;
            this.fpSpread1_Sheet1.Cells.Get(2, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 10).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 11).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 11).CellType = generalCellType11;
            this.fpSpread1_Sheet1.Cells.Get(2, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 11).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 13).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 13).CellType = generalCellType12;
            this.fpSpread1_Sheet1.Cells.Get(2, 13).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 13).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 14).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 14).CellType = generalCellType13;
            this.fpSpread1_Sheet1.Cells.Get(2, 14).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 14).ForeColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 15).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 15).CellType = generalCellType14;
            this.fpSpread1_Sheet1.Cells.Get(2, 15).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(2, 15).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(2, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(2, 15).ParseFormatInfo = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
            this.fpSpread1_Sheet1.Cells.Get(2, 15).ParseFormatString = "M/d/yyyy";
            this.fpSpread1_Sheet1.Cells.Get(2, 15).Value = new System.DateTime(2010, 5, 11, 0, 0, 0, 0);
            this.fpSpread1_Sheet1.Cells.Get(2, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).BackColor = System.Drawing.Color.LightSteelBlue;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).ColumnSpan = 7;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).Value = "Earnings Per Share";
            this.fpSpread1_Sheet1.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 2).Value = "Earnings Per Share";
            this.fpSpread1_Sheet1.Cells.Get(4, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 9).BackColor = System.Drawing.Color.LightSteelBlue;
            this.fpSpread1_Sheet1.Cells.Get(4, 9).ColumnSpan = 7;
            this.fpSpread1_Sheet1.Cells.Get(4, 9).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(4, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 9).Value = "Revenues Per Share";
            this.fpSpread1_Sheet1.Cells.Get(4, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).ColumnSpan = 7;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).RowSpan = 6;
            this.fpSpread1_Sheet1.Cells.Get(5, 9).ColumnSpan = 7;
            this.fpSpread1_Sheet1.Cells.Get(5, 9).RowSpan = 6;
            this.fpSpread1_Sheet1.Cells.Get(12, 1).BackColor = System.Drawing.Color.LightSteelBlue;
            this.fpSpread1_Sheet1.Cells.Get(12, 1).ColumnSpan = 7;
            this.fpSpread1_Sheet1.Cells.Get(12, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(12, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 1).Value = "Growth Y/Y %";
            this.fpSpread1_Sheet1.Cells.Get(12, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 9).BackColor = System.Drawing.Color.LightSteelBlue;
            this.fpSpread1_Sheet1.Cells.Get(12, 9).ColumnSpan = 7;
            this.fpSpread1_Sheet1.Cells.Get(12, 9).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(12, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 9).Value = "Growth Y/Y %";
            this.fpSpread1_Sheet1.Cells.Get(12, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 1).ColumnSpan = 7;
            this.fpSpread1_Sheet1.Cells.Get(13, 1).RowSpan = 6;
            this.fpSpread1_Sheet1.Cells.Get(13, 9).ColumnSpan = 7;
            this.fpSpread1_Sheet1.Cells.Get(13, 9).RowSpan = 6;
            this.fpSpread1_Sheet1.Cells.Get(20, 1).BackColor = System.Drawing.Color.LightSteelBlue;
            this.fpSpread1_Sheet1.Cells.Get(20, 1).ColumnSpan = 7;
            this.fpSpread1_Sheet1.Cells.Get(20, 9).BackColor = System.Drawing.Color.LightSteelBlue;
            this.fpSpread1_Sheet1.Cells.Get(20, 9).ColumnSpan = 7;
            this.fpSpread1_Sheet1.Cells.Get(21, 1).ColumnSpan = 15;
            this.fpSpread1_Sheet1.Cells.Get(22, 0).Border = new FarPoint.Win.CompoundBorder(new FarPoint.Win.BevelBorder(FarPoint.Win.BevelBorderType.Lowered), new FarPoint.Win.BevelBorder(FarPoint.Win.BevelBorderType.Raised));
            this.fpSpread1_Sheet1.Cells.Get(22, 0).ColumnSpan = 17;
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 50F;
            this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
            this.fpSpread1_Sheet1.Columns.Default.Width = 50F;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 20F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 83F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 80F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 77F;
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 77F;
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 77F;
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 77F;
            this.fpSpread1_Sheet1.Columns.Get(7).Width = 77F;
            this.fpSpread1_Sheet1.Columns.Get(8).Width = 22F;
            this.fpSpread1_Sheet1.Columns.Get(9).Width = 83F;
            this.fpSpread1_Sheet1.Columns.Get(10).Width = 80F;
            this.fpSpread1_Sheet1.Columns.Get(11).Width = 77F;
            this.fpSpread1_Sheet1.Columns.Get(12).Width = 77F;
            this.fpSpread1_Sheet1.Columns.Get(13).Width = 77F;
            this.fpSpread1_Sheet1.Columns.Get(14).Width = 77F;
            this.fpSpread1_Sheet1.Columns.Get(15).Width = 77F;
            this.fpSpread1_Sheet1.Columns.Get(16).Width = 20F;
            this.fpSpread1_Sheet1.DataAutoCellTypes = false;
            this.fpSpread1_Sheet1.DataAutoSizeColumns = false;
            this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, System.Drawing.Color.White);
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Lavender;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.RowHeader.Visible = false;
            this.fpSpread1_Sheet1.Rows.Default.Height = 15F;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 30F;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(2).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(3).Height = 5F;
            this.fpSpread1_Sheet1.Rows.Get(4).Height = 30F;
            this.fpSpread1_Sheet1.Rows.Get(5).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(6).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(7).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(8).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(9).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(10).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(11).Height = 10F;
            this.fpSpread1_Sheet1.Rows.Get(12).Height = 30F;
            this.fpSpread1_Sheet1.Rows.Get(13).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(14).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(15).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(16).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(17).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(18).Height = 40F;
            this.fpSpread1_Sheet1.Rows.Get(19).Height = 10F;
            this.fpSpread1_Sheet1.Rows.Get(20).Height = 10F;
            this.fpSpread1_Sheet1.Rows.Get(21).Height = 30F;
            this.fpSpread1_Sheet1.Rows.Get(22).Height = 10F;
            this.fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread1_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, System.Drawing.Color.White, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 1);
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 619);
            this.Controls.Add(this.fpSpread1);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
    }
}
