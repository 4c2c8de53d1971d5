using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorteRo.BaseControls
{
    public class ListOfComposites : System.Windows.Forms.UserControl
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

        private void InitializeComponent() {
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
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType1 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.ImageCellType imageCellType2 = new FarPoint.Win.Spread.CellType.ImageCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType3 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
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
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListOfComposites));
            panelVewPad = new System.Windows.Forms.Panel();
            fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            panelPadHeaders = new System.Windows.Forms.Panel();
            labelExCol = new System.Windows.Forms.Label();
            fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            panelAction = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            panelSeparator = new System.Windows.Forms.Panel();
            textBoxSearch = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            buttonSearchPrev = new System.Windows.Forms.Button();
            comboBoxTypeOfSearch = new System.Windows.Forms.ComboBox();
            buttonSearch = new System.Windows.Forms.Button();
            imageListForComposites = new System.Windows.Forms.ImageList(this.components);
            panelButtom = new System.Windows.Forms.Panel();
            panelSepButtom = new System.Windows.Forms.Panel();
            toolTipDeleteComposite = new System.Windows.Forms.ToolTip(this.components);
            toolTipView = new System.Windows.Forms.ToolTip(this.components);
            toolTipDeleteGroup = new System.Windows.Forms.ToolTip(this.components);
            toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            toolTipDeleteSubGroup = new System.Windows.Forms.ToolTip(this.components);
            toolTipSubGroup = new System.Windows.Forms.ToolTip(this.components);
            panelVewPad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(fpSpread1)).BeginInit();
            fpSpread1.SuspendLayout();
            panelPadHeaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(fpSpread1_Sheet1)).BeginInit();
            panelAction.SuspendLayout();
            panelButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVewPad
            // 
            panelVewPad.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            panelVewPad.Controls.Add(fpSpread1);
            panelVewPad.Controls.Add(panelAction);
            panelVewPad.Dock = System.Windows.Forms.DockStyle.Fill;
            panelVewPad.Location = new System.Drawing.Point(0, 0);
            panelVewPad.Name = "panelVewPad";
            panelVewPad.Size = new System.Drawing.Size(1163, 417);
            panelVewPad.TabIndex = 2;
            // 
            // fpSpread1
            // 
            fpSpread1.About = "2.5.2010.2005";
            fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            fpSpread1.AllowCellOverflow = true;
            fpSpread1.AllowUserFormulas = true;
            fpSpread1.AllowUserZoom = false;
            fpSpread1.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            fpSpread1.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
            fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            fpSpread1.Controls.Add(this.panelPadHeaders);
            fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
            fpSpread1.Location = new System.Drawing.Point(0, 0);
            fpSpread1.Name = "fpSpread1";
            namedStyle1.CellType = generalCellType1;
            namedStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle1.Locked = false;
            namedStyle1.Parent = "DataAreaDefault";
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
            namedStyle5.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType6.FormatString = "0%";
            generalCellType6.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType6.NumberFormat.PercentDecimalDigits = 0;
            namedStyle6.CellType = generalCellType6;
            namedStyle6.Locked = false;
            namedStyle6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle7.CellType = generalCellType7;
            namedStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle7.Locked = false;
            namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            namedStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle8.CellType = generalCellType8;
            namedStyle8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            namedStyle8.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle8.Locked = true;
            namedStyle8.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle9.CellType = generalCellType9;
            namedStyle9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle9.Locked = false;
            namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle10.CellType = generalCellType10;
            namedStyle10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            namedStyle10.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle10.Locked = false;
            namedStyle10.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle11.CellType = generalCellType11;
            namedStyle11.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle11.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle11.Locked = true;
            namedStyle11.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle12.CellType = generalCellType12;
            namedStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle12.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle12.Locked = false;
            namedStyle12.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle13.CellType = generalCellType13;
            namedStyle13.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle13.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle13.Locked = false;
            namedStyle13.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle14.CellType = textCellType1;
            namedStyle14.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle14.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle14.Locked = true;
            namedStyle14.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle15.CellType = generalCellType14;
            namedStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle15.Locked = false;
            namedStyle15.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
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
            fpSpread1.RetainSelectionBlock = false;
            fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            fpSpread1_Sheet1});
            fpSpread1.Size = new System.Drawing.Size(1163, 360);
            fpSpread1.TabIndex = 20;
            fpSpread1.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            fpSpread1.TabStrip.ActiveSheetTab.Size = -1;
            fpSpread1.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Tahoma", 8F);
            fpSpread1.TabStrip.DefaultSheetTab.Size = -1;
            fpSpread1.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            fpSpread1.TextTipAppearance = tipAppearance1;
            toolTipSubGroup.SetToolTip(fpSpread1, "Expand/Colapse All Sub Groups");
            fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            fpSpread1.VerticalScrollBarWidth = 15;
            fpSpread1.MouseDown += new System.Windows.Forms.MouseEventHandler(fpSpread1_MouseDown);
            fpSpread1.Leave += new System.EventHandler(fpSpread1_Leave);
            fpSpread1.MouseMove += new System.Windows.Forms.MouseEventHandler(fpSpread1_MouseMove);
            fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(fpSpread1_CellClick);
            // 
            // panelPadHeaders
            // 
            panelPadHeaders.Controls.Add(labelExCol);
            panelPadHeaders.Location = new System.Drawing.Point(0, 0);
            panelPadHeaders.Name = "panelPadHeaders";
            panelPadHeaders.Size = new System.Drawing.Size(22, 16);
            panelPadHeaders.TabIndex = 22;
            // 
            // labelExCol
            // 
            labelExCol.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelExCol.ForeColor = System.Drawing.Color.SteelBlue;
            labelExCol.Location = new System.Drawing.Point(4, 2);
            labelExCol.Name = "labelExCol";
            labelExCol.Size = new System.Drawing.Size(15, 15);
            labelExCol.TabIndex = 0;
            labelExCol.Tag = "-";
            labelExCol.Text = "±";
            labelExCol.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            toolTip1.SetToolTip(labelExCol, "Expand/Colapse All Groups");
            labelExCol.Visible = false;
            // 
            // fpSpread1_Sheet1
            // 
            fpSpread1_Sheet1.Reset();
            fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            fpSpread1_Sheet1.ColumnCount = 13;
            fpSpread1_Sheet1.RowCount = 16;
            fpSpread1_Sheet1.AllowNoteEdit = false;
            fpSpread1_Sheet1.AutoGenerateColumns = false;
            fpSpread1_Sheet1.Cells.Get(0, 0).CellType = checkBoxCellType1;
            imageCellType1.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType1.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType1.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(0, 2).CellType = imageCellType1;
            fpSpread1_Sheet1.Cells.Get(0, 3).CellType = checkBoxCellType2;
            imageCellType2.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType2.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType2.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(0, 5).CellType = imageCellType2;
            fpSpread1_Sheet1.Cells.Get(0, 6).CellType = checkBoxCellType3;
            fpSpread1_Sheet1.Cells.Get(0, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(0, 7).ForeColor = System.Drawing.Color.Black;
            fpSpread1_Sheet1.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(0, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(0, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(0, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(0, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(0, 11).CellType = textCellType2;
            fpSpread1_Sheet1.Cells.Get(0, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(0, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(0, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType3.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType3.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType3.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(0, 12).CellType = imageCellType3;
            imageCellType4.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType4.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType4.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(1, 5).CellType = imageCellType4;
            fpSpread1_Sheet1.Cells.Get(1, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(1, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(1, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(1, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(1, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType5.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType5.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType5.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(1, 12).CellType = imageCellType5;
            imageCellType6.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType6.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType6.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(2, 5).CellType = imageCellType6;
            fpSpread1_Sheet1.Cells.Get(2, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(2, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(2, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(2, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(2, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(2, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(2, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(2, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType7.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType7.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType7.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(2, 12).CellType = imageCellType7;
            imageCellType8.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType8.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType8.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(3, 5).CellType = imageCellType8;
            fpSpread1_Sheet1.Cells.Get(3, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(3, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(3, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(3, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(3, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(3, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(3, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(3, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(3, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(3, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType9.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType9.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType9.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(3, 12).CellType = imageCellType9;
            imageCellType10.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType10.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType10.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(4, 5).CellType = imageCellType10;
            fpSpread1_Sheet1.Cells.Get(4, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(4, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(4, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(4, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(4, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(4, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(4, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(4, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(4, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(4, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType11.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType11.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType11.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(4, 12).CellType = imageCellType11;
            imageCellType12.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType12.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType12.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(5, 5).CellType = imageCellType12;
            fpSpread1_Sheet1.Cells.Get(5, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(5, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(5, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(5, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(5, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(5, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(5, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(5, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(5, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(5, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType13.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType13.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType13.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(5, 12).CellType = imageCellType13;
            imageCellType14.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType14.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType14.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(6, 5).CellType = imageCellType14;
            fpSpread1_Sheet1.Cells.Get(6, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(6, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(6, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(6, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(6, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(6, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(6, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(6, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(6, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(6, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType15.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType15.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType15.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(6, 12).CellType = imageCellType15;
            imageCellType16.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType16.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType16.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(7, 5).CellType = imageCellType16;
            fpSpread1_Sheet1.Cells.Get(7, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(7, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(7, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(7, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(7, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(7, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(7, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(7, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(7, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(7, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType17.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType17.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType17.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(7, 12).CellType = imageCellType17;
            imageCellType18.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType18.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType18.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(8, 5).CellType = imageCellType18;
            fpSpread1_Sheet1.Cells.Get(8, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(8, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(8, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(8, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(8, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(8, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(8, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(8, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(8, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(8, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType19.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType19.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType19.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(8, 12).CellType = imageCellType19;
            imageCellType20.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType20.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType20.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(9, 5).CellType = imageCellType20;
            fpSpread1_Sheet1.Cells.Get(9, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(9, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(9, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(9, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(9, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(9, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(9, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(9, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType21.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType21.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType21.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(9, 12).CellType = imageCellType21;
            imageCellType22.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType22.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType22.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(10, 5).CellType = imageCellType22;
            fpSpread1_Sheet1.Cells.Get(10, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(10, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(10, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(10, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(10, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(10, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(10, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(10, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType23.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType23.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType23.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(10, 12).CellType = imageCellType23;
            imageCellType24.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType24.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType24.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(11, 5).CellType = imageCellType24;
            fpSpread1_Sheet1.Cells.Get(11, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(11, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(11, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(11, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(11, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(11, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(11, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(11, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType25.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType25.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType25.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(11, 12).CellType = imageCellType25;
            imageCellType26.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType26.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType26.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(12, 5).CellType = imageCellType26;
            fpSpread1_Sheet1.Cells.Get(12, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(12, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(12, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(12, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(12, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(12, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(12, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(12, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType27.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType27.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType27.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(12, 12).CellType = imageCellType27;
            imageCellType28.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType28.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType28.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(13, 5).CellType = imageCellType28;
            fpSpread1_Sheet1.Cells.Get(13, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(13, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(13, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(13, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(13, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(13, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(13, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(13, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(13, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(13, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType29.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType29.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType29.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(13, 12).CellType = imageCellType29;
            imageCellType30.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType30.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType30.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(14, 5).CellType = imageCellType30;
            fpSpread1_Sheet1.Cells.Get(14, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(14, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(14, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(14, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(14, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(14, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(14, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(14, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(14, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(14, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType31.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType31.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType31.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(14, 12).CellType = imageCellType31;
            imageCellType32.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType32.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType32.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(15, 5).CellType = imageCellType32;
            fpSpread1_Sheet1.Cells.Get(15, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(15, 7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(15, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(15, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(15, 10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(15, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(15, 11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Cells.Get(15, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(15, 11).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Cells.Get(15, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            imageCellType33.Style = FarPoint.Win.RenderStyle.Normal;
            imageCellType33.TransparencyColor = System.Drawing.Color.Empty;
            imageCellType33.TransparencyTolerance = 0;
            fpSpread1_Sheet1.Cells.Get(15, 12).CellType = imageCellType33;
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = " ";
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Group";
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "±";
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = " ";
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Subgroup";
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = " ";
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = " ";
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Ticker";
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "Name";
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "Type";
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "Weight";
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = "# Tickers";
            fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 12).Value = " ";
            fpSpread1_Sheet1.ColumnHeader.Columns.Default.Resizable = true;
            fpSpread1_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(233)))));
            fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fpSpread1_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            fpSpread1_Sheet1.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
            fpSpread1_Sheet1.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
            fpSpread1_Sheet1.Columns.Default.Resizable = true;
            fpSpread1_Sheet1.Columns.Default.Width = 68F;
            fpSpread1_Sheet1.Columns.Get(0).Label = " ";
            fpSpread1_Sheet1.Columns.Get(0).Visible = false;
            fpSpread1_Sheet1.Columns.Get(0).Width = 18F;
            fpSpread1_Sheet1.Columns.Get(1).Label = "Group";
            fpSpread1_Sheet1.Columns.Get(1).Visible = false;
            fpSpread1_Sheet1.Columns.Get(1).Width = 102F;
            fpSpread1_Sheet1.Columns.Get(2).Label = "±";
            fpSpread1_Sheet1.Columns.Get(2).Visible = false;
            fpSpread1_Sheet1.Columns.Get(2).Width = 18F;
            fpSpread1_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Columns.Get(3).Label = " ";
            fpSpread1_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Columns.Get(3).Visible = false;
            fpSpread1_Sheet1.Columns.Get(3).Width = 18F;
            fpSpread1_Sheet1.Columns.Get(4).Label = "Subgroup";
            fpSpread1_Sheet1.Columns.Get(4).Visible = false;
            fpSpread1_Sheet1.Columns.Get(4).Width = 102F;
            fpSpread1_Sheet1.Columns.Get(5).Label = " ";
            fpSpread1_Sheet1.Columns.Get(5).Width = 23F;
            fpSpread1_Sheet1.Columns.Get(6).Label = " ";
            fpSpread1_Sheet1.Columns.Get(6).Visible = false;
            fpSpread1_Sheet1.Columns.Get(6).Width = 18F;
            fpSpread1_Sheet1.Columns.Get(7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            fpSpread1_Sheet1.Columns.Get(7).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fpSpread1_Sheet1.Columns.Get(7).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Columns.Get(7).Label = "Ticker";
            fpSpread1_Sheet1.Columns.Get(7).Width = 80F;
            numberCellType1.DecimalPlaces = 0;
            numberCellType1.MaximumValue = 10;
            numberCellType1.MinimumValue = 0;
            fpSpread1_Sheet1.Columns.Get(8).CellType = numberCellType1;
            fpSpread1_Sheet1.Columns.Get(8).Label = "Name";
            fpSpread1_Sheet1.Columns.Get(8).Width = 200F;
            fpSpread1_Sheet1.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Columns.Get(9).Label = "Type";
            fpSpread1_Sheet1.Columns.Get(9).Visible = false;
            fpSpread1_Sheet1.Columns.Get(9).Width = 150F;
            fpSpread1_Sheet1.Columns.Get(10).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            fpSpread1_Sheet1.Columns.Get(10).CellType = generalCellType15;
            fpSpread1_Sheet1.Columns.Get(10).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fpSpread1_Sheet1.Columns.Get(10).ForeColor = System.Drawing.Color.Yellow;
            fpSpread1_Sheet1.Columns.Get(10).Label = "Weight";
            fpSpread1_Sheet1.Columns.Get(10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            fpSpread1_Sheet1.Columns.Get(10).Width = 300F;
            fpSpread1_Sheet1.Columns.Get(11).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fpSpread1_Sheet1.Columns.Get(11).Label = "# Tickers";
            fpSpread1_Sheet1.Columns.Get(11).Visible = false;
            fpSpread1_Sheet1.Columns.Get(12).Label = " ";
            fpSpread1_Sheet1.Columns.Get(12).Width = 15F;
            fpSpread1_Sheet1.DataAutoCellTypes = false;
            fpSpread1_Sheet1.DefaultStyleName = "Excel-0-15";
            fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 1);
            fpSpread1_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            fpSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fpSpread1_Sheet1.RowHeader.DefaultStyle.Locked = false;
            fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            fpSpread1_Sheet1.RowHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))), System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))), System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))));
            fpSpread1_Sheet1.RowHeader.Rows.Default.Resizable = false;
            fpSpread1_Sheet1.RowHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))), System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))), System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))));
            fpSpread1_Sheet1.Rows.Default.Height = 15F;
            fpSpread1_Sheet1.Rows.Default.Resizable = false;
            fpSpread1_Sheet1.Rows.Get(0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(0).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(1).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(2).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(3).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(4).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(5).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(6).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(7).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(7).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(8).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(8).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(9).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(9).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(10).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(10).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(11).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(11).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(12).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(12).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(13).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(13).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(14).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(14).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(15).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            fpSpread1_Sheet1.Rows.Get(15).Height = 20F;
            fpSpread1_Sheet1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            fpSpread1_Sheet1.SelectionForeColor = System.Drawing.Color.Firebrick;
            fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            fpSpread1_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            fpSpread1_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            fpSpread1_Sheet1.SheetCornerHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            fpSpread1_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(233)))));
            fpSpread1_Sheet1.SheetCornerStyle.Locked = false;
            fpSpread1_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            fpSpread1_Sheet1.SheetCornerVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))));
            fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panelAction
            // 
            panelAction.Controls.Add(label1);
            panelAction.Controls.Add(panelSeparator);
            panelAction.Controls.Add(textBoxSearch);
            panelAction.Controls.Add(buttonSearchPrev);
            panelAction.Controls.Add(comboBoxTypeOfSearch);
            panelAction.Controls.Add(buttonSearch);
            panelAction.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelAction.Location = new System.Drawing.Point(0, 360);
            panelAction.Name = "panelAction";
            panelAction.Size = new System.Drawing.Size(1163, 57);
            panelAction.TabIndex = 21;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(29, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(59, 13);
            label1.TabIndex = 13;
            label1.Text = "Search By:";
            // 
            // panelSeparator
            // 
            panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            panelSeparator.Location = new System.Drawing.Point(0, 0);
            panelSeparator.Name = "panelSeparator";
            panelSeparator.Size = new System.Drawing.Size(1163, 4);
            panelSeparator.TabIndex = 11;
            // 
            // textBoxSearch
            // 
            textBoxSearch.Location = new System.Drawing.Point(190, 19);
            textBoxSearch.Name = "textBoxSearch";
            textBoxSearch.Size = new System.Drawing.Size(84, 20);
            textBoxSearch.TabIndex = 5;
            textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // buttonSearchPrev
            // 
            buttonSearchPrev.Enabled = false;
            buttonSearchPrev.Location = new System.Drawing.Point(274, 17);
            buttonSearchPrev.Name = "buttonSearchPrev";
            buttonSearchPrev.Size = new System.Drawing.Size(60, 23);
            buttonSearchPrev.TabIndex = 6;
            buttonSearchPrev.Text = "Previous";
            buttonSearchPrev.UseVisualStyleBackColor = true;
            buttonSearchPrev.Click += new System.EventHandler(this.buttonSearchPrev_Click);
            // 
            // comboBoxTypeOfSearch
            // 
            comboBoxTypeOfSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxTypeOfSearch.FormattingEnabled = true;
            comboBoxTypeOfSearch.Items.AddRange(new object[] {
            "Ticker",
            "Name"});
            comboBoxTypeOfSearch.Location = new System.Drawing.Point(90, 18);
            comboBoxTypeOfSearch.Name = "comboBoxTypeOfSearch";
            comboBoxTypeOfSearch.Size = new System.Drawing.Size(97, 21);
            comboBoxTypeOfSearch.TabIndex = 4;
            comboBoxTypeOfSearch.SelectedIndexChanged += new System.EventHandler(this.comboBoxTypeOfSearch_SelectedIndexChanged);
            // 
            // buttonSearch
            // 
            buttonSearch.Enabled = false;
            buttonSearch.Location = new System.Drawing.Point(334, 17);
            buttonSearch.Name = "buttonSearch";
            buttonSearch.Size = new System.Drawing.Size(60, 23);
            buttonSearch.TabIndex = 7;
            buttonSearch.Text = "Next";
            buttonSearch.UseVisualStyleBackColor = true;
            buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // imageListForComposites
            // 
            imageListForComposites.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForComposites.ImageStream")));
            imageListForComposites.TransparentColor = System.Drawing.Color.Transparent;
            imageListForComposites.Images.SetKeyName(0, "deleteUniv1.bmp");
            imageListForComposites.Images.SetKeyName(1, "deleteUniv2.bmp");
            imageListForComposites.Images.SetKeyName(2, "EditUniv1.bmp");
            imageListForComposites.Images.SetKeyName(3, "EditUniv2.bmp");
            imageListForComposites.Images.SetKeyName(4, "deleteUniv3.bmp");
            imageListForComposites.Images.SetKeyName(5, "Colaps1.bmp");
            imageListForComposites.Images.SetKeyName(6, "Expand1.bmp");
            imageListForComposites.Images.SetKeyName(7, "Colaps.bmp");
            imageListForComposites.Images.SetKeyName(8, "Expand.bmp");
            // 
            // panelButtom
            // 
            panelButtom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            panelButtom.Controls.Add(panelSepButtom);
            panelButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelButtom.Location = new System.Drawing.Point(0, 417);
            panelButtom.Name = "panelButtom";
            panelButtom.Size = new System.Drawing.Size(1163, 0);
            panelButtom.TabIndex = 4;
            panelButtom.Visible = false;
            // 
            // panelSepButtom
            // 
            panelSepButtom.BackColor = System.Drawing.SystemColors.Control;
            panelSepButtom.Dock = System.Windows.Forms.DockStyle.Top;
            panelSepButtom.Location = new System.Drawing.Point(0, 0);
            panelSepButtom.Name = "panelSepButtom";
            panelSepButtom.Size = new System.Drawing.Size(1163, 2);
            panelSepButtom.TabIndex = 4;
            // 
            // toolTipDeleteComposite
            // 
            toolTipDeleteComposite.AutomaticDelay = 5;
            toolTipDeleteComposite.AutoPopDelay = 1000;
            toolTipDeleteComposite.InitialDelay = 5;
            toolTipDeleteComposite.OwnerDraw = true;
            toolTipDeleteComposite.ReshowDelay = 1;
            toolTipDeleteComposite.Draw += new System.Windows.Forms.DrawToolTipEventHandler(toolTipDelete_Draw);
            // 
            // toolTipView
            // 
            toolTipView.AutomaticDelay = 5;
            toolTipView.AutoPopDelay = 1000;
            toolTipView.InitialDelay = 5;
            toolTipView.OwnerDraw = true;
            toolTipView.ReshowDelay = 1;
            toolTipView.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipView_Draw);
            // 
            // toolTipDeleteGroup
            // 
            toolTipDeleteGroup.AutomaticDelay = 5;
            toolTipDeleteGroup.AutoPopDelay = 1000;
            toolTipDeleteGroup.InitialDelay = 5;
            toolTipDeleteGroup.OwnerDraw = true;
            toolTipDeleteGroup.ReshowDelay = 1;
            toolTipDeleteGroup.Draw += new System.Windows.Forms.DrawToolTipEventHandler(toolTipDelete_Draw);
            // 
            // toolTip1
            // 
            toolTip1.AutomaticDelay = 5;
            toolTip1.AutoPopDelay = 1000;
            toolTip1.InitialDelay = 5;
            toolTip1.OwnerDraw = true;
            toolTip1.ReshowDelay = 1;
            toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipView_Draw);
            // 
            // toolTipDeleteSubGroup
            // 
            toolTipDeleteSubGroup.AutomaticDelay = 5;
            toolTipDeleteSubGroup.AutoPopDelay = 1000;
            toolTipDeleteSubGroup.InitialDelay = 5;
            toolTipDeleteSubGroup.OwnerDraw = true;
            toolTipDeleteSubGroup.ReshowDelay = 1;
            toolTipDeleteSubGroup.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipDelete_Draw);
            // 
            // toolTipSubGroup
            // 
            toolTipSubGroup.Active = false;
            toolTipSubGroup.AutomaticDelay = 5;
            toolTipSubGroup.AutoPopDelay = 1000;
            toolTipSubGroup.InitialDelay = 5;
            toolTipSubGroup.OwnerDraw = true;
            toolTipSubGroup.ReshowDelay = 1;
            toolTipSubGroup.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipView_Draw);
            // 
            // ListOfComposites
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(panelButtom);
            this.Controls.Add(panelVewPad);
            this.Name = "ListOfComposites";
            this.Size = new System.Drawing.Size(1163, 417);
            panelVewPad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(fpSpread1)).EndInit();
            fpSpread1.ResumeLayout(false);
            panelPadHeaders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(fpSpread1_Sheet1)).EndInit();
            panelAction.ResumeLayout(false);
            panelAction.PerformLayout();
            panelButtom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panelVewPad;
        private System.Windows.Forms.Panel panelButtom;
        private System.Windows.Forms.Panel panelSepButtom;
        public FarPoint.Win.Spread.FpSpread fpSpread1;
        public FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolTip toolTipDeleteComposite;
        private System.Windows.Forms.ToolTip toolTipView;
        private System.Windows.Forms.ImageList imageListForComposites;
        private System.Windows.Forms.Panel panelAction;
        private System.Windows.Forms.Button buttonSearch;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxSearch;
        private System.Windows.Forms.ComboBox comboBoxTypeOfSearch;
        private System.Windows.Forms.Button buttonSearchPrev;
        private System.Windows.Forms.ToolTip toolTipDeleteGroup;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelSeparator;
        private System.Windows.Forms.Panel panelPadHeaders;
        private System.Windows.Forms.Label labelExCol;
        private System.Windows.Forms.ToolTip toolTipDeleteSubGroup;
        private System.Windows.Forms.ToolTip toolTipSubGroup;
        private System.Windows.Forms.Label label1;

        #region defs

        public DorteRo.commonGUI.CompositesManagement parent;
        public bool updateTime = false;
        public int saveTop = 0;
        private string lastSelectedType = String.Empty;
        private System.Windows.Forms.Cursor defaultCursor;
        public bool NoSearchMessage = false;
        public int colCheckBoxGroupConsolidation = 0;
        public int colGroupName = 1;
        public int colGroupTwoExpand = 0;
        public int colCheckBoxGroupConsolidationTwo = 3;
        public int colGroupNameTwo = 4;
        public int colEditComposite = 5;
        public int colCompositeTicker = 7;
        public int colCompositeName = 8;
        public int colTypeOfComposite = 9;
        public int colCalculateAs = 10;
        public int colDeliteGRComposite = 12;

        public int ColumnSpanForGroup = 9;
        public int ColumnSpanForSubGroup = 6;
        public int ColumnSpanForGroupTwoExpand = 3;
        public int ColumnSpanForComposite = 5;

        private int startRowIndex = 0;
        private List<int> prevRows = new List<int>();

        #endregion

        #region ctor and dtor

        public ListOfComposites()
        {
            InitializeComponent();

            // row header and column header of main action area
            fpSpread1.Sheets[0].RowHeader.ColumnCount = 1;
            fpSpread1.Sheets[0].RowHeader.Columns[0].Width = 22;
            fpSpread1.Sheets[0].ColumnHeader.RowCount = 1;

            fpSpread1.Sheets[0].ColumnHeader.Cells[0, 2].Font = new Font("Arial Black", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            fpSpread1.Sheets[0].ColumnHeader.Cells[0, 2].ForeColor = Color.SteelBlue;
            fpSpread1.Sheets[0].ColumnHeader.Cells[0, 2].Tag = "-";
            fpSpread1.Sheets[0].ColumnHeader.Cells[0, 2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1.Sheets[0].ColumnHeader.Cells[0, 2].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            // panel buttom not visible - not used
            panelButtom.Visible = false;

            panelPadHeaders.Height = (int)fpSpread1.Sheets[0].RowHeader.Rows[0].Height;
            panelPadHeaders.Left = 0;
            panelPadHeaders.Top = 0;

            // tool tips for Delete first level group
            defaultCursor = fpSpread1.GetCursor(FarPoint.Win.Spread.CursorType.Normal);
            toolTipDeleteComposite.SetToolTip(fpSpread1, "Delete Composite");
            toolTipDeleteGroup.SetToolTip(fpSpread1, "Delete Group");
            toolTipDeleteSubGroup.SetToolTip(fpSpread1, "Delete Sub Group");
            toolTipView.SetToolTip(this.fpSpread1, "View/Edit Composite...");
            toolTipDeleteComposite.Active = false;
            toolTipDeleteGroup.Active = false;
            toolTipView.Active = false;
            // no display Composites Tickers
            if (!AdditionalServices.Default.DisplayCompositesTickers) {
                comboBoxTypeOfSearch.Items.RemoveAt(0);
                comboBoxTypeOfSearch.SelectedIndex = 0;
                fpSpread1.Sheets[0].Columns[colCompositeTicker].Visible = false;
            }
            else
                comboBoxTypeOfSearch.SelectedIndex = 1;
            textBoxSearch.Text = String.Empty;
        }
        #endregion

        #region event oriented

        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e) {
            if (e.Button == MouseButtons.Right) return;

            if (e.ColumnHeader) {
                parent.RefreshlistOfCompositesSortedBy(e.Column, false);
                return;
            }

            if (e.Column == colDeliteGRComposite && !e.ColumnHeader) {
                fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
                fpSpread1.Sheets[0].SetActiveCell(e.Row, e.Column, false);
                parent.DeleteComposite();
                return;
            }

            if (e.Column == colEditComposite && !e.ColumnHeader) {
                fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
                fpSpread1.Sheets[0].SetActiveCell(e.Row, e.Column, false);
                parent.EditViewComposite();
                return;
            }
        }

        public void ClearHeaders() {
            fpSpread1.SuspendLayout();
            for (int c = 0; c < fpSpread1.Sheets[0].Columns.Count; c++)
                fpSpread1.Sheets[0].Columns[c].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
            fpSpread1.ResumeLayout(true);
        }

        private void fpSpread1_MouseMove(object sender, MouseEventArgs e) {
            toolTipSubGroup.Active = false;

            int pColumn = 0;
            int pRow = 0;
            FarPoint.Win.Spread.Model.CellRange pCell = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);
            pColumn = pCell.Column;
            pRow = pCell.Row;
            if (pRow != -1 && pColumn != -1) {

                if (pColumn == colEditComposite || pColumn == colDeliteGRComposite) {
                    if (pColumn == colDeliteGRComposite) {
                        fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, Cursors.Hand);
                        toolTipDeleteComposite.Active = true;
                        toolTipDeleteGroup.Active = false;
                        toolTipDeleteSubGroup.Active = false;
                        toolTipView.Active = false;
                        return;
                    }
                    if (pColumn == colEditComposite) {
                        fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, Cursors.Hand);
                        toolTipView.Active = true;
                        toolTipDeleteComposite.Active = false;
                        toolTipDeleteGroup.Active = false;
                        toolTipDeleteSubGroup.Active = false;
                        return;
                    }
                }
                else {
                    fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
                    toolTipDeleteComposite.Active = false;
                    toolTipDeleteSubGroup.Active = false;
                    toolTipDeleteGroup.Active = false;
                    toolTipView.Active = false;
                }

            }
        }
        private void toolTipView_Draw(object sender, DrawToolTipEventArgs e)
        {
            DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
        }
        private void toolTipDelete_Draw(object sender, DrawToolTipEventArgs e)
        {
            DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
        }

        private void fpSpread1_Leave(object sender, EventArgs e)
        {
            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
        }

        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            FarPoint.Win.Spread.Model.CellRange cell;
            cell = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);
            if (cell == null || cell.ColumnCount == -1 || cell.RowCount == -1)
            {
                fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
                return;
            }
            fpSpread1.Sheets[0].ActiveRowIndex = cell.Row;
        }


        #endregion

        #region methods
        public int PrepareSpreadRowForComposite(Color backGround)
        {
            int j = 0;
            int currentRowIndex = -1;

            fpSpread1.Sheets[0].RowCount++;
            if (fpSpread1.Height + 20 < fpSpread1.Parent.Height)
                fpSpread1.Height += 20;

            currentRowIndex = fpSpread1.Sheets[0].RowCount - 1;
            fpSpread1.Sheets[0].Rows[currentRowIndex].Height = 20;
            for (j = 0;  j < fpSpread1.Sheets[0].ColumnCount; j++)
            {
                fpSpread1.Sheets[0].Cells[currentRowIndex, j].Value = String.Empty;
                fpSpread1.Sheets[0].Cells[currentRowIndex, j].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

                if (j == colDeliteGRComposite)
                {
                    FarPoint.Win.Spread.CellType.ImageCellType cellType = new FarPoint.Win.Spread.CellType.ImageCellType();
                    fpSpread1.Sheets[0].Cells[currentRowIndex, j].CellType = cellType;
                    fpSpread1.Sheets[0].Cells[currentRowIndex, j].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                    fpSpread1.Sheets[0].Cells[currentRowIndex, j].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                    if (backGround == Color.Lavender)
                        fpSpread1.Sheets[0].Cells[currentRowIndex, j].Value = imageListForComposites.Images[0];
                    else
                        fpSpread1.Sheets[0].Cells[currentRowIndex, j].Value = imageListForComposites.Images[1];
                }
                else if (j == colEditComposite) {
                    FarPoint.Win.Spread.CellType.ImageCellType cellType = new FarPoint.Win.Spread.CellType.ImageCellType();
                    fpSpread1.Sheets[0].Cells[currentRowIndex, j].CellType = cellType;
                    fpSpread1.Sheets[0].Cells[currentRowIndex, j].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                    fpSpread1.Sheets[0].Cells[currentRowIndex, j].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                    if (backGround == Color.Lavender)
                        fpSpread1.Sheets[0].Cells[currentRowIndex, j].Value = imageListForComposites.Images[2];
                    else
                        fpSpread1.Sheets[0].Cells[currentRowIndex, j].Value = imageListForComposites.Images[3];
                }
                else
                {
                    FarPoint.Win.Spread.CellType.TextCellType t = new FarPoint.Win.Spread.CellType.TextCellType();
                    fpSpread1.Sheets[0].Cells[currentRowIndex, j].CellType = t;
                    fpSpread1.Sheets[0].Cells[currentRowIndex, j].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                    fpSpread1.Sheets[0].Cells[currentRowIndex, j].Value = String.Empty;

                }
                fpSpread1.Sheets[0].Cells[currentRowIndex, j].BackColor = backGround;
                fpSpread1.Sheets[0].Cells[currentRowIndex, j].ForeColor = Color.Black;
            }
            return currentRowIndex;
        }

        private int GetSearchColumnIndex()
        {
            var colIndex = colCompositeName;
            switch (comboBoxTypeOfSearch.SelectedItem as string)
            {
                case "Ticker": colIndex = colCompositeTicker; break;
                case "Name": colIndex = colCompositeName; break;
            }
            return colIndex;
        }

        #endregion



        #region conrols
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            SearchForvard();
        }

        private void SearchForvard()
        {
            int col = GetSearchColumnIndex();
            int toRowIndex = fpSpread1.ActiveSheet.RowCount - 1;
            int toColumnIndex = col;
            int foundRowIndex = -1;
            int foundColumnIndex = -1;
            buttonSearchPrev.Enabled = startRowIndex != 0;
            var foundFlags = fpSpread1.Search(fpSpread1.ActiveSheetIndex, textBoxSearch.Text,
                false, false, false, false, true, true, false, true, startRowIndex, col,
                toRowIndex, toColumnIndex, ref foundRowIndex, ref foundColumnIndex);
            if (foundRowIndex != -1 && foundColumnIndex != -1)
            {
                prevRows.Add(foundRowIndex);
                fpSpread1.Sheets[0].SetActiveCell(foundRowIndex, foundColumnIndex, false);
                fpSpread1.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Nearest,
                    FarPoint.Win.Spread.HorizontalPosition.Nearest);
                fpSpread1.Sheets[0].AddSelection(foundRowIndex, foundColumnIndex, 1, 1);
                buttonSearch.Enabled = true;
                startRowIndex = foundRowIndex + 1;
            }
            else
            {
                buttonSearch.Enabled = false;
                if (!NoSearchMessage)
                    MessageBox.Show("End of composites list. No matches found.", "ZRS Composites Managemant",
                        MessageBoxButtons.OK);
            }
        }

        private void SearchBack()
        {
            int col = GetSearchColumnIndex();
            if (prevRows.Count > 1)
            {
                startRowIndex = prevRows[prevRows.Count - 2];
                prevRows.RemoveAt(prevRows.Count - 1);
                fpSpread1.Sheets[0].SetActiveCell(startRowIndex, col, false);
                fpSpread1.Sheets[0].AddSelection(startRowIndex, col, 1, 1);
                buttonSearch.Enabled = true;
                startRowIndex++;
            }
            else
            {
                startRowIndex = prevRows[prevRows.Count - 1] + 1;
                buttonSearchPrev.Enabled = false;
                buttonSearch.Enabled = true;
                if (!NoSearchMessage)
                    MessageBox.Show("End of composites list. No matches found.", "ZRS Composites Managemant",
                        MessageBoxButtons.OK);
            }
        }

        private void comboBoxTypeOfSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            startRowIndex = 0;
            buttonSearch.Enabled = false;
            buttonSearchPrev.Enabled = false;
            textBoxSearch.Text = String.Empty;
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            if (textBoxSearch.Text.Trim().Length > 0)
            {
                prevRows.Clear();
                startRowIndex = 0;
                buttonSearch.Enabled = false;
                buttonSearchPrev.Enabled = false;

                SearchForvard();
            }
            else
            {
                prevRows.Clear();
                startRowIndex = 0;
                buttonSearch.Enabled = false;
                buttonSearchPrev.Enabled = false;
            }
        }

        private void buttonSearchPrev_Click(object sender, EventArgs e)
        {
            SearchBack();
        }
        #endregion
    }
}
