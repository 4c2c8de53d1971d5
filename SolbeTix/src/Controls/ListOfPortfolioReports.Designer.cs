namespace SolbeTix.Controls
{
    partial class ListOfPortfolioReports
    {
        private System.ComponentModel.IContainer components = null;
       private System.Windows.Forms.Panel panelVewPad;
        private System.Windows.Forms.Panel panelButtom;
        private System.Windows.Forms.Panel panelSepButtom;
        public FarPoint.Win.Spread.FpSpread fpSpread1;
        public FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolTip toolTipDeleteReport;
        private System.Windows.Forms.ToolTip toolTipView;
        private System.Windows.Forms.Panel panelAction;
        private System.Windows.Forms.Button buttonSearch;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxSearch;
        private System.Windows.Forms.ComboBox comboBoxTypeOfSearch;
        private System.Windows.Forms.Button buttonSearchPrev;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelSeparator;
        private System.Windows.Forms.Panel panelPadHeaders;
        public System.Windows.Forms.Label labelExCol;
        private System.Windows.Forms.ToolTip toolTipDeleteSubGroup;
        private System.Windows.Forms.ToolTip toolTipSubGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageListForPortfolioReports;
        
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
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType1 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType2 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType3 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType4 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType5 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType6 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType7 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType8 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType9 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType10 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType11 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType12 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType13 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType14 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType15 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType16 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType17 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType18 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType19 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType20 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType21 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType22 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType23 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType24 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType25 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType26 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType27 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType28 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType29 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType30 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType31 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType32 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType33 = new FarPoint.Win.Spread.CellType.ImageCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListOfPortfolioReports));
            this.panelVewPad = new System.Windows.Forms.Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.panelPadHeaders = new System.Windows.Forms.Panel();
            this.labelExCol = new System.Windows.Forms.Label();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panelAction = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelSeparator = new System.Windows.Forms.Panel();
            this.textBoxSearch = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.buttonSearchPrev = new System.Windows.Forms.Button();
            this.comboBoxTypeOfSearch = new System.Windows.Forms.ComboBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.panelButtom = new System.Windows.Forms.Panel();
            this.panelSepButtom = new System.Windows.Forms.Panel();
            this.toolTipDeleteReport = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipView = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipDeleteSubGroup = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipSubGroup = new System.Windows.Forms.ToolTip(this.components);
            this.imageListForPortfolioReports = new System.Windows.Forms.ImageList(this.components);
            this.panelVewPad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.fpSpread1.SuspendLayout();
            this.panelPadHeaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.panelAction.SuspendLayout();
            this.panelButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVewPad
            // 
            this.panelVewPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.panelVewPad.Controls.Add(this.fpSpread1);
            this.panelVewPad.Controls.Add(this.panelAction);
            this.panelVewPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVewPad.Location = new System.Drawing.Point(0, 0);
            this.panelVewPad.Name = "panelVewPad";
            this.panelVewPad.Size = new System.Drawing.Size(781, 417);
            this.panelVewPad.TabIndex = 2;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread1.AllowCellOverflow = true;
            this.fpSpread1.AllowUserFormulas = true;
            this.fpSpread1.AllowUserZoom = false;
            this.fpSpread1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
            this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpread1.Controls.Add(this.panelPadHeaders);
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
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
            generalCellType2.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType2.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType2.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType2.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
            generalCellType2.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType2.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType2.NumberFormat.CurrencySymbol = "$";
            generalCellType2.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType2.NumberFormat.NaNSymbol = "NaN";
            generalCellType2.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
            generalCellType2.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType2.NumberFormat.NegativeSign = "-";
            generalCellType2.NumberFormat.NumberDecimalDigits = 2;
            generalCellType2.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType2.NumberFormat.NumberGroupSeparator = ",";
            generalCellType2.NumberFormat.NumberGroupSizes = new int[] {
        3};
            generalCellType2.NumberFormat.NumberNegativePattern = 1;
            generalCellType2.NumberFormat.PercentDecimalDigits = 2;
            generalCellType2.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType2.NumberFormat.PercentGroupSeparator = ",";
            generalCellType2.NumberFormat.PercentGroupSizes = new int[] {
        3};
            generalCellType2.NumberFormat.PercentNegativePattern = 0;
            generalCellType2.NumberFormat.PercentPositivePattern = 0;
            generalCellType2.NumberFormat.PercentSymbol = "%";
            generalCellType2.NumberFormat.PerMilleSymbol = "‰";
            generalCellType2.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType2.NumberFormat.PositiveSign = "+";
            namedStyle2.CellType = generalCellType2;
            namedStyle2.Locked = false;
            namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle2.Renderer = generalCellType2;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType3.FormatString = "#,##0;(#,##0);-";
            generalCellType3.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType3.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType3.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType3.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType3.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
            generalCellType3.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType3.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType3.NumberFormat.CurrencySymbol = "$";
            generalCellType3.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType3.NumberFormat.NaNSymbol = "NaN";
            generalCellType3.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
            generalCellType3.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType3.NumberFormat.NegativeSign = "-";
            generalCellType3.NumberFormat.NumberDecimalDigits = 2;
            generalCellType3.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType3.NumberFormat.NumberGroupSeparator = ",";
            generalCellType3.NumberFormat.NumberGroupSizes = new int[] {
        3};
            generalCellType3.NumberFormat.NumberNegativePattern = 1;
            generalCellType3.NumberFormat.PercentDecimalDigits = 2;
            generalCellType3.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType3.NumberFormat.PercentGroupSeparator = ",";
            generalCellType3.NumberFormat.PercentGroupSizes = new int[] {
        3};
            generalCellType3.NumberFormat.PercentNegativePattern = 0;
            generalCellType3.NumberFormat.PercentPositivePattern = 0;
            generalCellType3.NumberFormat.PercentSymbol = "%";
            generalCellType3.NumberFormat.PerMilleSymbol = "‰";
            generalCellType3.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType3.NumberFormat.PositiveSign = "+";
            namedStyle3.CellType = generalCellType3;
            namedStyle3.Locked = false;
            namedStyle3.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle3.Renderer = generalCellType3;
            namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType4.FormatString = "$ #,##0.00;$ (#,##0.00);$ -";
            generalCellType4.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType4.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType4.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType4.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType4.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
            generalCellType4.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType4.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType4.NumberFormat.CurrencySymbol = "$";
            generalCellType4.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType4.NumberFormat.NaNSymbol = "NaN";
            generalCellType4.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
            generalCellType4.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType4.NumberFormat.NegativeSign = "-";
            generalCellType4.NumberFormat.NumberDecimalDigits = 2;
            generalCellType4.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType4.NumberFormat.NumberGroupSeparator = ",";
            generalCellType4.NumberFormat.NumberGroupSizes = new int[] {
        3};
            generalCellType4.NumberFormat.NumberNegativePattern = 1;
            generalCellType4.NumberFormat.PercentDecimalDigits = 2;
            generalCellType4.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType4.NumberFormat.PercentGroupSeparator = ",";
            generalCellType4.NumberFormat.PercentGroupSizes = new int[] {
        3};
            generalCellType4.NumberFormat.PercentNegativePattern = 0;
            generalCellType4.NumberFormat.PercentPositivePattern = 0;
            generalCellType4.NumberFormat.PercentSymbol = "%";
            generalCellType4.NumberFormat.PerMilleSymbol = "‰";
            generalCellType4.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType4.NumberFormat.PositiveSign = "+";
            namedStyle4.CellType = generalCellType4;
            namedStyle4.Locked = false;
            namedStyle4.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle4.Renderer = generalCellType4;
            namedStyle4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType5.FormatString = "$ #,##0;$ (#,##0);$ -";
            generalCellType5.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType5.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType5.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType5.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType5.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
            generalCellType5.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType5.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType5.NumberFormat.CurrencySymbol = "$";
            generalCellType5.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType5.NumberFormat.NaNSymbol = "NaN";
            generalCellType5.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
            generalCellType5.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType5.NumberFormat.NegativeSign = "-";
            generalCellType5.NumberFormat.NumberDecimalDigits = 2;
            generalCellType5.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType5.NumberFormat.NumberGroupSeparator = ",";
            generalCellType5.NumberFormat.NumberGroupSizes = new int[] {
        3};
            generalCellType5.NumberFormat.NumberNegativePattern = 1;
            generalCellType5.NumberFormat.PercentDecimalDigits = 2;
            generalCellType5.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType5.NumberFormat.PercentGroupSeparator = ",";
            generalCellType5.NumberFormat.PercentGroupSizes = new int[] {
        3};
            generalCellType5.NumberFormat.PercentNegativePattern = 0;
            generalCellType5.NumberFormat.PercentPositivePattern = 0;
            generalCellType5.NumberFormat.PercentSymbol = "%";
            generalCellType5.NumberFormat.PerMilleSymbol = "‰";
            generalCellType5.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType5.NumberFormat.PositiveSign = "+";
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
            namedStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle8.CellType = generalCellType8;
            namedStyle8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            namedStyle8.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle8.Locked = true;
            namedStyle8.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle8.Renderer = generalCellType8;
            namedStyle8.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle9.CellType = generalCellType9;
            namedStyle9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle9.Locked = false;
            namedStyle9.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle9.Renderer = generalCellType9;
            namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle10.CellType = generalCellType10;
            namedStyle10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            namedStyle10.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle10.Locked = false;
            namedStyle10.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle10.Renderer = generalCellType10;
            namedStyle10.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle11.CellType = generalCellType11;
            namedStyle11.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle11.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle11.Locked = true;
            namedStyle11.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle11.Renderer = generalCellType11;
            namedStyle11.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle12.CellType = generalCellType12;
            namedStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle12.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle12.Locked = false;
            namedStyle12.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle12.Renderer = generalCellType12;
            namedStyle12.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle13.CellType = generalCellType13;
            namedStyle13.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle13.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle13.Locked = false;
            namedStyle13.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle13.Renderer = generalCellType13;
            namedStyle13.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle14.CellType = textCellType1;
            namedStyle14.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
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
            this.fpSpread1.RetainSelectionBlock = false;
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(781, 374);
            this.fpSpread1.TabIndex = 20;
            this.fpSpread1.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.fpSpread1.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Tahoma", 8F);
            this.fpSpread1.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
            this.toolTipSubGroup.SetToolTip(this.fpSpread1, "Expand/Colapse All Sub Groups");
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.VerticalScrollBarWidth = 15;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellDoubleClick);
            this.fpSpread1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fpSpread1_MouseDown);
            this.fpSpread1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpSpread1_MouseMove);
            // 
            // panelPadHeaders
            // 
            this.panelPadHeaders.Controls.Add(this.labelExCol);
            this.panelPadHeaders.Location = new System.Drawing.Point(0, 0);
            this.panelPadHeaders.Name = "panelPadHeaders";
            this.panelPadHeaders.Size = new System.Drawing.Size(22, 16);
            this.panelPadHeaders.TabIndex = 22;
            // 
            // labelExCol
            // 
            this.labelExCol.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExCol.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelExCol.Location = new System.Drawing.Point(4, 2);
            this.labelExCol.Name = "labelExCol";
            this.labelExCol.Size = new System.Drawing.Size(15, 15);
            this.labelExCol.TabIndex = 0;
            this.labelExCol.Tag = "-";
            this.labelExCol.Text = "±";
            this.labelExCol.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.toolTip1.SetToolTip(this.labelExCol, "Expand/Colapse All Groups");
            this.labelExCol.Click += new System.EventHandler(this.labelExCol_Click);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 7;
            this.fpSpread1_Sheet1.RowCount = 16;
            this.fpSpread1_Sheet1.AllowNoteEdit = false;
            this.fpSpread1_Sheet1.AutoGenerateColumns = false;
            imageCellType1.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType1.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType1.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).CellType = imageCellType1;
            imageCellType2.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType2.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType2.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(0, 3).CellType = imageCellType2;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 5).CellType = textCellType2;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(0, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType3.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType3.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType3.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).CellType = imageCellType3;
            imageCellType4.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType4.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType4.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).CellType = imageCellType4;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType5.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType5.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType5.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(1, 6).CellType = imageCellType5;
            imageCellType6.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType6.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType6.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(2, 3).CellType = imageCellType6;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType7.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType7.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType7.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(2, 6).CellType = imageCellType7;
            imageCellType8.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType8.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType8.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(3, 3).CellType = imageCellType8;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(3, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(3, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType9.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType9.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType9.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(3, 6).CellType = imageCellType9;
            imageCellType10.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType10.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType10.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(4, 3).CellType = imageCellType10;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(4, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(4, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(4, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(4, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(4, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType11.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType11.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType11.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(4, 6).CellType = imageCellType11;
            imageCellType12.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType12.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType12.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(5, 3).CellType = imageCellType12;
            this.fpSpread1_Sheet1.Cells.Get(5, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(5, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(5, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(5, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(5, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(5, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType13.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType13.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType13.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(5, 6).CellType = imageCellType13;
            imageCellType14.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType14.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType14.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(6, 3).CellType = imageCellType14;
            this.fpSpread1_Sheet1.Cells.Get(6, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(6, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(6, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(6, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(6, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(6, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType15.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType15.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType15.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(6, 6).CellType = imageCellType15;
            imageCellType16.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType16.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType16.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(7, 3).CellType = imageCellType16;
            this.fpSpread1_Sheet1.Cells.Get(7, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(7, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(7, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(7, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(7, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(7, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(7, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType17.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType17.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType17.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(7, 6).CellType = imageCellType17;
            imageCellType18.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType18.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType18.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(8, 3).CellType = imageCellType18;
            this.fpSpread1_Sheet1.Cells.Get(8, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(8, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(8, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(8, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(8, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(8, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(8, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType19.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType19.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType19.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(8, 6).CellType = imageCellType19;
            imageCellType20.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType20.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType20.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(9, 3).CellType = imageCellType20;
            this.fpSpread1_Sheet1.Cells.Get(9, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(9, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(9, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(9, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(9, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(9, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(9, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType21.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType21.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType21.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(9, 6).CellType = imageCellType21;
            imageCellType22.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType22.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType22.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(10, 3).CellType = imageCellType22;
            this.fpSpread1_Sheet1.Cells.Get(10, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(10, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(10, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(10, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(10, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(10, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType23.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType23.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType23.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(10, 6).CellType = imageCellType23;
            imageCellType24.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType24.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType24.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(11, 3).CellType = imageCellType24;
            this.fpSpread1_Sheet1.Cells.Get(11, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(11, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(11, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(11, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(11, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(11, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(11, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType25.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType25.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType25.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(11, 6).CellType = imageCellType25;
            imageCellType26.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType26.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType26.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(12, 3).CellType = imageCellType26;
            this.fpSpread1_Sheet1.Cells.Get(12, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(12, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(12, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(12, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(12, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(12, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType27.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType27.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType27.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(12, 6).CellType = imageCellType27;
            imageCellType28.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType28.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType28.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(13, 3).CellType = imageCellType28;
            this.fpSpread1_Sheet1.Cells.Get(13, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(13, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(13, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(13, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(13, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(13, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(13, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType29.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType29.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType29.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(13, 6).CellType = imageCellType29;
            imageCellType30.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType30.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType30.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(14, 3).CellType = imageCellType30;
            this.fpSpread1_Sheet1.Cells.Get(14, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(14, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(14, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(14, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(14, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(14, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(14, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType31.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType31.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType31.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(14, 6).CellType = imageCellType31;
            imageCellType32.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType32.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType32.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(15, 3).CellType = imageCellType32;
            this.fpSpread1_Sheet1.Cells.Get(15, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(15, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(15, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Cells.Get(15, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(15, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Cells.Get(15, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType33.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType33.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType33.TransparencyTolerance = 0;
            this.fpSpread1_Sheet1.Cells.Get(15, 6).CellType = imageCellType33;
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Resizable = true;
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 68F;
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Library";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "±";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Report Class Name";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = " ";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Report Name";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Description";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = " ";
            this.fpSpread1_Sheet1.ColumnHeader.Columns.Default.Resizable = true;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(233)))));
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.FlatVertical, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
            this.fpSpread1_Sheet1.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.FlatVertical, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
            this.fpSpread1_Sheet1.Columns.Default.Resizable = true;
            this.fpSpread1_Sheet1.Columns.Default.Width = 68F;
            this.fpSpread1_Sheet1.Columns.Get(0).Label = "Library";
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 102F;
            this.fpSpread1_Sheet1.Columns.Get(1).Label = "±";
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 18F;
            this.fpSpread1_Sheet1.Columns.Get(2).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Columns.Get(2).Label = "Report Class Name";
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 126F;
            this.fpSpread1_Sheet1.Columns.Get(3).Label = " ";
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 23F;
            this.fpSpread1_Sheet1.Columns.Get(4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.Columns.Get(4).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Columns.Get(4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpread1_Sheet1.Columns.Get(4).Label = "Report Name";
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 164F;
            this.fpSpread1_Sheet1.Columns.Get(5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Columns.Get(5).Label = "Description";
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 300F;
            this.fpSpread1_Sheet1.Columns.Get(6).Label = " ";
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 15F;
            this.fpSpread1_Sheet1.DataAutoCellTypes = false;
            this.fpSpread1_Sheet1.DefaultStyleName = "Excel-0-15";
            this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 1);
            this.fpSpread1_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.RowHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.FlatVertical, System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))), System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))), System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))));
            this.fpSpread1_Sheet1.RowHeader.Rows.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.FlatVertical, System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))), System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))), System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))));
            this.fpSpread1_Sheet1.Rows.Default.Height = 15F;
            this.fpSpread1_Sheet1.Rows.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(2).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(3).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(4).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(5).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(6).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(7).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(8).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(9).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(10).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(10).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(11).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(12).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(12).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(13).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(13).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(14).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(14).Height = 20F;
            this.fpSpread1_Sheet1.Rows.Get(15).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.fpSpread1_Sheet1.Rows.Get(15).Height = 20F;
            this.fpSpread1_Sheet1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.fpSpread1_Sheet1.SelectionForeColor = System.Drawing.Color.Firebrick;
            this.fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread1_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            this.fpSpread1_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpSpread1_Sheet1.SheetCornerHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpSpread1_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(233)))));
            this.fpSpread1_Sheet1.SheetCornerStyle.Locked = false;
            this.fpSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.SheetCornerVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.FlatVertical, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))));
            this.fpSpread1_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panelAction
            // 
            this.panelAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(239)))), ((int)(((byte)(241)))));
            this.panelAction.Controls.Add(this.label1);
            this.panelAction.Controls.Add(this.panelSeparator);
            this.panelAction.Controls.Add(this.textBoxSearch);
            this.panelAction.Controls.Add(this.buttonSearchPrev);
            this.panelAction.Controls.Add(this.comboBoxTypeOfSearch);
            this.panelAction.Controls.Add(this.buttonSearch);
            this.panelAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAction.Location = new System.Drawing.Point(0, 374);
            this.panelAction.Name = "panelAction";
            this.panelAction.Size = new System.Drawing.Size(781, 43);
            this.panelAction.TabIndex = 21;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Search By:";
            // 
            // panelSeparator
            // 
            this.panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeparator.Location = new System.Drawing.Point(0, 0);
            this.panelSeparator.Name = "panelSeparator";
            this.panelSeparator.Size = new System.Drawing.Size(781, 4);
            this.panelSeparator.TabIndex = 11;
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(193, 12);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(227, 20);
            this.textBoxSearch.TabIndex = 5;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // buttonSearchPrev
            // 
            this.buttonSearchPrev.Enabled = false;
            this.buttonSearchPrev.Location = new System.Drawing.Point(423, 10);
            this.buttonSearchPrev.Name = "buttonSearchPrev";
            this.buttonSearchPrev.Size = new System.Drawing.Size(60, 23);
            this.buttonSearchPrev.TabIndex = 6;
            this.buttonSearchPrev.Text = "Previous";
            this.buttonSearchPrev.UseVisualStyleBackColor = true;
            this.buttonSearchPrev.Click += new System.EventHandler(this.buttonSearchPrev_Click);
            // 
            // comboBoxTypeOfSearch
            // 
            this.comboBoxTypeOfSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypeOfSearch.FormattingEnabled = true;
            this.comboBoxTypeOfSearch.Items.AddRange(new object[] {
            "Report Class Name",
            "Report Name"});
            this.comboBoxTypeOfSearch.Location = new System.Drawing.Point(93, 11);
            this.comboBoxTypeOfSearch.Name = "comboBoxTypeOfSearch";
            this.comboBoxTypeOfSearch.Size = new System.Drawing.Size(97, 21);
            this.comboBoxTypeOfSearch.TabIndex = 4;
            this.comboBoxTypeOfSearch.SelectedIndexChanged += new System.EventHandler(this.comboBoxTypeOfSearch_SelectedIndexChanged);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Enabled = false;
            this.buttonSearch.Location = new System.Drawing.Point(483, 10);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(60, 23);
            this.buttonSearch.TabIndex = 7;
            this.buttonSearch.Text = "Next";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // panelButtom
            // 
            this.panelButtom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.panelButtom.Controls.Add(this.panelSepButtom);
            this.panelButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtom.Location = new System.Drawing.Point(0, 417);
            this.panelButtom.Name = "panelButtom";
            this.panelButtom.Size = new System.Drawing.Size(781, 0);
            this.panelButtom.TabIndex = 4;
            this.panelButtom.Visible = false;
            // 
            // panelSepButtom
            // 
            this.panelSepButtom.BackColor = System.Drawing.SystemColors.Control;
            this.panelSepButtom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSepButtom.Location = new System.Drawing.Point(0, 0);
            this.panelSepButtom.Name = "panelSepButtom";
            this.panelSepButtom.Size = new System.Drawing.Size(781, 2);
            this.panelSepButtom.TabIndex = 4;
            // 
            // toolTipDeleteReport
            // 
            this.toolTipDeleteReport.AutomaticDelay = 5;
            this.toolTipDeleteReport.AutoPopDelay = 1000;
            this.toolTipDeleteReport.InitialDelay = 5;
            this.toolTipDeleteReport.OwnerDraw = true;
            this.toolTipDeleteReport.ReshowDelay = 1;
            this.toolTipDeleteReport.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipDelete_Draw);
            // 
            // toolTipView
            // 
            this.toolTipView.AutomaticDelay = 5;
            this.toolTipView.AutoPopDelay = 1000;
            this.toolTipView.InitialDelay = 5;
            this.toolTipView.OwnerDraw = true;
            this.toolTipView.ReshowDelay = 1;
            this.toolTipView.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipView_Draw);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5;
            this.toolTip1.AutoPopDelay = 1000;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 1;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipView_Draw);
            // 
            // toolTipDeleteSubGroup
            // 
            this.toolTipDeleteSubGroup.AutomaticDelay = 5;
            this.toolTipDeleteSubGroup.AutoPopDelay = 1000;
            this.toolTipDeleteSubGroup.InitialDelay = 5;
            this.toolTipDeleteSubGroup.OwnerDraw = true;
            this.toolTipDeleteSubGroup.ReshowDelay = 1;
            this.toolTipDeleteSubGroup.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipDelete_Draw);
            // 
            // toolTipSubGroup
            // 
            this.toolTipSubGroup.Active = false;
            this.toolTipSubGroup.AutomaticDelay = 5;
            this.toolTipSubGroup.AutoPopDelay = 1000;
            this.toolTipSubGroup.InitialDelay = 5;
            this.toolTipSubGroup.OwnerDraw = true;
            this.toolTipSubGroup.ReshowDelay = 1;
            this.toolTipSubGroup.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipView_Draw);
            // 
            // imageListForPortfolioReports
            // 
            this.imageListForPortfolioReports.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForPortfolioReports.ImageStream")));
            this.imageListForPortfolioReports.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListForPortfolioReports.Images.SetKeyName(0, "deleteUniv1.bmp");
            this.imageListForPortfolioReports.Images.SetKeyName(1, "deleteUniv2.bmp");
            this.imageListForPortfolioReports.Images.SetKeyName(2, "EditUniv1.bmp");
            this.imageListForPortfolioReports.Images.SetKeyName(3, "EditUniv2.bmp");
            this.imageListForPortfolioReports.Images.SetKeyName(4, "deleteUniv3.bmp");
            this.imageListForPortfolioReports.Images.SetKeyName(5, "Colaps1.bmp");
            this.imageListForPortfolioReports.Images.SetKeyName(6, "Expand1.bmp");
            this.imageListForPortfolioReports.Images.SetKeyName(7, "Colaps.bmp");
            this.imageListForPortfolioReports.Images.SetKeyName(8, "Expand.bmp");
            // 
            // ListOfPortfolioReports
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelButtom);
            this.Controls.Add(this.panelVewPad);
            this.Name = "ListOfPortfolioReports";
            this.Size = new System.Drawing.Size(781, 417);
            this.panelVewPad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.fpSpread1.ResumeLayout(false);
            this.panelPadHeaders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.panelAction.ResumeLayout(false);
            this.panelAction.PerformLayout();
            this.panelButtom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public int colGroupName;
        public bool updateTime;
        public int saveTop;
        private System.Windows.Forms.Cursor defaultCursor;
        public int colSubGroupExpand = 1;
        public int colGroupNameTwo = 2;
        public int colEditReport = 3;
        public int colReportName = 4;
        public int colDescription = 5;
        public int colDeleteSubGroupOrReport = 6;
        public int ColumnSpanForGroup = 7;
        public int ColumnSpanForSubGroup = 4;
        public int ColumnPreSpanForSubGroupExpand = 1;
        public int ColumnsPreSpanForEditReport = 3;
        public bool NoSearchMessage;
        private string lastSelectedType = string.Empty;       
        public SolbeTix.GUI.ReportLibrary manager;
        private int startRowIndex;
        private System.Collections.Generic.List<int> prevRows = new System.Collections.Generic.List<int>();
        public bool AllGroupsAreClosed;
        
    }
}
