namespace PrisaDex.Controls
{
    partial class SingleTypeAggregateView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelLeftPad;
        private System.Windows.Forms.Panel panelRightPad;
        public MonitorWindow monitorAggTickersAsGroup;
        public MonitorWindow monitorAggTickersAsChain;
        private System.Windows.Forms.Panel panelSeparator;
        public FarPoint.Win.Spread.FpSpread fpSpread1;
        public FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;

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
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Default_Style = new FarPoint.Win.Spread.NamedStyle("Excel-0-15", "DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style1 = new FarPoint.Win.Spread.NamedStyle("Excel-0-16");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style2 = new FarPoint.Win.Spread.NamedStyle("Excel-0-17");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style3 = new FarPoint.Win.Spread.NamedStyle("Excel-0-18");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style4 = new FarPoint.Win.Spread.NamedStyle("Excel-0-19");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style5 = new FarPoint.Win.Spread.NamedStyle("Excel-0-20");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style6 = new FarPoint.Win.Spread.NamedStyle("Excel-0-21");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style7 = new FarPoint.Win.Spread.NamedStyle("Excel-0-22");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style8 = new FarPoint.Win.Spread.NamedStyle("Excel-0-23");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style9 = new FarPoint.Win.Spread.NamedStyle("Excel-0-24");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType10 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style10 = new FarPoint.Win.Spread.NamedStyle("Excel-0-25");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style11 = new FarPoint.Win.Spread.NamedStyle("Excel-0-26");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType12 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style12 = new FarPoint.Win.Spread.NamedStyle("Excel-0-27");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style13 = new FarPoint.Win.Spread.NamedStyle("Excel-0-28");
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle fpSpread1_Sheet1_Named_Style14 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15-Sheet1");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            this.panelLeftPad = new System.Windows.Forms.Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panelSeparator = new System.Windows.Forms.Panel();
            this.panelRightPad = new System.Windows.Forms.Panel();
            this.monitorAggTickersAsChain = new PrisaDex.Controls.MonitorWindow();
            this.monitorAggTickersAsGroup = new PrisaDex.Controls.MonitorWindow();
            this.panelLeftPad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.panelRightPad.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeftPad
            // 
            this.panelLeftPad.Controls.Add(this.fpSpread1);
            this.panelLeftPad.Controls.Add(this.panelSeparator);
            this.panelLeftPad.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftPad.Location = new System.Drawing.Point(0, 0);
            this.panelLeftPad.Name = "panelLeftPad";
            this.panelLeftPad.Size = new System.Drawing.Size(326, 300);
            this.panelLeftPad.TabIndex = 0;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1";
            this.fpSpread1.AllowCellOverflow = true;
            this.fpSpread1.AllowUserFormulas = true;
            this.fpSpread1.AllowUserZoom = false;
            this.fpSpread1.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fpSpread1.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
            this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            fpSpread1_Sheet1_Default_Style.CellType = generalCellType1;
            fpSpread1_Sheet1_Default_Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            fpSpread1_Sheet1_Default_Style.Locked = false;
            fpSpread1_Sheet1_Default_Style.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Default_Style.Parent = "DataAreaDefault";
            fpSpread1_Sheet1_Default_Style.Renderer = generalCellType1;
            fpSpread1_Sheet1_Default_Style.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            generalCellType2.FormatString = "#,##0.00;(#,##0.00);-  ";
            generalCellType2.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType2.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType2.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType2.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType2.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            generalCellType2.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType2.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType2.NumberFormat.CurrencySymbol = "$";
            generalCellType2.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType2.NumberFormat.NaNSymbol = "NaN";
            generalCellType2.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            generalCellType2.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType2.NumberFormat.NegativeSign = "-";
            generalCellType2.NumberFormat.NumberDecimalDigits = 2;
            generalCellType2.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType2.NumberFormat.NumberGroupSeparator = ",";
            generalCellType2.NumberFormat.NumberGroupSizes = new int[] { 3 };
            generalCellType2.NumberFormat.NumberNegativePattern = 1;
            generalCellType2.NumberFormat.PercentDecimalDigits = 2;
            generalCellType2.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType2.NumberFormat.PercentGroupSeparator = ",";
            generalCellType2.NumberFormat.PercentGroupSizes = new int[] { 3 };
            generalCellType2.NumberFormat.PercentNegativePattern = 0;
            generalCellType2.NumberFormat.PercentPositivePattern = 0;
            generalCellType2.NumberFormat.PercentSymbol = "%";
            generalCellType2.NumberFormat.PerMilleSymbol = "‰";
            generalCellType2.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType2.NumberFormat.PositiveSign = "+";
            fpSpread1_Sheet1_Named_Style1.CellType = generalCellType2;
            fpSpread1_Sheet1_Named_Style1.Locked = false;
            fpSpread1_Sheet1_Named_Style1.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style1.Renderer = generalCellType2;
            fpSpread1_Sheet1_Named_Style1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType3.FormatString = "#,##0;(#,##0);-";
            generalCellType3.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType3.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType3.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType3.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType3.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            generalCellType3.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType3.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType3.NumberFormat.CurrencySymbol = "$";
            generalCellType3.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType3.NumberFormat.NaNSymbol = "NaN";
            generalCellType3.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            generalCellType3.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType3.NumberFormat.NegativeSign = "-";
            generalCellType3.NumberFormat.NumberDecimalDigits = 2;
            generalCellType3.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType3.NumberFormat.NumberGroupSeparator = ",";
            generalCellType3.NumberFormat.NumberGroupSizes = new int[] { 3 };
            generalCellType3.NumberFormat.NumberNegativePattern = 1;
            generalCellType3.NumberFormat.PercentDecimalDigits = 2;
            generalCellType3.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType3.NumberFormat.PercentGroupSeparator = ",";
            generalCellType3.NumberFormat.PercentGroupSizes = new int[] { 3 };
            generalCellType3.NumberFormat.PercentNegativePattern = 0;
            generalCellType3.NumberFormat.PercentPositivePattern = 0;
            generalCellType3.NumberFormat.PercentSymbol = "%";
            generalCellType3.NumberFormat.PerMilleSymbol = "‰";
            generalCellType3.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType3.NumberFormat.PositiveSign = "+";
            fpSpread1_Sheet1_Named_Style2.CellType = generalCellType3;
            fpSpread1_Sheet1_Named_Style2.Locked = false;
            fpSpread1_Sheet1_Named_Style2.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style2.Renderer = generalCellType3;
            fpSpread1_Sheet1_Named_Style2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType4.FormatString = "$ #,##0.00;$ (#,##0.00);$ -";
            generalCellType4.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType4.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType4.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType4.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType4.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            generalCellType4.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType4.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType4.NumberFormat.CurrencySymbol = "$";
            generalCellType4.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType4.NumberFormat.NaNSymbol = "NaN";
            generalCellType4.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            generalCellType4.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType4.NumberFormat.NegativeSign = "-";
            generalCellType4.NumberFormat.NumberDecimalDigits = 2;
            generalCellType4.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType4.NumberFormat.NumberGroupSeparator = ",";
            generalCellType4.NumberFormat.NumberGroupSizes = new int[] { 3 };
            generalCellType4.NumberFormat.NumberNegativePattern = 1;
            generalCellType4.NumberFormat.PercentDecimalDigits = 2;
            generalCellType4.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType4.NumberFormat.PercentGroupSeparator = ",";
            generalCellType4.NumberFormat.PercentGroupSizes = new int[] { 3 };
            generalCellType4.NumberFormat.PercentNegativePattern = 0;
            generalCellType4.NumberFormat.PercentPositivePattern = 0;
            generalCellType4.NumberFormat.PercentSymbol = "%";
            generalCellType4.NumberFormat.PerMilleSymbol = "‰";
            generalCellType4.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType4.NumberFormat.PositiveSign = "+";
            fpSpread1_Sheet1_Named_Style3.CellType = generalCellType4;
            fpSpread1_Sheet1_Named_Style3.Locked = false;
            fpSpread1_Sheet1_Named_Style3.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style3.Renderer = generalCellType4;
            fpSpread1_Sheet1_Named_Style3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType5.FormatString = "$ #,##0;$ (#,##0);$ -";
            generalCellType5.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType5.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType5.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType5.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType5.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            generalCellType5.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType5.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType5.NumberFormat.CurrencySymbol = "$";
            generalCellType5.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType5.NumberFormat.NaNSymbol = "NaN";
            generalCellType5.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            generalCellType5.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType5.NumberFormat.NegativeSign = "-";
            generalCellType5.NumberFormat.NumberDecimalDigits = 2;
            generalCellType5.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType5.NumberFormat.NumberGroupSeparator = ",";
            generalCellType5.NumberFormat.NumberGroupSizes = new int[] { 3 };
            generalCellType5.NumberFormat.NumberNegativePattern = 1;
            generalCellType5.NumberFormat.PercentDecimalDigits = 2;
            generalCellType5.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType5.NumberFormat.PercentGroupSeparator = ",";
            generalCellType5.NumberFormat.PercentGroupSizes = new int[] { 3 };
            generalCellType5.NumberFormat.PercentNegativePattern = 0;
            generalCellType5.NumberFormat.PercentPositivePattern = 0;
            generalCellType5.NumberFormat.PercentSymbol = "%";
            generalCellType5.NumberFormat.PerMilleSymbol = "‰";
            generalCellType5.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType5.NumberFormat.PositiveSign = "+";
            fpSpread1_Sheet1_Named_Style4.CellType = generalCellType5;
            fpSpread1_Sheet1_Named_Style4.Locked = false;
            fpSpread1_Sheet1_Named_Style4.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style4.Renderer = generalCellType5;
            fpSpread1_Sheet1_Named_Style4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType6.FormatString = "0%";
            generalCellType6.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType6.NumberFormat.PercentDecimalDigits = 0;
            fpSpread1_Sheet1_Named_Style5.CellType = generalCellType6;
            fpSpread1_Sheet1_Named_Style5.Locked = false;
            fpSpread1_Sheet1_Named_Style5.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style5.Renderer = generalCellType6;
            fpSpread1_Sheet1_Named_Style5.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            fpSpread1_Sheet1_Named_Style6.CellType = generalCellType7;
            fpSpread1_Sheet1_Named_Style6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fpSpread1_Sheet1_Named_Style6.Locked = false;
            fpSpread1_Sheet1_Named_Style6.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style6.Renderer = generalCellType7;
            fpSpread1_Sheet1_Named_Style6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            fpSpread1_Sheet1_Named_Style7.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            fpSpread1_Sheet1_Named_Style7.CellType = generalCellType8;
            fpSpread1_Sheet1_Named_Style7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1_Named_Style7.ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
            fpSpread1_Sheet1_Named_Style7.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1_Named_Style7.Locked = true;
            fpSpread1_Sheet1_Named_Style7.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style7.Renderer = generalCellType8;
            fpSpread1_Sheet1_Named_Style7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1_Named_Style8.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            fpSpread1_Sheet1_Named_Style8.CellType = generalCellType9;
            fpSpread1_Sheet1_Named_Style8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1_Named_Style8.ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
            fpSpread1_Sheet1_Named_Style8.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1_Named_Style8.Locked = false;
            fpSpread1_Sheet1_Named_Style8.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style8.Renderer = generalCellType9;
            fpSpread1_Sheet1_Named_Style8.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1_Named_Style9.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            fpSpread1_Sheet1_Named_Style9.CellType = generalCellType10;
            fpSpread1_Sheet1_Named_Style9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1_Named_Style9.ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
            fpSpread1_Sheet1_Named_Style9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1_Named_Style9.Locked = false;
            fpSpread1_Sheet1_Named_Style9.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style9.Renderer = generalCellType10;
            fpSpread1_Sheet1_Named_Style9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1_Named_Style10.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            fpSpread1_Sheet1_Named_Style10.CellType = generalCellType11;
            fpSpread1_Sheet1_Named_Style10.Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1_Named_Style10.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            fpSpread1_Sheet1_Named_Style10.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1_Named_Style10.Locked = true;
            fpSpread1_Sheet1_Named_Style10.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style10.Renderer = generalCellType11;
            fpSpread1_Sheet1_Named_Style10.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1_Named_Style11.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            fpSpread1_Sheet1_Named_Style11.CellType = generalCellType12;
            fpSpread1_Sheet1_Named_Style11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            fpSpread1_Sheet1_Named_Style11.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            fpSpread1_Sheet1_Named_Style11.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1_Named_Style11.Locked = false;
            fpSpread1_Sheet1_Named_Style11.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style11.Renderer = generalCellType12;
            fpSpread1_Sheet1_Named_Style11.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1_Named_Style12.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            fpSpread1_Sheet1_Named_Style12.CellType = generalCellType13;
            fpSpread1_Sheet1_Named_Style12.Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1_Named_Style12.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            fpSpread1_Sheet1_Named_Style12.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1_Named_Style12.Locked = false;
            fpSpread1_Sheet1_Named_Style12.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style12.Renderer = generalCellType13;
            fpSpread1_Sheet1_Named_Style12.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1_Named_Style13.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            fpSpread1_Sheet1_Named_Style13.CellType = textCellType1;
            fpSpread1_Sheet1_Named_Style13.Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1_Named_Style13.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            fpSpread1_Sheet1_Named_Style13.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1_Named_Style13.Locked = true;
            fpSpread1_Sheet1_Named_Style13.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style13.Renderer = textCellType1;
            fpSpread1_Sheet1_Named_Style13.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1_Named_Style14.CellType = generalCellType14;
            fpSpread1_Sheet1_Named_Style14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            fpSpread1_Sheet1_Named_Style14.Locked = false;
            fpSpread1_Sheet1_Named_Style14.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1_Named_Style14.Renderer = generalCellType14;
            fpSpread1_Sheet1_Named_Style14.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            fpSpread1_Sheet1_Default_Style,
            fpSpread1_Sheet1_Named_Style1,
            fpSpread1_Sheet1_Named_Style2,
            fpSpread1_Sheet1_Named_Style3,
            fpSpread1_Sheet1_Named_Style4,
            fpSpread1_Sheet1_Named_Style5,
            fpSpread1_Sheet1_Named_Style6,
            fpSpread1_Sheet1_Named_Style7,
            fpSpread1_Sheet1_Named_Style8,
            fpSpread1_Sheet1_Named_Style9,
            fpSpread1_Sheet1_Named_Style10,
            fpSpread1_Sheet1_Named_Style11,
            fpSpread1_Sheet1_Named_Style12,
            fpSpread1_Sheet1_Named_Style13,
            fpSpread1_Sheet1_Named_Style14});
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread1.SelectionBlockOptions = ((FarPoint.Win.Spread.SelectionBlockOptions)((FarPoint.Win.Spread.SelectionBlockOptions.Cells | FarPoint.Win.Spread.SelectionBlockOptions.Columns)));
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(322, 300);
            this.fpSpread1.TabIndex = 23;
            this.fpSpread1.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.fpSpread1.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Tahoma", 8F);
            this.fpSpread1.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread1.VerticalScrollBarWidth = 13;
            this.fpSpread1.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpread1_EnterCell);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 2;
            this.fpSpread1_Sheet1.RowCount = 16;
            this.fpSpread1_Sheet1.AllowNoteEdit = false;
            this.fpSpread1_Sheet1.AutoGenerateColumns = false;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(5, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(5, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(6, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(6, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(7, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(7, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(7, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(7, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(7, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(7, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(8, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(8, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(8, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(8, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(8, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(8, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(9, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(9, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(9, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(9, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(9, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(9, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(10, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(10, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(10, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(10, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(11, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(11, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(11, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(11, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(12, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(12, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(12, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(12, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(13, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(13, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(13, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(13, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(14, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(14, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(14, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(14, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 0).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(15, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(15, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(15, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(15, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 68F;
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = ".";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "%Chg";
            this.fpSpread1_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Columns.Default.Width = 68F;
            this.fpSpread1_Sheet1.Columns.Get(0).BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Columns.Get(0).Label = ".";
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 200F;
            this.fpSpread1_Sheet1.Columns.Get(1).BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.Columns.Get(1).CellType = generalCellType15;
            this.fpSpread1_Sheet1.Columns.Get(1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.fpSpread1_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Columns.Get(1).Label = "%Chg";
            this.fpSpread1_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.DataAutoCellTypes = false;
            this.fpSpread1_Sheet1.DefaultStyleName = "Excel-0-15";
            this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(0, 0, 0));
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Rows.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Visible = false;
            this.fpSpread1_Sheet1.Rows.Default.Height = 15F;
            this.fpSpread1_Sheet1.Rows.Default.Resizable = false;
            this.fpSpread1_Sheet1.SelectionBackColor = System.Drawing.Color.Azure;
            this.fpSpread1_Sheet1.SelectionForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread1_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            this.fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(0, 0, 0));
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panelSeparator
            // 
            this.panelSeparator.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSeparator.Location = new System.Drawing.Point(322, 0);
            this.panelSeparator.Name = "panelSeparator";
            this.panelSeparator.Size = new System.Drawing.Size(4, 300);
            this.panelSeparator.TabIndex = 22;
            // 
            // panelRightPad
            // 
            this.panelRightPad.Controls.Add(this.monitorAggTickersAsChain);
            this.panelRightPad.Controls.Add(this.monitorAggTickersAsGroup);
            this.panelRightPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRightPad.Location = new System.Drawing.Point(326, 0);
            this.panelRightPad.Name = "panelRightPad";
            this.panelRightPad.Size = new System.Drawing.Size(364, 300);
            this.panelRightPad.TabIndex = 1;
            // 
            // monitorAggTickersAsChain
            // 
            this.monitorAggTickersAsChain.AutoScroll = true;
            this.monitorAggTickersAsChain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.monitorAggTickersAsChain.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.monitorAggTickersAsChain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.monitorAggTickersAsChain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monitorAggTickersAsChain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitorAggTickersAsChain.Location = new System.Drawing.Point(0, 0);
            this.monitorAggTickersAsChain.Name = "monitorAggTickersAsChain";
            this.monitorAggTickersAsChain.Size = new System.Drawing.Size(364, 300);
            this.monitorAggTickersAsChain.TabIndex = 0;
            // 
            // monitorAggTickersAsGroup
            // 
            this.monitorAggTickersAsGroup.AutoScroll = true;
            this.monitorAggTickersAsGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.monitorAggTickersAsGroup.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.monitorAggTickersAsGroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.monitorAggTickersAsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monitorAggTickersAsGroup.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monitorAggTickersAsGroup.Location = new System.Drawing.Point(0, 0);
            this.monitorAggTickersAsGroup.Name = "monitorAggTickersAsGroup";
            this.monitorAggTickersAsGroup.Size = new System.Drawing.Size(364, 300);
            this.monitorAggTickersAsGroup.TabIndex = 1;
            // 
            // SingleTypeAggregateView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelRightPad);
            this.Controls.Add(this.panelLeftPad);
            this.Name = "SingleTypeAggregateView";
            this.Size = new System.Drawing.Size(690, 300);
            this.panelLeftPad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.panelRightPad.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
